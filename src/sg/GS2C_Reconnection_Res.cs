using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a reconnect (10002 = the session is gone).</summary>
	[ProtoContract]
	public class GS2C_Reconnection_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
