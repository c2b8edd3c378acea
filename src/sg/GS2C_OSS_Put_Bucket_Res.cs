using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a save request: the bucket and object key to upload to and the operation id to confirm.</summary>
	[ProtoContract]
	public class GS2C_OSS_Put_Bucket_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public int bufIndex;
		[ProtoMember(3)]
		public int operateId;
		[ProtoMember(4)]
		public string bucket = string.Empty;
		[ProtoMember(5)]
		public string objKey = string.Empty;
	}
}
