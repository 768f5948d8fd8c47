// Stand-in for the game's servers: the platform web service (phone accounts: SMS code, register,
// login with a token for the lobby, more games), on http://127.0.0.1:<port>/.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;

namespace GameServer
{
	/// <summary>A phone account of the platform and the roles (uids) linked to it.</summary>
	public class PhoneUser
	{
		public string Phone;
		/// <summary>MD5 hex of the password, as the client sends it.</summary>
		public string Password;
		/// <summary>The token of the last register/login, checked by 10_2 (rand) and 10_43.</summary>
		public int Token;
		/// <summary>The roles, the same list object as Account.Roles of each of them.</summary>
		public List<long> Uids = new List<long>();
		public long LastUid;
	}

	/// <summary>user.action (and any *.action): requestCode, register, login, getMoreGames; other paths answer a small page or icon.</summary>
	public static class Platform
	{
		const int MaxRoles = 2;
		static readonly Random rnd = new Random();
		/// <summary>Phone accounts by phone number.</summary>
		public static readonly Dictionary<string, PhoneUser> Users = new Dictionary<string, PhoneUser>();
		/// <summary>SMS codes asked for, by phone (printed on the console, there is no SMS).</summary>
		static readonly Dictionary<string, string> codes = new Dictionary<string, string>();
		/// <summary>http://127.0.0.1:port/</summary>
		public static string BaseUrl = "http://127.0.0.1/";

		// A 1x1 PNG for the icons of the more-games list.
		static readonly byte[] icon = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");

		public static void Start(int port)
		{
			BaseUrl = "http://127.0.0.1:" + port + "/";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			new Thread(() => {
				while (true) {
					HttpListenerContext ctx;
					try {
						ctx = listener.GetContext();
					} catch (Exception) {
						return;
					}
					try {
						Handle(ctx);
					} catch (Exception e) {
						Console.WriteLine("platform: " + e.Message);
						try { ctx.Response.Abort(); } catch (Exception) { }
					}
				}
			}) { IsBackground = true }.Start();
		}

		static void Handle(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			byte[] bytes;
			string type;
			if (path.EndsWith(".action")) {
				string json;
				lock (State.Lock) {
					json = Action(ctx.Request.QueryString);
				}
				bytes = Encoding.UTF8.GetBytes(json);
				type = "application/json; charset=utf-8";
			} else if (path.EndsWith(".png")) {
				bytes = icon;
				type = "image/png";
			} else {
				bytes = Encoding.UTF8.GetBytes("<html><body>server stand-in: " + WebUtility.HtmlEncode(path) + "</body></html>");
				type = "text/html; charset=utf-8";
			}
			ctx.Response.ContentType = type;
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.OutputStream.Close();
		}

		static string Action(NameValueCollection q)
		{
			string phone = (q["username"] ?? "").Trim();
			switch (q["handler"]) {
			case "requestCode":
				if (!IsPhone(phone))
					return Code(1001);
				string code = rnd.Next(1000, 10000).ToString();
				codes[phone] = code;
				Console.WriteLine("platform: SMS code for " + phone + " is " + code);
				return Code(1000);
			case "register": {
				string pw = q["password"] ?? "";
				if (!IsPhone(phone) || pw.Length == 0)
					return Code(1001);
				if (Users.ContainsKey(phone))
					return Code(1002);
				string want;
				if (!codes.TryGetValue(phone, out want) || want != (q["randcode"] ?? "").Trim())
					return Code(1003);
				codes.Remove(phone);
				PhoneUser u = new PhoneUser { Phone = phone, Password = pw, Token = NewToken() };
				Users[phone] = u;
				return Token(u);
			}
			case "login": {
				if (!IsPhone(phone))
					return Code(1003);
				PhoneUser u;
				if (!Users.TryGetValue(phone, out u))
					return Code(1006);
				if (u.Password != (q["password"] ?? ""))
					return Code(1008);
				u.Token = NewToken();
				return Token(u);
			}
			case "getMoreGames":
				return "[" + Game("欢乐斗地主", "经典斗地主,好友约战", 1) + "," + Game("欢乐麻将", "四人麻将,轻松休闲", 2) + "]";
			}
			return Code(1004);
		}

		static bool IsPhone(string s)
		{
			if (s.Length != 11)
				return false;
			foreach (char c in s)
				if (c < '0' || c > '9')
					return false;
			return true;
		}

		static int NewToken()
		{
			return rnd.Next(100000, 1000000);
		}

		static string Code(int code)
		{
			return "{\"code\":" + code + "}";
		}

		static string Token(PhoneUser u)
		{
			return "{\"code\":1000,\"data\":{\"username\":\"" + u.Phone + "\",\"token\":" + u.Token + "}}";
		}

		static string Game(string name, string tell, int n)
		{
			return "{\"name\":\"" + name + "\",\"tell\":\"" + tell + "\",\"iconurl\":\"" + BaseUrl + "icon/game" + n + ".png\",\"downurl\":\"" + BaseUrl + "download/game" + n + "\"}";
		}

		static PhoneUser Find(long phone)
		{
			PhoneUser u;
			return Users.TryGetValue(phone.ToString(), out u) ? u : null;
		}

		/// <summary>The role a phone login (10_2 phone + rand) enters: the last one used, a new one the first time; null for a wrong token.</summary>
		public static Account Login(long phone, int token)
		{
			PhoneUser u = Find(phone);
			if (u == null || u.Token == 0 || u.Token != token)
				return null;
			u.Uids.RemoveAll(uid => !State.Accounts.ContainsKey(uid));
			long roleUid = u.Uids.Contains(u.LastUid) ? u.LastUid : (u.Uids.Count > 0 ? u.Uids[0] : 0);
			Account a;
			if (roleUid == 0) {
				a = Lobby.NewGuest();
				Link(u, a.Roles);
			} else {
				a = State.Accounts[roleUid];
			}
			u.LastUid = a.Uid;
			return a;
		}

		/// <summary>Links the roles of a player (the one list they share) to the phone: all of them share the phone's list.</summary>
		static string Link(PhoneUser u, List<long> roles)
		{
			List<long> all = new List<long>(u.Uids);
			foreach (long uid in roles)
				if (!all.Contains(uid))
					all.Add(uid);
			if (all.Count > MaxRoles)
				return "该手机帐号下的角色已满";
			u.Uids = all;
			foreach (long uid in all) {
				Account a;
				if (State.Accounts.TryGetValue(uid, out a)) {
					a.Roles = all;
					a.Role.phone = long.Parse(u.Phone);
				}
			}
			return null;
		}

		/// <summary>10_43: binds the player's roles to a registered phone with its token; an error text, or null.</summary>
		public static string Bind(Account a, long phone, int token)
		{
			PhoneUser u = Find(phone);
			if (u == null)
				return "该手机号还未注册";
			if (u.Token == 0 || u.Token != token)
				return "手机验证失败,请您重新登录平台帐号";
			string err = Link(u, a.Roles);
			if (err == null)
				u.LastUid = a.Uid;
			return err;
		}

		/// <summary>10_88: moves the player's roles from their phone to another registered phone; an error text, or null.</summary>
		public static string Transfer(Account a, long phone)
		{
			PhoneUser to = Find(phone);
			if (to == null)
				return "新帐号还未注册,请先在平台注册该手机号";
			PhoneUser from = Find(a.Role.phone);
			string err = Link(to, a.Roles);
			if (err != null)
				return err;
			if (from != null && from != to)
				from.Uids = new List<long>();
			to.LastUid = a.Uid;
			return null;
		}
	}
}
