/*
 * Casts a 2-unit ray along the object's right axis each frame to find where a hinge can be
 * attached, and shows HingeButton when the hit collider's name equals colliderNameToBeHit.
 * Pressing that button clears attachHinge, which stops the raycast, and then attachHingeFunction
 * performs the attachment. That function also reconfigures the camera, arrows and guide objects
 * and sets a target RPM on the vehicle. Start hides the guide objects and subscribes to the
 * button.
 */
using UnityEngine;

public class MyRayCaster : MonoBehaviour {

	public string colliderNameToBeHit = string.Empty;
	public bool attachHinge = true;
	public GameObject HingeButton;
	public GameObject rayHittingObject;
	public AttachHingeJoint attachHingeOnPlane;
	public Rigidbody bodyToBeAttached;
	public SmoothFollow smoothFollow;
	public GameObject camArrow;
	public GameObject arrow;
	public GameObject arrow1;
	public GameObject list;
	public GameObject path;
	public Camera cam;

	public Transform camView;


	private Ray ray;
	private RaycastHit hit;
	// Use this for initialization
	void Start ()
	{
		camArrow.SetActive (false);
		list.SetActive (false);
		path.SetActive (false);

		HingeButton.GetComponent<DialogButton>().TouchDown_Click_Event += onClick;

		// Update follows the object's position and right axis, so the ray turns with it.
		ray = new Ray(transform.position, transform.right);
	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.DrawRay(transform.position, transform.right, Color.blue, 0.01f);
		ray.origin = transform.position;
		ray.direction = transform.right;
		if (attachHinge) {
	
			// A hit on a collider with another name records the object but leaves HingeButton as
			// it was. Only a complete miss hides the button and clears the recorded object.
			if (Physics.Raycast (ray, out hit, 2)) {
				Debug.Log ("Ray hitting : " + hit.collider.name);
				rayHittingObject = hit.collider.gameObject;
				if (hit.collider.name == colliderNameToBeHit) {
					HingeButton.SetActive (true);
				}
			} else {
				rayHittingObject = null;
				HingeButton.SetActive(false);
			}
		}
	}	

	void onClick(GameObject sender) {
		// Cleared first so Update no longer raycasts or toggles HingeButton after the attachment.
		attachHinge = false;
		attachHingeFunction ();
	}

	public  void attachHingeFunction () {
		attachHingeOnPlane.attach ();
		// Once it is no longer kinematic, the body is moved by physics and by the joint.
		bodyToBeAttached.isKinematic = false;
		arrow.SetActive (false);
		arrow1.SetActive(false);
		// The button object stays visible but stops reacting to touches and stops animating.
		HingeButton.GetComponent<DialogButton> ().enabled = false;
		HingeButton.GetComponent<Animation> ().enabled = false;
		smoothFollow.height = 20f;
		smoothFollow.distance = 50f;
		camArrow.SetActive (true);
		list.SetActive (true);
		path.SetActive (true);
		camView.Rotate (0, 0, 0);
		// The VehicleControl is read from the same object as attachHingeOnPlane.
		attachHingeOnPlane.gameObject.GetComponent<VehicleControl> ().carSetting.wantedRpm = 300; 
	}

	/// <summary>
	/// Returns the object from the last raycast, or null after a miss. The value stops changing
	/// once attachHinge is false.
	/// </summary>
	public GameObject getRayHitObject () {
		return rayHittingObject;
	}
}
