/*
 * Font.cs
 * The framework's font. There is no glyph renderer here, so the metrics are fixed: a full-width
 * character is as wide as the pixel size, a half-width one (ASCII, half-width kana) half as wide.
 */
namespace bririlin.unity.ui {
using System.Text;

public class Font {
	/// <summary>標準の大きさ(SetSize(0))のピクセル数</summary>
	public const int SIZE_DEFAULT = 12;

	/// <summary>大きい文字(SetSize(1))のピクセル数</summary>
	public const int SIZE_LARGE = 16;

	/// <summary>小さい文字(SetSize(2))のピクセル数</summary>
	public const int SIZE_SMALL = 10;

	/// <summary>設定された大きさ(0..2 は既定の大きさ、それ以外はピクセル数)</summary>
	private int size_;

	/// <summary>破棄されたかどうか</summary>
	private bool disposed_;

	public Font() {
		size_ = 0;
	}

	public Font(int size) {
		size_ = size;
	}

	/// <summary>大きさを設定する。0..2 は既定の大きさ、8 以上はピクセル数</summary>
	public void SetSize(int size, bool apply) {
		size_ = size;
	}

	/// <summary>設定された大きさを返す</summary>
	public int GetSize() {
		return size_;
	}

	/// <summary>実際のピクセル数</summary>
	public int GetPixelSize() {
		switch (size_) {
		case 0:
			return SIZE_DEFAULT;
		case 1:
			return SIZE_LARGE;
		case 2:
			return SIZE_SMALL;
		}
		return size_ < 0 ? SIZE_DEFAULT : size_;
	}

	/// <summary>一行の高さ</summary>
	public int GetHeight() {
		return GetPixelSize();
	}

	/// <summary>一文字の幅</summary>
	public int CharWidth(char c) {
		int px = GetPixelSize();
		return IsHalfWidth(c) ? (px + 1) / 2 : px;
	}

	/// <summary>文字列の幅(改行は最も長い行の幅)</summary>
	public int StringWidth(string str) {
		if (str == null) {
			return 0;
		}
		int max = 0;
		int w = 0;
		foreach (char c in str) {
			if (c == '\n') {
				if (w > max) max = w;
				w = 0;
				continue;
			}
			if (c == '\r') {
				continue;
			}
			w += CharWidth(c);
		}
		return w > max ? w : max;
	}

	/// <summary>書式(日本語以外の文字の大きさ)を適用した文字列の幅</summary>
	public int StringWidth(TextFormat format, string str) {
		if (format == null || format.GetFont() == -1) {
			return StringWidth(str);
		}
		return new Font(format.GetFont()).StringWidth(str);
	}

	public void Dispose() {
		disposed_ = true;
	}

	/// <summary>半角文字かどうか</summary>
	public static bool IsHalfWidth(char c) {
		return c < 0x100 || (c >= 0xFF61 && c <= 0xFF9F);
	}

	/// <summary>&lt;co=RRGGBB&gt;, &lt;/co&gt; を取り除き、&lt;br&gt; を改行にする</summary>
	public static string StripTags(string str) {
		if (str == null || str.IndexOf('<') < 0) {
			return str;
		}
		StringBuilder sb = new StringBuilder();
		int i = 0;
		while (i < str.Length) {
			char c = str[i];
			if (c == '<') {
				int end = str.IndexOf('>', i);
				if (end > i) {
					string tag = str.Substring(i + 1, end - i - 1);
					if (tag == "br") {
						sb.Append('\n');
						i = end + 1;
						continue;
					}
					if (tag.StartsWith("co=") || tag == "/co") {
						i = end + 1;
						continue;
					}
				}
			}
			sb.Append(c);
			i++;
		}
		return sb.ToString();
	}
}
}
