using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Login server: answer to the SRP-6 proof: the server proof m2, the account and its player summary.</summary>
	[ProtoContract]
	public class LS2C_Login_Proof_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public byte[] m2;
		[ProtoMember(3)]
		public long accountID;
		[ProtoMember(4)]
		public bool isNeedActivation;
		[ProtoMember(5)]
		public int playerAvatar;
		[ProtoMember(6)]
		public int playerDegree;
		[ProtoMember(7)]
		public string playerName = string.Empty;

		/// <summary>A game server offered at login.</summary>
		[ProtoContract]
		public class LoginGameServer
		{
		}
	}
}
