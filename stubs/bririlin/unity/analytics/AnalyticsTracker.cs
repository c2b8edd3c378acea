// Stands in for the framework's analytics tracker (a web-analytics SDK, not rebuilt here): page
// views are printed instead of sent.
using System;

namespace bririlin.unity.analytics
{
	public class AnalyticsTracker
	{
		/// <summary>Sends a page view of url to the tracker id; packageName asks for the app's package name in front of it.</summary>
		public static void TrackPageView(bool packageName, string id, string url)
		{
			Console.Error.WriteLine("analytics: page view " + url + " (tracker " + id + (packageName ? ", with package name" : string.Empty) + ")");
		}
	}
}
