/*
 * RankForm.cs
 * The net ranking ("ハイスコア" of the system menu). On a thread it asks the ranking service
 * (BririlinService.ConnectGameDataRanking) for the shops of this game ranked by their v0 column,
 * the same query as the match form's ranking mode: the top TOPRANK_MAX, and the shops around the
 * player. Left and right switch between the two lists; back closes.
 */
using System;
using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;
using main;

namespace form
{
	public class RankForm : MyFormBase
	{
		public const int FORMID_RANK = 911;

		/// <summary>一覧の件数</summary>
		public const int TOPRANK_MAX = 7;

		private const int THSTATE_RUN = 1;
		private const int THSTATE_SUCCESS = 2;
		private const int THSTATE_FAILURE = 3;

		private const int ROW_HEIGHT = 22;

		/// <summary>0 上位の一覧、1 プレイヤーの前後の一覧</summary>
		private GameDataRecord[][] lists_ = new GameDataRecord[0][];

		private int page_;

		/// <summary>
		/// The loading thread writes this state while Update and Draw read it. It stays 0 until
		/// Init sets THSTATE_RUN.
		/// </summary>
		private volatile int threadState_;

		public RankForm() : base(FORMID_RANK)
		{
		}

		public override string ToString()
		{
			return "RankForm";
		}

		public override bool Init()
		{
			base.Init();
			page_ = 0;
			SetSoftLabel(AppData.softLabels_[3], AppData.softLabels_[0], null, null);
			// The state is set before the thread starts, so Update and Draw show the connect
			// screen from the first frame.
			threadState_ = THSTATE_RUN;
			new JThread(delegate()
			{
				try
				{
					system.BririlinService service = system.BririlinService.GetInstance();
					// The login runs only when needed. An exception from the login or the ranking
					// call ends in the catch with THSTATE_FAILURE.
					if (!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
					// lists_ is replaced before the state turns to success, so a reader that sees
					// success sees the loaded lists. Until then lists_ stays the empty array it
					// was declared with.
					lists_ = service.ConnectGameDataRanking(service.GetFriendId(), "friendid, number, v0, t_user.name, s0",
						"pid=" + Config.PID + ", ban=0, is_alive=1", "v0", JString.ValueOf(TOPRANK_MAX), true, null);
					threadState_ = THSTATE_SUCCESS;
				}
				catch (Exception e)
				{
					Log.Info(e);
					threadState_ = THSTATE_FAILURE;
				}
			}).Start();
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (threadState_ == THSTATE_RUN)
			{
				return true;
			}
			if (threadState_ == THSTATE_FAILURE)
			{
				// A failure shows an error dialog and closes this form in the same update.
				Dialog dialog = new Dialog(Dialog.DIALOG_OK, LT("ｴﾗｰ"));
				dialog.SetText(LT("通信に失敗しました"));
				dialog.Show();
				return Pop();
			}
			if (apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			// With two lists, either key flips page_ between 0 and 1. With one list or none, page_
			// stays 0.
			if (lists_.Length > 1 && (canvas_.CheckKeyPulse(Canvas.KEY_LEFT) || canvas_.CheckKeyPulse(Canvas.KEY_RIGHT)))
			{
				page_ = (page_ + 1) % lists_.Length;
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			if (threadState_ == THSTATE_RUN)
			{
				system.form.ConnectForm.DrawConnect(g);
				return;
			}
			// The 240 by 240 layout is centred in the game view and moved 13 pixels down. The
			// finally block resets the origin even if drawing throws.
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				string title = LT(page_ == 0 ? "ランキング" : "あなたの順位");
				// The height is 40 + 22 * 7 = 194. The page overload adds "1/2" and the arrows
				// when both lists came back.
				int[] w = DrawWindow(g, 220, 40 + ROW_HEIGHT * TOPRANK_MAX, title, 6, 4, 7, WNDFLAG_BOX, page_, lists_.Length);
				// A page_ past the lists draws an empty list, so only the no-record message shows.
				GameDataRecord[] list = page_ < lists_.Length ? lists_[page_] : new GameDataRecord[0];
				int x = w[WNDRET_BOX_LEFT] + 4;
				int right = w[WNDRET_BOX_RIGHT] - 4;
				g.SetColor(77, 62, 56);
				if (list.Length == 0)
				{
					g.DrawString(LT("まだ記録がありません"), x, w[WNDRET_BOX_TOP] + 4);
				}
				for (int i = 0; i < list.Length && i < TOPRANK_MAX; i++)
				{
					GameDataRecord r = list[i];
					int y = w[WNDRET_BOX_TOP] + 4 + i * ROW_HEIGHT;
					string shop = r.GetString("s0");
					string owner = r.GetString("t_user.name");
					g.DrawString(LT("<0>位", r.GetValue("_rank")), x, y);
					g.DrawString(shop == null ? "--" : shop, x + 36, y);
					g.DrawString(owner == null ? "--" : owner, x + 36, y + ROW_HEIGHT / 2);
					g.DrawString(string.Empty + r.GetValue("v0"), right, y, Graphics.RIGHT);
				}
				global::surface.GameView.AddTouch(g, 1, 0, 0, 120, 240, 16);
				global::surface.GameView.AddTouch(g, 1, 120, 0, 120, 240, 18);
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}
	}
}
