/*
 * TitleForm.cs
 * The title screen, opened by the boot form (and by "ﾀｲﾄﾙへ" of the system menu, which loads
 * resTitle_ first). It offers a new game (AppData.NewSaveData + InitializeData) and, when the
 * system save says a game was saved (sys_.ints[5] == 1) or the login has downloaded the player's
 * cloud save (a reinstalled game), to continue it (AppData.LoadGame); the system save's shop is
 * shown by its name (sys_.strs[2]), money (sys_.strs[3]) and date (sys_.ints[11]:
 * year * 10000 + month * 100 + week). Then the main screen (frmGame_) takes over.
 * Both ways first set up what the game data is read into (GameForm.CreateAllGameData), and a game
 * without the server time yet (a new one) fetches it before the shop runs.
 * Loading marks each stage with SetErrorId; when a load fails, the title stays and shows the
 * stage it failed at.
 */
using System;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;

namespace form
{
	public class TitleForm : MyFormBase
	{
		public const int FORMID_TITLE = 1;

		/// <summary>タイトル画面のリソース (レコード 11)</summary>
		public static ResourceManager resTitle_;

		/// <summary>ロードが最後に通った段階</summary>
		private static int errorId_;

		/// <summary>失敗したロードの段階 (0 = 失敗していない)</summary>
		private int loadError_;

		private const int MENU_NEW = 0;
		private const int MENU_CONTINUE = 1;

		private const int ROW_Y = 150;
		private const int ROW_HEIGHT = 30;
		private const int ROW_WIDTH = 160;

		/// <summary>タッチの値の種類: 選んでいる行 (GameView が SetTouchValue で設定する)</summary>
		private const int TOUCH_SELECT = 0x100000;

		private int select_;

		private int frame_;

		public TitleForm() : base(FORMID_TITLE)
		{
		}

		public override string ToString()
		{
			return "TitleForm";
		}

		/// <summary>
		/// ロードの段階を記録する (失敗したときに表示する)
		/// </summary>
		public static void SetErrorId(int id)
		{
			errorId_ = id;
		}

		public override bool Init()
		{
			base.Init();
			if (resTitle_ == null)
			{
				resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
				resTitle_.Load(RecordStore.ReadRecord(1, 11), 3);
			}
			select_ = ExistSave() ? MENU_CONTINUE : MENU_NEW;
			frame_ = 0;
			GameForm.titleNow_ = true;
			SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[2], null, null);
			return true;
		}

		/// <summary>セーブデータがあるかどうか (ログインがクラウドのセーブを取得したときも)</summary>
		private bool ExistSave()
		{
			return ExistSystemSave() || Singleton<Globals>.Instance.MOssManager.isDownLoadDataPrepared;
		}

		/// <summary>システムセーブがセーブした店を記録しているかどうか</summary>
		private bool ExistSystemSave()
		{
			return apdat_.sys_ != null && apdat_.sys_.ints[5] == 1;
		}

		private int GetMenuNum()
		{
			return ExistSave() ? 2 : 1;
		}

		public override bool Update()
		{
			base.Update();
			frame_ = (frame_ + 1) % int.MaxValue;
			int num = GetMenuNum();
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
			{
				select_ = (select_ - 1 + num) % num;
			}
			else if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
			{
				select_ = (select_ + 1) % num;
			}
			else if (canvas_.CheckKeyPulse(Canvas.KEY_OK))
			{
				if (select_ == MENU_CONTINUE)
				{
					return ContinueGame();
				}
				return NewGame();
			}
			else if (apdat_.IsPushSoftLabel(2))
			{
				Dialog dialog = new Dialog(Dialog.DIALOG_YES_NO, LT("確認"));
				dialog.SetText(LT("ゲームを終了します"));
				if (dialog.Show() == Dialog.BUTTON_YES)
				{
					formMan_.RemoveAllForms();
					app_.Terminate();
				}
			}
			return true;
		}

		/// <summary>
		/// はじめから
		/// </summary>
		private bool NewGame()
		{
			if (ExistSave())
			{
				Dialog dialog = new Dialog(Dialog.DIALOG_YES_NO, LT("確認"));
				dialog.SetText(LT("はじめから遊ぶと<br>セーブデータは上書きされます。<br>よろしいですか？"));
				if (dialog.Show() != Dialog.BUTTON_YES)
				{
					return true;
				}
			}
			apdat_.NewSaveData();
			apdat_.InitializeData();
			// InitializeData は入れ物 (棚、素材、レシピ、人物) を空にするので作り直す
			GameForm.CreateAllGameData();
			return StartGame();
		}

		/// <summary>
		/// つづきから
		/// </summary>
		private bool ContinueGame()
		{
			loadError_ = 0;
			errorId_ = 0;
			try
			{
				// ロードは作られた入れ物 (棚、素材、レシピ) に読み込む
				GameForm.CreateAllGameData();
				apdat_.LoadGame(0);
			}
			catch (Exception e)
			{
				Log.Info(e);
				loadError_ = (errorId_ == 0) ? -1 : errorId_;
			}
			if (CYReceiver.RealTimeError)
			{
				// 読めないセーブは Main が知らせて終了する
				return true;
			}
			if (loadError_ != 0)
			{
				Dialog dialog = new Dialog(Dialog.DIALOG_OK, LT("ｴﾗｰ"));
				dialog.SetText(LT("ロードに失敗しました。") + "(" + loadError_ + ")");
				dialog.Show();
				return true;
			}
			return StartGame();
		}

		private bool StartGame()
		{
			if (resTitle_ != null)
			{
				resTitle_.Dispose();
			}
			resTitle_ = null;
			formMan_.ChangeCurrentForm(apdat_.frmGame_);
			// 新しいゲームはサーバー時刻をまだ持たない (ロードは読み込みで取得する)
			if (!apdat_.CheckGetServerTimeIs())
			{
				return formMan_.Push(new SubForm(SubForm.TYPE_GET_SERVER_TIME));
			}
			return true;
		}

		public override bool OnTouchEvent(TouchEvent e)
		{
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetOrigin(0, 0);
			g.SetColor(255, 240, 220);
			g.FillRect(0, 0, w, h);
			if (resTitle_ != null)
			{
				resTitle_.DrawSeb(g, 0, 0, 0);
			}
			int x = (w - ROW_WIDTH) / 2;
			for (int i = 0; i < GetMenuNum(); i++)
			{
				int y = ROW_Y + i * ROW_HEIGHT;
				g.SetColor(i == select_ ? Graphics.GetColorOfRGB(255, 204, 153) : Graphics.GetColorOfRGB(255, 255, 255));
				g.FillRect(x, y, ROW_WIDTH, ROW_HEIGHT - 6);
				g.SetColor(77, 62, 56);
				g.DrawString(LT(i == MENU_NEW ? "はじめから" : "つづきから"), w / 2, y + (ROW_HEIGHT - 6) / 2, Graphics.HCENTER | Graphics.VCENTER);
				// 一度目のタッチで選び、選んだ行をもう一度タッチすると決定 (OK)
				global::surface.GameView.AddTouch(g, 1, x, y, ROW_WIDTH, ROW_HEIGHT - 6, TOUCH_SELECT | i);
			}
			if (ExistSystemSave())
			{
				int y = ROW_Y + 2 * ROW_HEIGHT + 4;
				int date = apdat_.sys_.ints[11];
				int month = date / 100 % 100;
				g.SetColor(77, 62, 56);
				g.DrawString(apdat_.sys_.strs[2], w / 2, y, Graphics.HCENTER);
				// 年は AppData.GetYearCount と同じく数える(1 月から 3 月は前の年)。月と週は 1 から
				g.DrawString(LT("<0>年目 <1>月 <2>週", (date / 10000 + (month < 3 ? 0 : 1)) + "\t" + (month + 1) + "\t" + (date % 100 + 1)), w / 2, y + 16, Graphics.HCENTER);
				g.DrawString(LT("所持金 <0>G", apdat_.sys_.strs[3]), w / 2, y + 32, Graphics.HCENTER);
			}
			if (loadError_ != 0)
			{
				g.SetColor(255, 0, 0);
				g.DrawString(LT("ロードエラー <0>", loadError_), w / 2, h - 40, Graphics.HCENTER);
			}
		}

		public override int GetTouchValue(int type, int index)
		{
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
	}
}
