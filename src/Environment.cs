using UnityEngine;

/// <summary>
/// The scene's time of day. On waking it makes its state current and announces it.
/// </summary>
public class Environment : MonoBehaviour {

	public enum EnvironmentStates {
		day,
		night,
		nightFoggy
	}

	public static EnvironmentStates CurrentEnvironment = EnvironmentStates.day;
	public static event System.Action<EnvironmentStates> EnvoirnmentStateChangeEvent;
	public EnvironmentStates state;

	void Awake () {
		CurrentEnvironment = state;
		Debug.Log ("Environment --> " + state);
		if (EnvoirnmentStateChangeEvent != null) {
			EnvoirnmentStateChangeEvent (state);
		}
	}
}
