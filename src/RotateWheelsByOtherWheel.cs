using UnityEngine;

public class RotateWheelsByOtherWheel : MonoBehaviour {
	public VehicleControl vc;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about x by speed degrees per frame; speeds of 0.1 or less leave it still.
		if(vc.speed>0.1)
		{
			this.transform.Rotate(vc.speed,0,0);
		}
	}
}
