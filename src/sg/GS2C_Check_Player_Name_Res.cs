using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a player-name check.</summary>
	[ProtoContract]
	public class GS2C_Check_Player_Name_Res
	{
	}
}
