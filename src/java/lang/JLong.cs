/*
 * JLong.cs
 * java.lang.Long's static side.
 */
namespace java.lang {

public static class JLong {
	// a signed decimal number: an optional '+' or '-' and digits, nothing else
	public static long ParseLong(string s) {
		return long.Parse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture);
	}
}
}
