// Stand-in for the game's servers: the table port (groups 50 and 60). Seats, ready, the deal, the
// relay of every play with the server's own players in the other seats, the hand result and the
// private-room build. It judges no card rules: any non-empty play of cards in the hand is accepted.
using System;
using System.Collections.Generic;
using System.Threading;
using game.GMsg;
using game.GRoom;
using game.GGame;

namespace GameServer
{
	/// <summary>The table parts of an account.</summary>
	public partial class Account
	{
		/// <summary>The last table login (50_1): what the following 50_21 seats the account at.</summary>
		public Msg_50_1 TableLogin;
	}

	/// <summary>The tables: three seats each, the seats the users do not take are the server's own players.</summary>
	public static class Table
	{
		const int TurnTime = 15;
		const int SeatCount = 3;
		static readonly List<Desk> desks = new List<Desk>();
		static readonly Random rnd = new Random();
		static int nextRoomId = 100001;
		static long nextRobotUid = 1000001;
		/// <summary>Rounds left of the private rooms whose table closed before the end.</summary>
		static readonly Dictionary<int, int> roundsLeft = new Dictionary<int, int>();
		static readonly string[] robotNames = {
			"牌技小王子", "快乐老张", "一路好运", "不服来战", "小小牌神", "东北老铁", "阿花", "飞鸟",
			"清风徐来", "开心就好", "王大锤", "李逍遥", "夜猫子", "老实人", "大白菜", "小橘子"
		};

		enum Phase { None, Matched, RobotsReady, Grab, FirstTurn, Act }

		class Seat
		{
			public long Uid;
			public string Name = "";
			public int Sex, Head, Level = 1, Beans;
			public bool Robot;
			public Account Acc;
			/// <summary>The table connection; null while a user is away (the server plays for them).</summary>
			public Conn Conn;
			public int Index;
			public bool Ready, Trustee, Rejoining;
			public DateTime GoneAt;
			public List<int> Hand = new List<int>();
			/// <summary>The seat's play in the current round (empty = passed), null = none yet.</summary>
			public List<int> Last;
			public bool ActsAsRobot { get { return Robot || Trustee || Conn == null; } }
		}

		class Desk
		{
			public int RoomId, Area, Stake, QiyueGold, Pifu;
			/// <summary>The private-room build, null for a public table.</summary>
			public MBuildObj Build;
			/// <summary>A private room with no rounds left.</summary>
			public bool Over;
			/// <summary>A private room in room-card mode (the record's room-card flag).</summary>
			public bool FangKa;
			/// <summary>A match-field (area 7) table where the user waits alone for the match button
			/// (room state -1, the client shows but_self; 50_10 queues).</summary>
			public bool Solo;
			/// <summary>The grab/double window of a hand (60_6 type: 1 grab, 2 double, 3 both, 0 none):
			/// the areas' bQiangG/bJiaBei, a private room's create options.</summary>
			public int Window;
			public readonly Seat[] Seats = new Seat[SeatCount];
			public bool Playing;
			public int Turn, LeadSeat = -1, LeadPx;
			public List<int> Lead = new List<int>();
			public readonly List<int> Played = new List<int>();
			public Phase Phase;
			public DateTime Due;
			public Timer Timer;
			public bool Closed;
		}

		public static void Register()
		{
			Server.On(50, 1, Login);
			Server.On(50, 21, Enter);
			Server.On(50, 2, Leave);
			Server.On(50, 7, Leave);
			Server.On(50, 5, Ready);
			Server.On(50, 11, Ready);
			Server.On(50, 6, ChangeTable);
			Server.On(50, 8, ChangeSite);
			Server.On(50, 9, SetQiyue);
			Server.On(50, 13, JoinByRoom);
			Server.On(50, 14, Reconnect);
			Server.On(50, 15, RoomTell);
			Server.On(50, 10, Queue);
			Server.On(50, 18, Queue);
			Server.On(50, 19, CancelQueue);
			Server.On(50, 20, UseSkin);
			Server.On(50, 22, ReLogin);
			Server.On(60, 8, ChuPai);
			Server.On(60, 10, TrusteeOff);
			Server.On(60, 11, TrusteeOn);
			Server.On(60, 12, QiangOrJia);
			Server.On(60, 14, Counter);
			Server.On(60, 30, Chat);
			Server.On(60, 31, RoomTips);
		}

		/// <summary>A table connection closed: a user in a hand (or moving to another address, 50_22)
		/// keeps the seat and the server plays for them; otherwise the seat is freed.</summary>
		public static void Left(Conn conn)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null)
				return;
			Away(d, s);
			if (!d.Playing && !s.Rejoining)
				RemoveSeat(d, s);
		}

		/// <summary>20_1 type 7 ("please leave"): the player leaves the asking user's table outside a hand;
		/// a user is sent back to the lobby by 10_74 (ReveQiangQuitMainSceneNoTips), the frame's tis telling why.</summary>
		public static void Kick(Account acc, long uid)
		{
			Desk d;
			Seat s = FindUid(acc.Uid, out d);
			if (s == null || d.Playing)
				return;
			foreach (Seat o in d.Seats) {
				if (o != null && o != s && o.Uid == uid) {
					// a body is needed (doMsg drops frames without one): the empty body of its sibling 10_51, unread
					if (o.Conn != null)
						o.Conn.Send(10, 74, new game.GUser.Msg_10_51_(), "您被请离了房间");
					RemoveSeat(d, o);
					return;
				}
			}
		}

		/// <summary>The profile (20_1 type 1) of a server's player seated at a table, else null.</summary>
		public static game.MSeeOtherObj RobotProfile(long uid)
		{
			foreach (Desk d in desks) {
				foreach (Seat s in d.Seats) {
					if (s != null && s.Robot && s.Uid == uid) {
						game.MSeeOtherObj o = new game.MSeeOtherObj();
						o.uid = s.Uid;
						o.name = s.Name;
						o.sex = s.Sex;
						o.head = s.Head;
						o.level = s.Level;
						o.online = 1;
						o.sign = "";
						return o;
					}
				}
			}
			return null;
		}

		/// <summary>The room id of the hand a user is seated in (for a reconnect at login), else 0.</summary>
		public static int RoomOf(long uid)
		{
			Desk d;
			Seat s = FindUid(uid, out d);
			return s != null && d.Playing ? d.RoomId : 0;
		}

		// ---- group 50: the room ----

		static void Login(Conn conn, CMsg msg)
		{
			Msg_50_1 b = Server.Body<Msg_50_1>(msg);
			Account acc;
			if (!State.Accounts.TryGetValue(b.uid, out acc)) {
				conn.Tip(50, 1, "账号不存在，请重新登录");
				return;
			}
			conn.Account = acc;
			State.Tables[acc.Uid] = conn;
			acc.TableLogin = b;
			Msg_50_1_ r = new Msg_50_1_();
			r.bAutoFind = 1;
			int area = AreaOf(b);
			if (area >= 1 && area <= 4)
				r.changId = area;
			conn.Send(50, 1, r);
		}

		/// <summary>50_21 (no body), sent after the login reply: seats the user and sends the room.</summary>
		static void Enter(Conn conn, CMsg msg)
		{
			Account acc = conn.Account;
			if (acc == null) {
				conn.Tip(50, 21, "请先登录房间服务器");
				return;
			}
			Desk d;
			Seat s = FindUid(acc.Uid, out d);
			if (s != null) {
				Attach(d, s, conn);
				if (d.Playing)
					conn.Send(50, 15, ReconnData(d, s));
				else
					SendRoom(d, s);
				return;
			}
			Msg_50_1 login = acc.TableLogin ?? new Msg_50_1();
			if (login.type == 5 && (login.roomId == 0 || FindRoom(login.roomId) == null)) {
				d = NewPrivate(acc, login.roomId, login.createTypes);
			} else if (login.roomId != 0) {
				d = FindRoom(login.roomId);
				if (d == null || d.Playing || FreeSeat(d) < 0) {
					Back(conn, d == null ? "房间【" + login.roomId + "】不存在" : "房间【" + login.roomId + "】正在游戏中或已满");
					return;
				}
			} else {
				int area = AreaOf(login);
				d = NewDesk(area, StakeOf(area));
				d.Solo = area == 7;
			}
			s = Join(d, acc, conn);
			if (!d.Solo)
				FillRobots(d, s);
			SendRoom(d, s);
		}

		/// <summary>50_2 without body (leave, the reply 50_21 returns the client to the lobby) and 50_7
		/// (the client has already left: no reply).</summary>
		static void Leave(Conn conn, CMsg msg)
		{
			bool quiet = msg.evt == 5007;
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null) {
				if (!quiet)
					Back(conn, "");
				return;
			}
			if (d.Playing) {
				if (!quiet) {
					conn.Tip(50, 2, "游戏中不能离开房间");
					return;
				}
				Away(d, s);
				return;
			}
			RemoveSeat(d, s);
			if (!quiet)
				Back(conn, "");
		}

		/// <summary>50_5 ready and 50_11 next game.</summary>
		static void Ready(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null) {
				conn.Tip(50, 5, "您不在房间中");
				return;
			}
			if (d.Playing)
				return;
			if (d.Over) {
				RemoveSeat(d, s);
				Back(conn, "私人房间的局数已用完");
				return;
			}
			if (!s.Ready) {
				s.Ready = true;
				Broadcast(d, 50, 5, ReadyBody(s.Uid), null);
			}
			if (d.Phase == Phase.None)
				Schedule(d, Phase.RobotsReady, 1);
		}

		/// <summary>50_6: another table of the same area with new players, 50_2 again.</summary>
		static void ChangeTable(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null) {
				conn.Tip(50, 6, "您不在房间中");
				return;
			}
			if (d.Playing) {
				conn.Tip(50, 6, "游戏中不能换桌");
				return;
			}
			if (d.Build != null) {
				conn.Tip(50, 6, "私人房间不能换桌");
				return;
			}
			Account acc = s.Acc;
			RemoveSeat(d, s);
			Desk n = NewDesk(d.Area, d.Stake);
			Seat ns = Join(n, acc, conn);
			FillRobots(n, ns);
			SendRoom(n, ns);
		}

		/// <summary>50_8: moves the user to a free seat or a robot's (50_8 to the user, 50_3 to the others).</summary>
		static void ChangeSite(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null)
				return;
			int site = Server.Body<Msg_50_8>(msg).site;
			if (d.Playing || site < 0 || site >= SeatCount || site == s.Index)
				return;
			Seat other = d.Seats[site];
			if (other != null && !other.Robot) {
				conn.Tip(50, 8, "该位置已经有人了");
				return;
			}
			// A server's player in that seat takes the user's seat.
			d.Seats[s.Index] = other;
			if (other != null)
				other.Index = s.Index;
			s.Index = site;
			d.Seats[site] = s;
			Msg_50_8_ r = new Msg_50_8_();
			r.site = site;
			conn.Send(50, 8, r);
			Broadcast(d, 50, 3, EnterBody(s), s);
			if (other != null)
				Broadcast(d, 50, 3, EnterBody(other), null);
		}

		/// <summary>50_9: the contract-match stake of the table.</summary>
		static void SetQiyue(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null)
				return;
			d.QiyueGold = Server.Body<Msg_50_9>(msg).qiyueGold;
			conn.Tip(50, 9, "签约金已设置为" + d.QiyueGold);
		}

		/// <summary>50_13: joins the table with that room number (an invitation).</summary>
		static void JoinByRoom(Conn conn, CMsg msg)
		{
			Account acc = conn.Account;
			if (acc == null)
				return;
			int roomId = Server.Body<Msg_50_13>(msg).roomId;
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s != null && d.Playing) {
				conn.Tip(50, 13, "您还在游戏中,不能切换房间");
				return;
			}
			Desk t = FindRoom(roomId);
			if (t == null) {
				conn.Tip(50, 13, "房间【" + roomId + "】不存在");
				return;
			}
			if (t == d) {
				conn.Tip(50, 13, "您已经在这个房间中");
				return;
			}
			if (t.Playing || FreeSeat(t) < 0) {
				conn.Tip(50, 13, "房间【" + roomId + "】正在游戏中或已满");
				return;
			}
			if (s != null)
				RemoveSeat(d, s);
			Seat ns = Join(t, acc, conn);
			SendRoom(t, ns);
		}

		/// <summary>50_14: back into the room after the connection was reopened (50_22 or a drop).</summary>
		static void Reconnect(Conn conn, CMsg msg)
		{
			Msg_50_14 b = Server.Body<Msg_50_14>(msg);
			Account acc;
			if (!State.Accounts.TryGetValue(b.uid, out acc))
				acc = conn.Account;
			if (acc == null) {
				conn.Tip(50, 15, "账号不存在，请重新登录");
				return;
			}
			conn.Account = acc;
			State.Tables[acc.Uid] = conn;
			Desk d;
			Seat s = FindUid(acc.Uid, out d);
			if (s == null && b.roomId != 0) {
				Desk t = FindRoom(b.roomId);
				if (t != null && !t.Playing && FreeSeat(t) >= 0) {
					d = t;
					s = Join(t, acc, conn);
				}
			}
			if (s == null) {
				// No room: a tip alone (the client's reconnRoom reads body.room without a check),
				// then back to the lobby.
				conn.Tip(50, 15, "您已不在房间中");
				Back(conn, "");
				return;
			}
			Attach(d, s, conn);
			conn.Send(50, 15, ReconnData(d, s));
		}

		/// <summary>50_15 (room tell, type 2 = contract match): a tip only, since the reply code 50_15
		/// with a body is the reconnect data.</summary>
		static void RoomTell(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			int gold = s != null ? d.QiyueGold : 0;
			conn.Tip(50, 15, "签约赛：每局按签约金结算，当前签约金" + gold + "。");
		}

		/// <summary>50_10 (the match button) and 50_18: the match queue. Answers 50_18 with the wait time,
		/// then seats the user at a new table.</summary>
		static void Queue(Conn conn, CMsg msg)
		{
			Account acc = conn.Account;
			if (acc == null)
				return;
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s != null && d.Playing) {
				conn.Tip(50, 18, "游戏中不能匹配");
				return;
			}
			int area = s != null ? d.Area : AreaOf(acc.TableLogin ?? new Msg_50_1());
			if (s != null)
				RemoveSeat(d, s);
			Desk n = NewDesk(area, StakeOf(area));
			Seat ns = Join(n, acc, conn);
			FillRobots(n, ns);
			Schedule(n, Phase.Matched, 3);
			Msg_50_18_ r = new Msg_50_18_();
			r.tips = "正在为您匹配玩家..";
			r.type = 1;
			r.num = 1;
			r.maxWaitTime = 30;
			conn.Send(50, 18, r);
		}

		/// <summary>50_19: cancels the queue (the user stays at the waiting table, unseen). The player's own cancel
		/// is answered with type 0, which shows the match button again.</summary>
		static void CancelQueue(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s != null && d.Phase == Phase.Matched)
				d.Phase = Phase.None;
			Msg_50_19_ r = new Msg_50_19_();
			r.type = 0;
			conn.Send(50, 19, r);
		}

		/// <summary>50_20: the table's skin, sent to the table.</summary>
		static void UseSkin(Conn conn, CMsg msg)
		{
			int pifu = Server.Body<Msg_50_20>(msg).pifu;
			if (conn.Account != null)
				conn.Account.Role.curPiFu = pifu;
			Msg_50_20_ r = new Msg_50_20_();
			r.pifu = pifu;
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null) {
				conn.Send(50, 20, r);
				return;
			}
			d.Pifu = pifu;
			Broadcast(d, 50, 20, r, null);
		}

		/// <summary>50_22: the client reopens its table connection to this address and sends 50_14;
		/// the seat is kept meanwhile.</summary>
		static void ReLogin(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s != null)
				s.Rejoining = true;
			Msg_50_22_ r = new Msg_50_22_();
			r.url = "127.0.0.1";
			r.roomId = s != null ? d.RoomId : 0;
			conn.Send(50, 22, r);
		}

		// ---- group 60: the hand ----

		static void ChuPai(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null || !d.Playing) {
				conn.Tip(60, 8, "游戏还没有开始");
				return;
			}
			if (d.Turn != s.Index || d.Phase != Phase.Act) {
				conn.Tip(60, 8, "还没有轮到您出牌");
				return;
			}
			string err = Play(d, s, new List<int>(Server.Body<Msg_60_8>(msg).cards));
			if (err != null)
				conn.Tip(60, 8, err);
		}

		/// <summary>60_11: trustee on, the server plays for the user (60_10 with state 0 = on).</summary>
		static void TrusteeOn(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null || !d.Playing) {
				conn.Tip(60, 11, "游戏开始后才能托管");
				return;
			}
			s.Trustee = true;
			Broadcast(d, 60, 10, MachineBody(s.Uid, 0), null);
			if (d.Turn == s.Index && d.Phase == Phase.Act)
				ScheduleTurn(d);
		}

		/// <summary>60_10: trustee off (60_10 with state 1, which the client reads as "cancelled").</summary>
		static void TrusteeOff(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null)
				return;
			s.Trustee = false;
			Broadcast(d, 60, 10, MachineBody(s.Uid, 1), null);
			if (d.Playing && d.Turn == s.Index && d.Phase == Phase.Act)
				ScheduleTurn(d);
		}

		/// <summary>60_12: a grab/double choice, shown to the table.</summary>
		static void QiangOrJia(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			if (s == null)
				return;
			Msg_60_12_ r = new Msg_60_12_();
			r.type = Server.Body<Msg_60_12>(msg).type;
			r.uid = s.Uid;
			Broadcast(d, 60, 12, r, null);
		}

		/// <summary>60_14: the card counter, every card played in this hand.</summary>
		static void Counter(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			Msg_60_14_ r = new Msg_60_14_();
			if (s != null && d.Playing)
				r.chuCards.AddRange(d.Played);
			conn.Send(60, 14, r);
		}

		static void Chat(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			string tell = Server.Body<Msg_60_30>(msg).tell;
			if (s == null || string.IsNullOrEmpty(tell))
				return;
			Msg_60_30_ r = new Msg_60_30_();
			r.uid = s.Uid;
			r.name = s.Name;
			r.tell = tell;
			Broadcast(d, 60, 30, r, null);
		}

		static void RoomTips(Conn conn, CMsg msg)
		{
			Desk d;
			Seat s = FindConn(conn, out d);
			string tips = Server.Body<Msg_60_31>(msg).tips;
			if (s == null || string.IsNullOrEmpty(tips))
				return;
			foreach (Seat h in d.Seats)
				if (h != null && !h.Robot && h.Conn != null)
					h.Conn.Tip(60, 31, tips);
		}

		// ---- the hand ----

		static void StartHand(Desk d)
		{
			List<int> deck = new List<int>();
			for (int rank = 3; rank <= 13; rank++)
				for (int suit = 1; suit <= 4; suit++)
					deck.Add(rank * 10 + suit);
			for (int suit = 1; suit <= 3; suit++)
				deck.Add(140 + suit);
			deck.Add(151);
			for (int i = deck.Count - 1; i > 0; i--) {
				int j = rnd.Next(i + 1);
				int t = deck[i];
				deck[i] = deck[j];
				deck[j] = t;
			}
			d.Playing = true;
			d.Played.Clear();
			d.Lead = new List<int>();
			d.LeadSeat = -1;
			d.LeadPx = 0;
			d.Turn = -1;
			for (int i = 0; i < SeatCount; i++) {
				Seat s = d.Seats[i];
				s.Hand = deck.GetRange(i * 16, 16);
				s.Hand.Sort((a, b) => b.CompareTo(a));
				s.Last = null;
				s.Ready = false;
				s.Trustee = false;
				if (d.Turn < 0 && !s.Robot && s.Conn != null)
					d.Turn = i;
			}
			if (d.Turn < 0)
				d.Turn = 0;
			if (d.Build != null) {
				Msg_50_23_ b = new Msg_50_23_();
				b.build = d.Build;
				Broadcast(d, 50, 23, b, null);
			}
			foreach (Seat s in d.Seats) {
				if (s.Robot || s.Conn == null)
					continue;
				Msg_60_1_ m = new Msg_60_1_();
				m.cards.AddRange(s.Hand);
				m.eddDou = d.Stake;
				m.qiyueGold = d.QiyueGold;
				s.Conn.Send(60, 1, m);
				// a hand dealt uses a counter round; the client reads the count from the role (10_2)
				if (s.Acc.Role.jipaiNum > 0) {
					s.Acc.Role.jipaiNum--;
					Social.PushRole(s.Acc);
				}
			}
			// The client deals in about 3 s before the grab/double window or the first turn.
			Schedule(d, d.Window != 0 ? Phase.Grab : Phase.FirstTurn, 3);
		}

		/// <summary>One play of seat s (empty = pass). Relays it as 60_8 with the next turn, or closes
		/// the hand when s has no card left. Returns a refusal text or null.</summary>
		static string Play(Desk d, Seat s, List<int> cards)
		{
			if (cards.Count == 0) {
				if (d.LeadSeat < 0)
					return "请选择要出的牌";
				s.Last = new List<int>();
			} else {
				List<int> rest = new List<int>(s.Hand);
				foreach (int c in cards)
					if (!rest.Remove(c))
						return "您没有这些牌";
				s.Hand = rest;
				d.Played.AddRange(cards);
				s.Last = new List<int>(cards);
				d.Lead = new List<int>(cards);
				d.LeadSeat = s.Index;
				d.LeadPx = Classify(cards);
				if (d.LeadPx == 5)
					BombPay(d, s);
			}
			int px = cards.Count > 0 ? d.LeadPx : 0;
			if (s.Hand.Count == 0) {
				d.Phase = Phase.None;
				SendPlay(d, s, cards, px, 0, true);
				Finish(d, s, cards);
				return null;
			}
			int next = (s.Index + 1) % SeatCount;
			int clear = 0;
			if (next == d.LeadSeat) {
				// Everyone else passed: a new lead.
				clear = 2;
				d.LeadSeat = -1;
				d.Lead = new List<int>();
				d.LeadPx = 0;
				foreach (Seat o in d.Seats)
					o.Last = null;
			}
			d.Turn = next;
			SendPlay(d, s, cards, px, clear, false);
			ScheduleTurn(d);
			return null;
		}

		/// <summary>A bomb: each other seat pays the stake to the bomber (60_7, amount*10 +/- seat).</summary>
		static void BombPay(Desk d, Seat s)
		{
			Msg_60_7_ m = new Msg_60_7_();
			foreach (Seat o in d.Seats) {
				int pay = o == s ? d.Stake * (SeatCount - 1) : -d.Stake;
				m.number.Add(pay * 10 + (pay < 0 ? -o.Index : o.Index));
				if (o.Robot)
					o.Beans += pay;
				else
					o.Acc.Role.huanLeDou += pay;
			}
			Broadcast(d, 60, 7, m, null);
		}

		/// <summary>60_8 to every user at the table: the play of s (null = none, the first turn), the
		/// next player, and the hint for the user whose turn it is.</summary>
		static void SendPlay(Desk d, Seat s, List<int> cards, int px, int clear, bool last)
		{
			Seat next = last ? null : d.Seats[d.Turn];
			foreach (Seat h in d.Seats) {
				if (h == null || h.Robot || h.Conn == null)
					continue;
				Msg_60_8_ m = new Msg_60_8_();
				if (s != null) {
					m.uid = s.Uid;
					m.cards.AddRange(cards);
					m.paixing = px;
					if (cards.Count > 0 && s.Hand.Count == 1)
						m.baoDanDoub = 1;
				}
				m.clear = clear;
				if (next != null) {
					m.nextUid = next.Uid;
					m.time = TurnTime;
					if (h == next && !h.ActsAsRobot)
						m.tipCrads.AddRange(Hint(d, h));
				}
				h.Conn.Send(60, 8, m);
			}
		}

		/// <summary>The turn's deadline: 1 s for a robot move (or a user with nothing to play), the
		/// clock plus a second for a user.</summary>
		static void ScheduleTurn(Desk d)
		{
			Seat t = d.Seats[d.Turn];
			bool auto = t.ActsAsRobot || Hint(d, t).Count == 0;
			Schedule(d, Phase.Act, auto ? 1 : TurnTime + 1);
		}

		/// <summary>The robot's move: leads its lowest card; follows a single with the lowest higher
		/// single, else passes.</summary>
		static List<int> RobotMove(Desk d, Seat s)
		{
			List<int> r = new List<int>();
			if (s.Hand.Count == 0)
				return r;
			if (d.LeadSeat < 0) {
				r.Add(s.Hand[s.Hand.Count - 1]);
				return r;
			}
			if (d.LeadPx == 1 && d.Lead.Count == 1) {
				for (int i = s.Hand.Count - 1; i >= 0; i--) {
					if (s.Hand[i] / 10 > d.Lead[0] / 10) {
						r.Add(s.Hand[i]);
						break;
					}
				}
			}
			return r;
		}

		/// <summary>The hint (tipCrads) for a user's turn: the lowest card when leading; the lowest
		/// higher single, pair or bomb against those; a bomb, or the highest cards as a placeholder,
		/// against other shapes. Empty when there is plainly nothing to play (the server passes).</summary>
		static List<int> Hint(Desk d, Seat s)
		{
			List<int> h = s.Hand;
			List<int> r = new List<int>();
			if (h.Count == 0)
				return r;
			if (d.LeadSeat < 0) {
				r.Add(h[h.Count - 1]);
				return r;
			}
			int rank = d.Lead.Count > 0 ? d.Lead[0] / 10 : 0;
			if (d.LeadPx == 1)
				r = Lowest(h, 1, rank);
			else if (d.LeadPx == 2)
				r = Lowest(h, 2, rank);
			else if (d.LeadPx == 5)
				return Lowest(h, 4, rank);
			if (r.Count == 0)
				r = Lowest(h, 4, 0);
			if (r.Count == 0 && d.LeadPx != 1 && d.LeadPx != 2)
				r = h.GetRange(0, Math.Min(d.Lead.Count, h.Count));
			return r;
		}

		/// <summary>n cards of the lowest rank above `above` that has at least n cards.</summary>
		static List<int> Lowest(List<int> hand, int n, int above)
		{
			List<int> r = new List<int>();
			for (int rank = above + 1; rank <= 15; rank++) {
				r.Clear();
				foreach (int c in hand)
					if (c / 10 == rank && r.Count < n)
						r.Add(c);
				if (r.Count == n)
					return r;
			}
			r.Clear();
			return r;
		}

		/// <summary>A plain shape of the cards, in the client's order: 1 single,
		/// 2 pair, 5 bomb, 7 plane, 6 four-with-three, 3 three-with-two, 8 straight, 4 pairs, 0 none.</summary>
		static int Classify(List<int> cards)
		{
			int n = cards.Count;
			SortedDictionary<int, int> count = new SortedDictionary<int, int>();
			foreach (int c in cards) {
				int v;
				count.TryGetValue(c / 10, out v);
				count[c / 10] = v + 1;
			}
			List<int> ranks = new List<int>(count.Keys);
			if (n == 1)
				return 1;
			if (n == 2 && ranks.Count == 1)
				return 2;
			if (n == 4 && ranks.Count == 1)
				return 5;
			int run = 0, best = 0, prev = -1, maxCount = 0;
			foreach (int rank in ranks) {
				if (count[rank] >= 3) {
					run = prev == rank - 1 ? run + 1 : 1;
					prev = rank;
					best = Math.Max(best, run);
				}
				maxCount = Math.Max(maxCount, count[rank]);
			}
			if (n >= 6 && best >= 2 && n <= best * 5)
				return 7;
			if (n >= 5 && maxCount >= 4)
				return 6;
			if (n >= 3 && maxCount >= 3)
				return 3;
			bool consecutive = ranks[ranks.Count - 1] - ranks[0] == ranks.Count - 1;
			if (n >= 5 && maxCount == 1 && consecutive)
				return 8;
			if (n >= 4 && ranks.Count >= 2 && n == ranks.Count * 2 && maxCount == 2 && consecutive)
				return 4;
			return 0;
		}

		/// <summary>Closes the hand: 60_20 with one result per seat (losers pay the stake, double when
		/// they played no card; the winner takes the sum), beans and records updated, 10_11 on the lobby.</summary>
		static void Finish(Desk d, Seat w, List<int> lastCards)
		{
			d.Playing = false;
			d.Phase = Phase.None;
			Msg_60_20_ r = new Msg_60_20_();
			r.winUid = w.Uid;
			r.cards.AddRange(lastCards);
			MPlayResultObj[] res = new MPlayResultObj[SeatCount];
			int total = 0;
			for (int i = 0; i < SeatCount; i++) {
				Seat s = d.Seats[i];
				MPlayResultObj o = new MPlayResultObj();
				o.uid = s.Uid;
				o.cards.AddRange(s.Hand);
				o.addType = 0;
				// the record's flags (RoleJiLuObj): cards left * 100000, 10000 room card, 1000 win, 1 family field
				o.jiluThings = s.Hand.Count * 100000 + (d.FangKa ? 10000 : 0) + (s == w ? 1000 : 0) + (d.Area == 6 ? 1 : 0);
				res[i] = o;
				if (s == w)
					continue;
				bool full = s.Hand.Count == 16;
				int pay = d.Stake * (full ? 2 : 1);
				pay = Math.Min(pay, Math.Max(0, s.Robot ? s.Beans : s.Acc.Role.huanLeDou));
				o.addDou = -pay;
				o.addJiFen = -1;
				o.showThings = full ? 1 : 0;
				total += pay;
			}
			res[w.Index].addDou = total;
			res[w.Index].addJiFen = 2;
			foreach (MPlayResultObj o in res)
				r.results.Add(o);
			for (int i = 0; i < SeatCount; i++) {
				Seat s = d.Seats[i];
				MPlayResultObj o = res[i];
				if (s.Robot) {
					s.Beans += o.addDou;
					if (s.Beans < d.Stake * 2)
						s.Beans += 20000;
					continue;
				}
				game.MRoleObj role = s.Acc.Role;
				role.huanLeDou += o.addDou;
				role.jiFen = Math.Max(0, role.jiFen + o.addJiFen);
				role.totalNum++;
				if (s == w)
					role.winNum++;
				else
					role.falseNum++;
				s.Acc.Exp += s == w ? 10 : 5;
				game.MJiLuObj jilu = new game.MJiLuObj();
				jilu.dou = o.addDou;
				jilu.jifen = o.addJiFen;
				jilu.time = DateTime.Now.Hour * 100 + DateTime.Now.Minute;
				jilu.things = o.jiluThings;
				s.Acc.JiLu.Add(jilu);
			}
			Broadcast(d, 60, 20, r, null);
			foreach (Seat s in d.Seats) {
				if (!s.Robot)
					Lobby.PushDou(s.Acc);
				s.Ready = false;
				s.Trustee = false;
				s.Last = null;
			}
			d.Lead = new List<int>();
			d.LeadSeat = -1;
			d.LeadPx = 0;
			if (d.Build != null) {
				d.Build.lenNum--;
				if (d.Build.lenNum <= 0) {
					d.Build.lenNum = 0;
					d.Over = true;
					Lobby.Rooms.Remove(d.RoomId);
					roundsLeft.Remove(d.RoomId);
				}
			}
		}

		// ---- the timer ----

		static void Schedule(Desk d, Phase p, int seconds)
		{
			d.Phase = p;
			d.Due = DateTime.Now.AddSeconds(seconds);
		}

		static void OnTimer(object o)
		{
			Desk d = (Desk)o;
			lock (State.Lock) {
				if (d.Closed)
					return;
				try {
					Tick(d);
				} catch (Exception e) {
					Console.WriteLine("server stand-in: table " + d.RoomId + " timer failed: " + e.Message);
				}
			}
		}

		static void Tick(Desk d)
		{
			DateTime now = DateTime.Now;
			if (!d.Playing) {
				// Users away for 30 s outside a hand lose their seat.
				foreach (Seat s in d.Seats) {
					if (s != null && !s.Robot && s.Conn == null && (now - s.GoneAt).TotalSeconds > 30) {
						RemoveSeat(d, s);
						if (d.Closed)
							return;
					}
				}
			}
			if (d.Phase == Phase.None || now < d.Due)
				return;
			Phase p = d.Phase;
			d.Phase = Phase.None;
			switch (p) {
			case Phase.Matched:
				foreach (Seat s in d.Seats)
					if (s != null && !s.Robot && s.Conn != null)
						SendRoom(d, s);
				break;
			case Phase.RobotsReady:
				RobotsReady(d);
				break;
			case Phase.Grab:
				Msg_60_6_ g = new Msg_60_6_();
				g.type = d.Window;
				g.time = 5;
				Broadcast(d, 60, 6, g, null);
				Schedule(d, Phase.FirstTurn, 5);
				break;
			case Phase.FirstTurn:
				SendPlay(d, null, new List<int>(), 0, 2, false);
				ScheduleTurn(d);
				break;
			case Phase.Act:
				if (d.Playing) {
					Seat t = d.Seats[d.Turn];
					if (Play(d, t, RobotMove(d, t)) != null)
						Schedule(d, Phase.Act, 1);
				}
				break;
			}
		}

		/// <summary>Once a user is ready: fills free seats with robots, makes the robots ready and
		/// starts the hand when every seat is ready.</summary>
		static void RobotsReady(Desk d)
		{
			if (d.Playing)
				return;
			bool anyReady = false;
			foreach (Seat s in d.Seats)
				if (s != null && !s.Robot && s.Conn != null && s.Ready)
					anyReady = true;
			if (!anyReady)
				return;
			FillRobots(d, null);
			foreach (Seat s in d.Seats) {
				if (s.Robot && !s.Ready) {
					s.Ready = true;
					Broadcast(d, 50, 5, ReadyBody(s.Uid), null);
				}
			}
			foreach (Seat s in d.Seats)
				if (!s.Ready || (!s.Robot && s.Conn == null))
					return;
			StartHand(d);
		}

		// ---- seats and tables ----

		static Desk NewDesk(int area, int stake)
		{
			Desk d = new Desk();
			d.RoomId = nextRoomId++;
			d.Area = area;
			d.Stake = stake;
			desks.Add(d);
			d.Window = area == 2 ? 1 : area == 3 || area == 4 ? 3 : 0;
			d.Timer = new Timer(OnTimer, d, 250, 250);
			return d;
		}

		/// <summary>The table of a private room (number made by the lobby, Lobby.Rooms) from the packed
		/// create options (mode*1000 + option*100 + ...): mode 1 coins (stake 200/500/800/1000, 10 rounds),
		/// mode 2 room cards (10 or 20 rounds).</summary>
		static Desk NewPrivate(Account acc, int roomId, int createTypes)
		{
			int mode = createTypes / 1000 % 10;
			int option = createTypes / 100 % 10;
			int stake = 100, rounds = 10;
			if (mode == 1) {
				int[] stakes = { 200, 500, 800, 1000 };
				if (option >= 1 && option <= 4)
					stake = stakes[option - 1];
			} else if (option == 2) {
				rounds = 20;
			}
			Desk d = NewDesk(5, stake);
			d.FangKa = mode == 2;
			d.Window = (createTypes / 10 % 10 != 0 ? 1 : 0) + (createTypes % 10 != 0 ? 2 : 0);
			if (roomId != 0)
				d.RoomId = roomId;
			int left;
			if (roundsLeft.TryGetValue(d.RoomId, out left))
				rounds = left;
			Account owner = acc;
			PrivateRoom room;
			if (Lobby.Rooms.TryGetValue(d.RoomId, out room) && State.Accounts.ContainsKey(room.Owner))
				owner = State.Accounts[room.Owner];
			d.Build = new MBuildObj();
			d.Build.buildName = owner.Role.name;
			d.Build.buildUid = owner.Uid;
			d.Build.lenNum = rounds;
			d.Build.roomNO = d.RoomId;
			return d;
		}

		static void Close(Desk d)
		{
			d.Closed = true;
			d.Phase = Phase.None;
			if (d.Build != null && !d.Over)
				roundsLeft[d.RoomId] = d.Build.lenNum;
			if (d.Timer != null)
				d.Timer.Dispose();
			desks.Remove(d);
		}

		/// <summary>Seats a user at a free seat, or in place of a robot (50_4 for the robot, 50_3 for the user).</summary>
		static Seat Join(Desk d, Account acc, Conn conn)
		{
			int i = FreeSeat(d);
			if (d.Seats[i] != null) {
				long robot = d.Seats[i].Uid;
				d.Seats[i] = null;
				Broadcast(d, 50, 4, ReadyBody(robot), null);
			}
			Seat s = new Seat();
			s.Uid = acc.Uid;
			s.Acc = acc;
			s.Name = acc.Role.name;
			s.Sex = acc.Role.sex;
			s.Head = acc.Role.head;
			s.Conn = conn;
			s.Index = i;
			d.Seats[i] = s;
			Broadcast(d, 50, 3, EnterBody(s), s);
			return s;
		}

		/// <summary>The first empty seat, else the first robot's seat, else -1.</summary>
		static int FreeSeat(Desk d)
		{
			for (int i = 0; i < SeatCount; i++)
				if (d.Seats[i] == null)
					return i;
			for (int i = 0; i < SeatCount; i++)
				if (d.Seats[i].Robot)
					return i;
			return -1;
		}

		/// <summary>Robots, ready at once, in every empty seat (50_3 to the users but `except`).</summary>
		static void FillRobots(Desk d, Seat except)
		{
			for (int i = 0; i < SeatCount; i++) {
				if (d.Seats[i] != null)
					continue;
				Seat r = new Seat();
				r.Robot = true;
				r.Uid = nextRobotUid++;
				if (nextRobotUid >= 9999999)
					nextRobotUid = 1000001;
				r.Name = robotNames[rnd.Next(robotNames.Length)];
				r.Sex = rnd.Next(2);
				r.Head = 1 + rnd.Next(4);
				r.Level = 1 + rnd.Next(20);
				r.Beans = 20000 + rnd.Next(80000);
				r.Index = i;
				r.Ready = true;
				d.Seats[i] = r;
				Broadcast(d, 50, 3, EnterBody(r), except);
			}
		}

		/// <summary>Frees a seat (50_4 to the others); a table with no user left closes.</summary>
		static void RemoveSeat(Desk d, Seat s)
		{
			if (d.Seats[s.Index] != s)
				return;
			d.Seats[s.Index] = null;
			Broadcast(d, 50, 4, ReadyBody(s.Uid), null);
			bool human = false, ready = false;
			foreach (Seat o in d.Seats) {
				if (o != null && !o.Robot) {
					human = true;
					if (o.Conn != null && o.Ready)
						ready = true;
				}
			}
			if (!human)
				Close(d);
			else if (ready && !d.Playing && d.Phase == Phase.None)
				Schedule(d, Phase.RobotsReady, 1);
		}

		/// <summary>The user is away: the server plays for them in a hand (robot icon to the others).</summary>
		static void Away(Desk d, Seat s)
		{
			s.Conn = null;
			s.GoneAt = DateTime.Now;
			if (!d.Playing)
				return;
			Broadcast(d, 60, 10, MachineBody(s.Uid, 0), null);
			if (d.Turn == s.Index && d.Phase == Phase.Act)
				ScheduleTurn(d);
		}

		/// <summary>A user's (new) connection takes over the seat.</summary>
		static void Attach(Desk d, Seat s, Conn conn)
		{
			s.Conn = conn;
			s.Rejoining = false;
			s.Trustee = false;
			if (!d.Playing)
				return;
			Broadcast(d, 60, 10, MachineBody(s.Uid, 1), s);
			if (d.Turn == s.Index && d.Phase == Phase.Act)
				ScheduleTurn(d);
		}

		static void SendRoom(Desk d, Seat s)
		{
			Msg_50_2_ r = new Msg_50_2_();
			r.type = 0;
			r.room = RoomObj(d);
			r.pifu = d.Pifu;
			r.build = d.Build;
			s.Conn.Send(50, 2, r);
		}

		/// <summary>50_21 with a tip: the client returns to the lobby.</summary>
		static void Back(Conn conn, string tips)
		{
			Msg_50_21_ r = new Msg_50_21_();
			r.tips = tips;
			conn.Send(50, 21, r);
		}

		static MRoomObj RoomObj(Desk d)
		{
			MRoomObj r = new MRoomObj();
			r.roomId = d.RoomId;
			foreach (Seat s in d.Seats)
				if (s != null)
					r.roles.Add(PlayObj(s));
			r.state = d.Playing ? 1 : d.Solo ? -1 : 0;
			r.gameState = d.Playing ? 2 : 3;
			r.gameType = d.Area;
			r.qiyueGold = d.QiyueGold;
			r.pifu = d.Pifu;
			r.maxCardNum = 16;
			if (d.Playing && d.Turn >= 0) {
				r.curChuUid = d.Seats[d.Turn].Uid;
				r.curChuLenTime = TimeLeft(d);
			}
			return r;
		}

		static MPlayObj PlayObj(Seat s)
		{
			MPlayObj p = new MPlayObj();
			p.uid = s.Uid;
			p.name = s.Name ?? "";
			p.sex = s.Sex;
			p.head = s.Head;
			p.index = s.Index;
			p.ready = s.Ready ? 1 : 0;
			if (s.Robot) {
				p.huanLeDou = s.Beans;
				p.level = s.Level;
			} else {
				p.huanLeDou = s.Acc.Role.huanLeDou;
				p.vipLevel = s.Acc.Role.vipLev;
				p.level = Lobby.Level(s.Acc);
			}
			return p;
		}

		/// <summary>50_15: the room, the user's cards, this round's plays, the lead, the hint and the counter.</summary>
		static Msg_50_15_ ReconnData(Desk d, Seat s)
		{
			Msg_50_15_ r = new Msg_50_15_();
			r.room = RoomObj(d);
			r.build = d.Build;
			if (!d.Playing)
				return r;
			r.mycards.AddRange(s.Hand);
			r.hasChuCards.AddRange(d.Played);
			int first = d.LeadSeat >= 0 ? d.LeadSeat : d.Turn;
			for (int k = 0; k < SeatCount; k++) {
				Seat o = d.Seats[(first + k) % SeatCount];
				MChuPaiObj c = new MChuPaiObj();
				c.uid = o.Uid;
				if (o.Index == d.Turn)
					c.lenTime = TimeLeft(d);
				else if (o.Last != null)
					c.cards.AddRange(o.Last);
				else
					continue;
				r.chus.Add(c);
			}
			r.needCards.AddRange(d.Lead);
			r.needPaiXing = d.LeadPx;
			if (d.Turn == s.Index)
				r.tisCards.AddRange(Hint(d, s));
			return r;
		}

		static int TimeLeft(Desk d)
		{
			if (d.Phase != Phase.Act)
				return TurnTime;
			int left = (int)(d.Due - DateTime.Now).TotalSeconds;
			return Math.Max(1, Math.Min(TurnTime, left));
		}

		static Msg_50_4_ ReadyBody(long uid)
		{
			Msg_50_4_ b = new Msg_50_4_();
			b.uid = uid;
			return b;
		}

		static Msg_50_3_ EnterBody(Seat s)
		{
			Msg_50_3_ b = new Msg_50_3_();
			b.role.Add(PlayObj(s));
			return b;
		}

		static Msg_60_10_ MachineBody(long uid, int state)
		{
			Msg_60_10_ b = new Msg_60_10_();
			b.uid = uid;
			b.state = state;
			return b;
		}

		/// <summary>Sends to every user at the table with a connection, but `except`.</summary>
		static void Broadcast(Desk d, int group, int sub, ProtoBuf.IExtensible body, Seat except)
		{
			foreach (Seat s in d.Seats)
				if (s != null && !s.Robot && s.Conn != null && s != except)
					s.Conn.Send(group, sub, body);
		}

		static Seat FindConn(Conn conn, out Desk desk)
		{
			foreach (Desk d in desks) {
				foreach (Seat s in d.Seats) {
					if (s != null && !s.Robot && s.Conn == conn) {
						desk = d;
						return s;
					}
				}
			}
			desk = null;
			return null;
		}

		static Seat FindUid(long uid, out Desk desk)
		{
			foreach (Desk d in desks) {
				foreach (Seat s in d.Seats) {
					if (s != null && !s.Robot && s.Uid == uid) {
						desk = d;
						return s;
					}
				}
			}
			desk = null;
			return null;
		}

		static Desk FindRoom(int roomId)
		{
			foreach (Desk d in desks)
				if (d.RoomId == roomId)
					return d;
			return null;
		}

		/// <summary>The area of a login: gameType when given, else the type (1..4 areas, 5 private,
		/// 6 family, 7 match), else 1 (quick join, 10).</summary>
		static int AreaOf(Msg_50_1 b)
		{
			if (b.gameType > 0)
				return b.gameType;
			if (b.type >= 1 && b.type <= 7)
				return b.type;
			return 1;
		}

		static int StakeOf(int area)
		{
			switch (area) {
			case 2: return 500;
			case 3: return 2000;
			case 4: return 10000;
			default: return 100;
			}
		}

	}
}
