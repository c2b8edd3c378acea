using System;
using ProtoBuf;

namespace sg
{
	/// <summary>The player's role as the game server sends it; currTime is the server time in seconds.</summary>
	[ProtoContract]
	public class Player_Role
	{
		[ProtoMember(1)]
		public long roleId;
		[ProtoMember(2)]
		public string roleName = string.Empty;
		[ProtoMember(3)]
		public int roleLevel;
		[ProtoMember(4)]
		public int avatar;
		[ProtoMember(5)]
		public string serverId = string.Empty;
		[ProtoMember(6)]
		public long currTime;
	}
}
