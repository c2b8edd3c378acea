/*
 * TextBox.cs
 * The text field of a FepPanel: columns x rows characters wide (half-width), holding the text the
 * player enters. At most the maximum length of characters is kept, as the device's keyboard
 * takes no more.
 */
namespace bririlin.unity.util {

public class TextBox : Component {
	private string text_;

	private int columns_;

	private int rows_;

	/// <summary>入力モード(文字の種類)</summary>
	private int inputMode_;

	/// <summary>入力できる最大文字数(0 : 制限なし)</summary>
	private int maxLength_;

	public TextBox(string text, int columns, int rows, int inputMode) {
		text_ = text ?? string.Empty;
		columns_ = columns;
		rows_ = rows;
		inputMode_ = inputMode;
	}

	public string GetText() {
		return text_;
	}

	/// <summary>キーボードで入力された文字列にする</summary>
	internal void SetText(string text) {
		text_ = text ?? string.Empty;
		if (maxLength_ > 0 && text_.Length > maxLength_) {
			text_ = text_.Substring(0, maxLength_);
		}
	}

	public void SetInputMode(int inputMode) {
		inputMode_ = inputMode;
	}

	public void SetMaxLength(int maxLength) {
		maxLength_ = maxLength;
	}

	public override int GetWidth() {
		return StringWidth(new string('w', columns_));
	}

	public override int GetHeight() {
		return LineHeight() * rows_;
	}

	internal override string GetCaption() {
		return text_;
	}
}
}
