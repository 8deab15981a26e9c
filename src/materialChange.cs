/*
 * Holds a material and two textures; its Start and Update do nothing.
 */
using UnityEngine;

public class materialChange : MonoBehaviour
{
	public Material mat;

	public Texture tex1;

	public Texture tex2;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
