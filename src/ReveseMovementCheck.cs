using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReveseMovementCheck : MonoBehaviour {
public bool ReverseMovment;
	private float oldZ;
	private bool delayedOperation=true;

	// Use this for initialization
	void Start () {
		oldZ = this.transform.position.z;
	}

	// Update is called once per frame
	void Update () {
		// Moving back sets ReverseMovment; removeDelay clears it a second later.
		if (this.transform.position.z < oldZ && delayedOperation) {
			ReverseMovment = true;
			delayedOperation = false;
			StartCoroutine(removeDelay());
		}
		// oldZ always holds the z position from the latest Update.
		oldZ = this.transform.position.z;
	}

	void LateUpdate()
	{

	}

    /// <summary>
    /// Waits one second, then sets delayedOperation and clears ReverseMovment.
    /// </summary>
    IEnumerator removeDelay()
    {
        yield return new WaitForSeconds(1.0f);
        delayedOperation = true;
        if (ReverseMovment)
        {
            ReverseMovment = false;
        }
    }
}
