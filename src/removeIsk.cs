using UnityEngine;

public class removeIsk : MonoBehaviour
{
	public Rigidbody toberem;

	public removeIsk()
	{
	}

	private void OnEnable()
	{
		this.toberem.isKinematic = false;
	}

	private void Update()
	{
	}
}
