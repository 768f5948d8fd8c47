/*
 * Plays the server end of a TCP link for a test: it listens on a free loopback port, accepts one
 * client and exchanges CMsg messages framed by a 4-byte big-endian length. Accept must run before
 * any Read or Write, since the stream is only set there. While waiting, Expect and Until step the
 * engine with EngineHost.Frame, so the client code keeps running while the test blocks.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using game.GMsg;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
	/// <summary>A loopback TcpListener standing in for a server inside a test: reads and writes length-prefixed CMsg frames.</summary>
	public sealed class Loopback : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system pick a free port, which Port reads back once the listener has
		/// started.
		/// </summary>
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		TcpClient client;
		NetworkStream stream;

		public Loopback()
		{
			listener.Start();
		}

		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		public void Accept()
		{
			client = listener.AcceptTcpClient();
			client.ReceiveTimeout = 10000;
			stream = client.GetStream();
		}

		/// <summary>True when a frame's bytes have arrived.</summary>
		public bool Available { get { return client.Available > 0; } }

		public CMsg Read()
		{
			byte[] head = ReadFull(4);
			// Big-endian length: the bytes 00 00 01 02 give 258.
			int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
			return Serializer.deserialize<CMsg>(ReadFull(len));
		}

		/// <summary>Runs client frames until a request arrives and returns the first one of group_sub, skipping others (heartbeats).</summary>
		public T Expect<T>(int group, int sub) where T : class
		{
			CMsg msg = Expect(group, sub);
			return msg.msgbody == null ? null : Serializer.deserialize<T>(msg.msgbody);
		}

		public CMsg Expect(int group, int sub)
		{
			while (true) {
				Assert.True(Until(() => Available), "no request " + group + "_" + sub + " came");
				CMsg msg = Read();
				// evt packs group and sub as group*100+sub, so 10_2 is 1002; frames with any other
				// evt are read and dropped.
				if (msg.evt == group * 100 + sub)
					return msg;
			}
		}

		byte[] ReadFull(int n)
		{
			byte[] buf = new byte[n];
			for (int got = 0; got < n; ) {
				int r = stream.Read(buf, got, n - got);
				// Read returns 0 once the peer has closed, so throwing here stops the loop from
				// spinning forever.
				if (r <= 0)
					throw new EndOfStreamException();
				got += r;
			}
			return buf;
		}

		public static byte[] Frame(int group, int sub, IExtensible body)
		{
			CMsg msg = new CMsg();
			msg.evt = group * 100 + sub;
			if (body != null)
				msg.msgbody = Serializer.serialize<IExtensible>(body);
			byte[] payload = Serializer.serialize<CMsg>(msg);
			byte[] frame = new byte[payload.Length + 4];
			frame[0] = (byte)(payload.Length >> 24);
			frame[1] = (byte)(payload.Length >> 16);
			frame[2] = (byte)(payload.Length >> 8);
			frame[3] = (byte)payload.Length;
			Array.Copy(payload, 0, frame, 4, payload.Length);
			return frame;
		}

		public void Write(byte[] bytes)
		{
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}

		public void Write(int group, int sub, IExtensible body)
		{
			Write(Frame(group, sub, body));
		}

		/// <summary>Runs frames until the condition holds (at most a few seconds of real time).</summary>
		public static bool Until(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition()) {
				// Gives up after ten seconds of wall time; each pass advances the engine 0.03 s,
				// then sleeps 5 ms.
				if (DateTime.Now > end)
					return false;
				EngineHost.Frame(0.03f);
				System.Threading.Thread.Sleep(5);
			}
			return true;
		}

		public void Dispose()
		{
			if (client != null)
				client.Close();
			listener.Stop();
		}
	}
}
