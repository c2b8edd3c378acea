using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		private const int KEY_OK = 20;
		private const int KEY_BACK = 24;
		private const int KEY_LEFT = 16;
		private const int SOFT_LEFT = 2097152;
		private const int SOFT_RIGHT = 4194304;

		/// <summary>From the title, a new game: the intro talks are stacked on the shop, the first on top.</summary>
		private static string NewGame(GameRun game)
		{
			game.Until("TitleForm");
			game.Key(KEY_OK);
			return game.Until("いらっしゃいませ!!");
		}

		/// <summary>
		/// Reads the talks away (a talk on top takes OK) and closes the day's bonus until the shop's
		/// own soft key shows.
		/// </summary>
		private static void ToShop(GameRun game)
		{
			for (int i = 0; i < 200; i++)
			{
				string screen = game.Screen();
				MatchCollection forms = Regex.Matches(screen, @"form \d+: (\S+)");
				string top = forms.Count == 0 ? "" : forms[forms.Count - 1].Groups[1].Value;
				if (top.StartsWith("GameForm") && screen.Contains("| ｼｽﾃﾑ |"))
				{
					return;
				}
				if (top.StartsWith("SubForm"))
				{
					// a talk reads on with OK; a window with a back soft key (the day's bonus) closes with it
					game.Key(Regex.IsMatch(screen, @"soft keys: [^|\n]*\| 戻る") ? SOFT_RIGHT : KEY_OK);
				}
				else
				{
					game.Frames(5);
				}
			}
			game.Until("| ｼｽﾃﾑ |");
		}

		/// <summary>The shop's system window, then one of its rows (the first tap chooses, the second opens).</summary>
		private static void SystemRow(GameRun game, int x, int y)
		{
			game.Key(SOFT_RIGHT);
			game.Until("SubForm:90");
			game.Tap(x, y);
			game.Tap(x, y);
		}

		/// <summary>
		/// The system window's オプション row opens the system menu (SubForm type 4: フレンド, 他の店舗,
		/// セーブ, 設定変更, 遊び方, ハイスコア, ｹﾞｰﾑ終了, drawn 25 apart at the screen's left); a row is
		/// chosen by touch (the first tap selects, the second decides).
		/// </summary>
		private static void OptionRow(GameRun game, int row)
		{
			SystemRow(game, 70, 167);
			game.Until("SubForm:4");
			game.Tap(25, 183 + 25 * row);
			game.Tap(25, 183 + 25 * row);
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
				// the title keeps being updated and drawn
				Assert.Contains("はじめから", game.Until("TitleForm"));
				game.Line("quit");
				Assert.True(game.HasExited(20000));
				Assert.Equal(0, game.ExitCode);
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
				// the talks read in the order they were pushed: an OK once a talk is fully shown
				// (3 characters a frame) shows the next one
				foreach (string talk in new string[] { "間違えた", "ここは商店街", "お客さんが満足", "まずはメニュー" })
				{
					Assert.DoesNotContain(talk, screen);
					game.Frames(20);
					game.Key(KEY_OK);
					screen = game.Until(talk);
				}
				Assert.Single(Regex.Matches(screen, @"form \d: SubForm:0"));
				ToShop(game);
				// the intro is shown once: the flag was set when it was pushed
				game.Frames(20);
				Assert.DoesNotContain("いらっしゃいませ", game.Screen());
				// the creation points start full (10 of 10): the meter's touch (key 11) says so
				game.Key(11);
				game.Until("創作ﾎﾟｲﾝﾄは満タンです。");
			}
		}

		/// <summary>
		/// Runs frames until every save the game stored in the cloud is recorded by the game server;
		/// answers the file of the last one in the cloud-save stand-in.
		/// </summary>
		private static string WaitForTheUpload(GameRun game, string dir)
		{
			for (int i = 0; i < 400; i++)
			{
				game.Frames(10);
				System.Threading.Thread.Sleep(50);
				MatchCollection recorded = Regex.Matches(game.Log(), @"save (\S+) recorded");
				if (recorded.Count > 0 && recorded.Count == Regex.Matches(game.Log(), @"\[oss\] stored ").Count)
				{
					return System.IO.Path.Combine(dir, "oss", "sweets-save", recorded[recorded.Count - 1].Groups[1].Value);
				}
			}
			Assert.Fail("no upload recorded; host log:\n" + game.Log());
			return null;
		}

		/// <summary>
		/// Continues as soon as the title of a restarted game shows: the title waits for the login to
		/// download the stored save (the file the load reads).
		/// </summary>
		private static void ContinueAfterTheDownload(GameRun game, string dir, string stored)
		{
			game.Key(KEY_OK);
			game.Until("GameForm");
			string local = System.IO.Path.Combine(dir, System.IO.Path.GetFileName(stored));
			Assert.Equal(System.IO.File.ReadAllBytes(stored), System.IO.File.ReadAllBytes(local));
		}

		[Fact]
		public void SavedShopContinuesAfterARestart()
		{
			string dir = GameRun.NewDataDir();
			string stored;
			using (GameRun game = GameRun.Start(dir))
			{
				NewGame(game);
				ToShop(game);
				// the shop's name, from the shop information
				SystemRow(game, 70, 139);
				game.Until("SubForm:49");
				game.Key(SOFT_LEFT);
				game.Line("ちよ子堂");
				game.Until("\"ちよ子堂");
				game.Key(SOFT_RIGHT);
				ToShop(game);
				// the loudest BGM, kept in the system save when the settings close
				SystemRow(game, 70, 223);
				game.Until("SubForm:5");
				game.Tap(176, 196);
				game.Key(SOFT_RIGHT);
				ToShop(game);
				// the bottom menu gives the save soft key (label 7)
				game.Tap(24, 370);
				game.Until("soft keys: ｾｰﾌﾞ");
				game.Key(SOFT_LEFT);
				game.Until("ゲームセーブ完了");
				stored = WaitForTheUpload(game, dir);
			}
			using (GameRun game = GameRun.Start(dir))
			{
				string title = "";
				for (int i = 0; i < 2000 && !title.Contains("つづきから"); i++)
				{
					game.Frames(1);
					title = game.Screen();
				}
				Assert.Contains("\"ちよ子堂", title);
				Assert.Contains("所持金 30000G", title);
				Assert.Contains("0年目 1月 1週", title);
				// continued on the title's first frame: the login has downloaded the save that the load reads
				ContinueAfterTheDownload(game, dir, stored);
				// the intro's flag came back with the save: no intro this time
				game.Frames(20);
				Assert.DoesNotContain("いらっしゃいませ", game.Screen());
				ToShop(game);
				SystemRow(game, 70, 139);
				Assert.Contains("\"ちよ子堂", game.Until("SubForm:49"));
				game.Key(SOFT_RIGHT);
				ToShop(game);
				SystemRow(game, 70, 223);
				Assert.Contains("string 76,196 6x12 #1E1E1E \"5\"", game.Until("SubForm:5"));
			}
		}

		/// <summary>Saves from the shop's bottom menu and answers the game data the game server recorded last.</summary>
		private static bririlin.unity.util.Property SaveFromTheShop(GameRun game, string dir, out string stored)
		{
			game.Tap(24, 370);
			game.Until("soft keys: ｾｰﾌﾞ");
			game.Key(SOFT_LEFT);
			game.Until("ゲームセーブ完了");
			stored = WaitForTheUpload(game, dir);
			byte[] data = Assets.MonkeyScript.CompressioManager.Instance.DecompressionMemoryData(System.IO.File.ReadAllBytes(stored));
			bririlin.unity.util.Property save = new bririlin.unity.util.Property();
			save.Load(data);
			return save;
		}

		/// <summary>AppData.Save: the bins that play changes between a load and the next save</summary>
		private const int DOUGH_STOCK = 14;
		private const int AVAIL_DENDOU_LIST = 95;
		private const int SMALL_SAVE = 97;

		[Fact]
		public void NewGameSavedAndLoadedBackKeepsEveryBin()
		{
			string dir = GameRun.NewDataDir();
			string stored;
			bririlin.unity.util.Property saved;
			using (GameRun game = GameRun.Start(dir))
			{
				NewGame(game);
				ToShop(game);
				saved = SaveFromTheShop(game, dir, out stored);
			}
			// a new game's purse (SMALL_SAVE: money, medals, tickets, creation points now and limit)
			java.io.ByteArrayInputStream purse = new java.io.ByteArrayInputStream(saved.bins[SMALL_SAVE]);
			Assert.Equal(30000L, bririlin.unity.util.StreamUtil.ReadLong(purse));
			Assert.Equal(5, bririlin.unity.util.StreamUtil.ReadInt(purse));
			bririlin.unity.util.StreamUtil.ReadInt(purse);
			Assert.Equal(10, bririlin.unity.util.StreamUtil.ReadInt(purse));
			Assert.Equal(10, bririlin.unity.util.StreamUtil.ReadInt(purse));
			using (GameRun game = GameRun.Start(dir))
			{
				game.Until("つづきから");
				ContinueAfterTheDownload(game, dir, stored);
				ToShop(game);
				bririlin.unity.util.Property again = SaveFromTheShop(game, dir, out stored);
				Assert.Equal(saved.bins.Length, again.bins.Length);
				System.Collections.Generic.List<int> changed = new System.Collections.Generic.List<int>();
				for (int b = 0; b < saved.bins.Length; b++)
				{
					// the dough on the conveyor (DOUGH_STOCK) moves on with every frame played
					if (b != DOUGH_STOCK && b != AVAIL_DENDOU_LIST
						&& !System.Linq.Enumerable.SequenceEqual(saved.bins[b] ?? new byte[0], again.bins[b] ?? new byte[0]))
					{
						changed.Add(b);
					}
				}
				Assert.True(changed.Count == 0, "bins changed: " + string.Join(", ", changed));
				// the hall-of-fame challenges (AVAIL_DENDOU_LIST: a count, then the entries) only
				// grow with play: the saved ones come back first
				byte[] before = saved.bins[AVAIL_DENDOU_LIST];
				byte[] after = again.bins[AVAIL_DENDOU_LIST];
				Assert.True(after.Length >= before.Length);
				Assert.Equal(System.Linq.Enumerable.Skip(before, 4), System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(after, 4), before.Length - 4));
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
				Assert.Equal(0, game.ExitCode);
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
				Assert.Equal(0, game.ExitCode);
			}
		}

		[Fact]
		public void HowToPlayFromTheOptionMenuPagesThroughAndCloses()
		{
			using (GameRun game = GameRun.Start())
			{
				NewGame(game);
				ToShop(game);
				OptionRow(game, 4);
				// the pages of manual.txt (record 0 of the resource store); the last is the about page
				string screen = game.Until("遊び方 1/6");
				Assert.Contains("\"【お店の経営】\"", screen);
				// the right arrow turns the page
				game.Tap(190, 125);
				Assert.Contains("\"【画面下のメニュー】\"", game.Until("遊び方 2/6"));
				// left from the first page goes round to the last
				game.Key(KEY_LEFT);
				game.Key(KEY_LEFT);
				Assert.Contains("\"このゲームについて\"", game.Until("遊び方 6/6"));
				game.Key(SOFT_RIGHT);
				game.Frames(5);
				Assert.EndsWith("SubForm:90", GameRun.Top(game.Screen()));
			}
		}

		[Fact]
		public void EndGameFromTheOptionMenuEndsTheHost()
		{
			using (GameRun game = GameRun.Start())
			{
				NewGame(game);
				ToShop(game);
				OptionRow(game, 6);
				game.Until("\"ゲームを終了します\"");
				// いいえ is chosen first: choose はい and decide
				game.Tap(88, 242);
				game.Tap(88, 242);
				Assert.True(game.HasExited(20000));
				Assert.Equal(0, game.ExitCode);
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
				// BGM by key: down to its row, right one step
				game.Key(19);
				game.Key(18);
				Assert.Contains("string 76,196 6x12 #1E1E1E \"4\"", game.Screen());
			}
		}
	}
}
