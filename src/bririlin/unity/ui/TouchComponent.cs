/*
 * TouchComponent.cs
 * One touch area of a surface, registered anew each frame while the screen is drawn
 * (GameView.AddTouch): its id, its touch value, the rectangle in the surface's coordinates, its
 * option, and the frame of the surface in which it was painted.
 */
namespace bririlin.unity.ui {
using bririlin.unity.form;
using bririlin.unity.surface;

public class TouchComponent {
	public int id;

	public int value;

	public int x;

	public int y;

	public int width;

	public int height;

	public TouchOption option;

	public int paintFrame;

	/// <summary>部品を描いたフォーム(フォームの外で登録されたときは null)</summary>
	internal FormBase owner_;

	/// <summary>登録したときの描画の原点(TouchOption の範囲はこの原点から)</summary>
	internal int originX_;
	internal int originY_;

	public TouchComponent(int id, int x, int y, int width, int height, int value, TouchOption option, int paintFrame) {
		this.id = id;
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
		this.value = value;
		this.option = option;
		this.paintFrame = paintFrame;
	}

	/// <summary>(px, py) がこの範囲に入っているか。margin なら TouchOption の余白も含める</summary>
	internal bool Contains(int px, int py, bool margin) {
		int left = x;
		int right = x + width;
		int top = y;
		int bottom = y + height;
		if (margin && option != null) {
			left -= option.marginLeft_;
			right += option.marginRight_;
			top -= option.marginTop_;
			bottom += option.marginBottom_;
		}
		return left <= px && px < right && top <= py && py < bottom;
	}

	/// <summary>別のフレームで登録された同じ部品かどうか</summary>
	internal bool IsSame(TouchComponent other) {
		return other != null && other.id == id && other.value == value;
	}
}
}
