using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_OSS_GET_BUCKET_REQ: the player's save records.</summary>
	[ProtoContract]
	public class C2GS_OSS_Get_Bucket_Req
	{
	}
}
