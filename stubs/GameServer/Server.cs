// Stand-in for the game's servers: listeners, framing and the dispatch of requests to handlers.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using game.GMsg;
using ProtoBuf;

namespace GameServer
{
	/// <summary>Listens on the lobby and table ports and hands each request to its handler, one at a time under State.Lock.</summary>
	public static class Server
	{
		static readonly Dictionary<int, Action<Conn, CMsg>> handlers = new Dictionary<int, Action<Conn, CMsg>>();

		/// <summary>Registers the handler of the request group_sub.</summary>
		public static void On(int group, int sub, Action<Conn, CMsg> handler)
		{
			handlers[group * 100 + sub] = handler;
		}

		public static void Start(int lobbyPort, int tablePort, int httpPort)
		{
			Lobby.Register();
			Social.Register();
			Families.Register();
			Table.Register();
			Platform.Start(httpPort);
			Listen(lobbyPort, false);
			Listen(tablePort, true);
		}

		static void Listen(int port, bool table)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() => {
				while (true) {
					TcpClient client = listener.AcceptTcpClient();
					Conn conn = new Conn(client, table);
					new Thread(conn.Run) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		/// <summary>Runs the handler of one request; an unknown request is logged and dropped.</summary>
		public static void Dispatch(Conn conn, CMsg msg)
		{
			lock (State.Lock) {
				Action<Conn, CMsg> handler;
				if (!handlers.TryGetValue(msg.evt, out handler)) {
					Console.WriteLine("server stand-in: no handler for " + msg.evt / 100 + "_" + msg.evt % 100);
					return;
				}
				try {
					handler(conn, msg);
				} catch (Exception e) {
					Console.WriteLine("server stand-in: " + msg.evt / 100 + "_" + msg.evt % 100 + " failed: " + e.Message);
				}
			}
		}

		/// <summary>The request's body, or a new empty one when it came without a body.</summary>
		public static T Body<T>(CMsg msg) where T : new()
		{
			return msg.msgbody == null ? new T() : Serializer.deserialize<T>(msg.msgbody);
		}
	}

	/// <summary>One client connection: reads length-prefixed CMsg frames and writes replies the same way.</summary>
	public class Conn
	{
		readonly TcpClient client;
		readonly NetworkStream stream;
		/// <summary>True for a connection to the table port.</summary>
		public readonly bool IsTable;
		/// <summary>The account logged in on this connection, null before the login.</summary>
		public Account Account;

		public Conn(TcpClient client, bool table)
		{
			this.client = client;
			stream = client.GetStream();
			IsTable = table;
		}

		public void Run()
		{
			try {
				byte[] head = new byte[4];
				while (ReadFull(head)) {
					int len = head[3] | (head[2] << 8) | (head[1] << 16) | (head[0] << 24);
					byte[] data = new byte[len];
					if (!ReadFull(data))
						break;
					Server.Dispatch(this, Serializer.deserialize<CMsg>(data));
				}
			} catch (Exception) {
			}
			lock (State.Lock) {
				State.Closed(this);
			}
			client.Close();
		}

		bool ReadFull(byte[] buf)
		{
			int got = 0;
			while (got < buf.Length) {
				int n = stream.Read(buf, got, buf.Length - got);
				if (n <= 0)
					return false;
				got += n;
			}
			return true;
		}

		/// <summary>Sends group_sub with an optional body and tip text.</summary>
		public void Send(int group, int sub, IExtensible body, string tis = null)
		{
			CMsg msg = new CMsg();
			msg.evt = group * 100 + sub;
			if (body != null)
				msg.msgbody = Serializer.serialize<IExtensible>(body);
			if (tis != null)
				msg.tis = tis;
			byte[] payload = Serializer.serialize<CMsg>(msg);
			byte[] frame = new byte[payload.Length + 4];
			frame[0] = (byte)(payload.Length >> 24);
			frame[1] = (byte)(payload.Length >> 16);
			frame[2] = (byte)(payload.Length >> 8);
			frame[3] = (byte)payload.Length;
			Array.Copy(payload, 0, frame, 4, payload.Length);
			try {
				lock (this)
					stream.Write(frame, 0, frame.Length);
			} catch (Exception) {
			}
		}

		/// <summary>Sends a tip text alone (no body), as the server does for refusals.</summary>
		public void Tip(int group, int sub, string tis)
		{
			Send(group, sub, null, tis);
		}
	}
}
