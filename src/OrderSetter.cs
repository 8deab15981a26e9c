using UnityEngine;

/// <summary>
/// Copies order to the renderer's sortingOrder once in Start. Later changes to order have no
/// effect.
/// </summary>
public class OrderSetter : MonoBehaviour {

	public int order;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Renderer> ().sortingOrder = order;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
