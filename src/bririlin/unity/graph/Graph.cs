/*
 * Graph.cs
 * Motion curves for animation.
 */
namespace bririlin.unity.graph {
public static class Graph {
	/// <summary>
	/// start から end へ duration フレームかけて動く値の、time フレーム目の値を返す。
	/// ease は緩急の強さ(-100..100): 正は終わりに向けて減速、負は始めがゆっくりで加速、0 は等速
	/// </summary>
	public static int Easing(int start, int end, int duration, int time, int ease) {
		if (duration <= 0 || time >= duration) {
			return end;
		}
		if (time <= 0) {
			return start;
		}
		double p = (double)time / duration;
		double e = System.Math.Min(100, System.Math.Abs(ease)) / 100.0;
		double curve = ease >= 0 ? 1 - (1 - p) * (1 - p) : p * p;
		double q = p * (1 - e) + curve * e;
		return start + (int)System.Math.Round((end - start) * q);
	}
}
}
