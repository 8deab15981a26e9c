using UnityEngine;

/// <summary>
/// Tracks which entry of objectives is current while a level's objectives are completed in
/// sequence.
/// </summary>
public class LinkedLevels : Level {

	private GameObject currentNode;

	private int currentNodeIndex = 0;

	// Use this for initialization
	void Start ()
	{

		Debug.Log ("LinkedLevels --> Start ()");
		base.Start ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// The index advances before the base callback runs. A last objective sets it to -1 and calls
	/// levelCompleted first.
	/// </summary>
	protected override void objectiveCallBack (GameObject obj)
	{
		Debug.Log ("LinkedLevels--> objectiveCallBack objective:"+obj.name);
		LevelObject lobj = obj.GetComponent<LevelObject> ();
		if (lobj.isLastObjective) {
			Debug.Log ("LinkedLevels --> Last objective");
			currentNodeIndex = -1;
			levelCompleted();
		}
		else {
			currentNodeIndex ++;
		}
		base.objectiveCallBack (obj);

	}
	
	/// <summary>
	/// Returns null after the last objective, because the index is -1, or when the current slot is
	/// empty.
	/// </summary>
	public GameObject getCurrentObjective ()
	{
		Debug.Log ("Current Index Value" + currentNodeIndex);
		if (currentNodeIndex >= 0 && objectives[currentNodeIndex] != null) {
			return objectives [currentNodeIndex];
		}
		return null;
	}
}
