/*
 * Covers friends, private chat, world chat and other players' profiles, and lends Login, Find and
 * Bob's uid to FamilyTests. Login answers the first login request with Ann's role plus four
 * recommended players, lets a caller edit that reply, waits for MainScene and runs one frame.
 * Tests then push 20/x chat and friend messages, wait on the role's lists or on rows under the
 * chat screens' transforms, and rebuild tabs to check that trimmed lists drop the matching rows.
 */
using System;
using game;
using game.GFriend;
using game.GUser;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Jobs 14-17: friends, private chat, world chat, seeing another player.</summary>
	public class SocialTests
	{
		/// <summary>
		/// Bob's uid, also used by FamilyTests; he is the fourth and last recommended player.
		/// </summary>
		public const long Bob = 10000077;

		/// <summary>Logs in as Ann with the 4 recommended players the lobby lists first (Bob the last).</summary>
		public static Loopback Login(Action<Msg_10_2_> edit = null)
		{
			Loopback server = StartTests.Start(0);
			server.Expect(10, 2);
			Msg_10_2_ reply = StartTests.LoginReply(10000042, "Ann");
			// Three level-5 robots with uids 9000001 to 9000003, then Bob at level 1.
			for (int i = 0; i < 3; i++)
				reply.friends.Add(new MFriendObj { uid = 9000001 + i, name = "robot" + i, level = 5 });
			reply.friends.Add(new MFriendObj { uid = Bob, name = "Bob", level = 1 });
			// The edit runs before the reply is written, so its changes reach the client's first
			// login.
			if (edit != null)
				edit(reply);
			server.Write(10, 2, reply);
			Assert.True(Loopback.Until(() => Application.loadedLevelName == "MainScene"));
			EngineHost.Frame(0.03f);
			return server;
		}

		public static T Find<T>(string path) where T : Component
		{
			GameObject o = GameObject.Find(path);
			// A missing object gives null here instead of a NullReferenceException from
			// GetComponent, so waits can poll it.
			return o == null ? null : o.GetComponent<T>();
		}

		static UIFriend Friends { get { return Find<UIFriend>("MainScene/Camera/UI/MainMenu/obj_friendUI"); } }

		/// <summary>
		/// The private chat lives on obj_pannel4 of the world chat screen, so this is null until
		/// that screen is open.
		/// </summary>
		static UISiLiao SiLiao()
		{
			UIWorldChat chat = Find<UIWorldChat>("UIWorldChat");
			return chat == null ? null : chat.obj_pannel4.GetComponent<UISiLiao>();
		}

		[Fact]
		public void AFriendAddedByNameIsListedUnderMyFriends()
		{
			using (Loopback server = Login()) {
				UIFriend ui = Friends;
				ui.mInput.value = "Bob";   // also in the recommended tab
				ui.ClickOnAddFriend();
				Assert.Equal("Bob", server.Expect<Msg_20_6>(20, 6).name);
				// The 20/4 push adds Bob as a friend, raising the list from the four recommended
				// entries to five.
				server.Write(20, 4, new Msg_20_4_ { role = new MFriendObj { uid = Bob, name = "Bob", level = 2 } });
				Assert.True(Loopback.Until(() => Game.role.friends.Count == 5));
				ui.ClickOnMyFriend();
				EngineHost.Frame(0.03f);
				// The my-friends tab lists only the added Bob, not the recommended one.
				Assert.Equal(1, ui.listTransfrom.childCount);
				Assert.Equal("Bob", ui.listTransfrom.GetChild(0).GetComponent<MainFriendObj>().lab_name.text);
				// Index 3 holds the recommended Bob; removing Bob must take the added entry and
				// leave this same object there.
				MFriendObj recommended = Game.role.friends[3];
				server.Write(20, 5, new Msg_20_5_ { uid = Bob });
				Assert.True(Loopback.Until(() => Game.role.friends.Count == 4));
				Assert.Same(recommended, Game.role.friends[3]);
			}
		}

		[Fact]
		public void PrivateChatShowsTheHistoryAndRepliesToTheSender()
		{
			using (Loopback server = Login()) {
				Find<SiLiaoObj>("MainScene/Camera/UI/Bottom/SiLiaoObj").ClickOnSiLiao();
				server.Expect(20, 8);
				Msg_20_8_ history = new Msg_20_8_();
				// Type 10 marks a private line.
				history.chats.Add(new Msg_20_7_ { uid = Bob, name = "Bob", type = 10, tell = "hi Ann" });
				server.Write(20, 8, history);
				Assert.True(Loopback.Until(() => SiLiao() != null && SiLiao().listTransform.childCount == 1));
				MessageObj row = SiLiao().listTransform.GetChild(0).GetComponent<MessageObj>();
				Assert.Equal("hi Ann", row.lab_message.text);
				row.gameObject.SendMessage("ClickOnBut1");   // 回复, as the row's button message calls it
				SiLiao().mInput.value = "hello Bob";
				SiLiao().ClickOnSend();
				Msg_20_7 sent = server.Expect<Msg_20_7>(20, 7);
				// The reply goes to the sender of the answered row, Bob.
				Assert.Equal(Bob, sent.uid);
				Assert.Equal("hello Bob", sent.tell);
			}
		}

		[Fact]
		public void APrivateLineBeforeTheHistoryIsCountedThenAddedAfterIt()
		{
			using (Loopback server = Login()) {
				server.Write(20, 7, new Msg_20_7_ { uid = Bob, name = "Bob", type = 10, tell = "new" });
				// A private line before the history only raises the unread count, shown as 1 on
				// the lobby badge.
				Assert.True(Loopback.Until(() => Game.role.siLiaoNoSeeNum == 1));
				EngineHost.Frame(0.03f);
				Assert.Equal("1", GameObject.Find("MainScene/Camera/UI/Bottom/SiLiaoObj/num").GetComponentInChildren<UILabel>().text);
				Find<SiLiaoObj>("MainScene/Camera/UI/Bottom/SiLiaoObj").ClickOnSiLiao();
				server.Expect(20, 8);
				Msg_20_8_ history = new Msg_20_8_();
				history.chats.Add(new Msg_20_7_ { uid = Bob, name = "Bob", type = 10, tell = "old" });
				server.Write(20, 8, history);
				Assert.True(Loopback.Until(() => SiLiao() != null && SiLiao().listTransform.childCount == 2));
				// The earlier-received line sits after the history's line.
				Assert.Equal("new", SiLiao().listTransform.GetChild(1).GetComponent<MessageObj>().lab_message.text);
			}
		}

		/// <summary>The private tab rebuilt after its history was trimmed (51 lines drop to 45) shows
		/// the kept lines in order: the surplus rows go from the end.</summary>
		[Fact]
		public void ThePrivateTabRebuiltAfterATrimShowsTheKeptLines()
		{
			using (Loopback server = Login()) {
				Find<SiLiaoObj>("MainScene/Camera/UI/Bottom/SiLiaoObj").ClickOnSiLiao();
				server.Expect(20, 8);
				// An empty history opens the tab before any lines come in.
				server.Write(20, 8, new Msg_20_8_());
				Assert.True(Loopback.Until(() => Game.role.chatData != null && SiLiao() != null));
				for (int i = 0; i < 51; i++)
					server.Write(20, 7, new Msg_20_7_ { uid = Bob, name = "Bob", type = 10, tell = "l" + i });
				// 51 lines trimmed to 45 drop l0 to l5, so l6 comes first.
				Assert.True(Loopback.Until(() => Game.role.chatData.chats.Count > 0 && Game.role.chatData.chats[0].tell == "l6"));
				Find<UIWorldChat>("UIWorldChat").ClickOnTitle4();
				EngineHost.Frame(0.03f);
				Assert.Equal(45, SiLiao().listTransform.childCount);
				Assert.Equal("l6", SiLiao().listTransform.GetChild(0).GetComponent<MessageObj>().lab_message.text);
			}
		}

		[Fact]
		public void WorldChatSendsUidZeroAndShowsTheLineInTheChatAndTheLobbyBar()
		{
			using (Loopback server = Login()) {
				GameObject bar = GameObject.Find("MainScene/Camera/UI/Bottom/LowWorldChat");
				bar.GetComponent<LowWorldChat>().ClickOnLaba();
				UIWorldChat ui = Find<UIWorldChat>("UIWorldChat");
				ui.mInput.value = "hello all";
				ui.ClickOnSend();
				Msg_20_7 sent = server.Expect<Msg_20_7>(20, 7);
				// World chat is sent with uid 0.
				Assert.Equal(0, sent.uid);
				Assert.Equal("hello all", sent.tell);
				// The server echoes the line back as type 100, shown prefixed with the sender's
				// name in both the chat list and the lobby bar.
				server.Write(20, 7, new Msg_20_7_ { uid = 10000042, name = "Ann", type = 100, tell = "hello all" });
				Assert.True(Loopback.Until(() => ui.listTransform.childCount == 1));
				Assert.Equal("Ann：hello all", ui.listTransform.GetChild(0).GetComponent<WorldMessageObj>().lab_message.text);
				Assert.Equal("Ann：hello all", bar.GetComponentInChildren<WorldMessageObj>().lab_message.text);
			}
		}

		[Theory]
		[InlineData(Bob, "喇叭", 1)]
		[InlineData(500, "喇叭", 0)]        // a system sender
		[InlineData(Bob, "【牌神】", 0)]     // a line ending in 】 is a notice
		public void TheHornTabListsOnlyPlayersLines(long uid, string tell, int rows)
		{
			using (Loopback server = Login()) {
				server.Write(20, 7, new Msg_20_7_ { uid = uid, name = "X", type = 100, tell = tell });
				Assert.True(Loopback.Until(() => Game.role.worldLiaoList.Count == 1));
				UIWorldChat.ShowWorldChat(2);
				Assert.Equal(rows, Find<UIWorldChat>("UIWorldChat").listLabaTransform.childCount);
			}
		}

		/// <summary>Tabs rebuilt after the world list was trimmed (96 lines drop to 90) hold just the
		/// list's lines: the surplus rows go from the end, and the horn tab's filtered ones too.</summary>
		[Fact]
		public void RebuiltTabsDropTheRowsOfTrimmedLines()
		{
			using (Loopback server = Login()) {
				// Player lines are p0 to p5 and p94; the rest are notices wrapped in 【】.
				for (int i = 0; i < 95; i++)   // six players' lines, notices, one more player's line
					server.Write(20, 7, new Msg_20_7_ { uid = Bob, name = "Bob", type = 100, tell = i < 6 || i == 94 ? "p" + i : "【n" + i + "】" });
				Assert.True(Loopback.Until(() => Game.role.worldLiaoList.Count == 95));
				UIWorldChat.ShowWorldChat(1);
				UIWorldChat ui = Find<UIWorldChat>("UIWorldChat");
				ui.ClickOnTitle2();
				// The horn tab holds only the seven player lines.
				Assert.Equal(7, ui.listLabaTransform.childCount);
				// The 96th line trims the list to 90, dropping p0 to p5, so n6 leads and p94 is
				// the only player line left.
				server.Write(20, 7, new Msg_20_7_ { uid = Bob, name = "Bob", type = 100, tell = "【n95】" });
				Assert.True(Loopback.Until(() => Game.role.worldLiaoList.Count == 90));
				ui.ClickOnTitle1();
				EngineHost.Frame(0.03f);
				Assert.Equal(90, ui.listTransform.childCount);
				Assert.Equal("Bob：【n6】", ui.listTransform.GetChild(0).GetComponent<WorldMessageObj>().lab_message.text);
				ui.ClickOnTitle2();
				EngineHost.Frame(0.03f);
				Assert.Equal(1, ui.listLabaTransform.childCount);
			}
		}

		[Fact]
		public void SeeingAPlayerShowsTheProfileAndALikeIsSent()
		{
			using (Loopback server = Login()) {
				UIFriend ui = Friends;
				ui.listTransfrom.GetChild(3).GetComponent<MainFriendObj>().ClickOnFriend();   // Bob, the lowest level
				Msg_20_1 see = server.Expect<Msg_20_1>(20, 1);
				Assert.Equal(Bob, see.uid);
				// Opening a friend's profile from the list sends type 1.
				Assert.Equal(1, see.type);
				server.Write(20, 1, new Msg_20_1_ { role = new MSeeOtherObj { uid = Bob, name = "Bob", zhanNum = 3, level = 2, online = 1 } });
				Assert.True(Loopback.Until(() => Find<UISeeOther>("UISeeOther") != null));
				UISeeOther other = Find<UISeeOther>("UISeeOther");
				// The name is shown after 昵称:, and zhanNum 3 fills lab_zhan.
				Assert.Equal("昵称:Bob", other.lab_name.text);
				Assert.Equal("3", other.lab_zhan.text);
				other.ClickOnZan();
				EngineHost.Frame(0.03f);
				Find<UISongZan>("UISongZan").ClickOnOK();
				Msg_20_12 like = server.Expect<Msg_20_12>(20, 12);
				Assert.Equal(Bob, like.uid);
				// A single like with type 0 goes out once UISongZan is confirmed.
				Assert.Equal(1, like.num);
				Assert.Equal(0, like.type);
			}
		}

		[Theory]
		[InlineData(9000003, true)]   // the server's players are kept and shown again without asking
		[InlineData(Bob, false)]
		public void OnlyARobotsProfileIsKept(long uid, bool kept)
		{
			using (Loopback server = Login()) {
				// The profile is pushed without a request; uid 9000003 is robot2 from the login's
				// recommended list.
				server.Write(20, 1, new Msg_20_1_ { role = new MSeeOtherObj { uid = uid, name = "X" } });
				Assert.True(Loopback.Until(() => Find<UISeeOther>("UISeeOther") != null));
				Assert.Equal(kept, Game.role.seeOtherMap.ContainsKey(uid));
			}
		}
	}
}
