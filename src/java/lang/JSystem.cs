/*
 * JSystem.cs
 * java.lang.System: wall-clock time, array copying, garbage collection.
 */
namespace java.lang {

public static class JSystem {
	// milliseconds since 1970-01-01 00:00:00 UTC
	public static long CurrentTimeMillis() {
		return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	// copies length elements; overlapping ranges of one array copy as if through a temporary array
	public static void Arraycopy(System.Array src, int srcPos, System.Array dest, int destPos, int length) {
		System.Array.Copy(src, srcPos, dest, destPos, length);
	}

	public static void Gc() {
		System.GC.Collect();
	}
}
}
