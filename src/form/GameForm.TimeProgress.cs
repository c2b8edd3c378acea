/*
 * Advances the shop's clock and calendar on each tick and reacts to what the new time brings.
 * ProgressTime picks a step size from the current hour, adds it to the saved seconds-of-day, and
 * rolls over days, months and years. It then spawns passers-by and customers, fades the two light
 * values, and runs the hourly events once when the hour changes. The other methods animate the top
 * bar, the automatic door and the shutter from the same shared static state: apdat_.save_.ints,
 * frame_, the door counters and shutter_x/shutter_y. ResetTopBar, UpdateSales and the door and
 * shutter methods are called separately from ProgressTime.
 */
namespace form
{
	using java.lang;
	using java.util;
	using bririlin.unity.ui;
	using main;
	using surface;
	using game;
	using data;
	using bririlin.unity.util;
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Moves time forward by one tick. The step size is chosen from the hour read before the
		/// advance, so the incoming add is replaced in every branch that does not return early. The
		/// hourly block at the end fires only when the hour after the advance differs from the hour
		/// before it, so each hour's events run once per crossing. errCode_ is set to a new value
		/// at each stage, so its last value shows which stage this method reached.
		/// </summary>
		public void ProgressTime(int add, int frameCount)
		{
			// A debug switch forces one contest check and is then cleared, so it acts only on a
			// single tick.
			if (DebugForm.contestConvCheckFlag_)
			{
				this.CheckAddNewConcour();
				DebugForm.contestConvCheckFlag_ = false;
			}
			this.CheckEvolveGetTicket_2();
			this.CheckGatyaAvailable();
			this.CheckUseItemAvail();
			// While a continue offer is pending and not yet shown, the method asks the question
			// and returns before the clock moves. Setting sugorokuDialog to 1 stops the same
			// dialog from being pushed again on the next tick.
			if (GameForm.continueMakePoint > 0 && GameForm.sugorokuDialog == 0)
			{
				string question = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>消費して<br>来月もチャレンジしますか？";
				// The <0> placeholder in the localized text is replaced with the point cost, after
				// LT has been applied.
				question = StringUtil.Replace(MyFormBase.LT(question), "<0>", string.Empty + GameForm.continueMakePoint);
				this.dialog_ = SubForm.MakeDialog(question, "はい\tいいえ");
				this.Push(this.dialog_);
				GameForm.sugorokuDialog = 1;
				return;
			}
			int gameDate = GameForm.apdat_.save_.ints[2];
			int pftime = GameForm.apdat_.GetTime();
			// Read as seconds of the day. Example: 31020 s gives hour 8, and 31020 % 3600 = 2220,
			// then 2220 / 600 = 3, then × 10 = 30, so minutes are floored to tens.
			int pftimeToHour = pftime / 3600;
			int ite = pftime % 3600 / 600 * 10;
			bool nightFlag = false;
			GameForm.errCode_ = 2010;
			if (pftimeToHour >= 7 && pftimeToHour < 9)
			{
				add = AppData.EARLY_MORNING_FRAME_TIME;
				if (!GameForm.setSweetsNow_ && !GameForm.infoViewNow_)
				{
					UpdateShutter();
				}
			}
			else
			{
				// From 9:00 to 20:59 the step shrinks by shopCustomerLimit_. The early-morning and
				// 21:00 steps are not reduced.
				if (pftimeToHour >= 9 && pftimeToHour < 12)
				{
					add = AppData.MORNING_FRAME_TIME;
					add -= GameForm.shopCustomerLimit_;
					if (!GameForm.setSweetsNow_ && !GameForm.infoViewNow_)
					{
						UpdateShutter();
					}
				}
				else
				{
					if (pftimeToHour >= 12 && pftimeToHour < 15)
					{
						add = AppData.AFTERNOON_FRAME_TIME;
						add -= GameForm.shopCustomerLimit_;
					}
					else
					{
						if (pftimeToHour >= 15 && pftimeToHour < 16)
						{
							add = AppData.OKASHI_FRAME_TIME;
							add -= GameForm.shopCustomerLimit_;
						}
						else
						{
							if (pftimeToHour >= 16 && pftimeToHour < 20)
							{
								add = AppData.EVENING_FRAME_TIME;
								add -= GameForm.shopCustomerLimit_;
							}
							else
							{
								if (pftimeToHour >= 20 && pftimeToHour < 21)
								{
									add = AppData.NIGHT_FRAME_TIME;
									add -= GameForm.shopCustomerLimit_;
								}
								else
								{
									// At 21:00 the bottom command bar is hidden and the night step
									// is used.
									if (pftimeToHour == 21)
									{
										if (GameForm.bottom_command_show)
										{
											GameForm.bottom_command_show = false;
										}
										add = AppData.NIGHT_FRAME_TIME;
									}
									else
									{
										// Hours 22–6 (the closed period). The clock stops (return)
										// while any existing human has y_ below 185 other than
										// exactly 170, so time waits until those figures have
										// left.
										for (int i = 0; i < GameForm.humans_.Size(); i++)
										{
											if (((Human)GameForm.humans_.ElementAt(i)).exist_ && ((Human)GameForm.humans_.ElementAt(i)).y_ < 185f && ((Human)GameForm.humans_.ElementAt(i)).y_ != 170f)
											{
												return;
											}
										}
										// At 22 and 23 the clock also waits while
										// GetCustomerAmount() is above zero. From 0 to 6 remaining
										// customers do not hold it.
										if (GetCustomerAmount() > 0)
										{
											if (pftimeToHour > 21)
											{
												return;
											}
										}
										if (!GameForm.setSweetsNow_ && !GameForm.infoViewNow_)
										{
											UpdateShutter();
										}
										add = AppData.CLOSE_FRAME_TIME;
										nightFlag = true;
										// From 1:00 to 4:59 the closed step is fixed at 300
										// seconds instead of CLOSE_FRAME_TIME.
										if (pftimeToHour >= 1 && pftimeToHour < 5)
										{
											add = 300;
										}
									}
								}
							}
						}
					}
				}
			}
			// When ints[30] is 1, every hour-based step is overridden by FLAG_ADD_KOKOROE. While
			// selectChelfFlag_ is set, the step is 0 and the clock does not move.
			if (GameForm.apdat_.save_.ints[30] == 1)
			{
				add = GameForm.FLAG_ADD_KOKOROE;
				if (GameForm.selectChelfFlag_)
				{
					add = 0;
				}
			}
			GameForm.errCode_ = 2011;
			GameForm.apdat_.save_.ints[4] += add;
			// A loop rather than an if, so a step larger than a whole day still leaves ints[4]
			// within 0–86399. Each day rolled triggers a contest check. Four days make a month
			// (ints[3] 0–3), and twelve months make a year (ints[2] 0–11).
			while (GameForm.apdat_.save_.ints[4] >= 24 * 3600)
			{
				GameForm.apdat_.save_.ints[3] += 1;
				GameForm.apdat_.save_.ints[4] -= 24 * 3600;
				this.CheckAddNewConcour();
				if (GameForm.apdat_.save_.ints[3] >= 4)
				{
					GameForm.apdat_.save_.ints[3] = 0;
					GameForm.apdat_.save_.ints[2] += 1;
					// Receives the new month as 1-based. Year weather is decided when the new
					// month reaches 1-based month 4.
					SetTrendOkashi(GameForm.apdat_.save_.ints[2] + 1);
					if (GameForm.apdat_.save_.ints[2] + 1 == 4)
					{
						GameForm.apdat_.DecideYearWeather();
					}
					if (GameForm.apdat_.save_.ints[2] >= 12)
					{
						GameForm.apdat_.save_.ints[2] = 0;
						GameForm.apdat_.save_.ints[1] += 1;
						// On a new year, all twelve salesAll2_ entries are set to int.MaxValue
						// before the yearly sale totals are reset.
						for (int i = 0; i < 12; i++)
						{
							GameForm.salesAll2_[i] = int.MaxValue;
						}
						GameForm.apdat_.ResetAllYearSale();
						if (GameForm.apdat_.save_.ints[1] >= int.MaxValue)
						{
							GameForm.apdat_.save_.ints[1] = 2147483646;
						}
						// One-off unlocks are keyed to the new year counter reaching exactly 1 and
						// exactly 7.
						if (GameForm.apdat_.save_.ints[1] == 1)
						{
							OnNewInvestFlag(30);
						}
						if (GameForm.apdat_.save_.ints[1] == 7)
						{
							SetClerkAvailable(13);
						}
					}
				}
			}
			GameForm.errCode_ = 2012;
			// The sugoroku timer grows by the same step as the clock, only while both flags are
			// set and the timer is not -1. After 4 × 86400 = 345600 seconds it ends, unless a
			// continue offer is pending.
			if (GameForm.sugorokuStartRealtime_)
			{
				if (GameForm.sugorokuNow_)
				{
					if (GameForm.sugorokuTimeEla_ != -1)
					{
						GameForm.sugorokuTimeEla_ += add;
						if (GameForm.sugorokuTimeEla_ >= 24 * 3600 * 4)
						{
							if (GameForm.continueMakePoint == 0)
							{
								this.CheckSugorokuEnd();
							}
						}
					}
				}
			}
			// Year, month and day are read after the rollover. hour still holds the pre-advance
			// hour, which the change test for the hourly block relies on.
			int date = GameForm.apdat_.save_.ints[4];
			int year = GameForm.apdat_.save_.ints[1];
			int month = GameForm.apdat_.save_.ints[2];
			int day = GameForm.apdat_.save_.ints[3];
			int hour = pftimeToHour;
			pftime = GameForm.apdat_.GetTime();
			pftimeToHour = pftime / 3600;
			ite = date % 3600 / 600 * 10;
			int shopPasserCount = 0;
			int passerOccurrenceRatio = 0;
			// Shop popularity widens the passer cap. Example: a pop sum of 500 gives 10, adding 10
			// in the morning and afternoon, 5 in the evening and 3 (10 / 3) at 20:00.
			int shopPop = this.GetShopPopSum() / 50;
			if (pftimeToHour >= 7 && pftimeToHour < 9)
			{
				shopPasserCount = AppData.EARLY_MORNING_PASSER_COUNT;
			}
			else
			{
				if (pftimeToHour >= 9 && pftimeToHour < 12)
				{
					shopPasserCount = AppData.MORNING_PASSER_COUNT + shopPop;
				}
				else
				{
					if (pftimeToHour >= 12 && pftimeToHour < 16)
					{
						shopPasserCount = AppData.AFTERNOON_PASSER_COUNT + shopPop;
					}
					else
					{
						if (pftimeToHour >= 16 && pftimeToHour < 20)
						{
							shopPasserCount = AppData.EVENING_PASSER_COUNT + shopPop / 2;
						}
						else
						{
							if (pftimeToHour >= 20 && pftimeToHour < 21)
							{
								shopPasserCount = AppData.NIGHT_PASSER_COUNT + shopPop / 3;
							}
							else
							{
								shopPasserCount = AppData.CLOSE_PASSER_COUNT;
							}
						}
					}
				}
			}
			GameForm.errCode_ = 2013;
			// Passers are only added while fewer are present than the cap. Each tick under the cap
			// has a PASSER_RATIO in 100 chance, since Abs(NextInt % 100) falls in 0–99.
			if (this.GetExistCustomer() < shopPasserCount)
			{
				int r = JMath.Abs(this.random_.NextInt() % 100);
				if (r < AppData.PASSER_RATIO)
				{
					int comeid = this.GetComePasserId();
					this.ComeShop(comeid, false);
				}
			}
			GameForm.errCode_ = 2014;
			if (pftimeToHour >= 18 && pftimeToHour < 20)
			{
				date = GameForm.apdat_.GetTime();
				// date / 60 % 120 is the minute count inside the 18:00–19:59 window, because 18 ×
				// 60 is a multiple of 120. ints[28] falls from 255 at 18:00 to 255 − 126 = 129 at
				// 19:59. At 19:00 it is 255 − 64 = 191.
				ite = date / 60 % 120;
				GameForm.apdat_.save_.ints[28] = 255 - (int)(1.0666667f * ite);
			}
			if (pftimeToHour == 6)
			{
				date = GameForm.apdat_.GetTime();
				ite = date / 60 % 60;
				// From 6:31 ints[28] climbs from FLAG_ADD_CONCOUR_11 by about 4.27 per minute,
				// wrapped into 0–255. Anything above 250 snaps to 255.
				if (ite > 30)
				{
					GameForm.apdat_.save_.ints[28] = (GameForm.FLAG_ADD_CONCOUR_11 + (int)(4.266667f * (ite - 30))) % 256;
				}
				if (GameForm.apdat_.save_.ints[28] > 250)
				{
					GameForm.apdat_.save_.ints[28] = 255;
				}
			}
			if (pftimeToHour >= 16 && pftimeToHour < 18)
			{
				date = GameForm.apdat_.GetTime();
				// Same fade for ints[29] over 16:00–17:59 (16 × 60 is also a multiple of 120). At
				// 7:00–7:29 it then rises from FLAG_ADD_CONCOUR_11, using the same wrap and snap.
				ite = date / 60 % 120;
				GameForm.apdat_.save_.ints[29] = 255 - (int)(1.0666667f * ite);
			}
			if (pftimeToHour == 7)
			{
				date = GameForm.apdat_.GetTime();
				ite = date / 60 % 60;
				if (ite < 30)
				{
					GameForm.apdat_.save_.ints[29] = (GameForm.FLAG_ADD_CONCOUR_11 + (int)(4.266667f * ite)) % 256;
				}
				if (GameForm.apdat_.save_.ints[29] > 250)
				{
					GameForm.apdat_.save_.ints[29] = 255;
				}
			}
			GameForm.errCode_ = 2015;
			if (pftimeToHour >= 7 && pftimeToHour <= 20)
			{
				int odds = GameForm.apdat_.GetOccurrenceRatio();
				if (odds != 0)
				{
					// Frames between customer arrivals. Example: interval 20 and odds 50 give 40 +
					// 5 = 45; a pop bonus of 10 makes 35, and a half-price sale makes 30. The
					// result is floored at 5, and a customer comes when frame_ % 30 == 0. An odds
					// value of 0 skips arrivals and avoids dividing by zero.
					int frameInterval = GameForm.apdat_.GetOccurrenceInterval(true) * 100 / odds;
					frameInterval += 5;
					frameInterval -= this.GetMoreComeFromPop();
					if (GameForm.sale_halfPrice_ > 0)
					{
						frameInterval -= 5;
					}
					if (frameInterval < 5)
					{
						frameInterval = 5;
					}
					if (frameInterval != 0 && GameForm.frame_ % frameInterval == 0)
					{
						int comeid = this.GetComeAvailableId();
						// When Random(1000) returns 1, the normal visitor is swapped for one of
						// four special ids chosen by Random(4).
						if (main.AppData.Random(1000) == 1)
						{
							int ra = main.AppData.Random(4);
							switch (ra)
							{
								case 0:
								{
									comeid = GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL;
									break;
								}
								case 1:
								{
									comeid = GameForm.FLAG_LAST_CONCOUR_FLAG;
									break;
								}
								case 2:
								{
									comeid = GameForm.FLAG_ADD_KAIZOU_EX;
									break;
								}
								case 3:
								{
									comeid = GameForm.FLAG_ADD_KOKOROE;
									break;
								}
							}
						}
						this.ComeShop(comeid, true);
					}
				}
			}
			GameForm.errCode_ = 2016;
			if (pftimeToHour != hour)
			{
				this.CheckMoveLvAndGetInterior();
				this.CheckAddShopMochiMochi();
				this.InvestConditionCheck();
				CheckNewInvest();
				// Sale achievements are only checked between 8:00 and 22:59.
				if (pftimeToHour >= 8 && pftimeToHour <= 22)
				{
					this.CheckMoveSaleAchievement();
				}
				// month is 0-based, so this entry check runs at 18:00 in the twelfth month.
				if (pftimeToHour == 18 && month == 11)
				{
					this.CheckEntryAward();
				}
				this.AddShopHighEducate();
				this.AddShopSuperBoostSkill();
				if (pftimeToHour == 7)
				{
					this.OpenInit();
				}
				if (pftimeToHour == 8)
				{
					main.AppData.GetInstance().PlayJingle(25);
					SetAutoSave();
				}
				if (pftimeToHour == 9)
				{
					// Starts at a random slot among the 6 clerks and wraps with % 6. Example: a
					// start of 4 checks 4, 5, 0, 1, 2, 3. The first clerk who exists says one of
					// three lines, and the inner break means only that one clerk speaks.
					int maxStart = main.AppData.Random(6);
					int maxEnd = maxStart + 6;
					for (int i = maxStart; i < maxEnd; i++)
					{
						if (((Human)GameForm.clerk_.ElementAt(i % 6)).exist_)
						{
							int talk = main.AppData.Random(3);
							switch (talk)
							{
								case 0:
								{
									((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(8, 50, 0);
									break;
								}
								case 1:
								{
									((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(GameForm.SHOP_ADD_RECIPE, 50, 0);
									break;
								}
								case 2:
								{
									// The third line depends on this month's weather: 0 gives
									// balloon 18, and any other value gives SHOP_ADD_RECIPE.
									if (GameForm.apdat_.GetThisMonthWeather() == 0)
									{
										((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(18, 50, 0);
									}
									else
									{
										((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(GameForm.SHOP_ADD_RECIPE, 50, 0);
									}
									break;
								}
							}
							break;
						}
					}
				}
				if (pftimeToHour == 22)
				{
					int maxStart = main.AppData.Random(6);
					int maxEnd = maxStart + 6;
					for (int i = maxStart; i < maxEnd; i++)
					{
						if (((Human)GameForm.clerk_.ElementAt(i % 6)).exist_)
						{
							int talk = main.AppData.Random(3);
							switch (talk)
							{
								case 0:
								{
									((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(28, 50, 0);
									break;
								}
								case 1:
								{
									((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(GameForm.FLAG_ADD_CLERK_16, 50, 0);
									break;
								}
								case 2:
								{
									((Human)GameForm.clerk_.ElementAt(i % 6)).SetFukidashi(59, 50, 0);
									break;
								}
							}
							break;
						}
					}
					// At 22:00, after the closing line, a jingle plays and every shelf's bonus
					// points are reduced.
					main.AppData.GetInstance().PlayJingle(24);
					this.ReduceAllShelfBonusPoint();
				}
				CulcPopFromAllShelf();
				this.CheckAllShelfAppearance();
				if (pftimeToHour >= 10 && pftimeToHour <= 21)
				{
					this.DoInvestDevelop();
				}
				// The second rescue needs the first (flag_list[5]), a 1-based year of at least 5,
				// and money at or below 10000. It is checked before the first rescue, so it cannot
				// fire in the same hour that the first one sets flag_list[5].
				if (GameForm.flag_list[5])
				{
					if (year + 1 >= 5)
					{
						if (!GameForm.flag_list[GameForm.FLAG_FIRST_MONEY_MINUS_2])
						{
							if (GameForm.apdat_.GetNowMoney() <= 10000)
							{
								this.Push(SubForm.MakeTalkForm("あ…店長。<br>またしても赤字です…<br>お菓子の評判は良いのに経営危機でございます。\t解決策をオカシーネットで検索してみましょう…ﾋﾟﾋﾟﾋﾟ\t『良い産地は維持費も高くなります。経営に困ったら他の産地に変えてみましょう。新しい発見もあるかもしれません』\tなるほど!!<br>他にも行商とかして利益を上げると良いみたいですよ…あ、こんなところにへそくりが!!"));
								this.Push(SubForm.MakeEventForm("現金50,000Ｇをもらいました!!", 50000));
								GameForm.flag_list[GameForm.FLAG_FIRST_MONEY_MINUS_2] = true;
								// The 50000 shown in the event form is recorded as this month's
								// customer reward.
								GameForm.apdat_.AddThisMonthCustomerReward(50000);
							}
						}
					}
				}
				if (!GameForm.flag_list[5])
				{
					if (GameForm.apdat_.GetNowMoney() <= 10000)
					{
						this.Push(SubForm.MakeTalkForm("資金が少なくなってきましたね…経営危機です…\tあ、"));
						this.Push(SubForm.MakeTalkForm("そうだ、実はレジの下に…へそくりが残っていました!!"));
						this.Push(SubForm.MakeTalkForm("今後資金が不足した時は店員さんや棚の数を減らすなど、維持費を考慮するといいかもしれません。\t店員さんはそのままの能力で、また雇用できるからご安心下さいね。"));
						this.Push(SubForm.MakeEventForm("現金50,000Ｇをもらいました!!", 50000));
						GameForm.flag_list[5] = true;
						GameForm.apdat_.AddThisMonthCustomerReward(50000);
					}
				}
				if (pftimeToHour == 14)
				{
					// A registered contest starts at 14:00 and the registration is cleared. The
					// count in ints[DISCOVER_PROG_J_PAFE] unlocks invest flag 7 exactly when it
					// reaches 3.
					if (GameForm.flag_list[GameForm.CONCOUR_REGIST])
					{
						this.Push(SubForm.MakeTalkForm("応募していたコンクールの開催時刻になりました…会場に向かいましょう!!"));
						this.Push(SubForm.MakeConcourSamplingForm(string.Empty));
						GameForm.flag_list[GameForm.CONCOUR_REGIST] = false;
						GameForm.apdat_.save_.ints[GameForm.DISCOVER_PROG_J_PAFE] += 1;
						if (GameForm.apdat_.save_.ints[GameForm.DISCOVER_PROG_J_PAFE] == 3)
						{
							OnNewInvestFlag(7);
						}
					}
				}
				if (pftimeToHour >= 10 && pftimeToHour <= 20)
				{
					if (!GameForm.flag_list[GameForm.FLAG_SET_ALL_SHELF])
					{
						int count = 0;
						// The shop-full news fires once, when all of the first 7 shelves are
						// available, between 10:00 and 20:59.
						for (int i = 0; i < 7; i++)
						{
							if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
							{
								count++;
							}
						}
						if (count == 7)
						{
							string str_0 = "　着々とレシピと常連客を増やす<0>ですが、ついに店内が棚で埋め尽くされたと小耳にはさみました。<br>　オープン当初1つ2つあるだけだった店内も、いまではたくさんのお菓子が陳列され、賑わっています。<br>　しかし、そろそろお客さんも増えてきて、小さめの棚では間に合わないのではないでしょうか。<br>　需要と供給のバランスを考えて、現状にあったよりよい棚をチョイスするといいかもしれませんね。";
							str_0 = StringUtil.Replace(MyFormBase.LT(str_0), "<0>", GameForm.apdat_.GetShopName());
							this.Push(SubForm.MakeNewsForm(str_0, "よりよい棚に"));
							GameForm.flag_list[GameForm.FLAG_SET_ALL_SHELF] = true;
						}
					}
				}
				if (pftimeToHour >= 10 && pftimeToHour <= 20)
				{
					if (!GameForm.flag_list[9])
					{
						// The medal tutorial shows once at 20 or more medals and sets
						// delay_time_list[3] to 100.
						if (GameForm.apdat_.GetMedal() >= 20)
						{
							this.Push(SubForm.MakeTalkForm("画面右上に表示されている満足メダルが貯まってきましたね!!"));
							this.Push(SubForm.MakeTalkForm("満足メダルは食材の<co=0066cc>ﾚﾍﾞﾙｱｯﾌﾟ</co>や<co=0066cc>棚の追加</co>など色々な使い道があるんですよ。"));
							this.Push(SubForm.MakeTalkForm("気に入った食材をどんどんﾚﾍﾞﾙｱｯﾌﾟすれば、よりおいしい商品の開発も夢ではありません。"));
							GameForm.flag_list[9] = true;
							GameForm.delay_time_list[3] = 100;
						}
					}
				}
				if (pftimeToHour == 15)
				{
					// With 0-based months, new sets arrive at 15:00 in 1-based months 1, 3, 5, 7,
					// 9 and 11.
					if (month % 2 == 0)
					{
						this.ArriveShopNewSet();
					}
				}
				if (pftimeToHour == 6)
				{
					// Counter ints[DISCOVER_PROG_TIRAMISU] is cleared every day at 6:00. A
					// reserved reform is carried out then, flashing for 20 and clearing the
					// reservation.
					GameForm.apdat_.save_.ints[GameForm.DISCOVER_PROG_TIRAMISU] = 0;
					if (GameForm.apdat_.GetReserveNow() == 1)
					{
						this.Push(SubForm.MakeTalkForm(GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "おはようございます!!\t店舗の改装工事にやってきました。息付く間もなく一瞬でリフォームして差し上げましょう。そりゃ！"));
						this.reformFlash_ = 20;
						GameForm.apdat_.SetReserveNow(0);
					}
				}
				if (pftimeToHour == 20)
				{
					this.CheckShopAddShelfExtend();
				}
				if (pftimeToHour == 15)
				{
					bool enableResist = true;
					// All 23 entries of availConcours_ must be above 3. A single entry at 3 or
					// below blocks the one-time completion message.
					for (int i = 0; i < 23; i++)
					{
						if (GameForm.availConcours_[i] <= 3)
						{
							enableResist = false;
						}
					}
					if (enableResist)
					{
						if (!GameForm.flag_list[GameForm.FLAG_LAST_CONCOUR_FLAG])
						{
							this.Push(SubForm.MakeTalkForm("店長！今度こそ・・・やっと見事に全コンクールを制覇したのですね。感無量です。"));
							this.Push(SubForm.MakeTalkForm("ここまでやってこれたのも店長のお陰です。これからも美味しいお菓子をたくさん作っていきましょうね！"));
							GameForm.delay_time_list[12] = 1000;
							GameForm.flag_list[GameForm.FLAG_LAST_CONCOUR_FLAG] = true;
						}
					}
				}
				if (pftimeToHour == 17)
				{
					this.CheckEnableReform();
				}
				if (pftimeToHour == 12)
				{
					// The award invitation comes at 12:00 in 1-based month 10. The first time it
					// carries an extra explanation and sets FLAG_AWARD_FIRST.
					if (GameForm.apdat_.save_.ints[2] + 1 == 10)
					{
						if (!GameForm.flag_list[GameForm.FLAG_AWARD_FIRST])
						{
							GameForm.flag_list[GameForm.FLAG_AWARD_FIRST] = true;
							this.Push(SubForm.MakeTalkForm("今年もショップアワードが近づいてきました。どの部門にエントリーしましょうか？\t上位に入れば満足ﾒﾀﾞﾙや豪華賞品がもらえるので得意な分野にエントリーしたいですね!!"));
							this.Push(SubForm.MakeShopRankingInvitationForm());
						}
						else
						{
							this.Push(SubForm.MakeTalkForm("今年もショップアワードが近づいてきました。どの部門にエントリーしましょうか？"));
							this.Push(SubForm.MakeShopRankingInvitationForm());
						}
					}
				}
				if (pftimeToHour == 6)
				{
					// The 6:00 preparation phase runs after the reform check above and before the
					// 6:00 month-sale reset further down.
					this.InitPreparePhase();
					this.ChangeState(4, false);
					this.ChangeProduction();
				}
				// News and events receive a 1-based year and month, taken after any rollover, plus
				// the new hour.
				this.CheckPublishNews(year + 1, month + 1, pftimeToHour);
				this.CheckActEvent(year + 1, month + 1, pftimeToHour);
				this.UpdateMaterialInterest();
				if (pftimeToHour == 10 && !GameForm.flag_list[GameForm.FLAG_ADD_KOKOROE])
				{
					// Offered once at 10:00, when the move-sale level is 19 or higher. One item is
					// put in stock under index DISCOVER_PROG_J_PAFE.
					if (GetMoveSaleLv() >= 19)
					{
						this.Push(SubForm.MakeTalkForm(GameForm.FLAG_MAKE_C, "こんにちは。<br>この度有名なコンサルタント会社を通じて｢<co=0000ff>上級ﾊﾟﾃｨｼｴの心得</co>｣を入荷しました。\tこの心得を取得すると、お皿にシロップをデコレーションできちゃいます。買わない手はありませんね。\tつまりえーと・・・\t買ってくれると嬉しいな、って思います。それではパンプキン商会でお待ちしています!!"));
						AddItemStock(GameForm.DISCOVER_PROG_J_PAFE, 1);
						GameForm.flag_list[GameForm.FLAG_ADD_KOKOROE] = true;
					}
				}
				if (pftimeToHour == 5)
				{
					GameForm.apdat_.InitThisMonthComeAmount();
					int levelSum = CountShelfNewSweetsAmount();
					int pop = this.GetShopPopSum();
					// Sets ints[100] at 5:00 from popularity (pop / 1000, capped at 3) and the
					// new-sweets count (0–3). Example: pop 2500 gives factor 2; with a count of 2
					// the value is 2 + Random(4). A count outside 0–3 leaves 0.
					int popFactor = pop / 1000;
					if (popFactor > 3)
					{
						popFactor = 3;
					}
					int customerSum = 0;
					switch (popFactor)
					{
						case 0:
						{
							switch (levelSum)
							{
								case 0:
								{
									customerSum = 0 + main.AppData.Random(1);
									break;
								}
								case 1:
								{
									customerSum = 0 + main.AppData.Random(2);
									break;
								}
								case 2:
								{
									customerSum = 0 + main.AppData.Random(3);
									break;
								}
								case 3:
								{
									customerSum = 0 + main.AppData.Random(4);
									break;
								}
							}
							break;
						}
						case 1:
						{
							switch (levelSum)
							{
								case 0:
								{
									customerSum = 0 + main.AppData.Random(2);
									break;
								}
								case 1:
								{
									customerSum = 0 + main.AppData.Random(3);
									break;
								}
								case 2:
								{
									customerSum = 1 + main.AppData.Random(4);
									break;
								}
								case 3:
								{
									customerSum = 2 + main.AppData.Random(5);
									break;
								}
							}
							break;
						}
						case 2:
						{
							switch (levelSum)
							{
								case 0:
								{
									customerSum = 1;
									break;
								}
								case 1:
								{
									customerSum = 1 + main.AppData.Random(3);
									break;
								}
								case 2:
								{
									customerSum = 2 + main.AppData.Random(4);
									break;
								}
								case 3:
								{
									customerSum = 3 + main.AppData.Random(5);
									break;
								}
							}
							break;
						}
						case 3:
						{
							switch (levelSum)
							{
								case 0:
								{
									customerSum = 2 + main.AppData.Random(2);
									break;
								}
								case 1:
								{
									customerSum = 3 + main.AppData.Random(3);
									break;
								}
								case 2:
								{
									customerSum = 3 + main.AppData.Random(5);
									break;
								}
								case 3:
								{
									customerSum = 5 + main.AppData.Random(5);
									break;
								}
							}
							break;
						}
					}
					GameForm.apdat_.save_.ints[100] = customerSum;
				}
				if (pftimeToHour == 11)
				{
					this.CheckHaveMochiMaker();
				}
				if (pftimeToHour == 13)
				{
					this.CheckAppearDendou();
				}
				if (pftimeToHour == 0)
				{
					// At 0:00 all shelf monthly sales are cleared and every shelf becomes
					// chargeable again.
					for (int i = 0; i < GameForm.shelf_.Size(); i++)
					{
						((Shelf)GameForm.shelf_.ElementAt(i)).salesMonth_ = 0;
						((Shelf)GameForm.shelf_.ElementAt(i)).salesMonthAmount_ = 0;
					}
					for (int i = 0; i < GameForm.chargeAvailableShelf_.Length; i++)
					{
						GameForm.chargeAvailableShelf_[i] = true;
					}
					// month_ela on every recipe, and on the goods of available shelves among the
					// first 7, grows by one and is capped at 100.
					for (int i = 0; i < GameForm.allRecipe_.Size(); i++)
					{
						((Sweets)GameForm.allRecipe_.ElementAt(i)).month_ela += 1;
						if (((Sweets)GameForm.allRecipe_.ElementAt(i)).month_ela > 100)
						{
							((Sweets)GameForm.allRecipe_.ElementAt(i)).month_ela = 100;
						}
					}
					for (int i = 0; i < 7; i++)
					{
						if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
						{
							((Shelf)GameForm.shelf_.ElementAt(i)).goods_.month_ela += 1;
							if (((Shelf)GameForm.shelf_.ElementAt(i)).goods_.month_ela > 100)
							{
								((Shelf)GameForm.shelf_.ElementAt(i)).goods_.month_ela = 100;
							}
						}
					}
					GameForm.apdat_.save_.ints[GameForm.FLAG_ACHIEVE_EVENTSITE_2] = 0;
				}
				this.CheckEvolveGetTicket_1();
				if (pftimeToHour == 6)
				{
					GameForm.apdat_.ResetAllMonthSale();
				}
				if (pftimeToHour == 13)
				{
					// Each index whose entry is 1 adds the new recipe with the same index.
					int[] vals = UpdateDiscoverNewRecipe();
					for (int i = 0; i < vals.Length; i++)
					{
						if (vals[i] == 1)
						{
							this.AddNewRecipeItem(i);
						}
					}
				}
				if (pftimeToHour == 8)
				{
					// Contract, shelf upkeep and staff costs are each deducted and logged for the
					// month. sum calls the same three getters again to build the popup total, so
					// it matches the deductions only while those getters return the same values in
					// both calls.
					int shopInterior = GameForm.apdat_.save_.ints[38];
					GameForm.apdat_.SubMoney(GetProductionContract(shopInterior));
					GameForm.apdat_.AddThisMonthProductionContract(GetProductionContract(shopInterior));
					GameForm.apdat_.SubMoney(CulcAllShelfUpkeepCost());
					GameForm.apdat_.AddThisMonthShelfCost(CulcAllShelfUpkeepCost());
					GameForm.apdat_.SubMoney((int)GameForm.apdat_.GetRunningCostHuman());
					GameForm.apdat_.AddThisMonthRunningCost((int)GameForm.apdat_.GetRunningCostHuman());
					int sum = 0;
					sum = GetProductionContract(shopInterior) + CulcAllShelfUpkeepCost() + (int)GameForm.apdat_.GetRunningCostHuman();
					string pstr1 = "維持費 <0>Ｇ が引かれました";
					pstr1 = StringUtil.Replace(MyFormBase.LT(pstr1), "<0>", main.AppData.CommaSeparate(sum));
					GameForm.apdat_.AddPopup(pstr1, GameForm.FLAG_ADD_KOKOROE);
				}
			}
			GameForm.errCode_ = 2017;
		}
		public void ResetTopBar()
		{
			// The cached top-bar values are set to -1 and updateTopBar_ is raised, which marks the
			// bar for redrawing.
			this.updateTopBar_ = true;
			this.offYear_ = -1;
			this.offMonth_ = -1;
			this.offHour_ = -1;
			this.offMinute_ = -1;
			this.offMoney_ = -1;
			this.offSeason_ = -1;
		}
		/// <summary>
		/// Draws the top bar: the 1-based month, the hour and the minutes (floored to tens) on a
		/// green box, then the money and season, and finally an animated badge that is also a touch
		/// target. Only offMonth_ of the cached values is updated here.
		/// </summary>
		public void DrawTopBar(bririlin.unity.ui.Graphics g)
		{
			int pftime = GameForm.apdat_.GetTime();
			int pftimeToHour = pftime /(60*60);
			int[] ints = GameForm.apdat_.save_.ints;
			long[] lngs = GameForm.apdat_.save_.lngs;
			this.updateTopBar_ = false;
			AppData.resCom_.seb[14].Draw(g, 0f, 0f, AppData.resCom_.img, -1);
			int offX = -2;
			AppData.GetInstance().DrawNumImage(g, 40, GameForm.apdat_.save_.ints[2] + 1, 48 + offX, 5, 2);
			this.offMonth_ = GameForm.apdat_.save_.ints[2];
			AppData.resCom_.DrawSeb(g, 58 + offX + 3, 6f, 40, 11);
			pftime = GameForm.apdat_.GetTime();
			pftimeToHour = pftime / 3600;
			int pftimeToMinute = pftime % 3600 / 600 * 10;
			int offY = 8;
			int offX2 = 10;
			g.SetColor(103, 134, 51);
			g.FillRect(78f, 6f, 46f, 12f);
			AppData.GetInstance().DrawNumImage(g, 39, pftimeToHour, 87 + offX2 - 1 + 2, offY, 4);
			AppData.resCom_.DrawSeb(g, 84 + offX2 + 5, offY, 39, 10);
			// Minute 0 is drawn as two separate 0 digits to show 00. Other values (10–50) are
			// drawn as one number at the right-hand position.
			if (pftimeToMinute == 0)
			{
				AppData.GetInstance().DrawNumImage(g, 39, 0L, 102 + offX2, offY, 4);
				AppData.GetInstance().DrawNumImage(g, 39, 0L, 111 + offX2, offY, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 39, pftimeToMinute, 111 + offX2, offY, 4);
			}
			AppData.GetInstance().DrawMoney(g);
			AppData.GetInstance().DrawSeason(g);
			if (GameDefines.isHuangJinDaHuiYuan)
			{
				int cs3 = 408;
				int[] boundBoxManDone3 = AppData.resCom_.seb[cs3].GetBoundingRect();
				int tex_x3 = 125;
				int tex_y3 = 0;
				// The badge frame advances every 4 game frames and cycles through 7 frames, or 4
				// in the other branch. Touch id 45 covers the badge's bounding width and height.
				AppData.resCom_.DrawSeb(g, tex_x3, tex_y3, cs3, GameForm.frame_ / 4 % 7);
				GameView.AddTouch(g, 45, tex_x3, tex_y3, boundBoxManDone3[2], boundBoxManDone3[3], 2031616);
			}
			else
			{
				int cs3 = 409;
				int[] boundBoxManDone3 = AppData.resCom_.seb[cs3].GetBoundingRect();
				int tex_x3 = 125;
				int tex_y3 = 0;
				AppData.resCom_.DrawSeb(g, tex_x3, tex_y3, cs3, GameForm.frame_ / 4 % 4);
				GameView.AddTouch(g, 45, tex_x3, tex_y3, boundBoxManDone3[2], boundBoxManDone3[3], 2031616);
			}
		}
		/// <summary>
		/// Does nothing while GetTime() is at or below 32800. Otherwise any human with state_ 2
		/// raises doorOpenFlag_, and the door animation is stepped once per call. The returned frag
		/// is never assigned, so it stays false.
		/// </summary>
		public bool CheckAutoDoorOpen()
		{
			int pftime = GameForm.apdat_.GetTime();
			int pftimeToHour = pftime / 3600;
			if (pftime <= 32800)
			{
				return false;
			}
			bool frag = false;
			for (int i = 0; i < GameForm.humans_.Size(); i++)
			{
				if (((Human)GameForm.humans_.ElementAt(i)).state_ == 2)
				{
					GameForm.doorOpenFlag_ = true;
				}
			}
			UpdateAutoDoor();
			return frag;
		}
		public void UpdateSales()
		{
			int affectAmountType = 0;
			affectAmountType = GameForm.apdat_.save_.ints[2];
			// salesNow_ is true only in the 4th and 10th months (ints[2] of 3 or 9). A month value
			// outside 0–11 leaves it unchanged.
			switch (affectAmountType + 1)
			{
				case 1:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 2:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 3:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 4:
				{
					GameForm.salesNow_ = true;
					break;
				}
				case 5:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 6:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 7:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 8:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 9:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 10:
				{
					GameForm.salesNow_ = true;
					break;
				}
				case 11:
				{
					GameForm.salesNow_ = false;
					break;
				}
				case 12:
				{
					GameForm.salesNow_ = false;
					break;
				}
			}
		}
		/// <summary>
		/// The door cycle: autoDoorOpenFrame_ rises to 20 while opening, autoDoorOpenFullFrame_
		/// then counts 10 frames fully open, and the door closes back to 0. A full cycle is 20 + 10
		/// + 20 = 50 calls.
		/// </summary>
		public void UpdateAutoDoor()
		{
			if (GameForm.doorOpenFlag_ && GameForm.autoDoorOpenFrame_ < 20)
			{
				GameForm.autoDoorOpenFrame_++;
				GameForm.doorOpenFlag_ = true;
				this.doorCloseFlag_ = false;
			}
			else
			{
				// While closing, the hold counter is reset so the next opening holds for 10 frames
				// again. A new doorOpenFlag_ during closing sends control to the opening branch,
				// which reopens the door from its current width.
				if (this.doorCloseFlag_)
				{
					GameForm.autoDoorOpenFullFrame_ = 0;
					if (GameForm.autoDoorOpenFrame_ > 0)
					{
						GameForm.autoDoorOpenFrame_--;
					}
					else
					{
						this.doorCloseFlag_ = false;
					}
				}
			}
			if (GameForm.autoDoorOpenFrame_ == 20 && GameForm.autoDoorOpenFullFrame_ < 10)
			{
				GameForm.autoDoorOpenFullFrame_++;
			}
			if (GameForm.autoDoorOpenFullFrame_ == 10)
			{
				GameForm.doorOpenFlag_ = false;
				this.doorCloseFlag_ = true;
			}
		}
		public static void DrawAutoDoor(bririlin.unity.ui.Graphics g)
		{
			g.SetColor(200, 180, 170);
			// The two door panels start at x 93 and 120 and slide apart by autoDoorOpenFrame_
			// pixels each, so they move up to 20 pixels.
			AppData.resCom_.DrawSeb(g, 93 - GameForm.autoDoorOpenFrame_, 129f, 242);
			AppData.resCom_.DrawSeb(g, 120 + GameForm.autoDoorOpenFrame_, 129f, 242);
		}
		public static void DrawShutter(bririlin.unity.ui.Graphics g)
		{
			// ints[31] is a percentage of travel. Both branches clip to the 204 × 118 window at
			// (18, 47) and store the drawn position in shutter_x and shutter_y.
			bool tateflag = AppData.GetInstance().NowShutterMoveTate();
			if (tateflag)
			{
				int offsetx = 0;
				int offsety = 0;
				int base_y = 121;
				// Vertical travel: y = pct × 121 / 100 − 75. At 100% the shutter top is at 46,
				// just inside the window. At 0% it is at −75, above the clip.
				int after_pos = GameForm.apdat_.save_.ints[31] * base_y / 100;
				g.SetColor(0, 0, 0);
				g.SetClip(18 + offsetx, 47 + offsety, 204f, 118f);
				GameForm.shutter_x = 18 + offsetx;
				GameForm.shutter_y = after_pos - 66 - 9 + offsety;
				AppData.resFurniture_.DrawSeb(g, GameForm.shutter_x, GameForm.shutter_y, 10, GameForm.apdat_.GetInteriorShutter());
				g.ClearClip();
			}
			else
			{
				int offsetx = 0;
				int offsety = 0;
				int base_x = 205;
				int after_y = base_x;
				// Horizontal travel: x = pct × 205 / 100 + 18 − 205. At 100% x is 18, aligned with
				// the window. At 0% it is −187, fully left of the clip.
				int movepos = GameForm.apdat_.save_.ints[31] * after_y / 100;
				g.SetColor(0, 0, 0);
				g.SetClip(18 + offsetx, 47 + offsety, 204f, 118f);
				GameForm.shutter_x = movepos + 18 - base_x + offsetx;
				GameForm.shutter_y = 47 + offsety;
				AppData.resFurniture_.DrawSeb(g, GameForm.shutter_x, GameForm.shutter_y, 10, GameForm.apdat_.GetInteriorShutter());
				g.ClearClip();
			}
		}
	}
}
