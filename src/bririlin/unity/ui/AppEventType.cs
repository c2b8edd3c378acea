/*
 * AppEventType.cs
 */
namespace bririlin.unity.ui {
/// <summary>
/// EventType of AppHidden
/// </summary>
public enum AppEventType {
	Hidden,
	Sleep,
	Browser,
	Exit,
	Resume
}
}
