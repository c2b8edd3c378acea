/*
 * JString.cs
 * java.lang.String's static side: valueOf, and new String(bytes) in the platform charset (UTF-8).
 */
namespace java.lang {

public static class JString {
	public static string ValueOf(int i) {
		return i.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string ValueOf(long l) {
		return l.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string ValueOf(object obj) {
		return (obj == null) ? "null" : obj.ToString();
	}

	public static string New(byte[] bytes) {
		return System.Text.Encoding.UTF8.GetString(bytes);
	}
}
}
