/*
 * JThread.cs
 * java.lang.Thread on a .NET thread: runs a JRunnable (or a method) once Start is called.
 * An exception escaping Run ends only that thread and is printed to standard error, as Java
 * does. The threads are background threads, so they do not keep the process alive once the
 * host has ended.
 */
namespace java.lang {

public class JThread : JRunnable {
	[System.ThreadStatic]
	private static JThread current_;
	private static int threadNumber_;

	private readonly JRunnable target_;
	private readonly System.Action action_;
	private readonly string name_;
	private System.Threading.Thread thread_;

	public JThread(JRunnable target) {
		target_ = target;
		name_ = NextName();
	}

	public JThread(System.Action run) {
		action_ = run;
		name_ = NextName();
	}

	// the JThread standing for a thread that no JThread started (e.g. the frame loop's)
	private JThread(System.Threading.Thread thread) {
		thread_ = thread;
		name_ = thread.Name ?? NextName();
	}

	private static string NextName() {
		return "Thread-" + (System.Threading.Interlocked.Increment(ref threadNumber_) - 1);
	}

	public virtual void Run() {
		if (target_ != null) {
			target_.Run();
		} else if (action_ != null) {
			action_();
		}
	}

	public void Start() {
		lock (this) {
			if (thread_ != null) {
				throw new System.InvalidOperationException("thread already started");
			}
			thread_ = new System.Threading.Thread(Body);
			thread_.Name = name_;
			thread_.IsBackground = true;
			thread_.Start();
		}
	}

	private void Body() {
		current_ = this;
		try {
			Run();
		} catch (System.Exception e) {
			System.Console.Error.WriteLine("Exception in thread \"" + name_ + "\" " + e);
		}
	}

	public static JThread CurrentThread() {
		if (current_ == null) {
			current_ = new JThread(System.Threading.Thread.CurrentThread);
		}
		return current_;
	}

	public static void Sleep(long millis) {
		if (millis < 0) {
			throw new System.ArgumentException("timeout value is negative");
		}
		System.Threading.Thread.Sleep(System.TimeSpan.FromMilliseconds(millis));
	}

	public static void Yield() {
		System.Threading.Thread.Yield();
	}
}
}
