using ProtoBuf;

namespace sg
{
	/// <summary>Game server: heartbeat answer with the server time in milliseconds.</summary>
	[ProtoContract]
	public class GS2C_Heartbeat_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public long curSerTime;
	}
}
