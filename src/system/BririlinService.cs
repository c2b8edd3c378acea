/*
 * BririlinService.cs
 * The game's side of the framework's web service (BririlinBase): the player's login (friend id),
 * the game-data records other players and the ranking read (ConnectGameData,
 * ConnectGameDataRanking), the application version check, and the service's modules' data: the
 * friend list (system.friend.MyFriend) and the install bonus (system.install.MyInstall).
 * The service's own data (flags, friend id, the modules' data) is kept in record 2 of record
 * store 0 (OnSave); the modules' per-game data goes into the game save's BRIRILIN bin
 * (WriteGame / LoadGame).
 *
 * Requests are the CGIs under the site root (Config.URL_SITE, from the game options, whose
 * address is the GAME_OPTIONS_URL setting); BririlinBase.Connect adds gm (product id) and uid
 * (friend id). Answers:
 *   service/login.php    regist (1: make a player when uid is unknown or empty)
 *                        -> "friendId,cheater" (cheater 1 when the player is banned); empty when
 *                        there is no such player and regist is 0
 *   service/version.php  -> the newest application version (a number)
 *   service/gamedata.php data (Base64 of: int count, records as GameDataRecord.Write)
 *                        -> int count, the answered records (GameDataRecord.Read), in order
 *   service/ranking.php  col, cond, order, limit, desc (1/0), around (friend id), around_cond
 *                        -> int list count (the top list, then the list around the player),
 *                        per list int count and records, each with its "_rank"
 */
using System;
using bririlin.unity.io;
using bririlin.unity.system;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.io;

namespace system
{
	public class BririlinService : BririlinBase
	{
		/// <summary>サービスのデータを書くレコード (レコードストア 0)</summary>
		private const int RECORD_SERVICE = 2;

		/// <summary>サービスのデータの形式</summary>
		private const int DATA_VERSION = 1;

		/// <summary>各モジュールが書いたデータの印 (Check / On)</summary>
		private int flags_;

		/// <summary>ログインしたかどうか</summary>
		private bool login_;

		/// <summary>サーバーが不正なプレイヤーとしたかどうか</summary>
		private bool cheater_;

		private BririlinService()
		{
			system.friend.MyFriend.GetInstance();
			system.install.MyInstall.GetInstance().Init();
			Load();
		}

		/// <summary>
		/// 唯一のインスタンスを返す (最初の呼び出しで作る)
		/// </summary>
		public static new BririlinService GetInstance()
		{
			if (instance_ == null)
			{
				new BririlinService();
			}
			return (BririlinService)instance_;
		}

		#region 印
		public bool Check(int flag)
		{
			return BitUtil.Check(flags_, flag);
		}

		public void On(int flag)
		{
			flags_ |= flag;
		}
		#endregion

		#region ログイン
		public bool IsLogin()
		{
			return login_;
		}

		public bool IsCheater()
		{
			return cheater_;
		}

		/// <summary>
		/// ログインする。regist ならプレイヤーが無いとき作る。relogin ならログイン済みでもやり直す。
		/// </summary>
		public void ConnectLogin(bool regist, bool relogin)
		{
			if (login_ && !relogin)
			{
				return;
			}
			byte[] res = Connect("service/login.php" + MakeQuery("regist", regist ? "1" : "0"));
			string[] cols = StringUtil.Split(java.lang.JString.New(res).Trim(), ",");
			if (cols.Length == 0 || cols[0].Length == 0)
			{
				throw new System.IO.IOException("not registered");
			}
			string friendId = cols[0];
			cheater_ = cols.Length > 1 && cols[1].Trim() == "1";
			bool changed = !friendId.Equals(friendId_);
			friendId_ = friendId;
			login_ = true;
			if (changed)
			{
				Save();
			}
		}

		/// <summary>
		/// このアプリより新しい版があるかどうか (バージョン確認の画面は true で再起動を求める)
		/// </summary>
		public bool CheckAppliVersion()
		{
			byte[] res = Connect("service/version.php");
			int newest = StrParser.ParseDecInt(java.lang.JString.New(res).Trim(), 0);
			return newest > GameDefines.GameShowVersion;
		}
		#endregion

		#region ゲームデータ
		/// <summary>
		/// 記録を送り、答えの記録を返す
		/// </summary>
		public GameDataRecord ConnectGameData(GameDataRecord record)
		{
			GameDataRecord[] res = ConnectGameData(new GameDataRecord[] { record });
			return res.Length > 0 ? res[0] : null;
		}

		/// <summary>
		/// 記録をまとめて送り、答えの記録を同じ順で返す
		/// </summary>
		public GameDataRecord[] ConnectGameData(GameDataRecord[] records)
		{
			int myId = StrParser.ParseDecInt(friendId_, -1);
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, records.Length);
			foreach (GameDataRecord record in records)
			{
				record.Write(os, myId);
			}
			byte[] res = Connect("service/gamedata.php" + MakeQuery("data", Convert.ToBase64String(os.ToByteArray())));
			return ReadRecords(new ByteArrayInputStream(res));
		}

		/// <summary>
		/// ランキング: 上位の一覧と、プレイヤーの前後の一覧を返す
		/// </summary>
		/// <param name="friendId">前後を見るプレイヤー</param>
		/// <param name="columns">答える列 (カンマ区切り)</param>
		/// <param name="cond">対象の条件 (カンマ区切りの 列=値)</param>
		/// <param name="order">並べる列</param>
		/// <param name="limit">一覧の件数</param>
		/// <param name="descending">大きい順かどうか</param>
		/// <param name="aroundCond">前後の一覧だけの条件 (null なら cond)</param>
		public GameDataRecord[][] ConnectGameDataRanking(string friendId, string columns, string cond, string order, string limit, bool descending, string aroundCond)
		{
			string query = MakeQuery("col", columns) + MakeQuery("cond", cond) + MakeQuery("order", order)
				+ MakeQuery("limit", limit) + MakeQuery("desc", descending ? "1" : "0")
				+ MakeQuery("around", friendId == null ? string.Empty : friendId)
				+ MakeQuery("around_cond", aroundCond == null ? cond : aroundCond);
			ByteArrayInputStream @is = new ByteArrayInputStream(Connect("service/ranking.php" + query));
			int lists = StreamUtil.ReadInt(@is);
			GameDataRecord[][] result = new GameDataRecord[lists][];
			for (int i = 0; i < lists; i++)
			{
				result[i] = ReadRecords(@is);
			}
			return result;
		}

		private static GameDataRecord[] ReadRecords(InputStream @is)
		{
			int count = StreamUtil.ReadInt(@is);
			GameDataRecord[] records = new GameDataRecord[count];
			for (int i = 0; i < count; i++)
			{
				records[i] = GameDataRecord.Read(@is);
			}
			return records;
		}
		#endregion

		#region セーブ
		/// <summary>
		/// ゲームのセーブに入れるモジュールのデータ
		/// </summary>
		public byte[] WriteGame()
		{
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, DATA_VERSION);
			StreamUtil.Write(os, system.friend.ui.FriendData.GetInstance().WriteGame(), true);
			StreamUtil.Write(os, system.install.ui.InstallManager.GetInstance().WriteGame(), true);
			return os.ToByteArray();
		}

		/// <summary>
		/// ゲームのセーブからモジュールのデータを戻す
		/// </summary>
		public void LoadGame(byte[] data)
		{
			byte[] friend = null;
			byte[] install = null;
			if (data != null && data.Length > 0)
			{
				ByteArrayInputStream @is = new ByteArrayInputStream(data);
				StreamUtil.ReadInt(@is);
				friend = StreamUtil.ReadData(@is);
				install = StreamUtil.ReadData(@is);
			}
			system.friend.ui.FriendData.GetInstance().LoadGame(friend);
			system.install.ui.InstallManager.GetInstance().LoadGame(install);
		}

		/// <summary>
		/// サービスのデータ (印、フレンドID、モジュールのデータ) を書く
		/// </summary>
		protected override void OnSave()
		{
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, DATA_VERSION);
			StreamUtil.WriteString(os, friendId_);
			StreamUtil.Write(os, system.friend.ui.FriendData.GetInstance().Write(), true);
			StreamUtil.Write(os, system.install.ui.InstallManager.GetInstance().Write(), true);
			StreamUtil.WriteInt(os, flags_);
			RecordStore rs = RecordStore.OpenRecordStore(0);
			try
			{
				rs.WriteRecord(RECORD_SERVICE, os.ToByteArray());
			}
			finally
			{
				rs.CloseRecordStore();
			}
		}

		/// <summary>
		/// サービスのデータを読む (無ければ初めの状態)
		/// </summary>
		private void Load()
		{
			byte[] data = RecordStore.ReadRecord(0, RECORD_SERVICE);
			if (data == null)
			{
				return;
			}
			try
			{
				ByteArrayInputStream @is = new ByteArrayInputStream(data);
				StreamUtil.ReadInt(@is);
				string friendId = StreamUtil.ReadString(@is);
				friendId_ = friendId == null ? string.Empty : friendId;
				byte[] friend = StreamUtil.ReadData(@is);
				byte[] install = StreamUtil.ReadData(@is);
				flags_ = StreamUtil.ReadInt(@is);
				if (friend != null)
				{
					system.friend.ui.FriendData.GetInstance().Load(friend);
				}
				if (install != null)
				{
					system.install.ui.InstallManager.GetInstance().Load(install);
				}
			}
			catch (Exception e)
			{
				Log.Info(e);
			}
		}

		#endregion
	}
}
