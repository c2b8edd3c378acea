/*
 * GameDataRecord.cs
 * One record of a player's game data on the game-data service (BririlinService.ConnectGameData):
 * the player (friend id), the record's number, and columns by name. Columns named v* hold
 * numbers, s* strings, d* bytes; other names are read-only columns of the service (t_user.name,
 * _rank ...). A request sets columns (Add(key, value); a string given to a v* column is an
 * expression over the record's columns, such as "v1+1", that the service works out) and asks for
 * columns (Add(key)); the answer is a record holding the asked columns, as they are after the
 * request's settings (a column may be both set and asked).
 *
 * On the wire (StreamUtil, big-endian) a record is: int friend id, int number, boolean create,
 * int column count, then per column: string name, byte kind (KIND_*), the value (KIND_GET none,
 * KIND_NUMBER long, KIND_STRING / KIND_EXPRESSION string, KIND_DATA int length + bytes).
 */
using System.Collections.Generic;
using java.io;

namespace bririlin.unity.util
{
	public class GameDataRecord
	{
		public const sbyte KIND_GET = 0;
		public const sbyte KIND_NUMBER = 1;
		public const sbyte KIND_STRING = 2;
		public const sbyte KIND_DATA = 3;
		public const sbyte KIND_EXPRESSION = 4;

		/// <summary>自分の記録 (送るときにログイン中のフレンドIDになる)</summary>
		public const int FRIEND_ID_MYSELF = -1;

		private int friendId_;

		private int number_;

		/// <summary>無ければ作るかどうか</summary>
		private bool create_;

		/// <summary>設定する列 (順に)、その種類と値</summary>
		private List<string> keys_ = new List<string>();

		private Dictionary<string, sbyte> kinds_ = new Dictionary<string, sbyte>();

		private Dictionary<string, object> values_ = new Dictionary<string, object>();

		/// <summary>問い合わせる列 (順に)。設定する列も問い合わせられる</summary>
		private List<string> gets_ = new List<string>();

		/// <summary>自分の number 番の記録</summary>
		public GameDataRecord(int number, bool create) : this(FRIEND_ID_MYSELF, number, create)
		{
		}

		public GameDataRecord(int friendId, int number, bool create)
		{
			friendId_ = friendId;
			number_ = number;
			create_ = create;
		}

		public int GetFriendId()
		{
			return friendId_;
		}

		public int GetNumber()
		{
			return number_;
		}

		/// <summary>この列を問い合わせる</summary>
		public void Add(string key)
		{
			if (!gets_.Contains(key))
			{
				gets_.Add(key);
			}
		}

		public void Add(string key, long value)
		{
			Put(key, KIND_NUMBER, value);
		}

		/// <summary>文字列の列に文字列を、数の列 (v*) に式を設定する</summary>
		public void Add(string key, string value)
		{
			Put(key, key.StartsWith("v") ? KIND_EXPRESSION : KIND_STRING, value == null ? string.Empty : value);
		}

		public void Add(string key, byte[] value)
		{
			Put(key, KIND_DATA, value == null ? new byte[0] : value);
		}

		private void Put(string key, sbyte kind, object value)
		{
			if (!kinds_.ContainsKey(key))
			{
				keys_.Add(key);
			}
			kinds_[key] = kind;
			values_[key] = value;
		}

		/// <summary>数の列の値 (無ければ 0)</summary>
		public long GetValue(string key)
		{
			object value;
			if (!values_.TryGetValue(key, out value) || !(value is long))
			{
				return 0L;
			}
			return (long)value;
		}

		/// <summary>文字列の列の値 (無ければ null)</summary>
		public string GetString(string key)
		{
			object value;
			if (!values_.TryGetValue(key, out value))
			{
				return null;
			}
			return value as string;
		}

		/// <summary>バイト列の列の値 (無ければ null)</summary>
		public byte[] GetData(string key)
		{
			object value;
			if (!values_.TryGetValue(key, out value))
			{
				return null;
			}
			return value as byte[];
		}

		/// <summary>送る形に書く。自分の記録は friendId の記録として書く。</summary>
		public void Write(OutputStream os, int myFriendId)
		{
			StreamUtil.WriteInt(os, friendId_ == FRIEND_ID_MYSELF ? myFriendId : friendId_);
			StreamUtil.WriteInt(os, number_);
			StreamUtil.WriteBoolean(os, create_);
			StreamUtil.WriteInt(os, keys_.Count + gets_.Count);
			foreach (string key in gets_)
			{
				StreamUtil.WriteString(os, key);
				StreamUtil.WriteByte(os, KIND_GET);
			}
			foreach (string key in keys_)
			{
				sbyte kind = kinds_[key];
				StreamUtil.WriteString(os, key);
				StreamUtil.WriteByte(os, kind);
				object value = values_[key];
				if (kind == KIND_NUMBER)
				{
					StreamUtil.WriteLong(os, (long)value);
				}
				else if (kind == KIND_STRING || kind == KIND_EXPRESSION)
				{
					StreamUtil.WriteString(os, (string)value);
				}
				else if (kind == KIND_DATA)
				{
					StreamUtil.Write(os, (byte[])value, true);
				}
			}
		}

		/// <summary>サービスの答えの記録を読む</summary>
		public static GameDataRecord Read(InputStream @is)
		{
			int friendId = StreamUtil.ReadInt(@is);
			int number = StreamUtil.ReadInt(@is);
			bool create = StreamUtil.ReadBoolean(@is);
			GameDataRecord record = new GameDataRecord(friendId, number, create);
			int count = StreamUtil.ReadInt(@is);
			for (int i = 0; i < count; i++)
			{
				string key = StreamUtil.ReadString(@is);
				sbyte kind = StreamUtil.ReadByte(@is);
				if (kind == KIND_NUMBER)
				{
					record.Put(key, kind, StreamUtil.ReadLong(@is));
				}
				else if (kind == KIND_STRING || kind == KIND_EXPRESSION)
				{
					record.Put(key, KIND_STRING, StreamUtil.ReadString(@is));
				}
				else if (kind == KIND_DATA)
				{
					record.Put(key, kind, StreamUtil.ReadData(@is));
				}
				else
				{
					record.Add(key);
				}
			}
			return record;
		}
	}
}
