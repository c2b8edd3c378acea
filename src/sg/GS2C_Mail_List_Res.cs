using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: a page of the mail box and the total number of mails.</summary>
	[ProtoContract]
	public class GS2C_Mail_List_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public int totalMailNum;
		[ProtoMember(3)]
		public List<Mail_Info> mail = new List<Mail_Info>();
	}
}
