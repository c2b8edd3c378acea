/*
 * FundSettlementForm.cs
 * Shown over the main screen when the billing service reports a fund settlement still to be
 * taken (MyBilling.ExistFundSettlement: paid purchases not yet given). It tells the player and
 * closes on OK; the purchases are given by the billing service's settlement (MyBilling.NetPay*).
 */
using bririlin.unity.ui;
using main;

namespace ext.billing.form
{
	public class FundSettlementForm : global::form.MyFormBase
	{
		public const int FORMID_FUND_SETTLEMENT = 908;

		public FundSettlementForm() : base(FORMID_FUND_SETTLEMENT)
		{
		}

		public override string ToString()
		{
			return "FundSettlementForm";
		}

		public override bool Init()
		{
			base.Init();
			SetSoftLabel(AppData.softLabels_[20], AppData.softLabels_[0], null, null);
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (apdat_.IsPushSoftLabel(20, Canvas.KEY_OK))
			{
				return Pop();
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				int[] w = DrawWindow(g, 214, 100, LT("お知らせ"), 6, 4, 7, WNDFLAG_BOX);
				TextLayout.Draw(g, LT("お支払いの済んだ購入があります。\n購入したアイテムをお届けします。"), w[WNDRET_BOX_LEFT] + 6, w[WNDRET_BOX_TOP] + 6, w[WNDRET_BOX_RIGHT] - w[WNDRET_BOX_LEFT] - 12, w[WNDRET_BOX_BOTTOM] - w[WNDRET_BOX_TOP] - 12, Graphics.GetColorOfRGB(77, 62, 56));
				global::surface.GameView.AddTouch(2);
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}

		public override bool CheckMainWindow()
		{
			return false;
		}
	}
}
