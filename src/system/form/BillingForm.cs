/*
 * BillingForm.cs
 * The purchase screens: 2 the premium-ticket shop (the ticket products of MyBilling, one to
 * choose), 3 one product (item_, set by the caller: the gift bags and the ad-free banner),
 * 5 the shop's purchase information (every product with its price and whether it was bought).
 * A purchase is checked against the spending limit (AppData.FCMisCanBuying) and asked of the
 * billing service, which answers whether it was paid; an unpaid purchase is reported.
 */
using System;
using bririlin.unity.ui;
using main;
using system.billing;
using system.billing.ui;

namespace system.form
{
	/// <summary>
	/// Shows one of three product lists from the MyBilling instance and, on the buying screens,
	/// lets the player move a highlighted row and buy that product. Init builds list_ once from
	/// type_: ticket products 1 to 6, every defined product, or the single item_ the caller set
	/// before Init. Update moves select_ with wrap-around and hands the chosen product to Buy. Draw
	/// paints the rows and registers touch areas, whose values come back through GetTouchValue and
	/// SetTouchValue. Buy checks the spending limit first, then asks the billing manager, and shows
	/// a dialog only when the purchase was not paid.
	/// </summary>
	public class BillingForm : global::form.MyFormBase
	{
		public const int FORMID_BILLING = 902;

		public const int TYPE_TICKET_SHOP = 2;
		public const int TYPE_ITEM = 3;
		public const int TYPE_SHOP_INFO = 5;

		private const int ROW_HEIGHT = 20;

		/// <summary>
		/// Screen kind. Only TYPE_TICKET_SHOP and TYPE_SHOP_INFO are tested, so any other value,
		/// TYPE_ITEM included, lists item_ alone.
		/// </summary>
		public int type_;

		/// <summary>TYPE_ITEM で買う商品</summary>
		public BillingItem item_;

		/// <summary>一覧の商品</summary>
		private BillingItem[] list_ = new BillingItem[0];

		/// <summary>
		/// Index into list_ of the highlighted row. Init resets it to 0, and Update's modulo keeps
		/// it inside the list.
		/// </summary>
		private int select_;

		public BillingForm(int type) : base(FORMID_BILLING)
		{
			type_ = type;
		}

		public override string ToString()
		{
			return "BillingForm:" + type_;
		}

		public override bool Init()
		{
			base.Init();
			MyBilling billing = MyBilling.GetInstance();
			System.Collections.Generic.List<BillingItem> list = new System.Collections.Generic.List<BillingItem>();
			if (type_ == TYPE_TICKET_SHOP)
			{
				// The ticket range is inclusive, so numbers 1 to 6 give six rows in the products'
				// own order.
				for (int i = MyBilling.ITEM_TICKET_FIRST; i <= MyBilling.ITEM_TICKET_LAST; i++)
				{
					list.Add(billing.GetItem(i));
				}
			}
			else if (type_ == TYPE_SHOP_INFO)
			{
				// Unused product numbers hold null and are skipped, so the info screen lists only
				// defined products.
				for (int i = 0; i < billing.GetItemNum(); i++)
				{
					if (billing.GetItem(i) != null)
					{
						list.Add(billing.GetItem(i));
					}
				}
			}
			else if (item_ != null)
			{
				// For TYPE_ITEM, item_ must be set before Init; otherwise the list stays empty and
				// Update only waits for the back key.
				list.Add(item_);
			}
			list_ = list.ToArray();
			select_ = 0;
			SetSoftLabel(AppData.softLabels_[3], AppData.softLabels_[0], null, null);
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			// With no rows the modulo steps below would divide by zero, so they are skipped.
			if (list_.Length == 0)
			{
				return true;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
			{
				// Adding the length before the modulo keeps the index non-negative: with 3 rows,
				// going up from 0 gives (0 - 1 + 3) % 3 = 2, the last row.
				select_ = (select_ - 1 + list_.Length) % list_.Length;
			}
			else if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
			{
				select_ = (select_ + 1) % list_.Length;
			}
			else if (canvas_.CheckKeyPulse(Canvas.KEY_OK) && type_ != TYPE_SHOP_INFO)
			{
				Buy(list_[select_]);
			}
			return true;
		}

		/// <summary>
		/// 商品を買う
		/// </summary>
		private void Buy(BillingItem item)
		{
			// A price the spending limit refuses returns here without this form's dialog.
			if (!AppData.FCMisCanBuying(item.GetPrice()))
			{
				return;
			}
			if (MyBilling.GetInstance().Purchase(item))
			{
				return;
			}
			Dialog dialog = new Dialog(Dialog.DIALOG_OK, LT("確認"));
			dialog.SetText(LT("購入できませんでした。"));
			dialog.Show();
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			// Centres a 240 by 240 area in the game view, 13 pixels lower; the finally restores
			// origin 0,0 even if drawing throws.
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				string title = type_ == TYPE_TICKET_SHOP ? "ﾁｹｯﾄｼｮｯﾌﾟ" : type_ == TYPE_SHOP_INFO ? "購入ショップ情報" : "購入";
				// The height grows 20 per row, with room for at least one row: six tickets give 40
				// + 20 * 6 = 160.
				int[] w = DrawWindow(g, 214, 40 + ROW_HEIGHT * Math.Max(list_.Length, 1), LT(title), 6, 4, 7, WNDFLAG_BOX);
				int x = w[WNDRET_BOX_LEFT];
				int width = w[WNDRET_BOX_RIGHT] - x;
				for (int i = 0; i < list_.Length; i++)
				{
					BillingItem item = list_[i];
					int y = w[WNDRET_BOX_TOP] + 4 + i * ROW_HEIGHT;
					if (i == select_ && type_ != TYPE_SHOP_INFO)
					{
						g.SetColor(255, 204, 153);
						g.FillRect(x + 2, y, width - 4, ROW_HEIGHT - 2);
					}
					g.SetColor(77, 62, 56);
					g.DrawString(LT(item.GetName()), x + 6, y + 2);
					string right = item.GetPrice() + LT("元");
					if (type_ == TYPE_SHOP_INFO)
					{
						right += " " + LT(item.GetState() == BillingItem.STATE_PAID ? "購入済み" : "未購入");
					}
					g.DrawString(right, x + width - 6, y + 2, Graphics.RIGHT);
					if (type_ != TYPE_SHOP_INFO)
					{
						// The low bits of the touch value carry the row index under TOUCH_SELECT:
						// row 2 gives 0x100002.
						global::surface.GameView.AddTouch(g, 1, x, y, width, ROW_HEIGHT, TOUCH_SELECT | i);
					}
				}
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}

		/// <summary>タッチの値の種類: 選んでいる商品</summary>
		private const int TOUCH_SELECT = 0x100000;

		public override int GetTouchValue(int type, int index)
		{
			// Clearing the low 16 bits leaves only the kind, so every row's value matches here.
			if ((type & ~0xFFFF) == TOUCH_SELECT)
			{
				return select_;
			}
			return base.GetTouchValue(type, index);
		}

		public override void SetTouchValue(int type, int value)
		{
			if ((type & ~0xFFFF) == TOUCH_SELECT)
			{
				select_ = value;
				return;
			}
			base.SetTouchValue(type, value);
		}

		public override bool CheckMainWindow()
		{
			return false;
		}
	}
}
