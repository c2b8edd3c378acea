/*
 * GamePad.cs
 * The pad below the game view: the two soft keys with the Canvas's soft labels (left and right),
 * and between them the bonus button while the right label is the bonus one. Tapping a key presses
 * it on the Canvas (KEY_SOFT1, KEY_SOFT2, and KEY_MENU for the bonus button).
 */
namespace surface {
using bririlin.unity.surface;
using bririlin.unity.ui;

public class GamePad : SurfaceBase {
	/// <summary>パッドの高さ(パッドの座標で)</summary>
	private const int BAR_HEIGHT = 44;

	/// <summary>拡大率(%)</summary>
	private const int SCALE_RATIO = 100;

	/// <summary>表示の仕方(1 : ゲーム画面の下に並べる, 2 : ゲーム画面の下端に重ねる)</summary>
	private const int MODE_BELOW = 1;

	/// <summary>ボーナスボタンを出すときの右のソフトラベル</summary>
	private const string BONUS_LABEL = "ﾎﾞｰﾅｽ";

	private const int BONUS_WIDTH = 60;

	private static GamePad instance_;

	private int mode_ = MODE_BELOW;

	private bool bonusVisible_;

	public static GamePad GetInstance() {
		if (instance_ == null) {
			instance_ = new GamePad();
		}
		return instance_;
	}

	private GamePad() {
		GameView view = GameView.GetInstance();
		x_ = view.GetX();
		y_ = view.GetY() + view.GetHeight();
		width_ = view.GetWidth();
		height_ = BAR_HEIGHT;
	}

	public int GetMode() {
		return mode_;
	}

	/// <summary>拡大率(%)</summary>
	public int GetScaleRatio() {
		return SCALE_RATIO;
	}

	/// <summary>右のソフトラベルが変わったとき、ボーナスボタンを出すかどうかを決め直す</summary>
	public void UpdateSoftLabelBonasVisible(string softLabelR) {
		bonusVisible_ = BONUS_LABEL.Equals(softLabelR);
	}

	public override void Draw(Graphics g) {
		Canvas canvas = Canvas.GetInstance();
		int half = width_ / 2;
		int color = g.GetColor();
		g.SetColor(Graphics.GetColorOfRGB(40, 40, 40));
		g.FillRect(0, 0, width_, height_);
		g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
		DrawKey(g, canvas.GetSoftLabelL(), 0, half, Canvas.KEY_SOFT1);
		DrawKey(g, canvas.GetSoftLabelR(), half, width_ - half, Canvas.KEY_SOFT2);
		if (bonusVisible_) {
			DrawKey(g, BONUS_LABEL, half - BONUS_WIDTH / 2, BONUS_WIDTH, Canvas.KEY_MENU);
		}
		g.SetColor(color);
	}

	private void DrawKey(Graphics g, string label, int x, int width, int key) {
		if (label == null || label.Length == 0) {
			return;
		}
		g.DrawString(label, x + width / 2, height_ / 2, Graphics.HCENTER | Graphics.VCENTER);
		AddTouchComponent(key, x, 0, width, height_, key, null);
	}

	protected override void OnTouchEvent(TouchEvent evt) {
		if (evt.type == TOUCH_RELEASE_FIRST) {
			Canvas.GetInstance().KeyClick(evt.component.value);
		}
	}
}
}
