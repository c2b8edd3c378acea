using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Login server: answer to the SDK session check; cuid is the channel user id the login uses as account name.</summary>
	[ProtoContract]
	public class LS2C_Verify_Session_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public long cuid;
		[ProtoMember(3)]
		public string sessionId = string.Empty;
		[ProtoMember(4)]
		public string dPlayerId = string.Empty;
		[ProtoMember(5)]
		public string dTypeId = string.Empty;
		[ProtoMember(6)]
		public string fPlayerId = string.Empty;
		[ProtoMember(7)]
		public int bindFlag;
	}
}
