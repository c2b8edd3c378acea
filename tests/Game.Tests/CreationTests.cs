using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Assets.MonkeyScript;
using bririlin.unity.util;
using form;
using Xunit;

namespace Game.Tests
{
	/// <summary>The creation jobs, played from the title of a new game.</summary>
	public class CreationTests
	{
		private const int OK = 1048576;
		private const int SOFT_R = 4194304;
		private const int RIGHT = 262144;

		/// <summary>A new game on the shop screen, the intro talk read.</summary>
		private static GameRun NewGame(string dir = null, params string[] settings)
		{
			GameRun g = GameRun.Start(dir, settings);
			g.Until("はじめから", 120);
			g.Tap(120, 160);
			g.Until("GameForm", 60);
			// after the intro the day's weekly bonus window (107) opens once; 戻る closes it
			Wait(g, "soft keys: ﾎﾞｰﾅｽ | 戻る");
			g.Key(SOFT_R);
			g.Frames(10);
			SkipTalk(g);
			return g;
		}

		/// <summary>Reads through the talk windows on top; returns the screen under them.</summary>
		private static string SkipTalk(GameRun g)
		{
			string s = g.Screen();
			for (int i = 0; i < 40 && GameRun.Top(s).EndsWith("SubForm:0"); i++)
			{
				g.Key(OK);
				g.Frames(8);
				s = g.Screen();
			}
			return s;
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
				if (GameRun.Top(s).Contains("SubForm"))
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
		internal static void HireClerk(GameRun g)
		{
			g.Do(72, 375);
			g.Pick(76, 288);
			SkipTalk(g);
			g.Pick(120, 174);
			SkipTalk(g);
			g.Do(120, 289);
			g.Do(88, 241);
			string s = SkipTalk(g);
			for (int i = 0; i < 5 && !GameRun.Top(s).EndsWith("GameForm:0"); i++)
			{
				g.Key(SOFT_R);
				g.Frames(8);
				s = SkipTalk(g);
			}
			Assert.EndsWith("GameForm:0", GameRun.Top(s));
		}

		/// <summary>Tab 0 → お菓子創作: the small dish, the sponge cake on it, served and finished by the clerk.</summary>
		internal static void CreateRecipe(GameRun g)
		{
			g.Do(24, 375);
			g.Pick(40, 310);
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
				// the saved recipe keeps the appearance its making gave it (under the status limit)
				byte[] box = SaveNow(g).Bins[10];
				Assert.True(BinaryPrimitives.ReadInt32BigEndian(box.AsSpan(FirstRecipeAt(box))) > 0);
				// system window → 商品一覧 (17)
				g.Key(SOFT_R);
				g.Frames(10);
				string s = g.Pick(70, 195);
				Assert.EndsWith("SubForm:17", GameRun.Top(s));
				// one recipe of 12 places; of the six rows shown, five are empty
				Assert.Contains("商品ﾚｼﾋﾟ(1/12)", s);
				Assert.Equal(5, s.Split('\n').Count(l => l.EndsWith("\"－－－－\"")));
			}
		}

		/// <summary>
		/// After a creation has spent creation points, the video for them (touch 39 over an open tab)
		/// grants one back, and a second try is refused while its cool-down runs.
		/// </summary>
		[Fact]
		public void TheVideoForCreationPointsGrantsOneAndStartsItsCoolDown()
		{
			using (GameRun g = NewGame())
			{
				HireClerk(g);
				CreateRecipe(g);
				// with tab 0 open the meter's bar is 1 + 28 * now / 10 px long: the creation spent 5 of the 10 points
				g.Tap(24, 370);
				Assert.Contains("line 32,43 15x1 #FFF1C6", Wait(g, "#FFF1C6"));
				g.Tap(95, 36);
				Wait(g, "获得奖励 创作力 + 1 ！");
				g.Key(OK);
				Assert.Contains("line 32,43 17x1 #FFF1C6", Wait(g, "#FFF1C6"));
				g.Tap(95, 36);
				Assert.Matches("剩余刷新时间(9分5\\d|10分0)秒", Wait(g, "剩余刷新时间"));
			}
		}

		/// <summary>Runs frames until every save the game queued is stored in the cloud and recorded.</summary>
		private static void WaitForTheUpload(GameRun g)
		{
			for (int i = 0; i < 200; i++)
			{
				g.Frames(10);
				System.Threading.Thread.Sleep(50);
				string log = g.Log();
				int queued = Regex.Matches(log, "【槽位】").Count;
				if (queued > 0 && Regex.Matches(log, @"save \S+ recorded").Count == queued && Regex.Matches(log, @"\[oss\] stored ").Count == queued)
				{
					return;
				}
			}
			Assert.Fail("no upload recorded; host log:\n" + g.Log());
		}

		/// <summary>The game continued from the title on a later server day.</summary>
		internal static GameRun Continue(string dir, long clock)
		{
			GameRun g = GameRun.Start(dir, "GAME_SERVER_CLOCK=" + clock);
			g.Until("つづきから", 120);
			// the login downloads the save that the load reads
			for (int i = 0; i < 100 && System.IO.Directory.GetFiles(dir, "91_*_slotNum1").Length == 0; i++)
			{
				g.Frames(5);
				System.Threading.Thread.Sleep(100);
			}
			g.Key(OK);
			g.Until("GameForm", 60);
			return g;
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
				WaitForTheUpload(g);
			}
			// the second login day: a greeting, then 10 tickets
			using (GameRun g = Continue(dir, today + 86400))
			{
				Assert.Contains("通算2日目", g.Until("通算"));
				g.Key(OK);
				g.Frames(10);
				g.Until("今回はﾌﾟﾚﾐｱﾁｹｯﾄ10枚です!!");
			}
		}

		/// <summary>Closes the day's bonus window (107) that a continued game may open.</summary>
		private static void CloseBonus(GameRun g)
		{
			g.Frames(30);
			if (GameRun.Top(g.Screen()).EndsWith("SubForm:107"))
			{
				g.Key(SOFT_R);
				g.Frames(10);
			}
		}

		/// <summary>Shop tab → くじ (menu 108) → the lottery at a tap on its button; its talks read.</summary>
		private static string OpenLottery(GameRun g, int buttonY)
		{
			CloseBonus(g);
			g.Tap(216, 375);
			g.Frames(10);
			string s = g.Pick(205, 334);
			Assert.EndsWith("SubForm:108", GameRun.Top(s));
			Assert.Contains("\"１回\u3000\u3000３枚\"", s);
			g.Pick(120, buttonY);
			return Press(g, OK, "スロットを回す");
		}

		/// <summary>The slot started at OK runs and stops at OK on a prize; answers the screen when it is ready again.</summary>
		private static string Spin(GameRun g)
		{
			g.Key(OK);
			Wait(g, "ＳＴＯＰ");
			g.Key(OK);
			Wait(g, "獲得!!");
			// OK closes the prize windows; the slot gets ready by itself (an OK as it does would
			// start it again)
			string s = g.Screen();
			for (int i = 0; i < 60 && !(GameRun.Top(s).EndsWith("SubForm:106") && s.Contains("スロットを回す")); i++)
			{
				if (!GameRun.Top(s).EndsWith("SubForm:106"))
				{
					g.Key(OK);
				}
				g.Frames(10);
				s = g.Screen();
			}
			Found("スロットを回す", s);
			return s;
		}

		[Fact]
		public void TheSugarPointLotterySpinsFor200PointsAndNotWithFewer()
		{
			using (GameRun g = Prepared(p => { SetFlag(p, GameForm.FLAG_GATYA_AVAILABLE); p.ints[167] = 300; }))
			{
				string s = OpenLottery(g, 240);
				Assert.Contains("\"SPパティくじ\"", s);
				Assert.DoesNotContain("fill 75,288 92x27 #A0A0A0", s);
				s = Spin(g);
				Assert.Equal(100, ShopTests.Saved.Read(g.DataDir).Ints[167]);
				// with 100 points left the button is grey and OK starts nothing
				Assert.Contains("fill 75,288 92x27 #A0A0A0", s);
				g.Key(OK);
				g.Frames(20);
				Assert.DoesNotContain("ＳＴＯＰ", g.Screen());
			}
		}

		[Fact]
		public void TheRareLotteryIsFreeOnceThenCostsThreeTickets()
		{
			using (GameRun g = Prepared(p => { SetFlag(p, GameForm.FLAG_GATYA_AVAILABLE); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(12), 3); }))
			{
				Assert.Contains("\"レアパティくじ\"", OpenLottery(g, 150));
				Assert.Contains("\"    を３枚消費して\"", Spin(g));
				Assert.Equal(3, ShopTests.Saved.Read(g.DataDir).Tickets);
				Spin(g);
				Assert.Equal(0, ShopTests.Saved.Read(g.DataDir).Tickets);
				g.Key(OK);
				g.Frames(20);
				Assert.DoesNotContain("ＳＴＯＰ", g.Screen());
			}
		}

		/// <summary>A new recipe found in a creation (counted in the save) brings the association's two tickets at the next hour.</summary>
		[Fact]
		public void ANewRecipeFoundBringsTwoTicketsAtTheNextHour()
		{
			using (GameRun g = Prepared(p => { p.ints[main.AppData.SAVEI_EVOLVE_GET_TICKET] = 2; BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(12), 3); }))
			{
				RunUntil(g, "2枚手に入れました");
				ToShop(g);
				Assert.Equal(5, SaveNow(g).Tickets);
			}
		}

		/// <summary>Taps the middle of a string drawn on the screen (a dialog's button).</summary>
		private static void TapText(GameRun g, string text)
		{
			Match m = Regex.Match(g.Screen(), @"string ([\d.]+),([\d.]+) (\d+)x(\d+) \S+ """ + Regex.Escape(text) + @"""");
			Assert.True(m.Success, "no \"" + text + "\" on the screen");
			g.Tap((int)double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) + int.Parse(m.Groups[3].Value) / 2, int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[4].Value) / 2);
		}

		/// <summary>Answers every window on top with OK until the shop screen is on top; answers all the screens shown.</summary>
		private static string ToShop(GameRun g)
		{
			string s = g.Screen();
			string all = s;
			for (int i = 0; i < 40 && !GameRun.Top(s).EndsWith("GameForm:0"); i++)
			{
				g.Key(OK);
				g.Frames(15);
				s = g.Screen();
				all += s;
			}
			Assert.EndsWith("GameForm:0", GameRun.Top(s));
			return all;
		}

		/// <summary>Saves from the bottom menu and reads the game's save (the shop screen after).</summary>
		internal static ShopTests.Saved SaveNow(GameRun g)
		{
			g.Tap(24, 370);
			g.Until("soft keys: ｾｰﾌﾞ");
			g.Key(2097152);
			g.Until("ゲームセーブ完了");
			ShopTests.Saved saved = ShopTests.Saved.Read(g.DataDir);
			g.Key(SOFT_R);
			g.Frames(10);
			return saved;
		}

		/// <summary>Sets the money (long) and the medals (int) at the head of the save's bins[97].</summary>
		private static void SetMoneyAndMedals(Property save, long money, int medals)
		{
			BinaryPrimitives.WriteInt64BigEndian(save.bins[97], money);
			BinaryPrimitives.WriteInt32BigEndian(save.bins[97].AsSpan(8), medals);
		}

		/// <summary>
		/// With the contests open (flag 17) and contest 2 at level 1, the recipe of the BOX enters it
		/// for its fee; at the next 14:00 the judging runs while the screen is held, and the sponge
		/// cake, short of the rivals' points, takes the entry prize of 2 medals.
		/// </summary>
		[Fact]
		public void AContestTakesItsFeeAndJudgesTheEntryAtTwoOClock()
		{
			using (GameRun g = Prepared(p => { SetFlag(p, 17); p.bins[16][4 + 1] = 1; SetMoneyAndMedals(p, 30000, 0); }, g => { HireClerk(g); CreateRecipe(g); }))
			{
				Assert.Contains("参加費 2000", EnterContest2(g));
				Assert.Equal(28000, SaveNow(g).Money);
				string s = Judging(g);
				Found("加賞として満足ﾒﾀﾞﾙを2枚", s);
				Found("惜しくも敗退しました", s);
				Assert.Equal(2, SaveNow(g).Medals);
			}
		}

		/// <summary>
		/// The BOX's recipe saved with appearance, taste and flavor 300, well above contest 2's
		/// requirement, beats both rivals: the prize money is announced and the contest goes on at
		/// level 2 (save bins[16]: count, then a byte a contest).
		/// </summary>
		[Fact]
		public void AContestEnteredWithAStrongRecipeIsWonForItsPrize()
		{
			using (GameRun g = Prepared(p => { SetFlag(p, 17); p.bins[16][4 + 1] = 1; SetMoneyAndMedals(p, 30000, 0); SetFirstRecipe(p, 300); }, g => { HireClerk(g); CreateRecipe(g); }))
			{
				EnterContest2(g);
				string s = Judging(g);
				Found("コンクールに優勝しました", s);
				Found("10,000", s);
				Assert.DoesNotContain("惜しくも敗退しました", s);
				Assert.Equal(2, SaveNow(g).Bins[16][4 + 1]);
			}
		}

		/// <summary>
		/// Sets the final appearance, taste and flavor of the first recipe of the save's bins[10]
		/// (count, then each recipe: its name, then 13 bytes, appearance and taste (ints), 12 bytes, flavor).
		/// </summary>
		private static void SetFirstRecipe(Property save, int value)
		{
			int at = FirstRecipeAt(save.bins[10]);
			BinaryPrimitives.WriteInt32BigEndian(save.bins[10].AsSpan(at), value);
			BinaryPrimitives.WriteInt32BigEndian(save.bins[10].AsSpan(at + 4), value);
			BinaryPrimitives.WriteInt32BigEndian(save.bins[10].AsSpan(at + 20), value);
		}

		/// <summary>Where the first recipe's final appearance stands in the recipe box (save bins[10]).</summary>
		private static int FirstRecipeAt(byte[] box)
		{
			return 8 + BinaryPrimitives.ReadInt32BigEndian(box.AsSpan(4)) + 13;
		}

		/// <summary>Tab 0 → コンクール (13) → contest 2 → the BOX's recipe entered; answers the list's screen.</summary>
		private static string EnterContest2(GameRun g)
		{
			g.Frames(30);
			if (GameRun.Top(g.Screen()).EndsWith("SubForm:107"))
			{
				g.Key(SOFT_R);
			}
			g.Tap(24, 375);
			g.Frames(10);
			Assert.Contains("form 1: SubForm:13", g.Pick(40, 334));
			string list = Press(g, OK, "2,000Ｇで応募する");
			g.Key(OK);
			Wait(g, "出品するお菓子");
			g.Key(OK);
			Wait(g, "この商品ﾚｼﾋﾟで挑戦する");
			g.Key(OK);
			Wait(g, "この商品ﾚｼﾋﾟで挑戦しますか？");
			g.Key(OK);
			g.Until("来月の14:00まで待ち");
			ToShop(g);
			return list;
		}

		/// <summary>
		/// Runs the shop step frames at a time, answering OK to the windows on top, until the form on
		/// top is form (tries times at most); returns the last screen.
		/// </summary>
		internal static string OkUntilTop(GameRun g, string form, int step, int tries)
		{
			string s = g.Screen();
			for (int i = 0; i < tries && !GameRun.Top(s).EndsWith(form); i++)
			{
				if (GameRun.Top(s).Contains("SubForm"))
				{
					g.Key(OK);
				}
				g.Frames(step);
				s = g.Screen();
			}
			return s;
		}

		/// <summary>Runs the shop until the judging (44) of contest 2, holds the screen through it; answers every screen to the shop.</summary>
		private static string Judging(GameRun g)
		{
			string s = OkUntilTop(g, "SubForm:44", 100, 100);
			Found("お菓子コンクール2", s);
			// the judges' turns end with the award; the result comes while the screen is touched
			for (int i = 0; i < 100 && s.Contains("SubForm:44"); i++)
			{
				g.Tap(120, 200);
				g.Frames(20);
				s = g.Screen();
			}
			// the contest's news follows 100 frames after the result
			s = ToShop(g);
			g.Frames(150);
			return s + ToShop(g);
		}

		/// <summary>
		/// With 4 creation points the small dish (5 points) asks to heal them for a premium ticket:
		/// 戻る leaves them; はい spends the ticket, fills the points, and the
		/// creation goes on.
		/// </summary>
		[Fact]
		public void ACreationWithTooFewPointsOffersTheTicketHeal()
		{
			using (GameRun g = Prepared(p => { BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(12), 2); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(16), 4); }, HireClerk))
			{
				ToShop(g);
				g.Do(24, 375);
				g.Pick(40, 310);
				Wait(g, "お皿を選びましょう");
				g.Key(OK);
				g.Until("創作ﾎﾟｲﾝﾄが足りません。");
				g.Key(SOFT_R);
				g.Frames(10);
				string s = g.Screen();
				Assert.True(GameRun.Top(s).EndsWith("SubForm:22"), s);
				g.Key(OK);
				g.Until("創作ﾎﾟｲﾝﾄが足りません。");
				g.Key(OK);
				g.Until("創作ﾎﾟｲﾝﾄが全回復しました!!");
				ShopTests.Saved healed = ShopTests.Saved.Read(g.DataDir);
				Assert.Equal(1, healed.Tickets);
				Assert.Equal(healed.MakePointLimit, healed.MakePoint);
				g.Key(OK);
				Press(g, OK, "創作開始");
			}
		}

		/// <summary>Tab 1 → レシピラボ: the BOX's recipe on the 1-point course, confirmed; answers the screen of the robot's start (104).</summary>
		private static string StartLabo(GameRun g)
		{
			ToShop(g);
			g.Tap(72, 375);
			g.Frames(10);
			g.Pick(76, 334);
			Press(g, OK, "この商品ﾚｼﾋﾟを強化する");
			g.Key(OK);
			Wait(g, "強化コース一覧");
			g.Pick(120, 270);
			// the receptionist's talk, then the question
			Wait(g, "ﾎﾟｲﾝﾄ必要です。");
			g.Key(OK);
			return Press(g, OK, "レシピロボが稼働しました");
		}

		/// <summary>Runs the shop (talks and news read) until the screen shows the text.</summary>
		private static string RunUntil(GameRun g, string text)
		{
			string s = g.Screen();
			for (int i = 0; i < 300 && !s.Contains(text); i++)
			{
				if (GameRun.Top(s).Contains("SubForm:") && !GameRun.Top(s).EndsWith("SubForm:1"))
				{
					g.Key(OK);
				}
				g.Frames(100);
				s = g.Screen();
			}
			Found(text, s);
			return s;
		}

		/// <summary>
		/// Recipe Labo (flag 83 opens the menu): the robot starts on the recipe for the course's creation points (30 held)
		/// (104); with no sales it digs nothing, and at the month's end giving up blows it up (102)
		/// and deletes the recipe from the BOX.
		/// </summary>
		[Fact]
		public void RecipeLaboChallengeGivenUpDeletesTheRecipe()
		{
			using (GameRun g = Prepared(p => { SetFlag(p, 83); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(16), 30); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(20), 30); }, g => { HireClerk(g); CreateRecipe(g); }))
			{
				Assert.Contains("SubForm:104", StartLabo(g));
				RunUntil(g, "来月もチャレンジしますか？");
				g.Key(SOFT_R);
				g.Until("本当にあきらめますか？");
				g.Key(OK);
				Assert.Contains("SubForm:102", Wait(g, "また挑戦してね!!"));
				ToShop(g);
				g.Key(SOFT_R);
				g.Frames(10);
				Assert.Contains("商品ﾚｼﾋﾟ(0/12)", g.Pick(70, 195));
			}
		}

		/// <summary>
		/// A running Recipe Labo robot whose save holds the rare metal it needs: the dig succeeds,
		/// the course's point goes on the recipe, and the success window (103) opens.
		/// </summary>
		[Fact]
		public void RecipeLaboWithTheMetalItNeedsStrengthensTheRecipe()
		{
			string dir;
			using (GameRun g = Prepared(p => { SetFlag(p, 83); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(16), 30); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(20), 30); }, g => { HireClerk(g); CreateRecipe(g); }))
			{
				StartLabo(g);
				ToShop(g);
				dir = g.DataDir;
				SaveToTheCloud(g);
			}
			// bins[94]: count, running, cleared, frame, the metal needed (10), the metal held (14), ...
			using (GameRun g = Rewritten(dir, p => BinaryPrimitives.WriteInt32BigEndian(p.bins[94].AsSpan(14), BinaryPrimitives.ReadInt32BigEndian(p.bins[94].AsSpan(10)))))
			{
				CloseBonus(g);
				// the success talks, then the strengthening window (97): its point on appearance
				Found("採掘に成功しました", RunUntil(g, "SubForm:97"));
				Assert.Contains("soft keys:  | 強化", SkipTalk(g));
				Assert.DoesNotContain("resCom:313", g.Screen());
				g.Key(262144);
				// a pip on the appearance gauge
				g.Until("image 148,156 16x16 resCom:313");
				g.Key(SOFT_R);
				g.Until("この設定で強化しますか？");
				g.Key(OK);
				Assert.Contains("SubForm:103", g.Until("ﾚｼﾋﾟ強化に成功しました"));
			}
		}

		/// <summary>
		/// With item 40 held (the character already made), tab 0 → 当店のｵｽｽﾒ (109) → 現在の設定 (117,
		/// none yet) → the BOX (110) → the recipe (111) → set: the game sends it to the game-data
		/// service and says so, and the current setting then shows the recipe.
		/// </summary>
		[Fact]
		public void OurRecommendedSweetsIsSetAndSentToTheGameDataService()
		{
			using (GameRun g = Prepared(p => { AddItem(p, 40); SetFlag(p, GameForm.FLAG_CHARA_MAKE); SetFlag(p, GameForm.FLAG_ADD_SHOP_FRIEND_USE); }, g => { HireClerk(g); CreateRecipe(g); }))
			{
				CloseBonus(g);
				g.Tap(24, 375);
				g.Frames(10);
				g.Pick(40, 334);
				Press(g, OK, "現在の設定");
				g.Pick(170, 210);
				string s = Wait(g, "現在のオススメお菓子");
				Assert.Contains("string 40,144 0x12 #000000 \"\"", s);
				g.Key(OK);
				string box = Wait(g, "SubForm:110");
				string name = Regex.Match(box, "string 50,165 \\d+x12 #000000 \"([^\"]+)\"").Groups[1].Value;
				Assert.NotEqual("", name);
				g.Key(OK);
				Wait(g, "ｵｽｽﾒお菓子に設定");
				g.Key(OK);
				g.Until("サーバーに登録しました。");
				ToShop(g);
				g.Tap(24, 375);
				g.Frames(10);
				g.Pick(40, 334);
				Wait(g, "現在の設定");
				g.Pick(170, 210);
				Assert.Contains("\"" + name + "\"", Wait(g, "現在のオススメお菓子"));
			}
		}

		/// <summary>
		/// With the hall of fame open (flag 77), its challenges appear at 13:00; one is taken for its
		/// creation points (74), made in MakingForm's hall-of-fame mode and served to its guest. The
		/// points are spent whatever the guest thinks (the one-time heal of low points already had);
		/// an unsatisfied guest sends the shop back.
		/// </summary>
		[Fact]
		public void AHallOfFameChallengeIsMadeForItsCreationPoints()
		{
			using (GameRun g = Prepared(p => { SetFlag(p, GameForm.FLAG_DENDOU_APPEAR); SetFlag(p, GameForm.FLAG_FIRST_HEAL_MAKEPOINT); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(16), 30); BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(20), 30); }, HireClerk))
			{
				CloseBonus(g);
				for (int i = 0; i < 50; i++)
				{
					g.Frames(100);
					if (GameRun.Top(g.Screen()).Contains("SubForm"))
					{
						g.Key(OK);
					}
				}
				ToShop(g);
				g.Tap(24, 375);
				g.Frames(10);
				g.Pick(40, 334);
				string s = Wait(g, "お菓子の殿堂ﾁｬﾚﾝｼﾞ");
				Assert.Contains("form 1: SubForm:74", s);
				int cost = int.Parse(Regex.Match(s, "創作ﾎﾟｲﾝﾄ (\\d+)Pで挑戦する").Groups[1].Value);
				if (cost > 30)
				{
					// one challenge may cost more than the limit (the game lets one such stand); the next is open
					g.Key(RIGHT);
					cost = int.Parse(Regex.Match(g.Screen(), "創作ﾎﾟｲﾝﾄ (\\d+)Pで挑戦する").Groups[1].Value);
				}
				g.Key(OK);
				Wait(g, "で挑戦しますか？");
				g.Key(OK);
				Assert.Contains("form 0: form.MakingForm", Press(g, OK, "提供"));
				Assert.Equal(30 - cost, ShopTests.Saved.Read(g.DataDir).MakePoint);
				g.Key(SOFT_R);
				s = ToShop(g);
				Assert.True(s.Contains("惜しかったですね") || s.Contains("SubForm:105"), s);
				Assert.Equal(30 - cost, SaveNow(g).MakePoint);
			}
		}

		/// <summary>
		/// A hall-of-fame challenge kept in the save (bins[95]: its count, then id, end, judges,
		/// rank, creation points and featured sweet) names the sweet its boxes may hold: feature 6,
		/// the 3段ﾎｰﾙ.
		/// </summary>
		[Fact]
		public void AHallOfFameChallengeNamesTheSweetItsBoxesMayHold()
		{
			byte[] challenge = new byte[17];
			BinaryPrimitives.WriteInt32BigEndian(challenge, 1);
			BinaryPrimitives.WriteInt64BigEndian(challenge.AsSpan(5), DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 36000);
			challenge[13] = 3;
			challenge[14] = 2;
			challenge[15] = 5;
			challenge[16] = 6;
			using (GameRun g = Prepared(p => { SetFlag(p, GameForm.FLAG_DENDOU_APPEAR); p.bins[95] = challenge; }))
			{
				CloseBonus(g);
				ToShop(g);
				g.Tap(24, 375);
				g.Frames(10);
				g.Pick(40, 334);
				Assert.Contains("3段ﾎｰﾙ", Wait(g, "お菓子の殿堂ﾁｬﾚﾝｼﾞ"));
			}
		}

		/// <summary>
		/// In October (save ints[2] 9) the shop award's invitation (62) comes at 12:00 and the shop
		/// enters its first category; in December (ints[2] 11) the result comes at 18:00 (61).
		/// </summary>
		[Fact]
		public void TheShopAwardInvitesInOctoberAndRanksInDecember()
		{
			string dir;
			using (GameRun g = Prepared(p => p.ints[2] = 9, HireClerk))
			{
				CloseBonus(g);
				RunUntil(g, "SubForm:62");
				// the talk about the award comes first
				Assert.Contains("\"地方店員アワード\"", SkipTalk(g));
				g.Key(OK);
				g.Until("このアワードに登録しますか？");
				g.Key(OK);
				g.Until("結果は12月の18:00に発表され");
				ToShop(g);
				dir = g.DataDir;
				SaveToTheCloud(g);
			}
			using (GameRun g = Rewritten(dir, p => p.ints[2] = 11))
			{
				CloseBonus(g);
				// the talk announcing the result, then the ranking of the category entered
				RunUntil(g, "SubForm:61");
				string s = SkipTalk(g);
				Assert.EndsWith("SubForm:61", GameRun.Top(s));
				Assert.Contains("\"地方店員ｱﾜｰﾄﾞ\"", s);
			}
		}

		/// <summary>
		/// A game further on, as its own save has it: a new game saved to the cloud, then its save
		/// changed in only what the job needs (the object in the cloud-save stand-in rewritten, the
		/// game server's record given its MD5) and continued from the title after the download.
		/// </summary>
		internal static GameRun Prepared(Action<Property> change, Action<GameRun> play = null)
		{
			string dir = GameRun.NewDataDir();
			using (GameRun g = NewGame(dir))
			{
				play?.Invoke(g);
				SaveToTheCloud(g);
			}
			return Rewritten(dir, change);
		}

		/// <summary>Saves from the bottom menu and waits until the save is stored in the cloud.</summary>
		internal static void SaveToTheCloud(GameRun g)
		{
			g.Tap(24, 370);
			g.Until("soft keys: ｾｰﾌﾞ");
			g.Key(2097152);
			g.Until("ゲームセーブ完了");
			// every queued save stored; the game server has a record of the save's object (the
			// object's MD5 is recorded anew when it is changed, so the last record may be any)
			for (int i = 0; i < 200; i++)
			{
				g.Frames(10);
				System.Threading.Thread.Sleep(50);
				string log = g.Log();
				int queued = Regex.Matches(log, "【槽位】").Count;
				if (queued > 0 && Regex.Matches(log, @"\[oss\] stored ").Count == queued && Regex.IsMatch(log, @"save \S+_slotNum1 recorded"))
				{
					return;
				}
			}
			Assert.Fail("no upload stored; host log:\n" + g.Log());
		}

		/// <summary>The game of the data folder continued after its cloud save was changed (and its MD5 recorded).</summary>
		private static GameRun Rewritten(string dir, Action<Property> change)
		{
			string records = Directory.GetFiles(Path.Combine(dir, "game-server"), "saves-*.json")[0];
			JsonArray list = JsonNode.Parse(File.ReadAllText(records)).AsArray();
			JsonNode record = list.Last(r => ((string)r["objKey"]).EndsWith("_slotNum1"));
			string stored = Path.Combine(dir, "oss", (string)record["bucket"], (string)record["objKey"]);
			Property save = new Property();
			save.Load(CompressioManager.Instance.DecompressionMemoryData(File.ReadAllBytes(stored)));
			change(save);
			File.WriteAllBytes(stored, CompressioManager.Instance.CompressionMemoryData(save.ToByteArray()));
			record["md5"] = DataHelper.GetMD5HashFromByteArry(File.ReadAllBytes(stored));
			File.WriteAllText(records, list.ToJsonString());
			GameRun run = CloudSaveTests.StartAndDownload(dir, stored);
			run.Key(OK);
			run.Until("GameForm", 60);
			return run;
		}

		/// <summary>Gives an item (save bins[17]: count, then id (byte) and price (short) an item).</summary>
		internal static void AddItem(Property save, int id)
		{
			byte[] items = new byte[save.bins[17].Length + 3];
			save.bins[17].CopyTo(items, 0);
			BinaryPrimitives.WriteInt32BigEndian(items, BinaryPrimitives.ReadInt32BigEndian(items) + 1);
			items[items.Length - 3] = (byte)id;
			save.bins[17] = items;
		}

		/// <summary>Sets one of the game's one-time flags (GameForm.flag_list, save bins[22]: count, then a byte a flag).</summary>
		internal static void SetFlag(Property save, int flag)
		{
			save.bins[22][4 + flag] = 1;
		}
	}
}
