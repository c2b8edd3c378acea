/*
 * Joins page-name parts with slashes into one path and sends it, with a tracking id and the
 * package-name switch, to bririlin.unity.analytics.AnalyticsTracker.TrackPageView.
 */
namespace analytics
{

    /// <summary>
    /// アナリティクスを管理します。
    /// </summary>
    public class AnalyticsTracker
    {
		private const string PROPERTY_ID = "YOUR_ANALYTICS_PROPERTY_ID";

		/// <summary>
		/// コンストラクター。
		/// </summary>
		public AnalyticsTracker()
		{
			
		}

		/// <summary>
		/// 画面遷移を送信します。
		/// </summary>
		/// <param name="packageName">パッケージ名を追加するかどうか</param>
		/// <param name="p">ページ名を階層化した配列。</param>
		public static void TrackPageView(bool packageName, params string[] p)
		{
			// Sends to the class's fixed PROPERTY_ID, so callers pick an id only through
			// TrackPageViewId.
			TrackPageViewId(packageName, PROPERTY_ID, p);
		}
		
		/// <summary>
		/// 画面遷移を送信します。
		/// </summary>
		/// <param name="packageName">パッケージ名を追加するかどうか</param>
		/// <param name="id">送信先のトラッキングID</param>
		/// <param name="p">ページ名を階層化した配列。</param>
		public static void TrackPageViewId(bool packageName, string id, params string[] p)
		{
			string url = string.Empty;

			// For example, p = {"shop", "menu"} gives "shop/menu", and an empty array sends an
			// empty string. A null entry adds no text, but its slash is still written.
			for(int i = 0; i < p.Length; i++)
			{
				if(i != 0)
				{
					url += "/";
				}

				url += p[i];
			}

			// Tracking is sent immediately here, so DispatchPageView does nothing.
			bririlin.unity.analytics.AnalyticsTracker.TrackPageView(packageName, id, url);
		}
		
		/// <summary>
		/// 画面遷移をすぐ送信させます。
		/// </summary>
		public static void DispatchPageView()
		{

		}
	}
}
