using UnityEngine;

public class WheelsRpm : MonoBehaviour {
	private WheelCollider wc;
	public Transform wheel;
	public float wheelRpm;
	// Use this for initialization
	void Start () {
		wc = this.gameObject.GetComponent<WheelCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the wheel by the collider's revolutions per minute over this frame's time.
		wheelRpm = wc.rpm;	
		if(wheel!=null)
		{
		wheel.transform.Rotate(wheelRpm / 60 * 360 * Time.deltaTime,0,0 );
		}
	}
}
