using UnityEngine;

public class SetRotation : MonoBehaviour {
	public Transform target;
	public Vector3 rotation;
	// Use this for initialization
	void Start () {
		// Applied once in Start, relative to the target's current local rotation.
		target.transform.Rotate(rotation.x , rotation.y , rotation.z);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
