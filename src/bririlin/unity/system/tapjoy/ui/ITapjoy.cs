/*
 * ITapjoy.cs
 */
namespace bririlin.unity.system.tapjoy.ui {
public interface ITapjoy {
	/// <summary>
	/// Takes no arguments and returns void, so any balance result must reach callers some other
	/// way.
	/// </summary>
	void CallBalance();
}
}
