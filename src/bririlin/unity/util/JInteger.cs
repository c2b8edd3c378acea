/*
 * A boxed int in the style of java.lang.Integer: ParseInt/ValueOf read a decimal string (an optional
 * sign, digits) and throw FormatException otherwise; a JInteger converts to int with a cast.
 */
using System;
using System.Globalization;

namespace bririlin.unity.util
{
	public class JInteger
	{
		private readonly int value_;

		public JInteger(int value)
		{
			value_ = value;
		}

		public int IntValue()
		{
			return value_;
		}

		/// <summary>
		/// 10進数の文字列を int にする
		/// </summary>
		public static int ParseInt(string s)
		{
			if (s == null)
			{
				throw new FormatException("null");
			}
			return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
		}

		public static JInteger ValueOf(string s)
		{
			return new JInteger(ParseInt(s));
		}

		public static explicit operator int(JInteger i)
		{
			return i.value_;
		}

		public override bool Equals(object obj)
		{
			JInteger other = obj as JInteger;
			return other != null && other.value_ == value_;
		}

		public override int GetHashCode()
		{
			return value_;
		}

		public override string ToString()
		{
			return value_.ToString(CultureInfo.InvariantCulture);
		}
	}
}
