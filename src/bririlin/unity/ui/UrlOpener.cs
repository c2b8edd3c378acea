/*
 * UrlOpener.cs
 * Opens a URL in the device's browser. Stand-in for the OS browser: there is none here, so it
 * prints the address it would open on standard output, where the player reads the screen.
 */
namespace bririlin.unity.ui {
public static class UrlOpener {
	public static void Open(string url) {
		System.Console.Out.WriteLine("[browser] " + url);
		System.Console.Out.Flush();
	}
}
}
