/*
 * Draws several sub-menu panels onto a Graphics surface: one sweet's three stat rows with grade
 * icons and bonus overlays, a four-page shop information window chosen by scrollValue_, a window
 * announcing a newly obtained material, and simple bordered frames. It also rolls a random growth
 * amount. The drawing methods read shared form state: frame_ drives blinking, bobbing and timed
 * reveals, scrollValue_ and page_ drive paging, and apdat_ plus GameForm statics supply the game
 * figures. DrawParamData puts back the caller's origin before it returns, and DrawShopInfoWindow
 * puts back the caller's font size. Besides drawing, DrawGetNewMaterialWindow registers touch
 * input through GameView.AddTouch.
 */
using bririlin.unity.ui;

using System;

using main;
using surface;
using game;
using data;

namespace form {
/******************************************
 * サブメニュー　フォーム
****************************************** */

public partial class SubForm : MyFormBase, java.lang.JRunnable{
	
	/** ---------------------------------------------
	 * 菓子の能力値をお絵かき
	 * @param x
	 * @param y
	 --------------------------------------------- */
	public void DrawParamData(Graphics g, data.Sweets tempSweets, int x, int y) {
		// The caller's origin is saved here and restored at the end. After SetOrigin, every
		// coordinate in this method is relative to (x, y).
		int backX = g.GetOriginX();
		int backY = g.GetOriginY();
		g.SetOrigin(x, y);
		
		// Draws the stat panel background, then an outer border, then a lighter inner border one
		// pixel inside it.
		g.SetColor(255, 235, 219);
		g.FillRect(119f, 94f, 99f, 68f);
		
		g.SetColor(250, 232, 212);
		g.DrawRect2(119f, 94f, 99f, 68f);
		
		g.SetColor(254, 249, 237);
		g.DrawRect(120f, 95f, 96f, 65f);
		
		// These are the y positions of the three stat rows, 21 pixels apart. Each row gets an icon
		// at x 121 and a label at x 136, and the last DrawSeb argument picks row frame 0, 1 or 2.
		int APPEARANCE=101;
		int TASTE=122;
		int FLAVOR=143;
		main.AppData.resEffect_.DrawSeb(g, 121, APPEARANCE, 4, 0);
		main.AppData.resEffect_.DrawSeb(g, 121, TASTE, 4, 1);
		main.AppData.resEffect_.DrawSeb(g, 121, FLAVOR, 4, 2);

		main.AppData.resCom_.DrawSeb(g, 136, APPEARANCE, 73, 0);
		main.AppData.resCom_.DrawSeb(g, 136, TASTE, 73, 1);
		main.AppData.resCom_.DrawSeb(g, 136, FLAVOR, 73, 2);

		////////////////////////////////////
		// パラメータ
		int bufAppearance = tempSweets.finalAppearance_;
		int bufTaste = tempSweets.finalTaste_;
		int bufFlavor = tempSweets.finalFlavor_;
		// When Sweets.infoNow_ is set, each final stat is scaled by the shop-wide product
		// magnification and then by the sweet's own multiplier for that stat, truncating to int
		// after each step. For example, taste 200 with magnification 1.5 and a taste multiplier of
		// 1.1 gives 300 and then 330. Otherwise the three values come from MakingForm's temp_boost
		// fields, and the final stats are ignored.
		if(data.Sweets.infoNow_) {
			bufAppearance = (int)(bufAppearance * GameForm.GetProductMag());
			bufTaste = (int)(bufTaste * GameForm.GetProductMag());
			bufFlavor = (int)(bufFlavor * GameForm.GetProductMag());

			bufAppearance = (int)(bufAppearance * tempSweets.GetKyoukaMagVolume());
			bufTaste = (int)(bufTaste * tempSweets.GetKyoukaMagTaste());
			bufFlavor = (int)(bufFlavor * tempSweets.GetKyoukaMagFlavor());
		}
		else {
			bufAppearance = MakingForm.temp_boost_app;
			bufTaste = MakingForm.temp_boost_tas;
			bufFlavor = MakingForm.temp_boost_fla;
		}
		
		// Bonuses are added in both branches, after any scaling, so bonuses are never multiplied.
		bufAppearance += tempSweets.bonusAppearance_;
		bufTaste += tempSweets.bonusTaste_;
		bufFlavor += tempSweets.bonusFlavor_;
		/////////////////////////////////////
		// 補正
		bool mAxAppearance = false;
		bool mAxtAste = false;
		bool mAxFlavor = false;
		// Each stat is clamped to GetParamLimit. A value equal to the limit also sets its flag,
		// and the flag turns on the blinking marker drawn further down.
		if(bufAppearance >= MyFormBase.apdat_.GetParamLimit()) {
			bufAppearance = MyFormBase.apdat_.GetParamLimit();
			mAxAppearance = true;
		}
		if(bufTaste >= MyFormBase.apdat_.GetParamLimit()) {
			bufTaste = MyFormBase.apdat_.GetParamLimit();
			mAxtAste = true;
		}
		if(bufFlavor >= MyFormBase.apdat_.GetParamLimit()) {
			bufFlavor = MyFormBase.apdat_.GetParamLimit();
			mAxFlavor = true;
		}
		
		// If any of the three values has four or more digits, all three grade icons move 2 pixels
		// left. With five or more digits they move a further 10 pixels in Japanese or 7 otherwise,
		// so the icons stay in one column. For example, 12000 in Japanese puts the icons at 175 -
		// 2 - 10 = 163.
		int adjustMoveX = 0;
		if(bufAppearance >= 1000
        || bufTaste >= 1000
          || bufFlavor >= 1000
          ) {
			adjustMoveX = -2;
		}

		int plusStr = 0;
		if(bufAppearance >= 10000
        || bufTaste >= 10000
          || bufFlavor >= 10000
          ) {
			plusStr = MyFormBase.Jp() ? -10 : -7;
		}
		
		// For each row, the number is drawn at x 215, and the grade icon is chosen by
		// MakingForm.CheckGrade from the clamped value.
		main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, bufAppearance, 215, APPEARANCE, 4);
		main.AppData.resCom_.DrawSeb(g, 175+adjustMoveX + plusStr, APPEARANCE, 100, MakingForm.CheckGrade(bufAppearance));

		main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, bufTaste, 215, TASTE, 4);
		main.AppData.resCom_.DrawSeb(g, 175+adjustMoveX + plusStr, TASTE, 100, MakingForm.CheckGrade(bufTaste));
		
		main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, bufFlavor, 215, FLAVOR, 4);
		main.AppData.resCom_.DrawSeb(g, 175+adjustMoveX + plusStr, FLAVOR, 100, MakingForm.CheckGrade(bufFlavor));

		// frame_/12 % 2 flips every 12 frames, so a limit marker is shown for 12 frames and hidden
		// for the next 12.
		if(frame_/12%2 == 0) {
			if(mAxAppearance) {
				main.AppData.resCom_.DrawSeb(g, 188, APPEARANCE, 368);
			}
			if(mAxtAste) {
				main.AppData.resCom_.DrawSeb(g, 188, TASTE, 368);
			}
			if(mAxFlavor) {
				main.AppData.resCom_.DrawSeb(g, 188, FLAVOR, 368);
			}
		}

		int adjustMoveX_texa = 0;
		int adjustMoveY_texa = -1;
		// The bonus overlays blink on their own 10-frame period, and only positive bonuses are
		// shown. The plus sign's x steps 8 pixels per digit (173, 181, 189, 197 for 4, 3, 2 and 1
		// digits) so it sits just left of the number at 213. For example, a bonus of 45 puts the
		// sign at 189.
		if(frame_/10 % 2 == 0) {
			if(tempSweets.bonusAppearance_ > 0) {
				if(tempSweets.bonusAppearance_ >= 1000) { main.AppData.resCom_.DrawSeb(g, 173 + adjustMoveX_texa, APPEARANCE +9, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusAppearance_ >= 100) { main.AppData.resCom_.DrawSeb(g, 181 + adjustMoveX_texa, APPEARANCE +9, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusAppearance_ >= 10) { main.AppData.resCom_.DrawSeb(g, 189 + adjustMoveX_texa, APPEARANCE +9, TYPE_TAP_JOY, 11); }
				else { main.AppData.resCom_.DrawSeb(g, 197 + adjustMoveX_texa, APPEARANCE +9, TYPE_TAP_JOY, 11); }

				main.AppData.GetInstance().DrawNumImage(g, TYPE_TAP_JOY, tempSweets.bonusAppearance_, 213 + adjustMoveX_texa, APPEARANCE +9, 4);
				
			}
			if(tempSweets.bonusTaste_ > 0) {
				if(tempSweets.bonusTaste_ >= 1000) { main.AppData.resCom_.DrawSeb(g, 173 + adjustMoveX_texa, TASTE +9, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusTaste_ >= 100) { main.AppData.resCom_.DrawSeb(g, 181 + adjustMoveX_texa, TASTE +9, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusTaste_ >= 10) { main.AppData.resCom_.DrawSeb(g, 189 + adjustMoveX_texa, TASTE +9, TYPE_TAP_JOY, 11); }
				else { main.AppData.resCom_.DrawSeb(g, 197 + adjustMoveX_texa, TASTE +9, TYPE_TAP_JOY, 11); }

				main.AppData.GetInstance().DrawNumImage(g, TYPE_TAP_JOY, tempSweets.bonusTaste_, 213 + adjustMoveX_texa, TASTE +9, 4);
			}
			if(tempSweets.bonusFlavor_ > 0) {
				if(tempSweets.bonusFlavor_ >= 1000) { main.AppData.resCom_.DrawSeb(g, 173 + adjustMoveX_texa, FLAVOR +9, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusFlavor_ >= 100) { main.AppData.resCom_.DrawSeb(g, 181 + adjustMoveX_texa, FLAVOR +9, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusFlavor_ >= 10) { main.AppData.resCom_.DrawSeb(g, 189 + adjustMoveX_texa, FLAVOR +9, TYPE_TAP_JOY, 11); }
				else { main.AppData.resCom_.DrawSeb(g, 197 + adjustMoveX_texa, FLAVOR +9, TYPE_TAP_JOY, 11); }

				main.AppData.GetInstance().DrawNumImage(g, TYPE_TAP_JOY, tempSweets.bonusFlavor_, 213 + adjustMoveX_texa, FLAVOR +9, 4);
			}
			// The sell-price bonus uses the same blink and digit stepping, shifted by (45, 13) to
			// its own position, and is not drawn when type_ is 31.
			adjustMoveX_texa=45;
			adjustMoveY_texa=13;
			if(tempSweets.bonusSellPrice_ > 0 && type_ != 31) {
				if(tempSweets.bonusSellPrice_ >= 1000) { main.AppData.resCom_.DrawSeb(g, 22 + adjustMoveX_texa, 174 + adjustMoveY_texa, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusSellPrice_ >= 100) { main.AppData.resCom_.DrawSeb(g, 30 + adjustMoveX_texa, 174 + adjustMoveY_texa, TYPE_TAP_JOY, 11); }
				else if(tempSweets.bonusSellPrice_ >= 10) { main.AppData.resCom_.DrawSeb(g, 38 + adjustMoveX_texa, 174 + adjustMoveY_texa, TYPE_TAP_JOY, 11); }
				else { main.AppData.resCom_.DrawSeb(g, 46 + adjustMoveX_texa, 174 + adjustMoveY_texa, TYPE_TAP_JOY, 11); }

				main.AppData.GetInstance().DrawNumImage(g, TYPE_TAP_JOY, tempSweets.bonusSellPrice_, TYPE_SHOP_RANKING_INVITATION + adjustMoveX_texa, 174 + adjustMoveY_texa, 4);
			}
		}
		
		// Restores the origin saved at the start, so the caller's later drawing is unaffected.
		g.SetOrigin(backX, backY);
	}
	
	/// <summary>
	/// Fills a frame w wide and 19 high in the border colour. Inside it go a 48 by 17 left box with
	/// a 46 by 15 inner fill, and a grey 63-wide right box starting at x + 49. It is static and
	/// uses no instance state.
	/// </summary>
	public static void DrawParamWaku(Graphics g, int x, int y) {
		int w = TYPE_CHARA_MAKE_LOWER;
		int h = 19;
		
		g.SetColor(164, 181, 204);
		g.FillRect(x, y, w, h);
		
		g.SetColor(234, 244, 255);
		g.FillRect(x+1, y+1, 48, 17);
		
		g.SetColor(192, 221, 255);
		g.FillRect(x+2, y+2, 46, 15);
		
		g.SetColor(240, 240, 240);
		g.FillRect(x+ 49, y+1, 63, 17);
	}
	
	/**
	 * ショップ情報
	 * @param g
	 */
	public void DrawShopInfoWindow(Graphics g) {
		// The window and its inner box are drawn first, and every page then draws on top of them.
		apdat_.DrawWindow(g, 220, 180, 10, "店舗情報");
		apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 199);
		
		// For non-Japanese text the font is set to size 9 for this window. The original size is
		// kept in buffSize and set back at the end for every page, including when the size was
		// never changed.
		Font tempFont = g.GetFont(null);
		int buffSize = tempFont.GetSize();
		if(!Jp())
		{
			tempFont.SetSize(9, true);
			g.SetFont(tempFont);
		}
		
		// scrollValue_ selects which page is drawn, 0 to 3. Any other value draws only the window,
		// box and scroll bar.
		if(scrollValue_ == 0) {
			////////////////////
			// 1ページ目
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			// The shop name comes from save string 0, and the year count is drawn right-aligned at
			// x 211.
			g.DrawString(apdat_.save_.strs[0], 38, 64, Graphics.Type_Normal);
			g.DrawString(LT("<0>年目", apdat_.GetYearCount()), 211, 64, Graphics.Type_Right);
			
			int numOfCustomer = apdat_.save_.ints[12];
			int numOfCreate = apdat_.save_.ints[42];
			int numOfMaterial = apdat_.save_.ints[55];
			int havingCustomer = GameForm.GetAvailableCustomerAmount();
			int havingProuct = GameForm.GetAvailProductAmount();
			int havingMaterial = GameForm.GetHaveMaterialAmount();
			int havingPerson = GameForm.GetNowDiscoverClerk();
			int havingCompete = apdat_.GetGyousyouAmount();
			// The shown value is the level plus one, so level 0 is displayed as 1.
			int havingMoveSale = GameForm.GetMoveSaleLv()+1;

			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("合計来客数"), 30, 203, Graphics.Type_Normal);
			g.DrawString(LT("", numOfCustomer), 190, 203, Graphics.Type_Right);
			
			int buffOrgX = g.GetOriginX();
			int buffOrgY = g.GetOriginY();
		
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString(LF(",+10,,"), "利益/年", 81, 88, Graphics.Type_Right);
			g.DrawString(LF(",+10,,"), "維持費/月", 81, 107, Graphics.Type_Right);
			
			// Profit is drawn in blue when it is zero or more and in red when it is negative.
			int bufSaleMoney = GameForm.GetThisYearProfit();
			if(bufSaleMoney >= 0) {
				g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			}
			else {
				g.SetColor(main.AppData.COLOR_TEXT_RED);
			}
			g.DrawString(AppData.CommaSeparate(bufSaleMoney) + apdat_.GetCurrncy(), 210, 88, Graphics.Type_Right);
			
			// The monthly upkeep shown is the sum of this month's shelf cost, production contract
			// and running cost.
			int runningCost= apdat_.GetThisMonthShelfCost() + apdat_.GetThisMonthProductionContract() + apdat_.GetThisMonthRunningCost();
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(AppData.CommaSeparate(runningCost) + apdat_.GetCurrncy(), 210, 107, Graphics.Type_Right);

			// This lays out eight stat cells, two columns of four rows at a 17-pixel pitch. Each
			// cell is four nested rectangles: a 96 by 18 border, a 94 by 16 fill, a 34 by 14 value
			// box on the right, and its 32 by 12 inner fill. Because each row is 18 high but only
			// 17 apart, neighbouring rows share one border line.
			int waku_col = Graphics.GetColorOfRGB(192, 220, 229);
			int hoshi_col = Graphics.GetColorOfRGB(242, 252, 253);

			g.SetColor(waku_col);
			g.FillRect(21, 124, 96, 18);
			g.FillRect(21, 141, 96, 18);
			g.FillRect(21, 158, 96, 18);
			g.FillRect(21, 175, 96, 18);
			
			g.FillRect(119, 124, 96, 18);
			g.FillRect(119, 141, 96, 18);
			g.FillRect(119, 158, 96, 18);
			g.FillRect(119, 175, 96, 18);

			g.SetColor(hoshi_col);
			g.FillRect(22, 125, 94, 16);
			g.FillRect(22, 142, 94, 16);
			g.FillRect(22, 159, 94, 16);
			g.FillRect(22, 176, 94, 16);
			
			g.FillRect(120, 125, 94, 16);
			g.FillRect(120, 142, 94, 16);
			g.FillRect(120, 159, 94, 16);
			g.FillRect(120, 176, 94, 16);
			
			g.SetColor(182,236,241);
			g.FillRect(81, 126, 34, 14);
			g.FillRect(81, 143, 34, 14);
			g.FillRect(81, 160, 34, 14);
			g.FillRect(81, 177, 34, 14);

			g.FillRect(179, 126, 34, 14);
			g.FillRect(179, 143, 34, 14);
			g.FillRect(179, 160, 34, 14);
			g.FillRect(179, 177, 34, 14);
			
			
			g.SetColor(217, 243, 247);
			g.FillRect(82, 127, 32, 12);
			g.FillRect(82, 144, 32, 12);
			g.FillRect(82, 161, 32, 12);
			g.FillRect(82, 178, 32, 12);
			
			g.FillRect(180, 127, 32, 12);
			g.FillRect(180, 144, 32, 12);
			g.FillRect(180, 161, 32, 12);
			g.FillRect(180, 178, 32, 12);
			
			
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString(LF(",-2,+2"), "創作回数", 26, 127, Graphics.Type_Normal);
			g.DrawString(LF(",-2,+2"), "店員発見", 26, 144, Graphics.Type_Normal);
			g.DrawString(LF(",-2,+2"), "お客発見", 26, 161, Graphics.Type_Normal);
			g.DrawString(LF(",-2,+2"), "行商Lv", 26, 178, Graphics.Type_Normal);
			
			g.DrawString(LF(",-2,+2"), "材料種類", 123, 127, Graphics.Type_Normal);
			g.DrawString(LF(",-2,+2"), "産地数", 123, 144, Graphics.Type_Normal);
			g.DrawString(LF(",-2,+2"), "ｺﾝｸｰﾙ優勝", 123, 161, Graphics.Type_Normal);
			g.DrawString(LF(",-2,+2"), "行商成功", 123, 178, Graphics.Type_Normal);
			
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, numOfCreate, 196, 162, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, numOfMaterial, TYPE_RECIPE_LABO, 128, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, havingCustomer, TYPE_RECIPE_LABO, 162, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, havingCompete, 196, 179, 2);
			
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, havingProuct, 196, 145, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, havingMaterial, 196, 128, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, havingPerson, TYPE_RECIPE_LABO, 145, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, havingMoveSale, TYPE_RECIPE_LABO, 179, 2);
			
			
			
			g.SetOrigin(buffOrgX, buffOrgY);
			
			
		}
		else if(scrollValue_ == 1) {
			////////////////////
			// 2ページ目
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(apdat_.save_.strs[0], 38, 64, Graphics.Type_Normal);
			g.DrawString(LT("<0>年目", apdat_.GetYearCount()), 211, 64, Graphics.Type_Right);

			int popTotal = 0;

			int popChild_man = 0;
			int popChild_wom = 0;

			int popYoung_man = 0;
			int popYoung_wom = 0;

			int popElder_man = 0;
			int popElder_wom = 0;

			int index;

			// Popularity is summed over the first seven shelves, counting only shelves whose
			// available_ is true. GameForm.shelf_ must therefore hold at least seven Shelf
			// objects.
			for(index = 0 ; index < 7; index++) {
				data.Shelf s = (data.Shelf) GameForm.shelf_.ElementAt(index);
				if(true == s.available_) {
					popTotal += s.popChild_man_ + s.popChild_woman_
					+ s.popYoung_man_ + s.popYoung_woman_
					+ s.popElder_man_ + s.popElder_woman_;
					
					popChild_man += s.popChild_man_;
					popChild_wom += s.popChild_woman_;
					
					popYoung_man += s.popYoung_man_;
					popYoung_wom += s.popYoung_woman_;
					
					popElder_man += s.popElder_man_;
					popElder_wom += s.popElder_woman_;
				}
			}
			// Draws a white graph area with a light blue outline that is one pixel lower and one
			// pixel shorter than the fill.
			int bufX=27;
			int bufY=TYPE_SELECT_KYOUKA_COURSE;
			int bufScaleX=183;
			int bufScaleY=TYPE_TEST_WAIRO_SHOP;
			
			g.SetColor(255,255,255);
			g.FillRect(bufX, bufY, bufScaleX, bufScaleY);
			g.SetColor(180,222,254);
			g.DrawRect(
			bufX, bufY+ 1,
			bufScaleX, bufScaleY - 1);
			
			// 性別（男）
			g.SetColor(210,243,255);
			g.FillRect(75, 122, 56, 66);
			
			g.SetColor(255, 219, 225);
			g.FillRect(150, 122, 56, 66);
			
			
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString("男性", 102, 107, Graphics.Type_Center);

			g.SetColor(main.AppData.COLOR_TEXT_RED);
			g.DrawString("女性", 177, 107, Graphics.Type_Center);
			
			// The gauges form three rows (children, adults, elders) at y 126, 147 and 168, 21
			// pixels apart. Men are in the left column and women in the column at x 151.
			int ofssetPop1,ofssetPop2,ofssetPop3,ofssetPop4,ofssetPop5,ofssetPop6;
			ofssetPop1=TYPE_ITEM_COMPOTISION_INFO;
			ofssetPop2=151;
			ofssetPop3=TYPE_ITEM_COMPOTISION_INFO;
			ofssetPop4=151;
			ofssetPop5=TYPE_ITEM_COMPOTISION_INFO;
			ofssetPop6=151;
			
			int ofssetY1;
			int ofssetY2;
			int ofssetY3;
			int ofssetY4;
			int ofssetY5;
			int ofssetY6;
			ofssetY1=126;
			ofssetY2=126;
			ofssetY3=147;
			ofssetY4=147;
			ofssetY5=168;
			ofssetY6=168;
			
			GameForm.DrawLargePopGauge(g, ofssetPop1, ofssetY1, popChild_man);
			GameForm.DrawLargePopGauge(g, ofssetPop2, ofssetY2, popChild_wom);
			GameForm.DrawLargePopGauge(g, ofssetPop3, ofssetY3, popYoung_man);
			GameForm.DrawLargePopGauge(g, ofssetPop4, ofssetY4, popYoung_wom);
			GameForm.DrawLargePopGauge(g, ofssetPop5, ofssetY5, popElder_man);
			GameForm.DrawLargePopGauge(g, ofssetPop6, ofssetY6, popElder_wom);


			// Each count is drawn 27 pixels right of and 8 pixels below its gauge's origin.
			int numsOffset = 27;
			int numsHosei = 8;
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popChild_man, ofssetPop1 + numsOffset, ofssetY1 + numsHosei, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popChild_wom, ofssetPop2 + numsOffset, ofssetY2 + numsHosei, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popYoung_man, ofssetPop3 + numsOffset, ofssetY3 + numsHosei, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popYoung_wom, ofssetPop4 + numsOffset, ofssetY4 + numsHosei, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popElder_man, ofssetPop5 + numsOffset, ofssetY5 + numsHosei, 2);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popElder_wom, ofssetPop6 + numsOffset, ofssetY6 + numsHosei, 2);
			
			// One character head per gauge is taken from GameForm.charas_ at a fixed index and
			// drawn 10 pixels left of and 25 pixels below the gauge.
			int charID = 0;
			Character buffChara = new Character(0);
			
			int offSetX = -10;
			int offSetY = 25;
			
			charID = 28;
			buffChara = (Character) GameForm.charas_.ElementAt(charID);
			buffChara.DrawHead(g, ofssetPop1 + offSetX, ofssetY1+ offSetY, 2, false, 0);
			
			charID = 63;
			buffChara = (Character) GameForm.charas_.ElementAt(charID);
			buffChara.DrawHead(g, ofssetPop2 + offSetX, ofssetY2+ offSetY, 2, false, 0);
			
			charID = 22;
			buffChara = (Character) GameForm.charas_.ElementAt(charID);
			buffChara.DrawHead(g, ofssetPop3 + offSetX, ofssetY3+ offSetY, 2, false, 0);
			
			charID = TYPE_NEW_CUSTOMER;
			buffChara = (Character) GameForm.charas_.ElementAt(charID);
			buffChara.DrawHead(g, ofssetPop4 + offSetX, ofssetY4+ offSetY, 2, false, 0);
			
			charID = 39;
			buffChara = (Character) GameForm.charas_.ElementAt(charID);
			buffChara.DrawHead(g, ofssetPop5 + offSetX, ofssetY5+ offSetY, 2, false, 0);
			
			charID = TYPE_SHOP_RANKING;
			buffChara = (Character) GameForm.charas_.ElementAt(charID);
			buffChara.DrawHead(g, ofssetPop6 + offSetX, ofssetY6+ offSetY, 2, false, 0);
			
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString(LT("全棚にある<0>の合計人気", "商品ﾚｼﾋﾟ"), 120, 85, Graphics.Type_Center);
			
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("全世代合計人気", 30, 203, Graphics.Type_Normal);
			g.SetColor(54, 129, 244);
			g.DrawString("子供", 44, 126, Graphics.Type_Center);
			g.DrawString("大人", 44, 147, Graphics.Type_Center);
			g.DrawString("年配", 44, 168, Graphics.Type_Center);
			
			// The total popularity is shown both as a rank image and as a number on the bottom
			// line.
			main.AppData.DrawPopSumRank(g, 154, 203, popTotal);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, popTotal, TIME_CHECK_MY_ORG, 204, 2);

		}

		else if(scrollValue_ == 2) {
			///////////
			// 3ページ目
			DrawShopAwardInfo(g);
			
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("殿堂ﾎﾟｲﾝﾄ", 55, 203);
			
			// plusStrCnt ends as the digit count minus one. For example, 4567 becomes 456, 45,
			// then 4, so the count is 3. The icon's x is then 160 - 4 * count - 5, which is 143
			// here, so it moves left as the number grows. Negative points draw neither the number
			// nor the icon.
			int plusStrCnt = 0;
			int dendoPoint = apdat_.GetDendouPoint();
			int temp = dendoPoint;
			while(temp >= 10) {
				temp/=10;
				plusStrCnt++;
			}
			if(dendoPoint >= 0) {
				apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)dendoPoint, 166, 204, 2);
				main.AppData.resCom_.DrawSeb(g, (160 - (plusStrCnt)*4)-10+5, 205, 379);
			}
		}
		else if(scrollValue_ == 3) {
			// Yearly statement page: labels are right-aligned at x 78 in rows 16 pixels apart from
			// y 86, income is right-aligned at 148, and expenses at 215.
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString("年間収支", 27, 65);
			g.DrawString(LF(",+20"), "収支", 120, 65, Graphics.Type_Center);
			g.DrawString(LF(",-10"), "支出", 184, 65);
			
			int bufBalance = 0;
			int bufShelfCost = 0;
			int bufRenningCost = 0;
			int bufPlantCost = 0;
			int bufInvestCost = 0;
			int bufShopCost = 0;
			int bufReward = 0;
			
			// 菓子の販売
			bufBalance = apdat_.GetThisYearSales() - apdat_.GetThisYearUseDishCost() - apdat_.GetThisYearMaterialCost();
			
			bufShelfCost = apdat_.GetThisYearShelfCost();
			bufRenningCost = apdat_.GetThisYearRunningCost();
			bufPlantCost = apdat_.GetThisYearProductionContract();
			bufInvestCost = apdat_.GetThisYearInvestCost();
			bufShopCost = apdat_.GetThisYearShopCost();
			// Contest and customer rewards are added together and shown as income in the その他
			// (other) row.
			bufReward = apdat_.GetThisYearConcourReward() + apdat_.GetThisYearCustomerReward();

			int bufIncome = apdat_.GetThisYearSales();
			// The sales row shows gross sales as income, and dish cost plus material cost as its
			// expense.
			int bufOutPut = apdat_.GetThisYearUseDishCost() + apdat_.GetThisYearMaterialCost();
			
			int offsetX1 = 78;
			int offsetY1 = 86;
			int folder = 16;
			g.DrawString("菓子販売", offsetX1, offsetY1 + folder*0, Graphics.Type_Right);
			g.DrawString("棚維持費", offsetX1, offsetY1 + folder*1, Graphics.Type_Right);
			g.DrawString("人件費", offsetX1, offsetY1 + folder*2, Graphics.Type_Right);
			g.DrawString("産地", offsetX1, offsetY1 + folder*3, Graphics.Type_Right);
			g.DrawString("経営計画", offsetX1, offsetY1 + folder*4, Graphics.Type_Right);
			g.DrawString("ｼｮｯﾌﾟ購入", offsetX1, offsetY1 + folder*5, Graphics.Type_Right);
			g.DrawString("その他", offsetX1, offsetY1 + folder*6, Graphics.Type_Right);


			int offsetX2 = 148;
			int offsetX3 = 215;

			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString(AppData.CommaSeparate(bufIncome) + "G", offsetX2, offsetY1 + folder*0, Graphics.Type_Right);
			g.DrawString(AppData.CommaSeparate(bufReward) + "G", offsetX2, offsetY1 + folder*6, Graphics.Type_Right);
			
			g.SetColor(main.AppData.COLOR_TEXT_RED);
			g.DrawString(AppData.CommaSeparate(bufOutPut) + "G", offsetX3, offsetY1 + folder*0, Graphics.Type_Right);
			g.DrawString(AppData.CommaSeparate(bufShelfCost) + "G", offsetX3, offsetY1 + folder*1, Graphics.Type_Right);
			g.DrawString(AppData.CommaSeparate(bufRenningCost) + "G", offsetX3, offsetY1 + folder*2, Graphics.Type_Right);
			g.DrawString(AppData.CommaSeparate(bufPlantCost) + "G", offsetX3, offsetY1 + folder*3, Graphics.Type_Right);
			g.DrawString(AppData.CommaSeparate(bufInvestCost) + "G", offsetX3, offsetY1 + folder*4, Graphics.Type_Right);
			g.DrawString(AppData.CommaSeparate(bufShopCost) + "G", offsetX3, offsetY1 + folder*5, Graphics.Type_Right);

			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString("合計", offsetX1, 203, Graphics.Type_Right);
			
			int udong1, udong2;
			
			// The income total is sales plus rewards, and the expense total is the sum of the six
			// expense rows. For example, sales of 5000 and rewards of 300 give an income total of
			// 5300.
			udong1 = bufIncome+bufReward;
			udong2 = bufOutPut+bufShelfCost+bufRenningCost+bufPlantCost+bufInvestCost+bufShopCost;
			
			g.DrawString(AppData.CommaSeparate(udong1) + "G", offsetX2, 203, Graphics.Type_Right);
			g.SetColor(main.AppData.COLOR_TEXT_RED);
			g.DrawString(AppData.CommaSeparate(udong2) + "G", offsetX3, 203, Graphics.Type_Right);
		}

		// The vertical scroll bar is drawn from page_ against a total_page of 3, whichever page
		// was drawn above.
		int scHeight = 174;
		int scX = 222;
		int scY = 129;
		int scWidth = 4;
		int scUp = TYPE_INTERIOR_SELECT_GENKAN;
		int scDown = TYPE_TAP_JOY;
		int displayMAX_ForFULLBar = 4;
		int total_page = 3;
		int displayMAX = 33;
		int scKijun = 0;
		
		apdat_.DrawVerticalScroll2(
		g, scX, scUp,
		scWidth,
		scDown, page_, total_page, 1);
		
		// Puts back the saved font size so later text drawing uses the caller's font.
		tempFont.SetSize(buffSize, true);
		g.SetFont(tempFont);
	}
	
	/** ---------------------------------------------
	 * 新材料獲得時
	 * @param g
	 --------------------------------------------- */
	public void DrawGetNewMaterialWindow(Graphics g) {
		int haveShelf = GameForm.GetAvailableShelfAmount();

		apdat_.DrawWindow(g, 204, 172, 10, "材料獲得");
		apdat_.DrawBox(g, 26, TYPE_SELECT_EQUIP, 213, TIME_CHECK_MY_ORG);
		
		////////////////////////////////
		// メッセージ文本体
		g.SetClip(28, 105, (210-28), 44+frame_);
		// The clip just above has its bottom edge at 149 + frame_, one pixel lower each frame. The
		// text block drawn at y 145 is therefore uncovered from the top down over roughly 44
		// frames.
		TextLayout.Draw(
		g, textLay_.GetText(),
		28, 145, (210-28), 44,
		Graphics.GetColorOfRGB(37, 35, 54),
		Graphics.Type_Right, 34);
		// The clip is cleared so the header, icons and buttons below are not cut off.
		g.ClearClip();

		
		////////////////////////////////
		// 進める▼
		if(frame_ > 35 && textLay_.IsEnd()) {
			// The advance marker appears only after frame 35 and once the text layout reports it
			// has finished.
			main.AppData.resCom_.seb[10].Draw(g, 201, 180, main.AppData.resCom_.img);
		}
		
		// The header image is centred horizontally within 240 pixels using (240 - width) / 2.
		main.AppData.resEvent_.DrawSeb(g, (240-main.AppData.resEvent_.img[1].GetWidth())/2, 70, 1, 0);
		
		// pddd is a 16-step bob cycle: up to +2, down to -2, and back to 0. Indexing by frame_/2
		// holds each step for two frames, so one cycle lasts 32 frames. For example, frame_ 9
		// gives index 4, which is +2.
		int[] pddd = {0, 0, 1, 1, 2, 2, 1, 1, 0, 0, -1, -1, -2, -2, -1, -1};
		
		int bufferY = (pddd[(frame_/2) % pddd.Length]);
		
		main.AppData.resCom_.DrawSeb(g, 66, 74, 169, 0);
		
		// Materials of any genre other than 2 are drawn bobbing inside a 104 by 64 clip. Genre 2
		// instead draws an effect behind the material, uses a clip starting lower at y 99, and
		// then adds an overlay.
		if(tempGetNewMaterial.genre_ != 2) {
			g.SetClip(68, 76, 104, 64);
			tempGetNewMaterial.DrawPointCenter(g, 120, 109  +bufferY -1);
			g.ClearClip();
		}
		
		if(tempGetNewMaterial.genre_ == 2) {
			g.SetClip(68, 76, 104, 64);
			main.AppData.resEffect_.DrawSeb(g, 125, 77, 8, 1);
			g.ClearClip();

			// カット位置変更
			g.SetClip(68, 99, 104, 41);
			tempGetNewMaterial.DrawPointCenter(g, 120, 109  +bufferY -1);
			
			int num = -1;
			
			// Eight specific material ids map to effect frames 0 to 7. Any other id leaves num at
			// -1, and no overlay is drawn.
			switch(tempGetNewMaterial.id_) {
				case 68:
					num = 5;
					break;
				case 70:
					num = 6;
					break;
				case 72:
					num = 4;
					break;
				case 23:
					num = 1;
					break;
				case 7:
					num = 2;
					break;
				case 4:
					num = 0;
					break;
				case 83:
					num = 3;
					break;
				case 17:
					num = 7;
					break;
			}
			
			// The clip is cleared before the overlay so the overlay is not cut by the material's
			// clip.
			g.ClearClip();
			if(num != -1) {
				main.AppData.resEffect_.DrawSeb(g, 119, 87, 9, num);
			}
		}
		
		// The four clerks are drawn at their own positions, but all use clap_clerk_1's animation
		// frame, so they move in step.
		clap_clerk_1.Draw(g, (int)clap_clerk_1.x_, (int)clap_clerk_1.y_, clap_clerk_1.frame_);
		clap_clerk_2.Draw(g, (int)clap_clerk_2.x_, (int)clap_clerk_2.y_, clap_clerk_1.frame_);
		clap_clerk_3.Draw(g, (int)clap_clerk_3.x_, (int)clap_clerk_3.y_, clap_clerk_1.frame_);
		clap_clerk_4.Draw(g, (int)clap_clerk_4.x_, (int)clap_clerk_4.y_, clap_clerk_1.frame_);
		
		////////////////////////////////////
		// Main-buttons
		if(frame_ > 35) {
			// The 了解 (OK) button only appears after frame 35, the same delay used for the advance
			// marker.
			g.SetColor(main.AppData.COLOR_SELECT_FILL);
			g.FillRect(100, 195, 40, 16);
			
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("了解", 120, 197, Graphics.Type_Center);
			
			main.AppData.resCom_.seb[6].Draw(g, 143, 203, main.AppData.resCom_.img);
		}
		// Touch area 2 is registered on every draw call, whatever frame_ is.
		GameView.AddTouch(2);
	}
	
	/** ---------------------------------------------
	 * 成長値
	 * @param plus_amount
	 * @return
	 --------------------------------------------- */

	public int GetEducateGrowth(int plus_amount) {
		// The result is a random offset from AppData.Random added to a base: 4 for an amount of 1,
		// 10 for 2, and 18 for 3 or more. An amount of zero or less gives 0. The last branch
		// catches every value above 2, so rtn is always set by one of the branches.
		int rtn = 0;
		if(plus_amount <= 0) {
			rtn = 0;
		}
        else if(plus_amount <= 1) {
			rtn = AppData.Random(3) + 4;
		}
        else if(plus_amount <= 2) {
			rtn = AppData.Random(6) + 10;
		}
        else if(plus_amount >= 3) {
			rtn = AppData.Random(10) + 18;
		}
		return rtn;
	}
	
	/** ---------------------------------------------
	 * 枠描画
	 * @param g
	 * @param x
	 * @param y
	 * @param w
	 * @param h
	 * @param left_w
	 * @param infoName
	 --------------------------------------------- */
	public void DrawMiddleFrame(Graphics g, int x, int y, int w, int h,
	                            int left_w, string infoName) {
		// Draws a one-pixel border in the frame colour with a grey interior, then a blue label
		// area left_w wide on the left. infoName is centred in that area at x + 2 + left_w/2 and y
		// + 4. For example, x 10 with left_w 40 centres the label at x 32.
		g.SetColor(164, 181, 204);
		g.FillRect(x, y, w, h);
		g.SetColor(240, 240, 240);
		g.FillRect(x+1, y+1, w-2, h-2);
		
		g.SetColor(192, 221, 255);
		g.FillRect(x+1, y+1, left_w, h-2);
		
		g.SetColor(main.AppData.COLOR_TEXT_BLUE);
		g.DrawString(infoName, (x+2 + (left_w)/2), y+4, Graphics.Type_Center);
	}
}
}
