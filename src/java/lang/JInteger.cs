/*
 * JInteger.cs
 * java.lang.Integer: an int as an object (to keep in a Vector), and int parsing.
 */
namespace java.lang {

public sealed class JInteger {
	private readonly int value_;

	public JInteger(int value) {
		value_ = value;
	}

	public int IntValue() {
		return value_;
	}

	// a signed decimal number: an optional '+' or '-' and digits, nothing else
	public static int ParseInt(string s) {
		return int.Parse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture);
	}

	public static JInteger ValueOf(string s) {
		return new JInteger(ParseInt(s));
	}

	public static explicit operator int(JInteger i) {
		return i.value_;
	}

	public override bool Equals(object obj) {
		return obj is JInteger other && other.value_ == value_;
	}

	public override int GetHashCode() {
		return value_;
	}

	public override string ToString() {
		return value_.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
}
