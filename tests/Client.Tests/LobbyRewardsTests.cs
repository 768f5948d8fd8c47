/*
 * Exercises the lobby's reward and ranking screens: tasks, badges, sign-in, login award, red
 * envelopes, rankings, the partner board and jokes. Each test logs in through StartTests.LoggedIn,
 * opens a screen from MainMenu, a static Show method or a server push, checks the request the
 * client sends, answers it and reads labels by scene path; rows built from prefabs are found by
 * names such as TaskObj(Clone) or TopObj0. Top builds the ranking reply that the rankings test
 * sends twice, the second time with a new point total.
 */
using game;
using game.GFriend;
using game.GUser;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Jobs 23-27 and 30-32: tasks, badges, sign-in, login award, red envelopes, rankings, partners, jokes.</summary>
	public class LobbyRewardsTests
	{
		static string Text(string path)
		{
			return StoreTests.Text(path);
		}

		static MainMenu Menu()
		{
			return GameObject.Find("MainScene/Camera/UI/MainMenu").GetComponent<MainMenu>();
		}

		[Fact]
		public void Job23TasksShowTheirRewardAndProgress()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnTask();
				server.Expect(10, 31);
				Msg_10_31_ rep = new Msg_10_31_();
				// Progress shows as finishNum/reqNum, 1/3, and awardType 1 with award 2000 reads
				// 奖励2000豆.
				rep.tasks.Add(new Task { id = 2, title = "牌局达人", info = "完成3局", reqNum = 3, finishNum = 1, award = 2000, awardType = 1 });
				rep.tasks.Add(new Task { id = 3, title = "旗开得胜", info = "赢1局", reqNum = 1, finishNum = 1, award = 1, awardType = 2 });
				server.Write(10, 31, rep);
				Assert.True(Loopback.Until(() => GameObject.Find("UITask/listTran/TaskObj(Clone)") != null));
				Assert.Equal("奖励2000豆", Text("UITask/listTran/TaskObj(Clone)/lab_award"));
				Assert.Equal("1/3", Text("UITask/listTran/TaskObj(Clone)/obj_finish/JinDuObj(Clone)/lab_tell"));
				// After closing, a second opening must send 10/32 instead of the 10/31 of the
				// first.
				GameObject.Find("UITask").GetComponent<UITask>().ClickOnClose();
				EngineHost.Frame(0.03f);
				Menu().ClickOnTask();
				server.Expect(10, 32);
			}
		}

		[Fact]
		public void Job24ABadgeIsWornAndRemoved()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// Opening one's own profile (uid 10000042, Ann) leads on to the badge screen.
				UISeeOther.SeeOther(DontDestroy.game, 10000042);
				Assert.Equal(10000042, server.Expect<Msg_20_1>(20, 1).uid);
				server.Write(20, 1, new Msg_20_1_ { role = new MSeeOtherObj { uid = 10000042, name = "Ann", sign = "", familyName = "" } });
				Assert.True(Loopback.Until(() => GameObject.Find("UISeeOther") != null));
				GameObject.Find("UISeeOther").GetComponent<UISeeOther>().ClickOnMyChenJiu();
				server.Expect(10, 55);
				Msg_10_55_ rep = new Msg_10_55_();
				rep.cJList.Add(new MCJObj { id = 1, img = 1, name = "初来乍到", bOpen = 1 });
				server.Write(10, 55, rep);
				Assert.True(Loopback.Until(() => GameObject.Find("UIMyChengJiu/sysTran/CJObj") != null));
				GameObject.Find("UIMyChengJiu/sysTran/CJObj").GetComponent<XunZhangObj>().ClickOnXunZhang();
				Assert.Equal(1, server.Expect<Msg_10_59>(10, 59).xid);
				// worn twice in one read: the slot still holds one badge
				byte[] worn = Loopback.Frame(10, 59, new Msg_10_59_ { cj1 = 1 });
				// Loopback.Frame builds one message's bytes; two copies in one write make both
				// arrive in a single read.
				server.Write(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(worn, worn)));
				Transform slot = GameObject.Find("UIMyChengJiu/tran_cj1").transform;
				// An empty queue with one child in the slot shows the second copy did not add a
				// second badge.
				Assert.True(Loopback.Until(() => HandleMessage.listMsg.Count == 0 && slot.childCount == 1));
				Assert.Equal("初来乍到", Text("UIMyChengJiu/tran_cj1/CJObj/lab_name"));
				GameObject.Find("UIMyChengJiu").GetComponent<UIChengJiu>().ClickOnDel1();
				// ClickOnDel1 asks to clear slot 1, and the 10/58 reply empties it.
				Assert.Equal(1, server.Expect<Msg_10_58>(10, 58).index);
				server.Write(10, 58, new Msg_10_58_ { index = 1 });
				Assert.True(Loopback.Until(() => GameObject.Find("UIMyChengJiu/tran_cj1/CJObj") == null));
			}
		}

		[Fact]
		public void Job25SigningInHidesTheButton()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// The sign-in screen is opened by the server's 10/4 push, with day 3 as today.
				server.Write(10, 4, new Msg_10_4_ { date = "2026-12", curday = 3, allhas = 1 });
				Assert.True(Loopback.Until(() => GameObject.Find("UIQianDao/but_qianDao") != null));
				Assert.Equal("3", Text("UIQianDao/tran_days/QianDaoObj3/lab_day"));
				GameObject.Find("UIQianDao").GetComponent<UIQianDao>().ClickOnQianDao();
				Assert.Equal(0, server.Expect<Msg_10_4>(10, 4).type);
				// The reply with allhas 5 instead of 1 must hide the button and mark day 3 as
				// taken.
				server.Write(10, 4, new Msg_10_4_ { date = "2026-12", curday = 3, allhas = 5 });
				Assert.True(Loopback.Until(() => GameObject.Find("UIQianDao/but_qianDao") == null));
				Assert.True(GameObject.Find("UIQianDao/tran_days/QianDaoObj3").transform.Find("obj_has").gameObject.activeSelf);
			}
		}

		[Fact]
		public void Job26TheLoginAwardTicksTheDaysTakenAndAddsTodays()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// has 2, with seven daily awards of 1000 to 7000.
				Msg_10_7_ aw = new Msg_10_7_ { has = 2 };
				for (int day = 1; day <= 7; day++)
					aw.list.Add(1000 * day);
				server.Write(10, 7, aw);
				Assert.True(Loopback.Until(() => GameObject.Find("UILoginAward") != null));
				Transform list = GameObject.Find("UILoginAward/Camera/UI/List").transform;
				string[] bg = new string[3];
				for (int i = 0; i < 3; i++)
					bg[i] = list.GetChild(i).Find("spx_bg").GetComponent<UISprite>().spriteName;
				// The two days already taken use icon_login1, and the third, today, icon_login0.
				Assert.Equal(new[] { "icon_login1", "icon_login1", "icon_login0" }, bg);
				GameObject.Find("UILoginAward").GetComponent<UILoginAward>().ClickOnGet();
				// No reply is written after ClickOnGet, so the client itself must raise the
				// balance to 22000.
				Assert.True(Loopback.Until(() => Game.role.roleObj.huanLeDou == 22000));
			}
		}

		[Fact]
		public void Job27ARedEnvelopeIsSentOpenedAndItsTakersShown()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				UIHongBaoSet.ShowHongBaoSet(2, 0);
				UIHongBaoSet set = GameObject.Find("UIHongBaoSet").GetComponent<UIHongBaoSet>();
				set.vInput.value = "30";
				set.nInput.value = "3";
				set.tInput.value = "恭喜发财";
				set.ClickOnOK();
				// Amount 30 and count 3 travel as the single number 3003.
				Assert.Equal(3003, server.Expect<Msg_20_7>(20, 7).hongbao);
				HandleMessage.SendGetHongBao(DontDestroy.game, 7);
				// SendGetHongBao puts the envelope id 7 in the uid field of 10/35.
				Assert.Equal(7, server.Expect<Msg_10_35>(10, 35).uid);
				server.Write(10, 35, new Msg_10_35_ { hbuid = 7, uid = 10000042, name = "Ann", sex = 1, head = 2 });
				Assert.True(Loopback.Until(() => GameObject.Find("UIHongBao") != null));
				GameObject.Find("UIHongBao").GetComponent<UIHongBao>().ClickOnChaiKai();
				Assert.Equal(7, server.Expect<Msg_10_37>(10, 37).hbuid);
				server.Write(10, 37, new Msg_10_37_ { gold = 16, getGold = 16 });
				// The wait needs the label to exist and read 获得16币, taken from getGold 16.
				Assert.True(Loopback.Until(() => GameObject.Find("UIHongBao/lab_getGold") != null && Text("UIHongBao/lab_getGold") == "获得16币"));
				GameObject.Find("UIHongBao").GetComponent<UIHongBao>().ClickOnSeeMore();
				server.Expect(10, 36);
				Msg_10_36_ more = new Msg_10_36_ { hb = new MHongBaoObj { uid = 7, num = 3 } };
				// Each taker in gets is given as uid × 10000 + amount, here Ann with 16.
				more.hb.gets.Add(10000042L * 10000 + 16);
				more.gets.Add(new MTopObj { uid = 10000042, name = "Ann", value = 16 });
				server.Write(10, 36, more);
				Assert.True(Loopback.Until(() => GameObject.Find("UIHongBaoMore") != null));
				Assert.Equal("【Ann】的红包", Text("UIHongBaoMore/lab_tell"));
				// Three slots with one taker leave 2, hence 共3个名额还剩2个.
				Assert.Equal("（共3个名额还剩2个）", Text("UIHongBaoMore/lab_moreTell"));
			}
		}

		/// <summary>The envelope form checks amount, count and message before anything is sent.</summary>
		[Theory]
		[InlineData("", "3", "", "金额请您输入大于0的数字")]
		[InlineData("0", "3", "", "金额请您输入大于0的数字")]
		[InlineData("30", "x", "", "红包个数请您输入大于0的数字")]
		[InlineData("30", "100", "", "红包个数请您输入小于100的数字")]
		[InlineData("30000000", "3", "", "金额太大！")]
		[InlineData("30", "3", "一二三四五六七八九十一二三四五六", "赠言字数太长！")]
		public void TheEnvelopeFormRefusesBadInput(string amount, string count, string message, string tip)
		{
			using (Loopback server = StartTests.LoggedIn()) {
				UIHongBaoSet.ShowHongBaoSet(2, 0);
				UIHongBaoSet set = GameObject.Find("UIHongBaoSet").GetComponent<UIHongBaoSet>();
				set.vInput.value = amount;
				set.nInput.value = count;
				set.tInput.value = message;
				set.ClickOnOK();
				// Each bad row must raise its tip and send nothing; in the last row the message is
				// 16 characters long.
				Assert.Equal(tip, StoreTests.Tip());
				Assert.False(StoreTests.Sent(server, 20, 7));
			}
		}

		/// <summary>
		/// Builds a ranking reply with Ann on every board at allValue points, adding a daily gift
		/// only when gives is true.
		/// </summary>
		static Msg_10_30_ Top(int allValue, bool gives)
		{
			// topVersion 1 here is what the next opening's request must carry.
			Msg_10_30_ rep = new Msg_10_30_ { topVersion = 1 };
			MTopObj me = new MTopObj { uid = 10000042, name = "Ann", index = 1, value = allValue };
			for (int i = 0; i < 4; i++)
				rep.myList.Add(me);
			rep.myList.Add(new MTopObj { uid = 10000042, name = "Ann", value = allValue });   // unranked (0) on the first board
			rep.jifendayList.Add(me);
			rep.winList.Add(me);
			rep.jfAllList.Add(new MTopObj { uid = 10000042, name = "Ann", index = 1, value = allValue });
			if (gives)
				rep.daygives.Add(50000);
			return rep;
		}

		[Fact]
		public void Job30ReopenedRankingsRefreshTheTotalPointsBoard()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnTop();
				// The first opening asks with version 0; the second asks with the 1 this reply
				// gives.
				Assert.Equal(0, server.Expect<Msg_10_30>(10, 30).topVersion);
				server.Write(10, 30, Top(10, true));
				Assert.True(Loopback.Until(() => GameObject.Find("UITop") != null));
				// My own row on the first board shows allValue as 10积分.
				Assert.Equal("10积分", GameObject.Find("UITop/tran_myTop").GetComponentInChildren<TopObj>().lab_value.text);
				GameObject.Find("UITop").GetComponent<MainTop>().ClickOnClose();
				EngineHost.Frame(0.03f);
				Menu().ClickOnTop();
				Assert.Equal(1, server.Expect<Msg_10_30>(10, 30).topVersion);
				server.Write(10, 30, Top(25, false));
				Assert.True(Loopback.Until(() => GameObject.Find("UITop") != null));
				// Tab 4 shows the total-points board, which must now read 25 from the second
				// reply, not 10.
				GameObject.Find("UITop").GetComponent<MainTop>().ClickOnTitle(4);
				Assert.Equal("25积分", Text("UITop/listTran/TopObj0/lab_value"));
				GameObject.Find("UITop/listTran/TopObj0").GetComponent<TopObj>().ClickOnJiangBei();
				// The trophy button on that board sends type 4.
				Assert.Equal(4, server.Expect<Msg_10_89>(10, 89).type);
			}
		}

		[Fact]
		public void Job31BreakingUpWithThePartnerAsksAndSendsThePartnerAction()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnQianShou();
				server.Expect(10, 85);
				MQianShouTopObj pair = new MQianShouTopObj { uid1 = 10000042, name1 = "Ann", uid2 = 10000043, name2 = "Bob", index = 1, value = 30 };
				Msg_10_85_ rep = new Msg_10_85_ { version = 1, myJiFen = 12, qianshou = pair };
				rep.tops.Add(pair);
				server.Write(10, 85, rep);
				Assert.True(Loopback.Until(() => GameObject.Find("UIQianShou") != null));
				// myJiFen fills the points label, and the pair's second name fills the first row.
				Assert.Equal("12", Text("UIQianShou/lab_jifen"));
				Assert.Equal("Bob", Text("UIQianShou/tran_list/TopQianShouObj0/lab_name2"));
				GameObject.Find("UIQianShou").GetComponent<UIQianShou>().ClickOnFenShou();
				EngineHost.Frame(0.03f);
				GameObject.Find("UITipsTwoButs").GetComponent<TipsTwoButs>().ClickOnOk();
				Msg_20_1 req = server.Expect<Msg_20_1>(20, 1);
				Assert.Equal(10000043, req.uid);
				// Confirming the break-up sends a 20/1 of type 8 aimed at the partner, uid
				// 10000043.
				Assert.Equal(8, req.type);
				server.Write(10, 85, new Msg_10_85_ { version = 2, myJiFen = 12 });   // a newer ranking replaces the cached one
				Assert.True(Loopback.Until(() => GameObject.Find("UIQianShou/tran_list/TopQianShouObj0") == null));
			}
		}

		[Fact]
		public void Job32JokesAreReadLikedAndSubmitted()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnKaiXin();
				// The first request asks with type 0.
				Assert.Equal(0, server.Expect<Msg_10_70>(10, 70).type);
				Msg_10_70_ rep = new Msg_10_70_();
				// zhan 4 is the like count, so one like must show 5.
				rep.xiaoHuas.Add(new MXiaoHuaObj { id = 5, content = "输得起。", zhan = 4 });
				server.Write(10, 70, rep);
				Assert.True(Loopback.Until(() => GameObject.Find("UIXiaoHua/tran_list/XiaoHuaObj(Clone)") != null));
				Assert.Equal("输得起。", Text("UIXiaoHua/tran_list/XiaoHuaObj(Clone)/lab_content"));
				GameObject.Find("UIXiaoHua/tran_list/XiaoHuaObj(Clone)").GetComponent<XiaoHuaObj>().ClickOnZan();
				Assert.Equal(5, server.Expect<Msg_10_71>(10, 71).id);
				Assert.Equal("5", Text("UIXiaoHua/tran_list/XiaoHuaObj(Clone)/lab_zan"));
				UIXiaoHua ui = GameObject.Find("UIXiaoHua").GetComponent<UIXiaoHua>();
				ui.mInput.value = "方块不迷路";
				ui.ClickOnAddTiJiao();
				// The written joke goes out as the content of 10/72.
				Assert.Equal("方块不迷路", server.Expect<Msg_10_72>(10, 72).content);
			}
		}
	}
}
