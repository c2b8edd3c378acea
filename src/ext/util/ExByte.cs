/*
 * A byte (Java's signed byte) kept XORed with a random mask of its own, so the plain value is not
 * in memory.
 */
using System;

namespace ext.util
{
	public class ExByte
	{
		private readonly sbyte mask_ = (sbyte)Random.Shared.Next(sbyte.MinValue, sbyte.MaxValue + 1);
		private sbyte value_;

		public ExByte(sbyte value)
		{
			Set(value);
		}

		public sbyte Get()
		{
			return (sbyte)(value_ ^ mask_);
		}

		private void Set(sbyte value)
		{
			value_ = (sbyte)(value ^ mask_);
		}
	}
}
