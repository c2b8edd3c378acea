/*
 * protobuf-net reply holding an error code and a repeated list of credential sets at tag 2, each a
 * nested UserBucketKey message with its own tags 1 to 5.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: temporary cloud-save credentials (keyType 1 download, 2 upload).</summary>
	[ProtoContract]
	public class GS2C_OSS_Get_Bucket_Key_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public List<GS2C_OSS_Get_Bucket_Key_Res.UserBucketKey> userBucketKeys = new List<GS2C_OSS_Get_Bucket_Key_Res.UserBucketKey>();

		/// <summary>One set of temporary cloud-save credentials.</summary>
		[ProtoContract]
		public class UserBucketKey
		{
			/// <summary>
			/// Lets a reader pick the set it needs from the list when more than one type was asked
			/// for.
			/// </summary>
			[ProtoMember(1)]
			public int keyType;
			[ProtoMember(2)]
			public string endpoint = string.Empty;
			[ProtoMember(3)]
			public string accessKeyId = string.Empty;
			[ProtoMember(4)]
			public string accessKeySecret = string.Empty;
			[ProtoMember(5)]
			public string securityToken = string.Empty;
		}
	}
}
