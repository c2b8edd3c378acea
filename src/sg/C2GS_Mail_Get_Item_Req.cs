using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_Mail_Get_Item_Req: isFetch asks for the attachments to give; false tells the server they were given and saved.</summary>
	[ProtoContract]
	public class C2GS_Mail_Get_Item_Req
	{
		[ProtoMember(1)]
		public long mailId;
		[ProtoMember(2)]
		public bool isFetch;
	}
}
