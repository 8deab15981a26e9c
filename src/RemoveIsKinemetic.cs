/*
 * Switches rigidBody1 to physics-driven motion each time this object is enabled.
 */
using UnityEngine;

public class RemoveIsKinemetic : MonoBehaviour {

	public Rigidbody rigidBody1 ;

	void OnEnable () {
		rigidBody1.isKinematic = false ;	
	}
}
