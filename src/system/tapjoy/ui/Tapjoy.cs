/*
 * Tapjoy.cs
 * The framework's side of the Tapjoy offer wall (the game's MyTapjoy derives from it): the one
 * instance, the offer wall's state while it is shown, and the tickets the player earned there
 * that the game has not given yet (the balance). The Tapjoy SDK itself is not here: its stand-in
 * (stubs/TapjoyUnity) has no account, no offer wall and no currency, so the offer wall cannot be
 * shown (ShowOffers fails) and the balance stays 0.
 */
using bririlin.unity.util;

namespace system.tapjoy.ui
{
	public class Tapjoy
	{
		/// <summary>
		/// オファーウォールの状態
		/// </summary>
		public enum OfferState
		{
			/// <summary>出していない (閉じた後も)</summary>
			None,
			/// <summary>出し始めた</summary>
			Start,
			/// <summary>出している</summary>
			Disp,
			/// <summary>出せなかった</summary>
			Failed,
			/// <summary>プレイヤーが閉じた</summary>
			Closed,
		}

		/// <summary>唯一のインスタンス</summary>
		public static Tapjoy instance_;

		/// <summary>SDK のキー</summary>
		private string sdkKey_;

		/// <summary>オファーウォールのプレースメント名</summary>
		private string offerwallName_;

		/// <summary>ログを出すかどうか</summary>
		private bool log_;

		private OfferState offerState_ = OfferState.None;

		/// <summary>まだ渡していない獲得分</summary>
		private int balance_;

		public Tapjoy(string sdkKey, string offerwallName, bool log)
		{
			sdkKey_ = sdkKey;
			offerwallName_ = offerwallName;
			log_ = log;
		}

		/// <summary>
		/// オファーウォールを出す。出せなければ false (状態は Failed)
		/// </summary>
		public bool ShowOffers()
		{
			offerState_ = OfferState.Start;
			// SDK にオファーウォールが無い (接続できない) ので出せない
			Print("[Tapjoy] " + offerwallName_ + ": no offer wall (SDK " + sdkKey_ + " not connected)");
			offerState_ = OfferState.Failed;
			return false;
		}

		public OfferState GetOfferState()
		{
			return offerState_;
		}

		/// <summary>
		/// まだ渡していない獲得分を返す
		/// </summary>
		public int GetBalance()
		{
			return balance_;
		}

		/// <summary>
		/// 渡した分を減らす
		/// </summary>
		public void SubBalance(int value)
		{
			balance_ -= value;
			if (balance_ < 0)
			{
				balance_ = 0;
			}
		}

		/// <summary>
		/// ログを出す (log が有効なとき)
		/// </summary>
		protected void Print(string text)
		{
			if (log_)
			{
				Log.Info(text, null);
			}
		}
	}
}
