/*
 * A component that carries a single integer, pirority, and no behaviour.
 */
using UnityEngine;

public class TrafficVehicle : MonoBehaviour {
	public int pirority;
}
