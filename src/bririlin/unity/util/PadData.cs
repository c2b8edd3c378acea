/*
 * PadData.cs
 * Names for the pad's keys as the forms check them: the cursor and select keys are key bits of the
 * Canvas (CheckKeyPulse / CheckKeyRepeat), BACK and MENU are soft-label numbers (IsPushSoftLabel:
 * label 3 is the "back" label (戻る), label 8 the "menu" label (ﾒﾆｭｰ)).
 */
namespace bririlin.unity.util {
using bririlin.unity.ui;

public static class PadData {
	public const int LEFT = Canvas.KEY_LEFT;
	public const int UP = Canvas.KEY_UP;
	public const int RIGHT = Canvas.KEY_RIGHT;
	public const int DOWN = Canvas.KEY_DOWN;
	public const int SELECT = Canvas.KEY_OK;

	public const int BACK = 3;
	public const int MENU = 8;
}
}
