/*
 * Table tests on two loopbacks. lobby carries the login link, and table takes the client's table
 * link once Game.LogicPort points at it. Seat walks a quick join through its fixed order of
 * messages: 10_77 on the lobby, 50_1 on the table, the GameScene load, 50_21, then 50_2 with the
 * room. Each table test calls Seat first and Done last. The rules tests at the end call GameUtils
 * directly, or seat the user and ask UIGameAI for a hint.
 */
using System.Collections.Generic;
using game;
using game.GGame;
using game.GMsg;
using game.GRoom;
using game.GUser;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Jobs 4-13: the table link (quick join, private room, table actions, invitation, a hand,
	/// card counter, trustee, reconnect, chat, skins), then the rules they rest on.</summary>
	public class TableTests
	{
		/// <summary>
		/// The same uid that StartTests.LoggedIn logs in with.
		/// </summary>
		const long Me = 10000042;
		/// <summary>
		/// Set by Seat, or by hand in the invitation test, and closed by Done. xUnit makes a new
		/// instance for each test, so these fields are never shared between tests.
		/// </summary>
		Loopback lobby, table;

		/// <summary>
		/// Looked up on every use, so it works only once GameScene is loaded.
		/// </summary>
		static UIRoom Room { get { return GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>(); } }

		static MRoomObj RoomOf(int state)
		{
			MRoomObj room = new MRoomObj();
			room.roomId = 100001;
			room.state = state;
			room.gameType = 1;
			for (int i = 0; i < 3; i++) {
				MPlayObj p = new MPlayObj();
				// Seat 0 is the user. Seats 1 and 2 get uids 1000002 and 1000003 and the names
				// Bot1 and Bot2.
				p.uid = i == 0 ? Me : 1000001 + i;
				p.name = i == 0 ? "Ann" : "Bot" + i;
				p.index = i;
				room.roles.Add(p);
			}
			return room;
		}

		/// <summary>Logs in, quick-joins (10_77 type 10), and seats the user at a table (50_1, 50_21, 50_2).</summary>
		void Seat(int state, MBuildObj build)
		{
			lobby = StartTests.LoggedIn();
			table = new Loopback();
			// Must be set before the quick join, so that the client's table link reaches this
			// loopback.
			Game.LogicPort = table.Port;
			GameObject.Find("MainScene/Camera/UI/MainMenu").GetComponent<MainMenu>().ClickOnQuick();
			Assert.Equal(10, lobby.Expect<Msg_10_77>(10, 77).type);
			lobby.Write(10, 77, new Msg_10_77_ { url = "127.0.0.1", type = 10, gameType = 1 });
			// Accept is called only once the client's socket targets the table port.
			Assert.True(Loopback.Until(() => UIRoom.game.socket != null && UIRoom.game.socket.port == table.Port));
			table.Accept();
			Assert.Equal(Me, table.Expect<Msg_50_1>(50, 1).uid);
			table.Write(50, 1, new Msg_50_1_ { changId = 1 });
			Assert.True(Loopback.Until(() => Application.loadedLevelName == "GameScene"));
			// The client sends 50_21 after GameScene loads, and only then does the room entry 50_2
			// go out.
			table.Expect(50, 21);
			table.Write(50, 2, new Msg_50_2_ { room = RoomOf(state), build = build });
			Assert.True(Loopback.Until(() => Room.room != null));
		}

		void Done()
		{
			table.Dispose();
			lobby.Dispose();
		}

		static void Wait(float seconds)
		{
			// Steps in 0.03 s frames. Wait(3) runs about 100 frames, and Wait(0.1f) runs 4 (t = 0,
			// 0.03, 0.06 and 0.09).
			for (float t = 0; t < seconds; t += 0.03f)
				EngineHost.Frame(0.03f);
		}

		/// <summary>
		/// Unlike StoreTests.Text, there is no null check: a missing path throws.
		/// </summary>
		static string Text(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

		[Fact]
		public void QuickJoinSeatsTheUserWithTheOthersAtTheTable()
		{
			Seat(0, null);
			Assert.Equal("Bot1", Text("GameScene/Camera/UI/tran_role1/lab_name"));
			Assert.True(Room.but_ready.activeSelf);
			// A quick join stores 1 under set_beforqu.
			Assert.Equal(1, PlayerPrefs.GetInt("set_beforqu"));
			// An entry without a room only clears the table's buttons, and the next room shows.
			table.Write(50, 2, new Msg_50_2_());
			Assert.True(Loopback.Until(() => !Room.but_ready.activeSelf));
			table.Write(50, 2, new Msg_50_2_ { room = RoomOf(0) });
			Assert.True(Loopback.Until(() => Room.but_ready.activeSelf));
			Done();
		}

		[Fact]
		public void ReadyIsSentAndTheSeatShowsTheReadySprite()
		{
			Seat(0, null);
			Room.GetComponent<UIRoomEvent>().ClickOnReady();
			// Ready goes out as 50_5, and the confirmation echoes the user's uid.
			table.Expect(50, 5);
			table.Write(50, 5, new Msg_50_4_ { uid = Me });
			Assert.True(Loopback.Until(() => !Room.but_ready.activeSelf));
			Assert.Equal("icon_ready", Room.myRole.GetComponent<PlayObj>().spx_tell.spriteName);
			Done();
		}

		[Fact]
		public void PrivateRoomPanelJoinsTheRoomByItsNumber()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// A 10_82 push opens the private-room panel. Submitting it asks for type 5 with
				// the room number, where the quick join uses type 10.
				server.Write(10, 82, new Msg_10_82_ { roomId = 4622, limitNum = 4 });
				Assert.True(Loopback.Until(() => GameObject.Find("MainScene/Camera/UI/MainMenu/obj_siren") != null));
				GameObject.Find("MainScene/Camera/UI/MainMenu/obj_siren").GetComponent<MainSiRen>().ClickOnSubmit();
				Msg_10_77 req = server.Expect<Msg_10_77>(10, 77);
				Assert.Equal(5, req.type);
				Assert.Equal(4622, req.roomId);
			}
		}

		[Fact]
		public void MatchButtonQueuesAndATimeoutShowsItAgain()
		{
			// State -1 shows the match button instead of ready.
			Seat(-1, null);
			GameTypeManager manager = Room.GetComponent<GameTypeManager>();
			Assert.True(manager.but_self.activeSelf);
			manager.ClickOnSelf();
			Assert.Equal(1, table.Expect<Msg_50_10>(50, 10).type);
			// maxWaitTime 2 lets the queue panel time out within the wait, after which the match
			// button shows again.
			table.Write(50, 18, new Msg_50_18_ { maxWaitTime = 2 });
			Assert.True(Loopback.Until(() => Room.obj_paiDui.activeSelf));
			Assert.True(Loopback.Until(() => !Room.obj_paiDui.activeSelf));
			Assert.True(manager.but_self.activeSelf);
			Done();
		}

		[Fact]
		public void InvitationGoesToTheChosenFriend()
		{
			Seat(0, new MBuildObj { roomNO = 4622, buildUid = Me, buildName = "Ann" });
			Room.GetComponent<UIRoomEvent>().ClickOnYaoQing();
			// The friend list for an invitation is asked for on the lobby link (10_9), not on the
			// table link.
			lobby.Expect(10, 9);
			Msg_10_9_ list = new Msg_10_9_();
			list.friends.Add(new MFriendObj { uid = 10000043, name = "Bob", state = 1 });
			lobby.Write(10, 9, list);
			UIYaoQing yaoqing = Room.GetComponent<GameTypeManager>().yaoqingObj;
			Assert.True(Loopback.Until(() => yaoqing.gameObject.activeSelf && yaoqing.tranLeft.childCount == 1));
			yaoqing.ClickOnFriend(10000043);
			EngineHost.Frame(0.03f);
			yaoqing.ClickOnYaoQing();
			// The 20_9 carries roomNO from the build and the uids that were ticked.
			game.GFriend.Msg_20_9 req = lobby.Expect<game.GFriend.Msg_20_9>(20, 9);
			Assert.Equal(4622, req.roomId);
			Assert.Equal(new List<long> { 10000043 }, req.uids);
			Done();
		}

		[Fact]
		public void AcceptedInvitationOpensTheTableLinkIntoTheInvitersRoom()
		{
			lobby = StartTests.LoggedIn();
			table = new Loopback();
			Game.LogicPort = table.Port;
			Game.role.shareUrl = "127.0.0.1";
			// An invitation of type 2 with tid 4622 raises the unseen private-message count to 1.
			lobby.Write(20, 7, new game.GFriend.Msg_20_7_ { uid = 10000043, name = "Bob", type = 2, tid = 4622, tell = "【Bob】邀请您一起游戏,房间号:4622" });
			Assert.True(Loopback.Until(() => Game.role.siLiaoNoSeeNum == 1));
			GameObject.Find("MainScene/Camera/UI/Bottom/SiLiaoObj").GetComponent<SiLiaoObj>().ClickOnSiLiao();
			lobby.Expect(20, 8);
			lobby.Write(20, 8, new game.GFriend.Msg_20_8_());
			Transform rows = null;
			// rows is assigned inside the lambda, so the list transform can be used once the wait
			// ends.
			Assert.True(Loopback.Until(() => GameObject.Find("UIWorldChat") != null
				&& (rows = GameObject.Find("UIWorldChat").GetComponent<UIWorldChat>().obj_pannel4.GetComponent<UISiLiao>().listTransform).childCount == 1));
			MessageObj row = rows.GetChild(0).GetComponent<MessageObj>();
			Assert.Equal("同意", row.but_but2.text);
			row.gameObject.SendMessage("ClickOnBut2");
			Assert.True(Loopback.Until(() => UIRoom.game.socket != null && UIRoom.game.socket.port == table.Port));
			table.Accept();
			// Accepting sends the inviter's tid as the roomId of the table login.
			Assert.Equal(4622, table.Expect<Msg_50_1>(50, 1).roomId);
			Done();
		}

		[Fact]
		public void AHandIsDealtPlayedFromTheHintAndClosedWithTheResult()
		{
			Seat(0, null);
			Msg_60_1_ deal = new Msg_60_1_ { eddDou = 100 };
			deal.cards.AddRange(new[] { 141, 91, 92, 51, 31 });
			table.Write(60, 1, deal);
			// Advances about three seconds of frames after the deal, before the turn arrives.
			Wait(3);
			Msg_60_8_ turn = new Msg_60_8_ { nextUid = Me, time = 15, clear = 2 };
			turn.tipCrads.Add(31);
			table.Write(60, 8, turn);
			Assert.True(Loopback.Until(() => Room.but_tishi.activeSelf));
			Room.GetComponent<UIRoomEvent>().ClickOnTiShi();
			Room.GetComponent<UIRoomEvent>().ClickOnChuPai();
			// The hint selects 31, the card offered in tipCrads, and playing it sends that card.
			Assert.Equal(new List<int> { 31 }, table.Expect<Msg_60_8>(60, 8).cards);
			Msg_60_20_ end = new Msg_60_20_ { winUid = 1000002 };
			foreach (MPlayObj p in RoomOf(0).roles) {
				// The user loses 100 and the others win 50 each. The result panel shows the user's
				// -100.
				MPlayResultObj r = new MPlayResultObj { uid = p.uid, addDou = p.uid == Me ? -100 : 50 };
				if (p.uid == end.winUid)
					r.cards.Add(101);   // the last play comes from the winner's result when the body has none
				end.results.Add(r);
			}
			table.Write(60, 20, end);
			Assert.True(Loopback.Until(() => Room.result.activeSelf && Text("GameScene/Camera/UI/result/lab_myDou") == "-100"));
			Done();
		}

		[Fact]
		public void CardCounterAsksTheTableAndShowsWhatIsLeft()
		{
			Seat(0, null);
			// With jipaiNum above 0, the deal makes the client ask for the played cards (60_14).
			Game.role.roleObj.jipaiNum = 3;
			Msg_60_1_ deal = new Msg_60_1_();
			deal.cards.AddRange(new[] { 141, 31 });
			table.Write(60, 1, deal);
			table.Expect(60, 14);
			Msg_60_14_ played = new Msg_60_14_();
			played.chuCards.AddRange(new[] { 151, 142 });
			table.Write(60, 14, played);
			// A card's rank is its code / 10, as the pairs in the rules tests show (51, 52). So
			// 151 and 142 count under the labels for ranks 15 and 14.
			Assert.True(Loopback.Until(() => Room.jipaiqi.lab_15.text == "0"));
			Assert.Equal("2", Room.jipaiqi.lab_14.text);
			Done();
		}

		[Fact]
		public void TrusteeTurnsOnFromTheSettingsAndOffFromTheTable()
		{
			Seat(1, null);
			Room.GetComponent<UIRoomEvent>().ClickOnSet();
			GameObject.Find("UISet").GetComponent<MainSet>().ClickOnTuoGuang();
			// Trustee from the settings panel goes out as 60_11. The server's 60_10 with state 0
			// turns it on, and with state 1 turns it off.
			table.Expect(60, 11);
			table.Write(60, 10, new Msg_60_10_ { uid = Me, state = 0 });
			Assert.True(Loopback.Until(() => Room.but_canceauto.activeSelf));
			Room.GetComponent<UIRoomEvent>().ClickOnCancelAuto();
			table.Expect(60, 10);
			table.Write(60, 10, new Msg_60_10_ { uid = Me, state = 1 });
			Assert.True(Loopback.Until(() => !Room.but_canceauto.activeSelf));
			Done();
		}

		[Fact]
		public void MovedTableLinkReconnectsIntoTheRoomWithTheHand()
		{
			Seat(1, null);
			Msg_60_1_ deal = new Msg_60_1_();
			deal.cards.AddRange(new[] { 141, 131, 121, 91, 31 });
			table.Write(60, 1, deal);
			Wait(3);
			Room.GetComponent<UIRoomEvent>().ClickOnFangKa();
			// ClickOnFangKa sends 50_22, and the reply names a new url for the same room.
			table.Expect(50, 22);
			GSocket old = UIRoom.game.socket;
			table.Write(50, 22, new Msg_50_22_ { url = "127.0.0.1", roomId = 100001 });
			// The client drops the old socket and opens a new one. The same listener accepts it,
			// and the client rejoins with 50_14.
			Assert.True(Loopback.Until(() => UIRoom.game.socket != old));
			table.Accept();
			Assert.Equal(100001, table.Expect<Msg_50_14>(50, 14).roomId);
			Msg_50_15_ back = new Msg_50_15_ { room = RoomOf(1) };
			back.room.gameState = 2;
			back.mycards.AddRange(new[] { 141, 91, 31 });
			table.Write(50, 15, back);
			// The rejoin reply carries gameState 2 and the three cards the user holds. Both the
			// list and the card objects reach three.
			Assert.True(Loopback.Until(() => Room.list.Count == 3));
			Wait(0.1f);
			Assert.Equal(3, Room.pokerList.transform.childCount);
			Done();
		}

		[Fact]
		public void QuickPhraseIsSentAndShownAsItsText()
		{
			Seat(0, null);
			Room.GetComponent<UIRoomEvent>().ClickOnChat();
			UIGameChat chat = Room.chat.GetComponent<UIGameChat>();
			chat.ClickOnPage1();
			// Page 1's ninth phrase (index 8) goes out as "<2>". The echoed 60_30 is shown as the
			// phrase text above the user's seat.
			chat.listTran.GetChild(8).GetComponent<GameChatObj>().ClickOnObj();
			Msg_60_30 req = table.Expect<Msg_60_30>(60, 30);
			Assert.Equal("<2>", req.tell);
			table.Write(60, 30, new Msg_60_30_ { uid = Me, name = "Ann", tell = req.tell });
			Assert.True(Loopback.Until(() => Room.myRole.GetComponent<PlayObj>().lab_message.text == "大家好,很高兴认识大家"));
			Done();
		}

		[Fact]
		public void SkinListUsesASkinAtTheTable()
		{
			Seat(0, null);
			Room.GetComponent<GameTypeManager>().ClickOnPiFu();
			// The skin list is asked for on the lobby with type 0, while using a skin goes out on
			// the table link as 50_20.
			Assert.Equal(0, lobby.Expect<Msg_10_87>(10, 87).type);
			Msg_10_87_ skins = new Msg_10_87_();
			skins.pifuList.Add(new MPiFuObj { image = 2, name = "典雅蓝", bHas = 1 });
			lobby.Write(10, 87, skins);
			Assert.True(Loopback.Until(() => GameObject.Find("UIPiFu") != null && GameObject.Find("UIPiFu").GetComponentsInChildren<PiFuObj>().Length == 1));
			GameObject.Find("UIPiFu").GetComponentInChildren<PiFuObj>().ClickOnUse();
			Assert.Equal(2, table.Expect<Msg_50_20>(50, 20).pifu);
			table.Write(50, 20, new Msg_50_20_ { pifu = 2 });
			// The echoed pifu 2 sets the background sprite to "bg2".
			Assert.True(Loopback.Until(() => Room.obj_pifu.transform.Find("bg").GetComponent<UISprite>().spriteName == "bg2"));
			Done();
		}

		// ---- the rules ----

		[Theory]
		[InlineData(new[] { 31 }, 1)]
		[InlineData(new[] { 51, 52 }, 2)]
		[InlineData(new[] { 71, 72, 73, 74 }, 5)]
		[InlineData(new[] { 61, 62, 63, 51, 52, 53 }, 7)]
		[InlineData(new[] { 91, 92, 93, 94, 31, 41, 51 }, 6)]
		[InlineData(new[] { 81, 82, 83, 41, 42 }, 3)]
		[InlineData(new[] { 71, 61, 51, 41, 31 }, 8)]
		[InlineData(new[] { 51, 52, 41, 42 }, 4)]
		[InlineData(new[] { 91, 51 }, 0)]
		[InlineData(new[] { 81, 82, 83, 61, 51, 41 }, 0)]            // a triple with three singles is no three-with-two
		[InlineData(new[] { 91, 92, 93, 94, 61, 51, 41, 31 }, 0)]    // four with four singles is no four-with-three
		[InlineData(new[] { 91, 71, 61, 51, 41 }, 0)]
		public void CardTypeOfAPlay(int[] cards, int type)
		{
			// The result is 0 for anything that is not a play. The cases map as follows: a single
			// is 1, a pair 2, a triple with a pair 3, two consecutive pairs 4, four of a kind 5,
			// four with three singles 6, two consecutive triples 7, and a five-card run 8.
			Assert.Equal(type, GameUtils.getPaiXingByCards(new List<int>(cards)));
		}

		/// <summary>The hint after the lead `lead` (type px) with `hand` in the user's hand: the
		/// 60_8 greys out what cannot beat it, then UIGameAI picks from the rest.</summary>
		[Theory]
		[InlineData(new[] { 141, 91, 61, 51 }, new[] { 51 }, 1, new[] { 61 })]
		[InlineData(new[] { 111, 112, 81, 82, 41, 42 }, new[] { 61, 62 }, 2, new[] { 81, 82 })]
		[InlineData(new[] { 131, 101, 91, 81, 71, 61, 31 }, new[] { 71, 61, 51, 41, 31 }, 8, new[] { 61, 71, 81, 91, 101 })]
		[InlineData(new[] { 91, 92, 51 }, new[] { 61 }, 1, null)]
		public void HintFollowsTheLead(int[] hand, int[] lead, int px, int[] hint)
		{
			Seat(1, null);
			// Replaces the user's hand. The lead comes from seat 1's uid 1000002.
			Room.setCards(new List<int>(hand));
			Msg_60_8_ play = new Msg_60_8_ { uid = 1000002, paixing = px, nextUid = Me, time = 15 };
			play.cards.AddRange(lead);
			// Only the first hand card is offered as a tip, which is enough to show the hint
			// button.
			play.tipCrads.Add(hand[0]);
			table.Write(60, 8, play);
			Assert.True(Loopback.Until(() => Room.but_tishi.activeSelf));
			// Clears any selection, so the hint starts from nothing picked.
			Room.setAllSelectFalse();
			List<int> got = UIGameAI.getButtonTiShiGenCards(Room, new List<int>());
			// Sorted so the comparison does not depend on the order of the cards. A null result
			// means no hint, as in the case of a hand of 91, 92, 51 against a lead of 61.
			if (got != null)
				got.Sort();
			Assert.Equal(hint == null ? null : new List<int>(hint), got);
			Done();
		}

		[Fact]
		public void AFrameWithATipAndNoBodyShowsTheTipAndStops()
		{
			using (StartTests.LoggedIn()) {
				string name = Game.role.roleObj.name;
				// evt 1002 with a tip and no body shows the tip. The role's name stays as it was
				// after login.
				GameObject.Find("DontDestroy").GetComponent<HandleMessage>().doMsg(new CMsg { evt = 1002, tis = "服务器维护中" });
				Assert.Equal("服务器维护中", GameObject.Find("DontDestroy/Tips").GetComponent<Tips>().lab_tell.text);
				Assert.Equal(name, Game.role.roleObj.name);
			}
		}

		[Fact]
		public void AFrameOfAnUnknownGroupIsDropped()
		{
			using (StartTests.LoggedIn()) {
				HandleMessage handler = GameObject.Find("DontDestroy").GetComponent<HandleMessage>();
				// Group 40 is unknown. The body is a 10_82 payload that would open the
				// private-room panel under 10_82, but neither that panel nor a tip appears.
				handler.doMsg(new CMsg { evt = 4001, msgbody = Serializer.serialize<Msg_10_82_>(new Msg_10_82_ { roomId = 4622 }) });
				Assert.Null(GameObject.Find("MainScene/Camera/UI/MainMenu/obj_siren"));
				Assert.Null(GameObject.Find("DontDestroy/Tips"));
			}
		}
	}
}
