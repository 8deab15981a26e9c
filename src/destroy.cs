/*
 * Destroys its GameObject seven seconds after Start; Main and Update are empty.
 */
using System;
using UnityEngine;

public class destroy : MonoBehaviour
{
	public void Main()
	{
	}

	public void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject, 7f);
	}

	public void Update()
	{
	}
}
