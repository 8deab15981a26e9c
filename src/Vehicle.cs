/*
 * Groups a vehicle's controls object, body object and camera view transforms.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour {
	public GameObject controls;
	public GameObject vehicle;
	public Transform[] camView;
}
