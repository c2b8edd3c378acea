/*
 * Runs the slot's per-frame logic, along with the sale-log banners and a network worker body.
 * StartGatyaSlot charges the cost and switches to spinning. UpdateGatya speeds up the scroll until
 * stopping is allowed, then slows it by a rate chosen through slotStopType_. StopGatyaSlot has
 * DecideSlotAndAddHaveList replay the same slowdown on copies. That predicts the final cell,
 * records its interior name early, and saves the game. UpdateGatya then snaps to the prediction
 * and runs a result sequence up to frame 111. It grants rewards at frame 74 and refills the cell
 * at frame 85. Run performs the server-time check, version check or game-data exchange chosen by
 * type_, and reports through threadState_.
 */
using bririlin.common.cfg;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using main;
using system;
using java.lang;
using java.util;
using System;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Resets the plan slots (0 in the first, -1 in the other six), the current place and plan
		/// time. It also allocates fresh equipment and reinforcement objects.
		/// </summary>
		new public static void Initialize()
		{
			thisPlanTime_ = planTimeAll[0];
			thisPlaceId_ = 0;
			planNow_[0] = 0;
			planNow_[1] = -1;
			planNow_[2] = -1;
			planNow_[3] = -1;
			planNow_[4] = -1;
			planNow_[5] = -1;
			planNow_[6] = -1;
			equipItemNow_ = new int[5];
			tempKyoukaSweets = new Sweets();
		}
		/// <summary>
		/// Called once per frame while the slot screen is active. Its steps depend on each other's
		/// order: labels, stop permission, scroll movement, effect frames, scroll wrap, stop
		/// alignment, then the result timeline.
		/// </summary>
		public void UpdateGatya()
		{
			// Both soft labels are blanked while spinning or during result frames 1..110, so no
			// action can start mid-sequence.
			if ((!slotPrepare_)||((slotResultFrame_ < 111) && (slotResultFrame_ > 0)))
			{
				SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
			}
			else if (gatyaMode_ == 1)
			{
				SetSoftLabel(main.AppData.softLabels_[42], main.AppData.softLabels_[2], null, null);
			}
			else if (gatyaMode_ == 0)
			{
				SetSoftLabel(main.AppData.softLabels_[16], main.AppData.softLabels_[2], null, null);
			}
			// Stopping is allowed only once the speed reaches 10, which is the cap set below.
			if ((slotSpeed_ >= 10.000000)&&(!slotStop_))
			{
				slotStopAvailbale_ = true;
			}
			if (!slotStop_)
			{
				// randBias is set back to 0 right after it is drawn, so the cap is 10. Speed is
				// startFrame/6 and reaches 10 at frame 60. The scroll moves by the truncated
				// speed, so it does not move during frames 0..5.
				int randBias = main.AppData.Random(5);
				randBias = 0;
				slotSpeed_ = (slotStartFrame_ / 6.000000);
				if (slotSpeed_ > (10 + randBias))
				{
					slotSpeed_ = (10 + randBias);
				}
				slotScroll_ += (int)slotSpeed_;
				slotStartFrame_ = (slotStartFrame_ + 1) % (int.MaxValue);
			}
			else
			{
				// Each frame lowers the speed by the rate of the current stop type. For example,
				// type 6 drops from 10 to 0 in 20 frames. This table must match the one in
				// DecideSlotAndAddHaveList exactly, or the predicted cell will differ from where
				// the reel actually stops.
				if (slotStopType_ == 0)
				{
					slotStopTimeSpeed_ -= 0.100000;
				}
				if (slotStopType_ == 1)
				{
					slotStopTimeSpeed_ -= 0.200000;
				}
				if (slotStopType_ == 2)
				{
					slotStopTimeSpeed_ -= 0.300000;
				}
				if (slotStopType_ == 3)
				{
					slotStopTimeSpeed_ -= 0.080000;
				}
				if (slotStopType_ == 4)
				{
					slotStopTimeSpeed_ -= 0.150000;
				}
				if (slotStopType_ == 5)
				{
					slotStopTimeSpeed_ -= 0.320000;
				}
				if (slotStopType_ == 6)
				{
					slotStopTimeSpeed_ -= 0.500000;
				}
				if (slotStopType_ == 7)
				{
					slotStopTimeSpeed_ -= 0.120000;
				}
				if (slotStopType_ == 8)
				{
					slotStopTimeSpeed_ -= 0.170000;
				}
				if (slotStopType_ == 9)
				{
					slotStopTimeSpeed_ -= 0.220000;
				}
				if (slotStopType_ == 10)
				{
					slotStopTimeSpeed_ -= 0.250000;
				}
				if (slotStopType_ == 11)
				{
					slotStopTimeSpeed_ -= 0.240000;
				}
				if (slotStopType_ == 12)
				{
					slotStopTimeSpeed_ -= 0.230000;
				}
				if (slotStopType_ == 13)
				{
					slotStopTimeSpeed_ -= 0.210000;
				}
				if (slotStopType_ == 14)
				{
					slotStopTimeSpeed_ -= 0.140000;
				}
				if (slotStopType_ == 15)
				{
					slotStopTimeSpeed_ -= 0.080000;
				}
				if (slotStopType_ == 16)
				{
					slotStopTimeSpeed_ -= 0.090000;
				}
				if (slotStopType_ == 17)
				{
					slotStopTimeSpeed_ -= 0.100000;
				}
				if (slotStopType_ == 18)
				{
					slotStopTimeSpeed_ -= 0.400000;
				}
				if (slotStopType_ == 19)
				{
					slotStopTimeSpeed_ -= 0.310000;
				}
				// Clamping makes the speed settle at exactly 0.0, which the stop check below
				// compares with ==.
				if (slotStopTimeSpeed_ < 0.000000)
				{
					slotStopTimeSpeed_ = 0.000000;
				}
				slotScroll_ += (int)slotStopTimeSpeed_;
				slotStopFrame_ = (slotStopFrame_ + 1) % (int.MaxValue);
			}
			// A running effect counts 1 to 15 and is then cleared to 0. An idle 0 stays 0.
			for (int i = 0; i < 5; i++)
			{
				if (slotEffectFrame_[i] > 0)
				{
					slotEffectFrame_[i]++;
				}
				if (slotEffectFrame_[i] > 15)
				{
					slotEffectFrame_[i] = 0;
				}
			}
			// DecideSlotAndAddHaveList applies the same REEL_LENGTH wrap, so the predicted and
			// real scroll values stay comparable.
			slotScroll_ %= REEL_LENGTH;
			// After the speed reaches 0, the first frame jumps to the predicted scroll. The reel
			// then creeps one pixel per frame until scroll % slotStep is 21, which is the aligned
			// position where the result starts.
			if ((slotStop_)&&(slotStopTimeSpeed_ == 0.000000)&&(!slotResultNow_))
			{
				if (!adjustEstimateScroll_)
				{
					slotScroll_ = estimateSlotStopScroll_;
					adjustEstimateScroll_ = true;
				}
				if (slotScroll_ % slotStep != 21)
				{
					slotScroll_++;
				}
				if (slotScroll_ % slotStep == 21)
				{
					slotResultNow_ = true;
				}
			}
			if (slotResultNow_)
			{
				// The result counter runs from 0 to 111, and events are tied to its frames. Frame
				// 1 handles rank-up and sound 14, frame 44 plays sound 21, frame 74 gives rewards,
				// frame 85 refills the cell, and frame 111 allows the next start.
				if ((slotResultFrame_ >=0)&&(slotResultFrame_ < 111))
				{
					slotResultFrame_++;
				}
				if (slotResultFrame_ == 1)
				{
					// If the focused cell has a rank-up marker, the rank rises (up to 9) and the
					// marker is removed. The first time this happens, the flag at index
					// TYPE_CONECTERROR is set and a tutorial appears 20 frames later through the
					// countdown below.
					if (slotRankUp_[GetGatyaSlotFocusId()])
					{
						if (slotRank_ < 9)
						{
							slotRank_++;
						}
						slotRankUp_[GetGatyaSlotFocusId()] = false;
						if (GameForm.flag_list[TYPE_CONECTERROR] == false)
						{
							showRankUpTutMessage_ = 20;
							GameForm.flag_list[TYPE_CONECTERROR] = true;
						}
					}
				}
				if (showRankUpTutMessage_ > 0)
				{
					showRankUpTutMessage_--;
					if (showRankUpTutMessage_ == 0)
					{
						this.Push(MakeTalkForm("みごと｢<co=0066cc>ランクUP</co>｣のマス目に止まりました!!景品ランクが上がり豪華賞品が出現しやすくなりました。\tくじを終了するとランクは元に戻りますので、今のうちに連続で回せるといいですね。"));
					}
				}
				String giveItemName = string.Empty;
				// The five branches differ only in which cell array they read. A medal item adds
				// the pending medal estimate and clears it. An interior item shows the name fixed
				// at stop time. The creation-point item raises the limit by 1 only while the
				// apdat_ flag is set, then clears that flag.
				if (slotResultFrame_ == 74)
				{
					GatyaItem gatya = new GatyaItem(0);
					if (GetGatyaSlotFocusId() == 0)
					{
						gatya = new GatyaItem(slotItem1_[3]);
						if (gatya.CheckGetMedalItem())
						{
							apdat_.AddMedal(apdat_.GetGetMedalEstimate());
							apdat_.SetGetMedalEstimate(0);
						}
						else if (gatya.CheckGetInteriorItem()) {
							giveItemName = thisSlotGetInteriorName_;
							Push(MakeEventForm(LT("" , giveItemName)));
						}
						else if (gatya.CheckGetSousakuPointUp() && apdat_.GetFlagGatyaGetSousakuPointUp())
						{
							GameForm.ExtendMakePointLimit(1);
							Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
							apdat_.SetFlagGatyaGetSousakuPointUp(false);
						}
					}
					if (GetGatyaSlotFocusId() == 1)
					{
						gatya = new GatyaItem(slotItem2_[3]);
						if (gatya.CheckGetMedalItem())
						{
							apdat_.AddMedal(apdat_.GetGetMedalEstimate());
							apdat_.SetGetMedalEstimate(0);
						}
						else if (gatya.CheckGetInteriorItem()) {
							giveItemName = thisSlotGetInteriorName_;
							Push(MakeEventForm(LT("" , giveItemName)));
						}
						else if (gatya.CheckGetSousakuPointUp() && apdat_.GetFlagGatyaGetSousakuPointUp())
						{
							GameForm.ExtendMakePointLimit(1);
							Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
							apdat_.SetFlagGatyaGetSousakuPointUp(false);
						}
					}
					if (GetGatyaSlotFocusId() == 2)
					{
						gatya = new GatyaItem(slotItem3_[3]);
						if (gatya.CheckGetMedalItem())
						{
							apdat_.AddMedal(apdat_.GetGetMedalEstimate());
							apdat_.SetGetMedalEstimate(0);
						}
						else if (gatya.CheckGetInteriorItem()) {
							giveItemName = thisSlotGetInteriorName_;
							Push(MakeEventForm(LT("" , giveItemName)));
						}
						else if (gatya.CheckGetSousakuPointUp() && apdat_.GetFlagGatyaGetSousakuPointUp())
						{
							GameForm.ExtendMakePointLimit(1);
							Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
							apdat_.SetFlagGatyaGetSousakuPointUp(false);
						}
					}
					if (GetGatyaSlotFocusId() == 3)
					{
						gatya = new GatyaItem(slotItem4_[3]);
						if (gatya.CheckGetMedalItem())
						{
							apdat_.AddMedal(apdat_.GetGetMedalEstimate());
							apdat_.SetGetMedalEstimate(0);
						}
						else if (gatya.CheckGetInteriorItem()) {
							giveItemName = thisSlotGetInteriorName_;
							Push(MakeEventForm(LT("" , giveItemName)));
						}
						else if (gatya.CheckGetSousakuPointUp() && apdat_.GetFlagGatyaGetSousakuPointUp())
						{
							GameForm.ExtendMakePointLimit(1);
							Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
							apdat_.SetFlagGatyaGetSousakuPointUp(false);
						}
					}
					if (GetGatyaSlotFocusId() == 4)
					{
						gatya = new GatyaItem(slotItem5_[3]);
						if (gatya.CheckGetMedalItem())
						{
							apdat_.AddMedal(apdat_.GetGetMedalEstimate());
							apdat_.SetGetMedalEstimate(0);
						}
						else if (gatya.CheckGetInteriorItem()) {
							giveItemName = thisSlotGetInteriorName_;
							Push(MakeEventForm(LT("" , giveItemName)));
						}
						else if (gatya.CheckGetSousakuPointUp() && apdat_.GetFlagGatyaGetSousakuPointUp())
						{
							GameForm.ExtendMakePointLimit(1);
							Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
							apdat_.SetFlagGatyaGetSousakuPointUp(false);
						}
					}
				}
				if (slotResultFrame_ == 44)
				{
					AppData.GetInstance().PlaySe(21);
				}
				if (slotResultFrame_ == 1)
				{
					AppData.GetInstance().PlaySe(14);
				}
				// The focused cell gets a new item. It is drawn at the current rank, which may
				// have risen at frame 1.
				if (slotResultFrame_ == 85)
				{
					if (slotRankUp_[GetGatyaSlotFocusId()])
					{
						slotRankUp_[GetGatyaSlotFocusId()] = false;
					}
					if (GetGatyaSlotFocusId() == 0)
					{
						slotItem1_ = GetNewSlotItem(0);
					}
					if (GetGatyaSlotFocusId() == 1)
					{
						slotItem2_ = GetNewSlotItem(1);
					}
					if (GetGatyaSlotFocusId() == 2)
					{
						slotItem3_ = GetNewSlotItem(2);
					}
					if (GetGatyaSlotFocusId() == 3)
					{
						slotItem4_ = GetNewSlotItem(3);
					}
					if (GetGatyaSlotFocusId() == 4)
					{
						slotItem5_ = GetNewSlotItem(4);
					}
				}
				// slotStop_ is still true from stopping, so together with these flags
				// StartGatyaSlot's guard passes again.
				if (slotResultFrame_ >= 111)
				{
					slotPrepare_ = true;
					slotStartAvailbale_ = true;
				}
			}
		}
		/// <summary>
		/// Returns the interior name for the given kind and id from AppData as a new string.
		/// </summary>
		public string DecideGetInteriorName(int kind, int id)
		{
			String str = String.Empty;
			str += AppData.GetInteriorName(kind, id);
			return str;
		}
		/// <summary>
		/// Shows the rank as 1 to 10. At the top rank (9), a badge also blinks, alternating every
		/// 15 frames.
		/// </summary>
		public void DrawSlotRank(Graphics g)
		{
			apdat_.DrawNumImage(g, TYPE_CLEARPOINT, slotRank_ + 1, 50, 258, 2);
			if (slotRank_ == 9)
			{
				if ((frame_ / 15) % 2 == 0)
				{
					main.AppData.resCom_.DrawSeb(g, 37.000000f, 245.000000f, 368);
				}
			}
		}
		/// <summary>
		/// Works only while spinning with stopping allowed. The speed and scroll are copied before
		/// the prediction runs. The prediction must happen before slotSpeed_ is zeroed, and it also
		/// needs slotStopType_. The game is saved as soon as the outcome is fixed.
		/// </summary>
		public void StopGatyaSlot()
		{
			if ((!slotStop_)&&(slotStopAvailbale_))
			{
				tempStopSpeed_ = slotSpeed_;
				tempScroll_ = slotScroll_;
				DecideSlotAndAddHaveList();
				slotStop_ = true;
				slotStopFrame_ = 0;
				slotStopTimeSpeed_ = slotSpeed_;
				slotStopAvailbale_ = false;
				slotSpeed_ = 0.000000;
				apdat_.SaveGame(true);
			}
		}
		/// <summary>
		/// Simulates UpdateGatya's slowdown: subtract the rate, clamp at 0, then add the truncated
		/// speed. For example, speed 10 with rate 0.5 adds 9, 9, 8, 8, and so on, down to 0. Both
		/// loops use the same double arithmetic, so any rounding happens identically in each.
		/// </summary>
		public void DecideSlotAndAddHaveList()
		{
			while (tempStopSpeed_ > 0.000000)
			{
				if (slotStopType_ == 0)
				{
					tempStopSpeed_ -= 0.100000;
				}
				if (slotStopType_ == 1)
				{
					tempStopSpeed_ -= 0.200000;
				}
				if (slotStopType_ == 2)
				{
					tempStopSpeed_ -= 0.300000;
				}
				if (slotStopType_ == 3)
				{
					tempStopSpeed_ -= 0.080000;
				}
				if (slotStopType_ == 4)
				{
					tempStopSpeed_ -= 0.150000;
				}
				if (slotStopType_ == 5)
				{
					tempStopSpeed_ -= 0.320000;
				}
				if (slotStopType_ == 6)
				{
					tempStopSpeed_ -= 0.500000;
				}
				if (slotStopType_ == 7)
				{
					tempStopSpeed_ -= 0.120000;
				}
				if (slotStopType_ == 8)
				{
					tempStopSpeed_ -= 0.170000;
				}
				if (slotStopType_ == 9)
				{
					tempStopSpeed_ -= 0.220000;
				}
				if (slotStopType_ == 10)
				{
					tempStopSpeed_ -= 0.250000;
				}
				if (slotStopType_ == 11)
				{
					tempStopSpeed_ -= 0.240000;
				}
				if (slotStopType_ == 12)
				{
					tempStopSpeed_ -= 0.230000;
				}
				if (slotStopType_ == 13)
				{
					tempStopSpeed_ -= 0.210000;
				}
				if (slotStopType_ == 14)
				{
					tempStopSpeed_ -= 0.140000;
				}
				if (slotStopType_ == 15)
				{
					tempStopSpeed_ -= 0.080000;
				}
				if (slotStopType_ == 16)
				{
					tempStopSpeed_ -= 0.090000;
				}
				if (slotStopType_ == 17)
				{
					tempStopSpeed_ -= 0.100000;
				}
				if (slotStopType_ == 18)
				{
					tempStopSpeed_ -= 0.400000;
				}
				if (slotStopType_ == 19)
				{
					tempStopSpeed_ -= 0.310000;
				}
				if (tempStopSpeed_ < 0.000000)
				{
					tempStopSpeed_ = 0.000000;
				}
				tempScroll_ += (int)tempStopSpeed_;
			}
			// Records the wrapped stop point before alignment, for UpdateGatya to jump to. The
			// creep that follows matches UpdateGatya's creep to offset 21.
			tempScroll_ %= REEL_LENGTH;
			estimateSlotStopScroll_ = tempScroll_;
			while (tempScroll_ % slotStep != 21)
			{
				tempScroll_++;
			}
			int index = -1;
			if (tempScroll_ % slotStep == 21)
			{
				index = GetEstimateGatyaSlotFocusId();
			}
			int[] act = new int[2];
			String name = String.Empty;
			GatyaItem gatya = new GatyaItem();
			// For the predicted cell, GetAction returns a pair. A first value of -1 means no
			// interior; otherwise the name is looked up and kept for the message at frame 74.
			switch (index)
			{
			case 0:
				gatya = new GatyaItem(slotItem1_[3]);
				act = gatya.GetAction(0);
				if (act[0] != -1)
				{
					name = DecideGetInteriorName(act[0], act[1]);
					thisSlotGetInteriorName_ = name;
				}
				break;
			case 1:
				gatya = new GatyaItem(slotItem2_[3]);
				act = gatya.GetAction(1);
				if (act[0] != -1)
				{
					name = DecideGetInteriorName(act[0], act[1]);
					thisSlotGetInteriorName_ = name;
				}
				break;
			case 2:
				gatya = new GatyaItem(slotItem3_[3]);
				act = gatya.GetAction(2);
				if (act[0] != -1)
				{
					name = DecideGetInteriorName(act[0], act[1]);
					thisSlotGetInteriorName_ = name;
				}
				break;
			case 3:
				gatya = new GatyaItem(slotItem4_[3]);
				act = gatya.GetAction(3);
				if (act[0] != -1)
				{
					name = DecideGetInteriorName(act[0], act[1]);
					thisSlotGetInteriorName_ = name;
				}
				break;
			case 4:
				gatya = new GatyaItem(slotItem5_[3]);
				act = gatya.GetAction(4);
				if (act[0] != -1)
				{
					name = DecideGetInteriorName(act[0], act[1]);
					thisSlotGetInteriorName_ = name;
				}
				break;
			}
		}
		/// <summary>
		/// The same calculation as GetGatyaSlotFocusId, applied to the simulated tempScroll_.
		/// </summary>
		public int GetEstimateGatyaSlotFocusId()
		{
			int index = 0;
			index = ((tempScroll_ + 8) / slotStep) % 5;
			index = 4 - index;
			index++;
			index %= 5;
			return index;
		}
		/// <summary>
		/// Charges the cost, then starts spinning. In rare mode the first spin is free through flag
		/// 142, and later spins cost TicketRate(3) platinum medals. In SP mode a spin costs 200 SP.
		/// If the player cannot pay, the method returns before any state changes.
		/// </summary>
		public void StartGatyaSlot()
		{
			if (!slotStop_ || !slotStartAvailbale_)
			{
				return;
			}
			if (gatyaMode_ == 1)
			{
				if (!GameForm.flag_list[142])
				{
					GameForm.flag_list[142] = true;
					slotUseCost_ = true;
				}
				else
				{
					if (apdat_.GetPlatinumMedal() >= AppData.TicketRate(3))
					{
						apdat_.SubPlatinumMedal(AppData.TicketRate(3));
						slotUseCost_ = true;
					}
					else
					{
						return;
					}
				}
			}
			if (gatyaMode_ == 0)
			{
				if (apdat_.GetRecyclePoint() < 200)
				{
					return;
				}
				apdat_.SubRecyclePoint(200);
				slotUseCost_ = true;
			}
			if ((slotStop_)&&(slotStartAvailbale_))
			{
				slotStop_ = false;
				slotStartFrame_ = 0;
				slotStopPlus_ = false;
				slotStopMinus_ = false;
				slotPrepare_ = false;
				slotResultNow_ = false;
				InitSlotEffect();
				// Rank-up markers are added before the spin, so DrawGatya can show them while the
				// reel turns.
				SlotInitRankUp();
				slotStopAvailbale_ = false;
				slotStartAvailbale_ = false;
				// The 20 slowdown rates handle stop types 0 to 19.
				slotStopType_ = main.AppData.Random(20);
				// 0 lets UpdateGatya start counting result frames once the reel settles.
				slotResultFrame_ = 0;
				AppData.GetInstance().PlaySe(27);
				thisSlotGetInteriorName_ = string.Empty;
				// False makes UpdateGatya snap to estimateSlotStopScroll_ once the speed reaches
				// 0.
				adjustEstimateScroll_ = false;
			}
		}
		/// <summary>
		/// Counts how many of the five cells have a rank-up marker, from 0 to 5.
		/// </summary>
		public int GetRankUpAmount()
		{
			int count = 0;
			for (int i = 0; i < 5; i++)
			{
				if (slotRankUp_[i % 5])
				{
					count++;
				}
			}
			return count;
		}
		/// <summary>
		/// Draws a rarity with Random(3), then an item id from the normal or rare table based on
		/// the current rank. The rare table also takes the cell index. If gatyaMode_ is neither 0
		/// nor 1, the id stays 0.
		/// </summary>
		public int[] GetNewSlotItem(int masuID)
		{
			int[] slotItem = new int[4];
			int rareType = main.AppData.Random(3);
			int id = 0;
			if (gatyaMode_ == 0)
			{
				id = GatyaItem.GetNowAppearItemNormal(slotRank_, rareType);
			}
			else if (gatyaMode_ == 1)
			{
				id = GatyaItem.GetNowAppearItemRare(slotRank_, rareType, masuID);
			}
			GatyaItem gatya = new GatyaItem(id);
			slotItem[0] = gatya.type_;
			slotItem[2] = rareType;
			slotItem[1] = gatya.kind_;
			slotItem[3] = gatya.id_;
			return slotItem;
		}
		/// <summary>
		/// Markers carry over between spins; only the focused cell's marker is removed at the
		/// result. Nothing is added at rank 9. A Random(4000) hit of 1 fills every free cell.
		/// </summary>
		public void SlotInitRankUp()
		{
			if (slotRank_ >= 9)
			{
				return;
			}
			int rankUpFocu = main.AppData.Random(5);
			int rankUpFocu2 = main.AppData.Random(5);
			if (main.AppData.Random(4000) == 1)
			{
				for (int i = 0; i < 5; i++)
				{
					if (!slotRankUp_[i])
					{
						slotRankUp_[i] = true;
						slotEffectFrame_[i] = 1;
					}
				}
				return;
			}
			// Threshold by marker count: 0 gives 0, 1 gives 7, 2 gives 8, and 3 or 4 give 10. The
			// current rank is added and the total is capped at 10, but it is forced to 0 when
			// there are no markers. For example, one marker at rank 2 gives 9.
			int rand = 0;
			if (GetRankUpAmount() == 0)
			{
				rand = 0;
			}
			if (GetRankUpAmount() == 1)
			{
				rand = 7;
			}
			if (GetRankUpAmount() == 2)
			{
				rand = 8;
			}
			if (GetRankUpAmount() == 3)
			{
				rand = 10;
			}
			if (GetRankUpAmount() == 4)
			{
				rand = 10;
			}
			rand += slotRank_;
			if (rand > 10)
			{
				rand = 10;
			}
			if (GetRankUpAmount() == 0)
			{
				rand = 0;
			}
			bool doRankup = false;
			// After 3 or 4 spins in a row with no new marker, one marker is guaranteed. This
			// branch always counts as a rank-up and resets the counter.
			if (dontRankUpCount >= 3 + main.AppData.Random(2))
			{
				for (int i = 0; i < 5; i++)
				{
					if (!slotRankUp_[(i + rankUpFocu) % 5])
					{
						slotRankUp_[(i + rankUpFocu) % 5] = true;
						slotEffectFrame_[(i + rankUpFocu) % 5] = 1;
						doRankup = true;
						break;
					}
				}
				dontRankUpCount = 0;
				doRankup = true;
			}
			// Passes when Random(10)+1 reaches the threshold, so a threshold of 0 always passes.
			// The marker goes in the first free cell found from the random start rankUpFocu.
			if (main.AppData.Random(10)+1 >= rand)
			{
				for (int i = 0; i < 5; i++)
				{
					if (!slotRankUp_[(i + rankUpFocu) % 5])
					{
						slotRankUp_[(i + rankUpFocu) % 5] = true;
						slotEffectFrame_[(i + rankUpFocu) % 5] = 1;
						doRankup = true;
						break;
					}
				}
			}
			// A separate Random(8) == 1 chance adds another marker, searching from a second random
			// start.
			if (main.AppData.Random(8) == 1)
			{
				for (int i = 0; i < 5; i++)
				{
					if (!slotRankUp_[(i + rankUpFocu2) % 5])
					{
						slotRankUp_[(i + rankUpFocu2) % 5] = true;
						slotEffectFrame_[(i + rankUpFocu2) % 5] = 1;
						doRankup = true;
						break;
					}
				}
			}
			// The counter grows only when no marker was added this time.
			if (!doRankup)
			{
				dontRankUpCount++;
			}
			if (doRankup)
			{
				dontRankUpCount = 0;
			}
		}
		/// <summary>
		/// The first call only pushes the tutorial and sets flag 137, drawing nothing that frame.
		/// Later calls draw the success or failure panel depending on resultOpenTresure_.
		/// </summary>
		public void DrawMoveSalesFailed(Graphics g)
		{
			if (GameForm.flag_list[137] == false)
			{
				GameForm.flag_list[137] = true;
				this.Push(MakeTalkForm("惜しくも体力が無くなり行商に失敗してしまいましたね…。\t販売ﾛｸﾞを眺めてみて、気になるお宝があったら<co=0066cc>ﾌﾟﾚﾐｱﾑﾁｹｯﾄ</co>で回収してみるのもいいかもしれませんね。"));
			}
			else
			{
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				if (resultOpenTresure_)
				{
					main.AppData.resCom_.DrawSeb(g, 0.000000f, 69.000000f, 371, 1);
					g.DrawString("さっそく回収しています…!!", 109.000000f, 113.000000f, 2);
				}
				else
				{
					main.AppData.resCom_.DrawSeb(g, 0.000000f, 69.000000f, 371, 0);
					g.DrawString("ごめんなさい…", 109.000000f, 113.000000f, 2);
				}
				Font font = g.GetFont(null);
				font.SetSize(1, true);
				g.SetFont(font);
				g.SetColor(110, 185, 243);
				// Drawing the text at four 1-pixel offsets in a darker color, then in the center,
				// gives it an outline.
				g.DrawString("失敗", 119.000000f, 84.000000f, 2);
				g.DrawString("失敗", 121.000000f, 84.000000f, 2);
				g.DrawString("失敗", 120.000000f, 85.000000f, 2);
				g.DrawString("失敗", 120.000000f, 83.000000f, 2);
				g.SetColor(185, 247, 255);
				g.DrawString("失敗", 120.000000f, 84.000000f, 2);
				font.SetSize(0, true);
				g.SetFont(font);
			}
		}
		/// <summary>
		/// Draws at screen top by setting origin Y to 0. The start time comes from the first log
		/// entry and the end time from the last. Hours are padded with a space and minutes with a
		/// zero, so 9:05 prints as " 9:05". nowLogVector_ must have at least one entry.
		/// </summary>
		public void DrawMoveSaleTopBar(Graphics g)
		{
			int x = g.GetOriginX();
			int y = g.GetOriginY();
			g.SetOrigin(x, 0);
			g.SetColor(27, 91, 154);
			g.FillRect(0.000000f, 0.000000f, 240.000000f, 35.000000f);
			g.SetColor(239, 172, 119);
			g.FillRect(36.000000f, 3.000000f, 200.000000f, 29.000000f);
			g.SetColor(255, 250, 241);
			g.FillRect(37.000000f, 4.000000f, 198.000000f, 27.000000f);
			Font font = g.GetFont(null);
			font.SetSize(10, true);
			g.SetFont(font);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("開始時刻", 53.000000f, 19.000000f, 1);
			g.DrawString("終了時刻", 149.000000f, 19.000000f, 1);
			String timeStart = String.Empty;
			int hour = (int)(((MoveSellOccurence)nowLogVector_.ElementAt(0)).releaseTimeHour_);
			int minute = (int)(((MoveSellOccurence)nowLogVector_.ElementAt(0)).releaseTimeMinute_);
			if (hour <= 9)
			{
				timeStart += " ";
			}
			timeStart += hour;
			timeStart += ":";
			if (minute <= 9)
			{
				timeStart += "0";
			}
			timeStart += minute;
			String endStart = String.Empty;
			int hourE = (int)(((MoveSellOccurence)nowLogVector_.ElementAt(nowLogVector_.Size()-1)).releaseTimeHour_);
			int minuteE = (int)(((MoveSellOccurence)nowLogVector_.ElementAt(nowLogVector_.Size()-1)).releaseTimeMinute_);
			if (hourE <= 9)
			{
				endStart += " ";
			}
			endStart += hourE;
			endStart += ":";
			if (minuteE <= 9)
			{
				endStart += "0";
			}
			endStart += minuteE;
			g.DrawString(timeStart, 115.000000f, 19.000000f, 2);
			g.DrawString(endStart, 211.000000f, 19.000000f, 2);
			int id = (int)(((MoveSellOccurence)nowLogVector_.ElementAt(0)).placeID_);
			String placeName = MoveSellOccurence.GetPlaceName(id);
			g.DrawString(LT("" , placeName), 147.000000f, 7.000000f, 2);
			main.AppData.resEffect_.DrawSeb(g, 45.000000f, 7.000000f, 57, 0);
			main.AppData.resCom_.DrawSeb(g, 43.000000f, 19.000000f, 375);
			main.AppData.resCom_.DrawSeb(g, 139.000000f, 19.000000f, 375);
			// Icon cel 1 is used when the last entry's kind is 35, and cel 0 otherwise.
			int mode = 0;
			if (((MoveSellOccurence)nowLogVector_.ElementAt(nowLogVector_.Size()-1)).kind_ == 35)
			{
				mode = 1;
			}
			main.AppData.resCom_.DrawSeb(g, 4.000000f, 3.000000f, 374, mode);
			font.SetSize(0, true);
			g.SetFont(font);
			g.SetOrigin(x, y);
		}
		/// <summary>
		/// Draws the same banner for any log, shifted by x and y. An empty log shows a no-records
		/// message and returns after restoring the origin.
		/// </summary>
		public void DrawMoveSalePastLogFrame(Graphics g, Vector infoLog, int x, int y)
		{
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.SetOrigin(x, oy + y);
			if (infoLog.Size() == 0)
			{
				g.SetColor(27, 91, 154);
				g.FillRect(0.000000f, 0.000000f, 240.000000f, 35.000000f);
				g.SetColor(239, 172, 119);
				g.FillRect(4.000000f, 3.000000f, 232.000000f, 29.000000f);
				g.SetColor(255, 250, 241);
				g.FillRect(5.000000f, 4.000000f, 230.000000f, 27.000000f);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("営業記録がありません", 120.000000f, 12.000000f, 2);
				g.SetOrigin(ox, oy);
				return;
			}
			g.SetColor(27, 91, 154);
			g.FillRect(0.000000f, 0.000000f, 240.000000f, 35.000000f);
			g.SetColor(239, 172, 119);
			g.FillRect(36.000000f, 3.000000f, 200.000000f, 29.000000f);
			g.SetColor(255, 250, 241);
			g.FillRect(37.000000f, 4.000000f, 198.000000f, 27.000000f);
			Font font = g.GetFont(null);
			font.SetSize(10, true);
			g.SetFont(font);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("開始時刻", 53.000000f, 19.000000f, 1);
			g.DrawString("終了時刻", 149.000000f, 19.000000f, 1);
			String timeStart = String.Empty;
			int hour = (int)(((MoveSellOccurence)infoLog.ElementAt(0)).releaseTimeHour_);
			int minute = (int)(((MoveSellOccurence)infoLog.ElementAt(0)).releaseTimeMinute_);
			if (hour <= 9)
			{
				timeStart += " ";
			}
			timeStart += hour;
			timeStart += ":";
			if (minute <= 9)
			{
				timeStart += "0";
			}
			timeStart += minute;
			String endStart = String.Empty;
			int hourE = (int)(((MoveSellOccurence)infoLog.ElementAt(infoLog.Size()-1)).releaseTimeHour_);
			int minuteE = (int)(((MoveSellOccurence)infoLog.ElementAt(infoLog.Size()-1)).releaseTimeMinute_);
			if (hourE <= 9)
			{
				endStart += " ";
			}
			endStart += hourE;
			endStart += ":";
			if (minuteE <= 9)
			{
				endStart += "0";
			}
			endStart += minuteE;
			g.DrawString(timeStart, 115.000000f, 19.000000f, 2);
			g.DrawString(endStart, 211.000000f, 19.000000f, 2);
			int id = (int)(((MoveSellOccurence)infoLog.ElementAt(0)).placeID_);
			String placeName = MoveSellOccurence.GetPlaceName(id);
			g.DrawString(LT("" , placeName), 147.000000f, 7.000000f, 2);
			main.AppData.resEffect_.DrawSeb(g, 45.000000f, 7.000000f, 57, 0);
			main.AppData.resCom_.DrawSeb(g, 43.000000f, 19.000000f, 375);
			main.AppData.resCom_.DrawSeb(g, 139.000000f, 19.000000f, 375);
			int mode = 0;
			if (((MoveSellOccurence)infoLog.ElementAt(infoLog.Size()-1)).kind_ == 35)
			{
				mode = 1;
			}
			main.AppData.resCom_.DrawSeb(g, 4.000000f, 3.000000f, 374, mode);
			font.SetSize(0, true);
			g.SetFont(font);
			g.SetOrigin(ox, oy);
		}
		/// <summary>
		/// The worker body, chosen by type_. The finally block clears th_ on every exit path,
		/// including failures.
		/// </summary>
		public void Run()
		{
			try
			{
				if (type_ == TYPE_GET_SERVER_TIME)
				{
					networkInfo_ = true;
					try
					{
						// A result of -1 means no time was returned. Otherwise the offline time is
						// server time minus last boot time, or 0 when there has been no previous
						// boot.
						apdat_.serverUnixTime_ = AppData.GetInstance().GetNowTime();
						if (apdat_.serverUnixTime_ == -1L)
						{
							apdat_.serverUnixTime_ = -1L;
						}
						else
						{
							if (AppData.GetInstance().GetLastBootTime() == -1L)
							{
								AppData.offlineAppliTime = 0L;
							}
							else
							{
								AppData.offlineAppliTime = apdat_.serverUnixTime_ - AppData.GetInstance().GetLastBootTime();
							}
							apdat_.SetTodayWeek();
							GameForm.CheckHealMakePointTimeOffLineTime(AppData.offlineAppliTime);
							// The sleep-time display is set only in debug builds and only when not
							// capturing.
							if (Config.DEBUG && !formMan_.IsCapturing())
							{
								GameForm.SetDrawSleepTime(AppData.offlineAppliTime);
							}
						}
					}
					catch (System.Exception)
					{
						// A failure here only sets networkInfo_ to false; the ban check below
						// still runs and its own errors are ignored.
						networkInfo_ = false;
					}
					try
					{
						apdat_.BanDataCheck();
					}
					catch (System.Exception)
					{
					}
				}
				else if (type_ == TYPE_CHECK_VERSION)
				{
					BririlinService service = BririlinService.GetInstance();
					if (!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
					// value1_ is 0 when the version check passes and 1 otherwise. threadState_ 2
					// marks the work as done.
					if (service.CheckAppliVersion())
					{
						value1_ = 0;
					}
					else
					{
						value1_ = 1;
					}
					threadState_ = 2;
				}
				else
				{
					BririlinService service = BririlinService.GetInstance();
					if (!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
					// Sends send_ to the server, then removes all sub-forms before showing the
					// confirmation. Flag 153 adds the longer text on the first registration.
					service.ConnectGameData(send_);
					apdat_.BanDataCheck();
					threadState_ = 2;
					AppData.RemoveAllSubForms();
					if (!GameForm.flag_list[153])
					{
						Push(MakeTalkForm("サーバーに登録しました。フレンドからはこのお菓子がうちのオススメとして表示されます。\tフレンドの設定したｵｽｽﾒお菓子を買って自分のお店で売ることもできるみたいですよ。"));
						GameForm.flag_list[153] = true;
					}
					else
					{
						Push(MakeTalkForm("サーバーに登録しました。フレンドからはこのお菓子がうちのオススメとして表示されます。"));
					}
				}
			}
			catch (System.Exception)
			{
				// Any error not caught by an inner block sets threadState_ to 3 and shows the
				// connection-failure message.
				threadState_ = 3;
				Push(MakeTalkForm("通信に失敗しました。電波状況のいい所でやり直して下さい。"));
			}
			finally
			{
				th_ = null;
			}
		}
	}
}
