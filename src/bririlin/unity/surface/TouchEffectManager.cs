/*
 * TouchEffectManager.cs
 * Keeps the touch effects that are running and draws them with the game view, each frame until
 * it ends.
 */
namespace bririlin.unity.surface {
using System.Collections.Generic;
using bririlin.unity.ui;

public class TouchEffectManager {
	private static TouchEffectManager instance_;

	private List<TouchEffect> effects_ = new List<TouchEffect>();

	/// <summary>最後に描いたフレーム</summary>
	private int frame_;

	public static TouchEffectManager GetInstance() {
		if (instance_ == null) {
			instance_ = new TouchEffectManager();
		}
		return instance_;
	}

	private TouchEffectManager() {
	}

	/// <summary>エフェクトを加える。frame は始まるフレーム(-1 : 今)</summary>
	internal TouchEffect Add(int kind, int x, int y, int frame, TouchComponent component) {
		TouchEffect effect = new TouchEffect(kind, x, y, frame < 0 ? frame_ : frame, component);
		effects_.Add(effect);
		return effect;
	}

	internal void Draw(Graphics g, int frame) {
		frame_ = frame;
		effects_.RemoveAll(e => e.IsEnd(frame));
		int color = g.GetColor();
		foreach (TouchEffect e in effects_) {
			e.Draw(g, frame);
		}
		g.SetColor(color);
	}
}
}
