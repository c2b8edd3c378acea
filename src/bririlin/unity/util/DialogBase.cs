/*
 * DialogBase.cs
 * Results of a dialog form: the result is the number of the button chosen, counted from the
 * left, so the first button ("はい" of "はい\tいいえ") is OK.
 */
namespace bririlin.unity.util {

public class DialogBase {
	public const int DIALOG_RESULT_OK = 0;
}
}
