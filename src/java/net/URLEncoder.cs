/*
 * URLEncoder.cs
 * java.net.URLEncoder: HTML form encoding. Letters, digits and ".-*_" stay, a space becomes '+',
 * every other character becomes %XX for each of its bytes in the named charset.
 */
namespace java.net {

public static class URLEncoder {
	public static string Encode(string s, string enc) {
		System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(enc);
		System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
		int i = 0;
		while (i < s.Length) {
			char c = s[i];
			if (IsUnreserved(c)) {
				sb.Append(c);
				i++;
			} else if (c == ' ') {
				sb.Append('+');
				i++;
			} else {
				int start = i;
				while (i < s.Length && !IsUnreserved(s[i]) && s[i] != ' ') {
					i++;
				}
				byte[] bytes = encoding.GetBytes(s.Substring(start, i - start));
				foreach (byte b in bytes) {
					sb.Append('%');
					sb.Append("0123456789ABCDEF"[b >> 4]);
					sb.Append("0123456789ABCDEF"[b & 0xf]);
				}
			}
		}
		return sb.ToString();
	}

	private static bool IsUnreserved(char c) {
		return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')
			|| c == '.' || c == '-' || c == '*' || c == '_';
	}
}
}
