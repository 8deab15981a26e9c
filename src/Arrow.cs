using UnityEngine;

/// <summary>
/// Turns each frame to look at target.
/// </summary>
public class Arrow : MonoBehaviour {

	public Transform target;

	void Update () {
		if (target != null) {
			transform.LookAt (target);
		}
	}
}
