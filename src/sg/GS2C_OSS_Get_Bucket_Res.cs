/*
 * protobuf-net reply listing save records at tag 2; each UserBucket is a nested message whose nine
 * fields hold tags 1 to 9, and renumbering any of them would break decoding of the server's bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: the player's cloud-save records.</summary>
	[ProtoContract]
	public class GS2C_OSS_Get_Bucket_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public List<GS2C_OSS_Get_Bucket_Res.UserBucket> userBuckets = new List<GS2C_OSS_Get_Bucket_Res.UserBucket>();

		/// <summary>One cloud-save record (type 1 = system save).</summary>
		[ProtoContract]
		public class UserBucket
		{
			[ProtoMember(1)]
			public int operateId;
			[ProtoMember(2)]
			public int type;
			[ProtoMember(3)]
			public string objKey = string.Empty;
			[ProtoMember(4)]
			public string bucket = string.Empty;
			[ProtoMember(5)]
			public long gold;
			[ProtoMember(6)]
			public string fname = string.Empty;
			[ProtoMember(7)]
			public string saveTime = string.Empty;
			[ProtoMember(8)]
			public string md5 = string.Empty;
			/// <summary>
			/// updateTime is a long number, while saveTime at tag 7 is a string.
			/// </summary>
			[ProtoMember(9)]
			public long updateTime;
		}
	}
}
