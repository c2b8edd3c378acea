using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to entering the game server, with the role and the server time.</summary>
	[ProtoContract]
	public class GS2C_Enter_Game_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public bool isFirst;
		[ProtoMember(3)]
		public Player_Role playerRole;
	}
}
