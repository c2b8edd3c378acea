/*
 * TouchOption.cs
 * How a touch component behaves, given to GameView.AddTouch:
 *   Create(flags)        a button; the flags tune how it feels on a device (repeat while held,
 *                        the touch effect); NO_REPEAT keeps it from repeating
 *   Create(values)       a scroll bar: { number of items, items shown at once, selection type }
 *   Drag(stepX, stepY)   an area that follows the finger (0 : not along that axis)
 *   Drag(x, y, w, h, countX, countY)
 *                        a slider: the touched position within (x, y, w, h) split into countX
 *                        columns and countY rows gives the value
 *   Margin(l, r, t, b)   widens the touch area beyond the drawn rectangle
 *   ExtendValues(v)      a further touch value set along with the component's own
 * Each method returns the option, so the calls chain.
 */
namespace bririlin.unity.surface {
using System.Collections.Generic;

public class TouchOption {
	public const int NO_REPEAT = 1;

	internal int flags_;

	internal int marginLeft_;
	internal int marginRight_;
	internal int marginTop_;
	internal int marginBottom_;

	internal List<int> extendValues_ = new List<int>();

	/// <summary>指に付いて動く(ドラッグ)かどうかと、x, y 方向の単位(0 : その方向には動かない)</summary>
	internal bool drag_;
	internal int dragStepX_;
	internal int dragStepY_;

	/// <summary>スライダーの範囲 { x, y, w, h, 横の数, 縦の数 } (null : スライダーではない)</summary>
	internal int[] range_;

	/// <summary>スクロールバー { 項目数, 一度に見える数, 選択の種類 } (null : スクロールバーではない)</summary>
	internal int[] scroll_;

	private TouchOption() {
	}

	public static TouchOption Create() {
		return new TouchOption();
	}

	public static TouchOption Create(int flags) {
		TouchOption option = new TouchOption();
		option.flags_ = flags;
		return option;
	}

	public static TouchOption Create(int[] values) {
		TouchOption option = new TouchOption();
		option.scroll_ = (int[])values.Clone();
		return option;
	}

	public static TouchOption Drag(int stepX, int stepY) {
		TouchOption option = new TouchOption();
		option.drag_ = true;
		option.dragStepX_ = stepX;
		option.dragStepY_ = stepY;
		return option;
	}

	public static TouchOption Drag(int x, int y, int w, int h, int countX, int countY) {
		TouchOption option = new TouchOption();
		option.drag_ = true;
		option.dragStepX_ = countX > 0 ? 1 : 0;
		option.dragStepY_ = countY > 0 ? 1 : 0;
		option.range_ = new int[] { x, y, w, h, countX, countY };
		return option;
	}

	public TouchOption Margin(int left, int right, int top, int bottom) {
		marginLeft_ = left;
		marginRight_ = right;
		marginTop_ = top;
		marginBottom_ = bottom;
		return this;
	}

	public TouchOption Flag(int flags) {
		flags_ |= flags;
		return this;
	}

	public TouchOption ExtendValues(int value) {
		extendValues_.Add(value);
		return this;
	}
}
}
