// Stands in for the framework's game-data web service (the service/*.php CGIs under the site root
// that system.BririlinService calls through BririlinBase.Connect): the player login that hands out
// friend ids, the newest application version, the players' game-data records and the ranking over
// them. It listens over HTTP on 127.0.0.1 under "<site root>service/", so it shares the site root
// (and its port) with the friend server stand-in, and keeps its players and records in the data
// folder (service-server/state.json, read at the start and written at each new player and record
// write).
// Every request names the product by gm and the caller by uid (its friend id; empty before the
// first login). Answers (see BririlinService):
//   service/login.php    regist              "friendId,ban" (a new player when regist=1 and uid is
//                                            unknown or empty; empty body when regist=0)
//   service/version.php                      the newest version, setting SERVICE_NEWEST_VERSION
//                                            (default 100)
//   service/gamedata.php data                Base64 of int count + records; answers int count +
//                                            records (columns asked for, numbers, strings, bytes)
//   service/ranking.php  col cond order limit desc around around_cond
//                                            int 2, then the top list and the list around the
//                                            caller, each int count + records with "_rank"
// A record on the wire: int friendId, int number, bool create, int column count, then per column
// string name, byte kind (0 ask, 1 long, 2 string, 3 bytes, 4 expression "v1+1"), value; ints and
// longs big-endian, strings as int length + UTF-8. Columns of the service itself: friendid,
// number, pid (gm of the writer), ban, and t_user.name (the name the player registered with the
// friend service, asked of it under the same site root).
// Each write to a record is printed with the record's product and the columns it set.
//
// Start it with ServiceServer.Start(siteRoot), siteRoot being the friend server's Url.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Host.Servers
{
	public class ServiceServer
	{
		private const sbyte KIND_GET = 0;
		private const sbyte KIND_NUMBER = 1;
		private const sbyte KIND_STRING = 2;
		private const sbyte KIND_DATA = 3;
		private const sbyte KIND_EXPRESSION = 4;

		/// <summary>The first friend id handed out.</summary>
		private const int FIRST_ID = 100001;

		private class Player
		{
			public int id;
			public bool ban = false;
		}

		private class Record
		{
			public int friendId;
			public int number;
			public string pid = string.Empty;
			public Dictionary<string, object> columns = new Dictionary<string, object>();
		}

		private readonly object lock_ = new object();
		private Dictionary<int, Player> players_ = new Dictionary<int, Player>();
		private Dictionary<long, Record> records_ = new Dictionary<long, Record>();
		private readonly HttpClient client_ = new HttpClient();
		private int nextId_ = FIRST_ID;
		private string siteRoot_;
		private string newestVersion_;
		private HttpListener listener_;

		/// <summary>Starts the server under siteRoot + "service/" (siteRoot ends with "/").</summary>
		public static ServiceServer Start(string siteRoot)
		{
			ServiceServer server = new ServiceServer();
			server.Load();
			server.siteRoot_ = siteRoot.EndsWith("/") ? siteRoot : siteRoot + "/";
			string version = Environment.GetEnvironmentVariable("SERVICE_NEWEST_VERSION");
			server.newestVersion_ = string.IsNullOrEmpty(version) ? "100" : version;
			server.listener_ = new HttpListener();
			server.listener_.Prefixes.Add(server.siteRoot_ + "service/");
			server.listener_.Start();
			LoopbackHttp.Serve(server.listener_, "service server", server.Reply, Log);
			Log("listening on " + server.siteRoot_ + "service/");
			return server;
		}

		public void Stop()
		{
			listener_.Close();
		}

		private void Reply(HttpListenerContext context)
		{
			int status = 200;
			byte[] body;
			try
			{
				body = Answer(context.Request.Url.AbsolutePath, context.Request.Url.Query);
			}
			catch (ServiceException e)
			{
				status = e.status;
				body = Encoding.UTF8.GetBytes(e.Message);
			}
			catch (Exception e)
			{
				status = 400;
				body = Encoding.UTF8.GetBytes(e.Message);
			}
			LoopbackHttp.Reply(context.Response, status, "application/octet-stream", body);
		}

		private class ServiceException : Exception
		{
			public readonly int status;

			public ServiceException(int status, string message) : base(message)
			{
				this.status = status;
			}
		}

		private byte[] Answer(string path, string query)
		{
			Dictionary<string, string> args = LoopbackHttp.ParseQuery(query);
			string cgi = path.Substring(path.LastIndexOf('/') + 1);
			if (cgi == "version.php")
			{
				return Encoding.UTF8.GetBytes(newestVersion_);
			}
			int uid;
			bool known = int.TryParse(LoopbackHttp.Arg(args, "uid"), out uid);
			if (cgi == "login.php")
			{
				lock (lock_)
				{
					return Encoding.UTF8.GetBytes(Login(known ? uid : -1, LoopbackHttp.Arg(args, "regist") == "1"));
				}
			}
			lock (lock_)
			{
				if (!known || !players_.ContainsKey(uid))
				{
					throw new ServiceException(403, "not logged in");
				}
			}
			if (cgi == "gamedata.php")
			{
				List<Record> asked = new List<Record>();
				List<List<string>> columns = new List<List<string>>();
				lock (lock_)
				{
					BinaryReader r = new BinaryReader(new MemoryStream(Convert.FromBase64String(LoopbackHttp.Arg(args, "data"))));
					int count = ReadInt(r);
					for (int i = 0; i < count; i++)
					{
						List<string> get = new List<string>();
						asked.Add(Apply(r, LoopbackHttp.Arg(args, "gm"), get));
						columns.Add(get);
					}
				}
				return WriteList(asked, columns, uid, null);
			}
			if (cgi == "ranking.php")
			{
				return Ranking(uid, args);
			}
			throw new ServiceException(404, "no such CGI: " + path);
		}

		private string Login(int uid, bool regist)
		{
			Player player;
			if (uid >= 0 && players_.TryGetValue(uid, out player))
			{
				return player.id + "," + (player.ban ? 1 : 0);
			}
			if (!regist)
			{
				return string.Empty;
			}
			player = new Player();
			player.id = nextId_++;
			players_[player.id] = player;
			Log("player " + player.id + " registered");
			Store();
			return player.id + ",0";
		}

		/// <summary>What is kept in the data folder.</summary>
		private class State
		{
			public int nextId;
			public Dictionary<int, Player> players;
			public Dictionary<long, Record> records;
		}

		private void Load()
		{
			if (File.Exists(StateFile()))
			{
				State state = JsonSerializer.Deserialize<State>(File.ReadAllText(StateFile()), JsonFields);
				nextId_ = state.nextId;
				players_ = state.players;
				records_ = state.records;
			}
		}

		private void Store()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(StateFile()));
			File.WriteAllText(StateFile(), JsonSerializer.Serialize(new State { nextId = nextId_, players = players_, records = records_ }, JsonFields));
		}

		private static readonly JsonSerializerOptions JsonFields = new JsonSerializerOptions { IncludeFields = true, Converters = { new ColumnConverter() } };

		private static string StateFile()
		{
			return Path.Combine(UnityEngine.Application.persistentDataPath, "service-server", "state.json");
		}

		/// <summary>A column's value in the data folder: a number, a string, or bytes as [Base64].</summary>
		private class ColumnConverter : JsonConverter<object>
		{
			public override object Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options)
			{
				if (reader.TokenType == JsonTokenType.Number)
				{
					return reader.GetInt64();
				}
				if (reader.TokenType == JsonTokenType.String)
				{
					return reader.GetString();
				}
				reader.Read();
				byte[] data = reader.GetBytesFromBase64();
				reader.Read();
				return data;
			}

			public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
			{
				if (value is long)
				{
					writer.WriteNumberValue((long)value);
				}
				else if (value is string)
				{
					writer.WriteStringValue((string)value);
				}
				else
				{
					writer.WriteStartArray();
					writer.WriteBase64StringValue((byte[])value);
					writer.WriteEndArray();
				}
			}
		}

		/// <summary>Reads one record of a request, applies what it sets and returns it (null when missing).</summary>
		private Record Apply(BinaryReader r, string pid, List<string> get)
		{
			int friendId = ReadInt(r);
			int number = ReadInt(r);
			bool create = r.ReadByte() != 0;
			long key = ((long)friendId << 32) | (uint)number;
			Record record;
			if (!records_.TryGetValue(key, out record) && create && players_.ContainsKey(friendId))
			{
				record = new Record();
				record.friendId = friendId;
				record.number = number;
				record.pid = pid;
				records_[key] = record;
			}
			int count = ReadInt(r);
			string written = string.Empty;
			for (int i = 0; i < count; i++)
			{
				string name = ReadString(r);
				sbyte kind = (sbyte)r.ReadByte();
				object value = null;
				if (kind == KIND_NUMBER)
				{
					value = ReadLong(r);
				}
				else if (kind == KIND_STRING || kind == KIND_EXPRESSION)
				{
					value = ReadString(r);
				}
				else if (kind == KIND_DATA)
				{
					int length = ReadInt(r);
					value = length < 0 ? null : r.ReadBytes(length);
				}
				if (kind == KIND_GET)
				{
					get.Add(name);
				}
				else if (record != null)
				{
					record.columns[name] = kind == KIND_EXPRESSION ? Evaluate(record, (string)value) : value;
					if (record.pid.Length == 0)
					{
						record.pid = pid;
					}
					written += " " + name + "=" + (kind == KIND_DATA ? "(data)" : record.columns[name]);
				}
			}
			if (written.Length > 0)
			{
				Log("record " + friendId + "/" + number + " of product " + record.pid + " written:" + written);
				Store();
			}
			return record;
		}

		/// <summary>Works out "column+n", "column-n" or a plain number over the record's columns.</summary>
		private static long Evaluate(Record record, string expression)
		{
			string e = expression.Replace(" ", string.Empty);
			long result = 0;
			int sign = 1;
			int start = 0;
			for (int i = 0; i <= e.Length; i++)
			{
				if (i < e.Length && e[i] != '+' && e[i] != '-')
				{
					continue;
				}
				string term = e.Substring(start, i - start);
				if (term.Length > 0)
				{
					long value;
					if (!long.TryParse(term, out value))
					{
						object column;
						value = record.columns.TryGetValue(term, out column) && column is long ? (long)column : 0L;
					}
					result += sign * value;
				}
				if (i < e.Length)
				{
					sign = e[i] == '-' ? -1 : 1;
				}
				start = i + 1;
			}
			return result;
		}

		private byte[] Ranking(int uid, Dictionary<string, string> args)
		{
			string order = LoopbackHttp.Arg(args, "order").Trim();
			bool desc = LoopbackHttp.Arg(args, "desc") == "1";
			int limit;
			if (!int.TryParse(LoopbackHttp.Arg(args, "limit"), out limit) || limit <= 0)
			{
				limit = 10;
			}
			List<string> columns = new List<string>();
			foreach (string c in LoopbackHttp.Arg(args, "col").Split(','))
			{
				if (c.Trim().Length > 0)
				{
					columns.Add(c.Trim());
				}
			}
			int around;
			if (!int.TryParse(LoopbackHttp.Arg(args, "around"), out around))
			{
				around = uid;
			}
			List<Record> all;
			List<Record> aroundAll;
			lock (lock_)
			{
				all = Select(LoopbackHttp.Arg(args, "cond"), order, desc);
				aroundAll = Select(LoopbackHttp.Arg(args, "around_cond").Length > 0 ? LoopbackHttp.Arg(args, "around_cond") : LoopbackHttp.Arg(args, "cond"), order, desc);
			}
			List<Record> top = all.GetRange(0, Math.Min(limit, all.Count));
			int me = aroundAll.FindIndex(delegate(Record x) { return x.friendId == around; });
			List<Record> near = new List<Record>();
			if (me >= 0)
			{
				int first = Math.Max(0, Math.Min(me - limit / 2, aroundAll.Count - limit));
				near = aroundAll.GetRange(first, Math.Min(limit, aroundAll.Count - first));
			}
			MemoryStream ms = new MemoryStream();
			WriteInt(ms, 2);
			byte[] a = WriteList(top, Repeat(columns, top.Count), uid, all);
			byte[] b = WriteList(near, Repeat(columns, near.Count), uid, aroundAll);
			ms.Write(a, 0, a.Length);
			ms.Write(b, 0, b.Length);
			return ms.ToArray();
		}

		private static List<List<string>> Repeat(List<string> columns, int n)
		{
			List<List<string>> list = new List<List<string>>();
			for (int i = 0; i < n; i++)
			{
				list.Add(columns);
			}
			return list;
		}

		/// <summary>The records meeting "column=value, ..." sorted by the order column.</summary>
		private List<Record> Select(string cond, string order, bool desc)
		{
			List<KeyValuePair<string, string>> tests = new List<KeyValuePair<string, string>>();
			foreach (string part in cond.Split(','))
			{
				int eq = part.IndexOf('=');
				if (eq > 0)
				{
					tests.Add(new KeyValuePair<string, string>(part.Substring(0, eq).Trim(), part.Substring(eq + 1).Trim()));
				}
			}
			List<Record> list = new List<Record>();
			foreach (Record record in records_.Values)
			{
				bool ok = true;
				foreach (KeyValuePair<string, string> t in tests)
				{
					object value = Column(record, t.Key);
					if (value == null || value.ToString() != t.Value)
					{
						ok = false;
						break;
					}
				}
				if (ok)
				{
					list.Add(record);
				}
			}
			list.Sort(delegate(Record x, Record y)
			{
				object vx = Column(x, order);
				object vy = Column(y, order);
				long lx = vx is long ? (long)vx : 0L;
				long ly = vy is long ? (long)vy : 0L;
				int c = desc ? ly.CompareTo(lx) : lx.CompareTo(ly);
				return c != 0 ? c : x.friendId.CompareTo(y.friendId);
			});
			return list;
		}

		private object Column(Record record, string name)
		{
			switch (name)
			{
				case "friendid":
					return (long)record.friendId;
				case "number":
					return (long)record.number;
				case "pid":
					return record.pid;
				case "ban":
					Player p;
					return (long)(players_.TryGetValue(record.friendId, out p) && p.ban ? 1 : 0);
			}
			object value;
			return record.columns.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>int count, then each record with the asked columns (and "_rank" when ranked).</summary>
		private byte[] WriteList(List<Record> records, List<List<string>> columns, int uid, List<Record> ranked)
		{
			MemoryStream ms = new MemoryStream();
			WriteInt(ms, records.Count);
			for (int i = 0; i < records.Count; i++)
			{
				Record record = records[i];
				if (record == null)
				{
					// a record that does not exist answers as an empty record of nobody
					WriteInt(ms, -1);
					WriteInt(ms, 0);
					ms.WriteByte(0);
					WriteInt(ms, 0);
					continue;
				}
				List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
				foreach (string name in columns[i])
				{
					if (name == "friendid" || name == "number")
					{
						continue;
					}
					object value;
					lock (lock_)
					{
						value = name == "t_user.name" ? null : Column(record, name);
					}
					if (name == "t_user.name")
					{
						value = FriendName(uid, record.friendId);
					}
					values.Add(new KeyValuePair<string, object>(name, value));
				}
				if (ranked != null)
				{
					values.Add(new KeyValuePair<string, object>("_rank", (long)(ranked.IndexOf(record) + 1)));
				}
				WriteInt(ms, record.friendId);
				WriteInt(ms, record.number);
				ms.WriteByte(0);
				WriteInt(ms, values.Count);
				foreach (KeyValuePair<string, object> v in values)
				{
					WriteString(ms, v.Key);
					if (v.Value is long)
					{
						ms.WriteByte((byte)KIND_NUMBER);
						WriteLong(ms, (long)v.Value);
					}
					else if (v.Value is byte[])
					{
						ms.WriteByte((byte)KIND_DATA);
						WriteInt(ms, ((byte[])v.Value).Length);
						ms.Write((byte[])v.Value, 0, ((byte[])v.Value).Length);
					}
					else if (v.Value is string)
					{
						ms.WriteByte((byte)KIND_STRING);
						WriteString(ms, (string)v.Value);
					}
					else
					{
						ms.WriteByte((byte)KIND_GET);
					}
				}
			}
			return ms.ToArray();
		}

		/// <summary>The name the player registered with the friend service (null when it has none).</summary>
		private string FriendName(int uid, int friendId)
		{
			try
			{
				string url = siteRoot_ + "friend/friend_search.php?uid=" + uid + "&friendid=" + friendId;
				string answer = client_.GetStringAsync(url).Result;
				string[] cols = answer.Split('|');
				return cols.Length > 1 && cols[1].Length > 0 ? WebUtility.UrlDecode(cols[1]) : null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static int ReadInt(BinaryReader r)
		{
			byte[] b = r.ReadBytes(4);
			return (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
		}

		private static long ReadLong(BinaryReader r)
		{
			long value = 0;
			foreach (byte b in r.ReadBytes(8))
			{
				value = (value << 8) | b;
			}
			return value;
		}

		private static string ReadString(BinaryReader r)
		{
			int length = ReadInt(r);
			return length < 0 ? null : Encoding.UTF8.GetString(r.ReadBytes(length));
		}

		private static void WriteInt(Stream s, int value)
		{
			s.WriteByte((byte)(value >> 24));
			s.WriteByte((byte)(value >> 16));
			s.WriteByte((byte)(value >> 8));
			s.WriteByte((byte)value);
		}

		private static void WriteLong(Stream s, long value)
		{
			for (int i = 0; i < 8; i++)
			{
				s.WriteByte((byte)(value >> (56 - 8 * i)));
			}
		}

		private static void WriteString(Stream s, string value)
		{
			if (value == null)
			{
				WriteInt(s, -1);
				return;
			}
			byte[] b = Encoding.UTF8.GetBytes(value);
			WriteInt(s, b.Length);
			s.Write(b, 0, b.Length);
		}

		private static void Log(string message)
		{
			Console.Error.WriteLine("service server: " + message);
		}
	}
}
