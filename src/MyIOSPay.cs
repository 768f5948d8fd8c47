using UnityEngine;

/// <summary>
/// iOS in-app purchase bridge: charges a good through the store and, once paid, has the server
/// check the receipt (10_80).
/// </summary>
public class MyIOSPay : MonoBehaviour {

	/// <summary>
	/// Buys good; true when the store answered paid (the receipt check has then been sent).
	/// </summary>
	public bool Buy(game.MGoodObj good)
	{
		global::Billing.Payment paid = global::Billing.Store.Pay(good.id.ToString());
		if (paid != null)
		{
			// The store's transaction id goes in the check's content, its receipt as the receipt.
			HandleMessage.SendIosPayMsg(paid.TransactionId, paid.Receipt);
		}
		return paid != null;
	}
}
