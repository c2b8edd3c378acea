/*
 * protobuf-net body of the redeem-code request; the code string is wire tag 1 and starts empty
 * rather than null.
 */
using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_Redeem_CODE_Exchange_REQ.</summary>
	[ProtoContract]
	public class C2GS_Redeem_Code_Exchange_Req
	{
		[ProtoMember(1)]
		public string code = string.Empty;
	}
}
