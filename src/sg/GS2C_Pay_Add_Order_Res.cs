using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a new pay order.</summary>
	[ProtoContract]
	public class GS2C_Pay_Add_Order_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public string orderId = string.Empty;
		[ProtoMember(3)]
		public string goodsId = string.Empty;
		[ProtoMember(4)]
		public string extra = string.Empty;
	}
}
