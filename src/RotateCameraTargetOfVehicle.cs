/*
 * A trigger volume: when a collider tagged "vehicle" enters, it turns that vehicle's first camera
 * view by angle about y and switches buildingMat to the trasparent shader, and on exit it restores
 * the shader and turns the view back.
 */
using UnityEngine;

public class RotateCameraTargetOfVehicle : MonoBehaviour {
	public Material buildingMat; 
	public Shader normalShader; 
	public Shader trasparent; 
	public float angle = 90;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

 	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag=="vehicle")
		{
			// The collider must have an attached rigidbody whose object has a parent holding the
			// Vehicle component.
			Vehicle v = other.attachedRigidbody.gameObject.transform.parent.GetComponent<Vehicle>();
			if(v)
			{
				Debug.Log("RotateCameraTargetOfVehicle rotating");
				v.camView[0].Rotate(0,angle,0);
				buildingMat.shader = trasparent;
			}
		}

	}
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag=="vehicle")
		{
			Vehicle v = other.attachedRigidbody.gameObject.transform.parent.GetComponent<Vehicle>();
			if(v)
			{
				Debug.Log("RotateCameraTargetOfVehicle rotating");
				buildingMat.shader = normalShader;
				v.camView[0].Rotate(0,-angle,0);
			}
		}
	}
}
