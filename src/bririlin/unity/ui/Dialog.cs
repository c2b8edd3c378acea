/*
 * Dialog.cs
 * A modal dialog of the device. Show() waits for the player's answer and returns the button
 * pressed (BUTTON_OK / BUTTON_YES = 4 for the positive button, BUTTON_CANCEL / BUTTON_NO = 8).
 * Stand-in for the OS dialog: it prints the title, the text and the buttons on standard output
 * and takes the answer from the next input line (the host's line reader, SetLineReader):
 * "1" or the first button's name for the first button, "2" or the second's for the second.
 */
namespace bririlin.unity.ui {
using System;

public class Dialog {
	/// <summary>OK ボタンだけの情報</summary>
	public const int DIALOG_OK = 0;
	/// <summary>OK ボタンだけの警告</summary>
	public const int DIALOG_WARNING = 1;
	/// <summary>OK ボタンだけのエラー</summary>
	public const int DIALOG_ERROR = 2;
	/// <summary>はい・いいえ</summary>
	public const int DIALOG_YES_NO = 3;
	/// <summary>OK・キャンセル</summary>
	public const int DIALOG_OK_CANCEL = 4;

	public const int BUTTON_OK = 4;
	public const int BUTTON_YES = 4;
	public const int BUTTON_CANCEL = 8;
	public const int BUTTON_NO = 8;

	/// <summary>答えの一行を読む(ホストが設定する。既定は標準入力)</summary>
	private static Func<string> lineReader_ = () => Console.In.ReadLine();

	private int type_;
	private string title_;
	private string text_ = string.Empty;

	public Dialog(int type, string title) {
		type_ = type;
		title_ = title ?? string.Empty;
	}

	/// <summary>答えを読む関数を設定する(入力の終わりでは null を返すこと)</summary>
	public static void SetLineReader(Func<string> reader) {
		lineReader_ = reader;
	}

	/// <summary>ホストの入力から一行読む(入力の終わりでは null)。テキスト入力のパネルも使う</summary>
	public static string ReadLine() {
		return lineReader_();
	}

	public void SetText(string text) {
		text_ = text ?? string.Empty;
	}

	/// <summary>表示して答えを待ち、押されたボタンを返す</summary>
	public int Show() {
		string[] names;
		int[] buttons;
		if (type_ == DIALOG_YES_NO) {
			names = new string[] { "Yes", "No" };
			buttons = new int[] { BUTTON_YES, BUTTON_NO };
		} else if (type_ == DIALOG_OK_CANCEL) {
			names = new string[] { "OK", "Cancel" };
			buttons = new int[] { BUTTON_OK, BUTTON_CANCEL };
		} else {
			names = new string[] { "OK" };
			buttons = new int[] { BUTTON_OK };
		}

		Console.Out.WriteLine("[dialog] " + title_);
		foreach (string line in Font.StripTags(text_).Split('\n')) {
			Console.Out.WriteLine("  " + line);
		}
		string choice = string.Empty;
		for (int i = 0; i < names.Length; i++) {
			choice += (i > 0 ? "  " : string.Empty) + "[" + (i + 1) + "] " + names[i];
		}
		Console.Out.WriteLine(choice);
		Console.Out.Flush();

		while (true) {
			string answer = lineReader_();
			if (answer == null) {
				// 入力が終わった: ボタンが一つならそれ、二つなら否定のボタン
				return buttons[buttons.Length - 1];
			}
			answer = answer.Trim();
			for (int i = 0; i < names.Length; i++) {
				if (answer == (i + 1).ToString() || string.Equals(answer, names[i], StringComparison.OrdinalIgnoreCase)) {
					return buttons[i];
				}
			}
			if (names.Length == 1) {
				return buttons[0];
			}
			Console.Out.WriteLine("[dialog] answer 1 (" + names[0] + ") or 2 (" + names[1] + ")");
			Console.Out.Flush();
		}
	}
}
}
