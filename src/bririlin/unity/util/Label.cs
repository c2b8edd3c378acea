/*
 * Label.cs
 * A line of text on a FepPanel.
 */
namespace bririlin.unity.util {

public class Label : Component {
	private string text_;

	public Label(string text) {
		text_ = text ?? string.Empty;
	}

	public override int GetWidth() {
		return StringWidth(text_);
	}

	public override int GetHeight() {
		return LineHeight();
	}

	internal override string GetCaption() {
		return text_;
	}
}
}
