/*
 * Canvas.cs
 * The framework's screen: it owns the Graphics the forms draw on, the key state the forms read
 * (bit masks, one bit per key, as CheckKeyPulse(1048576) etc.), the touch position and state,
 * and the soft key labels. The host feeds it the player's input (PressKey, Tap) between frames;
 * each frame ProcessInput turns that input into the state the frame reads.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;
using bririlin.unity.form;

public class Canvas {
	#region キー
	/// <summary>
	/// Keys use bits 16 to 24; keyHold_ has one counter for each of the 32 bits.
	/// </summary>
	public const int KEY_LEFT = 1 << 16;
	public const int KEY_UP = 1 << 17;
	public const int KEY_RIGHT = 1 << 18;
	public const int KEY_DOWN = 1 << 19;
	public const int KEY_OK = 1 << 20;
	public const int KEY_SOFT1 = 1 << 21;
	public const int KEY_SOFT2 = 1 << 22;
	public const int KEY_MENU = 1 << 23;
	/// <summary>戻るキー (Android の back): フォームには届かず、アプリケーションの終了の確認になる</summary>
	public const int KEY_BACK = 1 << 24;

	/// <summary>キーリピートが始まるまでのフレーム数と、その後の間隔</summary>
	private const int REPEAT_DELAY = 8;
	/// <summary>
	/// With REPEAT_DELAY 8 and REPEAT_INTERVAL 2, a key held continuously pulses on frame 1, then
	/// repeats on frames 10, 12, 14 and so on.
	/// </summary>
	private const int REPEAT_INTERVAL = 2;
	#endregion

	#region タッチの状態
	public const int TOUCH_NONE = 0;
	public const int TOUCH_DOWN = 1;
	public const int TOUCH_MOVE = 2;
	public const int TOUCH_UP = 3;
	#endregion

	private static Canvas instance_;

	private Graphics graphics_ = new Graphics();

	private int background_;

	private bool linearFilter_;

	private IApplication display_;

	/// <summary>押されているキー、このフレームで押されたキー、リピート中のキー</summary>
	private int keyState_;
	private int keyPulse_;
	private int keyRepeat_;

	/// <summary>前のフレームで押されていたキー</summary>
	private int keyLast_;

	/// <summary>押されたまま決定済みで、離されるまで無視するキー</summary>
	private int keyIgnore_;

	/// <summary>キーを見せないかどうか(このフレームで更新しなかったフォームを描く間)</summary>
	private bool keyHidden_;

	/// <summary>キーを押し続けているフレーム数</summary>
	private int[] keyHold_ = new int[32];

	/// <summary>次のフレームで押すキー(ホストの入力)</summary>
	private int keyPending_;

	/// <summary>タッチの位置と状態、次のフレームからのタッチ(ホストの入力)</summary>
	private int touchX_;
	private int touchY_;
	private int touchState_;
	private Queue<int[]> touchPending_ = new Queue<int[]>();

	/// <summary>ソフトキーのラベル</summary>
	private string[] softLabels_ = new string[4];

	/// <summary>画面に重ねる広告のビュー(出していなければ null)</summary>
	private AdMobView adMobView_ = null;

	public static Canvas GetInstance() {
		if (instance_ == null) {
			instance_ = new Canvas();
		}
		return instance_;
	}

	/// <summary>画面(ビューポート)の高さ</summary>
	public int GetHeight() {
		// Returns 0 until SetDisplayCurrent has been called.
		return display_ == null ? 0 : display_.GetHeight();
	}

	private Canvas() {
		background_ = Graphics.GetColorOfRGB(0, 0, 0);
	}

	public Graphics GetGraphics() {
		return graphics_;
	}

	#region 表示
	public void SetBackground(int color) {
		background_ = color;
	}

	/// <summary>このキャンバスに表示するアプリケーションを設定する</summary>
	public void SetDisplayCurrent(IApplication app) {
		display_ = app;
	}

	public void SetLinearFilterEnable(bool enable) {
		linearFilter_ = enable;
	}

	/// <summary>ブラウザで開く</summary>
	public static void OpenBrowser(string url) {
		UrlOpener.Open(url);
	}
	#endregion

	#region 入力(ホストから)
	/// <summary>次のフレームでキーを押す(1 フレームだけ押して離す)</summary>
	public void PressKey(int key) {
		// Keys given between frames are ORed together and consumed by the next ProcessInput; to
		// hold a key, it must be pressed again before every frame.
		keyPending_ |= key;
	}

	/// <summary>次のフレームで (x, y) をタッチし、その次のフレームで離す</summary>
	public void Tap(int x, int y) {
		// ProcessInput takes one entry per frame, so the touch is DOWN on one frame and UP on the
		// next.
		touchPending_.Enqueue(new int[] { x, y, TOUCH_DOWN });
		touchPending_.Enqueue(new int[] { x, y, TOUCH_UP });
	}

	/// <summary>
	/// フレームの始めに呼ぶ。ホストの入力をこのフレームのキーとタッチの状態にする
	/// </summary>
	public void ProcessInput() {
		int state = keyPending_;
		keyPending_ = 0;
		// Ignore bits are kept only for keys still pressed, so an ignored key counts again once it
		// has been released and pressed anew.
		keyIgnore_ &= state;
		state &= ~keyIgnore_;
		// A pulse is a key that was not pressed on the previous frame (after ignored keys are
		// removed).
		keyPulse_ = state & ~keyLast_;
		keyRepeat_ = keyPulse_;
		for (int i = 0; i < 32; i++) {
			int bit = 1 << i;
			if ((state & bit) == 0) {
				keyHold_[i] = 0;
				continue;
			}
			keyHold_[i]++;
			// For example, keyHold_ 10 gives (10 - 8) % 2 == 0, so it repeats; 9 and 11 do not.
			if (keyHold_[i] > REPEAT_DELAY && (keyHold_[i] - REPEAT_DELAY) % REPEAT_INTERVAL == 0) {
				keyRepeat_ |= bit;
			}
		}
		keyState_ = state;
		keyLast_ = state;

		// A queued touch wins; otherwise DOWN and MOVE continue as MOVE, and UP becomes NONE on
		// the frame after.
		if (touchPending_.Count > 0) {
			int[] t = touchPending_.Dequeue();
			touchX_ = t[0];
			touchY_ = t[1];
			touchState_ = t[2];
		} else if (touchState_ == TOUCH_DOWN || touchState_ == TOUCH_MOVE) {
			touchState_ = TOUCH_MOVE;
		} else {
			touchState_ = TOUCH_NONE;
		}
	}
	#endregion

	#region キーの状態
	/// <summary>キーが押されているかどうか</summary>
	public bool CheckKeyState(int key) {
		// While keys are hidden, every query reports no key.
		return !keyHidden_ && (keyState_ & key) != 0;
	}

	/// <summary>キーがこのフレームで押されたかどうか</summary>
	public bool CheckKeyPulse(int key) {
		return !keyHidden_ && (keyPulse_ & key) != 0;
	}

	/// <summary>キーがこのフレームで押されたか、押し続けてリピートしたかどうか</summary>
	public bool CheckKeyRepeat(int key) {
		return !keyHidden_ && (keyRepeat_ & key) != 0;
	}

	/// <summary>押されているキーの全ビット</summary>
	public int GetKeypadState() {
		return keyHidden_ ? 0 : keyState_;
	}

	/// <summary>キーを見せない(true)か、見せる(false)</summary>
	public void SetKeyHidden(bool hidden) {
		keyHidden_ = hidden;
	}

	/// <summary>このフレームでキーを押したことにする</summary>
	public void KeyClick(int key) {
		// Only pulse and repeat are set, not the held state, and the next ProcessInput overwrites
		// both.
		keyPulse_ |= key;
		keyRepeat_ |= key;
	}

	/// <summary>
	/// 今押されているキーを決定済みにする。離されるまで押されていないものとする
	/// (前の画面で押したキーが次の画面で効かないように)
	/// </summary>
	public void DecideKeyState() {
		// Keys held now stay ignored by ProcessInput until they are released.
		keyIgnore_ |= keyState_;
		keyState_ = 0;
		keyPulse_ = 0;
		keyRepeat_ = 0;
	}

	/// <summary>キー入力を全て捨てる</summary>
	public void ClearKeyBuffer() {
		// Unlike DecideKeyState, this also drops keys pressed since the last frame.
		keyPending_ = 0;
		keyIgnore_ |= keyState_;
		keyState_ = 0;
		keyPulse_ = 0;
		keyRepeat_ = 0;
	}
	#endregion

	#region タッチ
	public int GetTouchX() {
		return touchX_;
	}

	public int GetTouchY() {
		return touchY_;
	}

	/// <summary>TOUCH_NONE, TOUCH_DOWN(このフレームで触れた), TOUCH_MOVE(触れ続けている), TOUCH_UP(このフレームで離れた)</summary>
	public int GetTouchState() {
		return touchState_;
	}
	#endregion

	#region ソフトキー
	/// <summary>ソフトキーのラベルを設定する(null はラベルなし)</summary>
	public void SetSoftLabel(string label0, string label1, string label2, string label3) {
		softLabels_[0] = label0;
		softLabels_[1] = label1;
		softLabels_[2] = label2;
		softLabels_[3] = label3;
	}

	/// <summary>最前面のフォームのラベルを表示し直す</summary>
	public void UpdateSoftLabel() {
		// The application set on this canvas is preferred; IApplication.GetCurrentApp is used only
		// when none was set.
		IApplication app = display_ != null ? display_ : IApplication.GetCurrentApp();
		FormManagerBase fm = app == null ? null : app.GetFormManager();
		FormBase top = fm == null ? null : fm.GetTopForm();
		if (top == null) {
			SetSoftLabel(null, null, null, null);
			return;
		}
		SetSoftLabel(top.GetSoftLabel(0), top.GetSoftLabel(1), top.GetSoftLabel(2), top.GetSoftLabel(3));
	}

	public string GetSoftLabel(int index) {
		// index must be 0 to 3, the size of softLabels_.
		return softLabels_[index];
	}

	public string GetSoftLabelL() {
		return softLabels_[0];
	}

	public string GetSoftLabelR() {
		return softLabels_[1];
	}

	/// <summary>画面に重ねている広告のビュー(出していなければ null)</summary>
	public AdMobView GetAdMobView() {
		return adMobView_;
	}
	#endregion
}
}
