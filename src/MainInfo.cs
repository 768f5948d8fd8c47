/*
 * Drives the personal-info window. ShowInfo creates the "UIInfo" prefab once and calls init, which
 * copies stats, item counts, VIP state, phone and avatar from Game.role onto the main panel.
 * Buttons either swap the main panel for one sub-panel or send requests through HandleMessage.
 * ClickOnBack, also fired by Escape, either returns to a re-initialised main panel or, when that
 * panel is already showing, refreshes MainMenu and destroys the window.
 */
using UnityEngine;
using game;
using GUser = game.GUser;

public class MainInfo : MonoBehaviour
{

	public GameObject UIInfo;
	public GameObject infoMain;
	public GameObject infoHead;
	public GameObject infoPhone;
	public GameObject infoSex;
	public GameObject infoName;
	public GameObject obj_yaoqing;
	public GameObject obj_woyao;
	
	public GameObject infoChangeRole;
	public GameObject infoUpdatePhone;
	
	public UILabel lab_becomevip;
	public UISprite spx_vip;
	
	public UILabel lab_pan;
	public UILabel lab_winRet;
	public UILabel lab_zhan;
	public UILabel lab_chou;
	public UILabel lab_jifen;
	
	public UILabel lab_name;
	public UILabel lab_sex;
	public UILabel lab_phone;
	public UISprite spx_head;
	public UILabel lab_change;
	public UILabel lab_doublelen;
	public UILabel lab_huanlejuan;
	public UILabel lab_buqianka;
	public UILabel lab_jipaiqi;
	public GameObject but_banPhone;
	
	public UIInput mInput;
	public UIInput input_yaoqing;
	
	/// <summary>
	/// Reads only Game.role, and returns before touching any label when roleObj is null.
	/// </summary>
	public void init ()
	{
		MRoleObj roleObj = Game.role.roleObj;
		if (roleObj == null) {
			return;
		}
		lab_pan.text = (roleObj.winNum + roleObj.falseNum).ToString ();
		// Win rate in hundredths of a percent: 3 wins and 1 loss give 0.75 × 10000 = 7500. A
		// negative cast result is clamped to 0.
		int winRate = (int)((double)roleObj.winNum / (roleObj.winNum + roleObj.falseNum) * 10000);
		if (winRate < 0) {
			winRate = 0;
		}
		// Splits the hundredths into a whole part and a two-digit fraction, so 7500 becomes
		// "75.00" and 705 becomes "7.05".
		string rateStr = (winRate / 100) + "." + (winRate % 100).ToString ("00");
		
		lab_winRet.text = rateStr + "%";
		
		lab_zhan.text = roleObj.zhanNum.ToString ();
		lab_chou.text = roleObj.chouNum.ToString ();
		
		lab_jifen.text = roleObj.jiFen.ToString ();
		lab_name.text = roleObj.name;
		
		lab_doublelen.text = "剩" + roleObj.doubleNum + "局";

		lab_jipaiqi.text = roleObj.jipaiNum.ToString();
		
		lab_huanlejuan.text = roleObj.huanlejuan.ToString();
		lab_buqianka.text = roleObj.buQianKaNum.ToString();
		
		mInput.label.text = roleObj.age.ToString ();
		
		string str_sex = "女";
		if (roleObj.sex == 1) {
			str_sex = "男";
		}
		lab_sex.text = str_sex;
		
		// The phone label starts disabled. It only becomes clickable when a phone is saved and
		// plamId is below 20.
		lab_phone.GetComponent<UIButton> ().state = UIButtonColor.State.Disabled;
		lab_phone.GetComponent<BoxCollider> ().enabled = false;
		if (Game.role.saveObj.phone != 0) {
			// but_banPhone is hidden only for plamId 20 or above, and only when Game.version is
			// newer than the server's curSevVersion.
			if (Game.plamId >= 20 && Game.version > Game.role.curSevVersion) {
				but_banPhone.SetActive(false);
			}
			lab_phone.text = Game.role.saveObj.phone.ToString ();
			if (Game.plamId < 20) {
				lab_phone.GetComponent<UIButton> ().state = UIButtonColor.State.Normal;
				lab_phone.GetComponent<BoxCollider> ().enabled = true;
			}
		}
		
		// The icon level never goes below 1, so vipLev 0 still shows "icon_vip1".
		int vip_Lev = 1;
		if (Game.role.roleObj.vipLev > vip_Lev) {
			vip_Lev = Game.role.roleObj.vipLev;
		}
		spx_vip.spriteName = "icon_vip" + vip_Lev;
		if (Game.role.roleObj.vipLenTime <= 0) {
			spx_vip.color = new Color (0.7058824f, 0.7058824f, 0.7058824f);
		} else {
			spx_vip.color = new Color (1f, 1f, 1f);
		}
		string head_left = "icon_nv";
		if (Game.role.roleObj.sex == 1) {
			head_left = "icon_nan";
		}
		spx_head.spriteName = head_left + Game.role.roleObj.head;
		
		if (Game.role.roleObj.vipLenTime <= 0) {
			lab_becomevip.gameObject.SetActive (true);
			spx_vip.transform.Find ("lab_vipLenTime").gameObject.SetActive (false);
		} else {
			lab_becomevip.gameObject.SetActive (false);
			spx_vip.transform.Find ("lab_vipLenTime").gameObject.SetActive (true);
			// A vipLenTime of 10000 or more shows the permanent VIP text instead of a day count.
			if (Game.role.roleObj.vipLenTime >= 10000) {
				spx_vip.transform.Find ("lab_vipLenTime").GetComponent<UILabel> ().text = "永久VIP";
			} else {
				spx_vip.transform.Find ("lab_vipLenTime").GetComponent<UILabel> ().text = "剩" + Game.role.roleObj.vipLenTime + "天";
			}
		}
		
		// On iPhone, with a client newer than the server, both invite panels are hidden. Otherwise
		// taoNum 0 shows obj_yaoqing and any other value shows obj_woyao.
		if  (Game.version > Game.role.curSevVersion&&Application.platform == RuntimePlatform.IPhonePlayer) {
			obj_yaoqing.SetActive (false);
			obj_woyao.SetActive (false);
		} else {
			obj_yaoqing.SetActive (true);
			if (Game.role.roleObj.taoNum == 0) {
				obj_yaoqing.SetActive (true);
				obj_woyao.SetActive (false);
			} else {
				obj_yaoqing.SetActive (false);
				obj_woyao.SetActive (true);
			}
		}
	}
	
	public void ClickOnBack ()
	{
		// If the main panel is showing, no sub-panel is open. Back then closes the whole window,
		// after refreshing MainMenu if it is found.
		if (infoMain.activeSelf) {
			GameObject obj = GameObject.Find ("MainScene/Camera/UI/MainMenu");
			if (obj != null) {
				obj.GetComponent<MainMenu> ().updateMainInfo ();
			}
			Destroy (UIInfo);
		} else {
			// Re-running init picks up data changed in the meantime, such as a phone bound by
			// UIInfoPhone. The main panel then returns with every sub-panel hidden.
			init ();
			infoMain.SetActive (true);
			infoHead.SetActive (false);
			infoSex.SetActive (false);
			infoPhone.SetActive (false);
			infoName.SetActive (false);
			
			infoChangeRole.SetActive(false);
			infoUpdatePhone.SetActive(false);
		}
	}
	//提升胜率
	public void ClickOnXiRet ()
	{
		TipsTwoButs.ShowTips (null, 6, "您可以在商城购买【负场清洗卡】快速提高胜率，是否要去商城购买呢？", 0, null,null);
	}
	//清洗臭蛋
	public void ClickOnChouDan ()
	{
		TipsTwoButs.ShowTips (null, 6, "太多臭蛋会影响您的形象和限制您聊天发言，您可以在商城购买【臭蛋清洗卡】洗掉这些臭蛋，是否要去商城购买呢？",0L,null,null);
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ClickOnBack ();
		}
	}
	
	public void ClickOnClose ()
	{
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject obj = GameObject.Find ("MainScene/Camera/UI/MainMenu");
			if (obj != null) {
				obj.GetComponent<MainMenu> ().updateMainInfo ();
			}
		} else if (Application.loadedLevelName.Equals ("GameScene")) {
			GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ().setMyHeadAndName ();
		}
		Destroy (UIInfo);
	}
	/// <summary>
	/// Takes the role-list body, whose type carries the same 10/67 pair that ClickOnChangeRole
	/// sends, and swaps the main panel for the role-change panel.
	/// </summary>
	public void SetChangeRole(GUser.Msg_10_67_ body)
	{
		infoMain.SetActive (false);
		infoChangeRole.SetActive(true);
		infoChangeRole.GetComponent<UIInfoChangeRole>().init(body);
	}
	public void ClickOnChangeRole()
	{
		HandleMessage.sendMsg(DontDestroy.game,10,67,null);
	}
	public void ClickOnHead ()
	{
		infoMain.SetActive (false);
		infoHead.SetActive (true);
	}
	
	public void ClickOnSex ()
	{
		infoMain.SetActive (false);
		infoSex.SetActive (true);
	}
	//欢乐币
	public void ClickOnHuanleJuan ()
	{
		HandleMessage.SendGetTell (DontDestroy.game,6);
	}
	//补签卡
	public void ClickOnBuQianKa ()
	{
		HandleMessage.SendGetTell(DontDestroy.game,11);
	}
	//记牌器
	public void ClickOnJiPaiQi ()
	{
		HandleMessage.SendGetTell(DontDestroy.game,14);
	}
	public void ClickOnName ()
	{
		UISeeOther.SeeOther (DontDestroy.game, Game.role.roleObj.uid);
	}
	
	public void ClickOnChangeName ()
	{
		infoMain.SetActive (false);
		infoName.SetActive (true);
	}
	
	public void ClickOnPhone ()
	{
		// With no phone on either the saved data or the role, this opens the binding panel and
		// resets its code button. With a phone and plamId below 20 it logs out to LoginScene,
		// except from GameScene. In every other case nothing happens.
		if (Game.role.saveObj.phone == 0 && Game.role.roleObj.phone == 0) {
			infoMain.SetActive (false);
			infoPhone.SetActive (true);
			infoPhone.GetComponent<UIInfoPhone> ().init ();
		} else if (Game.plamId < 20) {
			if (Application.loadedLevelName.Equals ("GameScene")) {
				DontDestroy.ShowTips ("打牌界面不允许注销帐号，请您退回到主界面后再操作！");
				return;
			}
			UILoading.bZhuXiao = true;
			Application.LoadLevel ("LoginScene");
		}
	}
	//帐号转移
	public void ClickOnUpdatePhone()
	{
		if (Game.role.saveObj.phone == 0 && Game.role.roleObj.phone == 0) {
			infoMain.SetActive (false);
			infoPhone.SetActive (true);
			infoPhone.GetComponent<UIInfoPhone> ().init ();
		} else {
			infoMain.SetActive (false);
			infoUpdatePhone.SetActive(true);
		}
	}
	public void ClickOnBecomeVIP ()
	{
		MainStore.ShowStore (1);
		Destroy (UIInfo);
	}
	
	public void ClickOnVIP ()
	{
		HandleMessage.SendGetVipTell (Game.role.roleObj.uid);
	}
	
	public void ClickOnDouble ()
	{
		HandleMessage.SendGetTell (DontDestroy.game, 3);
	}
	
	public void ClickOnYaoPenYou ()
	{
		HandleMessage.sendMsg (DontDestroy.game,10,64,null);
	}
	//年龄
	public void submit ()
	{
		// Only input of at most two characters that differs from the current age is handled, which
		// limits it to 0 to 99. "100" is ignored silently, and "-5" is rejected by the check
		// below.
		if (mInput.value.Length <= 2) {
			if (Game.role.roleObj.age.ToString () != mInput.value) {
				try {
					int newAge = int.Parse (mInput.value);
					if (newAge < 0) {
						DontDestroy.ShowTips ("请您输入0-99的数字年龄");
						return;
					}
					// The local age and any cached seeOtherMap entry for this uid change right
					// after sending, without waiting for a reply.
					HandleMessage.SendChangeAge (DontDestroy.game, newAge);
					Game.role.roleObj.age = newAge;
					DontDestroy.ShowTips ("修改年龄成功!");
					if (Game.role.seeOtherMap != null && Game.role.seeOtherMap.ContainsKey (Game.role.roleObj.uid)) {
						Game.role.seeOtherMap [Game.role.roleObj.uid].age = newAge;
					}
				} catch (System.Exception) {
					DontDestroy.ShowTips ("请您输入0-99的数字年龄");
				}
			}
		}
	}
	//邀请码
	public void submityaoqing()
	{
		if(!string.IsNullOrEmpty(input_yaoqing.value))
		{
			try
			{
				long uid = long.Parse(input_yaoqing.value);
				HandleMessage.SendSetYaoQing(DontDestroy.game,uid);
			}
			catch(System.Exception)
			{
				DontDestroy.ShowTips ("请您输入对方的个人资料界面的数字帐号!");
			}
		}
	}
	
	public static void ShowInfo ()
	{
		// Keeps to one window: returns when no role is loaded or an object named "UIInfo" already
		// exists. The new instance gets that name so the check finds it next time.
		if (Game.role.roleObj == null) {
			return;
		}
		GameObject infoObj = GameObject.Find ("UIInfo");
		if (infoObj != null) {
			return;
		}
		GameObject obj = Instantiate (Resources.Load ("Prefabs/UIInfo")) as GameObject;
		obj.name = "UIInfo";
		obj.transform.Find ("Camera/UI/MainInfo").GetComponent<MainInfo> ().init ();
	}

}
