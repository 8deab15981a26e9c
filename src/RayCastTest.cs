using UnityEngine;

public class RayCastTest : MonoBehaviour {

	public Transform cameraTarget;
	private Ray camRay;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Offset from this object to cameraTarget.
		Vector3 v = cameraTarget.position - transform.position;
		float l = v.magnitude;
		Transform t = transform;
		// t is this same transform, so this turns the object to face cameraTarget.
		t.LookAt(cameraTarget);
		
		Vector3 normalized = v/l;
		Debug.DrawLine(transform.position, transform.position + t.forward , Color.red);

	}
}
