using UnityEngine;

/// <summary>
/// Holds inspector-assigned transforms. This script itself reads none of them.
/// </summary>
public class LocationByLevel : MonoBehaviour
{
	public Transform[] locations;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
