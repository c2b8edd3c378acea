using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_OSS_PUT_BUCKET_REQ: announce a save upload; bufIndex comes back in the answer.</summary>
	[ProtoContract]
	public class C2GS_OSS_Put_Bucket_Req
	{
		[ProtoMember(1)]
		public string fname = string.Empty;
		[ProtoMember(2)]
		public string objName = string.Empty;
		[ProtoMember(3)]
		public long gold;
		[ProtoMember(4)]
		public string saveTime = string.Empty;
		[ProtoMember(5)]
		public int type;
		[ProtoMember(6)]
		public int bufIndex;
	}
}
