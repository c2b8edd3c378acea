/*
 * TouchEffect.cs
 * A short effect drawn where the player touched (a ring that widens and fades), added through the
 * GameView and drawn by the TouchEffectManager. arg_ holds whatever the game ties to the effect.
 */
namespace bririlin.unity.surface {
using bririlin.unity.ui;

public class TouchEffect {
	/// <summary>エフェクトが続くフレーム数</summary>
	internal const int LIFE = 12;

	private const int RING = 4;

	internal int kind_;

	internal int x_;

	internal int y_;

	/// <summary>始まったフレーム</summary>
	internal int frame_;

	internal TouchComponent component_;

	public object arg_;

	internal TouchEffect(int kind, int x, int y, int frame, TouchComponent component) {
		kind_ = kind;
		x_ = x;
		y_ = y;
		frame_ = frame;
		component_ = component;
	}

	internal bool IsEnd(int frame) {
		return frame - frame_ >= LIFE;
	}

	internal void Draw(Graphics g, int frame) {
		int age = frame - frame_;
		if (age < 0) {
			return;
		}
		int cx = x_;
		int cy = y_;
		int w = 0;
		int h = 0;
		if (component_ != null) {
			w = component_.width;
			h = component_.height;
			cx = component_.x;
			cy = component_.y;
		}
		int grow = age * RING / 2;
		int level = 255 - 255 * age / LIFE;
		g.SetColor(Graphics.GetColorOfRGB(level, level, level));
		g.DrawRect(cx - grow, cy - grow, w + grow * 2, h + grow * 2);
	}
}
}
