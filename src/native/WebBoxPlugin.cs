/*
 * Forwards each WebBox operation to a static method of the Java class plugin.WebBox, with every
 * call wrapped in RunOnUiThread with true. Create and Visible cast the value returned by
 * RunOnUiThread to bool. Create's lambda returns true whenever the Java call completes.
 */
using bririlin.unity.ui;
using UnityEngine;

namespace native
{
    public static class WebBoxPlugin
    {
        // Javaクラス
        private static AndroidJavaClass WebBox;

        static WebBoxPlugin()
        {
            WebBox = new AndroidJavaClass("plugin.WebBox");
        }

        public static bool Create()
        {
            return (bool)IApplication.GetCurrentApp().RunOnUiThread(() =>
            {
                WebBox.CallStatic("create");
                return true;
            },true);
        }

        public static void SetViewRect(int x, int y, int width, int height)
        {
            IApplication.GetCurrentApp().RunOnUiThread(() => {
                WebBox.CallStatic("setViewRect", x, y, width, height);
            },true);
        }

         public static void LoadUrl(string url)
         {
             IApplication.GetCurrentApp().RunOnUiThread(() =>
             {
                 WebBox.CallStatic("loadUrl", url);
             }, true);
         }

         public static void Dispose()
         {
             IApplication.GetCurrentApp().RunOnUiThread(() => {
                 WebBox.CallStatic("dispose");
             }, true);
         }

         public static bool Visible()
         {
             return (bool)IApplication.GetCurrentApp().RunOnUiThread(() =>
             {
                 // The result comes straight from the Java visible method and is passed back
                 // through RunOnUiThread.
                 return WebBox.CallStatic<bool>("visible");
             }, true);
         }

         public static void SetVisible(bool visible)
         {
             IApplication.GetCurrentApp().RunOnUiThread(() => {
                 WebBox.CallStatic("setVisible", visible);
             }, true);
         }
    }
}
