/*
 * The display language and the text tables. Get() is the player's language, taken once from the
 * system's UI culture: 0 Japanese (a "ja" culture), 1 English (any other). The strings in the code
 * are Japanese and serve as the keys of the text table (text.txt, set by main.Main): each row is
 * the key followed by its text in language 1, 2, ...; language 0 is the key itself. The soft-key
 * table (softkey.txt) has the same layout for the soft-key labels.
 */
using System.Collections.Generic;
using System.Globalization;

namespace bririlin.unity.util
{
	public static class Language
	{
		public const int JAPANESE = 0;
		public const int ENGLISH = 1;

		private static readonly object lock_ = new object();

		/// <summary>言語、未決定は -1</summary>
		private static int language_ = -1;

		private static Dictionary<string, string[]> textTable_ = new Dictionary<string, string[]>();

		private static Dictionary<string, string[]> softLabelTable_ = new Dictionary<string, string[]>();

		/// <summary>
		/// 言語を返す (0: 日本語, 1: 英語)
		/// </summary>
		public static int Get()
		{
			lock (lock_)
			{
				if (language_ == -1)
				{
					string name = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
					language_ = (name == "ja") ? JAPANESE : ENGLISH;
				}
				return language_;
			}
		}

		/// <summary>
		/// 日本語かどうか
		/// </summary>
		public static bool Japanese()
		{
			return Get() == JAPANESE;
		}

		/// <summary>
		/// 言語コードを返す (ja-JP / en-US)
		/// </summary>
		public static string GetLanguageCode()
		{
			return Japanese() ? "ja-JP" : "en-US";
		}

		/// <summary>
		/// ソフトキーラベルの翻訳テーブルを設定する
		/// </summary>
		public static void SetSoftLabelTable(string[][] table)
		{
			Dictionary<string, string[]> map = MakeTable(table);
			lock (lock_)
			{
				softLabelTable_ = map;
			}
		}

		/// <summary>
		/// テキストの翻訳テーブルを設定する
		/// </summary>
		public static void SetTextTable(string[][] table)
		{
			Dictionary<string, string[]> map = MakeTable(table);
			lock (lock_)
			{
				textTable_ = map;
			}
		}

		/// <summary>
		/// テキストを現在の言語に翻訳する
		/// </summary>
		/// <param name="text">翻訳元 (日本語) のテキスト</param>
		/// <param name="orSource">翻訳がない場合に翻訳元を返すかどうか (false の場合は null)</param>
		public static string TranslateText(string text, bool orSource)
		{
			Dictionary<string, string[]> table;
			lock (lock_)
			{
				table = textTable_;
			}
			return Translate(table, text, orSource);
		}

		/// <summary>
		/// ソフトキーラベルを現在の言語に翻訳する (翻訳がない場合はそのまま)
		/// </summary>
		public static string TranslateSoftLabel(string label)
		{
			Dictionary<string, string[]> table;
			lock (lock_)
			{
				table = softLabelTable_;
			}
			return Translate(table, label, true);
		}

		/// <summary>
		/// テキストを翻訳し、&lt;0&gt;, &lt;1&gt;, ... をタブ区切りのパラメータで置き換える
		/// </summary>
		public static string LT(string text, string param)
		{
			return StringUtil.Replace(TranslateText(text, true), param);
		}

		private static string Translate(Dictionary<string, string[]> table, string text, bool orSource)
		{
			if (text == null)
			{
				return null;
			}
			int lang = Get();
			if (lang == JAPANESE)
			{
				return text;
			}
			string[] row;
			if (table.TryGetValue(text, out row) && lang < row.Length && row[lang].Length > 0)
			{
				return row[lang];
			}
			return orSource ? text : null;
		}

		private static Dictionary<string, string[]> MakeTable(string[][] table)
		{
			Dictionary<string, string[]> map = new Dictionary<string, string[]>();
			if (table == null)
			{
				return map;
			}
			foreach (string[] row in table)
			{
				if (row == null || row.Length == 0 || row[0] == null || map.ContainsKey(row[0]))
				{
					continue;
				}
				map[row[0]] = row;
			}
			return map;
		}
	}
}
