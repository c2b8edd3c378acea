using System;
using System.Buffers.Binary;
using System.IO;
using System.Text.RegularExpressions;
using bririlin.unity.util;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The shop's jobs, played from the title: the running shop (clock, days, months, costs), the
	/// customers, the ingredients.
	/// </summary>
	public class ShopTests
	{
		private const int OK = 1048576;
		private const int SOFT_LEFT = 2097152;
		private const int SOFT_RIGHT = 4194304;
		private const int DOWN = 524288;
		private const int RIGHT = 262144;

		[Fact]
		public void TheClockRunsDaysIntoMonthsAndTheUpkeepIsPaidEachMorning()
		{
			using (GameRun g = GameRun.Start())
			{
				NewShop(g);
				// a touch in the small hours opens the shop at 16:44 (the game's own rule)
				Saved start = Save(g);
				Assert.InRange(start.Ints[4], 60290, 61000);
				Assert.Equal(0, start.Ints[3]);
				Assert.Equal(30000, start.Money);

				// 6:00: the month's business ends (state 4), then at 8:00 the upkeep goes
				RunUntil(g, "今月の営業が無事に終わり", 100);
				string upkeep = RunUntil(g, "維持費", 10);
				int cost = int.Parse(Regex.Match(upkeep, "維持費 ([0-9,]+)Ｇ").Groups[1].Value.Replace(",", ""));
				Assert.True(cost > 0);
				Saved morning = Save(g);
				Assert.Equal(1, morning.Ints[3]);
				Assert.InRange(morning.Ints[4], 8 * 3600, 9 * 3600);
				Assert.Equal(30000 - cost, morning.Money);

				// four days make a month
				for (int i = 0; i < 60; i++)
				{
					g.Frames(300);
					Clear(g);
				}
				Saved later = Save(g);
				Assert.True(later.Ints[2] * 4 + later.Ints[3] >= 5, "day " + later.Ints[3] + " of month " + later.Ints[2]);
				Assert.True(later.Money < morning.Money);
			}
		}

		[Fact]
		public void TouchingACustomerOrAClerkShowsTheirData()
		{
			using (GameRun g = GameRun.Start())
			{
				NewShop(g);
				HireClerk(g);
				bool customer = false;
				string clerkHead = null;
				bool clerk = false;
				for (int i = 0; i < 200 && !(customer && clerk); i++)
				{
					g.Frames(10);
					string s = Clear(g);
					if (s.Contains("soft keys:  | 戻る"))
					{
						// a touch that found nobody picked the shelves
						g.Key(SOFT_RIGHT);
						continue;
					}
					foreach (Match person in Regex.Matches(s, @"\n  image (-?\d+),(\d+) \S+ (resHead:\d+)"))
					{
						int x = int.Parse(person.Groups[1].Value);
						int y = int.Parse(person.Groups[2].Value);
						if (x < 30 || x > 210 || person.Groups[3].Value == clerkHead)
						{
							continue;
						}
						// a person stands at the drawn point; the touch looks 29 above the shop's top
						g.Tap(x, y - 29);
						s = g.Screen();
						if (s.Contains("お客情報"))
						{
							Assert.Contains("SubForm:32", s);
							Assert.Contains("所持金", s);
							customer = true;
						}
						else if (s.Contains("店員情報"))
						{
							Assert.Contains("SubForm:14", s);
							Assert.Contains("山芋けんじ", s);
							Assert.Contains("月給", s);
							clerk = true;
							clerkHead = person.Groups[3].Value;
						}
						else
						{
							continue;
						}
						g.Key(SOFT_RIGHT);
						Assert.DoesNotContain("form 1:", g.Screen());
						break;
					}
				}
				Assert.True(customer, "no customer could be touched");
				Assert.True(clerk, "the clerk could not be touched");
			}
		}

		[Fact]
		public void AnIngredientLevelsUpForMedalsUntilTheyRunShort()
		{
			using (GameRun g = GameRun.Start())
			{
				NewShop(g);
				// tab 0, row 食材強化 (a first touch picks the row, a second opens it)
				g.Tap(20, 370);
				g.Tap(40, 334);
				g.Tap(40, 334);
				Assert.Contains("ｽﾎﾟﾝｼﾞｹｰｷ", g.Until("SubForm:27"));
				// the second row: the sponge cake (a dish, the first row, has no levels to buy)
				g.Key(DOWN);
				g.Key(OK);
				string s = g.Until("食材の詳細情報");
				Assert.Contains("ｽﾎﾟﾝｼﾞｹｰｷ", s);
				Assert.Contains("Lv.1", s);
				// 5 medals: Lv.1 → 2 costs 1 + 20 exp / 20 = 2, Lv.2 → 3 costs 1 + 30 / 20 = 2,
				// Lv.3 → 4 would cost 3
				g.Key(OK);
				g.Until("Lv.2");
				g.Key(OK);
				g.Until("Lv.3");
				g.Key(OK);
				g.Frames(100);
				s = g.Screen();
				Assert.Contains("Lv.3", s);
				g.Key(SOFT_RIGHT);
				g.Key(SOFT_RIGHT);
				Saved saved = Save(g);
				Assert.Equal(1, saved.Medals);
			}
		}

		[Fact]
		public void TheRecipeBoxGrowsBySixForTwoTicketsAndNotWithout()
		{
			using (GameRun g = GameRun.Start(null, "GAME_SERVER_MAIL=お詫び|チケットをどうぞ|100:3"))
			{
				NewShop(g);
				OpenSystemRow(g, 70, 193);
				g.Until("商品ﾚｼﾋﾟ(0/12)");
				// no ticket yet
				g.Key(2048);
				g.Until("ﾚｼﾋﾟ最大数を６個増やします");
				g.Tap(88, 241);
				g.Until("ﾁｹｯﾄが足りない");
				Talk(g);
				Assert.Contains("商品ﾚｼﾋﾟ(0/12)", g.Screen());
				g.Key(SOFT_RIGHT);
				Clear(g);

				// three tickets from the mail box
				OpenSystemRow(g, 70, 251);
				g.Until("SubForm:122");
				g.Tap(70, 144);
				g.Until("票券 3");
				Close(g);
				int tickets = Save(g).Tickets;
				Assert.True(tickets >= 2, tickets + " tickets");

				OpenSystemRow(g, 70, 193);
				g.Until("商品ﾚｼﾋﾟ(0/12)");
				g.Key(2048);
				g.Until("ﾚｼﾋﾟ最大数を６個増やします");
				g.Tap(88, 241);
				g.Until("所持レシピ最大数");
				// the notice: a first OK ends its show, a second closes it
				g.Key(OK);
				g.Key(OK);
				Assert.Contains("商品ﾚｼﾋﾟ(0/18)", g.Until("商品ﾚｼﾋﾟ("));
				g.Key(SOFT_RIGHT);
				Assert.Equal(tickets - 2, Save(g).Tickets);
			}
		}

		[Fact]
		public void APremiumTicketHealsTheCreationPointsAndNoTicketOffersTheShop()
		{
			using (GameRun g = GameRun.Start(null, "GAME_SERVER_MAIL=お詫び|チケットをどうぞ|100:3"))
			{
				NewShop(g);
				HireClerk(g);
				CreateRecipe(g);
				Saved made = Save(g);
				Assert.True(made.MakePoint < made.MakePointLimit, made.MakePoint + "/" + made.MakePointLimit);
				Assert.Equal(0, made.Tickets);

				// no ticket: the game offers the ticket shop instead; no
				g.Key(2048);
				g.Until("創作ﾎﾟｲﾝﾄを全回復しますか");
				TapText(g, "はい");
				g.Until("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません");
				TapText(g, "いいえ");
				Clear(g);
				Assert.Equal(made.MakePoint, Save(g).MakePoint);

				OpenSystemRow(g, 70, 251);
				g.Until("SubForm:122");
				g.Tap(70, 144);
				g.Until("票券 3");
				Close(g);
				int tickets = Save(g).Tickets;

				g.Key(2048);
				g.Until("創作ﾎﾟｲﾝﾄを全回復しますか");
				TapText(g, "はい");
				g.Until("全回復しました");
				g.Key(OK);
				g.Key(OK);
				Saved healed = Save(g);
				Assert.Equal(healed.MakePointLimit, healed.MakePoint);
				Assert.Equal(tickets - 1, healed.Tickets);
			}
		}

		[Fact]
		public void ARecipeInTheBoxIsRenamedAndSoldForSugarPoints()
		{
			using (GameRun g = GameRun.Start())
			{
				NewShop(g);
				HireClerk(g);
				CreateRecipe(g);
				Assert.Equal(0, Save(g).Ints[167]);
				OpenSystemRow(g, 70, 193);
				g.Until("商品ﾚｼﾋﾟ(1/12)");
				// the recipe's card (23) renames it through the text panel
				g.Key(OK);
				string card = g.Until("名前を変える");
				Match button = Regex.Match(card, @"string (\d+),(\d+) \S+ \S+ ""名前を変える""");
				NetworkTests.TapToInput(g, int.Parse(button.Groups[1].Value) + 20, int.Parse(button.Groups[2].Value) + 6);
				g.Line("ﾓﾝﾌﾞﾗﾝ");
				g.Frames(10);
				g.Key(SOFT_RIGHT);
				Assert.Contains("ﾓﾝﾌﾞﾗﾝ", g.Until("商品ﾚｼﾋﾟ(1/12)"));
				// the first row is selected: the left soft key sells it
				g.Key(SOFT_LEFT);
				string ask = g.Until("売却すると");
				Assert.Contains("ﾓﾝﾌﾞﾗﾝを", ask);
				int sp = int.Parse(Regex.Match(ask, @"(\d+)SP").Groups[1].Value);
				TapText(g, "はい");
				// a first sale tells what the sugar points are for
				g.Until("ｼｭｶﾞｰﾎﾟｲﾝﾄ");
				Talk(g);
				g.Until("商品ﾚｼﾋﾟ(0/12)");
				Close(g);
				Assert.Equal(sp, Save(g).Ints[167]);
			}
		}

		/// <summary>Taps the middle of a string drawn on the screen (a dialog's button).</summary>
		private static void TapText(GameRun g, string text)
		{
			Match m = Regex.Match(g.Screen(), @"string ([\d.]+),([\d.]+) (\d+)x(\d+) \S+ """ + Regex.Escape(text) + @"""");
			Assert.True(m.Success, "no \"" + text + "\" on the screen");
			int x = (int)double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) + int.Parse(m.Groups[3].Value) / 2;
			int y = (int)double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) + int.Parse(m.Groups[4].Value) / 2;
			g.Tap(x, y);
		}

		/// <summary>The system window (soft key ｼｽﾃﾑ), then one of its rows (a first touch picks it, a second opens it).</summary>
		private static void OpenSystemRow(GameRun g, int x, int y)
		{
			Clear(g);
			g.Key(SOFT_RIGHT);
			g.Until("SubForm:90");
			g.Tap(x, y);
			g.Tap(x, y);
		}

		[Fact]
		public void AShelfIsAddedWithARecipeAndRemoved()
		{
			using (GameRun g = GameRun.Start())
			{
				NewShop(g);
				HireClerk(g);
				CreateRecipe(g);
				NextMorning(g);
				Saved before = Save(g);
				TouchShelf(g);
				// the talk that asks for a shelf, then the shelf kinds (43); the first kind costs no
				// medal, and a new game owns it. Backing out of the recipes takes the new shelf back
				// (with its medals)
				ShelfKinds(g);
				string kinds = g.Screen();
				Assert.Contains("\"棚を追加する 1/1\"", kinds);
				Assert.Contains("陳列棚1", kinds);
				g.Key(OK);
				Talk(g);
				g.Until("陳列する商品ﾚｼﾋﾟ");
				g.Key(SOFT_RIGHT);
				Close(g);
				AddShelfWithRecipe(g);

				// the shelf now shows its sweets' card (36); its left soft key opens the shelf's
				// information (31), whose left soft key removes the shelf
				TouchShelf(g);
				g.Until("SubForm:36");
				g.Key(SOFT_LEFT);
				string info = g.Until("棚の情報");
				Assert.Contains("陳列棚1", info);
				Assert.Contains("1,000Ｇ", info);
				g.Key(SOFT_LEFT);
				g.Until("この棚を撤去しますか");
				g.Tap(88, 241);
				// the only shelf stays: without one no customer comes
				g.Until("棚に商品を置かない", 20);
				Talk(g);
				Assert.Contains("利益", g.Screen());
				Close(g);
				TouchShelf(g);
				Assert.Contains("SubForm:36", g.Screen());
				Close(g);
				Assert.Equal(before.Medals, Save(g).Medals);
			}
		}

		[Fact]
		public void AClerkFillsTheShelfAndCustomersPayForTheSweets()
		{
			using (GameRun g = GameRun.Start())
			{
				NewShop(g);
				HireClerk(g);
				CreateRecipe(g);
				NextMorning(g);
				AddShelfWithRecipe(g);
				Saved before = Save(g);
				Saved after = before;
				// a clerk carries the sweets to the shelf (paying their food cost); customers take
				// them and pay at the register: this month's sales (ints[66]) and the money grow
				for (int i = 0; i < 30 && after.Money <= before.Money; i++)
				{
					g.Frames(300);
					after = Save(g);
				}
				Assert.True(after.Ints[66] > before.Ints[66], "sales " + after.Ints[66] + " money " + before.Money + " -> " + after.Money);
				Assert.True(after.Money > before.Money, "money " + before.Money + " -> " + after.Money);
				Assert.Equal(after.Money - before.Money, (long)(after.Ints[66] - before.Ints[66]) - (after.Ints[67] - before.Ints[67]));
				// the shop runs on: the customers who may come walk in and read their first-visit
				// talks (the friend places, customers 75-84, only while a friend fills them)
				string seen = "";
				for (int i = 0; i < 10; i++)
				{
					g.Frames(300);
					seen += Clear(g);
				}
				Assert.DoesNotContain("ｴﾗｰ", seen + g.Output());
			}
		}

		/// <summary>
		/// The sales commands (item 38) come to the shop in year 3, month 4 at 12:00 (CheckActEvent):
		/// the save is set to 11:40 that day with the shop's menu open (save int 77) and 8 medals.
		/// The item is bought in the shop; the left soft key then switches the bottom info to the
		/// commands, each paid in medals: coffee 5, mochi 1, calling 1, restocking 1 (one shelf);
		/// a coffee with too few medals does nothing.
		/// </summary>
		[Fact]
		public void TheSalesCommandsBoughtInYearThreeEachPayMedals()
		{
			int coffee = 0;
			using (GameRun g = CreationTests.Prepared(save =>
			{
				save.ints[77] = 1;
				save.ints[1] = 2;
				save.ints[2] = 3;
				save.ints[3] = 0;
				save.ints[4] = 11 * 3600 + 40 * 60;
				coffee = save.ints[68];
				SetMedals(save, 8);
			}, g0 => { Clear(g0); HireClerk(g0); CreateRecipe(g0); NextMorning(g0); AddShelfWithRecipe(g0); }))
			{
				// the shop's talk, then the shop (tab 4, row ショップ): the second row
				RunUntil(g, "営業コマンド", 10);
				Clear(g);
				Assert.DoesNotContain("ﾚｼｰﾄ", g.Screen());
				Saved before = Save(g);
				g.Tap(216, 375);
				g.Tap(207, 310);
				g.Tap(207, 310);
				// the clerk's greeting, then the goods
				Assert.Contains("SubForm:15", g.Until("本日は何をお求めですか"));
				Talk(g);
				g.Until("営業ｺﾏﾝﾄﾞ追加");
				g.Key(DOWN);
				g.Key(OK);
				// the notice of the item, then out of the shop
				bool notice = false;
				for (int i = 0; i < 30; i++)
				{
					g.Frames(5);
					string s = g.Screen();
					notice |= s.Contains("使用可能になりました");
					if (!s.Contains("form 1:"))
					{
						break;
					}
					g.Key(GameRun.Top(s).Contains("SubForm:15") ? SOFT_RIGHT : OK);
				}
				Assert.True(notice, "no notice of the commands");
				Assert.Contains("soft keys: ﾚｼｰﾄ", Clear(g));
				Saved bought = Save(g);
				// this month's shop spending (ints[83]) grows by the price
				Assert.Equal(3000, bought.Ints[83] - before.Ints[83]);

				g.Key(SOFT_LEFT);
				g.Until("ｻｰﾋﾞｽ");
				Command(g, 3, "ｺｰﾋｰを入れました");
				Command(g, 0, "生地を作りました");
				Command(g, 1, "呼び込みました");
				Command(g, 2, "補充しました");
				// no medal left: the coffee is refused
				g.Tap(210, 365);
				g.Frames(25);
				g.Tap(210, 365);
				Assert.DoesNotContain("ｺｰﾋｰを入れました", g.Screen());
				g.Key(SOFT_LEFT);
				Saved after = Save(g);
				Assert.Equal(0, after.Medals);
				Assert.InRange(after.Ints[68], coffee + 1, coffee + 2);
			}
		}

		/// <summary>
		/// A second production site (saved as available: bins[19], a count then one flag a site)
		/// is chosen in the production window (34); the contract changes at 6:00 (ints[38]).
		/// </summary>
		[Fact]
		public void AChangedProductionSiteIsContractedAtSixInTheMorning()
		{
			using (GameRun g = CreationTests.Prepared(save => save.bins[19][4 + 1] = 1))
			{
				Clear(g);
				Assert.Equal(0, Save(g).Ints[38]);
				g.Tap(72, 375);
				g.Tap(76, 334);
				g.Tap(76, 334);
				g.Until("SubForm:34");
				Talk(g);
				Assert.Contains("SubForm:34", GameRun.Top(g.Screen()));
				g.Key(262144);
				g.Key(OK);
				g.Until("はい");
				TapText(g, "はい");
				Close(g);
				Assert.Equal(0, Save(g).Ints[38]);
				RunUntil(g, "産地変更の手続きができました", 10);
				Assert.Equal(1, Save(g).Ints[38]);
			}
		}

		/// <summary>
		/// A second shelf kind (saved as available: bins[11], a count then one flag a kind), listed
		/// after 陳列棚1, costs 10 medals: with 5 the shelf is not set and the medals stay.
		/// </summary>
		[Fact]
		public void AShelfDearerThanTheMedalsIsNotSet()
		{
			using (GameRun g = CreationTests.Prepared(save =>
			{
				save.bins[11][4 + 1] = 1;
				SetMedals(save, 5);
			}, g0 => { Clear(g0); HireClerk(g0); CreateRecipe(g0); }))
			{
				NextMorning(g);
				TouchShelf(g);
				ShelfKinds(g);
				g.Key(RIGHT);
				Assert.Contains("\"棚を追加する 2/2\"", g.Screen());
				g.Key(DOWN);
				g.Key(OK);
				g.Until("満足ﾒﾀﾞﾙが足りません");
				Close(g);
				// the shelf is still empty: a touch offers the kinds again
				TouchShelf(g);
				Assert.Contains("SubForm:43", g.Screen());
				Close(g);
				Assert.Equal(5, Save(g).Medals);
			}
		}

		/// <summary>
		/// The item menu (flag 165) uses a held item (save bins[39]: a count a kind; kind 0, one
		/// candy) on an ingredient (93 → 29): the sponge cake's experience still wanted falls
		/// from 20 to 15 and the candy is used up.
		/// </summary>
		[Fact]
		public void AnItemUsedOnAnIngredientGivesItExperienceOnce()
		{
			using (GameRun g = CreationTests.Prepared(save => { CreationTests.SetFlag(save, 165); save.bins[39][4] = 1; }))
			{
				Clear(g);
				// tab 3, row 食材にｱｲﾃﾑ: the ingredients (93), the first one's items (29)
				g.Tap(168, 375);
				g.Tap(172, 310);
				g.Tap(172, 310);
				Assert.Contains("ｽﾎﾟﾝｼﾞｹｰｷ", g.Until("SubForm:93"));
				g.Key(OK);
				Assert.Contains("\"20個\"", g.Until("ｷｬﾝﾃﾞｨｰ"));
				g.Key(OK);
				Talk(g);
				g.Until("使用する");
				g.Key(OK);
				string s = g.Until("パワーアップ完了");
				Assert.Contains("\"15個\"", s);
				// the use ends with OK: the only candy is gone
				g.Frames(30);
				g.Key(OK);
				s = g.Until("何も持っていません");
				Assert.Contains("\"15個\"", s);
			}
		}

		/// <summary>
		/// A customer whose satisfaction level has reached its first request level (2) thanks the
		/// shop and pays the request's reward (GameForm.CheckHumanRequest): customer 41's is 4
		/// medals. The save is set with that customer at level 2; the first request ever made
		/// also brings a note on the levels, read before the thanks (GameForm.CustomerRequests.cs pushes it first),
		/// and the medals come last. The request is marked done in the saved customer.
		/// </summary>
		[Fact]
		public void ACustomerAtTheRequestLevelPaysItsReward()
		{
			int medals = 0;
			using (GameRun g = CreationTests.Prepared(save =>
			{
				medals = BinaryPrimitives.ReadInt32BigEndian(save.bins[97].AsSpan(8));
				ChangeCustomer(save, 41, h => { h.money_lv_ = 2; h.comeAmountLimit_ = 1; });
			}))
			{
				// read first to last: the note on the levels (pushed first), the customer's thanks
				// (talks with its name), then the medals. The forms below draw too: the top one is
				// drawn last, from its first text line on
				System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
				for (int i = 0; i < 60 && !(seen.Count == 3 && !g.Screen().Contains("form 1:")); i++)
				{
					g.Frames(10);
					string s = g.Screen();
					int first = s.LastIndexOf(",171 ");
					string top = first < 0 ? "" : s.Substring(first);
					string shown = top.Contains("レベルアップ") ? "note" : top.Contains("ﾏｷﾉﾊﾟﾝﾃｨｰﾝ") ? "thanks" : top.Contains("満足ﾒﾀﾞﾙを4枚もらいました") ? "medals" : null;
					if (shown != null && !seen.Contains(shown))
					{
						seen.Add(shown);
					}
					if (s.Contains("form 1:"))
					{
						g.Key(OK);
					}
				}
				Assert.Equal(new[] { "note", "thanks", "medals" }, seen);
				Assert.Equal(medals + 4, Save(g).Medals);
				Assert.True(Customer(g.DataDir, 41).requestDoneA_);
			}
		}

		/// <summary>The customers in a save (bins[2]: a count, then each game.Human), with one changed.</summary>
		private static void ChangeCustomer(Property save, int id, Action<game.Human> change)
		{
			java.io.ByteArrayInputStream @in = new java.io.ByteArrayInputStream(save.bins[2]);
			java.io.ByteArrayOutputStream @out = new java.io.ByteArrayOutputStream();
			int count = StreamUtil.ReadInt(@in);
			StreamUtil.WriteInt(@out, count);
			for (int i = 0; i < count; i++)
			{
				game.Human h = new game.Human();
				h.Deserialize(@in);
				if (i == id)
				{
					change(h);
				}
				h.Serialize(@out);
			}
			save.bins[2] = @out.ToByteArray();
		}

		/// <summary>One customer as the game last saved it.</summary>
		private static game.Human Customer(string dataDir, int id)
		{
			Property p = new Property();
			p.Load(File.ReadAllBytes(Path.Combine(dataDir, "RecordStore", "0", "1.rec")));
			java.io.ByteArrayInputStream @in = new java.io.ByteArrayInputStream(p.bins[2]);
			StreamUtil.ReadInt(@in);
			game.Human h = new game.Human();
			for (int i = 0; i <= id; i++)
			{
				h.Deserialize(@in);
			}
			return h;
		}

		/// <summary>
		/// Selects a command of the bottom bar (slot 0-3, 60 wide) and touches it again until it
		/// runs (restocking needs a shelf with room, calling a customer who can come).
		/// </summary>
		private static void Command(GameRun g, int slot, string done)
		{
			int x = slot * 60 + 30;
			g.Tap(x, 365);
			for (int i = 0; i < 40; i++)
			{
				g.Frames(25);
				g.Tap(x, 365);
				if (g.Screen().Contains(done))
				{
					return;
				}
				Clear(g);
			}
			throw new Xunit.Sdk.XunitException("\"" + done + "\" never shown:\n" + g.Screen());
		}

		/// <summary>Touches shelf 0, takes the first shelf kind (43) and sets the first recipe (37, 42) on it.</summary>
		private static void AddShelfWithRecipe(GameRun g)
		{
			TouchShelf(g);
			ShelfKinds(g);
			g.Key(OK);
			// the talk of the set shelf, the recipes to show (37), then the recipe's card (42)
			// sets it on the shelf
			Talk(g);
			g.Until("陳列する商品ﾚｼﾋﾟ");
			g.Key(OK);
			g.Until("SubForm:42");
			g.Key(OK);
			Close(g);
		}

		/// <summary>Reads the talk that asks for a shelf; the shelf kinds (43) are then on top.</summary>
		private static void ShelfKinds(GameRun g)
		{
			Assert.Contains("どの棚を置きましょうか", g.Until("SubForm:43"));
			Talk(g);
			string s = g.Screen();
			Assert.Contains("SubForm:43", GameRun.Top(s));
			Assert.Contains("棚を追加する", s);
		}

		/// <summary>
		/// Runs to the first month's end (6:00) and on to 9:00 of the next day: the shutter opens
		/// from 7:00, and the shop's keys wait for it.
		/// </summary>
		private static void NextMorning(GameRun g)
		{
			RunUntil(g, "今月の営業が無事に終わり", 100);
			Clear(g);
			g.Frames(250);
			Clear(g);
		}

		/// <summary>
		/// Touches shelf 0 twice (the first touch starts the shelf selection, the second picks
		/// the shelf) until a window opens over the shop.
		/// </summary>
		private static void TouchShelf(GameRun g)
		{
			for (int i = 0; i < 60; i++)
			{
				Clear(g);
				g.Tap(40, 175);
				g.Tap(40, 175);
				g.Frames(3);
				string s = g.Screen();
				if (s.Contains("form 1:"))
				{
					return;
				}
				if (s.Contains("soft keys:  | 戻る"))
				{
					g.Key(SOFT_RIGHT);
				}
				g.Frames(60);
			}
			throw new Xunit.Sdk.XunitException("the shelf gave no answer:\n" + g.Screen());
		}

		/// <summary>Tab 0 → お菓子創作: the small dish, the sponge cake on it, served and finished by the clerk.</summary>
		private static void CreateRecipe(GameRun g)
		{
			CreationTests.CreateRecipe(g);
			Clear(g);
		}

		/// <summary>Title → new game → the shop, the opening talk answered.</summary>
		private static void NewShop(GameRun g)
		{
			g.Until("はじめから");
			g.Tap(120, 160);
			g.Until("会話ウィンドウ");
			Clear(g);
		}

		/// <summary>Tab 1 → 店員情報 → the first 募集する row → the first applicant → 雇用する → はい.</summary>
		private static void HireClerk(GameRun g)
		{
			g.Tap(72, 375);
			g.Tap(76, 288);
			g.Tap(76, 288);
			Talk(g);
			g.Tap(120, 174);
			g.Tap(120, 174);
			Talk(g);
			Assert.Contains("雇用する", g.Screen());
			g.Tap(120, 289);
			g.Until("雇用しますか");
			g.Tap(88, 241);
			Talk(g);
			for (int i = 0; i < 5 && g.Screen().Contains("form 1:"); i++)
			{
				g.Key(SOFT_RIGHT);
				Talk(g);
			}
			Clear(g);
		}

		/// <summary>Reads through the talk windows on top.</summary>
		private static void Talk(GameRun g)
		{
			g.Frames(8);
			for (int i = 0; i < 40 && Regex.IsMatch(g.Screen(), @"form \d: SubForm:0\s*\nsoft"); i++)
			{
				g.Key(OK);
				g.Frames(5);
			}
		}

		/// <summary>Answers talks and notices with OK until the shop screen is alone; returns that screen.</summary>
		private static string Clear(GameRun g)
		{
			string s = "";
			for (int i = 0; i < 80; i++)
			{
				s = g.Screen();
				if (s.Contains("form 0: GameForm") && !s.Contains("form 1:"))
				{
					return s;
				}
				g.Key(OK);
			}
			throw new Xunit.Sdk.XunitException("the shop screen did not come back:\n" + s);
		}

		/// <summary>Backs out of the windows on top (talks are read) to the shop screen.</summary>
		private static void Close(GameRun g)
		{
			for (int i = 0; i < 10 && g.Screen().Contains("form 1:"); i++)
			{
				Talk(g);
				g.Key(SOFT_RIGHT);
			}
			Clear(g);
		}

		/// <summary>Runs the game (answering whatever it says) until the screen shows the text.</summary>
		private static string RunUntil(GameRun g, string text, int step)
		{
			string s = "";
			for (int i = 0; i < 3000; i++)
			{
				g.Frames(step);
				s = g.Screen();
				if (s.Contains(text))
				{
					return s;
				}
				if (s.Contains("form 1:"))
				{
					g.Key(OK);
				}
			}
			throw new Xunit.Sdk.XunitException("\"" + text + "\" never shown:\n" + s);
		}

		/// <summary>Saves through the menu (a bottom tab's soft key セーブ) and reads the saved game.</summary>
		private static Saved Save(GameRun g)
		{
			for (int tries = 0; tries < 3; tries++)
			{
				if (Clear(g).Contains("| 戻る |"))
				{
					// the shelf selection is left first
					g.Key(SOFT_RIGHT);
				}
				g.Tap(20, 370);
				g.Key(SOFT_LEFT);
				System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
				while (clock.Elapsed.TotalSeconds < 60)
				{
					g.Frames(5);
					string s = g.Screen();
					if (s.Contains("ゲームセーブ完了"))
					{
						Saved saved = Saved.Read(g.DataDir);
						g.Key(SOFT_RIGHT);
						Clear(g);
						return saved;
					}
					if (GameRun.Top(s).EndsWith("SubForm:0"))
					{
						// a talk of the running clock came first: read it, then again
						break;
					}
				}
			}
			throw new Xunit.Sdk.XunitException("the game was not saved:\n" + g.Screen());
		}

		/// <summary>Sets the medals in the saved purse (bins[97]: money, then medals).</summary>
		private static void SetMedals(Property save, int medals)
		{
			BinaryPrimitives.WriteInt32BigEndian(save.bins[97].AsSpan(8), medals);
		}

		/// <summary>The game's save (record store 0, record 1), read with the game's own Property.</summary>
		internal sealed class Saved
		{
			public int[] Ints;
			public byte[][] Bins;
			public long Money;
			public int Medals;
			public int Tickets;
			public int MakePoint;
			public int MakePointLimit;
			public string Name;

			public static Saved Read(string dataDir)
			{
				Property p = new Property();
				p.Load(File.ReadAllBytes(Path.Combine(dataDir, "RecordStore", "0", "1.rec")));
				return Of(p);
			}

			public static Saved Of(Property p)
			{
				// bins[97]: money (long), medals, tickets, creation points now and limit, ...
				ReadOnlySpan<byte> b = p.bins[97];
				return new Saved
				{
					Ints = p.ints,
					Bins = p.bins,
					Money = BinaryPrimitives.ReadInt64BigEndian(b),
					Medals = BinaryPrimitives.ReadInt32BigEndian(b.Slice(8)),
					Tickets = BinaryPrimitives.ReadInt32BigEndian(b.Slice(12)),
					MakePoint = BinaryPrimitives.ReadInt32BigEndian(b.Slice(16)),
					MakePointLimit = BinaryPrimitives.ReadInt32BigEndian(b.Slice(20)),
					Name = p.strs[0],
				};
			}
		}
	}
}
