using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
	/// <summary>The creation jobs (issue 19), played from the title of a new game.</summary>
	public class CreationTests
	{
		private const int OK = 1048576;
		private const int SOFT_R = 4194304;

		private readonly ITestOutputHelper out_;

		public CreationTests(ITestOutputHelper output)
		{
			out_ = output;
		}

		/// <summary>A new game on the shop screen, the intro talk read.</summary>
		private static GameRun NewGame(string dir = null, params string[] settings)
		{
			GameRun g = GameRun.Start(dir, settings);
			g.Until("はじめから", 120);
			g.Tap(120, 160);
			g.Until("GameForm", 60);
			SkipTalk(g);
			return g;
		}

		private static string Top(string screen)
		{
			return screen.Split('\n').Where(l => l.StartsWith("form ")).LastOrDefault() ?? "";
		}

		/// <summary>Reads through the talk windows on top; returns the screen under them.</summary>
		private static string SkipTalk(GameRun g)
		{
			string s = g.Screen();
			for (int i = 0; i < 40 && Top(s).EndsWith("SubForm:0"); i++)
			{
				g.Key(OK);
				g.Frames(8);
				s = g.Screen();
			}
			return s;
		}

		/// <summary>A tap and the frames the game needs to take it.</summary>
		private static string Do(GameRun g, int x, int y)
		{
			g.Tap(x, y);
			g.Frames(12);
			return g.Screen();
		}

		/// <summary>Taps twice: the first selects, the second decides.</summary>
		private static string Pick(GameRun g, int x, int y)
		{
			Do(g, x, y);
			return Do(g, x, y);
		}

		/// <summary>Presses a key (talks read first) until the screen shows the text.</summary>
		private static string Press(GameRun g, int key, string text, int tries = 40)
		{
			string s = SkipTalk(g);
			for (int i = 0; i < tries && !s.Contains(text); i++)
			{
				g.Key(key);
				g.Frames(10);
				s = SkipTalk(g);
			}
			Found(text, s);
			return s;
		}

		private void Dump(string s)
		{
			out_.WriteLine(string.Join("\n", s.Split('\n').Where(l => !l.StartsWith("image") && !l.StartsWith("line") && !l.StartsWith("fill") && !l.StartsWith("rect") && !l.StartsWith(" "))));
		}

		private static void Found(string text, string s)
		{
			if (!s.Contains(text))
			{
				throw new Xunit.Sdk.XunitException("\"" + text + "\" not shown; screen:\n" + string.Join("\n", s.Split('\n').Where(l => !l.StartsWith("image") && !l.StartsWith("line") && !l.StartsWith("fill") && !l.StartsWith("rect") && !l.StartsWith(" "))));
			}
		}

		/// <summary>Runs frames, answering every window on top with OK, until the screen shows the text.</summary>
		private static string Advance(GameRun g, string text, int tries = 80)
		{
			string s = g.Screen();
			for (int i = 0; i < tries && !s.Contains(text); i++)
			{
				if (Top(s).Contains("SubForm"))
				{
					g.Key(OK);
				}
				g.Frames(15);
				s = g.Screen();
			}
			Found(text, s);
			return s;
		}

		/// <summary>Runs frames (talks read) until the screen shows the text.</summary>
		private static string Wait(GameRun g, string text, int tries = 60)
		{
			string s = SkipTalk(g);
			for (int i = 0; i < tries && !s.Contains(text); i++)
			{
				g.Frames(10);
				s = SkipTalk(g);
			}
			Found(text, s);
			return s;
		}

		/// <summary>Tab 1 (店員) → 店員情報 → hires the first clerk offered (the making needs one).</summary>
		private static void HireClerk(GameRun g)
		{
			Do(g, 72, 375);
			Pick(g, 76, 288);
			SkipTalk(g);
			Pick(g, 120, 174);
			SkipTalk(g);
			Do(g, 120, 289);
			Do(g, 88, 241);
			string s = SkipTalk(g);
			for (int i = 0; i < 5 && !Top(s).EndsWith("GameForm:0"); i++)
			{
				g.Key(SOFT_R);
				g.Frames(8);
				s = SkipTalk(g);
			}
			Assert.EndsWith("GameForm:0", Top(s));
		}

		/// <summary>Tab 0 → お菓子創作: the small dish, the sponge cake on it, served and finished by the clerk.</summary>
		private static void CreateRecipe(GameRun g)
		{
			Do(g, 24, 375);
			Pick(g, 40, 310);
			Wait(g, "お皿を選びましょう");
			g.Key(OK);
			Wait(g, "創作開始");
			g.Key(OK);
			Wait(g, "ﾍﾞｰｽ菓子を選択");
			Press(g, OK, "提供");
			g.Key(SOFT_R);
			Press(g, OK, "このお菓子でよろしいですか");
			g.Key(OK);
			Press(g, OK, "仕上げる店員選択");
			g.Key(OK);
			Advance(g, "試食会");
			Advance(g, "産地のﾊﾟﾜｰｱｯﾌﾟ");
			Advance(g, "ﾚｼﾋﾟに追加");
			SkipTalk(g);
		}

		[Fact]
		public void ANewRecipeIsCreatedIntoTheBox()
		{
			using (GameRun g = NewGame())
			{
				HireClerk(g);
				CreateRecipe(g);
				// system window → 商品一覧 (17)
				g.Key(SOFT_R);
				g.Frames(10);
				string s = Pick(g, 70, 195);
				Assert.EndsWith("SubForm:17", Top(s));
				// one recipe of 12 places; of the six rows shown, five are empty
				Assert.Contains("商品ﾚｼﾋﾟ(1/12)", s);
				Assert.Equal(5, s.Split('\n').Count(l => l.EndsWith("\"－－－－\"")));
			}
		}

		[Fact]
		public void ALoginOnTheNextDayBringsTheLoginBonus()
		{
			string dir = GameRun.NewDataDir();
			long today = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			using (GameRun g = NewGame(dir, "GAME_SERVER_CLOCK=" + today))
			{
				g.Tap(24, 370);
				g.Until("soft keys: ｾｰﾌﾞ");
				g.Key(2097152);
				g.Until("ゲームセーブ完了");
			}
			using (GameRun g = GameRun.Start(dir, "GAME_SERVER_CLOCK=" + (today + 86400)))
			{
				g.Until("つづきから", 120);
				g.Key(OK);
				// the talks are stacked: the gift on top of the greeting for the second login day
				g.Until("今回はﾌﾟﾚﾐｱﾁｹｯﾄ10枚です!!");
				g.Key(OK);
				g.Frames(10);
				g.Until("通算");
				Assert.Contains("2日目", g.Until("ですね。"));
			}
		}
	}
}
