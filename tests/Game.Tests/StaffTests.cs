using System;
using System.Buffers.Binary;
using System.Linq;
using bririlin.unity.util;
using Xunit;

namespace Game.Tests
{
	/// <summary>The staff jobs, played from the title of a new game.</summary>
	public class StaffTests
	{
		/// <summary>A new game on the shop screen, the intro talk read.</summary>
		private static GameRun NewGame(string dir = null)
		{
			GameRun g = GameRun.Start(dir);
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

		private const int OK = 1048576;
		private const int SOFT_LEFT = 2097152;
		private const int SOFT_RIGHT = 4194304;
		private const int DOWN = 524288;
		private const int RIGHT = 262144;
		private const int LEFT = 65536;

		/// <summary>save_.bins: the shop's stock per item id (a count, then one byte per id) and the purse</summary>
		private const int SHOP_ITEM_STOCK = 21;
		private const int SMALL_SAVE = 97;
		private const int INVEST_AVAILABLE = 12;
		private const int FLAG_LIST = 22;
		private const int HAVE_EQUIP_ITEM = 39;

		/// <summary>
		/// A game prepared by CreationTests.Prepared (a new game's cloud save changed in only the
		/// values a job needs), with the windows that open on continuing closed.
		/// </summary>
		private static GameRun Prepared(Action<Property> edit)
		{
			GameRun c = CreationTests.Prepared(edit);
			string s = SkipWindows(c);
			Assert.EndsWith("GameForm:0", GameRun.Top(s));
			return c;
		}

		private static void SetMoney(Property save, long money)
		{
			BinaryPrimitives.WriteInt64BigEndian(save.bins[SMALL_SAVE], money);
		}

		/// <summary>Tab 4 (ｼｮｯﾌﾟ) → パンプキン商会: the greeting, then the shop (15).</summary>
		private static string OpenItemShop(GameRun g)
		{
			g.Do(216, 375);
			g.Pick(200, 312);
			g.Until("SubForm:15", 20);
			return SkipTalk(g);
		}

		[Fact]
		public void TheItemShopSellsForMoneyAndRefusesWithTooLittleMoneyOrTickets()
		{
			// the shop has called (year 1, month 8) and customers' thanks have stocked it: the
			// production-up item (7, 5000 G for the first), the sweets-stock-up item (2, 10000 G)
			// and the staff-up item (4, 3 tickets)
			using (GameRun g = Prepared(save =>
			{
				save.ints[77] = 1;
				save.bins[SHOP_ITEM_STOCK][4 + 7] = 1;
				save.bins[SHOP_ITEM_STOCK][4 + 2] = 1;
				save.bins[SHOP_ITEM_STOCK][4 + 4] = 1;
				SetMoney(save, 12000);
			}))
			{
				string s = OpenItemShop(g);
				Assert.Contains("\"5,000Ｇ\"", s);
				// the production-up item for money: its effect is told (10), then the shop thanks
				s = g.Pick(120, 209);
				Assert.EndsWith("SubForm:10", GameRun.Top(s));
				for (int i = 0; i < 10 && GameRun.Top(s).EndsWith("SubForm:10"); i++)
				{
					s = g.Do(120, 200);
				}
				Assert.Contains("ありがとうございました。", s);
				s = SkipWindows(g);
				Assert.EndsWith("SubForm:15", GameRun.Top(s));
				Assert.DoesNotContain("生産量ｱｯﾌﾟ", s);
				// 7000 G left: the 10000 G item is refused (the first row is selected already)
				s = g.Do(120, 171);
				Assert.Contains("お金が足りません…", s);
				g.Do(120, 241);
				// no tickets: the ticket item is refused
				s = g.Pick(120, 190);
				Assert.Contains("ﾌﾟﾚﾐｱﾁｹｯﾄが足りません…", s);
				g.Do(120, 241);
				s = g.Screen();
				Assert.Contains("\"お菓子ｽﾄｯｸ数ｱｯﾌﾟ\"", s);
				Assert.Contains("\"雇用人数ｱｯﾌﾟ\"", s);
				g.Key(4194304);
				g.Frames(10);
				SkipWindows(g);
				Assert.Equal(7000, CreationTests.SaveNow(g).Money);
			}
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
				// the talk, then the role window (21)
				g.Pick(168, 246);
				s = SkipTalk(g);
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
		public void AClerkIsNotHiredWithTooLittleMoney()
		{
			using (GameRun g = Prepared(save => SetMoney(save, 500)))
			{
				OpenClerkList(g);
				g.Pick(120, 174);
				SkipTalk(g);
				// the second clerk offered asks 600 G
				g.Key(1 << 18);
				Assert.Contains("契約金 600Ｇ で雇用する", g.Screen());
				g.Do(120, 289);
				string s = g.Do(88, 241);
				Assert.Contains("お金が足りません", s);
				s = SkipTalk(g);
				Assert.Contains("店員の雇用 2/4", s);
				g.Key(4194304);
				g.Frames(10);
				s = SkipTalk(g);
				Assert.EndsWith("SubForm:14", GameRun.Top(s));
				Assert.DoesNotContain("\"川上次郎\"", s);
			}
		}

		/// <summary>Closes the windows the shop opens by itself until it stays clear for a while.</summary>
		private static void Settle(GameRun g)
		{
			for (int i = 0; i < 3; i++)
			{
				SkipWindows(g);
				g.Frames(30);
			}
			string s = SkipWindows(g);
			Assert.True(GameRun.Top(s).EndsWith("GameForm:0"), s);
		}

		[Fact]
		public void AMobileSaleIsPlannedStartedRecalledEarlyAndLoggedWithItsResult()
		{
			// a year on, the truck come and a recipe in each place of the sale (SaleReady, StartASale)
			using (GameRun g = Prepared(SaleReady))
			{
				StartASale(g);
				// the live log (65), its menu: 途中帰還 for a ticket
				g.Key(1024);
				string s = g.Until("SubForm:65", 10);
				Assert.Contains("soft keys: 移動販売", s);
				Assert.Contains("ネットへ出発しました", s);
				g.Key(SOFT_LEFT);
				g.Frames(5);
				// the talk (行商をすぐ終了して…), then the question
				g.Pick(120, 278);
				s = SkipTalk(g);
				Assert.Contains("すぐに帰還させますか？", s);
				g.Do(88, 241);
				SkipTalk(g);
				// the truck comes back: a talk, then the result (71) of the three sweets
				g.Until("SubForm:71", 60);
				SkipTalk(g);
				s = g.Until("\"売上合計\"", 10);
				Assert.EndsWith("SubForm:71", GameRun.Top(s));
				Assert.Contains("\"営業結果\"", s);
				Assert.Equal(3, s.Split('\n').Count(l => l.EndsWith("\"1,200Ｇ\"")));
				// the sale goes into the past logs (tab 2 → 営業履歴, 72)
				for (int i = 0; i < 40 && GameRun.Top(s).EndsWith("SubForm:71"); i++)
				{
					g.Key(OK);
					g.Frames(10);
					s = g.Screen();
				}
				Settle(g);
				g.Do(120, 375);
				s = g.Pick(124, 336);
				Assert.EndsWith("SubForm:72", GameRun.Top(s));
				Assert.Contains("\"過去の行商ログ\"", s);
				Assert.Contains("\"成功\"", s);
				// one of the four places holds it
				Assert.Equal(3, s.Split('\n').Count(l => l.EndsWith("\"営業記録がありません\"")));
			}
		}

		[Fact]
		public void ABusinessPlanIsPaidForRunsAndCompletesBringingItsCustomer()
		{
			// a customer has brought the leaflet plan (折込チラシ配布, 50,000 G): its customer comes
			// once the plan is done, not before
			using (GameRun g = Prepared(save =>
			{
				save.bins[INVEST_AVAILABLE][4 + 6] = 1;
				SetMoney(save, 60000);
			}))
			{
				g.Do(72, 375);
				string s = g.Pick(76, 312);
				Assert.EndsWith("SubForm:46", GameRun.Top(s));
				Assert.Contains("\"折込チラシ配布\"", s);
				g.Key(OK);
				Assert.Contains("「折込チラシ配布」を実行しま", g.Until("SubForm:0", 10));
				Settle(g);
				// while it runs no other plan can start
				g.Do(72, 375);
				g.Pick(76, 312);
				Assert.Contains("現在実行中の経営計", g.Until("現在実行中", 10));
				Settle(g);
				string seen = "";
				for (int i = 0; i < 60 && !seen.Contains("完了しました!!"); i++)
				{
					g.Frames(100);
					seen = g.Screen();
					if (!seen.Contains("完了しました!!"))
					{
						SkipWindows(g);
					}
				}
				Assert.Contains("経営計画「折込チラシ配布」が", seen);
				// its customer (Invest.GetCharacterId: 24) can come now: the new-customer window shows them
				s = g.Screen();
				for (int i = 0; i < 60 && GameRun.Top(s).Contains("SubForm") && !GameRun.Top(s).EndsWith("SubForm:56"); i++)
				{
					s = g.Do(120, 200);
				}
				Assert.EndsWith("SubForm:56", GameRun.Top(s));
				Assert.Contains(" resHead:24 ", s);
				Settle(g);
				// done: the plan is no longer offered
				g.Do(72, 375);
				g.Pick(76, 312);
				Assert.Contains("現在利用できる経営計", g.Until("現在利用できる", 10));
			}
		}

		[Fact]
		public void AnItemPowersUpAClerkAndIsUsedUp()
		{
			// the item menus are open (year 1, month 11) and a sale brought three candies (item 0)
			using (GameRun g = Prepared(save =>
			{
				save.bins[FLAG_LIST][4 + 165] = 1;
				save.bins[HAVE_EQUIP_ITEM][4 + 0] = 3;
			}))
			{
				OpenClerkList(g);
				Hire(g, 0);
				g.Key(SOFT_RIGHT);
				g.Frames(10);
				Settle(g);
				// tab 3 (ｱｲﾃﾑ) → 店員にｱｲﾃﾑ (94) → the clerk → the item form (ITEM_USE_CLERK)
				g.Do(168, 375);
				string s = g.Pick(172, 336);
				Assert.EndsWith("SubForm:94", GameRun.Top(s));
				s = g.Pick(80, 174);
				Assert.EndsWith("SubForm:77", GameRun.Top(s));
				Assert.Contains("\"ｷｬﾝﾃﾞｨｰ\"", s);
				g.Key(OK);
				SkipTalk(g);
				Assert.Contains("\"使用する\"", g.Screen());
				g.Key(OK);
				g.Until("パワーアップ完了!!", 20);
				g.Key(OK);
				g.Frames(10);
				Assert.EndsWith("SubForm:77", GameRun.Top(g.Screen()));
				g.Key(SOFT_RIGHT);
				g.Frames(10);
				g.Key(SOFT_RIGHT);
				g.Frames(10);
				Settle(g);
				Assert.Equal(2, CreationTests.SaveNow(g).Bins[HAVE_EQUIP_ITEM][4 + 0]);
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
				// OK closes the result and starts nothing; the next OK asks for the same training
				// again: the medals a new shop has (5) paid for the first one only
				g.Key(1048576);
				g.Frames(10);
				s = g.Screen();
				Assert.DoesNotContain("満足ﾒﾀﾞﾙが足りません", s);
				Assert.DoesNotContain("教育中", s);
				g.Key(1048576);
				s = g.Until("満足ﾒﾀﾞﾙが足りません", 20);
				Assert.EndsWith("SubForm:1", GameRun.Top(s));
			}
		}
		[Fact]
		public void ThreeCandiesAreComposedIntoACookieAndTwoAreTooFew()
		{
			// the item menus and the composition are open (flags 165, 143) and five candies held
			using (GameRun g = Prepared(save =>
			{
				save.bins[FLAG_LIST][4 + 143] = 1;
				save.bins[FLAG_LIST][4 + 165] = 1;
				save.bins[HAVE_EQUIP_ITEM][4 + 0] = 5;
			}))
			{
				Settle(g);
				// tab 3 (ｱｲﾃﾑ) → ｱｲﾃﾑ合成 (75), its talk read → the cookie (76)
				g.Do(168, 375);
				g.Pick(172, 336);
				Assert.EndsWith("SubForm:75", GameRun.Top(SkipTalk(g)));
				string s = g.Pick(120, 174);
				Assert.EndsWith("SubForm:76", GameRun.Top(s));
				Assert.Contains("\"5/3\"", s);
				s = g.Do(120, 272);
				Assert.Contains("\"を合成しました！\"", s);
				g.Frames(30);
				g.Key(OK);
				g.Frames(10);
				s = g.Screen();
				Assert.EndsWith("SubForm:76", GameRun.Top(s));
				Assert.Contains("\"所持数 1\"", s);
				Assert.Contains("\"2/3\"", s);
				// two candies are too few: OK makes nothing
				g.Key(OK);
				g.Frames(10);
				Assert.EndsWith("SubForm:76", GameRun.Top(g.Screen()));
				g.Key(SOFT_RIGHT);
				g.Frames(10);
				g.Key(SOFT_RIGHT);
				g.Frames(10);
				Settle(g);
				byte[] items = CreationTests.SaveNow(g).Bins[HAVE_EQUIP_ITEM];
				Assert.Equal(2, items[4 + 0]);
				Assert.Equal(1, items[4 + 1]);
			}
		}

		/// <summary>On the renovation screen: a part's picker (78-87) at a tap on the bar, a page, 決定する.</summary>
		private static void PickPart(GameRun g, int x, int key)
		{
			g.Pick(x, 345);
			g.Key(key);
			g.Do(120, 289);
		}

		/// <summary>Soft 改装 (41) and はい on the cost dialog; returns the screen after it.</summary>
		private static string PayReform(GameRun g, string cost)
		{
			g.Key(SOFT_LEFT);
			g.Frames(10);
			Assert.Contains("満足ﾒﾀﾞﾙを" + cost + "枚払って", g.Screen());
			return g.Do(88, 241);
		}

		[Fact]
		public void TheShopIsRenovatedForMedalsAtSixAndNotWithTooFew()
		{
			// the builder has come (flag 78 put the renovation item in the pumpkin shop, shown with
			// the shop row, ints[77]); a modern roof and a third (bins[62]) and eaves (bins[63]) are
			// held, 25 medals; 19:00, some hours before the next 6:00
			using (GameRun g = Prepared(save =>
			{
				save.ints[77] = 1;
				save.ints[4] = 19 * 3600;
				save.bins[FLAG_LIST][4 + 78] = 1;
				save.bins[SHOP_ITEM_STOCK][4 + 1] = 1;
				save.bins[62][4 + 1] = 1;
				save.bins[62][4 + 2] = 1;
				save.bins[63][4 + 1] = 1;
				BinaryPrimitives.WriteInt32BigEndian(save.bins[SMALL_SAVE].AsSpan(8), 25);
			}))
			{
				Assert.Contains("\"森野工務店\"", OpenItemShop(g));
				string s = g.Pick(100, 167);
				for (int i = 0; i < 20 && !s.Contains("soft keys: 改装"); i++)
				{
					s = g.Do(120, 200);
				}
				// the third roof chosen, the roof picker opens on it, the last of three
				PickPart(g, 30, LEFT);
				Assert.Contains("\"屋根 3/3\"", g.Pick(30, 345));
				g.Key(LEFT);
				g.Do(120, 289);
				// the modern roof (20) and eaves (10): 30 medals are more than the purse holds
				PickPart(g, 85, RIGHT);
				Assert.Contains("\"満足ﾒﾀﾞﾙ 30枚\"", g.Screen());
				s = PayReform(g, "30");
				Assert.Contains("満足ﾒﾀﾞﾙが足りませんよ。", s);
				for (int i = 0; i < 20 && !s.Contains("soft keys: 改装"); i++)
				{
					g.Key(OK);
					g.Frames(8);
					s = g.Screen();
				}
				// the eaves back to the plain ones: the roof alone is paid
				PickPart(g, 85, LEFT);
				Assert.Contains("\"満足ﾒﾀﾞﾙ 20枚\"", g.Screen());
				Assert.Contains("ばっちり代金をいただき", PayReform(g, "20"));
				// the builder comes at 6:00
				for (int i = 0; i < 200 && !s.Contains("店舗の改装工事"); i++)
				{
					g.Frames(10);
					s = g.Screen();
					if (GameRun.Top(s).Contains("SubForm") && !s.Contains("店舗の改装工事"))
					{
						s = g.Do(120, 200);
					}
				}
				Assert.Contains("\"森野ｸﾏｸｿﾝ\"", s);
				Settle(g);
				ShopTests.Saved saved = CreationTests.SaveNow(g);
				Assert.Equal(5, saved.Medals);
				// the roof (ints[148]) is the modern one, the eaves (150) still plain, nothing reserved (164)
				Assert.Equal(1, saved.Ints[148]);
				Assert.Equal(0, saved.Ints[150]);
				Assert.Equal(0, saved.Ints[164]);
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

		// ---- h-avatar: the avatar maker, business plans' effect, the mobile sale's treasure ----

		/// <summary>
		/// Item 40 held, the avatar maker (115) opens by itself between its talks, read in order:
		/// the intro talk, the maker, the thanks. A face (114), a body (112) and legs (113) picked,
		/// then これでＯＫ and はい; the save holds the three parts.
		/// </summary>
		[Fact]
		public void TheAvatarIsMadeOnceItem40IsHeldAndSavedWithTheGame()
		{
			using (GameRun g = CreationTests.Prepared(save =>
			{
				CreationTests.AddItem(save, 40);
				// the friend-recipe talk that item 40 also brings is had already
				CreationTests.SetFlag(save, form.GameForm.FLAG_ADD_SHOP_FRIEND_USE);
			}))
			{
				g.Frames(30);
				if (GameRun.Top(g.Screen()).EndsWith("SubForm:107"))
				{
					g.Key(SOFT_RIGHT);
					g.Frames(10);
				}
				// the intro talk first, then the maker
				string s = g.Screen();
				Assert.EndsWith("SubForm:0", GameRun.Top(s));
				Assert.Contains("\"店長!!\"", s);
				s = SkipTalk(g);
				Assert.EndsWith("SubForm:115", GameRun.Top(s));
				Assert.Contains("\"顔(未設定)\"", s);
				// the rows (face, body, legs, OK) at y 160 + 42 a row; a part is the cell tapped twice
				Assert.EndsWith("SubForm:114", GameRun.Top(g.Pick(120, 160)));
				Assert.Contains("resHead:24 ", g.Pick(120, 200));
				Assert.EndsWith("SubForm:112", GameRun.Top(g.Pick(120, 202)));
				Assert.Contains("resBodyUpper:28 ", g.Pick(150, 200));
				Assert.EndsWith("SubForm:113", GameRun.Top(g.Pick(120, 244)));
				s = g.Pick(60, 260);
				Assert.Contains("\"足\"", s);
				Assert.Contains("resBodyLower:6 ", s);
				Assert.Contains("後から変更できません", g.Pick(120, 290));
				s = g.Do(88, 241);
				Assert.Contains("フレンドのお店にはこの", s);
				// saved at once, each part kept plus one
				Assert.Equal(new[] { 25, 29, 7 }, ShopTests.Saved.Read(g.DataDir).Ints.Skip(216).Take(3));
				// the maker closed, the thanks come last
				for (int i = 0; i < 10 && !s.Contains("ステキです!!"); i++)
				{
					s = g.Do(120, 200);
				}
				Assert.Contains("ステキです!!", s);
			}
		}

		/// <summary>
		/// A year on: the truck (item 67) has come, and the purse has creation points for three
		/// recipes and a ticket for an early recall.
		/// </summary>
		private static void SaleReady(Property save)
		{
			save.ints[1] = 1;
			BinaryPrimitives.WriteInt32BigEndian(save.bins[SMALL_SAVE].AsSpan(12), 5);
			BinaryPrimitives.WriteInt32BigEndian(save.bins[SMALL_SAVE].AsSpan(16), 15);
			BinaryPrimitives.WriteInt32BigEndian(save.bins[SMALL_SAVE].AsSpan(20), 15);
			CreationTests.AddItem(save, 67);
		}

		/// <summary>
		/// Hires a clerk, creates three recipes and starts a sale from the plan sheet (20), a recipe
		/// in each of its three places.
		/// </summary>
		private static void StartASale(GameRun g)
		{
			OpenClerkList(g);
			Hire(g, 0);
			g.Key(SOFT_RIGHT);
			g.Frames(10);
			SkipTalk(g);
			for (int r = 0; r < 3; r++)
			{
				CreationTests.CreateRecipe(g);
				for (int i = 0; i < 5 && !GameRun.Top(SkipTalk(g)).EndsWith("GameForm:0"); i++)
				{
					g.Key(SOFT_RIGHT);
					g.Frames(10);
				}
			}
			// tab 2 (行商) → 移動販売: the plan sheet (20), a place, time and plan set already
			g.Do(120, 375);
			g.Pick(124, 312);
			string s = SkipTalk(g);
			Assert.EndsWith("SubForm:20", GameRun.Top(s));
			Assert.Contains("\"ネット\"", s);
			Assert.Contains("\"出発する\"", s);
			// 商品: each of the three places takes a recipe (66 → 67 この商品ﾚｼﾋﾟを販売する)
			for (int i = 0; i < 4; i++)
			{
				g.Key(DOWN);
			}
			for (int slot = 0; slot < 3; slot++)
			{
				// the talk (持っていくお菓子…), then the recipe list (66)
				g.Key(OK);
				SkipTalk(g);
				for (int i = 0; i < slot; i++)
				{
					g.Key(DOWN);
				}
				Assert.EndsWith("SubForm:66", GameRun.Top(g.Screen()));
				g.Key(OK);
				Assert.Contains("この商品ﾚｼﾋﾟを販売する", g.Screen());
				g.Key(OK);
				SkipTalk(g);
				g.Key(RIGHT);
			}
			// a filled place opens its recipe's window (70); 戻る leaves the recipe in it
			g.Key(LEFT);
			g.Key(OK);
			Assert.EndsWith("SubForm:70", GameRun.Top(g.Screen()));
			g.Key(SOFT_RIGHT);
			Assert.EndsWith("SubForm:20", GameRun.Top(g.Screen()));
			g.Key(RIGHT);
			// 出発する
			g.Key(DOWN);
			s = g.Do(120, 200);
			// the talk (十分な体力がありますね…), then the question
			g.Key(OK);
			g.Frames(5);
			Assert.Contains("移動販売を開始しますか？", SkipTalk(g));
			g.Do(88, 241);
			SkipTalk(g);
			Settle(g);
		}

		/// <summary>
		/// A sale with the drop-boost items equipped (two of item 19: +400%) and a cargo item (44)
		/// for room: every purchase drops a treasure. The sale runs its course while the game is
		/// closed (continued three hours later); OK on its result (71) opens the treasures one by
		/// one, then their window (73) lists them.
		/// </summary>
		[Fact]
		public void AMobileSaleBringsBackTreasureListedInItsWindow()
		{
			string dir;
			using (GameRun g = Prepared(save =>
			{
				SaleReady(save);
				save.bins[HAVE_EQUIP_ITEM][4 + 19] = 2;
				save.bins[HAVE_EQUIP_ITEM][4 + 44] = 1;
				// save bins[90]: the equipped items (a count, then an id a slot)
				BinaryPrimitives.WriteInt32BigEndian(save.bins[90].AsSpan(4), 19);
				BinaryPrimitives.WriteInt32BigEndian(save.bins[90].AsSpan(8), 19);
				BinaryPrimitives.WriteInt32BigEndian(save.bins[90].AsSpan(12), 44);
			}))
			{
				StartASale(g);
				dir = g.DataDir;
				CreationTests.SaveToTheCloud(g);
			}
			using (GameRun g = CreationTests.Continue(dir, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3 * 3600))
			{
				string s = CreationTests.OkUntilTop(g, "SubForm:73", 10, 150);
				Assert.EndsWith("SubForm:73", GameRun.Top(s));
				Assert.Contains("\"獲得宝箱詳細\"", s);
			}
		}
	}
}
