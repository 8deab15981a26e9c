/*
 * At start places this object at a level's stored transform: level 6 uses locations.locations[0]
 * and level 7 uses locations.locations[1], copying both position and rotation. Any other level
 * leaves the object where the scene placed it.
 */
using UnityEngine;

public class SetTransforByLevel : MonoBehaviour {
	public LocationByLevel locations;
	// Use this for initialization
	void Start () {
		setPositionsByLevel();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void setPositionsByLevel()
	{
		int lvl = GameManager.instance.LevelNumber;
		Debug.Log("setting pos for lvl:"+GameManager.instance.LevelNumber);
		switch(lvl)
		{
			case 6:
			 this.gameObject.transform.position = locations.locations[0].position;
			 this.gameObject.transform.rotation = locations.locations[0].rotation;
		    break;
			case 7:
			 this.gameObject.transform.position = locations.locations[1].position;
			 this.gameObject.transform.rotation = locations.locations[1].rotation;
		    break;
		}
	}
}
