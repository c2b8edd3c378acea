/*
 * Drives the making screen's reward effects, number readouts, item list and touch scrolling.
 * Reward calls queue burst effects into effectDendouBurstMedal_, which DrawBurstMedal then draws,
 * and they total earned medals and boxes in static counters that the Init methods clear. Touch
 * input from OnTouchEvent flows into OnTouchCamera, which moves logCameraY and the fling speed
 * logTouchScrollSlide_. AdjustLogCameraLimit turns logCameraY into scrollValue_ and select_,
 * SlideLogScroll carries the fling on each frame, and SetScrollSetting and DrawListString draw the
 * list from those values. CantSelectNowIs gates both selection and the row highlight.
 */
using System;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;
using data;
using main;
using game;

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		public void  DrawBurstMedal(Graphics g)
		{
			// The clip keeps burst sprites inside the reward panel; it must be cleared afterwards
			// because the Graphics object is shared with later drawing.
			g.SetClip(0f, 40f, 124f, 147 + Y_ADJUST[5]);
			for (int i = 0; i < effectDendouBurstMedal_.Size(); i++)
			{
				((Effect) effectDendouBurstMedal_.ElementAt(i)).DrawDendouMedal(g);
			}
			g.ClearClip();
		}
		
		/// <summary>
		/// 指定した数量のメダルが吹き飛ぶ演出
		/// </summary>
		public void  AddBurstMedal(int size)
		{
			// 射的を除いて全部小メダルでる
			if (size == 1 || size == 2)
			{
				// Only sizes 1 and 2 spawn an effect, with a random sideways value from -3 to 3 if
				// Random(7) returns 0..6. Any other size queues nothing but still restarts the
				// frame counter below.
				effectDendouBurstMedal_.AddElement(new Effect(3, size, 60, 50 + Y_ADJUST[16], 260, false, main.AppData.Random(7) - 3));
			}
			// drawMedalFrame_ restarts at 42 on every call, even when no effect was queued.
			drawMedalFrame_ = 42;
		}
		
		/// <summary>
		/// サバイバルの宝箱吹き飛ばし
		/// goldがあればgold銀があればsilver銅があればblond
		/// </summary>
		public void  AddBurstBoxBlond()
		{
			// Same launch point and random drift as the medal burst. Only the first argument
			// differs, and it picks the box kind (5, 6 or 7 here).
			effectDendouBurstMedal_.AddElement(new Effect(5, 1, 60, 50 + Y_ADJUST[16], 260, false, main.AppData.Random(7) - 3));
		}
		
		public void  AddBurstBoxSilver()
		{
			effectDendouBurstMedal_.AddElement(new Effect(6, 1, 60, 50 + Y_ADJUST[16], 260, false, main.AppData.Random(7) - 3));
		}
		
		public void  AddBurstBoxGold()
		{
			effectDendouBurstMedal_.AddElement(new Effect(7, 1, 60, 50 + Y_ADJUST[16], 260, false, main.AppData.Random(7) - 3));
		}
		
		// とりあえずの数表示　画像出ないので
		public void  DrawNowGetMedal(Graphics g)
		{
			
			// The counter's position is shared with DrawNowGetBox, so both readouts sit on the
			// same baseline.
			int x1 = 44;
			int y1 = 172 + Y_ADJUST[16] + 41;
			if (drawMedalFrameBure_ > 0)
			{
				// While drawMedalFrameBure_ is positive, the number jitters upward by a random
				// pixel offset each frame.
				y1 -= main.AppData.Random(2);
			}
			
			// Splits the count into hundreds, tens and ones. For example, 257 gives keta1 2, keta2
			// 5 and keta3 7, drawn 11 pixels apart.
			int num = dendouNowGetMedal_;
			int keta1 = num / 100;
			num -= keta1 * 100;
			int keta2 = num / 10;
			num -= keta2 * 10;
			int keta3 = num;
			int dx = 11;
			
			main.AppData.GetInstance().DrawNumImage(g, 230, keta1, x1 + 1 + dx * 0, y1 + 9, 1);
			main.AppData.GetInstance().DrawNumImage(g, 230, keta2, x1 + 1 + dx * 1, y1 + 9, 1);
			main.AppData.GetInstance().DrawNumImage(g, 230, keta3, x1 + 1 + dx * 2, y1 + 9, 1);
		}
		
		public void  DrawNowGetBox(Graphics g)
		{
			
			
			int x1 = 44;
			int y1 = 172 + Y_ADJUST[16] + 41;
			if (drawMedalFrameBure_ > 0)
			{
				y1 -= main.AppData.Random(2);
			}
			
			// Three column x positions, one per box kind. Each is used only as a base for the two
			// digit slots at +12 and +23.
			int px1 = STATUS_UP_TIME;
			int px2 = 145;
			int px3 = 195;
			
			int num = 0;
			int keta1 = 0;
			int keta2 = 0;
			int keta3 = 0;
			int dx = 11;
			
			num = dendouNowGetBoxBlond_;
			keta1 = num / 100;
			num -= keta1 * 100;
			keta2 = num / 10;
			num -= keta2 * 10;
			keta3 = num;
			// Only the tens and ones digits are drawn, so each box count shows two digits. A count
			// of 7 shows as 0 and 7.
			main.AppData.GetInstance().DrawNumImage(g, 230, keta2, px1 + 1 + dx * 1, y1 + 9, 1);
			main.AppData.GetInstance().DrawNumImage(g, 230, keta3, px1 + 1 + dx * 2, y1 + 9, 1);
			
			num = dendouNowGetBoxSilver_;
			keta1 = num / 100;
			num -= keta1 * 100;
			keta2 = num / 10;
			num -= keta2 * 10;
			keta3 = num;
			main.AppData.GetInstance().DrawNumImage(g, 230, keta2, px2 + 1 + dx * 1, y1 + 9, 1);
			main.AppData.GetInstance().DrawNumImage(g, 230, keta3, px2 + 1 + dx * 2, y1 + 9, 1);
			
			num = dendouNowGetBoxGold_;
			keta1 = num / 100;
			num -= keta1 * 100;
			keta2 = num / 10;
			num -= keta2 * 10;
			keta3 = num;
			main.AppData.GetInstance().DrawNumImage(g, 230, keta2, px3 + 1 + dx * 1, y1 + 9, 1);
			main.AppData.GetInstance().DrawNumImage(g, 230, keta3, px3 + 1 + dx * 2, y1 + 9, 1);
		}
		
		/// <summary>
		/// Static, so it clears the running medal count shared by every instance of the form.
		/// </summary>
		public static void  InitDendouGetMedal()
		{
			
			dendouNowGetMedal_ = 0;
		}
		
		public static void  InitDendouGetBox()
		{
			
			dendouNowGetBoxBlond_ = 0;
			dendouNowGetBoxSilver_ = 0;
			dendouNowGetBoxGold_ = 0;
		}

		/// <summary>
		/// 天狗モードの初期化
		/// </summary>
		public static void  InitDendou()
		{
			// Clears the medal and box counts, the quit and failure flags, the marker and firework
			// effects, combo popups, the end-check counter and Human.sousouCount_, so a new round
			// starts from nothing left over.
			InitDendouGetMedal();
			InitDendouGetBox();
			yameruNow_ = false;
			yameruNow2_ = false;
			dendouFailedNow_ = false;
			//dendouマーカー関連
			InitUpEffectAll();
			
			//dendou花火演出
			InitUpHanabiEffectAll();
			
			//コンボメッセージ
			Sweets.GetInstance().ClearComboPopup();
			
			InitDendouEndCheckCount();
			
			//操縦不能
			Human.sousouCount_ = 0;
		}
		
		public void  AddGetMedalToHaveMedalSuccess()
		{
			
			// When the kept total is positive, the round's medals are added to it. Otherwise the
			// total is replaced, so a zero or negative total never carries over. For example, 30
			// kept plus 12 earned gives 42.
			if (GameForm.getDendouMedal_ > 0)
			{
				GameForm.getDendouMedal_ += dendouNowGetMedal_;
				Log.Info("getDendouMedal_[ADD] " + dendouNowGetMedal_ + " -> " + GameForm.getDendouMedal_, null);
			}
			else
			{
				GameForm.getDendouMedal_ = dendouNowGetMedal_;
				Log.Info("getDendouMedal_[SET] " + dendouNowGetMedal_ + " -> " + GameForm.getDendouMedal_, null);
			}
			
			// The round counter is zeroed after the transfer, so a second call adds nothing.
			dendouNowGetMedal_ = 0;
		}
		
		public void  AddGetMedalToHaveMedalFailed()
		{
			// A failed round simply drops the medals earned in it.
			dendouNowGetMedal_ = 0;
		}

		/// <summary>
		/// Returns the shared rewardDendouMedal array {kind, amount}, overwritten on every call, so
		/// a caller that keeps the reference sees later results. It stays {0, 0} when
		/// dendouJudgeMax_ is not 3, 4 or 5 or the stage has no matching branch. For example, max
		/// 5, stage 3 and nowDendouDiff_ 4 give {2, 8}.
		/// </summary>
		public int[] GetRewardDendouMedal()
		{
			
			rewardDendouMedal[0] = 0;
			rewardDendouMedal[1] = 0;
			int nowDiff = nowDendouDiff_;
			switch (dendouJudgeMax_)
			{
				
				case 3: 
					if (dendouJudgeNowStage_ == 1)
					{
						SetRewMedal(1, 0);
					}
					if (dendouJudgeNowStage_ == 2)
					{
						SetRewMedal(1, nowDiff * 1);
					}
					if (dendouJudgeNowStage_ == 3)
					{
						SetRewMedal(1, nowDiff * 2);
					}
					break;
				
				case 4: 
					if (dendouJudgeNowStage_ == 1)
					{
						SetRewMedal(2, nowDiff * 1);
					}
					if (dendouJudgeNowStage_ == 2)
					{
						SetRewMedal(2, nowDiff * 1);
					}
					if (dendouJudgeNowStage_ == 3)
					{
						SetRewMedal(2, nowDiff * 1);
					}
					if (dendouJudgeNowStage_ == 4)
					{
						SetRewMedal(2, nowDiff * 3);
					}
					break;
				
				case 5: 
					if (dendouJudgeNowStage_ == 1)
					{
						SetRewMedal(1, nowDiff * 1);
					}
					if (dendouJudgeNowStage_ == 2)
					{
						SetRewMedal(1, nowDiff * 1);
					}
					if (dendouJudgeNowStage_ == 3)
					{
						SetRewMedal(2, nowDiff * 2);
					}
					if (dendouJudgeNowStage_ == 4)
					{
						SetRewMedal(2, nowDiff * 2);
					}
					if (dendouJudgeNowStage_ == 5)
					{
						SetRewMedal(3, nowDiff * 3);
					}
					break;
			}
			return rewardDendouMedal;
		}
		
		public void  SetRewMedal(int a, int b)
		{
			
			rewardDendouMedal[0] = a;
			rewardDendouMedal[1] = b;
		}
		
		/// <summary>
		/// Gives nowDendouDiff_ for a judge max of 3, 4 or 5, and 0 for any other value.
		/// </summary>
		public int GetRewardDendouBigMedal()
		{
			int rewardMedal = 0;
			int nowDiff = nowDendouDiff_;
			switch (dendouJudgeMax_)
			{
				
				case 3: 
					rewardMedal = nowDiff;
					break;
				
				case 4: 
					rewardMedal = nowDiff;
					break;
				
				case 5: 
					rewardMedal = nowDiff;
					break;
			}
			return rewardMedal;
		}
		
		
		public void  DrawDendouDebug(Graphics g)
		{
			// The debug column appears only in a DEBUG build and only in modes 1 and 2. It shows
			// character state, judge stage, wait counters, gauges and error values stacked at x
			// 235.
			if (bririlin.common.cfg.Config.DEBUG)
			{
				if (mode_ == 1 || mode_ == 2)
				{
					
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, D_Chara_1.state_, 235, 60, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, D_Chara_1.frame_, 235, 70, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendouJudgeNowStage_, 235, 80, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendouEndWaitCount_, 235, 90, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, D_Chara_1.effectBurst_.Size(), 235, 100, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendouJudgeMax_, 235, 110, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendou_manzoku_gauge, 235, NEXT_SURVIVAL_LIMIT_TIME, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendouNowBorder_, 235, NUNO_OPEN_MAX, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, nunoCloseWait_, 235, 140, 4);
					
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendou_err_type, 235, SKILL_USE_Y, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendou_err_1, 235, 190, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, dendou_err_2, 235, 200, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, forceEndWait_, 235, 20, 4);
					main.AppData.GetInstance().DrawNumImage(g, USE_SKILL_WAIT, Human.sousouCount_, 235, DONT_SHOW_TIYOKO_COUNT, 4);
					
				}
			}
		}

		public int GetGameWidth()
		{
			// Converts view pixels into game units, with scale_ taken as a percentage. A width 480
			// pixels beyond VIEW_X at scale_ 200 gives 240. Integer division truncates, and scale_
			// must not be zero.
			return (view_.GetGameWidth() - VIEW_X) * 100 / scale_;
		}
		
		public int GetGameHeight()
		{
			return (view_.GetGameHeight() - VIEW_Y) * 100 / scale_;
		}
		
		public void  DrawYohaku(Graphics g)
		{
			int gh = view_.GetGameHeight();
			
			// y1 is the empty margin above the 240+Y_ADJUST[16] play area when it is centered.
			// count is how many 19-pixel strips fit in it; a height of 400 with no adjust gives y1
			// 80 and count 4.
			int y1 = (gh - (240 + Y_ADJUST[16])) / 2;
			
			int count = y1 / 19;
			
			for (int i = 0; i < count; i++)
			{
				// Strips stack upward from above the top edge and downward from below the bottom
				// edge. Caps are then drawn on both edges.
				main.AppData.resEffect_.DrawSeb(g, (float) 0, (float) (- ((i + 1) * 19) - 59), 88);
			}
			for (int i = 0; i < count; i++)
			{
				main.AppData.resEffect_.DrawSeb(g, (float) 0, (float) (240 + (i + 0) * 19 + 58 + Y_ADJUST[16]), 88);
			}
			
			
			main.AppData.resEffect_.DrawSeb(g, (float) 0, - 60, 87, 1);
			main.AppData.resEffect_.DrawSeb(g, (float) 0, (float) (240 + Y_ADJUST[16]), 87, 0);
		}
		
		public override int GetTouchValue(int type, int index)
		{
			// Only the high 16 bits of type choose the value. The low half, such as an index
			// carried in the id, is dropped before both the switch and the call to base.
			type = (int) (type & 0xffff0000L);
			switch (type)
			{
				
				case 0x00020000: 
					return select_;
				
				case 0x00040000: 
					return scrollValue_;
				
				case 0x00100000: 
					return listDecoNow_;
				
				case 0x00110000: 
					return listSauceNow_;
				
				case 0x00120000: 
					return listMainNow_;
				
				// Two type codes read the same select_. Writing through 0x00190000 in
				// SetTouchValue also sets invalidTouchArrow_.
				case 0x00190000: 
					return select_;
			}
			return base.GetTouchValue(type, index);
		}
		
		public override void  SetTouchValue(int type, int value)
		{
			// As in GetTouchValue, only the high half is kept, so base receives the masked type.
			type = (int) (type & 0xffff0000);
			
			switch (type)
			{
				
				case 0x00020000: 
					select_ = value;
					break;
				
				case 0x00040000: 
					scrollValue_ = value;
					break;
				
				case 0x00100000: 
					listDecoNow_ = value;
					break;
				
				case 0x00110000: 
					listSauceNow_ = value;
					break;
				
				case 0x00120000: 
					listMainNow_ = value;
					break;
				case 0x00190000: 
					select_ = value;
					invalidTouchArrow_ = true;
					break;
				
				default: 
					base.SetTouchValue(type, value);
					break;
			}
		}
		
		public void  CheckCategoryChange()
		{

			// Must run once per frame. A change is detected by comparing against the category
			// stored at the end of the previous call.
			nowSelectCategory_ = selectCategory_;
			if (nowSelectCategory_ != beforeSelectCategory_)
			{
				// A new category starts with its scroll, fling, camera, list offsets and selection
				// at zero, and any pending confirm cleared.
				readyToDecide_ = false;
				InitEffect();
				logTouchScrollSlide_ = 0;
				logSlideOn_ = false;
				logCameraY = 0;
				scrollValue_ = 0;
				listDecoNow_ = 0;
				listSauceNow_ = 0;
				select_ = (byte) 0;
			}
			beforeSelectCategory_ = nowSelectCategory_;
		}
		
		public static void  InitSurvivalScore()
		{
			nowSuvScore_ = 0;
		}
		
		public static void  AddSurvivalScore(int add)
		{
			nowSuvScore_ += add;
		}
		
		public void DrawSurvivalScore(Graphics g)
		{
			int px = 17;
			int py = 33;
			main.AppData.resCom_.DrawSeb(g, (float) px, (float) py, 250);
			main.AppData.GetInstance().DrawNumImage(g, 58, nowSuvScore_, px + 72 + 17, py - 1, 4);
		}
		
		public void  AddSurviveTime(int add)
		{
			dendouSurvivalRestTime_ += add;
		}
		
		public void  DrawListString(Graphics g)
		{
			
			int y1 = 177;
			int height = 4;
			int x = 129;
			int x2 = 148;
			int y2 = SET_AFTER_WAIT_TIME;
			int x3 = NUNO_OPEN_MAX;
			int spaceBetweenLines = 23;
			int numgr = DONT_SHOW_TIYOKO_COUNT;
			int numgrx = - 167;
			int fullnuno = 236;
			int nunoy = 139;
			int nunoheight = 4;
			// Picks a bobbing offset from fuwafuwa, advancing one entry every two frames and
			// wrapping around.
			int fuwa = fuwafuwa[frame_ / 2 % fuwafuwa.Length];
			int charlimit = 68;
			if (!Jp())
			{
				charlimit = 85;
			}
			int nums = 0;
			int textyadjust = - 1 + Y_ADJUST[4];
			tempMaterialName_ = new Material();
			int lastOriginX = g.GetOriginX();
			int lastOriginY = g.GetOriginY();
			// Sets the list clip and the scrolled origin. The old origin is saved first and
			// restored at the end, so later drawing is not shifted.
			SetScrollSetting(g);
			// レシピ
			if (selectCategory_ == 0)
			{
				
			}
			// デコレーション
			if (selectCategory_ == 2)
			{
				// Draws listShowAmount_+2 rows starting at scrollValue_. The two extra rows fill
				// the part-rows shown while the camera sits between row boundaries. Indices past
				// the end of the list are skipped.
				for (int i = scrollValue_; i < scrollValue_ + listShowAmount_ + 2; i++)
				{
					if (i >= GameForm.availDeco_.Size())
					{
						continue;
					}
					int tempx = 0;
					// select_ is compared with i minus listDecoNow_. The selected row is nudged 6
					// pixels left unless input is blocked or the cloth is not fully open.
					if (i - listDecoNow_ == select_)
					{
						tempx = - 6;
						if (resultNow_ || dendou_eat_wait || !CheckNunoFullOpen())
						{
							tempx = 0;
						}
						g.SetColor(0, 0, 0);
						if (CantSelectNowIs())
						{
							tempx = 0;
						}
					}
					if (! okashiSetWaitAdvance_ && ! okashiSetWait_ && ! dendou_eat_wait && CheckNunoFullOpen())
					{
					}
					else
					{
						tempx = 0;
					}
					// 詳細確認
					if (i - listDecoNow_ == select_ && ! dendou_eat_wait && CheckNunoFullOpen() && ! okashiSetWaitAdvance_ && ! okashiSetWait_ && show_detail)
					{
						// The detail panel draws outside the list, so the clip is cleared for it.
						// SetScrollSetting then restores the list clip and origin for the
						// remaining rows.
						g.ClearClip();
						ShowOkashiDetail(g, tempMaterialList_);
						SetScrollSetting(g);
					}
					/*
					 * 名前出力 
					 * 
					 */
					tempMaterialName_ = (Material) GameForm.availDeco_.ElementAt(select_);
					g.SetColor(0, 0, 0);
					// Rows are placed by nums, the count of rows drawn so far rather than the list
					// index, so the first visible row is always at y2.
					g.DrawString(LF("10"), ((Material) GameForm.availDeco_.ElementAt(i)).name_, x2 + tempx, y2 + spaceBetweenLines * nums + textyadjust);
					nums++;
				}
			}
			
			if (selectCategory_ == 1)
			{
				for (int i = scrollValue_; i < scrollValue_ + listShowAmount_ + 2; i++)
				{
					if (i >= GameForm.availMain_.Size())
					{
						continue;
					}
					int tempx = 0;
					
					if (i - listMainNow_ == select_)
					{
						tempx = - 6;
						if (resultNow_ || dendou_eat_wait || !CheckNunoFullOpen())
						{
							tempx = 0;
						}
						g.SetColor(0, 0, 0);
						if (CantSelectNowIs())
						{
							tempx = 0;
						}
					}
					if (! okashiSetWaitAdvance_ && ! okashiSetWait_ && ! dendou_eat_wait && CheckNunoFullOpen())
					{
					}
					else
					{
						tempx = 0;
					}
					// 詳細確認
					if (i - listMainNow_ == select_ && ! dendou_eat_wait && CheckNunoFullOpen() && ! okashiSetWaitAdvance_ && ! okashiSetWait_ && show_detail)
					{
						g.ClearClip();
						ShowOkashiDetail(g, tempMaterialList_);
						SetScrollSetting(g);
					}
					/*
					 * 名前出力 
					 * 
					 */
					tempMaterialName_ = (Material) GameForm.availMain_.ElementAt(select_);
					g.SetColor(0, 0, 0);
					g.DrawString(LF("8,  , +3"), ((Material) GameForm.availMain_.ElementAt(i)).name_, x2 + tempx, y2 + spaceBetweenLines * nums + textyadjust);
					nums++;
				}
			}
			// ソース
			if (selectCategory_ == 3)
			{
				for (int i = scrollValue_; i < scrollValue_ + listShowAmount_ + 2; i++)
				{
					if (i >= GameForm.availSauce_.Size())
					{
						continue;
					}
					int tempx = 0;
					
					if (i - listSauceNow_ == select_)
					{
						tempx = - 6;
						if (resultNow_ || dendou_eat_wait || !CheckNunoFullOpen())
						{
							tempx = 0;
						}
						g.SetColor(0, 0, 0);
						if (CantSelectNowIs())
						{
							tempx = 0;
						}
					}
					if (! okashiSetWaitAdvance_ && ! okashiSetWait_ && ! dendou_eat_wait && CheckNunoFullOpen())
					{
					}
					else
					{
						tempx = 0;
					}
					// 詳細確認
					if (i - listSauceNow_ == select_ && ! dendou_eat_wait && CheckNunoFullOpen() && ! okashiSetWaitAdvance_ && ! okashiSetWait_ && show_detail)
					{
						g.ClearClip();
						ShowOkashiDetail(g, tempMaterialList_);
						SetScrollSetting(g);
					}
					/*
					 * 名前出力 
					 * 
					 */
					tempMaterialName_ = (Material) GameForm.availSauce_.ElementAt(select_);
					g.SetColor(0, 0, 0);
					g.DrawString(LF("10"), ((Material) GameForm.availSauce_.ElementAt(i)).name_, x2 + tempx, y2 + spaceBetweenLines * nums + textyadjust);
					nums++;
				}
			}
			if (selectCategory_ == 4)
			{
				// The clerk page has six fixed slots. An entry of -1 marks an empty slot, and any
				// other entry is a 1-based index into GameForm.clerk_.
				for (int i = 0; i < 6; i++)
				{
					if (GameForm.clerkManage_[i] == - 1)
					{
						continue;
					}
					int tempx = 0;
					Human h = (Human) GameForm.clerk_.ElementAt(GameForm.clerkManage_[i] - 1);
					if (selectClerk_ == i)
					{
						g.SetColor(AppData.COLOR_MENU_SELECT_FILL);
						// The selected clerk gets a filled highlight bar behind the name and a
						// 6-pixel left shift.
						g.FillRect(x2 + tempx - 8 + 2, y2 + spaceBetweenLines * i - 2 - 1 + 2, 78, 14);
						tempx = - 6;
					}
					/*
					 * 名前出力 
					 */
					
					g.SetColor(0, 0, 0);
					g.DrawString(h.name_, x2 + tempx + 3, y2 + spaceBetweenLines * i - 1 + 2);
				}
			}
			
			// Restores the origin saved before SetScrollSetting and drops the list clip.
			g.SetOrigin(lastOriginX, lastOriginY);
			g.ClearClip();
		}
		
		public void  InitCameraAll()
		{
			// Resets every scroll, drag and selection flag together so that no fling or pending
			// confirm survives a screen change.
			logTouchScroll_ = 0;
			logTouchScrollSlide_ = 0;
			logTouchScrollSlideFrame_ = 0;
			logSlideOn_ = false;
			logCameraY = 0;
			invalidDragInTouch = 0;
			dragNow_ = false;
			moveSelect_ = false;
			moveSelectStack = 0;
			touchAndStop_ = false;
			readyToDecide_ = false;
			scrollValue_ = 0;
		}
		
		public override bool OnTouchEvent(TouchEvent e)
		{
			TouchComponent tpo = e.component;
			if (tpo.id == 43)
			{
				// BTNtime is a debounce. While it is nonzero, repeat touches on component 43 are
				// ignored, and setting it to 2 blocks the next ones.
				if (BTNtime != 0)
				{
					return true;
				}
				BTNtime = 2;
				SubForm subfomp = new SubForm(123);
				subfomp.page_ = 2;
				//addform
				Push(subfomp);
				// Returns false after handling component 43 or 17 and true for anything else.
				return false;
			}
			
			if (e.component.id == 17)
			{
				OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// こっちがかめら
		/// </summary>
		public void  OnTouchCamera(int type, int v, TouchEvent e)
		{
			TouchComponent tpo = e.component;
			int[] temp = null;
			
			//注意中断
			SetDontShowTiyokoMessage(DONT_SHOW_TIYOKO_COUNT);
			
			float dx = e.dx;
			float dy = e.dy;
			int mx = e.x;
			int my = e.y;
			
			
			// ty is the top of the list area in screen coordinates. ismy turns the touch y into
			// the list-relative y that the row math in Get/SetListTouchSelect expects.
			int ty = (view_.GetGameHeight() - 24 - 330) / 2 + 24 + 17 - 5;
			int ismx = mx;
			int ismy = my - ty + 30;
			int gh;
			switch (type)
			{
				
				//mousePressed
				case 2: 
					// 出来ないときは反応しない
					if (! CantSelectNowIs())
					{
						invalidTouchArrow_ = false;
					}
					break;
				
				//mousePressed
				case 0: 
					//強制終了フレーム
					if (dendouSaitenFrame_ > 0)
					{
						// A press during dendouSaitenFrame_ sets frameSkipMakingForm_ to 2.
						frameSkipMakingForm_ = 2;
					}
					// 出来ないときは反応しない
					if (CantSelectNowIs())
					{
						invalidTouchArrow_ = false;
						invalidDragInTouch = 5;
						dragNow_ = false;
						// Pressing while a fling is moving only stops it. touchAndStop_ then makes
						// the following release skip selection.
						if (logTouchScrollSlide_ != 0)
						{
							touchAndStop_ = true;
						}
						logSlideOn_ = false;
						logTouchScrollSlide_ = 0;
						logTouchScrollSlideFrame_ = 0;
					}
					else
					{
						invalidTouchArrow_ = false;
						invalidDragInTouch = 5;
						dragNow_ = false;
						if (logTouchScrollSlide_ != 0)
						{
							touchAndStop_ = true;
						}
						logSlideOn_ = false;
						logTouchScrollSlide_ = 0;
						logTouchScrollSlideFrame_ = 0;
						// Touching a different row than the selected one cancels the pending
						// confirm, so only a second tap on the same row can confirm it.
						if (select_ != GetListTouchSelect(mx, ismy))
						{
							readyToDecide_ = false;
							InitEffect();
						}
					}
					break;
				
				//mouseDragged
				case 8: 
					// With no cost left, dragging only turns off the fling and does not scroll.
					if (NoRestTopping())
					{
						logSlideOn_ = false;
					}
					else
					{
						
						// Moves smaller than 3 pixels count as jitter and leave the list still. A
						// real move also clears the 5-frame invalidDragInTouch guard set on press.
						if (dy >= 3 || dy <= - 3)
						{
							invalidDragInTouch = 0;
						}
						else
						{
							break;
						}
						// The bottom 40 pixels of the view do not scroll the list.
						gh = view_.GetGameHeight() - 40;
						if (my >= 0 && my < gh)
						{
							//449この条件で対応策打ったつもりだが、ハングするかも
							if (invalidDragInTouch == 0 && ! moveSelect_)
							{
								logCameraY += dy;
								logTouchScrollSlide_ = dy;
								// The fling starts at 82% of the last drag step. For example, a
								// 10-pixel move leaves 8.2 pixels per frame for SlideLogScroll
								// once the finger lifts.
								logTouchScrollSlide_ *= 0.82;
								logTouchScrollSlideFrame_ = 0;
								//ここでログのスクロール値を0未満、またはサイズ-7以上にならないようにする。
								AdjustLogCameraLimit();

								dragNow_ = true;
							}
						}

						if (moveSelect_)
						{
							// In move-select mode, every 23 pixels of drag (one row) moves select_
							// by one row, and the remainder carries into the next drag.
							moveSelectStack += (int) dy;
							readyToDecide_ = false;
							InitEffect();
							if (moveSelectStack > 23)
							{
								moveSelectStack -= 23;
								select_++;
							}
							else if (moveSelectStack < - 23)
							{
								moveSelectStack += 23;
								select_--;
							}
							//目安箱0417-2
							if (dy != 0)
							{
								dragNow_ = true;
							}
						}
						// Any real drag cancels a pending confirm and hides the tap marker.
						readyToDecide_ = false;
						InitEffect();
					}
					break;
				
				//mouse released
				case 5: 
					if (CantSelectNowIs())
					{
					}
					break;
				
				//mousemoved
				case 3: 
					// frameSkipMakingForm_ is set to 1 on both kinds of move event. When selection
					// is allowed, the drag and move-select state is also reset.
					frameSkipMakingForm_ = 1;
					if (CantSelectNowIs())
					{
					}
					else
					{
						invalidTouchArrow_ = false;
						dragNow_ = false;
						moveSelect_ = false;
						moveSelectStack = 0;
						touchAndStop_ = false;
					}
					break;
				
				//mousemoved_first
				case 10: 
					frameSkipMakingForm_ = 1;
					if (CantSelectNowIs())
					{
					}
					else
					{
						invalidTouchArrow_ = false;
						dragNow_ = false;
						moveSelect_ = false;
						moveSelectStack = 0;
						touchAndStop_ = false;
					}
					break;
				
				//mousereleased_first
				case 1: 
					if (CantSelectNowIs())
					{
						invalidTouchArrow_ = false;
						// Lifting the finger turns on the fling even when selection is blocked, so
						// the list can still coast.
						logSlideOn_ = true;
						dragNow_ = false;
						moveSelect_ = false;
						moveSelectStack = 0;
						touchAndStop_ = false;
					}
					else
					{
						//何かを押してたときドラッグ動いてたら動いたのでカーソルセットしない
						
						//バグが起こるのでsetlisttouchselectを動かすのはタッチが止まったとき
						{
							invalidTouchArrow_ = false;
							logSlideOn_ = true;
							// A clean tap with nothing pending selects the row under the finger. A
							// clean tap while a confirm is pending sends a key click to the canvas
							// instead, which gives select-then-confirm on two taps.
							if (! dragNow_ && ! touchAndStop_ && ! readyToDecide_)
							{
								SetListTouchSelect(mx, ismy, my);
							}
							else if (! dragNow_ && ! touchAndStop_ && readyToDecide_)
							{
								canvas_.KeyClick(1048576);
								readyToDecide_ = false;
								InitEffect();
							}
							// Drag state always resets on release, so the next gesture starts
							// fresh.
							dragNow_ = false;
							moveSelect_ = false;
							moveSelectStack = 0;
							touchAndStop_ = false;
						}
					}
					break;
			}
		}
		
		public static void  SetAdjustLogCameraY()
		{
			adjustLogCamera_ = true;
		}
		
		/// <summary>
		/// カメラの判定を決める
		/// </summary>
		public void  AdjustLogCameraLimit()
		{
			int lineSpace = 23;
			// logCameraY lives in the range from -(23*sl) to 0, where sl is the count of items
			// beyond listShowAmount_+1. Hitting either end also kills the fling.
			if (logCameraY >= 0)
			{
				logCameraY = 0;
				logTouchScrollSlide_ = 0;
			}
			
			if (selectCategory_ == 2)
			{
				// For example, 10 items with listShowAmount_ 5 give sl 4 and a lowest camera value
				// of -92. Lists that fit on screen give sl 0, which pins the camera at 0.
				int sl = GameForm.availDeco_.Size() - listShowAmount_ - 1;
				if (sl < 0)
				{
					sl = 0;
				}
				if (logCameraY <= - (lineSpace * sl))
				{
					logCameraY = - (lineSpace * sl);
					logTouchScrollSlide_ = 0;
				}
			}
			
			if (selectCategory_ == 1)
			{
				int sl = GameForm.availMain_.Size() - listShowAmount_ - 1;
				if (sl < 0)
				{
					sl = 0;
				}
				if (logCameraY <= - (lineSpace * sl))
				{
					logCameraY = - (lineSpace * sl);
					logTouchScrollSlide_ = 0;
				}
			}
			if (selectCategory_ == 3)
			{
				int sl = GameForm.availSauce_.Size() - listShowAmount_ - 1;
				if (sl < 0)
				{
					sl = 0;
				}
				if (logCameraY <= - (lineSpace * sl))
				{
					logCameraY = - (lineSpace * sl);
					logTouchScrollSlide_ = 0;
				}
			}

			
			beforeScrollValue_ = scrollValue_;
			// The cast truncates toward zero, so a camera at -50 gives scrollValue_ 2, since 50
			// divided by 23 is about 2.17.
			scrollValue_ = (int) (- (1 * logCameraY) / lineSpace);
			if (beforeScrollValue_ != scrollValue_)
			{
				// texSweetFrame_ is reset whenever the first visible row changes.
				texSweetFrame_ = 0;
			}
			// select_ moves by the same number of rows as the scroll, which keeps the highlight on
			// the same screen row. It is clamped at 0, but no upper bound is applied here.
			select_ += scrollValue_ - beforeScrollValue_;
			if (select_ < 0)
			{
				select_ = 0;
			}
		}
		
		public int GetLogViewHeight()
		{
			// One row of 23 pixels more than listShowAmount_, to cover the part-row. A value of 5
			// gives 138.
			return 23 * (listShowAmount_ + 1);
		}

		/// <summary>
		/// ここでスクロールをしている
		/// </summary>
		public void  SlideLogScroll()
		{
			// While the finger is up, the fling moves the camera and slows a little more each
			// stretch of frames: 2% off per frame for frames 1 to 5, 4% until 11, 6% until 19, 8%
			// until 27, then 10%. A speed of 10 becomes 9.8 after one frame.
			if (0 != logTouchScrollSlide_ && logSlideOn_)
			{
				logCameraY += logTouchScrollSlide_;
				AdjustLogCameraLimit();
				logTouchScrollSlideFrame_++;
				if (logTouchScrollSlideFrame_ < 6)
				{
					logTouchScrollSlide_ *= 0.9800;
				}
				else if (logTouchScrollSlideFrame_ < 12)
				{
					logTouchScrollSlide_ *= 0.9600;
				}
				else if (logTouchScrollSlideFrame_ < 20)
				{
					logTouchScrollSlide_ *= 0.9400;
				}
				else if (logTouchScrollSlideFrame_ < 28)
				{
					logTouchScrollSlide_ *= 0.9200;
				}
				else
				{
					logTouchScrollSlide_ *= 0.9000;
				}
				// Speeds within ±0.95 are zeroed so the list comes to rest instead of creeping.
				if (logTouchScrollSlide_ <= 0.95 && logTouchScrollSlide_ >= - 0.95)
				{
					logTouchScrollSlide_ = 0;
				}
			}
			else if (0 != logTouchScrollSlide_)
			{
				// With the finger down, the leftover speed is thrown away fast without moving the
				// camera. A speed of 10 becomes 2.5, then 0.625, and is then zeroed.
				logTouchScrollSlideFrame_++;
				if (logTouchScrollSlideFrame_ < 6)
				{
					logTouchScrollSlide_ *= 0.25;
				}
				else if (logTouchScrollSlideFrame_ < 12)
				{
					logTouchScrollSlide_ *= 0.20;
				}
				else if (logTouchScrollSlideFrame_ < 20)
				{
					logTouchScrollSlide_ *= 0.10;
				}
				else if (logTouchScrollSlideFrame_ < 28)
				{
					logTouchScrollSlide_ *= 0.10;
				}
				else
				{
					logTouchScrollSlide_ *= 0.05;
				}
				if (logTouchScrollSlide_ <= 0.95 && logTouchScrollSlide_ >= - 0.95)
				{
					logTouchScrollSlide_ = 0;
				}
			}
		}
		
		/// <summary>
		/// 天狗用の、ログを表示させるだけし開始になる以下の設定をやる
		/// </summary>
		public void  SetScrollSetting(Graphics g)
		{
			int TextYSpace = 23;
			int gh1 = view_.GetGameHeight();
			int y4 = (gh1 - (240)) / 2;
			
			// temp1 is the part-row pixel offset. Because the int division truncates toward zero,
			// a camera of -50.4 gives -50.4 - (-46) = -4.4, so the rows are drawn 4.4 pixels
			// higher while scrollValue_ supplies the whole rows.
			double temp1 = logCameraY - (int) (logCameraY) / TextYSpace * TextYSpace;
			if (selectCategory_ == 4)
			{
				// The clerk page does not scroll, so the camera is pinned at 0 and
				// SetDontShowTiyokoMessage is called with 0.
				temp1 = 0;
				logCameraY = 0;
				SetDontShowTiyokoMessage(0);
			}
			
			int gh = view_.GetGameHeight();
			int py2 = (gh - (240)) / 2;
			g.SetOrigin(0, 0);
			// The clip is GetLogViewHeight()+1 pixels tall, placed from the centered 240-pixel
			// area plus Y_ADJUST[4], so extra rows drawn by DrawListString are cut off.
			g.SetClip(0, 28 + py2 + Y_ADJUST[4], 240, GetLogViewHeight() + 1);
			
			g.SetOrigin(0, screenAllOffSet + y4 - 101 + (int) temp1 + 40 + 23);
		}
		
		/// <summary>
		/// マイナスにすると小数になる
		/// </summary>
		public void  SetHasuuFlat()
		{
			int TextYSpace = 23;
			// Snaps the camera to a whole row. C# % keeps the sign of a double, so -50.4 % 23 is
			// -4.4 and the camera becomes -46, which gives scrollValue_ 2.
			logCameraY -= logCameraY % TextYSpace;
			scrollValue_ = (int) (- (1 * logCameraY) / TextYSpace);
		}
		
		public bool NoRestTopping()
		{
			// True once costNow_ reaches or passes costMax_.
			int REST = costMax_ - costNow_;
			if (REST <= 0)
			{
				return true;
			}
			return false;
		}
		
		public bool CantSelectNowIs()
		{
			// Checks run in order: cost spent, certain speech bubble ids in mode 1, sweets effects
			// still playing, combo lock in mode 1, eating wait, then the set-wait flags and
			// whether the cloth is fully open. Selection is allowed only when every check passes.
			int REST = costMax_ - costNow_;
			if (REST <= 0)
			{
				//時間切れ
				return true;
			}
			if (mode_ == 1)
			{
				if (D_Chara_1.dendouFukidashiStringId_ == 1 || D_Chara_1.dendouFukidashiStringId_ == 39 || D_Chara_1.dendouFukidashiStringId_ == 40 || D_Chara_1.dendouFukidashiStringId_ == 41 || D_Chara_1.dendouFukidashiStringId_ == 42)
				{
					return true;
				}
			}
			if (! Sweets.GetInstance().CheckAllEffectEnd())
			{
				return true;
			}
			if (mode_ == 1 && sweetsComboCantSelect_)
			{
				return true;
			}
			if (dendou_eat_wait)
			{
				return true;
			}
			if (! okashiSetWaitAdvance_ && ! okashiSetWait_ && ! dendou_eat_wait && CheckNunoFullOpen())
			{
				return false;
			}
			return true;
		}

		public void SetListTouchSelect(int touchX, int touchAbsY, int touchY)
		{
			int lineSpace = 23;
			androidExpand = 0;
			// androidExpand is the screen y of the list's bottom edge. Taps below it, or left of
			// NUNO_OPEN_MAX, do not change the selection.
			androidExpand = (view_.GetGameHeight() - 240) / 2 + 28 + GetLogViewHeight();
			if (touchY > androidExpand)
			{
				//はみ出し
				return;
			}
			/**
			* LISTの右側限界値
			*/
			if (touchX < NUNO_OPEN_MAX)
			{
				return;
			}
			double temp1 = logCameraY - (int) (logCameraY) / lineSpace * lineSpace;
			//20220321
			int dd = 0;
			//20211024
			dd = (touchAbsY - 80 + 1 - (int) (temp1)) / lineSpace;
			beforeSelectList_ = select_;
			select_ = scrollValue_ + dd;
			if (select_ < 0)
			{
				select_ = 0;
			}
			if (beforeSelectList_ != select_)
			{
				texSweetFrame_ = 0;
			}
			// Any accepted tap arms the confirm, so the next clean tap on the same row presses the
			// key in OnTouchCamera.
			readyToDecide_ = true;
		}
		
		/// <summary>
		/// Uses the same row math as SetListTouchSelect but without the bottom-edge check or the
		/// clamp at 0. It returns -1 for touches left of the list.
		/// </summary>
		public int GetListTouchSelect(int touchX, int touchY)
		{
			
			/**
			* LISTの右側限界値
			*/
			if (touchX < NUNO_OPEN_MAX)
			{
				return - 1;
			}
			int lineSpace = 23;
			double temp1 = logCameraY - (int) (logCameraY) / lineSpace * lineSpace;
			int dd = 0;
			//2021
			//21024
			dd = (touchY - 80 + 1 - (int) (temp1)) / lineSpace;
			
			return scrollValue_ + dd;
		}
		
		public void  SetEffect(int x, int y)
		{
			effect_x = x;
			effect_y = y;
			drawEffect_ = true;
		}
		
		public void  InitEffect()
		{
			// -9999 places the marker far off screen, and drawEffect_ false also stops DrawEffect
			// from drawing it.
			effect_x = - 9999;
			effect_y = - 9999;
			drawEffect_ = false;
		}

		public void DrawEffect(Graphics g)
		{
			if (!drawEffect_)
			{
				return;
			}

			// Loops four animation frames, each shown for three ticks of frame_.
			main.AppData.resCom_.DrawSeb(g, (float)effect_x, (float)effect_y, 271, frame_ / 3 % 4);
		}
	}
}
