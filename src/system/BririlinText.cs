/*
 * The game's text helper (data/, main/, friend and form code call system.BririlinText.LT): the
 * framework's bririlin.unity.util.BririlinText, whose LT it inherits unchanged.
 */
namespace system
{
	public class BririlinText : bririlin.unity.util.BririlinText
	{
		protected BririlinText()
		{
		}
	}
}
