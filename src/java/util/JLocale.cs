/*
 * JLocale.cs
 * java.util.Locale: the default one is the process's current culture.
 */
namespace java.util {

public class JLocale {
	private readonly string language_;
	private readonly string country_;

	private JLocale(string language, string country) {
		language_ = language;
		country_ = country;
	}

	// from a culture name such as "ja-JP" or "zh-Hans-CN"; the invariant culture has neither part
	public static JLocale GetDefault() {
		string name = System.Globalization.CultureInfo.CurrentCulture.Name;
		string[] parts = name.Split('-');
		string language = parts[0].ToLowerInvariant();
		string country = string.Empty;
		for (int i = 1; i < parts.Length; i++) {
			string p = parts[i];
			if ((p.Length == 2 && char.IsLetter(p[0]) && char.IsLetter(p[1]))
					|| (p.Length == 3 && char.IsDigit(p[0]) && char.IsDigit(p[1]) && char.IsDigit(p[2]))) {
				country = p.ToUpperInvariant();
				break;
			}
		}
		return new JLocale(language, country);
	}

	// the ISO 3166 country code, or "" when the locale names none
	public string GetCountry() {
		return country_;
	}
}
}
