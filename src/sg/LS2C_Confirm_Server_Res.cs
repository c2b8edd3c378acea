using ProtoBuf;

namespace sg
{
	/// <summary>Login server: answer to the game-server choice (with the activation code).</summary>
	[ProtoContract]
	public class LS2C_Confirm_Server_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
