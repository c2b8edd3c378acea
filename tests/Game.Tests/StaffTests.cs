using System;
using System.Linq;
using Xunit;

namespace Game.Tests
{
	/// <summary>The staff jobs (issue 20), played from the title of a new game.</summary>
	public class StaffTests
	{
		/// <summary>A new game on the shop screen, the intro talk read.</summary>
		private static GameRun NewGame()
		{
			GameRun g = GameRun.Start();
			g.Until("はじめから", 120);
			g.Tap(120, 160);
			g.Until("GameForm", 60);
			// the intro talk, then the day's bonus window (on some days of the week)
			string s = SkipTalk(g);
			for (int i = 0; i < 10 && GameRun.Top(s).Contains("SubForm"); i++)
			{
				g.Do(180, 420);
				s = SkipTalk(g);
			}
			Assert.EndsWith("GameForm:0", GameRun.Top(s));
			return g;
		}

		/// <summary>Taps through the talk windows on top; returns the screen under them.</summary>
		private static string SkipTalk(GameRun g)
		{
			string s = g.Screen();
			for (int i = 0; i < 40 && GameRun.Top(s).EndsWith("SubForm:0"); i++)
			{
				g.Do(120, 200);
				s = g.Screen();
			}
			return s;
		}

		/// <summary>Tab 1 (店員) → 店員情報: the clerk list (14).</summary>
		private static string OpenClerkList(GameRun g)
		{
			g.Do(72, 375);
			g.Pick(76, 288);
			return SkipTalk(g);
		}

		/// <summary>Hires the first clerk offered into list row <paramref name="row"/>.</summary>
		private static string Hire(GameRun g, int row)
		{
			g.Pick(120, 174 + row * 18);
			string s = SkipTalk(g);
			Assert.Contains("店員の雇用", s);
			s = g.Do(120, 289);
			Assert.Contains("雇用しますか？", s);
			g.Do(88, 241);
			return SkipTalk(g);
		}

		[Fact]
		public void ClerksAreHiredGivenTheHallAndFired()
		{
			using (GameRun g = NewGame())
			{
				string s = OpenClerkList(g);
				Assert.Contains("店員教育 1/2", s);
				s = Hire(g, 0);
				Assert.Contains("\"山芋けんじ\"", s);
				s = Hire(g, 1);
				Assert.Contains("\"川上次郎\"", s);
				s = Hire(g, 2);
				Assert.DoesNotContain("募集する", s);

				// 川上次郎 to the hall (21)
				s = g.Pick(80, 192);
				Assert.Contains("店員情報 2/3", s);
				s = g.Pick(168, 246);
				Assert.EndsWith("SubForm:21", GameRun.Top(s));
				Assert.Contains("担当の変更", s);
				g.Pick(170, 196);
				s = SkipTalk(g);
				Assert.Contains("店員情報 2/3", s);
				Assert.Contains("\"ﾎｰﾙ\"", s);

				// the third clerk fired
				s = g.Do(180, 420);
				Assert.Contains("店員教育 1/2", s);
				g.Pick(80, 210);
				s = g.Do(48, 420);
				Assert.Contains("解雇しますか？", s);
				g.Do(88, 241);
				s = SkipTalk(g);
				Assert.Contains("募集する", s);
				Assert.Contains("\"山芋けんじ\"", s);
				Assert.Contains("\"川上次郎\"", s);
			}
		}

		[Fact]
		public void AClerkIsTrainedForMedalsAndRefusedWithoutThem()
		{
			using (GameRun g = NewGame())
			{
				OpenClerkList(g);
				Hire(g, 0);
				g.Pick(80, 174);
				string s = g.Pick(168, 219);
				Assert.EndsWith("SubForm:52", GameRun.Top(s));
				Assert.Contains("どの教育にしましょう", s);
				s = g.Pick(150, 194);
				Assert.Contains("教育中", s);
				g.Until("教育中", 30);
				g.Frames(200);
				// OK closes the result and asks for the same training again: the medals a new
				// shop has (5) paid for the first one only
				g.Key(1048576);
				s = g.Until("満足ﾒﾀﾞﾙが足りません", 20);
				Assert.EndsWith("SubForm:1", GameRun.Top(s));
			}
		}
			/// <summary>Soft ｼｽﾃﾑ (90), then one of its rows.</summary>
		private static string OpenSystemRow(GameRun g, int x, int y)
		{
			string s = g.Do(180, 420);
			Assert.EndsWith("SubForm:90", GameRun.Top(s));
			return g.Pick(x, y);
		}

		[Fact]
		public void TheShopIsRenamedAndBannedOrEmptyNamesAreRefused()
		{
			using (GameRun g = NewGame())
			{
				string s = OpenSystemRow(g, 70, 138);
				Assert.EndsWith("SubForm:49", GameRun.Top(s));
				Assert.Contains("店舗情報", s);

				// 名前変更: the text panel takes the line after the frames that open it
				g.Line("tap 60 420");
				g.Frames(10);
				g.Line("スイーツ堂");
				g.Frames(10);
				s = g.Screen();
				Assert.Contains("\"スイーツ堂\"", s);

				g.Line("tap 60 420");
				g.Frames(10);
				g.Line("Shitty店");
				s = g.Until("不可使用禁用词", 20);
				Assert.EndsWith("SubForm:1", GameRun.Top(s));
				s = g.Do(120, 241);
				Assert.Contains("\"スイーツ堂\"", s);

				// an empty name: the panel says so and asks again
				g.Output();
				g.Line("tap 60 420");
				g.Frames(10);
				g.Line("");
				WaitOutput(g, "名前を入力して下さい");
				g.Line("1");
				g.Line("ﾊﾟﾃｨｽﾘｰ");
				g.Until("\"ﾊﾟﾃｨｽﾘｰ", 20);
			}
		}

		[Fact]
		public void TheCustomerListShowsACustomerWhoHasCome()
		{
			using (GameRun g = NewGame())
			{
				string s = OpenSystemRow(g, 170, 138);
				Assert.EndsWith("SubForm:32", GameRun.Top(s));
				Assert.Contains("お客情報 1/0", s);
				g.Do(180, 420);
				// the shop runs until the first customer has come
				g.Frames(1500);
				g.Until("新しいお客さんが来るようになり", 30);
				SkipWindows(g);
				s = OpenSystemRow(g, 170, 138);
				Assert.EndsWith("SubForm:32", GameRun.Top(s));
				Assert.Contains("所持金", s);
				Assert.Contains("満足Lv.", s);
			}
		}

		/// <summary>Waits for the host to print the text (a dialog, the text panel).</summary>
		private static void WaitOutput(GameRun g, string text)
		{
			string seen = "";
			for (int i = 0; i < 200 && !seen.Contains(text); i++)
			{
				System.Threading.Thread.Sleep(50);
				seen += g.Output();
			}
			Assert.Contains(text, seen);
		}

		/// <summary>Closes the windows the shop opens by itself (talks, news, new customers).</summary>
		private static string SkipWindows(GameRun g)
		{
			string s = g.Screen();
			for (int i = 0; i < 40 && GameRun.Top(s).Contains("SubForm"); i++)
			{
				g.Do(120, 200);
				s = g.Screen();
			}
			return s;
		}
	}
}
