// Stands in for the game's login server and game server (one TCP server, as the client uses one
// connection for both). It listens on 127.0.0.1, on the port of the GAME_SERVER_PORT setting
// (default 8000; 0 = any free port), speaks the client's framing (4-byte header: body length and
// opcode, big-endian; the header encrypted with sg.PacketCrypt once the player has entered the
// game server) with protobuf-net bodies (the sg.* contracts), and answers each request the client
// sends: channel/version, SDK session, SRP-6 challenge and proof, server choice, entering and
// reconnecting, heartbeat with the current time, mail list/read/attachments/delete from an
// in-memory mail box, redeem codes, save records and cloud-save keys. Pay requests answer that
// nothing is paid. The save records of each player are kept in the data folder
// (game-server/saves-{player id}.json, beside the cloud-save objects), so a later run finds the
// saves a player uploaded; everything else is kept in memory for the run.
//
// Settings (environment variables):
//   GAME_SERVER_PORT   port to listen on (default 8000)
//   OSS_ENDPOINT       cloud-save endpoint handed out with the keys (default http://127.0.0.1:8081)
//   OSS_BUCKET         cloud-save bucket name (default sweets-save)
//   REDEEM_CODES       redeem codes, "CODE=goodsId:amount[+goodsId:amount];CODE2=..." (default none)
//   GAME_SERVER_MAIL   a mail put in every player's box at the start, "title|text|itemId:amount[+...]"
//                      (item 100 is tickets; default none)
//   GAME_SERVER_CLOCK  the server's time at the start, UNIX seconds; its clock runs on from there
//                      (default: this machine's clock)
//   GAME_SERVER_FAULT  what the server does once it has answered N heartbeats (counted over all
//                      connections): "kick@N" kicks the player out (instead of the next answer),
//                      "mute@N" answers no more heartbeats, "down@N" closes every connection and
//                      stops listening, so the port has nothing behind it (default none)
//
// Start it with GameServer.Start(); Address ("127.0.0.1:port") is what the game options must give
// as java_s_addr (ThirdPartyPlatform.LoginAdress / Port).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Host.Servers
{
	public class GameServer
	{
		/// <summary>
		/// The client's password is MD5(device id + this key + device id[1..3]); the server derives
		/// it the same way. The real key is not part of this copy: this is the client's placeholder.
		/// </summary>
		public const string SandHashKey = "SAND_HASH_KEY_PLACEHOLDER";

		private readonly object lock_ = new object();
		private TcpListener listener_;
		private Thread acceptThread_;
		private volatile bool running_;
		private readonly List<GameServerConnection> connections_ = new List<GameServerConnection>();
		private readonly Dictionary<string, ServerAccount> accountsByName_ = new Dictionary<string, ServerAccount>();
		private readonly Dictionary<long, ServerAccount> accountsById_ = new Dictionary<long, ServerAccount>();
		private readonly List<ServerMail> broadcasts_ = new List<ServerMail>();
		private readonly Dictionary<string, List<KeyValuePair<int, int>>> redeemCodes_ = new Dictionary<string, List<KeyValuePair<int, int>>>();
		private long nextMailId_ = 1;
		private int nextOperateId_ = 1;
		private string faultKind_;
		private int faultAfter_;
		private int heartbeats_;
		/// <summary>The server clock minus this machine's clock (ms), from GAME_SERVER_CLOCK.</summary>
		private static long clockOffset_;

		public int Port { get; private set; }

		public string Address
		{
			get { return "127.0.0.1:" + Port; }
		}

		public string OssEndpoint { get; private set; }

		public string OssBucket { get; private set; }

		internal object Lock
		{
			get { return lock_; }
		}

		/// <summary>Starts the server on the port of the GAME_SERVER_PORT setting.</summary>
		public static GameServer Start()
		{
			int port = 8000;
			string setting = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			if (!string.IsNullOrEmpty(setting) && !int.TryParse(setting, out port))
			{
				throw new ArgumentException("GAME_SERVER_PORT is not a number: " + setting);
			}
			return Start(port);
		}

		public static GameServer Start(int port)
		{
			GameServer server = new GameServer();
			server.OssEndpoint = GetSetting("OSS_ENDPOINT", "http://127.0.0.1:8081");
			server.OssBucket = GetSetting("OSS_BUCKET", "sweets-save");
			server.ReadRedeemCodes(GetSetting("REDEEM_CODES", string.Empty));
			server.ReadFault(GetSetting("GAME_SERVER_FAULT", string.Empty));
			string clock = GetSetting("GAME_SERVER_CLOCK", string.Empty);
			if (clock.Length > 0)
			{
				clockOffset_ = long.Parse(clock) * 1000L - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			}
			server.listener_ = new TcpListener(IPAddress.Loopback, port);
			server.listener_.Start();
			server.Port = ((IPEndPoint)server.listener_.LocalEndpoint).Port;
			server.running_ = true;
			server.acceptThread_ = new Thread(server.AcceptLoop);
			server.acceptThread_.IsBackground = true;
			server.acceptThread_.Name = "game server";
			server.acceptThread_.Start();
			Log("listening on " + server.Address);
			string mail = GetSetting("GAME_SERVER_MAIL", string.Empty);
			if (mail.Length > 0)
			{
				string[] parts = mail.Split('|');
				if (parts.Length != 3)
				{
					throw new ArgumentException("GAME_SERVER_MAIL: not title|text|items: " + mail);
				}
				server.PostMail(0, parts[0], parts[1], ReadGoods(parts[2]).ToArray());
			}
			return server;
		}

		public void Stop()
		{
			running_ = false;
			listener_.Stop();
			GameServerConnection[] open;
			lock (lock_)
			{
				open = connections_.ToArray();
			}
			foreach (GameServerConnection connection in open)
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Puts a mail into one player's box (playerId), or with playerId 0 into every player's box,
		/// including players who log in later. items: (item id, amount); item 100 is tickets.
		/// A player in the game gets it at once.
		/// </summary>
		public void PostMail(long playerId, string title, string text, params KeyValuePair<int, int>[] items)
		{
			List<GameServerConnection> targets = new List<GameServerConnection>();
			List<ServerMail> delivered = new List<ServerMail>();
			lock (lock_)
			{
				ServerMail mail = new ServerMail();
				mail.title = title ?? string.Empty;
				mail.text = text ?? string.Empty;
				mail.sendTime = NowMillis();
				mail.items.AddRange(items);
				if (playerId == 0)
				{
					mail.mailId = nextMailId_++;
					broadcasts_.Add(mail);
					foreach (ServerAccount account in accountsById_.Values)
					{
						delivered.Add(DeliverBroadcast(account, mail));
					}
				}
				else
				{
					ServerAccount account;
					if (!accountsById_.TryGetValue(playerId, out account))
					{
						throw new ArgumentException("no player " + playerId);
					}
					mail.mailId = nextMailId_++;
					account.mails.Add(mail);
					delivered.Add(mail);
				}
				foreach (GameServerConnection connection in connections_)
				{
					targets.Add(connection);
				}
			}
			foreach (GameServerConnection connection in targets)
			{
				connection.PushNewMails(delivered);
			}
		}

		/// <summary>Adds a redeem code; each player can use it once.</summary>
		public void AddRedeemCode(string code, params KeyValuePair<int, int>[] goods)
		{
			lock (lock_)
			{
				redeemCodes_[code] = new List<KeyValuePair<int, int>>(goods);
			}
		}

		// ---- used by the connections (under Lock) ----

		internal ServerAccount GetOrCreateAccount(string name)
		{
			ServerAccount account;
			if (!accountsByName_.TryGetValue(name, out account))
			{
				account = new ServerAccount();
				account.name = name;
				account.id = IdOf("account:" + name);
				while (accountsById_.ContainsKey(account.id))
				{
					account.id++;
				}
				accountsByName_[name] = account;
				accountsById_[account.id] = account;
				LoadSaves(account);
				Log("new account " + name + " = player " + account.id);
			}
			foreach (ServerMail mail in broadcasts_)
			{
				DeliverBroadcast(account, mail);
			}
			return account;
		}

		/// <summary>Writes the player's finished save records to the data folder.</summary>
		internal void StoreSaves(ServerAccount account)
		{
			List<ServerSaveRecord> done = account.saves.FindAll(r => r.md5.Length > 0);
			Directory.CreateDirectory(Path.GetDirectoryName(SavesFile(account)));
			File.WriteAllText(SavesFile(account), JsonSerializer.Serialize(done, JsonFields));
		}

		private void LoadSaves(ServerAccount account)
		{
			if (!File.Exists(SavesFile(account)))
			{
				return;
			}
			List<ServerSaveRecord> saves = JsonSerializer.Deserialize<List<ServerSaveRecord>>(File.ReadAllText(SavesFile(account)), JsonFields);
			foreach (ServerSaveRecord record in saves)
			{
				account.saves.Add(record);
				nextOperateId_ = Math.Max(nextOperateId_, record.operateId + 1);
			}
		}

		private static readonly JsonSerializerOptions JsonFields = new JsonSerializerOptions { IncludeFields = true };

		private static string SavesFile(ServerAccount account)
		{
			return Path.Combine(UnityEngine.Application.persistentDataPath, "game-server", "saves-" + account.id + ".json");
		}

		internal ServerAccount FindAccount(long id)
		{
			ServerAccount account;
			accountsById_.TryGetValue(id, out account);
			return account;
		}

		internal List<KeyValuePair<int, int>> FindRedeemCode(string code)
		{
			List<KeyValuePair<int, int>> goods;
			redeemCodes_.TryGetValue(code, out goods);
			return goods;
		}

		/// <summary>
		/// Counts a heartbeat of a player in the game; answers what to do instead of the plain answer
		/// once GAME_SERVER_FAULT's count of answered heartbeats is reached: "kick", "mute" or
		/// "down" (null: answer it).
		/// </summary>
		internal string CountHeartbeat()
		{
			if (faultKind_ == null || heartbeats_ < faultAfter_)
			{
				heartbeats_++;
				return null;
			}
			return faultKind_;
		}

		internal int NextOperateId()
		{
			return nextOperateId_++;
		}

		internal void Add(GameServerConnection connection)
		{
			lock (lock_)
			{
				connections_.Add(connection);
			}
		}

		internal void Remove(GameServerConnection connection)
		{
			lock (lock_)
			{
				connections_.Remove(connection);
			}
		}

		/// <summary>Other connections of the same player (to tell them someone else logged in).</summary>
		internal List<GameServerConnection> OtherConnectionsOf(ServerAccount account, GameServerConnection except)
		{
			List<GameServerConnection> result = new List<GameServerConnection>();
			foreach (GameServerConnection connection in connections_)
			{
				if (connection != except && connection.Account == account && connection.HasEntered)
				{
					result.Add(connection);
				}
			}
			return result;
		}

		/// <summary>A stable id for a name, so a device keeps its player id across runs.</summary>
		internal static long IdOf(string name)
		{
			byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(name));
			long value = BitConverter.ToInt64(hash, 0) & 0x7FFFFFFFFFFFFFFFL;
			return 10000000L + value % 890000000L;
		}

		internal static long NowMillis()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + clockOffset_;
		}

		internal static void Log(string message)
		{
			Console.Error.WriteLine("[game server] " + message);
		}

		private ServerMail DeliverBroadcast(ServerAccount account, ServerMail mail)
		{
			if (account.deliveredBroadcasts.Contains(mail.mailId))
			{
				return null;
			}
			account.deliveredBroadcasts.Add(mail.mailId);
			ServerMail copy = mail.Copy(nextMailId_++);
			account.mails.Add(copy);
			return copy;
		}

		private void ReadRedeemCodes(string setting)
		{
			foreach (string entry in setting.Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = entry.Split('=');
				if (pair.Length != 2)
				{
					throw new ArgumentException("REDEEM_CODES: bad entry " + entry);
				}
				redeemCodes_[pair[0].Trim()] = ReadGoods(pair[1]);
			}
		}

		/// <summary>"goodsId:amount[+goodsId:amount]"</summary>
		private static List<KeyValuePair<int, int>> ReadGoods(string setting)
		{
			List<KeyValuePair<int, int>> goods = new List<KeyValuePair<int, int>>();
			foreach (string item in setting.Split('+', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] idAmount = item.Split(':');
				goods.Add(new KeyValuePair<int, int>(int.Parse(idAmount[0]), int.Parse(idAmount[1])));
			}
			return goods;
		}

		private void ReadFault(string setting)
		{
			if (setting.Length == 0)
			{
				return;
			}
			string[] kindCount = setting.Split('@');
			if (kindCount.Length != 2 || (kindCount[0] != "kick" && kindCount[0] != "mute" && kindCount[0] != "down"))
			{
				throw new ArgumentException("GAME_SERVER_FAULT: not kick@N, mute@N or down@N: " + setting);
			}
			faultKind_ = kindCount[0];
			faultAfter_ = int.Parse(kindCount[1]);
		}

		private void AcceptLoop()
		{
			while (running_)
			{
				TcpClient client;
				try
				{
					client = listener_.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				GameServerConnection connection = new GameServerConnection(this, client);
				Add(connection);
				connection.Start();
			}
		}

		private static string GetSetting(string name, string defaultValue)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}
	}
}
