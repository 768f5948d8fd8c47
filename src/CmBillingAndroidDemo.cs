/// <summary>
/// China Mobile Android billing bridge (plamId 17): charges a good by its billing id.
/// </summary>
public static class CmBillingAndroidDemo {

	/// <summary>
	/// goodId is the billing id, (good.id % 100) - 5.
	/// </summary>
	public static void Billing(string goodId)
	{
		if (global::Billing.Store.Pay(goodId) != null)
		{
			DontDestroy.ShowTips("支付成功，请稍候查收！");
		}
		else
		{
			DontDestroy.ShowTips("支付未完成，本次未扣费。");
		}
	}
}
