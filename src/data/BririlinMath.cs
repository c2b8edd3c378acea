/*
 * BririlinMath.cs
 * Integer maths for the game's touch and distance checks.
 */
namespace data
{
	public static class BririlinMath
	{
		/// <summary>
		/// 整数の平方根（切り捨て）
		/// </summary>
		public static long Sqrt(long value)
		{
			if (value <= 0L) {
				return 0L;
			}
			long r = (long)System.Math.Sqrt((double)value);
			while (r * r > value) {
				r--;
			}
			while ((r + 1) * (r + 1) <= value) {
				r++;
			}
			return r;
		}
	}
}
