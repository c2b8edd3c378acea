/*
 * A string kept masked in memory: each character XORed with a random mask of the instance, so the
 * plain text is not in memory. It may hold null. Two SecureStrings are equal when their strings are.
 */
using System;

namespace bririlin.unity.util
{
	public class SecureString
	{
		private readonly char mask_;
		private readonly char[] chars_;

		public SecureString(string value)
		{
			mask_ = (char)NextMask();
			if (value == null)
			{
				return;
			}
			chars_ = new char[value.Length];
			for (int i = 0; i < chars_.Length; ++i)
			{
				chars_[i] = Mask(value[i], i);
			}
		}

		private static int NextMask()
		{
			return Random.Shared.Next(1, 0x10000);
		}

		private char Mask(char c, int index)
		{
			return (char)(c ^ mask_ ^ (index * 0x9e37));
		}

		/// <summary>
		/// 文字列から作る
		/// </summary>
		public static SecureString ValueOf(string value)
		{
			return new SecureString(value);
		}

		/// <summary>
		/// 文字列を返す (s が null の場合は null)
		/// </summary>
		public static string ToString(SecureString s)
		{
			return s == null ? null : s.Get();
		}

		/// <summary>
		/// 文字列を返す
		/// </summary>
		public string Get()
		{
			if (chars_ == null)
			{
				return null;
			}
			char[] plain = new char[chars_.Length];
			for (int i = 0; i < plain.Length; ++i)
			{
				plain[i] = Mask(chars_[i], i);
			}
			return new string(plain);
		}

		/// <summary>
		/// 文字数を返す (null の場合は 0)
		/// </summary>
		public int Length()
		{
			return chars_ == null ? 0 : chars_.Length;
		}

		public bool EndsWith(string suffix)
		{
			string s = Get();
			return s != null && s.EndsWith(suffix, StringComparison.Ordinal);
		}

		public override bool Equals(object obj)
		{
			SecureString other = obj as SecureString;
			return other != null && string.Equals(Get(), other.Get(), StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			string s = Get();
			return s == null ? 0 : s.GetHashCode();
		}

		public override string ToString()
		{
			return Get();
		}

		public static explicit operator string(SecureString s)
		{
			return ToString(s);
		}
	}
}
