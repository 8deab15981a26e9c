using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReveseTarget : MonoBehaviour {
	public Transform target ;
	private ReveseMovementCheck revMovCheck;
	private bool rotated = true;
	// Use this for initialization
	void Start () {
		revMovCheck = this.gameObject.GetComponent<ReveseMovementCheck>();
	}
	
	// Update is called once per frame
	void Update () {
		if(rotated)
		{
			rotated = false;
			// resetRotation sets rotated back to true after one second.
			StartCoroutine(resetRotation());

		if(revMovCheck.ReverseMovment)
		{
			Debug.Log("rotated 1");

			// Turns this object 180 degrees about y once; resetRotation lets it check again a second
			// later.
			this.transform.Rotate(0,180,0);
			rotated= false;
		}
		else 
		{
			Debug.Log("rotated 0");
			this.transform.Rotate(0,0,0);
			rotated = false;
		}
		}


	}

	IEnumerator resetRotation()
	{
		yield return new WaitForSeconds(1.0f);
		rotated = true;
	}
}
