/*
 * The game clock, in UNIX milliseconds, taken from the server. Until a time has been set GetTime
 * answers -1 (the callers test for that). After SetTime the clock runs on by the monotonic elapsed
 * time since the last setting, so changing the device clock does not move it. A later SetTime
 * re-bases the clock only when it differs from the running clock by more than the allowance given,
 * so the small delays of repeated server reports (the heartbeat) do not make it jitter or run back.
 */
using System.Diagnostics;

namespace bririlin.unity.util
{
	public static class ClockTime
	{
		private static readonly object lock_ = new object();

		/// <summary>基準にしたサーバー時間 (ms)、未設定は -1</summary>
		private static long baseTime_ = -1;

		/// <summary>基準時間を設定してからの経過時間</summary>
		private static readonly Stopwatch elapsed_ = new Stopwatch();

		/// <summary>
		/// 現在時刻 (UNIX時間 ms) を返す。未設定の場合は -1
		/// </summary>
		public static long GetTime()
		{
			lock (lock_)
			{
				if (baseTime_ == -1)
				{
					return -1;
				}
				return baseTime_ + elapsed_.ElapsedMilliseconds;
			}
		}

		/// <summary>
		/// サーバーから取得した時刻を設定する
		/// </summary>
		/// <param name="time">UNIX時間 (ms)</param>
		/// <param name="allowanceSec">この秒数以内のずれは補正しない</param>
		public static void SetTime(long time, int allowanceSec)
		{
			lock (lock_)
			{
				if (baseTime_ != -1)
				{
					long diff = time - (baseTime_ + elapsed_.ElapsedMilliseconds);
					if (diff < 0)
					{
						diff = -diff;
					}
					if (diff <= allowanceSec * 1000L)
					{
						return;
					}
				}
				baseTime_ = time;
				elapsed_.Restart();
			}
		}
	}
}
