/*
 * ConnectForm.cs
 * What a form draws over itself while it talks to a server (a thread of the form waits for the
 * answer): a small window saying it is connecting, with dots that move every few times it is drawn.
 */
using bririlin.unity.ui;

namespace system.form
{
	public class ConnectForm
	{
		private const int WIDTH = 120;
		private const int HEIGHT = 40;

		/// <summary>描いた回数 (点を動かす)</summary>
		private static int frame_;

		/// <summary>
		/// 通信中の表示を画面の中央に描く
		/// </summary>
		public static void DrawConnect(Graphics g)
		{
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.SetOrigin(0, 0);
			try
			{
				global::surface.GameView view = global::surface.GameView.GetInstance();
				int x = (view.GetGameWidth() - WIDTH) / 2;
				int y = (view.GetGameHeight() - HEIGHT) / 2;
				g.SetColor(0, 0, 0);
				g.FillRect(x, y, WIDTH, HEIGHT);
				g.SetColor(255, 255, 255);
				g.DrawRect(x + 2, y + 2, WIDTH - 5, HEIGHT - 5);
				frame_ = (frame_ + 1) % int.MaxValue;
				int dots = frame_ / 5 % 4;
				g.DrawString(BririlinText.LT("通信中") + new string('.', dots), x + WIDTH / 2, y + HEIGHT / 2, Graphics.HCENTER | Graphics.VCENTER);
			}
			finally
			{
				g.SetOrigin(ox, oy);
			}
		}
	}
}
