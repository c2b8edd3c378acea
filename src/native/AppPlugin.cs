/*
 * Static bridge to the Android Java classes plugin.Config and plugin.Utility, created in the
 * static constructor. Init calls Java directly, while the other methods go through RunOnUiThread
 * with true. ShowPurchaseLog casts what comes back to int.
 */
using bririlin.unity.ui;
using UnityEngine;

namespace native
{
    public static class AppPlugin
    {
        // Javaクラス
        private static AndroidJavaClass Config;
        private static AndroidJavaClass Utility;

        /// <summary>
        /// Both Java classes are looked up when this class is first touched, before any method body
        /// runs.
        /// </summary>
        static AppPlugin()
        {
            Config = new AndroidJavaClass("plugin.Config");
            Utility = new AndroidJavaClass("plugin.Utility");
        }

        public static void Init(int language, bool log, string licenseKey)
        {
            Config.CallStatic("init", language, log, licenseKey);
        }

        public static void Finish()
        {
            IApplication.GetCurrentApp().RunOnUiThread(() => {
                Config.CallStatic("finish");
            }, true);
        }

        public static int ShowPurchaseLog(string title, int num, string text, bool log)
        {
            return (int)IApplication.GetCurrentApp().RunOnUiThread(() =>
            {
                return Utility.CallStatic<int>("showPurchaseLog", title, num, text, log);
            }, true);
        }

        public static void LaunchMailer(string subject, string text)
        {
            IApplication.GetCurrentApp().RunOnUiThread(() => {
                Utility.CallStatic("launchMailer", subject, text);
            }, true);
        }
    }
}
