/*
 * Runs the native install bonus flow and turns its result into an IbResult and an optional
 * BonusItem for a listener. LaunchBonusFlow passes the data and request code to the plugin, which
 * returns a string array holding the response code, the message and optional bonus data. The
 * constants name the result codes and intent keys, and LogDebug and LogError print only when debug
 * logging is enabled.
 */
namespace system.install.ui {
  public class IbHelper {
    public const int RESPONSE_RESULT_OK = 0;
    public const int RESPONSE_RESULT_USER_CANCELED = 1;
    public const int RESPONSE_RESULT_ERROR = 2;
    public const int RESPONSE_RESULT_BONUS_ALREADY_RECEIVED = 3;
    public const int IBHELPER_BAD_RESPONSE = - 1;
    public const int IBHELPER_ACTIVITY_NOT_FOUND_EXCEPTION = - 2;
    public const int IBHELPER_USER_CANCELLED = - 3;
    public const int IBHELPER_UNKNOWN_INSTALL_BONUS_RESPONSE = - 4;
    public const int IBHELPER_UNKNOWN_ERROR = - 5;
    bool debugLog_;
    string debugTag_ = "IbHelper";
    int requestCode_;
    IbHelper.OnIbBonusFinished bonusListener_;
    /// <summary>
    /// Intent action and extra keys, held as SecureString constants.
    /// </summary>
    public static readonly bririlin.unity.util.SecureString INTENT_ACTION_INSTALL_BONUS = new bririlin.unity.util.SecureString("net.welmelia.android.INSTALL_BONUS");
    public static readonly bririlin.unity.util.SecureString INTENT_EXTRA_RESPONSE_CODE = new bririlin.unity.util.SecureString("net.welmelia.android.Response");
    public static readonly bririlin.unity.util.SecureString INTENT_EXTRA_INSTALL_BONUS_DATA_VERSION = new bririlin.unity.util.SecureString("net.welmelia.android.InstallBonusDataVersion");
    public static readonly bririlin.unity.util.SecureString INTENT_EXTRA_INSTALL_BONUS_DATA = new bririlin.unity.util.SecureString("net.welmelia.android.InstallBonusData");

    public IbHelper() {
    }

    public void EnableDebugLogging(bool enable) {
      this.debugLog_ = enable;
    }

    // これで実行する
    public void LaunchBonusFlow(bririlin.unity.util.SecureString data, int requestCode, IbHelper.OnIbBonusFinished listener, string extraData) {
      // Java側からの戻り値。string[]が戻ってくる
      string[] ibResult = bririlin.unity.native.BririlinPlugin.LaunchBonusFlow((string)data, requestCode);
      // Element 0 is parsed as the integer response code and element 1 is the message; a
      // non-numeric code makes int.Parse throw out of this method.
      IbResult ibResult2 = new IbResult(int.Parse(ibResult[0]), ibResult[1]);
      BonusItem bonus = null;
      // Bonus data is parsed only when element 2 is present; if parsing fails, the result is
      // replaced with code -1 (IBHELPER_BAD_RESPONSE) and a failure message, and the bonus stays
      // null.
      if (ibResult[2] != null) {
        // うまく通った時はこう
        try {
          bonus = new BonusItem(ibResult[2]);
        }
        catch (System.Exception ex) {
          bririlin.unity.util.Log.Info("Failed to read install bonus data.", (System.Exception)null);
          bririlin.unity.util.Log.Info(string.Empty + ex, (System.Exception)null);
          ibResult2 = new IbResult(- 1, "Failed to read install bonus data.");
        }
      }

      // Without a listener, the result is dropped.
      if (listener != null) {
        listener.Invoke(ibResult2, bonus);
      }
    }

    internal void LogDebug(string msg) {
      if (debugLog_) {
        bririlin.unity.util.Log.Info("[" + this.debugTag_ + "]" + msg, (System.Exception)null);
      }
    }

    internal void LogError(string msg) {
      if (this.debugLog_) {
        bririlin.unity.util.Log.Info("[" + debugTag_ + "]Install bonus error: " + msg, (System.Exception)null);
      }
    }

    /// <summary>
    /// Receives the result and the parsed bonus, which is null when no data came back or it could
    /// not be read.
    /// </summary>
    public delegate void OnIbBonusFinished(IbResult result, BonusItem bonus);
  }
}
