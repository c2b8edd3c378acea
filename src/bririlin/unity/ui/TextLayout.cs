/*
 * TextLayout.cs
 * Text laid out in a box: lines break at "\n" and <br> and wrap at the box width (character by
 * character, as Japanese text wraps). <co=RRGGBB>..</co> colour tags are dropped. The static
 * Draw places the text in a box; an instance also shows its text a few characters a frame
 * (SetSpeed: thousandths of a character per frame) until Flush or the end.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;
using System.Text;

public class TextLayout {
	/// <summary>行の揃え方</summary>
	public static class Arrangement {
		public const int LEFT = Graphics.LEFT;
		public const int CENTER = Graphics.HCENTER;
		public const int RIGHT = Graphics.RIGHT;
	}

	/// <summary>一文字ずつ表示するかどうか、枠の幅で折り返すかどうか</summary>
	private bool step_;
	private bool wrap_;

	private float width_;
	private float height_;
	private int speed_;
	private int color_;
	private int lineSpace_;
	private string text_ = string.Empty;

	/// <summary>タグを除いた表示する文字列と、表示済みの文字数(1/1000 文字単位)</summary>
	private string plain_ = string.Empty;
	/// <summary>
	/// Counted in thousandths of a character, so a speed of 500 reveals one more character every
	/// two frames, and a speed of 1000 reveals one per frame.
	/// </summary>
	private long shown_;

	private Font font_ = new Font();

	public TextLayout() : this(true, true) {
	}

	public TextLayout(bool step, bool wrap) {
		step_ = step;
		wrap_ = wrap;
		color_ = Graphics.GetColorOfRGB(0, 0, 0);
	}

	public void SetSize(float width, float height) {
		width_ = width;
		height_ = height;
	}

	public void SetSpeed(int speed) {
		speed_ = speed;
	}

	public void SetColor(int color) {
		color_ = color;
	}

	/// <summary>文字数の確認に使う大きさ(-1 で確認しない)。描画には関わらない</summary>
	public void SetTextCheckSize(int size) {
	}

	public void SetLineSpace(int lineSpace) {
		lineSpace_ = lineSpace;
	}

	public void SetText(string text) {
		text_ = text ?? string.Empty;
		plain_ = Font.StripTags(text_);
		// Without stepping, the whole text counts as shown at once, so IsEnd is already true and
		// Frame does nothing.
		shown_ = step_ ? 0 : (long)plain_.Length * 1000;
	}

	public string GetText() {
		return text_;
	}

	/// <summary>一フレーム分、表示する文字を進める</summary>
	public void Frame() {
		if (!IsEnd()) {
			// The last step can pass the text's length times 1000; Draw clamps the visible count
			// with Min.
			shown_ += speed_;
		}
	}

	/// <summary>全ての文字を表示する</summary>
	public void Flush() {
		shown_ = (long)plain_.Length * 1000;
	}

	/// <summary>全ての文字を表示し終えたかどうか</summary>
	public bool IsEnd() {
		return shown_ >= (long)plain_.Length * 1000;
	}

	/// <summary>全文を並べたときの高さ</summary>
	public int GetHeight() {
		// With wrapping off, a width of 0 is passed, so only line breaks split the text.
		int lines = Split(font_, plain_, wrap_ ? width_ : 0).Count;
		// Line spacing falls only between lines: 3 lines of a 20-pixel font with spacing 4 give 3
		// * 24 - 4 = 68.
		return lines * (font_.GetHeight() + lineSpace_) - lineSpace_;
	}

	/// <summary>表示済みの文字を (x, y) を左上にして描く</summary>
	public void Draw(Graphics g, float x, float y) {
		Draw(g, x, y, 0);
	}

	/// <summary>scroll ドット上へずらして描く。枠 (高さ) の外の行は描かない</summary>
	public void Draw(Graphics g, float x, float y, int scroll) {
		// Integer division drops the partly shown character: a count of 2500 shows 2 characters.
		int n = (int)System.Math.Min(plain_.Length, shown_ / 1000);
		Font font = g.GetFont();
		List<string> lines = Split(font, plain_, wrap_ ? width_ : 0);
		int color = g.GetColor();
		g.SetColor(color_);
		try {
			float ly = y;
			foreach (string line in lines) {
				if (n <= 0) {
					break;
				}
				// The visible count is spent over the lines in order, so the line where it runs
				// out is cut short and later lines are skipped by the break above.
				string part = line.Length <= n ? line : line.Substring(0, n);
				n -= line.Length;
				// When scrolled, only lines that lie wholly inside the box from y to y + height
				// are drawn, while ly still advances so the lines below keep their places.
				if (scroll == 0 || (ly - scroll >= y && ly - scroll + font.GetHeight() <= y + height_)) {
					g.DrawString(part, x, ly - scroll, Graphics.LEFT | Graphics.TOP);
				}
				ly += font.GetHeight() + lineSpace_;
			}
		} finally {
			// The caller's colour comes back even if drawing throws.
			g.SetColor(color);
		}
	}

	public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color) {
		Draw(g, text, x, y, w, h, color, Arrangement.LEFT, Graphics.LEFT | Graphics.TOP);
	}

	/// <summary>
	/// 文字列を枠 (x, y, w, h) の中に描く。arrangement は行の揃え方、anchor は文章全体の枠の中での位置
	/// </summary>
	public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int arrangement, int anchor) {
		DrawIn(g, g.GetFont(), text, x, y, w, h, color, arrangement, anchor);
	}

	/// <summary>書式(日本語以外の位置・大きさの補正)付きで描く</summary>
	public static void Draw(TextFormat format, Graphics g, string text, float x, float y, float w, float h, int color, int arrangement, int anchor) {
		Font font = g.GetFont();
		if (format != null && format.IsEnable()) {
			if (format.GetFont() != -1) {
				font = new Font(format.GetFont());
			}
			x = format.GetX(x);
			y = format.GetY(y);
			anchor = format.GetAnchor(anchor);
		}
		DrawIn(g, font, text, x, y, w, h, color, arrangement, anchor);
	}

	private static void DrawIn(Graphics g, Font font, string text, float x, float y, float w, float h, int color, int arrangement, int anchor) {
		// A width of 0 or less turns wrapping off, because Split wraps only when the width is
		// above 0.
		List<string> lines = Split(font, Font.StripTags(text ?? string.Empty), w);
		int lineH = font.GetHeight();
		// The block height leaves out line spacing; with h 100 and 3 lines of 20, VCENTER puts the
		// top at y + 20 and BOTTOM at y + 40.
		float total = lines.Count * lineH;
		float top = y;
		if ((anchor & Graphics.VCENTER) != 0) {
			top = y + (h - total) / 2;
		} else if ((anchor & Graphics.BOTTOM) != 0) {
			top = y + h - total;
		}
		Font before = g.GetFont();
		int beforeColor = g.GetColor();
		g.SetFont(font);
		g.SetColor(color);
		try {
			foreach (string line in lines) {
				int lw = font.StringWidth(line);
				float lx = x;
				int align = arrangement;
				// A LEFT (zero) arrangement hands line alignment to the anchor's horizontal bits,
				// so centring the block also centres each line.
				if ((align & Graphics.HCENTER) == 0 && (align & Graphics.RIGHT) == 0) {
					align = anchor;
				}
				if ((align & Graphics.HCENTER) != 0) {
					lx = x + (w - lw) / 2;
				} else if ((align & Graphics.RIGHT) != 0) {
					lx = x + w - lw;
				}
				g.DrawString(line, lx, top, Graphics.LEFT | Graphics.TOP);
				top += lineH;
			}
		} finally {
			// The font and colour return to the caller's even if drawing throws.
			g.SetFont(before);
			g.SetColor(beforeColor);
		}
	}

	/// <summary>改行と枠の幅(0 なら折り返さない)で行に分ける</summary>
	private static List<string> Split(Font font, string text, float width) {
		List<string> lines = new List<string>();
		StringBuilder sb = new StringBuilder();
		int w = 0;
		foreach (char c in text) {
			// The '\r' is skipped so that "\r\n" makes a single break.
			if (c == '\r') {
				continue;
			}
			if (c == '\n') {
				lines.Add(sb.ToString());
				sb.Length = 0;
				w = 0;
				continue;
			}
			int cw = font.CharWidth(c);
			// Because the line must already hold a character before it breaks, a character wider
			// than the box still gets a line of its own and no empty line is made.
			if (width > 0 && sb.Length > 0 && w + cw > width) {
				lines.Add(sb.ToString());
				sb.Length = 0;
				w = 0;
			}
			sb.Append(c);
			w += cw;
		}
		// The last line is always added, so empty text gives one empty line and GetHeight answers
		// one font height.
		lines.Add(sb.ToString());
		return lines;
	}
}
}
