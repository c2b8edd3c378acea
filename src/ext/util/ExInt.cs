/*
 * An int kept XORed with a random mask of its own, so the plain value is not in memory.
 */
using System;

namespace ext.util
{
	public class ExInt
	{
		private readonly int mask_ = Random.Shared.Next(int.MinValue, int.MaxValue);
		private int value_;

		public ExInt(int value)
		{
			Set(value);
		}

		public int Get()
		{
			return value_ ^ mask_;
		}

		public void Set(int value)
		{
			value_ = value ^ mask_;
		}
	}
}
