/*
 * URLDecoder.cs
 * java.net.URLDecoder: undoes HTML form encoding. '+' becomes a space and each run of %XX
 * escapes is read as bytes in the platform charset (UTF-8); a broken escape throws.
 */
namespace java.net {

public static class URLDecoder {
	public static string Decode(string s) {
		System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
		int i = 0;
		while (i < s.Length) {
			char c = s[i];
			if (c == '+') {
				sb.Append(' ');
				i++;
			} else if (c == '%') {
				System.IO.MemoryStream bytes = new System.IO.MemoryStream();
				while (i < s.Length && s[i] == '%') {
					if (i + 2 >= s.Length) {
						throw new System.ArgumentException("URLDecoder: Incomplete trailing escape (%) pattern");
					}
					int hi = HexValue(s[i + 1]);
					int lo = HexValue(s[i + 2]);
					if (hi < 0 || lo < 0) {
						throw new System.ArgumentException("URLDecoder: Illegal hex characters in escape (%) pattern");
					}
					bytes.WriteByte((byte)((hi << 4) | lo));
					i += 3;
				}
				sb.Append(System.Text.Encoding.UTF8.GetString(bytes.ToArray()));
			} else {
				sb.Append(c);
				i++;
			}
		}
		return sb.ToString();
	}

	private static int HexValue(char c) {
		if (c >= '0' && c <= '9') {
			return c - '0';
		}
		if (c >= 'a' && c <= 'f') {
			return c - 'a' + 10;
		}
		if (c >= 'A' && c <= 'F') {
			return c - 'A' + 10;
		}
		return -1;
	}
}
}
