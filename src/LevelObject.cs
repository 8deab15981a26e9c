using UnityEngine;

/// <summary>
/// An objective of a level. ObjectiveCompleted tells every listener of Objective_Complete.
/// </summary>
public class LevelObject : MonoBehaviour {

	public bool isLastObjective;
	public string ObjectiveText;
	public bool destroyOnAchievement;
	public static event System.Action<GameObject> Objective_Complete;

	public void ObjectiveCompleted () {
		Debug.Log ("LevelObject --> ObjectiveCompleted () objective:" + name);
		if (Objective_Complete != null) {
			Objective_Complete (gameObject);
		}
	}
}
