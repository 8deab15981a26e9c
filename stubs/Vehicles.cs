// Stand-ins for the vehicle packages: VehicleControl (vehicle physics; its values are plain
// fields), DriveScript (the driving script, a component only) and JoyStick (the touch joystick;
// its transform is the knob, which the host moves as a finger would).
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
	public float speed;
	public bool active = true;
	public CarSetting carSetting = new CarSetting();

	public class CarSetting
	{
		public float wantedRpm;
	}
}

public class DriveScript : MonoBehaviour
{
}

public class JoyStick : MonoBehaviour
{
}
