/*
 * Draws and drives the character-creation screens and several small SubForm helpers. The menu
 * screen and the part-picker grid both read GameForm.myself_head, myself_upper and myself_lower,
 * where -1 means that part is not chosen yet. Touch regions are registered with ids of the form
 * 131072 | index so a tapped row or cell can be decoded back. Other helpers show one-time talk
 * messages gated by GameForm.flag_list, award dendou points, and run the server-time and
 * version-check steps, which start a JThread on this form and then poll th_ each frame. The rest
 * covers campaign dates, gacha icon state and the mail list.
 */
using System;
using bririlin.unity.form;
using bririlin.unity.ui;
using java.lang;
using java.util;
using system;
using main;
using game;
using data;
using surface;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Lays out four rows itemH (42) apart from top_y: face, body and legs rows, then the
		/// confirm row. The body and legs rows are greyed and get no touch region until a head is
		/// chosen. Confirm flashes and becomes tappable only when all three parts are set. A
		/// preview of the current parts is drawn above the rows.
		/// </summary>
		public void DrawCharaMakeMenuWindow(bririlin.unity.ui.Graphics g)
		{

			//キャラメイク
			int itemH = 42;
			int color = Graphics.GetColorOfRGB(150, 153, 225);
			int color2 = Graphics.GetColorOfRGB(85, 87, 171);
			int color3 = Graphics.GetColorOfRGB(254, 254, 254);
			// The constant TYPE_SHOP_RANKING_INVITATION serves only as the vertical layout origin
			// here. The button tops are top_y+2, top_y+44 and top_y+86.
			int top_y = TYPE_SHOP_RANKING_INVITATION;
			int btn_y = top_y + itemH * 0 + 2;
			int btn_y2 = top_y + itemH * 1 + 2;
			int btn_y3 = top_y + itemH * 2 + 2;

			//顔
			int hinaButton_wx = ((140 - 120) / 2) + 50;
			int hinaButton_wy = btn_y;
			int hinaButton_ww = 120;
			int hinaButton_wh = itemH - 11;
			int hinaButton2_edge = 2;


			g.SetColor(AppData.COLOR_TEXT_WHITE);
			// With 0 the padding terms vanish; a positive value grows each fill by that many
			// pixels on every side.
			int hinaButton_fill_edge = 0;
			AppData.FillRect(g, hinaButton_wx - hinaButton_fill_edge, hinaButton_wy - hinaButton_fill_edge,
						  hinaButton_ww + hinaButton_fill_edge * 2, hinaButton_wh + hinaButton_fill_edge * 2, AppData.COLOR_TEXT_WHITE);
			apdat_.DrawBox_Type2(g, 63 - hinaButton2_edge, btn_y + 3 - hinaButton2_edge, 177 + hinaButton2_edge, btn_y + hinaButton_wh - 3 + hinaButton2_edge);

			// Body and legs wait for the head because CheckMySelfIsMale, which reads the head id,
			// decides which half of the body and leg list the picker offers.
			if (GameForm.myself_head == -1)
			{
				g.SetColor(150, 150, 150);
				AppData.FillRect(g, hinaButton_wx - hinaButton_fill_edge, btn_y2 - hinaButton_fill_edge,
								hinaButton_ww + hinaButton_fill_edge * 2, hinaButton_wh + hinaButton_fill_edge * 2, AppData.COLOR_TEXT_GRAY);
				apdat_.DrawGrayBox(g, 63 - hinaButton2_edge, btn_y2 + 3 - hinaButton2_edge, 177 + hinaButton2_edge, btn_y2 + hinaButton_wh - 3 + hinaButton2_edge);
			}
			else
			{
				AppData.FillRect(g, hinaButton_wx - hinaButton_fill_edge, btn_y2 - hinaButton_fill_edge,
								hinaButton_ww + hinaButton_fill_edge * 2, hinaButton_wh + hinaButton_fill_edge * 2, AppData.COLOR_TEXT_WHITE);
				apdat_.DrawBox_Type2(g, 63 - hinaButton2_edge, btn_y2 + 3 - hinaButton2_edge, 177 + hinaButton2_edge, btn_y2 + hinaButton_wh - 3 + hinaButton2_edge);
			}

			if (GameForm.myself_head == -1)
			{
				g.SetColor(150, 150, 150);
				AppData.FillRect(g, hinaButton_wx - hinaButton_fill_edge, btn_y3 - hinaButton_fill_edge,
								hinaButton_ww + hinaButton_fill_edge * 2, hinaButton_wh + hinaButton_fill_edge * 2, AppData.COLOR_TEXT_GRAY);
				apdat_.DrawGrayBox(g, 63 - hinaButton2_edge, btn_y3 + 3 - hinaButton2_edge, 177 + hinaButton2_edge, btn_y3 + hinaButton_wh - 3 + hinaButton2_edge);
			}
			else
			{
				g.SetColor(AppData.COLOR_TEXT_WHITE);
				AppData.FillRect(g, hinaButton_wx - hinaButton_fill_edge, btn_y3 - hinaButton_fill_edge,
								hinaButton_ww + hinaButton_fill_edge * 2, hinaButton_wh + hinaButton_fill_edge * 2, AppData.COLOR_TEXT_WHITE);
				apdat_.DrawBox_Type2(g, 63 - hinaButton2_edge, btn_y3 + 3 - hinaButton2_edge, 177 + hinaButton2_edge, btn_y3 + hinaButton_wh - 3 + hinaButton2_edge);
			}
			//決定２
			int button2_wx = 60;
			int button2_wy = top_y + itemH * 3 + 2;
			int button2_ww = 120;
			int button2_wh = itemH - 6;

			// Blinks between two colours every 10 frames: frames 0-9 give (255,255,200), 10-19
			// give (255,215,150), and so on. The button stays grey until every part is set.
			if (GameForm.myself_head != -1 && GameForm.myself_upper != -1 && GameForm.myself_lower != -1)
			{
				if (frame_ / 10 % 2 == 0)
				{
					g.SetColor(255, 255, 200);
				} else
				{
					g.SetColor(255, 215, 150);
				}
			} else
			{
				g.SetColor(150, 150, 150);
			}
			int edge = 0;
			g.FillRect(button2_wx - edge, button2_wy - edge, button2_ww + edge * 2, button2_wh + edge * 2);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			string hina_str = "顔";
			string upper_str = "体";
			string lower_str = "足";
			// Each unset part gets the unset suffix on its row label.
			if (GameForm.myself_head == -1)
			{
				hina_str = "顔(未設定)";
			}
			if (GameForm.myself_upper == -1)
			{
				upper_str = "体(未設定)";
			}
			if (GameForm.myself_lower == -1)
			{
				lower_str = "足(未設定)";
			}
			g.DrawString(hina_str, 120f, (top_y + itemH * 0) + 11,2);
			g.DrawString(upper_str, 120f, (top_y + itemH * 1) + 11, 2);
			g.DrawString(lower_str, 120f, (top_y + itemH * 2) + 11, 2);
			g.DrawString("これでＯＫ", 120f, (top_y + itemH * 3) + 14, 2);

			// The confirm backdrop lands at wy = 20 + (-30) + 20 = 10.
			int chara_off_y = 20;
			int btn_y5 = 20;
			int btn_y6 = -30;
			//決定のボタン背景枠
			int wx = 100;
			int wy = btn_y5 + btn_y6 + chara_off_y;
			AppData.FillRect3(g, wx, wy, 41, 43, color, color2, color3);
			//決定
			apdat_.DrawBox_Type2(g, 103, (btn_y5 + 3) + btn_y6 + chara_off_y, 138, (btn_y5 + 43) - 3 + btn_y6 + chara_off_y);
			//キャラ下地
			int chara_wx = 120;
			int chara_wy = 25 + chara_off_y;
			int gender_off_y = 0;
			// Head id 39 selects frame 1 of backdrop seb 378 instead of frame 0;
			// DrawCharaMakeWindow applies the same rule.
			if (GameForm.myself_head == 39)
			{
				gender_off_y = 1;
			}
			AppData.resCom_.DrawSeb(g, chara_wx - 7, chara_wy - 26, 378, gender_off_y);

			//プレビュー表示
			int lower_seb = 2;
			int lower_id = GameForm.myself_lower;
			if (lower_id != -1)
			{
				try
				{
					if (AppData.resBodyLower_.img[lower_id] != null)
					{
						apdat_.DrawSeb(g, chara_wx, chara_wy, AppData.resBodyLower_.seb[lower_seb], AppData.resBodyLower_.img[lower_id], 0);
					}
				}
				catch (System.Exception)
				{
				}
			}
			int upper_seb = 4;
			int upper_id = GameForm.myself_upper;
			if (upper_id != -1)
			{
				try
				{
					if (AppData.resBodyUpper_.img[upper_id] != null)
					{
						apdat_.DrawSeb(g, chara_wx, chara_wy, AppData.resBodyUpper_.seb[upper_seb], AppData.resBodyUpper_.img[upper_id], 0);
					}
				}
				catch (System.Exception)
				{
				}
			}
			int head_seb = 2;
			int head_id = GameForm.myself_head;
			if (head_id != -1)
			{
				try
				{
					if (AppData.resHead_.img[head_id] != null)
					{
						apdat_.DrawSeb(g, chara_wx, chara_wy, AppData.resHead_.seb[head_seb], AppData.resHead_.img[head_id], 0);
					}
				}
				catch (System.Exception)
				{
				}
			}

			//ボタンのタッチ登録
			surface.GameView.AddTouch(g, 2, 50, 58 + itemH * 0, 140, itemH, 131072, bririlin.unity.surface.TouchOption.Create(16).Margin(0, 0, 0, 0));
			// Touch ids 131073 and 131074 exist only once a head is chosen, matching the greyed
			// rows above.
			if (GameForm.myself_head != -1)
			{
				surface.GameView.AddTouch(g, 2, 50, 58 + itemH * 1, 140, itemH, 131073, bririlin.unity.surface.TouchOption.Create(16).Margin(0, 0, 0, 0));
				surface.GameView.AddTouch(g, 2, 50, 58 + itemH * 2, 140, itemH, 131074, bririlin.unity.surface.TouchOption.Create(16).Margin(0, 0, 0, 0));
			}
			if (GameForm.myself_head != -1 && GameForm.myself_upper != -1 && GameForm.myself_lower != -1)
			{
				// The confirm touch area is itemH+6 tall, the same as button2_wh plus the row gap.
				// The seb 6 sprite at x 177 appears only while confirm is enabled.
				surface.GameView.AddTouch(g, 2, 50, 58 + itemH * 3, 140, itemH + 6, 131075, bririlin.unity.surface.TouchOption.Create(16).Margin(0, 0, 0, 0));
				AppData.resCom_.seb[6].Draw(g, 177f, 48 + itemH * 3 + 34, AppData.resCom_.img, -1);
			}
		}


		/// <summary>
		/// Shows one page of 14 cells (two rows of 7) for the part type in type_:
		/// TYPE_CHARA_MAKE_UPPER, TYPE_CHARA_MAKE_LOWER or 114 for heads. The cells come from
		/// GameForm.charas_ starting at 21 + page_*14. A large preview combines the saved parts
		/// with the candidate under select_, followed by the page label and the paging arrows.
		/// </summary>
		public void DrawCharaMakeWindow(bririlin.unity.ui.Graphics g)
		{

			//キャラだけ出す。画面フィット。

			Human h = (Human)GameForm.humans_.ElementAt(0);

			int color = Graphics.GetColorOfRGB(150, 153, 225);
			int color2 = Graphics.GetColorOfRGB(85, 87, 171);
			int color3 = Graphics.GetColorOfRGB(254, 254, 254);
			int wx = (view_.GetGameHeight() - 240) / 2;
			// wx ends up as the constant TYPE_EDUCATE and is the base y for every element of this
			// window.
			wx = TYPE_EDUCATE;
			int x = (view_.GetGameWidth() - 130) / 2;
			int y = wx;
			int wy = -30;
			AppData.FillRect3(g, 100, y + wy, 41, 43, color, color2, color3);
			apdat_.DrawBox_Type2(g, 103, (y + 3) + wy, 138, (y + 43) - 3 + wy);
			x = (view_.GetGameWidth() - 234) / 2;
			y = wx + 45;
			AppData.FillRect3(g, x, y - 20 - 5, 234, 145, color, color2, color3);
			apdat_.DrawBox_Type2(g, x + 9, y + 6, x + 9 + 215, y + 6 + TYPE_GATYA_MENU);
			y = wx + TYPE_GET_NEW_MATERIAL; //基準
			// size counts cells from the start of the list across pages. For body and legs, cells
			// at size 23 or more are blank; for heads, cells at 46 or more. Example: body page 1
			// starts size at 14, so i=9 reaches 23 and cells 9-13 are blank.
			int size = page_ * 14;
			for (int i = 0; i < 14; i++)
			{
				bool isNull = false;
				// Example: page_ 1, i 3 gives 21+3+14 = 38. For body or legs with a non-male head,
				// 23 is added, giving 61.
				int g_num = 21 + i + page_ * 14;

				switch (type_)
				{
					case TYPE_CHARA_MAKE_UPPER:
					case TYPE_CHARA_MAKE_LOWER:
						if (CheckMySelfIsMale())
						{
						}
						else
						{
							g_num += 23;
						}
						if (g_num >= GameForm.charas_.Size())
						{
							isNull = true;
						}
						if (size >= 23)
						{
							isNull = true;
						}
						break;
					case 114:
						if (g_num >= GameForm.charas_.Size())
						{
							isNull = true;
						}
						if (size >= 46)
						{
							isNull = true;
						}
						break;
				}
				// x resets at each 7-cell row start. y moves down by TYPE_COMMAND_MENU only at i =
				// 7, giving exactly two rows. Cells advance 29 px: 27 wide plus a 2 px gap.
				if (i % 7 == 0)
				{
					x = (view_.GetGameWidth() - 234) / 2 + 16;
				}
				if (i % 7 == 0 && i / 7 == 1)
				{
					y += TYPE_COMMAND_MENU;
				}
				// select_ is a position within the page and is compared with i + scrollValue_. The
				// same value goes into the touch id, and later into 21 + select_ + page_*14.
				if (i + scrollValue_ == select_)
				{
					AppData.FillRect(g, x, y, 27, 46, AppData.COLOR_SELECT_FILL);
				}
				else
				{
					AppData.FillRect(g, x, y, 27, 46, Graphics.GetColorOfRGB(130, 206, 255));
					AppData.DrawGradation(g, x + 1, y + 1, 0, 0, 25, 44, 182, 213, 255, 215, 255, 248);
				}
				if (!isNull)
				{
					int gender_off_y = 0;
					// Frame 1 of the backdrop is used only for head 39 in the head picker.
					if (g_num == 39 && type_ == 114)
					{
						gender_off_y = 1;
					}

					AppData.resCom_.DrawSeb(g, x + 6, y + 4 + 6, 378, gender_off_y);
					tempMC = (data.Character)GameForm.charas_.ElementAt(g_num);
					if (type_ == 112)
					{
						tempMC.DrawBodyUpper(g, x + 13, y + 30 + 6);
					}
					if (type_ == 113)
					{
						tempMC.DrawBodyLower(g, x + 13, y + 30 + 6);
					}

					if (type_ == 114)
					{
						tempMC.DrawHead(g, x + 13, y + 30 + 6);
					}
					// Only non-blank cells get a touch region, so blank cells cannot become
					// select_ by touch.
					surface.GameView.AddTouch(g, 11, x, y, 27, 46, 131072 | i + scrollValue_, bririlin.unity.surface.TouchOption.Create(16).Margin(10, 10, 4, 8));
				}
				x += 29;
				size++;
			}
			y = wx + 5;
			int g_num2;
			// tempMC2 is the candidate under the cursor. Heads use no gender offset; body and legs
			// add 23 for a non-male head, as in the grid.
			if (type_ == 114)
			{
				tempMC2 = (data.Character)GameForm.charas_.ElementAt(21 + select_ + page_ * 14);
			}
			else
			{
				g_num2 = 21 + select_ + page_ * 14;
				if (CheckMySelfIsMale())
				{
					//何もしない
				}
				else
				{
					g_num2 += 23;
				}
				tempMC2 = (data.Character)GameForm.charas_.ElementAt(g_num2);
			}
			// Either the saved head or the candidate head being 39 switches the preview backdrop
			// to frame 1.
			int gender_off_y2 = 0;
			if (GameForm.myself_head == 39)
			{
				gender_off_y2 = 1;
			}
			if (tempMC2.GetHead(false) == 39)
			{
				gender_off_y2 = 1;
			}
			AppData.resCom_.DrawSeb(g, 113f, (float)(y - 26), 378, gender_off_y2);

			// In each layer, the part being picked comes from tempMC2. The other two parts come
			// from the saved choices and are skipped when -1 or when drawing throws. x is the
			// constant TYPE_TAP_JOY.
			int i_wk = 2;
			int j = GameForm.myself_lower;
			if (type_ == 113)
			{
				j = tempMC2.GetBodyLower(false);
				apdat_.DrawSeb(g, TYPE_TAP_JOY, y, AppData.resBodyLower_.seb[i_wk], AppData.resBodyLower_.img[j], 0);
			}
			else
			{
				try
				{
					if (j != -1)
					{
						apdat_.DrawSeb(g, TYPE_TAP_JOY, y, AppData.resBodyLower_.seb[i_wk], AppData.resBodyLower_.img[j], 0);
					}
				}
				catch (System.Exception)
				{
				}
			}
			int i_wk2 = 4;
			int k = GameForm.myself_upper;
			if (type_ == 112)
			{
				k = tempMC2.GetBodyUpper(false);
				apdat_.DrawSeb(g, TYPE_TAP_JOY, y, AppData.resBodyUpper_.seb[i_wk2], AppData.resBodyUpper_.img[k], 0);
			}
			else
			{
				try
				{
					if (k != -1)
					{
						apdat_.DrawSeb(g, TYPE_TAP_JOY, y, AppData.resBodyUpper_.seb[i_wk2], AppData.resBodyUpper_.img[k], 0);
					}
				}
				catch (System.Exception)
				{
				}
			}
			int i_wk3 = 2;
			int l = GameForm.myself_head; //顔
			if (type_ == 114)
			{
				l = tempMC2.GetHead(false);
				apdat_.DrawSeb(g, TYPE_TAP_JOY, y, AppData.resHead_.seb[i_wk3], AppData.resHead_.img[l], 0);
			}
			else
			{
				try
				{
					if (l != -1)
					{
						apdat_.DrawSeb(g, TYPE_TAP_JOY, y, AppData.resHead_.seb[i_wk3], AppData.resHead_.img[l], 0);
					}
				}
				catch (System.Exception)
				{
				}
			}
			string str = string.Empty;
			if (type_ == 114)
			{
				// LT fills <0> and <1> from tab-separated values. page_ + 1 is added as an int
				// before the tab is appended, so page_ 0 gives "1\t4". Heads have 4 pages (46
				// items) and body and legs have 2 (23 items).
				str = MyFormBase.LT("顔を選択 <0>/<1>", page_ + 1 + "\t" + 4);
			}
			if (type_ == TYPE_CHARA_MAKE_UPPER)
			{
				str = MyFormBase.LT("体を選択 <0>/<1>", page_ + 1 + "\t" + 2);
			}
			if (type_ == TYPE_CHARA_MAKE_LOWER)
			{
				str = MyFormBase.LT("足を選択 <0>/<1>", page_ + 1 + "\t" + 2);
			}
			int str_y = wx + 31;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(str, 120f, (float)str_y, 2);
			// The marker sits at column select_ % 7 and row select_ / 7 % 2. Example: select_ 9
			// gives column 2 and row 1, so x = left + 16 + 58 + 27.
			int select_x = (view_.GetGameWidth() - 234) / 2 + 16 + select_ % 7 * 29 + 27;
			int select_y = wx + TYPE_GET_NEW_MATERIAL + select_ / 7 % 2 * TYPE_COMMAND_MENU + 23;
			AppData.resCom_.seb[6].Draw(g, (float)select_x, (float)select_y, AppData.resCom_.img, -1);

			int arrow_y = wx + 43 + TYPE_SHOP_RANKING - TYPE_MOVE_SALES_PAST_LOG + 5;
			int arrow_ofs = 20;
			// arrow_add cycles 0,1,2,3 as draw_ runs through each 20 ticks. It pushes the left
			// arrow left and the right arrow right, so the arrows pulse outward.
			int arrow_add = draw_ % arrow_ofs / (arrow_ofs / 4);
			GameView.AddTouch(g, 32, view_.GetGameWidth() / 2 - TYPE_LABO_EVENT_NG - arrow_add, arrow_y, AppData.resCom_.seb[16], 3, 16);
			GameView.AddTouch(g, 32, view_.GetGameWidth() / 2 + TYPE_LABO_EVENT_NG + arrow_add, arrow_y, AppData.resCom_.seb[16], 2, 18);

		}

		/// <summary>
		/// Heads 21 to 43 inclusive count as male, which is the first 23 entries of the head range
		/// that starts at 21.
		/// </summary>
		public bool CheckMySelfIsMale()
		{
			if (GameForm.myself_head >= 21 && GameForm.myself_head <= 43)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shows the equipment-effect message once. Flag 139 is set after the first time any of
		/// equip items 28-30 or 32-34 is owned.
		/// </summary>
		public void CheckGetAutoItem()
		{
			if (GameForm.flag_list[139])
			{
				return;
			}
			if (GameForm.CheckEquipItemHave(32) || GameForm.CheckEquipItemHave(33) || GameForm.CheckEquipItemHave(34) || GameForm.CheckEquipItemHave(28) || GameForm.CheckEquipItemHave(29) || GameForm.CheckEquipItemHave(30))
			{
				string msg = "どうやら今回の行商で、特別な効果を発揮する装備を手に入れたようです。\t行商に装備していくと、一定時間ごとに特別な効果が起きますよ。今度使ってみましょう。";
				Push(MakeTalkForm(msg));
				GameForm.flag_list[139] = true;
			}
		}

		/// <summary>
		/// Returns true after pushing the explanation when a friend recipe cannot be placed because
		/// no friend slot is free. Callers treat true as "stop here".
		/// </summary>
		public bool NotAvailFriendRecipe(Sweets sw)
		{
			//非売品&フレンドの袋設置枠が無い場合はエラー
			if (!GameForm.CheckSetFriendSetable() && sw.CheckFriendSweets())
			{
				string dialog_text = "一度に並べられるフレンドのお菓子レシピの上限に達しております。\tﾊﾟﾝﾌﾟｷﾝ商会で<br>｢ﾌﾚﾝﾄﾞ菓子許可証｣があれば、入手してみると良さそうです。";
				Push(MakeTalkForm(dialog_text));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Points are a base value from dendouJudgeMax_ (3→5, 4→10, 5→25, anything else 1) times a
		/// multiplier from nowDendouDiff_, truncated to int. Example: max 5 and diff 4 give 25*2.5
		/// = 62.5, which becomes 62. Diff 2 uses GAUGE_MAG_BONUS_MIDDLE, and unlisted difficulties
		/// keep 1.
		/// </summary>
		public void ClearAndAddDendouPoint()
		{
			//伝道クリア時に追加されるポイント
			double ADD_POINT_DEFAULT = 1d;
			double DENDOU_MAG_DEFAULT = 1d;

			switch (MakingForm.dendouJudgeMax_)
			{
				case 3:
					ADD_POINT_DEFAULT = 5d;
					break;
				case 4:
					ADD_POINT_DEFAULT = 10d;
					break;
				case 5:
					ADD_POINT_DEFAULT = 25d;
					break;
			}
			switch (MakingForm.nowDendouDiff_)
			{
				case 1:
					DENDOU_MAG_DEFAULT = 1d;
					break;
				case 2:
					DENDOU_MAG_DEFAULT = GAUGE_MAG_BONUS_MIDDLE;
					break;
				case 3:
					DENDOU_MAG_DEFAULT = 1.6d;
					break;
				case 4:
					DENDOU_MAG_DEFAULT = 2.5d;
					break;
				case 5:
					DENDOU_MAG_DEFAULT = 4d;
					break;
			}

			int addPoint = (int)(ADD_POINT_DEFAULT * DENDOU_MAG_DEFAULT);
			apdat_.AddDendouPoint(addPoint);
		}

		/// <summary>
		/// An empty log counts as ended; otherwise the log has ended when its last entry's kind_ is
		/// 35 or 37. Every element is assumed to be a MoveSellOccurence.
		/// </summary>
		public bool CheckNowLogEnd(java.util.Vector nowLog)
		{
			if (nowLog.Size() <= 0)
			{
				return true;
			}
			int kind_ = ((data.MoveSellOccurence)nowLog.LastElement()).kind_;
			if (kind_ == 35 || kind_ == 37)
			{
				return true;
			}
			return false;
		}

		public void CheckGyousyouGetPointToMedalFirst()
		{
			// One-time notice, gated by flag 152, that is shown after gyousyouGetPointToMedal_ has
			// been set.
			if (!GameForm.flag_list[152] && gyousyouGetPointToMedal_)
			{
				GameForm.flag_list[152] = true;
				string msg = "創作P回復を獲得した際に、現在の創作Pが限界だった場合には満足ﾒﾀﾞﾙが替わりにもらえます。嬉しい事ですね、はい。";
				Push(MakeTalkForm(msg));
			}
		}

		/// <summary>
		/// Starts a JThread running this form's Run. ProGetServerTime treats th_ becoming null as
		/// the end of the work.
		/// </summary>
		private void InitGetServerTime()
		{
			//ネットワーク準備中
			th_ = new java.lang.JThread(this);
			th_.Start();
		}

		private bool ProGetServerTime()
		{
			formMan_.DrawAllForms();
			// Wrapping at int.MaxValue keeps frame_ from overflowing into negatives.
			frame_ = (frame_ + 1) % 2147483647;
			// While th_ is still set the form stays up. Once it is null, success just pops;
			// failure pushes an error dialog first and then pops.
			if (th_ == null)
			{
				if (networkInfo_)
				{
					return Pop();
				}
				Push(MakeDialog("通信に失敗しました"));
				return Pop();
			}
			return true;
		}

		private void DrawGetServerTime(bririlin.unity.ui.Graphics g)
		{
			//ネットワーク準備中
			int wy = (view_.GetGameHeight() - 240) / 2 / 4;
			int x = 232;
			int y = 239 + wy;
			string text = "時刻取得中…";
			// Eight white copies offset by one pixel, with a black copy on top, give an outlined
			// label.
			g.SetColor(255, 255, 255);
			g.DrawString(text, (float)(x - 1), (float)y, TYPE_SELECT_PLACE);
			g.DrawString(text, (float)(x - 1), (float)(y - 1), TYPE_SELECT_PLACE);
			g.DrawString(text, (float)(x - 1), (float)(y + 1), TYPE_SELECT_PLACE);
			g.DrawString(text, (float)(x + 1), (float)y, TYPE_SELECT_PLACE);
			g.DrawString(text, (float)(x + 1), (float)(y - 1), TYPE_SELECT_PLACE);
			g.DrawString(text, (float)(x + 1), (float)(y + 1), TYPE_SELECT_PLACE);
			g.DrawString(text, (float)x, (float)(y - 1), TYPE_SELECT_PLACE);
			g.DrawString(text, (float)x, (float)(y + 1), TYPE_SELECT_PLACE);
			g.SetColor(0, 0, 0);
			g.DrawString(text, (float)x, (float)y, TYPE_SELECT_PLACE);
		}

		public static void DrawFAQFrame(Graphics g, int x, int y, int gameHeight)
		{
			AppData appData = AppData.GetInstance();
			Image img = AppData.resCom_.img[378];
			int num = y;
			// Clamps the 44-px frame inside the screen. Example: y 300 with height 320 becomes
			// 276.
			if (num + 44 > gameHeight)
			{
				num = gameHeight - 44;
			}
			g.DrawImage(img, (float)(x - img.GetWidth() / 2), (float)num);
			g.SetColor(255, 255, 255);
			g.DrawString("商品が届かない場合コチラ", (float)x, (float)(num + 4), 2);
			// Touch id 11 opens this frame; DrawRirekiFrame uses the same layout with image 379
			// and id 3.
			GameView.AddTouch(g, 4, x - img.GetWidth() / 2, num, img.GetWidth(), img.GetHeight(), 11, bririlin.unity.surface.TouchOption.Create(2).Margin(5, 5, 5, 5));
		}

		public static void DrawRirekiFrame(Graphics g, int x, int y, int gameHeight)
		{
			AppData appData = AppData.GetInstance();
			Image img = AppData.resCom_.img[379];
			int num = y;
			if (num + 44 > gameHeight)
			{
				num = gameHeight - 44;
			}
			g.DrawImage(img, (float)(x - img.GetWidth() / 2), (float)num);
			g.SetColor(255, 255, 255);
			g.DrawString("過去の購入履歴", (float)x, (float)(num + 4), 2);
			GameView.AddTouch(g, 4, x - img.GetWidth() / 2, num, img.GetWidth(), img.GetHeight(), 3, bririlin.unity.surface.TouchOption.Create().Margin(5, 5, 5, 5));
		}

		/// <summary>
		/// True only for the ten listed ids.
		/// </summary>
		public static bool CheckGekirareSet(int id)
		{
			bool result = false;
			switch (id)
			{
				case 43:
				case 47:
				case 50:
				case 53:
				case 54:
				case 55:
				case 56:
				case 57:
				case 59:
				case 65:
					result = true;
					break;
			}
			return result;
		}

		public void DrawCampaignFrame(Graphics g, int x, int y, int frame)
		{
			AppData appData = AppData.GetInstance();
			int num = y;
			// The banner alternates frames every 12 ticks of the passed frame. The new-gacha badge
			// below uses frame_ instead.
			int num2 = frame / 12 % 2;
			main.AppData.resCom_.DrawSeb(g, (float)(x - 100), (float)num, 385, num2);
			bririlin.unity.ui.Font font = g.GetFont(null);
			font = g.GetFont(null);
			// The size is set to 10 for the campaign text and then back to 0 on the same font
			// object.
			font.SetSize(10, true);
			g.SetFont(font);
			g.SetColor(255, 255, 255);
			g.DrawString(MyFormBase.LT("<0>/<1>まで 激ﾚｱｾｯﾄ確率UPｷｬﾝﾍﾟｰﾝ中", GetCampEndMonth() + "\t" + GetCampEndDay()), (float)x, (float)(num + 6), 2);
			font.SetSize(0, true);
			g.SetFont(font);
			int a_x = 209;
			int a_y = num + 25;
			// The clip limits seb 3 to a 30x25 box above and left of (209, num+25). ClearClip is
			// called so later drawing is not cut.
			g.SetClip(a_x - 20, a_y - 30, 30f, 25f);
			AppData.resCom_.DrawSeb(g, (float)a_x, (float)a_y, 3);
			g.ClearClip();
			if (AppData.CheckNewGatya())
			{
				int num3 = frame_ / 10 % 2;
				AppData.resCom_.DrawSeb(g, (float)(x - TYPE_PRODUCTION_GET_EXP), (float)y, 148, num3);
			}
			surface.GameView.AddTouch(g, 4, x - 100, num, 200, 21, 11, bririlin.unity.surface.TouchOption.Create().Margin(5, 5, 5, 5));
		}

		/// <summary>
		/// These getters return the static arrays themselves, so writes through the result change
		/// the shared campaign data.
		/// </summary>
		public static int[] GetCampVer()
		{
			return campVer;
		}

		public static int[] GetCampStartYear()
		{
			return campStartYear;
		}

		public static int[] GetCampStartMonth()
		{
			return campStartMonth;
		}

		public static int[] GetCampStartDay()
		{
			return campStartDay;
		}

		public static int[] GetCampEndYear()
		{
			return campEndYear;
		}

		public static int GetCampEndMonth()
		{
			return camp_end_month;
		}

		public static int GetCampEndDay()
		{
			return camp_end_day;
		}

		public static void SetCampEndMonth(int val)
		{
			camp_end_month = val;
		}

		public static void SetCampEndDay(int val)
		{
			camp_end_day = val;
		}

		/// <summary>
		/// With no campaign, the new-gacha flag is cleared and the ID is set to 200, the no-icon
		/// state. With a campaign, only the 200 state is switched to 100 with the flag set; any
		/// other ID is left unchanged.
		/// </summary>
		public static void CheckCompareWithNowCampaignID(bool campNow)
		{//キャンペーン最終日を越えるとガチャアイコンなし状態に

			if (!campNow)
			{//キャンペーン判定
				AppData.SetNewGatya(false);
				AppData.GetInstance().SetNowGatyaCampaignID(200);//ガチャアイコンなし状態へ

			}
			else if (campNow && AppData.GetInstance().GetNowGatyaCampaignID() == 200)
			{//ガチャアイコンなし状態の時のみ
				AppData.SetNewGatya(true);
				AppData.GetInstance().SetNowGatyaCampaignID(100);//ガチャアイコン表示状態へ
			}
		}

		public static void CheckCompareWithNowCampaignID_2()
		{//現在のキャンペーンIDが最新かチェック

			//セーブデータから日付情報を取得
			int yearBeforeYear = AppData.GetInstance().save_.ints[169];
			int yearBeforeMonth = AppData.GetInstance().save_.ints[170];
			int yearBeforeDay = AppData.GetInstance().save_.ints[171];
			int yearNowYear = AppData.GetInstance().save_.ints[172];
			int yearNowMonth = AppData.GetInstance().save_.ints[173];
			int yearNowDay = AppData.GetInstance().save_.ints[174];


			// There are two day windows, 13-20 and 28 through 5, and the second wraps past month
			// end. Leaving the window of the previous day resets the ID to 200. Example: 18 then
			// 21 resets it; 31 then 3 does not.
			if (yearBeforeDay == 13 || yearBeforeDay == 14 || yearBeforeDay == 15 || yearBeforeDay == 16 || yearBeforeDay == 17 || yearBeforeDay == 18 || yearBeforeDay == 19 || yearBeforeDay == 20)
			{
				if (yearNowDay != 13 && yearNowDay != 14 && yearNowDay != 15 && yearNowDay != 16 && yearNowDay != 17 && yearNowDay != 18 && yearNowDay != 19 && yearNowDay != 20)
				{
					AppData.GetInstance().SetNowGatyaCampaignID(200);//ガチャアイコンなし状態へ
				}
			}

			if (yearBeforeDay == 28 || yearBeforeDay == 29 || yearBeforeDay == 30 || yearBeforeDay == 31 || yearBeforeDay == 1 || yearBeforeDay == 2 || yearBeforeDay == 3 || yearBeforeDay == 4 || yearBeforeDay == 5)
			{
				if (yearNowDay != 28 && yearNowDay != 29 && yearNowDay != 30 && yearNowDay != 31 && yearNowDay != 1 && yearNowDay != 2 && yearNowDay != 3 && yearNowDay != 4 && yearNowDay != 5)
				{
					AppData.GetInstance().SetNowGatyaCampaignID(200);//ガチャアイコンなし状態へ
				}
			}
		}

		//-----------------------AD用追加処理------------------------//
		public static SubForm CreateTapjoy()
		{
			// Builds a bare form whose type_ is TYPE_TAP_JOY.
			SubForm subForm = new SubForm(TYPE_TAP_JOY);
			return subForm;
		}

		//tapjoy
		public static SubForm CreateGetTapJoyBonus(int ticketNum)
		{
			int num = ticketNum;
			string s = MyFormBase.LT("【報酬】<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を<0>枚\nもらいました", string.Empty + num);
			//表示順が壊れるのでここで加算
			MyFormBase.apdat_.AddPlatinumMedal(ticketNum);
			// CreateGetInstallBonus below only shows the message and does not add medals.
			return SubForm.MakeEventForm(s, false, 0);
		}
		//tapjoy
		public static SubForm CreateGetInstallBonus(int ticketNum)
		{
			int num = ticketNum;
			string s = MyFormBase.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを<0>枚<br>もらいました", string.Empty + num);
			return SubForm.MakeEventForm(s, false, 0);
		}

		public override void Suspend()
		{
			base.Suspend();
		}

		//-----------------------バージョンチェック処理--------------------------//

		public static SubForm CreateCheckVersion(bririlin.unity.form.FormBase form)
		{
			SubForm subForm = new SubForm();
			// nextForm_ is the form pushed after the version check passes or is postponed.
			subForm.nextForm_ = form;
			subForm.type_ = TYPE_CHECK_VERSION;
			return subForm;
		}

		private void InitCheckVersion()
		{
		}

		/// <summary>
		/// Runs as a two-step state machine. Step 0 starts the worker with threadState_ 1. Step 1
		/// first handles an open dialog, then waits for th_ to become null. threadState_ 2 with
		/// value1_ 0 shows the update prompt; any other value1_ continues to nextForm_. Any other
		/// threadState_ shows the failure dialog.
		/// </summary>
		private bool ProCheckVersion()
		{
			if (processStep_ == 0)
			{
				threadState_ = 1;
				th_ = new java.lang.JThread(this);
				th_.Start();
				processStep_ = 1;
			}
			else if (processStep_ == 1)
			{
				if (dialog_ != null)
				{
					// dialog_ is cleared before popping so this branch runs once. Result 0 means
					// the quit choice: the game is saved and every form is removed; otherwise
					// nextForm_ follows.
					int dialogResult = dialog_.result_;
					dialog_ = null;
					Pop();
					if (dialogResult == 0)
					{
						apdat_.SaveGame(true);
						return formMan_.RemoveAllForms();
					}
					return Push(nextForm_);
				}
				else if (th_ == null)
				{
					if (threadState_ == 2)
					{
						if (value1_ == 0)
						{
							dialog_ = MakeDialog(system.BririlinText.LT("最新版があります<br>アプリを再起動して下さい"), MyFormBase.LT("アプリ終了\tあとで"), 1);
							return Push(dialog_);
						}
						Pop();
						return Push(nextForm_);
					}
					Pop();
					return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("通信に失敗しました", true)));
				}
			}
			return true;
		}

		private void DrawCheckVersion(bririlin.unity.ui.Graphics g)
		{
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// True as soon as any inbox mail is unread; false for an empty inbox.
		/// </summary>
		public bool MailIsNew()
		{
			System.Collections.Generic.List<Mail> inBoxMailList = Singleton<Globals>.Instance.MMailManager.InBoxMailList;
			for (int i = 0; i < inBoxMailList.Count; i++)
			{
				if (!inBoxMailList[i].IsRead)
				{
					return true;
				}
			}
			return false;
		}

		public void DrawNewImg(Graphics g, int x, int y)
		{
			int off_y = 0;
			// off_y is 1 for the first 10 of every 20 loopCounter_ ticks, which bobs the badge by
			// one pixel.
			if (loopCounter_ % 20 / 10 == 0)
			{
				off_y = 1;
			}
			AppData.resCom_.seb[396].DrawFrame(g, x + 3, y + 5, AppData.resCom_.img, off_y, -1);
		}

		/// <summary>
		/// In list view, shows up to 4 mails starting at scrollValue_ in rows 40 px apart, each 37
		/// px high, with the selected row highlighted, an unread badge and an attachment line. In
		/// open view, draws mail_clicked.
		/// </summary>
		private void DrawMailList(Graphics g)
		{
			System.Collections.Generic.List<Mail> inBoxMailList = Singleton<Globals>.Instance.MMailManager.InBoxMailList;
			if (view_id == view_MailList)
			{
				apdat_.DrawWindow(g, 200, 200, 0, "邮箱");
				int num2 = 4;//一度に表示出来る数
				apdat_.DrawVerticalScroll(g, 209, 51, 3, 157, scrollValue_, inBoxMailList.Count - 1, num2);
				// The scrollbar touch passes the mail count, the visible row count and the 131072
				// base so drags can map to rows.
				surface.GameView.AddTouch(g, 12, 209, 51, 3, 157, 262144, bririlin.unity.surface.TouchOption.Create(new int[] {inBoxMailList.Count, num2, 131072}));
				int num3 = 51;
				int num4 = 30;
				int num5 = 40; //一区切りの高さ
				// The loop ends once 4 rows have been drawn past scrollValue_.
				for (int i = scrollValue_; i < inBoxMailList.Count && inBoxMailList.Count > 0; i++)
				{
					int num6 = i - scrollValue_;
					if (num6 >= num2)
					{
						break;
					}
					//メールを取得
					Mail mail = inBoxMailList[i];
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					g.FillRect(num4, num3 + num5 * num6, 173f, 37f);
					if (select_ == i)
					{
						g.SetColor(Graphics.GetColorOfRGB(113, 73, 26));
						g.FillRect(num4, num3 + num5 * num6, 173f, 37f);
					}
					//新着メールなら
					if (!mail.IsRead)
					{
						this.DrawNewImg(g, num4, (num3 + 6) + num5 * num6);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString(mail.Name, (float)(num4 + 25), (float)(num3 + 6 + num5 * num6));
					if (mail.MailItemList.Count > 0)
					{
						string name = AboutAffix(g, mail);
						g.SetColor(Graphics.GetColorOfRGB(233, 239, 70));
						g.DrawString(LF("9,-1,+2"), "附件：" + name, (float)(num4 + 100), (float)(num3 + 22 + num5 * num6));
					}
					// Row touches carry 131072 | i, where i is the absolute mail index, which
					// matches the select_ comparison above.
					int argData = 131072 | i;
					GameView.AddTouch(g, 11, num4, num3 + num5*num6, 177, 38, argData);

					// On the key pulse, the mail at select_, not at row i, is opened and marked
					// read.
					if (canvas_.CheckKeyPulse(1048576))
					{
						view_id = 1;
						mail_clicked = inBoxMailList[this.select_];
						mail_clicked.IsRead = true;
					}
				}
			}
			if (view_id == view_OpenMail)
			{
				this.DrawMailBox(g, mail_clicked, 40, 65, 180, 150);
			}
		}
	}
}
