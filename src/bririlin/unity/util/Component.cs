/*
 * Component.cs
 * A part of a FepPanel (label, text box, button): its place on the panel and its size.
 */
namespace bririlin.unity.util {
using bririlin.unity.ui;

public abstract class Component {
	protected int x_;
	protected int y_;

	public void SetLocation(int x, int y) {
		x_ = x;
		y_ = y;
	}

	public abstract int GetWidth();

	public abstract int GetHeight();

	/// <summary>部品の見出し(表示する文字列)</summary>
	internal abstract string GetCaption();

	/// <summary>文字列の幅(標準のフォントで)</summary>
	protected static int StringWidth(string str) {
		Font font = new Font();
		int width = font.StringWidth(str);
		font.Dispose();
		return width;
	}

	protected static int LineHeight() {
		Font font = new Font();
		int height = font.GetHeight();
		font.Dispose();
		return height;
	}
}
}
