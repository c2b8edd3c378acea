/*
 * protobuf-net reply carrying an error code, a total buy count and a list of per-goods buy counts;
 * the nested PayGoods is its own message, repeated under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: the player's purchase counts.</summary>
	[ProtoContract]
	public class GS2C_Get_Player_Pay_Info_Res
	{
		[ProtoMember(1)]
		public int errorcode;
		[ProtoMember(2)]
		public int totalBuyTimes;
		[ProtoMember(3)]
		public List<GS2C_Get_Player_Pay_Info_Res.PayGoods> payGoods = new List<GS2C_Get_Player_Pay_Info_Res.PayGoods>();

		/// <summary>Buy count of one goods.</summary>
		[ProtoContract]
		public class PayGoods
		{
			[ProtoMember(1)]
			public string goodRegId = string.Empty;
			[ProtoMember(2)]
			public int buyTimes;
		}
	}
}
