/*
 * protobuf-net body of the session check; tags 1 to 4 fix the wire layout, and the strings start
 * empty, not null.
 */
using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request VERIFY_SESSION_REQ: the SDK session to check.</summary>
	[ProtoContract]
	public class C2LS_Verify_Session_Req
	{
		[ProtoMember(1)]
		public string sessionId = string.Empty;
		[ProtoMember(2)]
		public string channelId = string.Empty;
		[ProtoMember(3)]
		public string sdkVersion = string.Empty;
		[ProtoMember(4)]
		public int bindFlag;
	}
}
