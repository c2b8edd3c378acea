using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request LOGIN_PROOF_REQ: SRP-6 client value A and proof M.</summary>
	[ProtoContract]
	public class C2LS_Login_Proof_Req
	{
		[ProtoMember(1)]
		public byte[] a;
		[ProtoMember(2)]
		public byte[] m;
		[ProtoMember(3)]
		public string sdkVersion = string.Empty;
		[ProtoMember(4)]
		public int gameId;
	}
}
