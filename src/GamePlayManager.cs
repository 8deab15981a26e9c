using UnityEngine;

/// <summary>
/// Pausing switches the current vehicle's controls and driving off; resuming switches them on.
/// </summary>
public class GamePlayManager : MonoBehaviour {

	public VehicleManager vehicleManager;

	public void PauseGame () {
		Debug.Log ("GamePlayManager --> PauseGame ()");
		vehicleManager.activateCurrentVehicle (false);
	}

	public void ResumeGame () {
		Debug.Log ("GamePlayManager --> ResumeGame ()");
		vehicleManager.activateCurrentVehicle (true);
	}
}
