/*
 * Draws the shop-renovation screen, choosing for each storefront part either the player's pending
 * pick (SubForm.tempReserveSelect*_) or, when that is -1, the part already saved in apdat_.
 * DrawShopBack and DrawShopInnerBack draw the storefront picture. DrawShopBack also adds blinking
 * outlines for the part chosen by AppData.reformSelect_. DrawSelectInteriorInfo draws the
 * eight-slot part panel and registers its touch areas. In that panel, a part with a pending change
 * alternates between its name and its cost. CulcReformCost adds up the cost of every pending part
 * that differs from the saved one, and DrawReformCost, DrawMedalReform and DrawReformBack draw the
 * totals and the backdrop.
 */
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.surface;
using main;

namespace form
{
	public partial class GameForm: MyFormBase
	{
		/// <summary>
		/// Draws the storefront layers, then the tables, then (when marker is true) an outline and
		/// a pulsing translucent fill over the region of the part selected in
		/// AppData.reformSelect_. The origin is moved to centre the 240-high scene and is put back
		/// before returning.
		/// </summary>
		public void DrawShopBack( Graphics g, bool marker )
		{
			// The caller's origin is saved here and restored at the end, so the shifted origin
			// below never leaks into later drawing.
			int save_x = g.GetOriginX();
			int save_y = g.GetOriginY();
			int dif = 0;
			
			// Centres the scene vertically on taller screens: with a game height of 296 this gives
			// (296+24-240)/2 = 40, plus ANDROID_Y_ADJUST.
			dif = ( view_.GetGameHeight() + 24 - 240 ) / 2 + ANDROID_Y_ADJUST;
			
			g.SetOrigin( 0, -61+dif );
			
			//背景
			int bk = 0, ya = 0, ha = 0, hi = 0, ka = 0, ta = 0;
			// A pending value of -1 means nothing is picked for that part yet, so the saved
			// interior is drawn instead; otherwise the preview shows the pending pick.
			if( SubForm.tempReserveSelectGenkan_ == -1 ) { bk = apdat_.GetInteriorGenkan(); }
			else { bk = SubForm.tempReserveSelectGenkan_; }
			if( SubForm.tempReserveSelectYane_ == -1 ) { ya = apdat_.GetInteriorYane(); }
			else { ya = SubForm.tempReserveSelectYane_; }
			if( SubForm.tempReserveSelectHashira_ == -1 ) { ha = apdat_.GetInteriorHashira(); }
			else { ha = SubForm.tempReserveSelectHashira_; }
			if( SubForm.tempReserveSelectHisashi_ == -1 ) { hi = apdat_.GetInteriorHisashi(); }
			else { hi = SubForm.tempReserveSelectHisashi_; }
			if( SubForm.tempReserveSelectKadan_ == -1 ) { ka = apdat_.GetInteriorKadan(); }
			else { ka = SubForm.tempReserveSelectKadan_; }
			if( SubForm.tempReserveSelectTable_ == -1 ) { ta = apdat_.GetInteriorTable(); }
			else { ta = SubForm.tempReserveSelectTable_; }
			// The five layers share the 0,0 anchor and are drawn in this order, so each later one
			// (roof, pillars, awning, flower beds) is painted over the earlier ones.
			AppData.resFurniture_.DrawSeb( g, 0, 0, 5, bk );
			AppData.resFurniture_.DrawSeb( g, 0, 0, 6, ya );
			AppData.resFurniture_.DrawSeb( g, 0, 0, 7, ha );
			AppData.resFurniture_.DrawSeb( g, 0, 0, 8, hi );
			AppData.resFurniture_.DrawSeb( g, 0, 0, 9, ka );
			{
				// First table pass. With ax = -5 and ay = -16, the second table lands at x =
				// 74-5-2+10+2-2 = 77, y = 182.
				int ax = +-5, ay = +-16;
				// Two tables are always drawn; the outer left one appears only when
				// GetHaveTableAmount() is at least 3, and the outer right one (x 210) only at 4 or
				// more.
				if( GetHaveTableAmount() >= 3 )
				{
					AppData.resFurniture_.DrawSeb( g, 30+ax-2+12+2-2, 198+ay, 1, ta );
				}
				AppData.resFurniture_.DrawSeb( g, 74+ax-2+10+2-2, 198+ay, 1, ta );
				// Tables right of centre are drawn mirrored so the row is symmetric.
				g.SetFlipMode( 1 );
				AppData.resFurniture_.DrawSeb( g, 166+ax+2-10-4+2, 198+ay, 1, ta );
				if( GetHaveTableAmount() >= 4 )
				{
					AppData.resFurniture_.DrawSeb( g, 210+ax+2-12-4+2, 198+ay, 1, ta );
				}
				// Flip mode is cleared after each right-side group so the next drawing is not
				// mirrored.
				g.SetFlipMode( 0 );
				// Second pass draws the other table sprite (index 11) at new offsets: the x 74
				// table now sits at 74-12-2 = 60, y = 191. The table highlight rectangles below
				// use these same positions.
				ax = +-12;
				ay = +-7;
				if( GetHaveTableAmount() >= 3 )
				{
					AppData.resFurniture_.DrawSeb( g, 30+ax-2, 198+ay, 11, ta );
				}
				AppData.resFurniture_.DrawSeb( g, 74+ax-2, 198+ay, 11, ta );
				g.SetFlipMode( 1 );
				AppData.resFurniture_.DrawSeb( g, 166+ax+2, 198+ay, 11, ta );
				if( GetHaveTableAmount() >= 4 )
				{
					AppData.resFurniture_.DrawSeb( g, 210+ax+2, 198+ay, 11, ta );
				}
				g.SetFlipMode( 0 );
			}
			//枠線
			if( marker )
			{
				// Outlines always use this fixed green. Only the fills further down pulse.
				g.SetColor( 168, 251, 148 );
				
				// Each reformSelect_ value outlines its own region: 0 the top roof strip, 1 the
				// thin awning band, 2 both side pillars, 3 the floor band at y 179, 4 and 7 the
				// central interior area, 5 the two flower-bed strips, 6 each visible table.
				if( AppData.reformSelect_ == 0 )
				{
					g.DrawRect( 0f, 0f, 0f+0+239, 0f+0+62 );
				}
				if( AppData.reformSelect_ == 1 )
				{
					g.DrawRect( 0+9, 0+52, 0+221, 0+12 );
				}
				if( AppData.reformSelect_ == 2 )
				{
					g.DrawRect( 0+0, 0+62, 0+17, 0+123 );
				}
				if( AppData.reformSelect_ == 2 )
				{
					g.DrawRect( 0+222, 0+62, 0+17, 0+123 );
				}
				if( AppData.reformSelect_ == 3 )
				{
					g.DrawRect( 0+0, 0+179, 0+239, 0+41 );
				}
				if( true )
				{
					if( AppData.reformSelect_ == 5 )
					{
						g.DrawRect( 0f, 210f, 93f, 19f );
					}
					if( AppData.reformSelect_ == 5 )
					{
						g.DrawRect( 146f, 210f, 93f, 19f );
					}
				}
				if( AppData.reformSelect_ == 6 )
				{
					// Uses the same offsets as the second table pass, so each 26x20 box sits on a
					// drawn table and follows the same 3- and 4-table conditions.
					int ax = 0, ay = 0;
					ax = +-12;
					ay = +-7;
					if( GetHaveTableAmount() >= 3 )
					{
						g.DrawRect( 0+30+ax-2, 0+198+ay, 0+0+26, 0+0+20 );
					}
					g.DrawRect( 0+74+ax-2, 0+198+ay, 0+0+26, 0+0+20 );
					g.DrawRect( 0+166+ax+2, 0+198+ay, 0+0+26, 0+0+20 );
					if( GetHaveTableAmount() >= 4 )
					{
						g.DrawRect( 0+210+ax+2, 0+198+ay, 0+0+26, 0+0+20 );
					}
				}
				
				if( AppData.reformSelect_ == 7 )
				{
					// The shutter case draws DrawShutterInteriorCheck first. The colour is then
					// set again so the outline keeps the common green whatever that call left set.
					DrawShutterInteriorCheck( g );
					g.SetColor( 168, 251, 148 );
					g.DrawRect( 0+18, 0+64, 0+0+203, 0+0+115 );
				}
				
				if( AppData.reformSelect_ == 4 )
				{
					g.DrawRect( 0+18, 0+64, 0+0+203, 0+0+115 );
				}
				
				{
					// Picks the fill colour from a 12-frame cycle: frames 0-2 dark, 3-5 medium,
					// 6-8 bright, 9-11 medium again, so the highlight pulses.
					switch( ( frameDrawNew_ / 3 ) % 4 )
					{
						case 0:
							g.SetColor( 111, 229, 117 );
							break;
						case 1:
							g.SetColor( 140, 240, 128 );
							break;
						case 2:
							g.SetColor( 168, 255, 156 );
							break;
						case 3:
							g.SetColor( 140, 240, 128 );
							break;
					}
				}
				// The fills are drawn under this render mode so the storefront stays visible
				// beneath them. The region rules match the outlines above.
				g.SetRenderMode( 1, 80, 175 );
				
				if( AppData.reformSelect_ == 0 )
				{
					g.FillRect( 0f, 0f, 0f+0+239, 0f+0+62 );
				}
				if( AppData.reformSelect_ == 1 )
				{
					g.FillRect( 0+9, 0+52, 0+221, 0+12 );
				}
				if( AppData.reformSelect_ == 2 )
				{
					g.FillRect( 0+0, 0+62, 0+17, 0+123 );
				}
				if( AppData.reformSelect_ == 2 )
				{
					g.FillRect( 0+222, 0+62, 0+17, 0+123 );
				}
				if( AppData.reformSelect_ == 3 )
				{
					g.FillRect( 0+0, 0+179, 0+239, 0+41 );
				}
				if( true )
				{
					if( AppData.reformSelect_ == 5 )
					{
						g.FillRect( 0f, 210f, 93f, 19f );
					}
					if( AppData.reformSelect_ == 5 )
					{
						g.FillRect( 146f, 210f, 93f, 19f );
					}
				}
				if( AppData.reformSelect_ == 6 )
				{
					int ax = 0, ay = 0;
					ax = +-12;
					ay = +-7;
					if( GetHaveTableAmount() >= 3 )
					{
						g.FillRect( 0+30+ax-2, 0+198+ay, 0+0+26, 0+0+20 );
					}
					g.FillRect( 0+74+ax-2, 0+198+ay, 0+0+26, 0+0+20 );
					g.FillRect( 0+166+ax+2, 0+198+ay, 0+0+26, 0+0+20 );
					if( GetHaveTableAmount() >= 4 )
					{
						g.FillRect( 0+210+ax+2, 0+198+ay, 0+0+26, 0+0+20 );
					}
				}
				
				if( AppData.reformSelect_ == 4 )
				{
					g.FillRect( 0+18, 0+64, 0+0+203, 0+0+115 );
				}
				// Ends the render mode set above before the origin is restored.
				g.SetRenderMode();
			}
			
			g.SetOrigin( save_x, save_y );
		}
		
		/// <summary>
		/// Draws only the shop-interior picture (layer 12), using the pending inner-shop pick when
		/// one exists and the saved one otherwise. It uses the same vertical centring and origin
		/// save/restore as DrawShopBack.
		/// </summary>
		public void DrawShopInnerBack( Graphics g, bool marker )
		{
			int save_x = g.GetOriginX();
			int save_y = g.GetOriginY();
			
			int dif = 0;
			
			dif = ( view_.GetGameHeight() + 24 - 240 ) / 2 + ANDROID_Y_ADJUST;
			
			g.SetOrigin( 0, -61+dif );
			
			//背景
			{
				int bk = 0;
				if( SubForm.tempReserveSelectInnerShop_ == -1 ) { bk = apdat_.GetInteriorInnerShop(); }
				else { bk = SubForm.tempReserveSelectInnerShop_; }
				AppData.resFurniture_.DrawSeb( g, 0, 0, 12, bk );
			}
			
			g.SetOrigin( save_x, save_y );
		}
		
		/// <summary>
		/// Draws the part panel: a header chosen from reformSelect_, then two rows of four slots.
		/// Each slot is a label or a blinking cost, with an optional "new" mark. Each slot is also
		/// registered as a touch area.
		/// </summary>
		public void DrawSelectInteriorInfo( Graphics g )
		{
			// Slots are 55 wide and 26 high. Their left edges are 59 apart (4, 63, 122, 181), and
			// the text is centred at left + 27.
			int space0 = 55;
			int height0 = 26;
			int i_x0 = 4, i_x1 = 63, i_x2 = 122, i_x3 = 181;
			int i_x4 = 4, i_x5 = 63, i_x6 = 122, i_x7 = 181;
			// Panel top is measured from the bottom of the game area: with height 296, y = 219,
			// giving rows at 228 and 261.
			int y = view_.GetGameHeight() - 97 + 24 - 4;
			int i_y0 = y + 5 + 4;
			int i_y1 = y + 28 + 14;
			int a = 3, b = 3;
			int menu_id = 0;
			
			// Maps reformSelect_ 0-7 to header images 1-8. Any other value shows header 0.
			switch( AppData.reformSelect_ )
			{
				case 0:menu_id = 1;break;
				case 1:menu_id = 2;break;
				case 2:menu_id = 3;break;
				case 3:menu_id = 4;break;
				case 4:menu_id = 5;break;
				case 5:menu_id = 6;break;
				case 6:menu_id = 7;break;
				case 7:menu_id = 8;break;
				default:menu_id = 0;break;
			}
			
			//名前
			AppData.resCom_.DrawSeb( g, 0, y, 259, menu_id );
			
			//数字
			g.SetColor( 255, 255, 255 );
			// The selected slot's text is dark and all other slots are light.
			if( AppData.reformSelect_ == 0 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			// A slot blinks in two cases. In the first, the pending pick differs from the saved
			// part while no reservation is active (GetReserveNow() is 0). In the else-if, the
			// pending pick differs from an existing reservation (not -1). Otherwise the plain
			// label is shown.
			if( apdat_.GetInteriorYane() != SubForm.tempReserveSelectYane_ && SubForm.tempReserveSelectYane_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				// Alternates every 20 frames: frames 0-19 show the name, frames 20-39 show the
				// cost.
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "屋根", i_x0+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					// The cost view is an icon at the slot's left plus the cost number of the
					// pending pick, drawn at x + 36.
					AppData.resEffect_.DrawSeb( g, i_x0+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostYane(SubForm.tempReserveSelectYane_), i_x0+36, i_y0+4+a, 2 );
				}
			}
			else if( SubForm.tempReserveSelectYane_ != apdat_.GetReserveInteriorYane() && apdat_.GetReserveInteriorYane() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "屋根", i_x0+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x0+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostYane(SubForm.tempReserveSelectYane_), i_x0+36, i_y0+4+a, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "屋根", i_x0+space0/2, i_y0+4+a, 2 );
			}
			
			// Each remaining slot repeats the roof pattern with its own getters, cost function and
			// column.
			if( AppData.reformSelect_ == 1 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			if( apdat_.GetInteriorHisashi() != SubForm.tempReserveSelectHisashi_ && SubForm.tempReserveSelectHisashi_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "ひさし", i_x1+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x1+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostHisashi(SubForm.tempReserveSelectHisashi_), i_x1+36, i_y0+4+a, 2 );
				}
			}
			else if( SubForm.tempReserveSelectHisashi_ != apdat_.GetReserveInteriorHisashi() && apdat_.GetReserveInteriorHisashi() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "ひさし", i_x1+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x1+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostHisashi(SubForm.tempReserveSelectHisashi_), i_x1+36, i_y0+4+a, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "ひさし", i_x1+space0/2, i_y0+4+a, 2 );
			}
			
			if( AppData.reformSelect_ == 2 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			if( apdat_.GetInteriorHashira() != SubForm.tempReserveSelectHashira_ && SubForm.tempReserveSelectHashira_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "柱", i_x2+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x2+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostHashira(SubForm.tempReserveSelectHashira_), i_x2+36, i_y0+4+a, 2 );
				}
			}
			else if( SubForm.tempReserveSelectHashira_ != apdat_.GetReserveInteriorHashira() && apdat_.GetReserveInteriorHashira() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "柱", i_x2+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x2+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostHashira(SubForm.tempReserveSelectHashira_), i_x2+36, i_y0+4+a, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "柱", i_x2+space0/2, i_y0+4+a, 2 );
			}
			
			if( AppData.reformSelect_ == 3 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			if( apdat_.GetInteriorGenkan() != SubForm.tempReserveSelectGenkan_ && SubForm.tempReserveSelectGenkan_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "入口の床", i_x3+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x3+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostGenkan(SubForm.tempReserveSelectGenkan_), i_x3+36, i_y0+4+a, 2 );
				}
			}
			else if( SubForm.tempReserveSelectGenkan_ != apdat_.GetReserveInteriorGenkan() && apdat_.GetReserveInteriorGenkan() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "入口の床", i_x3+space0/2, i_y0+4+a, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x3+5, i_y0+4-1+a, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostGenkan(SubForm.tempReserveSelectGenkan_), i_x3+36, i_y0+4+a, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "入口の床", i_x3+space0/2, i_y0+4+a, 2 );
			}
			
			if( AppData.reformSelect_ == 4 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			// The second row (inner shop, flower beds, tables, shutter) uses i_y1 and offset b
			// instead of i_y0 and a.
			if( apdat_.GetInteriorInnerShop() != SubForm.tempReserveSelectInnerShop_ && SubForm.tempReserveSelectInnerShop_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "店内", i_x4+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x4+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostInnerShop(SubForm.tempReserveSelectInnerShop_), i_x4+36, i_y1+4+b, 2 );
				}
			}
			else if( SubForm.tempReserveSelectInnerShop_ != apdat_.GetReserveInteriorInnerShop() && apdat_.GetReserveInteriorInnerShop() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "店内", i_x4+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x4+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostInnerShop(SubForm.tempReserveSelectInnerShop_), i_x4+36, i_y1+4+b, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "店内", i_x4+space0/2, i_y1+4+b, 2 );
			}
			
			if( AppData.reformSelect_ == 5 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			if( apdat_.GetInteriorKadan() != SubForm.tempReserveSelectKadan_ && SubForm.tempReserveSelectKadan_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "花だん", i_x5+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x5+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostKadan(SubForm.tempReserveSelectKadan_), i_x5+36, i_y1+4+b, 2 );
				}
			}
			else if( SubForm.tempReserveSelectKadan_ != apdat_.GetReserveInteriorKadan() && apdat_.GetReserveInteriorKadan() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "花だん", i_x5+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x5+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostKadan(SubForm.tempReserveSelectKadan_), i_x5+36, i_y1+4+b, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "花だん", i_x5+space0/2, i_y1+4+b, 2 );
			}
			
			if( AppData.reformSelect_ == 6 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			if( apdat_.GetInteriorTable() != SubForm.tempReserveSelectTable_ && SubForm.tempReserveSelectTable_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "ﾃｰﾌﾞﾙｾｯﾄ", i_x6+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x6+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostTable(SubForm.tempReserveSelectTable_), i_x6+36, i_y1+4+b, 2 );
				}
			}
			else if( SubForm.tempReserveSelectTable_ != apdat_.GetReserveInteriorTable() && apdat_.GetReserveInteriorTable() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "ﾃｰﾌﾞﾙｾｯﾄ", i_x6+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x6+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostTable(SubForm.tempReserveSelectTable_), i_x6+36, i_y1+4+b, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "ﾃｰﾌﾞﾙｾｯﾄ", i_x6+space0/2, i_y1+4+b, 2 );
			}
			
			if( AppData.reformSelect_ == 7 ) { g.SetColor( 38, 38, 43 ); } else { g.SetColor( 239, 250, 255 ); }
			if( apdat_.GetInteriorShutter() != SubForm.tempReserveSelectShutter_ && SubForm.tempReserveSelectShutter_ != -1 && apdat_.GetReserveNow() == 0 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "ｼｬｯﾀｰ", i_x7+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x7+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostShutter(SubForm.tempReserveSelectShutter_), i_x7+36, i_y1+4+b, 2 );
				}
			}
			else if( SubForm.tempReserveSelectShutter_ != apdat_.GetReserveInteriorShutter() && apdat_.GetReserveInteriorShutter() != -1 )
			{
				if( ( frameDrawNew_ / 20 ) % 2 == 0 )
				{
					g.DrawString( LF( "10" ), "ｼｬｯﾀｰ", i_x7+space0/2, i_y1+4+b, 2 );
				}
				else
				{
					AppData.resEffect_.DrawSeb( g, i_x7+5, i_y1+4-1+b, 5, 0 );
					AppData.GetInstance().DrawNumImage( g, 93, AppData.GetInteriorCostShutter(SubForm.tempReserveSelectShutter_), i_x7+36, i_y1+4+b, 2 );
				}
			}
			else
			{
				g.DrawString( LF( "10" ), "ｼｬｯﾀｰ", i_x7+space0/2, i_y1+4+b, 2 );
			}
			
			//new!!
			{
				// A "new" mark is drawn in the corner of every slot whose CheckNewInterior*Exist
				// check reports true, whether or not that slot is selected.
				bool yane = false, hisashi = false, hashira = false, genkan = false, innershop = false, kadan = false, table = false, shutter = false;
				if( CheckNewInteriorYaneExist() ) { yane = true; }
				if( CheckNewInteriorHisashiExist() ) { hisashi = true; }
				if( CheckNewInteriorHashiraExist() ) { hashira = true; }
				if( CheckNewInteriorGenkanExist() ) { genkan = true; }
				if( CheckNewInteriorInnerShopExist() ) { innershop = true; }
				if( CheckNewInteriorKadanExist() ) { kadan = true; }
				if( CheckNewInteriorTableExist() ) { table = true; }
				if( CheckNewInteriorShutterExist() ) { shutter = true; }
				// The marks sit 1 pixel in from the slot's top-left corner.
				int new_x = 1;
				int new_y = 1;
				if( yane ) { AppData.resCom_.DrawSeb( g, i_x0+new_x, i_y0+new_y, 148, 0 ); }
				if( hisashi ) { AppData.resCom_.DrawSeb( g, i_x1+new_x, i_y0+new_y, 148, 0 ); }
				if( hashira ) { AppData.resCom_.DrawSeb( g, i_x2+new_x, i_y0+new_y, 148, 0 ); }
				if( genkan ) { AppData.resCom_.DrawSeb( g, i_x3+new_x, i_y0+new_y, 148, 0 ); }
				if( innershop ) { AppData.resCom_.DrawSeb( g, i_x4+new_x, i_y1+new_y, 148, 0 ); }
				if( kadan ) { AppData.resCom_.DrawSeb( g, i_x5+new_x, i_y1+new_y, 148, 0 ); }
				if( table ) { AppData.resCom_.DrawSeb( g, i_x6+new_x, i_y1+new_y, 148, 0 ); }
				if( shutter ) { AppData.resCom_.DrawSeb( g, i_x7+new_x, i_y1+new_y, 148, 0 ); }
			}
			
			// テーブルデータ作成
			surface.GameView.AddTouch( 4, 11, TouchOption.Create( 2 ) );
			// Registers each slot's full 55x26 rectangle with consecutive ids in slot order. The
			// top row and bottom row pass their margin values in different orders.
			surface.GameView.AddTouch( g, 10, i_x0, i_y0, space0, height0, 1966080, TouchOption.Create( 16 ).Margin( 2, 2, 5, 2 ) );
			surface.GameView.AddTouch( g, 10, i_x1, i_y0, space0, height0, 1966081, TouchOption.Create( 16 ).Margin( 2, 2, 5, 2 ) );
			surface.GameView.AddTouch( g, 10, i_x2, i_y0, space0, height0, 1966082, TouchOption.Create( 16 ).Margin( 2, 2, 5, 2 ) );
			surface.GameView.AddTouch( g, 10, i_x3, i_y0, space0, height0, 1966083, TouchOption.Create( 16 ).Margin( 2, 2, 5, 2 ) );
			surface.GameView.AddTouch( g, 10, i_x4, i_y1, space0, height0, 1966084, TouchOption.Create( 16 ).Margin( 2, 2, 2, 5 ) );
			surface.GameView.AddTouch( g, 10, i_x5, i_y1, space0, height0, 1966085, TouchOption.Create( 16 ).Margin( 2, 2, 2, 5 ) );
			surface.GameView.AddTouch( g, 10, i_x6, i_y1, space0, height0, 1966086, TouchOption.Create( 16 ).Margin( 2, 2, 2, 5 ) );
			surface.GameView.AddTouch( g, 10, i_x7, i_y1, space0, height0, 1966087, TouchOption.Create( 16 ).Margin( 2, 2, 2, 5 ) );
		}
		
		/// <summary>
		/// Draws the medal icon and the current medal balance at the top right. Nothing is drawn
		/// unless this form is the topmost one in formMan_.
		/// </summary>
		public void DrawMedalReform( Graphics g )
		{
			if( formMan_.GetTopForm() != this ) { return; }
			
			int a = 186;
			int b = 13;
			AppData.resCom_.DrawSeb( g, a, b, 156, 0 );
			// The balance is drawn 47 right and 4 below the icon.
			AppData.GetInstance().DrawNumImage( g, 93, apdat_.GetMedal(), a+47, b+4, 4 );
			
		}
		
		/// <summary>
		/// Draws the total from CulcReformCost at the given position, recomputed on every call.
		/// </summary>
		public void DrawReformCost( Graphics g, int x, int y )
		{
			int cost = 0;
			cost = CulcReformCost();
			AppData.GetInstance().DrawNumImage( g, 93, cost, x, y, 2 );
		}
		
		/// <summary>
		/// Adds the cost of each part whose pending pick differs from the saved one. Unchanged
		/// parts add nothing. For example, if only the roof is pending at 3 while the saved roof is
		/// 1, the result is GetInteriorCostYane(3).
		/// </summary>
		public int CulcReformCost()
		{
			int cost = 0;
			if( SubForm.tempReserveSelectYane_ != apdat_.GetInteriorYane() ) { cost += AppData.GetInteriorCostYane(SubForm.tempReserveSelectYane_); }
			if( SubForm.tempReserveSelectGenkan_ != apdat_.GetInteriorGenkan() ) { cost += AppData.GetInteriorCostGenkan(SubForm.tempReserveSelectGenkan_); }
			if( SubForm.tempReserveSelectInnerShop_ != apdat_.GetInteriorInnerShop() ) { cost += AppData.GetInteriorCostInnerShop(SubForm.tempReserveSelectInnerShop_); }
			if( SubForm.tempReserveSelectHashira_ != apdat_.GetInteriorHashira() ) { cost += AppData.GetInteriorCostHashira(SubForm.tempReserveSelectHashira_); }
			if( SubForm.tempReserveSelectHisashi_ != apdat_.GetInteriorHisashi() ) { cost += AppData.GetInteriorCostHisashi(SubForm.tempReserveSelectHisashi_); }
			if( SubForm.tempReserveSelectTable_ != apdat_.GetInteriorTable() ) { cost += AppData.GetInteriorCostTable(SubForm.tempReserveSelectTable_); }
			if( SubForm.tempReserveSelectShutter_ != apdat_.GetInteriorShutter() ) { cost += AppData.GetInteriorCostShutter(SubForm.tempReserveSelectShutter_); }
			if( SubForm.tempReserveSelectKadan_ != apdat_.GetInteriorKadan() ) { cost += AppData.GetInteriorCostKadan(SubForm.tempReserveSelectKadan_); }
			return cost;
		}
		
		public void DrawReformBack( Graphics g )
		{
			int dif = 0;
			// Backdrop offset: with a game height of 296, (296-240)/2 - 32 = -4, plus
			// ANDROID_Y_ADJUST.
			dif = (view_.GetGameHeight() - 240) / 2 - 32 + ANDROID_Y_ADJUST;
			AppData.resBack_.DrawSeb( g, 0f, 0+0+dif, 5 );
			// Draws a second backdrop image over the first at 18, 46 below that offset.
			g.DrawImage( AppData.resBack_.img[1], 0+18, 0+46+dif );
		}
	}
}
