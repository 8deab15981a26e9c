/*
 * Moves the lifter object up or down at 0.15 units per second while enable is set, with lift
 * choosing the direction. The bound is checked before each step, so the lifter can pass maxY or
 * minY by up to one frame's step.
 */
using UnityEngine;

public class LifterController : MonoBehaviour {

	public bool lift;
	public bool enable;
	public float maxY;
	public float minY;
	public GameObject lifter;
	private float y;
	
	void Start()
	{
		y = this.lifter.transform.localPosition.y;
	}
	
	void Update()
	{
	     if(enable)
		 {
			y = lifter.transform.localPosition.y;
			if(lift)
			{
				this.liftFork();
			}
			else
			{
				this.lowerFork();
			}
		 }
	}
	
	private void liftFork() 
	{
		y = 0.15f * Time.deltaTime;
		if(lifter.transform.localPosition.y < maxY) {
			lifter.transform.Translate(0, y,0);
		}
	}
	
	private void lowerFork() 
	{
		y = -1 *(0.15f * Time.deltaTime);
		
		if(lifter.transform.localPosition.y > minY) {
			lifter.transform.Translate(0, y,0);
		}
	}
}
