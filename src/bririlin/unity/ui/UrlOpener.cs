/*
 * UrlOpener.cs
 * Opens a URL in the device's browser, through the engine.
 */
namespace bririlin.unity.ui {
public static class UrlOpener {
	public static void Open(string url) {
		UnityEngine.Application.OpenURL(url);
	}
}
}
