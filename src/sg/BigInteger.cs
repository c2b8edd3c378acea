using System;

namespace sg
{
	/// <summary>
	/// Big number of the SRP-6 login. It is made from, and gives back, big-endian bytes: the
	/// constructor reads two's complement (the server's numbers get a zero byte in front through
	/// HashUtilities.AddZeroFirst so they stay positive); getBytes gives the magnitude with no
	/// leading zero bytes. The arithmetic is System.Numerics.BigInteger's.
	/// </summary>
	public class BigInteger
	{
		private readonly System.Numerics.BigInteger value_;

		public BigInteger(byte[] bigEndian)
		{
			value_ = new System.Numerics.BigInteger(bigEndian, false, true);
		}

		public BigInteger(System.Numerics.BigInteger value)
		{
			value_ = value;
		}

		public System.Numerics.BigInteger GetValue()
		{
			return value_;
		}

		public byte[] getBytes()
		{
			if (value_.Sign < 0)
			{
				return value_.ToByteArray(false, true);
			}
			return value_.ToByteArray(true, true);
		}
	}
}
