using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_Mail_List_Req: mails from startIndex up to endIndex.</summary>
	[ProtoContract]
	public class C2GS_Mail_List_Req
	{
		[ProtoMember(1)]
		public int startIndex;
		[ProtoMember(2)]
		public int endIndex;
	}
}
