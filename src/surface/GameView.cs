/*
 * GameView.cs
 * The surface that shows the game: the forms draw on it and register their touch areas on it while
 * they draw (AddTouch). An area belongs to the form that drew it and takes touches while that form
 * is the top one; the form gets them through OnTouchEvent. When the form lets a tap go on
 * (OnTouchEvent returns true), the view does what the area's values ask, on the form's touch
 * values and on the Canvas's keys:
 *   value 0                  the OK key (component 4 is a bare key area: no value, no key)
 *   value below 0x10000      the key with that code (Canvas key bit 1 << code)
 *   0x10000 | code           the key with that code (as an extended value)
 *   other types (type | n)   the form's touch value of that type becomes n (SetTouchValue); a
 *                            tap on the one already chosen (GetTouchValue) is the OK key, unless
 *                            the area sets further values along with its own
 * A slider (TouchOption.Drag with a range) or a scroll bar (TouchOption.Create with values) sets
 * its value from the tapped position instead.
 * The view is the game's 240 x 400 screen at 100 %, with no soft keys at its sides.
 */
namespace surface {
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;

public class GameView : SurfaceBase {
	private const int GAME_WIDTH = 240;
	private const int GAME_HEIGHT = 400;

	/// <summary>拡大率(%)</summary>
	private const int SCALE_RATIO = 100;

	/// <summary>値の種類: キー(下位 16 ビットがキーコード)</summary>
	private const int TYPE_KEY = 0x10000;

	/// <summary>値の無いときに何もしない、キーだけの部品</summary>
	private const int KEY_COMPONENT = 4;

	/// <summary>Android のメニュー(ゲームが選んでいるものと、その前のもの、変わったかどうか)</summary>
	public static int nowAndroidMenu = -1;
	public static int beforeAndroidMenu = -1;
	public static bool changeAndroidMenu;

	private static GameView instance_;

	public static GameView GetInstance() {
		if (instance_ == null) {
			instance_ = new GameView();
			// パッドはゲーム画面の下に付く
			GamePad.GetInstance();
		}
		return instance_;
	}

	private GameView() {
		x_ = 0;
		y_ = 0;
		width_ = GAME_WIDTH;
		height_ = GAME_HEIGHT;
	}

	public override bool IsGameSurface() {
		return true;
	}

	public int GetGameWidth() {
		return width_ - GetSideSoftWidth() * 2;
	}

	public int GetGameHeight() {
		return height_;
	}

	/// <summary>画面の拡大率(%)</summary>
	public int GetScaleRatio() {
		return SCALE_RATIO;
	}

	/// <summary>左右に置くソフトキーの幅</summary>
	public int GetSideSoftWidth() {
		return 0;
	}

	#region 部品の登録
	/// <summary>画面全体の部品</summary>
	public static void AddTouch(int id) {
		AddTouch(id, 0, null);
	}

	public static void AddTouch(int id, TouchOption option) {
		AddTouch(id, 0, option);
	}

	public static void AddTouch(int id, int value, TouchOption option) {
		GameView view = GetInstance();
		view.Register(id, 0, 0, view.width_, view.height_, value, option);
	}

	public static void AddTouch(Graphics g, int id, int x, int y, int width, int height) {
		AddTouch(g, id, x, y, width, height, 0, null);
	}

	public static void AddTouch(Graphics g, int id, int x, int y, int width, int height, int value) {
		AddTouch(g, id, x, y, width, height, value, null);
	}

	/// <summary>(x, y, width, height) は g の原点からの位置</summary>
	public static void AddTouch(Graphics g, int id, int x, int y, int width, int height, int value, TouchOption option) {
		TouchComponent c = GetInstance().Register(id, g.GetOriginX() + x, g.GetOriginY() + y, width, height, value, option);
		c.originX_ = g.GetOriginX();
		c.originY_ = g.GetOriginY();
	}

	/// <summary>部品を登録する。部品は描いているフォームのものになる</summary>
	private TouchComponent Register(int id, int x, int y, int width, int height, int value, TouchOption option) {
		TouchComponent c = AddTouchComponent(id, x, y, width, height, value, option);
		FormManagerBase fm = GetFormManager();
		c.owner_ = fm == null ? null : fm.GetProcessingForm();
		return c;
	}

	/// <summary>スプライトの frame を (x, y) に描き、その範囲を部品にする</summary>
	public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int frame, int value) {
		AddScaledTouch(1.0, g, id, x, y, seb, frame, value, null);
	}

	/// <summary>スプライトの frame を (x, y) に scale 倍で描き、その範囲を部品にする</summary>
	public static void AddScaledTouch(double scale, Graphics g, int id, int x, int y, Seb seb, int frame, int value, TouchOption option) {
		Image[] img = seb.GetManager().img;
		foreach (int[] part in seb.GetSprites(frame)) {
			if (part[1] < 0) {
				continue;
			}
			g.DrawScaledImage(img[part[1]], (float)(x + part[6] * scale), (float)(y + part[7] * scale),
				(float)(part[4] * scale), (float)(part[5] * scale), part[2], part[3], part[4], part[5]);
		}
		int[] rect = seb.GetBoundingRect();
		int left = x + (int)(rect[0] * scale);
		int top = y + (int)(rect[1] * scale);
		AddTouch(g, id, left, top, (int)(rect[2] * scale), (int)(rect[3] * scale), value, option);
	}

	/// <summary>ウィンドウを始める。それまでに登録された部品はウィンドウの下になり、タッチを受けない</summary>
	public void BeginWindow(Graphics g) {
		BeginTouchWindow();
	}

	public void EndWindow() {
	}
	#endregion

	#region エフェクト
	public TouchEffect AddEffect(int kind, int x, int y, int frame, TouchComponent component) {
		return TouchEffectManager.GetInstance().Add(kind, x, y, frame, component);
	}

	/// <summary>コマンド(部品)に付けるエフェクト</summary>
	public TouchEffect AddEffectCommand(int kind, int x, int y, int frame, TouchComponent component) {
		return TouchEffectManager.GetInstance().Add(kind, x, y, frame, component);
	}

	public override void Draw(Graphics g) {
		TouchEffectManager.GetInstance().Draw(g, frame_);
	}
	#endregion

	#region タッチ
	/// <summary>最前面のフォームが描いた部品(フォームの外で登録されたものも)だけがタッチを受ける</summary>
	protected override bool IsTouchable(TouchComponent c) {
		return c.owner_ == null || c.owner_ == GetTopForm();
	}

	protected override void OnTouchEvent(TouchEvent evt) {
		FormBase form = evt.component.owner_ ?? GetTopForm();
		bool goOn = form == null || form.OnTouchEvent(evt);
		if (goOn && evt.type == TOUCH_RELEASE_FIRST) {
			Act(form, evt);
		}
	}

	private static FormManagerBase GetFormManager() {
		IApplication app = IApplication.GetCurrentApp();
		return app == null ? null : app.GetFormManager();
	}

	private static FormBase GetTopForm() {
		FormManagerBase fm = GetFormManager();
		return fm == null ? null : fm.GetTopForm();
	}

	/// <summary>タップされた部品の値の通りにする</summary>
	private void Act(FormBase form, TouchEvent evt) {
		TouchComponent c = evt.component;
		TouchOption option = c.option;
		bool extended = option != null && option.extendValues_.Count > 0;
		if (option != null && option.range_ != null) {
			SetValue(form, c.value, SliderValue(option.range_, evt.x - c.originX_, evt.y - c.originY_));
		} else if (option != null && option.scroll_ != null) {
			Scroll(form, c, option.scroll_, evt.y);
		} else if (option == null || !option.drag_) {
			Apply(form, c, c.value, !extended);
		}
		if (option != null) {
			foreach (int v in option.extendValues_) {
				Apply(form, c, v, false);
			}
		}
	}

	private void Apply(FormBase form, TouchComponent c, int value, bool decide) {
		int type = value & ~0xFFFF;
		int low = value & 0xFFFF;
		if (type == 0) {
			if (low != 0) {
				Click(low);
			} else if (decide && c.id != KEY_COMPONENT) {
				Canvas.GetInstance().KeyClick(Canvas.KEY_OK);
			}
		} else if (type == TYPE_KEY) {
			Click(low);
		} else if (form != null) {
			if (decide && form.GetTouchValue(value, 0) == low) {
				Canvas.GetInstance().KeyClick(Canvas.KEY_OK);
			} else {
				form.SetTouchValue(value, low);
			}
		}
	}

	private static void Click(int code) {
		if (code < 32) {
			Canvas.GetInstance().KeyClick(1 << code);
		}
	}

	private static void SetValue(FormBase form, int type, int value) {
		if (form != null) {
			form.SetTouchValue(type, value);
		}
	}

	/// <summary>スライダー { x, y, w, h, 横の数, 縦の数 } の (px, py) の位置の値(座標は登録したときの原点から)</summary>
	private static int SliderValue(int[] range, int px, int py) {
		int column = Step(px - range[0], range[2], range[4]);
		int row = Step(py - range[1], range[3], range[5]);
		return row * System.Math.Max(range[4], 1) + column;
	}

	private static int Step(int offset, int length, int count) {
		if (count <= 0 || length <= 0) {
			return 0;
		}
		return System.Math.Max(0, System.Math.Min(count - 1, offset * count / length));
	}

	/// <summary>スクロールバー { 項目数, 一度に見える数, 選択の種類 } を py の位置までスクロールする</summary>
	private static void Scroll(FormBase form, TouchComponent c, int[] scroll, int py) {
		int max = System.Math.Max(0, scroll[0] - scroll[1]);
		int pos = Step(py - c.y, c.height, max + 1);
		SetValue(form, c.value, pos);
		if (scroll.Length > 2 && scroll[2] != 0) {
			SetValue(form, scroll[2], pos);
		}
	}
	#endregion
}
}
