using UnityEngine;

public class RayCastTest : MonoBehaviour {

	public Transform cameraTarget;
	private Ray camRay;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the object to face cameraTarget.
		transform.LookAt(cameraTarget);
		
		Debug.DrawLine(transform.position, transform.position + transform.forward , Color.red);

	}
}
