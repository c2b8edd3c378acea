/*
 * MyFormBase.cs
 * The base of the game's forms (GameForm, SubForm, MakingForm, MatchForm, TapjoyForm): the
 * framework objects every form works with (application data, canvas, form manager, game view),
 * the text helpers (LT translates, LF gives the layout correction of other languages), the soft
 * key labels, the window frame (DrawWindow and the WND* indexes of the rectangle it returns)
 * and, as a TouchValueAccessor, the values the touch components read and write (FormBase keeps them;
 * the settings' values are the save's).
 */
namespace form
{
	using bririlin.unity.form;
	using bririlin.unity.surface;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using main;

	/// <summary>
	/// Each form holds its own window_, which every DrawWindow call overwrites and returns. A
	/// caller that keeps the rectangle from one call still sees it change on the next call by this
	/// form. apdat_ is static, so all forms share it.
	/// </summary>
	public class MyFormBase : FormBase, TouchValueAccessor
	{
		#region DrawWindow の引数と戻り値
		/// <summary>flag: 左の矢印を描く</summary>
		public const int WNDFLAG_LEFT_ARW = 1;
		/// <summary>flag: 右の矢印を描く</summary>
		public const int WNDFLAG_RIGHT_ARW = 2;
		/// <summary>flag: テキストの枠を描く</summary>
		public const int WNDFLAG_BOX = 4;

		/// <summary>戻り値: ウィンドウの上、右、下、左</summary>
		public const int WNDRET_TOP = 0;
		public const int WNDRET_RIGHT = 1;
		public const int WNDRET_BOTTOM = 2;
		public const int WNDRET_LEFT = 3;
		/// <summary>戻り値: テキストの枠の上、右、下、左</summary>
		public const int WNDRET_BOX_TOP = 4;
		public const int WNDRET_BOX_RIGHT = 5;
		public const int WNDRET_BOX_BOTTOM = 6;
		public const int WNDRET_BOX_LEFT = 7;
		#endregion

		/// <summary>アプリケーションのデータ</summary>
		public static AppData apdat_;

		public IApplication app_;

		public Canvas canvas_;

		public FormManager formMan_;

		public global::surface.GameView view_;

		/// <summary>このフォームが出しているダイアログ</summary>
		public SubForm dialog_;

		/// <summary>DrawWindow の戻り値</summary>
		private int[] window_ = new int[8];

		/// <summary>
		/// The application, canvas, form manager and game view singletons are fetched when the form
		/// is built. apdat_ is only set in Init.
		/// </summary>
		public MyFormBase(int id) : base(id)
		{
			app_ = IApplication.GetCurrentApp();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			view_ = global::surface.GameView.GetInstance();
		}

		public override bool Init()
		{
			// apdat_ is static and is reassigned by each MyFormBase Init. The touch value and
			// window methods below dereference it, so they need some form's Init to have run
			// first.
			apdat_ = AppData.GetInstance();
			return base.Init();
		}

		#region 設定のタッチの値
		/// <summary>設定画面 (SubForm 種類 5) の値の種類: 画面 (save_.ints[90])、BGM (sys_.ints[2])、効果音 (sys_.ints[3])</summary>
		private const int TOUCH_CONFIG_SCREEN = 0x60000;
		private const int TOUCH_CONFIG_BGM = 0x80000;
		private const int TOUCH_CONFIG_SE = 0x90000;

		/// <summary>設定の値はフォームではなくセーブが持つ</summary>
		public override int GetTouchValue(int type, int index)
		{
			// Clearing the low 16 bits leaves the kind of value, so 0x80003 and 0x80000 both read
			// the BGM setting. Any other kind falls through to FormBase with its index.
			switch (type & ~0xFFFF)
			{
				case TOUCH_CONFIG_SCREEN:
					return apdat_.save_.ints[90];
				case TOUCH_CONFIG_BGM:
					return apdat_.sys_.ints[2];
				case TOUCH_CONFIG_SE:
					return apdat_.sys_.ints[3];
			}
			return base.GetTouchValue(type, index);
		}

		/// <summary>設定の値をタッチで変える (キーで変えたときと同じく音量も変える)</summary>
		public override void SetTouchValue(int type, int value)
		{
			SoundPlayer player = SoundPlayer.GetInstance();
			switch (type & ~0xFFFF)
			{
				case TOUCH_CONFIG_SCREEN:
					apdat_.save_.ints[90] = value;
					return;
				case TOUCH_CONFIG_BGM:
					apdat_.sys_.ints[2] = value;
					// The volume is the stored setting times 51, so a value of 2 sets 102. A value
					// of 0 also mutes channel 0.
					player.SetVolume(0, value * 51);
					player.SetMute(0, value == 0);
					return;
				case TOUCH_CONFIG_SE:
					apdat_.sys_.ints[3] = value;
					player.SetVolume(1, value * 51);
					player.SetMute(1, value == 0);
					// Sound 11 plays after the new effect volume and mute state are set.
					player.Play(apdat_.resSound_.sound[11]);
					return;
			}
			base.SetTouchValue(type, value);
		}
		#endregion

		/// <summary>メッセージのダイアログを出す</summary>
		public bool Push(string text)
		{
			return Push(SubForm.MakeDialog(text));
		}

		#region テキスト
		/// <summary>日本語かどうか</summary>
		public static bool Jp()
		{
			return Language.Japanese();
		}

		/// <summary>英語かどうか</summary>
		public static bool En()
		{
			return Language.Get() == Language.ENGLISH;
		}

		/// <summary>テキストを翻訳する</summary>
		public static string LT(string text)
		{
			return BririlinText.LT(text);
		}

		/// <summary>
		/// テキストを翻訳し、&lt;0&gt; にパラメータを埋め込む(タブ区切りで &lt;1&gt; 以降も)。
		/// テキストが空ならパラメータそのもの
		/// </summary>
		public static string LT(string text, object param)
		{
			// A null param is passed on as the text "null", not as an empty string.
			return BririlinText.LT(text, (param == null) ? "null" : param.ToString());
		}

		/// <summary>日本語以外で使う位置・大きさの補正</summary>
		public TextFormat LF(string format)
		{
			return TextFormat.Create(format);
		}
		#endregion

		#region ソフトキー
		/// <summary>処理中のフォーム(なければ最前面のフォーム)の左右のソフトキーのラベルを設定する</summary>
		public static void SetSoftLabel(string left, string right)
		{
			FormManager fm = FormManager.GetInstance();
			// The processing form is preferred, and the top form is the fallback when there is
			// none.
			FormBase form = fm.GetProcessingForm();
			if (form == null)
			{
				form = fm.GetTopForm();
			}
			if (form == null)
			{
				// With no form at all, the labels go straight to the canvas, with null for the
				// third and fourth labels.
				Canvas.GetInstance().SetSoftLabel(left, right, null, null);
				return;
			}
			// Only the left and right labels change; the form's current labels 2 and 3 are passed
			// back as they are.
			form.SetSoftLabel(left, right, form.GetSoftLabel(2), form.GetSoftLabel(3));
		}
		#endregion

		#region ウィンドウ
		/// <summary>主ウィンドウ(画面全体のフォーム)かどうか</summary>
		public virtual bool CheckMainWindow()
		{
			return true;
		}

		/// <summary>矢印をウィンドウの両端に置いてウィンドウを描く</summary>
		internal virtual int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag)
		{
			// A barArwSpace of width / 2 puts the arrows at the window's sides: for width 220 they
			// sit near x 10 and x 230.
			return DrawWindow(g, width, height, title, sideSpace, topSpace, bottomSpace, width / 2, flag);
		}

		/// <summary>
		/// 画面の中央にウィンドウを描き、ウィンドウとテキストの枠の位置(WNDRET_*)を返す。
		/// barArwSpace は中央から矢印までの距離、flag は WNDFLAG_*
		/// </summary>
		internal virtual int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int barArwSpace, int flag)
		{
			apdat_.DrawWindow(g, width, height, 0, title);
			// The arrows are drawn only while apdat_ reports this form as the top form.
			if (apdat_.IsTopForm(this))
			{
				// loopCounter_ % 20 / 5 steps through 0, 1, 2 and 3, changing every five loops.
				// This moves each arrow outward by up to 3 pixels before it snaps back.
				int step = formMan_.loopCounter_ % 20 / 5;
				if (BitUtil.Check(flag, WNDFLAG_LEFT_ARW))
				{
					AppData.resCom_.seb[4].DrawFrame(g, 120 - barArwSpace - 6 - step, 7 + (240 - height) / 2, AppData.resCom_.img, 3, -1);
				}
				if (BitUtil.Check(flag, WNDFLAG_RIGHT_ARW))
				{
					AppData.resCom_.seb[4].DrawFrame(g, 120 + barArwSpace + 3 + step, 7 + (240 - height) / 2, AppData.resCom_.img, 1, -1);
				}
			}
			// Coordinates are in a 240 by 240 area centred on 120, and the top skips the first 16
			// pixels of the height. For example, width 220 and height 194 give top 39, left 10,
			// right 230 and bottom 217. Spaces 6, 4 and 7 then make the box 16, 43, 224, 210.
			window_[WNDRET_TOP] = 120 - height / 2 + 16;
			window_[WNDRET_LEFT] = 120 - width / 2;
			window_[WNDRET_RIGHT] = window_[WNDRET_LEFT] + width;
			window_[WNDRET_BOTTOM] = window_[WNDRET_TOP] + height - 16;
			window_[WNDRET_BOX_LEFT] = window_[WNDRET_LEFT] + sideSpace;
			window_[WNDRET_BOX_RIGHT] = window_[WNDRET_RIGHT] - sideSpace;
			window_[WNDRET_BOX_TOP] = window_[WNDRET_TOP] + topSpace;
			window_[WNDRET_BOX_BOTTOM] = window_[WNDRET_BOTTOM] - bottomSpace;
			if (BitUtil.Check(flag, WNDFLAG_BOX))
			{
				apdat_.DrawBox(g, window_[WNDRET_BOX_LEFT], window_[WNDRET_BOX_TOP], window_[WNDRET_BOX_RIGHT], window_[WNDRET_BOX_BOTTOM]);
			}
			// The same array comes back on every call, so its values change on this form's next
			// DrawWindow.
			return window_;
		}

		/// <summary>ページ付きのウィンドウを描く。複数ページならタイトルにページを添え、両端に矢印を描く</summary>
		internal virtual int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag, int page, int pageMax)
		{
			if (pageMax > 1)
			{
				// page counts from zero, so page 0 of 3 shows "title 1/3". More than one page
				// forces both arrows on, whatever flag held.
				title = title + " " + (page + 1) + "/" + pageMax;
				flag |= WNDFLAG_LEFT_ARW | WNDFLAG_RIGHT_ARW;
			}
			return DrawWindow(g, width, height, title, sideSpace, topSpace, bottomSpace, width / 2, flag);
		}
		#endregion
	}
}
