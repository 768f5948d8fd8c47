using System;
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
		if (good == null)
		{
			return false;
		}
		string product = good.id.ToString();
		bool paid = global::Billing.Store.Pay(product, good.price);
		if (paid)
		{
			// The transaction id goes in the receipt check's content, the product as the receipt.
			string transid = Guid.NewGuid().ToString("N");
			HandleMessage.SendIosPayMsg(transid, product);
		}
		return paid;
	}
}
