/*
 * Button.cs
 * A button of a FepPanel. The panel's first button confirms the text, the next one goes back.
 */
namespace bririlin.unity.util {

public class Button : Component {
	/// <summary>文字の周りの余白</summary>
	private const int PADDING = 4;

	private string label_;

	public Button(string label) {
		label_ = label ?? string.Empty;
	}

	public override int GetWidth() {
		return StringWidth(label_) + PADDING * 2;
	}

	public override int GetHeight() {
		return LineHeight() + PADDING * 2;
	}

	internal override string GetCaption() {
		return label_;
	}
}
}
