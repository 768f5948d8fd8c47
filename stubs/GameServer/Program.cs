// Stand-in for the game's servers (lobby, table and the platform web service): a plain console
// program on 127.0.0.1 that answers each request of the client with the reply its handler
// expects, from a small in-memory state. It judges no card rules and grants no payment.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int lobby = 2070, table = 2075, http = 8090;
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args[i] == "--lobby") lobby = int.Parse(args[i + 1]);
				else if (args[i] == "--table") table = int.Parse(args[i + 1]);
				else if (args[i] == "--http") http = int.Parse(args[i + 1]);
			}
			Server.Start(lobby, table, http);
			Console.WriteLine("server stand-in: lobby 127.0.0.1:" + lobby + ", table 127.0.0.1:" + table + ", platform http://127.0.0.1:" + http + "/client/user.action");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
