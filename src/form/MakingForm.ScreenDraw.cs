/*
 * Draws one frame of the sweets-making screen. If the top form is a particular sub-form, it paints
 * only a black screen with an animated loading label and returns. Otherwise it registers drag
 * areas and moves the origin so a 240-pixel-wide block sits vertically centred. It then layers the
 * background, sauce effects, the sweet, the status numbers and a scrolling list for the chosen
 * category. Mode 0 uses the plain status boxes; modes 1 and 2 add character, gauge and fireworks
 * layers, and mode 2 adds survival score and time. Drawing also writes state: it clamps and then
 * recomputes the temp_boost values, resets select_ when it is out of range, and updates the
 * selection fields that other members read.
 */
using bririlin.common.cfg;
using bririlin.unity;
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;

using data;
using game;
using main;
using surface;

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		/// <summary>
		/// Runs once per frame. base.Draw is called before this screen's own layers, so everything
		/// below is painted over whatever the base form drew.
		/// </summary>
		public override void Draw(Graphics g)
		{
			// The debug overlay and memory readout appear only when both Config.DEBUG and
			// GameForm.debugFPS_ are set.
			if(Config.DEBUG)
			{
				if(GameForm.debugFPS_)
				{
					apdat_.DebugDraw(g);
					apdat_.DrawMemory(g, 220, 10);
				}
			}
			base.Draw(g);
			// The view size is taken again every frame from the game size minus the view offset,
			// so a change in game size shows up on the next frame.
			VIEW_W = view_.GetGameWidth() - VIEW_X;
			VIEW_H = view_.GetGameHeight() - VIEW_Y;
			// When the topmost form has id 4, it is cast to SubForm. A type_ of 116 replaces the
			// whole screen with the loading view, and the method returns before any touch area or
			// layer is added.
			if(formMan_.GetTopForm().GetId() == 4)
			{
				FormBase form = formMan_.GetTopForm();
				SubForm sub_form = (SubForm)form;
				if(sub_form.type_ == 116)
				{
					g.SetColor(0, 0, 0);
					g.FillRect(0,0,VIEW_W, VIEW_H);
					int lx = VIEW_W-20;
					int ly = VIEW_H-20;
					string temp_str = string.Empty;
					// The dot count is (draw_/4)%4, so it cycles from 0 to 3 dots and each count
					// lasts four steps of draw_. For example, draw_ = 13 gives 3 dots and draw_ =
					// 16 gives none.
					for(int i=0; i<((draw_/4)%4); ++i)
					{
						temp_str += ".";
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					// Jp() chooses the label text. The label and the dots are drawn at the same
					// point with different anchor arguments, so the dots follow the label instead
					// of overlapping it.
					g.DrawString(!Jp() ? "Loading":"準備中", lx, ly, 4);
					g.DrawString(temp_str, lx, ly, 1);
					return;
				}
			}
			// While CheckFirstTouch(17) is true, drag area 17 becomes a 2000 by 2000 square
			// starting at (-1000, -1000) with flag 40, which covers any point on screen. Otherwise
			// it covers only the view rectangle.
			if(view_.CheckFirstTouch(17))
			{
				GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, TouchOption.Drag(1,1).Flag(40));
			}
			else
			{
				GameView.AddTouch(g, 17, VIEW_X, VIEW_Y, VIEW_W, VIEW_H, 0, TouchOption.Drag(1,1));
			}
			UnityEngine.RenderTextureFormat my_format = UnityEngine.RenderTextureFormat.RGB565;
			int gray_w = view_.GetGameWidth() * 100 / 60 + 1;
			int gray_h = view_.GetGameHeight() * 100 / 60 + 1;
			// The graphics reference and the view size are copied here and written back near the
			// end of the method.
			Graphics tmp_g = g;
			int tmp_w = VIEW_W;
			int tmp_h = VIEW_H;
			int cal = data.Sweets.GetInstance().CulcLevel1Calory();
			// The caller's origin is saved so it can be restored after the centred layout is
			// drawn.
			int save_x = g.GetOriginX();
			int save_y = g.GetOriginY();
			// Centres a block of height 240 + Y_ADJUST[16]. For example, a game height of 320 with
			// Y_ADJUST[16] = 20 gives (320 - 260) / 2 = 30.
			int tmp_y = (view_.GetGameHeight() - (240 + Y_ADJUST[16])) / 2;
			g.SetOrigin(0, tmp_y);
			// add_y moves content that sits below the extra height that Y_ADJUST[16] adds to the
			// block.
			int add_y = Y_ADJUST[16];
			g.SetColor(Graphics.GetColorOfRGB(255,255,255));
			g.FillRect(0,0,240,240 + Y_ADJUST[16]);
			main.AppData.resCom_.DrawSeb(g, 0, 251, 285);
			// The background sprite depends on the mode: one sprite for mode 0 and another shared
			// by modes 1 and 2.
			if(mode_ == 0)
			{
				main.AppData.resCom_.DrawSeb(g, 0, -10 + Y_ADJUST[12], 70);
			}
			else if(mode_ == 1 || mode_ == 2)
			{
				main.AppData.resCom_.DrawSeb(g, 0, -10 + Y_ADJUST[12], 223);
			}
			if(chanceMode_)
			{
				// Chance mode pulses the tint every 20 frames. frame_%20 runs from 0 to 19, so
				// green goes from 230 to 249 and blue from 140 to 216; frame_ = 25 gives (255,
				// 235, 160).
				g.SetColor(Graphics.GetColorOfRGB(255,230+ (((frame_ % 20)*1)), 140+ (((frame_ % 20)*4))));
				g.FillRect(0,0,240, 240 + Y_ADJUST[12]);
			}
			if(redFlash_)
			{
				// The flash sprite moves 60 pixels per frame and wraps every 16 frames. For
				// example, frame_ = 17 gives 1020 % 960 = 60, plus Y_ADJUST[12].
				int target_y = ((frame_*60) % 960) + Y_ADJUST[12];
				main.AppData.resBack_.DrawSeb(g, 0, target_y, 6);
			}
			// The sauce box appears while the wait time is positive or nowDrawSauceBox_ is set.
			// Frame 1 of the box shows only once the wait is over and the elapsed time is between
			// 4 and 16.
			if(nowSauceWaitTime_ > 0 || nowDrawSauceBox_)
			{
				if(nowSauceWaitTime_ > 0)
				{
					main.AppData.resEffect_.DrawSeb(g, 66,  33 + add_y, 8, 0);
				}
				else if(nowSauceTimeEla_ > 3 && nowSauceTimeEla_ < 17)
				{
					main.AppData.resEffect_.DrawSeb(g, 66,  33 + add_y, 8, 1);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, 66,  33 + add_y, 8, 0);
				}
				// Maps nowSauceId_ to a sauce effect frame, so several ids share one effect. An id
				// not listed keeps -1, and no drip is drawn for it.
				int sauce_effect_id = -1;
				switch(nowSauceId_)
				{
				case 68:
				case 111:
					sauce_effect_id = 5;
					break;
				case 70:
				case 113:
					sauce_effect_id = 6;
					break;
				case 72:
				case 109:
					sauce_effect_id = 4;
					break;
				case 23:
				case 108:
				case 110:
					sauce_effect_id = 1;
					break;
				case 83:
				case 112:
					sauce_effect_id = 3;
					break;
				case 7:
					sauce_effect_id = 2;
					break;
				case 4:
					sauce_effect_id = 0;
					break;
				case 17:
				case 107:
					sauce_effect_id = 7;
					break;
				}
				if(sauce_effect_id != -1)
				{
					// The drip shows only while the elapsed time is greater than 3 and less than
					// FALL_Y_ZURE.
					if(nowSauceTimeEla_ > 3 &&
						nowSauceTimeEla_ < FALL_Y_ZURE)
					{
						main.AppData.resEffect_.DrawSeb(g, 60,  43 + add_y, 9, sauce_effect_id);
					}
				}
			}
			// The sweet being built is drawn at a fixed x in mode 0. In modes 1 and 2 it moves
			// horizontally by slide_x.
			if(mode_ == 0)
			{
				temp_sweets.Draw(g, 0, 1 + tmp_y + add_y);
			}
			if(mode_ == 1 || mode_ == 2)
			{
				temp_sweets.Draw(g, 0 + slide_x, 1 + tmp_y + add_y);
			}
			if(mode_ == 0)
			{
				// nehudaChanging_ is widened to long and drawn centred at x 53.
				main.AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)nehudaChanging_, 53, 167 + add_y, (int)AppData.align.CENTER);
			}
			DrawSkillUseHuman(g);
			// The right panel starts at x 124. In mode 0 it is a pink fill with two one-pixel
			// lines at x 123 and 124 as its edge; modes 1 and 2 use a single sprite.
			if(mode_ == 0)
			{
				g.SetColor(Graphics.GetColorOfRGB(255,164,219));
				g.FillRect(124,0,116, 240);
				g.SetColor(Graphics.GetColorOfRGB(255,243,227));
				g.DrawLine(123,0,123, 239, 1);
				g.SetColor(Graphics.GetColorOfRGB(107, 45, 32));
				g.DrawLine(124,0,124, 239, 1);
			}
			else if(mode_ == 1 || mode_ == 2)
			{
				main.AppData.resCom_.DrawSeb(g, 124,  0, 224);
			}
			// The status area starts 190 pixels into the block, which leaves 50 pixels for the
			// status boxes, shifted by Y_ADJUST[16].
			int start_y = 190 + Y_ADJUST[16];
			if(mode_ == 0)
			{
				// Three rectangles, each inset by one pixel, draw a two-tone border around a light
				// inner box.
				g.SetColor(40,98,114);
				g.FillRect(0,start_y,124, 50);
				g.SetColor(128,170,255);
				g.FillRect(1,start_y+1,122, 48);
				g.SetColor(217,245,255);
				g.FillRect(2,start_y+2,120, 46);
				// The status frame changes from 0 to 3 as soon as any of the three values has five
				// digits, meaning it exceeds 9999.
				int status_id = 0;
				if(temp_boost_app > 9999 ||
					temp_boost_tas > 9999 ||
					temp_boost_fla > 9999)
				{
					status_id = 3;
				}
				main.AppData.resCom_.DrawSeb(g, 0,  start_y, 66, status_id);
				main.AppData.resCom_.DrawSeb(g, 124,  start_y - 1, 122);
			}
			else if(mode_ == 1 || mode_ == 2)
			{
				main.AppData.resCom_.DrawSeb(g, 0,  start_y - 14, 225);
				main.AppData.resEffect_.DrawSeb(g, 124,  start_y - 23, 64, 0);
				// Each like slot's marker is drawn only while that slot's attack frame is -1.
				if(D_Chara_1.like_1_attack_frame == -1)
				{
					main.AppData.resEffect_.DrawSeb(g, Human.LIKE_SLOT_1_X,  Human.LIKE_SLOT_1_Y, NEHUDA_FRAME, 0);
				}
				if(D_Chara_1.like_2_attack_frame == -1)
				{
					main.AppData.resEffect_.DrawSeb(g, Human.LIKE_SLOT_2_X,  Human.LIKE_SLOT_2_Y, NEHUDA_FRAME, 0);
				}
				if(D_Chara_1.like_3_attack_frame == -1)
				{
					main.AppData.resEffect_.DrawSeb(g, Human.LIKE_SLOT_3_X,  Human.LIKE_SLOT_3_Y, NEHUDA_FRAME, 0);
				}
				if(D_Chara_1.like_4_attack_frame == -1)
				{
					main.AppData.resEffect_.DrawSeb(g, Human.LIKE_SLOT_4_X,  Human.LIKE_SLOT_4_Y, NEHUDA_FRAME, 0);
				}
				DrawDendouInfoBack(g);
			}
			// After CheckStatusLimit, each value is clamped to GetParamLimit() and written back to
			// its field. The is_max flags control the blinking markers below.
			CheckStatusLimit();
			int y = 0;
			bool is_max_app = false;
			bool is_max_tas = false;
			bool is_max_fla = false;
			// For example, with a limit of 5000 and temp_boost_app at 6200, the field becomes 5000
			// and is_max_app becomes true. A value exactly at the limit is also flagged.
			if(temp_boost_app >= apdat_.GetParamLimit())
			{
				temp_boost_app = apdat_.GetParamLimit();
				is_max_app = true;
			}
			if(temp_boost_tas >= apdat_.GetParamLimit())
			{
				temp_boost_tas = apdat_.GetParamLimit();
				is_max_tas = true;
			}
			if(temp_boost_fla >= apdat_.GetParamLimit())
			{
				temp_boost_fla = apdat_.GetParamLimit();
				is_max_fla = true;
			}
			if(mode_ == 0)
			{
				// The three values are drawn right-aligned at x 118, in rows 15 pixels apart
				// starting at 193.
				main.AppData.GetInstance().DrawNumImage(g, 168, temp_boost_app,  118 + y, 193 + Y_ADJUST[16], (int)AppData.align.RIGHT);
				main.AppData.GetInstance().DrawNumImage(g, 168, temp_boost_tas,  118 + y, 208 + Y_ADJUST[16], (int)AppData.align.RIGHT);
				main.AppData.GetInstance().DrawNumImage(g, 168, temp_boost_fla,  118 + y, 223 + Y_ADJUST[16], (int)AppData.align.RIGHT);
				// (frame_/12)%2 shows the limit markers for 12 frames and hides them for the next
				// 12.
				if(((frame_/12) % 2) == 0)
				{
					if(is_max_app)
					{
						main.AppData.resCom_.DrawSeb(g, 90 + y,  193 + add_y + 2, 368);
					}
					if(is_max_tas)
					{
						main.AppData.resCom_.DrawSeb(g, 90 + y,  208 + add_y + 2, 368);
					}
					if(is_max_fla)
					{
						main.AppData.resCom_.DrawSeb(g, 90 + y,  223 + add_y + 2, 368);
					}
				}
				DrawStatusNewRecord(g);
			}
			if(mode_ == 0)
			{
				int X_MINUS_TEMP_EFFECT = 0;
				int X_MINUS_TEMP_EFFECT_2 = 0;
				int X_MINUS_TEMP_EFFECT_3 = 0;
				// All three grade sprites move left by the same amount, chosen from the widest of
				// the three values. A five-digit value moves them 12 pixels and a four-digit value
				// moves them 3. For example, values of 1500, 300 and 40 move all three by -3.
				if(temp_boost_app > 9999 ||
					temp_boost_tas > 9999 ||
					temp_boost_fla > 9999)
				{
					X_MINUS_TEMP_EFFECT = -12;
					X_MINUS_TEMP_EFFECT_2 = -12;
					X_MINUS_TEMP_EFFECT_3 = -12;
				}
				else if(temp_boost_app > 999 ||
					temp_boost_tas > 999 ||
					temp_boost_fla > 999)
				{
					X_MINUS_TEMP_EFFECT = -3;
					X_MINUS_TEMP_EFFECT_2 = -3;
					X_MINUS_TEMP_EFFECT_3 = -3;
				}
				main.AppData.resCom_.DrawSeb(g, 69 + X_MINUS_TEMP_EFFECT,  194 + add_y, 100, CheckGrade(temp_boost_app));
				main.AppData.resCom_.DrawSeb(g, 69 + X_MINUS_TEMP_EFFECT_2,  209 + add_y, 100, CheckGrade(temp_boost_tas));
				main.AppData.resCom_.DrawSeb(g, 69 + X_MINUS_TEMP_EFFECT_3,  224 + add_y, 100, CheckGrade(temp_boost_fla));
			}
			// The values are recomputed from the shared Sweets totals times GetProductMag(), and
			// the int cast drops any fraction. The numbers drawn above therefore came from the
			// previous frame's calculation and then passed through this frame's clamp.
			temp_boost_app = (int)(data.Sweets.GetInstance().finalAppearance_ * GameForm.GetProductMag());
			temp_boost_tas = (int)(data.Sweets.GetInstance().finalTaste_ * GameForm.GetProductMag());
			temp_boost_fla = (int)(data.Sweets.GetInstance().finalFlavor_ * GameForm.GetProductMag());
			int mat_side = -10;
			int slide_amount = 23;
			data.Sweets.GetInstance().DrawComboEffectAll(g);
			g.SetColor(0,0,0);
			// These are layout positions for the list. set_x, set_y and box_add_x take their
			// values from constants with other names and are used here purely as coordinates.
			int menu_x = 177;
			int menu_y = 4;
			int menu_mat_x = 129;
			int menu_mat_y = 148;
			int set_x = SET_AFTER_WAIT_TIME;
			int set_y = NUNO_OPEN_MAX;
			int box_add_x = DONT_SHOW_TIYOKO_COUNT;
			int again_x = -167;
			int again_y = 236;
			int scroll_y = 27 + Y_ADJUST[12];
			// The scroll bar height covers the visible rows plus a header. With listShowAmount_ =
			// 5, it is 5 * 23 + 1 + 23 = 139.
			int scroll_h = listShowAmount_ * slide_amount + 1 + 23;
			int small_height = 4;
			// fuwafuwa is indexed by frame_/2, wrapped to its length, so each entry lasts two
			// frames. The result gives the preview its bobbing offset.
			int effect_y = fuwafuwa[((frame_ /2)% fuwafuwa.Length)];
			int scroll_w = 68;
			// Non-Japanese text gets a highlight 17 pixels wider, making 85 in total.
			if(!Jp())
			{
				scroll_w = 68 + 17;
			}
			// effect_x counts the rows actually drawn, so a row's y is 29 + 23 * effect_x +
			// effect_x_add. It advances only for rows that hold a material.
			int effect_x = 0;
			int effect_x_add = -1 + Y_ADJUST[4];
			// The origin is saved before SetScrollSetting. Calls to SetOrigin(saves_x, saves_y)
			// below return to play-area coordinates for drawing outside the list.
			int saves_x = g.GetOriginX();
			int saves_y = g.GetOriginY();
			SetScrollSetting(g);
			// The decoration list. Like the main and sauce lists, it draws two more rows than
			// listShowAmount_ starting at scrollValue_, and any index past the end gets the
			// empty-slot sprite.
			if(selectCategory_ == 2)
			{
				// The flag is cleared before the rows are scanned, so it is true only if the
				// highlighted row sets it during this frame.
				notUseBigMaterial = false;
				for(int i=scrollValue_; i<scrollValue_ + listShowAmount_ + 2; ++i)
				{
					if(i >= GameForm.availDeco_.Size())
					{
						main.AppData.resCom_.seb[SET_AFTER_WAIT_TIME].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * i + effect_x_add), main.AppData.resCom_.img, -1);
					}
					else
					{
						int effect_add = 0;
						// A row is highlighted when i - listDecoNow_ equals select_; for example,
						// listDecoNow_ = 3 and select_ = 2 highlight i = 5. The highlighted row
						// moves 6 pixels left unless a result is showing, a wait is active, the
						// cloth is not fully open, or CantSelectNowIs() is true.
						if((i - listDecoNow_)== select_)
						{
							effect_add = -6;
							if(resultNow_
								|| dendou_eat_wait
								|| (!CheckNunoFullOpen())
							)
							{
								effect_add = 0;
							}
							g.SetColor(0,0,0);
							if(okashiSetWaitAdvance_
								|| okashiSetWait_
								|| dendou_eat_wait
								|| (!CheckNunoFullOpen())
							)
							{
								effect_add = 0;
							}
							if(CantSelectNowIs())
							{
								effect_add = 0;
							}
						}
						int saver_x = g.GetOriginX();
						int saver_y = g.GetOriginY();
						g.SetOrigin(saves_x, saves_y);
						// The preview of the highlighted material is drawn in play-area
						// coordinates. Its image is centred across 123 pixels (a width of 63 gives
						// x 30), and its height places its bottom relative to y 42, plus the bob
						// and offsets.
						if(data.Sweets.GetInstance().haveMaterial_.Size() != 0 && !NoRestTopping()
							&& !endPrepare_ && !okashiSetWait_
							&& !okashiSetWaitAdvance_ && !dendou_eat_wait && CheckNunoFullOpen()
							&& (i - listDecoNow_) == select_)
						{
							int dish_x_point = (123 - main.AppData.resMaterial_.img[((Material)GameForm.availDeco_.ElementAt(i)).imgId_].GetWidth())/2;
							int dish_y_point = 42 - main.AppData.resMaterial_.img[((Material)GameForm.availDeco_.ElementAt(i)).imgId_].GetHeight() - ADJ_OKASHI_Y + effect_y + FALL_Y_ZURE + add_y;
							main.AppData.resMaterial_.DrawSeb(g, dish_x_point, dish_y_point, ((Material)GameForm.availDeco_.ElementAt(i)).id_);
						}
						g.SetOrigin(saver_x, saver_y);
						// This reset runs inside the loop, before ElementAt(select_), so an index
						// past the end of the list is never read.
						if(select_ >= GameForm.availDeco_.Size())
						{
							select_ = 0;
						}
						// tempMaterialList_ and the sweet and texture fields follow select_. The
						// cost, tempSweets and the combination check are rewritten for every row,
						// so after the loop they hold the values of the last row drawn.
						tempMaterialList_ = (Material)GameForm.availDeco_.ElementAt(select_);
						main.AppData.resCom_.seb[33].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						if(((Material)GameForm.availDeco_.ElementAt(i)).used_)
						{
							main.AppData.resCom_.seb[226].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						}
						// If the first material already in the sweet has size_ 2 and this row's
						// material has size_ 3, a marker is laid over the row. The row also sets
						// notUseBigMaterial when it is the highlighted one.
						if(data.Sweets.GetInstance().haveMaterial_.Size() > 0 &&
							((Material)data.Sweets.GetInstance().haveMaterial_.ElementAt(0)).size_ == 2 &&
							((Material)GameForm.availDeco_.ElementAt(i)).size_ == 3)
						{
							main.AppData.resCom_.seb[387].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
							if((i - listDecoNow_) == select_)
							{
								notUseBigMaterial = true;
							}
						}
						nowSelectMaterialSweet_ = tempMaterialList_.sweet_;
						nowSelectMaterialTex_ = tempMaterialList_.tex_;
						// Production skill bonuses are added on top of the material's own
						// sweetness (index 0) and texture (index 1).
						nowSelectMaterialSweet_ += GetProductionSkillAffect(0);
						nowSelectMaterialTex_ += GetProductionSkillAffect(1);
						// tempSweets becomes a copy of the current sweet with this row's material
						// added, and the decoration combination is then checked against it.
						data.Sweets.GetInstance().CopySweets(tempSweets);
						tempSweets.AddMaterial(((Material)GameForm.availDeco_.ElementAt(i)).id_);
						int allow_dec = tempSweets.CheckDecolateComp(true, false, (Material)GameForm.availDeco_.ElementAt(i));
						nowSelectMaterilCost_ = ((Material)GameForm.availDeco_.ElementAt(i)).cost_;
						// The selection frame sits at x = menu_mat_y - 8 = 140. It is a filled
						// rectangle when readyToDecide_ is set and an orange outline otherwise;
						// nothing is drawn while CantSelectNowIs() is true.
						if((i - listDecoNow_) == select_
							&& (!okashiSetWaitAdvance_)
							&& (!okashiSetWait_)
							&& (!dendou_eat_wait)
							&& (CheckNunoFullOpen())
							&& (!NoRestTopping())
						)
						{
							if(resultNow_ || dendou_eat_wait || (!CheckNunoFullOpen()))
							{
								effect_add = 0;
							}
							if(CantSelectNowIs())
							{
								effect_add = 0;
							}
							g.SetColor(AppData.COLOR_MENU_SELECT_FILL);
							if(!CantSelectNowIs())
							{
								if(readyToDecide_)
								{
									g.FillRect(menu_mat_y - 8, 33 + slide_amount * effect_x + effect_x_add, scroll_w, 16);
								}
								else
								{
									g.SetColor(255,190,60);
									g.DrawRect(menu_mat_y - 8, 33 + slide_amount * effect_x + effect_x_add, scroll_w, 16);
								}
							}
						}
						DrawEvolveInfo(g, (Material)GameForm.availDeco_.ElementAt(i), menu_x + effect_add - 54 + 100-14 + 14, 31 + slide_amount * effect_x + 7-7 + effect_x_add);
						int small_two = 0;
						main.AppData.resBox_.DrawSeb(g, set_y + 3 + effect_add,  box_add_x + 3 + slide_amount * effect_x + effect_x_add, 1, 1);
						Material get_mat = (Material)GameForm.availDeco_.ElementAt(i);
						int amount_x_point = set_y + 3 + effect_add + 6;
						int amount_y_point = box_add_x + 3 + slide_amount * effect_x + effect_x_add - 6;
						// Use counts of 10 or more move the badge 11 pixels left and centre the
						// number at the anchor. Single digits move the badge 8 pixels left and the
						// number 1 pixel right.
						if(get_mat.item_use_amount > 0)
						{
							if(get_mat.item_use_amount >= 10)
							{
								main.AppData.resCom_.DrawSeb(g, amount_x_point-11,  amount_y_point, 237, 10);
								main.AppData.GetInstance().DrawNumImage(g, 237, get_mat.item_use_amount,  amount_x_point, amount_y_point, (int)AppData.align.CENTER);
							}
							else
							{
								main.AppData.resCom_.DrawSeb(g, amount_x_point-4-4,  amount_y_point, 237, 10);
								main.AppData.GetInstance().DrawNumImage(g, 237, get_mat.item_use_amount,  amount_x_point + 1, amount_y_point, (int)AppData.align.CENTER);
							}
						}
						g.SetColor(0,0,0);
						if(!CantSelectNowIs())
						{
							if(!CantSelectNowIs()
								&& (i - listDecoNow_) == select_
								&& (!dendou_eat_wait)
								&& (CheckNunoFullOpen())
								&& (!okashiSetWaitAdvance_)
								&& (!okashiSetWait_)
								&& (!NoRestTopping())
							)
							{
								// frame_/4%2 makes the cursor shift by one pixel every four
								// frames. SetEffect marks the row's position only when
								// readyToDecide_ is set.
								main.AppData.resCom_.DrawSeb(g, menu_mat_y + effect_add + frame_/4%2 + SHOW_WAIT_RESULT_TIME - 79,  set_x + slide_amount * effect_x + 6 + 2, 7);
								if(readyToDecide_)
								{
									SetEffect(menu_x + effect_add - 50,  29 + slide_amount * effect_x + effect_x_add);
								}
							}
						}
						// The locked overlay covers the row whenever CantSelectNowIs() is true,
						// whichever row it is.
						if(CantSelectNowIs())
						{
							main.AppData.resCom_.seb[256].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						}
						effect_x++;
					}
				}
				// The clip is cleared so DrawEffect can paint outside the list. The scroll
				// settings are then applied again, and the scroll bar is drawn at the play-area
				// origin with a range of the list size minus 2.
				g.ClearClip();
				DrawEffect(g);
				SetScrollSetting(g);
				int saves2_x = g.GetOriginX();
				int saves2_y = g.GetOriginY();
				g.SetOrigin(saves_x, saves_y);
				if(!resultNow_
					&& !NoRestTopping()
				)
				{
					apdat_.DrawScaledVerticalScroll2(GetNowScale(), g,  again_y, scroll_y, small_height, scroll_h, this.listDecoNow_, GameForm.availDeco_.Size() - 2, this.listShowAmount_);
				}
				g.SetOrigin(saves2_x, saves2_y);
			}
			// The main-material list follows the same row logic as the decoration list. It adds a
			// shelf icon, a blinking trend marker and a price, and it has no evolve info.
			if(selectCategory_ == 1)
			{
				notUseBigMaterial = false;
				for(int i=scrollValue_; i<scrollValue_ + listShowAmount_ + 2; ++i)
				{
					if(i >= GameForm.availMain_.Size())
					{
						main.AppData.resCom_.seb[SET_AFTER_WAIT_TIME].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * i + effect_x_add), main.AppData.resCom_.img, -1);
					}
					else
					{
						int effect_add = 0;
						if((i - listMainNow_)== select_)
						{
							effect_add = -6;
							if(resultNow_
								|| dendou_eat_wait
								|| (!CheckNunoFullOpen())
							)
							{
								effect_add = 0;
							}
							g.SetColor(0,0,0);
							if(okashiSetWaitAdvance_
								|| okashiSetWait_
								|| dendou_eat_wait
								|| (!CheckNunoFullOpen())
							)
							{
								effect_add = 0;
							}
							if(CantSelectNowIs())
							{
								effect_add = 0;
							}
						}
						int saver_x = g.GetOriginX();
						int saver_y = g.GetOriginY();
						g.SetOrigin(saves_x, saves_y);
						if(data.Sweets.GetInstance().haveMaterial_.Size() != 0 && !NoRestTopping()
							&& !endPrepare_ && !okashiSetWait_
							&& !okashiSetWaitAdvance_ && !dendou_eat_wait && CheckNunoFullOpen()
							&& (i - listMainNow_) == select_)
						{
							int dish_x_point = (123 - main.AppData.resMaterial_.img[((Material)GameForm.availMain_.ElementAt(i)).imgId_].GetWidth())/2;
							int dish_y_point = 42 - main.AppData.resMaterial_.img[((Material)GameForm.availMain_.ElementAt(i)).imgId_].GetHeight() - ADJ_OKASHI_Y + effect_y + FALL_Y_ZURE + add_y;
							main.AppData.resMaterial_.DrawSeb(g, dish_x_point, dish_y_point, ((Material)GameForm.availMain_.ElementAt(i)).id_);
						}
						g.SetOrigin(saver_x, saver_y);
						if(select_ >= GameForm.availMain_.Size())
						{
							select_ = 0;
						}
						tempMaterialList_ = (Material)GameForm.availMain_.ElementAt(select_);
						main.AppData.resCom_.seb[33].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						if(((Material)GameForm.availMain_.ElementAt(i)).used_)
						{
							main.AppData.resCom_.seb[226].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						}
						if(data.Sweets.GetInstance().haveMaterial_.Size() > 0 &&
							((Material)data.Sweets.GetInstance().haveMaterial_.ElementAt(0)).size_ == 2 &&
							((Material)GameForm.availMain_.ElementAt(i)).size_ == 3)
						{
							main.AppData.resCom_.seb[387].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
							if((i - listMainNow_) == select_)
							{
								notUseBigMaterial = true;
							}
						}
						nowSelectMaterialSweet_ = tempMaterialList_.sweet_;
						nowSelectMaterialTex_ = tempMaterialList_.tex_;
						nowSelectMaterialSweet_ += GetProductionSkillAffect(0);
						nowSelectMaterialTex_ += GetProductionSkillAffect(1);
						data.Sweets.GetInstance().CopySweets(tempSweets);
						tempSweets.AddMaterial(((Material)GameForm.availMain_.ElementAt(i)).id_);
						int allow_dec = tempSweets.CheckDecolateComp(true, false, (Material)GameForm.availMain_.ElementAt(i));
						nowSelectMaterilCost_ = ((Material)GameForm.availMain_.ElementAt(i)).cost_;
						if((i - listMainNow_) == select_
							&& (!okashiSetWaitAdvance_)
							&& (!okashiSetWait_)
							&& (!dendou_eat_wait)
							&& ((CheckNunoFullOpen()))
							&& (!NoRestTopping())
						)
						{
							if(resultNow_ || dendou_eat_wait || (!CheckNunoFullOpen()))
							{
								effect_add = 0;
							}
							if(CantSelectNowIs())
							{
								effect_add = 0;
							}
							g.SetColor(AppData.COLOR_MENU_SELECT_FILL);
							if(!CantSelectNowIs())
							{
								if(readyToDecide_)
								{
									g.FillRect(menu_mat_y - 8, 33 + slide_amount * effect_x + effect_x_add, scroll_w, 16);
								}
								else
								{
									g.SetColor(255,190,60);
									g.DrawRect(menu_mat_y - 8, 33 + slide_amount * effect_x + effect_x_add, scroll_w, 16);
								}
							}
						}
						main.AppData.resBox_.DrawSeb(g, set_y + 3 + effect_add,  box_add_x + 3 + slide_amount * effect_x + effect_x_add, 4, 0);
						int small_one = 0;
						// The shelf draw id chooses the icon frame inside the box, and the same id
						// is used to check the trend.
						small_one = data.Shelf.GetShelfMaterialDrawID(((Material)GameForm.availMain_.ElementAt(i)).id_);
						main.AppData.resBox_.DrawSeb(g, set_y + 3 + effect_add,  box_add_x + 3 + slide_amount * effect_x + effect_x_add, 0, small_one);
						Material get_mat = (Material)GameForm.availMain_.ElementAt(i);
						int amount_x_point = set_y + 3 + effect_add + 6;
						int amount_y_point = box_add_x + 3 + slide_amount * effect_x + effect_x_add - 6;
						if(get_mat.item_use_amount > 0)
						{
							if(get_mat.item_use_amount >= 10)
							{
								main.AppData.resCom_.DrawSeb(g, amount_x_point-11,  amount_y_point, 237, 10);
								main.AppData.GetInstance().DrawNumImage(g, 237, get_mat.item_use_amount,  amount_x_point, amount_y_point, (int)AppData.align.CENTER);
							}
							else
							{
								main.AppData.resCom_.DrawSeb(g, amount_x_point-4-4,  amount_y_point, 237, 10);
								main.AppData.GetInstance().DrawNumImage(g, 237, get_mat.item_use_amount,  amount_x_point + 1, amount_y_point, (int)AppData.align.CENTER);
							}
						}
						g.SetColor(0,0,0);
						if(GetNowMode() == MODE.NORMAL)
						{
							int sweet_type = data.Shelf.GetShelfMaterialDrawID(((Material)GameForm.availMain_.ElementAt(i)).id_);
							// In normal mode, a trending kind blinks for 15 frames on and 15 off.
							// first_trend_draw is set to 30 only when it is 0, so a running count
							// is not restarted.
							if(data.Sweets.CheckTrendOkashiKind(sweet_type)
								&& ((frame_ / 15) % 2) == 0
							)
							{
								main.AppData.resCom_.seb[89].Draw(g, effect_add+NEHUDA_FRAME+40+FALL_Y_ZURE+3, 34 + slide_amount * effect_x - 4 + 4 + effect_x_add+2, main.AppData.resCom_.img, -1);
								if(this.first_trend_draw == 0)
								{
									this.first_trend_draw = 30;
								}
							}
						}
						// In normal mode, every material except ids 0, 2 and 114 shows a price.
						// The switch maps a material id to the kind-item index given to
						// GetKindItem; any id not listed keeps index 0.
						if(GetNowMode() == MODE.NORMAL
							&& ((Material)GameForm.availMain_.ElementAt(i)).id_ != 0
							&& ((Material)GameForm.availMain_.ElementAt(i)).id_ != 2
							&& ((Material)GameForm.availMain_.ElementAt(i)).id_ != 114
						)
						{
							int kind_item = 0;
							switch(((Material)GameForm.availMain_.ElementAt(i)).id_)
							{
							case 1:kind_item=42;break;
							case 2:kind_item=41;break;
							case 5:kind_item=63;break;
							case 6:kind_item=64;break;
							case 21:kind_item=43;break;
							case 29:kind_item=44;break;
							case 30:kind_item=45;break;
							case 34:kind_item=46;break;
							case 35:kind_item=47;break;
							case 39:kind_item=NEHUDA_FRAME;break;
							case 40:kind_item=48;break;
							case 41:kind_item=49;break;
							case 42:kind_item=50;break;
							case 43:kind_item=51;break;
							case 44:kind_item=52;break;
							case 45:kind_item=53;break;
							case 46:kind_item=54;break;
							case 47:kind_item=SHOW_WAIT_RESULT_TIME;break;
							case 48:kind_item=USE_SKILL_WAIT;break;
							case 49:kind_item=57;break;
							case 50:kind_item=58;break;
							case 51:kind_item=59;break;
							case 52:kind_item=60;break;
							case 53:kind_item=ATTACK_TIME_ZURE;break;
							case 54:kind_item=62;break;
							case 115:kind_item=102;break;
							case 116:kind_item=103;break;
							case 117:kind_item=104;break;
							case 118:kind_item=SKILL_USE_X;break;
							case 119:kind_item=106;break;
							case 120:kind_item=107;break;
							case 121:kind_item=108;break;
							}
							int cost_int = GameForm.GetKindItem(kind_item);
							// The Japanese layout adds a second sprite frame (11) after the
							// number. Other languages move the sprite 12 pixels and the number 10
							// pixels right instead.
							if(Jp())
							{
								main.AppData.resCom_.DrawSeb(g, effect_add+NEHUDA_FRAME+146-8-1, 34 + slide_amount * effect_x - 4 + 4 + effect_x_add+5, 266, 10);
								apdat_.DrawNumImage(g, 266, cost_int, effect_add+NEHUDA_FRAME+146+15-1-1, 34 + slide_amount * effect_x - 4 + 4 + effect_x_add+5, (int)AppData.align.RIGHT);
								main.AppData.resCom_.DrawSeb(g, effect_add+NEHUDA_FRAME+146-8-1, 34 + slide_amount * effect_x - 4 + 4 + effect_x_add+5, 266, 11);
							}
							else
							{
								main.AppData.resCom_.DrawSeb(g, effect_add+NEHUDA_FRAME+146-8-1+12, 34 + slide_amount * effect_x - 4 + 4 + effect_x_add+5, 266, 10);
								apdat_.DrawNumImage(g, 266, cost_int, effect_add+NEHUDA_FRAME+146+15-1-1 + 10, 34 + slide_amount * effect_x - 4 + 4 + effect_x_add+5, (int)AppData.align.RIGHT);
							}
						}
						if(!CantSelectNowIs())
						{
							if((i - listMainNow_) == select_
								&& (!dendou_eat_wait)
								&& (CheckNunoFullOpen())
								&& (!okashiSetWaitAdvance_)
								&& (!okashiSetWait_)
								&& (!NoRestTopping())
							)
							{
								main.AppData.resCom_.DrawSeb(g, menu_mat_y + effect_add + frame_/4%2 + SHOW_WAIT_RESULT_TIME - 79,  set_x + slide_amount * effect_x + 6 + 2, 7);
								if(readyToDecide_)
								{
									SetEffect(menu_x + effect_add - 50,  29 + slide_amount * effect_x + effect_x_add);
								}
							}
						}
						if(CantSelectNowIs())
						{
							main.AppData.resCom_.seb[256].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						}
						effect_x++;
					}
				}
				g.ClearClip();
				DrawEffect(g);
				SetScrollSetting(g);
				int saves2_x = g.GetOriginX();
				int saves2_y = g.GetOriginY();
				g.SetOrigin(saves_x, saves_y);
				if(!resultNow_
					&& !NoRestTopping()
				)
				{
					apdat_.DrawScaledVerticalScroll2(GetNowScale(), g,  again_y, scroll_y, small_height, scroll_h, this.listMainNow_, GameForm.availMain_.Size() - 2, this.listShowAmount_);
				}
				g.SetOrigin(saves2_x, saves2_x);
			}
			// The sauce list has the same row logic without a shelf icon or trend marker. Its
			// preview draws the sauce box sprite at the bobbing offset instead of the material
			// image.
			if(selectCategory_ == 3)
			{
				for(int i=scrollValue_; i<scrollValue_ + listShowAmount_ + 2; ++i)
				{
					if(i >= GameForm.availSauce_.Size())
					{
						main.AppData.resCom_.seb[SET_AFTER_WAIT_TIME].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * i + effect_x_add), main.AppData.resCom_.img, -1);
					}
					else
					{
						int effect_add = 0;
						if((i - listSauceNow_)== select_)
						{
							effect_add = -6;
							if(resultNow_
								|| dendou_eat_wait
								|| (!CheckNunoFullOpen())
							)
							{
								effect_add = 0;
							}
							g.SetColor(0,0,0);
							if(okashiSetWaitAdvance_
								|| okashiSetWait_
								|| dendou_eat_wait
								|| (!CheckNunoFullOpen())
							)
							{
								effect_add = 0;
							}
							if(CantSelectNowIs())
							{
								effect_add = 0;
							}
						}
						int saver_x = g.GetOriginX();
						int saver_y = g.GetOriginY();
						g.SetOrigin(saves_x, saves_y);
						if(data.Sweets.GetInstance().haveMaterial_.Size() != 0 && !NoRestTopping()
							&& !endPrepare_ && !okashiSetWait_
							&& !okashiSetWaitAdvance_ && !dendou_eat_wait && CheckNunoFullOpen()
							&& (i - listSauceNow_) == select_)
						{
							int dish_x_point = (123 - main.AppData.resMaterial_.img[((Material)GameForm.availSauce_.ElementAt(i)).imgId_].GetWidth())/2;
							int dish_y_point = 42 - main.AppData.resMaterial_.img[((Material)GameForm.availSauce_.ElementAt(i)).imgId_].GetHeight() - ADJ_OKASHI_Y + effect_y + FALL_Y_ZURE;
							main.AppData.resEffect_.DrawSeb(g, 66,  33 + effect_y + add_y, 8, 0);
						}
						g.SetOrigin(saver_x, saver_y);
						if(select_ >= GameForm.availSauce_.Size())
						{
							select_ = 0;
						}
						tempMaterialList_ = (Material)GameForm.availSauce_.ElementAt(select_);
						main.AppData.resCom_.seb[33].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						if(((Material)GameForm.availSauce_.ElementAt(i)).used_)
						{
							main.AppData.resCom_.seb[226].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						}
						nowSelectMaterialSweet_ = tempMaterialList_.sweet_;
						nowSelectMaterialTex_ = tempMaterialList_.tex_;
						nowSelectMaterialSweet_ += GetProductionSkillAffect(0);
						nowSelectMaterialTex_ += GetProductionSkillAffect(1);
						data.Sweets.GetInstance().CopySweets(tempSweets);
						tempSweets.AddMaterial(((Material)GameForm.availSauce_.ElementAt(i)).id_);
						int allow_dec = tempSweets.CheckDecolateComp(true, false, (Material)GameForm.availSauce_.ElementAt(i));
						nowSelectMaterilCost_ = ((Material)GameForm.availSauce_.ElementAt(i)).cost_;
						if((i - listSauceNow_) == select_
							&& (!okashiSetWaitAdvance_)
							&& (!okashiSetWait_)
							&& (!dendou_eat_wait)
							&& (CheckNunoFullOpen())
							&& (!NoRestTopping())
						)
						{
							if(resultNow_ || dendou_eat_wait || (!CheckNunoFullOpen()))
							{
								effect_add = 0;
							}
							if(CantSelectNowIs())
							{
								effect_add = 0;
							}
							g.SetColor(AppData.COLOR_MENU_SELECT_FILL);
							if(!CantSelectNowIs())
							{
								if(readyToDecide_)
								{
									g.FillRect(menu_mat_y - 8, 33 + slide_amount * effect_x + effect_x_add, scroll_w, 16);
								}
								else
								{
									g.SetColor(255,190,60);
									g.DrawRect(menu_mat_y - 8, 33 + slide_amount * effect_x + effect_x_add, scroll_w, 16);
								}
							}
						}
						DrawEvolveInfo(g, (Material)GameForm.availSauce_.ElementAt(i), menu_x + effect_add - 54 + 100-14 + 14, 31 + slide_amount * effect_x + 7-7 + effect_x_add);
						int small_two = 0;
						main.AppData.resBox_.DrawSeb(g, set_y + 3 + effect_add,  box_add_x + 3 + slide_amount * effect_x + effect_x_add, 1, 2);
						Material get_mat = (Material)GameForm.availSauce_.ElementAt(i);
						int amount_x_point = set_y + 3 + effect_add + 6;
						int amount_y_point = box_add_x + 3 + slide_amount * effect_x + effect_x_add - 6;
						if(get_mat.item_use_amount > 0)
						{
							if(get_mat.item_use_amount >= 10)
							{
								main.AppData.resCom_.DrawSeb(g, amount_x_point-11,  amount_y_point, 237, 10);
								main.AppData.GetInstance().DrawNumImage(g, 237, get_mat.item_use_amount,  amount_x_point, amount_y_point, (int)AppData.align.CENTER);
							}
							else
							{
								main.AppData.resCom_.DrawSeb(g, amount_x_point-4-4,  amount_y_point, 237, 10);
								main.AppData.GetInstance().DrawNumImage(g, 237, get_mat.item_use_amount,  amount_x_point + 1, amount_y_point, (int)AppData.align.CENTER);
							}
						}
						g.SetColor(0,0,0);
						if(!CantSelectNowIs())
						{
							if((i - listSauceNow_) == select_
								&& (!dendou_eat_wait)
								&& (CheckNunoFullOpen())
								&& (!okashiSetWaitAdvance_)
								&& (!okashiSetWait_)
								&& (!NoRestTopping())
							)
							{
								main.AppData.resCom_.DrawSeb(g, menu_mat_y + effect_add + frame_/4%2 + SHOW_WAIT_RESULT_TIME - 79,  set_x + slide_amount * effect_x + 6 + 2, 7);
								if(readyToDecide_)
								{
									SetEffect(menu_x + effect_add - 50,  29 + slide_amount * effect_x + effect_x_add);
								}
							}
						}
						if(CantSelectNowIs())
						{
							main.AppData.resCom_.seb[256].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * effect_x + effect_x_add), main.AppData.resCom_.img, -1);
						}
						effect_x++;
					}
				}
				g.ClearClip();
				DrawEffect(g);
				SetScrollSetting(g);
				int saves2_x = g.GetOriginX();
				int saves2_y = g.GetOriginY();
				g.SetOrigin(saves_x, saves_y);
				if(!resultNow_
					&& !NoRestTopping()
				)
				{
					apdat_.DrawScaledVerticalScroll2(GetNowScale(), g,  again_y, scroll_y, small_height, scroll_h, this.listSauceNow_, GameForm.availSauce_.Size() - 2, this.listShowAmount_);
				}
				g.SetOrigin(saves2_x, saves2_y);
			}
			// The clerk list has six fixed slots taken from clerkManage_. A slot value of -1 draws
			// the empty sprite; any other value is a 1-based index into clerk_, so 3 reads
			// ElementAt(2).
			if(selectCategory_ == 4)
			{
				for(int i=0; i<6; ++i)
				{
					if(GameForm.clerkManage_[i] == -1)
					{
						main.AppData.resCom_.seb[SET_AFTER_WAIT_TIME].Draw(g,(float)(menu_x - 50),(float) (29 + slide_amount * i + effect_x_add), main.AppData.resCom_.img, -1);
					}
					else
					{
						int effect_add = 0;
						Human human = (Human)GameForm.clerk_.ElementAt((GameForm.clerkManage_[i] - 1));
						// The selected clerk's card is drawn 6 pixels further left. Its fill is
						// drawn before effect_add becomes -6, so only the head uses that shift.
						if(selectClerk_ == i)
						{
							main.AppData.resCom_.seb[33].Draw(g,(float)(menu_x + effect_add - 50 - 6),(float) (29 + slide_amount * i + effect_x_add), main.AppData.resCom_.img, -1);
						}
						else
						{
							main.AppData.resCom_.seb[33].Draw(g,(float)(menu_x + effect_add - 50),(float) (29 + slide_amount * i + effect_x_add), main.AppData.resCom_.img, -1);
						}
						if(selectClerk_ == i)
						{
							g.SetColor(AppData.COLOR_MENU_SELECT_FILL);
							g.FillRect(menu_mat_y + effect_add - 8,  set_x + slide_amount * i - 2 - 1 + effect_x_add + 3, 80, 13);
							effect_add = -6;
						}
						g.SetColor(0,0,0);
						int tmp_id = human.id_;
						// human.id_ indexes charas_ to find the character whose head is drawn on
						// the card.
						Character jl_chara = ((Character)GameForm.charas_.ElementAt(tmp_id));
						jl_chara.DrawHead(g, menu_mat_y + effect_add - 10 + 1,  set_x + (slide_amount * i) + 26 - 2 + effect_x_add, 2, false, 0);
					}
				}
			}
			// Returns to play-area coordinates with no clip for the layers that follow.
			g.SetOrigin(saves_x, saves_y);
			g.ClearClip();
			// While OverHeight_ is 1, a talk-and-clerk sub-form with an empty string is pushed
			// from inside the draw pass.
			if(data.Sweets.GetInstance().OverHeight_ == 1)
			{
				Push(SubForm.MakeTalkAndClerkForm(( string.Empty)));
			}
			int tmp_contest_x = g.GetOriginX();
			int tmp_contest_y = g.GetOriginY();
			DrawEvolvedSmoke(g);
			DrawSetKind(g);
			DrawSweetTex(g);
			DrawStatusNewRecord(g);
			if(Config.DEBUG
				&& GameForm.debugDraw_
			)
			{
				apdat_.DebugDraw(g);
			}
			// The layer order sets what overlaps what. The character is clipped to x 2 to 122 and
			// the gauge to x 0 to 122; the cloth, bursts and fire come next, then the score or
			// info, a 122 by 19 strip image, fireworks, the judge order and the medal.
			if(mode_ == 1 || mode_ == 2)
			{
				DrawDendouUpBack(g);
				DrawDendouUpEffect(g);
				// Once the satisfaction gauge reaches DENDOU_GAUGE_MAX, a full-gauge effect cycles
				// through frames 0 to 3, changing every two frames.
				if(DENDOU_GAUGE_MAX <= dendou_manzoku_gauge)
				{
					main.AppData.resEffect_.DrawSeb(g, 0,  29 + Y_ADJUST[11], 73, frame_/2%4);
				}
				g.SetClip(2,0,120, 240);
				D_Chara_1.DendouDraw(g);
				g.SetClip(0,0,122, 240);
				DrawManzokuGauge(g);
				g.ClearClip();
				DrawScreenNuno(g);
				D_Chara_1.DrawEffectBurstDendou(g);
				g.SetClip(2,0,120, 240);
				int amount_of_like = D_Chara_1.CulcLikeFireAmount();
				D_Chara_1.DrawDendouFire(g, amount_of_like);
				g.ClearClip();
				if(mode_ == 2)
				{
					DrawSurvivalScore(g);
				}
				if(mode_ == 1)
				{
					DrawDendouInfo(g);
				}
				g.SetClip(54,  198 + Y_ADJUST[16],122,19);
				g.DrawImage(main.AppData.resCom_.img[363],54,  198 + Y_ADJUST[16]);
				g.ClearClip();
				D_Chara_1.DrawHanabi(g);
				D_Chara_1.DrawSpecialHanabi(g);
				D_Chara_1.DrawDendouUpHanabi(g);
				if(mode_ == 1)
				{
					DrawDendouJudgeOrder2(g);
				}
				DrawBurstMedal(g);
			}
			if(mode_ == 1 || mode_ == 2)
			{
				// Mini icons slide in from x 125 - bottom_slide_x when the sweet has more than one
				// material. all_mun_flag turns false if any material has genre_ 3, and
				// eraseDendouSweets_ forces it to true.
				if(temp_sweets.haveMaterial_.Size() > 1
					&& bottom_slide_x > 0
				)
				{
					g.SetClip(2,0,120, 240);
					if(!eraseDendouSweets_)
					{
						bool all_mun_flag = true;
						for(int i=0; i<temp_sweets.haveMaterial_.Size(); ++i)
						{
							if(((Material)temp_sweets.haveMaterial_.ElementAt(i)).genre_ == 3)
							{
								all_mun_flag = false;
							}
						}
						temp_sweets.DrawMiniIcon(g, 121 - bottom_slide_x + 3+1, 187 + Y_ADJUST[16]+2, all_mun_flag);
					}
					else
					{
						temp_sweets.DrawMiniIcon(g, 121 - bottom_slide_x + 3+1, 187 + Y_ADJUST[16]+2, true);
					}
					g.ClearClip();
				}
			}
			if(mode_ == 2)
			{
				DrawSurvivalTime(g);
			}
			DrawComboAmount(g);
			DrawYohaku(g);
			// The graphics reference and view size copied at the start are written back.
			g = tmp_g;
			VIEW_W = tmp_w;
			VIEW_H = tmp_h;
			// The second SetOrigin replaces the first, so the overlays after this point use the
			// play-area origin saved before the smoke layer, not the caller's origin.
			g.SetOrigin(save_x, save_y);
			g.SetOrigin(tmp_contest_x, tmp_contest_y);
			// In modes 0 and 1, the combo popup is clipped to a strip 124 wide and 30 tall just
			// under the top of the block.
			if(mode_ == 0 || mode_ == 1)
			{
				g.SetClip(0,  29 + Y_ADJUST[11],124,30);
				data.Sweets.GetInstance().DrawComboPopup(g,28 + Y_ADJUST[12]);
				g.ClearClip();
			}
			if(mode_ == 1)
			{
				DrawUpHanabiEffectAll(g);
				DrawUpEffectAll(g);
			}
			// These overlays come after every list and character layer, so they are drawn on top
			// of them.
			DrawCalory(g);
			DrawUpAppearance(g,  44);
			DrawListString(g);
			DrawNowToppingInfo(g);
			DrawUseLargeDishOnly(g);
			DrawManzokuYosou(g);
			D_Chara_1.DrawDendouFukidashiAll(g);
			// Touch id 5 covers a 90 by 80 area at (15, 40) with no margin.
			GameView.AddTouch(g, 5, 15, 40, 90, 80, 11, TouchOption.Create(4).Margin(0,0,0,0));
			// Category 0 shows no banner. For any other category, the banner is drawn only when
			// billing item 0 reports state 0.
			if(selectCategory_ == 0)
			{

			}
			else if(system.billing.MyBilling.GetInstance().GetItem(0).GetState() == 0)
			{
				int[] window_adjust = main.AppData.resCom_.seb[405].GetBoundingRect();
				int t_x = 32;
				int t_y = 255;
				int t_w = 175;
				int t_h = 46;
				// The banner image is scaled into a 175 by 46 area at (32, 255), and touch id 43
				// is registered over the same rectangle.
				g.DrawScaledImage(main.AppData.resCom_.img[403],  t_x, t_y, t_w, t_h, 0, 0, 200, USE_SKILL_WAIT);
				GameView.AddTouch(g, 43, t_x, t_y, t_w, t_h, 2031616);
			}
			// The caller's origin is restored before the last touch area is added.
			g.SetOrigin(save_x,save_y);
			// When invalidTouchArrow_ is set, another drag area with id 17 is added: a strip 23
			// pixels wide at x 217 that spans the full view height.
			if(invalidTouchArrow_)
			{
				GameView.AddTouch(g, 17, 217, VIEW_Y, 23, VIEW_H, 0, TouchOption.Drag(1,1));
			}
		}
	}
}
