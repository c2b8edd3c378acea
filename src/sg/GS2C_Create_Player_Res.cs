using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a role creation, with the new role.</summary>
	[ProtoContract]
	public class GS2C_Create_Player_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public Player_Role playerRole;
	}
}
