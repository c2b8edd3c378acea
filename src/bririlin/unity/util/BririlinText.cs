/*
 * The framework's text helper: LT translates a text through Language's text table and fills its
 * <0>, <1>, ... with the parameters. system.BririlinText is the game's name for the same helper.
 */
namespace bririlin.unity.util
{
	public class BririlinText
	{
		protected BririlinText()
		{
		}

		/// <summary>
		/// テキストを翻訳する
		/// </summary>
		public static string LT(string text)
		{
			return Language.TranslateText(text, true);
		}

		/// <summary>
		/// テキストを翻訳し、パラメータ (タブ区切り) を埋め込む。テキストが空ならパラメータそのもの
		/// </summary>
		public static string LT(string text, string param)
		{
			return string.IsNullOrEmpty(text) ? param : Language.LT(text, param);
		}

		/// <summary>
		/// テキストを翻訳し、パラメータを順に &lt;0&gt;, &lt;1&gt;, ... に埋め込む
		/// </summary>
		public static string LT(string text, params object[] args)
		{
			string[] param = new string[args == null ? 0 : args.Length];
			for (int i = 0; i < param.Length; ++i)
			{
				param[i] = (args[i] == null) ? "null" : args[i].ToString();
			}
			return StringUtil.Replace(Language.TranslateText(text, true), param);
		}
	}
}
