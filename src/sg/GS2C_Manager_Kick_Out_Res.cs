using ProtoBuf;

namespace sg
{
	/// <summary>Game server: pushed when the player is kicked out (30028 by a GM, 30029 other).</summary>
	[ProtoContract]
	public class GS2C_Manager_Kick_Out_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
