/*
 * Draws the contest-selection panel for the contest at index page_ among those the player can
 * currently enter, with its requirement ratings, judges, fee and trophies. DrawConcours builds a
 * packed list of entrable contest ids from GameForm.availConcours_, picks the entry at page_, and
 * writes that id and its level into GameForm.nowConcourId_ and nowConcourLv_. Later steps in the
 * same method, and DrawConcourTrofee, read that shared state. Tap regions are added here too: id 2
 * for the apply button and id 1 for the two page arrows, which only appear when more than one
 * contest is available.
 */
using System;

using java.lang;

using bririlin.unity;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;


//========================================================
// DRAW
//--------------------------------------------------------
namespace form {
public partial class SubForm: MyFormBase, JRunnable {

	public void DrawConcours(Graphics g) {
		
		// Vertical layout offset used all through the method; most positions add or subtract
		// displayY / 2, which is 12.
		int displayY = 24;
		
			if (GameForm.GetAvailableConcoursAmount() > 1) {
				apdat_.DrawWindow(g, 220, 180 + displayY, 10, MyFormBase.LT("コンクール <0>/<1>", (page_ + 1) + "\t" + GameForm.GetAvailableConcoursAmount()));
			} else {
				apdat_.DrawWindow(g, 220, 180 + displayY, 10, "コンクール");
			}
			
			// With displayY 24 the box starts at y 66 and is 211 high, since 199 + 24 - 12 = 211.
			apdat_.DrawBox(g, 18, 78 - displayY / 2, 220, 199 + displayY - displayY / 2);
			
			g.SetColor(22, 22, 22);
			

			
			// tmpBuf packs the ids of entrable contests into consecutive slots. Slots past the
			// packed count keep the value 0.
			int[] tmpBuf = new int[24];
			int[] tmpLvBuf = new int[24];
			for (int i = 0; i < 24; i++) { tmpBuf[i] = 0; tmpLvBuf[i] = 0; }
			
			int bufSipmleNum = 0;
			for (int i = 0; i < 24; i++) {
				// Only levels 1 to 4 count as listed. Example: if availConcours_ is 0 for id 0 and
				// 2 for id 1, then id 1 lands in tmpBuf[0] and page 0 shows it.
				if (GameForm.availConcours_[i] > 0 && GameForm.availConcours_[i] <= 4) {
					tmpBuf[bufSipmleNum] = i;
					tmpLvBuf[bufSipmleNum] = GameForm.availConcours_[i];
					bufSipmleNum++;
				}
			}
			int[] audiance = new int[3];
			int needAppearance = 0;
			int needTaste = 0;
			int needFlavor = 0;
			String samaryCaption = "";
			int nowConcourId = 0;
			int nowConcourLv = 0;
			int graphicId = 0;
			
			// Only the iteration where i equals page_ does any work. If none matches, graphicId,
			// the audience ids and the caption stay at their zero or empty defaults for the
			// drawing below the loop.
			for (int i = 0; i < 24; i++) {
				if (page_ == i) {
					nowConcourId = tmpBuf[i];
					nowConcourLv = GameForm.availConcours_[nowConcourId];
					// Publishes the selection on GameForm. Everything after this point reads these
					// statics rather than the locals.
					GameForm.nowConcourId_ = nowConcourId;
					GameForm.nowConcourLv_ = nowConcourLv;
					data.Concours concours = new data.Concours(nowConcourId, nowConcourLv);
					needAppearance = concours.needAppearance_;
					needTaste = concours.needTaste_;
					needFlavor = concours.needFlavor_;
					samaryCaption = concours.caption_;
					g.DrawString(data.Concours.GetName((tmpBuf[i])), 120, 63 - displayY / 2, Graphics.HCENTER);
					// Levels 1 to 3 show the level number and reward info. Level 4 skips them and
					// later gets the effect sprite and the alternate footer text.
					if (GameForm.nowConcourLv_ <= 3) {
						main.AppData.resCom_.DrawSeb(g, 175, 65 - displayY / 2, 155, 0);
						main.AppData.GetInstance().DrawNumImage(g, 120, (long) nowConcourLv, 216, 64 - displayY / 2, 4);
					}
					audiance = data.Concours.GetConcoursHuman((tmpBuf[i]));
					graphicId = tmpBuf[i];
					// The new-contest check runs before SetDeleteNewBufConcour is called with the
					// same id, so the marker reflects the state before that call. The marker bobs
					// by 1 pixel every 10 frames.
					if (GameForm.CheckNewConcourId(tmpBuf[i])) {
						int amp = (frame_ / 10) % 2;
						main.AppData.resCom_.DrawSeb(g, 15, 61 + amp - displayY / 2, 148, 0);
					}
					SetDeleteNewBufConcour(tmpBuf[i]);
					if (GameForm.nowConcourLv_ <= 3) {
						concours.DrawRewardInfo(g);
					}

					int necesAppearance = concours.needAppearance_;
					int necesTaste = concours.needTaste_;
					int necesFlavor = concours.needFlavor_;
					int levelshift = 0;
					if (GameForm.nowConcourId_ >= 18) {
						if ((frame_ / 3) % 3 == 0) levelshift = 0;
						if ((frame_ / 3) % 3 == 1) levelshift = 7;
						if ((frame_ / 3) % 3 == 2) levelshift = 14;
					}
					
					needAppearance = necesAppearance / 100;
					needTaste = necesTaste / 100;
					needFlavor = necesFlavor / 100;
					
					// Maps each raw requirement to a rank from 1 to 5. The limits are inclusive:
					// 80, 160, 480 and 750. Example: a taste value of 300 is above 160 but within
					// 480, so it gives rank 3.
					if (necesAppearance <= 80) needAppearance = 1;
					else if (necesAppearance <= 160) needAppearance = 2;
					else if (necesAppearance <= 480) needAppearance = 3;
					else if (necesAppearance <= 750) needAppearance = 4;
					else needAppearance = 5;
						 
					if (necesTaste <= 80) needTaste = 1;
					else if (necesTaste <= 160) needTaste = 2;
					else if (necesTaste <= 480) needTaste = 3;
					else if (necesTaste <= 750) needTaste = 4;
					else needTaste = 5;
							
					if (necesFlavor <= 80) needFlavor = 1;
					else if (necesFlavor <= 160) needFlavor = 2;
					else if (necesFlavor <= 480) needFlavor = 3;
					else if (necesFlavor <= 750) needFlavor = 4;
					else needFlavor = 5;
					
					
					// Contests 2, 3 and 4 each raise one rank by one, then the clamp below keeps
					// it at 5 or less. Example: id 4 with appearance 800 becomes 5 + 1 = 6, which
					// is clamped back to 5.
					if (GameForm.nowConcourId_ == 2) {
						needFlavor++;
					}
					if (GameForm.nowConcourId_ == 3) {
						needTaste++;
					}
					if (GameForm.nowConcourId_ == 4) {
						needAppearance++;
					}
					
					if (needAppearance > 5) needAppearance = 5;
					if (needTaste > 5) needTaste = 5;
					if (needFlavor > 5) needFlavor = 5;
					
					// From here on, only levels 1 to 3 are handled. Contest 16 at level 3 and
					// contests 17 to 23 replace the computed ranks with fixed values above 5. Each
					// of the three columns is overridden just before its own icon is drawn, so the
					// appearance icon is drawn before the taste and flavor overrides are applied.
					if (GameForm.nowConcourLv_ <= 3) {
						if(GameForm.nowConcourId_==16 && GameForm.nowConcourLv_==3) {
							needAppearance=6;
						}
						
						if(GameForm.nowConcourId_==17) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=7;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=7;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=8;
							}
						}
						if(GameForm.nowConcourId_==18) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=9;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=9;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=10;
							}
						}
						if(GameForm.nowConcourId_==19) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=9;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=9;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=10;
							}
						}
						if(GameForm.nowConcourId_==20) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=11;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=12;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=13;
							}
						}
						if(GameForm.nowConcourId_==21) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=11;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=12;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=13;
							}
						}
						if(GameForm.nowConcourId_==22) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=14;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=15;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=16;
							}
						}
						if(GameForm.nowConcourId_==23) {
							if(GameForm.nowConcourLv_==1) {
								needAppearance=15;
							}
							if(GameForm.nowConcourLv_==2) {
								needAppearance=15;
							}
							if(GameForm.nowConcourLv_==3) {
								needAppearance=16;
							}
						}
						
						// Requirement icons sit in three columns at x 22, 88 and 154. For ids 23
						// and up, the sprite 318 frame depends only on level and animation phase:
						// level 2 in phase 1 gives 1 + 6 - 3 = 4. Ranks set for id 23 are
						// therefore not used in its icon.
						if (GameForm.nowConcourId_ >= 23) {
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 315, ((frame_ / 4) % 3));
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 316, 0);
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 318, ((frame_ / 3) % 3) + GameForm.nowConcourLv_ * 3 - 3);	
						}
						else
						if (GameForm.nowConcourId_ >= 18) {
							// For ids 18 to 22 the sprite 317 frame is the rank minus 8. Example:
							// id 20 at level 2 sets rank 12, which selects frame 4. The override
							// table keeps these ranks at 9 or more for those ids.
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 315, ((frame_ / 4) % 3));
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 316, 0);
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 317, needAppearance - 8);	
						} else {
							// Ids below 18 index sprite 137 by their rank, which is 1 to 5, or 6
							// to 8 for contests 16 and 17.
							main.AppData.resCom_.DrawSeb(g, 22, 77 + displayY / 2 + 58, 137, needAppearance + levelshift);	
						}

						
						if(GameForm.nowConcourId_==16 && GameForm.nowConcourLv_==3) {
							needTaste=6;
						}
						
						if(GameForm.nowConcourId_==17) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=7;
							};
							if(GameForm.nowConcourLv_==2) {
								needTaste=7;
							};
							if(GameForm.nowConcourLv_==3) {
								needTaste=8;
							}
						}
						if(GameForm.nowConcourId_==18) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=9;
							}
							if(GameForm.nowConcourLv_==2) {
								needTaste=9;
							}
							if(GameForm.nowConcourLv_==3) {
								needTaste=10;
							}
						}
						if(GameForm.nowConcourId_==19) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=9;
							}
							if(GameForm.nowConcourLv_==2) {
								needTaste=9;
							}
							if(GameForm.nowConcourLv_==3) {
								needTaste=10;
							}
						}
						if(GameForm.nowConcourId_==20) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=11;
							}
							if(GameForm.nowConcourLv_==2) {
								needTaste=12;
							}
							if(GameForm.nowConcourLv_==3) {
								needTaste=13;
							}
						}
						if(GameForm.nowConcourId_==21) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=11;
							}
							if(GameForm.nowConcourLv_==2) {
								needTaste=12;
							}
							if(GameForm.nowConcourLv_==3) {
								needTaste=13;
							}
						}
						if(GameForm.nowConcourId_==22) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=14;
							}
							if(GameForm.nowConcourLv_==2) {
								needTaste=15;
							}
							if(GameForm.nowConcourLv_==3) {
								needTaste=16;
							}
						}
						if(GameForm.nowConcourId_==23) {
							if(GameForm.nowConcourLv_==1) {
								needTaste=15;
							}
							if(GameForm.nowConcourLv_==2) {
								needTaste=15;
							}
							if(GameForm.nowConcourLv_==3) {
								needTaste=16;
							}
						}
						
						
						// The taste column at x 88 follows the same three cases. For ids 18 to 22
						// it uses frame 1 of sprite 316, where the appearance column uses frame 0.
						if (GameForm.nowConcourId_ >= 23) {
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 315, ((frame_ / 4) % 3));
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 316, 0);
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 318, ((frame_ / 3) % 3) + GameForm.nowConcourLv_ * 3 - 3);	
						}
						else
						if (GameForm.nowConcourId_ >= 18) {
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 315, ((frame_ / 4) % 3));
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 316, 1);
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 317, needTaste - 8);	
						} else {
							main.AppData.resCom_.DrawSeb(g, 88, 77 + displayY / 2 + 58, 138, needTaste + levelshift);	
						}

						if(GameForm.nowConcourId_==16 && GameForm.nowConcourLv_==3) {
							needFlavor=6;
						}
						
						if(GameForm.nowConcourId_==17) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=7;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=7;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=8;
							}
						}
						if(GameForm.nowConcourId_==18) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=9;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=9;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=10;
							}
						}
						if(GameForm.nowConcourId_==19) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=9;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=9;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=10;
							}
						}
						if(GameForm.nowConcourId_==20) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=11;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=12;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=13;
							}
						}
						if(GameForm.nowConcourId_==21) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=11;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=12;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=13;
							}
						}
						if(GameForm.nowConcourId_==22) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=14;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=15;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=16;
							}
						}
						if(GameForm.nowConcourId_==23) {
							if(GameForm.nowConcourLv_==1) {
								needFlavor=15;
							}
							if(GameForm.nowConcourLv_==2) {
								needFlavor=15;
							}
							if(GameForm.nowConcourLv_==3) {
								needFlavor=16;
							}
						}
						
						// The flavor column at x 154 follows the same pattern, with frame 2 of
						// sprite 316 for ids 18 to 22.
						if (GameForm.nowConcourId_ >= 23) {
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 315, ((frame_ / 4) % 3));
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 316, 0);
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 318, ((frame_ / 3) % 3) + GameForm.nowConcourLv_ * 3 - 3);
						}
						else
						if (GameForm.nowConcourId_ >= 18) {
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 315, ((frame_ / 4) % 3));
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 316, 2);
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 317, needFlavor - 8);	
						} else {
							main.AppData.resCom_.DrawSeb(g, 154, 77 + displayY / 2 + 58, 139, needFlavor + levelshift);	
						}
					}
					// Drawn for every level. DrawConcourTrofee only draws anything from level 2
					// upward.
					DrawConcourTrofee(g, GameForm.nowConcourLv_);
					if (GameForm.nowConcourLv_ == 4) {
						main.AppData.resEffect_.DrawSeb(g, 59, 121 + displayY / 2, 74, 0);
					}
				}
			}
			int thumY = 4;
			// Clips the thumbnail to a 120 by 48 area starting at (60, 72). The clip is cleared
			// right after, so later sprites are not cut off.
			g.SetClip(60f, 80 + thumY - displayY / 2, 120f, 48f);
			// graphicId is the contest id chosen above, or 0 if no page matched. Ids 18 and up use
			// a different thumbnail frame.
			if (graphicId >= 18) {
				main.AppData.resCom_.DrawSeb(g, 60, 80 + thumY - displayY / 2, SAMPLING_END_FRAME);
			} else {
				main.AppData.resCom_.DrawSeb(g, 60, 80 + thumY - displayY / 2, 174);	
			}
			
			g.ClearClip();
			int offsetAud = 3;
			int ofsA2 = 0;
			int ofsA3 = 0;
			// Draws the three judges from GetConcoursHuman at x 94, 121 and 148. Each Character
			// gets its slot number, 1 to 3, through ChangeJudgeGraphic before it is drawn.
			data.Character tmpChara = new data.Character(audiance[0]);
			ChangeJudgeGraphic(tmpChara, graphicId, 1, GameForm.nowConcourLv_);
			tmpChara.Draw(g, 90 + offsetAud + 1 + 0 + ofsA2, 116 + thumY + ofsA3 - displayY / 2);
			tmpChara = new data.Character(audiance[1]);
			ChangeJudgeGraphic(tmpChara, graphicId, 2, GameForm.nowConcourLv_);
			tmpChara.Draw(g, 118 + offsetAud + 0 + ofsA2, 116 + thumY + ofsA3 - displayY / 2);
			tmpChara = new data.Character(audiance[2]);
			ChangeJudgeGraphic(tmpChara, graphicId, 3, GameForm.nowConcourLv_);
			tmpChara.Draw(g, 146 + offsetAud - 1 + 0 + ofsA2, 116 + thumY + ofsA3 - displayY / 2);
			g.DrawString(samaryCaption, 120, 181 + displayY / 2 - 4, Graphics.HCENTER);
			if (GameForm.nowConcourLv_ <= 3) {
				// The fee footer appears only for levels 1 to 3.
				int expense = data.Concours.GetExpense(GameForm.nowConcourId_, GameForm.nowConcourLv_);
				String expenseString = main.AppData.CommaSeparate(expense);
				expenseString = MyFormBase.LT("<0>で応募する", expenseString + apdat_.GetCurrncy());
				
				
				// The width is measured on the string that will actually be shown. During the
				// weekly bonus that is the half fee, so the highlight box and the arrow sprite fit
				// the shorter text. The half fee uses integer division, so 1,001 shows as 500.
				Font font = g.GetFont();
				int w = font.StringWidth(expenseString);
				if (main.AppData.WeeklyBonusNow(0)) {
					w = font.StringWidth(MyFormBase.LT("<0>で応募する", main.AppData.CommaSeparate(expense / 2) + apdat_.GetCurrncy()));
				}
				g.SetColor(main.AppData.COLOR_SELECT_FILL);
				// The box is padded 4 pixels on each side and centred on x 120. Example: with w of
				// 100 it spans x 66 to 174 at y 213.
				g.FillRect(120 - w / 2 - 4, 201 + displayY / 2, w + 8, 15);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				if (main.AppData.WeeklyBonusNow(0)) {
					String strFee = main.AppData.CommaSeparate(expense / 2);
					// The bonus notice bobs by 1 pixel every 10 frames. The fee inside the
					// localized string is wrapped in a colour tag, which is why DrawString2 draws
					// it instead of DrawString.
					GameForm.DrawYoubiInfo2(g, TYPE_MAKING_CLERK, 181 + displayY / 2 + 7 + (frame_ / 10) % 2, 2);
					g.DrawString2(MyFormBase.LT("<0>で応募する", "<co=8b15f0>" + strFee + "</co>" + apdat_.GetCurrncy()), 120, 203 + displayY / 2, Graphics.HCENTER);
				} else {
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString(expenseString, 120, 203 + displayY / 2, Graphics.HCENTER);
				}
				main.AppData.resCom_.seb[6].Draw(g, 120 + w / 2 + 9, 208 + displayY / 2, main.AppData.resCom_.img);
			} else {
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("制覇済のコンクール", 120, 203 + displayY / 2, Graphics.HCENTER);			
			}

			int concX = 40;
			int concY = 30;
			// Tap region 2 covers the apply button: 80 by 30 pixels at (80, 206). It is registered
			// even when the contest is already at level 4.
			surface.GameView.AddTouch(g, 2, 120 - concX, 209 - concY / 2 + displayY / 2, concX * 2, concY);
			
			main.AppData.resCom_.DrawSeb(g, 77, 110 + thumY - displayY / 2, 132);
			
			
			// The page arrows are added as tap regions with id 1. Their offset grows from 0 to 3
			// pixels over each 20-frame cycle, moving them outward from the centre.
			if (GameForm.GetAvailableConcoursAmount() > 1) {
				surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - ((frame_ % 20) / 5), 47 - displayY / 2, main.AppData.resCom_.seb[16], 3, 16);
				surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + ((frame_ % 20) / 5), 47 - displayY / 2, main.AppData.resCom_.seb[16], 2, 18);
			}
	}

	/// <summary>
	/// Draws one trophy sprite per cleared level above 1: level 2 gives one trophy at x 16, level 3
	/// adds one at x 27, and level 4 adds one at x 41. Each trophy uses its own frame of sprite
	/// 154, 0 to 2. Levels below 2 draw nothing.
	/// </summary>
	public void DrawConcourTrofee(Graphics g, int lv) {
		int ajust = 16;
		int ajust2 = 27;
		int ajust3 = 41;
		int y = 49;
		if (lv >= 4) {
			main.AppData.resCom_.DrawSeb(g, ajust3, y, 154, 2);
		}
		if (lv >= 3) {
			main.AppData.resCom_.DrawSeb(g, ajust2, y, 154, 1);
		}
		if (lv >= 2) {
			main.AppData.resCom_.DrawSeb(g, ajust, y, 154, 0);
		}
	}
}
}
