using UnityEngine;

public class StopMagnet : MonoBehaviour {
   public AttacheContaner attachContainer;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Forwards to attachContainer.DeattachObject with no checks of its own.
	/// </summary>
	public void DeattachObject()
	{
		    attachContainer.DeattachObject();
	}
}
