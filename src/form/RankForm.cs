/*
 * RankForm.cs
 * The net ranking ("ハイスコア" of the system menu): the match form in its ranking mode, which
 * downloads the top shops by visitors and the player's neighbourhood from the ranking service.
 */
namespace form
{
	public class RankForm : system.form.MatchForm
	{
		public RankForm() : base(system.form.MatchForm.TYPE_RANKING)
		{
		}

		public override string ToString()
		{
			return "RankForm";
		}
	}
}
