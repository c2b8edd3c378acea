/*
 * JRuntime.cs
 * java.lang.Runtime: the running program's memory figures, from the .NET garbage collector.
 */
namespace java.lang {

public sealed class JRuntime {
	private static readonly JRuntime runtime_ = new JRuntime();

	private JRuntime() {
	}

	public static JRuntime GetRuntime() {
		return runtime_;
	}

	// bytes of the heap taken from the system but not in use
	public long FreeMemory() {
		long committed = System.GC.GetGCMemoryInfo().TotalCommittedBytes;
		long used = System.GC.GetTotalMemory(false);
		return System.Math.Max(0L, committed - used);
	}
}
}
