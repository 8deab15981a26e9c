/*
 * At start moves objectToBePosisioned to a level's marker: level 1 copies both position and
 * rotation from positions[0], level 2 copies only the position from positions[1], and other levels
 * leave the object where it is.
 */
using UnityEngine;

public class SetObjectsLocationByLevel : MonoBehaviour {

	public Transform objectToBePosisioned;
	public Transform[] positions;
	// Use this for initialization
	void Start () {
		setPositionsByLevel();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void setPositionsByLevel()
	{
			switch(GameManager.instance.LevelNumber)
			{
				case 1:
					Debug.Log("setting pos for lvl1");
					objectToBePosisioned.position = positions[0].position ;
					objectToBePosisioned.rotation = positions[0].rotation ;
				break;
				case 2:
					Debug.Log("setting pos for lvl2");
					objectToBePosisioned.position = positions[1].position ;
				break;
			}
	}
}
