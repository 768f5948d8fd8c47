/*
 * Tests of the store, driven through the lobby loopback. Each test logs in with
 * StartTests.LoggedIn and opens the store, which sends a 10_20 request and gets back a fixed list
 * of goods. It then clicks scene objects found by their full path and checks both the labels on
 * screen and the requests the loopback receives. Tests that change static state (Game.plamId,
 * Billing.Store.TestPayment) put it back in a finally block, so later tests start from the
 * default.
 */
using game;
using game.GUser;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Job 22: the store (goods, buying with coins, flash sale, protection charm) and paid goods through the billing stand-in.</summary>
	public class StoreTests
	{
		public static string Text(string path)
		{
			GameObject o = GameObject.Find(path);
			// Fails with the missing path in the message, instead of a bare null error one line
			// later.
			Assert.True(o != null, "no object " + path);
			return o.GetComponent<UILabel>().text;
		}

		public static string Tip()
		{
			// The shared tips panel lives under DontDestroy, so its path stays the same whichever
			// scene is open.
			return Text("DontDestroy/Tips/lab_tell");
		}

		/// <summary>True when, among the requests that have arrived, one is group_sub.</summary>
		public static bool Sent(Loopback server, int group, int sub)
		{
			// Reads every request that is waiting at this moment and ORs the matches together.
			// Matched requests are consumed, so a later Expect will not see them. The event code
			// is group * 100 + sub, so group 10 and sub 80 match evt 1080.
			bool found = false;
			while (server.Available)
				found |= server.Read().evt == group * 100 + sub;
			return found;
		}

		static MGoodObj Good(int id, int type, string name, int price)
		{
			// Every good gets a stock of 10000 and an image named after its id, so id 1301 gets
			// "icon1301".
			return new MGoodObj { id = id, type = type, name = name, price = price, num = 10000, img = "icon" + id, info = "" };
		}

		/// <summary>Logs in and opens the store from the lobby menu with one good of each type (3 paid, 0 beans at 8折, 2 items, 5 cards, 1 VIP).</summary>
		static Loopback OpenStore()
		{
			Loopback server = StartTests.LoggedIn();
			GameObject.Find("MainScene/Camera/UI/MainMenu").GetComponent<MainMenu>().ClickOnStore();
			// The click has to come first: Expect blocks until the client's 10_20 request arrives,
			// and only then is the reply written.
			server.Expect(10, 20);
			Msg_10_20_ rep = new Msg_10_20_();
			rep.goods.Add(Good(1301, 3, "60欢乐币", 600));
			rep.goods.Add(Good(1001, 0, "1万欢乐豆", 10));
			// goods[1] is the beans good. With zhekou 8 its price of 10 shows as "8" in the list
			// row.
			rep.goods[1].zhekou = 8;
			rep.goods.Add(Good(1203, 2, "喇叭(10个)", 10));
			rep.goods.Add(Good(1508, 5, "护身符(24小时)", 30));
			rep.goods.Add(Good(1101, 1, "VIP会员7天", 30));
			server.Write(10, 20, rep);
			// List rows are named StoreObj0, StoreObj1 and so on, by position in the tab being
			// shown.
			Assert.True(Loopback.Until(() => GameObject.Find("UIStore/listTran/StoreObj0") != null));
			return server;
		}

		static void Click(string path, string method)
		{
			// SendMessage calls the named method on the object's components. The single 0.03 s
			// frame afterwards lets the UI react.
			GameObject.Find(path).SendMessage(method);
			EngineHost.Frame(0.03f);
		}

		[Fact]
		public void BuyingAGoodWithCoinsSendsItsIdAndTheBalanceShows()
		{
			using (Loopback server = OpenStore()) {
				// Tab 1 is the beans tab, so row 0 is the good with id 1001.
				GameObject.Find("UIStore").GetComponent<MainStore>().ClickOnTitle(1);
				EngineHost.Frame(0.03f);
				Assert.Equal("1万欢乐豆", Text("UIStore/listTran/StoreObj0/lab_name"));
				Click("UIStore/listTran/StoreObj0", "ClickOnBuy");
				// The details panel shows the price of 10, while the list row for the same good
				// shows the discounted 8.
				Assert.Equal("10", Text("UIStore/goodInfo/lab_num"));
				GameObject.Find("UIStore/goodInfo").GetComponent<GoodInfoObj>().ClickOnBuy();
				Assert.Equal(1001, server.Expect<Msg_10_21>(10, 21).goodId);
				// The new balance comes in as a separate 10_11 push. The top bar's gold and beans
				// labels follow that push.
				server.Write(10, 11, new Msg_10_11_ { huanLeDou = 30000, gold = 78, level = 1 });
				Assert.True(Loopback.Until(() => Text("MainScene/Camera/UI/Container/Top/TopRoleInfo/RoleInfoTop/Gold/lab_gold") == "78"));
				Assert.Equal("30000", Text("MainScene/Camera/UI/Container/Top/TopRoleInfo/RoleInfoTop/Dou/lab_gold"));
			}
		}

		/// <summary>The tab index maps to a goods type: 0 paid (price in yuan), 1 beans (8折: 10 shows 8), 2 items, 3 cards, 4 VIP.</summary>
		[Theory]
		[InlineData(0, "60欢乐币", "6")]
		[InlineData(1, "1万欢乐豆", "8")]
		public void ATabShowsTheGoodsOfItsType(int tab, string name, string price)
		{
			using (Loopback server = OpenStore()) {
				GameObject.Find("UIStore").GetComponent<MainStore>().ClickOnTitle(tab);
				EngineHost.Frame(0.03f);
				Assert.Equal(name, Text("UIStore/listTran/StoreObj0/lab_name"));
				Assert.Equal(price, Text("UIStore/listTran/StoreObj0/lab_gold"));
				// The fixed list has one good of each type, so no tab may show a second row.
				Assert.Null(GameObject.Find("UIStore/listTran/StoreObj1"));
			}
		}

		[Fact]
		public void APaidGoodTheStoreLeavesUnpaidShowsTheUnpaidTipAndSendsNoReceipt()
		{
			using (Loopback server = OpenStore()) {
				// With no tab clicked, row 0 is the paid good of 600, which the pay panel shows as
				// "6元".
				Click("UIStore/listTran/StoreObj0", "ClickOnBuy");
				Assert.Equal("6元", Text("UIIosPay/lab_price"));
				// With no TestPayment set, the payment stays unfinished. The panel stays open and
				// no 10_80 check is sent.
				GameObject.Find("UIIosPay").GetComponent<UIIosPay>().ClickOnPay();
				EngineHost.Frame(0.03f);
				Assert.Equal("支付未完成，本次未扣费。", Tip());
				Assert.NotNull(GameObject.Find("UIIosPay"));
				Assert.False(Sent(server, 10, 80));
			}
		}

		[Fact]
		public void APaidGoodThatIsPaidSendsTheReceiptCheck()
		{
			using (Loopback server = OpenStore()) {
				// The payment fields end up in 10_80, the receipt in receipt and the transaction
				// id in content. The finally block resets the payment so other tests are left
				// unpaid.
				Billing.Store.TestPayment = new Billing.Payment { TransactionId = "1000000123", Receipt = "MIIT" };
				try {
					Click("UIStore/listTran/StoreObj0", "ClickOnBuy");
					GameObject.Find("UIIosPay").GetComponent<UIIosPay>().ClickOnPay();
					Msg_10_80 check = server.Expect<Msg_10_80>(10, 80);
					Assert.Equal("MIIT", check.receipt);
					Assert.Equal("1000000123", check.content);
					EngineHost.Frame(0.03f);
					Assert.Null(GameObject.Find("UIIosPay"));
				} finally {
					Billing.Store.TestPayment = null;
				}
			}
		}

		[Theory]
		[InlineData(10, 5)]   // the flash-sale tab
		[InlineData(9, 4)]    // below platform 10 with a client newer than the server, the VIP tab's place shows it
		public void TheFlashSaleCountsDownAndItsButtonWaits(int plamId, int tab)
		{
			int plam = Game.plamId;
			Game.plamId = plamId;
			try {
				using (Loopback server = OpenStore()) {
					// A server version one below Game.version makes the client newer than the
					// server, which the platform-9 case needs.
					Game.role.curSevVersion = Game.version - 1;
					// lenTime 3725 s is 1 h 2 min 5 s. The countdown label starts at "01:02:05",
					// and the "01:02:0" prefix still matches after a few ticks.
					server.Write(10, 22, new Msg_10_22_ { miaosha = new MMiaoShaObj { lenTime = 3725, tell = "秒杀", goodImg = "icon_dou3" } });
					Assert.True(Loopback.Until(() => Game.role.miaosha != null));
					GameObject.Find("UIStore").GetComponent<MainStore>().ClickOnTitle(tab);
					Assert.True(Loopback.Until(() => GameObject.Find("UIStore/lab_miaoShaLenTime") != null && Text("UIStore/lab_miaoShaLenTime").StartsWith("01:02:0")));
					// The flash-sale button's collider stays off while the countdown runs.
					Assert.False(GameObject.Find("UIStore/but_miaosha").GetComponent<BoxCollider>().enabled);
					GameObject.Find("UIStore").GetComponent<MainStore>().ClickOnMiaoSha();
					server.Expect(10, 22);
				}
			} finally {
				Game.plamId = plam;
			}
		}

		/// <summary>The loss-clearing card's details give win rates in hundredths: 1 win in 2000 games is 0.05%.</summary>
		[Fact]
		public void TheLossClearingCardShowsTheWinRateInHundredths()
		{
			using (Loopback server = OpenStore()) {
				// 1 win in 1 + 1999 = 2000 games is 0.0005, which is 0.05 in hundredths of a
				// percent.
				Game.role.roleObj.winNum = 1;
				Game.role.roleObj.falseNum = 1999;
				GameObject.Find("UIStore").GetComponent<MainStore>().ShowGoodInfo(Good(1201, 2, "负场清洗卡", 50));
				Assert.Contains("胜率为0.05%；清洗后的胜率为0.05%", Text("UIStore/goodInfo/lab_tell"));
			}
		}

		[Fact]
		public void AnExpiredCharmOffersTheStoreAtTheCharm()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// A hushenTime of 1 is enough for the client to open the UIGoStore prompt. Its Go
				// button then sends the 10_20 store request.
				Game.role.roleObj.hushenTime = 1;
				Assert.True(Loopback.Until(() => GameObject.Find("UIGoStore") != null));
				Assert.Equal("您的护身符已失效，建议您去商城重新购买！", Text("UIGoStore/lab_tips"));
				GameObject.Find("UIGoStore").GetComponent<UIGoStore>().ClickOnGo();
				server.Expect(10, 20);
			}
		}
	}
}
