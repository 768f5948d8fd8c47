// Stand-in for the app stores' billing services (Apple StoreKit in-app purchase, the China Mobile
// "CmBilling" Android SDK). No store is reachable here and no payment is ever taken: every
// purchase answers unpaid unless a test asks otherwise.
using System;

namespace Billing
{
	/// <summary>
	/// The store's purchase call, as the client's billing bridges (MyIOSPay, CmBillingAndroidDemo)
	/// use it.
	/// </summary>
	public static class Store
	{
		/// <summary>
		/// When true, Pay answers paid. Only a test's own code may set it; the client and the host
		/// never do.
		/// </summary>
		public static bool TestPays;

		/// <summary>
		/// Asks the store to charge price (in fen) for product. Answers true when paid; the stand-in
		/// answers false (unpaid) and prints so, unless TestPays is set.
		/// </summary>
		public static bool Pay(string product, int price)
		{
			if (TestPays)
			{
				return true;
			}
			Console.WriteLine("billing stand-in: " + product + " unpaid");
			return false;
		}
	}
}
