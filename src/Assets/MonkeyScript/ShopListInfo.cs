using System;

namespace Assets.MonkeyScript
{
	/// <summary>
	/// One goods of the shop list that the billing SDK reports (all values as the SDK's text), plus
	/// the first-purchase texts shown when a purchase completes.
	/// </summary>
	public class ShopListInfo
	{
		public string type = string.Empty;
		public string goods_register_id = string.Empty;
		public string goods_id = string.Empty;
		public string goods_name = string.Empty;
		public string goods_price = string.Empty;
		public string goods_number = string.Empty;
		public string goods_describe = string.Empty;
		public string goods_icon = string.Empty;
		public string goods_DanWei = string.Empty;
		public string game_firstPayDesc = string.Empty;
		public string game_firstPayReward = string.Empty;
	}
}
