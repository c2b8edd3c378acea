using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_HEARTBEAT_REQ.</summary>
	[ProtoContract]
	public class C2GS_Heartbeat_Req
	{
	}
}
