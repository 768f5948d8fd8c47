// Stand-in for the app stores' billing services (Apple StoreKit in-app purchase, the China Mobile
// "CmBilling" Android SDK). No store is reachable here and no payment is ever taken: every
// purchase answers unpaid unless a test asks otherwise.
using System;

namespace Billing
{
	/// <summary>The store's answer to a paid purchase: its transaction id and receipt.</summary>
	public class Payment
	{
		public string TransactionId;
		public string Receipt;
	}

	/// <summary>
	/// The store's purchase call, as the client's billing bridges (MyIOSPay, CmBillingAndroidDemo)
	/// use it.
	/// </summary>
	public static class Store
	{
		/// <summary>
		/// When set, Pay answers paid with this payment. Only a test's own code may set it; the
		/// client and the host never do.
		/// </summary>
		public static Payment TestPayment;

		/// <summary>
		/// Asks the store to charge for product. Answers the store's payment when paid; the
		/// stand-in answers null (unpaid) and prints so, unless TestPayment is set.
		/// </summary>
		public static Payment Pay(string product)
		{
			if (TestPayment != null)
			{
				return TestPayment;
			}
			Console.WriteLine("billing stand-in: " + product + " unpaid");
			return null;
		}
	}
}
