/*
 * Buttons for the player's own family. Start reads the giveDou amount, the storehouse dou and the
 * online count from Game.role once. Update redraws a countdown about every second. When the
 * countdown reaches zero, the claim button shows unless bLingQu is set. Claiming sends
 * Op_GetFisrt, hides the button and sets bLingQu, so later redraws keep it hidden.
 */
using UnityEngine;

public class FamilyOurButs : MonoBehaviour {
	public GameObject quitTipsPrefab;
	
	public GameObject but_lingqu;
	public UILabel lab_num;
	public UILabel lab_dou;
	public UILabel lab_onlines;

	public UILabel lab_lenTime;

	private long beforTime = System.DateTime.Now.Ticks;
	// Set by a claim until the reply restarts the countdown.
	private bool bLingQu = false;

	// Use this for initialization
	void Start () {
		if (Game.role.family != null) {
			lab_num.text = "整点福利:" + Game.role.family.giveDou + "";
			
			long curTime = System.DateTime.Now.Ticks;
			// Draws the countdown immediately rather than waiting for the first Update interval.
			setFuLiTimeText(curTime);
			
			setDou();
			
			int onlineNum = 0;
			if (Game.role.fOnlines != null) {
				onlineNum = Game.role.fOnlines.Count;
			}
			lab_onlines.text = "在线:" + onlineNum;
		}
	}

	// Update is called once per frame
	void Update () {
		long curTime = System.DateTime.Now.Ticks;
		// Ticks divided by 10,000,000 are whole seconds, so the label changes about once a second.
		int lenTime = (int)((curTime - beforTime) / 1000 / 1000 / 10);
		if (lenTime < 1) {
			return;
		}
		beforTime = curTime;
		setFuLiTimeText(curTime);
	}
	public void setFuLiTimeText(long curTime) {
		// Remaining seconds are familyFuLiLenTime minus the seconds elapsed since the tick value
		// reveFuLiLenTime. For example, 125 seconds left gives min 2 and sec 5, shown as "02:05".
		int len = Game.role.familyFuLiLenTime - (int)((curTime - Game.role.reveFuLiLenTime) / 1000 / 1000 / 10);
		if (len <= 0) {
			lab_lenTime.text = "";
			but_lingqu.SetActive(!bLingQu);
		} else {
			bLingQu = false;
			if (but_lingqu.activeSelf) {
				but_lingqu.SetActive(false);
			}
			string str = "";
			// Minutes are not capped at 60, so 3700 seconds shows as "61:40".
			int min = len / 60;
			if (min < 10) {
				str = str + "0" + min;
			} else {
				str += min;
			}
			int sec = len % 60;
			str += ":";
			if (sec < 10) {
				str = str + "0" + sec;
			} else {
				str += sec;
			}
			lab_lenTime.text = str;
		}
	}

	public void setDou() {
		if (Game.role.family != null) {
			lab_dou.text = "仓库:" + Game.role.family.dou + "豆";
		}
	}
	//族长设置
	public void ClickOnZZSet() {
		UIFamilyManager.ShowFamilyManager();
	}
	//管理金库
	public void ClickOnCangKu() {
		UIFamilyCangKu.ShowCangKu();
	}
	//福利说明
	public void ClickOnFuLi() {
		HandleMessage.SendSeeFamilyButTell(1, Game.role.roleObj.familyId);
	}
	//领取福利
	public void ClickOnLingQu() {
		HandleMessage.sendMsg(DontDestroy.game, (int)ProtoCs.FamilyMsgType.OP_FAMILY, (int)ProtoCs.FamilyOpType.Op_GetFisrt, null);
		but_lingqu.SetActive (false);
		bLingQu = true;
	}
	//退出家族
	public void ClickOnQuitFamily() {
		// A prompt already named FamilyQuitTips blocks a second one. The new copy takes that name
		// so this check can find it.
		if (GameObject.Find("FamilyQuitTips") != null) {
			return;
		}
		GameObject go = Instantiate(quitTipsPrefab) as GameObject;
		go.name = "FamilyQuitTips";
	}
}
