using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void LaunchLogsInAndOpensTheTitle()
		{
			using (GameRun game = GameRun.Start())
			{
				string title = game.Until("TitleForm");
				Assert.Contains("はじめから", title);
				Assert.Contains("Success In ReceiveEnterGameServer", game.Log());
			}
		}
	}
}
