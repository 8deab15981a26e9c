/*
 * Turns the listed objects on in night environments. Start switches them all off and then applies
 * the current environment. OnEnable runs before Start, so the handler is already subscribed by
 * then, and it is removed again in OnDisable.
 */
using UnityEngine;

public class LightSwitcher : MonoBehaviour {

	public GameObject[] LightsToTurnOn;


	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < LightsToTurnOn.Length; i++) {
			LightsToTurnOn[i].SetActive(false);
		}
		changeLightState (Environment.CurrentEnvironment);
	}

	void OnEnable () {
		Environment.EnvoirnmentStateChangeEvent+= changeLightState;
	}
	
	// Update is called once per frame
	void Update () {}


	/// <summary>
	/// The state argument is ignored and Environment.CurrentEnvironment is read instead. This
	/// method only ever activates lights, so they stay on after a switch back to a day state.
	/// </summary>
	void changeLightState(Environment.EnvironmentStates state) {
		Debug.Log ("Current Env: " + Environment.CurrentEnvironment );
		if (Environment.CurrentEnvironment == Environment.EnvironmentStates.night ||
			Environment.CurrentEnvironment == Environment.EnvironmentStates.nightFoggy) {
			for (int i = 0; i < LightsToTurnOn.Length; i++) {
				LightsToTurnOn[i].SetActive(true);
			}
		}
	}

	void OnDisable () {
		Environment.EnvoirnmentStateChangeEvent-= changeLightState;
	}

}
