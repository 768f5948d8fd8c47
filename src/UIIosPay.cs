using UnityEngine;

/// <summary>
/// In-game payment dialog for a paid good: shows its name and price and pays through MyIOSPay.
/// </summary>
public class UIIosPay : MonoBehaviour {

	public UILabel lab_name;
	public UILabel lab_price;

	private game.MGoodObj good;

	private void init(game.MGoodObj good)
	{
		this.good = good;
		lab_name.text = good.name;
		// price is in fen.
		lab_price.text = good.price / 100 + "元";
	}

	/// <summary>
	/// type: 1 from the iPhone store, 0 the Android fallback; both pay the same way.
	/// </summary>
	public static void ShowIOSPay(MainStore store, game.MGoodObj good, int type)
	{
		GameObject obj = GameObject.Find("UIIosPay");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIIosPay")) as GameObject;
		}
		obj.name = "UIIosPay";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIIosPay>().init(good);
	}

	public void ClickOnPay()
	{
		MyIOSPay pay = GetComponent<MyIOSPay>();
		if (pay == null)
		{
			pay = gameObject.AddComponent<MyIOSPay>();
		}
		if (pay.Buy(good))
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroy.ShowTips("支付未完成，本次未扣费。");
		}
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
