/*
 * Tests of the wire: a bare Game component is connected to a loopback. Frames sent through
 * HandleMessage.sendMsg are read on the server side. Frames the server writes with split read
 * boundaries must land in HandleMessage.listMsg whole and in order.
 */
using System.IO;
using System.Threading;
using game.GMsg;
using game.GFriend;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>The wire: HandleMessage.sendMsg and GSocket's framing both ways.</summary>
	public class TransportTests
	{
		static Game Connect(Loopback server)
		{
			// Resets the host, the role and listMsg, so that message counts start from zero.
			EngineHost.Reset();
			EngineHost.PrefsPath = Path.GetTempFileName();
			Game.role = new Role();
			HandleMessage.listMsg.Clear();
			Game game = new GameObject("DontDestroy").AddComponent<Game>();
			game.initLoginSocket("127.0.0.1", server.Port);
			server.Accept();
			// Waits for the client to report the connection before any frame is sent.
			Assert.True(Loopback.Until(() => game.socket.isConnected));
			return game;
		}

		[Fact]
		public void SendMsgWritesABigEndianLengthAndTheEventCode()
		{
			using (Loopback server = new Loopback()) {
				Game game = Connect(server);
				Msg_20_6 body = new Msg_20_6();
				body.name = "Ann";
				HandleMessage.sendMsg(game, 20, 6, body);
				CMsg msg = server.Read();
				// Group 20 and sub 6 give evt 2006.
				Assert.Equal(2006, msg.evt);
				Assert.Equal("Ann", Serializer.deserialize<Msg_20_6>(msg.msgbody).name);
				// A null body arrives as a null msgbody.
				HandleMessage.sendMsg(game, 10, 5, null);
				msg = server.Read();
				Assert.Equal(1005, msg.evt);
				Assert.Null(msg.msgbody);
			}
		}

		[Fact]
		public void EachFrameReachesListMsgOnceInOrderWhateverTheReadBoundaries()
		{
			using (Loopback server = new Loopback()) {
				Connect(server);
				// Two whole frames and the start of a third in one read, the rest of it in a second
				// read, then a frame split inside its header.
				byte[] a = Loopback.Frame(10, 3, null), b = Loopback.Frame(10, 11, null), c = Loopback.Frame(20, 5, null), d = Loopback.Frame(20, 4, null);
				// first holds all of a, all of b and the first 6 bytes of c. The sleeps keep each
				// write a separate read on the client.
				byte[] first = new byte[a.Length + b.Length + 6];
				a.CopyTo(first, 0);
				b.CopyTo(first, a.Length);
				System.Array.Copy(c, 0, first, a.Length + b.Length, 6);
				server.Write(first);
				Thread.Sleep(100);
				server.Write(Tail(c, 6));
				Thread.Sleep(100);
				// d is split after its second byte, inside the header.
				server.Write(new byte[] { d[0], d[1] });
				Thread.Sleep(100);
				server.Write(Tail(d, 2));
				Assert.True(Loopback.Until(() => HandleMessage.listMsg.Count >= 4));
				// The extra wait gives any duplicate frame time to show up before the order is
				// checked.
				Thread.Sleep(200);
				Assert.Equal(new[] { 1003, 1011, 2005, 2004 }, HandleMessage.listMsg.ConvertAll(m => m.evt).ToArray());
			}
		}

		static byte[] Tail(byte[] frame, int from)
		{
			// Copies the frame from byte from to its end. With from 6, everything but the first
			// six bytes is returned.
			byte[] rest = new byte[frame.Length - from];
			System.Array.Copy(frame, from, rest, 0, rest.Length);
			return rest;
		}
	}
}
