/*
 * protobuf-net body sending the login server the channel, game version and SDK version as tags 1
 * to 3.
 */
using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request CHANNEL_AND_VERSION_REQ.</summary>
	[ProtoContract]
	public class C2LS_Channel_And_Version_Req
	{
		[ProtoMember(1)]
		public string channel = string.Empty;
		[ProtoMember(2)]
		public string version = string.Empty;
		[ProtoMember(3)]
		public string sdkVersion = string.Empty;
	}
}
