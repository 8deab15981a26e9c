using UnityEngine;

public class AttachHingeJoint : MonoBehaviour {

	public Rigidbody bodyToConnect;

	/// <summary>
	/// Joins this object to bodyToConnect with a HingeJoint.
	/// </summary>
	public void attach () {
		Debug.Log ("AttachHingeJoint --> attach () to " + bodyToConnect.name);
		HingeJoint joint = gameObject.AddComponent<HingeJoint> ();
		joint.connectedBody = bodyToConnect;
	}
}
