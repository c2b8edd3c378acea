/*
 * DebugForm.cs
 * The debug command window (main screen, key 1 in a debug build). Its one command makes the
 * next game-clock step check for new contests at once (GameForm.ProgressTime reads and clears
 * contestConvCheckFlag_).
 */
using bririlin.unity.ui;
using main;

namespace form
{
	public class DebugForm : MyFormBase
	{
		public const int FORMID_DEBUG = 910;

		/// <summary>次の時間経過でコンクールの発生を調べる</summary>
		public static bool contestConvCheckFlag_;

		public DebugForm() : base(FORMID_DEBUG)
		{
		}

		public override string ToString()
		{
			return "DebugForm";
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
			if (canvas_.CheckKeyPulse(Canvas.KEY_OK))
			{
				contestConvCheckFlag_ = true;
				return Pop();
			}
			if (apdat_.IsPushSoftLabel(3))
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
				int[] w = DrawWindow(g, 200, 60, "DEBUG", 6, 4, 7, WNDFLAG_BOX);
				g.SetColor(77, 62, 56);
				g.DrawString(LT("コンクール発生チェック"), w[WNDRET_BOX_LEFT] + 6, w[WNDRET_BOX_TOP] + 6);
				global::surface.GameView.AddTouch(g, 1, w[WNDRET_BOX_LEFT], w[WNDRET_BOX_TOP], w[WNDRET_BOX_RIGHT] - w[WNDRET_BOX_LEFT], w[WNDRET_BOX_BOTTOM] - w[WNDRET_BOX_TOP], 20);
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
