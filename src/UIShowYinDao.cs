/*
 * Shows one prompt window loaded from Prefabs/UIShowYinDao, whose message, button sprites and
 * button actions follow type: 1, 2 or any other value. ShowYinDao returns early while an object
 * named UIShowYinDao exists, so only one window is open at a time; init then fills the message and
 * chooses the buttons. A saved phone number leaves only but1 visible; otherwise but2 and but3 are
 * shown and extra text is appended. ClickOnBut1, ClickOnBut3 and ClickOnClose each destroy the
 * window before acting.
 */
using UnityEngine;
using System.Collections;

//显示引导界面
public class UIShowYinDao : MonoBehaviour
{
		public GameObject but1;
		public GameObject but2;
		public GameObject but3;

		public UILabel lab_tell;

		private int type;
		void Start ()
		{
			
		}
		private void init(int type,string tell)
		{
				this.type = type;
				// A caller's non-empty tell is used as given; the default texts apply only to null
				// or empty.
				if (string.IsNullOrEmpty (tell)) {
						if (type == 1) {
								tell = "您的欢乐豆不足,建议您去欢乐商城兑换";
						} else if (type == 2) {
								tell = "您可以成为我们尊贵的VIP,享受无比多的游戏特权！";
						} else {
								tell = "您的欢乐币不足,建议您去充值,有充值活动哦";
								// For types other than 1 and 2, a roleObj with chongzhi at 0 or
								// below gets the alternative text; a null roleObj keeps the first
								// one.
								if (Game.role.roleObj != null && Game.role.roleObj.chongzhi <= 0) {
										tell = "您的欢乐币不足,建议您去充值,首次充值(不论数量)已经准备好给您惊喜哦";
								}
						}
				}
				if (Game.role.saveObj != null && Game.role.saveObj.phone != 0) {
						but1.SetActive (true);
						if (type == 1) {
								but1.GetComponent<UISprite> ().spriteName = "but_wydd";
						} else if (type == 2) {
								but1.GetComponent<UISprite> ().spriteName = "but_cwhy";
						} else {
								but1.GetComponent<UISprite> ().spriteName = "but_wycz";
						}
						but2.SetActive (false);
						but3.SetActive (false);
				} else {
						// Appended to a caller's own tell as well as to a default one.
						tell += ",您也可以为了帐号安全绑定平台帐号,获得10000欢乐豆和88欢乐币奖励.";
						but1.SetActive (false);
						but2.SetActive (true);
						if (type == 1) {
								but2.GetComponent<UISprite> ().spriteName = "but_wydd";
						} else if (type == 2) {
								but2.GetComponent<UISprite> ().spriteName = "but_cwhy";
						} else {
								but2.GetComponent<UISprite> ().spriteName = "but_wycz";
						}
						but3.SetActive (true);
						but3.GetComponent<UISprite> ().spriteName = "but_bdzh";
				}
				lab_tell.text = tell;
		}

		public void ClickOnBut1()
		{
				Destroy (this.gameObject);
				if (type == 1) {
						MainStore.ShowAddDou();
				} else if (type == 2) {
						MainStore.ShowBuyVIP();
				} else {
						MainStore.ShowChongZhi();
				}
		}
		private IEnumerator ShowMainInfo()
		{
				// The one-second wait gives the MainScene load time to finish before
				// MainInfo.ShowInfo runs.
				yield return new WaitForSeconds (1);
				MainInfo.ShowInfo ();
		}
		public void ClickOnBut3()
		{
				Destroy (this.gameObject);
				// Destroy takes effect at frame end, so these checks still run; while
				// bInTheGameIng() is true only a tip is shown and no scene change happens.
				if (MainScene.bInTheGameIng ()) {
						DontDestroy.ShowTips("您正在游戏中,不能去其它场景");
						return;
				}
				if (Application.loadedLevelName.Equals ("MainScene")) {
						MainInfo.ShowInfo ();
				} else {
						Application.LoadLevel("MainScene");
						// The window is destroyed, so the kept DontDestroy object waits for the new scene.
						GameObject.Find("DontDestroy").GetComponent<DontDestroy>().StartCoroutine(ShowMainInfo());
				}
		}
		public void ClickOnClose()
		{
				Destroy (this.gameObject);
		}

		public static void ShowYinDao(int type, string tell)
		{
				GameObject obj = GameObject.Find ("UIShowYinDao");
				if (obj != null) {
						return;
				}
				obj = Instantiate(Resources.Load("Prefabs/UIShowYinDao")) as GameObject;
				obj.name = "UIShowYinDao";
				obj.transform.localScale = new Vector3 (1, 1, 1);
				obj.GetComponent<UIShowYinDao> ().init (type, tell);

		}
}
