// Stand-in for the game's servers: accounts, login and the rest of the lobby (group 10).
// Prices of goods, skins and renames are in coins (欢乐币, MRoleObj.gold) as the client shows them
// (icon_gold); paid goods (type 3) and receipts are never granted.
using System;
using System.Collections.Generic;
using game;
using game.GMsg;
using game.GUser;
using ProtoBuf;

namespace GameServer
{
	/// <summary>The lobby part of an account.</summary>
	public partial class Account
	{
		/// <summary>Friend uids (the role's own list, MRoleObj.friends).</summary>
		public List<long> Friends { get { return Role.friends; } }
		/// <summary>Experience in total; the level follows from it (Lobby.Level).</summary>
		public int Exp;
		/// <summary>The uids of the roles of one player (at most 2), the same list object for each of them.</summary>
		public List<long> Roles;
		/// <summary>Mail and password of a 10_1 registration.</summary>
		public string Mail, Password;
		public int PlamId;
		public bool Invisible;
		public DateTime LastSeen = DateTime.Now;
		/// <summary>Day of the last login award and the run of days it counts (1..7).</summary>
		public DateTime AwardDate;
		public int AwardDays;
		/// <summary>Sign-in month (yyyyMM) and bit (day - 1) of each signed day.</summary>
		public int SignMonth, SignBits;
		public DateTime HuShenUntil;
		public long InvitedBy;
		public bool Rated;
		/// <summary>Games and wins counted at the start of the day, for the daily tasks; tasks paid today.</summary>
		public DateTime TaskDate;
		public int DayGames, DayWins;
		public readonly List<int> TasksPaid = new List<int>();
		/// <summary>Match record (10_60), newest last; the table may append to it.</summary>
		public readonly List<MJiLuObj> JiLu = new List<MJiLuObj>();
	}

	/// <summary>A private room number made by 10_77 type 5 (the table part may remove it when the room ends).</summary>
	public class PrivateRoom
	{
		public int Id;
		public long Owner;
		public int CreateTypes;
	}

	/// <summary>Group 10: login, profile, store, tasks, badges, sign-in, red envelopes, rankings and the way to a table.</summary>
	public static class Lobby
	{
		public const string Host = "127.0.0.1";
		public const int ClientVersion = 111;
		const int MaxRoles = 2;
		const int RenameCost = 500;
		const int TransferCost = 500;

		static readonly Random rnd = new Random();
		/// <summary>Private rooms by number.</summary>
		public static readonly Dictionary<int, PrivateRoom> Rooms = new Dictionary<int, PrivateRoom>();

		public static void Register()
		{
			Server.On(10, 1, RegisterMail);
			Server.On(10, 2, Login);
			Server.On(10, 4, SignIn);
			// The heartbeat is echoed: the client reconnects after 30 s without any frame (GSocket.Send).
			Server.On(10, 5, (conn, msg) => { if (conn.Account != null) conn.Account.LastSeen = DateTime.Now; conn.Send(10, 5, null); });
			Server.On(10, 9, InviteList);
			Server.On(10, 10, Settings);
			Server.On(10, 12, (conn, msg) => conn.Send(10, 46, new Msg_10_46_ { url = Platform.BaseUrl + "download" }));
			Server.On(10, 13, Titles);
			Server.On(10, 15, (conn, msg) => GetTell(conn, Server.Body<Msg_10_15>(msg).type));
			Server.On(10, 16, (conn, msg) => conn.Send(10, 16, new Msg_10_16_ { serverObj = Servers() }));
			Server.On(10, 17, ButtonOk);
			Server.On(10, 20, Store);
			Server.On(10, 21, Buy);
			Server.On(10, 22, MiaoSha);
			Server.On(10, 30, Top);
			Server.On(10, 31, Tasks);
			Server.On(10, 32, Tasks);
			Server.On(10, 34, TopAwardTell);
			Server.On(10, 35, GetHongBao);
			Server.On(10, 36, HongBaoMore);
			Server.On(10, 37, ChaiHongBao);
			Server.On(10, 40, ChangeHead);
			Server.On(10, 41, ChangeName);
			Server.On(10, 42, ChangeSex);
			Server.On(10, 43, BindPhone);
			Server.On(10, 44, (conn, msg) => conn.Send(10, 44, new Msg_10_44_ { newVersion = ClientVersion, url = Platform.BaseUrl + "download", vername = "1.11" }));
			Server.On(10, 46, (conn, msg) => conn.Tip(10, 46, "感谢您的反馈,我们会尽快处理!"));
			Server.On(10, 47, VipTell);
			Server.On(10, 48, (conn, msg) => { if (conn.Account != null) conn.Account.Role.sign = Server.Body<Msg_10_48>(msg).sign; });
			Server.On(10, 49, (conn, msg) => { if (conn.Account != null) conn.Account.Role.age = Server.Body<Msg_10_49>(msg).age; });
			Server.On(10, 53, XunZhangTips);
			Server.On(10, 55, MyXunZhang);
			Server.On(10, 56, Onlines);
			Server.On(10, 57, ManageFriends);
			Server.On(10, 58, DelXunZhang);
			Server.On(10, 59, ShowXunZhang);
			Server.On(10, 60, RoleJiLu);
			Server.On(10, 62, SetInviter);
			Server.On(10, 63, (conn, msg) => TwoButs(conn, AreaTell(Server.Body<Msg_10_63>(msg).gametype)));
			Server.On(10, 64, InviteCode);
			Server.On(10, 65, (conn, msg) => { if (conn.Account != null) conn.Account.Chats.Clear(); });
			Server.On(10, 67, (conn, msg) => { if (conn.Account != null) conn.Send(10, 67, RoleList(conn.Account)); });
			Server.On(10, 68, SwitchRole);
			Server.On(10, 69, DeleteRole);
			Server.On(10, 70, Jokes);
			Server.On(10, 71, LikeJoke);
			Server.On(10, 72, SubmitJoke);
			Server.On(10, 73, Rate);
			Server.On(10, 75, (conn, msg) => conn.Send(10, 75, new Msg_10_75_ { tell = EventsText }));
			Server.On(10, 76, UidServer);
			Server.On(10, 77, GoTable);
			Server.On(10, 78, (conn, msg) => TwoButs(conn, "签手星级:两人一起打牌获胜可点亮星星,满5星后签手关系升级,签手积分翻倍!"));
			Server.On(10, 80, (conn, msg) => conn.Tip(10, 80, "支付未完成,本次购买没有到账"));
			Server.On(10, 82, (conn, msg) => OpenCreateRoom(conn));
			Server.On(10, 85, QianShou);
			Server.On(10, 86, PiFu);
			Server.On(10, 87, (conn, msg) => { if (conn.Account != null) conn.Send(10, 87, PiFuList(conn.Account)); });
			Server.On(10, 88, TransferPhone);
			Server.On(10, 89, TopJiLu);
			Server.On(10, 90, (conn, msg) => { if (conn.Account != null) conn.Send(10, 90, MenuTips(conn.Account)); });
			Server.On(10, 91, (conn, msg) => conn.Send(10, 91, new Msg_10_91_()));
		}

		// ================= shared helpers =================

		static Account Find(long uid)
		{
			Account a;
			return State.Accounts.TryGetValue(uid, out a) ? a : null;
		}

		/// <summary>Sends to the account's lobby connection when it is online.</summary>
		public static void Push(long uid, int group, int sub, IExtensible body, string tis = null)
		{
			Conn c;
			if (State.Lobby.TryGetValue(uid, out c))
				c.Send(group, sub, body, tis);
		}

		/// <summary>The level reached with the account's experience: level L needs 100*L more to go up.</summary>
		public static int Level(Account a)
		{
			int level = 1, rest = a.Exp;
			while (rest >= 100 * level) {
				rest -= 100 * level;
				level++;
			}
			return level;
		}

		static int ExpInLevel(Account a)
		{
			int level = 1, rest = a.Exp;
			while (rest >= 100 * level) {
				rest -= 100 * level;
				level++;
			}
			return rest;
		}

		/// <summary>The 10_11 balance update (beans, coins, double rounds, horns, level, exp, make-up cards).</summary>
		public static Msg_10_11_ Dou(Account a)
		{
			MRoleObj r = a.Role;
			int level = Level(a);
			return new Msg_10_11_ {
				huanLeDou = r.huanLeDou, gold = r.gold, lenDoubleNum = r.doubleNum, labaNum = r.labaNum,
				expJindu = ExpInLevel(a), expMax = 100 * level, level = level, buQianNum = r.buQianKaNum
			};
		}

		/// <summary>Pushes 10_11 to the account when online.</summary>
		public static void PushDou(Account a)
		{
			Push(a.Uid, 10, 11, Dou(a));
		}

		/// <summary>Refreshes the fields that run on a clock (charm seconds left, VIP level).</summary>
		static MRoleObj Fresh(Account a)
		{
			int left = (int)(a.HuShenUntil - DateTime.Now).TotalSeconds;
			a.Role.hushenTime = left > 0 ? left : 0;
			if (a.Role.vipLenTime > 0 && a.Role.vipLev == 0)
				a.Role.vipLev = 1;
			return a.Role;
		}

		/// <summary>The role alone (10_2 with no servers): the client replaces roleObj and stays where it is.</summary>
		static void PushRole(Account a)
		{
			Push(a.Uid, 10, 2, new Msg_10_2_ { role = Fresh(a) });
		}

		/// <summary>A two-button prompt with one OK that only closes (10_17 type 0).</summary>
		static void TwoButs(Conn conn, string tell)
		{
			conn.Send(10, 17, new Msg_10_17_ { type = 0, tell = tell });
		}

		static int VipLevel(Account a)
		{
			return a.Role.vipLenTime > 0 ? Math.Max(1, a.Role.vipLev) : 0;
		}

		static string FamilyName(Account a)
		{
			return a.Role.familyId == 0 ? "" : (Families.NameOf(a.Role.familyId) ?? "");
		}

		/// <summary>True when the account has the coins; otherwise the client's "not enough coins" guide (10_45 type 3).</summary>
		static bool Pay(Conn conn, Account a, int gold)
		{
			if (a.Role.gold >= gold)
				return true;
			conn.Send(10, 45, new Msg_10_45_ { type = 3 });
			return false;
		}

		// ================= accounts and login =================

		/// <summary>A new guest: 20000 beans, level 1, no items, no VIP, skin 1.</summary>
		public static Account NewGuest()
		{
			Account a = State.NewAccount();
			MRoleObj r = a.Role;
			r.name = "Guest" + a.Uid;
			r.sex = 1;
			r.head = 1;
			r.huanLeDou = 20000;
			r.buildTime = Social.Now();
			r.beforQu = 1;
			r.curPiFu = 1;
			r.pifuList.Add(1);
			a.Roles = new List<long> { a.Uid };
			return a;
		}

		/// <summary>Makes the connection the account's lobby link; another link of the same uid is kicked (10_3) unless this is its re-login.</summary>
		static void Attach(Conn conn, Account a, bool kick)
		{
			if (conn.Account != null && conn.Account != a) {
				Conn mine;
				if (State.Lobby.TryGetValue(conn.Account.Uid, out mine) && mine == conn)
					State.Lobby.Remove(conn.Account.Uid);
			}
			Conn old;
			if (State.Lobby.TryGetValue(a.Uid, out old) && old != conn) {
				if (kick)
					old.Send(10, 3, new Msg_10_3_ { tell = "您的帐号已在其它地方登录,您被迫下线。如非本人操作,请尽快修改密码!" });
				old.Account = null;
			}
			State.Lobby[a.Uid] = conn;
			conn.Account = a;
			a.LastSeen = DateTime.Now;
			a.Role.online = 1;
		}

		static readonly string[] areaNames = { "菜鸟场", "中级场", "高级场", "大师场" };

		/// <summary>The areas of the lobby server (id = game type 1..4, and 7 the match field).</summary>
		static MServerObj Servers()
		{
			MServerObj s = new MServerObj { id = 1, url = Host, img = 1 };
			int[] di = { 100, 500, 2000, 5000 };
			int[] min = { 1000, 10000, 50000, 200000 };
			for (int i = 0; i < 4; i++) {
				MChangObj c = new MChangObj { id = i + 1, tell = areaNames[i], diDou = di[i], diJiFen = i + 1, limitMinDou = min[i], bQiangG = i >= 1 ? 1 : 0, bJiaBei = i >= 2 ? 1 : 0 };
				int online = 0;
				foreach (Conn conn in State.Lobby.Values)
					if (conn.Account != null && conn.Account.Role.beforQu == c.id)
						online++;
				c.online = online == 0 ? -2 : online;
				s.changs.Add(c);
			}
			s.changs.Add(new MChangObj { id = 7, tell = "比赛场", diDou = 100, diJiFen = 1, online = -1 });
			return s;
		}

		static int MinDou(int area)
		{
			int[] min = { 1000, 10000, 50000, 200000 };
			return min[Math.Max(1, Math.Min(4, area)) - 1];
		}

		/// <summary>The server's players that fill the recommended friends (uids 9000001.., robots to the client).</summary>
		static readonly string[] seeded = { "小明", "欢乐小妹", "牌神", "逍遥子" };

		static MFriendObj Seeded(int i)
		{
			return new MFriendObj { uid = 9000001 + i, name = seeded[i], level = 3 + i, sex = i % 2 == 0 ? 1 : 0, head = i + 1 };
		}

		/// <summary>The profile (20_1 type 1) of a seeded player, else null.</summary>
		public static MSeeOtherObj SeededProfile(long uid)
		{
			long i = uid - 9000001;
			if (i < 0 || i >= seeded.Length)
				return null;
			MFriendObj f = Seeded((int)i);
			return new MSeeOtherObj { uid = f.uid, name = f.name, sex = f.sex, head = f.head, level = f.level, online = 1, sign = "" };
		}

		/// <summary>Friends as the client lists them: 4 recommended players first, then the account's friends.</summary>
		static List<MFriendObj> FriendList(Account a)
		{
			List<MFriendObj> list = new List<MFriendObj>();
			foreach (Conn c in State.Lobby.Values) {
				Account o = c.Account;
				if (list.Count < 4 && o != null && o != a && !a.Friends.Contains(o.Uid) && !o.Invisible) {
					MFriendObj f = Social.FriendObj(o);
					f.gxstate = 0;
					list.Add(f);
				}
			}
			for (int i = 0; list.Count < 4; i++)
				list.Add(Seeded(i));
			foreach (long uid in a.Friends) {
				Account f = Find(uid);
				if (f != null)
					list.Add(Social.FriendObj(f));
			}
			return list;
		}

		static Msg_10_2_ LoginReply(Account a, bool full)
		{
			Msg_10_2_ rep = new Msg_10_2_ { role = Fresh(a) };
			rep.friends.AddRange(FriendList(a));
			if (!full)
				return rep;
			int level = Level(a);
			rep.serverObj = Servers();
			rep.curVersion = ClientVersion;
			rep.shareUrl = Host;
			rep.expNeed = 100 * level;
			rep.expJinDu = ExpInLevel(a);
			rep.roleLevel = level;
			rep.huodongNum = 1;
			rep.bXiaoHuaTips = jokes.Count;
			rep.noSeeChatNum = a.Chats.Count;
			rep.reconnId = Table.RoomOf(a.Uid);
			return rep;
		}

		/// <summary>10_2: re-login (isReconn with the login random), phone login with the platform token, saved uid, or a new guest.</summary>
		static void Login(Conn conn, CMsg msg)
		{
			Msg_10_2 req = Server.Body<Msg_10_2>(msg);
			Account a;
			if (req.isReconn == 1) {
				a = Find(req.uid);
				if (a == null || req.rand == 0 || a.Role.loginRandom != req.rand) {
					// A stale re-login (logged in elsewhere since, or a restarted server) is a forced quit: the client stops reconnecting.
					conn.Send(10, 51, new Msg_10_51_ { tips = "登录已失效,请您重新登录!" });
					return;
				}
				Attach(conn, a, false);
				a.Invisible = req.bYinShen == 1;
				conn.Send(10, 2, LoginReply(a, false));
				return;
			}
			if (req.phone != 0) {
				a = Platform.Login(req.phone, req.rand);
				if (a == null) {
					conn.Tip(10, 2, "帐号验证失败,请您重新登录!");
					return;
				}
			} else {
				a = req.uid != 0 ? Find(req.uid) : null;
				if (a == null)
					a = NewGuest();
			}
			a.PlamId = req.plamId;
			a.Invisible = req.bYinShen == 1;
			FullLogin(conn, a);
		}

		/// <summary>Answers a login with the menu badges, the whole role and the areas, then pushes the day's award, the sign-in calendar, the particle colour and the online counts.</summary>
		static void FullLogin(Conn conn, Account a)
		{
			Attach(conn, a, true);
			a.Role.loginRandom = rnd.Next(1, int.MaxValue);
			a.Role.loginTime = Social.Now();
			NewDay(a);
			bool award = a.AwardDate != DateTime.Today;
			// The badges (10_90 type 0) come first: the client shows them when MainScene starts.
			conn.Send(10, 90, MenuTips(a));
			conn.Send(10, 2, LoginReply(a, true));
			if (award) {
				// The client adds the award to its own balance when the player takes it, so no 10_11 follows.
				a.AwardDays = a.AwardDate == DateTime.Today.AddDays(-1) ? a.AwardDays % 7 + 1 : 1;
				a.AwardDate = DateTime.Today;
				Msg_10_7_ aw = new Msg_10_7_ { has = a.AwardDays };
				for (int day = 1; day <= 7; day++)
					aw.list.Add(1000 * day);
				a.Role.huanLeDou += aw.list[a.AwardDays - 1];
				a.Role.loginDay = a.AwardDays;
				conn.Send(10, 7, aw);
			}
			if ((SignBitsNow(a) & (1 << (DateTime.Today.Day - 1))) == 0)
				conn.Send(10, 4, SignData(a));
			conn.Send(10, 14, new Msg_10_14_ { particleColor = ParticleColor });
			// Everyone in the lobby gets the areas' new online counts.
			Msg_10_52_ onlines = new Msg_10_52_();
			foreach (MChangObj c in Servers().changs)
				onlines.onlines.Add(c.online);
			foreach (Conn other in State.Lobby.Values)
				other.Send(10, 52, onlines);
		}

		/// <summary>The colour (RRRGGGBBB) of the lobby's particle effect (10_14).</summary>
		const long ParticleColor = 255215000;

		/// <summary>Games played (totalNum, or wins + losses when the table keeps only those).</summary>
		static int Games(Account a)
		{
			return Math.Max(a.Role.totalNum, a.Role.winNum + a.Role.falseNum);
		}

		static void NewDay(Account a)
		{
			if (a.TaskDate == DateTime.Today)
				return;
			a.TaskDate = DateTime.Today;
			a.DayGames = Games(a);
			a.DayWins = a.Role.winNum;
			a.TasksPaid.Clear();
		}

		/// <summary>10_1: registration with mail, password, name and sex; a known mail with its password logs in.</summary>
		static void RegisterMail(Conn conn, CMsg msg)
		{
			Msg_10_1 req = Server.Body<Msg_10_1>(msg);
			string mail = (req.mail ?? "").Trim();
			if (mail.Length == 0 || string.IsNullOrEmpty(req.pw)) {
				conn.Tip(10, 1, "请您输入帐号和密码!");
				return;
			}
			foreach (Account o in State.Accounts.Values) {
				if (o.Mail == mail) {
					if (o.Password != req.pw) {
						conn.Tip(10, 1, "该帐号已经被注册了!");
						return;
					}
					FullLogin(conn, o);
					return;
				}
			}
			string name = (req.name ?? "").Trim();
			if (name.Length > 0 && NameTaken(name, null)) {
				conn.Tip(10, 1, "该昵称已经被使用了!");
				return;
			}
			Account a = NewGuest();
			a.Mail = mail;
			a.Password = req.pw;
			if (name.Length > 0)
				a.Role.name = name;
			a.Role.sex = req.sex;
			a.PlamId = req.plamId;
			FullLogin(conn, a);
		}

		static bool NameTaken(string name, Account except)
		{
			foreach (Account o in State.Accounts.Values)
				if (o != except && o.Role.name == name)
					return true;
			return false;
		}

		// ================= menu badges, sign-in, settings =================

		static Msg_10_90_ MenuTips(Account a)
		{
			return new Msg_10_90_ { type = 0, gameMoreTipsNum = 2, xhTipsNum = jokes.Count, hdTipsNum = 1, quTipsNum = 0 };
		}

		static int SignBitsNow(Account a)
		{
			int month = DateTime.Today.Year * 100 + DateTime.Today.Month;
			if (a.SignMonth != month) {
				a.SignMonth = month;
				a.SignBits = 0;
			}
			return a.SignBits;
		}

		static Msg_10_4_ SignData(Account a)
		{
			return new Msg_10_4_ { date = DateTime.Today.ToString("yyyy-MM"), curday = DateTime.Today.Day, allhas = SignBitsNow(a), showNewGame = 0 };
		}

		/// <summary>10_4 type 0 signs today (500 beans), type 2 signs the latest missed day with a make-up card.</summary>
		static void SignIn(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			int type = Server.Body<Msg_10_4>(msg).type;
			int bits = SignBitsNow(a);
			int day = DateTime.Today.Day;
			string tip;
			if (type == 2) {
				int miss = day - 1;
				while (miss >= 1 && (bits & (1 << (miss - 1))) != 0)
					miss--;
				if (miss < 1) {
					tip = "本月没有需要补签的日子";
				} else if (a.Role.buQianKaNum <= 0) {
					tip = "您没有补签卡了";
				} else {
					a.Role.buQianKaNum--;
					a.SignBits |= 1 << (miss - 1);
					a.Role.huanLeDou += 500;
					tip = "补签" + miss + "日成功,获得500欢乐豆";
				}
			} else if ((bits & (1 << (day - 1))) != 0) {
				tip = "您今天已经签到过了";
			} else {
				a.SignBits |= 1 << (day - 1);
				a.Role.huanLeDou += 500;
				tip = "签到成功,获得500欢乐豆";
			}
			conn.Send(10, 4, SignData(a), tip);
			conn.Send(10, 11, Dou(a));
		}

		/// <summary>10_10: type 0 world chat (1 = off), 1 invisible, 2 location.</summary>
		static void Settings(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_10 req = Server.Body<Msg_10_10>(msg);
			if (req.type == 0)
				a.Role.setWorldChat = req.setWorldChat;
			else if (req.type == 1)
				a.Invisible = req.setWorldChat == 1;
			else if (req.type == 2)
				a.Role.bAddress = req.setWorldChat == 1;
		}

		// ================= texts =================

		const string EventsText = "【活动】每日登录领取欢乐豆,连续登录7天奖励翻倍!\n【签到】每日签到送500欢乐豆,漏签可用补签卡补签。\n【绑定】绑定手机送10000欢乐豆和88欢乐币。";

		static string AreaTell(int gameType)
		{
			switch (gameType) {
			case 1: return "菜鸟场:底注100欢乐豆,1000欢乐豆即可进入,适合新手练习。";
			case 2: return "中级场:底注500欢乐豆,需10000欢乐豆,可抢关。";
			case 3: return "高级场:底注2000欢乐豆,需50000欢乐豆,可抢关、加倍。";
			case 4: return "大师场:底注5000欢乐豆,需200000欢乐豆,高手云集。";
			case 5: return "私人房间:创建房间后把房间号告诉好友即可一起游戏。";
			case 6: return "家族战场:和家族成员一起为家族赢取积分。";
			default: return "跑得快:每人16张牌,先出完手中牌的玩家获胜。";
			}
		}

		/// <summary>10_15: a store prompt (reply 10_15, UIGoStore) where the text is about something to buy, otherwise a prompt (10_17);
		/// also the answer to a use of room cards or horns the player does not have.</summary>
		public static void GetTell(Conn conn, int type)
		{
			Account a = conn.Account;
			MRoleObj r = a != null ? a.Role : new MRoleObj();
			switch (type) {
			case 1:
			case 20:
				conn.Send(10, 15, new Msg_10_15_ { type = 2, goodId = 1203, tips = "您还有" + r.labaNum + "个喇叭,喇叭可以在世界频道发言,是否去商城购买?" });
				return;
			case 3:
				conn.Send(10, 15, new Msg_10_15_ { type = 2, goodId = 1202, tips = "双倍卡:使用期间输赢翻倍,您还剩" + r.doubleNum + "局,是否去商城购买?" });
				return;
			case 11:
				conn.Send(10, 15, new Msg_10_15_ { type = 5, goodId = 1502, tips = "补签卡:可补签本月漏签的一天,您有" + r.buQianKaNum + "张,是否去商城购买?" });
				return;
			case 14:
				conn.Send(10, 15, new Msg_10_15_ { type = 5, goodId = 1501, tips = "记牌器:打牌时显示剩余的牌,您还可以使用" + r.jipaiNum + "局,是否去商城购买?" });
				return;
			case 16:
				conn.Send(10, 15, new Msg_10_15_ { type = 5, goodId = 1508, tips = "护身符:有效期内输牌不扣欢乐豆,是否去商城购买?" });
				return;
			case 18:
				conn.Send(10, 15, new Msg_10_15_ { type = 5, goodId = 1503, tips = "房卡:创建私人房间使用,您有" + r.fangKaNum + "张,是否去商城购买?" });
				return;
			}
			string tell;
			switch (type) {
			case 2: tell = "好友上限为30人,VIP会员每级增加20人。"; break;
			case 4: tell = "其他玩家在您的资料界面给您点赞即可获得赞,赞越多人气越高。"; break;
			case 5: tell = a == null ? "打牌获得经验可以升级。" : "您当前等级Lv." + Level(a) + ",经验" + ExpInLevel(a) + "/" + 100 * Level(a) + ",每打一局都能获得经验。"; break;
			case 6: tell = "欢乐券:参加活动获得,可以在活动中兑换奖品。您有" + r.huanlejuan + "张。"; break;
			case 7: tell = "双倍:使用双倍卡的对局,输赢翻倍。"; break;
			case 9: tell = "负场:可以用负场清洗卡清洗50个负场。"; break;
			case 10: tell = "当前版本1.11,已是最新版本。"; break;
			case 15: tell = "护身:使用护身符的对局,输牌不扣欢乐豆。"; break;
			case 17: tell = AreaTell(5) + "房间号为4位数字。"; break;
			case 19: tell = "美女主播每晚8点在线陪您打牌,敬请期待!"; break;
			case 21: tell = "满级:等级达到上限后,经验将转换为积分。"; break;
			default: tell = "敬请期待!"; break;
			}
			TwoButs(conn, tell);
		}

		/// <summary>10_17: OK of a prompt that carries an id; ids from 10_53 wear a badge.</summary>
		static void ButtonOk(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			long id = Server.Body<Msg_10_17>(msg).id;
			if (id > XunZhangPrompt && id < XunZhangPrompt + 100) {
				WearXunZhang(conn, a, (int)(id - XunZhangPrompt));
				return;
			}
			conn.Tip(10, 17, "操作成功");
		}

		static void Titles(Conn conn, CMsg msg)
		{
			Account a = Find(Server.Body<Msg_10_13>(msg).uid) ?? conn.Account;
			string tell = "积分称号:0 新手,1000 熟手,5000 高手,20000 大师,100000 宗师。";
			if (a != null)
				tell = "【" + a.Role.name + "】积分" + a.Role.jiFen + ",称号【" + TitleOf(a.Role.jiFen) + "】。\n" + tell;
			TwoButs(conn, tell);
		}

		static string TitleOf(int jifen)
		{
			if (jifen >= 100000) return "宗师";
			if (jifen >= 20000) return "大师";
			if (jifen >= 5000) return "高手";
			if (jifen >= 1000) return "熟手";
			return "新手";
		}

		/// <summary>10_47: the VIP guide (10_45 type 2, its button opens the VIP goods).</summary>
		static void VipTell(Conn conn, CMsg msg)
		{
			Account a = Find(Server.Body<Msg_10_47>(msg).uid) ?? conn.Account;
			string tell = "VIP特权:好友上限+20、每日登录额外奖励、专属头像框。";
			if (a != null && a.Role.vipLenTime > 0)
				tell = "【" + a.Role.name + "】是VIP" + VipLevel(a) + "会员,剩余" + a.Role.vipLenTime + "天。" + tell;
			conn.Send(10, 45, new Msg_10_45_ { type = 2, tell = tell });
		}

		static void TopAwardTell(Conn conn, CMsg msg)
		{
			int type = Server.Body<Msg_10_34>(msg).type;
			string[] tells = {
				"日榜奖励:每天24点按当日积分发放,第1名" + DayGives[0] + "欢乐豆,前50名都有奖励。",
				"周榜奖励:每周日24点按本周积分发放,第1名" + WeekGives[0] + "欢乐豆,前50名都有奖励。",
				"土豪榜:按欢乐豆数量排名。",
				"人气榜:按获得的赞排名,每月末评出人气王。",
				"总积分榜:按总积分排名。"
			};
			TwoButs(conn, type >= 0 && type < tells.Length ? tells[type] : tells[0]);
		}

		// ================= store =================

		static readonly List<MGoodObj> goods = new List<MGoodObj> {
			new MGoodObj { id = 1001, type = 0, name = "1万欢乐豆", price = 10, num = 10000, img = "icon_dou1", info = "可以获得10000欢乐豆。" },
			new MGoodObj { id = 1002, type = 0, name = "5万欢乐豆", price = 48, num = 50000, mtype = 1, img = "icon_dou2", info = "可以获得50000欢乐豆。" },
			new MGoodObj { id = 1003, type = 0, name = "12万欢乐豆", price = 100, num = 120000, mtype = 2, img = "icon_dou3", info = "可以获得120000欢乐豆。" },
			new MGoodObj { id = 1101, type = 1, name = "VIP会员7天", price = 30, num = 7, img = "icon_vip1", info = "成为VIP会员7天,享受VIP特权。" },
			new MGoodObj { id = 1102, type = 1, name = "VIP会员30天", price = 100, num = 30, mtype = 1, img = "icon_vip1", info = "成为VIP会员30天,享受VIP特权。" },
			new MGoodObj { id = 1201, type = 2, name = "负场清洗卡", price = 50, num = 50, img = "good_qingxi", info = "清洗50个负场。" },
			new MGoodObj { id = 1202, type = 2, name = "双倍卡(10局)", price = 20, num = 10, img = "good_double", info = "10局内输赢翻倍。" },
			new MGoodObj { id = 1203, type = 2, name = "喇叭(10个)", price = 10, num = 10, img = "good_laba", info = "在世界频道发言使用。" },
			new MGoodObj { id = 1501, type = 5, name = "记牌器(10局)", price = 20, num = 10, img = "good_jipai", info = "10局内显示剩余的牌。" },
			// free, so a new guest (0 coins) can buy one
			new MGoodObj { id = 1502, type = 5, name = "补签卡", price = 0, num = 1, img = "good_buqian", info = "补签本月漏签的一天。" },
			new MGoodObj { id = 1503, type = 5, name = "房卡(5张)", price = 20, num = 5, img = "good_fangka", info = "创建私人房间使用。" },
			new MGoodObj { id = 1508, type = 5, name = "护身符(24小时)", price = 30, num = 24, img = "good_hushen", info = "24小时内输牌不扣欢乐豆。" },
			new MGoodObj { id = 1301, type = 3, name = "60欢乐币", price = 600, num = 60, img = "icon_gold1", info = "充值6元获得60欢乐币。" },
			new MGoodObj { id = 1302, type = 3, name = "300欢乐币", price = 3000, num = 300, mtype = 1, img = "icon_gold2", info = "充值30元获得300欢乐币。" },
			new MGoodObj { id = 1303, type = 3, name = "1280欢乐币", price = 9800, num = 1280, mtype = 2, zhekou = 8, img = "icon_gold3", info = "充值98元获得1280欢乐币。" },
		};

		const int MiaoShaPrice = 10, MiaoShaDou = 50000, MiaoShaEvery = 3600;
		static DateTime miaoShaAt = DateTime.MinValue;

		static MMiaoShaObj MiaoShaObj()
		{
			int left = (int)(miaoShaAt - DateTime.Now).TotalSeconds;
			return new MMiaoShaObj { lenTime = left > 0 ? left : 0, tell = "秒杀:" + MiaoShaPrice + "欢乐币抢" + MiaoShaDou + "欢乐豆,每小时一次,先到先得!", goodImg = "icon_dou3" };
		}

		/// <summary>
		/// 10_20: the goods the first time (no body), the flash sale alone afterwards (type 1, an empty
		/// goods list). The client keeps the sale only from a reply without goods, so the first time
		/// the sale follows as 10_22.
		/// </summary>
		static void Store(Conn conn, CMsg msg)
		{
			Msg_10_20_ rep = new Msg_10_20_ { miaosha = MiaoShaObj() };
			bool first = Server.Body<Msg_10_20>(msg).type != 1;
			if (first) {
				rep.goods.AddRange(goods);
				rep.androidMyPay = 0;
			}
			conn.Send(10, 20, rep);
			if (first)
				conn.Send(10, 22, new Msg_10_22_ { miaosha = MiaoShaObj() });
		}

		/// <summary>10_21: buys a good with coins and grants its effect; paid goods (type 3) are never granted here.</summary>
		static void Buy(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			int id = Server.Body<Msg_10_21>(msg).goodId;
			MGoodObj g = goods.Find(x => x.id == id);
			if (g == null) {
				conn.Tip(10, 21, "该商品已下架");
				return;
			}
			if (g.type == 3) {
				conn.Tip(10, 21, "支付未完成,本次购买没有到账");
				return;
			}
			int price = g.zhekou != 0 ? g.price * g.zhekou / 10 : g.price;
			if (!Pay(conn, a, price))
				return;
			MRoleObj r = a.Role;
			r.gold -= price;
			switch (id) {
			case 1101:
			case 1102:
				r.vipLenTime += g.num;
				r.vipLev = Math.Max(1, r.vipLev);
				break;
			case 1201: r.falseNum = Math.Max(0, r.falseNum - g.num); break;
			case 1202: r.doubleNum += g.num; break;
			case 1203: r.labaNum += g.num; break;
			case 1501: r.jipaiNum += g.num; break;
			case 1502: r.buQianKaNum += g.num; break;
			case 1503: r.fangKaNum += g.num; break;
			case 1508:
				a.HuShenUntil = (a.HuShenUntil > DateTime.Now ? a.HuShenUntil : DateTime.Now).AddHours(g.num);
				break;
			default: r.huanLeDou += g.num; break;
			}
			PushRole(a);
			conn.Send(10, 11, Dou(a), "购买【" + g.name + "】成功!");
		}

		/// <summary>10_22: the flash sale, once an hour for whoever comes first.</summary>
		static void MiaoSha(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			if (miaoShaAt > DateTime.Now) {
				conn.Send(10, 22, new Msg_10_22_ { miaosha = MiaoShaObj() }, "本轮秒杀已结束,请等待下一轮");
				return;
			}
			if (!Pay(conn, a, MiaoShaPrice))
				return;
			a.Role.gold -= MiaoShaPrice;
			a.Role.huanLeDou += MiaoShaDou;
			miaoShaAt = DateTime.Now.AddSeconds(MiaoShaEvery);
			conn.Send(10, 22, new Msg_10_22_ { miaosha = MiaoShaObj() }, "秒杀成功,获得" + MiaoShaDou + "欢乐豆!");
			conn.Send(10, 11, Dou(a));
		}

		// ================= skins =================

		static readonly string[] pifuNames = { "经典绿", "典雅蓝", "尊贵红" };
		static readonly int[] pifuPrices = { 0, 100, 300 };

		static Msg_10_87_ PiFuList(Account a)
		{
			Msg_10_87_ rep = new Msg_10_87_();
			for (int i = 0; i < pifuNames.Length; i++) {
				int image = i + 1;
				rep.pifuList.Add(new MPiFuObj { image = image, name = pifuNames[i], gold = pifuPrices[i], bHas = a.Role.pifuList.Contains(image) ? 1 : 0, tips = image == a.Role.curPiFu ? "使用中" : "" });
			}
			return rep;
		}

		/// <summary>10_86: type 1 buys a skin with coins, type 0 uses an owned one; both answer the list (10_87).</summary>
		static void PiFu(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_86 req = Server.Body<Msg_10_86>(msg);
			if (req.pifu < 1 || req.pifu > pifuNames.Length) {
				conn.Tip(10, 86, "该皮肤不存在");
				return;
			}
			bool has = a.Role.pifuList.Contains(req.pifu);
			if (req.type == 0) {
				if (!has) {
					conn.Tip(10, 86, "您还没有这个皮肤");
					return;
				}
				a.Role.curPiFu = req.pifu;
				conn.Send(10, 87, PiFuList(a));
				return;
			}
			if (has) {
				conn.Tip(10, 86, "您已经拥有这个皮肤了");
				return;
			}
			int price = pifuPrices[req.pifu - 1];
			if (!Pay(conn, a, price))
				return;
			a.Role.gold -= price;
			a.Role.pifuList.Add(req.pifu);
			conn.Send(10, 87, PiFuList(a), "购买皮肤【" + pifuNames[req.pifu - 1] + "】成功!");
			conn.Send(10, 11, Dou(a));
		}

		// ================= profile =================

		static void ChangeHead(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			int head = Server.Body<Msg_10_40>(msg).head;
			a.Role.head = head;
			conn.Send(10, 40, new Msg_10_40_ { state = 1, head = head });
		}

		/// <summary>10_41: the first rename is free, later ones cost 500 coins; names are unique, 1..8 characters.</summary>
		static void ChangeName(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			string name = (Server.Body<Msg_10_41>(msg).name ?? "").Trim();
			if (name.Length == 0 || name.Length > 8) {
				conn.Send(10, 41, new Msg_10_41_ { state = 0, name = name }, "昵称长度为1-8个字");
				return;
			}
			if (NameTaken(name, a)) {
				conn.Send(10, 41, new Msg_10_41_ { state = 0, name = name }, "该昵称已经被使用了");
				return;
			}
			int cost = a.Role.changeNameNum > 0 ? RenameCost : 0;
			if (!Pay(conn, a, cost))
				return;
			a.Role.gold -= cost;
			a.Role.name = name;
			a.Role.changeNameNum++;
			conn.Send(10, 41, new Msg_10_41_ { state = 1, name = name });
			if (cost > 0)
				conn.Send(10, 11, Dou(a));
		}

		static void ChangeSex(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			int sex = Server.Body<Msg_10_42>(msg).sex;
			int cost = a.Role.changeSexNum > 0 ? RenameCost : 0;
			if (!Pay(conn, a, cost))
				return;
			a.Role.gold -= cost;
			a.Role.sex = sex;
			a.Role.changeSexNum++;
			conn.Send(10, 42, new Msg_10_42_ { state = 1, sex = sex });
			if (cost > 0)
				conn.Send(10, 11, Dou(a));
		}

		/// <summary>10_43: binds the role to a platform phone (token of the platform register/login); the first binding gives 10000 beans and 88 coins.</summary>
		static void BindPhone(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_43 req = Server.Body<Msg_10_43>(msg);
			if (a.Role.phone != 0) {
				conn.Tip(10, 43, "您已经绑定了手机了");
				return;
			}
			string err = Platform.Bind(a, req.phone, req.rand);
			if (err != null) {
				conn.Tip(10, 43, err);
				return;
			}
			a.Role.huanLeDou += 10000;
			a.Role.gold += 88;
			PushRole(a);
			conn.Send(10, 11, Dou(a), "绑定成功,获得10000欢乐豆和88欢乐币!");
		}

		/// <summary>10_88: moves the roles of this player to another registered phone (500 coins below channel 20).</summary>
		static void TransferPhone(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			long phone = Server.Body<Msg_10_88>(msg).phone;
			int cost = a.PlamId < 20 ? TransferCost : 0;
			if (a.Role.phone == 0) {
				conn.Tip(10, 88, "请您先绑定手机");
				return;
			}
			if (phone == a.Role.phone) {
				conn.Tip(10, 88, "新帐号不能和当前帐号相同");
				return;
			}
			if (!Pay(conn, a, cost))
				return;
			string err = Platform.Transfer(a, phone);
			if (err != null) {
				conn.Tip(10, 88, err);
				return;
			}
			a.Role.gold -= cost;
			PushRole(a);
			conn.Send(10, 11, Dou(a), "帐号转移成功,请使用新帐号" + phone + "登录");
		}

		/// <summary>10_62: enters the inviter's number; both get 2000 beans, once.</summary>
		static void SetInviter(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Account inviter = Find(Server.Body<Msg_10_62>(msg).phone);
			if (a.InvitedBy != 0) {
				conn.Tip(10, 62, "您已经填写过邀请码了");
				return;
			}
			if (inviter == null || inviter == a) {
				conn.Tip(10, 62, "邀请码不正确,请您输入对方的个人资料界面的数字帐号!");
				return;
			}
			a.InvitedBy = inviter.Uid;
			a.Role.huanLeDou += 2000;
			inviter.Role.huanLeDou += 2000;
			conn.Send(10, 11, Dou(a), "填写邀请码成功,您和【" + inviter.Role.name + "】各获得2000欢乐豆");
			Push(inviter.Uid, 10, 11, Dou(inviter), "【" + a.Role.name + "】填写了您的邀请码,您获得2000欢乐豆");
		}

		static void InviteCode(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			TwoButs(conn, "您的邀请码是【" + a.Uid + "】,好友在个人资料界面填写您的邀请码,双方各得2000欢乐豆!");
		}

		// ================= roles =================

		static Msg_10_67_ RoleList(Account a)
		{
			Msg_10_67_ rep = new Msg_10_67_();
			foreach (long uid in a.Roles) {
				Account o = Find(uid);
				if (o == null)
					continue;
				MRoleObj r = o.Role;
				int games = r.winNum + r.falseNum;
				rep.roles.Add(new MChangeRoleObj { uid = o.Uid, name = r.name, level = Level(o), sex = r.sex, head = r.head, winNum = games == 0 ? 0 : r.winNum * 100 / games, falseNum = r.falseNum, viplen = r.vipLenTime, viplevel = VipLevel(o) });
			}
			if (rep.roles.Count < MaxRoles)
				rep.roles.Add(new MChangeRoleObj { uid = 0, name = "" });
			return rep;
		}

		/// <summary>10_68: logs the connection into another role of the player (uid 0 makes a new one).</summary>
		static void SwitchRole(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			long uid = Server.Body<Msg_10_68>(msg).uid;
			Account to;
			if (uid == 0) {
				if (a.Roles.Count >= MaxRoles) {
					conn.Tip(10, 68, "您的角色已满");
					return;
				}
				to = NewGuest();
				to.Roles = a.Roles;
				a.Roles.Add(to.Uid);
				to.Role.phone = a.Role.phone;
				to.PlamId = a.PlamId;
			} else {
				to = a.Roles.Contains(uid) ? Find(uid) : null;
				if (to == null) {
					conn.Tip(10, 68, "该角色不存在");
					return;
				}
				if (to == a) {
					conn.Tip(10, 68, "当前已是该角色");
					return;
				}
			}
			Attach(conn, to, true);
			to.Role.loginRandom = rnd.Next(1, int.MaxValue);
			to.Role.loginTime = Social.Now();
			NewDay(to);
			conn.Send(10, 2, LoginReply(to, false));
			conn.Send(10, 11, Dou(to));
			conn.Send(10, 68, new Msg_10_68_ { tips = "切换到角色【" + to.Role.name + "】成功" });
		}

		/// <summary>10_69: deletes another role of the player.</summary>
		static void DeleteRole(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			long uid = Server.Body<Msg_10_69>(msg).uid;
			Account o = a.Roles.Contains(uid) ? Find(uid) : null;
			if (o == null || o == a) {
				conn.Tip(10, 69, o == a ? "不能删除当前登录的角色" : "该角色不存在");
				return;
			}
			a.Roles.Remove(uid);
			State.Accounts.Remove(uid);
			Conn c;
			if (State.Lobby.TryGetValue(uid, out c)) {
				c.Send(10, 3, new Msg_10_3_ { tell = "该角色已被删除" });
				c.Account = null;
				State.Lobby.Remove(uid);
			}
			foreach (Account f in State.Accounts.Values)
				f.Friends.Remove(uid);
			conn.Send(10, 67, RoleList(a), "删除角色【" + o.Role.name + "】成功");
		}

		// ================= friends and players =================

		/// <summary>10_9: friends to invite to the table, online ones first.</summary>
		static void InviteList(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_9_ rep = new Msg_10_9_();
			List<MFriendObj> off = new List<MFriendObj>();
			foreach (long uid in a.Friends) {
				Account f = Find(uid);
				if (f == null)
					continue;
				if (State.Lobby.ContainsKey(uid))
					rep.friends.Add(Social.FriendObj(f));
				else
					off.Add(Social.FriendObj(f));
			}
			rep.friends.AddRange(off);
			conn.Send(10, 9, rep);
		}

		/// <summary>10_56: the friends online now; the client puts them after the 4 recommended players, for "my friends" and the chat picker.</summary>
		static void Onlines(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_56_ rep = new Msg_10_56_ { type = 1 };
			foreach (long uid in a.Friends) {
				Account f = Find(uid);
				if (f != null && State.Lobby.ContainsKey(uid) && !f.Invisible)
					rep.onlines.Add(Social.FriendObj(f));
			}
			conn.Send(10, 56, rep);
		}

		/// <summary>10_57: every friend with the days since last seen (state) and the remarks.</summary>
		static void ManageFriends(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_57_ rep = new Msg_10_57_ { roleFriend = new MRoleFriendObj() };
			foreach (long uid in a.Friends) {
				Account f = Find(uid);
				if (f == null)
					continue;
				MFriendObj o = Social.FriendObj(f);
				o.state = State.Lobby.ContainsKey(uid) ? 0 : Math.Max(0, (int)(DateTime.Today - f.LastSeen.Date).TotalDays);
				rep.friends.Add(o);
			}
			foreach (KeyValuePair<long, string> kv in a.Remarks)
				rep.roleFriend.friends.Add(new MFriendSaveObj { uid = kv.Key, beizhu = kv.Value });
			conn.Send(10, 57, rep);
		}

		/// <summary>10_60: a match record, the own one for no body or uid 0.</summary>
		static void RoleJiLu(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			long uid = Server.Body<Msg_10_60>(msg).uid;
			Account a = uid == 0 ? me : Find(uid);
			if (a == null) {
				conn.Tip(10, 60, "该玩家不存在");
				return;
			}
			MRoleJiLuObj jilu = new MRoleJiLuObj { uid = a.Uid, time = Social.Now() };
			jilu.jilvs.AddRange(a.JiLu);
			conn.Send(10, 60, new Msg_10_60_ { uid = uid, jilu = jilu });
		}

		/// <summary>10_76: where the inviting player is; the prompt's OK asks for the servers (10_16).</summary>
		static void UidServer(Conn conn, CMsg msg)
		{
			Account a = Find(Server.Body<Msg_10_76>(msg).uid);
			if (a == null) {
				conn.Tip(10, 76, "该玩家不存在");
				return;
			}
			conn.Send(10, 76, new Msg_10_76_ { tell = "【" + a.Role.name + "】在" + Servers().id + "区的服务器" + Host + ",是否前往?" });
		}

		// ================= rankings and partners =================

		static readonly int[] DayGives = { 50000, 30000, 20000, 10000, 8000, 6000, 5000, 4000, 3000, 2000, 1800, 1600, 1400, 1200, 1000, 900, 800, 700, 600, 500, 400, 300, 200 };
		static readonly int[] WeekGives = { 300000, 200000, 100000, 80000, 60000, 50000, 40000, 30000, 20000, 10000, 9000, 8000, 7000, 6000, 5000, 4000, 3000, 2000, 1500, 1000, 800, 600, 400 };

		static MTopObj TopObj(Account a, int index, int value)
		{
			return new MTopObj { uid = a.Uid, name = a.Role.name, index = index, value = value, sex = a.Role.sex, head = a.Role.head, viplevel = VipLevel(a), familyName = FamilyName(a) };
		}

		/// <summary>One board: the top 50 accounts by value, and the own entry (rank 0 when below 50 is impossible here: everyone is ranked).</summary>
		static MTopObj Board(Account me, Func<Account, int> value, List<MTopObj> list)
		{
			List<Account> all = new List<Account>(State.Accounts.Values);
			all.Sort((x, y) => value(y) != value(x) ? value(y).CompareTo(value(x)) : x.Uid.CompareTo(y.Uid));
			MTopObj mine = null;
			for (int i = 0; i < all.Count; i++) {
				MTopObj t = TopObj(all[i], i + 1, value(all[i]));
				if (i < 50)
					list.Add(t);
				if (all[i] == me)
					mine = t;
			}
			return mine ?? TopObj(me, 0, value(me));
		}

		/// <summary>10_30: daily, weekly and total points, beans, likes; myList is [weekly, likes, beans, total, daily]; the bean rewards unless the client holds this version.</summary>
		static void Top(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_10_30_ rep = new Msg_10_30_ { topVersion = 1 };
			MTopObj day = Board(me, a => a.Role.jiFen, rep.jifendayList);
			MTopObj week = Board(me, a => a.Role.jiFen, rep.jifenList);
			MTopObj dou = Board(me, a => a.Role.huanLeDou, rep.winList);
			MTopObj zan = Board(me, a => a.Role.zhanNum, rep.zhanList);
			MTopObj all = Board(me, a => a.Role.jiFen, rep.jfAllList);
			Board(me, a => a.Role.zhanNum, rep.zhanYueList);
			rep.myList.Add(week);
			rep.myList.Add(zan);
			rep.myList.Add(dou);
			rep.myList.Add(all);
			rep.myList.Add(day);
			// a client that sends the version it holds gets the lists alone (its partial refresh)
			if (Server.Body<Msg_10_30>(msg).topVersion != rep.topVersion) {
				rep.daygives.AddRange(DayGives);
				rep.zhougives.AddRange(WeekGives);
				rep.monthgives.AddRange(WeekGives);
			}
			conn.Send(10, 30, rep);
		}

		/// <summary>10_89: trophy records; the stand-in keeps no history, so the current leader of the board is the record.</summary>
		static void TopJiLu(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			int type = Server.Body<Msg_10_89>(msg).type;
			Msg_10_89_ rep = new Msg_10_89_ { type = type };
			List<MTopObj> list = new List<MTopObj>();
			if (type == 2)
				Board(me, a => a.Role.zhanNum, list);
			else
				Board(me, a => a.Role.jiFen, list);
			if (list.Count > 0) {
				if (type == 3)
					list[0].value = DateTime.Now.Hour * 100 + 38;
				rep.list.Add(list[0]);
			}
			conn.Send(10, 89, rep);
		}

		static MQianShouTopObj Pair(Account a, Account b, int index)
		{
			return new MQianShouTopObj {
				uid1 = a.Uid, name1 = a.Role.name, sex1 = a.Role.sex, head1 = a.Role.head, vipLevel1 = VipLevel(a),
				uid2 = b.Uid, name2 = b.Role.name, sex2 = b.Role.sex, head2 = b.Role.head, vipLevel2 = VipLevel(b),
				value = a.Role.jiFen + b.Role.jiFen, index = index, starNum = Math.Min(5, (a.Role.winNum + b.Role.winNum) / 10)
			};
		}

		/// <summary>The version of the partner ranking (10_85), raised on each pairing and break-up.</summary>
		public static int QianShouVersion = 1;

		/// <summary>10_85: the own partner (MRoleObj.qianshouUid) and the partner ranking (msg unread).</summary>
		public static void QianShou(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_10_85_ rep = new Msg_10_85_ { version = QianShouVersion, myJiFen = me.Role.jiFen, myZan = me.Role.zhanNum };
			List<MQianShouTopObj> pairs = new List<MQianShouTopObj>();
			foreach (Account a in State.Accounts.Values) {
				Account b = a.Role.qianshouUid != 0 ? Find(a.Role.qianshouUid) : null;
				if (b != null && a.Uid < b.Uid)
					pairs.Add(Pair(a, b, 0));
			}
			pairs.Sort((x, y) => y.value.CompareTo(x.value));
			for (int i = 0; i < pairs.Count; i++) {
				pairs[i].index = i + 1;
				if (pairs[i].uid1 == me.Uid || pairs[i].uid2 == me.Uid)
					rep.qianshou = pairs[i];
			}
			rep.tops.AddRange(pairs);
			Account other = me.Role.qianshouUid != 0 ? Find(me.Role.qianshouUid) : null;
			if (other != null)
				rep.other = Pair(other, me, rep.qianshou != null ? rep.qianshou.index : 0);
			conn.Send(10, 85, rep);
		}

		// ================= tasks =================

		/// <summary>10_31 / 10_32: the day's tasks; a task done is paid once a day when the list is asked for.</summary>
		static void Tasks(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			NewDay(a);
			MRoleObj r = a.Role;
			List<Task> tasks = new List<Task> {
				new Task { id = 1, type = 0, title = "每日登录", info = "今天登录游戏", reqNum = 1, finishNum = 1, award = 1000, awardType = 1 },
				new Task { id = 2, type = 0, title = "牌局达人", info = "今天完成3局游戏", reqNum = 3, finishNum = Math.Min(3, Games(a) - a.DayGames), award = 2000, awardType = 1 },
				new Task { id = 3, type = 0, title = "旗开得胜", info = "今天赢得1局游戏", reqNum = 1, finishNum = Math.Min(1, r.winNum - a.DayWins), award = 1, awardType = 2 },
				new Task { id = 4, type = 0, title = "人气之星", info = "获得10个赞", reqNum = 10, finishNum = Math.Min(10, r.zhanNum), award = 1, awardType = 3 },
				new Task { id = 20, type = 1, title = "首次充值", info = "首次充值任意金额", reqNum = 1, finishNum = r.chongzhi > 0 ? 1 : 0, award = 88, awardType = 2 },
			};
			string paid = null;
			foreach (Task t in tasks) {
				if (t.finishNum < t.reqNum || a.TasksPaid.Contains(t.id))
					continue;
				a.TasksPaid.Add(t.id);
				if (t.awardType == 2)
					r.gold += t.award;
				else if (t.awardType == 3) {
					r.vipLenTime += t.award;
					r.vipLev = Math.Max(1, r.vipLev);
				} else
					r.huanLeDou += t.award;
				paid = (paid == null ? "" : paid + ",") + "完成任务【" + t.title + "】";
			}
			if (msg.evt % 100 == 31) {
				Msg_10_31_ rep = new Msg_10_31_();
				rep.tasks.AddRange(tasks);
				conn.Send(10, 31, rep);
			} else {
				Msg_10_32_ rep = new Msg_10_32_();
				foreach (Task t in tasks)
					rep.task.Add(t.finishNum);
				conn.Send(10, 32, rep);
			}
			if (paid != null) {
				PushRole(a);
				conn.Send(10, 11, Dou(a), paid + ",奖励已发放!");
			}
		}

		// ================= badges =================

		const long XunZhangPrompt = 100000;

		static readonly string[] xzNames = { "初来乍到", "小有名气", "百战老将", "常胜将军", "富甲一方", "尊贵会员", "实名玩家" };
		static readonly string[] xzNeeds = { "登录游戏", "获得10个赞", "完成100局游戏", "赢得50局游戏", "拥有100万欢乐豆", "成为VIP会员", "绑定手机" };

		static bool XzOpen(Account a, int id)
		{
			MRoleObj r = a.Role;
			switch (id) {
			case 1: return true;   // every player has it, so a new guest has a badge to wear
			case 2: return r.zhanNum >= 10;
			case 3: return Games(a) >= 100;
			case 4: return r.winNum >= 50;
			case 5: return r.huanLeDou >= 1000000;
			case 6: return r.vipLenTime > 0;
			case 7: return r.phone != 0;
			}
			return false;
		}

		static MCJObj Xz(Account a, int id)
		{
			return new MCJObj { id = id, img = id, name = xzNames[id - 1], need = xzNeeds[id - 1], bOpen = XzOpen(a, id) ? 1 : 0 };
		}

		/// <summary>A worn badge (MRoleObj.cj1..cj3) as a profile shows it; null for an empty slot.</summary>
		public static MCJObj Worn(Account a, int id)
		{
			return id >= 1 && id <= xzNames.Length ? Xz(a, id) : null;
		}

		static void MyXunZhang(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_55_ rep = new Msg_10_55_ { cj1 = a.Role.cj1, cj2 = a.Role.cj2, cj3 = a.Role.cj3 };
			for (int id = 1; id <= xzNames.Length; id++)
				rep.cJList.Add(Xz(a, id));
			conn.Send(10, 55, rep);
		}

		/// <summary>10_53: a badge's prompt; an earned own badge not worn asks to wear it (OK sends 10_17 with the id).</summary>
		static void XunZhangTips(Conn conn, CMsg msg)
		{
			Account me = conn.Account;
			if (me == null)
				return;
			Msg_10_53 req = Server.Body<Msg_10_53>(msg);
			Account a = req.uid == 0 ? me : Find(req.uid) ?? me;
			if (req.id < 1 || req.id > xzNames.Length) {
				conn.Tip(10, 53, "该勋章不存在");
				return;
			}
			string tell = "【" + xzNames[req.id - 1] + "】获得条件:" + xzNeeds[req.id - 1];
			if (a == me && XzOpen(me, req.id) && me.Role.cj1 != req.id && me.Role.cj2 != req.id && me.Role.cj3 != req.id)
				conn.Send(10, 17, new Msg_10_17_ { type = 4, id = XunZhangPrompt + req.id, tell = tell + "\n您已获得该勋章,是否佩戴?" });
			else
				TwoButs(conn, tell + (a == me ? "\n您还没有获得该勋章。" : ""));
		}

		static void ShowXunZhang(Conn conn, CMsg msg)
		{
			if (conn.Account != null)
				WearXunZhang(conn, conn.Account, Server.Body<Msg_10_59>(msg).xid);
		}

		static void WearXunZhang(Conn conn, Account a, int id)
		{
			MRoleObj r = a.Role;
			if (id < 1 || id > xzNames.Length || !XzOpen(a, id)) {
				conn.Tip(10, 59, "您还没有获得该勋章");
				return;
			}
			if (r.cj1 == id || r.cj2 == id || r.cj3 == id) {
				conn.Tip(10, 59, "该勋章已经在展示了");
				return;
			}
			if (r.cj1 == 0) r.cj1 = id;
			else if (r.cj2 == 0) r.cj2 = id;
			else if (r.cj3 == 0) r.cj3 = id;
			else {
				conn.Tip(10, 59, "展示位已满,请先取下一枚勋章");
				return;
			}
			conn.Send(10, 59, new Msg_10_59_ { cj1 = r.cj1, cj2 = r.cj2, cj3 = r.cj3 });
		}

		static void DelXunZhang(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			int index = Server.Body<Msg_10_58>(msg).index;
			if (index == 1) a.Role.cj1 = 0;
			else if (index == 2) a.Role.cj2 = 0;
			else if (index == 3) a.Role.cj3 = 0;
			conn.Send(10, 58, new Msg_10_58_ { index = index });
		}

		// ================= jokes =================

		static readonly List<MXiaoHuaObj> jokes = new List<MXiaoHuaObj> {
			new MXiaoHuaObj { id = 1, zhan = 12, content = "老师:你为什么上课睡觉?学生:因为下课要打牌。" },
			new MXiaoHuaObj { id = 2, zhan = 8, content = "打牌三大错觉:这把稳赢、对面没炸、我还有大的。" },
			new MXiaoHuaObj { id = 3, zhan = 5, content = "朋友问我牌技怎么样,我说:输得起。" },
		};

		/// <summary>10_70: type 0 the jokes, other types the like counts in the same order.</summary>
		static void Jokes(Conn conn, CMsg msg)
		{
			Msg_10_70_ rep = new Msg_10_70_();
			if (Server.Body<Msg_10_70>(msg).type == 0) {
				rep.xiaoHuas.AddRange(jokes);
				rep.qi = 1;
				rep.tell = "第1期开心一刻";
			} else {
				foreach (MXiaoHuaObj j in jokes)
					rep.zhanList.Add(j.zhan);
			}
			conn.Send(10, 70, rep);
		}

		static void LikeJoke(Conn conn, CMsg msg)
		{
			int id = Server.Body<Msg_10_71>(msg).id;
			MXiaoHuaObj j = jokes.Find(x => x.id == id);
			if (j != null)
				j.zhan++;
		}

		static void SubmitJoke(Conn conn, CMsg msg)
		{
			string content = (Server.Body<Msg_10_72>(msg).content ?? "").Trim();
			if (content.Length == 0) {
				conn.Tip(10, 72, "请您输入内容");
				return;
			}
			jokes.Add(new MXiaoHuaObj { id = jokes.Count + 1, content = content });
			conn.Tip(10, 72, "提交成功,感谢您的分享!");
		}

		static void Rate(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			if (a.Rated) {
				conn.Tip(10, 73, "感谢您的评价!");
				return;
			}
			a.Rated = true;
			a.Role.huanLeDou += 1000;
			conn.Send(10, 11, Dou(a), "感谢您的好评,获得1000欢乐豆!");
		}

		// ================= red envelopes =================

		class HongBao
		{
			public long Id;
			public Account From;
			public int Count;
			public readonly List<int> Left = new List<int>();
			/// <summary>uid * 10000 + coins of each share taken.</summary>
			public readonly List<long> Gets = new List<long>();
		}

		static readonly Dictionary<long, HongBao> hongbaos = new Dictionary<long, HongBao>();
		static long nextHongBao = 1;

		/// <summary>
		/// Makes a red envelope from a chat value amount*100 + count: the amount of coins is taken from the
		/// sender and split at random into count shares. Returns its id, or 0 after telling the sender why not.
		/// </summary>
		public static long CreateHongBao(Account from, int hongbao)
		{
			int amount = hongbao / 100, count = hongbao % 100;
			string err = null;
			if (count <= 0 || amount < count)
				err = "红包金额不能少于红包个数";
			else if (amount > 9999)
				err = "红包金额太大了";
			else if (from.Role.gold < amount)
				err = "您的欢乐币不足";
			if (err != null) {
				Push(from.Uid, 10, 35, null, err);
				return 0;
			}
			from.Role.gold -= amount;
			HongBao hb = new HongBao { Id = nextHongBao++, From = from, Count = count };
			int rest = amount - count;
			for (int i = 0; i < count; i++) {
				int extra = i == count - 1 ? rest : rnd.Next(0, rest / (count - i) * 2 + 1);
				extra = Math.Min(extra, rest);
				hb.Left.Add(1 + extra);
				rest -= extra;
			}
			hongbaos[hb.Id] = hb;
			PushDou(from);
			return hb.Id;
		}

		static int Got(HongBao hb, long uid)
		{
			foreach (long g in hb.Gets)
				if (g / 10000 == uid)
					return (int)(g % 10000);
			return 0;
		}

		/// <summary>10_35: an envelope as its receiver sees it (state 1 when all shares are gone).</summary>
		static void GetHongBao(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			HongBao hb;
			if (a == null || !hongbaos.TryGetValue(Server.Body<Msg_10_35>(msg).uid, out hb)) {
				conn.Tip(10, 35, "该红包不存在");
				return;
			}
			MRoleObj r = hb.From.Role;
			conn.Send(10, 35, new Msg_10_35_ { hbuid = hb.Id, state = hb.Left.Count > 0 ? 0 : 1, uid = hb.From.Uid, head = r.head, sex = r.sex, viplevel = VipLevel(hb.From), name = r.name, igetgold = Got(hb, a.Uid) });
		}

		/// <summary>10_37: takes the next share.</summary>
		static void ChaiHongBao(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			HongBao hb;
			if (a == null || !hongbaos.TryGetValue(Server.Body<Msg_10_37>(msg).hbuid, out hb)) {
				conn.Tip(10, 37, "该红包不存在");
				return;
			}
			if (Got(hb, a.Uid) > 0) {
				conn.Tip(10, 37, "您已经领取过这个红包了");
				return;
			}
			if (hb.Left.Count == 0) {
				conn.Tip(10, 37, "您来晚了一步,红包已被抢光");
				return;
			}
			int gold = hb.Left[0];
			hb.Left.RemoveAt(0);
			hb.Gets.Add(a.Uid * 10000 + gold);
			a.Role.gold += gold;
			conn.Send(10, 37, new Msg_10_37_ { gold = a.Role.gold, getGold = gold });
		}

		/// <summary>10_36: who took what (hb.uid is the envelope id, as the client keys it).</summary>
		static void HongBaoMore(Conn conn, CMsg msg)
		{
			HongBao hb;
			if (!hongbaos.TryGetValue(Server.Body<Msg_10_36>(msg).hbuid, out hb)) {
				conn.Tip(10, 36, "该红包不存在");
				return;
			}
			Msg_10_36_ rep = new Msg_10_36_ { hb = new MHongBaoObj { uid = hb.Id, num = hb.Count } };
			rep.hb.gets.AddRange(hb.Gets);
			foreach (long g in hb.Gets) {
				Account t = Find(g / 10000);
				if (t != null)
					rep.gets.Add(TopObj(t, rep.gets.Count + 1, (int)(g % 10000)));
			}
			conn.Send(10, 36, rep);
		}

		// ================= to a table =================

		/// <summary>
		/// 10_77: the table server for an area (type 1..4, roomId passed through for a rejoin), quick join
		/// (10: the last area the beans allow), the family field (6), a private room (5: join roomId, or
		/// create a number when roomId is 0 and createTypes is set), or the private-room panel (9, answered 10_82).
		/// </summary>
		static void GoTable(Conn conn, CMsg msg)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			Msg_10_77 req = Server.Body<Msg_10_77>(msg);
			Msg_10_77_ rep = new Msg_10_77_ { url = Host, type = req.type, roomId = req.roomId, gameType = req.type, createTypes = req.createTypes, tell = "" };
			int dou = a.Role.huanLeDou;
			switch (req.type) {
			case 9:
				OpenCreateRoom(conn);
				return;
			case 5:
				PrivateRoom room;
				if (req.roomId == 0) {
					if (req.createTypes == 0) {
						OpenCreateRoom(conn);
						return;
					}
					if (req.createTypes / 1000 % 10 == 2) {
						// room-card mode: the panel's option 1 costs 2 cards, option 2 one card
						int cards = req.createTypes / 100 % 10 == 2 ? 1 : 2;
						if (a.Role.fangKaNum < cards) {
							GetTell(conn, 18);
							return;
						}
						a.Role.fangKaNum -= cards;
						PushRole(a);
					}
					room = new PrivateRoom { Id = NewRoomId(), Owner = a.Uid, CreateTypes = req.createTypes };
					Rooms[room.Id] = room;
				} else if (!Rooms.TryGetValue(req.roomId, out room)) {
					conn.Tip(10, 77, "房间【" + req.roomId + "】不存在,请您核对房间号");
					return;
				}
				rep.roomId = room.Id;
				rep.createTypes = room.CreateTypes;
				rep.tell = "正在进入房间【" + room.Id + "】...";
				break;
			case 6:
				if (a.Role.familyId == 0) {
					conn.Tip(10, 77, "您还没有加入家族,加入家族后才能进入家族战场");
					return;
				}
				break;
			case 10:
				int area = Math.Max(1, Math.Min(4, a.Role.beforQu));
				while (area > 1 && dou < MinDou(area))
					area--;
				if (dou < MinDou(area)) {
					conn.Send(10, 45, new Msg_10_45_ { type = 1 });
					return;
				}
				rep.gameType = area;
				a.Role.beforQu = area;
				break;
			default:
				if ((req.type < 1 || req.type > 4) && req.type != 7) {
					conn.Tip(10, 77, "该场次暂未开放");
					return;
				}
				if (req.type <= 4 && dou < MinDou(req.type)) {
					conn.Send(10, 45, new Msg_10_45_ { type = 1, tell = "您的欢乐豆不足" + MinDou(req.type) + ",不能进入" + areaNames[req.type - 1] + ",建议您去欢乐商城兑换" });
					return;
				}
				a.Role.beforQu = req.type;
				break;
			}
			conn.Send(10, 77, rep);
		}

		static int NewRoomId()
		{
			int id;
			do {
				id = rnd.Next(1000, 10000);
			} while (Rooms.ContainsKey(id));
			return id;
		}

		/// <summary>10_82: opens the private-room panel with the player's own room number, if any, and the create options.</summary>
		static void OpenCreateRoom(Conn conn)
		{
			Account a = conn.Account;
			if (a == null)
				return;
			int own = 0;
			foreach (PrivateRoom r in Rooms.Values)
				if (r.Owner == a.Uid)
					own = r.Id;
			conn.Send(10, 82, new Msg_10_82_ { roomId = own, limitNum = 4, types = 20508101020L });
		}
	}
}
