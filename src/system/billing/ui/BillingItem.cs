/*
 * BillingItem.cs
 * One product of the billing service: its goods id (as the pay server names it), what it gives
 * and its price. The state is what the billing service answers for it: STATE_UNPAID until the
 * service reports it bought. The billing service is not rebuilt here (see MyBilling), so the
 * state stays STATE_UNPAID.
 */
namespace system.billing.ui
{
	public class BillingItem
	{
		/// <summary>状態: 未購入</summary>
		public const int STATE_UNPAID = 0;
		/// <summary>状態: 購入済み</summary>
		public const int STATE_PAID = 1;

		/// <summary>商品ID (決済サーバーの goodsID)</summary>
		private string goodsId_;

		/// <summary>商品名</summary>
		private string name_;

		/// <summary>価格 (元)</summary>
		private int price_;

		/// <summary>手に入るチケットの枚数 (チケット以外は 0)</summary>
		private int ticket_;

		private int state_ = STATE_UNPAID;

		public BillingItem(string goodsId, string name, int price, int ticket)
		{
			goodsId_ = goodsId;
			name_ = name;
			price_ = price;
			ticket_ = ticket;
		}

		public string GetGoodsId()
		{
			return goodsId_;
		}

		public string GetName()
		{
			return name_;
		}

		public int GetPrice()
		{
			return price_;
		}

		public int GetTicket()
		{
			return ticket_;
		}

		/// <summary>
		/// 購入状態 (STATE_*) を返す
		/// </summary>
		public int GetState()
		{
			return state_;
		}
	}
}
