/*
 * SurfaceBase.cs
 * A surface: a rectangle of the screen that draws itself and takes the touches inside it (the
 * game view, the pad with the soft keys, a banner). Each surface keeps the touch components
 * registered while the last frame was drawn and turns the finger's movement into TouchEvents on
 * them (see TouchEvent for the kinds).
 * Each frame, the application calls UpdateTouch after the Canvas has taken the frame's input (so
 * the touches reach the forms before they update), and DrawSurfaces after the forms are drawn.
 * The components added during a frame replace those of the frame before.
 */
namespace bririlin.unity.surface {
using System.Collections.Generic;
using bririlin.unity.ui;

/// <summary>
/// Surfaces register themselves on construction and are kept in a static list, so touch routing and
/// drawing are shared by every instance through the static UpdateTouch and DrawSurfaces.
/// </summary>
public abstract class SurfaceBase {
	#region タッチの種類 (TouchEvent.type)
	/// <summary>
	/// Values of TouchEvent.type passed to OnTouchEvent; they are compared as plain numbers, so
	/// changing one changes what the handlers receive.
	/// </summary>
	protected const int TOUCH_PRESS = 0;
	protected const int TOUCH_RELEASE_FIRST = 1;
	protected const int TOUCH_ENTER = 2;
	protected const int TOUCH_LEAVE = 3;
	protected const int TOUCH_RELEASE = 5;
	protected const int TOUCH_RELEASE_OUTSIDE = 6;
	protected const int TOUCH_DRAG = 8;
	protected const int TOUCH_LEAVE_FIRST = 10;
	#endregion

	/// <summary>全てのサーフェス(作られた順)</summary>
	private static List<SurfaceBase> surfaces_ = new List<SurfaceBase>();

	/// <summary>今押されている指を受けたサーフェス</summary>
	private static SurfaceBase touched_;

	protected int x_;
	protected int y_;
	protected int width_;
	protected int height_;

	/// <summary>描いたフレームの数</summary>
	protected int frame_;

	/// <summary>
	/// Order matters here: a later entry lies on top in HitTest, and windowBase_ is an index into
	/// this list.
	/// </summary>
	private List<TouchComponent> components_ = new List<TouchComponent>();

	/// <summary>components_ が前のフレームのもので、次に登録されたら入れ替えるかどうか</summary>
	private bool stale_;

	/// <summary>ウィンドウの始まり。これより前に登録された部品はウィンドウの下でタッチを受けない</summary>
	private int windowBase_;

	/// <summary>最初に押された部品と、今指の下にある部品</summary>
	private TouchComponent first_;
	private TouchComponent over_;

	private int lastX_;
	private int lastY_;

	/// <summary>
	/// Creation order decides which of two overlapping surfaces gets a touch, because UpdateTouch
	/// searches from the last one created.
	/// </summary>
	protected SurfaceBase() {
		surfaces_.Add(this);
	}

	public int GetX() {
		return x_;
	}

	public int GetY() {
		return y_;
	}

	public int GetWidth() {
		return width_;
	}

	public int GetHeight() {
		return height_;
	}

	/// <summary>フォームを映すゲームの画面かどうか</summary>
	public virtual bool IsGameSurface() {
		return false;
	}

	public virtual void Draw(Graphics g) {
	}

	/// <summary>画面の向きが変わったとき、それまでのタッチを捨てる</summary>
	public virtual void RotateClear() {
		ClearTouchComponent();
		first_ = null;
		over_ = null;
	}

	protected virtual void OnTouchEvent(TouchEvent evt) {
	}

	/// <summary>部品が今タッチを受けるかどうか</summary>
	protected virtual bool IsTouchable(TouchComponent c) {
		return true;
	}

	#region 部品
	/// <summary>タッチ部品を登録する(座標はこのサーフェスの中)</summary>
	public TouchComponent AddTouchComponent(int id, int x, int y, int width, int height, int value, TouchOption option) {
		// After DrawSurfaces marks the list stale, the first registration of the new frame drops
		// the old components, so touches keep using the previous frame's components until drawing
		// registers new ones.
		if (stale_) {
			ClearTouchComponent();
		}
		TouchComponent c = new TouchComponent(id, x, y, width, height, value, option, frame_);
		components_.Add(c);
		return c;
	}

	/// <summary>登録されている部品を全て外す</summary>
	public void ClearTouchComponent() {
		components_.Clear();
		windowBase_ = 0;
		stale_ = false;
	}

	/// <summary>今の指が id の部品を押して始まったかどうか</summary>
	public bool CheckFirstTouch(int id) {
		return first_ != null && first_.id == id;
	}

	/// <summary>ウィンドウを始める。それまでに登録された部品はウィンドウの下になり、タッチを受けない</summary>
	protected void BeginTouchWindow() {
		if (stale_) {
			ClearTouchComponent();
		}
		windowBase_ = components_.Count;
	}

	/// <summary>
	/// (px, py) にある部品。上(後に登録されたもの)から探す。描いた範囲に入る部品を余白に入る部品より
	/// 優先するが、手前の部品の余白は、それより大きな後ろの部品(背景)には優先する。
	/// 画面全体の部品 (メニューの外のタッチで閉じるなど) は、登録の順によらず背景になる
	/// </summary>
	private TouchComponent HitTest(int px, int py) {
		TouchComponent margin = null;
		TouchComponent whole = null;
		// The search stops at windowBase_, so components registered before BeginTouchWindow never
		// receive touches while the window is open.
		for (int i = components_.Count - 1; i >= windowBase_; i--) {
			TouchComponent c = components_[i];
			if (!IsTouchable(c)) {
				continue;
			}
			// For example, on a 240x320 surface a component at (0, 0, 240, 320) counts as whole
			// and is returned only when no other component or margin was hit.
			if (c.x <= 0 && c.y <= 0 && c.x + c.width >= width_ && c.y + c.height >= height_) {
				if (whole == null) {
					whole = c;
				}
				continue;
			}
			if (c.Contains(px, py, false)) {
				// A front component whose margin was hit earlier beats a later one hit inside its
				// drawn area only when it is smaller: a 40x20 margin hit (800) wins over a 200x100
				// background (20000), but not over a 10x10 button.
				if (margin != null && (long)margin.width * margin.height < (long)c.width * c.height) {
					return margin;
				}
				return c;
			}
			// Only the topmost margin hit is kept.
			if (margin == null && c.Contains(px, py, true)) {
				margin = c;
			}
		}
		return margin ?? whole;
	}

	/// <summary>前のフレームで登録された部品の、今のフレームでの登録(無ければ元のもの)</summary>
	private TouchComponent Current(TouchComponent c) {
		// first_ and over_ may hold components from an earlier frame's list; this finds the entry
		// in the current list that IsSame matches, searching from the top, and falls back to the
		// old object.
		if (c == null) {
			return null;
		}
		for (int i = components_.Count - 1; i >= 0; i--) {
			if (c.IsSame(components_[i])) {
				return components_[i];
			}
		}
		return c;
	}
	#endregion

	#region タッチ
	private void Fire(TouchComponent c, int type, int px, int py, float dx, float dy) {
		OnTouchEvent(new TouchEvent(c, type, px, py, dx, dy));
	}

	private void TouchDown(int px, int py) {
		lastX_ = px;
		lastY_ = py;
		first_ = HitTest(px, py);
		over_ = first_;
		if (first_ != null) {
			Fire(first_, TOUCH_PRESS, px, py, 0, 0);
		}
	}

	private void TouchMove(int px, int py) {
		int dx = px - lastX_;
		int dy = py - lastY_;
		// A move to the same position fires no events and does not update the last position.
		if (dx == 0 && dy == 0) {
			return;
		}
		lastX_ = px;
		lastY_ = py;
		TouchComponent first = Current(first_);
		if (first != null && first.option != null && first.option.drag_) {
			float stepX = first.option.dragStepX_;
			float stepY = first.option.dragStepY_;
			// The movement is divided by the drag step: with a step of 16, dx = 8 gives 0.5; a
			// step of 0 gives 0 on that axis.
			Fire(first, TOUCH_DRAG, px, py, stepX == 0 ? 0 : dx / stepX, stepY == 0 ? 0 : dy / stepY);
		}
		TouchComponent hit = HitTest(px, py);
		if (over_ != null && !over_.IsSame(hit)) {
			// Leaving the component the press began on is reported as TOUCH_LEAVE_FIRST, any other
			// as TOUCH_LEAVE.
			Fire(Current(over_), over_.IsSame(first_) ? TOUCH_LEAVE_FIRST : TOUCH_LEAVE, px, py, dx, dy);
		}
		// Coming back onto the pressed component fires no TOUCH_ENTER.
		if (hit != null && !hit.IsSame(over_) && !hit.IsSame(first_)) {
			Fire(hit, TOUCH_ENTER, px, py, dx, dy);
		}
		over_ = hit;
	}

	private void TouchUp(int px, int py) {
		// The final position is first handled as a move, so drag, leave and enter events come
		// before the release events.
		TouchMove(px, py);
		TouchComponent first = first_ == null ? null : Current(first_);
		TouchComponent hit = HitTest(px, py);
		// Cleared before firing, so CheckFirstTouch is false inside the release handlers.
		first_ = null;
		over_ = null;
		// Releasing on the pressed component fires TOUCH_RELEASE_FIRST then TOUCH_RELEASE;
		// otherwise the pressed one gets TOUCH_RELEASE_OUTSIDE and the one under the finger gets
		// TOUCH_RELEASE.
		if (first != null && first.IsSame(hit)) {
			Fire(hit, TOUCH_RELEASE_FIRST, px, py, 0, 0);
			Fire(hit, TOUCH_RELEASE, px, py, 0, 0);
			return;
		}
		if (first != null) {
			Fire(first, TOUCH_RELEASE_OUTSIDE, px, py, 0, 0);
		}
		if (hit != null) {
			Fire(hit, TOUCH_RELEASE, px, py, 0, 0);
		}
	}

	private bool Contains(int px, int py) {
		// Right and bottom edges are excluded.
		return x_ <= px && px < x_ + width_ && y_ <= py && py < y_ + height_;
	}
	#endregion

	#region フレーム(アプリケーションから)
	/// <summary>
	/// Canvas がこのフレームの入力を取った後に呼ぶ。タッチを、それを受けるサーフェスの部品に届ける
	/// </summary>
	public static void UpdateTouch(Canvas canvas) {
		int x = canvas.GetTouchX();
		int y = canvas.GetTouchY();
		switch (canvas.GetTouchState()) {
		case Canvas.TOUCH_DOWN:
			touched_ = null;
			for (int i = surfaces_.Count - 1; i >= 0; i--) {
				if (surfaces_[i].Contains(x, y)) {
					touched_ = surfaces_[i];
					break;
				}
			}
			if (touched_ != null) {
				// Screen coordinates are turned into coordinates inside the surface.
				touched_.TouchDown(x - touched_.x_, y - touched_.y_);
			}
			break;
		case Canvas.TOUCH_MOVE:
			if (touched_ != null) {
				touched_.TouchMove(x - touched_.x_, y - touched_.y_);
			}
			break;
		case Canvas.TOUCH_UP:
			if (touched_ != null) {
				// touched_ is cleared before TouchUp runs.
				SurfaceBase s = touched_;
				touched_ = null;
				s.TouchUp(x - s.x_, y - s.y_);
			}
			break;
		}
	}

	/// <summary>
	/// フォームを描いた後に呼ぶ。各サーフェスを描き、このフレームで登録された部品を次のタッチに使う
	/// </summary>
	public static void DrawSurfaces(Graphics g) {
		// Iterating a copy lets Draw create surfaces without disturbing the loop; a surface
		// created here is drawn from the next frame on.
		foreach (SurfaceBase s in surfaces_.ToArray()) {
			if (s.stale_) {
				// このフレームでは何も登録されなかった
				s.ClearTouchComponent();
			}
			// The origin is saved and restored around each surface, and the clip is cleared, so
			// each surface draws in its own coordinates.
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.ClearClip();
			g.SetOrigin(s.x_, s.y_);
			s.Draw(g);
			g.SetOrigin(ox, oy);
			// Marks this frame's components as the ones to replace at the next registration.
			s.stale_ = true;
			s.frame_++;
		}
	}
	#endregion
}
}
