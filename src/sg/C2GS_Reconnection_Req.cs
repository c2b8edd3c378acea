using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_RECONNECT_REQ on a new connection.</summary>
	[ProtoContract]
	public class C2GS_Reconnection_Req
	{
		[ProtoMember(1)]
		public long playerId;
	}
}
