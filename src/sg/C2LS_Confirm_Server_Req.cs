using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request CONFORM_SERVER_REQ: the chosen game server and the activation code ("-1" = none).</summary>
	[ProtoContract]
	public class C2LS_Confirm_Server_Req
	{
		[ProtoMember(1)]
		public long accountID;
		[ProtoMember(2)]
		public int serverId;
		[ProtoMember(3)]
		public string activationCode = string.Empty;
	}
}
