using ProtoBuf;

namespace sg
{
	/// <summary>Game server: number of unread mails.</summary>
	[ProtoContract]
	public class GS2C_Mail_Get_New_Num_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public int newMailNum;
	}
}
