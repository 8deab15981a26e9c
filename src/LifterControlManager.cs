using UnityEngine;

/// <summary>
/// Turns the joystick's vertical offset into lifter commands: above 0.3 raises, below -0.3 lowers,
/// and in between stops.
/// </summary>
public class LifterControlManager : MonoBehaviour {

	public JoyStick js;
	public LifterController lc;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		Debug.Log("JoyStick.y: "+js.transform.localPosition.y);
		if(js.transform.localPosition.y > 0.3f)
		{
			lc.lift = true;
			lc.enable = true;
		}
		else if(js.transform.localPosition.y < -0.3f)
		{
			lc.lift = false;
			lc.enable = true;
		}
		else
		{
			lc.enable = false;
		}
	
	}
}
