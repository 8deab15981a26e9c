/*
 * Counts tagged blocks that enter the trigger, destroying each one, until NumberOFBlockToRemove
 * reaches zero. Then it activates next, disables its BoxCollider and hides the children of its
 * first child, and calls ObjectiveCompleted. With a count of 3, three tagged entries complete it.
 */
using UnityEngine;

public class RemoveIceObjective : LevelObject {
	
	public int NumberOFBlockToRemove;
	public GameObject next;
	public string blockTagToRemove = "block";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter( Collider collidedObject )
	{
		
		Debug.Log ("RemoveIceObjective OnTriggerEnter() Called");
		if (NumberOFBlockToRemove > 0  && collidedObject.tag == blockTagToRemove) {
			NumberOFBlockToRemove --;
			
			Destroy( collidedObject.gameObject );
		}
		// This check runs on every entry, so a count that starts at 0 completes on the first
		// trigger entry of any object.
		if (NumberOFBlockToRemove == 0) {
			Debug.Log("RemoveIceObjective --> calling base.ObjectiveCompleted()");
			if (next != null) {
				next.SetActive (true);
			}
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Requires at least one child: only the children of that first child are hidden.
			GameObject obj = this.gameObject.transform.GetChild(0).gameObject;
			for (int i = 0; i < obj.transform.childCount; i ++) {
				Debug.Log("child name:"+obj.name);
				obj.transform.GetChild(i).gameObject.SetActive(false);
			}
			this.ObjectiveCompleted();
		}
	}
	
}
