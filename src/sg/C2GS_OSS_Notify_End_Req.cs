using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_OSS_NOTIFY_End_REQ: the upload of operateId ended (result 1 ok, 0 failed) with its md5.</summary>
	[ProtoContract]
	public class C2GS_OSS_Notify_End_Req
	{
		[ProtoMember(1)]
		public int operateId;
		[ProtoMember(2)]
		public int result;
		[ProtoMember(3)]
		public string md5 = string.Empty;
	}
}
