/*
 * Renders one store item and starts its purchase. init sets the icon, price, name, discount badge
 * and item image from an MGoodObj, and keeps the good and MainStore for ClickOnBuy. Goods of type
 * 3 are paid with money and routed to a platform payment path. Every other type opens MainStore's
 * item detail.
 */
using UnityEngine;
using game;

public class StoreObj : MonoBehaviour {

	public UISprite spx_icon;
	public UISprite spx_gold;
	public UILabel lab_gold;
	public UILabel lab_name;
	public UISprite spx_mtype;
	
	public UILabel lab_zhekou;

	public UISprite spx_good;

	private MGoodObj good;
	private MainStore store;

	void Start () {
	
	}

	public void init(MainStore store, MGoodObj good)
	{
		this.store = store;
		this.good = good;
        spx_icon.spriteName = "icon_dou";

		// For type 3 this icon does not last: the final else branch below replaces it with
		// good.img.
		if(good.type == 3){
			spx_icon.spriteName = "icon_gold";
		}
        if (good.type == 3)
        {
            spx_gold.spriteName = "icon_yuan";
            // Type 3 prices are stored in hundredths, so a price of 600 shows 6 beside the yuan
            // icon.
            lab_gold.text = (good.price / 100) + "";
        }
        else
        {
            spx_gold.spriteName = "icon_gold";
            lab_gold.text = good.price + "";
        }
        lab_name.text = good.name;

		lab_zhekou.gameObject.SetActive(false);
		// A nonzero zhekou forces the icon_mtype4 badge whatever mtype is.
		if(good.mtype > 0 || good.zhekou != 0){
			spx_mtype.gameObject.SetActive(true);
			string icon = "icon_mtype"+good.mtype;
			if( good.zhekou != 0 ){
				lab_zhekou.gameObject.SetActive(true);
				icon = "icon_mtype4";
				lab_zhekou.text = "原价:"+good.price;
				// zhekou is in tenths of the price: 8 (8折) shows 80 for a price of 100.
				lab_gold.text = (good.price*good.zhekou/10).ToString();
		
                lab_zhekou.transform.GetComponentInChildren<UILabel>().text = good.zhekou + "折";
			}
			spx_mtype.spriteName = icon;
		}else{
			spx_mtype.gameObject.SetActive(false);
		}
		
		// Types 2 and 5 draw good.img as a separate sprite over a background, and type 5 also
		// resizes it to its native pixel size. Other types use good.img as the icon itself.
		if(good.type == 2){
			spx_icon.spriteName = "store_goodBG";
			spx_good.gameObject.SetActive(true);
			spx_good.spriteName = good.img;
		}else if(good.type == 5){
			spx_icon.spriteName = "store_goodKaBG";
			spx_good.gameObject.SetActive(true);
			spx_good.spriteName = good.img;
			spx_good.MakePixelPerfect();
		}else{
			spx_good.gameObject.SetActive(false);
			spx_icon.spriteName = good.img;
		}
	}

	public void ClickOnBuy (){
		if(good.type == 3){
			if(Application.platform == RuntimePlatform.IPhonePlayer){
				if(Game.version<=Game.role.curSevVersion){
					UIIosPay.ShowIOSPay(store, good, 1);
				}else{
					store.AppStoreBuyByGoodId (good.id);
				}
			}else{
				// The whole-unit amount is truncated, so a price of 1250 gives 12.
				int rmb = good.price/100;
				string args = "money="+rmb+"&gameId="+Game.gameId+"&ip="+Game.role.saveObj.phone+"&plamId="+Game.plamId;

				// Example: plamId 21, androidMyPay 0 and price 1000 give rmb 10. That is under 20,
				// so the native uniPay path is taken. At rmb 30 this path would need a client
				// version above curSevVersion or androidMyPay 20.
				if(Game.plamId >= 20 && ((Game.role.androidMyPay == 0 && rmb < 20)||(Game.version > Game.role.curSevVersion||Game.role.androidMyPay == 20))){

					if(Game.plamId == 17){
						string goodId = ""+((good.id%100)-5);
						CmBillingAndroidDemo.Billing(goodId);
					}else{
						using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
							using(AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity")){
								// uniPay is called on the current Unity activity with the game id,
								// the whole amount and the role's phone.
								activity.Call("uniPay", Game.gameId, rmb, Game.role.roleObj.phone);
							}
						}
					}

				}else{
					if(Game.role.androidMyPay == 5){
						// androidMyPay 5 opens the web payment page in the system browser, with
						// the amount, game id, phone and platform id in the query.
						string posturl = "http://www.pay.example/Ucenter/alipay.action?handler=pay&"+args;
						Application.OpenURL (posturl);
					}else{
						UIIosPay.ShowIOSPay(store, good, 0);
					}
				}
			}
		}else{
			// Non-money goods are not bought here; MainStore shows their details instead.
			store.ShowGoodInfo (good);
		}
	}
}
