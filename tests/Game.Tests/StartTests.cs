using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		private const int KEY_OK = 20;
		private const int KEY_BACK = 24;
		private const int SOFT_LEFT = 2097152;
		private const int SOFT_RIGHT = 4194304;

		/// <summary>From the title, a new game: the intro talks are stacked on the shop.</summary>
		private static string NewGame(GameRun game)
		{
			game.Until("TitleForm");
			game.Key(KEY_OK);
			return game.Until("まずはメニュー");
		}

		/// <summary>Reads the talks away until the shop's own soft key shows.</summary>
		private static void ToShop(GameRun game)
		{
			for (int i = 0; i < 10 && game.Screen().Contains("SubForm"); i++)
			{
				game.Key(KEY_OK);
			}
			game.Until("soft keys:  | ｼｽﾃﾑ");
		}

		/// <summary>The shop's system window, then one of its rows (the first tap chooses, the second opens).</summary>
		private static void SystemRow(GameRun game, int x, int y)
		{
			game.Key(SOFT_RIGHT);
			game.Until("SubForm:90");
			game.Tap(x, y);
			game.Tap(x, y);
		}

		/// <summary>Waits for a dialog's text (while a dialog waits, the next input line is its answer).</summary>
		private static void Dialog(GameRun game, string text)
		{
			string output = "";
			for (int i = 0; i < 200 && !output.Contains(text); i++)
			{
				System.Threading.Thread.Sleep(50);
				output += game.Output();
			}
			Assert.Contains(text, output);
		}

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

		[Fact]
		public void NewGameOpensTheShopUnderTheFiveIntroTalks()
		{
			using (GameRun game = GameRun.Start())
			{
				string screen = NewGame(game);
				Assert.Equal(5, Regex.Matches(screen, @"form \d: SubForm:0").Count);
				Assert.DoesNotContain("時刻が取得できていません", screen);
				ToShop(game);
				// the intro is shown once: the flag was set when it was pushed
				game.Frames(20);
				Assert.DoesNotContain("SubForm", game.Screen());
			}
		}

		[Fact]
		public void SavedShopIsOfferedOnTheTitleAfterARestart()
		{
			string dir = GameRun.NewDataDir();
			using (GameRun game = GameRun.Start(dir))
			{
				NewGame(game);
				ToShop(game);
				// the bottom menu gives the save soft key (label 7)
				game.Tap(24, 370);
				game.Until("soft keys: ｾｰﾌﾞ");
				game.Key(SOFT_LEFT);
				game.Until("ゲームセーブ完了");
			}
			using (GameRun game = GameRun.Start(dir))
			{
				string title = game.Until("つづきから");
				Assert.Contains("所持金 30000G", title);
			}
		}

		[Fact]
		public void SaveAndQuitFromTheSystemWindowEndsTheHost()
		{
			using (GameRun game = GameRun.Start())
			{
				NewGame(game);
				ToShop(game);
				SystemRow(game, 170, 223);
				game.Until("ゲームを終了します");
				// いいえ is chosen first: choose はい and decide
				game.Tap(88, 242);
				game.Tap(88, 242);
				Assert.True(game.HasExited(20000));
			}
		}

		[Fact]
		public void BackKeyAsksBeforeEndingTheGame()
		{
			using (GameRun game = GameRun.Start())
			{
				NewGame(game);
				ToShop(game);
				game.Output();
				game.Key(KEY_BACK);
				Dialog(game, "ゲームを終了します");
				game.Line("2");
				Assert.Contains("form 0: GameForm", game.Until("ｼｽﾃﾑ"));
				game.Key(KEY_BACK);
				Dialog(game, "ゲームを終了します");
				game.Line("1");
				game.Frames(5);
				Assert.True(game.HasExited(20000));
			}
		}

		[Fact]
		public void SettingsShowAndTakeTheSavedValuesByTouch()
		{
			using (GameRun game = GameRun.Start())
			{
				NewGame(game);
				ToShop(game);
				SystemRow(game, 70, 223);
				string screen = game.Until("SubForm:5");
				Assert.Contains("string 76,196 6x12 #1E1E1E \"3\"", screen);
				// quality: the chosen one is highlighted
				Assert.Contains("fill 151,161 54x14 #9FBDFF", screen);
				game.Tap(121, 168);
				Assert.Contains("fill 94,161 54x14 #9FBDFF", game.Screen());
				// BGM: the right end of the slider is the loudest
				game.Tap(176, 196);
				Assert.Contains("string 76,196 6x12 #1E1E1E \"5\"", game.Screen());
				// back saves the system settings
				game.Key(SOFT_RIGHT);
				game.Until("soft keys:  | ｼｽﾃﾑ");
			}
		}
	}
}
