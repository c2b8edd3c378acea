/*
 * Draws one frame of a judging sequence and moves its state forward, with every phase keyed to
 * absolute values of the shared frame_ counter. Rival 1's sweets are presented and judged from
 * frame 50, rival 2's from 230 and the player's from 410. The three original sums are then
 * revealed digit by digit from 890, and the winner is shown from about 1000. When the current
 * concour id is 23, the same timeline becomes a battle: each judge comment is turned into damage
 * on that judge's hp_, and the original sums become one pooled hit near frame 993. The damaged_*
 * and beated_ flags make each hit, sound and smoke burst happen once even though the drawing code
 * runs every frame. Besides drawing, the method writes judge hp, running score counters,
 * winSweets, winnerIs_, concourAttackNow_ and the jingle and BGM fields, so later frames depend on
 * earlier ones.
 */
namespace form
{
	using System;
	using java.lang;
	using bririlin.unity.ui;
	using main;
	using data;
	
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Renders the scene for the current frame_ and updates scene state as it goes; ofsX and
		/// ofsY shift the whole scene, which is also drawn 30 pixels higher through offsetY.
		/// </summary>
		private void DrawConcourSamplingWindow(Graphics g, int ofsX, int ofsY)
		{
			// isAttack is true only for concour id 23. It switches judge reactions from plain
			// score bubbles to hp damage, and DrawJudgeHp and DrawConcourHp then replace the score
			// rows.
			bool isAttack = false;
			if (GameForm.nowConcourId_ == 23)
			{
				isAttack = true;
			}
			// The caller's origin is saved so it can be restored before the smoke, top frame and
			// level display, which use unshifted coordinates.
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			int offsetY = -30;
			g.SetOrigin(0 + ofsX, offsetY + ofsY);
			MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "コンクール");
			MyFormBase.apdat_.DrawBox(g, 18, TYPE_SHOP_RANKING_INVITATION, 220, 199);
			// A fresh copy of GameForm.concour_sweets is made every frame and stands for the
			// player's entry; winSweets may end up referring to this copy.
			Sweets sweets = new Sweets();
			GameForm.concour_sweets.CopySweets(sweets);
			// Ids up to 17 use one background, id 23 chooses by battle outcome, and any other id
			// uses image 27.
			if (GameForm.nowConcourId_ <= 17)
			{
				g.DrawImage(AppData.resBack_.img[10], 0f, 54f);
			}
			else if (GameForm.nowConcourId_ == 23)
			{
				// concourAttackNow_ is read before this frame updates it, so the flashing fill
				// shows from frame 991 through 1050. Its color repeats every 20 frames; at frame_
				// 5 it is (255, 235, 160).
				if (concourAttackNow_ && LastWin())
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 230 + frame_ % 20 * 1, 140 + frame_ % 20 * 4));
					g.FillRect(0f, 0f, 240f, 240f);
				}
				else if (LastWin())
				{
					g.DrawImage(AppData.resBack_.img[27], 0f, 54f);
				}
				else
				{
					g.DrawImage(AppData.resBack_.img[28], 0f, 54f);
				}
			}
			else
			{
				g.DrawImage(AppData.resBack_.img[27], 0f, 54f);
			}
			g.SetColor(0, 0, 0);
			// The black band's height adds back the 30 pixels removed by offsetY.
			g.FillRect(0f, 178f, 240f, (float)(TYPE_NEW_CUSTOMER - offsetY));
			AppData.resCom_.DrawSeb(g, 0f, 178f, 145, 0);
			// In battle, variant 7 of sprite 129 takes the place of variant 0.
			if (!isAttack)
			{
				AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 0);
			}
			else
			{
				AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 7);
			}
			int numOffsetY = -13;
			int comNumX = TYPE_GET_CONCOUR_TRESURE_RESULT;
			int sumNumX = TYPE_TAP_JOY;
			// These are vertical bubble offsets. The index is the number of frames since the
			// bubble opened, capped at 5, and the value is negated. The bubble therefore sits 1
			// pixel low, then rises 1, 2 and 3 pixels, and stays 3 up.
			int[] bounce = new int[] { -1, 1, 2, 3, 3, 3 };
			// From frame 997 the banner shows the winner's variant. Variants 4, 5 and 6 are the
			// ones shown during rival 1's, rival 2's and the player's turns below.
			if (frame_ >= 997 && !isAttack)
			{
				if (winnerIs_ == 1)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 4);
				}
				if (winnerIs_ == 2)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 5);
				}
				if (winnerIs_ == 3)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 6);
				}
			}
			// Rival 1's turn begins: frames 50–99 present the sweets with an arrow over Rival_1.
			int startFrame = 50;
			if (frame_ >= startFrame && frame_ < startFrame + 50)
			{
				DrawConcourSampleOkashi(g, rivalSweets_1, ofsX, ofsY);
				DrawTestArrow(g, (int)Rival_1.x_ - 2, (int)Rival_1.y_ - 36, frame_);
				if (!isAttack)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 4);
				}
			}
			startFrame = 100;
			// Frames 100–229 judge rival 1. Bubbles for Judge_1, Judge_2 and Judge_3 open at
			// elapsed 96, 100 and TYPE_LABO_EVENT_CHALLENGE, so frame_ 196, 200 and 100 plus that
			// constant.
			if (frame_ >= startFrame && frame_ < startFrame + 130)
			{
				if (!isAttack)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 4);
				}
				int elapsed = frame_ - startFrame;
				DrawConcourSampleOkashi(g, rivalSweets_1, ofsX, ofsY);
				if (isAttack)
				{
					// In battle each comment score times 7 is subtracted from that judge's hp_.
					// The damaged_rival1_com flag limits the subtraction and the hit sound to the
					// first qualifying frame, while the bubble keeps redrawing until frame 229.
					if (elapsed >= 96)
					{
						int step = elapsed - 96;
						if (step > 5)
						{
							step = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_1_com_a * 7, -bounce[step]);
						if (!Judge_1.damaged_rival1_com)
						{
							Judge_1.damaged_rival1_com = true;
							Judge_1.hp_ -= rival_1_com_a * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 100)
					{
						// step counts frames since elapsed 100, so it starts at 0 as Judge_2's
						// bubble opens.
						int step = elapsed - 96 - 4;
						if (step > 5)
						{
							step = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_1_com_b * 7, -bounce[step]);
						if (!Judge_2.damaged_rival1_com)
						{
							Judge_2.damaged_rival1_com = true;
							Judge_2.hp_ -= rival_1_com_b * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= TYPE_LABO_EVENT_CHALLENGE)
					{
						// step counts frames since elapsed 104.
						int step = elapsed - 96 - 8;
						if (step > 5)
						{
							step = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_1_com_c * 7, -bounce[step]);
						if (!Judge_3.damaged_rival1_com)
						{
							Judge_3.damaged_rival1_com = true;
							Judge_3.hp_ -= rival_1_com_c * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
				}
				else
				{
					// Outside battle the bubbles show the raw comment scores and leave hp_
					// untouched.
					if (elapsed >= 96)
					{
						int step = elapsed - 96;
						if (step > 5)
						{
							step = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_1_com_a, -bounce[step]);
					}
					if (elapsed >= 100)
					{
						int step = elapsed - 96 - 4;
						if (step > 5)
						{
							step = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_1_com_b, -bounce[step]);
					}
					if (elapsed >= TYPE_LABO_EVENT_CHALLENGE)
					{
						int step = elapsed - 96 - 8;
						if (step > 5)
						{
							step = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_1_com_c, -bounce[step]);
					}
				}
				DrawTestArrow(g, (int)Rival_1.x_ - 2, (int)Rival_1.y_ - 36, frame_);
			}
			// startFrame is 100 here, so the condition reduces to frame_ >= 100 outside battle,
			// and the rival 1 comment total stays on screen for the rest of the sequence.
			if (frame_ >= startFrame + 130 - 130 && !isAttack)
			{
				int elapsed = frame_ - startFrame;
				// The target grows as each bubble opens: a from elapsed 96, a + b from 100, and
				// all three from TYPE_LABO_EVENT_CHALLENGE. Before 96 it keeps its earlier value.
				// For example, a=3, b=5, c=2 gives 3, then 8, then 10.
				if (elapsed >= 96 && elapsed < 100)
				{
					com_rival_1_end = rival_1_com_a;
				}
				if (elapsed >= 100 && elapsed < TYPE_LABO_EVENT_CHALLENGE)
				{
					com_rival_1_end = rival_1_com_a + rival_1_com_b;
				}
				if (elapsed >= TYPE_LABO_EVENT_CHALLENGE)
				{
					com_rival_1_end = rival_1_com_a + rival_1_com_b + rival_1_com_c;
				}
				// CulcPointRole receives the shown value and its target every frame, and its
				// result becomes the new shown value, so com_rival_1_now carries over between
				// frames.
				com_rival_1_now = CulcPointRole(com_rival_1_now, com_rival_1_end);
				// A zero total is shown as sprite 129 variant 3 instead of a number.
				if (com_rival_1_now == 0)
				{
					if (!isAttack)
					{
						AppData.resCom_.DrawSeb(g, (float)(comNumX - 35 + 6), (float)(230 + numOffsetY - 1), 129, 3);
					}
				}
				else
				{
					main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, (long)com_rival_1_now, comNumX, 230 + numOffsetY, 4);
				}
			}
			// Rival 2's turn follows the same pattern 180 frames later. Presentation runs 230–279,
			// with the sweets appearing only after 10 frames, and judging runs 280–409.
			startFrame = 230;
			if (frame_ >= startFrame && frame_ < startFrame + 50)
			{
				if (!isAttack)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 5);
				}
				// The judges' eat reactions are cleared while a new entry is presented.
				Judge_1.eatReaction_ = 0;
				Judge_2.eatReaction_ = 0;
				Judge_3.eatReaction_ = 0;
				int elapsed = frame_ - startFrame;
				if (elapsed > 10)
				{
					DrawConcourSampleOkashi(g, rivalSweets_2, ofsX, ofsY);
				}
				DrawTestArrow(g, (int)Rival_2.x_ - 2, (int)Rival_2.y_ - 36, frame_);
			}
			startFrame = 280;
			if (frame_ >= startFrame && frame_ < startFrame + 130)
			{
				if (!isAttack)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 5);
				}
				int elapsed = frame_ - startFrame;
				DrawConcourSampleOkashi(g, rivalSweets_2, ofsX, ofsY);
				// The damage rule matches rival 1's but uses separate damaged_rival2_com flags, so
				// rival 2's hits still land once after rival 1's flags are set.
				if (isAttack)
				{
					if (elapsed >= 96)
					{
						int step = elapsed - 96;
						if (step > 5)
						{
							step = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_2_com_a * 7, -bounce[step]);
						if (!Judge_1.damaged_rival2_com)
						{
							Judge_1.damaged_rival2_com = true;
							Judge_1.hp_ -= rival_2_com_a * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 100)
					{
						int step = elapsed - 96 - 4;
						if (step > 5)
						{
							step = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_2_com_b * 7, -bounce[step]);
						if (!Judge_2.damaged_rival2_com)
						{
							Judge_2.damaged_rival2_com = true;
							Judge_2.hp_ -= rival_2_com_b * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= TYPE_LABO_EVENT_CHALLENGE)
					{
						int step = elapsed - 96 - 8;
						if (step > 5)
						{
							step = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_2_com_c * 7, -bounce[step]);
						if (!Judge_3.damaged_rival2_com)
						{
							Judge_3.damaged_rival2_com = true;
							Judge_3.hp_ -= rival_2_com_c * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
				}
				else
				{
					if (elapsed >= 96)
					{
						int step = elapsed - 96;
						if (step > 5)
						{
							step = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_2_com_a, -bounce[step]);
					}
					if (elapsed >= 100)
					{
						int step = elapsed - 96 - 4;
						if (step > 5)
						{
							step = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_2_com_b, -bounce[step]);
					}
					if (elapsed >= TYPE_LABO_EVENT_CHALLENGE)
					{
						int step = elapsed - 96 - 8;
						if (step > 5)
						{
							step = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_2_com_c, -bounce[step]);
					}
				}
				DrawTestArrow(g, (int)Rival_2.x_ - 2, (int)Rival_2.y_ - 36, frame_);
			}
			// startFrame is 280, so the rival 2 total updates from frame 280 on and is drawn on
			// the row at y 248 rather than 230.
			if (frame_ >= startFrame && !isAttack)
			{
				int elapsed = frame_ - startFrame;
				if (elapsed >= 96 && elapsed < 100)
				{
					com_rival_2_end = rival_2_com_a;
				}
				if (elapsed >= 100 && elapsed < TYPE_LABO_EVENT_CHALLENGE)
				{
					com_rival_2_end = rival_2_com_a + rival_2_com_b;
				}
				if (elapsed >= TYPE_LABO_EVENT_CHALLENGE)
				{
					com_rival_2_end = rival_2_com_a + rival_2_com_b + rival_2_com_c;
				}
				com_rival_2_now = CulcPointRole(com_rival_2_now, com_rival_2_end);
				if (com_rival_2_now == 0)
				{
					if (!isAttack)
					{
						AppData.resCom_.DrawSeb(g, (float)(comNumX - 35 + 6), (float)(248 + numOffsetY - 1), 129, 3);
					}
				}
				else
				{
					main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, (long)com_rival_2_now, comNumX, 248 + numOffsetY, 4);
				}
			}
			// The player's turn uses the copied player sweets: presentation runs 410–459, and
			// judging runs from 460 for TIME_CHECK_MY frames.
			startFrame = 410;
			if (frame_ >= startFrame && frame_ < startFrame + 50)
			{
				if (!isAttack)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 6);
				}
				Judge_1.eatReaction_ = 0;
				Judge_2.eatReaction_ = 0;
				Judge_3.eatReaction_ = 0;
				int elapsed = frame_ - startFrame;
				if (elapsed > 10)
				{
					DrawConcourSampleOkashi(g, sweets, ofsX, ofsY);
				}
				DrawTestArrow(g, (int)Clerk_1.x_ - 2, (int)Clerk_1.y_ - 36, frame_);
			}
			startFrame = 460;
			if (frame_ >= startFrame && frame_ < startFrame + TIME_CHECK_MY)
			{
				if (!isAttack)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - offsetY), 129, 6);
				}
				int elapsed = frame_ - startFrame;
				DrawConcourSampleOkashi(g, sweets, ofsX, ofsY);
				// In battle the player's comments are multiplied by 8. Bubbles open at elapsed 96,
				// 191 and 284, which is frame_ 556, 651 and 744, and hp_ is clamped at 0.
				if (isAttack)
				{
					if (elapsed >= 96)
					{
						int step = elapsed - 96;
						if (step > 5)
						{
							step = 5;
						}
						Judge_1.DrawTempFukidashi(g, comPoint_A * 8, -bounce[step]);
						if (!Judge_1.damaged_myshop_com)
						{
							Judge_1.damaged_myshop_com = true;
							Judge_1.hp_ -= comPoint_A * 8;
							// When hp_ reaches 0, sound 29 plays after the hit sound.
							if (Judge_1.hp_ <= 0)
							{
								Judge_1.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_1.hp_ == 0)
							{
								MyFormBase.apdat_.PlaySe(29);
							}
						}
						// A judge at 0 hp is marked beated_ and loses its aura and bubble flag;
						// the cleared flag also hides its bubble in the final pooled hit. Smoke
						// spawns only on the first such frame, because beated_ is checked before
						// it is set.
						if (Judge_1.hp_ == 0)
						{
							if (isAttack && !Judge_1.beated_)
							{
								for (int i = 0; i < 3; i++)
								{
									SetSmokeConc(156, 110);
								}
							}
							Judge_1.beated_ = true;
							Judge_1.EraseAura();
							drawFukidashiJudge1_ = false;
						}
					}
					if (elapsed >= 96 + 95)
					{
						int step = elapsed - 96 - 95;
						if (step > 5)
						{
							step = 5;
						}
						Judge_2.DrawTempFukidashi(g, comPoint_B * 8, -bounce[step]);
						if (!Judge_2.damaged_myshop_com)
						{
							Judge_2.damaged_myshop_com = true;
							// Judge_2 is clamped at 0 here but not marked beaten; that happens
							// only in the pooled hit further down.
							Judge_2.hp_ -= comPoint_B * 8;
							if (Judge_2.hp_ <= 0)
							{
								Judge_2.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 96 + 95 + 93)
					{
						int step = elapsed - 96 - 95 - 93;
						if (step > 5)
						{
							step = 5;
						}
						Judge_3.DrawTempFukidashi(g, comPoint_C * 8, -bounce[step]);
						if (!Judge_3.damaged_myshop_com)
						{
							Judge_3.damaged_myshop_com = true;
							Judge_3.hp_ -= comPoint_C * 8;
							if (Judge_3.hp_ <= 0)
							{
								Judge_3.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_3.hp_ == 0)
							{
								MyFormBase.apdat_.PlaySe(29);
							}
						}
						if (Judge_3.hp_ == 0)
						{
							if (isAttack && !Judge_3.beated_)
							{
								for (int i = 0; i < 3; i++)
								{
									SetSmokeConc(212, 110);
								}
							}
							Judge_3.beated_ = true;
							Judge_3.EraseAura();
							drawFukidashiJudge3_ = false;
						}
					}
				}
				else
				{
					if (elapsed >= 96)
					{
						int step = elapsed - 96;
						if (step > 5)
						{
							step = 5;
						}
						Judge_1.DrawTempFukidashi(g, comPoint_A, -bounce[step]);
					}
					if (elapsed >= 96 + 95)
					{
						int step = elapsed - 96 - 95;
						if (step > 5)
						{
							step = 5;
						}
						Judge_2.DrawTempFukidashi(g, comPoint_B, -bounce[step]);
					}
					if (elapsed >= 96 + 95 + 93)
					{
						int step = elapsed - 96 - 95 - 93;
						if (step > 5)
						{
							step = 5;
						}
						Judge_3.DrawTempFukidashi(g, comPoint_C, -bounce[step]);
					}
				}
				DrawTestArrow(g, (int)Clerk_1.x_ - 2, (int)Clerk_1.y_ - 36, frame_);
			}
			if (frame_ >= startFrame && !isAttack)
			{
				int elapsed = frame_ - startFrame;
				// The player's target total steps up at elapsed 96, 191 and 281.
				if (elapsed >= 96)
				{
					com_my_end = comPoint_A;
				}
				if (elapsed >= 96 + 95)
				{
					com_my_end = comPoint_A + comPoint_B;
				}
				if (elapsed >= 96 + 95 + 90)
				{
					com_my_end = comPoint_A + comPoint_B + comPoint_C;
				}
				com_my_now = CulcPointRole(com_my_now, com_my_end);
				if (com_my_now == 0)
				{
					if (!isAttack)
					{
						AppData.resCom_.DrawSeb(g, (float)(comNumX - 35 + 6), (float)(266 + numOffsetY - 1), 129, 3);
					}
				}
				else
				{
					main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, (long)com_my_now, comNumX, 266 + numOffsetY, 4);
				}
			}
			// Each original sum is split into decimal digits for the reveal; 347 gives hundreds 3,
			// tens 4 and ones 7.
			int rival1OrgSum = rival_1_org_sum;
			int rival1Hundreds = rival1OrgSum / 100;
			int rival1Tens = (rival1OrgSum - rival1Hundreds * 100) / 10;
			int rival1Ones = rival1OrgSum - rival1Hundreds * 100 - rival1Tens * 10;
			int rival2OrgSum = rival_2_org_sum;
			int rival2Hundreds = rival2OrgSum / 100;
			int rival2Tens = (rival2OrgSum - rival2Hundreds * 100) / 10;
			int rival2Ones = rival2OrgSum - rival2Hundreds * 100 - rival2Tens * 10;
			int myOrgSum = orgPoint_A + orgPoint_B + orgPoint_C;
			int myHundreds = myOrgSum / 100;
			int myTens = (myOrgSum - myHundreds * 100) / 10;
			int myOnes = myOrgSum - myHundreds * 100 - myTens * 10;
			// From frame 790 on, the judges' eat reactions are held at 0.
			startFrame = 790;
			if (frame_ >= startFrame)
			{
				Judge_1.eatReaction_ = 0;
				Judge_2.eatReaction_ = 0;
				Judge_3.eatReaction_ = 0;
			}
			int rival1RowY = 217;
			int rival2RowY = 235;
			int myRowY = 253;
			startFrame = 890;
			// From frame 890 each row fills its digits right to left. The ones slot shows random
			// digits for elapsed 0–9. The tens slot is blank until 10 and random until 49. The
			// hundreds slot is blank until 50 and random until 99. After that the real digits
			// replace them, and leading zeros are dropped: 47 shows no hundreds digit, and 7 shows
			// only its ones digit.
			if (frame_ >= startFrame && !isAttack)
			{
				int elapsed = frame_ - startFrame;
				int onesFrom = 0;
				int tensFrom = 10;
				int hundredsFrom = 50;
				int flickerEnd = 100;
				// All three rows share the same end value, so they settle together.
				int rival1HundredsEnd = 100;
				int rival2HundredsEnd = 100;
				int myHundredsEnd = 100;
				if (elapsed >= hundredsFrom && elapsed < rival1HundredsEnd)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 8, rival1RowY, 4);
				}
				else if (elapsed >= rival1HundredsEnd && rival1Hundreds != 0)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival1Hundreds, sumNumX + 8, rival1RowY, 4);
				}
				if (elapsed >= tensFrom && elapsed < hundredsFrom)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 16, rival1RowY, 4);
				}
				else if (elapsed >= hundredsFrom)
				{
					if (rival1Hundreds != 0 || rival1Tens != 0)
					{
						MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival1Tens, sumNumX + 16, rival1RowY, 4);
					}
				}
				if (elapsed >= onesFrom && elapsed < tensFrom)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 24, rival1RowY, 4);
				}
				else
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival1Ones, sumNumX + 24, rival1RowY, 4);
				}
				if (elapsed >= hundredsFrom && elapsed < rival2HundredsEnd)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 8, rival2RowY, 4);
				}
				else if (elapsed >= rival2HundredsEnd && rival2Hundreds != 0)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival2Hundreds, sumNumX + 8, rival2RowY, 4);
				}
				if (elapsed >= tensFrom && elapsed < hundredsFrom)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 16, rival2RowY, 4);
				}
				else if (elapsed >= hundredsFrom)
				{
					if (rival2Hundreds != 0 || rival2Tens != 0)
					{
						MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival2Tens, sumNumX + 16, rival2RowY, 4);
					}
				}
				if (elapsed >= onesFrom && elapsed < tensFrom)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 24, rival2RowY, 4);
				}
				else
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival2Ones, sumNumX + 24, rival2RowY, 4);
				}
				if (elapsed >= hundredsFrom && elapsed < myHundredsEnd)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 8, myRowY, 4);
				}
				else if (elapsed >= myHundredsEnd && myHundreds != 0)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)myHundreds, sumNumX + 8, myRowY, 4);
				}
				if (elapsed >= tensFrom && elapsed < hundredsFrom)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 16, myRowY, 4);
				}
				else if (elapsed >= hundredsFrom)
				{
					if (myHundreds != 0 || myTens != 0)
					{
						MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)myTens, sumNumX + 16, myRowY, 4);
					}
				}
				if (elapsed >= onesFrom && elapsed < tensFrom)
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(main.AppData.Random(9) + 1), sumNumX + 24, myRowY, 4);
				}
				else
				{
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)myOnes, sumNumX + 24, myRowY, 4);
				}
				// For elapsed below 90 the displayed entry cycles every 3 frames: rival 1 at 0–2,
				// rival 2 at 3–5, the player at 6–8, and then it repeats.
				if (elapsed < flickerEnd - 10)
				{
					switch (elapsed / 3 % 3)
					{
					case 0:
						DrawConcourSampleOkashi(g, rivalSweets_1, ofsX, ofsY);
						break;
					case 1:
						DrawConcourSampleOkashi(g, rivalSweets_2, ofsX, ofsY);
						break;
					case 2:
						DrawConcourSampleOkashi(g, sweets, ofsX, ofsY);
						break;
					}
				}
			}
			if (!isAttack)
			{
				int myComSum = comPoint_A + comPoint_B + comPoint_C;
				startFrame = 1010;
				// Outside battle the grand totals, original plus comment sums, appear from frame
				// 993.
				if (frame_ >= startFrame - 17)
				{
					int rival1Total = rival_1_org_sum + rival_1_com_sum;
					int rival2Total = rival_2_org_sum + rival_2_com_sum;
					int myTotal = myOrgSum + myComSum;
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival1Total, sumNumX + TYPE_MOVE_SALES_RESULT, rival1RowY, 4);
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)rival2Total, sumNumX + TYPE_MOVE_SALES_RESULT, rival2RowY, 4);
					MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)myTotal, sumNumX + TYPE_MOVE_SALES_RESULT, myRowY, 4);
				}
			}
			if (isAttack)
			{
				startFrame = 1010;
				// Frames 987 through 992 call PlaySe(-1) on every frame.
				if (frame_ <= startFrame - 18 && frame_ >= startFrame - 23)
				{
					main.AppData.GetInstance().PlaySe(-1);
				}
				if (frame_ >= startFrame - 17)
				{
					// The three original sums times 7 form one pooled hit, divided evenly among
					// the standing judges with the remainder dropped. For example, sums of 30, 40
					// and 50 give 840. With all three judges standing each takes 280; with Judge_1
					// already beaten, Judge_2 and Judge_3 take 420 each.
					int rival1Damage = rival_1_org_sum * 7;
					int rival2Damage = rival_2_org_sum * 7;
					int myDamage = myOrgSum * 7;
					int totalDamage = rival1Damage + rival2Damage + myDamage;
					// targetCount is counted only while Judge_2 has not yet taken this hit, and
					// Judge_2 always counts. Because targetCount is a field, the divisor stays
					// fixed for the bubbles drawn on later frames.
					if (!Judge_2.damaged_org)
					{
						targetCount = 1;
						if (Judge_1.hp_ > 0)
						{
							targetCount++;
						}
						if (Judge_3.hp_ > 0)
						{
							targetCount++;
						}
					}
					// Judge_1 takes the pooled hit only while above 0 hp, and its defeat spawns
					// four smoke bursts.
					if (Judge_1.hp_ > 0)
					{
						if (!Judge_1.damaged_org)
						{
							Judge_1.damaged_org = true;
							Judge_1.hp_ -= totalDamage / targetCount;
							if (Judge_1.hp_ <= 0)
							{
								Judge_1.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_1.hp_ == 0)
							{
								MyFormBase.apdat_.PlaySe(29);
							}
						}
						if (Judge_1.hp_ == 0)
						{
							if (isAttack && !Judge_1.beated_)
							{
								for (int i = 0; i < 4; i++)
								{
									SetSmokeConc(156, 110);
								}
							}
							Judge_1.beated_ = true;
							Judge_1.EraseAura();
						}
					}
					// Judge_1's damage bubble lasts until frame 1049, unless drawFukidashiJudge1_
					// was cleared, as a defeat in the player's turn does.
					if (drawFukidashiJudge1_ && frame_ < 1050)
					{
						Judge_1.DrawTempFukidashi(g, totalDamage / targetCount, 2);
					}
					if (!Judge_2.damaged_org)
					{
						Judge_2.damaged_org = true;
						Judge_2.hp_ -= totalDamage / targetCount;
						MyFormBase.apdat_.PlaySe(28);
						if (Judge_2.hp_ <= 0)
						{
							MyFormBase.apdat_.PlaySe(14);
							Judge_2.hp_ = 0;
						}
					}
					// Judge_2's defeat spawns eight smoke bursts around it and plays sound 28 five
					// times, then sound 14. It runs once because beated_ is set right after.
					if (Judge_2.hp_ == 0)
					{
						if (isAttack && !Judge_2.beated_)
						{
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(184, 110);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(184, TYPE_LABO_EVENT_CHALLENGE);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(178, 110);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(TIME_CHECK_MY_ORG, 110);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(182, TYPE_GET_DENDOU_TRESURE_RESULT);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(186, TYPE_RECIPE_LABO);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(176, TYPE_GET_DENDOU_TRESURE_RESULT);
							}
							for (int i = 0; i < 1; i++)
							{
								SetSmokeConc(192, TYPE_GET_DENDOU_TRESURE_RESULT);
							}
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(14);
						}
						Judge_2.beated_ = true;
						Judge_2.EraseAura();
					}
					if (frame_ < 1050)
					{
						// Judge_2's bubble uses offset -8 and has no flag check, unlike the other
						// two.
						Judge_2.DrawTempFukidashi(g, totalDamage / targetCount, -8);
					}
					if (Judge_3.hp_ > 0)
					{
						if (!Judge_3.damaged_org)
						{
							Judge_3.damaged_org = true;
							Judge_3.hp_ -= totalDamage / targetCount;
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_3.hp_ <= 0)
							{
								MyFormBase.apdat_.PlaySe(29);
								Judge_3.hp_ = 0;
							}
						}
						if (Judge_3.hp_ == 0)
						{
							if (isAttack && !Judge_3.beated_)
							{
								for (int i = 0; i < 4; i++)
								{
									SetSmokeConc(212, 110);
								}
							}
							Judge_3.beated_ = true;
							Judge_3.EraseAura();
						}
					}
					if (drawFukidashiJudge3_ && frame_ < 1050)
					{
						Judge_3.DrawTempFukidashi(g, totalDamage / targetCount, 2);
					}
				}
			}
			// Outside battle the winner's entry is drawn from frame 1000. winnerIs_ 1, 2 and 3 map
			// to rival 1, rival 2 and the player; any other value leaves winSweets unchanged.
			if (frame_ >= 1000 && !isAttack)
			{
				if (winnerIs_ == 1)
				{
					winSweets = rivalSweets_1;
				}
				if (winnerIs_ == 2)
				{
					winSweets = rivalSweets_2;
				}
				if (winnerIs_ == 3)
				{
					winSweets = sweets;
				}
				DrawConcourSampleOkashi(g, winSweets, ofsX, ofsY);
			}
			// All three judges are drawn with Judge_1's frame_, so they animate in step.
			Judge_1.Draw(g, (int)Judge_1.x_ + judge1_OffX, (int)Judge_1.y_ + judge1_OffY, Judge_1.frame_);
			Judge_2.Draw(g, (int)Judge_2.x_ + judge2_OffX, (int)Judge_2.y_ + judge2_OffY, Judge_1.frame_);
			Judge_3.Draw(g, (int)Judge_3.x_ + judge3_OffX, (int)Judge_3.y_ + judge3_OffY, Judge_1.frame_);
			AppData.resCom_.DrawSeb(g, (float)((int)Clerk_1.x_ - 9), (float)((int)Clerk_1.y_ - 4), 176);
			Clerk_1.Draw(g, (int)Clerk_1.x_, (int)Clerk_1.y_, Clerk_1.frame_);
			// When CheckRivalEmployable is true, each rival is drawn as effect sprite 28 instead
			// of its character. With state_ 15 the pattern alternates between 0 and 1 every 5 of
			// that rival's frames; otherwise it holds pattern 1.
			if (MyFormBase.apdat_.CheckRivalEmployable())
			{
				if (Rival_1.state_ == 15)
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_1.x_ - 20 + 11), (float)((int)Rival_1.y_ - 24), 28, Rival_1.frame_ / 5 % 2);
				}
				else
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_1.x_ - 20 + 11), (float)((int)Rival_1.y_ - 24), 28, 1);
				}
				if (Rival_2.state_ == 15)
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_2.x_ - 20 + 11), (float)((int)Rival_2.y_ - 24), 28, Rival_2.frame_ / 5 % 2);
				}
				else
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_2.x_ - 20 + 11), (float)((int)Rival_2.y_ - 24), 28, 1);
				}
			}
			else
			{
				Rival_1.Draw(g, (int)Rival_1.x_, (int)Rival_1.y_, Rival_1.frame_);
				Rival_2.Draw(g, (int)Rival_2.x_, (int)Rival_2.y_, Rival_2.frame_);
			}
			// A judge's speech bubble is drawn only when it has one (not -1) and its wait has run
			// out.
			if (Judge_1.fukidashi_ != -1 && Judge_1.fukidashiWait_ <= 0)
			{
				MyFormBase.apdat_.DrawFukidashi(g, (int)Judge_1.x_, (int)Judge_1.y_ - 40, Judge_1.fukidashi_);
			}
			if (Judge_2.fukidashi_ != -1 && Judge_2.fukidashiWait_ <= 0)
			{
				MyFormBase.apdat_.DrawFukidashi(g, (int)Judge_2.x_, (int)Judge_2.y_ - 40, Judge_2.fukidashi_);
			}
			if (Judge_3.fukidashi_ != -1 && Judge_3.fukidashiWait_ <= 0)
			{
				MyFormBase.apdat_.DrawFukidashi(g, (int)Judge_3.x_, (int)Judge_3.y_ - 40, Judge_3.fukidashi_);
			}
			AppData.resCom_.DrawSeb(g, 143f, 154f, 132);
			// The clip confines the strip to an 11-pixel band; the strip has 8 patterns and
			// advances one every 5 frames.
			g.SetClip(0f, 167f, 240f, 11f);
			AppData.resCom_.DrawSeb(g, 0f, 172f, 144, frame_ / 5 % 8);
			g.ClearClip();
			// These are the plate and item positions for each judge's dish. During that judge's
			// lift window below, the dish is drawn 1 pixel right and 2 pixels up.
			int plate1X = (int)Judge_1.x_ - 10 - 2;
			int plate2X = (int)Judge_2.x_ - 10 - 2;
			int plate3X = (int)Judge_3.x_ - 10 - 2;
			int plate1Y = (int)Judge_1.y_ - 8;
			int plate2Y = (int)Judge_2.y_ - 8;
			int plate3Y = (int)Judge_3.y_ - 8;
			int item1X = (int)Judge_1.x_ - 8 - 2;
			int item2X = (int)Judge_2.x_ - 8 - 2;
			int item3X = (int)Judge_3.x_ - 8 - 2;
			int item1Y = (int)Judge_1.y_ - 10;
			int item2Y = (int)Judge_2.y_ - 10;
			int item3Y = (int)Judge_3.y_ - 10;
			// Lift windows are staggered by 4 frames per judge; for rival 1 they are Judge_1
			// 100–145, Judge_2 104–149 and Judge_3 108–153. Each shift is applied once per frame,
			// and one judge's windows never overlap, so a dish is raised by at most one step.
			int rival1Start = 100;
			int rival2Start = 100 + 180;
			int myStart = 100 + 180 * 2;
			int liftLength = 46;
			if (frame_ >= rival1Start && frame_ < rival1Start + liftLength)
			{
				item1X++;
				item1Y -= 2;
				plate1X++;
				plate1Y -= 2;
			}
			if (frame_ >= rival1Start + 4 && frame_ < rival1Start + liftLength + 4)
			{
				item2X++;
				item2Y -= 2;
				plate2X++;
				plate2Y -= 2;
			}
			if (frame_ >= rival1Start + 8 && frame_ < rival1Start + liftLength + 8)
			{
				item3X++;
				item3Y -= 2;
				plate3X++;
				plate3Y -= 2;
			}
			if (frame_ >= rival2Start && frame_ < rival2Start + liftLength)
			{
				item1X++;
				item1Y -= 2;
				plate1X++;
				plate1Y -= 2;
			}
			if (frame_ >= rival2Start + 4 && frame_ < rival2Start + liftLength + 4)
			{
				item2X++;
				item2Y -= 2;
				plate2X++;
				plate2Y -= 2;
			}
			if (frame_ >= rival2Start + 8 && frame_ < rival2Start + liftLength + 8)
			{
				item3X++;
				item3Y -= 2;
				plate3X++;
				plate3Y -= 2;
			}
			if (frame_ >= myStart && frame_ < myStart + liftLength)
			{
				item1X++;
				item1Y -= 2;
				plate1X++;
				plate1Y -= 2;
			}
			// In the player's turn, Judge_2 and Judge_3 lift at 560–601 and 660–697, matching the
			// wider spacing of the player's bubbles.
			if (frame_ >= myStart + 4 + liftLength + 50 && frame_ < myStart + liftLength * 2 + 50)
			{
				item2X++;
				item2Y -= 2;
				plate2X++;
				plate2Y -= 2;
			}
			if (frame_ >= myStart + 8 + liftLength * 2 + 100 && frame_ < myStart + liftLength * 3 + 100)
			{
				item3X++;
				item3Y -= 2;
				plate3X++;
				plate3Y -= 2;
			}
			int rival1ShowFrom = 50;
			int rival2ShowFrom = 230;
			int myShowFrom = 410;
			// Plates are drawn on every frame; items are drawn only while their entry is on the
			// plate.
			AppData.resCom_.DrawSeb(g, (float)plate1X, (float)plate1Y, TYPE_PRODUCTION_GET_EXP, 0);
			AppData.resCom_.DrawSeb(g, (float)plate2X, (float)plate2Y, TYPE_PRODUCTION_GET_EXP, 0);
			AppData.resCom_.DrawSeb(g, (float)plate3X, (float)plate3Y, TYPE_PRODUCTION_GET_EXP, 0);
			// Items appear when their entry is presented and disappear 40 frames after the lift
			// starts, plus the same 4-frame stagger; rival 1's items leave at 140, 144 and 148.
			int showLength = 40;
			if (frame_ >= rival1ShowFrom && frame_ < rival1Start + showLength)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item1X, (float)item1Y, 0, rivalSweets_1.okashiKind_);
			}
			if (frame_ >= rival1ShowFrom && frame_ < rival1Start + showLength + 4)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item2X, (float)item2Y, 0, rivalSweets_1.okashiKind_);
			}
			if (frame_ >= rival1ShowFrom && frame_ < rival1Start + showLength + 8)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item3X, (float)item3Y, 0, rivalSweets_1.okashiKind_);
			}
			if (frame_ >= rival2ShowFrom && frame_ < rival2Start + showLength)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item1X, (float)item1Y, 0, rivalSweets_2.okashiKind_);
			}
			if (frame_ >= rival2ShowFrom && frame_ < rival2Start + showLength + 4)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item2X, (float)item2Y, 0, rivalSweets_2.okashiKind_);
			}
			if (frame_ >= rival2ShowFrom && frame_ < rival2Start + showLength + 8)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item3X, (float)item3Y, 0, rivalSweets_2.okashiKind_);
			}
			if (frame_ >= myShowFrom && frame_ < myStart + showLength)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item1X, (float)item1Y, 0, sweets.okashiKind_);
			}
			// The player's items stay longer: Judge_1's until 499 and Judge_2's until 595.
			if (frame_ >= myShowFrom && frame_ < myStart + showLength + 50 + 46)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item2X, (float)item2Y, 0, sweets.okashiKind_);
			}
			if (frame_ >= myShowFrom && frame_ < myStart + showLength + 100 + TYPE_SPECIAL_MINI_USE_ITEM_BONUS)
			{
				main.AppData.resBox_.DrawSeb(g, (float)item3X, (float)item3Y, 0, sweets.okashiKind_);
			}
			// In battle the hp displays are drawn here in place of the score rows.
			if (isAttack)
			{
				DrawJudgeHp(g, offsetY);
				DrawConcourHp(g, offsetY);
			}
			int clipShrink = 60;
			if (!isAttack)
			{
				// Outside battle, frames 871–1039 move background layer 1 down by 80 pixels per
				// frame, clipped to 157 pixels starting at y 23. At elapsed 3 it sits at y 240,
				// and from elapsed 7 it stops at 560.
				if (frame_ > 870 && frame_ < 1040)
				{
					int elapsed = frame_ - 870;
					int scroll = elapsed * 20;
					if (scroll > 140)
					{
						scroll = 140;
					}
					int scrollY = scroll * 4;
					if (scrollY > 744)
					{
						scrollY = 744;
					}
					g.SetClip(0f, 23f, 240f, (float)(217 - clipShrink));
					AppData.resBack_.DrawSeb(g, 0f, (float)scrollY, 1);
					g.ClearClip();
				}
				else if (frame_ >= 1040)
				{
					// From frame 1040 the layer moves back. Its y is 720 - 60 - scrollY, starting
					// at 660 and falling as scroll rises to its cap of 115, multiplied by 4 and by
					// GAUGE_MAG_BONUS_HIGH, with scrollY itself capped at 744.
					int elapsed = frame_ - 1040;
					int scroll = elapsed * 30;
					if (scroll > 115)
					{
						scroll = 115;
					}
					int scrollY = (int)(scroll * 4 * GAUGE_MAG_BONUS_HIGH);
					if (scrollY > 744)
					{
						scrollY = 744;
					}
					g.SetClip(0f, 23f, 240f, (float)(217 - clipShrink));
					AppData.resBack_.DrawSeb(g, 0f, (float)(720 - scrollY - 60), 1);
					g.ClearClip();
				}
			}
			if (isAttack)
			{
				// Battle mode runs the same scroll over frames 871–981 with a taller clip and adds
				// full-width white flashes. flashOffset -8 moves each flash window 8 frames later,
				// so the first flash starts at elapsed 108.
				if (frame_ > 870 && frame_ < 982)
				{
					int elapsed = frame_ - 870;
					int scroll = elapsed * 20;
					if (scroll > 140)
					{
						scroll = 140;
					}
					int scrollY = scroll * 4;
					if (scrollY > 744)
					{
						scrollY = 744;
					}
					g.SetClip(0f, 30f, 240f, 240f);
					AppData.resBack_.DrawSeb(g, 0f, (float)scrollY, 1);
					g.ClearClip();
					int flashOffset = -8;
					if (elapsed >= 100 - flashOffset && elapsed <= TYPE_SELECT_KYOUKA_COURSE - flashOffset)
					{
						g.SetColor(255, 255, 255);
						g.FillRect(0f, 23f, 240f, (float)(217 - clipShrink));
					}
					if (elapsed >= TYPE_LABO_EVENT_OK - flashOffset && elapsed <= TYPE_LABO_EVENT_CHALLENGE - flashOffset)
					{
						g.SetColor(255, 255, 255);
						g.FillRect(0f, 23f, 240f, (float)(217 - clipShrink));
					}
				}
				else if (frame_ >= 990)
				{
					// concourAttackNow_ is set on every frame from 990. From 1050 the block below
					// clears it again in the same frame, so it ends each of those frames false.
					concourAttackNow_ = true;
				}
			}
			if (frame_ >= 1050)
			{
				if (isAttack)
				{
					// LastWin picks pattern 0 or 1 of effect 29. A win also sets winnerIs_ to 3
					// and adds the same two celebration layers as the normal ending.
					if (LastWin())
					{
						AppData.resEffect_.DrawSeb(g, 60f, 70f, 29, 0);
						winnerIs_ = 3;
						g.SetClip(0f, (float)(24 - offsetY), 240f, 216f);
						AppData.resCom_.DrawSeb(g, 0f, (float)(-offsetY), TYPE_SELECT_KYOUKA_COURSE, frame_ / 4);
						// The second layer is offset by 20 frames within a 40-frame cycle; at
						// frame_ 1050 it uses (1050 + 60) % 40 = 30, which is pattern 7.
						int effectFrame = (frame_ + 20 + 40) % 40;
						AppData.resCom_.DrawSeb(g, 0f, (float)(-offsetY), TYPE_SELECT_KYOUKA_COURSE, effectFrame / 4);
						g.ClearClip();
					}
					else
					{
						AppData.resEffect_.DrawSeb(g, 60f, 70f, 29, 1);
					}
					concourAttackNow_ = false;
				}
				else
				{
					// jiglePlayed limits the jingle_ = 9 assignment to the first frame at or past
					// 1050.
					if (!jiglePlayed)
					{
						jingle_ = 9;
						jiglePlayed = true;
					}
					g.SetClip(0f, (float)(24 - offsetY), 240f, 216f);
					AppData.resCom_.DrawSeb(g, 0f, (float)(-offsetY), TYPE_SELECT_KYOUKA_COURSE, frame_ / 4);
					int effectFrame = (frame_ + 20 + 40) % 40;
					AppData.resCom_.DrawSeb(g, 0f, (float)(-offsetY), TYPE_SELECT_KYOUKA_COURSE, effectFrame / 4);
					g.ClearClip();
					// titleX is 19 for the player or any other value,
					// TYPE_OKASHI_MOVESALE_INFO_SET for rival 1 and 43 for rival 2. The pattern
					// follows the contest level (2 gives 1, 3 gives 2, anything else 0), and y
					// alternates by one pixel every 10 frames.
					int titleX = 19;
					if (winnerIs_ == 1)
					{
						titleX = TYPE_OKASHI_MOVESALE_INFO_SET;
					}
					if (winnerIs_ == 2)
					{
						titleX = 43;
					}
					int levelIndex = 0;
					if (GameForm.nowConcourLv_ == 2)
					{
						levelIndex = 1;
					}
					else if (GameForm.nowConcourLv_ == 3)
					{
						levelIndex = 2;
					}
					AppData.resCom_.DrawSeb(g, (float)titleX, (float)(Type_MailList + frame_ / 10 % 2), 154, levelIndex);
				}
			}
			// last_concour_bgm_stop goes from 0 to 1 during frames 870–889, becomes 2 after frame
			// 974 and returns to 0 from frame 1050.
			if (frame_ >= 870 && frame_ < 890 && last_concour_bgm_stop == 0)
			{
				last_concour_bgm_stop = 1;
			}
			if (frame_ > 974)
			{
				last_concour_bgm_stop = 2;
			}
			if (frame_ >= 1050)
			{
				last_concour_bgm_stop = 0;
			}
			if (!isAttack)
			{
				DrawConcourSpotLight(g, sweets, isAttack, 0);
			}
			// With the origin restored, the smoke, top frame and level display below use the
			// caller's coordinates.
			g.SetOrigin(originX, originY);
			if (isAttack)
			{
				DrawSmokeConc(g);
			}
			g.DrawImage(AppData.resBack_.img[12], 0f, 0f);
			g.SetColor(22, 22, 22);
			int concourLv = GameForm.nowConcourLv_;
			int lvX = 224;
			int lvY = 8;
			// The contest level label is drawn first, with its number placed to the right at x
			// 224.
			AppData.resCom_.DrawSeb(g, (float)(lvX - 41), (float)lvY, 155, 0);
			main.AppData.GetInstance().DrawNumImage(g, TYPE_TAP_JOY, (long)concourLv, lvX, lvY - 1, 4);
			// Outside battle, variants 1 and 2 of sprite 129 are drawn last in this method, at the
			// unshifted y of 170.
			if (!isAttack)
			{
				AppData.resCom_.DrawSeb(g, 0f, 170f, 129, 1);
				AppData.resCom_.DrawSeb(g, 0f, 170f, 129, 2);
			}
		}
	}
}
