/*
 * TextFormat.cs
 * A layout correction for a string drawn in a language other than Japanese (the code's own
 * layout is the Japanese one). Written as "font,x,y,anchor": font is a pixel size, x and y move
 * the position when signed ("+5", "-2") or replace it when not, anchor replaces the anchor;
 * an empty field keeps the value. In Japanese the format does nothing.
 */
namespace bririlin.unity.ui {
using System.Globalization;
using bririlin.unity.util;

public class TextFormat {
	private int font_ = -1;

	private float x_;
	private bool xRelative_ = true;

	private float y_;
	private bool yRelative_ = true;

	private int anchor_ = -1;

	private TextFormat() {
	}

	public static TextFormat Create(string format) {
		TextFormat tf = new TextFormat();
		if (format == null) {
			return tf;
		}
		string[] f = format.Split(',');
		if (f.Length > 0 && f[0].Trim().Length > 0) {
			tf.font_ = int.Parse(f[0].Trim(), CultureInfo.InvariantCulture);
		}
		if (f.Length > 1) {
			ParsePosition(f[1], out tf.x_, out tf.xRelative_);
		}
		if (f.Length > 2) {
			ParsePosition(f[2], out tf.y_, out tf.yRelative_);
		}
		if (f.Length > 3 && f[3].Trim().Length > 0) {
			tf.anchor_ = int.Parse(f[3].Trim(), CultureInfo.InvariantCulture);
		}
		return tf;
	}

	private static void ParsePosition(string s, out float value, out bool relative) {
		s = s.Trim();
		value = 0;
		relative = true;
		if (s.Length == 0) {
			return;
		}
		relative = s[0] == '+' || s[0] == '-';
		value = float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>書式が効くかどうか(日本語では効かない)</summary>
	public bool IsEnable() {
		return !Language.Japanese();
	}

	/// <summary>文字の大きさ(指定がなければ -1)</summary>
	public int GetFont() {
		return IsEnable() ? font_ : -1;
	}

	public float GetX(float x) {
		if (!IsEnable()) {
			return x;
		}
		return xRelative_ ? x + x_ : x_;
	}

	public float GetY(float y) {
		if (!IsEnable()) {
			return y;
		}
		return yRelative_ ? y + y_ : y_;
	}

	public int GetAnchor(int anchor) {
		if (!IsEnable() || anchor_ == -1) {
			return anchor;
		}
		return anchor_;
	}
}
}
