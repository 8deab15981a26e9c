/*
 * On enable, records the vehicle choice and activates it through VehicleManager if one is
 * assigned.
 */
using UnityEngine;

public class vehicleSwitcher : MonoBehaviour
{
	public int vehicleToSwitch;

	public VehicleManager vmgr;

	private void OnEnable()
	{
		// The stored selection is one-based, so index 0 becomes 1.
		GameConstants.vehicleSelected = this.vehicleToSwitch + 1;
		if (this.vmgr)
		{
			this.vmgr.activateVehicleByIndex(this.vehicleToSwitch);
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
