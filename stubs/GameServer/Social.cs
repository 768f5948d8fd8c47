// Stand-in for the game's servers: friends, profiles, likes, gifts and chat (group 20, plus the 10_50 pop-up).
using System;
using System.Collections.Generic;
using game;
using game.GFriend;
using game.GMsg;
using ProtoBuf;

namespace GameServer
{
	/// <summary>The social part of an account.</summary>
	public partial class Account
	{
		/// <summary>Private chat lines as this player's client lists them (20_8), oldest first, at most 50.</summary>
		public readonly List<Msg_20_7_> Chats = new List<Msg_20_7_>();
		/// <summary>The lobby connection each kept line was pushed to live: that client holds it already
		/// (ReveChat keeps lines that come before its 20_8 history and adds them to it).</summary>
		public readonly Dictionary<Msg_20_7_, Conn> ChatLiveOn = new Dictionary<Msg_20_7_, Conn>();
		/// <summary>Friend remarks by friend uid (20_15).</summary>
		public readonly Dictionary<long, string> Remarks = new Dictionary<long, string>();
	}

	/// <summary>Group 20: friends, profiles, likes and eggs, gifts, world and private chat, invites.</summary>
	public static class Social
	{
		const int ChatCap = 50;

		// Chat line types the client reads (MessageObj, ReveChat).
		const int LineInvite = 2;     // buttons 回复/同意, 同意 joins room tid
		const int LineReceived = 10;  // button 回复
		const int LineWorld = 100;
		const int LineSent = 200;     // "发送给" name

		public static void Register()
		{
			Server.On(20, 1, DoOther);
			Server.On(20, 6, AddFriendByName);
			Server.On(20, 7, Chat);
			Server.On(20, 8, ChatHistory);
			Server.On(20, 9, Invite);
			Server.On(20, 10, (conn, msg) => { }); // the stand-in sends no line with server-defined buttons
			Server.On(20, 11, GiftCoins);
			Server.On(20, 12, LikeOrEgg);
			Server.On(20, 14, GameHongBao);
			Server.On(20, 15, Remark);
		}

		// ---- helpers shared with Families ----

		/// <summary>Milliseconds since 1970, the unit of every time field the client shows.</summary>
		public static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public static Account Find(long uid)
		{
			Account a;
			return State.Accounts.TryGetValue(uid, out a) ? a : null;
		}

		/// <summary>Sends to the player's lobby connection when online.</summary>
		public static void Push(long uid, int group, int sub, IExtensible body, string tis = null)
		{
			Conn c;
			if (State.Lobby.TryGetValue(uid, out c))
				c.Send(group, sub, body, tis);
		}

		/// <summary>Sends the account's role alone (10_2 without servers or friends): the client replaces
		/// roleObj and stays on its screen, so beans, coins, familyId, partner and master are refreshed.</summary>
		public static void PushRole(Account a)
		{
			Push(a.Uid, 10, 2, new game.GUser.Msg_10_2_ { role = a.Role });
		}

		/// <summary>2 at a table, 1 online in the lobby, 0 offline (MSeeOtherObj.online).</summary>
		public static int OnlineState(long uid)
		{
			if (State.Tables.ContainsKey(uid))
				return 2;
			return State.Lobby.ContainsKey(uid) ? 1 : 0;
		}

		static int VipLevel(Account a)
		{
			return a.Role.vipLenTime > 0 ? a.Role.vipLev : 0;
		}

		/// <summary>The friend-list entry of an account.</summary>
		public static MFriendObj FriendObj(Account a)
		{
			MFriendObj f = new MFriendObj();
			f.uid = a.Uid;
			f.name = a.Role.name;
			f.level = Lobby.Level(a);
			f.state = State.Tables.ContainsKey(a.Uid) ? 1 : 0;
			f.sex = a.Role.sex;
			f.head = a.Role.head;
			f.vipLevel = VipLevel(a);
			f.gxstate = 1;
			return f;
		}

		static Msg_20_7_ Line(Account who, int type, string tell)
		{
			Msg_20_7_ line = new Msg_20_7_();
			line.uid = who.Uid;
			line.name = who.Role.name;
			line.head = (who.Role.sex == 1 ? 100 : 0) + who.Role.head; // MessageObj: 1xx the male icons
			line.type = type;
			line.tell = tell ?? "";
			line.time = Now();
			return line;
		}

		static void Keep(Account a, Msg_20_7_ line)
		{
			a.Chats.Add(line);
			Conn c;
			if (State.Lobby.TryGetValue(a.Uid, out c))
				a.ChatLiveOn[line] = c;
			if (a.Chats.Count > ChatCap) {
				a.ChatLiveOn.Remove(a.Chats[0]);
				a.Chats.RemoveAt(0);
			}
		}

		/// <summary>Stores a private line for the receiver and pushes it with the 10_50 pop-up when online.</summary>
		static void Deliver(Account to, Account from, Msg_20_7_ line)
		{
			Keep(to, line);
			Push(to.Uid, 20, 7, line);
			Push(to.Uid, 10, 50, new game.GUser.Msg_10_50_ { uid = from.Uid, name = from.Role.name, tips = line.tell });
		}

		// ---- 20_1 act on another player ----

		static void DoOther(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_1 req = Server.Body<Msg_20_1>(msg);
			Account other = Find(req.uid);
			if (req.type == 7) {
				Table.Kick(me, req.uid);
				conn.Tip(20, 1, "已请" + (other != null ? "【" + other.Role.name + "】" : "对方") + "离开");
				return;
			}
			MSeeOtherObj robot = other == null && req.type == 1 ? Table.RobotProfile(req.uid) ?? Lobby.SeededProfile(req.uid) : null;
			if (robot != null) {
				conn.Send(20, 1, new Msg_20_1_ { role = robot });
				return;
			}
			if (other == null) {
				conn.Tip(20, 1, "该玩家不存在");
				return;
			}
			switch (req.type) {
			case 1:
				conn.Send(20, 1, new Msg_20_1_ { role = SeeOther(me, other) });
				break;
			case 4:
			case 6:
				AddFriends(conn, me, other);
				break;
			case 5:
				me.Friends.Remove(other.Uid);
				other.Friends.Remove(me.Uid);
				Push(me.Uid, 20, 5, new Msg_20_5_ { uid = other.Uid }, "已删除好友【" + other.Role.name + "】");
				Push(other.Uid, 20, 5, new Msg_20_5_ { uid = me.Uid });
				break;
			case 8:
				if (other == me)
					conn.Tip(20, 1, "不能和自己签手");
				else if (me.Role.qianshouUid == other.Uid) {
					// the same action on the own partner breaks up (UIQianShou.ClickFenShouOk)
					me.Role.qianshouUid = 0;
					if (other.Role.qianshouUid == me.Uid)
						other.Role.qianshouUid = 0;
					Lobby.QianShouVersion++;
					PushRole(me);
					PushRole(other);
					conn.Tip(20, 1, "您和【" + other.Role.name + "】解除了签手关系");
					Push(other.Uid, 20, 1, null, "【" + me.Role.name + "】和您解除了签手关系");
					Lobby.QianShou(conn, null);
				} else if (me.Role.qianshouUid != 0)
					conn.Tip(20, 1, "您已经有签手了");
				else if (other.Role.qianshouUid != 0)
					conn.Tip(20, 1, "对方已经有签手了");
				else {
					me.Role.qianshouUid = other.Uid;
					other.Role.qianshouUid = me.Uid;
					Lobby.QianShouVersion++;
					PushRole(me);
					PushRole(other);
					conn.Tip(20, 1, "您和【" + other.Role.name + "】签手成功");
					Push(other.Uid, 20, 1, null, "【" + me.Role.name + "】和您签手成功");
				}
				break;
			case 9:
				if (other == me)
					conn.Tip(20, 1, "不能拜自己为师");
				else if (me.Role.masterUid != 0)
					conn.Tip(20, 1, "您已经有师傅了");
				else {
					me.Role.masterUid = other.Uid;
					PushRole(me);
					conn.Tip(20, 1, "您已拜【" + other.Role.name + "】为师");
					Push(other.Uid, 20, 1, null, "【" + me.Role.name + "】拜您为师");
				}
				break;
			case 10:
				if (me.Role.masterUid == 0) {
					conn.Tip(20, 1, "您还没有师傅");
				} else {
					me.Role.masterUid = 0;
					PushRole(me);
					conn.Tip(20, 1, "您已出师");
				}
				break;
			}
		}

		/// <summary>The profile the client shows in UISeeOther.</summary>
		static MSeeOtherObj SeeOther(Account viewer, Account a)
		{
			MRoleObj r = a.Role;
			MSeeOtherObj o = new MSeeOtherObj();
			o.uid = a.Uid;
			o.name = r.name;
			o.winNum = r.winNum;
			o.falseNum = r.falseNum;
			o.zhanNum = r.zhanNum;
			o.chouNum = r.chouNum;
			o.vipLevel = VipLevel(a);
			o.sex = r.sex;
			o.head = r.head;
			o.isFriend = viewer.Friends.Contains(a.Uid) ? 1 : 0;
			o.familyId = r.familyId;
			o.familyName = Families.NameOf(r.familyId);
			o.jifen = r.jiFen;
			o.sign = r.sign ?? "";
			o.age = r.age;
			o.level = Lobby.Level(a);
			o.online = OnlineState(a.Uid);
			o.qianshouUid = r.qianshouUid;
			o.masterUid = r.masterUid;
			o.cj1 = Lobby.Worn(a, r.cj1);
			o.cj2 = Lobby.Worn(a, r.cj2);
			o.cj3 = Lobby.Worn(a, r.cj3);
			return o;
		}

		/// <summary>Makes the two players friends at once (request 20_1 type 4/6, 20_6) and tells both.</summary>
		static void AddFriends(Conn conn, Account me, Account other)
		{
			if (other == me) {
				conn.Tip(20, 1, "不能添加自己为好友");
				return;
			}
			if (me.Friends.Contains(other.Uid)) {
				conn.Tip(20, 1, "【" + other.Role.name + "】已经是您的好友");
				return;
			}
			me.Friends.Add(other.Uid);
			if (!other.Friends.Contains(me.Uid))
				other.Friends.Add(me.Uid);
			Push(me.Uid, 20, 4, new Msg_20_4_ { role = FriendObj(other) }, "您和【" + other.Role.name + "】成为了好友");
			Push(other.Uid, 20, 4, new Msg_20_4_ { role = FriendObj(me) }, "您和【" + me.Role.name + "】成为了好友");
		}

		// ---- 20_6 add a friend by name ----

		static void AddFriendByName(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			string name = (Server.Body<Msg_20_6>(msg).name ?? "").Trim();
			foreach (Account a in State.Accounts.Values) {
				if (a.Role.name == name && name.Length > 0) {
					AddFriends(conn, me, a);
					return;
				}
			}
			conn.Tip(20, 6, "没有找到玩家【" + name + "】");
		}

		// ---- 20_7 world and private chat, 20_8 private history ----

		static void Chat(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_7 req = Server.Body<Msg_20_7>(msg);
			Account to = null;
			if (req.uid != 0) {
				to = Find(req.uid);
				if (to == null || to == me) {
					conn.Tip(20, 7, "该玩家不存在");
					return;
				}
			}
			if (to == null && me.Role.labaNum <= 0) {
				// a world line needs a horn: the horn button's store prompt
				Lobby.GetTell(conn, 1);
				return;
			}
			long hb = 0;
			if (req.hongbao != 0) {
				hb = Lobby.CreateHongBao(me, req.hongbao);
				if (hb == 0)
					return;
			}
			if (to == null) {
				// World chat uses a horn and goes to every online player who has not switched it off, and back to the sender.
				me.Role.setWorldChat = 0;
				me.Role.labaNum--;
				conn.Send(10, 11, Lobby.Dou(me));
				Msg_20_7_ line = Line(me, LineWorld, req.tell);
				line.hbuid = hb;
				foreach (Conn c in State.Lobby.Values) {
					if (c.Account != null && (c.Account == me || c.Account.Role.setWorldChat == 0))
						c.Send(20, 7, line);
				}
				return;
			}
			// The sender's client adds no line of its own: it gets one of type 200 naming the receiver.
			Msg_20_7_ got = Line(me, LineReceived, req.tell);
			got.hbuid = hb;
			Deliver(to, me, got);
			Msg_20_7_ sent = Line(to, LineSent, req.tell);
			sent.hbuid = hb;
			Keep(me, sent);
			conn.Send(20, 7, sent);
		}

		static void ChatHistory(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_8_ rep = new Msg_20_8_();
			Conn live;
			foreach (Msg_20_7_ line in me.Chats)
				if (!me.ChatLiveOn.TryGetValue(line, out live) || live != conn)
					rep.chats.Add(line);
			conn.Send(20, 8, rep);
		}

		// ---- 20_9 invite friends to a room ----

		static void Invite(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_9 req = Server.Body<Msg_20_9>(msg);
			HashSet<long> done = new HashSet<long>();
			foreach (long uid in req.uids) {
				Account to = Find(uid);
				if (to == null || to == me || !done.Add(uid))
					continue;
				Msg_20_7_ line = Line(me, LineInvite, "【" + me.Role.name + "】邀请您一起游戏,房间号:" + req.roomId);
				line.tid = req.roomId;
				Deliver(to, me, line);
			}
		}

		// ---- 20_11 gift coins, 20_12 likes and eggs ----

		static void GiftCoins(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_11 req = Server.Body<Msg_20_11>(msg);
			Account to = Find(req.uid);
			if (to == null || to == me) {
				conn.Tip(20, 11, "该玩家不存在");
				return;
			}
			if (req.num <= 0 || me.Role.gold < req.num) {
				conn.Tip(20, 11, "您的欢乐币不足");
				return;
			}
			me.Role.gold -= req.num;
			to.Role.gold += req.num;
			PushRole(me);
			PushRole(to);
			conn.Tip(20, 11, "成功赠送【" + to.Role.name + "】" + req.num + "欢乐币");
			Push(to.Uid, 20, 11, null, "【" + me.Role.name + "】赠送给您" + req.num + "欢乐币");
		}

		/// <summary>type 0 likes (paytype 0 beans, 1 coins), type 1 eggs (coins); prices as UISongZan/UISongDan show them.</summary>
		static void LikeOrEgg(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_12 req = Server.Body<Msg_20_12>(msg);
			Account to = Find(req.uid);
			if (to == null || to == me || req.num <= 0) {
				conn.Tip(20, 12, "该玩家不存在");
				return;
			}
			bool egg = req.type == 1;
			bool coins = egg || req.paytype == 1;
			int cost;
			if (egg)
				cost = req.num == 5 ? 100 : 20 * req.num;
			else if (coins)
				cost = req.num == 99 ? 900 : 10 * req.num;
			else
				cost = req.num == 99 ? 95000 : 1000 * req.num;
			if (coins ? me.Role.gold < cost : me.Role.huanLeDou < cost) {
				conn.Tip(20, 12, coins ? "您的欢乐币不足" : "您的欢乐豆不足");
				return;
			}
			if (coins)
				me.Role.gold -= cost;
			else
				me.Role.huanLeDou -= cost;
			if (egg) {
				to.Role.chouNum += req.num;
				Push(to.Uid, 20, 3, new Msg_20_2_ { num = to.Role.chouNum, uid = me.Uid });
			} else {
				to.Role.zhanNum += req.num;
				Push(to.Uid, 20, 2, new Msg_20_2_ { num = to.Role.zhanNum, uid = me.Uid });
			}
			PushRole(me);
			conn.Tip(20, 12, egg ? "成功扔出" + req.num + "个臭蛋" : "成功点了" + req.num + "个赞");
		}

		// ---- 20_14 red envelope at a table, 20_15 friend remark ----

		static void GameHongBao(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_14 req = Server.Body<Msg_20_14>(msg);
			long hb = Lobby.CreateHongBao(me, req.hongbao);
			if (hb == 0)
				return;
			game.GGame.Msg_60_30_ line = new game.GGame.Msg_60_30_ { uid = me.Uid, name = me.Role.name, tell = req.message ?? "", hbid = hb };
			HashSet<long> uids = new HashSet<long>(req.uids);
			uids.Add(me.Uid);
			foreach (long uid in uids) {
				Conn c;
				if (State.Tables.TryGetValue(uid, out c))
					c.Send(60, 30, line);
			}
		}

		static void Remark(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_20_15 req = Server.Body<Msg_20_15>(msg);
			if (string.IsNullOrEmpty(req.beizhu))
				me.Remarks.Remove(req.uid);
			else
				me.Remarks[req.uid] = req.beizhu;
		}
	}
}
