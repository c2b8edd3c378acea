/*
 * A long kept XORed with a random mask of its own, so the plain value is not in memory.
 */
using System;

namespace ext.util
{
	public class ExLong
	{
		private readonly long mask_ = Random.Shared.NextInt64(long.MinValue, long.MaxValue);
		private long value_;

		public ExLong() : this(0L)
		{
		}

		public ExLong(long value)
		{
			Set(value);
		}

		public long Get()
		{
			return value_ ^ mask_;
		}

		public void Set(long value)
		{
			value_ = value ^ mask_;
		}
	}
}
