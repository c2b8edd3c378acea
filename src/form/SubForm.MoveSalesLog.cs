/*
 * Draws the scrolling log of a mobile sales run, builds the menu shown during the run, and totals
 * the plan time and the stats of the chosen sweets and equipped items. DrawMoveSalesLog walks the
 * visible entries of nowLogVector_ and draws their icons, times and stat changes. It stores each
 * row's text position and string in logStrX_, logStrY_ and logStrString_.
 * DrawMoveSalesLogStringOnly then draws that text using the same clip and origin. The draw pass
 * writes the text slots and, in reverse mode, rewrites rows of allParamChange_, so the text pass
 * has to run after it.
 */
using UnityEngine;

using java.lang;
using java.util;

using bririlin;

using main;
using data;
using surface;


namespace form
{
	public partial class SubForm : MyFormBase
		, java.lang.JRunnable
	{
		/// <summary>
		/// Draws one frame of the log. It paints the background, clips to the log area, draws each
		/// released entry visible at the current logCameraY, records the text of each row for the
		/// text pass, then draws the scrollbar and, if the run is in progress, the parameter panel.
		/// </summary>
		public void DrawMoveSalesLog(bririlin.unity.ui.Graphics g)
		{
			//画面クリア
			int addOriginalX = g.GetOriginX();
			// Saves the incoming origin so the full-screen white fill can be drawn at absolute
			// coordinates before the origin is put back.
			int addOriginalY = g.GetOriginY();

			g.SetOrigin(0, 0);

			g.SetColor(255, 255, 255);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());

			g.SetOrigin(addOriginalX, addOriginalY);

			// Each log row is 35 pixels tall. The same value is used for the scroll offset below
			// and for the scrollbar length.
			int add = 35;
			// Every path through the per-row loop advances addNum, so this count does not affect
			// the layout.
			int nextLogNum = nowLogVector_.Size();
			int addNum = 0;
			int logStrNum = 0;
			// Clears all 25 text slots so rows drawn in a previous frame don't appear in the text
			// pass when fewer rows are drawn this frame.
			for (int i = 0; i < 25; i++)
			{
				logStrX_[i] = 0;
				logStrY_[i] = 0;
				logStrString_[i] = string.Empty;
			}

			// Index of the first entry under the camera. For example, logCameraY 100 gives start
			// 2.
			int start = (int)logCameraY / add;
			int offY = g.GetOriginX();
			int offX = g.GetOriginY();

			int defOffY = view_.GetGameHeight() - 240;
			// Sub-row scroll remainder. With logCameraY 100 it is 100 - 70 = 30, and it is added
			// to the origin so rows slide smoothly between whole-row steps.
			double miniOffY = logCameraY - ((int)logCameraY / add * add);

			g.SetOrigin(0, 0);
			// The clip is set in absolute coordinates before the origin is shifted, so rows that
			// scroll outside the 240-wide log window starting at y 34 are cut off.
			g.SetClip(0, 34, 240, GetLogViewHeight());

			// This origin offset must match the one in DrawMoveSalesLogStringOnly, or the text
			// drawn there will not line up with the icons drawn here.
			g.SetOrigin(0, this.screenAllOffSet + defOffY - 101 + (int)miniOffY);

			this.AdjustLogMin(g);

			//ログを描画
			int offsetY = -1;
			// baseY is the top of row 0. Each row's y is baseY + addNum * add plus a per-element
			// offset.
			int baseY = 24;


			/**エラー防止用変数宣言*/
			int myStaminaErro = 0;
			// Holds the stats of the previous row so each drawn row can be compared with the one
			// above it. The loop reassigns these after every drawn row.
			int myCharmErro = 0;
			int myKutikomiErro = 0;
			int myMoneyErro = 0;
			int myItemDropBoostErro = 0;
			int myTitleCustomerBoostErro = 0;

			// With no scroll offset the baseline is stamina 50 and zero for every other stat.
			// Otherwise it comes from the entry before the scroll position, or from entry 0 when
			// scrollLog_ is negative.
			if (scrollLog_ == 0)
			{
				myStaminaErro = 50;
				myCharmErro = 0;
				myKutikomiErro = 0;
				myMoneyErro = 0;
				myItemDropBoostErro = 0;
				myTitleCustomerBoostErro = 0;

			}
			else if ((scrollLog_ - 1) < 0)
			{
				MoveSellOccurence current = (MoveSellOccurence)nowLogVector_
					.ElementAt(0);
				myStaminaErro = current.nowStamina_;
				myCharmErro = current.nowCharm_;
				myKutikomiErro = current.nowKutikomi_;
				myMoneyErro = current.nowMoney_;
				myItemDropBoostErro = current.boostItemDrop_;
				myTitleCustomerBoostErro = current.boostTitleCustomer_;

			}
			else if ((scrollLog_ - 1) > GameForm.allMoveSellOccurenece_.Size())
			{
				MoveSellOccurence current = (MoveSellOccurence)nowLogVector_
					.ElementAt(scrollLog_ - 1);
				myStaminaErro = current.nowStamina_;
				myCharmErro = current.nowCharm_;
				myKutikomiErro = current.nowKutikomi_;
				myMoneyErro = current.nowMoney_;
				myItemDropBoostErro = current.boostItemDrop_;
				myTitleCustomerBoostErro = current.boostTitleCustomer_;
			}
			else
			{
				MoveSellOccurence current = (MoveSellOccurence)nowLogVector_
					.ElementAt(scrollLog_ - 1);
				myStaminaErro = current.nowStamina_;
				myCharmErro = current.nowCharm_;
				myKutikomiErro = current.nowKutikomi_;
				myMoneyErro = current.nowMoney_;
				myItemDropBoostErro = current.boostItemDrop_;
				myTitleCustomerBoostErro = current.boostTitleCustomer_;
			}

			// In reverse mode rows are filled from the bottom slot upward, so the first drawn
			// entry goes into slot LOG_SHOW_MAX - 1.
			if (logReverse_)
			{
				addNum = LOG_SHOW_MAX - 1;
			}


			// Visits two entries beyond LOG_SHOW_MAX so a partially scrolled row at the edge is
			// still drawn. Indexes outside the list are skipped.
			for (int i = start; i < start + LOG_SHOW_MAX + 2; i++)
			{
				/*エラーチェック*/
				//リストが達している？
				if (i >= nowLogVector_.Size())
				{
					continue;
				}
				if (i < 0)
				{
					continue;
				}

				MoveSellOccurence log
					= (MoveSellOccurence)nowLogVector_.ElementAt(i);

				// In reverse mode, groups that start with kind 32 and are followed by a kind in
				// 26–29 and then possibly a kind in 36/39/40/69/70/71 are shown in a different
				// order. A row can display a neighbouring entry. When it does, the stat-change row
				// for that slot in allParamChange_ is overwritten with the neighbour's values, and
				// that change stays after this frame.
				if (logReverse_)
				{
					//前より前?
					if (log.kind_ == 32)
					{

						// A kind 32 entry is replaced by the next entry only when that entry is of
						// kind 26–29. If the entry after that is a follow-up kind, it takes the
						// slot instead, and its change row is taken from this slot.
						if ((i + 1) < nowLogVector_.Size())
						{
							if (((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
								.kind_ == 29
								|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
								.kind_ == 28
								|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
								.kind_ == 26
								|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
								.kind_ == 27)
							{

								log = (MoveSellOccurence)nowLogVector_
									.ElementAt(i + 1);

								if ((i + 2) < nowLogVector_.Size())
								{
									if (((MoveSellOccurence)nowLogVector_.ElementAt(i + 2))
										.kind_ == 36
										|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 2))
										.kind_ == 39
										|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 2))
										.kind_ == 40
										|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 2))
										.kind_ == 69
										|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 2))
										.kind_ == 70
										|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 2))
										.kind_ == 71)
									{

										//param修正
										log = (MoveSellOccurence)nowLogVector_
											.ElementAt(i + 2);
										allParamChange_[i + 2][0] = allParamChange_[i][0];
										allParamChange_[i + 2][2] = allParamChange_[i][2];
										allParamChange_[i + 2][1] = allParamChange_[i][1];
									}
									else
									{
										//param修正
										allParamChange_[i + 1][0] = allParamChange_[i][0];
										allParamChange_[i + 1][2] = allParamChange_[i][2];
										allParamChange_[i + 1][1] = allParamChange_[i][1];
									}
								}
								else
								{
									//param修正
									allParamChange_[i + 1][0] = allParamChange_[i][0];
									allParamChange_[i + 1][2] = allParamChange_[i][2];
									allParamChange_[i + 1][1] = allParamChange_[i][1];
								}
							}
						}
					}
					//現在
					else if (log.kind_ == 29
						|| log.kind_ == 28
						|| log.kind_ == 26
						|| log.kind_ == 27)
					{
						// A kind 26–29 entry followed by a follow-up kind keeps its own data.
						// Otherwise it shows the previous entry, so the pair appears swapped.
						if ((i + 1) < nowLogVector_.Size())
						{
							if (((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
							.kind_ == 36
							|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
							.kind_ == 39
							|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
							.kind_ == 40
							|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
							.kind_ == 69
							|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
							.kind_ == 70
							|| ((MoveSellOccurence)nowLogVector_.ElementAt(i + 1))
							.kind_ == 71)
							{
								//発動なし
							}
							else
							{
								log = (MoveSellOccurence)nowLogVector_
								.ElementAt(i - 1);
								//param修正
								allParamChange_[i][0] = allParamChange_[i - 1][0];
								allParamChange_[i][2] = allParamChange_[i - 1][2];
								allParamChange_[i][1] = allParamChange_[i - 1][1];
							}
						}
						else
						{
							log = (MoveSellOccurence)nowLogVector_
							.ElementAt(i - 1);
							//param修正
							allParamChange_[i][0] = allParamChange_[i - 1][0];
							allParamChange_[i][2] = allParamChange_[i - 1][2];
							allParamChange_[i][1] = allParamChange_[i - 1][1];
						}
					}
					//後
					else if (log.kind_ == 36
						|| log.kind_ == 39
						|| log.kind_ == 40
						|| log.kind_ == 69
						|| log.kind_ == 70
						|| log.kind_ == 71)
					{
						// A follow-up kind shows the entry two places back, which completes the
						// rotation of the three-entry group.
						log = (MoveSellOccurence)nowLogVector_.ElementAt(i - 2);
						//param修正
						allParamChange_[i][0] = allParamChange_[i - 2][0];
						allParamChange_[i][2] = allParamChange_[i - 2][2];
						allParamChange_[i][1] = allParamChange_[i - 2][1];
					}
				}

				// Kinds 35 and 37 are drawn even before their release time. They also skip the
				// signed change numbers further down.
				bool nothing = false;
				if (log.kind_ == 35
					|| log.kind_ == 37)
				{
					nothing = true;
				}

				// Entries whose releaseTime_ is still in the future are not drawn, and addNum does
				// not advance for them, so they leave no gap in the list.
				if (log.releaseTime_ <= apdat_.GetAppliTime()
					|| nothing == true)
				{
					// Background strip for the row, chosen by the entry's stage level (frame
					// stageLv_ - 1).
					AppData.resEffect_.DrawSeb(
							g,
							0,
							baseY + (addNum - 1) * add + 28
							, 34, log.stageLv_ - 1
							);

					//種類の指定
					int p = data.MoveSellOccurence
						.GetLogIconIdFromKind(log.kind_);
					//是正するための変数
					int cor = 0;
					bool point = false;
					// For entries that CheckIdTreeWarikomi accepts, the kind icon moves 7 pixels
					// right and a marker is drawn. Time and stat columns are hidden (point) unless
					// logShowAllParam_ is set.
					if (data.MoveSellOccurence
							.CheckIdTreeWarikomi(log.kind_))
					{
						cor = 7;
						point = true;

						if (logShowAllParam_)
						{
							point = false;
						}
						AppData.resCom_.DrawSeb(
											g,
											0 + 5,
											baseY + addNum * add - 1 + 8
											- 2,
											235);
					}

					AppData.resEffect_.DrawSeb(
											g,
											0 + 5 + cor,
											baseY + addNum * add - 1
											- 2,
											32,
											p);

					// Kind 32 entries also draw the arriving customer's face, using
					// comeCustomerId_ as the frame.
					if (log.kind_ == 32)
					{
						int comeCustomerId = log.comeCustomerId_;
						AppData.resCom_.DrawSeb(
											g,
											0 + 5 + cor + 5 + 1,
											baseY + addNum * add - 1 + 3
											- 2,
											233,
											comeCustomerId
											);
					}

					g.SetColor(AppData.COLOR_TEXT_BLACK);

					if (point == false)
					{
						AppData.GetInstance().DrawNumImage(g, 234,
							log.releaseTimeHour_, 0 + 21 - 5,
							baseY + addNum * add - 1
							- 2 - 2,
							4);

						// Pads the minutes to two digits. For minute 5 a "0" is drawn at x 27 and
						// the "5" at x 33.
						if (log.releaseTimeMinute_ < 10)
						{
							AppData.GetInstance()
															.DrawNumImage(g, 234,
															0L,
															0 + 21 + 6,
															baseY + addNum * add - 1
															- 2 - 2,
															4);
						}
						AppData.GetInstance()
										.DrawNumImage(g, 234,
															log.releaseTimeMinute_,
															0 + 21 + 12,
															baseY + addNum * add - 1
															- 2 - 2,
															4);

						AppData.resEffect_.DrawSeb(
											g,
											0 + 21 - 4,
											baseY + addNum * add - 1
											- 2 - 1,
											78, 0);
					}


					int textOffX = 0;

					// Sale rows (kinds 26–29) show a five-slot rating, the sweet's material image
					// and the sale total. The text is then moved 14 pixels right.
					if (log.kind_ == 26
									|| log.kind_ == 27
									|| log.kind_ == 28
									|| log.kind_ == 29)
					{

						//甘味数
						AppData.resEffect_.DrawSeb(
										g
										,
										44
										,
										baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY
										,
						77, 6);

						// Draws five empty slots 8 pixels apart, then draws likeSweetsPoint_
						// filled slots on top. A value of 3 shows three filled and two empty.
						for (int lk = 0; lk < 5; lk++)
						{
							AppData.resEffect_.DrawSeb(
								g
								,
								46 + lk * 8 + 28 - 2
								,
								baseY + addNum * add + add / 2 - 2 - 19 + 12 + 6 + offsetY
								,
								77, 8
							);
						}
						for (int lk = 0; lk < log.likeSweetsPoint_;
							lk++)
						{
							AppData.resEffect_.DrawSeb(
								g
								,
								46 + lk * 8 + 28 - 2
								,
								baseY + addNum * add + add / 2 - 2 - 19 + 12 + 6 + offsetY
								,
								77, 7
							);
						}

						// Material and price are looked up on entry 0 by buySweetId_ (1–3). Any
						// other id leaves count and haveAmount at 0.
						int count = 0;
						int matC1 = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0))
										.okashiMainMaterial_1;
						int matC2 = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0))
										.okashiMainMaterial_2;
						int matC3 = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0))
										.okashiMainMaterial_3;

						if (log.buySweetId_ == 1)
						{
							count = matC1;
						}
						if (log.buySweetId_ == 2)
						{
							count = matC2;
						}
						if (log.buySweetId_ == 3)
						{
							count = matC3;
						}
						AppData.resBox_.DrawSeb(
														g
														,
														49
														,
														baseY + addNum * add + 1 - 1 - 1 + offsetY
														,
														0, count);


						int amount = log.buySweetsAmount_;
						int haveAmount = 0;

						//持ち値
						int matP1 = ((MoveSellOccurence)nowLogVector_
									.ElementAt(0)).okashiSellPrice_1;
						int matP2 = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0)).okashiSellPrice_2;
						int matP3 = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0)).okashiSellPrice_3;

						if (log.buySweetId_ == 1)
						{
							haveAmount = matP1;
						}
						if (log.buySweetId_ == 2)
						{
							haveAmount = matP2;
						}
						if (log.buySweetId_ == 3)
						{
							haveAmount = matP3;
						}

						// The sale total is quantity times unit price. For example, 5 sold at 2469
						// gives 12345.
						int init = amount * haveAmount;


						AppData.DrawNumMoneyCommaImage(
											g,
											AppData.resCom_,
											214,
											int.MaxValue,
											init,
											int.MaxValue,

											218,
											baseY + addNum * add + add / 2 - 19 + 16 + offsetY,
											0, 4);


						// Moves the currency mark left by the width of the digits and commas. A
						// total of 12345 matches the 10000 band, so nZure is 27 and the mark is
						// drawn at x 168 - 27 + 15 = 156.
						int nZure = 0;
						if (init >= 100000000)
						{
							nZure = 54;
						}
						else if (init >= 10000000)
						{
							nZure = 48;
						}
						else if (init >= 1000000)
						{
							nZure = 42;
						}
						else if (init >= 100000)
						{
							nZure = 33;
						}
						else if (init >= 10000)
						{
							nZure = 27;
						}
						else if (init >= 1000)
						{
							nZure = 21;
						}
						else if (init >= 100)
						{
							nZure = 12;
						}
						else if (init >= 10)
						{
							nZure = 6;
						}
						else if (init >= 0)
						{
							nZure = 0;
						}

						AppData.resEffect_.DrawSeb(
							g,
							168 - nZure
							+ 45 - 30,
							baseY + addNum * add + add / 2 - 19 + 16 + offsetY,
							79, 0);


						textOffX = 14;

					}


					// Negative stamina is clamped to 0 both for display and for the baseline
					// carried to the next row.
					int nKasan = log.nowStamina_;
					if (nKasan < 0)
					{
						nKasan = 0;
					}

					int num = 210;
					if (myStaminaErro > nKasan)
					{
						num = 211;
					}
					if (myStaminaErro < nKasan)
					{
						num = 212;
					}

					// c1–c3 start true, so the stamina, charm and reputation columns are drawn on
					// every row where point is false. c4 and c5 are set only when a boost has
					// risen since the previous row, and c6 only for events that CheckYobikomiEvent
					// accepts.
					bool c1 = true;
					bool c2 = true;
					bool c3 = true;
					bool c4 = false;
					bool c5 = false;
					bool c6 = false;

					//状態量表示
					if (myStaminaErro > nKasan)
					{
						c1 = true;
					}
					if (myStaminaErro < nKasan)
					{
						c1 = true;
					}

					if (myCharmErro > log.nowCharm_)
					{
						c2 = true;
					}
					if (myCharmErro < log.nowCharm_)
					{
						c2 = true;
					}

					if (myKutikomiErro > log.nowKutikomi_)
					{
						c3 = true;
					}
					if (myKutikomiErro < log.nowKutikomi_)
					{
						c3 = true;
					}

					if (myItemDropBoostErro < log.boostItemDrop_)
					{
						c4 = true;
					}

					if (myTitleCustomerBoostErro
						< log.boostTitleCustomer_)
					{
						c5 = true;
					}

					if (MoveSellOccurence
						.CheckYobikomiEvent(log.kind_) == true)
					{
						c6 = true;
					}

					// zurezureY is a class field. Setting it here lifts every change arrow and
					// number 8 pixels above the column's value.
					zurezureY = -8;
					// ctX counts the columns drawn so far. Each column sits 43 pixels to the right
					// of the one before.
					int ctX = 0;

					int offsetX = 43;

					int startX = 0 + 44;
					if (!point)
					{
						AppData.resEffect_.DrawSeb(
							g
							,
							startX,
							baseY + addNum * add + add / 2 - 5 + offsetY + 1,
							80);

					}


					if (c1 == true && !point)
					{
						//前回との差
						int cNumX = nKasan - myStaminaErro;

						// The change shown is the stored value in allParamChange_ (column 0
						// stamina, 1 charm, 2 reputation), not the difference computed above. Rows
						// past the end of that array show no change.
						if (i >= allParamChange_.Length)
						{
							cNumX = 0;
						}
						else
						{
							cNumX = allParamChange_[i][0];
						}



						// Right-aligns the change arrow by digit count. |change| ≥ 100 gives 0,
						// 10–99 gives 6, and 0–9 gives 12. For example, -7 becomes 7 with a
						// 12-pixel shift, drawn with the down arrow 236.
						int increment = 12;
						int convert = cNumX;
						if (convert < 0)
						{
							convert *= -1;
						}

						if (convert >= 100)
						{
							increment = 0;
						}
						else if (convert >= 10)
						{
							increment = 6;
						}
						else if (convert >= 0)
						{
							increment = 12;
						}
						if (log.kind_ != 35
							&& log.kind_ != 37)
						{
							int iconId = 237;

							if (cNumX > 0)
							{
								iconId = 237;

								AppData.resCom_
															.DrawSeb(g,
															startX + offsetX * ctX + 20
															- 6 + increment +
															zurezureX,
															baseY + addNum * add + add / 2 - 5 + 4 + offsetY
															+ zurezureY,
															237, 10);
							}

							if (cNumX < 0)
							{
								iconId = 236;

								cNumX *= -1;
								AppData.resCom_
												.DrawSeb(g,
												startX + offsetX * ctX + 20
												- 6 + increment + zurezureX,
												baseY + addNum * add + add / 2 - 5 + 4 + offsetY
												+ zurezureY,
												236, 10);
							}


							if (cNumX != 0 && !point)
							{
								AppData.GetInstance()
								.DrawNumImage(g,
								iconId,
								cNumX,
								startX + offsetX * ctX + 20 + 18 + zurezureX
								,
								baseY + addNum * add + add / 2 - 5 + 4 + offsetY
								+ zurezureY,
								4);
							}
						}

						// Stamina at or below zero is drawn as 0 in font 211. Any other value is
						// drawn in font 238.
						if (log.nowStamina_ <= 0)
						{
							AppData.GetInstance()
							.DrawNumImage(g,
							211,
							0L,
							startX + offsetX * ctX + 20 + 18
							,
							baseY + addNum * add + add / 2 - 5 + 4 + offsetY
							- 1,
							4);
						}
						else
						{
							AppData.GetInstance()
											.DrawNumImage(g,
											238,
											log.nowStamina_,
											startX + offsetX * ctX + 20 + 18
											,
											baseY + addNum * add + add / 2 - 5 + 4 + offsetY
											- 1,
											4);
						}
						ctX++;
					}

					// The charm column uses the same layout as stamina, reading column 1 of
					// allParamChange_.
					if (c2 == true && !point)
					{
						//前回との差
						int cNumX = log.nowCharm_ - myCharmErro;

						if (i >= allParamChange_.Length)
						{
							cNumX = 0;
						}
						else
						{
							cNumX = allParamChange_[i][1];
						}

						int increment = 0;
						int convert = cNumX;
						if (convert < 0)
						{
							convert *= -1;
						}

						if (convert >= 100)
						{
							increment = 0;
						}
						else if (convert >= 10)
						{
							increment = 6;
						}
						else if (convert >= 0)
						{
							increment = 12;
						}
						if (log.kind_ != 35
							&& log.kind_ != 37)
						{
							int iconId = 237;
							if (cNumX > 0)
							{
								iconId = 237;

								AppData.resCom_
															.DrawSeb(g,
															startX + offsetX * ctX + 20
															- 6 + increment + zurezureX,
															baseY + addNum * add + add / 2 - 5 + 4 + offsetY
															+ zurezureY,
															237,
															10);
							}

							if (cNumX < 0)
							{
								iconId = 236;

								cNumX *= -1;
								AppData.resCom_
												.DrawSeb(g,
												startX + offsetX * ctX + 20
												- 6 + increment + zurezureX,
												baseY + addNum * add + add / 2 - 5 + 4 + offsetY
												+ zurezureY,
												236,
												10);
							}
							if (cNumX != 0)
							{
								AppData.GetInstance()
												.DrawNumImage(g,
												iconId,
												cNumX,
												startX + offsetX * ctX + 20
												+ 18 + zurezureX
												,
												baseY + addNum * add + add / 2 - 5 + 4 + offsetY
												+ zurezureY,
												4);
							}
						}

						AppData.GetInstance()
										.DrawNumImage(g, 238,
										log.nowCharm_,
										startX + offsetX * ctX + 20 + 18
										,
										baseY + addNum * add + add / 2 - 5 + 4 + offsetY
										- 1,
										4);

						ctX++;
					}

					// The reputation column uses the same layout, reading column 2 of
					// allParamChange_.
					if (c3 == true && !point)
					{
						//前回との差
						int cNumX = log.nowKutikomi_ - myKutikomiErro;

						if (i >= allParamChange_.Length)
						{
							cNumX = 0;
						}
						else
						{
							cNumX = allParamChange_[i][2];
						}


						int increment = 0;
						int convert = cNumX;
						if (convert < 0)
						{
							convert *= -1;
						}

						if (convert >= 100)
						{
							increment = 0;
						}
						else if (convert >= 10)
						{
							increment = 6;
						}
						else if (convert >= 0)
						{
							increment = 12;
						}
						if (log.kind_ != 35
							&& log.kind_ != 37)
						{
							int iconId = 237;
							if (cNumX > 0)
							{
								iconId = 237;

								AppData.resCom_
															.DrawSeb(g,
															startX + offsetX * ctX + 20
															- 6 + increment + zurezureX,
															baseY + addNum * add + add / 2 - 5 + 4 + offsetY
															+ zurezureY,
															237,
															10);
							}

							if (cNumX < 0)
							{
								iconId = 236;

								cNumX *= -1;
								AppData.resCom_
												.DrawSeb(g,
												startX + offsetX * ctX + 20
												- 6 + increment + zurezureX,
												baseY + addNum * add + add / 2 - 5 + 4 + offsetY
												+ zurezureY,
												236,
												10);
							}

							if (cNumX != 0)
							{
								AppData.GetInstance()
								.DrawNumImage(g,
								iconId,
								cNumX,
								startX + offsetX * ctX + 20 + 18 + zurezureX,
								baseY + addNum * add + add / 2 - 5 + 4 + offsetY
								+ zurezureY,
								4);
							}
						}
						AppData.GetInstance()
										.DrawNumImage(g, 238,
										log.nowKutikomi_,
										startX + offsetX * ctX + 20 + 18
										,
										baseY + addNum * add + add / 2 - 5 + 4 + offsetY
										- 1,
										4);

						ctX++;
					}


					// The boost and event icons take the next free column positions after the stat
					// columns, even when point hid those stat columns.
					if (c4 == true)
					{
						AppData.resEffect_.DrawSeb(g,
										startX + offsetX * ctX,
										baseY + addNum * add + add / 2 - 5 + offsetY,
										77,
										9);

						ctX++;
					}

					if (c5 == true)
					{
						AppData.resEffect_.DrawSeb(g,
									startX + offsetX * ctX,
									baseY + addNum * add + add / 2 - 5 + offsetY,
									77,
									9);

						ctX++;
					}

					if (c6 == true)
					{
						AppData.resEffect_.DrawSeb(g,
									startX + offsetX * ctX,
									baseY + addNum * add + add / 2 - 5 + offsetY,
									77,
									4);

						ctX++;
					}

					// Carries this row's values forward as the baseline the next drawn row
					// compares against.
					myStaminaErro = nKasan;
					myCharmErro = log.nowCharm_;
					myKutikomiErro = log.nowKutikomi_;
					myMoneyErro = log.nowMoney_;
					myItemDropBoostErro = log.boostItemDrop_;
					myTitleCustomerBoostErro
					= log.boostTitleCustomer_;

					int addTl = -1;


					int comeCustomerId2 = log.comeCustomerId_;
					int logKindNoTl = log.kind_;

					// Reward badge priority: a medal (positive result) gives 2. Otherwise a
					// treasure (result ≥ 0) gives 1. Otherwise a customer holding an item gives 0.
					// If none apply it stays -1 and no badge is drawn.
					int res
						= data.MoveSellOccurence.CheckRewardMedalEvent(
							logKindNoTl,
							comeCustomerId2
						);

					if (res > 0)
					{
						addTl = 2;
					}


					//------------
					if (addTl == -1)
					{
						//お宝を獲得したか

						int res2
							= data.MoveSellOccurence
								.CheckRewardTresureEvent(
									logKindNoTl,
									comeCustomerId2
								);

						if (res2 >= 0)
						{
							addTl = 1;
						}
					}
					//------------



					int[] haveItem2 = data.MoveSalesCustomer
							.GetHaveItem(comeCustomerId2);


					//欠片を獲得した？
					//----------
					if (haveItem2[0] != (-1) && (addTl == -1))
					{
						addTl = 0;
					}

					// X moves the row text right by 16 once a badge has been drawn for kinds
					// 36/39/40. Kinds 69–71 reset it to 0.
					int X = 0;
					if (log.kind_ == 36
							 || log.kind_ == 39
							 || log.kind_ == 40)
					{
						if (addTl == 1)
						{

							AppData.resEffect_.DrawSeb(g,
											47 + X - 2,
											baseY + addNum * add + 1 - 1 - 3 - 2 + offsetY, 52, 1);
						}
						if (addTl == 2)
						{
							AppData.resEffect_.DrawSeb(g,
											47 + X - 2,
											baseY + addNum * add + 1 - 1 - 3 - 2 + offsetY, 52, 2);
						}

						if (addTl == 0)
						{
							AppData.resEffect_.DrawSeb(g,
											47 + X - 2,
											baseY + addNum * add + 1 - 1 - 3 - 2 + offsetY, 52, 0);
						}

						X = 16;



						//ステータスを表示するか
						if (!logShowAllParam_)
						{
							// Shows held amount over the limit stored on entry 0, with the two
							// numbers at x 80 and x 102.
							int yo = 0;

							AppData.resEffect_.DrawSeb(g,
											44 + yo,
											baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY,
											77,
											5);

							int x = log.nowHaveAmount_;

							int y = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0))
										.haveTresureLimit_;

							AppData.GetInstance()
											.DrawNumImage(g,
											120,
											x,
											80 + yo,
											baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY
											+ 2,
											4);


							AppData.GetInstance()
											.DrawNumImage(g,
											120,
											y,
											102 + yo,
											baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY
											+ 2,
											4);
						}
					}

					if (log.kind_ == 69
						 || log.kind_ == 70
						 || log.kind_ == 71)
					{
						// Kinds 69–71 show the same held/limit counter but no reward badge.
						X = 0;
						if (!logShowAllParam_)
						{
							int yo = 0;

							AppData.resEffect_.DrawSeb(g,
											44 + yo,
											baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY,
											77,
											5);
							int x = log.nowHaveAmount_;



							int y = ((MoveSellOccurence)nowLogVector_
										.ElementAt(0))
										.haveTresureLimit_;

							AppData.GetInstance()
											.DrawNumImage(g,
											120,
											x,
											80 + yo,
											baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY
											+ 2,
											4);


							AppData.GetInstance()
											.DrawNumImage(g,
											120,
											y,
											102 + yo,
											baseY + addNum * add + add / 2 - 2 - 19 + 10 + 6 + offsetY
											+ 2,
											4);
						}

					}

					// Only the position and string are saved here. DrawMoveSalesLogStringOnly
					// draws them later, reading 25 slots, so the rows drawn per frame must fit in
					// those slots.
					string textPure
							= log.GetTextFromTextId(
								log.textId_, nowLogVector_
							);

					logStrX_[logStrNum] = 47 + X + textOffX;
					logStrY_[logStrNum] = baseY
											+ addNum * add + 1 - 1 - 3 + offsetY;
					logStrString_[logStrNum] = textPure;

					// Moves to the next row slot, upward in reverse mode and downward otherwise.
					if (logReverse_)
					{
						addNum--;
					}
					else
					{
						addNum++;
					}
					logStrNum++;
				}
			}
			/**クリップ解除*/
			g.ClearClip();
			// Clip and origin are reset so the scrollbar and the parameter panel are drawn in
			// absolute coordinates.
			g.SetOrigin(0, 0);


			/**スクロールバーの描画*/
			int howW = 4, scrX = 234, scrY = 36;
			//伸ばせる限界座標
			int nowScrollHeight = view_.GetGameHeight() - 75 - 2 - 2;
			// Scrollable length is all released rows at 35 pixels each minus the visible height.
			// With 20 rows and a 300-pixel view that is 400. At camera 100 the remaining distance
			// passed in is 300.
			int scrWAll = (GameForm.GetNowLogReleasedEvent() * 35)
							- GetLogViewHeight();
			int scrHowHave = (int)logCameraY;

			MyFormBase.apdat_.DrawVerticalScroll(g, scrX, scrY, howW,
				nowScrollHeight
				+ 40
				, scrWAll - scrHowHave
				, scrWAll, 1);

			// While the run is still in progress the parameter panel is drawn over the log,
			// shifted by -207.
			if (thisLogIsNowMove_)
			{
				GameForm.DrawMoveSalesParam(g, -207);
			}
		}

		/**テキスト描画だけ*/
		public void DrawMoveSalesLogStringOnly(bririlin.unity.ui.Graphics g)
		{
			// Draws the strings saved by DrawMoveSalesLog. It reuses the same clip, 35-pixel row,
			// remainder offset and AdjustLogMin call so the text lands on the icon rows.
			int add = 35;

			/**グラフィックスのオリジナルを格納*/
			int addOriginalX = g.GetOriginX();
			int addOriginalY = g.GetOriginY();


			/**クリップ設定*/
			g.SetOrigin(0, 0);
			g.SetClip(0, 34, 240, GetLogViewHeight());

			/**描画オリジンをずらす*/

			int defOffY = view_.GetGameHeight() - 240;
			double miniOffY = logCameraY - ((int)logCameraY / add * add);


			g.SetOrigin(0, this.screenAllOffSet + defOffY - 101 + (int)miniOffY);
			this.AdjustLogMin(g);

			//ログテキスト描画
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			for (int i = 0; i < 25; i++)
			{
				// In the Japanese layout each string is drawn on one line. Otherwise it is wrapped
				// to the width between its x and 230, with a 14-pixel line height.
				if (MyFormBase.Jp())
				{
					g.DrawString2(logStrString_[i],
							logStrX_[i],
							logStrY_[i]);
				}
				else
				{
					int transferX = 230 - logStrX_[i];

					bririlin.unity.ui.TextLayout.Draw(LF("10"),
						g
						, logStrString_[i]
						, logStrX_[i]
						, logStrY_[i]
						, transferX
						, 14
						, g.GetColor()
						, 0
						, 32);
				}
			}

			g.ClearClip();
			// Restores the caller's origin, which was saved before this method changed it.
			g.SetOrigin(addOriginalX, addOriginalY);
		}


		/// <summary>
		/// Draws the three-button menu and registers a touch area for each button. The vertical
		/// block is centred on the screen. With height 400, y is (400 - 30 - 126) / 2 = 122, giving
		/// rows at 140, 190 and 240.
		/// </summary>
		public void DrawMoveSalesMenu(bririlin.unity.ui.Graphics g)
		{
			int backW = 180;
			int backH = 30;
			// Centres the 180-wide buttons on the 240-wide screen, giving x 30.
			int x = (240 - backW) / 2;
			int startY = 42;
			int y = (view_.GetGameHeight()
									- backH - startY * 3) / 2;

			int cur1 = y + startY * 0 + 26 - 8;

			int cur3 = y + startY * 1 + 26;

			//戻って準備しなおす
			int cur2 = y + startY * 2 + 26 + 8;

			string aTX = "体力を増やす";
			string aTX2 = "途中帰還";
			string aTX3 = "あきらめる";

			AppData.resCom_.DrawSeb(g, x, cur1, 362, 2);
			AppData.resCom_.DrawSeb(g, x, cur3, 362, 2);
			AppData.resCom_.DrawSeb(g, x, cur2, 362, 2);

			// select_ counts from the bottom: 2 highlights the top button (add stamina), 1 the
			// middle (return early) and 0 the bottom (give up).
			if (select_ == 2)
			{
				AppData.resCom_.DrawSeb(g, x, cur1, 362, 3);
			}
			if (select_ == 1)
			{
				AppData.resCom_.DrawSeb(g, x, cur3, 362, 3);
			}
			if (select_ == 0)
			{
				AppData.resCom_.DrawSeb(g, x, cur2, 362, 3);
			}

			AppData.resCom_.DrawSeb(g, 183, cur1 - 4, 377, 0);
			AppData.resCom_.DrawSeb(g, 183, cur3 - 4, 377, 1);
			AppData.resCom_.DrawSeb(g, 183, cur2 - 4, 377, 2);

			// Sprite 215 is drawn beside the top two buttons only.
			AppData.resCom_.DrawSeb(g, 42, cur1 + 4, 215);
			AppData.resCom_.DrawSeb(g, 42, cur3 + 4, 215);

			//アビリティ明示する
			g.SetColor(AppData.COLOR_TEXT_BLACK);

			g.DrawString(aTX, 120, cur1 + 7, bririlin.unity.ui.Graphics.VCENTER);
			g.DrawString(aTX2, 120, cur3 + 7, bririlin.unity.ui.Graphics.VCENTER);
			g.DrawString(aTX3, 120, cur2 + 7, bririlin.unity.ui.Graphics.VCENTER);

			// Touch codes run from 131003 for the top button down to 131001 for the bottom, each
			// added to TYPE_MOVE_SALES_RESULT. The code that handles these touches depends on this
			// mapping.
			GameView.AddTouch(g, 10, x
													, cur1
													, backW
													, backH

													, SubForm.TYPE_MOVE_SALES_RESULT
													+ 131003);

			GameView.AddTouch(g, 10, x
													, cur3
													, backW
													, backH

													, SubForm.TYPE_MOVE_SALES_RESULT
													+ 131002);

			GameView.AddTouch(g, 10, x
													, cur2
													, backW
													, backH

													, SubForm.TYPE_MOVE_SALES_RESULT
													+ 131001);
		}

		/// <summary>
		/// Returns the quotient by 60 of the time needed by planNow_[0]. Only the first plan entry
		/// is counted. When event_minute_to_second is false the time is first multiplied by 60, so
		/// a plan time of 90 returns 90. When it is true, 90 returns 1.
		/// </summary>
		public static int GetAllPlanTimeHour()
		{
			int finalShow = 0;

			finalShow += GetPlanNeedTime(planNow_[0]);

			if (!GameForm.event_minute_to_second)
			{
				finalShow *= 60;
			}
			int min = 0;
			min = finalShow / 60;
			finalShow -= min * 60;

			return min;
		}

		/// <summary>
		/// Returns the remainder by 60 of the same value GetAllPlanTimeHour divides. A plan time of
		/// 90 returns 30 when event_minute_to_second is true and 0 when it is false.
		/// </summary>
		public static int GetAllPlanTimeMinute()
		{
			int finalShow = 0;

			finalShow += GetPlanNeedTime(planNow_[0]);

			if (!GameForm.event_minute_to_second)
			{
				finalShow *= 60;
			}
			int min = 0;
			min = finalShow / 60;
			finalShow -= min * 60;

			return finalShow;
		}

		/// <summary>
		/// Sum of the finalAppearance_ of the three sweets chosen for the run.
		/// </summary>
		public static int GetMoveSweetsAppSum()
		{
			int all = GameForm.moveSaleSweets_1.finalAppearance_
									+ GameForm.moveSaleSweets_2.finalAppearance_
									+ GameForm.moveSaleSweets_3.finalAppearance_;

			return all;
		}

		/// <summary>
		/// Sum of the finalTaste_ of the three sweets chosen for the run.
		/// </summary>
		public static int GetMoveSweetsTasSum()
		{
			int all = GameForm.moveSaleSweets_1.finalTaste_
									+ GameForm.moveSaleSweets_2.finalTaste_
									+ GameForm.moveSaleSweets_3.finalTaste_;

			return all;
		}


		/// <summary>
		/// Sum of the finalFlavor_ of the three sweets chosen for the run.
		/// </summary>
		public static int GetMoveSweetsFlaSum()
		{
			int all = GameForm.moveSaleSweets_1.finalFlavor_
									+ GameForm.moveSaleSweets_2.finalFlavor_
									+ GameForm.moveSaleSweets_3.finalFlavor_;

			return all;
		}


		/// <summary>
		/// Adds up the weight of each equipped item over the current number of item slots. Slots
		/// holding -1 are empty and are skipped.
		/// </summary>
		public static int GetEquipWeight()
		{
			int haveWeight = 0;

			//アイテムスロット数だけ回す


			for (int i = 0;
				i < GameForm.GetNowItemSlotAmount();
				i++)
			{
				//装備していなければ
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				int w = data.MoveItem.GetWeight(equipItemNow_[i]);
				haveWeight += w;
			}

			return haveWeight;
		}

		/// <summary>
		/// Total stamina of the equipped items. Each item is rebuilt from its id, given its held
		/// amount and recalculated before its stat is read.
		/// </summary>
		public static int GetEquipStamina()
		{
			int t = 0;

			//アイテムスロット数だけ回す
			for (int i = 0;
				i < GameForm.GetNowItemSlotAmount();
				i++)
			{
				//装備していなければ
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				MoveItem item = new MoveItem(equipItemNow_[i]);
				item.amount_ = SubForm.GetEquipHaveAmount(item.id_);
				// Update runs after amount_ is set, so the stat read next reflects the held
				// amount.
				item.Update();

				t += item.stamina_;
			}

			return t;
		}

		/// <summary>
		/// Total charm of the equipped items, computed the same way as GetEquipStamina.
		/// </summary>
		public static int GetEquipCharm()
		{
			int c = 0;


			//アイテムスロット数だけ回す
			for (int i = 0;
			i < GameForm.GetNowItemSlotAmount(); i++)
			{

				//装備していなければ
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				MoveItem item = new MoveItem(equipItemNow_[i]);
				item.amount_ = SubForm.GetEquipHaveAmount(item.id_);
				item.Update();

				c += item.charm_;
			}

			return c;
		}

		/// <summary>
		/// Total reputation of the equipped items, computed the same way as GetEquipStamina.
		/// </summary>
		public static int GetEquipKutikomi()
		{
			int k = 0;

			//アイテムスロット数だけ回す
			for (int i = 0;
			i < GameForm.GetNowItemSlotAmount(); i++)
			{
				//装備していなければ
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				MoveItem item = new MoveItem(equipItemNow_[i]);
				item.amount_ = SubForm.GetEquipHaveAmount(item.id_);
				item.Update();

				k += item.kutikomi_;
			}

			return k;
		}

		/// <summary>
		/// Total item-drop boost of the equipped items. The held amount and Update are not used
		/// here.
		/// </summary>
		public static int GetEquipItemBoost()
		{
			int b = 0;

			//アイテムスロット数だけ回す
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				//装備していなければ
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				int equipBoostPer = 0;

				MoveItem item
					= new MoveItem(equipItemNow_[i]);

				// Only ids 15–19 carry a boost, 40, 80, 120, 150 and 200 in order. Any other id
				// adds 0, so equipping ids 15 and 19 gives 240.
				switch (item.id_)
				{
					case 15:
						{
							equipBoostPer = 40;
							break;
						}
					case 16:
						{
							equipBoostPer = 80;
							break;
						}
					case 17:
						{
							equipBoostPer = 120;
							break;
						}
					case 18:
						{
							equipBoostPer = 150;
							break;
						}
					case 19:
						{
							equipBoostPer = 200;
							break;
						}
				}

				b += equipBoostPer;
			}

			return b;
		}
	}
}
