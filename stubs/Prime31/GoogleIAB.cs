// Stand-in for Prime31's Google Play billing plugin. No store is reached: every purchase is
// answered unpaid (purchaseFailedEvent). Only a test's own call to AnswerPaidForTests makes it
// answer paid (purchaseSucceededEvent with the product bought).
using System;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;

		internal static void Answer (string sku, bool paid)
		{
			if (paid) {
				if (purchaseSucceededEvent != null) purchaseSucceededEvent (new GooglePurchase { productId = sku });
			} else if (purchaseFailedEvent != null) purchaseFailedEvent ("Purchase of " + sku + " not paid", 1);
		}
	}

	public static class GoogleIAB
	{
		static bool paid;

		/// <summary>For tests only: makes the next purchases answer paid (true) or unpaid (false).</summary>
		public static void AnswerPaidForTests (bool answerPaid) { paid = answerPaid; }

		public static void purchaseProduct (string sku)
		{
			Debug.Log ("Billing asked to buy " + sku);
			GoogleIABManager.Answer (sku, paid);
		}
	}
}
