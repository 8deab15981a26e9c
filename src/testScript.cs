/*
 * Logs one message when a collision begins and another when it ends; Start and Update are empty.
 */
using UnityEngine;

public class testScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		UnityEngine.Debug.Log("On Collision Enter is called");
	}

	private void OnCollisionExit(Collision coll)
	{
		UnityEngine.Debug.Log("On Collision Exit is called");
	}
}
