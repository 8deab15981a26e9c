using UnityEngine;

/// <summary>
/// The touch button. Raises its events from the engine's mouse messages while it is enabled:
/// TouchBegin when pressed, TouchDown when released over it (the click), TouchCancel when
/// released, TouchDrag when the press slides off it.
/// </summary>
public class DialogButton : MonoBehaviour {

	public event System.Action<GameObject> TouchBegin_Click_Event;
	public event System.Action<GameObject> TouchDown_Click_Event;
	public event System.Action<GameObject> TouchCancel_Click_Event;
	public event System.Action<GameObject> TouchDrag_Click_Event;

	void OnMouseDown () {
		raise (TouchBegin_Click_Event);
	}

	void OnMouseUpAsButton () {
		raise (TouchDown_Click_Event);
	}

	void OnMouseUp () {
		raise (TouchCancel_Click_Event);
	}

	void OnMouseExit () {
		raise (TouchDrag_Click_Event);
	}

	void raise (System.Action<GameObject> touchEvent) {
		if (enabled && touchEvent != null) {
			touchEvent (gameObject);
		}
	}
}
