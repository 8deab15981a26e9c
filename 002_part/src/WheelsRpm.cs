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
		// The rpm value is used as degrees per frame, so visual spin depends on frame rate.
		wheelRpm = wc.rpm;	
		if(wheel!=null)
		{
		wheel.transform.Rotate(wheelRpm,0,0 );
		}
	}
}
