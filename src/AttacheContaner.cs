using UnityEngine;

/// <summary>
/// On the crane's magnet: a container tagged ObjectTag that enters is held, kinematic and parented
/// to the magnet, until DeattachObject lets it go.
/// </summary>
public class AttacheContaner : MonoBehaviour {

	public string ObjectTag = "container";
	private GameObject container;

	void OnTriggerEnter (Collider collidedObject) {
		if (container == null && collidedObject.tag == ObjectTag) {
			container = collidedObject.gameObject;
			container.GetComponent<Rigidbody> ().isKinematic = true;
			container.transform.parent = transform;
			Debug.Log ("AttacheContaner --> holding " + container.name);
		}
	}

	public void DeattachObject () {
		if (container != null) {
			Debug.Log ("AttacheContaner --> releasing " + container.name);
			container.GetComponent<Rigidbody> ().isKinematic = false;
			container.transform.parent = null;
			container = null;
		}
	}
}
