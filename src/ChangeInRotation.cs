using UnityEngine;

/// <summary>
/// changeInRoatation is how far this object turned about y since the last frame, in degrees.
/// </summary>
public class ChangeInRotation : MonoBehaviour {

	public float changeInRoatation;
	private float oldY;

	void Start () {
		oldY = angleY ();
	}

	void Update () {
		float y = angleY ();
		changeInRoatation = y - oldY;
		if (changeInRoatation > 180) {
			changeInRoatation -= 360;
		}
		else if (changeInRoatation < -180) {
			changeInRoatation += 360;
		}
		oldY = y;
	}

	float angleY () {
		return (float)(System.Math.Atan2 (transform.forward.x, transform.forward.z) * 180 / System.Math.PI);
	}
}
