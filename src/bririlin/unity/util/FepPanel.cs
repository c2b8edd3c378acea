/*
 * FepPanel.cs
 * A panel for entering text with the device's keyboard (FEP): headings, a text box and buttons.
 * Start opens the keyboard; when the player has entered the text, the first button is pressed
 * (ComponentAction with type 1), and when the player backs out, the next one.
 * Stand-in for the OS keyboard: it prints the panel (headings and the text so far) on standard
 * output and takes the text from the next input line, read with the host's line reader of the
 * Dialog; the end of the input backs out.
 */
namespace bririlin.unity.util {
using System.Collections.Generic;
using bririlin.unity.ui;

public class FepPanel {
	/// <summary>ボタンが押された</summary>
	private const int ACTION_PRESSED = 1;

	/// <summary>画面に出ているもの(このパネルか Canvas)</summary>
	public static class Display {
		private static object current_;

		public static void SetCurrent(object displayable) {
			current_ = displayable;
		}
	}

	private List<Component> components_ = new List<Component>();

	private FepPanel listener_;

	private string[] softLabels_ = new string[2];

	public int GetWidth() {
		return global::surface.GameView.GetInstance().GetWidth();
	}

	public int GetHeight() {
		return global::surface.GameView.GetInstance().GetGameHeight();
	}

	/// <summary>部品は SetLocation の位置に置く(null のみ: 自動で並べる仕組みは無い)</summary>
	public void SetLayoutManager(object layout) {
	}

	public void Add(Component c) {
		components_.Add(c);
	}

	/// <summary>部品が押されたときに ComponentAction を受けるパネル</summary>
	public void SetComponentListener(FepPanel listener) {
		listener_ = listener;
	}

	public void SetSoftLabel(int index, string label) {
		softLabels_[index] = label;
	}

	/// <summary>文字列の長さ(全角は 2、半角は 1 と数える)</summary>
	public int GetStringLength(string str) {
		int length = 0;
		foreach (char c in str) {
			length += Font.IsHalfWidth(c) ? 1 : 2;
		}
		return length;
	}

	/// <summary>表示する(入力を受ける)</summary>
	public void Show() {
		Start();
	}

	/// <summary>キーボードを開き、入力された文字列か戻るかをボタンの押下として知らせる</summary>
	public void Start() {
		TextBox textBox = null;
		Button decide = null;
		Button back = null;
		string heading = string.Empty;
		foreach (Component c in components_) {
			if (c is Label) {
				heading += (heading.Length > 0 ? " " : string.Empty) + c.GetCaption();
			} else if (c is TextBox && textBox == null) {
				textBox = (TextBox)c;
			} else if (c is Button) {
				if (decide == null) {
					decide = (Button)c;
				} else if (back == null) {
					back = (Button)c;
				}
			}
		}

		System.Console.Out.WriteLine("[input] " + heading);
		if (textBox != null) {
			System.Console.Out.WriteLine("  " + textBox.GetText());
		}
		System.Console.Out.WriteLine("  (the next line is the text" + (decide != null ? ", " + decide.GetCaption() : string.Empty)
			+ "; the end of the input is " + (back != null ? back.GetCaption() : "back") + ")");
		System.Console.Out.Flush();

		string line = Dialog.ReadLine();
		Button pressed;
		if (line == null) {
			pressed = back;
		} else {
			if (textBox != null) {
				textBox.SetText(line);
			}
			pressed = decide;
		}
		if (pressed != null && listener_ != null) {
			listener_.ComponentAction(pressed, ACTION_PRESSED, 0);
		}
	}

	/// <summary>部品が押された(type 1)ときの処理</summary>
	public virtual void ComponentAction(Component c, int type, int param) {
	}
}
}
