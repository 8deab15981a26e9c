using UnityEngine;

/// <summary>
/// A level listens to its objectives from Start until it is destroyed, and hands its completion on
/// to the LevelManager.
/// </summary>
public class Level : MonoBehaviour {

	public GameObject[] objectives;
	public LevelManager levelManager;

	protected void Start () {
		Debug.Log ("Level --> Start ()");
		LevelObject.Objective_Complete += objectiveCallBack;
	}

	protected virtual void objectiveCallBack (GameObject obj) {
		Debug.Log ("Level --> objectiveCallBack objective:" + obj.name);
	}

	protected void levelCompleted () {
		levelManager.levelComplete (gameObject);
	}

	void OnDestroy () {
		LevelObject.Objective_Complete -= objectiveCallBack;
	}
}
