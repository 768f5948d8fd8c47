using System.IO;
using game;
using game.GMsg;
using game.GUser;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>Job 1: the start object opens the lobby link and logs in; the reply opens MainScene.</summary>
	public class StartTests
	{
		/// <summary>Starts the program as the host does, against a loopback server, with a saved uid.</summary>
		public static Loopback Start(long savedUid)
		{
			Loopback server = new Loopback();
			EngineHost.Reset();
			EngineHost.PrefsPath = Path.GetTempFileName();
			File.WriteAllText(EngineHost.PrefsPath, "{}");
			if (savedUid != 0)
				PlayerPrefs.SetString("data_uid", savedUid + "");
			Game.role = new Role();
			HandleMessage.listMsg.Clear();
			Scenes.Register("127.0.0.1", server.Port, "http://127.0.0.1:1/client/user.action?");
			EngineHost.LoadSceneNow("LoadScene");
			server.Accept();
			return server;
		}

		public static Msg_10_2_ LoginReply(long uid, string name)
		{
			Msg_10_2_ reply = new Msg_10_2_();
			reply.role = new MRoleObj();
			reply.role.uid = uid;
			reply.role.name = name;
			reply.role.huanLeDou = 20000;
			reply.serverObj = new MServerObj();
			for (int i = 1; i <= 2; i++) {
				MChangObj chang = new MChangObj();
				chang.id = i;
				reply.serverObj.changs.Add(chang);
			}
			reply.curVersion = Game.version;
			return reply;
		}

		/// <summary>Starts with no saved uid and logs in as the guest "Ann" (uid 10000042): MainScene is open when it returns.</summary>
		public static Loopback LoggedIn()
		{
			Loopback server = Start(0);
			server.Expect(10, 2);
			server.Write(10, 2, LoginReply(10000042, "Ann"));
			Assert.True(Loopback.Until(() => Application.loadedLevelName == "MainScene"));
			EngineHost.Frame(0.03f);
			return server;
		}

		[Fact]
		public void StartLogsInAsTheSavedGuestAndOpensMainScene()
		{
			using (Loopback server = Start(10000042)) {
				Assert.Equal(10000042, server.Expect<Msg_10_2>(10, 2).uid);
				server.Write(10, 2, LoginReply(10000042, "Ann"));
				Assert.True(Loopback.Until(() => Application.loadedLevelName == "MainScene"));
				Assert.Equal("Ann", Game.role.roleObj.name);
			}
		}
	}
}
