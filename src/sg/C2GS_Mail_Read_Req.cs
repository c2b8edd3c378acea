/*
 * protobuf-net body of the mail-read request; the mail id is wire tag 1.
 */
using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_Mail_Read_Req.</summary>
	[ProtoContract]
	public class C2GS_Mail_Read_Req
	{
		[ProtoMember(1)]
		public long mailId;
	}
}
