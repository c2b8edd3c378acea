/*
 * Bit-flag helpers: the mask argument is the flag value itself (1, 2, 4, ...), not a bit index.
 */
namespace bririlin.unity.util
{
	public static class BitUtil
	{
		/// <summary>
		/// フラグが立っているかどうか
		/// </summary>
		public static bool Check(int value, int mask)
		{
			return (value & mask) != 0;
		}

		/// <summary>
		/// フラグを落とした値を返す
		/// </summary>
		public static int Off(int value, int mask)
		{
			return value & ~mask;
		}
	}
}
