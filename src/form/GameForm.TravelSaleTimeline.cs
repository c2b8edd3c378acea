/*
 * Builds, runs and closes a mobile sales trip whose whole timeline lives in the shared static
 * vector allMoveSellOccurenece_ of MoveSellOccurence entries. CulcMoveSaleAll fills that vector
 * once from SubForm.planNow_ before the trip starts. UpdateMoveSaleAll then updates entries on
 * each tick and calls EndMoveSales, which cuts the list and appends a closing entry. It also sets
 * the moveSalesFailed_ and moveSalesSuccessed_ flags, which UpdateEndMoveSales later consumes to
 * push result and talk forms. GetMoveSalesMoney pays out the takings, SaveLogToPastLog shifts the
 * finished vector into four past-log slots, and the counting helpers read the same vector for the
 * result screens.
 */
using data;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// For each filled plan slot, appends time / EVENT_OCCUR_PER_TIME regular events, each
		/// followed by bonus or interrupt entries. Example: select id 1 gives spacing 4, so a plan
		/// needing 20 yields 5 regular events. The vector must be empty on entry, because the
		/// opening entry is only added when Size() is 0.
		/// </summary>
		public static void CulcMoveSaleAll()
		{
			// Sequence number stamped on every entry added for the current regular event.
			int nowMoveAdd = 0;
			int stageLvPast = 1;
			int stageLvNow = 1;

			// Compared with limitStopYuukasinAdd further down. It is reset here so a previous
			// trip's count does not carry over.
			nowComeCustomerAmount_ = 0;

			buyAmount2bai_ = false;

			MoveSellOccurence.countLog_ = 0;

			// Event spacing depends on the chosen trip length. Ids outside 0–4 leave
			// EVENT_OCCUR_PER_TIME at whatever it already held.
			switch (SubForm.thisPlanTimeSelectId_)
			{
				case 0:
					EVENT_OCCUR_PER_TIME = 3;
					break;
				case 1:
					EVENT_OCCUR_PER_TIME = 4;
					break;
				case 2:
					EVENT_OCCUR_PER_TIME = 6;
					break;
				case 3:
					EVENT_OCCUR_PER_TIME = 8;
					break;
				case 4:
					EVENT_OCCUR_PER_TIME = 12;
					break;
			}
			// The plan time is scaled by the same factor at the plan-time step below, so the
			// number of regular events per plan is the same in both modes.
			if (!event_minute_to_second)
			{
				EVENT_OCCUR_PER_TIME *= FLAG_CONCOUR_WIN_51;
			}

			// Once nowMoveAdd reaches this limit, regular events are still appended but no bonus
			// or interrupt entries follow them. Example: select id 0 stops extras from the tenth
			// event on.
			int lastLimit = 0;
			switch (SubForm.thisPlanTimeSelectId_)
			{
				case 0:
					lastLimit = 10;
					break;
				case 1:
					lastLimit = 15;
					break;
				case 2:
					lastLimit = 20;
					break;
				case 3:
					lastLimit = 30;
					break;
				case 4:
					lastLimit = 40;
					break;
			}

			// Each counter holds how many periodic entries of one sort were already added.
			// Comparing it to elapsed time divided by the period adds at most one such entry per
			// regular event, so a backlog is caught up over later events.
			int limitStopOfficeNow = 0;
			int limitStopAuraNow = 0;
			int limitStopBririlinNow = 0;
			int limitStopParkNow = 0;
			int limitStopJpafeNow = 0;
			int limitStopSuperNow = 0;
			int limitStopSchoolNow = 0;
			int limitStopHighSchoolNow = 0;
			int limitStopYuukasinAdd = 0;


			int data_k;
			int plan;
			int time;
			int nowMove;
			int nowMovePast;

			for (data_k = 0; data_k < SubForm.planNow_.Length; data_k++)
			{
				plan = SubForm.planNow_[data_k];
				// A slot holding -1 is empty and contributes nothing.
				if (plan == -1)
				{
					continue;
				}
				// The opening entry is added exactly once, before the first filled plan. As
				// element 0 it supplies the trip's start time and later receives the sweet prices
				// and names.
				if (allMoveSellOccurenece_.Size() == 0)
				{
					// first
					allMoveSellOccurenece_.AddElement(new MoveSellOccurence(14, DISCOVER_PROG_BABAROA, -1, true));
				}
				// Plan 0 inserts an extra leading entry, and its event numbering starts one
				// higher.
				if (plan == 0)
				{
					allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_MAKE_SSS, FLAG_ACHIEVE_MALL_1, 0, true));
				}
				time = SubForm.GetPlanNeedTime(plan);
				if (!event_minute_to_second)
				{
					time *= FLAG_CONCOUR_WIN_51;
				}
				for (int i = 0; i < time / EVENT_OCCUR_PER_TIME; i++)
				{
					// GetPlanOccurEvent picks an event id, and GetPlanEventResult turns it into a
					// {kind, textId} pair.
					nowMove = MoveSellOccurence.GetPlanOccurEvent(0);
					int[] result = MoveSellOccurence.GetPlanEventResult(nowMove);
					var kind = result[0];
					var textId = result[1];

					nowMoveAdd = 0;
					if (plan == 0)
					{
						nowMoveAdd = 1;
					}

					// Counts earlier entries not flagged interrupt_. This runs before the new
					// entry is added, so its number reflects only the entries already in the list.
					for (int j = 0; j < allMoveSellOccurenece_.Size(); j++)
					{
						if (!((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(j)).interrupt_)
						{
							nowMoveAdd++;
						}
					}

					allMoveSellOccurenece_.AddElement(new MoveSellOccurence(kind, textId, nowMoveAdd));
					if (nowMoveAdd < lastLimit)
					{
						bool action = false;
						// These extra entries depend on the plan in the first slot, planNow_[0],
						// and not on the plan currently being expanded.
						switch (SubForm.planNow_[0])
						{
							case 1:
								if (nowMove == 29 && main.AppData.Random(5) == 1)
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(30, FLAG_FIRST_EVOLVED, nowMoveAdd, true));
								}
								break;
							case 2:
								// With the first plan 2, events 26 and 27 add one of two entries
								// depending on Random. Only the entry built with
								// DISCOVER_PROG_BRIRILIN sets action, which forces a customer below.
								if (nowMove == 26)
								{
									if (main.AppData.Random(3) == 1)
									{
										allMoveSellOccurenece_.AddElement(new MoveSellOccurence(13, DISCOVER_PROG_BRIRILIN, nowMoveAdd, true));
										action = true;
									}
									else
									{
										allMoveSellOccurenece_.AddElement(new MoveSellOccurence(36, FIRST_AURA, nowMoveAdd, true));
									}
								}
								if (nowMove == 27)
								{
									if (main.AppData.Random(2) == 1)
									{
										allMoveSellOccurenece_.AddElement(new MoveSellOccurence(13, DISCOVER_PROG_BRIRILIN, nowMoveAdd, true));
										action = true;
									}
									else
									{
										allMoveSellOccurenece_.AddElement(new MoveSellOccurence(36, FIRST_AURA, nowMoveAdd, true));
									}
								}
								if (nowMove == 29)
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(13, DISCOVER_PROG_BRIRILIN, nowMoveAdd, true));
									action = true;
								}
								break;
							case 3:
								if (nowMove == 27 && main.AppData.Random(5) == 1)
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(41, SHOP_ADD_RECIPE, nowMoveAdd, true));
								}
								break;
							case 4:
								if (nowMove == 27 && main.AppData.Random(5) == 1)
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(46, 62, nowMoveAdd, true));
								}
								break;
							case 5:
								if (nowMove == 27 && main.AppData.Random(5) == 1)
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(CONCOUR_REGIST, FLAG_ADD_SHOP_SUPER_BOOST_SKILL, nowMoveAdd, true));
								}
								break;
						}
						// Event 13, or a forced entry from the switch above, brings in an extra
						// customer at this position.
						if (nowMove == 13 || action)
						{
							WarikomiComeCustomer(action, nowMoveAdd);
						}

						// The customer threshold comes from the first slot's plan. Example: plan 2
						// gives 6, so once nowComeCustomerAmount_ reaches 6 a plan-specific entry
						// is added and the count restarts from 0.
						limitStopYuukasinAdd = 0;
						nowMovePast = SubForm.planNow_[0];
						switch (nowMovePast)
						{
							case 0:
								limitStopYuukasinAdd = 3;
								break;
							case 1:
								limitStopYuukasinAdd = 4;
								break;
							case 2:
								limitStopYuukasinAdd = 6;
								break;
							case 3:
								limitStopYuukasinAdd = 5;
								break;
							case 4:
								limitStopYuukasinAdd = 6;
								break;
							case 5:
								limitStopYuukasinAdd = 5;
								break;
							case 6:
								limitStopYuukasinAdd = 8;
								break;
							case 7:
								limitStopYuukasinAdd = 12;
								break;
						}

						if (nowComeCustomerAmount_ >= limitStopYuukasinAdd)
						{
							switch (nowMovePast)
							{
								case 0:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_LOSE_AND_ORG_100, FLAG_MAKE_A, nowMoveAdd, true));
									break;
								case 1:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(SHOP_ADD_RECIPE, FLAG_MAKE_AAA, nowMoveAdd, true));
									break;
								case 2:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_CLERK_16, FLAG_MAKE_S, nowMoveAdd, true));
									break;
								case 3:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(59, FLAG_MAKE_SSS, nowMoveAdd, true));
									break;
								case 4:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_CONCOUR_WIN_51, FLAG_FIRST_HAVE_MOVE_TRACK, nowMoveAdd, true));
									break;
								case 5:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_MAKE_BRIRILIN, FLAG_DENDOU_APPEAR, nowMoveAdd, true));
									break;
								case 6:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(62, FLAG_REFORM_AVAILABLE, nowMoveAdd, true));
									break;
								case 7:
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_SET_ALL_SHELF, FLAG_ITEM_TO_CLERK_AVAILABLE, nowMoveAdd, true));
									break;
							}
							nowComeCustomerAmount_ = 0;
							// Plan 3 additionally appends an entry and forces a customer. The
							// count is then lowered by one after that call.
							if (nowMovePast == 3)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_HISYOKO_INVEST, DISCOVER_PROG_BRIRILIN, nowMoveAdd, true));
								WarikomiComeCustomer(true, nowMoveAdd);
								nowComeCustomerAmount_--;
							}
						}


						// The stage level is recomputed from the newest entry's nowKutikomi_ and
						// the place. A change adds a level entry, one entry for each equipped item
						// 25–27, and plan-specific extras.
						stageLvPast = stageLvNow;
						stageLvNow = data.MoveSellOccurence.GetStageLv(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowKutikomi_, SubForm.thisPlaceId_);
						if (stageLvPast != stageLvNow)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(18, 38, nowMoveAdd, true));

							if (CheckEquipItemId(25))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_ROLE_CHANGE, FLAG_ACHIEVE_EVENTSITE_1, nowMoveAdd, true));
							}
							if (CheckEquipItemId(26))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_ROLE_CHANGE, FLAG_ACHIEVE_EVENTSITE_2, nowMoveAdd, true));
							}
							if (CheckEquipItemId(27))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_ROLE_CHANGE, 100, nowMoveAdd, true));
							}

							if (nowMovePast == 3)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_REFORM_AVAILABLE, FLAG_ACHIEVE_GAMECENTER_2, nowMoveAdd, true));
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_HISYOKO_INVEST, DISCOVER_PROG_BRIRILIN, nowMoveAdd, true));
								WarikomiComeCustomer(true, nowMoveAdd);
								nowComeCustomerAmount_--;
							}
							if (nowMovePast == 2)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_DENDOU_APPEAR, FLAG_ACHIEVE_GAMECENTER_1, nowMoveAdd, true));
							}
							if (nowMovePast == 1)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_FIRST_HAVE_MOVE_TRACK, 91, nowMoveAdd, true));
							}
						}

						int timeLimit;
						long startTime;
						long endTime;
						long timeWaiting;
						int finalCount;

						// Elapsed time is the gap between the release times of the first and last
						// entries. It drives all the periodic bonuses below.
						startTime = ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(0)).releaseTime_;
						endTime = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTime_;
						timeWaiting = endTime - startTime;

						// The period for this bonus depends on the place. Example: period 30 and
						// timeWaiting 95 give finalCount 3, so with limitStopAuraNow at 1 one
						// entry is added now and another on the next pass.
						timeLimit = GetPerSecondFromPlace(SubForm.thisPlaceId_);
						finalCount = (int)(timeWaiting / timeLimit);

						if (limitStopAuraNow < finalCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_AURA, FLAG_LAST_CONCOUR_FLAG, nowMoveAdd, true));
							limitStopAuraNow++;
						}


						// The remaining blocks follow the same pattern, each with its own fixed
						// period scaled in minute mode. They only apply while the matching item is
						// equipped.
						timeLimit = 15;
						if (!event_minute_to_second)
						{
							timeLimit *= FLAG_CONCOUR_WIN_51;
						}

						finalCount = (int)(timeWaiting / timeLimit);
						if (CheckEquipItemId(DISCOVER_PROG_BRIRILIN))
						{
							if (limitStopBririlinNow < finalCount)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_PARK_1, FLAG_ACHIEVE_RESIDENTIAL_2, nowMoveAdd, true));
								limitStopBririlinNow++;
							}

						}

						timeLimit = 30;
						if (!event_minute_to_second)
						{
							timeLimit *= FLAG_CONCOUR_WIN_51;
						}

						finalCount = (int)(timeWaiting / timeLimit);
						if (CheckEquipItemId(33))
						{
							if (limitStopParkNow < finalCount)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_PARK_2, 102, nowMoveAdd, true));
								limitStopParkNow++;
							}
						}

						timeLimit = FLAG_CONCOUR_WIN_51;
						if (!event_minute_to_second)
						{
							timeLimit *= FLAG_CONCOUR_WIN_51;
						}

						finalCount = (int)(timeWaiting / timeLimit);
						if (CheckEquipItemId(DISCOVER_PROG_BABAROA))
						{
							if (limitStopJpafeNow < finalCount)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(86, 103, nowMoveAdd, true));
								limitStopJpafeNow++;
							}
						}

						timeLimit = 30;
						if (!event_minute_to_second)
						{
							timeLimit *= FLAG_CONCOUR_WIN_51;
						}

						finalCount = (int)(timeWaiting / timeLimit);
						if (CheckEquipItemId(28))
						{
							if (limitStopSuperNow < finalCount)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_SUPER_2, FLAG_ACHIEVE_SPACE_1, nowMoveAdd, true));
								limitStopSuperNow++;
							}
						}

						timeLimit = 30;
						if (!event_minute_to_second)
						{
							timeLimit *= FLAG_CONCOUR_WIN_51;
						}

						finalCount = (int)(timeWaiting / timeLimit);
						if (CheckEquipItemId(29))
						{
							if (limitStopSchoolNow < finalCount)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_ELE_SCHOOL_1, FLAG_ACHIEVE_SPACE_2, nowMoveAdd, true));
								limitStopSchoolNow++;
							}
						}

						timeLimit = FLAG_CONCOUR_WIN_51;
						if (!event_minute_to_second)
						{
							timeLimit *= FLAG_CONCOUR_WIN_51;
						}

						finalCount = (int)(timeWaiting / timeLimit);
						if (CheckEquipItemId(30))
						{
							if (limitStopHighSchoolNow < finalCount)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_ELE_SCHOOL_2, 106, nowMoveAdd, true));
								limitStopHighSchoolNow++;
							}
						}


						// With the first plan 5, one entry is allowed per 40 entries in the
						// vector. Example: Size() 85 allows 2.
						if (SubForm.planNow_[0] == 5)
						{
							int size = allMoveSellOccurenece_.Size();
							int finalCountSpaceAdd = (int)(size / 40);
							if (limitStopOfficeNow < finalCountSpaceAdd)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(80, FLAG_ACHIEVE_OFFICE_TOWN_2, nowMoveAdd, true));
								limitStopOfficeNow++;
							}

						}

					}


				}
			}
			// Runs after the whole list is built and writes the three trip sweets' price, shelf
			// drawing id and name onto the opening entry.
			MoveSellOccurence moveSellOccurence = (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(0);
			moveSellOccurence.okashiSellPrice_1 = moveSaleSweets_1.sellPrice_;
			moveSellOccurence.okashiSellPrice_2 = moveSaleSweets_2.sellPrice_;
			moveSellOccurence.okashiSellPrice_3 = moveSaleSweets_3.sellPrice_;
			moveSellOccurence.okashiMainMaterial_1 = data.Shelf.GetShelfMaterialDrawID(moveSaleSweets_1.GetMainMaterialId());
			moveSellOccurence.okashiMainMaterial_2 = data.Shelf.GetShelfMaterialDrawID(moveSaleSweets_2.GetMainMaterialId());
			moveSellOccurence.okashiMainMaterial_3 = data.Shelf.GetShelfMaterialDrawID(moveSaleSweets_3.GetMainMaterialId());
			moveSellOccurence.okashiName_1 = moveSaleSweets_1.name_;
			moveSellOccurence.okashiName_2 = moveSaleSweets_2.name_;
			moveSellOccurence.okashiName_3 = moveSaleSweets_3.name_;
		}

		public static void CulcMoveSaleAllCustomerId()
		{
			java.util.Vector vec = allMoveSellOccurenece_;
			for (int i = 0; i < vec.Size(); i++)
			{

			}
		}

		/// <summary>
		/// Scores a customer's liking of a sweet as 1–5 hearts. A kind match gives +3, meeting the
		/// liked appearance, taste and flavor thresholds gives up to +2 (all three still count as
		/// 2), and each matching sweetness or texture band gives +1. Example: kind match plus all
		/// three stats plus a sweetness band gives 6, which is clamped to 5.
		/// </summary>
		public static int CheckMoveCustomerLikeSweets(Sweets saleSweets, int comeCustomerId, int comeCustomerType)
		{
			MoveSalesCustomer mc = new MoveSalesCustomer(comeCustomerId);

			int likeDark = mc.likeSweets_.finalAppearance_;
			int likeTaste = mc.likeSweets_.finalTaste_;
			int likeFlavor = mc.likeSweets_.finalFlavor_;
			int titleSweet = mc.likeSweets_.sweet_;
			int titleTex = mc.likeSweets_.tex_;
			int titleChoco = mc.likeSweets_.chocolate_;
			int titleFruit = mc.likeSweets_.fruit_;
			int titleColod = mc.likeSweets_.temperature_;
			int getHeart = 0;
			int c = 0;


			int si = 0;

			si = MoveSalesCustomer.GetCharaLikeType(comeCustomerId);
			if (si == saleSweets.okashiKind_)
			{
				getHeart += 3;
			}
			int per = 0;
			if (saleSweets.finalAppearance_ >= likeDark)
			{
				per += 1;
			}
			if (saleSweets.finalTaste_ >= likeTaste)
			{
				per += 1;
			}
			if (saleSweets.finalFlavor_ >= likeFlavor)
			{
				per += 1;
			}
			if (per >= 3)
			{
				per = 2;
			}
			getHeart += per;

			// Bands: a preference of 0 matches values ≤1, 3 matches 2–5, and 6 matches ≥6. Any
			// other preference value gives no bonus.
			if (titleSweet == 0)
			{
				if (saleSweets.sweet_ <= 1)
				{
					getHeart += 1;
				}
			}
			else if (titleSweet == 3)
			{
				if (saleSweets.sweet_ > 1 && saleSweets.sweet_ < 6)
				{
					getHeart += 1;
				}
			}
			else if (titleSweet == 6)
			{
				if (saleSweets.sweet_ >= 6)
				{
					getHeart += 1;
				}
			}
			if (titleTex == 0)
			{
				if (saleSweets.tex_ <= 1)
				{
					getHeart += 1;
				}
			}
			else if (titleTex == 3)
			{
				if (saleSweets.tex_ > 1 && saleSweets.tex_ < 6)
				{
					getHeart += 1;
				}
			}
			else if (titleTex == 6)
			{
				if (saleSweets.tex_ >= 6)
				{
					getHeart += 1;
				}
			}
			// Customer 1 gets +1 and skips the price check. Every other customer loses one heart
			// when the price exceeds GetMoney, with a floor of 1.
			if (comeCustomerId == 1)
			{
				getHeart += 1;
				if (getHeart > 5)
				{
					getHeart = 5;
				}
			}
			else
			{
				if (saleSweets.sellPrice_ > data.MoveSalesCustomer.GetMoney(comeCustomerId))
				{
					getHeart -= 1;
					if (getHeart <= 0)
					{
						getHeart = 1;
					}
				}
			}
			// Customer 2 loses a further heart on top of any price penalty. Example: kind match
			// only and over budget gives 3 − 1 − 1 = 1.
			if (comeCustomerId == 2)
			{
				getHeart -= 1;
				if (getHeart <= 0)
				{
					getHeart = 1;
				}
			}
			// Final clamp, so the result is always 1–5 whatever path was taken.
			if (getHeart <= 1)
			{
				getHeart = 1;
			}
			if (getHeart > 5)
			{
				getHeart = 5;
			}
			return getHeart;
		}

		/// <summary>
		/// Counts entries already acted_. EndMoveSales uses this as the index from which it cuts
		/// the list when stamina runs out.
		/// </summary>
		public static int GetReleasedEvent()
		{
			int amt = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).acted_)
				{
					amt++;
				}
			}

			return amt;
		}

		/// <summary>
		/// Same count over nowLogVector_, but the closing entries (kind 35 or DISCOVER_PROG_BAUMU)
		/// count even when not acted.
		/// </summary>
		public static int GetNowLogReleasedEvent()
		{
			int amt = 0;

			for (int i = 0; i < SubForm.nowLogVector_.Size(); i++)
			{
				if (((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).acted_ || ((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).kind_ == 35 || ((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).kind_ == DISCOVER_PROG_BAUMU)
				{
					amt++;
				}
			}

			return amt;
		}

		/// <summary>
		/// True only when every entry is acted_. An empty vector also returns true, since 0 equals
		/// 0.
		/// </summary>
		public static bool CheckAllMoveEventActed()
		{
			bool allActed = false;
			int finalReleasedEvent = 0;
			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).acted_)
				{
					finalReleasedEvent++;
				}
			}
			if (finalReleasedEvent == allMoveSellOccurenece_.Size())
			{
				allActed = true;
			}
			return allActed;
		}

		/// <summary>
		/// Per-tick driver. It does nothing until server time is available. moveSalesFailedBefore_
		/// set to 2 turns into moveSalesFailed_, starts the track's return and resets to 0.
		/// </summary>
		public static void UpdateMoveSaleAll()
		{
			if (!apdat_.CheckGetServerTimeIs())
			{
				return;
			}

			if (moveSalesFailedBefore_ == 2)
			{
				moveSalesFailed_ = true;
				SetMoveTrackReturn();
				moveSalesFailedBefore_ = 0;
				return;
			}

			int max = allMoveSellOccurenece_.Size();

			if (max == 0)
			{
				return;
			}

			// Once a closing entry of kind 35 is last, only that entry is updated. When it has
			// acted, every entry is marked acted so the counting helpers treat the trip as
			// finished.
			if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).kind_ == 35)
			{
				((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).Update();
				if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).acted_)
				{
					for (int dat_i = 0; dat_i < allMoveSellOccurenece_.Size(); dat_i++)
					{
						((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(dat_i)).acted_ = true;
					}
				}
				return;
			}
			// The DISCOVER_PROG_BAUMU closing entry is handled the same way. If stamina remains
			// once it has acted, it is rewritten to kind 35 with textId 15, the pair used by the
			// success closing entry.
			if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).kind_ == DISCOVER_PROG_BAUMU)
			{
				((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).Update();
				if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).acted_)
				{
					if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowStamina_ > 0)
					{
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).kind_ = 35;
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).textId_ = 15;
					}

					for (int dat_i = 0; dat_i < allMoveSellOccurenece_.Size(); dat_i++)
					{
						((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(dat_i)).acted_ = true;
					}
				}
				return;
			}

			// Stamina is checked before each entry update. Running out clears the save flag, cuts
			// the list at the released count and sets moveSalesFailedBefore_ to 1, then stops this
			// tick.
			for (int i = 0; i < max; i++)
			{
				if (GetMoveSalesStamina() <= 0)
				{
					apdat_.save_.ints[FLAG_FIRST_MOVE_SELL_MENU] = 0;
					EndMoveSales(GetReleasedEvent());
					moveSalesFailedBefore_ = 1;
					break;
				}

				MoveSellOccurence mse = (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i);

				mse.Update();
				// After the end time, the trip only closes once every entry has acted. Until then
				// the loop keeps updating the rest.
				if (GetMoveSalesEndTime() - apdat_.GetAppliTime() < 0)
				{
					if (!CheckAllMoveEventActed() || CheckMoveSalesNow())
					{
						continue;
					}

					// Passing -1 keeps every entry and appends the success closing entry.
					EndMoveSales(-1);
					moveSalesSuccessed_ = true;

					SetMoveTrackReturn();

					break;
				}
			}
		}

		/// <summary>
		/// Returns true at once while a start or end track animation is running. An empty list with
		/// a pending flag just resets the flags and the trip time. On failure it pushes the result
		/// form and then a tip talk form. On success it pushes a talk form and then the result
		/// form.
		/// </summary>
		public bool UpdateEndMoveSales()
		{
			if (!CheckMoveFirstActDone())
			{
				return true;
			}

			int max = allMoveSellOccurenece_.Size();

			if (moveSalesFailed_ || moveSalesSuccessed_)
			{
				if (max == 0)
				{
					moveSalesFailed_ = false;
					moveSalesSuccessed_ = false;
					InitMoveSalesTime();
					return true;
				}
			}

			if (moveSalesFailed_ && max > 0)
			{
				moveSalesFailed_ = false;
				Push(SubForm.MakeMoveSalesResultForm());
				string tip = string.Empty;
				// Picks one of five fixed tip lines with Random(5). Any other return value leaves
				// the tip empty.
				switch (main.AppData.Random(5))
				{
					case 0: tip = "お客さんの好みにあったお菓子を持っていくと、物腰が柔らかくなり体力も減りづらくなりますよ。"; break;
					case 1: tip = "装備ｱｲﾃﾑが重すぎるとお客のお礼の宝箱を受け取れないことがあるので、気を付けましょう!!"; break;
					case 2: tip = "ｸﾁｺﾐが上がると体力が減りやすい客が来るので、あえて上がらないようにするのも手ですね。"; break;
					case 3: tip = "魅力が上がると売れるお菓子の個数が増えます。稼ぎたい時は魅力を上げてみましょう。"; break;
					case 4: tip = "営業時間を短くすると成功率はアップするみたいですよ。"; break;
				}
				return Push(SubForm.MakeTalkForm(tip));
			}

			if (moveSalesSuccessed_ && max > 0)
			{
				Push(SubForm.MakeTalkForm("先ほど移動販売員から連絡があり、無事に成功したみたいです。\tどんなお宝をお客からゲットできたか楽しみですね!!"));

				Push(SubForm.MakeMoveSalesResultForm());
				moveSalesSuccessed_ = false;
			}
			return true;
		}

		/// <summary>
		/// A trip without success pays half the takings plus RoundNum of that half. Example: a sum
		/// of 1001 gives 500 + RoundNum(500). The sum is zeroed afterwards so it cannot be paid
		/// twice.
		/// </summary>
		public static void GetMoveSalesMoney()
		{
			if (!SubForm.successMoveSale)
			{
				int it = GetMoveSalesUriageSum() / 2;
				it += main.AppData.RoundNum(it);
				apdat_.AddMoney(it);
			}
			else
			{
				apdat_.AddMoney(GetMoveSalesUriageSum());
			}
			SetMoveSalesUriageSum(0);
		}

		/// <summary>
		/// True until the end time has passed. Exactly reaching the end time still counts as
		/// selling.
		/// </summary>
		public static bool CheckMoveSalesNow()
		{
			if (GetMoveSalesEndTime() - apdat_.GetAppliTime() < 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when both frame counters are -1, meaning no departure or return animation is
		/// playing.
		/// </summary>
		public static bool CheckMoveFirstActDone()
		{
			bool first = true;
			if (nowMoveStartFrame_ != -1 || nowMoveEndFrame_ != -1)
			{
				first = false;
			}
			return first;
		}

		/// <summary>
		/// A frame counter of -1 means idle. The start counter speeds the track right after frame
		/// 20 and stops past FLAG_FIRST_STOP_JP. The end counter moves it left after frame 12,
		/// never below x 10. Past frame 160 it stops and sets beforeTresureWait_ to 50.
		/// </summary>
		public static void UpdateMoveTrack()
		{
			if (nowMoveStartFrame_ > 20)
			{
				trackX += nowMoveStartFrame_ / DISCOVER_PROG_BRIRILIN;
			}
			if (nowMoveEndFrame_ > 12)
			{
				trackX -= (FLAG_FIRST_STOP_JP - nowMoveEndFrame_) / 29;
				if (trackX < 10)
				{
					trackX = 10;
				}
			}
			if (nowMoveStartFrame_ >= 0)
			{
				nowMoveStartFrame_++;
				if (nowMoveStartFrame_ > FLAG_FIRST_STOP_JP)
				{
					nowMoveStartFrame_ = -1;
				}
			}
			if (nowMoveEndFrame_ >= 0)
			{
				nowMoveEndFrame_++;
				if (nowMoveEndFrame_ > 160)
				{
					nowMoveEndFrame_ = -1;
					beforeTresureWait_ = 50;
				}
			}
		}

		/// <summary>
		/// Calls CopySweets on setSweets with the trip sweet in slot 1–3. Any other id does
		/// nothing.
		/// </summary>
		public static void SetMoveSalesOkashi(int id, Sweets setSweets)
		{
			int thisId = id;
			switch (thisId)
			{
				case 1:
					setSweets.CopySweets(moveSaleSweets_1);
					break;
				case 2:
					setSweets.CopySweets(moveSaleSweets_2);
					break;
				case 3:
					setSweets.CopySweets(moveSaleSweets_3);
					break;
			}
		}

		/// <summary>
		/// Clears the drop and customer boosts. For an early end it removes entries from endTask to
		/// the tail, mirroring this in nowLogVector_ when that log is live. It then appends a
		/// closing entry stamped with the last remaining entry's release time. Example: 12 entries
		/// with endTask 5 removes indices 11 to 5, and the closing entry lands at index 5.
		/// </summary>
		public static void EndMoveSales(int endTask)
		{
			SubForm.itemDropBoost_ = 0;
			SubForm.titleCustomerBoost_ = 0;

			int size;
			if (endTask != -1)
			{
				// Removing from the tail keeps the lower indices valid while the loop runs.
				for (size = allMoveSellOccurenece_.Size() - 1; size >= endTask; size--)
				{
					allMoveSellOccurenece_.RemoveElementAt(size);
					if (SubForm.thisLogIsNowMove_)
					{
						SubForm.nowLogVector_.RemoveElementAt(size);
					}
				}
			}

			long timeNow = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTime_;
			long hourNow = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeHour_;
			long minuteNow = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeMinute_;

			if (endTask != -1)
			{
				allMoveSellOccurenece_.AddElement(new MoveSellOccurence(17, DISCOVER_PROG_BAUMU, 0, true));
				if (SubForm.thisLogIsNowMove_)
				{
					SubForm.nowLogVector_.AddElement(new MoveSellOccurence(17, DISCOVER_PROG_BAUMU, 0, true));
				}
			}
			else
			{
				allMoveSellOccurenece_.AddElement(new MoveSellOccurence(15, 35, 0, true));
				if (SubForm.thisLogIsNowMove_)
				{
					SubForm.nowLogVector_.AddElement(new MoveSellOccurence(15, 35, 0, true));
				}
			}

			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTime_ = timeNow;
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeHour_ = hourNow;
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeMinute_ = minuteNow;
			if (SubForm.thisLogIsNowMove_)
			{
				((MoveSellOccurence)SubForm.nowLogVector_.LastElement()).releaseTime_ = timeNow;
				((MoveSellOccurence)SubForm.nowLogVector_.LastElement()).releaseTimeHour_ = hourNow;
				((MoveSellOccurence)SubForm.nowLogVector_.LastElement()).releaseTimeMinute_ = minuteNow;
			}
		}

		/// <summary>
		/// Awards one medal with a burst effect per call and decrements the pending counter, so
		/// repeated calls drain it one at a time.
		/// </summary>
		public static void DoTresureMedal()
		{
			if (getTresureMedal_ > 0)
			{
				apdat_.AddMedal(1);
				effectBurstMedal_.AddElement(new Effect(3, 1, FLAG_FIRST_SEE_LOG, 185, LIMIT_RIGHT, false, main.AppData.Random(5) - 2));
				getTresureMedal_--;
			}
		}

		/// <summary>
		/// Same one-per-call draining for the getDendouMedal_ counter.
		/// </summary>
		public static void DoDendouMedal()
		{
			if (getDendouMedal_ > 0)
			{
				apdat_.AddMedal(1);
				effectBurstMedal_.AddElement(new Effect(3, 1, FLAG_FIRST_SEE_LOG, 185, LIMIT_RIGHT, false, main.AppData.Random(5) - 2));
				getDendouMedal_--;
			}
		}

		/// <summary>
		/// Calls DoCommandAddRareMochi repeat times. Zero or a negative value does nothing.
		/// </summary>
		public static void RepeatMakeRareMochi(int repeat)
		{
			for (int i = 0; i < repeat; i++)
			{
				DoCommandAddRareMochi();
			}
		}

		/// <summary>
		/// Boosts the goods on the first seven shelves and plays that stat's effect. shelf_ must
		/// hold at least seven entries.
		/// </summary>
		public static void AllShelfBonusAppearance(int bonus)
		{
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusAppearance(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(4, 0, 20);
			}
		}

		/// <summary>
		/// Same as the appearance boost, applied to taste with its own effect id.
		/// </summary>
		public static void AllShelfBonusTaste(int bonus)
		{
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusTaste(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(3, 0, 20);
			}
		}
		/// <summary>
		/// Same as the appearance boost, applied to flavor with its own effect id.
		/// </summary>
		public static void AllShelfBonusFlavor(int bonus)
		{
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusFlavor(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(5, 0, 20);
			}
		}

		/// <summary>
		/// Same as the appearance boost, applied to sell price with its own effect id.
		/// </summary>
		public static void AllShelfBonusPrice(int bonus)
		{
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusSellPrice(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(2, 0, 20);
			}
		}

		/// <summary>
		/// Shifts the logs: log 3 becomes 4, 2 becomes 3, 1 becomes 2, and the current trip becomes
		/// 1, dropping the oldest. The order matters because each copy overwrites its destination.
		/// </summary>
		public static void SaveLogToPastLog()
		{
			if (movePastLog4_.Size() > 0)
			{
				movePastLog4_.RemoveAllElements();
			}
			CopyVector(movePastLog3_, movePastLog4_);
			CopyVector(movePastLog2_, movePastLog3_);
			CopyVector(movePastLog1_, movePastLog2_);
			movePastLog1_.RemoveAllElements();
			CopyVector(allMoveSellOccurenece_, movePastLog1_);
		}

		/// <summary>
		/// Clears dst and then adds the same MoveSellOccurence references. The logs share entry
		/// objects with their source rather than holding copies.
		/// </summary>
		public static void CopyVector(java.util.Vector src, java.util.Vector dst)
		{
			dst.RemoveAllElements();
			for (int i = 0; i < src.Size(); i++)
			{
				dst.AddElement(src.ElementAt(i));
			}
		}

		/// <summary>
		/// Counts entries of kind 36 in the current trip.
		/// </summary>
		public static int GetRare1Amount()
		{
			int rare1 = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).kind_ == 36)
				{
					rare1++;
				}
			}

			return rare1;
		}

		/// <summary>
		/// Counts entries of kind DISCOVER_PROG_J_PAFE in the current trip.
		/// </summary>
		public static int GetRare2Amount()
		{
			int rare2 = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).kind_ == DISCOVER_PROG_J_PAFE)
				{
					rare2++;
				}
			}

			return rare2;
		}

		/// <summary>
		/// Counts entries of kind 40 in the current trip.
		/// </summary>
		public static int GetRare3Amount()
		{
			int rare3 = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).kind_ == 40)
				{
					rare3++;
				}
			}
			return rare3;
		}

		/// <summary>
		/// Adds up buySweetsAmount_ over the entries whose buySweetId_ is 1.
		/// </summary>
		public static int GetMoveSellOkashi1Amount()
		{
			int okashi1 = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).buySweetId_ == 1)
				{
					okashi1 += ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).buySweetsAmount_;
				}
			}
			return okashi1;
		}

		/// <summary>
		/// Adds up buySweetsAmount_ over the entries whose buySweetId_ is 2.
		/// </summary>
		public static int GetMoveSellOkashi2Amount()
		{
			int okashi1 = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).buySweetId_ == 2)
				{
					okashi1 += ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).buySweetsAmount_;
				}
			}
			return okashi1;
		}

		/// <summary>
		/// Adds up buySweetsAmount_ over the entries whose buySweetId_ is 3.
		/// </summary>
		public static int GetMoveSellOkashi3Amount()
		{
			int okashi1 = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).buySweetId_ == 3)
				{
					okashi1 += ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).buySweetsAmount_;
				}
			}
			return okashi1;
		}
	}
}
