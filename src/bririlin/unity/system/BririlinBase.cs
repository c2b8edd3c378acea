/*
 * The framework's own web service: the friend, game-data and ranking CGIs, which lie under the
 * site's root URL (Config.URL_SITE, set by Config.Init once the app knows where it was served
 * from; e.g. root + "friend/friend_get.php"). There is one instance, made by the game's service
 * class, which derives from this one, logs the player in and so knows the player's friend id,
 * and writes the framework's data (OnSave).
 * A save can be asked for at once (Save) or reserved (SetReserveSave): a reserved save runs at
 * the end of the next game save, unless reserved saves are switched off (SetReserveSaveEnable),
 * as while another app is in front; Save switches them on again. A save asked for while a game
 * save is running waits for its end.
 */
using System.IO;
using bririlin.common.cfg;
using UnityEngine;

namespace bririlin.unity.system
{
	public abstract class BririlinBase
	{
		/// <summary>
		/// 唯一のインスタンス
		/// </summary>
		protected static BririlinBase instance_;

		/// <summary>
		/// プレイヤーのフレンドID (ログインで決まる。未ログインは空文字列)
		/// </summary>
		protected string friendId_ = string.Empty;

		/// <summary>
		/// 予約されたセーブがあるかどうか
		/// </summary>
		private bool reserveSave_;

		/// <summary>
		/// 予約されたセーブを実行してよいかどうか
		/// </summary>
		private bool reserveSaveEnable_ = true;

		/// <summary>
		/// ゲームのセーブ中かどうか
		/// </summary>
		private bool inGameSave_;

		private readonly object lock_ = new object();

		// Javaクラス
		private static AndroidJavaClass Plugin;

		protected BririlinBase()
		{
			instance_ = this;
		}

		/// <summary>
		/// 唯一のインスタンスを返す (まだ無ければ null)
		/// </summary>
		public static BririlinBase GetInstance()
		{
			return instance_;
		}

		/// <summary>
		/// 問い合わせの引数を作る。Connect に渡すCGIのパスの後ろに付ける。
		/// </summary>
		/// <param name="key">名前</param>
		/// <param name="value">値 (URLエンコードされる)</param>
		public static string MakeQuery(string key, string value)
		{
			return "&" + key + "=" + java.net.URLEncoder.Encode(value, "UTF-8");
		}

		/// <summary>
		/// サービスのCGIに接続して応答を返す。
		/// </summary>
		/// <param name="cgi">サイトのルートからのCGIのパスに MakeQuery の引数を続けたもの</param>
		/// <returns>応答の本体</returns>
		/// <exception cref="IOException">接続できない、または応答がエラーの時</exception>
		public static byte[] Connect(string cgi)
		{
			string root = Config.URL_SITE;
			if (root == null || root.Length == 0)
			{
				throw new IOException("the service's root URL is not set (Config.Init)");
			}
			if (!root.EndsWith("/"))
			{
				root += "/";
			}

			string path = cgi;
			string query = string.Empty;
			int amp = cgi.IndexOf('&');
			if (amp >= 0)
			{
				path = cgi.Substring(0, amp);
				query = cgi.Substring(amp);
			}

			BririlinBase instance = instance_;
			string friendId = instance != null ? instance.GetFriendId() : string.Empty;
			string url = root + path + "?gm=" + Config.PID + MakeQuery("uid", friendId) + query;
			return bririlin.unity.io.Http.Connect(url, null, true);
		}

		/// <summary>
		/// プレイヤーのフレンドIDを返す。
		/// </summary>
		public string GetFriendId()
		{
			return friendId_;
		}

		/// <summary>
		/// 端末がroot化されているかどうかを返す。
		/// </summary>
		public bool CheckRoot()
		{
			if (Plugin == null)
			{
				Plugin = new AndroidJavaClass("bririlin.unity.BririlinPlugin");
			}
			return Plugin.CallStatic<bool>("isRooted");
		}

		/// <summary>
		/// フレームワークのデータを保存する。ゲームのセーブ中なら、その終わりに保存する。
		/// </summary>
		public void Save()
		{
			lock (lock_)
			{
				reserveSaveEnable_ = true;
				if (inGameSave_)
				{
					reserveSave_ = true;
					return;
				}
				reserveSave_ = false;
			}
			OnSave();
		}

		/// <summary>
		/// 次のゲームのセーブの終わりに保存するよう予約する (false で取り消す)。
		/// </summary>
		public void SetReserveSave(bool reserve)
		{
			lock (lock_)
			{
				reserveSave_ = reserve;
			}
		}

		/// <summary>
		/// 予約されたセーブを実行してよいかどうかを設定する。
		/// </summary>
		public void SetReserveSaveEnable(bool enable)
		{
			lock (lock_)
			{
				reserveSaveEnable_ = enable;
			}
		}

		/// <summary>
		/// ゲームのセーブを始める時に呼ばれる。
		/// </summary>
		public void OnSaveGameBegin()
		{
			lock (lock_)
			{
				inGameSave_ = true;
			}
		}

		/// <summary>
		/// ゲームのセーブが終わった時に呼ばれる。予約されたセーブがあれば実行する。
		/// </summary>
		public void OnSaveGameEnd()
		{
			lock (lock_)
			{
				inGameSave_ = false;
				if (!reserveSave_ || !reserveSaveEnable_)
				{
					return;
				}
				reserveSave_ = false;
			}
			OnSave();
		}

		/// <summary>
		/// フレームワークのデータを書き出す。
		/// </summary>
		protected abstract void OnSave();
	}
}
