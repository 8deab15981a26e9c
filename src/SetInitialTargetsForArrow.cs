/*
 * Points the arrow at a per-level target once at start: level N from 1 to 10 uses
 * arrowsTargets[N-1]. Any other level leaves arrow.target unchanged, and arrowsTargets must have
 * an entry for the highest level played.
 */
using UnityEngine;

public class SetInitialTargetsForArrow : MonoBehaviour {
	public Arrow arrow;
	public Transform[] arrowsTargets;
	// Use this for initialization
	void Start () {
		setCurrentValue();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void setCurrentValue()
	{
			// Example: level 4 sets the target to arrowsTargets[3].
			switch(GameManager.instance.LevelNumber)
			{
				case 1:
					arrow.target = arrowsTargets[0];
				break;
				case 2:
					arrow.target = arrowsTargets[1];
				break;

				case 3:
					arrow.target = arrowsTargets[2] ;
				break;
				case 4:
					arrow.target = arrowsTargets[3] ;
				break;
				case 5:
					arrow.target = arrowsTargets[4] ;
				break;
				case 6:
				    arrow.target = arrowsTargets[5] ;
				break;
				case 7:
				    arrow.target = arrowsTargets[6];
				break;
				case 8:
				    arrow.target = arrowsTargets[7];
				break;
				case 9:
				    arrow.target = arrowsTargets[8];
				break;
				case 10:
				    arrow.target = arrowsTargets[9];
				break;
			}
	}
}
