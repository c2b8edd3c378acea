/*
 * protobuf-net body of the mail-delete request; one field, wire tag 1.
 */
using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_Mail_Delete_Req.</summary>
	[ProtoContract]
	public class C2GS_Mail_Delete_Req
	{
		[ProtoMember(1)]
		public long mailId;
	}
}
