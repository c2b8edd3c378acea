/*
 * StringEx.cs
 * java.lang.String's instance methods whose Java meaning differs from .NET's, as static calls:
 * SubstringJ takes Java's (begin, end) indexes, not (start, length).
 */
namespace java.lang {

public static class StringEx {
	public static int Length(string s) {
		return s.Length;
	}

	public static char CharAt(string s, int index) {
		return s[index];
	}

	public static string SubstringJ(string s, int beginIndex) {
		return s.Substring(beginIndex);
	}

	public static string SubstringJ(string s, int beginIndex, int endIndex) {
		if (beginIndex < 0 || endIndex > s.Length || beginIndex > endIndex) {
			throw new System.ArgumentOutOfRangeException("begin " + beginIndex + ", end " + endIndex + ", length " + s.Length);
		}
		return s.Substring(beginIndex, endIndex - beginIndex);
	}
}
}
