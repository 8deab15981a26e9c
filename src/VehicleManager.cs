/*
 * Picks the vehicle for the current level and makes it the only drivable one. Start maps
 * GameManager's level to an index in vehicleList, stores it 1-based in
 * GameConstants.vehicleSelected, then activates that vehicle and turns off the DriveScript,
 * physics and controls of the others. activateVehicleByIndex switches vehicles at runtime through
 * the same path, and getCurrentVehicle returns the chosen entry.
 */
using UnityEngine;

public class VehicleManager : MonoBehaviour {

	public Vehicle[] vehicleList;
   private int currentVehiclenumber;
   public  Vehicle currentVehicle;
	// Use this for initialization
	void Start () {
		setCurrentValue(); 
		activateCurrentVehicle();
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	void setCurrentValue()
	{
			// Levels outside 1 to 10 keep currentVehiclenumber at its default of 0; level 3 maps
			// to index 4, so vehicleList needs at least five entries.
			switch(GameManager.instance.LevelNumber)
			{
				case 1:
					currentVehiclenumber = 0;
				break;
				case 2:
					currentVehiclenumber = 0;
				break;

				case 3:
					currentVehiclenumber = 4 ;
				break;
				case 4:
					currentVehiclenumber = 1 ;
				break;
				case 5:
					currentVehiclenumber = 1 ;
				break;
				case 6:
				    currentVehiclenumber = 4 ;
				break;
				case 7:
				    currentVehiclenumber = 4;
				break;
				case 8:
				    currentVehiclenumber = 0;
				break;
				case 9:
				    currentVehiclenumber = 1;
				break;
				case 10:
				    currentVehiclenumber = 4;
				break;
			}
			// Stored 1-based: index 4 becomes vehicleSelected 5, which is read back as 4.
			GameConstants.vehicleSelected = currentVehiclenumber +1;
			Debug.Log("selected vehicle: "+GameConstants.vehicleSelected);
			currentVehiclenumber = GameConstants.vehicleSelected - 1;
	}

	void  deActivateCurrentVehicle()
	{
			vehicleList[currentVehiclenumber].controls.SetActive(false);
			// Turns off the controls and VehicleControl.active but leaves the DriveScript and the
			// rigidbody as they are.
			vehicleList[currentVehiclenumber].vehicle.GetComponent<VehicleControl>().active = false;
	}

	void activateCurrentVehicle()
	{
			// Only the chosen vehicle's object is activated here; the others stay active but lose
			// driving below.
			vehicleList[currentVehiclenumber].gameObject.SetActive(true);
			currentVehicle = vehicleList[currentVehiclenumber];

			for(int i =0;i<vehicleList.Length;i++)
			{
				// Vehicles without a DriveScript are skipped, so their controls and physics stay
				// as they were.
				if(i!=currentVehiclenumber && vehicleList[i].vehicle.GetComponent<DriveScript>())
				{
					vehicleList[i].vehicle.GetComponent<DriveScript>().enabled = false ;
					// Kinematic bodies are not moved by physics, which keeps parked vehicles
					// still.
					vehicleList[i].vehicle.GetComponent<Rigidbody>().isKinematic = true;
					vehicleList[i].controls.SetActive(false);
				}
			}
			if(vehicleList[currentVehiclenumber].vehicle.GetComponent<DriveScript>())
			{
				Debug.Log("CurrentVehicle: "+vehicleList[currentVehiclenumber].vehicle.name);
				vehicleList[currentVehiclenumber].controls.SetActive(true);
				vehicleList[currentVehiclenumber].vehicle.GetComponent<DriveScript>().enabled = true;
				vehicleList[currentVehiclenumber].vehicle.GetComponent<Rigidbody>().isKinematic = false;
			}
			else 
			{
			vehicleList[currentVehiclenumber].controls.SetActive(true);
			}
	}

	/// <summary>
	/// Toggles input for the current vehicle only, without touching its rigidbody.
	/// </summary>
	public void activateCurrentVehicle(bool activate)
	{
			vehicleList[currentVehiclenumber].controls.SetActive(activate);
			if(vehicleList[currentVehiclenumber].vehicle.GetComponent<DriveScript>())
			{
				vehicleList[currentVehiclenumber].vehicle.GetComponent<DriveScript>().enabled = activate;
			}
	}

	public void activateVehicleByIndex(int index)
	{
	  // Example: index 2 stores vehicleSelected 3, and the previous vehicle is parked by the loop
	  // in activateCurrentVehicle if it has a DriveScript.
	  GameConstants.vehicleSelected = index+1; 
	  currentVehiclenumber = GameConstants.vehicleSelected-1;
	  activateCurrentVehicle();
	}

	public Vehicle getCurrentVehicle()
	{
		return vehicleList[currentVehiclenumber];
	}
}
