/*
 * LogListener.cs
 */
namespace bririlin.unity.util {
public interface LogListener {
	/// <summary>
	/// Gets the log text as a single string and returns nothing to the sender.
	/// </summary>
	void OnRecvLog(string log);
}
}
