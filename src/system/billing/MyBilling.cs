/*
 * MyBilling.cs
 * Stands in for the game's in-app billing service (the channel SDK's payment and the pay
 * server's settlement), which is not rebuilt here. It always answers unpaid: no item is ever
 * bought, a purchase is refused, and a settlement the pay server announces (Main hands
 * PlayerPayDataValue to NetPay*) finds no paid order of this service to settle, so nothing is
 * granted. There is no unsettled fund settlement either.
 *
 * The products and their numbers are those the game asks for:
 *   0  ad-free pack (GameBanner, gift bag page 2; price 12)
 *   10 VIP membership (gift bag page 1; price 38)
 *   80 value pack "cz_off_case0" (gift bag page 0; price 6)
 *   1-6 premium tickets "ticket_N_case0" (ticket shop, BillingForm 2)
 * Prices are those Main counts towards the spending limit (AppData.FCMisCanBuying).
 */
using bririlin.unity.util;
using system.billing.ui;

namespace system.billing
{
	public class MyBilling : BillingManager
	{
		public const int ITEM_AD_REMOVE = 0;
		public const int ITEM_VIP = 10;
		public const int ITEM_VALUE_PACK = 80;
		/// <summary>チケットの商品の最初と最後の番号</summary>
		public const int ITEM_TICKET_FIRST = 1;
		public const int ITEM_TICKET_LAST = 6;

		private MyBilling()
		{
			items_ = new BillingItem[ITEM_VALUE_PACK + 1];
			items_[ITEM_AD_REMOVE] = new BillingItem("ad_remove", "畅玩礼包", 12, 0);
			items_[ITEM_VIP] = new BillingItem("vip", "黄金会员", 38, 0);
			items_[ITEM_VALUE_PACK] = new BillingItem("cz_off_case0", "超值礼包", 6, 10);
			items_[1] = new BillingItem("ticket_10_case0", "ﾌﾟﾚﾐｱﾁｹｯﾄ 10枚", 6, 10);
			items_[2] = new BillingItem("ticket_30_case0", "ﾌﾟﾚﾐｱﾁｹｯﾄ 30枚", 18, 30);
			items_[3] = new BillingItem("ticket_120_case0", "ﾌﾟﾚﾐｱﾁｹｯﾄ 120枚", 60, 120);
			items_[4] = new BillingItem("ticket_270_case0", "ﾌﾟﾚﾐｱﾁｹｯﾄ 270枚", 108, 270);
			items_[5] = new BillingItem("ticket_680_case0", "ﾌﾟﾚﾐｱﾁｹｯﾄ 680枚", 243, 680);
			items_[6] = new BillingItem("ticket_2100_case0", "ﾌﾟﾚﾐｱﾁｹｯﾄ 2100枚", 648, 2100);
			initialized_ = true;
		}

		/// <summary>
		/// 唯一のインスタンスを返す (最初の呼び出しで作る)
		/// </summary>
		public static new MyBilling GetInstance()
		{
			if (instance_ == null)
			{
				new MyBilling();
			}
			return (MyBilling)instance_;
		}

		/// <summary>
		/// 未処理の資金決済 (払われたが受け取っていない購入) があるかどうか。この課金は何も売らないので無い。
		/// </summary>
		public static bool ExistFundSettlement()
		{
			return false;
		}

		/// <summary>
		/// 購入を課金サービスに頼む: 払われない
		/// </summary>
		public override bool Purchase(BillingItem item)
		{
			Log.Info("billing: " + (item == null ? "?" : item.GetGoodsId()) + " not paid", null);
			return false;
		}

		/// <summary>
		/// この課金で買ったチケットの枚数 (デバッグ表示の「買い物カウント」)
		/// </summary>
		public int GetPurchaseCoin()
		{
			return 0;
		}

		/// <summary>
		/// 決済サーバーが知らせたチケットの購入を受け取る。この課金に払われた注文は無いので何も渡さない。
		/// </summary>
		public void NetPayMedal(string goodsId, int goodsNum)
		{
			NotSettled(goodsId);
		}

		/// <summary>超値礼包の購入を受け取る (払われた注文は無い)</summary>
		public void NetPayCZLB(string goodsId, int goodsNum)
		{
			NotSettled(goodsId);
		}

		/// <summary>広告削除の購入を受け取る (払われた注文は無い)</summary>
		public void NetPayAD()
		{
			NotSettled(GetItem(ITEM_AD_REMOVE).GetGoodsId());
		}

		/// <summary>VIP の購入を受け取る (払われた注文は無い)</summary>
		public void NetPayVIP()
		{
			NotSettled(GetItem(ITEM_VIP).GetGoodsId());
		}

		/// <summary>購入の一覧を受け取り直す (払われた注文は無い)</summary>
		public void NetFlashPayMedal()
		{
			NotSettled("all");
		}

		private void NotSettled(string goodsId)
		{
			Log.Info("billing: no paid order for " + goodsId + ", nothing granted", null);
		}
	}
}
