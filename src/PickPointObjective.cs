/*
 * Completes an objective when an object carrying ObjectTag enters its trigger, or when the static
 * busanimation.check flag is set. On a tagged entry it activates next and the enable list,
 * deactivates the disable list, and turns off its own BoxCollider so the trigger cannot fire
 * again. It also hides its children before it completes.
 */
using UnityEngine;

public class PickPointObjective : LevelObject {

	public GameObject next;
	public GameObject[] enable;
	public GameObject[] disable;
	public GameObject[] buspick;
	public GameObject[] busdrop;
	public string ObjectTag = "Default";
	
	// Use this for initialization
	void Start ()
	{
		Debug.Log ("PickPointObjective--> Start ()");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The static flag is cleared after completing, so one set flag completes one objective. If
		// several of these objectives are active in that frame, each one that updates before the
		// flag is cleared completes.
		if (busanimation.check) {
			complete ();
			busanimation.check = false ;
		}
	}

	/// <summary>
	/// ObjectiveCompleted runs before any deactivation, so its listeners still see an active
	/// object.
	/// </summary>
	public void complete () {
		ObjectiveCompleted ();
		if (destroyOnAchievement) {
			this.gameObject.SetActive (false) ;
		}
	}
	
	void OnTriggerEnter (Collider collidedObject ) {
		if (collidedObject.tag == ObjectTag) {
			if (next != null) {
				next.SetActive (true);
			}
			if(enable.Length > 0){
				for (int i = 0; i<enable.Length; i++){
					enable[i].SetActive(true);
				}
			}

			if(disable.Length > 0){
				for (int i = 0; i<disable.Length; i++){
					disable[i].SetActive(false);
				}
			}
			
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			for (int i = 0; i < this.gameObject.transform.childCount; i ++) {
				Debug.Log("child name:"+gameObject.transform.GetChild(i).name);
				this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
			}
			complete ();

		}
	}
}
