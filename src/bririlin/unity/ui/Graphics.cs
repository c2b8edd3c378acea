/*
 * Graphics.cs
 * The framework's drawing API, and the stand-in for the engine's renderer at the same time: the
 * state (colour, origin, clip stack, font, flip and render modes) is kept for real, and every draw
 * call is recorded for the frame instead of producing pixels. The host prints the last frame.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Keeps the drawing state and writes each draw call as one text line into frame_. Between
/// BeginFrame and EndFrame the calls build a frame, and EndFrame turns it into the last frame.
/// Colour, font and sharpness settings persist from one frame to the next.
/// </summary>
public class Graphics {
	#region アンカー
	/// <summary>
	/// Anchors are bit flags that can be combined with |. LEFT and TOP are never tested in
	/// GetAnchorPosition, so an anchor of 0 also places the text by its top-left corner.
	/// </summary>
	public const int LEFT = 1;
	public const int HCENTER = 2;
	public const int RIGHT = 4;
	public const int TOP = 16;
	public const int VCENTER = 32;
	public const int BOTTOM = 64;
	/// <summary>上端で揃える(HCENTER | TCENTER は HCENTER と同じ位置になる)</summary>
	public const int TCENTER = TOP;

	/// <summary>左揃えの文字列</summary>
	public const int Type_Normal = LEFT;
	/// <summary>中央揃えの文字列</summary>
	public const int Type_Center = HCENTER;
	/// <summary>右揃えの文字列</summary>
	public const int Type_Right = RIGHT;
	#endregion

	#region 状態
	/// <summary>描画色(0xAARRGGBB)</summary>
	private int color_;

	/// <summary>原点</summary>
	private int originX_;
	private int originY_;

	/// <summary>クリップ(絶対座標、null はクリップなし)と、積まれたクリップ</summary>
	private float[] clip_;
	/// <summary>
	/// Holds the clips that were in force before each push. An entry may be null, meaning there was
	/// no clip at that point.
	/// </summary>
	private Stack<float[]> clipStack_ = new Stack<float[]>();

	/// <summary>
	/// Size 0, so text is 12 px tall until SetFont replaces this font.
	/// </summary>
	private Font font_ = new Font();

	/// <summary>反転モード(0 : なし, 1 : 左右反転)</summary>
	private int flipMode_;

	/// <summary>描画モード(0 : 通常, 1 : 合成)と、転送元・転送先の割合</summary>
	private int renderMode_;
	/// <summary>
	/// These defaults (255 and 0) are the same values that SetRenderMode() restores.
	/// </summary>
	private int renderSrc_ = 255;
	private int renderDst_;

	/// <summary>シャープネス</summary>
	private bool sharpness_;
	private int sharpnessLevel_;
	private int sharpnessWidth_;
	private int sharpnessHeight_;
	#endregion

	#region フレームの記録
	/// <summary>描いている最中のフレームと、描き終えた最後のフレーム</summary>
	private List<string> frame_ = new List<string>();
	/// <summary>
	/// Replaced by EndFrame, never cleared. GetLastFrame wraps this list for reading.
	/// </summary>
	private List<string> lastFrame_ = new List<string>();
	#endregion

	public Graphics() {
		// The default colour is opaque black, 0xFF000000.
		color_ = GetColorOfRGB(0, 0, 0);
	}

	#region 色
	public static int GetColorOfRGB(int r, int g, int b) {
		// Alpha is always 0xFF, and each channel is clamped to 0..255. For example, (300, -5, 16)
		// becomes 255, 0, 16, giving 0xFFFF0010.
		return unchecked((int)0xFF000000) | (Clamp(r) << 16) | (Clamp(g) << 8) | Clamp(b);
	}

	private static int Clamp(int v) {
		return v < 0 ? 0 : (v > 255 ? 255 : v);
	}

	/// <summary>
	/// The value is stored as given, alpha included. Record prints only the low 24 bits.
	/// </summary>
	public void SetColor(int color) {
		color_ = color;
	}

	public void SetColor(int r, int g, int b) {
		color_ = GetColorOfRGB(r, g, b);
	}

	public int GetColor() {
		return color_;
	}
	#endregion

	#region 原点
	/// <summary>
	/// Replaces the origin rather than adding to it. The origin is applied when a clip is set and
	/// when a draw call is recorded.
	/// </summary>
	public void SetOrigin(int x, int y) {
		originX_ = x;
		originY_ = y;
	}

	public int GetOriginX() {
		return originX_;
	}

	public int GetOriginY() {
		return originY_;
	}
	#endregion

	#region クリップ
	/// <summary>クリップを設定する(積まれたクリップは残る)</summary>
	public void SetClip(float x, float y, float w, float h) {
		// Replaces the current clip with no intersection. The position is converted to absolute
		// coordinates now, so a later SetOrigin does not move the clip.
		clip_ = new float[] { originX_ + x, originY_ + y, w, h };
	}

	/// <summary>全てのクリップを解除する</summary>
	public void ClearClip() {
		clip_ = null;
		clipStack_.Clear();
	}

	/// <summary>今のクリップを積み、指定範囲と重なる部分に狭める</summary>
	public void PushClip(float x, float y, float w, float h) {
		ClipRect(x, y, w, h, true);
	}

	/// <summary>積んだクリップに戻す</summary>
	public void PopClip() {
		// Popping an empty stack leaves no clip instead of throwing.
		clip_ = clipStack_.Count > 0 ? clipStack_.Pop() : null;
	}

	/// <summary>今のクリップを指定範囲と重なる部分に狭める。push なら前のクリップを積む</summary>
	public void ClipRect(float x, float y, float w, float h, bool push) {
		if (push) {
			clipStack_.Push(clip_);
		}
		// Example: with origin 0 and the current clip {10,10,100,50}, ClipRect(50,40,100,100)
		// gives l=50, t=40, rr=min(150,110)=110, b=min(140,60)=60. The new clip is {50,40,60,20}.
		// Rectangles that do not overlap give a width or height of 0.
		float[] r = new float[] { originX_ + x, originY_ + y, w, h };
		if (clip_ != null) {
			float l = System.Math.Max(r[0], clip_[0]);
			float t = System.Math.Max(r[1], clip_[1]);
			float rr = System.Math.Min(r[0] + r[2], clip_[0] + clip_[2]);
			float b = System.Math.Min(r[1] + r[3], clip_[1] + clip_[3]);
			r = new float[] { l, t, System.Math.Max(0, rr - l), System.Math.Max(0, b - t) };
		}
		clip_ = r;
	}

	/// <summary>絶対座標の範囲が今のクリップの中に少しでも見えるかどうか</summary>
	private bool IsVisible(float x, float y, float w, float h) {
		if (clip_ == null) {
			return true;
		}
		// A zero or negative size is tested as 1 px, so a zero-length shape is still checked at
		// its position.
		if (w <= 0) w = 1;
		if (h <= 0) h = 1;
		// The edges are exclusive: a rectangle that only touches the clip's border counts as not
		// visible.
		return x < clip_[0] + clip_[2] && x + w > clip_[0] && y < clip_[1] + clip_[3] && y + h > clip_[1];
	}
	#endregion

	#region フォント
	public void SetFont(Font font) {
		if (font != null) {
			font_ = font;
		}
	}

	/// <summary>今のフォントを返す。dst を渡したときはその大きさを今のフォントに合わせて返す</summary>
	public Font GetFont(Font dst) {
		// Returns the shared font itself, so changing it changes the font this Graphics draws
		// with.
		if (dst == null) {
			return font_;
		}
		// Only the size is copied into dst.
		dst.SetSize(font_.GetSize(), true);
		return dst;
	}

	public Font GetFont() {
		return font_;
	}
	#endregion

	#region モード
	public void SetFlipMode(int mode) {
		flipMode_ = mode;
	}

	public void SetRenderMode(int mode, int src, int dst) {
		renderMode_ = mode;
		renderSrc_ = src;
		renderDst_ = dst;
	}

	/// <summary>描画モードを通常に戻す</summary>
	public void SetRenderMode() {
		SetRenderMode(0, 255, 0);
	}

	public void SetSharpnessEnable(bool enable) {
		sharpness_ = enable;
	}

	public void SetSharpnessEnable(bool enable, int level, int width, int height) {
		sharpness_ = enable;
		sharpnessLevel_ = level;
		sharpnessWidth_ = width;
		sharpnessHeight_ = height;
	}
	#endregion

	#region アンカー計算
	/// <summary>アンカー指定の位置から左上の位置を求める</summary>
	public static int[] GetAnchorPosition(int x, int y, int width, int height, int anchor) {
		int left = x;
		int top = y;
		// HCENTER is tested before RIGHT, so HCENTER|RIGHT centres. Example: x=100 with width 30
		// or 31 gives left = 85, because width/2 uses integer division.
		if ((anchor & HCENTER) != 0) {
			left -= width / 2;
		} else if ((anchor & RIGHT) != 0) {
			left -= width;
		}
		if ((anchor & VCENTER) != 0) {
			top -= height / 2;
		} else if ((anchor & BOTTOM) != 0) {
			top -= height;
		}
		return new int[] { left, top };
	}
	#endregion

	#region 描画
	public void FillRect(float x, float y, float w, float h) {
		Record("fill", x, y, w, h, null);
	}

	/// <summary>枠を描く(幅 w+1, 高さ h+1)</summary>
	public void DrawRect(float x, float y, float w, float h) {
		// Each side is one pixel larger than asked: DrawRect(0,0,10,5) is recorded as 10+1 by 5+1,
		// that is 11x6.
		Record("rect", x, y, w + 1, h + 1, null);
	}

	/// <summary>枠を描く(幅 w, 高さ h)</summary>
	public void DrawRect2(float x, float y, float w, float h) {
		Record("rect", x, y, w, h, null);
	}

	public void DrawLine(float x1, float y1, float x2, float y2, float width) {
		float l = System.Math.Min(x1, x2);
		float t = System.Math.Min(y1, y2);
		// Records the line's bounding box widened by its width. Example: (10,20)-(4,25) with width
		// 2 is recorded at 4,20 with size 8x7.
		Record("line", l, t, System.Math.Abs(x2 - x1) + width, System.Math.Abs(y2 - y1) + width, null);
	}

	public void DrawImage(Image image, float x, float y) {
		if (image == null) {
			return;
		}
		DrawImage(image, x, y, 0, 0, image.GetWidth(), image.GetHeight());
	}

	/// <summary>画像の (sx, sy, w, h) の部分を (x, y) に描く</summary>
	public void DrawImage(Image image, float x, float y, float sx, float sy, float w, float h) {
		if (image == null) {
			return;
		}
		// Without scaling, the source and destination are the same size.
		RecordImage(image, x, y, w, h, sx, sy, w, h);
	}

	/// <summary>画像の (sx, sy, sw, sh) の部分を (dx, dy, dw, dh) に拡大縮小して描く</summary>
	public void DrawScaledImage(Image image, float dx, float dy, float dw, float dh, float sx, float sy, float sw, float sh) {
		if (image == null) {
			return;
		}
		RecordImage(image, dx, dy, dw, dh, sx, sy, sw, sh);
	}

	private void RecordImage(Image image, float x, float y, float w, float h, float sx, float sy, float sw, float sh) {
		// The image is named by Image.ToString, which gives its name and size.
		string text = image + " from " + Num(sx) + "," + Num(sy) + " " + Num(sw) + "x" + Num(sh);
		if (flipMode_ != 0) {
			text += " flip " + flipMode_;
		}
		if (renderMode_ != 0) {
			text += " blend " + renderSrc_ + "/" + renderDst_;
		}
		Record("image", x, y, w, h, text);
		// what the image holds, when the program drew it (an offscreen), in the image's own
		// coordinates, indented under it
		IList<string> drawn = image.GetDrawnFrame();
		// The offscreen's last completed frame is added after the image's own line, each line
		// indented by two spaces. These lines are not moved by this origin and not tested against
		// this clip.
		if (drawn != null && drawn != frame_) {
			foreach (string line in drawn) {
				frame_.Add("  " + line);
			}
		}
	}

	public void DrawString(string str, float x, float y) {
		DrawString(str, x, y, 0);
	}

	public void DrawString(string str, float x, float y, int anchor) {
		DrawText(font_, str, x, y, anchor);
	}

	/// <summary>色を指定して描く。色は元に戻す</summary>
	public void DrawString(string str, float x, float y, int anchor, int color) {
		// Puts the caller's colour back after drawing, so the colour passed here lasts for this
		// one string only.
		int before = color_;
		SetColor(color);
		DrawString(str, x, y, anchor);
		color_ = before;
	}

	/// <summary>数値を文字列にして描く</summary>
	public void DrawString(long value, float x, float y) {
		DrawString(value.ToString(), x, y, 0);
	}

	public void DrawString(long value, float x, float y, int anchor) {
		DrawString(value.ToString(), x, y, anchor);
	}

	public void DrawString(TextFormat format, long value, float x, float y, int anchor) {
		DrawString(format, value.ToString(), x, y, anchor);
	}

	/// <summary>タグ(&lt;co=RRGGBB&gt;..&lt;/co&gt;, &lt;br&gt;)付きの文字列を描く</summary>
	public void DrawString2(string str, float x, float y) {
		DrawString2(str, x, y, 0);
	}

	public void DrawString2(string str, float x, float y, int anchor) {
		// Strips the tags before measuring, so the width counts only visible text, and each <br>
		// adds a line to the height.
		DrawText(font_, Font.StripTags(str), x, y, anchor);
	}

	/// <summary>書式(日本語以外の位置・大きさの補正)付きで文字列を描く</summary>
	public void DrawString(TextFormat format, string str, float x, float y) {
		DrawString(format, str, x, y, 0);
	}

	public void DrawString(TextFormat format, string str, float x, float y, int anchor) {
		DrawFormatted(format, str, x, y, anchor);
	}

	public void DrawString2(TextFormat format, string str, float x, float y) {
		DrawString2(format, str, x, y, 0);
	}

	public void DrawString2(TextFormat format, string str, float x, float y, int anchor) {
		DrawFormatted(format, Font.StripTags(str), x, y, anchor);
	}

	private void DrawFormatted(TextFormat format, string str, float x, float y, int anchor) {
		Font font = font_;
		// The format is used only when it is enabled. A font value of -1 keeps the current font.
		if (format != null && format.IsEnable()) {
			if (format.GetFont() != -1) {
				// The value is used as a size: 0..2 select the preset sizes, other values are
				// pixel sizes.
				font = new Font(format.GetFont());
			}
			x = format.GetX(x);
			y = format.GetY(y);
			anchor = format.GetAnchor(anchor);
		}
		DrawText(font, str, x, y, anchor);
	}

	private void DrawText(Font font, string str, float x, float y, int anchor) {
		if (str == null) {
			return;
		}
		// Example: "ab\ncd" in the default 12 px font gives width 2×(12+1)/2 = 12, 2 lines and
		// height 24.
		int w = font.StringWidth(str);
		int lines = 1;
		foreach (char c in str) {
			if (c == '\n') lines++;
		}
		int h = font.GetHeight() * lines;
		// The anchor is computed on whole numbers and the fractional part is added back
		// afterwards: x = 10.5 places the text from 10, then adds 0.5.
		int[] pos = GetAnchorPosition((int)x, (int)y, w, h, anchor);
		Record("string", pos[0] + (x - (int)x), pos[1] + (y - (int)y), w, h, str);
	}

	/// <summary>描画を記録する(座標は原点からの相対)</summary>
	private void Record(string kind, float x, float y, float w, float h, string text) {
		// Visibility is tested in absolute coordinates, after the origin has been added.
		float ax = originX_ + x;
		float ay = originY_ + y;
		if (!IsVisible(ax, ay, w, h)) {
			return;
		}
		// Example of a recorded line: "fill 5,7 10x4 #FF0000".
		string line = kind + " " + Num(ax) + "," + Num(ay) + " " + Num(w) + "x" + Num(h);
		if (kind == "image") {
			line += " " + text;
		} else {
			// Alpha is dropped, so only RRGGBB is printed.
			line += " #" + (color_ & 0xFFFFFF).ToString("X6");
			if (text != null) {
				// Newlines are escaped so every record stays on one line.
				line += " \"" + text.Replace("\n", "\\n") + "\"";
			}
		}
		frame_.Add(line);
	}

	private static string Num(float v) {
		// Example: 1.234 becomes "1.23" and 3 becomes "3", always with '.' as the decimal point.
		return v.ToString("0.##", CultureInfo.InvariantCulture);
	}
	#endregion

	#region フレーム
	/// <summary>フレームの描画を始める。状態を初期に戻し、記録を空にする</summary>
	public void BeginFrame() {
		// Resets origin, clip, render mode and flip mode, but colour, font and sharpness carry
		// over from the previous frame.
		frame_ = new List<string>();
		originX_ = 0;
		originY_ = 0;
		ClearClip();
		SetRenderMode();
		flipMode_ = 0;
	}

	/// <summary>オフスクリーン用の Graphics を捨てる。記録を空にする</summary>
	public void Dispose(bool all) {
		// Clears both frames, so GetDrawnFrame on the image then returns an empty list.
		frame_ = new List<string>();
		lastFrame_ = new List<string>();
	}

	/// <summary>フレームの描画を終える。記録が最後のフレームになる</summary>
	public void EndFrame() {
		// Hands the list over itself, not a copy, and starts an empty list for the next frame.
		lastFrame_ = frame_;
		frame_ = new List<string>();
	}

	/// <summary>最後に描き終えたフレームの記録</summary>
	public IList<string> GetLastFrame() {
		// The wrapper reads the list that is current at this moment. After the next EndFrame, a
		// wrapper taken earlier still shows the older frame.
		return lastFrame_.AsReadOnly();
	}
	#endregion
}
}
