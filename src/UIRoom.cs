/**
ui管理对象
*/
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using game;
using game.GRoom;

public class UIRoom:MonoBehaviour
{
	//游戏对象
	public static Game game = new Game ();
	public GameTypeManager gameManager;

	/// <summary>
	/// Pattern code of the lead the local player must beat, with 0 meaning none. setDisableCards
	/// acts on 1, 2, 4, 5 and 8. setChuPaiButtonStateAI lets a selection of pattern 5 through
	/// whatever the lead is.
	/// </summary>
	public int needPaiXing;

	//房间玩家数量
	public int PlayNum = 3;
	//要出的牌

	public List<int> needCards = new List<int>();
	//手牌间距
	public static int ge = 80;
	public static float pokerLeftX = 0f;
	//我的手牌

	public List<int> list = new List<int>();
	//音效控件
	public SoundManager sounds;
	//聊天对象
	public GameObject chat;
	//玩家手牌对象
	public GameObject pokerList;
	//发牌对象
	public GameObject pokerPrefab;
	public GameObject obj_pifu;		//皮肤选择面板
	public UITexture tex_bg;		//背景图

	public Transform tran_qiangJiaButs;	//抢加倍按钮们
	//位置0	我

	public Transform tran_role0;
	//位置1,左

	public Transform tran_role1;
	//位置2，右

	public Transform tran_role3;

	//结算对象
	public GameObject result;

	public GameObject ZhanTips;


	public GameObject dou;		//房间金币对象
	public GameObject but_ready;		//准备按钮
	public GameObject but_change;		//换座位按钮

	public GameObject but_canceauto;		//取消托管按钮
	public GameObject but_chupai;		//出牌按钮
	public GameObject but_tishi;		//提示按钮
	public GameObject but_jipaiqi;		//记牌器按钮

	public GameObject but_kerens;		//抢座位按钮

	public GameObject obj_paiDui;		//排队中对象

	public GameObject myRole;			//我的角色
	public GameObject menuList;			//叶片列表
	public Transform tranYinCang;
	public UIGameJiPaiQi jipaiqi;		//记牌器
	public UILabel lab_tips;			//提示label对象
	public UILabel lab_myName;			//我的名字
	//房间对象

	public MRoomObj room;
	//第一个出牌的人

	private long firstChuUid;
	//我的座位

	public int meSite;
	//下次出牌的人的 uid

	private long nextChuUid;
	//提示label显示过来的时间

	private int setTipsTime;
	//当前出离自己最大的牌的玩家id

	private long curBigerUid;

	//玩家位置（key:玩家id,value:位置）

	private Dictionary<long, int> siteMap = new Dictionary<long, int> ();
	//玩家出牌记录（key：玩家Id，value：玩家出的牌
	private Dictionary<long, List<int>> chuMap = new Dictionary<long,  List<int>> ();
	//战斗中玩家出牌记录（key：玩家Id，value：玩家出的牌
	public Dictionary<long, List<int>> beforChuMap = new Dictionary<long,  List<int>> ();
	private string[] sCard = new string[]{ "2", "3", "4", "5", "6", "7", "8","9","10","J", "Q", "K", "A" };

	public List<int> hasChuList = new List<int>();	//用来计算牌型
	public List<int> tipsCards = new List<int>();	//提示出牌【注意：后端下次发送tips或者自己选择牌时，需要将跟新tipsCards】
	public static int pokerY;	//玩家手牌Y轴偏移量

	/// <summary>
	/// Update counts this down once per whole second. When it reaches 0 and the ready button is
	/// still shown, the button is re-enabled. init sets it to 3.
	/// </summary>
	private int showReadyTime;	//多少秒钟后启用

	/// <summary>
	/// Per-second countdown for clearing shown plays after a new lead. setChuPai sets it to 0 on
	/// clear == 1, and Update advances it; at 2 all seats are cleared. Any value above 2 is idle,
	/// so the start value 3 keeps it off.
	/// </summary>
	private int clearChuPaiSet = 3;

	public static bool bSendBiaoQingMsg = true;
	/// <summary>
	/// Chat history shown in the chat panel; setPlayChat keeps only the last 30 entries.
	/// </summary>
	public List<game.GGame.Msg_60_30_> chatJiLuList =  new List<game.GGame.Msg_60_30_>();

	/// <summary>
	/// Tick stamp of the last whole-second step taken in Update.
	/// </summary>
	private long beforTime = System.DateTime.Now.Ticks;
	/// <summary>
	/// pokerY is static, so whichever UIRoom wakes last sets it for all instances.
	/// </summary>
	void Awake()
	{
		pokerY = (int)pokerList.transform.localPosition.y;
	}

	// Use this for initialization
	void Start ()
	{
		// Without a role object the label keeps its current text; setMyHeadAndName sets the name
		// without this check.
		if(Game.role.roleObj != null)
			lab_myName.text = Game.role.roleObj.name;
	}

	/// <summary>
	/// Shows the message and restarts its lifetime. Update hides the label when setTipsTime climbs
	/// back to 5, so a new tip that arrives while one is shown still gets a full 5 seconds.
	/// </summary>
	public void setTips(string tips)
	{
		if(!lab_tips.gameObject.activeSelf)
			lab_tips.gameObject.SetActive(true);
		lab_tips.text = tips;
		setTipsTime = 0;
	}

	/// <summary>
	/// Returns the live dictionary, not a copy, so callers see later plays and the clears made by
	/// setChuPai.
	/// </summary>
	public Dictionary<long,List<int>> getChuMap()
	{
		return chuMap;
	}

	/// <summary>
	/// 重连房间
	/// </summary>
	/// <param name="body">Body.</param>
	public void reconnRoom(game.GRoom.Msg_50_15_ body)
	{
		// A reply without a room (the room is gone) leaves the table as it is.
		if (body.room == null)
		{
			return;
		}
		// Type 3 skips init's type 0 waiting-room setup, but every seat is still rebuilt from
		// body.room.
		init (3, body.room, body.build);
		// State 3 is treated as between games. Only the ready and change buttons and a 15 s clock
		// on my seat come back, and the return skips the setLevelSee loop at the end.
		if(body.room.gameState == 3)
		{
			but_ready.SetActive (true);
			but_change.SetActive (true);
			PlayObj obj = myRole.GetComponent<PlayObj> ();
			obj.clock.SetActive (true);
			Clock clock = obj.clock.GetComponent<Clock>();
			clock.init (15);
			return;
		}
		else
		{
			// In any other state the play controls are hidden first; they come back only if the
			// replay below finds it is my turn.
			myRole.GetComponent<PlayObj> ().setMyPlaySee (false);
			but_chupai.SetActive (false);
			but_tishi.SetActive (false);
			tran_qiangJiaButs.gameObject.SetActive (false);
			if (body.mycards != null && body.mycards.Count > 0)
			{
				setCards (body.mycards);
				setMenuList(false);
			}
			hasChuList.Clear ();
			// Refilled from the server before jipaiqi.init(this) runs, replacing whatever was
			// counted before the disconnect.
			hasChuList.AddRange (body.hasChuCards);	//用来记牌器计算牌型
			jipaiqi.init(this);
			// body.chus replays the current trick in order, and its first entry is recorded as the
			// player who led it. An entry with lenTime > 0 is a seat still to act and is shown
			// with its remaining clock. Other entries show the cards already played.
			for (int i = 0; i < body.chus.Count; i++)
			{
				MChuPaiObj data = body.chus[i];
				if (i == 0)
				{
					firstChuUid = data.uid;
				}
				PlayObj play = getPlayObjByUid (data.uid);
				if (play != null)
				{
					if (data.lenTime > 0)
					{
						play.clock.SetActive (true);
						Clock clock = play.clock.GetComponent<Clock>();
						clock.init (data.lenTime);
						//如果引擎断开后回复的是自己的出牌时间需要设置相应的出牌提示状态
						if (data.uid == Game.role.roleObj.uid
						    && body.room.gameState == 2 
						    && list.Count > 0 
						    && body.tisCards.Count > 0
						    )
						{
							but_chupai.SetActive(true);
							but_tishi.SetActive (true);

							//重置牌头
							needCards = body.needCards;
							needPaiXing = body.needPaiXing;
							setDisableCards();
							setTipsCards(body.tisCards);
							setChuPaiButtonStateAI();
						}
					}
					else
						play.chuPai (data.cards);
				}
			}
		}

		// Hides the level display on every seat once the resume is done.
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj play = t.GetComponent<PlayObj> ();
			play.setLevelSee (false);
		}
	}

	/// <summary>
	/// Matches on the server seat index stored in each seat's player, not on the display seat, and
	/// returns null when no seat matches.
	/// </summary>
	public PlayObj getPlayByMSite(int msite)
	{
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj obj = t.GetComponent<PlayObj> ();
			if (obj.getPlay ().index == msite)
			{
				return obj;
			}
		}
		return null;
	}

	/// <summary>
	/// 根据当前玩家sITE获取位置
	/// </summary>
	/// <returns>The role transfrom by site.</returns>
	public Transform getRoleTransfromBySite(int site)
	{
		// Display seat 1 maps to the left slot and 2 to tran_role3. Every other value, 0 included,
		// falls back to my own slot.
		if (site == 1)
		{
			return tran_role1;
		}
		else if (site == 2)
		{
			return tran_role3;
		}
		return tran_role0;
	}

	/// <summary>
	/// Loading is stopped and gameManager.init runs even when mRoom is null; only the seat and
	/// table setup below needs a room.
	/// </summary>
	public void init(int type,MRoomObj mRoom,MBuildObj mBuild)
	{
		//关闭提示面板
		LoadingManager.StopLoading ();
		gameManager.init (type,mRoom,mBuild);
		if (mRoom == null)
		{
			return;
		}
		jipaiqi.body.SetActive (false);
		// Hand cards and seat visuals are cleared before room is replaced and the seats are
		// rebuilt from it.
		clearInRoomAllRoles ();
		room = mRoom;
		setPlays ();
		// Type 0 with room state 0 is a fresh wait before ready. My seat gets a 15 s clock with
		// its sound point at 8, and the change button moves to x = -140.
		if (type == 0 && mRoom.state == 0)
		{
			myRole.GetComponent<PlayObj> ().clock.SetActive (true);
			Clock clock = myRole.GetComponent<PlayObj> ().clock.GetComponent<Clock>();
			clock.init (15);
			clock.SetSoundTime (8);
			but_change.SetActive (true);
			but_ready.SetActive (true);
			but_change.transform.localPosition = new Vector3 (-140, 0, 0);
			but_change.transform.localScale = new Vector3 (1, 1, 1);
			// With three or more roles present, ready stays locked for 3 s; Update counts
			// showReadyTime down and unlocks it.
			if (mRoom.roles.Count >= 3)
			{
				but_ready.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled,true);
				but_ready.GetComponent<BoxCollider>().enabled = false;
				showReadyTime = 3;
			}

		}
	}

	/// <summary>
	/// 设置房间玩家对象
	/// </summary>
	public void setPlays()
	{
		// Every seat is emptied with init(this, null) first, so a seat with no matching role stays
		// empty.
		myRole.SetActive (true);
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj obj = t.GetComponent<PlayObj> ();
			obj.init (this, null);
		}
		// A fresh map means setPlay below never finds an earlier entry for a uid, so it takes its
		// plain ready path.
		siteMap = new Dictionary<long, int> ();
		meSite = -1;
		foreach (MPlayObj player in room.roles)
		{
			if (player.uid == Game.role.roleObj.uid)
			{
				meSite = player.index;
				break;
			}
		}
		foreach (MPlayObj player in room.roles)
		{
			setPlay (player);
			PlayObj play = getPlayObjByUid (player.uid);
			if (play != null)
			{
				play.clock.SetActive (false);
				play.clearChuPai ();
			}
		}
	}

	/// <summary>
	/// 玩家换位置切换
	/// </summary>
	public void setChangeSite(int site) 
	{
		// Rebuilds room.roles from the seats shown now, then reseats everyone with setPlays. Each
		// player's visible state is packed into ready first, because setPlays resets the seats. 1
		// means the ready icon shows, and 10 plus the clock's remaining seconds means a running
		// clock, so 7 s left gives 17. My own running clock becomes 25, a fresh 15 s.
		List<MPlayObj> roles = new List<MPlayObj>();
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj play = t.GetComponent<PlayObj> ();
			MPlayObj obj = play.getPlay ();
			if (obj == null)
				continue;
			// The player whose index already equals site is left out of the new list; my own index
			// is then moved to site.
			if (obj.index == site)
				continue;
			if (obj.uid == Game.role.roleObj.uid)
			{
				obj.index = site;
			}
			if (play.spx_tell.gameObject.activeSelf)
			{
				obj.ready = 1;
			}
			else if (play.clock.activeSelf)
			{
				obj.ready = 10 + play.clock.GetComponent<Clock> ().getLenTime ();
				if (obj.uid == Game.role.roleObj.uid)
				{
					obj.ready = 25;
				}
			}
			roles.Add (obj);
		}
		room.roles.Clear ();
		room.roles.AddRange (roles);
		setPlays ();
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj play = t.GetComponent<PlayObj> ();
			MPlayObj obj = play.getPlay ();
			if (obj != null)
			{
				// Unpacks the codes set above. 1 shows ready, and anything above 10 restarts the
				// clock with ready - 10 seconds. Anything else, 10 included, hides both the icon
				// and the clock.
				if (obj.ready == 1)
				{
					play.setSpriteTell ("icon_ready");
					play.clock.SetActive (false);
				}
				else if (obj.ready > 10)
				{
					play.spx_tell.gameObject.SetActive (false);
					play.clock.SetActive (true);
					play.clock.GetComponent<Clock> ().init (obj.ready - 10);
				}
				else
				{
					play.spx_tell.gameObject.SetActive (false);
					play.clock.SetActive (false);
				}
			}
		}
		setTips ("位置切换成功！");
	}

	/// <summary>
	/// 某个玩家准备
	/// </summary>
	/// <param name="uid">玩家Uid</param>
	public void setPlayReady(long uid)
	{
		// Unseated uids are ignored. A seated player's clock, robot icon and old cards are hidden
		// and the ready icon is shown.
		if (siteMap.ContainsKey (uid))
		{
			if (!siteMap.ContainsKey (uid))
				return;
			int site = siteMap [uid];
			Transform t = getRoleTransfromBySite (site);
			PlayObj play = t.GetComponent<PlayObj> ();
			play.clock.SetActive (false);
			play.spx_machine.gameObject.SetActive (false);
			play.clearChuPai ();
			play.setSpriteTell ("icon_ready");
			// For me, the ready and grab-seat buttons hide and the change button moves to (360,
			// -10).
			if (uid == Game.role.roleObj.uid)
			{
				if (but_kerens.activeSelf)
				{
					but_kerens.SetActive (false);
				}
				but_ready.SetActive (false);
				but_change.transform.localPosition = new Vector3 (360, -10, 0);
				but_change.transform.localScale = new Vector3 (1, 1, 1);
			}
		}
	}

	/// <summary>
	/// 玩家离开房间
	/// </summary>
	/// <param name="uid">玩家Uid.</param>
	public void setPlayLeave(long uid)
	{
		// Unknown uids are ignored. The seat is emptied and the uid unmapped, so getPlayObjByUid
		// returns null for it afterwards.
		if (siteMap.ContainsKey (uid))
		{
			int site = siteMap [uid];
			Transform t = getRoleTransfromBySite (site);
			PlayObj play = t.GetComponent<PlayObj> ();
			play.init (this, null);
			if (play.spx_tell.gameObject.activeSelf)
			{
				play.spx_tell.gameObject.SetActive (false);
			}
			siteMap.Remove (uid);
		}
	}

	/// <summary>
	/// 设置玩家
	/// </summary>
	/// <param name="play">Player.</param>
	public void setPlay(MPlayObj play)
	{
		// Turns the server index into a display seat relative to mine, so my own index maps to 0.
		// With 3 seats and meSite 2, index 2 gives (2+3-2)%3 = 0 (me), index 0 gives 1 (left) and
		// index 1 gives 2 (tran_role3).
		int site = (play.index + PlayNum - meSite) % PlayNum;
		Transform t = getRoleTransfromBySite (site);
		int state = 0;
		// A uid that is already mapped is being moved. Its shown ready icon or running clock is
		// kept in state, using the codes setChangeSite uses. Then the old seat is emptied and
		// unmapped, so the Add at the end meets no duplicate key.
		if (siteMap.ContainsKey (play.uid))
		{
			PlayObj obj = getPlayObjByUid (play.uid);
			if (obj != null)
			{
				if (obj.spx_tell.gameObject.activeSelf)
				{
					state = 1;
				}
				else if (obj.clock.activeSelf)
				{
					state = 10 + obj.clock.GetComponent<Clock> ().getLenTime ();
				}
			}
			setPlayLeave (play.uid);
			setTips (play.name + "切换位置！");
		}
		PlayObj seat = t.GetComponent<PlayObj> ();
		seat.init (this, play);
		// Checked in order: a kept ready icon or a server ready outside state 1, then a kept
		// clock, then ready -1 in a waiting room, which gets a fresh 15 s clock. Otherwise the
		// icon and clock are hidden.
		if (state == 1 || (play.ready == 1 && room.state != 1))
		{
			seat.setSpriteTell ("icon_ready");
			seat.clock.SetActive (false);
		}
		else if (state > 10)
		{
			seat.spx_tell.gameObject.SetActive (false);
			seat.clock.SetActive (true);
			seat.clock.GetComponent<Clock> ().init (state - 10);
		}
		else if (play.ready == -1 && room.state == 0)
		{
			seat.spx_tell.gameObject.SetActive (false);
			seat.clock.SetActive (true);
			seat.clock.GetComponent<Clock> ().init (15);
		}
		else
		{
			seat.spx_tell.gameObject.SetActive (false);
			seat.clock.SetActive (false);
		}
		siteMap.Add (play.uid, site);
	}

	public long getCurBigerUid()
	{
		return curBigerUid;
	}
	/// <summary>
	/// 玩家出牌信息解析
	/// </summary>
	/// <param name="body">Body.</param>
	public void setChuPai(game.GGame.Msg_60_8_ body)
	{
		long uid = body.uid;											//当前玩家Uid
		long nextUid = body.nextUid;									//下个玩家Uid
		int clear = body.clear;											//出牌清空信息
		List<int> cards = body.cards;									//牌
		// Any play ends the grab/double phase, so its buttons are hidden.
		if (tran_qiangJiaButs.gameObject.activeSelf)
        {
			tran_qiangJiaButs.gameObject.SetActive (false);
        }
		
		// clear 1 starts a new lead but leaves the shown cards up, starting the per-second clear
		// countdown run from Update. clear 2 clears every seat's shown cards at once. Both drop
		// the lead to beat and this trick's record.
		if (clear == 1)
		{//新的牌头
			clearChuPaiSet = 0;
			needCards.Clear ();
			needPaiXing = 0;
			chuMap.Clear ();
		}
		else if (clear == 2)
		{//清空其他玩家
			clearAllRoleChuPai();
			needCards.Clear ();
			needPaiXing = 0;
			chuMap.Clear ();
		}

		// uid 0 means the message carries no play, only the next turn.
		if (uid != 0)
		{
			PlayObj play = getPlayObjByUid (uid);
			play.chuPai (cards);
			// Each player's play in this round, by uid.
			chuMap [uid] = cards;
			//判断获取牌型描述
			string sound = string.Empty;
			// paixing 0 leaves needPaiXing as it was, and sound stays empty.
			if (body.paixing != 0)
			{
				sound = play.setPaiXingTips (body.paixing,cards.Count);
				needPaiXing = body.paixing;
			}
			// My played cards are removed from the hand by value and the hand is relaid. The play
			// buttons hide until my next turn.
			if (uid == Game.role.roleObj.uid)
			{//如果是自己
				if (cards.Count > 0)
				{
					foreach (int c in cards)
					{
						list.Remove (c);	
					}
				}
				setMyPokers ();
				but_chupai.SetActive (false);
				but_tishi.SetActive (false);
			}
			else
			{//其他玩家
				// Only a non-empty play by someone else becomes the lead; an empty one, a pass,
				// leaves needCards unchanged.
				if (cards != null && cards.Count > 0)
				{
					needCards.Clear ();
					needCards.AddRange (cards);
				}
			}
			if (play.clock.gameObject.activeSelf)
			{
				play.clock.gameObject.SetActive (false);
			}
			// Played cards are appended to hasChuList, and the whole list is passed to the counter
			// each time.
			if (cards.Count > 0)
			{	
				hasChuList.AddRange (cards);
				jipaiqi.chuPai (hasChuList);
				sounds.PlaySound ("cardOut");
				// baoDanDoub 1 shows the one-card warning half a second later through setBaoDan.
				if (body.baoDanDoub == 1)
				{
					StartCoroutine (setBaoDan (play,0.5f));
				}
			}
			sounds.PlaySound(sound,cards,play.sex);
			if (body.paixing == 5)
			{
				sounds.PlaySound ("bomb");
			}
		}
		// The next player's old cards are cleared and their clock starts with body.time. After
		// clear 2 with no cards played, that player gets the icon_woxianchu tell.
		if (nextUid != 0)
		{//下个出牌的玩家Uid
			nextChuUid = nextUid;
			PlayObj play = getPlayObjByUid (nextUid);
			play.clearChuPai ();
			if (clear == 2 && cards.Count == 0)
			{
				play.setSpriteTell ("icon_woxianchu");
			}
			play.clock.SetActive (true);
			Clock clock = play.clock.GetComponent<Clock>();
			clock.init (body.time);
			
			// On my turn outside auto mode (cancel-auto hidden), the clock's sound point is set at
			// 10 s. The play controls appear only when tip cards were sent, and setDisableCards
			// runs before setTipsCards.
			if (nextUid == Game.role.roleObj.uid && !but_canceauto.activeSelf)
			{
				clock.SetSoundTime (10);	//设置进入托管时间
				if (body.tipCrads.Count > 0)
				{
					setDisableCards ();
					setTipsCards (body.tipCrads);
					but_chupai.SetActive(true);
					but_tishi.SetActive (true);
					setChuPaiButtonStateAI();
				}
			}
		}
	}

	private IEnumerator setBaoDan(PlayObj play,float waiteTime)
	{
		yield return new WaitForSeconds (waiteTime);
		play.setSpriteTellTop ("icon_baodan");
		sounds.PlaySound ("onlyOne",null, play.sex);
	}

	/// <summary>
	/// 设置禁止打出的牌（AI机器人出的牌）
	/// </summary>
	private void setDisableCards()
	{
		// Looks up the hand children by the names poker0, poker1, …, so it relies on setMyPokers'
		// naming. It does nothing without a lead or for patterns other than 1, 2, 4, 5 and 8. temp
		// collects real card numbers whose cards are skipped.
		if (needCards.Count > 0)
		{
			if (needPaiXing == 1 || needPaiXing == 2 || needPaiXing == 4 || needPaiXing == 5 || needPaiXing == 8)
			{	//单只、对子、连对、炸弹、飞机类型
				List<int> temp = null;
				// The starting set comes from GameUtils.getAllHasNumList(list, 4, 0). A null
				// result becomes an empty list so the AddRange calls below can use it.
				temp = GameUtils.getAllHasNumList (list, 4, 0);
				if (temp  == null)
				{
					temp = new List<int> ();
				}
				// For a single lead, a card whose card/10 is at or below the last lead card's
				// card/10 gets setDisable(false) unless its real number is in temp. With lead 52
				// and hand card 47, 4 <= 5, so 47 is passed. Higher cards are left as they are.
				if (needPaiXing == 1)
				{	//单只直接遍历玩家所有的牌
					for (int i = 0; i < pokerList.transform.childCount; i++)
					{
						Transform t = pokerList.transform.Find ("poker"+i);
						Poker poker = t.GetComponent<Poker> ();
						if (poker.getCard () / 10 <= needCards[needCards.Count - 1] / 10)
						{
							if (temp == null || !temp.Contains (GameUtils.getRealCardNum(poker.getCard())))
							{
								poker.setDisable (false);
							}
						}
					}
				}
				else
				{	//非单只寻找
					// Other patterns add what GameUtils returns for the last lead card's real
					// number: the 2-count query for pairs, the run query with 2, 2 for pattern 4,
					// and the run query with 1, 5 for pattern 8.
					if (needPaiXing == 2)
					{	//对子牌型
						List<int> nums = GameUtils.getAllHasNumList (list, 2,GameUtils.getRealCardNum(needCards[needCards.Count - 1]));
						if (nums != null)
						{
							temp.AddRange (nums);
						}
					}
					else if (needPaiXing == 4)
					{	//连对牌型
						List<int> nums = GameUtils.getAllLianList (list, GameUtils.getRealCardNum (needCards [needCards.Count - 1]), 2, 2);
						if (nums != null)
						{
							temp.AddRange (nums);
						}
					}
					else if (needPaiXing == 5)
					{	//炸弹牌型
						List<int> nums = GameUtils.getAllHasNumList (list, 4,GameUtils.getRealCardNum(needCards[needCards.Count - 1]));
						// For a bomb lead temp is emptied first, so only the numbers from the bomb
						// query are skipped.
						temp.Clear ();
						if (nums != null)
						{
							temp.AddRange (nums);
						}
					}
					else if (needPaiXing == 8)
					{	//飞机牌型
						List<int> nums = GameUtils.getAllLianList (list,GameUtils.getRealCardNum(needCards[needCards.Count - 1]),1,5);
						if (nums != null)
						{
							temp.AddRange (nums);
						}
					}
					//遍历玩家所有的牌（不包含应该要出的牌型）
					for (int i = 0; i < pokerList.transform.childCount; i++)
					{
						Transform t = pokerList.transform.Find ("poker"+i);
						Poker poker = t.GetComponent<Poker> ();
						int realCard = GameUtils.getRealCardNum (poker.getCard());
						if (temp != null && temp.Contains (realCard))
						{
							continue;
						}
						poker.setDisable (false);
					}
				}
			}
		}
	}

	/// <summary>
	/// 设置提示的牌（AI机器人出的牌）
	/// </summary>
	/// <param name="tipsCards">Tips cards.</param>
	private void setTipsCards(List<int> tipsCards)
	{
		if (getSelectCards ().Count > 0 || needCards.Count == 0)
		{
			this.tipsCards = tipsCards;
			return;
		}
		for (int i = 0; i < pokerList.transform.childCount; i++)
		{
			Transform t = pokerList.transform.Find ("poker" + i);
			Poker poker = t.transform.GetComponent<Poker> ();
			if (tipsCards.Contains (poker.getCard()))
			{
				poker.setSelect (true);
			}
		}
	}

	/// <summary>
	/// 玩家选择抢或者加倍
	/// </summary>
	/// <param name="uid">UID.</param>
	/// <param name="type">Type.</param>
	public void setChoiseQiangOrJia(long uid, int type)
	{
		// Unseated uids are ignored. Type 1 is a grab, 2 a double and 3 a no-double; any other
		// type sets an empty tell and sound.
		PlayObj obj = getPlayObjByUid (uid);
		if (obj != null)
		{
			string tell = string.Empty;
			string sound = string.Empty;
			if (type == 1)
			{	
				tell = "icon_qiangguan";
				sound = "grab_yes_2";
				// Child 0 is the grab button and child 2 the combined panel. The pressed button's
				// look and collider are both disabled, so it cannot be used again.
				if(tran_qiangJiaButs.gameObject.activeSelf)
				{
					if (tran_qiangJiaButs.GetChild (0).gameObject.activeSelf)
					{
						tran_qiangJiaButs.GetChild (0).GetComponent<UIButton> ().SetState (UIButtonColor.State.Disabled, true);
						tran_qiangJiaButs.GetChild (0).GetComponent<BoxCollider> ().enabled = false;
					}
					else if (tran_qiangJiaButs.GetChild (2).gameObject.activeSelf)
					{
						tran_qiangJiaButs.GetChild(2).GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
						tran_qiangJiaButs.GetChild(2).GetComponent<BoxCollider>().enabled = false;
					}
				}
			}
			else if (type == 2)
			{
				tell = "icon_jiabei";
				sound = "jiabei";
				if (tran_qiangJiaButs.gameObject.activeSelf)
				{
					// For a double, it is child 1 or the but_jiabei button inside child 2 that
					// gets disabled.
					if (tran_qiangJiaButs.GetChild(1).gameObject.activeSelf)
					{
						tran_qiangJiaButs.GetChild(1).GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
						tran_qiangJiaButs.GetChild(1).GetComponent<BoxCollider>().enabled = false;
					}
					else if (tran_qiangJiaButs.GetChild(2).gameObject.activeSelf)
					{
						tran_qiangJiaButs.GetChild(2).transform.Find("but_jiabei").GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
						tran_qiangJiaButs.GetChild(2).transform.Find("but_jiabei").GetComponent<BoxCollider>().enabled = false;
					}
				}
			}
			else if (type == 3)
			{
				tell = "icon_bujiabei";
				sound = "bujiabei";
			}
			obj.setSpriteTell (tell);
			sounds.PlaySound (sound, null, obj.sex); 
		}
	}

	/// <summary>
	/// 抢地主加倍计时开始(些方法需要在马上返回设置)
	/// </summary>
	/// <param name="time">Time.</param>
	/// <param name="type">Type.</param>
	public void setQiangGuanJiaBei(int time,int type)
	{
		// Every seat's clock starts with time. A type of 1 to 3 shows only child type - 1 of the
		// button row, re-enabled in case an earlier round disabled it; any other type hides all
		// three.
		setAllWaitXianTenSec (time);
		tran_qiangJiaButs.gameObject.SetActive (true);
		for (int i = 1;i <= 3;i ++)
		{
			Transform t = tran_qiangJiaButs.GetChild (i - 1);
			if (i == type)
			{
				t.gameObject.SetActive (true);
				t.gameObject.GetComponent<BoxCollider> ().enabled = true;
				t.gameObject.GetComponent<UIButton> ().SetState (UIButtonColor.State.Normal, true);
				// Child 2 holds a nested but_jiabei that setChoiseQiangOrJia disables separately,
				// so it is re-enabled here too.
				if (type == 3)
				{
					Transform child = t.gameObject.transform.Find ("but_jiabei");
					child.GetComponent<BoxCollider>().enabled = true;
					child.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
				}
			}
			else
			{
				t.gameObject.SetActive (false);
			}
		}
	}

	/**
	 *	设置下一次出牌（根据出牌的玩家uid和出牌倒计时）
	 * */
	private void setNextChuPai(long nextUid,int time)
	{
		nextChuUid = nextUid;
		PlayObj play = getPlayObjByUid (nextUid);
		play.clock.SetActive (true);
		Clock clock = play.clock.GetComponent<Clock>();
		clock.init (time);

		if (nextUid == Game.role.roleObj.uid && !but_canceauto.activeSelf)
		{
			clock.SetSoundTime (10);	//设置进入托管时间
			but_chupai.SetActive (true);
		}

		if (!but_canceauto.activeSelf && !chuMap.ContainsKey(Game.role.roleObj.uid) && list.Count != 25)
		{
			but_tishi.SetActive (true);
		}
	}

	private PlayObj getBeforPlay(PlayObj play)
	{
		int site = play.site;
		int before = site - 1;
		if (before < 0)
		{
			before = 3;
		}
		Transform t = getRoleTransfromBySite (before);
		PlayObj obj = t.GetComponent<PlayObj> ();
		return obj;
	}

	/// <summary>
	/// 发牌消息
	/// </summary>
	/// <param name="cards">自己手牌.</param>
	public void setCards(List<int> cards)
	{
		// An empty list is ignored and the current hand kept. Otherwise list becomes the very List
		// object the caller passed, so listSort changes the caller's list too, and the hand is
		// relaid.
		if (cards.Count > 0)
		{
			list = cards;
			CommonUtils.listSort (list);
			setMyPokers ();
		}
	}

	/// <summary>
	/// 重连时清空场上的玩家
	/// </summary>
	private void clearInRoomAllRoles()
	{
		if (pokerList.transform.childCount > 0 && pokerList.transform.childCount < 25)
		{
			// Taken out of the hand first: Destroy waits for the frame's end, and setCards refills
			// the hand in this frame.
			for (int i = pokerList.transform.childCount - 1; i >= 0; i--)
			{
				Transform card = pokerList.transform.GetChild (i);
				card.parent = null;
				Destroy (card.gameObject);
			}
		}
		// Every seat's visuals are reset; then the tip and cancel-auto buttons are hidden and my
		// head is shown again if it was hidden.
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			if (t != null)
			{
				PlayObj play = t.GetComponent<PlayObj> ();
				play.setAllFalse ();
			}
		}
		if (but_tishi.activeSelf)
		{
			but_tishi.SetActive (false);
		}
		if (myRole != null)
		{
			if (but_canceauto.activeSelf)
			{
				but_canceauto.SetActive (false);
			}
			PlayObj play = myRole.GetComponent<PlayObj> ();
			if (play != null && play.getHeadObj () != null && !play.getHeadObj ().activeSelf)
			{
				play.lab_name.gameObject.SetActive (false);
				play.setHeadSee (true);
			}
		}
	}

	/// <summary>
	/// 设置菜单叶子
	/// </summary>
	/// <param name="bOpen">菜单状态</param>
	public void setMenuList(bool bOpen)
	{
		// Each direction rotates tranYinCang by 180° only when menuList actually changes state, so
		// the two turns stay paired. Opening hides the card counter. Closing while room.state is 1
		// calls jipaiqi.init.
		if (bOpen)
		{
			if(!menuList.activeSelf)
			{
				menuList.SetActive(true);
				tranYinCang.Rotate(new Vector3(0,-180,0));
			}
		    if (!obj_pifu.activeSelf)
		    {
		        obj_pifu.SetActive(true);
		    }
			if(jipaiqi.body.activeSelf)
			{
				jipaiqi.body.SetActive(!jipaiqi.body.activeSelf);
			}
		}
		else
		{
			if(menuList.activeSelf)
			{
				menuList.SetActive(false);
				tranYinCang.Rotate(new Vector3(0,180,0));
			}
		    if (obj_pifu.activeSelf)
		    {
		        obj_pifu.SetActive(false);
		    }
		    if (room.state == 1)
		    {
		        jipaiqi.init(this);
		    }
		}
	}

	/// <summary>
	/// Resets the per-game records: the trick history in beforChuMap, the counter, and hasChuList.
	/// </summary>
	public void setNewGameInfo()
	{
		LoadingManager.StopLoading ();
		beforChuMap.Clear ();
		jipaiqi.reset ();
		hasChuList.Clear ();
	}

    /// <summary>
    /// 游戏开始信息
    /// </summary>
    /// <param name="eddDou">加倍</param>
    /// <param name="cards">开始分配的牌数</param>
    public void setStartGame(int eddDou, List<int> cards)
    {
		// Order matters here. setMenuList(false) runs while room.state still has its old value,
		// and state becomes 1 only further down.
		gameManager.setAllRoomButObjsFalse ();

		but_tishi.SetActive (false);

		setMenuList (false);

		jipaiqi.init (this);

		gameManager.setGameStart ();

		setNewGameInfo ();

		// eddDou is shown as a loss of that amount on the gold display.
		if (eddDou != 0)
		{
			dou.GetComponent<GoldObj> ().ShowAddGold (-eddDou);
		}
		room.state = 1;
		// list is rebuilt as a copy of cards and laid out while pokerList is inactive, and every
		// card is hidden so faPai can reveal them. faPai later replaces list with cards itself
		// through setCards.
		list = new List<int> (); 
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj play = t.GetComponent<PlayObj> ();
			play.clock.SetActive (false);
			play.setLevelSee (false);
			play.spx_tell.gameObject.SetActive (false);
			play.spx_machine.gameObject.SetActive (false); ;
		}
		myRole.GetComponent<PlayObj> ().setMyPlaySee (false);
		list.Clear ();
		list.AddRange (cards);
		pokerList.gameObject.SetActive (false);
		setMyPokers ();
		for (int i = 0; i < pokerList.transform.childCount; i++)
		{
			Transform t = pokerList.transform.FindChild ("poker" + i);
			t.gameObject.SetActive (false);
		}
		pokerList.SetActive (true);
		StartCoroutine (faPai (0.7f,cards));
	}

	public void cancelPaiDui(int type)
	{
		// Leaving the queue resets room.gameType to 0 and shows but_self only for type 0.
		obj_paiDui.SetActive (false);
		room.gameType = 0;
		if (type == 0)
		{
			gameManager.but_self.SetActive (true);
		}
		else
		{
			gameManager.but_self.SetActive (false);
		}
	}

	public void setAllWaitXianTenSec(int time)
	{
		// Shows and starts every seat's clock with the given time.
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj play = t.GetComponent<PlayObj> ();
			play.clock.SetActive (true);
			play.clock.GetComponent<Clock> ().init (time);
		}
	}

	/// <summary>
	/// 是否托管
	/// </summary>
	/// <param name="state">State.</param>
	/// <param name="uid">UID.</param>
	public void setBecomeMachine(int state,long uid)
	{
		// state 1 leaves auto play and anything else enters it. For me, leaving auto hides
		// cancel-auto; if it is my turn with cards shown, it also restores the disabled cards and
		// the play and tip buttons. Entering shows cancel-auto and hides play. For others, only
		// the robot icon changes.
		if (uid == Game.role.roleObj.uid)
		{//自己托管
			if (state == 1)
			{
				but_canceauto.SetActive (false);
				if (nextChuUid == Game.role.roleObj.uid && pokerList.transform.childCount > 0)
				{
					setDisableCards ();
					but_chupai.SetActive (true);
					but_tishi.SetActive (true);
					setChuPaiButtonStateAI();
				}
			}
			else
			{
				but_canceauto.SetActive (true);
				but_chupai.SetActive (false);
			}
		}
		else
		{
			PlayObj obj = getPlayObjByUid (uid);
			if (state == 1)
			{//取消托管
				obj.spx_machine.gameObject.SetActive (false);
			}
			else
			{
				obj.spx_machine.gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// 设置聊天信息对象
	/// </summary>
	/// <param name="chat">Chat.</param>
	public void setPlayChat(game.GGame.Msg_60_30_ chat)
	{
		PlayObj play = getPlayObjByUid(chat.uid);
		// A tell of the form <n> with n from 1 to 10 is a preset phrase. It is replaced by the
		// text after the first '.' in UIGameChat.tells[n - 1], and voice clip n for the sender's
		// sex is played. "<3>" uses tells[2]; "<0>" or "<11>" stays as written.
		if(chat.tell.StartsWith("<") && chat.tell.EndsWith(">"))
		{
			string str = chat.tell.Replace("<", string.Empty);
			str = str.Replace(">", string.Empty);
			if(str.Length > 0)
			{
				int index = 0;
				if(int.TryParse(str,out index) && index > 0 && index <= 10)
				{
					chat.tell = UIGameChat.tells[index -1].Substring(UIGameChat.tells[index -1].IndexOf(".") + 1);
					//播放声音 nv女，Nan男
					string voice = "chat_nv";
					if(play.getPlay().sex == 1)
					{
						voice = "chat_nan";
					}
					sounds.PlaySound(voice + "/" + index);
				}
			}
		}
		// Only the last 30 messages are kept, oldest dropped first. The open chat panel is
		// refreshed; a closed one is not.
		chatJiLuList.Add(chat);
		if(chatJiLuList.Count > 30)
		{
			chatJiLuList.RemoveAt(0);
		}
		if(this.chat.activeSelf)
		{
			this.chat.GetComponent<UIGameChat>().setJiLuText();
		}
		play.AddChat (chat);
		if(chat.uid != Game.role.roleObj.uid)
			sounds.PlaySound("msgtips");
	}

	/// <summary>
	/// 开始发牌作画
	/// </summary>
	IEnumerator faPai(float time,List<int> cards)
	{
		// Reveals the hidden hand in four steps of four children, indices 0 to 15, with one deal
		// sound and a wait per step, so time 0.7 gives about 2.8 s. Reading cards[j] needs at
		// least 4 cards. setCards then sorts and relays the hand.
		for (int j = 0; j < 4; j++)   //发牌
		{
			int card = cards [j];
			for (int i = 0; i < 4; i++)
			{
				int index = j * 4 + i;
				if (index < pokerList.transform.childCount)
				{
					Transform t = pokerList.transform.GetChild (index);
					t.gameObject.SetActive (true);
				}
			}
			sounds.PlaySound ("deal");    //发牌声音
			yield return new WaitForSeconds (time);

		}
		setCards (cards);
		sounds.PlaySound ("orderCards");     //排牌声音
	}

	/// <summary>
	/// 设置我的手牌
	/// </summary>
	private void setMyPokers()
	{
		// Children past list.Count are destroyed by name. Destroy is deferred, so they still count
		// in childCount this frame, and the loop below reuses children 0 to list.Count - 1 by
		// position.
		if (list.Count < pokerList.transform.childCount)
		{//如果当前手牌少于已存在的手牌对象
			for (int i = list.Count; i < pokerList.transform.childCount; i++)
			{
				Transform t = pokerList.transform.FindChild ("poker" + i);
				GameObject.Destroy (t.gameObject);
			}
		}
		int count = list.Count;
		// Cards are centred on x = 0, ge apart. 16 cards give total 15 × 80 = 1200 and minX -600,
		// so x runs -600, -520, … 600. Depth i + 1 draws each card over the one to its left.
		int total = (count - 1) * ge;
		int minX = -total / 2;
		for (int i = 0; i < list.Count; i++)
		{
			int pai = list [i];
			GameObject go = null;
			// New objects are made only past the existing children, and their name poker + i is
			// what other methods find them by.
			if (pokerList.transform.childCount <= i)
			{
				go = GameObject.Instantiate (pokerPrefab) as GameObject;
				go.name = "poker" + i;
			}
			else
			{
				Transform old = pokerList.transform.GetChild (i);
				go = old.gameObject;
			}
			go.transform.GetComponent<UISprite> ().depth = i + 1;
			go.transform.parent = pokerList.transform;
			go.transform.localPosition = new Vector3 ((minX + i * ge), 0, 0);
			go.transform.localScale = new Vector3 (1.4f, 1.4f, 1f);
			go.GetComponent<Poker> ().init (pai, i, i, true);
		}
	}

	public List<long> getAllUids()
	{
		// A seat with uid 0 is empty and is skipped.
		List<long> uids = new List<long> ();
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj obj = t.GetComponent<PlayObj> ();
			if (obj.getUid () != 0)
				uids.Add (obj.getUid ());
		}
		return uids;
	}

	public PlayObj getPlayObjByUid(long uid)
	{
		// Returns null for any uid not seated in siteMap; callers such as setChuPai use the result
		// directly.
		if (!siteMap.ContainsKey (uid))
		{
			return null;
		}
		int site = siteMap [uid];
		Transform t = getRoleTransfromBySite (site);
		PlayObj obj = t.GetComponent<PlayObj> ();
		return obj;
	}

	private void updateClearChuCards()
	{//清理玩家出牌CD
		// Runs once a second from Update. After setChuPai sets 0, ticks take it to 1 and then 2,
		// and on the third tick all shown plays clear. clearAllRoleChuPai sets 3 and the ++ leaves
		// 4, which is idle. Nothing happens while the hand is empty.
		if (clearChuPaiSet > 2 || list.Count == 0)
		{
			return;
		}

		if (clearChuPaiSet == 2)
		{
			clearAllRoleChuPai ();
		}
		clearChuPaiSet++;
	}
	/// <summary>
	/// 清空所有玩家出牌信息（打手出牌）
	/// </summary>
	private void clearAllRoleChuPai()
	{
		// Setting 3 here also cancels a pending countdown, for example when clear 2 clears at
		// once.
		clearChuPaiSet = 3;
		for (int i = 0; i < PlayNum; i++)
		{
			Transform t = getRoleTransfromBySite (i);
			PlayObj play = t.GetComponent<PlayObj> ();
			play.clearChuPai ();
		}
	}

	void Update()
	{
		// game.Update runs every frame, and the rest only once a whole second has passed since
		// beforTime. beforTime jumps to now, so a 2.5 s gap still counts as a single step.
		game.Update ();
		long cur = System.DateTime.Now.Ticks;
		int seconds = (int) ((cur - beforTime) / System.TimeSpan.TicksPerSecond);		//updata执行的时间间隔(比值是秒的SI单位)
		if (seconds < 1)
		{
			return;
		}
		beforTime = cur;
		if (setTipsTime < 5)
		{
			setTipsTime++;
			if (setTipsTime >= 5)
			{//5秒提示UI消失
				lab_tips.gameObject.SetActive (false);
			}
		}
		if (showReadyTime > 0)
		{
			showReadyTime--;
			if (showReadyTime == 0 && but_ready.activeSelf)
			{
				but_ready.GetComponent<UIButton> ().SetState (UIButtonColor.State.Normal, true);
				but_ready.GetComponent<BoxCollider> ().enabled = true;
			}
		}
		updateClearChuCards ();
	}


	public List<int> getFirstChuList()
	{
		// Null when no leader was recorded, since only reconnRoom sets firstChuUid. Also null when
		// the leader has no play in chuMap, which is emptied on each new lead.
		if (firstChuUid == 0)
		{
			return null;
		}
		if (!chuMap.ContainsKey (firstChuUid))
		{
			return null;
		}
		return chuMap [firstChuUid];
	}

	/// <summary>
	/// 设置出牌按钮状态
	/// </summary>
	public void setChuPaiButtonStateAI()
	{
		// Does nothing while the play button is hidden, and an empty selection disables it.
		if (!but_chupai.activeSelf)
			return;
		List<int> cards = getSelectCards ();
		if (cards.Count == 0)
		{//当前玩家没有选中牌
			but_chupai.GetComponent<UIButton> ().SetState (UIButtonColor.State.Disabled, true);
			but_chupai.GetComponent<BoxCollider> ().enabled = false;
		}
		else
		{
			if (needCards.Count > 0)
			{//检查牌型是否与牌头相同
				int myPaiXing = GameUtils.getPaiXingByCards (cards);
				//牌型相同且牌数与手牌或牌头相等，或者是炸弹
				bool bChuPai = false;
				// Against a lead, the selection must match needPaiXing and have as many cards as
				// the lead or as my whole hand, while pattern 5 passes regardless. A lead of 2
				// pattern-2 cards enables a 2-card pattern-2 selection. A 3-card one is enabled
				// only if it is my whole hand.
				if ((myPaiXing == needPaiXing && (cards.Count == list.Count || cards.Count == needCards.Count)) || myPaiXing == 5)
				{
					bChuPai = true;
				}
				if (bChuPai)
				{
					but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
					but_chupai.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					but_chupai.GetComponent<UIButton> ().SetState (UIButtonColor.State.Disabled, true);
					but_chupai.GetComponent<BoxCollider> ().enabled = false;
				}
			}
			else if (needCards.Count == 0)
			{
				// On a free lead, any selection GameUtils gives a non-zero pattern enables the
				// button.
				int paixing = GameUtils.getPaiXingByCards (cards);
				if (paixing != 0)
				{
		            but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
		            but_chupai.GetComponent<BoxCollider>().enabled = true;
				}
		        else
		        {
		            but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
		            but_chupai.GetComponent<BoxCollider>().enabled = false;
		        }
			}
		}
	}

	public void setAllSelectFalse()
	{
		// Looks up poker0, poker1, … by name for each hand entry and skips any that are missing.
		for (int i = 0; i < list.Count; i++)
		{
			int card = list [i];
			Transform t = pokerList.transform.FindChild ("poker" + i);
			if (t != null)
			{
				Poker poker = t.GetComponent<Poker> ();
				if (poker.isSelect)
				{
					poker.setSelect (false);
				}
			}
		}
	}

	/// <summary>
	/// 获取选择状态的牌
	/// </summary>
	public List<int> getSelectCards()
	{
		List<int> cards = new List<int> ();
		if (pokerList.transform.childCount == 0)
		{
			return cards;
		}
		// Cards are collected in child order.
		for (int i = 0; i < pokerList.transform.childCount; i++)
		{
			Transform t = pokerList.transform.GetChild (i);
			Poker poker = t.GetComponent<Poker> ();
			if (poker.isSelect)
			{
				cards.Add (poker.getCard ());
			}
		}
		return cards;
	}

	/// <summary>
	/// 设置自己的名字与头像
	/// </summary>
	public void setMyHeadAndName()
	{
		// The head sprite name is icon_nan or icon_nv, chosen by sex, followed by the role's head
		// value.
		string headPrefix = "icon_nv";
		if (Game.role.roleObj.sex == 1)
		{
			headPrefix = "icon_nan";
		}
		HeadObj head = myRole.GetComponentInChildren<HeadObj> ();
		if (head != null)
		{
			head.spx_head.spriteName = headPrefix + Game.role.roleObj.head;
		}
		lab_myName.text = Game.role.roleObj.name;
	}

	public List<int> getNeedCards()
	{
		return needCards;
	}

	//调用此方法需要注意提前设置好玩家的NEXT值
	public void zhaDanAddDou(List<int> numbers)
	{
		foreach (int number in numbers)
		{
			// Each entry packs an amount and a server seat: amount = number / 10 and seat =
			// |number % 10|. 53 gives 5 for seat 3. -52 gives -5 for seat 2, because C# division
			// truncates toward zero.
			int amount = number / 10;
			int site = Mathf.Abs(number % 10);
			PlayObj obj = getPlayByMSite(site);
			obj.showAddDou (amount);
		}
		//播放加倍声音
		sounds.PlaySound("addDou");
	}
}
