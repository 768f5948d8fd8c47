// Stand-in for the game's servers: the in-memory state, kept only while the program runs.
using System.Collections.Generic;

namespace GameServer
{
	/// <summary>Accounts by uid and who is online; every handler runs under Lock.</summary>
	public static partial class State
	{
		public static readonly object Lock = new object();
		public static readonly Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
		/// <summary>The lobby connection of each online uid.</summary>
		public static readonly Dictionary<long, Conn> Lobby = new Dictionary<long, Conn>();
		/// <summary>The table connection of each uid at a table.</summary>
		public static readonly Dictionary<long, Conn> Tables = new Dictionary<long, Conn>();
		static long nextUid = 10000001;

		/// <summary>A new account with a fresh uid (uids under 10,000,000 are robots to the client).</summary>
		public static Account NewAccount()
		{
			Account a = new Account(nextUid++);
			Accounts[a.Uid] = a;
			return a;
		}

		/// <summary>Forgets a closed connection.</summary>
		public static void Closed(Conn conn)
		{
			if (conn.Account == null)
				return;
			Dictionary<long, Conn> map = conn.IsTable ? Tables : Lobby;
			Conn cur;
			if (map.TryGetValue(conn.Account.Uid, out cur) && cur == conn)
				map.Remove(conn.Account.Uid);
			if (conn.IsTable)
				Table.Left(conn);
		}
	}

	/// <summary>One player's account; Lobby.cs, Social.cs, Families.cs and Table.cs add their own parts.</summary>
	public partial class Account
	{
		public readonly long Uid;
		/// <summary>The player's record as the client reads it (MRoleObj).</summary>
		public readonly game.MRoleObj Role = new game.MRoleObj();

		public Account(long uid)
		{
			Uid = uid;
			Role.uid = uid;
		}
	}
}
