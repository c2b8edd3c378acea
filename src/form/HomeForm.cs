/*
 * HomeForm.cs
 * The owner's home, reached from the mobile-sale (行商) menu in place of the shop screen
 * (ChangeCurrentForm(frmHome_)). It shows the owner's mobile-sale standing: the sale level and
 * experience, the money, and whether a sale is under way; going back returns to the shop
 * (frmGame_).
 */
using bririlin.unity.ui;
using main;

namespace form
{
	public class HomeForm : MyFormBase
	{
		public const int FORMID_HOME = 5;

		public HomeForm() : base(FORMID_HOME)
		{
		}

		public override string ToString()
		{
			return "HomeForm";
		}

		public override bool Init()
		{
			base.Init();
			SetSoftLabel(AppData.softLabels_[3], AppData.softLabels_[0], null, null);
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (apdat_.IsPushSoftLabel(3, Canvas.KEY_OK))
			{
				return formMan_.ChangeCurrentForm(apdat_.frmGame_);
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				int[] w = DrawWindow(g, 214, 140, LT("自宅"), 6, 4, 7, WNDFLAG_BOX);
				int x = w[WNDRET_BOX_LEFT] + 6;
				int y = w[WNDRET_BOX_TOP] + 6;
				g.SetColor(77, 62, 56);
				g.DrawString(LT("行商レベル <0>", apdat_.secureMoveLevel_.Get()), x, y);
				g.DrawString(LT("行商経験値 <0>", apdat_.secureMoveExp_.Get()), x, y + 20);
				g.DrawString(LT("所持金 <0>G", apdat_.secureMoney_.Get()), x, y + 40);
				g.DrawString(LT(GameForm.allMoveSellOccurenece_.Size() > 0 ? "行商に出かけています" : "行商には出ていません"), x, y + 60);
				global::surface.GameView.AddTouch(2);
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}
	}
}
