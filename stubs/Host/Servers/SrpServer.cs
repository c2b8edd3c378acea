// Stands in for the game's login server: its side of the SRP-6 login (RFC 5054 1024-bit group,
// g = 2, k = 3, SHA-1), matching the client's sg.SecureRemotePassword. Numbers travel and are
// hashed as big-endian bytes without leading zeros.
using System;
using System.Security.Cryptography;
using System.Text;
using NBig = System.Numerics.BigInteger;

namespace Host.Servers
{
	public class SrpServer
	{
		private static readonly NBig N_ = NBig.Parse(
			"00EEAF0AB9ADB38DD69C33F80AFA8FC5E86072618775FF3C0B9EA2314C9C256576D674DF7496EA81D3383B4813D692C6E0E0D5D8E250B98BE48E495C1D6089DAD15DC7D7B46154D6B6CE8EF4AD69B15D4982559B297BCF1885C529F566660E57EC68EDBC3C05726CC02FD4CBF4976EAA9AFD5138FE8376435B9FC61D2FC0EB06E3",
			System.Globalization.NumberStyles.HexNumber);
		private static readonly NBig g_ = new NBig(2);
		private static readonly NBig k_ = new NBig(3);

		private readonly string userName_;
		private readonly NBig salt_;
		private readonly NBig v_;
		private readonly NBig b_;
		private readonly NBig B_;

		/// <summary>A challenge for the account: fresh salt, verifier of the password, and B.</summary>
		public SrpServer(string userName, string password)
		{
			userName_ = userName;
			salt_ = new NBig(RandomNumberGenerator.GetBytes(32), true, true);
			NBig x = ToNumber(Hash(Bytes(salt_), Hash(Encoding.UTF8.GetBytes(userName + ":" + password))));
			v_ = NBig.ModPow(g_, x, N_);
			b_ = new NBig(RandomNumberGenerator.GetBytes(32), true, true);
			B_ = (k_ * v_ + NBig.ModPow(g_, b_, N_)) % N_;
		}

		public byte[] SaltBytes
		{
			get { return Bytes(salt_); }
		}

		public byte[] BBytes
		{
			get { return Bytes(B_); }
		}

		/// <summary>
		/// Checks the client's A and proof M. On success gives the session key K (big-endian, no
		/// leading zeros, as the client's SessionKeyRaw.getBytes()) and the server proof M2.
		/// </summary>
		public bool Verify(byte[] aBytes, byte[] mBytes, out byte[] sessionKey, out byte[] serverProof)
		{
			sessionKey = null;
			serverProof = null;
			if (aBytes == null || mBytes == null)
			{
				return false;
			}
			NBig A = ToNumber(aBytes);
			if ((A % N_).IsZero)
			{
				return false;
			}
			NBig u = ToNumber(Hash(Bytes(A), Bytes(B_)));
			NBig S = NBig.ModPow(A * NBig.ModPow(v_, u, N_) % N_, b_, N_);
			NBig K = ToNumber(Hash(Bytes(S)));
			byte[] hN = Hash(Bytes(N_));
			byte[] hg = Hash(Bytes(g_));
			byte[] ngXor = new byte[hN.Length];
			for (int i = 0; i < hN.Length; i++)
			{
				ngXor[i] = (byte)(hN[i] ^ hg[i]);
			}
			NBig M = ToNumber(Hash(ngXor, Hash(Encoding.UTF8.GetBytes(userName_)), Bytes(salt_), Bytes(A), Bytes(B_), Bytes(K)));
			if (M != ToNumber(mBytes))
			{
				return false;
			}
			sessionKey = Bytes(K);
			serverProof = Hash(Bytes(A), Bytes(M), Bytes(K));
			return true;
		}

		private static byte[] Bytes(NBig n)
		{
			return n.ToByteArray(true, true);
		}

		private static NBig ToNumber(byte[] bigEndian)
		{
			return new NBig(bigEndian, true, true);
		}

		private static byte[] Hash(params byte[][] parts)
		{
			using (IncrementalHash h = IncrementalHash.CreateHash(HashAlgorithmName.SHA1))
			{
				for (int i = 0; i < parts.Length; i++)
				{
					h.AppendData(parts[i]);
				}
				return h.GetHashAndReset();
			}
		}
	}
}
