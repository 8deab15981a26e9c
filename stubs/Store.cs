// Stand-in for the native store (billing) plugin. It answers every purchase and restore unpaid.
// Only a test's own call sets PaidProduct; then the store tells the listening object, as the
// native plugin does, with the message StoreSuccessfullEventListener(productId).
using UnityEngine;

public static class Store
{
	public static string PaidProduct;

	public static void Purchase(string productId, GameObject listener)
	{
		Debug.Log("Store: purchase " + productId);
		answer(productId == PaidProduct ? productId : null, listener);
	}

	public static void Restore(GameObject listener)
	{
		Debug.Log("Store: restore");
		answer(PaidProduct, listener);
	}

	private static void answer(string paidProductId, GameObject listener)
	{
		if (paidProductId == null)
		{
			Debug.Log("Store: not paid");
			return;
		}
		listener.SendMessage("StoreSuccessfullEventListener", paidProductId);
	}
}
