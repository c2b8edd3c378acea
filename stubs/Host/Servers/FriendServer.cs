// Stands in for the framework's friend web service (the friend/*.php CGIs under the site root that
// bririlin.unity.system.BririlinBase.Connect calls). It listens over HTTP on 127.0.0.1, on the port
// of the FRIEND_SERVER_PORT setting (default 8082), and keeps every player and friendship in the
// data folder (friend-server/state.json, read at the start and written at each change). A request
// names its caller by the query's uid (the player's friend id) and gm
// (product id). Answers are the client's text format: a player is
// "friendId|URL-encoded name|state|minute|updated", several players are joined by ",", and "no
// player" is an empty body. state is seen from the caller: 1 = the other asked to be friends,
// 2 = the caller asked and waits, 3 = friends (0 = neither, for search and random). minute is the
// player's play time in minutes as last registered, updated the Unix time (s) of that registration.
//   friend/regist_friend.php  name, m   registers the caller (or renames it / updates its minutes)
//   friend/friend_get.php               the caller's friends and requests
//   friend/friend_search.php  friendid  the player with that id
//   friend/friend_apply.php   friendid, max  asks that player to be friends
//   friend/friend_approve.php friendid, max  accepts that player's request
//   friend/friend_refuse.php  friendid  turns that player's request down
//   friend/friend_random.php            a registered player the caller has no tie with
// max is the friend limit: a request or approval that would pass it for either side is refused.
// A refused or malformed request answers 400, an unknown player 404.
//
// Start it with FriendServer.Start() (FRIEND_SERVER_PORT 0 = any free port); Url
// ("http://127.0.0.1:port/", with the port it got) is the site root to give to Config.Init
// (through MyConfig.Init).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

namespace Host.Servers
{
	public class FriendServer
	{
		private const int STATE_NONE = 0;
		private const int STATE_APPLY = 1;
		private const int STATE_APPLY_WAIT = 2;
		private const int STATE_FRIEND = 3;

		private class Player
		{
			public string id;
			public string name = string.Empty;
			public int minute;
			public long updated;
		}

		private readonly object lock_ = new object();
		private Dictionary<string, Player> players_ = new Dictionary<string, Player>();

		// ties_[a][b]: state of b as a sees it
		private Dictionary<string, Dictionary<string, int>> ties_ = new Dictionary<string, Dictionary<string, int>>();
		private readonly Random random_ = new Random();
		private HttpListener listener_;

		public int Port { get; private set; }

		public string Url
		{
			get { return "http://127.0.0.1:" + Port + "/"; }
		}

		/// <summary>Starts the server on the port of the FRIEND_SERVER_PORT setting.</summary>
		public static FriendServer Start()
		{
			int port = 8082;
			string setting = Environment.GetEnvironmentVariable("FRIEND_SERVER_PORT");
			if (!string.IsNullOrEmpty(setting) && !int.TryParse(setting, out port))
			{
				throw new ArgumentException("FRIEND_SERVER_PORT is not a number: " + setting);
			}
			return Start(port);
		}

		public static FriendServer Start(int port)
		{
			FriendServer server = new FriendServer();
			server.Load();
			int boundPort;
			server.listener_ = LoopbackHttp.Listen(port, "/", out boundPort);
			server.Port = boundPort;
			LoopbackHttp.Serve(server.listener_, "friend server", server.Reply, Log);
			Log("listening on " + server.Url);
			return server;
		}

		public void Stop()
		{
			listener_.Close();
		}

		private void Reply(HttpListenerContext context)
		{
			int status = 200;
			string body;
			try
			{
				body = Answer(context.Request.Url.AbsolutePath, context.Request.Url.Query);
			}
			catch (FriendException e)
			{
				status = e.status;
				body = e.Message;
			}
			LoopbackHttp.Reply(context.Response, status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(body));
		}

		private class FriendException : Exception
		{
			public readonly int status;

			public FriendException(int status, string message) : base(message)
			{
				this.status = status;
			}
		}

		/// <summary>The answer to one request: the path below the root and the query ("?a=b&amp;c=d").</summary>
		private string Answer(string path, string query)
		{
			Dictionary<string, string> args = LoopbackHttp.ParseQuery(query);
			string uid = LoopbackHttp.Arg(args, "uid");
			if (uid.Length == 0)
			{
				throw new FriendException(400, "no uid");
			}
			lock (lock_)
			{
				switch (path.TrimStart('/'))
				{
					case "friend/regist_friend.php":
						return Regist(uid, args);
					case "friend/friend_get.php":
						return Get(uid);
					case "friend/friend_search.php":
						return Search(uid, FriendId(args));
					case "friend/friend_apply.php":
						return Apply(uid, FriendId(args), Max(args));
					case "friend/friend_approve.php":
						return Approve(uid, FriendId(args), Max(args));
					case "friend/friend_refuse.php":
						return Refuse(uid, FriendId(args));
					case "friend/friend_random.php":
						return RandomPlayer(uid);
					default:
						throw new FriendException(404, "no such CGI: " + path);
				}
			}
		}

		private string Regist(string uid, Dictionary<string, string> args)
		{
			Player player;
			if (!players_.TryGetValue(uid, out player))
			{
				player = new Player();
				player.id = uid;
				players_[uid] = player;
			}
			string name;
			if (args.TryGetValue("name", out name))
			{
				player.name = name;
			}
			string minute = LoopbackHttp.Arg(args, "m");
			if (minute.Length > 0)
			{
				int value;
				if (!int.TryParse(minute, out value))
				{
					throw new FriendException(400, "m is not a number: " + minute);
				}
				player.minute = value;
			}
			player.updated = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			Log(uid + " registered as " + player.name);
			Store();
			return string.Empty;
		}

		private string Get(string uid)
		{
			Registered(uid);
			StringBuilder rows = new StringBuilder();
			foreach (KeyValuePair<string, int> tie in Ties(uid))
			{
				if (rows.Length > 0)
				{
					rows.Append(',');
				}
				rows.Append(Row(players_[tie.Key], tie.Value));
			}
			return rows.ToString();
		}

		private string Search(string uid, string friendId)
		{
			Player player;
			if (!players_.TryGetValue(friendId, out player))
			{
				return string.Empty;
			}
			return Row(player, StateOf(uid, friendId));
		}

		private string Apply(string uid, string friendId, int max)
		{
			Registered(uid);
			Registered(friendId);
			if (friendId == uid)
			{
				throw new FriendException(400, "cannot befriend oneself");
			}
			if (StateOf(uid, friendId) != STATE_NONE)
			{
				throw new FriendException(400, "already tied: " + friendId);
			}
			CheckLimit(uid, max);
			CheckLimit(friendId, max);
			Ties(uid)[friendId] = STATE_APPLY_WAIT;
			Ties(friendId)[uid] = STATE_APPLY;
			Store();
			return string.Empty;
		}

		private string Approve(string uid, string friendId, int max)
		{
			Registered(uid);
			if (StateOf(uid, friendId) != STATE_APPLY)
			{
				throw new FriendException(400, "no request from " + friendId);
			}
			CheckLimit(uid, max);
			CheckLimit(friendId, max);
			Ties(uid)[friendId] = STATE_FRIEND;
			Ties(friendId)[uid] = STATE_FRIEND;
			Store();
			return string.Empty;
		}

		private string Refuse(string uid, string friendId)
		{
			Registered(uid);
			if (StateOf(uid, friendId) != STATE_APPLY)
			{
				throw new FriendException(400, "no request from " + friendId);
			}
			Ties(uid).Remove(friendId);
			Ties(friendId).Remove(uid);
			Store();
			return string.Empty;
		}

		private string RandomPlayer(string uid)
		{
			List<Player> others = new List<Player>();
			foreach (Player player in players_.Values)
			{
				if (player.id != uid && StateOf(uid, player.id) == STATE_NONE)
				{
					others.Add(player);
				}
			}
			if (others.Count == 0)
			{
				return string.Empty;
			}
			return Row(others[random_.Next(others.Count)], STATE_NONE);
		}

		/// <summary>What is kept in the data folder.</summary>
		private class State
		{
			public Dictionary<string, Player> players;
			public Dictionary<string, Dictionary<string, int>> ties;
		}

		private void Load()
		{
			if (File.Exists(StateFile()))
			{
				State state = JsonSerializer.Deserialize<State>(File.ReadAllText(StateFile()), JsonFields);
				players_ = state.players;
				ties_ = state.ties;
			}
		}

		private void Store()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(StateFile()));
			File.WriteAllText(StateFile(), JsonSerializer.Serialize(new State { players = players_, ties = ties_ }, JsonFields));
		}

		private static readonly JsonSerializerOptions JsonFields = new JsonSerializerOptions { IncludeFields = true };

		private static string StateFile()
		{
			return Path.Combine(UnityEngine.Application.persistentDataPath, "friend-server", "state.json");
		}

		private void Registered(string id)
		{
			if (!players_.ContainsKey(id))
			{
				throw new FriendException(404, "no player " + id);
			}
		}

		private void CheckLimit(string id, int max)
		{
			int friends = 0;
			foreach (int state in Ties(id).Values)
			{
				if (state == STATE_FRIEND)
				{
					friends++;
				}
			}
			if (friends >= max)
			{
				throw new FriendException(400, id + " has " + friends + " friends (limit " + max + ")");
			}
		}

		private Dictionary<string, int> Ties(string id)
		{
			Dictionary<string, int> ties;
			if (!ties_.TryGetValue(id, out ties))
			{
				ties = new Dictionary<string, int>();
				ties_[id] = ties;
			}
			return ties;
		}

		private int StateOf(string id, string other)
		{
			int state;
			return Ties(id).TryGetValue(other, out state) ? state : STATE_NONE;
		}

		private static string Row(Player player, int state)
		{
			return player.id + "|" + Uri.EscapeDataString(player.name) + "|" + state + "|" + player.minute + "|" + player.updated;
		}

		private static string FriendId(Dictionary<string, string> args)
		{
			string id = LoopbackHttp.Arg(args, "friendid");
			if (id.Length == 0)
			{
				throw new FriendException(400, "no friendid");
			}
			return id;
		}

		private static int Max(Dictionary<string, string> args)
		{
			int max;
			if (!int.TryParse(LoopbackHttp.Arg(args, "max"), out max))
			{
				throw new FriendException(400, "max is not a number");
			}
			return max;
		}

		private static void Log(string message)
		{
			Console.Error.WriteLine("[friend server] " + message);
		}
	}
}
