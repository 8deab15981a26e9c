using UnityEngine;

/// <summary>
/// Each frame casts straight down along local -up with no range limit and logs what it hits.
/// </summary>
public class PlainerDetection : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Ray detectorRay = new Ray (transform.position, -transform.up);
		RaycastHit hitInfo;
		if (Physics.Raycast (detectorRay, out hitInfo)){
			Debug.DrawRay(detectorRay.origin, detectorRay.direction);
			Debug.Log("Hit object: "+hitInfo.transform.name);

		}
	}
}
