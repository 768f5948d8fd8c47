using game;

/// <summary>
/// China Mobile Android billing bridge (plamId 17): charges a good by its billing id.
/// </summary>
public static class CmBillingAndroidDemo {

	/// <summary>
	/// goodId is the billing id, (good.id % 100) - 5; the price is taken from the cached goods.
	/// </summary>
	public static void Billing(string goodId)
	{
		int price = 0;
		if (Game.role.goodList != null)
		{
			foreach (MGoodObj good in Game.role.goodList)
			{
				if (((good.id % 100) - 5).ToString() == goodId)
				{
					price = good.price;
					break;
				}
			}
		}
		if (global::Billing.Store.Pay(goodId, price))
		{
			DontDestroy.ShowTips("支付成功，请稍候查收！");
		}
		else
		{
			DontDestroy.ShowTips("支付未完成，本次未扣费。");
		}
	}
}
