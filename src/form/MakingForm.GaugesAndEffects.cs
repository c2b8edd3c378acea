/*
 * Draws and advances the overlays of the making screen. These are the topping banner, the end
 * comment, the blinking record badges, the evolution smoke, the combo count and the calorie
 * readout, plus the "dendou" gauge, its pulse effects and the sliding "nuno" cloth. Much of the
 * state is held in static fields shared across the partial class. Each Update* method moves a
 * counter forward by one tick, and the matching Draw* method reads it. So smoke, gauge shake,
 * up-effects and the cloth only progress if their Update call runs every frame.
 */
namespace form
{
	public partial class MakingForm : MyFormBase
	{
		public void DrawNowToppingInfo(bririlin.unity.ui.Graphics g)
		{
			// Returning here is harmless because the font has not been changed yet. Later paths
			// restore the saved size at the end, so the smaller non-Jp size does not leak into
			// other drawing.
			if (dontShowTiyokoMessage_ > 0 && !NoRestTopping())
			{
				return;
			}
			bririlin.unity.ui.Font font = g.GetFont(null);
			int currentSize = font.GetSize();
			if (!Jp())
			{
				font.SetSize(10, true);
				g.SetFont(font);
			}
			int x = 122;
			int y = 168 + Y_ADJUST[12];
			// ex is the remaining topping budget drawn in the default category. For example,
			// costMax_ 10 and costNow_ 7 draws 3.
			int ex = costMax_ - costNow_;
			if (selectCategory_ == 1)
			{
				if (mode_ == 0)
				{
					main.AppData.resCom_.DrawSeb(g, x, y, 166, 1);
					// With item 39 held, at most one material present and no dish sauce, the text
					// alternates every 50 frames: the first message on frames 0–49, the second on
					// frames 50–99.
					if (form.GameForm.CheckHaveItem(39) && data.Sweets.GetInstance().haveMaterial_.Size() <= 1 && !form.MakingForm.dishSauce_)
					{
						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
						if (frame_ / 50 % 2 == 0)
						{
							g.DrawString("ﾍﾞｰｽ菓子を選択", 126, y + 4, 1);
						}
						else
						{
							g.DrawString("皿にｼﾛｯﾌﾟ可能", 126, y + 4, 1);
						}
					}
					else
					{
						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
						g.DrawString("ﾍﾞｰｽ菓子を選択", 126, y + 4, 1);
					}
				}
			}
			else if (selectCategory_ == 4)
			{
				main.AppData.resCom_.DrawSeb(g, x, y, 166, 1);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("最後の仕上げ", 126, y + 4, 1);
			}
			else
			{
				if (mode_ == 0)
				{
					main.AppData.resCom_.DrawSeb(g, x, y, 166, 0);
					main.AppData.GetInstance().DrawNumImage(g, 120, ex, x + 71, y + 5);
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString("ﾄｯﾋﾟﾝｸﾞ残り", 126, y + 4, 1);
				}
			}
			font.SetSize(currentSize, true);
			g.SetFont(font);
		}

		/// <summary>
		/// Picks the largest of appearance, taste and flavor. The comparisons are strict, so ties
		/// go to the earlier stat. Then it picks one of three lines by the thresholds 600 and 300.
		/// For example, appearance 400, taste 400 and flavor 250 keeps type 0, and 400 selects the
		/// middle appearance line.
		/// </summary>
		public string GetEndComment(data.Sweets sweets)
		{
			string comment = string.Empty;
			int maxValue = 0;
			int type = 0;
			maxValue = sweets.finalAppearance_;
			if (sweets.finalTaste_ > maxValue)
			{
				maxValue = sweets.finalTaste_;
				type = 1;
			}
			if (sweets.finalFlavor_ > maxValue)
			{
				maxValue = sweets.finalFlavor_;
				type = 2;
			}
			switch (type)
			{
				case 0:
				{
					if (maxValue >= 600)
					{
						comment = "はっ…うっとりしてしまいました。";
					}
					else
					{
						if (maxValue >= 300)
						{
							comment = "見栄えが素晴らしいですね!!";
						}
						else
						{
							comment = "なかなかのいい感じですね。";
						}
					}
					break;
				}

				case 1:
				{
					if (maxValue >= 600)
					{
						comment = "これはよだれが止まりません!!早く食べたいです。";
					}
					else
					{
						if (maxValue >= 300)
						{
							comment = "とてもおいしそうですね!!";
						}
						else
						{
							comment = "おいしそうですね。";
						}
					}
					break;
				}

				case 2:
				{
					if (maxValue >= 600)
					{
						comment = "ほぅ…芳醇な香りですね!!";
					}
					else
					{
						if (maxValue >= 300)
						{
							comment = "ふんわり優しい香り…!!";
						}
						else
						{
							comment = "甘い匂いがします。";
						}
					}
					break;
				}
			}
			return comment;
		}

		/// <summary>
		/// Blinks the badge: it is drawn for 12 frames, then hidden for 12. Nothing is drawn while
		/// GetAllCookAmount() is 0.
		/// </summary>
		public static void DrawNewRecord(bririlin.unity.ui.Graphics g, int x, int y, int frame)
		{
			if (main.AppData.GetInstance().GetAllCookAmount() == 0)
			{
				return;
			}
			if (frame / 12 % 2 == 0)
			{
				main.AppData.resCom_.DrawSeb(g, x, y, 171, 0);
			}
		}

		public void DrawStatusNewRecord(bririlin.unity.ui.Graphics g)
		{
			// Nothing is compared or stored while mode_ is 1 or 2.
			if (mode_ == 1)
			{
				return;
			}
			if (mode_ == 2)
			{
				return;
			}
			// Each final stat beyond its stored best in save_.ints overwrites that best. This
			// method never clears the newRecord_ flags, so badges keep blinking on later calls
			// after the stored value has caught up. The rows sit 15 px apart.
			if (data.Sweets.GetInstance().finalAppearance_ > apdat_.save_.ints[62])
			{
				apdat_.save_.ints[62] = data.Sweets.GetInstance().finalAppearance_;
				newRecord_app = true;
			}
			if (data.Sweets.GetInstance().finalTaste_ > apdat_.save_.ints[63])
			{
				apdat_.save_.ints[63] = data.Sweets.GetInstance().finalTaste_;
				newRecord_tas = true;
			}
			if (data.Sweets.GetInstance().finalFlavor_ > apdat_.save_.ints[64])
			{
				apdat_.save_.ints[64] = data.Sweets.GetInstance().finalFlavor_;
				newRecord_fla = true;
			}
			if (newRecord_app)
			{
				DrawNewRecord(g, 27, 193 + Y_ADJUST[16], frame_);
			}
			if (newRecord_tas)
			{
				DrawNewRecord(g, 27, 208 + Y_ADJUST[16], frame_);
			}
			if (newRecord_fla)
			{
				DrawNewRecord(g, 27, 223 + Y_ADJUST[16], frame_);
			}
		}

		public void DrawEvolvedSmoke(bririlin.unity.ui.Graphics g)
		{
			if (drawEvolvedSmoke_ > 0)
			{
				for (int i = 0; i < SMOKE_AMOUNT; i++)
				{
					// All three puffs of an entry share one frame, 3 minus ((counter-1)/5)%4,
					// which steps every 5 ticks. Counter 20 gives frame 0 and counter 1 gives
					// frame 3. The side puffs sit 30 px left and right of the centre, 10 px
					// higher.
					main.AppData.resEffect_.DrawSeb(g, evolvedSmoke_[i][0] - 30, evolvedSmoke_[i][1] - 10, 20, 3 - (drawEvolvedSmoke_ - 1) / 5 % 4);
					main.AppData.resEffect_.DrawSeb(g, evolvedSmoke_[i][0] + 30, evolvedSmoke_[i][1] - 10, 20, 3 - (drawEvolvedSmoke_ - 1) / 5 % 4);
					main.AppData.resEffect_.DrawSeb(g, evolvedSmoke_[i][0], evolvedSmoke_[i][1], 20, 3 - (drawEvolvedSmoke_ - 1) / 5 % 4);
				}
				// On the last tick the talk form is pushed, and flag_list[47] is set. Later smoke
				// runs skip it while that flag stays set.
				if (drawEvolvedSmoke_ <= 1 && !GameForm.flag_list[47])
				{
					Push(SubForm.MakeTalkForm("やりましたね!!<br>新しいレシピの発見ですよ!!\tいくつかの食材の組み合せで、新しいレシピを見つけることがあります。\tお菓子のおいしさもググっとアップして完成が楽しみですね!!"));
					GameForm.flag_list[47] = true;
				}
			}
		}

		/// <summary>
		/// Counts the smoke timer down to zero; DrawEvolvedSmoke stops drawing at 0.
		/// </summary>
		public void UpdateEvolvedSmoke()
		{
			if (drawEvolvedSmoke_ > 0)
			{
				drawEvolvedSmoke_--;
			}
		}

		/// <summary>
		/// Puts every smoke entry back at (34,110).
		/// </summary>
		public static void ResetEvolvedSmoke()
		{
			for (int i = 0; i < SMOKE_AMOUNT; i++)
			{
				evolvedSmoke_[i][0] = 34;
				evolvedSmoke_[i][1] = 110;
			}
		}

		public static void DrawSkillUseHuman(bririlin.unity.ui.Graphics g)
		{
			// The Human is drawn at its own position and frame only while useSkillBeforeWait_ is
			// zero or more.
			if (useSkillBeforeWait_ >= 0)
			{
				game.Human chara = useSkillHuman_;
				useSkillHuman_.Draw(g, (int) chara.x_, (int) chara.y_, chara.frame_);
			}
		}

		public static void UpdateSkillUseHuman()
		{
			if (useSkillHuman_.exist_)
			{
				try
				{
					useSkillHuman_.Update();
				}
				catch (System.Exception e)
				{
					bririlin.unity.util.Log.Info(e);
				}
			}
		}

		public void DrawComboAmount(bririlin.unity.ui.Graphics g)
		{
			if (comboAmountNow_ == 0)
			{
				return;
			}
			int iconAdjust = Y_ADJUST[11];
			// From two digits on, both number and icon shift 5 px right (52 to 57, 53 to 58).
			if (comboAmountNow_ <= 9)
			{
				main.AppData.GetInstance().DrawNumImage(g, 93, comboAmountNow_, 52, 66 + iconAdjust, 4);
				main.AppData.resEffect_.DrawSeb(g, 53f, 67 + iconAdjust, 26, 0);
			}
			else
			{
				main.AppData.GetInstance().DrawNumImage(g, 93, comboAmountNow_, 57, 66 + iconAdjust, 4);
				main.AppData.resEffect_.DrawSeb(g, 58f, 67 + iconAdjust, 26, 0);
			}
			// The shown count stays until no combo popup is alive. Then it is cleared so the next
			// call returns early.
			if (GetComboAmount() == 0)
			{
				comboAmountNow_ = 0;
			}
		}

		/// <summary>
		/// okashiSetWaitAdvance_ ends true if any held material has not emitted its effect, any
		/// combo popup is alive, or setAfterWait_ is positive. It ends false only when none of
		/// these hold.
		/// </summary>
		public void CheckOkashiWait()
		{
			int count = 0;
			for (int i = 0; i < data.Sweets.GetInstance().haveMaterial_.Size(); i++)
			{
				if (!((data.Material) data.Sweets.GetInstance().haveMaterial_.ElementAt(i)).emitEffect_)
				{
					count++;
				}
			}
			if (count > 0)
			{
				okashiSetWaitAdvance_ = true;
			}
			else
			{
				if (GetComboAmount() > 0)
				{
					okashiSetWaitAdvance_ = true;
				}
				else
				{
					okashiSetWaitAdvance_ = false;
				}
			}
			if (setAfterWait_ > 0)
			{
				okashiSetWaitAdvance_ = true;
			}
		}

		public void DrawCalory(bririlin.unity.ui.Graphics g)
		{
			// The frame counter advances on every call, including calls that return early for
			// mode_ 1 or 2.
			calory_frame++;
			if (mode_ == 1)
			{
				return;
			}
			if (mode_ == 2)
			{
				return;
			}
			int iconAdjust = Y_ADJUST[16];
			// With at most one material, 0 is shown and no warning text is drawn.
			if (data.Sweets.GetInstance().haveMaterial_.Size() <= 1)
			{
				main.AppData.GetInstance().DrawNumImage(g, 168, 0, 196, 209 + iconAdjust, 4);
				return;
			}
			int calory = data.Sweets.GetInstance().calory_;
			// Only the displayed number goes through Graph.Easing between before_calory and
			// calory, driven by calory_frame. The warning below uses the real calory.
			int calory1 = bririlin.unity.graph.Graph.Easing(before_calory, calory, 10, calory_frame, 80);
			main.AppData.GetInstance().DrawNumImage(g, 168, calory1, 196, 209 + iconAdjust, 4);
			bool existFood = false;
			int i;
			for (i = 0; i < data.Sweets.GetInstance().haveMaterial_.Size(); i++)
			{
				if (((data.Material) data.Sweets.GetInstance().haveMaterial_.ElementAt(i)).genre_ == 3)
				{
					existFood = true;
					break;
				}
			}
			// The warning appears only if some held material has genre_ 3.
			if (!existFood)
			{
				return;
			}
			string diet = string.Empty;
			diet = "まだいけます";
			// The band is chosen by the remaining room under the limit. Negative room sets
			// calory_over, which is not cleared here, and shows red text. Example: limit 1000 and
			// calory 850 give room 150, which is not under 100 but is under 200, so the second
			// warning is chosen.
			int containable = data.Sweets.GetInstance().GetCaloryLimit() - calory;
			int limit = data.Sweets.GetInstance().GetCaloryLimit();
			int amari01 = (int) (limit * 0.1);
			int amari02 = (int) (limit * 0.2);
			int amari03 = (int) (limit * 0.3);
			if (containable < 0)
			{
				data.Sweets.GetInstance().calory_over = true;
				diet = "<co=ff0000>高ｶﾛﾘｰです";
			}
			else
			{
				if (containable < amari01)
				{
					diet = "そろそろ限界";
				}
				else
				{
					if (containable < amari02)
					{
						diet = "高ｶﾛﾘｰ注意";
					}
					else
					{
						if (containable < amari03)
						{
							diet = "まだいけます";
						}
					}
				}
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			// Jp text goes through DrawString2. Other languages are laid out by TextLayout within
			// 90 px.
			if (Jp())
			{
				g.DrawString2(LF("10"), diet, 183, 225 + iconAdjust, 2);
			}
			else
			{
				bririlin.unity.ui.TextLayout.Draw(LF("10"), g, diet, 145f, 225 + iconAdjust, 
					90f, 11f, g.GetColor(), 0, 34);
			}
		}

		public void DrawCaloryLimit(bririlin.unity.ui.Graphics g)
		{
			int limit = data.Sweets.GetInstance().GetCaloryLimit();
			main.AppData.GetInstance().DrawNumImage(g, 168, limit, 235, 220, 4);
		}

		/// <summary>
		/// Counts combo popups whose exist_ is set. DrawComboAmount and CheckOkashiWait both use
		/// it.
		/// </summary>
		public int GetComboAmount()
		{
			int amount = 0;
			for (int i = 0; i < data.Sweets.GetInstance().comboPop_.Size(); i++)
			{
				if (((data.ComboPopup) data.Sweets.GetInstance().comboPop_.ElementAt(i)).exist_)
				{
					amount++;
				}
			}
			return amount;
		}

		public static void ChangeMakingMode(int mode)
		{
			makingMode_ = mode;
		}

		/// <summary>
		/// Returns the static mode; mode 0 makes CheckNunoFullOpen report open.
		/// </summary>
		public static int GetNowMode()
		{
			return makingMode_;
		}

		/// <summary>
		/// Clears used_ on every material in the four available lists so each can be chosen again.
		/// </summary>
		public void AllMaterialUsedInit()
		{
			for (int i = 0; i < form.GameForm.availDeco_.Size(); i++)
			{
				((data.Material) GameForm.availDeco_.ElementAt(i)).used_ = false;
			}
			for (int i = 0; i < form.GameForm.availMain_.Size(); i++)
			{
				((data.Material) GameForm.availMain_.ElementAt(i)).used_ = false;
			}
			for (int i = 0; i < form.GameForm.availSauce_.Size(); i++)
			{
				((data.Material) GameForm.availSauce_.ElementAt(i)).used_ = false;
			}
			for (int i = 0; i < form.GameForm.availDish_.Size(); i++)
			{
				((data.Material) GameForm.availDish_.ElementAt(i)).used_ = false;
			}
		}

		public void DrawBlindOrderNow(bririlin.unity.ui.Graphics g)
		{
			// Drawn only while the bubble frame is positive and save_.ints[56] is 1 with
			// alphaRectPossible_. The render mode is set back to (0,255,0) after the fill.
			if (D_Chara_1.dendouFukidashiFrame_ > 0 && main.AppData.GetInstance().save_.ints[56] == 1 && main.AppData.alphaRectPossible_)
			{
				if (main.AppData.GetInstance().save_.ints[56] == 1 && main.AppData.alphaRectPossible_)
				{
					g.SetRenderMode(1, 80, 175);
				}
				g.SetColor(0, 0, 0);
				g.FillRect(0, 29 + Y_ADJUST[16], 124f, 147f);
				if (main.AppData.GetInstance().save_.ints[56] == 1 && main.AppData.alphaRectPossible_)
				{
					g.SetRenderMode(0, 255, 0);
				}
			}
		}

		/// <summary>
		/// Clears the bubble with -1 values and turns off the flash, effect and erase flags before
		/// the eat wait begins.
		/// </summary>
		public void DendouOkashiFinish()
		{
			slide_x = 0;
			slide_accel = 1;
			form.MakingForm.dendou_eat_wait = true;
			redFlash_ = false;
			D_Chara_1.SetDendouFukidashi(-1, -1, -1);
			drawEffect_ = false;
			eraseDendouSweets_ = false;
		}

		public void DrawManzokuGauge(bririlin.unity.ui.Graphics g)
		{
			// A dendouSaitenFrame_ of -1 means no gauge is shown.
			if (dendouSaitenFrame_ == -1)
			{
				return;
			}
			// The origin is saved and restored at the end. Everything drawn here is relative to x
			// 3 and the shifted y.
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.SetOrigin(3, oy + 12 + Y_ADJUST[16]);
			int fixX = 0;
			int fixY = 0;
			// While shake ticks remain, the frame is offset by AppData.Random(2) on each axis.
			if (dendou_manzoku_gauge_bure > 0)
			{
				fixX = main.AppData.Random(2);
				fixY = main.AppData.Random(2);
			}
			int width = 78;
			int height = 123;
			int startX = 20 + fixX;
			int startY = 32 + fixY;
			g.SetColor(121, 57, 55);
			// The dark outer rectangle shows as a 2 px border around the light inner area.
			g.FillRect(startX, startY, width, height);
			g.SetColor(243, 242, 227);
			g.FillRect(startX + 2, startY + 2, width - 2 * 2, height - 2 * 2);
			int paintStartX = startX + 2;
			int paintStartY = startY + height - 2;
			int paintWidth = width - 2 * 2;
			int paintHeight = 0;
			// Fill height scales the 119 px inner height by gauge/396 in integer math. Gauge 198
			// gives 119*100*198/396/100 = 59.
			paintHeight = (height - 2 * 2) * 100 * dendou_manzoku_gauge / 396
				 / 100;
			int percent = 100 * dendou_manzoku_gauge / 396;
			// percent runs 0 to 100 because the gauge is capped at 396. The first argument falls
			// from 200 to 50 and the third rises from 155 to 255.
			double[] rgb = apdat_.HSV2RGB(200 - percent * 1.5, 200, 155 + percent);
			int cr = (int) rgb[0];
			int cg = (int) rgb[1];
			int cb = (int) rgb[2];
			// Each remaining shake tick brightens every channel by 30, and the result is clamped
			// to 255.
			if (dendou_manzoku_gauge_bure > 0)
			{
				cr += dendou_manzoku_gauge_bure * 30;
				cg += dendou_manzoku_gauge_bure * 30;
				cb += dendou_manzoku_gauge_bure * 30;
			}
			if (cr > 255)
			{
				cr = 255;
			}
			if (cg > 255)
			{
				cg = 255;
			}
			if (cb > 255)
			{
				cb = 255;
			}
			g.SetColor(cr, cg, cb);
			int borderPaintHeight = 0;
			borderPaintHeight = height * dendouNowBorder_ / 396;
			// Once the gauge reaches the border, the fill is raised to at least the red line's
			// height so the two meet.
			if (dendouNowBorder_ <= dendou_manzoku_gauge && paintHeight < borderPaintHeight)
			{
				paintHeight = borderPaintHeight;
			}
			// A full gauge fills the whole inner area regardless of rounding.
			if (dendou_manzoku_gauge >= 396)
			{
				paintHeight = height - 2 * 2;
			}
			g.FillRect(paintStartX, paintStartY - paintHeight, paintWidth, paintHeight);
			int minY = paintStartY - borderPaintHeight;
			g.SetColor(255, 0, 0);
			g.DrawLine(10.0f, minY + 1, 108.0f, minY + 1, 1f);
			if (dendou_manzoku_gauge >= dendouNowBorder_)
			{
				// The image frame comes from manzokuFrame_: 0 gives 2, 1 gives 1, and anything
				// higher gives 3.
				int manzokuImageFrame = 0;
				if (manzokuFrame_ / 1 < 1)
				{
					manzokuImageFrame = 2;
				}
				else
				{
					if (manzokuFrame_ / 1 < 2)
					{
						manzokuImageFrame = 1;
					}
					else
					{
						manzokuImageFrame = 3;
					}
				}
				int fixManzokuGaugeY = 0;
				// The bob offset over an 80-frame cycle runs 0, 1, 2, 1.
				if (frame_ / 20 % 4 == 0)
				{
					fixManzokuGaugeY = 0;
				}
				else
				{
					if (frame_ / 20 % 4 == 1)
					{
						fixManzokuGaugeY = 1;
					}
					else
					{
						if (frame_ / 20 % 4 == 2)
						{
							fixManzokuGaugeY = 2;
						}
						else
						{
							if (frame_ / 20 % 4 == 3)
							{
								fixManzokuGaugeY = 1;
							}
						}
					}
				}
				if (dendou_manzoku_gauge >= 396)
				{
					main.AppData.resEffect_.DrawSeb(g, -3, 73 + fixManzokuGaugeY, 74, 0);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, 16, 73 + fixManzokuGaugeY, 67, manzokuImageFrame);
				}
				// Three sparkles toggle between two frames every 6 frames.
				main.AppData.resEffect_.DrawSeb(g, 30f, 40f, 0, frame_ / 6 % 2);
				main.AppData.resEffect_.DrawSeb(g, 100f, 100f, 0, frame_ / 6 % 2);
				main.AppData.resEffect_.DrawSeb(g, 10f, 130f, 0, frame_ / 6 % 2);
			}
			g.SetOrigin(ox, oy);
		}

		public static void UpdateDendouManzokuGauge()
		{
			if (dendou_manzoku_gauge_bure > 0)
			{
				dendou_manzoku_gauge_bure--;
			}
		}

		/// <summary>
		/// The gauge is capped at 396 and shake is set to 3 ticks. The up-effect still receives the
		/// raw add, even when capping cut it short.
		/// </summary>
		public static void AddDendouManzokuGauge(int add)
		{
			dendou_manzoku_gauge += add;
			dendou_manzoku_gauge_bure = 3;
			if (dendou_manzoku_gauge >= 396)
			{
				dendou_manzoku_gauge = 396;
			}
			SetDendouUpEffect(add);
		}

		/// <summary>
		/// The first slot holding -1 gets counter 1 and the size. If no slot is free, the effect is
		/// dropped.
		/// </summary>
		public static void SetDendouUpEffect(int add)
		{
			for (int i = 0; i < dendouUpEffect_.Length; i++)
			{
				if (dendouUpEffect_[i] == -1)
				{
					dendouUpEffect_[i] = 1;
					dendouUpSize_[i] = add;
					break;
				}
			}
		}

		/// <summary>
		/// Active slots count up from 1, and each is freed when it reaches 30, which takes 29
		/// updates.
		/// </summary>
		public static void UpdateDendouUpEffect()
		{
			for (int i = 0; i < dendouUpEffect_.Length; i++)
			{
				if (dendouUpEffect_[i] != -1)
				{
					dendouUpEffect_[i]++;
				}
				if (dendouUpEffect_[i] >= 30)
				{
					dendouUpEffect_[i] = -1;
					dendouUpSize_[i] = -1;
				}
			}
		}

		public static void DrawDendouUpEffect(bririlin.unity.ui.Graphics g)
		{
		}

		public void DrawDendouUpBack(bririlin.unity.ui.Graphics g)
		{
			// With bure capped at 2, render mode arguments are (1,85,170) at 0, (1,170,85) at 1
			// and (1,255,0) at 2. The mode is reset to (0,255,0) at the end.
			int bure = System.Math.Min(dendou_manzoku_gauge_bure, 2);
			g.SetRenderMode(1, 255 - (2 - bure) * 85, (2
				 - bure) * 85);
			// One clipped background is drawn if any slot is active; break stops it repeating per
			// slot.
			for (int i = 0; i < dendouUpEffect_.Length; i++)
			{
				if (dendouUpEffect_[i] != -1)
				{
					int fixY = 0;
					fixY = frame_ / 2 % 4;
					g.SetClip(0, 29 + Y_ADJUST[11], 124, 152);
					main.AppData.resEffect_.DrawSeb(g, 0, 29f, 72, fixY);
					g.ClearClip();
					break;
				}
			}
			g.SetRenderMode(0, 255, 0);
		}

		public static void InitDendouManzokuGauge()
		{
			dendou_manzoku_gauge = 0;
		}

		public static void DrawScreenNuno(bririlin.unity.ui.Graphics g)
		{
			// The cloth slides left by nunoZureX_.
			main.AppData.resCom_.DrawSeb(g, -36 - nunoZureX_, 29 + Y_ADJUST
				[16], 229);
		}

		/// <summary>
		/// A wait counts down to 1, then each tick moves by the accel, which grows and wraps to 0
		/// after 20. Starting from accel 0, the offset goes 0, 1, 3, 6, 10. Opening clamps at
		/// NUNO_OPEN_MAX and closing at 0. Either end sets its wait to -1 and zeroes the accel.
		/// Open and close can both step in the same tick.
		/// </summary>
		public static void UpdateScreenNuno()
		{
			if (nunoOpenWait_ > 0)
			{
				if (nunoOpenWait_ == 1)
				{
					nunoZureX_ += nunoZureAccel_;
					nunoZureAccel_++;
					if (nunoZureAccel_ > 20)
					{
						nunoZureAccel_ = 0;
					}
					if (nunoZureX_ > NUNO_OPEN_MAX)
					{
						nunoZureX_ = NUNO_OPEN_MAX;
						nunoOpenWait_ = -1;
						nunoZureAccel_ = 0;
					}
				}
				else
				{
					nunoOpenWait_--;
				}
			}
			if (nunoCloseWait_ > 0)
			{
				if (nunoCloseWait_ == 1)
				{
					nunoZureX_ -= nunoZureAccel_;
					nunoZureAccel_++;
					if (nunoZureAccel_ > 20)
					{
						nunoZureAccel_ = 0;
					}
					if (nunoZureX_ < 0)
					{
						nunoZureX_ = 0;
						nunoCloseWait_ = -1;
						nunoZureAccel_ = 0;
					}
				}
				else
				{
					nunoCloseWait_--;
				}
			}
		}

		public bool CheckNunoFullOpen()
		{
			// Making mode 0 counts as open without checking the cloth offset.
			if (GetNowMode() == 0)
			{
				return true;
			}
			if (nunoZureX_ >= NUNO_OPEN_MAX)
			{
				return true;
			}
			return false;
		}

		public static void SetNunoOpen(int wait)
		{
			nunoOpenWait_ = wait;
		}

		public static void SetNunoClose(int wait)
		{
			// A close request is ignored once dendouJudgeNowStage_ has reached dendouJudgeMax_.
			if (dendouJudgeNowStage_ >= dendouJudgeMax_)
			{
				return;
			}
			nunoCloseWait_ = wait;
		}
	}
}
