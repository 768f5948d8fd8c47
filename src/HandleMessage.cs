/*
 * Routes incoming server messages to game state and UI, and builds outgoing requests. Incoming
 * CMsg packets wait in the static listMsg queue, and Update hands the oldest one per frame to
 * doMsg. doMsg shows any tip text and stops the loading indicator keyed by the event, then splits
 * evt into a group (evt / 100) and a code (evt % 100). It passes the message to one of five group
 * handlers, each a switch that deserializes the protobuf body into a Game.role cache field or
 * pushes it into a scene object found by name. The static Send methods each fill one protobuf body
 * and call sendMsg, which packs the same group/code pair back into evt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game;
using game.GMsg;
using game.GUser;
using game.GRoom;
using game.GGame;
using game.GFriend;
using game.GFamily;
using ProtoBuf;
using GUser = game.GUser;
using GGame = game.GGame;
using GFriend = game.GFriend;
using GFamily = game.GFamily;


/// <summary>
/// Runs as a MonoBehaviour so that Update, and through it every handler below, runs on Unity's main
/// thread, where GameObject.Find, Destroy and Application.LoadLevel may be called.
/// </summary>
public class HandleMessage : MonoBehaviour {
	/// <summary>
	/// Queue of received packets, consumed oldest first by Update. Nothing in this class adds to
	/// it, and it is static, so it is shared by every HandleMessage instance.
	/// </summary>
	public static List<CMsg> listMsg = new List<CMsg>();
	
	//下行信息
	public void doMsg(CMsg msg){
		// The event number carries both parts, group times 100 plus code. For example, evt 3007
		// gives event1 = 30 (family) and code 3007 % 100 = 7, which FamilyHandler sends to
		// ReveFamilyChat.
		int event1 = msg.evt / 100;
		Debug.Log("reve evt1:"+event1+",evt2:"+msg.evt % 100);

		//显示服务器返回的提示信息
		if (!string.IsNullOrEmpty(msg.tis)) {
			// Tips of group 60 shown while GameScene is loaded go to the room UI's own tip area.
			// Every other tip goes through DontDestroy.ShowTips.
			if(Application.loadedLevelName.Equals("GameScene") && event1 == 60){
				GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>().setTips(msg.tis);
			}else{
				DontDestroy.ShowTips(msg.tis);
			}
		}

		//停止 loading
		GameObject objLoading = GameObject.Find("UILoading");
		// The loading indicator is stopped with the full evt as its key, so only a wait started
		// for this exact group and code ends here.
		if (objLoading != null) {
			objLoading.GetComponent<LoadingManager>().StopLoadingByKey(msg.evt);
		}

		// Tips and the loading stop above run even for a body-less message, but no handler is
		// reached without a body. This holds even for 10_74, whose handler reads nothing from the
		// body.
		if (msg.msgbody == null)
			return;
		// Groups other than 10, 20, 30, 50 and 60 match no case and are dropped after the tip and
		// loading steps.
		switch (event1) {
		case 10://登录
			LoginHandler (msg);
			break;
		case 20://好友
			FriendHandler(msg);
			break;
		case 30://家族
			FamilyHandler(msg);
			break;
		case 50://战斗
			RoomHandler (msg);
			break;
		case 60://游戏
			GameHandler (msg);
			break;
		}
	}	

	//上行信息
	//EVENT1:
	//登陆服务器 10
	//聊天 20
	//战斗服 50
	//游戏 60
	public static void sendMsg(Game game,int event1,int event2,IExtensible body = null){
		CMsg msg = new CMsg ();
		// The same packing that doMsg undoes. For example, sendMsg(game, 10, 60, null) sends evt
		// 1060 with no msgbody.
		msg.evt = event1 * 100 + event2;
		Debug.Log ("send " + event1 + "_" + event2);
		// With no body the message carries only evt. Otherwise the body is protobuf-serialized
		// into msgbody before sending.
		if (body == null) {
			game.socket.Send (msg);
		} else {
			msg.msgbody = Serializer.serialize<IExtensible> (body);
			game.socket.Send (msg);
		}
	}

	public void Update(){
		//接收
		if (listMsg.Count > 0) {
			lock(this){
				CMsg msg = listMsg [0];
				doMsg(msg);
				// The message is removed only after doMsg returns. If a handler throws, the same
				// message stays at the head and is dispatched again on the next frame.
				listMsg.Remove(msg);
			}
		}
	}

	#region 家族服
	/// <summary>
	/// Codes not listed here (for example the request-only codes 2, 4, 13, 24 and 25) are ignored
	/// when they arrive as replies.
	/// </summary>
	private void FamilyHandler(CMsg msg){
		switch (msg.evt % 100) {
		case 1://查找家族返回
			ReveFindFamily(msg);
			break;
		case 3://查看家族返回
			ReveSeeFamily(msg);
			break;
		case 5://家族通知添加
			ReveFamilyAdd(msg);
			break;
		case 7://聊天
			ReveFamilyChat(msg);
			break;
		case 8:
			ReveUpadteLingTime(msg);
			break;
		case 9://动态
			ReveDongTai(msg);
			break;
		case 11://家族成员更新
			ReveUpdateFamilyObj(msg);
			break;
		case 12://改变公告返回
			ReveChangeGongGao(msg);
			break;
		case 14://积分更新
			ReveUpdateFamilyDou(msg);
			break;
		case 15://家族战更新
			ReveFamilyZhan(msg);
			break;
		case 16://! 通知成员更新积分
			ReveUpdateFamilyJiFen(msg);
			break;
		case 19://更改家族名字
			ReveFamilyChangeName(msg);
			break;
		case 22://! 家族在线人数
			ReveUpdateFamilyOnlines(msg);
			break;
		case 23:
			ReveUpdateFuLiTime(msg);
			break;
		}
	}

	/// <summary>
	/// Like several family senders, this one ignores its game argument and always sends through
	/// DontDestroy.game.
	/// </summary>
	public static void SendSetFamilyAutoBM(Game game,int set){
		GFamily.Msg_30_24 body = new GFamily.Msg_30_24 ();
		body.auto = set;
		sendMsg (DontDestroy.game, 30, 24, body);
	}

	public static void SendSeeFamilyZhan(Game game,int version){
		GFamily.Msg_30_15 body = new GFamily.Msg_30_15 ();
		// The client's current zhanVersion goes with the request. The reply code 15 is handled by
		// ReveFamilyZhan.
		body.zhanVersion = version;
		sendMsg (DontDestroy.game, 30, 15, body);
	}
	
	/// <summary>
	/// Takes no Game argument and sends through DontDestroy.game.
	/// </summary>
	public static void SendSeeFamilyButTell(int type,int familyId){
		GFamily.Msg_30_13 body = new GFamily.Msg_30_13 ();
		body.familyId = familyId;
		body.type = type;
		sendMsg (DontDestroy.game, 30, 13, body);
	}
	
	//！修改家族名字
	public static void SendFamilyChangeName(Game game,string name){
		GFamily.Msg_30_19 body = new GFamily.Msg_30_19 ();
		body.name = name;
		sendMsg (DontDestroy.game, 30, 19, body);
	}
	
	//! !修改家族签名
	public static void SendFamilyChangeQianMing(Game game,string qianming){
		GFamily.Msg_30_25 body = new GFamily.Msg_30_25 ();
		body.qianming = qianming;
		sendMsg (DontDestroy.game, 30, 25, body);
	}
	
	// !家族捐赠
	public static void SendFamilyJuanZeng(Game game,int num){
		GFamily.Msg_30_14 body = new GFamily.Msg_30_14 ();
		body.num = num;
		sendMsg (game, 30, 14, body);
	}
	
	// !家族聊天
	public static void SendFamilyChat(Game game,string tell,int hbvalue){
		GFamily.Msg_30_7 body = new GFamily.Msg_30_7 ();
		body.tell = tell;
		body.hongbao = hbvalue;
		sendMsg (game, 30, 7, body);
	}
	
	public static void SendFamilyGongGao(Game game,string tell){
		GFamily.Msg_30_12 body = new GFamily.Msg_30_12 ();
		body.gonggao = tell;
		sendMsg (game, 30, 12, body);
	}
	
	//！对族员操作
	public static void SendDoFamilyObj(Game game,int type,long uid){
		GFamily.Msg_30_11 body = new GFamily.Msg_30_11 ();
		body.type = type;
		body.uid = uid;
		sendMsg (game, 30, 11, body);
	}
	
	//申请加入家族
	public static void SendAskAddFamily(Game game,int familyId){
		GFamily.Msg_30_4 body = new GFamily.Msg_30_4 ();
		body.familyId = familyId;
		sendMsg (game, 30, 4, body);
	}

	//查看家族信息
	public static void SendSeeFamily(Game game, int familyId){
		GFamily.Msg_30_3 body = new GFamily.Msg_30_3 ();
		body.familyId = familyId;
		sendMsg (game, 30, 3, body);
	}

	//创建家族
	public static void SendCreateFamily(Game game, string familyName){
		GFamily.Msg_30_2 body = new GFamily.Msg_30_2 ();
		body.name = familyName;
		sendMsg (game, 30, 2, body);
	}

	//查找家族
	public static void SendFindFamily(Game game, int familyId){
		GFamily.Msg_30_1 body = new GFamily.Msg_30_1 ();
		body.familyId = familyId;
		sendMsg (game, 30, 1, body);
	}

	private static void ReveUpdateFuLiTime(CMsg msg){
		// Stores the remaining welfare length and the bean count sent with it, overwriting the
		// cached huanLeDou.
		Msg_30_23_ body = Serializer.deserialize<Msg_30_23_> (msg.msgbody);
		Game.role.familyFuLiLenTime = body.fuLiLenTime;
		Game.role.roleObj.huanLeDou = body.huanleDou;
		
		GameObject objFamily = GameObject.Find ("UIFamily");
		// One local timestamp, in DateTime ticks (100 ns units), is both stored in reveFuLiLenTime
		// and passed to setFuLiTimeText, so the cache and the label refer to the same receipt
		// moment. ReveSeeFamily stores the same pair.
		long ticks = System.DateTime.Now.Ticks;
		Game.role.reveFuLiLenTime = ticks;
		if (objFamily != null) {
			FamilyOurButs family = objFamily.GetComponentInChildren<FamilyOurButs>();
			if(family != null){
				family.setFuLiTimeText(ticks);
			}
		}
	}
	
	private static void ReveFamilyZhan(CMsg msg){
		// A reply without zhan keeps the previously cached fZhan. UIFamilyZhan.initData is called
		// in both cases.
		Msg_30_15_ body = Serializer.deserialize<Msg_30_15_> (msg.msgbody);
		if (body.zhan != null) {
			Game.role.fZhan = body.zhan;
		}
		UIFamilyZhan.initData ();
	}

	//! !刷新领取时间
	private static void ReveUpadteLingTime(CMsg msg){
		// Both values overwrite roleObj fields directly. No UI is refreshed here, so open screens
		// show the new values only when they next read roleObj.
		Msg_30_8_ body = Serializer.deserialize<Msg_30_8_> (msg.msgbody);
		int lingTime = body.lingquHour;
		int dou = body.dout;
		Game.role.roleObj.familyLingTime = lingTime;
		Game.role.roleObj.huanLeDou = dou;
	}
	
	//! !更新家族在线人数
	private static void ReveUpdateFamilyOnlines(CMsg msg){
		// The online list is cached, and then the family screen is rebuilt from the cached family,
		// with null for the search result.
		Msg_30_22_ body = Serializer.deserialize<Msg_30_22_> (msg.msgbody);
		Game.role.fOnlines = body.onlines;
		UIFamily.ShowFamily(Game.role.family,null);
	}
	
	// 改变家族名字
	private static void ReveFamilyChangeName(CMsg msg){
		Msg_30_19_ body = Serializer.deserialize<Msg_30_19_> (msg.msgbody);
		// The new name is kept only when a family is cached. Otherwise the message has no effect,
		// and no screen is refreshed.
		string name = body.name;
		if (Game.role.family != null) {
			Game.role.family.familyName = name;
		}
	}

	// ! ! ! !更新族员积分
	private static void ReveUpdateFamilyJiFen(CMsg msg){
		// This reuses the same body type as the donation reply (Msg_30_14_) and refreshes the
		// warehouse label through FamilyOurButs the same way.
		Msg_30_14_ body = Serializer.deserialize<Msg_30_14_> (msg.msgbody);
		// The new count replaces family.dou only while a family is cached. The label refresh also
		// needs the UIFamily object and a FamilyOurButs somewhere below it.
		int dou = body.num;
		if (Game.role.family != null) {
			Game.role.family.dou = dou;
			GameObject objFamily = GameObject.Find ("UIFamily");
			if (objFamily != null) {
				FamilyOurButs family = objFamily.GetComponentInChildren<FamilyOurButs>();
				if(family != null){
					family.setDou();
				}
			}
		}
	}
	
	//家族积分
	private static void ReveUpdateFamilyDou(CMsg msg){
		// Same steps as ReveUpdateFamilyJiFen, with the same body type. Codes 14 and 16 differ
		// only in which event delivers the new count.
		Msg_30_14_ body = Serializer.deserialize<Msg_30_14_> (msg.msgbody);
		int dou = body.num;
		if (Game.role.family != null) {
			Game.role.family.dou = dou;
			GameObject objFamily = GameObject.Find ("UIFamily");
			if (objFamily != null) {
				// The warehouse beans are shown by FamilyOurButs ("仓库:N豆").
				FamilyOurButs family = objFamily.GetComponentInChildren<FamilyOurButs>();
				if(family != null){
					family.setDou();
				}
			}
		}
	}
	
	//？更新族员列表
	private static void ReveUpdateFamilyObj(CMsg msg){
		// Handles member updates in two forms. A full role record replaces or adds a member, and a
		// type/uid pair with type 1 removes a member. Both forms need a cached family.
		Msg_30_11_ body = Serializer.deserialize<Msg_30_11_> (msg.msgbody);
		if (Game.role.family != null) {
			GameObject obj = GameObject.Find ("UIFamily");
			// Upsert by uid. Any existing entry with that uid is removed and the new record is
			// appended, so an updated member moves to the end of familys.
			if(body.role != null){
				// The break right after Remove leaves the foreach before it would step over the
				// changed list, which would throw.
				foreach(MFamilyObj member in Game.role.family.familys){
					if(member.uid == body.role.uid){
						Game.role.family.familys.Remove(member);
						break;
					}
				}
				Game.role.family.familys.Add(body.role);
			}else{
				if(body.type == 1){//! 踢人
					if(body.uid != 0){
						foreach(MFamilyObj member in Game.role.family.familys){
							if(member.uid == body.uid){
								Game.role.family.familys.Remove(member);
								break;
							}
						}
						// When the removed member is this player, the family id and the cached family
						// are reset and the family screen is closed. The return skips the
						// member-list refresh on the destroyed object.
						if(body.uid == Game.role.roleObj.uid){
							Game.role.roleObj.familyId = 0;
							Game.role.family = null;
							Game.role.fOnlines = null;
							if(obj != null){
								GameObject.Destroy(obj);
								return;
							}
						}
					}
				}
			}
			
			// Reached after both forms, and after a removal of some other member. It redraws the
			// member list if the family screen is still open.
			if(obj != null){
				UIFamily uiFamily = obj.GetComponent<UIFamily>();
				uiFamily.updateFamilyRoles();
			}
		}
	}
	
	// //！ 修改公告
	private static void ReveChangeGongGao(CMsg msg){
		Msg_30_12_ body = Serializer.deserialize<Msg_30_12_> (msg.msgbody);
		if (Game.role.family != null) {
			// The body field is gongao, while the cached field is gonggao. The new notice is kept
			// only while a family is cached.
			Game.role.family.gonggao = body.gongao;
		}
	}
	
	//通知前端家族动态
	private static void  ReveDongTai(CMsg msg){
		Msg_30_9_ body = Serializer.deserialize<Msg_30_9_> (msg.msgbody);
		if (Game.role.family != null) {
			// Unlike adds and chats, dongtais has no size cap here, so it grows with every notice
			// until the family is reloaded.
			Game.role.family.dongtais.Add(body.dongtai);
		}
	}
	
	//!有玩家申请给家族
	private static void ReveFamilyAdd(CMsg msg){
		Msg_30_5_ body = Serializer.deserialize<Msg_30_5_> (msg.msgbody);

		if (Game.role.family != null) {
			Game.role.family.adds.Add(body.add);
			// Keeps at most 20 pending applications. The 21st add drops the oldest, index 0.
			if(Game.role.family.adds.Count > 20){
				Game.role.family.adds.RemoveAt(0);
			}
			
			GameObject objFamily = GameObject.Find ("UIFamily/Camera/UI/Family");
			if(objFamily != null){
				Family family = objFamily.GetComponent<Family>();
				// If the applications panel is open, the new request is shown there and counts as
				// seen, so the unread counter is skipped by the return.
				if(family.panel3.activeSelf){
					family.panel3.GetComponent<FamilyPanel4>().addAsk(body.add);
					return;
				}
			}
			
			// Otherwise the unread application count grows, and the main scene's family icon badge
			// is refreshed when that scene is loaded.
			Game.role.familyAskNoSeeNum++;
			if(Application.loadedLevelName.Equals("MainScene")){
				MainScene mainScene = GameObject.Find("MainScene").GetComponentInChildren<MainScene>();
				if(mainScene != null){
					mainScene.fIconNum.setTipsNum();
				}
			}
		}
	}

	//添加家族聊天的数据
	public static void addFamilyChatObj(Msg_30_7_ body){
		// Shared by ReveFamilyChat and ReveFamilyChatMsg. It caches the chat and either shows it
		// or counts it as unread.
		if (Game.role.family != null) {
			Game.role.family.chats.Add(body.chat);
			// Keeps at most 50 chats. The 51st add removes the oldest.
			if(Game.role.family.chats.Count > 50){
				Game.role.family.chats.RemoveAt(0);
			}
			GameObject objFamily = GameObject.Find ("UIFamily/Camera/UI/Family");
			if(objFamily != null){
				Family family = objFamily.GetComponent<Family>();
				// The chat panel of the family screen shows the line at once, and the return skips
				// the unread count.
				if(family.panel1.activeSelf){
					family.panel1.GetComponent<FamilyPanel2>().addChat(body.chat);
					return;
				}
			}
			
			GameObject objWorldChat = GameObject.Find("UIWorldChat");
			if(objWorldChat != null){
				// While the world chat window's family tab (obj_pannel3) is open, the message is
				// not counted here. ReveFamilyChatMsg handles that tab.
				if(objWorldChat.GetComponent<UIWorldChat>().obj_pannel3.activeSelf){
					return;
				}
			}
			
			// Reached only when neither view is open. The counter then feeds the main scene badge.
			Game.role.familyChatNoSeeNum ++;
			if(Application.loadedLevelName.Equals("MainScene")){
				MainScene mainScene = GameObject.Find("MainScene").GetComponentInChildren<MainScene>();
				if(mainScene != null){
					mainScene.fIconNum.setTipsNum();
				}
			}
		}
	}

	//收到家族聊天的数据
	private static void ReveFamilyChat(CMsg msg){
		Msg_30_7_ body = Serializer.deserialize<Msg_30_7_> (msg.msgbody);
		// The full Msg_30_7_ body is passed on, but only its chat field is used.
		addFamilyChatObj (body);
	}

	//! 查找家族返回
	private static void ReveFindFamily(CMsg msg){
		Msg_30_1_ body = Serializer.deserialize<Msg_30_1_> (msg.msgbody);
		// familyTop is replaced only by a non-empty list, so a reply without a ranking keeps the
		// last one.
		if (body.top != null) {
			if (body.top.tops != null) {
				if (body.top.tops.Count > 0) {
					Game.role.familyTop = body.top;
				}
			}
		}
		// A recommendation (type 1) is kept for UIFamily.ShowFamily(0).
		if (body.type == 1) {
			Game.role.tuiJianFamily = body;
		}
		UIFamily.ShowFamily (null,body);
	}
	
	// 查看家族返回
	private static void ReveSeeFamily(CMsg msg){
		Msg_30_3_ body = Serializer.deserialize<Msg_30_3_> (msg.msgbody);
		MFamily family = body.family;
		if (body.top != null) {
			// Unlike ReveFindFamily, tops is not null-checked here before Count is read.
			if (body.top.tops.Count > 0) {
				Game.role.familyTop = body.top;
			}
		}
		// Any family can be viewed, but only the player's own family is cached with its online
		// list and welfare time. ShowFamily below is called either way.
		if (family.familyId == Game.role.roleObj.familyId) {// 是自己的家族才会弹出来
			Game.role.family = family;// 保存起来家族本地数据
			Game.role.fOnlines = body.onlines;
			Game.role.familyFuLiLenTime = body.fuLiLenTime;
			long ticks = System.DateTime.Now.Ticks;
			Game.role.reveFuLiLenTime = ticks;
		}
		UIFamily.ShowFamily(family,null);
	}
	#endregion

	#region 聊天服
	/// <summary>
	/// Codes 6 and 9 to 15 are request-only here. A reply arriving with one of them is ignored.
	/// </summary>
	private void FriendHandler(CMsg msg){
		switch (msg.evt % 100) {
		case 1://看到其他人
			ReveSeeOther(msg);
			break;
		case 2://点赞
			ReveDianZhan(msg);
			break;
		case 3://臭蛋
			ReveChouDan(msg);
			break;
		case 4:
			ReveAddFriend(msg);
			break;
		case 5:
			ReveDelFriend(msg);
			break;
		case 7:
			ReveChat(msg);
			break;
		case 8:
			ReveChatData(msg);
			break;
		case 16:
			ReveFamilyChatMsg(msg);
			break;
		}
	}

	//常用好友更改备注
	public static void SendChangeFriendBeiZhu(Game game,long uid,string beizhu){
		GFriend.Msg_20_15 body = new GFriend.Msg_20_15 ();
		body.uid = uid;
		body.beizhu = beizhu;
		sendMsg (game, 20, 15, body);
	}
	
	public static void SendGameHongBao(Game game,string message,int hongbao,List<long> uids){
		GFriend.Msg_20_14 body = new GFriend.Msg_20_14 ();
		// The uid list is copied into the body's own repeated field.
		body.uids.AddRange(uids);
		body.message = message;
		body.hongbao = hongbao;
		sendMsg (game, 20, 14, body);
	}
	
	//请求签约赛的收益
	public static void SendCheckQiYueGold(Game game,GFriend.Msg_20_13 body){
		sendMsg (game, 20, 13, body);
	}
	
	//赠送
	public static void SendSongGold(Game game,long uid,int num){
		GFriend.Msg_20_11 body = new GFriend.Msg_20_11 ();
		body.uid = uid;
		body.num = num;
		sendMsg (game, 20, 11, body);
	}

	//向好友发出邀请
	public static void SendYaoQing(Game game, int roomId, List<long> uids){
		GFriend.Msg_20_9 body = new GFriend.Msg_20_9 ();
		body.roomId = roomId;
		body.uids.AddRange (uids);
		sendMsg (game, 20, 9, body);
	}
	
	//发起聊天
	public static void SendChat(Game game, long uid, string message, int hbValue){
		// uid 0 sends to world chat. In that case a non-zero setWorldChat is set to 0 on the local
		// role before sending, and no server message is sent for that change.
		if (uid == 0 && Game.role.roleObj.setWorldChat != 0) {//当为世界聊天，且当前状态为开启状态时，需自动将状态变为关闭
			Game.role.roleObj.setWorldChat = 0;
		}
		GFriend.Msg_20_7 body = new GFriend.Msg_20_7 ();
		body.uid = uid;
		body.tell = message;
		body.hongbao = hbValue;
		sendMsg (game, 20, 7, body);
	}
	
	//私聊互动
	public static void SendChatBut(Game game, long uid,int type, string but){
		GFriend.Msg_20_10 body = new GFriend.Msg_20_10 ();
		body.uid = uid;
		body.type = type;
		body.but = but;
		sendMsg (game, 20, 10, body);
	}
	
	//发送添加好友请求
	public static void SendAskAddFriendByName(Game game, string name){
		GFriend.Msg_20_6 body = new GFriend.Msg_20_6 ();
		body.name = name;
		sendMsg (game, 20, 6, body);
	}

	//点赞和臭蛋
	public static void SendDoOther(Game game, long uid, int type){
		GFriend.Msg_20_1 body = new GFriend.Msg_20_1 ();
		body.type = type;
		body.uid = uid;
		sendMsg (game, 20, 1, body);
	}
	
	//用礼券和积分赠送点赞
	public static void SendSongZan(Game game, long uid, int payType, int num, int giveType){
		GFriend.Msg_20_12 body = new GFriend.Msg_20_12 ();
		// The four arguments are not stored in call order: giveType goes to body.type, and payType
		// goes to body.paytype.
		body.type = giveType;
		body.uid = uid;
		body.num = num;
		body.paytype = payType;
		sendMsg (game, 20, 12, body);
	}

	//! 家族实时聊天的消息
	private static void ReveFamilyChatMsg(CMsg msg){
		// Handles one family chat line delivered through the chat group. A player with a family
		// also gets it in the family chat cache, and every player gets it in familyLiaoList for
		// the world chat window's family tab.
		Msg_20_16_ body = Serializer.deserialize<Msg_20_16_> (msg.msgbody);
		if (Game.role.family != null) {
			// The chat line is copied field by field (uid, name, tell, hbuid, time) into the
			// family chat shape, so that addFamilyChatObj can store and display it.
			GFamily.Msg_30_7_ familyChat = new GFamily.Msg_30_7_();
			GFamily.MFamilyChatObj obj = new GFamily.MFamilyChatObj();
			obj.uid = body.msg.uid;
			obj.name = body.msg.name;
			obj.tell = body.msg.tell;
			obj.hbuid = body.msg.hbuid;
			obj.time = body.msg.time;
			familyChat.chat = obj;
			addFamilyChatObj(familyChat);
		}

		Game.role.familyLiaoList.Add(body.msg);
		// familyLiaoList is trimmed in blocks. The 51st entry triggers removal of the first 6,
		// leaving 45.
		if(Game.role.familyLiaoList.Count > 50){
			Game.role.familyLiaoList.RemoveRange(0,6);
		}
		GameObject objWorldChat = GameObject.Find ("UIWorldChat");
		if (objWorldChat != null) {
			UIWorldChat uiWorldChat = objWorldChat.GetComponent<UIWorldChat>();
			if(uiWorldChat.obj_pannel3.activeSelf){//正在看聊天界面中
				// The index passed is the list count plus one, so with 45 stored lines the new
				// line is shown as 46.
				uiWorldChat.addFamilyMessage(body.msg,Game.role.familyLiaoList.Count + 1,false);
			}else{
				Game.role.familyChatNoSeeNum ++;
				uiWorldChat.setFamilyTisNum();
			}
		}else{
			// With no world chat window, a player in a family has already been handled by
			// addFamilyChatObj above. Only a player without a family is counted here.
			if(Game.role.family == null){
				Game.role.familyChatNoSeeNum ++;
				if(Application.loadedLevelName.Equals("MainScene")){
					MainScene mainScene = GameObject.Find("MainScene").GetComponentInChildren<MainScene>();
					if(mainScene != null){
						mainScene.fIconNum.setTipsNum();
					}
				}
			}
		}
	}

	#region 聊天消息
	//！ 臭蛋
	private static void ReveChouDan(CMsg msg){
		// Code 3 shares the Msg_20_2_ body with code 2. num replaces the player's own counter, and
		// uid identifies who sent it.
		Msg_20_2_ body = Serializer.deserialize<Msg_20_2_> (msg.msgbody);

		Game.role.roleObj.chouNum = body.num;
		
		long uid = body.uid;
		if (Application.loadedLevelName.Equals("GameScene")) {
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			
			// The tip appears only when the sender is seated at the current table. Otherwise only
			// the counter changes.
			PlayObj play = uiRoom.getPlayObjByUid(uid);
			if(play != null){
				uiRoom.ZhanTips.SetActive(true);
				uiRoom.ZhanTips.GetComponent<GameZhanTips>().addTips(play.getName() + " 评价您一枚臭蛋");
			}
		}
	}
	
	//! 赞
	private static void ReveDianZhan(CMsg msg){
		// Same flow as ReveChouDan, but the count goes to zhanNum and the tip text differs.
		Msg_20_2_ body = Serializer.deserialize<Msg_20_2_> (msg.msgbody);
		Game.role.roleObj.zhanNum = body.num;
		
		long uid = body.uid;
		if (Application.loadedLevelName.Equals("GameScene")) {
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			
			PlayObj play = uiRoom.getPlayObjByUid(uid);
			if(play != null){
				uiRoom.ZhanTips.SetActive(true);
				uiRoom.ZhanTips.GetComponent<GameZhanTips>().addTips(play.getName() + " 评价您一个赞");
			}
		}
	}

	//刷新聊天数据
	private static void ReveChatData(CMsg msg){
		Msg_20_8_ body = Serializer.deserialize<Msg_20_8_> (msg.msgbody);
		Game.role.chatData = body;
		// Private messages that arrived before this snapshot were buffered by ReveChat in
		// tmpMsgList. They are appended after the server's list, and the buffer is then dropped so
		// it is not merged twice.
		if (Game.role.tmpMsgList != null) {
			Game.role.chatData.chats.AddRange(Game.role.tmpMsgList);
			Game.role.tmpMsgList = null;
		}
		// Reopens private chat with the uid and name last saved by UISiLiao.
		UIWorldChat.ShowSiLiao (UISiLiao.saveuid,UISiLiao.savename);
	}
	
	//看到其他人 20_1		
	private static void ReveSeeOther(CMsg msg){
		Msg_20_1_ body = Serializer.deserialize<Msg_20_1_> (msg.msgbody);
		MSeeOtherObj seeOtherObj = body.role;
		if(seeOtherObj != null){
			// The map is created lazily on the first view.
			if(Game.role.seeOtherMap == null){
				Game.role.seeOtherMap = new Dictionary<long, MSeeOtherObj>();
			}
			// Any cached entry for this uid is dropped first, so Add below cannot meet a duplicate
			// key.
			if(Game.role.seeOtherMap.ContainsKey(seeOtherObj.uid)){
				Game.role.seeOtherMap.Remove(seeOtherObj.uid);
			}
			
			// The fresh record is put back only when GameUtils.isMachine accepts the uid.
			// UISeeOther.doSeeOther runs in both cases.
			if(GameUtils.isMachine(seeOtherObj.uid)){
				Game.role.seeOtherMap.Add(seeOtherObj.uid,seeOtherObj);
			}
			UISeeOther.doSeeOther (seeOtherObj);
		}
	}

	//删除好友20_5
	private static void ReveDelFriend(CMsg msg){
		Msg_20_5_ body = Serializer.deserialize<Msg_20_5_> (msg.msgbody);
		long uid = body.uid;
		if(Game.role.friends != null){
			// Only the first entry with this uid after the four recommended ones (UIFriend) is
			// removed. The break keeps the loop from continuing over the changed list.
			for(int i = 4; i < Game.role.friends.Count; i++){
				if(Game.role.friends[i].uid == uid){
					Game.role.friends.RemoveAt(i);
					break;
				}
			}
		}
	}
	
	//添加好友20_4
	private static void ReveAddFriend(CMsg msg){
		Msg_20_4_ body = Serializer.deserialize<Msg_20_4_> (msg.msgbody);
		MFriendObj obj = body.role;
		// The list is created even when the body has no role, so later readers find an empty list
		// rather than null.
		if (Game.role.friends == null) {
			Game.role.friends = new List<MFriendObj>();
		}
		if(obj != null){
			// A friend already in the friends part (after the four recommended ones, UIFriend) by
			// uid is ignored, so repeated add notices do not duplicate entries.
			for(int i = 4; i < Game.role.friends.Count; i++){
				if(Game.role.friends[i].uid == obj.uid){
					return;
				}
			}
			Game.role.friends.Add(obj);
		}
	}

	//聊天消息 20_7
	private static void ReveChat(CMsg msg){
		Msg_20_7_ body = Serializer.deserialize<Msg_20_7_> (msg.msgbody);
		// Type 100 marks a world message. Any other type is handled as private chat in the else
		// branch.
		if (body.type == 100) {//世界聊天
			Game.role.worldLiaoList.Add(body);
			// The world list is trimmed in blocks. The 96th entry triggers removal of the first 6,
			// leaving 90.
			if(Game.role.worldLiaoList.Count > 95){
				Game.role.worldLiaoList.RemoveRange(0,6);
			}

			GameObject objWorldChat = GameObject.Find ("UIWorldChat");
			if(objWorldChat != null){
				UIWorldChat uiWorldChat = objWorldChat.GetComponent<UIWorldChat>();
				if(uiWorldChat.obj_pannel1.activeSelf){//正在看聊天界面中
					uiWorldChat.addAllMessage(body,Game.role.worldLiaoList.Count + 1,false);
				}else if(uiWorldChat.obj_pannel2.activeSelf){//看到了拉拉杂杂界面
					// A message counts for the second tab when its uid is above 1000000 and its
					// text does not end with 】.
					if((body.uid > 1000000 && !body.tell.EndsWith("】"))){//为拉拉杂杂聊天的数据
						// Counts every stored message of that kind, including the one just added.
						// The position passed is that count plus one.
						int count = 0;
						for(int i=0;i<Game.role.worldLiaoList.Count;i++){
							GFriend.Msg_20_7_ obj = Game.role.worldLiaoList[i];
							if(obj.uid > 1000000 && !obj.tell.EndsWith("】")){
								count ++;
							}
						}
						uiWorldChat.addLabaMessage(body,count + 1,false);
					}else {
						Game.role.labaNoSeeNum += 1;
						uiWorldChat.setAllTisNum();
					}
				}else {
					Game.role.labaNoSeeNum += 1;
					uiWorldChat.setAllTisNum();
				}
			}else{
				// With no chat window open, the unread counter is raised only when the list
				// already holds more than one message. The first stored message is not counted.
				if(Game.role.worldLiaoList.Count > 1){
					Game.role.labaNoSeeNum += 1;
				}
			}
			// The main scene's one-line chat preview shows each world message, whatever the window
			// state.
			if(Application.loadedLevelName.Equals("MainScene")){
				LowWorldChat lowWorldChat = GameObject.Find("MainScene").GetComponentInChildren<LowWorldChat>();
				lowWorldChat.updateMsg(body);
			}
		} else {
			// Private messages go into the cached chat list, capped the same way as world messages
			// but at 50, so 51 becomes 45. Before the first ReveChatData snapshot they wait in
			// tmpMsgList instead.
			if(Game.role.chatData != null){
				Game.role.chatData.chats.Add(body);
				if(Game.role.chatData.chats.Count > 50){
					Game.role.chatData.chats.RemoveRange(0,6);
				}
			}else{
				if(Game.role.tmpMsgList == null){
					Game.role.tmpMsgList = new List<Msg_20_7_>();
				}
				Game.role.tmpMsgList.Add(body);
			}

			GameObject objWorldChat = GameObject.Find ("UIWorldChat");
			if(objWorldChat != null){
				UIWorldChat uiWorldChat = objWorldChat.GetComponent<UIWorldChat>();
				// The message is appended live only while the private tab (obj_pannel4) is open.
				// Otherwise it raises siLiaoNoSeeNum, which is done even with no window at all.
				if (uiWorldChat.obj_pannel4.activeSelf) {//正在看私聊界面中
					uiWorldChat.addSiLiaoMessage(body);
				}else {
					Game.role.siLiaoNoSeeNum++;
					uiWorldChat.setSiLiaoTisNum();
				}
			}else {
				Game.role.siLiaoNoSeeNum++;
			}
		}
	}
	#endregion
	#endregion

	#region 游戏服
	/// <summary>
	/// Every handler in this group acts only while GameScene is loaded, and each fetches UIRoom
	/// from GameScene/Camera/UI. Outside that scene the body is not even deserialized.
	/// </summary>
	private void GameHandler(CMsg msg){
		switch (msg.evt % 100) {
		case 1://开始
			ReveStartGame(msg);
			break;
		case 4://刷新牌
			ReveUpdateCards(msg);
			break;
		case 6://抢关状态
			ReveQiangGuanState(msg);
			break;
		case 7://炸弹加倍
			ReveAddDou(msg);
			break;
		case 8://出牌
			ReveChuPai(msg);
			break;
		case 10://变成机器人
			ReveBecomeMachine(msg);
			break;
		case 12://抢加倍
			ReveChoiseQiangOrJia(msg);
			break;
		case 14://获取记牌器的数据
			ReveGetQiBaiPiData(msg);
			break;
		case 20://游戏结算
			ReveGameResult(msg);
			break;
		case 30://游戏聊天
			ReveRoomChat(msg);
			break;
		}
	}

	//！抢加倍
	public static void SendQiangOrJia(Game game,int type){
		GGame.Msg_60_12 body = new GGame.Msg_60_12 ();
		body.type = type;
		// yes is always 1. type carries the choice.
		body.yes = 1;
		sendMsg (game, 60, 12, body);
	}

	//！ 获取记牌器数据
	public static void SendGetJiPaiQiData(Game game,int num){
		GGame.Msg_60_14 body = new GGame.Msg_60_14 ();
		body.num = num;
		sendMsg (game, 60, 14, body);
	}

	//屏幕提示
	public static void SendRoomTips(Game game,string tips){
		GGame.Msg_60_31 body = new GGame.Msg_60_31 ();
		body.tips = tips;
		sendMsg (game, 60, 31, body);
	}
	
	//游戏聊天
	public static void SendRoomChat(Game game,string tell){
		GGame.Msg_60_30 body = new GGame.Msg_60_30 ();
		body.tell = tell;
		sendMsg (game, 60, 30, body);
	}
	
	//出牌
	public static void SendChuPai(Game game, List<int> cards){
		Msg_60_8 body = new Msg_60_8 ();
		body.cards.AddRange(cards);
		sendMsg (game, 60, 8, body);
	}

	//! 抢加倍选择-初始化用（所有人都发）60_12_
	//playObj.type  （-1默认1）1抢地主  2叫地主 3不抢不叫
	private static void ReveChoiseQiangOrJia(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_12_ body = Serializer.deserialize<Msg_60_12_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			// Passes the player uid and the choice type to the room UI.
			uiRoom.setChoiseQiangOrJia(body.uid,body.type);
		}
	}
	
	// ! ! !刷新记牌器的返牌数据
	private static void ReveGetQiBaiPiData(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_14_ body = Serializer.deserialize<Msg_60_14_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			// The played-card list is replaced as a whole with the server's list. The card counter
			// is reset and then replays every card, so the count comes from this reply alone.
			uiRoom.hasChuList.Clear();
			uiRoom.hasChuList.AddRange(body.chuCards);
			uiRoom.jipaiqi.reset();
			uiRoom.jipaiqi.chuPai(uiRoom.hasChuList);
		}
	}

	//！ 游戏聊天
	private static void  ReveRoomChat(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_30_ body = Serializer.deserialize<Msg_60_30_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setPlayChat(body);
		}
	}

	//结算
	private static void ReveGameResult(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_20_ body = Serializer.deserialize<Msg_60_20_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			// The result panel is given both the room UI and the result body.
			uiRoom.result.GetComponent<UIResult>().init(uiRoom,body);
		}
	}

	//变成机器人
	private static void ReveBecomeMachine(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_10_ body = Serializer.deserialize<Msg_60_10_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setBecomeMachine(body.state,body.uid);
		}
	}

	//! 炸弹加倍
	private static void ReveAddDou(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_7_ body = Serializer.deserialize<Msg_60_7_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.zhaDanAddDou(body.number);
		}
	}
	
	//! 抢关状态
	private static void ReveQiangGuanState(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_6_ body = Serializer.deserialize<Msg_60_6_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setQiangGuanJiaBei(body.time,body.type);
		}
	}

	//出牌
	private static void ReveChuPai(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_8_ body = Serializer.deserialize<Msg_60_8_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setChuPai(body);
		}
	}
	
	//刷新牌
	private static void ReveUpdateCards(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_4_ body = Serializer.deserialize<Msg_60_4_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setCards(body.cards);
		}
	}
	
	//开始游戏
	private static void ReveStartGame(CMsg msg){
		if(Application.loadedLevelName.Equals("GameScene")){
			Msg_60_1_ body = Serializer.deserialize<Msg_60_1_> (msg.msgbody);
			GameObject objUI = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = objUI.GetComponent<UIRoom>();
			// The contract stake is stored on the room before setStartGame runs.
			uiRoom.room.qiyueGold = body.qiyueGold;
			uiRoom.setStartGame(body.eddDou,body.cards);
		}
	}
	#endregion
	
	#region 登录服
	/// <summary>
	/// Group 10 covers login, account, store, ranking, task and misc UI messages. Unlisted codes
	/// reach the empty default and are ignored.
	/// </summary>
	private void LoginHandler(CMsg msg){
		switch (msg.evt % 100) {
		case 0:
			ReveUpdateApp (msg);//更新app
			break;
		case 2:
			ReveLogin (msg);
			break;
		case 3://被踢下线
			ReveTiChuOnline(msg);
			break;
		case 4://签到数据返回
			ReveQianDaoData(msg);
			break;
		case 7://登录赠送奖励
			ReveLoginAward(msg);
			break;
		case 9://获取邀请好友列表
			ReveGetYaoQingFriendList(msg);
			break;
		case 11://更新欢乐豆和拉拉卡
			ReveUpdateDou(msg);
			break;
		case 14:
			RevePraticleSet(msg);
			break;
		case 15:
			ReveGoStore(msg);
			break;
		case 16:
			ReveGetLogicServers(msg);
			break;
		case 17:
			ReveGetTwoButsUIData(msg);
			break;
		case 20://获取商店数据
			ReveGetStoreData(msg);
			break;
		case 22://秒杀更新
			ReveUpdateMiaoSha(msg);
			break;
		case 30://获取排行榜数据
			ReveTopData(msg);
			break;
		case 31://任务数据
			ReveTaskList(msg);
			break;
		case 32:
			ReveTaskDataList(msg);
			break;
		case 35://获取红包返回
			ReveHongBao(msg);
			break;
		case 36://查看红包领取详情
			ReveGetHongBaoMore(msg);
			break;
		case 37://拆红包
			ReveChaiHongBao(msg);
			break;
		case 40:
			ReveChangeHead(msg);
			break;
		case 41:
			ReveChangeName(msg);
			break;
		case 42:
			ReveChangeSex(msg);
			break;
		case 44:
			ReveHelpData(msg);
			break;
		case 45:
			ReveShowYinDao(msg);
			break;
		case 46:
			ReveOpenUrl(msg);
			break;
		case 50:
			ReveShiLiaoTips(msg);
			break;
		case 51:
			ReveQiangQuitMainScene(msg);
			break;
		case 52:
			ReveUpdateOnlines(msg);
			break;
		case 55:
			ReveMyChengJiuData(msg);
			break;
		case 56:
			ReveOnlineFriend(msg);
			break;
		case 57:
			ReveManagerFriend(msg);
			break;
		case 58:
			ReveDelXunZhang(msg);
			break;
		case 59:
			ReveShowXunZhang(msg);
			break;
		case 60:
			ReveRoleJiLu(msg);
			break;
		case 67://改变角色数据
			ReveChangeRoleData(msg);
			break;
		case 68://改变角色
			ReveChangeRole(msg);
			break;
		case 70://小话
			ReveXiaoHuaData(msg);
			break;
		case 74:
			// This handler takes no body. Through doMsg it is still reached only when the message
			// carries one.
			ReveQiangQuitMainSceneNoTips();
			break;
		case 75://获取活动内容
			ReveHuoDongData(msg);
			break;
		case 76:////获取分享到的服务器IP
			ReveGetYaoQingServer(msg);
			break;
		case 77:
			ReveLoginLogic(msg);
			break;
		case 80:
			ReveIosPaySuccess(msg);
			break;
		case 82:
			ReveOpenCreateRoom(msg);
			break;
		case 85://签手数据
			ReveQianShouData(msg);
			break;
		case 87:
			RevePiFuData(msg);
			break;
		case 89:
			ReveJiangBeiJiLuData(msg);
			break;
		case 90:
			ReveMenuTipsNums(msg);
			break;
		case 91:
			ReveTextureDownData(msg);
			break;
		default:
			break;
		}
	}

	//！ 领取分享到的服务器IP信息
	public static void SendGoShareServer(Game game,int type,int roomId,int createTypes){
		GUser.Msg_10_77 body = new GUser.Msg_10_77 ();
		body.type = type;
		body.roomId = roomId;
		// createTypes is left unassigned when 0. The same rule is used by SendLoginLogic.
		if (createTypes != 0) {
			body.createTypes = createTypes;
		}
		sendMsg (game, 10, 77, body);
	}
	
	public static void SendSeeTopJiLu(Game game,int type){
		GUser.Msg_10_89 body = new GUser.Msg_10_89 ();
		body.type = type;
		sendMsg (game, 10, 89, body);
	}
	
	public static void SendQianDao(Game game,int type){
		GUser.Msg_10_4 body = new GUser.Msg_10_4 ();
		body.type = type;
		sendMsg (game, 10, 4, body);
	}
	
	public static void SendUpdatePhone(Game game,long phone){
		GUser.Msg_10_88 body = new GUser.Msg_10_88 ();
		body.phone = phone;
		sendMsg (game, 10, 88, body);
	}
	
	public static void SendGetPiFuData(Game game,int type){
		GUser.Msg_10_87 body = new GUser.Msg_10_87 ();
		// A type of 0 leaves the field unassigned.
		if (type != 0) {
			body.type = type;
		}
		sendMsg (game, 10, 87, body);
	}
	
	public static void SendBuyPiFu(Game game,int pifuId){
		GUser.Msg_10_86 body = new GUser.Msg_10_86 ();
		body.pifu = pifuId;
		// Buying and using share Msg_10_86 and differ only in type: 1 for buy, 0 for use.
		body.type = 1;
		sendMsg (game, 10, 86, body);
	}
	
	public static void SendUsePiFu(Game game,int pifuId){
		GUser.Msg_10_86 body = new GUser.Msg_10_86 ();
		body.pifu = pifuId;
		body.type = 0;
		sendMsg (game, 10, 86, body);
	}

	//! 拆红包 ,服务器检验
	public static void SendChaiHongBao(Game game,long hbuid){
		// The red-envelope senders ignore their game argument and use DontDestroy.game.
		GUser.Msg_10_37 body = new GUser.Msg_10_37 ();
		body.hbuid = hbuid;
		sendMsg (DontDestroy.game, 10, 37, body);
	}
	
	//查看红包领取详情
	public static void SendHongBaoGetMore(Game game,long hbuid){
		GUser.Msg_10_36 body = new GUser.Msg_10_36 ();	
		body.hbuid = hbuid;
		sendMsg (DontDestroy.game, 10, 36, body);
	}

	//获取红包
	public static void SendGetHongBao(Game game,long uid){
		GUser.Msg_10_35 body = new GUser.Msg_10_35 ();	
		body.uid = uid;
		sendMsg (DontDestroy.game, 10, 35, body);
	}

	//! !! ! ! ! !按钮点击-通用，原路返回
	public static void SendTwoButChoiseOk(Game game,long id){
		GUser.Msg_10_17 body = new GUser.Msg_10_17 ();	
		body.id = id;
		sendMsg (DontDestroy.game, 10, 17, body);
	}

	public static void SendGetQisnShouStarTell(Game game,long uid){
		GUser.Msg_10_78 body = new GUser.Msg_10_78 ();
		body.uid = uid;
		sendMsg (DontDestroy.game, 10, 78, body);
	}
	
	//! 签手数据
	public static void SendGetQianShouData(Game game){
		GUser.Msg_10_85 body = new GUser.Msg_10_85 ();
		// The cached version is sent, or 0 with no cache. ReveQianShouData uses the reply's
		// version to choose between full replace and merge.
		body.version = 0;
		if (Game.role.qianShouData != null) {
			body.version = Game.role.qianShouData.version;
		}
		sendMsg (DontDestroy.game, 10, 85, body);
	}
	
	//!！ ！ 查看别人的战绩 ！
	public static void SendSeeRoleJiLu(Game game,long uid){
		// uid 0 asks for the player's own record and sends no body, through the game argument. Any
		// other uid sends a body, through DontDestroy.game. ReveRoleJiLu tells the replies apart
		// by body.uid == 0.
		if (uid != 0) {
			GUser.Msg_10_60 msg = new GUser.Msg_10_60 ();
			msg.uid = uid;
			sendMsg (DontDestroy.game, 10, 60, msg);
		} else {
			sendMsg (game, 10, 60, null);
		}
	}
	//! 查看排行榜奖励
	public static void SendGetTopAwardTell(Game game,int type){
		GUser.Msg_10_34 body = new GUser.Msg_10_34 ();
		body.type = type;
		sendMsg (DontDestroy.game, 10, 34, body);
	}
	
	//! !评价小话
	public static void SendPinJia(Game game,int plamId){
		GUser.Msg_10_73 body = new GUser.Msg_10_73 ();
		body.plamId= plamId;
		sendMsg (DontDestroy.game, 10, 73, body);
	}
	
	//! 提交小话
	public static void SendTiJiaoXiaoHua(string content){
		GUser.Msg_10_72 body = new GUser.Msg_10_72 ();
		body.content= content;
		sendMsg (DontDestroy.game, 10, 72, body);
	}
	
	//! !获取小话数据
	public static void SendGetXiaoHuaData(int type){
		GUser.Msg_10_70 body = new GUser.Msg_10_70 ();
		body.type= type;
		sendMsg (DontDestroy.game, 10, 70, body);
	}
	
	//! !玩家赞小话
	public static void SendSongXiaoHuaZan(Game game,int id){
		GUser.Msg_10_71 body = new GUser.Msg_10_71 ();
		body.id= id;
		sendMsg (DontDestroy.game, 10, 71, body);
	}
	
	//！ !查看趣文
	public static void SendSeeQuTell(int gameType){
		GUser.Msg_10_63 body = new GUser.Msg_10_63 ();
		body.gametype = gameType;
		sendMsg (DontDestroy.game, 10, 63, body);
	}
	
	//！ ！展示荣誉勋章！
	public static void SendShowXunZhang(int xid){
		GUser.Msg_10_59 body = new GUser.Msg_10_59 ();
		body.xid = xid;
		sendMsg (DontDestroy.game, 10, 59, body);
	}
	
	//！ ！删除荣誉勋章！
	public static void SendDelXunZhang(int index){
		GUser.Msg_10_58 body = new GUser.Msg_10_58 ();
		body.index = index;
		sendMsg (DontDestroy.game, 10, 58, body);
	}
	
	// ！领取成就按钮进对话框
	public static void SendGetXunZhangTips(long uid,int id){
		GUser.Msg_10_53 body = new GUser.Msg_10_53 ();
		body.id = id;
		body.uid = uid;
		sendMsg (DontDestroy.game, 10, 53, body);
	}
	
	//ios 支付验证
	public static void SendIosPayMsg(string transid,string receipt){
		GUser.Msg_10_80 body = new GUser.Msg_10_80 ();
		body.receipt= receipt;
		body.content= transid;
		sendMsg (DontDestroy.game, 10, 80, body);
	}
	
	// ! ! ! ! !获取vip相关的信息
	public static void SendGetVipTell(long uid){
		GUser.Msg_10_47 body = new GUser.Msg_10_47 ();
		body.uid = uid;
		sendMsg (DontDestroy.game, 10, 47, body);
	}
	
	//联系我们
	public static void SendContactUs(Game game,string tell){
		GUser.Msg_10_46 body = new GUser.Msg_10_46 ();
		body.tell = tell;
		sendMsg (game, 10, 46, body);
	}
	
	//通知服务器开启拉拉卡的喇叭旋转继续对话 type :1娱乐 2房卡 3签约赛
	public static void SendSetWorldChat(Game game,int type,int set){
		GUser.Msg_10_10 body = new GUser.Msg_10_10 ();
		body.setWorldChat = set;
		body.type = type;
		sendMsg (game, 10, 10, body);
	}

	//购买物品
	public static void SendBuyGood(Game game,int goodId){
		GUser.Msg_10_21 body = new GUser.Msg_10_21 ();
		body.goodId = goodId;
		sendMsg (game, 10, 21, body);
	}
	
	//获取排行榜数据
	public static void SendSeeTop(Game game){
		GUser.Msg_10_30 body = new GUser.Msg_10_30 ();
		body.topVersion = 0;
		// The cached topVersion is sent only when the cache holds day gift data. Otherwise 0 is
		// sent. ReveTopData fully replaces the cache when a reply brings day gift data.
		if(Game.role.topData != null){
			if(Game.role.topData.daygives.Count != 0){
				body.topVersion = Game.role.topData.topVersion;
			}
		}
		sendMsg (game, 10, 30, body);
	}

	//断线重连
	public static void SendReLogin(Game game){
		GUser.Msg_10_2 body = new GUser.Msg_10_2 ();
		// A reconnect marks isReconn and reuses the random value and uid from the logged-in
		// roleObj.
		body.isReconn = 1;
		body.rand = Game.role.roleObj.loginRandom;
		body.uid = Game.role.roleObj.uid;
		body.version = Game.version;
		body.plamId = Game.plamId;
		body.serverId = Game.role.saveObj.sreverId;
		body.bYinShen = Game.role.saveObj.bYinShen;
		sendMsg (game, 10, 2, body);
	}

	//游戏服的柔性登录
	public static void SendYouKeLogin(Game game){
		GUser.Msg_10_2 body = new GUser.Msg_10_2 ();
		// Unlike SendLogin, this takes the uid from saved data and sends no phone or random value.
		body.uid = Game.role.saveObj.uid;
		body.version = Game.version;
		body.plamId = Game.plamId;
		body.bYinShen = Game.role.saveObj.bYinShen;
		body.serverId = Game.role.saveObj.sreverId;
		sendMsg (game, 10, 2, body);
	}
	
	//请求登录
	public static void SendLogin(Game game, int rand){
		GUser.Msg_10_2 body = new GUser.Msg_10_2 ();
		// The phone field carries Game.role.userid. The random value comes from the caller.
		body.phone = Game.role.userid;
		body.rand = rand;
		body.version = Game.version;
		body.plamId = Game.plamId;
		body.bYinShen = Game.role.saveObj.bYinShen;
		body.serverId = Game.role.saveObj.sreverId;
		sendMsg (game, 10, 2, body);
	}
	
	//查看荣誉称号
	public static void SendSeeChengHao(Game game,long uid){
		GUser.Msg_10_13 body = new GUser.Msg_10_13 ();
		body.uid = uid;
		sendMsg (game, 10, 13, body);
	}
	
	//获取各种感言
	public static void SendGetTell(Game game,int type){
		GUser.Msg_10_15 body = new GUser.Msg_10_15 ();
		body.type = type;
		sendMsg (game, 10, 15, body);
	}
	
	//请求注册
	public static void SendRegister(Game game, string mail, string pw, string name, int sex){
		GUser.Msg_10_1 body = new GUser.Msg_10_1 ();
		body.mail = mail;
		body.pw = pw;
		body.name = name;
		body.sex = sex;
		// The platform id is 1 on Android, 2 on iPhone, and 0 on any other runtime, such as the
		// editor.
		int plamId = 0;
		if (Application.platform == RuntimePlatform.Android) {
			plamId = 1;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			plamId = 2;
		}
		body.plamId = plamId;
		sendMsg (game, 10, 1, body);
	}
	
	//修改个性签名
	public static void SendChangeSign(Game game,string sign){
		GUser.Msg_10_48 body = new GUser.Msg_10_48 ();
		body.sign = sign;
		sendMsg (game, 10, 48, body);
	}
	//输入的验证码
	public static void SendSetYaoQing(Game game,long phone){
		GUser.Msg_10_62 body = new GUser.Msg_10_62 ();
		body.phone = phone;
		sendMsg (game, 10, 62, body);
	}
	
	//修改年龄
	public static void SendChangeAge(Game game,int age){
		GUser.Msg_10_49 body = new GUser.Msg_10_49 ();
		body.age = age;
		sendMsg (game, 10, 49, body);
	}
	
	//修改头像
	public static void SendChangeHead(Game game,int head){
		GUser.Msg_10_40 body = new GUser.Msg_10_40 ();
		body.head = head;
		sendMsg (game, 10, 40, body);
	}
	
	//修改性别
	public static void SendChangeSex(Game game,int sex){
		GUser.Msg_10_42 body = new GUser.Msg_10_42 ();
		body.sex = sex;
		sendMsg (game, 10, 42, body);
	}
	
	//修改姓名
	public static void SendChangeName(Game game,string name){
		GUser.Msg_10_41 body = new GUser.Msg_10_41 ();
		body.name = name;
		sendMsg (game, 10, 41, body);
	}
	
	//绑定电话
	public static void SendBindPhone(Game game,long phone,int rand){
		GUser.Msg_10_43 body = new GUser.Msg_10_43 ();
		body.phone = phone;
		body.rand = rand;
		sendMsg (game, 10, 43, body);
	}
	
	//获取帮助数据
	public static void SendGetHelpData(Game game){
		GUser.Msg_10_44 body = new GUser.Msg_10_44 ();
		body.curVersion = Game.version;
		body.plamId = Game.plamId;
		sendMsg (game, 10, 44, body);
	}

	//请求切换角色
	public static void SendChangeRoleLogin(Game game,long uid){
		GUser.Msg_10_68 body = new GUser.Msg_10_68 ();
		body.uid = uid;
		sendMsg (game, 10, 68, body);
	}
	
	//请求删除角色
	public static void SendDelRole(Game game,long uid){
		GUser.Msg_10_69 body = new GUser.Msg_10_69 ();
		body.uid = uid;
		sendMsg (game, 10, 69, body);
	}

	// 获得uid绑定的服务器IP
	public static void SendGetUidServer(Game game,long uid){
		Msg_10_76 body = new Msg_10_76 ();
		body.uid = uid;
		sendMsg (game, 10, 76, body);
	}

	//开始进入商城
	public static void SendOpenStoreHasData(Game game){
		GUser.Msg_10_20 body = new GUser.Msg_10_20 ();
		body.type = 1;
		sendMsg (game, 10, 20, body);
	}
	
	private static void ReveTextureDownData(CMsg msg){
		Msg_10_91_ body = Serializer.deserialize<Msg_10_91_> (msg.msgbody);
		Game.role.textureDownData = body;
	}
	
	private static void ReveMenuTipsNums(CMsg msg){
		Msg_10_90_ body = Serializer.deserialize<Msg_10_90_> (msg.msgbody);
		int type = body.type;
		// Type 1 overwrites only the positive counters, so a 0 in the reply keeps the old value.
		// It then refreshes the main menu. Any other type overwrites all four, including zeros,
		// with no UI refresh.
		if (type == 1) {
			if (body.gameMoreTipsNum > 0) {
				Game.role.gameMoreTipsNum = body.gameMoreTipsNum;
			}
			if (body.xhTipsNum > 0) {
				Game.role.xhTipsNum = body.xhTipsNum;
			}
			if (body.hdTipsNum > 0) {
				Game.role.hdTipsNum = body.hdTipsNum;
			}
			if (body.quTipsNum > 0) {
				Game.role.quTipsNum = body.quTipsNum;
			}

			if (Application.loadedLevelName.Equals ("MainScene")) {
				GameObject objMainMenu = GameObject.Find("MainScene/Camera/UI/MainMenu");
				if(objMainMenu != null){
					objMainMenu.GetComponentInChildren<MainMenu>().setMenuTipsNum();
				}
			}
		} else {
			Game.role.gameMoreTipsNum = body.gameMoreTipsNum;
			Game.role.xhTipsNum = body.xhTipsNum;
			Game.role.hdTipsNum = body.hdTipsNum;
			Game.role.quTipsNum = body.quTipsNum;
		}
	}

	private static void ReveJiangBeiJiLuData(CMsg msg){
		Msg_10_89_ body = Serializer.deserialize<Msg_10_89_> (msg.msgbody);
		UIJiangBeiJiLu.ShowJiangBeiJiLu (body);
	}
	
	private static void RevePiFuData(CMsg msg){
		Msg_10_87_ body = Serializer.deserialize<Msg_10_87_> (msg.msgbody);
		// An empty or missing list keeps the cached skins. The manager is shown either way.
		if (body.pifuList != null) {
			if(body.pifuList.Count > 0){
				Game.role.pifuList = body.pifuList;
			}
		}
		UIPiFu.ShowPifuManager ();
	}
	
	private static void ReveQianShouData(CMsg msg){
		Msg_10_85_ body = Serializer.deserialize<Msg_10_85_> (msg.msgbody);
		// The whole record is replaced when nothing is cached or the incoming version is newer
		// than the cached one. Otherwise only the player fields and the version are merged into
		// the cached record.
		if (Game.role.qianShouData == null || body.version > Game.role.qianShouData.version) {
			Game.role.qianShouData = body;
		} else if(Game.role.qianShouData != null){
			Game.role.qianShouData.myJiFen = body.myJiFen;
			Game.role.qianShouData.myZan = body.myZan;
			Game.role.qianShouData.other = body.other;
			Game.role.qianShouData.qianshou = body.qianshou;
			Game.role.qianShouData.version = body.version;
		}
		UIQianShou.ShowQianShou (Game.role.qianShouData);
	}

	//! 打开桌子
	private static void ReveOpenCreateRoom(CMsg msg){
		// Only acted on in MainScene. The body is read only there.
		if (Application.loadedLevelName.Equals ("MainScene")) {
			Msg_10_82_ body = Serializer.deserialize<Msg_10_82_> (msg.msgbody);
			int roomId = body.roomId;

			GameObject.Find("MainScene").GetComponentInChildren<MainMenu>().openCreateRoom(roomId,body.limitNum,body.types);
		}
	}
	
	// ！ 登录前端走的登录过渡
	private static void ReveLoginLogic(CMsg msg){
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GUser.Msg_10_77_ body = Serializer.deserialize<GUser.Msg_10_77_> (msg.msgbody);
			string tell = body.tell;
			int roomId = body.roomId;
			string url = body.url;
			int type = body.type;
			int qu = body.gameType;
			// Hands the decoded fields to LoginLogicObj on the MainScene root, which must exist
			// when that scene is loaded.
			GameObject.Find("MainScene").GetComponent<LoginLogicObj>().LoginLogic(type,qu,url,roomId,body.createTypes,tell);
		}
	}
	
	//! 获取好友分享到的服务器IP
	private static void ReveGetYaoQingServer(CMsg msg){
		GUser.Msg_10_76_ body = Serializer.deserialize<GUser.Msg_10_76_> (msg.msgbody);
		string tell = body.tell;
		// Shown through the two-button tip dialog with type 5, id 0, and no url or button name.
		TipsTwoButs.ShowTips (null, 5, tell, 0, null, null);
	}
	
	private static void ReveHuoDongData(CMsg msg){
		GUser.Msg_10_75_ body = Serializer.deserialize<GUser.Msg_10_75_> (msg.msgbody);
		Game.role.huodongstr = body.tell;
		
		UIHuoDong.showHuoDong ();//活动已经打开则刷新
	}
	
	//! 小话数据
	private static void ReveXiaoHuaData(CMsg msg){
		GUser.Msg_10_70_ body = Serializer.deserialize<GUser.Msg_10_70_> (msg.msgbody);
		// A reply with jokes replaces the list, period and text. One without jokes but with a like
		// list replaces only that list. A reply with neither changes nothing. The UI is shown in
		// every case.
		if (body.xiaoHuas != null && body.xiaoHuas.Count > 0) {
			Game.role.xiaoHuaList = body.xiaoHuas;
			Game.role.xiaoHuaQi = body.qi;
			Game.role.xiaoHuaTell = body.tell;
		}else if (body.zhanList != null && body.zhanList.Count > 0) {
			Game.role.xiaoHuaZhanList = body.zhanList;
		}
		UIXiaoHua.ShowXiaoHua ();
	}

	/// <summary>
	/// Drops the per-role caches (family, record, chat, friend manager data and skins) so that they
	/// are absent for the next role. Called on role change and when a full login leaves a non-game
	/// scene.
	/// </summary>
	private static void ClearRoleData(){
		Game.role.family = null;
		Game.role.roleJiLu = null;
		Game.role.chatData = null;
		Game.role.allFriends = null;
		Game.role.roleFriendData = null;
		Game.role.pifuList = null;
	}
	
	private static void ReveChangeRole(CMsg msg){
		// The info screen is destroyed first, then the caches are cleared, so nothing is left
		// showing the previous role's data.
		GameObject objInfo = GameObject.Find ("UIInfo");
		if (objInfo != null) {
			GameObject.Destroy(objInfo);
		}
		ClearRoleData ();
		GameObject tips = GameObject.Find ("Tips");
		// The tip is shown when no Tips object is found or it is active. Only then is the body
		// read.
		if (tips == null || tips.activeSelf) {
			Msg_10_68_ body = Serializer.deserialize<Msg_10_68_> (msg.msgbody);
			if (!string.IsNullOrEmpty(body.tips)) {
				DontDestroy.ShowTips (body.tips);
			}
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find("MainScene").GetComponentInChildren<MainScene>().setRoleExp();
			GameObject.Find("MainScene").GetComponentInChildren<MainMenu>().updateMainInfo();
			GameObject.Find("MainScene").GetComponentInChildren<UIFriend>().updateUIFriend();
		}
	}
	
	//！ 改变角色数据
	private static void ReveChangeRoleData(CMsg msg){
		// The body is deserialized and applied only while the main info panel exists.
		GameObject objMainInfo = GameObject.Find ("UIInfo/Camera/UI/MainInfo");
		if (objMainInfo != null) {
			Msg_10_67_ body = Serializer.deserialize<Msg_10_67_> (msg.msgbody);
			objMainInfo.GetComponent<MainInfo>().SetChangeRole(body);
		}
	}
	//! !荣誉战绩
	private static void ReveRoleJiLu(CMsg msg){
		Msg_10_60_ body = Serializer.deserialize<Msg_10_60_> (msg.msgbody);
		// uid 0 marks the player's own record, which is cached. Another uid's record is only
		// displayed.
		if (body.uid == 0) {
			Game.role.roleJiLu = body.jilu;
			UIRoleJiLu.ShowRoleJiLu ();
		} else {
			UIRoleJiLu.ShowRoleJiLuByJiLu(body.uid,body.jilu);
		}
	}

	//！ ！展示荣誉勋章！
	private static void ReveShowXunZhang(CMsg msg){
		Msg_10_59_ body = Serializer.deserialize<Msg_10_59_> (msg.msgbody);
		Game.role.roleObj.cj1 = body.cj1;
		Game.role.roleObj.cj2 = body.cj2;
		Game.role.roleObj.cj3 = body.cj3;
		GameObject objMyChengJiu = GameObject.Find ("UIMyChengJiu");
		if(objMyChengJiu != null){
			objMyChengJiu.GetComponent<UIChengJiu>().ShowShowXunZhang();
		}
	}

	//！ ！删除荣誉勋章！
	private static void ReveDelXunZhang(CMsg msg){
		Msg_10_58_ body = Serializer.deserialize<Msg_10_58_> (msg.msgbody);
		int index = body.index;
		// index 1 to 3 clears that slot. Any other index clears nothing, but the open achievement
		// screen still refreshes.
		if (index == 1) {
			Game.role.roleObj.cj1 = 0;
		} else if (index == 2) {
			Game.role.roleObj.cj2 = 0;
		} else if (index == 3) {
			Game.role.roleObj.cj3 = 0;
		}
		GameObject objMyChengJiu = GameObject.Find ("UIMyChengJiu");
		if(objMyChengJiu != null){
			objMyChengJiu.GetComponent<UIChengJiu>().ShowShowXunZhang();
		}
	}
	
	//好友信息返回
	private static void ReveManagerFriend(CMsg msg){
		Msg_10_57_ body = Serializer.deserialize<Msg_10_57_> (msg.msgbody);
		Game.role.allFriends = body.friends;
		Game.role.roleFriendData = body.roleFriend;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			UIDelFriend.showDelFriend();
		}
	}
	
	//好友
	private static void ReveOnlineFriend(CMsg msg){
		Msg_10_56_ body = Serializer.deserialize<Msg_10_56_> (msg.msgbody);
		// The first four entries are kept, and everything after them is replaced by the online
		// list. For example, 10 entries become 4 plus the new onlines. No null check guards
		// friends here.
		if (Game.role.friends.Count > 4) {
			Game.role.friends.RemoveRange(4,Game.role.friends.Count - 4);
		}
		Game.role.friends.AddRange (body.onlines);

		GameObject objWorldChat = GameObject.Find ("UIWorldChat");
		if (objWorldChat != null) {
			if(body.type == 1){//更新对话框
				UISiLiaoOnline.showOnlineList(objWorldChat.GetComponent<UIWorldChat>(),4);
			}
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find("MainScene").GetComponentInChildren<UIFriend>().updateUIFriend();
		}
	}

	////！显示我的成就
	private static void ReveMyChengJiuData(CMsg msg){
		Msg_10_55_ body = Serializer.deserialize<Msg_10_55_> (msg.msgbody);
		UIChengJiu.ShowMyChengJiu (body);
	}
	
	// ！更新服务器在线人数
	private static void ReveUpdateOnlines(CMsg msg){
		Msg_10_52_ body = Serializer.deserialize<Msg_10_52_> (msg.msgbody);
		List<int> onlines = body.onlines;
		// Counts map to areas by position. With 3 areas and 2 counts, the third area keeps its old
		// count. Counts beyond the area list are ignored by the loop but still passed whole to the
		// area picker.
		if (onlines != null && onlines.Count != 0 && Game.role.serverObj != null) {
			for(int i=0;i<Game.role.serverObj.changs.Count;i++){
				MChangObj obj = Game.role.serverObj.changs[i];
				if(i < onlines.Count){
					obj.online = onlines[i];
				}
			}
			if(Application.loadedLevelName.Equals("MainScene")){
				XuanQuManager xuanQu = GameObject.Find("MainScene").GetComponentInChildren<XuanQuManager>();
				if(xuanQu != null){
					xuanQu.updateChangOnlines(body.onlines);
				}
			}
		}
	}

	//！ 结算界面——抢着退
	private static void ReveQiangQuitMainSceneNoTips(){
		// Only leaves GameScene. In any other scene this does nothing.
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Application.LoadLevel ("MainScene");
		}
	}
	
	//！ 强制退到战斗服
	private static void ReveQiangQuitMainScene(CMsg msg){
		Msg_10_51_ body = Serializer.deserialize<Msg_10_51_> (msg.msgbody);
		UIQiangQuit.ShowQingQuit (body.tips);
	}
	
	// ! ! !获取UI 按钮数据
	private static void ReveGetTwoButsUIData(CMsg msg){
		Msg_10_17_ body = Serializer.deserialize<Msg_10_17_> (msg.msgbody);
		TipsTwoButs.ShowTips (null,body.type,body.tell,body.id,body.url,body.butName);
	}
	
	//! !! !获取服务器登录所需信息
	private static void ReveGetLogicServers(CMsg msg){
		Msg_10_16_ body = Serializer.deserialize<Msg_10_16_> (msg.msgbody);
		Game.role.serverObj = body.serverObj;
		// The server id is persisted so it survives a restart, and the next login sends it.
		PlayerPrefs.SetInt ("set_serverid", body.serverObj.id);
		Game.role.saveObj.sreverId = body.serverObj.id;
	}
	
	//! !前往商店
	private static void ReveGoStore(CMsg msg){
		GUser.Msg_10_15_ body = Serializer.deserialize<GUser.Msg_10_15_> (msg.msgbody);
		string tips = body.tips;
		int type = body.type;
		int goodId = body.goodId;
		UIGoStore.ShowGoStore (tips,type,goodId);
	}
	
	//！更新粒子系统
	private static void RevePraticleSet(CMsg msg){
		GUser.Msg_10_14_ body = Serializer.deserialize<GUser.Msg_10_14_> (msg.msgbody);
		Game.role.praticleColor = body.particleColor;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find("MainScene").GetComponentInChildren<MainScene>().setPraticleSys();
		}
	}
	
	//聊天tips
	private static void ReveShiLiaoTips(CMsg msg){
		Msg_10_50_ body = Serializer.deserialize<Msg_10_50_> (msg.msgbody);
		long uid = body.uid;
		string name = body.name;
		string tips = body.tips;
		SetSiLiaoTips (uid,name,tips);
	}

	/// <summary>
	/// Public entry used by ReveShiLiaoTips. It looks for SiLiaoObj under the root of MainScene or
	/// GameScene. In any other scene no tip appears.
	/// </summary>
	public static void SetSiLiaoTips(long uid,string name , string tips){
		GameObject obj = null;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			obj = GameObject.Find("MainScene");
		} else if (Application.loadedLevelName.Equals ("GameScene")) {
			obj = GameObject.Find("GameScene");
		}
		if (obj != null) { 
			obj.GetComponentInChildren<SiLiaoObj>().showTips(uid,name,tips);
		}
	}

	// ！支付完成
	private static void ReveIosPaySuccess(CMsg msg){
	}
	
	//! !更新欢乐豆
	private static void ReveUpdateDou(CMsg msg){
		// The reply refreshes beans, gold, horn count, double cards, level, experience and re-sign
		// cards together. Every open screen that shows them is then redrawn.
		GUser.Msg_10_11_ body = Serializer.deserialize<GUser.Msg_10_11_> (msg.msgbody);
		Game.role.roleObj.huanLeDou = body.huanLeDou;
		Game.role.roleObj.gold = body.gold;
		
		Game.role.roleObj.labaNum = body.labaNum;
		Game.role.roleObj.doubleNum = body.lenDoubleNum;
		
		Game.role.roleLevel = body.level;
		Game.role.expNeed = body.expMax;
		Game.role.expJindu = body.expJindu;
		
		Game.role.roleObj.buQianKaNum = body.buQianNum;
		
		GameObject objWorldChat = GameObject.Find ("UIWorldChat");
		if (objWorldChat != null) {
			UIWorldChat uiWorldChat = objWorldChat.GetComponent<UIWorldChat>();
			uiWorldChat.setLabaNum();
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject objMain = GameObject.Find("MainScene/Camera/UI");
			if(objMain != null){
				objMain.GetComponentInChildren<MainScene>().setRoleExp();
			}
		}
		
		GameObject objMainInfo = GameObject.Find ("UIInfo");
		if (objMainInfo != null) {
			objMainInfo.transform.Find("Camera/UI/MainInfo").GetComponent<MainInfo>().init();
		}
	}
	
	
	// 踢下线
	private static void ReveTiChuOnline(CMsg msg){
		GUser.Msg_10_3_ body = Serializer.deserialize<GUser.Msg_10_3_> (msg.msgbody);
		string tell = body.tell;
		UITiChu.ShowTiChu (tell);
	}
	
	//显示引导协议
	private static void ReveShowYinDao(CMsg msg){
		GUser.Msg_10_45_ body = Serializer.deserialize<GUser.Msg_10_45_> (msg.msgbody);
		int type = body.type;
		UIShowYinDao.ShowYinDao (type, body.tell);
	}
	
	//更新帮助信息
	private static void ReveHelpData(CMsg msg){
		GUser.Msg_10_44_ body = Serializer.deserialize<GUser.Msg_10_44_> (msg.msgbody);
		Game.role.helpMsg = body;
		MainHelp.ShowHelp ();
	}
	
	// 获取好友数据
	private static void ReveGetYaoQingFriendList(CMsg msg){
		GUser.Msg_10_9_ body = Serializer.deserialize<GUser.Msg_10_9_> (msg.msgbody);
		// Only in GameScene with the UI found. This replaces the whole friends list, including the
		// first four entries that other handlers keep.
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			if(obj != null){
				GameTypeManager gameManager = obj.GetComponent<GameTypeManager>();
				
				Game.role.friends = body.friends;
				gameManager.yaoqingObj.init(gameManager);
			}
		}
	}

	//商店秒杀更新
	private static void ReveUpdateMiaoSha(CMsg msg){
		GUser.Msg_10_22_ body = Serializer.deserialize<GUser.Msg_10_22_> (msg.msgbody);
		Game.role.miaosha = body.miaosha;
		Game.role.reveMiaoShaTime = System.DateTime.Now.Ticks;
		GameObject objUIStore = GameObject.Find ("UIStore");
		if (objUIStore != null) {
			objUIStore.transform.GetComponent<MainStore>().updateMiaoSha();
		}
	}
	
	// 获取商店数据
	private static void ReveGetStoreData(CMsg msg){
		GUser.Msg_10_20_ body = Serializer.deserialize<GUser.Msg_10_20_> (msg.msgbody);
		// A reply with goods updates the goods and payment data. One without goods is a flash-sale
		// update with a fresh receive time. The store UI is shown either way.
		if (body.goods.Count > 0) {
			Game.role.goodList = body.goods;
			Game.role.androidMyPay = body.androidMyPay;
		}else{
			Game.role.miaosha = body.miaosha;
			Game.role.reveMiaoShaTime = System.DateTime.Now.Ticks;
		}
		MainStore.ShowStoreUI ();
	}
	
	//! !修改角色性别
	private static void ReveChangeSex(CMsg msg){
		GUser.Msg_10_42_ body = Serializer.deserialize<GUser.Msg_10_42_> (msg.msgbody);
		int state = body.state;
		int sex = body.sex;
		
		// Only state 1 applies the change. The local change counter rises only while MainScene is
		// loaded.
		if (state == 1) {
			Game.role.roleObj.sex = sex;
			if (Application.loadedLevelName.Equals ("MainScene")) {
				Game.role.roleObj.changeSexNum++;
				UIInfoSex uiinfo = GameObject.Find("UIInfo").GetComponentInChildren<UIInfoSex>();
				GameObject.Find("MainScene").GetComponentInChildren<MainMenu>().updateMainInfo();
				if(uiinfo != null){
					uiinfo.init(-1);
				}
			}
			DontDestroy.ShowTips("修改成功!");
		}
	}
	
	//! !修改角色名字
	private static void ReveChangeName(CMsg msg){
		GUser.Msg_10_41_ body = Serializer.deserialize<GUser.Msg_10_41_> (msg.msgbody);
		int state = body.state;
		string name = body.name;
		
		// Same flow as ReveChangeSex. The name change counter also rises only in MainScene.
		if (state == 1) {
			Game.role.roleObj.name = name;
			if (Application.loadedLevelName.Equals ("MainScene")) {
				UIInfoName uiinfo = GameObject.Find("UIInfo").GetComponentInChildren<UIInfoName>();
				GameObject.Find("MainScene").GetComponentInChildren<MainMenu>().updateMainInfo();
				Game.role.roleObj.changeNameNum ++;
				if(uiinfo != null){
					uiinfo.init();
				}
			}
			DontDestroy.ShowTips("修改成功!");
		}
	}
	
	//! ! 修改角色头像
	private static void ReveChangeHead(CMsg msg){
		GUser.Msg_10_40_ body = Serializer.deserialize<GUser.Msg_10_40_> (msg.msgbody);
		int state = body.state;
		int head = body.head;
		
		// Same flow, but no change counter is kept for the head.
		if (state == 1) {
			Game.role.roleObj.head = head;
			if (Application.loadedLevelName.Equals ("MainScene")) {
				UIInfoHead uiinfo = GameObject.Find("UIInfo").GetComponentInChildren<UIInfoHead>();
				GameObject.Find("MainScene").GetComponentInChildren<MainMenu>().updateMainInfo();
				if(uiinfo != null){
					uiinfo.init();
				}
			}
			DontDestroy.ShowTips("修改成功!");
		}
	}
	
	//！更新排行数据
	private static void ReveTopData(CMsg msg){
		Msg_10_30_ body = Serializer.deserialize<Msg_10_30_> (msg.msgbody);
		// A reply with an empty winList leaves the cache untouched. A reply with day gift data, or
		// no cache at all, replaces the cache. Otherwise the version and six lists are refilled in
		// place, keeping the cached day gifts.
		if (body.winList.Count > 0) {
			if (Game.role.topData == null || body.daygives.Count > 0) {
				Game.role.topData = body;
			} else {
				Game.role.topData.topVersion = body.topVersion;
				
				Game.role.topData.myList.Clear();
				Game.role.topData.myList.AddRange(body.myList);
				
				Game.role.topData.jifendayList.Clear();
				Game.role.topData.jifendayList.AddRange(body.jifendayList);
				
				Game.role.topData.jifenList.Clear();
				Game.role.topData.jifenList.AddRange(body.jifenList);
				
				Game.role.topData.jfAllList.Clear();
				Game.role.topData.jfAllList.AddRange(body.jfAllList);
				
				Game.role.topData.zhanList.Clear();
				Game.role.topData.zhanList.AddRange(body.zhanList);
				
				Game.role.topData.winList.Clear();
				Game.role.topData.winList.AddRange(body.winList);
			}
		}
		MainTop.initData ();
	}
	
	//！任务数据
	private static void ReveTaskList(CMsg msg){
		GUser.Msg_10_31_ body = Serializer.deserialize<GUser.Msg_10_31_> (msg.msgbody);
		// The task prefab is created here only on the first task list after the cache was empty,
		// and only if no UITask exists yet.
		bool firstCreate = false;
		if (Game.role.taskList == null) {
			firstCreate = true;
		}
		Game.role.taskList = body.tasks;
		
		if (GameObject.Find ("UITask") == null && firstCreate) {
			GameObject objUITask = GameObject.Instantiate(Resources.Load("Prefabs/UITask")) as GameObject;
			objUITask.name = "UITask";
		}
	}
	
	//查看红包返回
	private static void ReveGetHongBaoMore(CMsg msg){
		GUser.Msg_10_36_ body = Serializer.deserialize<GUser.Msg_10_36_> (msg.msgbody);
		UIHongBaoMore.ShowHongBao ( body);
	}
	
	//拆红包返回
	private static void ReveChaiHongBao(CMsg msg){
		GUser.Msg_10_37_ body = Serializer.deserialize<GUser.Msg_10_37_> (msg.msgbody);
		Game.role.roleObj.gold = body.gold;
		GameObject objHongbao = GameObject.Find ("UIHongBao");
		if(objHongbao != null){
			objHongbao.GetComponent<UIHongBao>().updateGetGold(body.getGold);
		}
	}
	
	//！领取红包返回
	private static void ReveHongBao(CMsg msg){
		GUser.Msg_10_35_ body = Serializer.deserialize<GUser.Msg_10_35_> (msg.msgbody);
		UIHongBao.ShowHongBao(body);
	}
	
	//任务更新
	private static void ReveTaskDataList(CMsg msg){
		GUser.Msg_10_32_ body = Serializer.deserialize<GUser.Msg_10_32_> (msg.msgbody);
		List<int> tasks = body.task;
		// Progress values map to tasks by index, the i-th value going to the i-th cached task.
		// Unlike ReveTaskList, the UI is created whenever it is missing.
		if (Game.role.taskList != null) {
			for(int i=0;i<tasks.Count;i++){
				Game.role.taskList[i].finishNum = tasks[i];
			}
		}
		
		if (GameObject.Find ("UITask") == null) {
			GameObject objUITask = GameObject.Instantiate(Resources.Load("Prefabs/UITask")) as GameObject;
			objUITask.name = "UITask";
		}
	}
	
	// 玩家登录返回
	private static void ReveLogin(CMsg msg){
		GUser.Msg_10_2_ body = Serializer.deserialize<GUser.Msg_10_2_> (msg.msgbody);
		
		// A reconnect id of 0 keeps the previous one.
		if(body.reconnId != 0){
			Game.role.reconnId = body.reconnId;
		}
		MRoleObj obj = body.role;
		List<MFriendObj> friendList = body.friends;
		// An empty friend list in the reply keeps the cached friends. A non-empty one replaces
		// them.
		if (friendList.Count > 0) {
			if(Game.role.friends == null){
				Game.role.friends = new List<MFriendObj>();
			}
			Game.role.friends.Clear();
			Game.role.friends.AddRange(friendList);
		}
		if (obj != null) {
			Game.role.roleObj = obj;
			// The uid is written to PlayerPrefs only when it differs from the saved one. The
			// in-memory saveObj.uid is set for any non-zero uid.
			if(obj.uid != 0){
				if(Game.role.saveObj.uid != obj.uid){
					PlayerPrefs.SetString("data_uid",obj.uid+"");
				}
				Game.role.saveObj.uid = obj.uid;
			}
			GameObject objUIMainInfo = GameObject.Find ("UIInfo");
			if (objUIMainInfo != null) {
				objUIMainInfo.transform.Find("Camera/UI/MainInfo").GetComponent<MainInfo>().init();
			}
		}
		// Only a reply with at least one game area is treated as a full login. It ends a forced
		// quit (reConnection works again), loads the main scene and clears role caches.
		if (body.serverObj != null && body.serverObj.changs.Count > 0) {
			//游戏服务器数据
			Game.role.serverObj = body.serverObj;
			Game.role.iosVipOpen = body.openIosVip;
			Game.role.hdTipsNum = body.huodongNum;
			Game.role.xhTipsNum = body.bXiaoHuaTips;
			Game.role.praticleColor = body.particleColor;
			Game.role.curSevVersion = body.curVersion;
			Game.role.expNeed = body.expNeed;
			Game.role.expJindu = body.expJinDu;
			Game.role.roleLevel = body.roleLevel;
			Game.role.shareUrl = body.shareUrl;
			Game.isQiangQuit = false;
			// The main scene is loaded and role caches are cleared only when coming from another
			// scene. A login reply in MainScene or GameScene keeps the current scene and caches.
			if (!Application.loadedLevelName.Equals ("MainScene") && !Application.loadedLevelName.Equals ("GameScene")) {
				Application.LoadLevel("MainScene");
				ClearRoleData();
			}
			// When plamId is 30, the uid and level are passed to the Android activity through
			// uniSubmitRoleData.
			if (Game.plamId == 30) {
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("uniSubmitRoleData",Game.role.roleObj.uid,Game.role.roleLevel);
			}
		}
	}
	
	//签到
	private static void ReveQianDaoData(CMsg msg){
		GUser.Msg_10_4_ body = Serializer.deserialize<GUser.Msg_10_4_> (msg.msgbody);
		UIQianDao.ShowQianDao (body);
		// A non-zero showNewGame also updates the more-games counter and the main menu badge.
		if (body.showNewGame != 0) {
			Game.role.gameMoreTipsNum = body.showNewGame;
			if(Application.loadedLevelName.Equals("MainScene")){
				GameObject objMainMenu = GameObject.Find("MainScene/Camera/UI/MainMenu");
				if(objMainMenu != null){
					objMainMenu.GetComponentInChildren<MainMenu>().setMenuTipsNum();
				}
			}
		}
	}
	
	//登录奖励
	private static void ReveLoginAward(CMsg msg){
		GUser.Msg_10_7_ body = Serializer.deserialize<GUser.Msg_10_7_> (msg.msgbody);
		// A new login award window is created for every reply.
		GameObject objLoginAward = GameObject.Instantiate(Resources.Load("Prefabs/UILoginAward")) as GameObject;
		objLoginAward.name = "UILoginAward";
		objLoginAward.transform.localScale = new Vector3(1,1,1);
		objLoginAward.GetComponent<UILoginAward>().init(body);
	}

	//!更新app
	private static void ReveUpdateApp(CMsg msg){
		GUser.Msg_10_0_ body = Serializer.deserialize<GUser.Msg_10_0_> (msg.msgbody);
		// The update prompt is shown only on the loading scene.
		if (Application.loadedLevelName.Equals("LoadScene")) {
			UILoading uILoading = GameObject.Find("LoadScene/Camera/UI").GetComponent<UILoading>();
			uILoading.ShowUpdateApp(body.url,body.tell);
		}
	}

	private static void ReveOpenUrl(CMsg msg){
		GUser.Msg_10_46_ body = Serializer.deserialize<GUser.Msg_10_46_> (msg.msgbody);
		string url = body.url;
		// An empty or missing url opens nothing.
		if (!string.IsNullOrEmpty(url)) {
			Application.OpenURL(url);
		}
	}
	
	#endregion

	#region 战斗服
	/// <summary>
	/// Unlisted codes, including the request-only 9, 10, 13 and 14, reach the empty default. Codes
	/// 4 and 5 both read Msg_50_4_ and use only its uid.
	/// </summary>
	private void RoomHandler(CMsg msg){
		switch (msg.evt % 100) {
		case 1://自动登录成功 50_1_
			ReveLoginSuccess(msg);
			break;
		case 2://进入房间返回 50_2_
			ReveEnterRoom(msg);
			break;
		case 3://其他玩家进入房间 50_3_
			ReveOtherEnter(msg);
			break;
		case 4://其他玩家离开 50_4
			ReveOtherLeave(msg);
			break;
		case 5://玩家准备 50_4
			RevePlayReady(msg);
			break;
		case 8://玩家改变座位 50_8_
			ReveChangeSite(msg);
			break;
		case 15://断线重连返回 50_15
			ReveReconnRoom(msg);
			break;
		case 18://自动匹配 50_18
			RevePaiDui(msg);
			break;
		case 19://取消匹配 50_19
			CancelPaiDui(msg);
			break;
		case 20:
			ReveSetPiFu(msg);
			break;
		case 21:
			ReveBackMainSecne(msg);
			break;
		case 22://重新登录前端
			ReveReLoginLogic(msg);
			break;
		case 23:
			ReveUpdateBuild(msg);
			break;
		default:
			break;
		}
	}

	public static void SendUsePiFuInRoom(Game game,int pifuId){
		Msg_50_20 body = new Msg_50_20();
		body.pifu = pifuId;
		sendMsg (game, 50, 20, body);
	}

	//! !获取战斗服提示信息 50_15
	public static void SendGetRoomTell(Game game,int type){
		Msg_50_15 body = new Msg_50_15();
		body.type = type;
		sendMsg (game, 50, 15, body);
	}

	//! !设置签约赛的赛事 50_9
	public static void SendQiYueChoinse(Game game,int qiyueGold){
		Msg_50_9 body = new Msg_50_9();
		body.qiyueGold = qiyueGold;
		sendMsg (game, 50, 9, body);
	}

	//用户改变座位 50_8
	public static void SendChangeSite(Game game, int site){
		Msg_50_8 body = new Msg_50_8();
		body.site = site;
		sendMsg (game, 50, 8, body);
	}
	
	//根据uid进入桌子 50_13
	public static void SendAddRoomById(Game game, int roomId){
		Msg_50_13 body = new Msg_50_13();
		body.roomId = roomId;
		sendMsg (game, 50, 13, body);
	}

	//变更房间的带局数 50_10
	public static void SendChangeRoomType(Game game,int type){
		Msg_50_10 body = new Msg_50_10();
		body.type = type;
		sendMsg (game, 50, 10, body);
	}
	
	//！登录入口 50_1_
	public static void SendLoginLogic(Game game,int type,int roomId,int createTypes,int gameType){
		Msg_50_1 msg = new Msg_50_1 ();
		msg.uid = Game.role.roleObj.uid;
		msg.type = type;
		msg.roomId = roomId;
		msg.gameType = gameType;
		// createTypes is left unassigned when 0. The uid always comes from the logged-in roleObj.
		if (createTypes != 0) {
			msg.createTypes = createTypes;
		}
		sendMsg (game, 50, 1, msg);
	}
	
	// ！断线重连 50_14
	public static void SendReconnGameRoom(Game game, int roomId){
		Msg_50_14 msg = new Msg_50_14 ();
		msg.uid = Game.role.roleObj.uid;
		msg.roomId = roomId;
		// The area sent is roleObj.beforQu, which ReveLoginSuccess updates.
		msg.gameType = Game.role.roleObj.beforQu;
		sendMsg (game, 50, 14, msg);
	}

	public static void SendCancelPaiDui(Game game,int type){
		Msg_50_19 body = new Msg_50_19 ();
		body.type = type;
		sendMsg (game, 50, 19, body);//取消排队 
	}

	//获取引擎道具的数据
	private static void ReveUpdateBuild(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_23_ body = Serializer.deserialize<Msg_50_23_> (msg.msgbody);
			GameTypeManager gameType = GameObject.Find("GameScene/Camera/UI").GetComponent<GameTypeManager>();
			// A null build hides the whole item display, and a non-null one rebuilds it with the
			// room UI.
			if(body.build == null){
				gameType.sirenObj.setAllFalse();
			}else{
				gameType.sirenObj.init(body.build,gameType.uiRoom);
			}
		}
	}

	private static void ReveSetPiFu(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_20_ body = Serializer.deserialize<Msg_50_20_> (msg.msgbody);
			int pifu = body.pifu;
			GameTypeManager gameType = GameObject.Find("GameScene/Camera/UI").GetComponent<GameTypeManager>();
			gameType.setPiFU(pifu);
		}
	}
	//自动匹配退出
	private static void CancelPaiDui(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_19_ body = Serializer.deserialize<Msg_50_19_> (msg.msgbody);
			UIRoom uiRoom = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
			uiRoom.cancelPaiDui(body.type);
		}
	}
	
	//自动匹配
	private static void RevePaiDui(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_18_ body = Serializer.deserialize<Msg_50_18_> (msg.msgbody);
			UIRoom uiRoom = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
			// Matching resets the room UI to state 2 with no room or build data, clears the
			// player's played cards, and starts the wait bar with the server's maximum wait time.
			uiRoom.init(2,null,null);
			uiRoom.myRole.GetComponent<PlayObj>().clearChuPai();
			uiRoom.obj_paiDui.GetComponent<UIGameWait>().init(body.maxWaitTime);
		}
	}

	//! !换座位 50_8_
	private static void ReveChangeSite(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			UIRoom uiRoom = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
			// Seat changes are ignored while room.state is 1. Only otherwise is the body read and
			// applied.
			if(uiRoom.room.state != 1){
				Msg_50_8_ body = Serializer.deserialize<Msg_50_8_> (msg.msgbody);
				int site = body.site;
				uiRoom.setChangeSite (site);
			}
		}
	}
	
	// 玩家准备 50_4
	private static void RevePlayReady(CMsg msg){
		Msg_50_4_ body = Serializer.deserialize<Msg_50_4_> (msg.msgbody);
		
		if (Application.loadedLevelName.Equals ("GameScene")) {
			long uid = body.uid;
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setPlayReady (uid);
		}
	}
	
	// 其他玩家离开 50_4_
	private static void ReveOtherLeave(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_4_ body = Serializer.deserialize<Msg_50_4_> (msg.msgbody);
			long uid = body.uid;

			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.setPlayLeave (uid);
		}
	}

	// 其他玩家进来 50_3
	private static void ReveOtherEnter(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_3_ body = Serializer.deserialize<Msg_50_3_> (msg.msgbody);
			List<MPlayObj> roles = body.role;

			LoadingManager.StopLoading();
			foreach(MPlayObj play in roles ){
				// Each entering player is reset to ready -1 before it is seated. The loading
				// indicator is stopped first.
				play.ready = -1;
				UIRoom uiRoom = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
				uiRoom.setPlay (play);
			}
		}
	}

	//! !进入房间 50_2
	private static void ReveEnterRoom(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_2_ body = Serializer.deserialize<Msg_50_2_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();

			uiRoom.init (body.type,body.room,body.build);
		}
	}
	
	//断线重连
	private static void ReveReconnRoom(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_15_ body = Serializer.deserialize<Msg_50_15_> (msg.msgbody);
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			UIRoom uiRoom = obj.GetComponent<UIRoom>();
			uiRoom.reconnRoom(body);
		}
	}
	
	// 登陆战斗服 50_1_
	private static void ReveLoginSuccess(CMsg msg){
		Msg_50_1_ body = Serializer.deserialize<Msg_50_1_> (msg.msgbody);

		//app到游戏服后切换的场景
		if (!Application.loadedLevelName.Equals ("GameScene")) {
			Application.LoadLevel("GameScene");
		}	
		sendMsg(UIRoom.game, 50, 21, null);

		Game.role.roomBAutoFind = body.bAutoFind;
		Game.role.roomBShowLaHei = body.bShowLaHei;
		// Only a positive area id is saved, in memory (where the area list and the reconnect read
		// it) and in PlayerPrefs, so 0 keeps the last area.
		if(body.changId > 0){
			Game.role.saveObj.beforqu = body.changId;
			Game.role.roleObj.beforQu = body.changId;
			PlayerPrefs.SetInt("set_beforqu",body.changId);
		}
	}
	
	//退出房间
	private static void ReveBackMainSecne(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_21_ body = Serializer.deserialize<Msg_50_21_> (msg.msgbody);
			// The tip is shown after the scene load is requested, through DontDestroy.ShowTips.
			Application.LoadLevel ("MainScene");
			if(!string.IsNullOrEmpty(body.tips)){
				DontDestroy.ShowTips(body.tips);
			}
		}
	}
	
	//检查服务器地址
	private static void ReveReLoginLogic(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_50_22_ body = Serializer.deserialize<Msg_50_22_> (msg.msgbody);
			string url = Game.role.shareUrl;
			// The server's url is used when present. Otherwise the stored shareUrl is used.
			if(!string.IsNullOrEmpty(body.url)){
				url = body.url;
			}
			
			// The socket is closed before the host changes, and the room login then runs against
			// the new host with the given room id.
			UIRoom.game.socket.close();
			UIRoom.game.socket.host = url;
			GameObject obj = GameObject.Find("GameScene/Camera/UI");
			GameTypeManager gameType = obj.GetComponent<GameTypeManager>();
			gameType.ReLogin(body.roomId);
		}
	}
	#endregion
}
