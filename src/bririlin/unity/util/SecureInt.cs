/*
 * An int kept masked in memory (see SecureNumber). It is set once, by the constructor; callers make
 * a new SecureInt for a new value.
 */
namespace bririlin.unity.util
{
	public class SecureInt : SecureNumber
	{
		private readonly int mask_;
		private readonly int value_;
		private readonly int check_;

		public SecureInt() : this(0)
		{
		}

		public SecureInt(int value)
		{
			mask_ = (int)NextMask();
			value_ = value ^ mask_;
			check_ = ~value_;
		}

		public SecureInt(SecureInt src) : this(src.Get())
		{
		}

		/// <summary>
		/// 値を返す
		/// </summary>
		public int Get()
		{
			if (check_ != ~value_)
			{
				CountHacking();
			}
			return value_ ^ mask_;
		}
	}
}
