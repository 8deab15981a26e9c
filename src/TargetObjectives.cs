using UnityEngine;

public class TargetObjectives : MonoBehaviour {

	private int count; // Units destroyed count
	private int currentLevel;
	public int[] levelTargetCount = {1,2,3,4,5,6,7,8,9,10,11,12,13,14,15};
	private GameObject[] children;
	private int childrenCount;
	public bool isTargetAchieved;//target reaching

	void Awake()
	{
		count = 0;
		isTargetAchieved = false;
	}

	// Use this for initialization
	void Start () {
		currentLevel = GameManager.instance.LevelNumber;
		
		Debug.Log("Current Level " + currentLevel);

		// Child N-1 holds level N's objectives; a level outside 1 to childCount activates none.
		if(currentLevel > 0 && currentLevel <= transform.childCount)
		{
			GameObject child = transform.GetChild(currentLevel - 1).gameObject;
			child.SetActive(true);

			childrenCount  = child.transform.childCount;
			children = new GameObject[childrenCount];
			for(int n = 0; n<childrenCount;n++)
			{
				children[n] = child.transform.GetChild(n).gameObject;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
			// Latches once count reaches the level's target; level 3 needs 3 with the default
			// array. Level 0, as in Start, has no target.
			if(!isTargetAchieved && currentLevel > 0 && levelTargetCount[currentLevel-1] <= count)
			{
				isTargetAchieved = true;
				Debug.Log("Target Achieved");
			}
	}


    public void updateCount()
	{
		count++;	
	}

	public Transform getNextObjective()
	{
		// Returns the first active objective in child order, or null when none are active.
		for(int i =0;i<childrenCount;i++)
		{
			if( children[i].activeSelf)
				return children[i].transform;

		}
		return null;
	}
}
