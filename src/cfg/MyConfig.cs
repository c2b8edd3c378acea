/*
 * Holds the app's build switches, ids and links as static fields that the static constructor fills
 * once. Several debug switches are copied from DEBUG and PTW at that point. Init must run after
 * Config.Init to choose the language-dependent policy and FAQ links.
 */
using bririlin.common.cfg;
using bririlin.unity.util;

namespace cfg
{
	/// <summary>
	/// 固有のコンフィグ設定です。
	/// </summary>
	public class MyConfig : Config
	{
		/// <summary>
		/// アプリタイプ
		/// </summary>
		public static int APPLI_TYPE;
		
		/// <summary>
		/// ゲームが設計したデバッグかどうか。
		/// </summary>
		public static bool DEBUG;
		
		/// <summary>
		/// 本番かどうか。
		/// </summary>
		public static bool PTW;

		public static bool COUNT_ENABLE;// ハッシュの統計を取るかどうか
		public static bool PRINT;
		public static bool USE_UNUSE_CHECK;

		public static int  LANGUAGE;
		public static bool LOWDEPTH_TEST;
		public static bool FULLSCREEN;	
		public static int  AD_SIZE;	
		public static bool LOCALIZE_FONT_SCALE;	
		public static bool ICLOUD;	
		public static string BASE64_PUBLIC_KEY;
		public static string AD_UNIT_ID;

		public static bool TRACE_URL;
		public static bool DEBUG_UID;
		public static string UID;
		public static bool REGIST_ENABLE;	
		public static bool TRIAL_VERSION;
		public static bool ADMOB_ENABLE;

		public static bool DEBUG_CMD;
		public static bool SHOW_DEBUG;
		public static bool SHOW_FPS;	
		public static bool SHOW_MEM;	
		public static bool UNITY_EDITOR;
		public static int PID;	
		public static string APPLI_NAME;
		public static string OUTPUT_CSV_NAME;
		
		public static long drawTime_;
		public static long updateTime_;

		//
		// 以下は配信時に必ず個別に設定する単位のオンオフです。
		//
		
		/// <summary>
		/// アドモブ広告を使用不可にするかどうか
		/// </summary>
		public static bool ADMOBOFF_ENABLE;

		/// <summary>
		/// タップジョイの機能を有効にするかどうか
		/// </summary>
		public static bool TAPJOY_ENABLE;

		/// <summary>
		/// 画像情報を表示するかどうか無条件に(デバッグ時は有効、そして直接変えても無視。)
		/// </summary>
		public static bool SHOW_IMG_INFO;

		/// <summary>
		/// 画面をスクリーンショットを撮影するかどうか(消したら要素を復活させましょう。)
		/// </summary>
		public static bool SCREENSHOT_TAKE;

		// PTWのデバッグ時でも、公開サーバーに繋いで確認を行いたいサーバー
		// 説明としては
		// MyConfig.PTW_DEBUG_PUBLIC_SERVER = true;
		// 処理 = コネクション先は、パブリックとテストサーバー の２つが存在するので、テストサーバーに繋いでいるところをパブリックサーバーに向ける。
		// MyConfig.PTW_DEBUG_PUBLIC_SERVER = false; 
		// 処理 = コネクション先は、いつも通り。
		public static bool PTW_DEBUG_PUBLIC_SERVER;

		public static string URL_FRIEND_SERVER;

		/// <summary>
		/// URL_RIYOU_KIYAKU and URL_FAQ_LATE_MARKET_ITEM stay null until Init has run.
		/// </summary>
		public static string URL_RIYOU_KIYAKU;

		public static string URL_FAQ_LATE_MARKET_ITEM;
		
		/// <summary>
		/// Runs once, before any MyConfig member is first used. Every field keeps these values
		/// unless other code assigns it later.
		/// </summary>
		static MyConfig()
		{
			APPLI_TYPE 				= 2;
			DEBUG					= false;
			PTW						= false;
			// These copies read DEBUG and PTW at this moment, so both must be assigned above them.
			// Changing DEBUG later at runtime does not update COUNT_ENABLE, PRINT or the other
			// switches derived from it.
			COUNT_ENABLE			= DEBUG;
			PRINT					= DEBUG;
			// On only when DEBUG is true and PTW is false. For example, DEBUG true with PTW true
			// leaves it off.
			USE_UNUSE_CHECK			= DEBUG && !PTW;
			LANGUAGE				= -1;		// サーバーから取る 言語にするか、アプリのメインからの手作業を行うか
			LOWDEPTH_TEST			= false;
			FULLSCREEN				= false;
			AD_SIZE					= 0;
			LOCALIZE_FONT_SCALE		= false;
			ICLOUD					= false;
			BASE64_PUBLIC_KEY		= "YOUR_BASE64_PUBLIC_KEY";
			AD_UNIT_ID				= "YOUR_AD_UNIT_ID";

			TRACE_URL = false;
			DEBUG_UID				= true;
			UID						= "YOUR_DEBUG_UID";
			REGIST_ENABLE			= false;
			TRIAL_VERSION			= false;
			ADMOB_ENABLE			= false;

			DEBUG_CMD				= DEBUG;
			SHOW_DEBUG				= DEBUG && !PTW;
			SHOW_FPS				= DEBUG && !PTW;
			// The && false keeps SHOW_MEM off whatever DEBUG is.
			SHOW_MEM				= DEBUG && false;
			UNITY_EDITOR			= false;
			PID						= 91;
			APPLI_NAME				= "okashi_android_ja";
			OUTPUT_CSV_NAME 		= "Bonbon Cakery";

			drawTime_				= 0;
			updateTime_				= 0;

			ADMOBOFF_ENABLE 		= false;
			TAPJOY_ENABLE			= true;

			// Follows the same rule as SHOW_DEBUG, so it is on only in debug builds that are not
			// PTW.
			SHOW_IMG_INFO = DEBUG && !PTW;

			SCREENSHOT_TAKE = false;

			// 公開サーバーを使用するかどうか(DEBUG && PTW と DEBUG を指定してください。)
			PTW_DEBUG_PUBLIC_SERVER = false;

			// Built from PID, so PID must be assigned above it. With PID 91 the query carries
			// gm=91.
			URL_FRIEND_SERVER  = "http://games.example/friend/?gm=" + PID + "&dl=store";
		}

		/// <summary>
		/// サーバーとの通信が成功後に、初期化する箇所です。
		/// </summary>
		/// <param name="sourceUrl">元配信を行ったWEBのルートURLです。</param>
		public static void Init( string sourceUrl )
		{
			// 共通の配信物を初期化。
			Config.Init( sourceUrl );
			Config.PID = PID;

			// Any language other than Japanese gets the English page under the en path. With PID
			// 91 the page name ends in app_gm91_kiyaku.html.
			if(!Language.Japanese()) {
				URL_RIYOU_KIYAKU = "http://games.example/android/en/policy/app_gm" + PID + "_kiyaku.html";
			}else{
				URL_RIYOU_KIYAKU = "http://games.example/android/policy/app_gm" + PID + "_kiyaku.html";		
			}	
			if(!Language.Japanese()) {
				// The FAQ link follows the same language split and points at the billing anchor of
				// the per-PID page.
				URL_FAQ_LATE_MARKET_ITEM = "http://games.example/android/en/faq/faq_gm" + PID + ".html#billing";
			}else{
				URL_FAQ_LATE_MARKET_ITEM = "http://games.example/android/faq/faq_gm" + PID + ".html#billing";
			}	
		}
	}
}
