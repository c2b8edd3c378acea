using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_OSS_GET_BUCKET_KEY_REQ: keyType 1 download, 2 upload, -1 both.</summary>
	[ProtoContract]
	public class C2GS_OSS_Get_Bucket_Key_Req
	{
		[ProtoMember(1)]
		public int keyType;
	}
}
