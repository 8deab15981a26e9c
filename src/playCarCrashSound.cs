/*
 * Logs a message on each collision start; Start and Update do nothing.
 */
using UnityEngine;

public class playCarCrashSound : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision col)
	{
		UnityEngine.Debug.Log("Collision Occur");
	}
}
