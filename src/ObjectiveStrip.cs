/*
 * Shows the objective text for the current level and updates it as objectives are completed. Start
 * sets a fixed line for level numbers 1 to 15 and leaves the text unchanged for any other number.
 * While the object is enabled it listens to the static LevelObject.Objective_Complete event. For
 * each completion it copies the objective's ObjectiveText onto the strip and plays the strip
 * animation unless that objective is the last one. helpShown is set when a pick point is followed
 * by a crane objective, and stipHidden clears it.
 */
using UnityEngine;

public class ObjectiveStrip : MonoBehaviour {

	public TextMesh textMesh;
	private bool helpShown = false;

	// Use this for initialization
	void Start () {
		switch (GameManager.instance.LevelNumber) {
			case 1 :
			{
				textMesh.text = "Lift The Box! ";
				break;
			}
			case 2 :
			{
				textMesh.text = "Lift The Box!";
				break;
			}
			case 3 :
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 4 :
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 5 :
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 6 :
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 7 :
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 8:
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 9:
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 10:
			{
				textMesh.text = "Lift The Container!";
				break;
			}
			case 11 :
			{
				textMesh.text = "Objective: Refuel bus.";
				break;
			}
			case 12:
			{
				textMesh.text = "Objective: Drop passengers at bus stop.";
				break;
			}
			case 13:
			{
				textMesh.text = "Objective: Pick passengers from bus stop.";
				break;
			}
			case 14 :
			{
				textMesh.text = "Objective: Pick passengers from bus stop.";
				break;
			}
			case 15 :
			{
				textMesh.text = "Objective: Repair bus at service station.";
				break;
			}
			default:
				break;
		}
	}
	
	void OnEnable () {
		// The subscription lives from OnEnable to OnDisable, so completions while the object is
		// disabled are not shown.
		LevelObject.Objective_Complete += showObjecitvieComplete;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void showObjecitvieComplete (GameObject objective) {
		LevelObject lobj = objective.GetComponent<LevelObject> ();

		// A non-last objective plays the animation; the last one only swaps the text.
		if (!lobj.isLastObjective) {
			GetComponent<Animation> ().Play ();
		}
		textMesh.text = lobj.ObjectiveText;

		Debug.Log ("showing objecitve completed strip:::" + lobj.ObjectiveText + " objective name:"+lobj.GetType().Name);
		// The type is compared by exact runtime name, so a subclass of PickPointObjective would
		// not match.
		if (lobj.GetType().Name == "PickPointObjective") {
			Debug.Log ("showing objecitve help PickPointObjective" );
			PickPointObjective p = objective.GetComponent<PickPointObjective>();
			if (p != null && p.next != null) {
				// GetComponent returns the first LevelObject on next, and only its exact type name
				// is tested.
				LevelObject l = p.next.GetComponent<LevelObject>();
				if (l != null && l.GetType().Name == "CraneObjective") {
					Debug.Log ("showing objecitve help for next obective RemoveIceObjective");
					helpShown = true;
				}
			}
		}
		if (lobj.GetType().Name == "RemoveIceObjective") {
			Debug.Log ("showing objecitve help RemoveIceObjective" );
		}

		if (lobj.GetType().Name == "CraneObjective") {
			Debug.Log ("showing objecitve help CraneObjective" );
		}
	}
	
	void OnDisable () {
		LevelObject.Objective_Complete -= showObjecitvieComplete;
		// The animation is stopped so a partly played strip does not resume on the next enable.
		GetComponent<Animation> ().Stop ();
	}

	public void stipHidden () {
		if (helpShown) {
			helpShown = false;
		}
	}
}
