// Stands in for the framework's Android plugin (Java side, not rebuilt here): toasts, the
// tracking-restriction query, the install-bonus intent to the partner app, and copying a file to
// the SD card. The toast is printed; this device has no ad-tracking restriction; the partner app
// is not installed, so the install-bonus intent finds no activity; the "SD card" is the folder
// "sdcard" in the game's data folder.
using System;
using System.IO;
using UnityEngine;

namespace bririlin.unity.native
{
	public class BririlinPlugin
	{
		/// <summary>Result code of LaunchBonusFlow when no app answers the intent (IbHelper.IBHELPER_ACTIVITY_NOT_FOUND_EXCEPTION).</summary>
		private const int ACTIVITY_NOT_FOUND = -2;

		/// <summary>Shows a short message over the game; printed here.</summary>
		public static void ShowToast(string text, int duration)
		{
			Console.Error.WriteLine("toast: " + text);
		}

		/// <summary>Whether the device limits ad tracking, which the Tapjoy offer wall needs off.</summary>
		public static bool IsTapjoyRestriction()
		{
			return false;
		}

		/// <summary>
		/// Sends the install-bonus intent with data to the partner app and returns its answer as
		/// { response code, message, bonus data or null }. The partner app is absent, so the intent
		/// finds no activity.
		/// </summary>
		public static string[] LaunchBonusFlow(string data, int requestCode)
		{
			return new string[] { ACTIVITY_NOT_FOUND.ToString(), "No activity found to handle the install bonus intent.", null };
		}

		/// <summary>Writes content to the SD card under name; path receives the file written.</summary>
		public static void SaveToSd(string name, byte[] content, out string path)
		{
			string dir = Path.Combine(Application.persistentDataPath, "sdcard");
			Directory.CreateDirectory(dir);
			path = Path.Combine(dir, name);
			File.WriteAllBytes(path, content);
		}
	}
}
