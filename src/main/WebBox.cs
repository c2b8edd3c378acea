/*
 * Wraps the native web view for forms. Creation, URL loading, visibility and disposal forward
 * directly to WebBoxPlugin, while SetViewRect first converts a rectangle from game coordinates to
 * screen coordinates. Create is the checked path: it returns null on failure instead of an object.
 */
using form;
using bririlin.unity.ui;
using bririlin.unity.util;
using surface;
using native;

namespace main
{
    public class WebBox
    {
        public WebBox()
        {
            WebBoxPlugin.Create();
        }

        private WebBox(bool created)
        {
        }

        /// <summary>
        /// On success the private constructor is used, so the plugin is not created a second time
        /// as the public constructor would do.
        /// </summary>
        public static WebBox Create()
        {
            bool ret = WebBoxPlugin.Create();
            if (!ret)
            {
                return null;
            }
            return new WebBox(true);
        }

        public void SetViewRect(int x, int y, int width, int height)
        {
            SetViewRect(null, x, y, width, height);
        }

        /// <summary>
        /// ビューの配置矩形を設定する。
        /// </summary>
        /// <param name="x">座標X</param>
        /// <param name="y">座標Y</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        public void SetViewRect(Graphics g, int x, int y, int width, int height)
        {
            // A Graphics argument adds its origin, so callers can pass coordinates relative to
            // what they are drawing.
            if (g != null)
            {
                x += g.GetOriginX();
                y += g.GetOriginY();
            }
            GameView gameView = GameView.GetInstance();
            // The scale ratio is a percentage. At 150, a game x of 40 becomes GetX() + 60. The
            // 0.01f offset keeps values such as 59.999 from truncating to 59.
            x = gameView.GetX() + (int)(x * gameView.GetScaleRatio() / 100.0f + 0.01f);
            y = gameView.GetY() + (int)(y * gameView.GetScaleRatio() / 100.0f + 0.01f);
            width = (int)(width * gameView.GetScaleRatio() / 100.0f + 0.01f);
            height = (int)(height * gameView.GetScaleRatio() / 100.0f + 0.01f);
            WebBoxPlugin.SetViewRect(x, y, width, height);
        }

        /// <summary>
        /// 指定したURLの画面を表示する。
        /// </summary>
        /// <param name="url"></param>
        public void LoadUrl(string url)
        {
            WebBoxPlugin.LoadUrl(url);
        }

        /// <summary>
        /// 保持リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            WebBoxPlugin.Dispose();
        }

        /// <summary>
        /// ビューの表示状態を返す。
        /// </summary>
        public bool Visible()
        {
            return WebBoxPlugin.Visible();
        }

        /// <summary>
        /// ビューの表示状態を設定する。
        /// </summary>
        public void SetVisible(bool visible)
        {
            WebBoxPlugin.SetVisible(visible);
        }
    }
}
