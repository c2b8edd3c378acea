/*
 * JRunnable.cs
 * java.lang.Runnable: something a JThread can run.
 */
namespace java.lang {

public interface JRunnable {
	void Run();
}
}
