using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: paid goods waiting for the player (state 0 none, 1 new coins, 2 ad removal, 3 VIP, 99 full list).</summary>
	[ProtoContract]
	public class GS2C_Pay_GetMedal_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public int state;
		[ProtoMember(3)]
		public long viptime;
		[ProtoMember(4)]
		public long adtime;
		[ProtoMember(5)]
		public long serTime;
		[ProtoMember(6)]
		public List<GS2C_Pay_GetMedal_Res.PayCoin> coins = new List<GS2C_Pay_GetMedal_Res.PayCoin>();

		/// <summary>One paid goods.</summary>
		[ProtoContract]
		public class PayCoin
		{
			[ProtoMember(1)]
			public string id = string.Empty;
			[ProtoMember(2)]
			public int num;
			[ProtoMember(3)]
			public long payTime;
		}
	}
}
