using ProtoBuf;

namespace sg
{
	/// <summary>One attachment of a mail: item id (100 = tickets) and amount.</summary>
	[ProtoContract]
	public class RewardItem
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int itemNum;
	}
}
