using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: the attachments of a mail (mailId 0 when nothing is to be given).</summary>
	[ProtoContract]
	public class GS2C_Mail_Get_Item_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public long mailId;
		[ProtoMember(3)]
		public List<RewardItem> items = new List<RewardItem>();
	}
}
