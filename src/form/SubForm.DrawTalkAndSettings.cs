/*
 * Draws the sub-form's current window by branching on type_, and hands any unmatched type to
 * _draw3. Each branch draws its window and registers that frame's touch regions with
 * GameView.AddTouch, so drawing and input setup happen in the same pass. The talk types share one
 * layout: a message box, paged text from textLay_, and a speaker portrait and name chosen by
 * humanCharaIndex_. Type 5 builds the settings window row by row from the CONFIG_* arrays, drawing
 * sliders for the BGM and SE rows and two-choice toggles for the other rows.
 */
using UnityEngine;
using System.Linq;
using bririlin.unity.ui;
using main;
using form;
using data;
using bririlin.unity.surface;

namespace form
{
	public partial class SubForm : MyFormBase ,java.lang.JRunnable
	{		
		/// <summary>
		/// Called once per frame; loopCounter_ drives every animation here, so the result depends
		/// on the current tick as well as on type_.
		/// </summary>
		void _draw2(Graphics g)
		{
			Font font = g.GetFont();
			// Talk window; types 119, 26 and 40 repeat this layout, and only type 24 places the
			// character sprite at y 180 instead of 177.
			if(type_ == 24 ) {
				
				apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
				apdat_.DrawBox(g, 26, 81, 213, 158);				
				main.AppData.resCom_.seb[8].Draw(g,170,155, main.AppData.resCom_.img, -1);
				textLay_.Draw(g, 36, 90);
				// The sprite drawn here shows only once textLay_ reports its text as finished.
				if(textLay_.IsEnd()) {
					main.AppData.resCom_.seb[10].Draw(g,201,151, main.AppData.resCom_.img, -1);
				}
				
				g.SetColor(Graphics.GetColorOfRGB(   7 ,  7 ,  7) );
				// An index of -1 shows a built-in animated sprite and a fixed name instead of an
				// entry from GameForm.charas_.
				if(humanCharaIndex_ == -1) {
					// The frame wraps with the sprite's frame count, so the animation loops
					// forever.
					main.AppData.resCom_.DrawSeb(g, 186, 177,3, loopCounter_ % (main.AppData.resCom_.seb[3].GetMaxFrame())   );
					int w = font.StringWidth("菓子谷ちよ子"   ) ;
					g.DrawString(("菓子谷ちよ子"  ), (98) +0.0f , (166) +0.0f ,2);
				}else {
					
					data.Character ci = (data.Character)GameForm.charas_.ElementAt(humanCharaIndex_);
					int w = font.StringWidth(ci. name_   ) ;
					// loopCounter_ / 12 % 2 switches between frames 0 and 1 every 12 ticks; for
					// example, a tick of 30 gives 30 / 12 = 2, and 2 % 2 = 0.
					ci.DrawWaitMove(g, 186,180,loopCounter_ / 12 %2);
					g.DrawString(( ci.name_) , (98) +0.0f , (166) +0.0f ,2);
				}
				// Registers touch 2 for the talk window, which the input handling uses to advance
				// the text.
				surface.GameView.AddTouch(2);
			
			}else if(type_ == 119) {
				apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
				apdat_.DrawBox(g, 26, 81, 213, 158);				
				main.AppData.resCom_.seb[8].Draw(g,170,155, main.AppData.resCom_.img, -1);
				textLay_.Draw(g, 36, 90);
				if(textLay_.IsEnd()) {
					main.AppData.resCom_.seb[10].Draw(g,201,151, main.AppData.resCom_.img, -1);
				}
				
				g.SetColor(Graphics.GetColorOfRGB(   7 ,  7 ,  7) );
				if(humanCharaIndex_ == -1) {
					main.AppData.resCom_.DrawSeb(g, 186, 177,3, loopCounter_ % (main.AppData.resCom_.seb[3].GetMaxFrame())   );
					int w = font.StringWidth("菓子谷ちよ子"   ) ;
					g.DrawString(("菓子谷ちよ子"  ), (98) +0.0f , (166) +0.0f ,2);
				}else {
					
					data.Character ci = (data.Character)GameForm.charas_.ElementAt(humanCharaIndex_);
					int w = font.StringWidth(ci. name_   ) ;
					ci.DrawWaitMove(g, 186,177,loopCounter_ / 12%2);
					g.DrawString(( ci.name_) , (98) +0.0f , (166) +0.0f ,2);
				}
				surface.GameView.AddTouch(2);
			
			}else if(type_ == 26 ) {
				
				apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
				apdat_.DrawBox(g, 26, 81, 213, 158);				
				main.AppData.resCom_.seb[8].Draw(g,170,155, main.AppData.resCom_.img, -1);
				textLay_.Draw(g, 36, 90);
				if(textLay_.IsEnd()) {
					main.AppData.resCom_.seb[10].Draw(g,201,151, main.AppData.resCom_.img, -1);
				}
				
				g.SetColor(Graphics.GetColorOfRGB(   7 ,  7 ,  7) );
				if(humanCharaIndex_ == -1) {
					main.AppData.resCom_.DrawSeb(g, 186, 177,3, loopCounter_ % (main.AppData.resCom_.seb[3].GetMaxFrame())   );
					int w = font.StringWidth("菓子谷ちよ子"   ) ;
					g.DrawString(("菓子谷ちよ子"  ), (98) +0.0f , (166) +0.0f ,2);
				}else {
					
					data.Character ci = (data.Character)GameForm.charas_.ElementAt(humanCharaIndex_);
					int w = font.StringWidth(ci. name_   ) ;
					ci.DrawWaitMove(g, 186,177,loopCounter_ / 12 %2);
					g.DrawString(( ci.name_) , (98) +0.0f , (166) +0.0f ,2);
				}
				
				surface.GameView.AddTouch(2);
			}
			else if(type_ == 40 ) {
				
				apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
				apdat_.DrawBox(g, 26, 81, 213, 158);				
				main.AppData.resCom_.seb[8].Draw(g,170,155, main.AppData.resCom_.img, -1);
				textLay_.Draw(g, 36, 90);
				if(textLay_.IsEnd()) {
					main.AppData.resCom_.seb[10].Draw(g,201,151, main.AppData.resCom_.img, -1);
				}
				
				g.SetColor(Graphics.GetColorOfRGB(   7 ,  7 ,  7) );
				if(humanCharaIndex_ == -1) {
					main.AppData.resCom_.DrawSeb(g, 186, 177,3, loopCounter_ % (main.AppData.resCom_.seb[3].GetMaxFrame())   );
					int w = font.StringWidth("菓子谷ちよ子"   ) ;
					g.DrawString(("菓子谷ちよ子"  ), (98) +0.0f , (166) +0.0f ,2);
				}else {
					
					data.Character ci = (data.Character)GameForm.charas_.ElementAt(humanCharaIndex_);
					int w = font.StringWidth(ci. name_   ) ;
					ci.DrawWaitMove(g, 186,177,loopCounter_ / 12%2);
					g.DrawString(( ci.name_) , (98) +0.0f , (166) +0.0f ,2);
				}
				surface.GameView.AddTouch(2);
			}
			else if(type_ == 41) {
				DrawSamplingWindow(g);
			}
			else if(type_ == TYPE_SHOP_RANKING) {
				DrawShopRankingWindow(g);
			}
			else if(type_ == TYPE_ITEM_COMPOTISION_INFO) {
				DrawCompositionInfoWindow(g);
			}
			else if(type_ == 75) {
				DrawSelectCompositionWindow(g);
			}
			else if(type_ == TYPE_SELECT_EQUIP) {
				if(type_ == TYPE_SELECT_EQUIP) {
					DrawMoveOrderSelect(g, false);
				}
				DrawSelectEquipWindow(g);
			}
			else if(type_ == TYPE_SPECIAL_MINI_MAKE_HEAL 
				||  type_ == TYPE_SPECIAL_MINI_MAKE_LIMIT_UP
				|| type_ == TYPE_SPECIAL_MINI_USE_ITEM_BONUS
				|| type_ == TYPE_SPECIAL_WEEKLY_BONUS
				|| type_ == 96 
				|| type_ == TYPE_SPECIAL_MINI_WINDOW_GET_TICKET) {
				// Type 96 draws the experience window first, so the mini window is drawn on top of
				// it.
				if(type_ == 96) {
				DrawProductionGetExpWindow(g);
				}
				DrawMiniWindow(g);
				if(type_ == TYPE_SPECIAL_WEEKLY_BONUS) {
					main.AppData.resCom_.DrawSeb(g, 42, 158, 399);
				}
				surface.GameView.AddTouch(20);
				
				
				// Only the weekly bonus adds a second touch area, placed over the sprite drawn at
				// 42,158.
				if(type_ == TYPE_SPECIAL_WEEKLY_BONUS) {
					surface.GameView.AddTouch(g, 4, 42,158, 42+114, TYPE_COMMAND_MENU, 
				21, TouchOption.Create().Margin(10, 10, 10, 5));
				}
			}
			
			else if(type_ == TYPE_SELECT_PLACE) {
				DrawMoveOrderSelect(g, false);
				DrawSelectPlaceWindow(g);
			}
			else if(type_ == TYPE_MOVE_SALES_RESULT) {				
				// On the first touch, the drag area covers a 2000-pixel square far larger than the
				// screen and carries flag 40. Later touches use only the view rectangle.
				if(view_.CheckFirstTouch(17)) {
					surface.GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000,0,bririlin.unity.surface.TouchOption.Drag(1,1).Flag(40));
				}else {
				surface.GameView.AddTouch(g, 17, VIEW_X, VIEW_Y, VIEW_W, VIEW_H , 0,bririlin.unity.surface.TouchOption.Drag(1,1));
				}
				DrawMoveSalesResult(g);
				DrawMedalInfo(g, 0,0);
			}
			else if(type_ == TYPE_MOVE_SALES_TRESURE_RESULT) {
				DrawMoveSalesTresureResult(g);
			}
			else if(type_ == TYPE_GET_DENDOU_TRESURE_RESULT) {
				DrawGetDendouTresureResult(g);
				
			}
			else if(type_ == TYPE_GET_CONCOUR_TRESURE_RESULT) {
				DrawGetConcourTresureResult(g);
			}
			
			
			else if(type_ == TYPE_SELECT_TIME) {
				DrawMoveOrderSelect(g, false);
				DrawSelectTimeWindow(g);
			}
			else if(type_ == TYPE_SELECT_PLAN) {
				DrawMoveOrderSelect(g, false);
				DrawSelectPlanWindow(g);
			}
			
			else if(type_ == TYPE_SHOP_RANKING_INVITATION) {
				DrawShopRankingInvitationWindow(g);
			}
			else if(type_ == TYPE_MATERIAL_USE_ITEM_LIST || type_ == 27) {
				DrawMedalInfo(g, 0,0);
				DrawMaterialInfo(g);
			}
			else if(type_ == 35) {
				DrawMedalInfo(g, 0,0);
				DrawMaterialDetail(g);
			}
			else if(type_ == 31) {
				DrawMedalInfo(g, 0,0);
				DrawShelfInfo(g);
			}
			
			else if(type_ == 32) {
				DrawMedalInfo(g, 0,0);
				DrawCustomerData(g);
				
			}
			else if(type_ == 34) {
				DrawMedalInfo(g, 0,0);
				DrawDevelopWindow(g);
				
			}
			else if(type_ == TYPE_PRODUCTION_GET_EXP) {
				DrawMedalInfo(g, 0,0);
				DrawProductionGetExpWindow(g);
				surface.GameView.AddTouch(20);
			}
			else if(type_ == 33) {
				DrawMedalInfo(g, 0,0);
				DrawAllOkashiWindow(g);
				
			}
			else if(type_ == 28) {
				DrawMedalInfo(g, 0,0);
				
				DrawHaveItem(g);
			}
			else if(type_ == 29)
			{
				DrawUseItem(g);
				if(useItemKeyWait_) {
					surface.GameView.AddTouch(20);
				}
			}
			else if(type_ == 90)
			{
				DrawSystemWindow(g);
			}
			else if(type_ == TYPE_TEST_WAIRO_SHOP)
			{
				DrawTestWairoShop(g);
				
				DrawMedalInfo(g, 0,0);
				
					
			}
			
			else if(type_ == TYPE_ITEM_USE_CLERK)
			{
				DrawUseItemClerk(g);
				if(useItemKeyWait_) {
					surface.GameView.AddTouch(20);
				}
			}
			
			else if((type_ >= TYPE_INTERIOR_SELECT_YANE && type_<= TYPE_INTERIOR_SELECT_KADAN)
				|| (type_ >= TYPE_INTERIOR_SELECT_HASHIRA && type_<= TYPE_INTERIOR_SELECT_INNER_SHOP))
			{
				// On frame 1, the screen is blacked out before the interior list is drawn.
				if(frame_ == 1) {
					DrawScreenBlack(g);
				}
				DrawSelectInterior(g, type_);
				
			}
			else if(type_ == 5 )
			{
				// The returned area array supplies the content edges used below: index 7 for the
				// left edge, 4 for the top, 5 for the right and 6 for the footer.
				int[] area = DrawWindow(g, 210, 180, "設定", 4, 4, 39 , 80, 4);
				int x = area[7] + 10;
				int y = area[4] + 10 + 9;

				int xx = x+65;
				int sa = area[5] - 15;
				// Builds three rows spaced 34 pixels apart. The value of i is the config index and
				// is packed into each touch value.
				for(int i=0; i<3; ++i) {
					int wid = 36;
					// Slider rows get a wider highlight so it also covers the numeric value.
					if(i == CONFIG_BGM || i == CONFIG_SE) {
						wid = 54;
					}
					if(select_ == i) {
						
						g.SetColor(159, 189, 255);
						// Outside Japanese mode, every row uses a fixed 56-pixel highlight
						// whatever its type.
						if(Jp()){
				
							g.FillRect(x -1, y-1, wid+2 , 14);
							}else{
								
							g.FillRect(x -1, y-1, 56 , 14);
						}
						
					}
					
					int r = x+30;
					// Row selection touch; (2 << 16) | i equals 131072 | i, the same packing used
					// in ExtendValues below.
					surface.GameView.AddTouch(g, 6, -120, y-6, TYPE_TAP_JOY+r, 34       ,(2 << 16) | i);
					g.SetColor(30, 30, 30);
					g.DrawString(CONFIG_NAMES[i], x, y);
					int val = GetTouchValue( CONFIG_VALUES[i],0);
					// A reversed row flips a stored 0/1 value so the choices display the other way
					// round: 0 becomes 1 and 1 becomes 0.
					if(CONFIG_VALUE_REVERSE[i]) {
						val = (val + 1) % 2;
					}
					
					if(i == CONFIG_BGM || i == CONFIG_SE) {
						
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(val, xx-12, y, 4);
						
						// The slider row gets three touches: 21 and 20 carry different extend
						// codes (16 and 18) on either side of the track, and 19 is the draggable
						// track itself.
						surface.GameView.AddTouch(g, 21, r, y-10, xx+20-r, 34, (2 << 16) | i, bririlin.unity.surface.TouchOption.Create().ExtendValues(65536 | 16));
						surface.GameView.AddTouch(g, 20, sa-20, y-10,3*80,34, (2 << 16) | i, bririlin.unity.surface.TouchOption.Create().ExtendValues(65536 | 18));
						// The drag is limited horizontally to the track, from xx+25 to sa-25, and
						// the touch value is bound to CONFIG_VALUES[i].
						surface.GameView.AddTouch(g, 19,xx+25, y-10,sa-xx-50,34,CONFIG_VALUES[i], bririlin.unity.surface.TouchOption.Drag(xx+25,0,sa-xx-50,0,6 ,0).Flag(4).ExtendValues((2 << 16) | i));
					}else {
					
						for(int j=0; j< CONFIG_VALUE_NAMES[i].Length; ++j) {
							// Splits the span from xx to sa into two columns; column j gives the
							// position of choice j.
							int[] areax = apdat_.GetEvenlyDivisionArea(xx, sa, 2, j, 2);
							bool check = false;
							if(val == j) {
								check = true;
							}
							
							if(check) {
								g.SetColor(159, 189, 255);
								// This 54-pixel highlight starts 27 pixels left of the column
								// centre, so it is centred under the label.
								g.FillRect(areax[0]+(areax[1] - areax[0])/2-26 -1, y-1, 54, 14);						
							}
							g.SetColor(30, 30, 30);
							g.DrawString(CONFIG_VALUE_NAMES[i][j], areax[0]+(areax[1] - areax[0])/2, y, 2);
							// The touch value is reversed the same way as the display, so tapping
							// a label stores the value that the label shows.
							int myVal = j;
							if(CONFIG_VALUE_REVERSE[i]) {
								myVal = (myVal + 1) % 2;
							}
							
							// The first choice's touch starts at r and covers the left arrow; the
							// second reaches 240 pixels right so it covers the right arrow too.
							if(j == 0) {
								surface.GameView.AddTouch(g, 6, r, y-6, areax[1] +2- r, 34, Tv(CONFIG_VALUES[i],myVal), bririlin.unity.surface.TouchOption.Create().ExtendValues(131072 | i));
							}else {
								surface.GameView.AddTouch(g, 6, areax[0] -2, y-6, 3*80, 34, Tv(CONFIG_VALUES[i],myVal), bririlin.unity.surface.TouchOption.Create().ExtendValues(131072 | i));
							}
							
							
						}
						
						
						
						// The arrows bob outward by loopCounter_ % 20 / 5, which is 0 to 3 pixels;
						// for example, a tick of 13 gives 13 / 5 = 2.
						main.AppData.resCom_.DrawSeb(g, (float)((xx - 7) - loopCounter_ % 20 / 5), (float)(y + 4), 4, 3);
						main.AppData.resCom_.DrawSeb(g, (float)((sa) + loopCounter_ % 20 / 5), (float)(y + 4), 4, 1);
						
					}
						y += 34;
				}
				int iy=0;
				// The help text starts at the footer position derived from area[6] and describes
				// whichever row is selected; rows 1 and 2 share the same text.
				iy = GetBoxFooterY(area[6]);
				if(select_ ==0) {
					
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("速度優先にすると一部の演出や", 36, iy );
					iy += 18;
					g.DrawString("表示が削除されます", 36, iy );
				}else if(select_ ==1) {
					
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("ゲーム中のボリュームを", 36, iy );
					iy += 18;
					g.DrawString("設定します", 36, iy );
				}else if(select_ ==2) {
					
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("ゲーム中のボリュームを", 36, iy );
					iy += 18;
					g.DrawString("設定します", 36, iy );
				}
			}
			else
			{
				// Any type not matched above is drawn by _draw3.
				_draw3(g);
			}
		}
	}
}
