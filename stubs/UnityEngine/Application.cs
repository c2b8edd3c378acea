// Stands in for the Unity engine: the running application. It reports itself as an Android
// player, since the game is built for phones and the Android bridge (AndroidJavaClass) answers.
// Its data folder is the setting GAME_DATA_DIR (default: the folder "data" under the current
// directory); PlayerPrefs and SystemInfo keep their files there too.
using System;
using System.IO;
using UnityEngine.Internal;

namespace UnityEngine
{
	public static class Application
	{
		private static int targetFrameRate_ = -1;
		private static string persistentDataPath_;

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		/// <summary>Frames per second the game asks for; -1 leaves it to the platform (30 on a phone).</summary>
		public static int targetFrameRate
		{
			get { return targetFrameRate_; }
			set { targetFrameRate_ = value; }
		}

		/// <summary>The folder the game keeps its files in, created on first use.</summary>
		public static string persistentDataPath
		{
			get
			{
				if (persistentDataPath_ == null)
				{
					string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
					if (string.IsNullOrEmpty(dir))
					{
						dir = "data";
					}
					dir = Path.GetFullPath(dir);
					Directory.CreateDirectory(dir);
					persistentDataPath_ = dir;
				}
				return persistentDataPath_;
			}
		}

		/// <summary>There is no browser here: prints the address it would open.</summary>
		public static void OpenURL(string url)
		{
			Console.Error.WriteLine("browser: would open " + url);
		}

		/// <summary>Ends the game once the current frame is over.</summary>
		public static void Quit()
		{
			PlayerLoop.RequestQuit();
		}
	}
}
