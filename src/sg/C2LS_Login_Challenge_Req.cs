using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request LOGIN_CHALLENGE_REQ: account name, device id and login channel.</summary>
	[ProtoContract]
	public class C2LS_Login_Challenge_Req
	{
		[ProtoMember(1)]
		public string account = string.Empty;
		[ProtoMember(2)]
		public string mac = string.Empty;
		[ProtoMember(3)]
		public string channel = string.Empty;
	}
}
