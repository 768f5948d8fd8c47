/*
 * Checks the family features: searching and applying without a family, approving a request,
 * claiming welfare, the buttons each post sees, being removed, family chat and the family war
 * list. Most tests start from OwnFamily, which logs in through SocialTests.Login with the role's
 * familyId set, opens the family from the lobby icon, answers the 30/3 request with a family
 * holding only Ann at the given post, and runs a frame before handing back the server.
 */
using game.GFamily;
using game.GFriend;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Jobs 18-21: family find/apply, management, chat and war.</summary>
	public class FamilyTests
	{
		const int Id = 10001;
		/// <summary>
		/// Ann is the uid SocialTests.Login logs in with, so a 30/11 naming it concerns the player.
		/// </summary>
		const long Ann = 10000042, Bob = SocialTests.Bob;

		/// <summary>
		/// zhiwei is the post: 1 leader, 3 elder, 4 member, as the Theory below uses them.
		/// </summary>
		static MFamilyObj Member(long uid, string name, int zhiwei)
		{
			return new MFamilyObj { uid = uid, name = name, zhiwei = zhiwei };
		}

		/// <summary>
		/// Looked up afresh on each read, so it is null once the family screen is closed.
		/// </summary>
		static Family Screen { get { return SocialTests.Find<Family>("UIFamily/Camera/UI/Family"); } }

		/// <summary>Logs in as a member (post zhiwei) of family Id and opens it from the lobby's family icon.</summary>
		static Loopback OwnFamily(int zhiwei)
		{
			// With familyId set, the family icon asks 30/3 for that family, rather than the 30/1
			// with familyId 0 a player without one sends.
			Loopback server = SocialTests.Login(r => r.role.familyId = Id);
			GameObject.Find("MainScene/Camera/UI/Bottom/FamilyIconNum").GetComponent<FamilyIconNum>().ClickOnFamily();
			Assert.Equal(Id, server.Expect<Msg_30_3>(30, 3).familyId);
			MFamily f = new MFamily { familyId = Id, familyName = "Dragons", level = 1 };
			f.familys.Add(Member(Ann, "Ann", zhiwei));
			server.Write(30, 3, new Msg_30_3_ { family = f });
			Assert.True(Loopback.Until(() => Screen != null));
			EngineHost.Frame(0.03f);
			return server;
		}

		[Fact]
		public void APlayerWithoutFamilySeesTheRecommendedOneAndApplies()
		{
			using (Loopback server = SocialTests.Login()) {
				GameObject.Find("MainScene/Camera/UI/Bottom/FamilyIconNum").GetComponent<FamilyIconNum>().ClickOnFamily();
				Assert.Equal(0, server.Expect<Msg_30_1>(30, 1).familyId);
				server.Write(30, 1, new Msg_30_1_ { type = 1, familyId = Id, familyName = "Dragons", builderName = "Bob", createNeedGold = 0 });
				UIFindFamily find = null;
				// The null-conditional keeps the wait going while UIFamily is still absent.
				Assert.True(Loopback.Until(() => (find = SocialTests.Find<UIFamily>("UIFamily")?.obj_find.GetComponent<UIFindFamily>()) != null));
				Assert.Equal("推荐家族", find.lab_tips.text);
				Assert.Equal("Dragons", find.lab_name.text);
				find.ClickOnAskAdd();
				Assert.Equal(Id, server.Expect<Msg_30_4>(30, 4).familyId);
			}
		}

		[Fact]
		public void TheLeaderApprovesARequestAndTheMemberIsListed()
		{
			using (Loopback server = OwnFamily(1)) {
				server.Write(30, 5, new Msg_30_5_ { add = new MFamilyAddObj { uid = Bob, name = "Bob" } });
				// The push counts as one unread request before the requests tab is opened.
				Assert.True(Loopback.Until(() => Game.role.familyAskNoSeeNum == 1));
				Family family = Screen;
				family.ClickOnBut3();
				EngineHost.Frame(0.03f);
				Transform requests = family.panel3.GetComponent<FamilyPanel4>().listTran;
				Assert.Equal(1, requests.childCount);   // the unread request once
				requests.GetChild(0).GetComponent<FamilyAddObj>().ClickOnTongYi();
				Msg_30_11 op = server.Expect<Msg_30_11>(30, 11);
				Assert.Equal(1, op.type);
				Assert.Equal(Bob, op.uid);
				// The reply to the approval carries the new member at post 4, raising the member
				// list to two.
				server.Write(30, 11, new Msg_30_11_ { role = Member(Bob, "Bob", 4) });
				Assert.True(Loopback.Until(() => Game.role.family.familys.Count == 2));
				family.ClickOnBut0();
				EngineHost.Frame(0.03f);
				Assert.Equal(2, family.listTran.childCount);   // the tab shows the member who joined while it was hidden
			}
		}

		[Fact]
		public void WelfareIsClaimedAndTheCountdownShows()
		{
			using (Loopback server = OwnFamily(4)) {
				FamilyOurButs buts = Screen.buts_our.GetComponent<FamilyOurButs>();
				buts.ClickOnLingQu();
				server.Expect(30, 23);
				// 600 seconds show as the countdown 10:00, and the role's balance becomes 21000.
				server.Write(30, 23, new Msg_30_23_ { fuLiLenTime = 600, huanleDou = 21000 });
				Assert.True(Loopback.Until(() => Game.role.roleObj.huanLeDou == 21000));
				Assert.Equal("10:00", buts.lab_lenTime.text);
				Assert.False(buts.but_lingqu.activeSelf);
			}
		}

		[Theory]
		[InlineData(1, true, true)]    // leader: requests tab and the leader's settings
		[InlineData(3, true, false)]   // elder: requests tab only
		[InlineData(4, false, false)]  // member
		public void TheButtonsFollowThePost(int zhiwei, bool requests, bool manager)
		{
			using (Loopback server = OwnFamily(zhiwei)) {
				Assert.Equal(requests, Screen.but3.gameObject.activeSelf);
				Assert.Equal(manager, Screen.but_ZZManger.activeSelf);
			}
		}

		[Fact]
		public void LeavingTheFamilyClosesTheScreen()
		{
			using (Loopback server = OwnFamily(4)) {
				// Type 1 naming Ann's own uid removes the player, so the screen closes and the
				// role loses its family.
				server.Write(30, 11, new Msg_30_11_ { type = 1, uid = Ann });
				Assert.True(Loopback.Until(() => GameObject.Find("UIFamily") == null));
				Assert.Equal(0, Game.role.roleObj.familyId);
				Assert.Null(Game.role.family);
			}
		}

		[Fact]
		public void FamilyChatIsSentAndAMembersLineIsShown()
		{
			using (Loopback server = OwnFamily(4)) {
				Screen.ClickOnBut1();
				FamilyPanel2 chat = Screen.panel1.GetComponent<FamilyPanel2>();
				chat.input.value = "hi all";
				chat.ClickOnSend();
				Assert.Equal("hi all", server.Expect<Msg_30_7>(30, 7).tell);
				// Family chat lines arrive as a 20/16 push wrapping the ordinary 20/7 chat line.
				server.Write(20, 16, new Msg_20_16_ { msg = new Msg_20_7_ { uid = Bob, name = "Bob", tell = "hi Ann" } });
				Assert.True(Loopback.Until(() => chat.listTran.childCount == 1));
				Assert.Equal("hi Ann", chat.listTran.GetChild(0).GetComponent<FamilyChatObj>().lab_tell.text);
			}
		}

		[Fact]
		public void FamilyWarListsTomorrowsFamiliesAndSignsUp()
		{
			using (Loopback server = SocialTests.Login()) {
				GameObject.Find("MainScene/Camera/UI/MainMenu").GetComponent<MainMenu>().ClickOnFamiyZhan();
				// The first opening asks with zhanVersion 0.
				Assert.Equal(0, server.Expect<Msg_30_15>(30, 15).zhanVersion);
				MFamilyZhan zhan = new MFamilyZhan { baoMingDou = 10000, version = 1 };
				zhan.tomrrows.Add(new MFamilyZhanObj { familyId = Id, familyName = "Wolves" });
				server.Write(30, 15, new Msg_30_15_ { zhan = zhan });
				UIFamilyZhan ui = null;
				Assert.True(Loopback.Until(() => (ui = SocialTests.Find<UIFamilyZhan>("UIFamilyZhan")) != null));
				// The 10000 fee from baoMingDou is written into the notice text.
				Assert.Equal("(报名费用：10000豆,由家族仓库扣除)", ui.lab_tell.text);
				ui.ClickOnTomorrow();
				Assert.Equal("Wolves", ui.tranList.GetChild(0).GetComponent<FamilyZhanObj>().lab_name.text);
				ui.ClickOnBaoMing();
				server.Expect(30, 16);
			}
		}
	}
}
