// Stand-in for the game's servers: families (group 30) and the family war sign-up.
using System;
using System.Collections.Generic;
using game;
using game.GFamily;
using game.GMsg;
using ProtoBuf;

namespace GameServer
{
	/// <summary>The family part of an account (Role.familyId is the link to the family).</summary>
	public partial class Account
	{
		/// <summary>The hour (DateTime ticks / TicksPerHour) of the last welfare claim.</summary>
		public long FuLiHour = -1;
	}

	/// <summary>Group 30: find, create, view, apply, members, chat, notice, warehouse, welfare, war.</summary>
	public static class Families
	{
		const int CreateCost = 0;       // coins (Msg_30_1_.createNeedGold, "花费N欢乐币创建家族"): free, a new player has none
		const int HandOverCost = 1000;  // coins (FamilyObj.ClickOnYiJiao)
		const int GiveDou = 1000;       // beans per hourly welfare claim (MFamily.giveDou)
		const int WarFee = 10000;       // beans from the warehouse per war sign-up (MFamilyZhan.baoMingDou)
		const int ListCap = 50;         // chat lines and news kept per family
		const int AddCap = 20;          // pending applications kept (the client keeps 20 too)
		// Posts (MFamilyObj.zhiwei): 1 leader, 3 elder, 4 member.
		const int Leader = 1, Elder = 3, Plain = 4;

		class Member
		{
			public long Uid;
			public int Zhiwei;
			public int Jifen;
		}

		class Clan
		{
			public int Id;
			public string Name;
			public int Level = 1;
			public long BuildTime;
			public string Gonggao = "";
			public string Qianming = "";
			public int Dou;
			public int Jifen;
			public int AutoBM;
			public readonly List<Member> Members = new List<Member>();
			public readonly List<MFamilyAddObj> Adds = new List<MFamilyAddObj>();
			public readonly List<MFamilyChatObj> Chats = new List<MFamilyChatObj>();
			public readonly List<MFamilyDongTaiObj> News = new List<MFamilyDongTaiObj>();
		}

		static readonly Dictionary<int, Clan> clans = new Dictionary<int, Clan>();
		static int nextId = 10001;
		// Family war: families fighting today, families signed up for tomorrow (in sign-up order).
		static List<int> warToday = new List<int>();
		static List<int> warTomorrow = new List<int>();
		static DateTime warDay = DateTime.Today;
		static int warVersion = 1;

		public static void Register()
		{
			Server.On(30, 1, Find);
			Server.On(30, 2, Create);
			Server.On(30, 3, See);
			Server.On(30, 4, Apply);
			Server.On(30, 7, Chat);
			Server.On(30, 10, Leave);          // ProtoCs.FamilyOpType.Op_Go
			Server.On(30, 11, MemberOp);
			Server.On(30, 12, Notice);
			Server.On(30, 13, InfoText);
			Server.On(30, 14, Donate);
			Server.On(30, 15, War);
			Server.On(30, 16, WarSignUp);
			Server.On(30, 17, (conn, msg) => conn.Tip(30, 17, "奖金池由参战家族的报名费组成,今日奖金池" + warToday.Count * WarFee + "豆。"));
			Server.On(30, 18, Disband);
			Server.On(30, 19, Rename);
			Server.On(30, 20, (conn, msg) => conn.Tip(30, 20, "家族积分由家族成员在游戏中获得的积分累计而成。"));
			Server.On(30, 21, (conn, msg) => conn.Tip(30, 21, "族长或长老可为家族报名参加明天的家族战,报名费" + WarFee + "豆,由家族仓库扣除。"));
			Server.On(30, 22, Onlines);
			Server.On(30, 23, Welfare);        // ProtoCs.FamilyOpType.Op_GetFisrt
			Server.On(30, 24, AutoSignUp);
			Server.On(30, 25, Signature);
		}

		/// <summary>The family name of an id, "" when none (for profiles).</summary>
		public static string NameOf(int familyId)
		{
			Clan c;
			return clans.TryGetValue(familyId, out c) ? c.Name : "";
		}

		/// <summary>Adds game points to the player's family and to the member's contribution.</summary>
		public static void AddPoints(Account a, int points)
		{
			Clan c = Of(a);
			if (c == null)
				return;
			Get(c, a.Uid).Jifen += points;
			c.Jifen += points;
		}

		// ---- helpers ----

		static Clan Of(Account a)
		{
			Clan c;
			if (clans.TryGetValue(a.Role.familyId, out c) && Get(c, a.Uid) != null)
				return c;
			return null;
		}

		static Member Get(Clan c, long uid)
		{
			return c.Members.Find(m => m.Uid == uid);
		}

		static int Capacity(Clan c)
		{
			return 20 + c.Level * 10;
		}

		static Clan ByName(string name)
		{
			foreach (Clan c in clans.Values)
				if (c.Name == name)
					return c;
			return null;
		}

		static MFamilyObj MemberObj(Member m)
		{
			Account a = Social.Find(m.Uid);
			MFamilyObj o = new MFamilyObj();
			o.uid = m.Uid;
			o.name = a.Role.name;
			o.jifen = m.Jifen;
			o.allJF = m.Jifen;
			o.zhiwei = m.Zhiwei;
			o.head = a.Role.head;
			o.sex = a.Role.sex;
			return o;
		}

		/// <summary>Online members as uid*10+state: 0 in the lobby, 1 at a table.</summary>
		static List<long> OnlineList(Clan c)
		{
			List<long> list = new List<long>();
			foreach (Member m in c.Members) {
				if (State.Tables.ContainsKey(m.Uid))
					list.Add(m.Uid * 10 + 1);
				else if (State.Lobby.ContainsKey(m.Uid))
					list.Add(m.Uid * 10);
			}
			return list;
		}

		static MFamily Info(Clan c, bool member)
		{
			MFamily f = new MFamily();
			f.familyId = c.Id;
			f.familyName = c.Name;
			f.jifen = c.Jifen;
			f.level = c.Level;
			f.buildTime = c.BuildTime;
			f.gonggao = c.Gonggao;
			f.giveDou = GiveDou;
			f.dou = c.Dou;
			f.autoBM = c.AutoBM;
			f.qianming = c.Qianming;
			foreach (Member m in c.Members)
				f.familys.Add(MemberObj(m));
			if (member) {
				f.chats.AddRange(c.Chats);
				f.adds.AddRange(c.Adds);
				f.dongtais.AddRange(c.News);
			}
			return f;
		}

		static List<Clan> Ranked()
		{
			List<Clan> list = new List<Clan>(clans.Values);
			list.Sort((a, b) => a.Jifen != b.Jifen ? b.Jifen.CompareTo(a.Jifen) : a.Id.CompareTo(b.Id));
			return list;
		}

		/// <summary>The family ranking (FamilyTopPanel): uid = family id, familyName = signature, sex = members*1000+capacity.</summary>
		static MFamilyTopObj Top(Account viewer)
		{
			MFamilyTopObj t = new MFamilyTopObj();
			t.version = 1;
			List<Clan> list = Ranked();
			for (int i = 0; i < list.Count; i++) {
				Clan c = list[i];
				MTopObj o = new MTopObj();
				o.uid = c.Id;
				o.name = c.Name;
				o.index = i + 1;
				o.value = c.Jifen;
				o.familyName = c.Qianming;
				o.sex = c.Members.Count * 1000 + Capacity(c);
				if (i < ListCap)
					t.tops.Add(o);
				if (c.Id == viewer.Role.familyId)
					t.myTop = o;
			}
			return t;
		}

		static void Broadcast(Clan c, int group, int sub, IExtensible body, string tis = null)
		{
			foreach (Member m in c.Members)
				Social.Push(m.Uid, group, sub, body, tis);
		}

		/// <summary>Adds a news line (30_9) and pushes it to the online members.</summary>
		static void News(Clan c, string tell)
		{
			MFamilyDongTaiObj d = new MFamilyDongTaiObj();
			d.time = Social.Now();
			d.tell = tell;
			c.News.Add(d);
			if (c.News.Count > ListCap)
				c.News.RemoveAt(0);
			Broadcast(c, 30, 9, new Msg_30_9_ { dongtai = d });
		}

		/// <summary>Seconds until the welfare can be claimed again: 0 when not yet claimed this hour.</summary>
		static int FuLiLeft(Account a)
		{
			DateTime now = DateTime.Now;
			if (a.FuLiHour != now.Ticks / TimeSpan.TicksPerHour)
				return 0;
			return 3600 - now.Minute * 60 - now.Second;
		}

		static void SendSee(Conn conn, Account me, Clan c)
		{
			bool mine = me.Role.familyId == c.Id;
			Msg_30_3_ rep = new Msg_30_3_();
			rep.family = Info(c, mine);
			rep.top = Top(me);
			rep.onlines.AddRange(OnlineList(c));
			rep.fuLiLenTime = mine ? FuLiLeft(me) : 0;
			conn.Send(30, 3, rep);
		}

		/// <summary>Makes the account a member: its role (familyId) and the members' lists are refreshed.</summary>
		static void Join(Clan c, Account a, int zhiwei)
		{
			foreach (Clan other in clans.Values)
				other.Adds.RemoveAll(x => x.uid == a.Uid);
			Member m = new Member { Uid = a.Uid, Zhiwei = zhiwei };
			c.Members.Add(m);
			a.Role.familyId = c.Id;
			Social.PushRole(a);
			Broadcast(c, 30, 11, new Msg_30_11_ { role = MemberObj(m) });
		}

		/// <summary>Takes the member out: everyone online, the member included, gets 30_11 type 1 with its uid
		/// (the member's client then closes the family screen).</summary>
		static void Remove(Clan c, Member m)
		{
			Broadcast(c, 30, 11, new Msg_30_11_ { type = 1, uid = m.Uid });
			c.Members.Remove(m);
			Account a = Social.Find(m.Uid);
			a.Role.familyId = 0;
			Social.PushRole(a);
			if (c.Members.Count == 0)
				Delete(c);
		}

		static void Delete(Clan c)
		{
			clans.Remove(c.Id);
			if (warTomorrow.Remove(c.Id) | warToday.Remove(c.Id))
				warVersion++;
		}

		// ---- 30_1 find, 30_2 create, 30_3 view, 30_4 apply ----

		static void Find(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_30_1 req = Server.Body<Msg_30_1>(msg);
			Msg_30_1_ rep = new Msg_30_1_();
			rep.createNeedGold = CreateCost;
			rep.top = Top(me);
			Clan c = null;
			if (req.familyId == 0) {
				rep.type = 1;
				foreach (Clan x in Ranked()) {
					if (x.Id != me.Role.familyId && x.Members.Count < Capacity(x)) {
						c = x;
						break;
					}
				}
			} else if (!clans.TryGetValue(req.familyId, out c)) {
				conn.Tip(30, 1, "没有找到ID为" + req.familyId + "的家族");
				return;
			}
			if (c != null) {
				Member leader = c.Members.Find(m => m.Zhiwei == Leader);
				rep.familyId = c.Id;
				rep.familyName = c.Name;
				rep.level = c.Level;
				if (leader != null) {
					rep.builderUid = leader.Uid;
					rep.builderName = Social.Find(leader.Uid).Role.name;
				}
			}
			conn.Send(30, 1, rep);
		}

		static void Create(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			string name = (Server.Body<Msg_30_2>(msg).name ?? "").Trim();
			if (name.Length == 0) {
				conn.Tip(30, 2, "请您输入要创建帮派的名字");
				return;
			}
			if (Of(me) != null) {
				conn.Tip(30, 2, "您已经有家族了");
				return;
			}
			if (ByName(name) != null) {
				conn.Tip(30, 2, "家族名字【" + name + "】已经存在");
				return;
			}
			if (me.Role.gold < CreateCost) {
				conn.Tip(30, 2, "您的欢乐币不足,创建家族需要" + CreateCost + "欢乐币");
				return;
			}
			me.Role.gold -= CreateCost;
			Clan c = new Clan { Id = nextId++, Name = name, BuildTime = Social.Now() };
			clans[c.Id] = c;
			Join(c, me, Leader);
			News(c, "【" + me.Role.name + "】创建了家族");
			SendSee(conn, me, c);
		}

		static void See(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			int id = Server.Body<Msg_30_3>(msg).familyId;
			if (id == 0)
				id = me.Role.familyId;
			Clan c;
			if (!clans.TryGetValue(id, out c)) {
				conn.Tip(30, 3, "该家族不存在");
				return;
			}
			SendSee(conn, me, c);
		}

		static void Apply(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Clan c;
			if (Of(me) != null) {
				conn.Tip(30, 4, "您已经有家族了");
			} else if (!clans.TryGetValue(Server.Body<Msg_30_4>(msg).familyId, out c)) {
				conn.Tip(30, 4, "该家族不存在");
			} else if (c.Adds.Exists(x => x.uid == me.Uid)) {
				conn.Tip(30, 4, "您已经申请过了,请等待族长或长老审核");
			} else if (c.Members.Count >= Capacity(c)) {
				conn.Tip(30, 4, "该家族成员已满");
			} else {
				MFamilyAddObj add = new MFamilyAddObj { time = Social.Now(), uid = me.Uid, name = me.Role.name };
				c.Adds.Add(add);
				if (c.Adds.Count > AddCap)
					c.Adds.RemoveAt(0);
				foreach (Member m in c.Members)
					if (m.Zhiwei <= Elder)
						Social.Push(m.Uid, 30, 5, new Msg_30_5_ { add = add });
				conn.Tip(30, 4, "申请已发出,请等待族长或长老审核");
			}
		}

		// ---- 30_10 leave, 30_11 member operations, 30_18 disband ----

		static void Leave(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Clan c = Of(me);
			if (c == null) {
				conn.Tip(30, 10, "您还没有家族");
				return;
			}
			Member m = Get(c, me.Uid);
			if (m.Zhiwei == Leader && c.Members.Count > 1) {
				conn.Tip(30, 10, "族长不能退出家族,请先移交族长职位");
				return;
			}
			News(c, "【" + me.Role.name + "】退出了家族");
			Remove(c, m);
		}

		/// <summary>type 1 approve, 2 refuse an application; 3 kick, 4 promote to elder, 5 back to member, 6 hand over.</summary>
		static void MemberOp(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_30_11 req = Server.Body<Msg_30_11>(msg);
			Clan c = Of(me);
			if (c == null) {
				conn.Tip(30, 11, "您还没有家族");
				return;
			}
			Member my = Get(c, me.Uid);
			Account who = Social.Find(req.uid);
			if (my.Zhiwei > Elder || who == null || who == me) {
				conn.Tip(30, 11, "您没有权限进行此操作");
				return;
			}
			if (req.type == 1 || req.type == 2) {
				if (c.Adds.RemoveAll(x => x.uid == req.uid) == 0 || req.type == 2)
					return;
				if (who.Role.familyId != 0 && clans.ContainsKey(who.Role.familyId)) {
					conn.Tip(30, 11, "【" + who.Role.name + "】已经加入了其他家族");
				} else if (c.Members.Count >= Capacity(c)) {
					conn.Tip(30, 11, "家族成员已满");
				} else {
					Join(c, who, Plain);
					News(c, "【" + who.Role.name + "】加入了家族");
					Social.Push(who.Uid, 30, 11, null, "您已加入家族【" + c.Name + "】");
				}
				return;
			}
			Member m = Get(c, req.uid);
			if (m == null)
				return;
			switch (req.type) {
			case 3:
				if (my.Zhiwei >= m.Zhiwei) {
					conn.Tip(30, 11, "您没有权限进行此操作");
					return;
				}
				News(c, "【" + who.Role.name + "】被请出了家族");
				Remove(c, m);
				break;
			case 4:
			case 5:
				int to = req.type == 4 ? Elder : Plain;
				if (my.Zhiwei != Leader || m.Zhiwei == Leader || m.Zhiwei == to) {
					conn.Tip(30, 11, "您没有权限进行此操作");
					return;
				}
				m.Zhiwei = to;
				Broadcast(c, 30, 11, new Msg_30_11_ { role = MemberObj(m) });
				News(c, "【" + who.Role.name + "】成为了" + (to == Elder ? "长老" : "族员"));
				break;
			case 6:
				if (my.Zhiwei != Leader) {
					conn.Tip(30, 11, "您没有权限进行此操作");
					return;
				}
				if (me.Role.gold < HandOverCost) {
					conn.Tip(30, 11, "您的欢乐币不足,移交族长需要" + HandOverCost + "欢乐币");
					return;
				}
				me.Role.gold -= HandOverCost;
				Social.PushRole(me);
				m.Zhiwei = Leader;
				my.Zhiwei = Elder;
				Broadcast(c, 30, 11, new Msg_30_11_ { role = MemberObj(m) });
				Broadcast(c, 30, 11, new Msg_30_11_ { role = MemberObj(my) });
				News(c, "【" + me.Role.name + "】把族长移交给了【" + who.Role.name + "】");
				break;
			}
		}

		static void Disband(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Clan c = Of(me);
			if (c == null || Get(c, me.Uid).Zhiwei != Leader) {
				conn.Tip(30, 18, "只有族长才能解散家族");
				return;
			}
			foreach (Member m in c.Members) {
				Account a = Social.Find(m.Uid);
				a.Role.familyId = 0;
				Social.Push(m.Uid, 30, 11, new Msg_30_11_ { type = 1, uid = m.Uid }, "家族【" + c.Name + "】已解散");
				Social.PushRole(a);
			}
			c.Members.Clear();
			Delete(c);
		}

		// ---- 30_7 chat, 30_12 notice, 30_13 texts, 30_19 name, 30_25 signature, 30_22 onlines ----

		/// <summary>Family chat goes out as 20_16, which the client adds both to the family chat and to the
		/// world-chat family tab (30_7 would add it to the family chat only, and both would add it twice).</summary>
		static void Chat(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_30_7 req = Server.Body<Msg_30_7>(msg);
			Clan c = Of(me);
			if (c == null) {
				conn.Tip(30, 7, "您还没有家族");
				return;
			}
			long hb = 0;
			if (req.hongbao != 0) {
				hb = Lobby.CreateHongBao(me, req.hongbao);
				if (hb == 0)
					return;
			}
			MFamilyChatObj chat = new MFamilyChatObj { time = Social.Now(), uid = me.Uid, name = me.Role.name, tell = req.tell ?? "", hbuid = hb };
			c.Chats.Add(chat);
			if (c.Chats.Count > ListCap)
				c.Chats.RemoveAt(0);
			game.GFriend.Msg_20_7_ line = new game.GFriend.Msg_20_7_ { uid = me.Uid, name = me.Role.name, head = me.Role.head, tell = chat.tell, time = chat.time, hbuid = hb };
			Broadcast(c, 20, 16, new game.GFriend.Msg_20_16_ { msg = line });
		}

		/// <summary>The member's family when the member is the leader (or an elder when elders may), else a tip.</summary>
		static Clan Managed(Conn conn, int sub, int maxZhiwei)
		{
			Account me = conn.Account;
			if (me == null)
				return null;
			Clan c = Of(me);
			if (c == null || Get(c, me.Uid).Zhiwei > maxZhiwei) {
				conn.Tip(30, sub, "您没有权限进行此操作");
				return null;
			}
			return c;
		}

		static void Notice(Conn conn, CMsg msg)
		{
			Clan c = Managed(conn, 12, Elder);
			if (c == null)
				return;
			c.Gonggao = Server.Body<Msg_30_12>(msg).gonggao ?? "";
			Broadcast(c, 30, 12, new Msg_30_12_ { gongao = c.Gonggao });
		}

		/// <summary>type 0 level, 1 welfare, 2 points, 3 contribution, 4 star level.</summary>
		static void InfoText(Conn conn, CMsg msg)
		{
			string[] texts = {
				"家族等级越高,可容纳的成员越多:成员上限为20+等级×10。",
				"家族成员每个整点可领取一次福利,每次" + GiveDou + "欢乐豆。",
				"家族积分由家族成员在游戏中获得的积分累计而成,用于家族排名。",
				"贡献是成员在游戏中为家族获得的积分。",
				"星级由成员为家族获得的积分决定。",
			};
			int type = Server.Body<Msg_30_13>(msg).type;
			if (type >= 0 && type < texts.Length)
				conn.Tip(30, 13, texts[type]);
		}

		static void Rename(Conn conn, CMsg msg)
		{
			Clan c = Managed(conn, 19, Leader);
			if (c == null)
				return;
			string name = (Server.Body<Msg_30_19>(msg).name ?? "").Trim();
			if (name.Length == 0) {
				conn.Tip(30, 19, "请您输入新名字不能为空!");
			} else if (ByName(name) != null) {
				conn.Tip(30, 19, "家族名字【" + name + "】已经存在");
			} else {
				c.Name = name;
				Broadcast(c, 30, 19, new Msg_30_19_ { name = name });
				conn.Tip(30, 19, "修改成功!");
			}
		}

		static void Signature(Conn conn, CMsg msg)
		{
			Clan c = Managed(conn, 25, Leader);
			if (c == null)
				return;
			c.Qianming = Server.Body<Msg_30_25>(msg).qianming ?? "";
			conn.Tip(30, 25, "修改成功!");
		}

		static void Onlines(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Clan c = Of(me);
			if (c == null) {
				conn.Tip(30, 22, "您还没有家族");
				return;
			}
			Msg_30_22_ rep = new Msg_30_22_();
			rep.onlines.AddRange(OnlineList(c));
			conn.Send(30, 22, rep);
		}

		// ---- 30_14 donate, 30_23 welfare ----

		static void Donate(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			int num = Server.Body<Msg_30_14>(msg).num;
			Clan c = Of(me);
			if (c == null) {
				conn.Tip(30, 14, "您还没有家族");
			} else if (num <= 0) {
				conn.Tip(30, 14, "请您输入大于0的数字");
			} else if (me.Role.huanLeDou < num) {
				conn.Tip(30, 14, "您的欢乐豆不足");
			} else {
				me.Role.huanLeDou -= num;
				c.Dou += num;
				Social.PushRole(me);
				Broadcast(c, 30, 14, new Msg_30_14_ { num = c.Dou });
				News(c, "【" + me.Role.name + "】向家族仓库捐献了" + num + "豆");
				conn.Tip(30, 14, "捐献成功!");
			}
		}

		static void Welfare(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			if (Of(me) == null) {
				conn.Tip(30, 23, "您还没有家族");
				return;
			}
			string tip;
			if (FuLiLeft(me) > 0) {
				tip = "本时段的福利已经领取过了";
			} else {
				me.FuLiHour = DateTime.Now.Ticks / TimeSpan.TicksPerHour;
				me.Role.huanLeDou += GiveDou;
				tip = "领取成功,获得" + GiveDou + "欢乐豆";
			}
			conn.Send(30, 23, new Msg_30_23_ { fuLiLenTime = FuLiLeft(me), huanleDou = me.Role.huanLeDou }, tip);
		}

		// ---- family war: 30_15 data, 30_16 sign up, 30_24 auto sign-up ----

		/// <summary>At a new day tomorrow's families fight today; families with auto sign-up pay for the next day.</summary>
		static void RollWar()
		{
			if (warDay == DateTime.Today)
				return;
			warDay = DateTime.Today;
			warToday = warTomorrow.FindAll(id => clans.ContainsKey(id));
			warTomorrow = new List<int>();
			foreach (Clan c in Ranked()) {
				if (c.AutoBM == 1 && c.Dou >= WarFee) {
					c.Dou -= WarFee;
					warTomorrow.Add(c.Id);
				}
			}
			warVersion++;
		}

		static MFamilyZhanObj ZhanObj(Clan c)
		{
			return new MFamilyZhanObj { familyId = c.Id, familyName = c.Name, jifen = c.Jifen, qianming = c.Qianming };
		}

		static MFamilyZhan Zhan()
		{
			RollWar();
			MFamilyZhan z = new MFamilyZhan();
			z.baoMingDou = WarFee;
			z.version = warVersion;
			z.jiangjin = warToday.Count * WarFee;
			z.jiangjin2 = warTomorrow.Count * WarFee;
			foreach (Clan c in Ranked())
				if (warToday.Contains(c.Id))
					z.todays.Add(ZhanObj(c));
			foreach (int id in warTomorrow)
				z.tomrrows.Add(ZhanObj(clans[id]));
			return z;
		}

		static void War(Conn conn, CMsg msg)
		{
			if (conn.Account == null)
				return;
			conn.Send(30, 15, new Msg_30_15_ { zhan = Zhan() });
		}

		/// <summary>Pays the fee from the warehouse; the members get 30_16 with the warehouse beans left.</summary>
		static void WarSignUp(Conn conn, CMsg msg)
		{
			Clan c = Managed(conn, 16, Elder);
			if (c == null)
				return;
			RollWar();
			if (warTomorrow.Contains(c.Id)) {
				conn.Tip(30, 16, "您的家族已经报名了明天的家族战");
			} else if (c.Dou < WarFee) {
				conn.Tip(30, 16, "家族仓库的欢乐豆不足" + WarFee);
			} else {
				c.Dou -= WarFee;
				warTomorrow.Add(c.Id);
				warVersion++;
				Broadcast(c, 30, 16, new Msg_30_14_ { num = c.Dou });
				conn.Send(30, 15, new Msg_30_15_ { zhan = Zhan() }, "报名成功!");
			}
		}

		static void AutoSignUp(Conn conn, CMsg msg)
		{
			Clan c = Managed(conn, 24, Leader);
			if (c == null)
				return;
			c.AutoBM = Server.Body<Msg_30_24>(msg).auto == 1 ? 1 : 0;
		}
	}
}
