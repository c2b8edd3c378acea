// Stands in for the framework's Android Java plugin class bririlin.unity.BririlinPlugin (called
// through AndroidJavaClass). There is no phone here: a toast is printed to standard error, ad
// tracking is not restricted, the host is no rooted phone, the install-bonus partner app is not
// installed (the intent finds no activity, as on a phone without it), and the "SD card" is the
// folder "sd" in the data folder.
using System;
using System.IO;

namespace JavaPlugins.bririlin.unity
{
	internal static class BririlinPlugin
	{
		// IbHelper.IBHELPER_ACTIVITY_NOT_FOUND_EXCEPTION
		private const int ACTIVITY_NOT_FOUND = -2;

		private static void showToast(string text, int duration)
		{
			Console.Error.WriteLine("toast: " + text);
		}

		private static bool isTapjoyRestriction()
		{
			return false;
		}

		private static bool isRooted()
		{
			return false;
		}

		private static string[] launchBonusFlow(string data, int requestCode)
		{
			return new string[] { ACTIVITY_NOT_FOUND.ToString(), "No activity handles the install bonus intent.", null };
		}

		/// <summary>Writes the file and answers its path, or null when it cannot be written.</summary>
		private static string saveToSd(string fileName, byte[] content)
		{
			try
			{
				string dir = Path.Combine(UnityEngine.Application.persistentDataPath, "sd");
				Directory.CreateDirectory(dir);
				string path = Path.Combine(dir, Path.GetFileName(fileName));
				File.WriteAllBytes(path, content);
				return path;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("sd: cannot write " + fileName + ": " + e.Message);
				return null;
			}
		}
	}
}
