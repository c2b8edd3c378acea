/*
 * Base of the masked numbers (SecureInt, SecureLong). A masked number keeps its value only XORed
 * with a random mask of its own, so the plain value is never in memory, plus a check copy (the
 * complement of the masked value). If the two disagree when the value is read, the memory was
 * altered from outside: the read still answers the masked value, and the hacking count goes up.
 */
using System;
using System.Threading;

namespace bririlin.unity.util
{
	public abstract class SecureNumber
	{
		private static long hackingCount_;

		private static readonly Random random_ = new Random();

		/// <summary>
		/// 値の改竄を検出した回数を返す
		/// </summary>
		public static long GetHackingCount()
		{
			return Interlocked.Read(ref hackingCount_);
		}

		/// <summary>
		/// 改竄を検出したことを記録する
		/// </summary>
		protected static void CountHacking()
		{
			Interlocked.Increment(ref hackingCount_);
		}

		/// <summary>
		/// 新しいマスクを返す
		/// </summary>
		protected static long NextMask()
		{
			lock (random_)
			{
				return random_.NextInt64(long.MinValue, long.MaxValue);
			}
		}
	}
}
