using UnityEngine;

public class SteerTyre : MonoBehaviour {
	private ChangeInRotation cir;
	private bool rotated=false;
	// Use this for initialization
	void Start () {
		cir = this.gameObject.GetComponent<ChangeInRotation>();
	}
	
	// Update is called once per frame
	void Update () {
		// After the first frame, turns one degree about y each frame while the change exceeds 0.1.
		if(cir.changeInRoatation>0.1 && rotated)
		{
			rotated = true;
			this.transform.Rotate(0,1f,0);
		}
		else if(!rotated)
		{
			rotated = true;
			this.transform.Rotate(0,0,0);
		}
	}
}
