using UnityEngine;

public class VehicalCameraManager : MonoBehaviour {

	public VehicleManager vmgr;
	public GameObject camera;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reassigned every frame so a vehicle switch is followed immediately.
		camera.GetComponent<SmoothFollow>().target = vmgr.getCurrentVehicle().camView[0];
	}
}
