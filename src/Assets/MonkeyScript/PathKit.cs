/*
 * Where the cloud-save layer keeps its files. RESROOT is the game's own data folder
 * (UnityEngine.Application.persistentDataPath) with a trailing '/', so callers append a file name
 * directly and MonkeyData can split it on '/' to name the folder. GetStreamingPathByExt names a
 * file shipped with the program in its StreamingAssets folder, next to the program itself as in a
 * Unity player.
 */
using System;
using System.IO;
using UnityEngine;

namespace Assets.MonkeyScript
{
	public class PathKit
	{
		/// <summary>
		/// The local save folder, ending with '/'.
		/// </summary>
		public static string RESROOT
		{
			get
			{
				return Application.persistentDataPath + "/";
			}
		}

		/// <summary>
		/// Path of the shipped file name + ext in the StreamingAssets folder. ext includes its dot
		/// (callers pass string.Empty for files without one).
		/// </summary>
		public static string GetStreamingPathByExt(string name, string ext)
		{
			string root = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
			return root + "/" + name + ext;
		}
	}
}
