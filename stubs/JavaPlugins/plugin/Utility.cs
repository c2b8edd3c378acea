// Stands in for the game's Android Java plugin class plugin.Utility (called through
// AndroidJavaClass). There is no phone UI here: the purchase-log view and the mailer print what
// they would show to standard error.
using System;

namespace JavaPlugins.plugin
{
	internal static class Utility
	{
		/// <summary>Shows the purchase log; the answer is the button pressed, and here no button is (0).</summary>
		private static int showPurchaseLog(string title, int num, string text, bool log)
		{
			Console.Error.WriteLine("purchase log: would show \"" + title + "\" (" + num + "): " + text);
			return 0;
		}

		private static void launchMailer(string subject, string text)
		{
			Console.Error.WriteLine("mailer: would open a mail, subject \"" + subject + "\", text: " + text);
		}
	}
}
