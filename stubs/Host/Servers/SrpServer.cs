// Stands in for the game's login server: its side of the SRP-6 login (RFC 5054 1024-bit group,
// g = 2, k = 3, SHA-1), matching the client's sg.SecureRemotePassword. Numbers travel and are
// hashed as big-endian bytes without leading zeros; the computation both sides share is the client's.
using System.Security.Cryptography;
using NBig = System.Numerics.BigInteger;
using Srp = sg.SecureRemotePassword;

namespace Host.Servers
{
	public class SrpServer
	{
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
			NBig x = Srp.PrivateKey(salt_, userName, password);
			v_ = NBig.ModPow(Srp.Generator, x, Srp.Prime);
			b_ = new NBig(RandomNumberGenerator.GetBytes(32), true, true);
			B_ = (Srp.Multiplier * v_ + NBig.ModPow(Srp.Generator, b_, Srp.Prime)) % Srp.Prime;
		}

		public byte[] SaltBytes
		{
			get { return Srp.Bytes(salt_); }
		}

		public byte[] BBytes
		{
			get { return Srp.Bytes(B_); }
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
			NBig A = Srp.ToNumber(aBytes);
			if ((A % Srp.Prime).IsZero)
			{
				return false;
			}
			NBig u = Srp.Scrambler(A, B_);
			NBig S = NBig.ModPow(A * NBig.ModPow(v_, u, Srp.Prime) % Srp.Prime, b_, Srp.Prime);
			NBig K = Srp.SessionKey(S);
			NBig M = Srp.ClientProof(userName_, salt_, A, B_, K);
			if (M != Srp.ToNumber(mBytes))
			{
				return false;
			}
			sessionKey = Srp.Bytes(K);
			serverProof = Srp.ServerProofOf(A, M, K);
			return true;
		}
	}
}
