/*
 * Plays out the end of a hand in timed stages. init, called with the result message, finds the
 * winner, records this role's entry, shows the winner's cards and schedules showFlasePlayPai three
 * seconds later. That stage shows the losers' remaining cards, clears the hand and schedules
 * showResultUI three seconds after that. showResultUI opens the result panel with an eight-second
 * countdown that Update ticks once per second. closeResultUI resets the room for the next game,
 * either when the countdown runs out or when the player closes early.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIResult : MonoBehaviour
{
	public Transform tranObj1;

	public Transform tranObj2;

	public Transform myHeadTran;

	public Transform myResultTran;

	public UILabel lab_myDou;

	public UILabel lab_lenpai;

	public UILabel lab_myName;

	public UILabel lab_closeTime;

	public GameObject obj_mywin;

	public GameObject obj_myfalse;

	public GameObject obj_closeTips;

	private game.GGame.Msg_60_20_ body;

	private UIRoom uiRoom;

	public UISprite mySpx_gold;

	public GameObject result;

	public UILabel lab_level;

	public JinDuObj jindu;

	public UILabel lab_jindu;

	public UILabel lab_addJifen;

	public UISprite spx_title;

	private List<game.GGame.MPlayResultObj> list;

	public GameObject obj_playResultPrefab;

	private long reveTime;

	private int addDou;

	private long winUid;

	/// <summary>
	/// Start of the current second for Update's countdown; init and showResultUI set it again.
	/// </summary>
	private long beforTime = DateTime.Now.Ticks;

	private game.GGame.MPlayResultObj myPlayResult;

	private int myLenPaiNum;

	private game.GGame.MPlayResultObj play1Result;

	private game.GGame.MPlayResultObj play2Result;

	/// <summary>
	/// Seconds left on the result panel; a value of zero or less stops Update's countdown.
	/// </summary>
	private int iShowResultTime;

	private PlayObj myPlay;

	private PlayObj winPlay;

	/// <summary>
	/// Time the panel opened; ClickOnClose ignores clicks in the first second after it.
	/// </summary>
	private long showResultTime;

	public void init(UIRoom uiRoom, game.GGame.Msg_60_20_ body)
	{
		this.myPlay = uiRoom.myRole.GetComponent<PlayObj>();
		this.iShowResultTime = 0;
		this.lab_closeTime.gameObject.SetActive(false);
		this.result.SetActive(false);
		this.body = body;
		this.uiRoom = uiRoom;
		uiRoom.but_chupai.SetActive(false);
		uiRoom.but_tishi.SetActive(false);
		uiRoom.list.Clear();
		this.reveTime = DateTime.Now.Ticks;
		this.beforTime = DateTime.Now.Ticks;
		game.GGame.MPlayResultObj winnerResult = null;
		int myIndex = 0;
		this.winUid = body.winUid;
		for (int i = 0; i < body.results.Count; i++)
		{
			game.GGame.MPlayResultObj playResult = body.results[i];
			// When winUid is 0 the winner is the first result with a positive addDou. The winner's
			// result is kept for its cards.
			if (playResult.addDou > 0 && this.winUid == 0L)
			{
				this.winUid = playResult.uid;
			}
			if (playResult.uid == this.winUid)
			{
				winnerResult = playResult;
			}
			if (playResult.uid == Game.role.roleObj.uid)
			{
				myIndex = i;
				this.myPlayResult = playResult;
				this.myLenPaiNum = playResult.cards.Count;
				this.addDou = playResult.addDou;
				// Adds a record entry only for addType 0 and only when a record list is loaded.
				// The time packs hour and minute as hour*100+minute, so 14:05 becomes 1405.
				if (Game.role.roleJiLu != null && playResult.addType == 0)
				{
					game.MJiLuObj mJiLuObj = new game.MJiLuObj();
					mJiLuObj.dou = playResult.addDou;
					mJiLuObj.jifen = playResult.addJiFen;
					DateTime now = DateTime.Now;
					mJiLuObj.time = now.Hour * 100 + now.Minute;
					mJiLuObj.things = playResult.jiluThings;
					Game.role.roleJiLu.jilvs.Add(mJiLuObj);
				}
			}
		}
		// Picks the two other seats in cyclic order after this role: index 0 gives 1 then 2, index
		// 1 gives 2 then 0, and index 2 gives 0 then 1. If this role is not found in the results,
		// its index stays 0.
		if (myIndex == 0)
		{
			this.play1Result = body.results[1];
			this.play2Result = body.results[2];
		}
		else if (myIndex == 1)
		{
			this.play1Result = body.results[2];
			this.play2Result = body.results[0];
		}
		else
		{
			this.play1Result = body.results[0];
			this.play2Result = body.results[1];
		}
		this.winPlay = uiRoom.getPlayObjByUid(this.winUid);
		this.winPlay.clearChuPai();
		this.winPlay.spx_tellTop.gameObject.SetActive(false);
		// Shows the cards carried in the message when there are any; otherwise shows the winner's
		// own remaining cards from its result.
		if (body.cards.Count > 0)
		{
			this.winPlay.chuPai(body.cards);
		}
		else
		{
			this.winPlay.chuPai(winnerResult.cards);
		}
		uiRoom.sounds.PlaySound("playwin");
		this.winPlay.clock.SetActive(false);
		this.winPlay.setIMWinShow(true);
		// When this role won, its remaining hand is destroyed at once; a losing hand is removed in
		// showFlasePlayPai instead. Destroy takes effect at the end of the frame, so childCount
		// stays fixed while the loop runs.
		if (this.winUid == Game.role.roleObj.uid && uiRoom.pokerList.transform.childCount > 0)
		{
			for (int j = 0; j < uiRoom.pokerList.transform.childCount; j++)
			{
				Transform poker = uiRoom.pokerList.transform.Find("poker" + j);
				UnityEngine.Object.Destroy(poker.gameObject);
			}
		}
		base.Invoke("showFlasePlayPai", 3f);
	}

	private void showFlasePlayPai()
	{
		this.winPlay.clearChuPai();
		foreach (game.GGame.MPlayResultObj playResult in this.body.results)
		{
			// Only results with an addDou of zero or less, the losers, show their remaining cards
			// and a count tip.
			if (playResult.addDou <= 0)
			{
				PlayObj playObjByUid = this.uiRoom.getPlayObjByUid(playResult.uid);
				if (playObjByUid != null)
				{
					playObjByUid.clearChuPai();
					playObjByUid.chuPai(playResult.cards);
					playObjByUid.setPaiXingTips("剩" + playResult.cards.Count + "张");
					// The ones digit of showThings picks the top sprite: 1 and 2 each have their
					// own sprite, and any other value shows none.
					int showType = playResult.showThings % 10;
					if (showType > 0)
					{
						if (showType == 1)
						{
							playObjByUid.setSpriteTellTop("icon_quanguan");
						}
						else if (showType == 2)
						{
							playObjByUid.setSpriteTellTop("icon_baopei");
						}
					}
				}
			}
		}
		if (this.myPlay.getUid() != this.winPlay.getUid() && this.uiRoom.pokerList.transform.childCount > 0)
		{
			for (int i = 0; i < this.uiRoom.pokerList.transform.childCount; i++)
			{
				Transform poker = this.uiRoom.pokerList.transform.Find("poker" + i);
				UnityEngine.Object.Destroy(poker.gameObject);
			}
		}
		// The card counter shows zero for every rank from this point.
		this.uiRoom.jipaiqi.setAllZero();
		base.Invoke("showResultUI", 3f);
	}

	private void clearAllChuPai()
	{
		this.winPlay.setIMWinShow(false);
		foreach (game.GGame.MPlayResultObj playResult in this.body.results)
		{
			PlayObj playObjByUid = this.uiRoom.getPlayObjByUid(playResult.uid);
			if (playObjByUid != null)
			{
				if (playResult.addDou <= 0)
				{
					playObjByUid.clearChuPai();
					playObjByUid.setLevelSee(true);
				}
				playObjByUid.spx_tellTop.gameObject.SetActive(false);
			}
		}
	}

	private void showResultUI()
	{
		// Takes one off build.lenNum, when it is set and above zero, each time a result is shown.
		if (this.uiRoom.gameManager.sirenObj.build != null && this.uiRoom.gameManager.sirenObj.build.lenNum > 0)
		{
			this.uiRoom.gameManager.sirenObj.build.lenNum--;
		}
		this.clearAllChuPai();
		// Eight seconds until closeResultUI runs; updateShowTime shows the close tip when five
		// remain.
		this.iShowResultTime = 8;
		this.lab_closeTime.gameObject.SetActive(true);
		this.lab_closeTime.text = this.iShowResultTime.ToString();
		this.result.SetActive(true);
		this.obj_closeTips.SetActive(false);
		this.showResultTime = DateTime.Now.Ticks;
		// The countdown's seconds start now.
		this.beforTime = this.showResultTime;
		this.showMyResult();
		this.showResult(this.tranObj1, this.play1Result);
		this.showResult(this.tranObj2, this.play2Result);
	}

	private void showResult(Transform tran, game.GGame.MPlayResultObj resultObj)
	{
		Transform resultTran = tran.Find("playResultObj");
		if (resultTran == null)
		{
			GameObject obj = UnityEngine.Object.Instantiate<GameObject>(this.obj_playResultPrefab);
			obj.name = "playResultObj";
			obj.transform.parent = tran;
			resultTran = obj.transform;
		}
		PlayObj playObjByUid = this.uiRoom.getPlayObjByUid(resultObj.uid);
		resultTran.GetComponent<RoleResultObj>().init(this.uiRoom, resultObj, playObjByUid);
		resultTran.localScale = new Vector3(1f, 1f, 1f);
		resultTran.localPosition = new Vector3(0f, 0f, 0f);
		playObjByUid.clock.SetActive(true);
		Clock clock = playObjByUid.clock.GetComponent<Clock>();
		long ticks = DateTime.Now.Ticks;
		// The seat clock counts from when the result arrived, not from now: reaching this point
		// six seconds after init starts the clock at 25 - 6 = 19.
		int elapsed = (int)((ticks - this.reveTime) / TimeSpan.TicksPerSecond);
		clock.init(25 - elapsed);
	}

	private void showMyResult()
	{
		string sound = "win";
		if (this.winUid == Game.role.roleObj.uid)
		{
			this.spx_title.spriteName = "icon_imwin";
		}
		else
		{
			this.spx_title.spriteName = "icon_imfalse";
			sound = "fail";
		}
		this.uiRoom.sounds.PlaySound(sound);
		game.MRoleObj roleObj = Game.role.roleObj;
		this.myHeadTran.GetComponent<HeadObj>().init(roleObj.uid, roleObj.sex, roleObj.head, roleObj.vipLev, "gameheadbg");
		this.myHeadTran.localScale = new Vector3(1f, 1f, 1f);
		this.myHeadTran.localPosition = new Vector3(0f, 0f, 0f);
		// Values of zero or more get a plus sign, so zero shows as +0; negative values keep their
		// own minus sign.
		if (this.myPlayResult.addDou >= 0)
		{
			this.lab_myDou.text = "+" + this.myPlayResult.addDou.ToString();
		}
		else
		{
			this.lab_myDou.text = this.myPlayResult.addDou.ToString();
		}
		this.lab_myName.text = Game.role.roleObj.name;
		string jifen = this.myPlayResult.addJiFen.ToString();
		if (this.myPlayResult.addJiFen >= 0)
		{
			jifen = "+" + this.myPlayResult.addJiFen;
		}
		this.lab_addJifen.text = jifen;
		if (!string.IsNullOrEmpty(this.myPlayResult.addETell))
		{
			this.lab_addJifen.text = this.lab_addJifen.text + "(" + this.myPlayResult.addETell + ")";
		}
		this.setLevel();
		Transform quanGuan = this.myResultTran.Find("Spx_quanGuan");
		if (this.winUid == Game.role.roleObj.uid)
		{
			this.obj_mywin.SetActive(true);
			this.obj_myfalse.SetActive(false);
			this.obj_mywin.transform.FindChild("lab_jifen").GetComponentInChildren<UILabel>().text = "积分：+" + this.myPlayResult.addJiFen;
			quanGuan.gameObject.SetActive(false);
		}
		else
		{
			this.obj_mywin.SetActive(false);
			this.obj_myfalse.SetActive(true);
			this.obj_myfalse.transform.FindChild("lab_lenpai").GetComponentInChildren<UILabel>().text = "剩余" + this.myLenPaiNum + "张牌";
			int showType = this.myPlayResult.showThings % 10;
			if (showType == 1)
			{
				quanGuan.gameObject.SetActive(true);
				quanGuan.GetComponent<UISprite>().spriteName = "icon_quanguan";
			}
			else if (showType == 2)
			{
				quanGuan.gameObject.SetActive(true);
				quanGuan.GetComponent<UISprite>().spriteName = "icon_baopei";
			}
			else
			{
				quanGuan.gameObject.SetActive(false);
			}
			// The tens digit of showThings turns the double mark on when it is 1; for example, 12
			// shows the second top sprite together with the double mark.
			if (this.myPlayResult.showThings % 100 / 10 == 1)
			{
				this.myResultTran.Find("Spx_double").gameObject.SetActive(true);
			}
			else
			{
				this.myResultTran.Find("Spx_double").gameObject.SetActive(false);
			}
			this.obj_myfalse.transform.FindChild("lab_jifen").GetComponentInChildren<UILabel>().text = "积分：" + this.myPlayResult.addJiFen;
		}
		this.myPlay.clock.SetActive(true);
		Clock clock = this.myPlay.clock.GetComponent<Clock>();
		long ticks = DateTime.Now.Ticks;
		int initTime = (int)((ticks - this.reveTime) / TimeSpan.TicksPerSecond);
		clock.init(25 - initTime);
		clock.SetSoundTime(10);
	}

	private void closeResultUI()
	{
		this.myPlay.setHeadSee(true);
		this.myPlay.spx_tell.gameObject.SetActive(false);
		this.uiRoom.room.state = 0;
		this.uiRoom.list.Clear();
		this.uiRoom.but_chupai.SetActive(false);
		this.uiRoom.but_canceauto.SetActive(false);
		// The ready and change buttons come back only when the queue panel and but_self are both
		// hidden. If the ready button's collider had been turned off, it is enabled again and the
		// button state is reset to normal.
		if (!this.uiRoom.obj_paiDui.activeSelf && !this.uiRoom.gameManager.but_self.activeSelf)
		{
			this.uiRoom.but_ready.SetActive(true);
			if (!this.uiRoom.but_ready.GetComponent<BoxCollider>().enabled)
			{
				this.uiRoom.but_ready.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
				this.uiRoom.but_ready.GetComponent<BoxCollider>().enabled = true;
			}
			this.uiRoom.but_change.SetActive(true);
			this.uiRoom.but_change.transform.localPosition = new Vector3(-140f, 0f, 0f);
			this.uiRoom.but_change.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		// When the gold change is zero, no gold animation plays.
		if (this.addDou != 0)
		{
			this.uiRoom.dou.GetComponent<GoldObj>().ShowAddGold(this.addDou);
		}
		this.uiRoom.setMenuList(true);
		this.uiRoom.setNewGameInfo();
		this.result.SetActive(false);
	}

	private void Update()
	{
		// Once the close tip is showing, any mouse release closes the panel, still subject to the
		// one-second guard in ClickOnClose.
		if (Input.GetMouseButtonUp(0) && this.obj_closeTips.activeSelf)
		{
			this.ClickOnClose();
		}
		if (!this.result.activeSelf || this.iShowResultTime <= 0)
		{
			return;
		}
		long ticks = DateTime.Now.Ticks;
		int seconds = (int)((ticks - this.beforTime) / TimeSpan.TicksPerSecond);
		if (seconds < 1)
		{
			return;
		}
		this.beforTime = ticks;
		this.updateShowTime();
	}

	private void updateShowTime()
	{
		this.iShowResultTime--;
		// The count starts at 8, so the tip appears three ticks after the panel opens.
		if (this.iShowResultTime == 5)
		{
			this.obj_closeTips.SetActive(true);
		}
		if (this.iShowResultTime <= 0)
		{
			this.closeResultUI();
		}
		this.lab_closeTime.text = this.iShowResultTime.ToString();
	}

	private void setLevel()
	{
		this.jindu.setJinDu(Game.role.expJindu, Game.role.expNeed, false);
		this.lab_jindu.text = string.Concat(new object[]
		{
			Game.role.expJindu,
			"/",
			Game.role.expNeed
		});
		this.lab_level.text = "Lv." + Game.role.roleLevel;
	}

	public void ClickOnClose()
	{
		if (!this.result.activeSelf)
		{
			return;
		}
		long ticks = DateTime.Now.Ticks;
		int ms = (int)((ticks - this.showResultTime) / TimeSpan.TicksPerMillisecond);
		// Ignores a close request in the first second after showResultUI opened the panel; in that
		// case nothing happens and the countdown continues.
		if (ms < 1000)
		{
			return;
		}
		this.closeResultUI();
	}
}
