/*
 * Makes the assigned Rigidbody non-kinematic when enabled, so physics starts moving it.
 */
using UnityEngine;

public class removeIsk : MonoBehaviour
{
	public Rigidbody toberem;

	private void OnEnable()
	{
		this.toberem.isKinematic = false;
	}

	private void Update()
	{
	}
}
