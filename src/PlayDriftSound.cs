/*
 * Plays the drift sound only while both the race and hand-brake buttons have begun a touch since
 * the last stop. The order of subscription matters. Race calls PlayDrift before applyRaceCheck,
 * while hand brake calls handBrakeApply before PlayDrift. So holding race and then pressing hand
 * brake plays the sound, but holding hand brake and then pressing race does not.
 */
using UnityEngine;

public class PlayDriftSound : MonoBehaviour {

	public DialogButton race;
	public DialogButton handBrake;
	public AudioSource driftSound;
	private bool handBrakeCHeck = false;
	private bool raceCHeck = false;
	// Use this for initialization
	void Start () {
		driftSound.Stop ();
		race.TouchBegin_Click_Event += PlayDrift;
		race.TouchBegin_Click_Event += applyRaceCheck;
		handBrake.TouchBegin_Click_Event += handBrakeApply;
		handBrake.TouchBegin_Click_Event += PlayDrift;

		// StopDrift is added twice to each cancel event, so it runs twice per cancel and the
		// second run changes nothing. A drag on either button also stops the sound.
		race.TouchCancel_Click_Event += StopDrift;
		race.TouchCancel_Click_Event += StopDrift;
		race.TouchDrag_Click_Event += StopDrift;

		handBrake.TouchCancel_Click_Event += StopDrift;
		handBrake.TouchCancel_Click_Event += StopDrift;
		handBrake.TouchDrag_Click_Event += StopDrift;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void applyRaceCheck (GameObject sender) {
		raceCHeck = true;
	}

	public void handBrakeApply (GameObject sender) {
		handBrakeCHeck = true;
	}

	public void notHandBrake (GameObject sender) {
		
	}

	/// <summary>
	/// driftSound.Play restarts the clip from the beginning if it is already playing.
	/// </summary>
	public void PlayDrift (GameObject sender) {
		if (handBrakeCHeck && raceCHeck) {
			driftSound.Play (); 
		}
	}

	/// <summary>
	/// Both flags are cleared, so the two buttons must be pressed again before the sound can play.
	/// </summary>
	public void StopDrift (GameObject sender) {
		driftSound.Stop ();
		handBrakeCHeck = false;
		raceCHeck = false;
	}
}
