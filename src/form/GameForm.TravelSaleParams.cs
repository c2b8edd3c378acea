/*
 * Keeps the travelling-sales figures (stamina, sales level, charm, kutikomi, sales sum and end
 * time) in fixed slots of the save arrays, and draws them with the countdown on the full and mini
 * status bars. SwapStockItemToEventItem turns stocked rewards into up to 50 timed treasure slots.
 * UpdateEventItem counts those slots down each frame, pays each reward through GetItemEvent and
 * DoRewardEvent, and flags the result screen. DrawTresureEventBottom animates the same slots and
 * its name buffer, so the slot arrays and buffers are shared state between update and draw. The
 * remaining methods adjust the equipment item counts and spawn the decorative suzume sprites into
 * a 20-slot pool.
 */
using System;
using bririlin.unity.ui;
using data;
using main;
using java.util;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Claims the first free slot (value -1) among the 20 suzume slots and starts it at (x, y)
		/// heading for (end_x, end_y); if every slot is busy the call does nothing. The stay time
		/// is 35 plus AppData.Random(6). The fly-away point is chosen from the birth x: sprites
		/// born left of FLAG_FIRST_MOVE_SELL_MENU leave off the left edge (x = -50 minus a random
		/// offset), all others leave to the right (x = 290 plus a random offset).
		/// </summary>
		public static void SetSuzume(int x, int y, int end_x, int end_y)
		{
			for (int i = 0;
			     i < 20; i ++) {
				if (suzume_[i] == -1) {
					suzume_ [i] = 1;
					suzumeX_ [i] = x;
					suzumeY_ [i] = y;
					suzumeAct_ [i] = 0;
					suzumeBirthX_ [i] = x;
					suzumeBirthY_ [i] = y;
					suzumeEndX_ [i] = end_x;
					suzumeEndY_ [i] = end_y;
					suzumeStayTime_ [i] = 35 + AppData.Random (6);
					// Direction 0 is used when the end point lies to the right of the birth point;
					// an equal or smaller end x gives 2.
					if (suzumeEndX_ [i] > suzumeBirthX_ [i]) {
						suzumeDir_ [i] = 0;
					}
					else {
						suzumeDir_ [i] = 2;
					}
					if (suzumeBirthX_ [i] < FLAG_FIRST_MOVE_SELL_MENU) {
						suzumeFlyAwayX_ [i] = -50 - AppData.Random (10);
						suzumeFlyAwayY_ [i] = 30 + AppData.Random (15);
					}
					else {
						suzumeFlyAwayX_ [i] = 290 + AppData.Random (10);
						suzumeFlyAwayY_ [i] = 30 + AppData.Random (15);
					}
					// Only one slot is filled per call, so the loop stops at the first free one.
					break;
				}
			}
		}
		/// <summary>
		/// Each travelling-sales value lives in one fixed save slot; the Init, Get and Set methods
		/// below must all use the same index for a value, or it will be read from the wrong place.
		/// </summary>
		public static void InitMoveSalesStamina()
		{
			// A fresh run starts with 100 stamina.
			apdat_.save_.ints[FLAG_FIRST_MOVE_SELL_MENU] = 100;
		}
		public static void InitMoveSalesSalesLv()
		{
			// The sales level starts at 1, not 0.
			apdat_.save_.ints[FLAG_FIRST_ITEM_TO_MATERIAL] = 1;
		}
		public static void InitMoveSalesCharm()
		{
			apdat_.save_.ints[FLAG_FIRST_ITEM_TO_CLERK] = 0;
		}
		public static void InitMoveSalesKutikomi()
		{
			// The kutikomi value is kept in ints slot 123.
			apdat_.save_.ints[123] = 0;
		}
		public static void InitMoveSalesUriageSum()
		{
			apdat_.save_.ints[FLAG_FIRST_GATYA_RANKUP] = 0;
		}
		public static int GetMoveSalesStamina()
		{
			return apdat_.save_.ints[FLAG_FIRST_MOVE_SELL_MENU];
		}
		public static int GetMoveSalesSalesLv()
		{
			return apdat_.save_.ints[FLAG_FIRST_ITEM_TO_MATERIAL];
		}
		public static int GetMoveSalesCharm()
		{
			return apdat_.save_.ints[FLAG_FIRST_ITEM_TO_CLERK];
		}
		public static int GetMoveSalesKutikomi()
		{
			return apdat_.save_.ints[123];
		}
		public static int GetMoveSalesUriageSum()
		{
			return apdat_.save_.ints[FLAG_FIRST_GATYA_RANKUP];
		}
		public static long GetMoveSalesEndTime()
		{
			// The end time is stored as a long in lngs[1], in the same units that
			// apdat_.GetAppliTime returns, because DrawMiniMoveSalesParam subtracts one from the
			// other.
			return apdat_.save_.lngs[1];
		}
		public static void SetMoveSalesEndTime(long endtime)
		{
			apdat_.save_.lngs[1] = endtime;
		}
		public static void InitMoveSalesTime()
		{
			apdat_.save_.lngs[1] = 0L;
		}
		public static void SetMoveSalesStamina(int set)
		{
			apdat_.save_.ints[FLAG_FIRST_MOVE_SELL_MENU] = set;
		}
		public static void SetMoveSalesSalesLv(int set)
		{
			apdat_.save_.ints[FLAG_FIRST_ITEM_TO_MATERIAL] = set;
		}
		public static void SetMoveSalesCharm(int set)
		{
			apdat_.save_.ints[FLAG_FIRST_ITEM_TO_CLERK] = set;
		}
		public static void SetMoveSalesKutikomi(int set)
		{
			apdat_.save_.ints[123] = set;
		}
		public static void SetMoveSalesUriageSum(int set)
		{
			apdat_.save_.ints[FLAG_FIRST_GATYA_RANKUP] = set;
		}
		/// <summary>
		/// Clears the occurrence log and resets the five int values to their start values. The end
		/// time in lngs[1] is not touched here; InitMoveSalesTime resets it separately.
		/// </summary>
		public static void InitAllMovaSalesParam()
		{
			allMoveSellOccurenece_.RemoveAllElements();
			InitMoveSalesStamina();
			InitMoveSalesSalesLv();
			InitMoveSalesCharm();
			InitMoveSalesKutikomi();
			InitMoveSalesUriageSum();
		}
		/// <summary>
		/// Draws the full status bar with its origin moved to (0, y) and restores the previous
		/// origin before returning, so callers keep their own translation.
		/// </summary>
		public static void DrawMoveSalesParam(Graphics g, int y)
		{
			int origin_x = g.GetOriginX();
			int origin_y = g.GetOriginY();
			g.SetOrigin (0, y);
			int temp_y = 208;
			// The x offsets below reuse named constants as plain pixel positions, with temp_x
			// added to each.
			int temp_x = CONCOUR_REGIST;
			AppData.resCom_.DrawSeb(g, 0, temp_y, 207, 2);
			apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, GetMoveSalesStamina (), CONCOUR_REGIST + temp_x, temp_y + 5, 2);
			apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, GetMoveSalesCharm (), FLAG_TUT_SELECT_MOVE_SWEETS + temp_x, temp_y + 5, 2);
			apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, GetMoveSalesKutikomi (), DISCOVER_PROG_CHEESECAKE_NEW4 + temp_x, temp_y + 5, 2);
			int temp2_x = 214;
			AppData.DrawNumMoneyCommaImage (g, AppData.resCom_, temp2_x, Int32.MaxValue, GetMoveSalesUriageSum (), Int32.MaxValue, FLAG_ACHIEVE_OFFICE_TOWN_1 + temp_x, temp_y + 17, 0, 4);
			// Shown capacity is equipped treasure plus the current max cargo minus equipped
			// weight, capped at 50. For example, 30 + 40 - 10 = 60 is shown as 50.
			int all_capacity = SubForm.GetEquipTresure () + GetNowMaxCargo ();
			all_capacity -= SubForm.GetEquipWeight ();
			if (all_capacity > 50) {
				all_capacity = 50;
			}
			// The Japanese layout puts the treasure amount and the capacity a few pixels further
			// left (210/233 against 213/235).
			if (Jp ()) {
				apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, GetNowTresureAmount (), 210, temp_y + 17, 4);
				apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, all_capacity, 233, temp_y + 17, 4);
			} else {
				apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, GetNowTresureAmount (), 213, temp_y + 17, 4);
				apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, all_capacity, 235, temp_y + 17, 4);
			}
			int rest_time = GetMoveSellRestTime ();
			// Splits the remaining time into hours, minutes and seconds using FLAG_CONCOUR_WIN_51
			// as the unit at each step. With unit U, hours = t / U / U, minutes = (t - hours·U·U)
			// / U, and seconds is what is left over.
			int rest_hour = rest_time / FLAG_CONCOUR_WIN_51 / FLAG_CONCOUR_WIN_51;
			int rest_minutes = (rest_time - rest_hour * FLAG_CONCOUR_WIN_51 * FLAG_CONCOUR_WIN_51) / FLAG_CONCOUR_WIN_51;
			int rest_seconds = rest_time - rest_hour * FLAG_CONCOUR_WIN_51 * FLAG_CONCOUR_WIN_51 - rest_minutes * FLAG_CONCOUR_WIN_51;
			int detail_x = -74;
			int detail_y = 15;
			apdat_.DrawNumImage (g, 214, rest_hour, 86 + detail_x, temp_y + 2 + detail_y, 4);
			apdat_.DrawNumImage (g, 214, rest_minutes, 103 + detail_x, temp_y + 2 + detail_y, 4);
			apdat_.DrawNumImage (g, 214, rest_seconds, FLAG_FIRST_MOVE_SELL_MENU + detail_x, temp_y + 2 + detail_y, 4);
			// The number images carry no leading zero, so a single-digit minutes or seconds value
			// gets an extra 0 drawn 6 px to its left. For example, 5 minutes shows as "05".
			if (rest_minutes / 10 == 0) {
				apdat_.DrawNumImage (g, 214, 0, 103 + detail_x - 6, temp_y + 2 + detail_y, 4);
			}
			if (rest_seconds / 10 == 0) {
				apdat_.DrawNumImage (g, 214, 0, FLAG_FIRST_MOVE_SELL_MENU + detail_x - 6, temp_y + 2 + detail_y, 4);
			}
			g.SetOrigin (origin_x, origin_y);
		}
		/// <summary>
		/// Draws the small countdown badge, but only while a travelling sale is running. timeZero
		/// replaces the countdown with sprite 384. The badge moves with the first queued popup and
		/// with sugoroku mode.
		/// </summary>
		public static void DrawMiniMoveSalesParam(Graphics g, int temp_y, bool timeZero)
		{
			int temp_x = FLAG_SELECT_MAKE_FIRST;
			int detail_y = -command_off_y - 53;
			if (CheckMoveSalesNow () == false) {
				return;
			}
			// Tracks the first popup's y plus 2, clamped to at most 0, so the badge slides down
			// with the popup. Once the previous value was -20 and more than one popup is queued,
			// it stays pinned at -20.
			if (apdat_.popupBuffer_.Size () > 0) {
				popY = (apdat_.popupBuffer_.ElementAt (0) as AppData.Popup).y_;
				newPopY = popY;
				popY += 2;
				if (popY > 0) {
					popY = 0;
				}
				if (oldPopY == -20 && apdat_.popupBuffer_.Size () > 1) {
					newPopY = -20;
					popY = -20;
				}
				detail_y += popY;
				oldPopY = popY;
			}
			if (sugorokuNow_) {
				detail_y -= 30;
			}
			// Until the server time is known, the remaining time can't be worked out, so only a
			// placeholder sprite is drawn.
			if (apdat_.CheckGetServerTimeIs () == false) {
				AppData.resEffect_.DrawSeb (g, 1 + temp_x + 1, temp_y + detail_y, FLAG_ACHIEVE_EVENTSITE_1, 0);
				return;
			}
			AppData.resEffect_.DrawSeb (g, 1 + temp_x + 1, temp_y + detail_y, FLAG_LOSE_AND_ORG_100, 0);
			apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, GetMoveSalesStamina (), 59 + temp_x + 5 + FLAG_SET_OKASHI, temp_y + 2 + detail_y, 4);
			if (timeZero == false) {
				// The remaining time is the stored end time minus the current app time, cast to
				// int.
				int rest_time = (int)(GetMoveSalesEndTime () - apdat_.GetAppliTime ());
				int rest_hour = rest_time / FLAG_CONCOUR_WIN_51 / FLAG_CONCOUR_WIN_51;
				int rest_minutes = (rest_time - rest_hour * FLAG_CONCOUR_WIN_51 * FLAG_CONCOUR_WIN_51) / FLAG_CONCOUR_WIN_51;
				int rest_seconds = rest_time - rest_hour * FLAG_CONCOUR_WIN_51 * FLAG_CONCOUR_WIN_51 - rest_minutes * FLAG_CONCOUR_WIN_51;
				apdat_.DrawNumImage (g, 214, rest_hour, 86 + temp_x - 40 - 2, temp_y + 2 + detail_y, 4);
				apdat_.DrawNumImage (g, 214, rest_minutes, 103 + temp_x - 40 - 2, temp_y + 2 + detail_y, 4);
				apdat_.DrawNumImage (g, 214, rest_seconds, FLAG_FIRST_MOVE_SELL_MENU + temp_x - 40 - 2, temp_y + 2 + detail_y, 4);
				if (rest_minutes / 10 == 0) {
					apdat_.DrawNumImage (g, 214, 0, 103 + temp_x - 6 - 40 - 2, temp_y + 2 + detail_y, 4);
				}
				if (rest_seconds / 10 == 0) {
					apdat_.DrawNumImage (g, 214, 0, FLAG_FIRST_MOVE_SELL_MENU + temp_x - 6 - 40 - 2, temp_y + 2 + detail_y, 4);
				}
			}
			// The animated icon advances one frame every 20 game frames and loops over 8. For
			// example, frame_ 170 gives 170/20 = 8, and 8 % 8 = 0.
			int temp_flame = (frame_ / 20) % 8;
			AppData.resEffect_.DrawSeb (g, 5 + temp_x - 2 + 6 - 2, temp_y + 2 + detail_y, SHOP_ADD_RECIPE, temp_flame);
			if (timeZero == true) {
				int temp_x2 = temp_x;
				int temp_y2 = temp_y + 2 + detail_y;
				AppData.resCom_.DrawSeb(g, temp_x2 + 35, temp_y2, 384);
			}
		}
		/// <summary>
		/// Adds one of item id to the owned equipment counts and lets CheckEquipItemLimit apply its
		/// limit. Unlike AddNewMoveItem, it leaves addNewMoveItem_ unset.
		/// </summary>
		public static void SwapTresureItemToHaveItem(int id)
		{
			haveEquipItemAll_ [id]++;
			CheckEquipItemLimit (id);
		}
		/// <summary>
		/// Returns true while any of the 50 treasure slots still holds a kind. UpdateEventItem
		/// clears the kind when a slot's timer reaches 0, so this turns false once every reward has
		/// been paid.
		/// </summary>
		public static bool CheckDrawTresureEvent()
		{
			bool result = false;
			for (int i = 0; i < 50; i ++) {
				if (tresureEventKind_[i] != -1) {
					result = true;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Empties the name/rarity/icon buffer that DrawTresureEventBottom fills when a reward
		/// jumps. It also releases the wait flag, so the next jumping reward can fill the buffer.
		/// </summary>
		public static void InitTresureGetBuf()
		{
			tresureItemBuf = String.Empty;
			tresureItemBufTime = 0;
			tresureRareBuf = 0;
			tresureItemBufWait = false;
			tresureIconBuf = 0;
		}
		/// <summary>
		/// Draws the treasure strip each frame and also changes state: it counts down
		/// tresureItemBufTime and fills the name buffer. Reward names therefore stay on screen for
		/// a number of draw calls. It draws nothing while no slot is active, while a move-end
		/// animation runs (nowMoveEndFrame_ != -1) or while the main menu is open.
		/// </summary>
		public static void DrawTresureEventBottom(Graphics g)
		{
			if (CheckDrawTresureEvent() == false) {
				return;
			}
			if (nowMoveEndFrame_ != -1) {
				return;
			}
			if (mainMenuOn_) {
				return;
			}
			int temp_base_x = 21;
			int temp_gauge_x = DISCOVER_PROG_WAFFLE;
			int temp_gauge_y = 186;
			int temp_gauge_height = 22;
			// Clips to the strip, fills it black with a white box on the right, draws the
			// background sprite, then narrows the clip by one row for the icons.
			g.SetClip (0 + temp_base_x, temp_gauge_y, 240 - temp_gauge_x, temp_gauge_height);
			g.SetColor (0, 0, 0);
			g.FillRect (0, temp_gauge_y, 240, temp_gauge_height);
			g.SetColor (255, 255, 255);
			g.FillRect (137, temp_gauge_y, 103, temp_gauge_height);
			AppData.resCom_.DrawSeb (g, 0 - 22, temp_gauge_y - 222 - 1, 219, 0);
			g.SetClip (0 + temp_base_x, temp_gauge_y, 240 - temp_gauge_x, temp_gauge_height - 1);
			int fraim_gauge_num = 0;
			int detail_x = 0;
			int detail_kind = 0;
			// Queued rewards (timer > 0) are drawn in a row, each 23 px left of the one before.
			// The whole row slides by the tresure_off_x offset of the first queued slot, indexed
			// by its timer minus the rarity adjustment.
			for (int i = 0; i < 50; i ++) {
				if (tresureEventActTime_[i] > 0) {
					int temp_rare_adjust = 0;
					if (tresureEventRare_[i] == 1) {
						temp_rare_adjust = RARE_ADJUST_1;
					}
					if (tresureEventRare_[i] == 2) {
						temp_rare_adjust = RARE_ADJUST_2;
					}
					if (tresureEventRare_[i] == 3) {
						temp_rare_adjust = RARE_ADJUST_3;
					}
					// The sprite frame comes from rarity: 1, 2 or 3 map to frames 0, 1 or 2.
					// Adding 3 switches to the later set once the timer drops below 48 plus the
					// adjustment.
					if (tresureEventRare_[i] == 1) {
						detail_kind = 0;
					} else if (tresureEventRare_[i] == 2) {
						detail_kind = 1;
					} else if (tresureEventRare_[i] == 3) {
						detail_kind = 2;
					}
					if (fraim_gauge_num == 0) {
						detail_x = tresure_off_x[tresureEventActTime_[i] - temp_rare_adjust];
					}
					int temp_middle_kind = 0;
					if (tresureEventActTime_[i] < 48 + temp_rare_adjust) {
						temp_middle_kind = 3;
					}
					// While the result flag set by SwapStockItemToEventItem is still on, the row
					// offset is fixed at 23 instead of the animated value.
					if (flag_list[FLAG_FIRST_RESULT_TRESURE]) {
						detail_x = 23;
					}
					AppData.resCom_.DrawSeb (g, FLAG_MAKING_SUSPEND - fraim_gauge_num * 23 + detail_x - 27 - 5 + 1 + -22, temp_gauge_y - 2 + 10, 218, detail_kind + temp_middle_kind);
					fraim_gauge_num++;
				}
			}
			// While the buffer timer runs, the captured name, rarity gauge and icon are shown.
			// When the timer reaches 0, the wait flag is released so the next reward can take the
			// buffer.
			if (tresureItemBufTime > 0) {
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				g.DrawString (TextFormat.Create ("9,,+2"), tresureItemBuf, 174, temp_gauge_y + 4 + 2, 2);
				int detail_rare_x = FLAG_YOBI_18;
				int carc_circle_gauge = temp_gauge_y - 2 + 3;
				SubForm.DrawRareGauge (g, tresureRareBuf, detail_rare_x + -22, carc_circle_gauge);
				tresureItemBufTime--;
				if (tresureItemBufTime == 0) {
					tresureItemBufWait = false;
				}
				AppData.resEffect_.DrawSeb (g, 117, temp_gauge_y + 2 + 2, FIRST_AURA, tresureIconBuf);
				AppData.resCom_.DrawSeb (g, 116, temp_gauge_y - 3 + 2, 221, 0);
			}
			bool draw_tot_message = true;
			for (int i = 0; i < 50; i ++) {
				g.ClearClip ();
				int temp_rare_adjust = 0;
				if (tresureEventRare_[i] == 1) {
					temp_rare_adjust = RARE_ADJUST_1;
				}
				if (tresureEventRare_[i] == 2) {
					temp_rare_adjust = RARE_ADJUST_2;
				}
				if (tresureEventRare_[i] == 3) {
					temp_rare_adjust = RARE_ADJUST_3;
				}
				// A slot whose timer is between 0 and 48 plus its adjustment is in its jump phase.
				// Its height comes from jump_tresure_item_y at the timer minus the adjustment, and
				// its icon frame depends on its kind.
				if (tresureEventActTime_[i] > 0 && tresureEventActTime_[i] < 48 + temp_rare_adjust) {
					int nowtime = tresureEventActTime_[i] - temp_rare_adjust;
					int tresure_y = -jump_tresure_item_y[nowtime];
					if (tresureEventKind_[i] == 0) {
						AppData.resEffect_.DrawSeb (g, 90, temp_gauge_y - 2 + tresure_y + 6 - 4 + 5 + 2 + 2, FIRST_AURA, 1);
						// Only the first jumping reward found while the buffer is free captures
						// the name, rarity and icon for 16 frames. Later ones wait until
						// tresureItemBufWait is cleared.
						if (tresureItemBufWait == false) {
							string temp_item_name = MoveSellOccurence.GetEventName (tresureEventParam_[i]);
							g.SetColor (AppData.COLOR_TEXT_BLACK);
							tresureItemBuf = temp_item_name;
							tresureRareBuf = MoveItem.GetEventRewardRare (tresureEventParam_ [i]);
							if (tresureEventRare_[i] == 1) {
								tresureItemBufTime = 16;
							}
							if (tresureEventRare_[i] == 2) {
								tresureItemBufTime = 16;
							}
							if (tresureEventRare_[i] == 3) {
								tresureItemBufTime = 16;
							}
							tresureItemBufWait = true;
							tresureIconBuf = 1;
						}
					} else if (tresureEventKind_[i] == 1) {
						AppData.resEffect_.DrawSeb (g, 90, temp_gauge_y - 2 + tresure_y + 6, FIRST_AURA, 2);
						if (tresureItemBufWait == false) {
							g.SetColor (AppData.COLOR_TEXT_BLACK);
							// Medal rewards show a localized count text built from the medal
							// amount, not an item name.
							tresureItemBuf = MyFormBase.LT ("満足ﾒﾀﾞﾙ <0>枚", tresureEventParam_[i] +String.Empty);
							tresureRareBuf = MoveItem.GetMedalRewardRare (tresureEventParam_ [i]);
							if (tresureEventRare_[i] == 1) {
								tresureItemBufTime = 16;
							}
							if (tresureEventRare_[i] == 2) {
								tresureItemBufTime = 16;
							}
							if (tresureEventRare_[i] == 3) {
								tresureItemBufTime = 16;
							}
							tresureItemBufWait = true;
							tresureIconBuf = 2;
						}
					} else if (tresureEventKind_[i] == 2) {
						AppData.resEffect_.DrawSeb (g, 90, temp_gauge_y - 2 + tresure_y + 6 + 2, FIRST_AURA, 0);
						if (tresureItemBufWait == false) {
							string temp_item_name = MoveItem.GetName (tresureEventParam_[i]);
							g.SetColor (AppData.COLOR_TEXT_BLACK);
							tresureItemBuf = temp_item_name;
							tresureRareBuf = MoveItem.GetRare (tresureEventParam_ [i]);
							if (tresureEventRare_[i] == 1) {
								tresureItemBufTime = 16;
							}
							if (tresureEventRare_[i] == 2) {
								tresureItemBufTime = 16;
							}
							if (tresureEventRare_[i] == 3) {
								tresureItemBufTime = 16;
							}
							tresureItemBufWait = true;
							tresureIconBuf = 0;
						}
					}
					draw_tot_message = false;
				}
			}
			g.SetClip (0 + temp_base_x, temp_gauge_y, 240 - temp_gauge_x, temp_gauge_height);
			if (tresureItemBufTime > 0) {
				draw_tot_message = false;
			}
			// The idle message sprite shows only when no reward is jumping and no name is on
			// screen.
			if (draw_tot_message) {
				AppData.resCom_.DrawSeb (g, 0 - 23, temp_gauge_y - 222, 222, 0);
			}
			// Only the first queued slot is checked (the loop breaks). If it has entered its jump
			// window, the bubble switches to frame 1; otherwise it shows frame 0.
			bool wait_end = false;
			for (int i = 0; i < 50;i++) {
				if (tresureEventActTime_[i] > 0) {
					int detail_rare_adjust = 0;
					if (tresureEventRare_[i] == 1) {
						detail_rare_adjust = RARE_ADJUST_1;
					}
					if (tresureEventRare_[i] == 2) {
						detail_rare_adjust = RARE_ADJUST_2;
					}
					if (tresureEventRare_[i] == 3) {
						detail_rare_adjust = RARE_ADJUST_3;
					}
					if (tresureEventActTime_[i] > 48 + detail_rare_adjust) {
						wait_end = false;
					} else {
						wait_end = true;
					}
					break;
				}
			}
			int fukidashi_x = 0;
			int fukidashi_y = 0;
			// The bubble drifts with the pre-start wait: x = wait/2, and y goes between 0 and -1
			// every 6 frames. For example, wait 13 gives x 6, y 0; wait 6 gives x 3, y -1.
			fukidashi_x = beforeTresureWait_ / 2;
			fukidashi_y = -(beforeTresureWait_ / 6 % 2);
			g.SetClip (0 + 98, temp_gauge_y, 17 + 0, temp_gauge_height - 1);
			if (wait_end == false) {
				AppData.resCom_.DrawSeb (g, FLAG_FIRST_MOVE_SELL_MENU + fukidashi_x + -22, temp_gauge_y + fukidashi_y, 220, 0);
			} else {
				AppData.resCom_.DrawSeb (g, FLAG_FIRST_MOVE_SELL_MENU + fukidashi_x + -22, temp_gauge_y + fukidashi_y, 220, 1);
			}
			g.ClearClip ();
		}
		/// <summary>
		/// Marks all 50 slots empty with -1. CheckDrawTresureEvent and UpdateEventItem treat -1 as
		/// empty.
		/// </summary>
		public static void InitTresureEvent()
		{
			for (int i = 0; i < 50; i ++) {
				tresureEventKind_[i] = -1;
				tresureEventParam_[i] = -1;
				tresureEventActTime_[i] = -1;
				tresureEventRare_[i] = -1;
			}
		}
		/// <summary>
		/// Rebuilds the treasure slots from the stocked rewards, using SeekRewardAt with 1-based
		/// positions. Timers add up, so each reward fires one step after the previous one. With
		/// step C = FLAG_ADD_CLERK_16, the first slot gets C + a1 and the second gets 2C + a1 + a2,
		/// where a is the rarity adjustment.
		/// </summary>
		public static void SwapStockItemToEventItem()
		{
			InitTresureEvent();
			int one_amount = GetRare1Amount();
			int two_amount = GetRare2Amount();
			int three_amount = GetRare3Amount();
			int temp_all_amount = one_amount + two_amount + three_amount;
			int temp_time_sum = 0;
			for (int i = 0; i < temp_all_amount; i ++) {
				int temp_event = SeekRewardAt (i + 1).rewardEvent_;
				int temp_medal = SeekRewardAt (i + 1).rewardMedal_;
				int temp_item = SeekRewardAt (i + 1).rewardItem_;
				int temp_rare = SeekRewardAt (i + 1).kind_;
				// Reward kinds 36, DISCOVER_PROG_J_PAFE and 40 map to rarity 1, 2 and 3. Any other
				// kind keeps the -1 set by InitTresureEvent, and its adjustment is 0.
				if (temp_rare == 36) {
					tresureEventRare_ [i] = 1;
				} else if (temp_rare == DISCOVER_PROG_J_PAFE) {
					tresureEventRare_ [i] = 2;
				} else if (temp_rare == 40) {
					tresureEventRare_ [i] = 3;
				}
				int rare_adjust = 0;
				if (tresureEventRare_[i] == 1) {
					rare_adjust = RARE_ADJUST_1;
				}
				if (tresureEventRare_[i] == 2) {
					rare_adjust = RARE_ADJUST_2;
				}
				if (tresureEventRare_[i] == 3) {
					rare_adjust = RARE_ADJUST_3;
				}
				// The reward type is chosen in order: event first, then medals, then item. A
				// reward with none of these leaves its slot empty, and the running time is not
				// advanced.
				if (temp_event != -1) {
					tresureEventKind_ [i] = 0;
					tresureEventParam_ [i] = temp_event;
					temp_time_sum += FLAG_ADD_CLERK_16 + rare_adjust;
					tresureEventActTime_ [i] = temp_time_sum;
				} else if (temp_medal > 0) {
					tresureEventKind_ [i] = 1;
					tresureEventParam_ [i] = temp_medal;
					temp_time_sum += FLAG_ADD_CLERK_16 + rare_adjust;
					tresureEventActTime_ [i] = temp_time_sum;
				} else if (temp_item != -1) {
					tresureEventKind_ [i] = 2;
					tresureEventParam_ [i] = temp_item;
					temp_time_sum += FLAG_ADD_CLERK_16 + rare_adjust;
					tresureEventActTime_ [i] = temp_time_sum;
				}
			}
			// Sets the flag that pins the strip offset while drawing. UpdateEventItem clears it
			// when the first slot runs out.
			flag_list [FLAG_FIRST_RESULT_TRESURE] = true;
		}
		/// <summary>
		/// Advances every treasure timer by one per call. At FLAG_FIRST_EVOLVED plus the
		/// adjustment, rarity 2 and 3 rewards spawn speech bubbles. At 40 plus the adjustment, the
		/// reward is paid. At 0, the kind and param are cleared. Nothing advances during a move-end
		/// animation or while beforeTresureWait_ counts down.
		/// </summary>
		public static void UpdateEventItem()
		{
			if (CheckDrawTresureEvent ()) {
				// Set before the early returns, so the flag turns on even while the countdown is
				// paused.
				showTresureEventNow_ = true;
			}
			if (nowMoveEndFrame_ != -1) {
				return;
			}
			if (beforeTresureWait_ > 0) {
				beforeTresureWait_--;
				return;
			}
			for (int i = 0; i < tresureEventActTime_.Length; i ++) {
				if (tresureEventActTime_[i] == -1) {
					continue;
				}
				int temp_rare_adjust = 0;
				if (tresureEventRare_[i] == 1) {
					temp_rare_adjust = RARE_ADJUST_1;
				}
				if (tresureEventRare_[i] == 2) {
					temp_rare_adjust = RARE_ADJUST_2;
				}
				if (tresureEventRare_[i] == 3) {
					temp_rare_adjust = RARE_ADJUST_3;
				}
				if (tresureEventActTime_[i] > 0) {
					tresureEventActTime_[i]--;
					if (tresureEventActTime_[i] == FLAG_FIRST_EVOLVED + temp_rare_adjust) {
						if (tresureEventRare_ [i] == 3) {
							// Random(3) picks how many bubbles appear. A roll of 0 spawns all
							// three, 1 spawns two and 2 spawns one, because the conditions
							// overlap.
							int fukidashi_kind = AppData.Random (3);
							if (fukidashi_kind == 0) {
								SubForm.SetTresureFukidashi (DISCOVER_PROG_VANILLA, 25);
							}
							if (fukidashi_kind == 0 || fukidashi_kind == 1) {
								SubForm.SetTresureFukidashi (26, 25);
							}
							if (fukidashi_kind >= 0 && fukidashi_kind <= 2) {
								SubForm.SetTresureFukidashi (5, 25);
							}
						} else if (tresureEventRare_ [i] == 2) {
							int fukidashi_kind = AppData.Random (3);
							if (fukidashi_kind == 0) {
								SubForm.SetTresureFukidashi (19, 15);
							}
							if (fukidashi_kind == 0 || fukidashi_kind == 1) {
								SubForm.SetTresureFukidashi (15, 15);
							}
							if (fukidashi_kind >= 0 && fukidashi_kind <= 2) {
								SubForm.SetTresureFukidashi (14, 15);
							}
						}
					}
					if (tresureEventActTime_[i] == 40 + temp_rare_adjust) {
						// Pays the reward once, on the exact frame its timer equals 40 plus the
						// adjustment.
						GetItemEvent (tresureEventKind_[i], tresureEventParam_[i]);
					}
					// The timer is left at 0 rather than -1. The scans below count both values as
					// finished.
					if (tresureEventActTime_[i] == 0) {
						tresureEventKind_[i] = -1;
						tresureEventParam_[i] = -1;
						if (flag_list[FLAG_FIRST_RESULT_TRESURE] == true) {
							flag_list [FLAG_FIRST_RESULT_TRESURE] = false;
						}
					}
				}
			}
			// Requests the result screen (prepareMakeTresureResult_ = 2) when some slot is at 1 or
			// 0. This is skipped when every slot is already 0 or empty.
			bool temp_tresure_end = false;
			for (int i = 0; i < tresureEventActTime_.Length; i ++) {
				if (tresureEventActTime_[i] == 1 || tresureEventActTime_[i] == 0) {
					temp_tresure_end = true;
					break;
				}
			}
			int minus_num = 0;
			for (int i = 0;
			     i < tresureEventActTime_.Length; i ++) {
				if (tresureEventActTime_[i] == 0 || tresureEventActTime_[i] == -1) {
					minus_num++;
				}
			}
			if (minus_num == tresureEventActTime_.Length) {
				temp_tresure_end = false;
			}
			if (temp_tresure_end) {
				prepareMakeTresureResult_ = 2;
			}
		}
		/// <summary>
		/// Sends a paid reward to its handler by kind: 0 runs a reward event, 1 adds the param to
		/// getTresureMedal_, and 2 adds one of the item. Other kinds do nothing.
		/// </summary>
		public static void GetItemEvent(int tresureKind, int param)
		{
			if (tresureKind == 0) {
				DoRewardEvent (param);
			} else if (tresureKind == 1) {
				getTresureMedal_ += param;
			} else if (tresureKind == 2) {
				SwapTresureItemToHaveItem (param);
			}
		}
		/// <summary>
		/// Cases 0–2 add 1, 2 or 3 make points and start the heal effect. When make points are
		/// already at their limit, they give 2, 5 or 10 medals instead and set
		/// SubForm.gyousyouGetPointToMedal_. Cases 3–18 apply shelf bonuses of 10, 50, 200 or 500,
		/// in that order, to appearance, taste, flavor and price. Any other param does nothing.
		/// </summary>
		public static void DoRewardEvent(int param)
		{
			switch (param) {
			case 0:
                if (apdat_.secureMakePNow_.Get () == apdat_.secureMakePLimit_.Get ()) {
					getTresureMedal_ += 2;
					SubForm.gyousyouGetPointToMedal_ = true;
				} else {
					AddMakePoint (1);
					// The heal effect runs for a third of FLAG_CONCOUR_WIN_51 frames.
					makeHealMakePointEffect = FLAG_CONCOUR_WIN_51 / 3;
				}
                break;
            case 1:
                if (apdat_.secureMakePNow_.Get() == apdat_.secureMakePLimit_.Get())
                {
                    getTresureMedal_ += 5;
                    SubForm.gyousyouGetPointToMedal_ = true;
                }
                else
                {
                    AddMakePoint(2);
                    makeHealMakePointEffect = FLAG_CONCOUR_WIN_51 / 3;
                }
                break;
            case 2:
                if (apdat_.secureMakePNow_.Get() == apdat_.secureMakePLimit_.Get())
                {
                    getTresureMedal_ += 10;
                    SubForm.gyousyouGetPointToMedal_ = true;
                }
                else
                {
                    AddMakePoint(3);
                    makeHealMakePointEffect = FLAG_CONCOUR_WIN_51 / 3;
                }
                break;
            case 3:
                AllShelfBonusAppearance(10);
                break;
            case 4:
                AllShelfBonusAppearance(50);
                break;
            case 5:
                AllShelfBonusAppearance(200);
                break;
            case 6:
                AllShelfBonusAppearance(500);
                break;
            case 7:
                AllShelfBonusTaste(10);
                break;
            case 8:
                AllShelfBonusTaste(50);
                break;
            case 9:
                AllShelfBonusTaste(200);
                break;
            case 10:
                AllShelfBonusTaste(500);
                break;
            case 11:
                AllShelfBonusFlavor(10);
                break;
            case 12:
                AllShelfBonusFlavor(50);
                break;
            case 13:
                AllShelfBonusFlavor(200);
                break;
            case 14:
                AllShelfBonusFlavor(500);
                break;
            case 15:
                AllShelfBonusPrice(10);
                break;
            case 16:
                AllShelfBonusPrice(50);
                break;
            case 17:
                AllShelfBonusPrice(200);
                break;
            case 18:
                AllShelfBonusPrice(500);
                break;
			}
		}
		/// <summary>
		/// Both overloads raise the count, set addNewMoveItem_ and then call CheckEquipItemLimit,
		/// so any limit is applied after the increase.
		/// </summary>
		public static void AddNewMoveItem(int id)
		{
			addNewMoveItem_ = true;
			haveEquipItemAll_ [id]++;
			CheckEquipItemLimit (id);
		}
		public static void AddNewMoveItem(int id, int amount)
		{
			addNewMoveItem_ = true;
			haveEquipItemAll_ [id] += amount;
			CheckEquipItemLimit (id);
		}
		public static void SubNewMoveItem(int id)
		{
			SubNewMoveItem (id, 1);
		}
		/// <summary>
		/// Lowers the owned count by amount, one step at a time. No limit check is made.
		/// </summary>
		public static void SubNewMoveItem(int id, int amount)
		{
			for (int i = 0; i < amount; i++) {
				haveEquipItemAll_[id]--;
			}
		}
		/// <summary>
		/// Gives every equipped item back to inventory through AddNewMoveItem. The equipItemNow_
		/// slots themselves are left unchanged.
		/// </summary>
		public static void GetBackEquipItem()
		{
			for (int i = 0; i < GetNowItemSlotAmount(); i ++) {
				if (SubForm.equipItemNow_[i] != -1) {
					AddNewMoveItem (SubForm.equipItemNow_[i]);
				}
			}
		}
		public static void DiscoverAllMoveSellCustomer()
		{
			for (int i = 0; i < moveSellDiscoverCustomer_.Length; i++) {
				moveSellDiscoverCustomer_[i] = true;
			}
		}
		/// <summary>
		/// From index 1 onward, gives each logged occurrence release time JP_POINT_6 plus its index
		/// and sets the sales end time to 9999. The entry at index 0 is never changed. When the log
		/// holds one entry or none, nothing changes, including the end time.
		/// </summary>
		public static void EndAllMoveSaleLog()
		{
			int temp_size = allMoveSellOccurenece_.Size ();
			for (int i = 1; i < temp_size; i++) {
				var temp_sales_env = allMoveSellOccurenece_.ElementAt (i) as data.MoveSellOccurence;
				temp_sales_env.releaseTime_ = JP_POINT_6 + i;
				SetMoveSalesEndTime (9999);
			}
		}
		/// <summary>
		/// Scans every equipped slot without stopping early and returns true if any slot holds
		/// itemId.
		/// </summary>
		public static bool CheckEquipItemId(int itemId)
		{
			bool temp_result = false;
			for (int i = 0; i < GetNowItemSlotAmount(); i ++) {
				if (SubForm.equipItemNow_[i] == itemId) {
					temp_result = true;
				}
			}
			return temp_result;
		}
		public static bool CheckEquipItemHave(int id)
		{
			bool result = false;
			if (haveEquipItemAll_[id] > 0) {
				result = true;
			}
			return result;
		}
		public static void SeeMoveSaleLog()
		{
		}
	}
}
