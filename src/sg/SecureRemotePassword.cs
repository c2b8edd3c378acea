using System;
using System.Security.Cryptography;
using System.Text;
using NBig = System.Numerics.BigInteger;

namespace sg
{
	/// <summary>
	/// Client side of the SRP-6 login (RFC 5054 1024-bit group, g = 2, k = 3, SHA-1).
	/// Made with the account name and the password; the server's challenge sets Salt and
	/// PublicEphemeralValueB, after which PublicEphemeralValueA and ClientSessionKeyProof_M are sent
	/// in the proof, and SessionKeyRaw is the shared key K = H(S) that keys PacketCrypt.
	///   x = H(s | H(I ":" P)),  u = H(A | B),  S = (B - k g^x)^(a + u x) mod N,
	///   M = H(H(N) xor H(g) | H(I) | s | A | B | K),  server proof M2 = H(A | M | K).
	/// Numbers go into the hashes as big-endian bytes without leading zeros.
	/// </summary>
	public class SecureRemotePassword
	{
		private static readonly NBig N_ = NBig.Parse(
			"00EEAF0AB9ADB38DD69C33F80AFA8FC5E86072618775FF3C0B9EA2314C9C256576D674DF7496EA81D3383B4813D692C6E0E0D5D8E250B98BE48E495C1D6089DAD15DC7D7B46154D6B6CE8EF4AD69B15D4982559B297BCF1885C529F566660E57EC68EDBC3C05726CC02FD4CBF4976EAA9AFD5138FE8376435B9FC61D2FC0EB06E3",
			System.Globalization.NumberStyles.HexNumber);
		private static readonly NBig g_ = new NBig(2);
		private static readonly NBig k_ = new NBig(3);

		private readonly string userName_;
		private readonly string password_;
		private NBig a_;
		private NBig A_;
		private NBig B_;
		private NBig salt_;
		private bool haveB_;
		private bool haveSalt_;
		private NBig K_;
		private NBig M_;
		private bool computed_;
		private NBig serverProof_;

		public SecureRemotePassword(string userName, string password)
		{
			userName_ = userName ?? string.Empty;
			password_ = password ?? string.Empty;
			byte[] rnd = RandomNumberGenerator.GetBytes(32);
			a_ = new NBig(rnd, true, true);
			A_ = NBig.ModPow(g_, a_, N_);
		}

		public BigInteger PublicEphemeralValueA
		{
			get { return new BigInteger(A_); }
		}

		public BigInteger PublicEphemeralValueB
		{
			set
			{
				B_ = value.GetValue();
				haveB_ = true;
				computed_ = false;
			}
		}

		public BigInteger Salt
		{
			set
			{
				salt_ = value.GetValue();
				haveSalt_ = true;
				computed_ = false;
			}
		}

		public BigInteger SessionKeyRaw
		{
			get
			{
				Compute();
				return new BigInteger(K_);
			}
		}

		public BigInteger ClientSessionKeyProof_M
		{
			get
			{
				Compute();
				return new BigInteger(M_);
			}
		}

		/// <summary>The server's proof M2 = H(A | M | K), kept as received.</summary>
		public BigInteger ServerProof
		{
			set { serverProof_ = value.GetValue(); }
		}

		private void Compute()
		{
			if (computed_)
			{
				return;
			}
			if (!haveB_ || !haveSalt_)
			{
				throw new InvalidOperationException("SRP: the server's challenge (B, salt) is not set");
			}
			if ((B_ % N_).IsZero)
			{
				throw new InvalidOperationException("SRP: the server sent B = 0 mod N");
			}
			NBig x = PrivateKey(salt_, userName_, password_);
			NBig u = Scrambler(A_, B_);
			NBig baseValue = (B_ - k_ * NBig.ModPow(g_, x, N_)) % N_;
			if (baseValue.Sign < 0)
			{
				baseValue += N_;
			}
			NBig S = NBig.ModPow(baseValue, a_ + u * x, N_);
			K_ = SessionKey(S);
			M_ = ClientProof(userName_, salt_, A_, B_, K_);
			computed_ = true;
		}

		#region The computation both sides share (the login server stand-in uses it too)
		/// <summary>The group's prime N.</summary>
		public static NBig Prime
		{
			get { return N_; }
		}

		/// <summary>The group's generator g.</summary>
		public static NBig Generator
		{
			get { return g_; }
		}

		/// <summary>The multiplier k.</summary>
		public static NBig Multiplier
		{
			get { return k_; }
		}

		/// <summary>x = H(s | H(I ":" P)).</summary>
		public static NBig PrivateKey(NBig salt, string userName, string password)
		{
			return ToNumber(Hash(Bytes(salt), Hash(Encoding.UTF8.GetBytes(userName + ":" + password))));
		}

		/// <summary>u = H(A | B).</summary>
		public static NBig Scrambler(NBig A, NBig B)
		{
			return ToNumber(Hash(Bytes(A), Bytes(B)));
		}

		/// <summary>K = H(S).</summary>
		public static NBig SessionKey(NBig S)
		{
			return ToNumber(Hash(Bytes(S)));
		}

		/// <summary>M = H(H(N) xor H(g) | H(I) | s | A | B | K).</summary>
		public static NBig ClientProof(string userName, NBig salt, NBig A, NBig B, NBig K)
		{
			byte[] hN = Hash(Bytes(N_));
			byte[] hg = Hash(Bytes(g_));
			byte[] ngXor = new byte[hN.Length];
			for (int i = 0; i < hN.Length; i++)
			{
				ngXor[i] = (byte)(hN[i] ^ hg[i]);
			}
			return ToNumber(Hash(ngXor, Hash(Encoding.UTF8.GetBytes(userName)), Bytes(salt), Bytes(A), Bytes(B), Bytes(K)));
		}

		/// <summary>The server's proof M2 = H(A | M | K).</summary>
		public static byte[] ServerProofOf(NBig A, NBig M, NBig K)
		{
			return Hash(Bytes(A), Bytes(M), Bytes(K));
		}

		/// <summary>A number as big-endian bytes without leading zeros.</summary>
		public static byte[] Bytes(NBig n)
		{
			return n.ToByteArray(true, true);
		}

		/// <summary>The number of big-endian bytes.</summary>
		public static NBig ToNumber(byte[] bigEndian)
		{
			return new NBig(bigEndian, true, true);
		}
		#endregion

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
