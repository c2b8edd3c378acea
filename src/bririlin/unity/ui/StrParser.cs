/*
 * StrParser.cs
 * Number parsing that answers a default instead of throwing.
 */
namespace bririlin.unity.ui {
using System.Globalization;

public static class StrParser {
	/// <summary>10 進数の整数として読む。読めなければ def を返す</summary>
	public static int ParseDecInt(string str, int def) {
		int value;
		if (str != null && int.TryParse(str.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value)) {
			return value;
		}
		return def;
	}
}
}
