/*
 * A long kept masked in memory (see SecureNumber). It is set once, by the constructor; callers make
 * a new SecureLong for a new value.
 */
namespace bririlin.unity.util
{
	public class SecureLong : SecureNumber
	{
		private readonly long mask_;
		private readonly long value_;
		private readonly long check_;

		public SecureLong(long value)
		{
			mask_ = NextMask();
			value_ = value ^ mask_;
			check_ = ~value_;
		}

		/// <summary>
		/// 値を返す
		/// </summary>
		public long Get()
		{
			if (check_ != ~value_)
			{
				CountHacking();
			}
			return value_ ^ mask_;
		}

		/// <summary>
		/// 値の文字列を返す
		/// </summary>
		public override string ToString()
		{
			return Get().ToString();
		}
	}
}
