// Stand-in for the Google Play billing plugin, a billing service that is not rebuilt here. It answers
// unpaid: a purchase is logged as not paid and raises nothing. Only a test's own call to SetPaid makes
// it answer paid; then a purchase raises purchaseSucceededEvent with the product bought.
using System;
using UnityEngine;

public class GooglePurchase {
	public string productId;
}

public static class GoogleBilling {

	//Raised when a purchase is finished
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	static bool paid;

	//For tests alone
	public static void SetPaid (bool value) {
		paid = value;
	}

	public static void purchaseProduct (string productId) {
		if (!paid) {
			Debug.Log ("Billing: " + productId + " was not paid");
			return;
		}
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent (new GooglePurchase { productId = productId });
	}
}
