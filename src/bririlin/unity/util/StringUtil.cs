/*
 * String helpers of the framework: splitting at a delimiter (every field kept, empty ones too,
 * unless asked otherwise), replacing, filling the <0>, <1>, ... parameters of a text, and reading
 * the lines of a text file held in a jar.
 */
using System.Collections.Generic;
using System.Text;

namespace bririlin.unity.util
{
	public static class StringUtil
	{
		/// <summary>
		/// 区切り文字列で分割する (空の要素も残す)
		/// </summary>
		public static string[] Split(string str, string delim)
		{
			return Split(str, delim, false, false, false);
		}

		/// <summary>
		/// 区切り文字列で分割する
		/// </summary>
		/// <param name="str">分割する文字列 (null の場合は要素なし)</param>
		/// <param name="delim">区切り文字列</param>
		/// <param name="trim">各要素の前後の空白を取り除くかどうか</param>
		/// <param name="skipEmpty">空の要素を除くかどうか</param>
		/// <param name="once">最初の区切りだけで分割するかどうか (要素は最大2つ)</param>
		public static string[] Split(string str, string delim, bool trim, bool skipEmpty, bool once)
		{
			if (str == null)
			{
				return new string[0];
			}
			List<string> list = new List<string>();
			if (string.IsNullOrEmpty(delim))
			{
				Add(list, str, trim, skipEmpty);
				return list.ToArray();
			}
			int start = 0;
			while (true)
			{
				int pos = str.IndexOf(delim, start, System.StringComparison.Ordinal);
				if (pos < 0)
				{
					break;
				}
				Add(list, str.Substring(start, pos - start), trim, skipEmpty);
				start = pos + delim.Length;
				if (once)
				{
					break;
				}
			}
			Add(list, str.Substring(start), trim, skipEmpty);
			return list.ToArray();
		}

		private static void Add(List<string> list, string s, bool trim, bool skipEmpty)
		{
			if (trim)
			{
				s = s.Trim();
			}
			if (skipEmpty && s.Length == 0)
			{
				return;
			}
			list.Add(s);
		}

		/// <summary>
		/// 文字列中の from を全て to に置き換える
		/// </summary>
		public static string Replace(string src, string from, string to)
		{
			if (src == null || string.IsNullOrEmpty(from))
			{
				return src;
			}
			return src.Replace(from, to ?? string.Empty);
		}

		/// <summary>
		/// 文字列中の &lt;0&gt;, &lt;1&gt;, ... をタブ区切りのパラメータで置き換える
		/// </summary>
		public static string Replace(string src, string param)
		{
			return Replace(src, Split(param, "\t"));
		}

		/// <summary>
		/// 文字列中の &lt;n&gt; を param[n] で置き換える (該当するパラメータがないものはそのまま)
		/// </summary>
		public static string Replace(string src, string[] param)
		{
			if (src == null || param == null || param.Length == 0)
			{
				return src;
			}
			StringBuilder sb = new StringBuilder(src.Length);
			int i = 0;
			while (i < src.Length)
			{
				char c = src[i];
				if (c == '<')
				{
					int j = i + 1;
					int n = 0;
					while (j < src.Length && src[j] >= '0' && src[j] <= '9' && j - i <= 9)
					{
						n = n * 10 + (src[j] - '0');
						j++;
					}
					if (j > i + 1 && j < src.Length && src[j] == '>' && n < param.Length)
					{
						sb.Append(param[n]);
						i = j + 1;
						continue;
					}
				}
				sb.Append(c);
				i++;
			}
			return sb.ToString();
		}

		/// <summary>
		/// jar 内のテキストファイル (UTF-8) を行ごとの配列で読み込む。ファイルがない場合は null
		/// </summary>
		public static string[] LoadStringArray(JarInflater jar, string name)
		{
			return LoadStringArray(jar, name, false);
		}

		/// <summary>
		/// jar 内のテキストファイル (UTF-8) を行ごとの配列で読み込む。ファイルがない場合は null
		/// </summary>
		/// <param name="skipEmpty">空行 (空白だけの行を含む) を除くかどうか</param>
		public static string[] LoadStringArray(JarInflater jar, string name, bool skipEmpty)
		{
			byte[] data = jar.GetData(name);
			if (data == null)
			{
				return null;
			}
			string text = Encoding.UTF8.GetString(data);
			if (text.Length > 0 && text[0] == '\uFEFF')
			{
				text = text.Substring(1);
			}
			text = text.Replace("\r\n", "\n").Replace('\r', '\n');
			if (text.EndsWith("\n"))
			{
				text = text.Substring(0, text.Length - 1);
			}
			if (text.Length == 0)
			{
				return new string[0];
			}
			List<string> lines = new List<string>();
			foreach (string line in text.Split('\n'))
			{
				if (skipEmpty && line.Trim().Length == 0)
				{
					continue;
				}
				lines.Add(skipEmpty ? line.Trim() : line);
			}
			return lines.ToArray();
		}
	}
}
