/*
 * Drives the account, lobby, profile, settings, events and help screens against a Loopback server.
 * Each test logs in through StartTests, clicks UI components found by their scene paths, reads
 * what the client sent with Expect and answers with Write, both keyed by a pair of message
 * numbers; reply types carry a trailing underscore. Loopback.Until is asserted true to show a
 * reply took effect, and EngineHost.Frame lets opened or closed screens settle. Statics that
 * outlive a test are put back in finally blocks.
 */
using System;
using System.IO;
using game.GUser;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Jobs 1 (re-login, register), 2, 3, 28, 29, 33, 34: the account, the lobby, profile, settings, events and help.</summary>
	public class AccountTests
	{
		/// <summary>
		/// Path of the profile screen's MainInfo, also the prefix for its rename panel and name
		/// label.
		/// </summary>
		const string Info = "UIInfo/Camera/UI/MainInfo";

		static MainMenu Menu()
		{
			return GameObject.Find("MainScene/Camera/UI/MainMenu").GetComponent<MainMenu>();
		}

		static T At<T>(string path) where T : Component
		{
			return GameObject.Find(path).GetComponent<T>();
		}

		[Fact]
		public void Job1ADroppedLinkReopensAndLogsInAgainWithTheLoginRandom()
		{
			using (Loopback server = StartTests.Start(0)) {
				server.Expect(10, 2);
				Msg_10_2_ login = StartTests.LoginReply(10000042, "Ann");
				// A known login random, so the reconnect request below can be checked to echo it
				// back.
				login.role.loginRandom = 777;
				server.Write(10, 2, login);
				Assert.True(Loopback.Until(() => Application.loadedLevelName == "MainScene"));
				// Nothing came for 30 s: the next request notices the dead link (GSocket.Send).
				DontDestroy.game.socket.lastReveTime = DateTime.Now.AddSeconds(-31).Ticks;
				// The click only supplies a request; the client then opens a new connection, which
				// Accept takes before the reconnect login is read.
				Menu().ClickOnHuoDong();
				server.Accept();
				Msg_10_2 req = server.Expect<Msg_10_2>(10, 2);
				// The reconnect login is flagged with isReconn 1 and carries the 777 from the
				// first reply plus the logged-in uid.
				Assert.Equal(1, req.isReconn);
				Assert.Equal(777, req.rand);
				Assert.Equal(10000042, req.uid);
				server.Write(10, 2, new Msg_10_2_ { role = new game.MRoleObj { uid = 10000042, name = "Ann2" } });
				Assert.True(Loopback.Until(() => Game.role.roleObj.name == "Ann2"));
				EngineHost.Frame(0.03f);
				Assert.Equal("MainScene", Application.loadedLevelName);
			}
		}

		[Fact]
		public void Job2KickedPlayerGoesToLoginSceneAndJob1RegistersThere()
		{
			try {
				using (Loopback server = StartTests.LoggedIn()) {
					server.Write(10, 3, new Msg_10_3_ { tell = "您的帐号已在其它地方登录" });
					Assert.True(Loopback.Until(() => GameObject.Find("UITiChu") != null));
					Assert.Equal("您的帐号已在其它地方登录", StoreTests.Text("UITiChu/lab_tell"));
					At<UITiChu>("UITiChu").ClickOnLogin();
					Assert.True(Loopback.Until(() => Application.loadedLevelName == "LoginScene"));
					LoadLogin login = At<LoadLogin>("LoginScene/Camera/UI");
					login.input_phone.value = "ann@example.com";
					login.input_pw.value = "secret1";
					login.input_name.value = "Ann";
					login.ClickOnRegister();
					Msg_10_1 req = server.Expect<Msg_10_1>(10, 1);
					Assert.Equal("ann@example.com", req.mail);
					// The password goes out as its Md5 hash, not as typed.
					Assert.Equal(CommonUtils.Md5("secret1"), req.pw);
					Assert.Equal("Ann", req.name);
					server.Write(10, 2, StartTests.LoginReply(10000043, "Ann"));
					Assert.True(Loopback.Until(() => Application.loadedLevelName == "MainScene"));
					Assert.Equal("10000043", PlayerPrefs.GetString("data_uid"));
				}
			} finally {
				// UILoading.bZhuXiao is static, so it is cleared even when an assert fails,
				// keeping later tests from starting with it set.
				UILoading.bZhuXiao = false;
			}
		}

		[Fact]
		public void Job3LobbyShowsLevelBadgesAndParticleColour()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				server.Write(10, 11, new Msg_10_11_ { huanLeDou = 30000, level = 7, expMax = 700, expJindu = 5 });
				// The test expects this colour value to give pure red, Color(1, 0, 0), on the
				// lobby's particle sprite.
				server.Write(10, 14, new Msg_10_14_ { particleColor = 255000000 });
				server.Write(10, 90, new Msg_10_90_ { type = 1, hdTipsNum = 4 });
				// Waiting for an empty message queue as well as the badge count makes sure all
				// three pushes were handled before the labels are read.
				Assert.True(Loopback.Until(() => HandleMessage.listMsg.Count == 0 && Game.role.hdTipsNum == 4));
				Assert.Equal("Lv.7", StoreTests.Text("MainScene/Camera/UI/lab_roleLevel"));
				Assert.Equal("4", StoreTests.Text("MainScene/Camera/UI/MainMenu/obj_huoDongTips/Label"));
				UIParticleSys particle = GameObject.Find("MainScene/Camera/UI").GetComponentInChildren<UIParticleSys>();
				Assert.True(particle.gameObject.activeSelf);
				Assert.Equal(new Color(1, 0, 0), particle.spx_particle.color);
			}
		}

		[Fact]
		public void Job28RenameShowsTheNewNameInProfileAndLobby()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnInfo();
				EngineHost.Frame(0.03f);
				At<MainInfo>(Info).ClickOnChangeName();
				UIInfoName rename = At<UIInfoName>(Info + "/infoName");
				rename.input.value = "Bob";
				rename.ClickOnChangeName();
				Assert.Equal("Bob", server.Expect<Msg_10_41>(10, 41).name);
				// State 1 accepts the rename; the new name must then reach both the profile label
				// and the lobby's top bar.
				server.Write(10, 41, new Msg_10_41_ { state = 1, name = "Bob" });
				Assert.True(Loopback.Until(() => Game.role.roleObj.name == "Bob"));
				At<MainInfo>(Info).ClickOnBack();
				Assert.Equal("Bob", StoreTests.Text(Info + "/lab_name"));
				Assert.Equal("Bob", StoreTests.Text("MainScene/Camera/UI/Container/Top/TopRoleInfo/lab_name"));
			}
		}

		[Fact]
		public void Job29SettingsSendWorldChatAndSaveMusicOnClose()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnSet();
				EngineHost.Frame(0.03f);
				MainSet set = At<MainSet>("UISet");
				set.ClickOnWorldChat();
				Msg_10_10 req = server.Expect<Msg_10_10>(10, 10);
				Assert.Equal(0, req.type);
				Assert.Equal(1, req.setWorldChat);
				set.ClickOnMusic();
				Assert.False(GameObject.Find("DontDestroy").GetComponent<AudioSource>().enabled);
				// A slider value of 0.4 is saved on close as the whole number 40, checked below.
				set.slider.sliderValue = 0.4f;
				set.ClickOnClose();
				EngineHost.Frame(0.03f);
				Assert.Null(GameObject.Find("UISet"));
				Assert.Equal(1, PlayerPrefs.GetInt("set_music"));
				Assert.Equal(40, PlayerPrefs.GetInt("set_soundvalue"));
			}
		}

		[Fact]
		public void Job33EventsShowTheTextAndClearTheBadge()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// The badge count is set and the menu refreshed directly, so the badge exists
				// before opening the events is expected to remove it.
				Game.role.hdTipsNum = 2;
				Menu().setMenuTipsNum();
				Assert.NotNull(GameObject.Find("MainScene/Camera/UI/MainMenu/obj_huoDongTips"));
				Menu().ClickOnHuoDong();
				server.Expect(10, 75);
				server.Write(10, 75, new Msg_10_75_ { tell = "每日登录领取欢乐豆" });
				Assert.True(Loopback.Until(() => GameObject.Find("UIHuoDong") != null));
				Assert.Equal("每日登录领取欢乐豆", StoreTests.Text("UIHuoDong/lab_tell"));
				Assert.Null(GameObject.Find("MainScene/Camera/UI/MainMenu/obj_huoDongTips"));
			}
		}

		[Fact]
		public void Job34HelpShowsTheVersionAndSendsFeedback()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				Menu().ClickOnHelp();
				server.Expect(10, 44);
				server.Write(10, 44, new Msg_10_44_ { newVersion = Game.version, vername = "1.11" });
				Assert.True(Loopback.Until(() => GameObject.Find("UIHelp") != null));
				Assert.Equal("当前版本:1.11", StoreTests.Text("UIHelp/lab_curVersion"));
				MainHelp help = At<MainHelp>("UIHelp");
				help.input_give.value = "很好玩";
				help.ClickOnTiJiao();
				Assert.Equal("很好玩", server.Expect<Msg_10_46>(10, 46).tell);
				// The portal link carries the phone, never the saved password.
				string opened = null;
				// Output is swapped to capture the OpenURL line and put back in finally, since it
				// is static and shared with later tests.
				System.Action<string> output = EngineHost.Output;
				EngineHost.Output = line => opened = line;
				try { help.ClickOnUrl(); } finally { EngineHost.Output = output; }
				Assert.StartsWith("OpenURL http://www.gameportal.example/Ucenter/login.jsp?phone=", opened);
				Assert.DoesNotContain("pw=", opened);
			}
		}

		// ---- the rules these jobs rest on ----

		[Fact]
		public void ForcedQuitShowsItsTextAndStopsReconnecting()
		{
			try {
				using (Loopback server = StartTests.LoggedIn()) {
					server.Write(10, 51, new Msg_10_51_ { tips = "登录已失效" });
					Assert.True(Loopback.Until(() => GameObject.Find("UIQiangQuit") != null));
					Assert.Equal("登录已失效", StoreTests.Text("UIQiangQuit/lab_tell"));
					GSocket link = DontDestroy.game.socket;
					// After a forced quit, reConnection must leave the socket object as it was, so
					// no new link is made.
					DontDestroy.game.reConnection();
					Assert.Same(link, DontDestroy.game.socket);
				}
			} finally {
				Game.isQiangQuit = false;
			}
		}

		[Fact]
		public void StartReadsTheSavedSoundSettings()
		{
			// Built from a reset engine rather than StartTests, so the prefs file is in place
			// before LoadScene reads it.
			EngineHost.Reset();
			EngineHost.PrefsPath = Path.GetTempFileName();
			File.WriteAllText(EngineHost.PrefsPath, "{\"set_soundvalue\": 40, \"set_music\": 1}");
			using (Loopback server = new Loopback()) {
				Game.role = new Role();
				Scenes.Register("127.0.0.1", server.Port, "http://127.0.0.1:1/client/user.action?");
				EngineHost.LoadSceneNow("LoadScene");
				server.Accept();
				AudioSource sound = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
				// The saved 40 becomes a volume of 0.4, compared to three decimal places;
				// set_music 1 leaves the source disabled, the state Job29 saves.
				Assert.Equal(0.4f, sound.volume, 3);
				Assert.False(sound.enabled);
			}
		}

		[Fact]
		public void GuideBindButtonOutsideTheLobbyOpensProfileInMainScene()
		{
			using (Loopback server = StartTests.LoggedIn()) {
				// The guide is raised outside the lobby, in LoginScene, to check that its button
				// still leads back to MainScene.
				Application.LoadLevel("LoginScene");
				EngineHost.Frame(0.03f);
				UIShowYinDao.ShowYinDao(2, "");
				EngineHost.Frame(0.03f);
				At<UIShowYinDao>("UIShowYinDao").ClickOnBut3();
				Assert.True(Loopback.Until(() => GameObject.Find("UIInfo") != null));
				Assert.Equal("MainScene", Application.loadedLevelName);
			}
		}
	}
}
