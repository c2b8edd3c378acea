using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a redeem code (30031 = invalid or used), with the goods it gives.</summary>
	[ProtoContract]
	public class GS2C_Redeem_Code_Exchange_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public List<GS2C_Redeem_Code_Exchange_Res.ExchangeGoods> exchangeGoods = new List<GS2C_Redeem_Code_Exchange_Res.ExchangeGoods>();

		/// <summary>Goods given by a redeem code.</summary>
		[ProtoContract]
		public class ExchangeGoods
		{
			[ProtoMember(1)]
			public int goodsId;
			[ProtoMember(2)]
			public int goodsNum;
		}
	}
}
