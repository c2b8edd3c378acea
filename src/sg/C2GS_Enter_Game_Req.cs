using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_LOGIN_GAME_SERVER_REQ: the account, the SRP session key (hex) and the client versions.</summary>
	[ProtoContract]
	public class C2GS_Enter_Game_Req
	{
		[ProtoMember(1)]
		public long playerId;
		[ProtoMember(2)]
		public string sessionKey = string.Empty;
		[ProtoMember(3)]
		public List<string> versions = new List<string>();
	}
}
