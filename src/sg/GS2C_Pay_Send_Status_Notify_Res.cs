using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: pay order status (2 paid, 3 failed) with the buy counts.</summary>
	[ProtoContract]
	public class GS2C_Pay_Send_Status_Notify_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public string orderId = string.Empty;
		[ProtoMember(3)]
		public int payStatus;
		[ProtoMember(4)]
		public string goodRegId = string.Empty;
		[ProtoMember(5)]
		public int rechargeTimes;
		[ProtoMember(6)]
		public int rechargeTotalTimes;
	}
}
