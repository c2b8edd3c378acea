/*
 * BillingManager.cs
 * The framework's side of in-app billing: the one manager (the game's MyBilling derives from it),
 * its product list and whether the billing service has answered its start-up. A purchase is
 * asked for with Purchase; the service's answer comes back as the item's state.
 */
namespace system.billing.ui
{
	public abstract class BillingManager
	{
		/// <summary>唯一のインスタンス</summary>
		protected static BillingManager instance_;

		/// <summary>商品 (番号はゲームが決める。使わない番号は null)</summary>
		protected BillingItem[] items_ = new BillingItem[0];

		/// <summary>課金サービスの初期化が済んだかどうか</summary>
		protected bool initialized_;

		protected BillingManager()
		{
			instance_ = this;
		}

		/// <summary>
		/// 唯一のインスタンスを返す (まだ無ければ null)
		/// </summary>
		public static BillingManager GetInstance()
		{
			return instance_;
		}

		/// <summary>
		/// 課金サービスの初期化が済んだかどうか
		/// </summary>
		public bool IsInitialized()
		{
			return initialized_;
		}

		/// <summary>
		/// 番号の商品を返す (無い番号は null)
		/// </summary>
		public BillingItem GetItem(int index)
		{
			if (index < 0 || index >= items_.Length)
			{
				return null;
			}
			return items_[index];
		}

		public int GetItemNum()
		{
			return items_.Length;
		}

		/// <summary>
		/// 商品の購入を課金サービスに頼む。支払われたかどうかを返す。
		/// </summary>
		public abstract bool Purchase(BillingItem item);
	}
}
