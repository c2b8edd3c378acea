/*
 * Data the program ships in its StreamingAssets folder. For now that is the list of banned words
 * (banword.txt: UTF-8, one word a line, '#' starts a comment) that Main.OnCreate loads with a
 * coroutine at start, and that the name inputs (shop name, recipe name, exchange code) check
 * before they take a text.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.MonkeyScript;
using UnityEngine;

namespace data
{
	public class StreamingData
	{
		private static StreamingData instance_;

		/// <summary>The banned words, in lower case; empty until LoadBanWordData has run.</summary>
		private List<string> banWords_ = new List<string>();

		public static StreamingData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new StreamingData();
			}
			return instance_;
		}

		/// <summary>
		/// Coroutine: reads banword.txt from StreamingAssets (with WWW, as files there can't be
		/// opened directly on a phone) and keeps its words. A missing file leaves the list empty.
		/// </summary>
		public IEnumerator LoadBanWordData()
		{
			WWW www = new WWW(PathKit.GetStreamingPathByExt("banword", ".txt"));
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error != null)
			{
				Debug.Log("StreamingData: no ban word data (" + www.error + ")");
				yield break;
			}
			List<string> words = new List<string>();
			foreach (string line in www.text.Split('\n'))
			{
				string word = line.Trim();
				if (word.Length == 0 || word.StartsWith("#"))
				{
					continue;
				}
				words.Add(word.ToLowerInvariant());
			}
			banWords_ = words;
		}

		/// <summary>True if text holds one of the banned words (letter case is ignored).</summary>
		public bool CheckIfHaveBanWord(string text)
		{
			if (text == null)
			{
				return false;
			}
			string lower = text.ToLowerInvariant();
			foreach (string word in banWords_)
			{
				if (lower.Contains(word))
				{
					return true;
				}
			}
			return false;
		}
	}
}
