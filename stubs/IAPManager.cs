// Billing stand-in for the in-app purchase library (SIS) and the app store behind it. No store is
// reached here: the product list request fails and every purchase answers unpaid, unless a test
// marks purchases paid.
using System;

namespace SIS
{
	public class IAPManager
	{
		public static bool isDebug;

		public static event Action<string> inventoryRequestFailedEvent;
		public static event Action<string> purchaseSucceededEvent;
		public static event Action<string> purchaseFailedEvent;

		// Set by the test assembly alone (InternalsVisibleTo).
		internal static bool purchasesPaid;

		public static void RequestProductData()
		{
			inventoryRequestFailedEvent?.Invoke("No app store is available: the product list could not be loaded.");
		}

		public static void PurchaseProduct(string productId)
		{
			if(purchasesPaid)
				purchaseSucceededEvent?.Invoke(productId);
			else
				purchaseFailedEvent?.Invoke("Purchase of " + productId + " failed: it was not paid.");
		}
	}
}
