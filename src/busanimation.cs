/*
 * Plays the attached Animation at start with the bus hidden; when busanimfinish is called it
 * either completes the level or reveals the bus and active point, then sets the static check flag
 * and disables this object.
 */
using System.Collections;
using UnityEngine;

public class busanimation : MonoBehaviour
{
	public bool isDropAnim = false;

	public GameObject bus;

	public LevelManager levelmngr;

	public GameObject activePoint;

	public static bool check = false;
    
	private void Start()
	{
		if (this.bus != null)
		{
			this.bus.SetActive(false);
		}
		base.gameObject.GetComponent<Animation>().Play();
		UnityEngine.Debug.Log("busanimation");
	}

	public void busanimfinish()
	{
		// Drop animations end the level instead of revealing the bus.
		if (this.isDropAnim)
		{
			this.levelmngr.levelComplete(null);
		}
		else
		{
			if (this.bus != null)
			{
				this.bus.SetActive(true);
			}
			this.activePoint.SetActive(true);
		}
		busanimation.check = true;
		base.gameObject.SetActive(false);
		UnityEngine.Debug.Log("bus finish anim");
	}

	private IEnumerator Collision_Cam_Delay()
	{
		yield return new WaitForSeconds(4f);
		UnityEngine.Debug.Log("hello");
	}

	private void Update()
	{
	}
}
