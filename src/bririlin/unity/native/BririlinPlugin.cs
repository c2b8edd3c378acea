/*
 * The framework's bridge to its Android Java plugin class bririlin.unity.BririlinPlugin: toasts,
 * the ad-tracking restriction setting, the install-bonus intent to the partner app, and saving a
 * file to the SD card.
 */
using bririlin.unity.ui;
using UnityEngine;

namespace bririlin.unity.native
{
	public static class BririlinPlugin
	{
		// Javaクラス
		private static AndroidJavaClass Plugin;

		static BririlinPlugin()
		{
			Plugin = new AndroidJavaClass("bririlin.unity.BririlinPlugin");
		}

		/// <summary>
		/// トーストを表示する。
		/// </summary>
		/// <param name="text">表示する文字列</param>
		/// <param name="duration">0: 短い、1: 長い</param>
		public static void ShowToast(string text, int duration)
		{
			IApplication.GetCurrentApp().RunOnUiThread(() =>
			{
				Plugin.CallStatic("showToast", text, duration);
			}, false);
		}

		/// <summary>
		/// 追跡型広告制限が有効かどうかを返す。
		/// </summary>
		public static bool IsTapjoyRestriction()
		{
			return Plugin.CallStatic<bool>("isTapjoyRestriction");
		}

		/// <summary>
		/// インストールボーナスのインテントを発行し、結果が戻るまで待つ。
		/// </summary>
		/// <param name="data">相手アプリに渡すデータ</param>
		/// <param name="requestCode">リクエストコード</param>
		/// <returns>{ 結果コード, メッセージ, ボーナスデータ (無ければ null) }</returns>
		public static string[] LaunchBonusFlow(string data, int requestCode)
		{
			return Plugin.CallStatic<string[]>("launchBonusFlow", data, requestCode);
		}

		/// <summary>
		/// SDカードにファイルを保存する。
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="content">内容</param>
		/// <param name="outPath">保存したパス (失敗した時は空文字列)</param>
		public static void SaveToSd(string fileName, byte[] content, out string outPath)
		{
			string path = Plugin.CallStatic<string>("saveToSd", fileName, content);
			outPath = path != null ? path : string.Empty;
		}
	}
}
