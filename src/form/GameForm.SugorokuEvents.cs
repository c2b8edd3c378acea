/*
 * Runs a board-game minigame inside the game form, plus a few shop checks. Queued dice values in
 * diceStock_ are released one at a time by ActWaitDice. Each one goes to MoveSugoroku, which
 * advances nowSugorokuMasu_ and sets a scroll offset. Landing is handled by DoSugorokuEvent, which
 * changes tiyokoHavePoint_ and records the shown result in the random-stop arrays that
 * DrawSugorokuMasu reads back. Jackpot squares fill sugorokuJpPoint_; at 5 the jackpot mode is on,
 * and drawing, landing and dice pacing switch to the JP map until JPDiceRest_ runs out and
 * InitSugorokuJPMode resets it. Point changes also pile into tempRestUpMetal_, and the rest covers
 * the gauge, floating particles, one-time tutorial talk forms, customer and cashier checks, and
 * dough and conveyor drawing.
 */
using System;
namespace form
{
	using Graphics = bririlin.unity.ui.Graphics;


	using Log = bririlin.unity.util.Log;

	using data;

	using game;

	using main;

	public partial class GameForm:MyFormBase
	{
		/// <summary>
		/// Draws one square at x,y. A negative masutemp is mapped to Length + masutemp, so with
		/// a 20-square map -1 gives 19 and -2 gives 18. Values past the end wrap through the
		/// modulo, so 23 gives 3.
		/// </summary>
		public void  DrawSugorokuMasu(Graphics g, int x, int y, int masutemp)
		{
			int masu = 0;
			masu = masutemp;
			if (masutemp < 0)
			{
				masu = sugorokuMap_.Length + masutemp;
			}

			int actMasu = masu % sugorokuMap_.Length;

			int fnum = sugorokuMap_[actMasu];
			
			int rsf = - 1;
			int rsc = - 1;
			int rsn = - 1;
			// A recorded stop from DoSugorokuEvent takes priority over the map, so a square that
			// was landed on keeps showing the colour and kind it resolved to.
			if (sugorokuMapRandomStopFrame_[actMasu] != - 1)
			{
				rsf = sugorokuMapRandomStopFrame_[actMasu];
				rsc = sugorokuMapRandomStopColor_[actMasu];
				rsn = sugorokuMapRandomStopKind_[actMasu];
			}

			// While an all-random flag is pending, every square is drawn as the same type code.
			// This matches the override DoSugorokuEvent applies on the next landing.
			if (sugorokuHatenaAllRandomMag_)
			{
				fnum = 18;
			}
			else if (sugorokuHatenaAllRandomPlus_)
			{
				fnum = 15;
			}
			else if (sugorokuHatenaAllRandomMinus_)
			{
				fnum = 17;
			}
			else if (sugorokuHatenaAllRandomPlusMinus1_)
			{
				fnum = 19;
			}
			else if (sugorokuHatenaAllRandomPlusMinus2_)
			{
				fnum = 20;
			}
			else if (sugorokuHatenaAllRandomJP_)
			{
				fnum = 30;
			}
			
			// With a recorded stop, the background is drawn here in the recorded colour, and the
			// plain-kind background further down is skipped.
			if (rsf != - 1)
			{
				main.AppData.resCom_.DrawSeb(g, (float) x, (float) y, 303, rsc);
			}
			
			int kind = 0;
			bool jpDraw = false;
			
			// Maps the type code to a background frame of image 303: 0 for 10 and 18, 1 for the
			// plus codes, 2 for the minus codes, 3 for the multiply codes 1 to 3, 4 for 0 and 11,
			// and 6 for the JP codes. Unlisted codes keep 0.
			switch (fnum)
			{
				
				case 10: 
				
				case 18: 
					kind = 0;
					break;
				
				case 4: 
				
				case 5: 
				
				case 6: 
				
				case 14: 
				
				case 15: 
					kind = 1;
					break;
				
				case 7: 
				
				case 8: 
				
				case 9: 
				
				case 16: 
				
				case 17: 
					kind = 2;
					break;
				
				case 1: 
				
				case 2: 
				
				case 3: 
					kind = 3;
					break;
				
				case 0: 
					kind = 4;
					break;
				
				// Codes 12 and 13 blink every 4 frames of sugorokuFrame_: frames 0 to 3 give 5,
				// frames 4 to 7 give 2. A recorded stop uses its stored colour instead.
				case 12: 
				
				case 13: 
					if (rsf != - 1)
					{
						if ((rsf / 4) % 2 == 0)
						{
							kind = rsc;
						}
						else
						{
							kind = rsc;
						}
					}
					else
					{
						if ((sugorokuFrame_ / 4) % 2 == 0)
						{
							//あかるく
							kind = 5;
						}
						else
						{
							kind = 2;
						}
					}
					break;
				
				// Codes 19 and 20 alternate frames 1 and 2 every 12 frames. DoSugorokuEvent reads
				// the same phase to choose plus or minus, so the colour shown at landing matches
				// the outcome.
				case 19: 
				
				case 20: 
					if (rsf != - 1)
					{
						if ((rsf / 12) % 2 == 0)
						{
							kind = rsc;
						}
						else
						{
							kind = rsc;
						}
					}
					else
					{
						if ((sugorokuFrame_ / 12) % 2 == 0)
						{
							kind = 1;
						}
						else
						{
							kind = 2;
						}
					}
					break;

				case 21: 
				
				case 22: 
				
				case 30: 
					kind = 6;
					break;
				
				case 11: 
					kind = 4;
					break;
			}
			
			//ジャポニカモード
			if (CheckJpModeNowIs())
			{
				// In JP mode the background cycles through 8 to 11 every 4 frames of frame_. The
				// remainder of frame_ by FLAG_ADD_CONCOUR_11 is then tested against four divisors,
				// and a later match overrides an earlier one. A remainder of 0 passes every test,
				// so it ends on kind 15.
				kind = 8 + ((frame_ / 4) % 4);
				if (((frame_) - (frame_ / FLAG_ADD_CONCOUR_11) * FLAG_ADD_CONCOUR_11) % FLAG_FIRST_GATYA_RANKUP == 0)
				{
					kind = 12;
				}
				if (((frame_) - (frame_ / FLAG_ADD_CONCOUR_11) * FLAG_ADD_CONCOUR_11) % FLAG_ADD_CONCOUR_8 == 0)
				{
					kind = 13;
				}
				if (((frame_) - (frame_ / FLAG_ADD_CONCOUR_11) * FLAG_ADD_CONCOUR_11) % FLAG_ADD_CONCOUR_9 == 0)
				{
					kind = 14;
				}
				if (((frame_) - (frame_ / FLAG_ADD_CONCOUR_11) * FLAG_ADD_CONCOUR_11) % FLAG_ADD_CONCOUR_10 == 0)
				{
					kind = 15;
				}
				
				// The square is located again on the JP map, using the same negative and wrap rule
				// as above.
				masu = masutemp;
				if (masutemp < 0)
				{
					masu = sugorokuJPMap_.Length + masutemp;
				}
				
				actMasu = masu % sugorokuJPMap_.Length;
				
				fnum = sugorokuJPMap_[actMasu];
				
				//ジャポニカJP止まっているかどうか
				int jpNum = 0;
				if (fnum == 24)
				{
					jpNum = 0;
				}
				if (fnum == 25)
				{
					jpNum = 1;
				}
				if (fnum == 26)
				{
					jpNum = 2;
				}
				if (fnum == 27)
				{
					jpNum = 3;
				}
				if (fnum == 28)
				{
					jpNum = 4;
				}
				if (fnum == 29)
				{
					jpNum = 5;
				}

				// A JP square already paid out is drawn with frame 7, and jpDraw suppresses its
				// value label below.
				if (!sugorokuJPMapSafe_[jpNum])
				{
					kind = 7;
					jpDraw = true;
				}
				
				main.AppData.resCom_.DrawSeb(g, (float) x, (float) y, 303, kind);
			}
			else
			{
				// Outside JP mode, the kind background is drawn only when no recorded stop already
				// drew one.
				if (rsf == - 1)
				{
					main.AppData.resCom_.DrawSeb(g, (float) x, (float) y, 303, kind);
				}
			}
			
			if (CheckJpModeNowIs())
			{
				//ジャポニカ数値
				if (!jpDraw)
				{
					DrawMasuJPInfo(g, fnum, x + 19, y + 2);
				}
			}
			else
			{
				//数値
				if (rsn != - 1)
				{
					// The label uses the recorded kind when there is one, so it shows the actual
					// result and not the square's random type.
					DrawMasuInfo(g, rsn, x + 19, y + 2, rsf);
				}
				else
				{
					DrawMasuInfo(g, fnum, x + 19, y + 2, rsf);
				}
			}
		}
		
		/// <summary>
		/// Does nothing unless the minigame is running and not yet cleared. The position wraps by
		/// map length: at square 18 of 20, a roll of 4 lands on 2. zureMasu_ is 40 per square (a
		/// roll of 3 gives 120) and zureFrame_ restarts, setting up the movement from the old
		/// square.
		/// </summary>
		public static void  MoveSugoroku(int masu)
		{
			if (!sugorokuNow_)
			{
				return ;
			}
			
			if (CheckSugorokuClear())
			{
				return ;
			}
			
			nowSugorokuMasu_ += masu;
			nowSugorokuMasu_ %= sugorokuMap_.Length;
			
			thisTurnSaikoro_ = masu;
			
			zureFrame_ = 0;
			zureMasu_ = 40 * (masu);
		}
		
		/// <summary>
		/// Counter values 9 to 7 draw frame 0, 6 to 4 frame 2, and 3 to 1 frame 4, always at 58,50
		/// from effect image 10. AddSugorokuJpPoint sets the counter to 8.
		/// </summary>
		public static void  DrawEffectJPUp(Graphics g)
		{
			//ジャポニカモードにパワーアップするエフェクト
			if (drawUpJPEffect_ > 0 && drawUpJPEffect_ <= 9)
			{
				int et = 0;
				
				switch (drawUpJPEffect_)
				{
					
					case 9: 
						et = 0;
						break;
					
					case 8: 
						et = 0;
						break;
					
					case 7: 
						et = 0;
						break;
					
					case 6: 
						et = 2;
						break;
					
					case 5: 
						et = 2;
						break;
					
					case 4: 
						et = 2;
						break;
					
					case 3: 
						et = 4;
						break;
					
					case 2: 
						et = 4;
						break;
					
					case 1: 
						et = 4;
						break;
				}
				
				main.AppData.resEffect_.DrawSeb(g, 58f, 50f, 10, et);
			}
		}
		
		/// <summary>
		/// Counts down each call. At zero, it takes the first non-zero queued roll, moves by it,
		/// and shifts the queue left. For example, [3,5,0,0] moves 3 and becomes [5,0,0,0]. The
		/// break means only one die is used per wait.
		/// </summary>
		public static void  ActWaitDice()
		{
			if (actWaitDiceCount_ > 0)
			{
				actWaitDiceCount_--;
			}

			if (actWaitDiceCount_ == 0)
			{
				for (int i = 0; i < diceStock_.Length; i++)
				{
					if (diceStock_[i] != 0)
					{
						//JPモード取得中、JPサイコロ数を減らす
						if (JPDiceRest_ > 0)
						{
							JPDiceRest_--;
						}
						
						MoveSugoroku(diceStock_[i]);
						diceStock_[i] = 0;
						
						for (int j = 0; j < diceStock_.Length - 1; j++)
						{
							diceStock_[j] = diceStock_[j + 1];
						}
						diceStock_[diceStock_.Length - 1] = 0;

						// The next die waits FLAG_SET_OKASHI ticks. In JP mode with dice left, 30
						// plus main.AppData.Random(30) ticks are added on top.
						actWaitDiceCount_ = FLAG_SET_OKASHI;

	                    if (CheckJpModeNowIs() && JPDiceRest_ > 0)
						{
							actWaitDiceCount_ += 30 + main.AppData.Random(30);
						}
						break;
					}
				}
			}
		}

		public static void  InitRandomStopMasu(int masu)
		{
			// -1 in the frame array is the "no stop recorded" marker that DrawSugorokuMasu tests.
			sugorokuMapRandomStopFrame_[masu] = -1;
			sugorokuMapRandomStopColor_[masu] = - 1;
			sugorokuMapRandomStopKind_[masu] = - 1;
		}

		/// <summary>
		/// Stores the roll in the first slot holding 0, since 0 means empty. When every slot is
		/// full, the roll is dropped, and a roll of 0 cannot be queued at all.
		/// </summary>
		public static void  AddSugorokuDiceStock(int masu)
		{
			if (!sugorokuNow_)
			{
				return ;
			}
			
			for (int i = 0; i < diceStock_.Length; i++)
			{
				if (diceStock_[i] != 0)
				{
					continue;
				}
				
				diceStock_[i] = masu;
				break;
			}
		}
		
		/// <summary>
		/// Draws the queue panel, then each queued die 13 px apart starting at FLAG_YOBI_13. The
		/// number image index is value - 1: image 335 in JP mode, 302 otherwise.
		/// </summary>
		public static void  DrawWaitDice(Graphics g)
		{
			main.AppData.resCom_.DrawSeb(g, 0f, 35f, 327);
			for (int i = 0; i < diceStock_.Length; i++)
			{
				if (diceStock_[i] != 0)
				{
					if (CheckJpModeNowIs())
					{
						//数値
						apdat_.DrawNumImage(g, 335, (long) (diceStock_[i] - 1), FLAG_YOBI_13 + 13 * i, 35, 1);
					}
					else
					{
						//数値
						apdat_.DrawNumImage(g, 302, (long) (diceStock_[i] - 1), FLAG_YOBI_13 + 13 * i, 35, 1);
					}
				}
			}
		}
		
		/// <summary>
		/// Makes all JP squares payable again and clears the JP scroll. Zeroing the gauge ends JP
		/// mode, because CheckJpModeNowIs needs exactly 5.
		/// </summary>
		public static void  InitSugorokuJPMode()
		{
			for (int i = 0; i < sugorokuJPMapSafe_.Length; i++)
			{
				sugorokuJPMapSafe_[i] = true;
			}

			zureJPMasuScrollTempSum_ = 0;
			zureJPMasuScrollAll_ = 0;
			
			sugorokuJpPoint_ = 0;
			JPDiceRest_ = 0;
		}

		/// <summary>
		/// Pays for a JP square by how many are already taken: 0 pays 50, 1 pays 100, 2 pays
		/// JP_POINT_3, 3 pays 300, 4 pays 500, 5 pays JP_POINT_6. Each of codes 24 to 29 pays only
		/// once until reset. For example, with two taken, landing on a free 26 pays JP_POINT_3.
		/// </summary>
		public void DoSugorokuJPEvent(int tempMasu)
		{
			if (!sugorokuNow_)
			{
				return ;
			}
			
			thisTurnSaikoro_ = 0;
			
			//5JPMAP全部で獲得できるポイント
			int point = 0;
			switch (GetSugorokuJPAchieveAmount())
			{
				case 0: 
					point = 50;
					break;
				
				case 1: 
					point = 100;
					break;
				
				case 2: 
					point = JP_POINT_3;
					break;
				
				case 3: 
					point = 300;
					break;
				
				case 4: 
					point = 500;
					break;
				
				case 5: 
					point = JP_POINT_6;
					break;
			}
			
			// Snapshot taken so plusAmount is the real change; landing on a taken square gives 0
			// and no effect.
			int before = tiyokoHavePoint_;
			
			int actMasu = tempMasu;
			switch (actMasu)
			{
				
				case 24:
					if (!sugorokuJPMapSafe_[0])
					{
					}
					else
					{
						sugorokuJPMapSafe_[0] = false;
						BurstTrendPointEffectJPMode(point);
						tiyokoHavePoint_ = tiyokoHavePoint_ + point;
					}
					break;
				
				case 25:
					if (!sugorokuJPMapSafe_[1])
					{
					}
					else
					{
						sugorokuJPMapSafe_[1] = false;
						BurstTrendPointEffectJPMode(point);
						tiyokoHavePoint_ = tiyokoHavePoint_ + point;
					}
					break;
				
				case 26:
					if (!sugorokuJPMapSafe_[2])
					{
					}
					else
					{
						sugorokuJPMapSafe_[2] = false;
						BurstTrendPointEffectJPMode(point);
						tiyokoHavePoint_ = tiyokoHavePoint_ + point;
					}
					break;
				
				case 27:
					if (!sugorokuJPMapSafe_[3])
					{
					}
					else
					{
						sugorokuJPMapSafe_[3] = false;
						BurstTrendPointEffectJPMode(point);
						tiyokoHavePoint_ = tiyokoHavePoint_ + point;
					}
					break;
				
				case 28:
					if (!sugorokuJPMapSafe_[4])
					{
					}
					else
					{
						sugorokuJPMapSafe_[4] = false;
						BurstTrendPointEffectJPMode(point);
						tiyokoHavePoint_ = tiyokoHavePoint_ + point;
					}
					break;
				
				case 29:
					if (!sugorokuJPMapSafe_[5])
					{
					}
					else
					{
						sugorokuJPMapSafe_[5] = false;
						BurstTrendPointEffectJPMode(point);
						tiyokoHavePoint_ = tiyokoHavePoint_ + point;
					}
					break;
				
				default: 
					break;
			}
			
			plusAmount = tiyokoHavePoint_ - before;
			
			showPlusAmountFrame_ = 8 * 3;
			// 24フレーム
			
			if (plusAmount > 0)
			{
				// The particle count follows the gain but is capped at 100, so a gain of 300
				// bursts 100.
				int tempParticlesNum = plusAmount;
				if (tempParticlesNum > 100)
				{
					tempParticlesNum = 100;
				}
				BurstTrendPointEffect(tempParticlesNum);
				tiyokoJumpFrame_ = 8;
			}
			else if (plusAmount < 0)
			{
				tiyokoSadFrame_ = 10;
			}
			
			//創作ポイントを増減する機械のキューに加算を溜めていく
			tempRestUpMetal_ = tempRestUpMetal_ + plusAmount;
			// The per-step value is the running total divided by 20, truncated toward zero but at
			// least ±1 while the total is non-zero. A total of 45 gives 2, 7 gives 1, and -7 gives
			// -1.
			tempRestUpMetalVal_ = tempRestUpMetal_ / 20;
			
			if (tempRestUpMetal_ != 0 && tempRestUpMetalVal_ == 0)
			{
				if (tempRestUpMetal_ > 0)
				{
					tempRestUpMetalVal_ = 1;
				}
				else if (tempRestUpMetal_ < 0)
				{
					tempRestUpMetalVal_ = - 1;
				}
			}
			
			// Once the JP dice are used up, the reset empties the gauge and ends JP mode.
			if (JPDiceRest_ == 0)
			{
				//JPマップを初期化
				InitSugorokuJPMode();
			}
		}
		
		/// <summary>
		/// Counts the JP squares already paid out, from 0 up to the array length.
		/// </summary>
		public static int GetSugorokuJPAchieveAmount()
		{
			int amount = 0;
			for (int i = 0; i < sugorokuJPMapSafe_.Length; i++)
			{
				if (!sugorokuJPMapSafe_[i])
				{
					amount++;
				}
			}
			return amount;
		}

		
		/// <summary>
		/// The plus tiers are 1, 5 and 10 times (nowSugorokuLoop_ + 1), capped at 999. At loop 2
		/// they give 3, 15 and 30; tier 3 reaches the cap at loop 99, where 1000 becomes 999.
		/// </summary>
		public static int GetSugorokuPlusAmount1()
		{
			int amount = 1 * (nowSugorokuLoop_ + 1);
			if (amount > 999)
			{
				amount = 999;
			}
			return amount;
		}
		
		public static int GetSugorokuPlusAmount2()
		{
			int amount = 5 * (nowSugorokuLoop_ + 1);
			if (amount > 999)
			{
				amount = 999;
			}
			return amount;
		}
		
		public static int GetSugorokuPlusAmount3()
		{
			int amount = 10 * (nowSugorokuLoop_ + 1);
			if (amount > 999)
			{
				amount = 999;
			}
			return amount;
		}
		
		/// <summary>
		/// The minus tiers use the same scaling and cap as the matching plus tiers.
		/// </summary>
		public static int GetSugorokuMinusAmount1()
		{
			int amount = 1 * (nowSugorokuLoop_ + 1);
			if (amount > 999)
			{
				amount = 999;
			}
			return amount;
		}
		
		public static int GetSugorokuMinusAmount2()
		{
			int amount = 5 * (nowSugorokuLoop_ + 1);
			if (amount > 999)
			{
				amount = 999;
			}
			return amount;
		}
		
		public static int GetSugorokuMinusAmount3()
		{
			int amount = 10 * (nowSugorokuLoop_ + 1);
			if (amount > 999)
			{
				amount = 999;
			}
			return amount;
		}

		/// <summary>
		/// Applies the effect of the square landed on. tempMasu is its type code, and mapMasu
		/// indexes the random-stop arrays where the shown colour and kind are recorded.
		/// </summary>
		public void DoSugorokuEvent(int tempMasu, int mapMasu)
		{
			if (!sugorokuNow_)
			{
				return ;
			}
			
			thisTurnSaikoro_ = 0;
			
			int randomMasu = tempMasu;
			
			// A pending all-random flag replaces the landed code. All flags are then cleared, so
			// an override lasts exactly one landing.
			if (sugorokuHatenaAllRandomMag_)
			{
				randomMasu = 18;
			}
			else if (sugorokuHatenaAllRandomPlus_)
			{
				randomMasu = 15;
			}
			else if (sugorokuHatenaAllRandomMinus_)
			{
				randomMasu = 17;
			}
			else if (sugorokuHatenaAllRandomPlusMinus1_)
			{
				randomMasu = 19;
			}
			else if (sugorokuHatenaAllRandomPlusMinus2_)
			{
				randomMasu = 20;
			}
			else if (sugorokuHatenaAllRandomJP_)
			{
				randomMasu = 30;
			}
			
			sugorokuHatenaAllRandomMag_ = false;
			sugorokuHatenaAllRandomPlus_ = false;
			sugorokuHatenaAllRandomMinus_ = false;
			sugorokuHatenaAllRandomPlusMinus1_ = false;
			sugorokuHatenaAllRandomPlusMinus2_ = false;
			sugorokuHatenaAllRandomJP_ = false;
			
			int before = tiyokoHavePoint_;
			
			switch (randomMasu)
			{
				
				case 11: //とまらずすすむ
					
					sugorokuMapRandomStopColor_[mapMasu] = 4;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					break;
				
				case 0: //もどる
					
					sugorokuMapRandomStopColor_[mapMasu] = 4;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					break;
				
				case 1: 
					//きんいろちょうこう ぼうな
					sugorokuMapRandomStopColor_[mapMasu] = 3;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					// Multiplies by 1.5 and truncates, so 7 points become 10.
					tiyokoHavePoint_ = (int) (tiyokoHavePoint_ * 1.5);
					break;
				
				case 2: 
					
					sugorokuMapRandomStopColor_[mapMasu] = 3;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ = tiyokoHavePoint_ * (2);
					break;
				
				case 3: 
					//きんいろちょーこー だいな
					sugorokuMapRandomStopColor_[mapMasu] = 3;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ = tiyokoHavePoint_ * (3);
					break;
				
				case 4:
					//たくさん
					sugorokuMapRandomStopColor_[mapMasu] = 1;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ += GetSugorokuPlusAmount1();
					break;
				
				case 5: 
					//たくさんわ かい
					sugorokuMapRandomStopColor_[mapMasu] = 1;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ += GetSugorokuPlusAmount2();
					break;
				
				case 6: 
					//たくさん わわかい
					sugorokuMapRandomStopColor_[mapMasu] = 1;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ += GetSugorokuPlusAmount3();
					break;
				
				case 7: 
					//けらる たくさん
					sugorokuMapRandomStopColor_[mapMasu] = 2;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ -= GetSugorokuMinusAmount1();
					break;
				
				case 8: 
					//けらる たくさん わ かい
					sugorokuMapRandomStopColor_[mapMasu] = 2;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ -= GetSugorokuMinusAmount2();
					break;
				
				case 9: 
					//けらる たくさん わ わ かい
					sugorokuMapRandomStopColor_[mapMasu] = 2;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ -= GetSugorokuMinusAmount3();
					break;
				
				case 10: 
					//???いろんな？いろ
					switch (sugorokuFrame_ % 6)
					{
						
						case 0: 
							sugorokuHatenaAllRandomMag_ = true;
							break;
						
						case 1: 
							sugorokuHatenaAllRandomPlus_ = true;
							break;
						
						case 2: 
							sugorokuHatenaAllRandomMinus_ = true;
							break;
						
						case 3: 
							sugorokuHatenaAllRandomPlusMinus1_ = true;
							break;
						
						case 4: 
							sugorokuHatenaAllRandomPlusMinus2_ = true;
							break;
						
						case 5: 
							sugorokuHatenaAllRandomJP_ = true;
							break;
					}
					sugorokuMapRandomStopColor_[mapMasu] = 0;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					break;
				
				case 12: 
					//きいろ 半分
					sugorokuMapRandomStopColor_[mapMasu] = 5;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					// Integer division, so 7 points become 3; case 13 divides by 3 the same way.
					tiyokoHavePoint_ = tiyokoHavePoint_ / (2);
					break;
				
				case 13: 
					//きいろ いち
					sugorokuMapRandomStopColor_[mapMasu] = 5;
					sugorokuMapRandomStopKind_[mapMasu] = randomMasu;
					tiyokoHavePoint_ = tiyokoHavePoint_ / (3);
					break;

				case 19: 
					// Plus or minus comes from the same 12-frame phase that blinks the square. The
					// recorded kind (5 or 8) is the tier actually applied, so the label shows the
					// result.
					if ((sugorokuFrame_ / 12) % 2 == 0)
					{
						tiyokoHavePoint_ += GetSugorokuPlusAmount2();
						sugorokuMapRandomStopColor_[mapMasu] = 1;
						sugorokuMapRandomStopKind_[mapMasu] = 5;
					}
					else
					{
						tiyokoHavePoint_ -= GetSugorokuPlusAmount2();
						sugorokuMapRandomStopColor_[mapMasu] = 2;
						sugorokuMapRandomStopKind_[mapMasu] = 8;
					}
					break;
				
				case 20: 
					if ((sugorokuFrame_ / 12) % 2 == 0)
					{
						tiyokoHavePoint_ += GetSugorokuPlusAmount3();
						sugorokuMapRandomStopColor_[mapMasu] = 1;
						sugorokuMapRandomStopKind_[mapMasu] = 6;
					}
					else
					{
						tiyokoHavePoint_ -= GetSugorokuPlusAmount3();
						sugorokuMapRandomStopColor_[mapMasu] = 2;
						sugorokuMapRandomStopKind_[mapMasu] = 9;
					}
					break;
				
				case 15: 
					// The phase mod 3 picks the tier: frames 0 to 11 give tier 1, 12 to 23 tier 2,
					// 24 to 35 tier 3. Kind 4, 5 or 6 is recorded to match.
					if ((sugorokuFrame_ / 12) % 3 == 0)
					{
						tiyokoHavePoint_ += GetSugorokuPlusAmount1();
						sugorokuMapRandomStopKind_[mapMasu] = 4;
					}
					else if ((sugorokuFrame_ / 12) % 3 == 1)
					{
						tiyokoHavePoint_ += GetSugorokuPlusAmount2();
						sugorokuMapRandomStopKind_[mapMasu] = 5;
					}
					else
					{
						tiyokoHavePoint_ += GetSugorokuPlusAmount3();
						sugorokuMapRandomStopKind_[mapMasu] = 6;
					}
					sugorokuMapRandomStopColor_[mapMasu] = 1;
					break;
				
				case 17: 
					if ((sugorokuFrame_ / 12) % 3 == 0)
					{
						tiyokoHavePoint_ -= GetSugorokuMinusAmount1();
						sugorokuMapRandomStopKind_[mapMasu] = 7;
					}
					else if ((sugorokuFrame_ / 12) % 3 == 1)
					{
						tiyokoHavePoint_ -= GetSugorokuMinusAmount2();
						sugorokuMapRandomStopKind_[mapMasu] = 8;
					}
					else
					{
						tiyokoHavePoint_ -= GetSugorokuMinusAmount3();
						sugorokuMapRandomStopKind_[mapMasu] = 9;
					}
					sugorokuMapRandomStopColor_[mapMasu] = 2;
					break;
				
				case 18: 
					if ((sugorokuFrame_ / 12) % 2 == 0)
					{
						// Doubles or halves on the 12-frame phase, recording kind 2 or 12 for the
						// label.
						tiyokoHavePoint_ *= 2;
						sugorokuMapRandomStopColor_[mapMasu] = 0;
						sugorokuMapRandomStopKind_[mapMasu] = 2;
					}
					else
					{
						tiyokoHavePoint_ /= 2;
						sugorokuMapRandomStopColor_[mapMasu] = 0;
						sugorokuMapRandomStopKind_[mapMasu] = 12;
					}
					break;
				
				case 21:
					// JP squares fill the gauge and record colour 6. Only case 30 also records a
					// kind (21 to 23 by phase).
					AddSugorokuJpPoint(1);
					sugorokuMapRandomStopColor_[mapMasu] = 6;
					break;
				
				case 22:
					AddSugorokuJpPoint(2);
					sugorokuMapRandomStopColor_[mapMasu] = 6;
					break;
				
				case 30: 
					if ((sugorokuFrame_ / 12) % 3 == 0)
					{
						AddSugorokuJpPoint(1);
						sugorokuMapRandomStopKind_[mapMasu] = 21;
					}
					else if ((sugorokuFrame_ / 12) % 3 == 1)
					{
						AddSugorokuJpPoint(2);
						sugorokuMapRandomStopKind_[mapMasu] = 22;
					}
					else
					{
						AddSugorokuJpPoint(3);
						sugorokuMapRandomStopKind_[mapMasu] = 23;
					}
					sugorokuMapRandomStopColor_[mapMasu] = 6;
					break;
				
				default: 
					break;
				
			}
			
			// Points are clamped at 0 before plusAmount is taken, so a loss never exceeds what was
			// held. With 3 points and a penalty of 10, points become 0 and plusAmount is -3.
			if (tiyokoHavePoint_ < 0)
			{
				tiyokoHavePoint_ = 0;
			}
			
			plusAmount = tiyokoHavePoint_ - before;
			
			showPlusAmountFrame_ = 8 * 3;
			// 24フレーム
			
			//創作ポイントを増減する機械のキューに加算を溜めていく
			tempRestUpMetal_ = tempRestUpMetal_ + plusAmount;
			// Same accumulation as the JP event: 45 gives 2, and any non-zero total below 20 in
			// size gives ±1.
			tempRestUpMetalVal_ = tempRestUpMetal_ / 20;
			
			if (tempRestUpMetal_ != 0 && tempRestUpMetalVal_ == 0)
			{
				if (tempRestUpMetal_ > 0)
				{
					tempRestUpMetalVal_ = 1;
				}
				else if (tempRestUpMetal_ < 0)
				{
					tempRestUpMetalVal_ = - 1;
				}
			}
			
			if (plusAmount > 0)
			{
				int tempParticlesNum = plusAmount;
				if (tempParticlesNum > 100)
				{
					tempParticlesNum = 100;
				}
				BurstTrendPointEffect(tempParticlesNum);
				tiyokoJumpFrame_ = 8;
			}
			else if (plusAmount < 0)
			{
				tiyokoSadFrame_ = 10;
			}
		}
		
		public static bool CheckSugorokuClear()
		{
			return sugorokuNormaClear_;
		}

		/// <summary>
		/// Raising nowSugorokuLoop_ raises every amount returned by the GetSugorokuPlus and Minus
		/// methods. 46 starts the loop effect counter.
		/// </summary>
		public void  SugorokuLoopExtend()
		{
			nowSugorokuLoop_++;
			
			//エフェクト
			sugorokuLoopExtendEffect_ = 46;
		}

		/// <summary>
		/// Returns true on every path. When the norma is not cleared, it saves the game, logging
		/// any exception without rethrowing, then pushes one of five message cases as a talk form
		/// and copies sugorokuNeedMakePoint_ into continueMakePoint.
		/// </summary>
		public bool  CheckSugorokuEnd()
		{
			if (!sugorokuNow_)
			{
				return true;
			}

			if (!sugorokuNormaClear_)
			{
				try
				{
					apdat_.SaveGame(true);
				}
				catch (Exception e)
				{
					Log.Info(e);
				}
				string mes = string.Empty;
				switch (main.AppData.Random(5))
				{
					case 0: 
						mes = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
						break;
					
					case 1: 
						mes = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
						break;
					
					case 2: 
						mes = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
						break;
					
					case 3: 
						mes = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
						break;
					
					case 4: 
						mes = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
						break;
				}
				Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2, mes));
				continueMakePoint = sugorokuNeedMakePoint_;
			}
			
			return true;
		}
		
		/// <summary>
		/// Draws the gauge frame, then one segment per point stacked upward 3 px apart. Point i
		/// sits at y + 13 - 3i, so five points span y+13 to y+1.
		/// </summary>
		public void  DrawSugorokuJpGauge(Graphics g)
		{
			int x = 10 * (5) + 3;
			int y = FLAG_FIRST_EVOLVED;
			main.AppData.resCom_.DrawSeb(g, x, y, 328, 0);
			for (int i = 0; i < sugorokuJpPoint_; i++)
			{
				main.AppData.resCom_.DrawSeb(g, x + 1, y + 13 - 3 * i, 328, 1);
			}
		}
		
		/// <summary>
		/// Shown only in JP mode. The first time it pushes a tutorial talk form and sets
		/// FLAG_FIRST_BECOME_JP so it never repeats. It then draws JPDiceRest_, passing an extra
		/// argument 4 when MyFormBase.Jp() is false.
		/// </summary>
		public void  DrawJPRest(Graphics g)
		{
			if (!CheckJpModeNowIs())
			{
				return ;
			}
			
			if (!flag_list[FLAG_FIRST_BECOME_JP])
			{
				Push(SubForm.MakeTalkForm("JPゲージが満タンになりましたよ!!ご覧のようにすごい勢いでレアメタルが湧き出てまいりました。\t目標数の達成も間もなく、と言っても過言ではありませんな。"));
				flag_list[FLAG_FIRST_BECOME_JP] = true;
			}
			
			int xx = FLAG_TUT_SELECT_MOVE_SWEETS;
			int yy = DISCOVER_PROG_BABAROA;
			main.AppData.resCom_.DrawSeb(g, xx, yy, 336);
			//数値
			if (MyFormBase.Jp())
			{
				apdat_.DrawNumImage(g, FLAG_ADD_CLERK_16, (long) JPDiceRest_, xx + 19, yy + 2);
			}
			else
			{
				apdat_.DrawNumImage(g, FLAG_ADD_CLERK_16, (long) JPDiceRest_, xx + 19, yy + 2, 4);
			}
		}
		
		/// <summary>
		/// The first JP landing pushes a one-time tutorial, guarded by FLAG_FIRST_STOP_JP. The
		/// gauge is clamped at 5, so 4 plus 3 gives 5, which turns JP mode on.
		/// </summary>
		public void  AddSugorokuJpPoint(int add)
		{
			if (!flag_list[FLAG_FIRST_STOP_JP])
			{
				Push(SubForm.MakeTalkForm("店長!!<br>ﾚｼﾋﾟﾗﾎﾞ挑戦中に<co=0066cc>JPマス</co>目に止まりました。\t私の左に表示されてるJPゲージが5つ満タンになると何やらすごいことが起きそうです!!"));
				flag_list[FLAG_FIRST_STOP_JP] = true;
			}
			
			sugorokuJpPoint_ += add;
			drawUpJPEffect_ = 8;
			if (sugorokuJpPoint_ > 5)
			{
				sugorokuJpPoint_ = 5;
			}
		}

		/// <summary>
		/// JP mode is on exactly while the gauge equals 5.
		/// </summary>
		public static bool CheckJpModeNowIs()
		{
			if (sugorokuJpPoint_ == 5)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Scans all 20 particle slots. Remaining life 20 to 15 draws frame 0, 14 to 10 frame 1, 9
		/// to 5 frame 2, and 4 to 1 frame 3. SetJpEffect starts life at 20, so a particle runs
		/// through frames 0 to 3.
		/// </summary>
		public static void DrawJpEffect(Graphics g)
		{
			int currentLevel = apdat_.save_.ints[2] + 1;
			for (int i = 0; i < 20; i++)
			{
				if (jpEffect_[i] > 0)
				{
					int drawNum = 0;
					switch (jpEffect_[i])
					{
						
						case 15: 
						
						case 16: 
						
						case 17: 
						
						case 18: 
						
						case 19: 
						
						case 20: 
							drawNum = 0;
							break;
						
						case 10: 
						
						case 11: 
						
						case 12: 
						
						case 13: 
						
						case 14: 
							drawNum = 1;
							break;
						
						case 5: 
						
						case 6: 
						
						case 7: 
						
						case 8: 
						
						case 9: 
							drawNum = 2;
							break;
						
						case 0: 
						
						case 1: 
						
						case 2: 
						
						case 3: 
						
						case 4: 
							drawNum = 3;
							break;
					}
					main.AppData.resCom_.DrawSeb(g, (int) jpEffectX_[i], (int) jpEffectY_[i], 329, drawNum);
				}
			}
		}

		public static void  InitJpEffectAll()
		{
			for (int i = 0; i < 20; i++)
			{
				InitJpEffect(i);
			}
		}

		public static void  InitJpEffect(int id)
		{
			// -1 marks a free slot for SetJpEffect. The position is parked at -9999.
			jpEffect_[id] = -1;
			jpEffectX_[id] = - 9999;
			jpEffectY_[id] = - 9999;
			jpEffectDir_[id] = - 1;
		}
		
		/// <summary>
		/// Each call, live particles lose one life, drift 0.1 to 0.3 px sideways (directions 1 and
		/// 3 right, 0 and 2 left) and rise 1, 0.5 or 0.3 px, and are freed at zero. Then, only
		/// while the minigame runs in JP mode, two spawn points each fire when
		/// main.AppData.Random(10) returns 1.
		/// </summary>
		public void UpdateJpEffect()
		{
			for (int i = 0; i < 20; i++)
			{
				if (jpEffect_[i] > 0)
				{
					jpEffect_[i]--;
					switch (main.AppData.Random(3))
					{
						case 0: 
							if (jpEffectDir_[i] == 1 || jpEffectDir_[i] == 3)
							{
								jpEffectX_[i] += 0.3;
							}
							if (jpEffectDir_[i] == 0 || jpEffectDir_[i] == 2)
							{
								jpEffectX_[i] -= 0.3;
							}
							break;
						
						case 1: 
							if (jpEffectDir_[i] == 1 || jpEffectDir_[i] == 3)
							{
								jpEffectX_[i] += 0.2;
							}
							if (jpEffectDir_[i] == 0 || jpEffectDir_[i] == 2)
							{
								jpEffectX_[i] -= 0.2;
							}
							break;
						
						case 2: 
							if (jpEffectDir_[i] == 1 || jpEffectDir_[i] == 3)
							{
								jpEffectX_[i] += 0.1;
							}
							if (jpEffectDir_[i] == 0 || jpEffectDir_[i] == 2)
							{
								jpEffectX_[i] -= 0.1;
							}
							break;
					}
					if (main.AppData.Random(6) == 1)
					{
						jpEffectY_[i]--;
					}
					else if (main.AppData.Random(4) == 1)
					{
						jpEffectY_[i] -= 0.5;
					}
					else
					{
						jpEffectY_[i] -= 0.3;
					}
					if (jpEffect_[i] <= 0)
					{
						InitJpEffect(i);
					}
				}
			}
			
			if (!sugorokuNow_)
			{
				return ;
			}
			
			if (!CheckJpModeNowIs())
			{
				return ;
			}
			if (main.AppData.Random(10) == 1)
			{
				SetJpEffect(main.AppData.Random(FLAG_FIRST_MOVE_SELL_MENU) + FLAG_CONCOUR_WIN_51, 40);
			}
			if (main.AppData.Random(10) == 1)
			{
				SetJpEffect(main.AppData.Random(80) + 40, 40);
			}
		}

		/// <summary>
		/// Takes the first free slot with 20 life and a random direction of 0 or 1. When all 20
		/// slots are busy, nothing spawns.
		/// </summary>
		public static void  SetJpEffect(int x, int y)
		{
			for (int i = 0; i < 20; i++)
			{
				if (jpEffect_[i] == - 1)
				{
					jpEffect_[i] = 20;
					jpEffectX_[i] = x;
					jpEffectY_[i] = y;
					if (main.AppData.Random(2) == 1)
					{
						jpEffectDir_[i] = 0;
					}
					else
					{
						jpEffectDir_[i] = 1;
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// True when the existing customers reach the available count, which blocks the Yobikomi
		/// command.
		/// </summary>
		public bool  CantUseCommandYobikomi()
		{
			bool t = false;
			int available = GetAvailableCustomerAmount();
			if (GetExistCustomer() >= available)
			{
				t = true;
			}
			return t;
		}
		
		/// <summary>
		/// Caches whether any existing clerk has iamRegiNow_ above 0. GetExistRegiClerk returns
		/// this cached value, so it stays as of the last call here.
		/// </summary>
		public static void  CulcAndSetExistRegiClerk()
		{
			existRegiClerk_ = false;
			for (int i = 0; i < clerk_.Size(); i++)
			{
				if (((Human) clerk_.ElementAt(i)).iamRegiNow_ > 0 && ((Human) clerk_.ElementAt(i)).exist_)
				{
					existRegiClerk_ = true;
					break;
				}
			}
		}

		public static bool GetExistRegiClerk()
		{
			return existRegiClerk_;
		}

		/// <summary>
		/// Iterates in reverse, so earlier list entries are drawn last and end up on top. y is
		/// shifted down by 26 + TEMP_ZURE_Y.
		/// </summary>
		public static void  DrawDoughAll(Graphics g)
		{
			for (int i = doughStock_.Size() - 1; i >= 0; i--)
			{
				Dough d = (Dough) doughStock_.ElementAt(i);
				d.Draw(g, d.x_, d.y_ + 26 + TEMP_ZURE_Y);
			}
		}
		
		/// <summary>
		/// Draws only the conveyor sweets whose available_ is false; available ones are skipped by
		/// the continue.
		/// </summary>
		public static void  DrawOkashiOnConveyor(Graphics g)
		{
			//合成で出る。描く場所
			int count = 4;
			int addNum = 0;

			for (int i = 0; i < okashiOnConveyor.Size(); i++)
			{
				TempOkashi it = (TempOkashi) okashiOnConveyor.ElementAt(i);
				if (it.available_)
				{
					continue;
				}
				it.Draw(g, it.x_, it.y_, it.frame_);
				if (it.available_)
				{
					count += 1;
				}
			}
		}
	}
}
