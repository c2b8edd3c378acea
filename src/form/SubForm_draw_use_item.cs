/*
 * Draws three sub-screens of this form: the screen where a clerk uses a stat-boosting item, a
 * shelf's details and a customer's profile. Two static helpers rebuild the item display lists.
 * SortShowMoveItem refills GameForm.haveEquipItemTemp_ and pulls equipSelect_ back into range, and
 * DrawUseItemClerk reads that list at equipSelect_. DrawUseItemClerk also changes state as it
 * draws. While the effect animation runs, it adds capped boosts straight onto the clerk's stats.
 * It then stores the selected item's per-use amounts and caps in fields, which the next frame's
 * animation reads.
 */
using form;
using main;
using data;
using game;
using surface;

using bririlin.unity.surface;
using ui = bririlin.unity.ui;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		//使用アイテム画面描画用メソッド
		void DrawUseItemClerk(bririlin.unity.ui.Graphics g)
		{
			// The current origin is saved here so it can be put back at the end of the method,
			// after the window has been re-centred.
			int origin_x = g.GetOriginX(),
				origin_y = g.GetOriginY();
			// Centres the item-use window vertically. For example, a screen 40 pixels taller than
			// ITEM_USE_WINDOW_H gives an offset of 20. A screen shorter than the window is clamped
			// to offset 0, so the window starts at the top.
			int offset_y = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
			if (offset_y < 0)
			{
				offset_y = 0;
			}
			g.SetOrigin(0, offset_y);


			// clerkManage_ maps the selected slot to a clerk id. The Human returned here is the
			// object whose makingSpeed_, speed_, charge_ and item_boost_* fields the animation
			// below changes directly.
			game.Human clerk = GameForm.SeekClerkFromId(GameForm.clerkManage_[itemUseClerkNo_]);
			bool flagBoost = false;
			int wx = 4;
			int wy = 6;
			g.DrawImage(AppData.resBack_.img[TYPE_CLEARPOINT], 10f, 23f);
			DrawSelectEquipWindow(g, 48 + wx, true);
			int ofs_clerk_x = -10, ofs_clerk_y = -88;
			//従業員表示
			g.SetColor(0, 0, 0);
			int humanid = clerk.id_;
			data.Character human = (data.Character)GameForm.charas_.ElementAt(humanid);
			// Copies the clerk's look into the shared tempItemClerk. Direction and state are
			// fixed, so the figure is drawn in the same pose every frame whatever the clerk is
			// doing.
			tempItemClerk.bodyUpper_ = clerk.bodyUpper_;
			tempItemClerk.bodyLower_ = clerk.bodyLower_;
			tempItemClerk.male_ = clerk.male_;
			tempItemClerk.head_ = clerk.head_;
			tempItemClerk.exist_ = true;
			tempItemClerk.flagClerk_ = true;
			tempItemClerk.direction_ = 2;
			tempItemClerk.state_ = 0;
			availableClerkSelect_ = 0;
			tempItemClerk.Draw(g, TYPE_MOVE_SALES_RESULT + ofs_clerk_x - 5, TYPE_TALK_INSTALL_BONUS + ofs_clerk_y + 32 + 13, 0);


			//ステータス補正値上昇アニメーション

			int nowUseTime;
			// The rising-icon animation runs only while useItemEffectFrame_ is positive. effframe
			// is 60 minus that counter, and each unit of it moves every icon 3 pixels up.
			if (useItemEffectFrame_ > 0)
			{
				nowUseTime = nowUseItemAmount_;
				// use is the vertical spacing between icons. For example, 3 items give 33, 20
				// items give 5, and 150 items give 0, which is raised to 1.
				long use = 100 / nowUseTime;
				if (use <= 0)
				{
					use = 1;
				}
				int effframe = 60 - useItemEffectFrame_;
				int eff_ofs = 0;


				int eff_back_y = 0;

				if (useItemEffectFrame_ > 0 && !useItemKeyWait_)
				{

					// The mowamowa sprite is skipped while any of the *Changed_ flags is set. Its
					// frame is 4 - (mowamowaOn_/2)%5: 10 gives frame 4, 9 or 8 give 0, and 7 gives
					// 1.
					if (!makeChanged_ && !speedChanged_ && !chargeChanged_)
					{
						if (mowamowaOn_ > 0)
						{

							AppData.resEffect_.DrawSeb(g, 38, 47, TYPE_RECIPE_LABO, 4 - (mowamowaOn_ / 2) % 5);
						}
					}

				}
				// Clips drawing to the band from y 23 to y 62, so icons are visible only while
				// they pass through it.
				g.SetClip(0, 23, 240 + 0, 39);
				for (int i = 0; i < nowUseTime; i++)
				{
					int cx = 48;
					int cy = 0;
					// When use is 10 or more (ten items or fewer), icons sit use pixels apart.
					// With more items they wrap every 10 at a 10-pixel pitch, and only indexes 0
					// to 9 are drawn. The boost trigger still uses the unwrapped spacing in
					// checky.
					if (use >= 10)
					{
						cy = TYPE_INTERIOR_SELECT_GENKAN - i * (int)use - effframe * 3 + 15 + 70;
					}
					else
					{
						cy = TYPE_INTERIOR_SELECT_GENKAN - (i % 10) * 10 - effframe * 3 + 15 + 70;
					}
					if (i <= 9)
					{
						AppData.resEffect_.DrawSeb(g, cx, cy, TYPE_EDUCATE, 0);
					}
					// checky is the icon's unwrapped position and decides when item i takes
					// effect. The inner loop only finds k == i, so an index past the end of
					// itemExpUp_ never applies a boost. The itemExpUp_ flag makes each index apply
					// only once.
					int checky = TYPE_INTERIOR_SELECT_GENKAN - i * (int)use - effframe * 3 + 15 + 70;
					//上昇値を足す
					if (checky >= 65)
					{
						for (int k = 0; k < itemExpUp_.Length; k++)
						{
							if (k == i)
							{
								if (!itemExpUp_[k])
								{
									itemExpUp_[k] = true;
									// Each stat gain is trimmed so item_boost_* never goes past
									// its limit. For example, limit 30, current 25 and a per-use
									// amount of 10 give a gain of 5. A stat already at its limit
									// gets nothing and plays no sound. The gain is added to the
									// stat, to its running boost total and to the temp sum shown
									// during the animation.
									int a = nowItemMake;
									if (clerk.item_boost_make < nowItemMake_Limit)
									{
										if (a + clerk.item_boost_make > nowItemMake_Limit)
										{
											a = nowItemMake_Limit - clerk.item_boost_make;
										}
										clerk.makingSpeed_ += a;
										clerk.item_boost_make += a;
										itemUpMakeTempSum_ += a;
										//サウンド処理
										AppData.GetInstance().PlaySe(27);
									}
									int b = nowItemSpeed;
									if (clerk.item_boost_speed < nowItemSpeed_Limit)
									{
										if (b + clerk.item_boost_speed > nowItemSpeed_Limit)
										{
											b = nowItemSpeed_Limit - clerk.item_boost_speed;
										}
										clerk.speed_ += b;
										clerk.item_boost_speed += b;
										itemUpSpeedTempSum_ += b;
										//サウンド処理
										AppData.GetInstance().PlaySe(27);
									}
									int c = nowItemCharge;
									if (clerk.item_boost_charge < nowItemCharge_Limit)
									{
										if (c + clerk.item_boost_charge > nowItemCharge_Limit)
										{
											c = nowItemCharge_Limit - clerk.item_boost_charge;
										}
										clerk.charge_ += c;
										clerk.item_boost_charge += c;
										itemUpChargeTempSum_ += c;
										//サウンド処理
										AppData.GetInstance().PlaySe(27);
									}
								}
							}
						}
					}
					// Whenever the 65 condition holds, this 45 condition holds too. itemMowa_[i]
					// starts the puff effect once per index by setting mowamowaOn_ to 10.
					if (checky >= 45)
					{
						for (int y = 0; y < itemMowa_.Length; y++)
						{
							if (y == i)
							{
								if (!itemMowa_[y])
								{
									itemMowa_[y] = true;
									mowamowaOn_ = 10;
								}
							}
						}
					}
				}
				g.ClearClip();
			}


			//やる気
			int ofsY = 1;
			int X_SPACE = -14;
			int Y_SPACE = -10;
			int M_SPACE = -6;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			// Values of 1000 or more are drawn 2 pixels further right and with an extra -1
			// argument. Smaller values use the shorter overload.
			if (clerk.makingSpeed_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, clerk.makingSpeed_, 211 + ofs_clerk_x, 130 - ofsY + ofs_clerk_y + X_SPACE + 5, -1, 2);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, clerk.makingSpeed_, 209 + ofs_clerk_x, 130 - ofsY + ofs_clerk_y + X_SPACE + 5, 2);
			}

			//速度
			if (clerk.speed_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, clerk.speed_, 211 + ofs_clerk_x, 153 - ofsY + ofs_clerk_y + Y_SPACE + 5, -1, 2);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, clerk.speed_, 209 + ofs_clerk_x, 153 - ofsY + ofs_clerk_y + Y_SPACE + 5, 2);
			}
			//　手際
			if (clerk.charge_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, clerk.charge_, 211 + ofs_clerk_x, 176 - ofsY + ofs_clerk_y + M_SPACE + 5, -1, 2);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, clerk.charge_, 209 + ofs_clerk_x, 176 - ofsY + ofs_clerk_y + M_SPACE + 5, 2);
			}


			//名前
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(clerk.name_, 240.0f / 2, TYPE_SPECIAL_MINI_USE_ITEM_BONUS + ofs_clerk_y, 2);
			// With no movable items there is nothing to preview, and everything below reads
			// haveEquipItemTemp_ at equipSelect_.
			if (GameForm.haveEquipItemTemp_.Size() <= 0)
			{
				return;
			}
			MoveItem mitem2 = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
			//選択したアイテムの効果
			nowItemEffClerk = MoveItem.GetUseItemEffect_Clerk(mitem2.id_);
			//やる気補正値計算用
			nowClerkEffected[0] = clerk.item_boost_make;
			nowClerkEffected[1] = clerk.item_boost_speed;
			nowClerkEffected[2] = clerk.item_boost_charge;

			//一つ使った時の差分
			nowEffMake = 0;
			nowEffSpeed = 0;
			nowEffCharge = 0;
			//アイテムの補正値
			nowItemMake = nowItemEffClerk[0];
			nowItemSpeed = nowItemEffClerk[2];
			nowItemCharge = nowItemEffClerk[4];
			//アイテムの上限値を表示するためにnowItemEffClerk[1],[3],[5]の値を代入する
			nowItemMake_Limit = nowItemEffClerk[1];
			nowItemSpeed_Limit = nowItemEffClerk[3];
			nowItemCharge_Limit = nowItemEffClerk[5];


			// Preview gain is the per-use amount times nowUseItemAmount_, trimmed to the room
			// left. For example, per-use 5, amount 4, cap 30 and current 15 give 20, trimmed to
			// 15. A cap of 0, or a boost already at its cap, leaves the preview at 0, so nothing
			// is drawn for that stat.
			if (nowItemEffClerk[1] > 0)
			{
				if (nowClerkEffected[0] < nowItemEffClerk[1])
				{
					//使用数を増やした時の差分
					int makesum = nowItemEffClerk[0] * nowUseItemAmount_;
					//上限値を超えていた場合
					if (nowClerkEffected[0] + makesum > nowItemEffClerk[1])
					{
						makesum = nowItemEffClerk[1] - nowClerkEffected[0];
					}
					nowEffMake = makesum;
				}
			}
			if (nowItemEffClerk[3] > 0)
			{
				if (nowClerkEffected[1] < nowItemEffClerk[3])
				{
					//使用数を増やした時の差分
					int speedsum = nowItemEffClerk[2] * nowUseItemAmount_;
					//上限値を超えていた場合
					if (nowClerkEffected[1] + speedsum > nowItemEffClerk[3])
					{
						speedsum = nowItemEffClerk[3] - nowClerkEffected[1];
					}
					nowEffSpeed = speedsum;
				}
			}
			if (nowItemEffClerk[5] > 0)
			{
				if (nowClerkEffected[2] < nowItemEffClerk[5])
				{
					//使用数を増やした時の差分
					int chargesum = nowItemEffClerk[4] * nowUseItemAmount_;
					//上限値を超えていた場合
					if (nowClerkEffected[2] + chargesum > nowItemEffClerk[5])
					{
						chargesum = nowItemEffClerk[5] - nowClerkEffected[2];
					}
					nowEffCharge = chargesum;
				}
			}

			//数字表示

			//これをやる気速度手際の順番でやる。

			int eff_img = 0;
			int eff_x = 211 + ofs_clerk_x;
			int eff_y_1 = 41;
			int eff_y_2 = TYPE_SELECT_PLACE;
			int eff_y_3 = TYPE_PRODUCTION_GET_EXP;

			//やる気
			if (nowEffMake > 0)
			{
				eff_img = 292;
			}
			else
			{
				eff_img = 293;
			}
			if (nowEffMake != 0 && useItemEffectFrame_ == 0)
			{
				AppData.GetInstance().DrawNumImage(g, eff_img, nowEffMake, eff_x, eff_y_1, 2);
			}
			//消去時の上昇分での引き算
			if (makeChanged_)
			{
				AppData.GetInstance().DrawNumImage(g, 297, nowEffMake, eff_x, eff_y_1, 2);
			}
			//演出時の表示
			if (useItemEffectFrame_ != 0 && itemUpMakeTempSum_ > 0)
			{
				AppData.GetInstance().DrawNumImage(g, 297, itemUpMakeTempSum_, eff_x, eff_y_1, 2);
			}
			//速度
			if (nowEffSpeed > 0)
			{
				eff_img = 292;
			}
			else
			{
				eff_img = 293;
			}
			if (nowEffSpeed != 0 && useItemEffectFrame_ == 0)
			{
				AppData.GetInstance().DrawNumImage(g, eff_img, nowEffSpeed, eff_x, eff_y_2, 2);
			}
			//消去時の上昇分での引き算
			if (speedChanged_)
			{
				AppData.GetInstance().DrawNumImage(g, 297, nowEffSpeed, eff_x, eff_y_2, 2);
			}
			//演出時の表示
			if (useItemEffectFrame_ != 0 && itemUpSpeedTempSum_ > 0)
			{
				AppData.GetInstance().DrawNumImage(g, 297, itemUpSpeedTempSum_, eff_x, eff_y_2, 2);
			}
			//手際
			if (nowEffCharge > 0)
			{
				eff_img = 292;
			}
			else
			{
				eff_img = 293;
			}
			if (nowEffCharge != 0 && useItemEffectFrame_ == 0)
			{
				AppData.GetInstance().DrawNumImage(g, eff_img, nowEffCharge, eff_x, eff_y_3, 2);
			}
			//消去時の上昇分での引き算
			if (chargeChanged_)
			{
				AppData.GetInstance().DrawNumImage(g, 297, nowEffCharge, eff_x, eff_y_3, 2);
			}
			//演出時の表示
			if (useItemEffectFrame_ != 0 && itemUpChargeTempSum_ > 0)
			{
				AppData.GetInstance().DrawNumImage(g, 297, itemUpChargeTempSum_, eff_x, eff_y_3, 2);
			}

			//個数選択
			if (itemAmountSelect_)
			{
				AppData.resCom_.DrawSeb(g, 0, 112, 290, 0);
				int base_y = 65 - 15 + 30;
				int my = newWindowFrame_ % 55;
				//アイテム量スクロール
				g.SetClip(0, base_y + 30, 240, 25);
				AppData.resCom_.DrawSeb(g, 103, base_y + 50 - my, 287);
				g.ClearClip();
				//アイテム量タッチ位置
				GameView.AddTouch(g, 26, 120 - ARROR_WIDTH - 6 - ((newWindowFrame_ % 20) / 5) + 25 - 14, 163, 60, 36, 131072, TouchOption.Create(4).ExtendValues(65544 + 8).Margin(50, -10, 0, 0));//down
				GameView.AddTouch(g, 25, 120 + ARROR_WIDTH + 3 + ((newWindowFrame_ % 20) / 5) - 25 - 14, 163, 60, 36, 131072, TouchOption.Create(4).ExtendValues(65546 + 8).Margin(10, 50, 0, 0));//up

				//アイテム量表示
				mitem2 = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
				ui.Font font = g.GetFont(null);
				string name = MoveItem.GetName(mitem2.id_);
				//数
				AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, nowUseItemAmount_, TYPE_PRODUCTION_GET_EXP, 176, 2);
				//アイテム数
				{
					// Draws the owned quantity at x 141 beside the chosen count, so the player can
					// compare the two.
					int itemAmount = mitem2.amount_;
					AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, itemAmount, 141, 176, 2);
				}
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("使用する", 240.0f / 2, 215, 2);
				// The touch area is 20 by 6 pixels, centred on x 120 just under the "使用する" label.
				int xrx = 10; int yry = 0 + 6;
				GameView.AddTouch(g, 2, 120 - xrx, 215 - yry / 2 + 5, xrx * 2, yry);
				int width = font.StringWidth(name);
				g.DrawString(name, 240.0f / 2, 148, 2);
				// The icon sits 20 pixels left of the centred name. The rarity gauge starts at the
				// name's left edge, which is 120 - width/2.
				AppData.resEffect_.DrawSeb(g, 120 - width / 2 - 20, 147, TYPE_EDUCATE, 0);
				//レアリティでゲージ色を変更する
				int iRare = MoveItem.GetRare(mitem2.id_);
				int wd = 120 - width / 2;//ゲージ表示位置Ｘ
				int ht = 142;//ゲージ表示位置Ｙ
				DrawRareGauge(g, iRare, wd, ht);
			}

			//キャラクターからの吹き出し
			if (itemClerkFukidashi_ > 0 && itemClerkFukidashiKind_ != -1)
			{
				int _x = TYPE_MAKING_CLERK;
				int _y = 48;
				apdat_.DrawFukidashi(g, _x, _y, itemClerkFukidashiKind_);
			}
			// Draws the message four times, shifted one pixel left, right, up and down, in orange.
			// It then draws it once in pale yellow on top, which gives the text an outline.
			if (useItemKeyWait_)
			{
				int offy = -26;
				//テキスト描画
				g.SetColor(255, 111, 10);
				g.DrawString("パワーアップ完了!!", 240.0f / 2 - 1, 200 + offy, 2);
				g.DrawString("パワーアップ完了!!", 240.0f / 2 + 1, 200 + offy, 2);
				g.DrawString("パワーアップ完了!!", 240.0f / 2 + 0, 200 - 1 + offy, 2);
				g.DrawString("パワーアップ完了!!", 240.0f / 2 + 0, 200 + 1 + offy, 2);

				g.SetColor(255, 255, 186);
				g.DrawString("パワーアップ完了!!", 240.0f / 2 + 0, 200 + offy, 2);
			}
			g.SetOrigin(origin_x, origin_y);
		}

		//棚情報画面描画用メソッド
		public void DrawShelfInfo(bririlin.unity.ui.Graphics g)
		{
			// The availability check runs before anything shelf-specific, and page_ picks the
			// shelf from GameForm.shelf_.
			apdat_.DrawWindow(g, 220, 180, 10, "棚の情報");
			apdat_.DrawBox(g, 18, TYPE_SHOP_RANKING_INVITATION, 220, 197);

			g.SetColor(0, 0, 0);
			if (!((Shelf)GameForm.shelf_.ElementAt(page_)).available_)
			{
				NotAvailDraw(g);
				return;
			}

			AppData.resCom_.DrawSeb(g, 28, 67, 173);
			Shelf s = (Shelf)GameForm.shelf_.ElementAt(page_);
			s.Draw(g, 50, TYPE_LABO_EVENT_OK, 0);
			string str = string.Empty;
			str = Shelf.GetName(s.kind_);
			g.DrawString(str, 69, 110, 2);

			// The label panel is a fill and a border in one colour, then a lighter rectangle one
			// pixel inside for a bevel.
			int col_x = 119;
			int col_y = TYPE_RECIPE_MOVESALE_SET;
			int col_w = 99;
			int col_h = TYPE_MAKING_CLERK;
			g.SetColor(227, 243, 255);
			g.FillRect(col_x, col_y, col_w, col_h);
			g.SetColor(227, 243, 255);
			g.DrawRect2(col_x, col_y, col_w, col_h);
			g.SetColor(245, 253, 255);
			g.DrawRect(col_x + 1, col_y + 1, col_w - 3, col_h - 3);

			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("維持費", 123, 72);
			g.DrawString("注目度", 123, 90);
			g.DrawString("収納", 123, 108);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(AppData.CommaSeparate(s.upkeepCost_) + apdat_.GetCurrncy(), 216, 72, 4);
			g.DrawString(s.atract_, 216, 90, 4);
			// The Japanese layout adds the "個" counter after the capacity number. Other languages
			// show the bare number.
			if (Jp())
			{
				g.DrawString(s.maxAmountsOfGoods_ + "個", 216, 108, 4);
			}
			else
			{
				g.DrawString(s.maxAmountsOfGoods_, 216, 108, 4);
			}

			AppData.GetInstance().DrawHasen(g, 25, 125, TIME_CHECK_MY_ORG, 1);
			// Vertical centring offset for a 240-pixel layout. For example, a game height of 320
			// gives 40. It is passed to both the parameter panel and the clipped sweet picture.
			int origin_Y = (view_.GetGameHeight() - 240) / 2;


			// temp_s is filled from the shelf's goods through CopySweets. It feeds both
			// DrawParamData and the sweet drawn inside the clip below.
			Sweets temp_s = new Sweets();
			s.goods_.CopySweets(temp_s);
			DrawParamData(g, temp_s, 0, 34 + origin_Y);
			int xy = 4; int yx = 15;
			g.SetColor(231, 172, 121);
			g.DrawRect(18 + xy, TYPE_SELECT_PLACE + yx + 46, 95, 65);

			// The leading zeros are plain decimal in C#, so the clip is x 24, y 130, 92 wide and
			// 63 high.
			g.SetClip(020 + xy, 070 + yx - 10 + 55, 092, 63);
			AppData.resCom_.DrawSeb(g, 20 + xy, 70 + yx, TYPE_MOVE_SALES_PAST_LOG);
			temp_s.DrawOkashiShelfInfo(g, origin_Y);
			g.ClearClip();

			g.SetColor(0, 0, 0);
			g.SetColor(AppData.COLOR_SELECT_FILL);
			// The highlight moves by TYPE_INTERIOR_SELECT_YANE for each step of select_.
			// Non-Japanese text gets a wider bar that starts further left.
			if (Jp())
			{
				g.FillRect(50 + TYPE_INTERIOR_SELECT_YANE * select_, 201, 60, 15);
			}
			else
			{
				g.FillRect(40 + TYPE_INTERIOR_SELECT_YANE * select_, 201, 80, 15);
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LF("10"), "棚を変更", 81, 203, 2);
			g.DrawString(LF("10"), "商品変更", 159, 203, 2);
			// Two 80-by-30 touch areas centred at x 80 and x 160 carry consecutive values, one for
			// each button.
			int xr = 40; int yr = 30;
			GameView.AddTouch(g, 2, 120 - xr - 40, 209 - yr / 2, xr * 2, yr, 131072);
			GameView.AddTouch(g, 2, 120 - xr + 40, 209 - yr / 2, xr * 2, yr, 131073);
			// The cursor sprite follows select_ in steps of 82 pixels, starting at x 113.
			AppData.resCom_.seb[6].Draw(g, 45 + 82 * select_ + 68, 209, AppData.resCom_.img, -1);
		}

		//お客情報表示
		public void DrawCustomerData(bririlin.unity.ui.Graphics g)
		{
			int offsetY = 6, cnt = 0;
			//働いている従業員の数
			for (int i = 0; i < GameForm.clerkManage_.Length; i++)
			{
				if (GameForm.clerkManage_[i] >= 0)
				{
					cnt++;
				}
			}
			//表示するお客の数
			int num = GameForm.GetAvailableCustomerAmount();
			// A set humanId_ shows one fixed customer. Otherwise the title shows page_+1 out of
			// the available count, with the two values passed to LT separated by a tab.
			if (humanId_ != -1)
			{
				apdat_.DrawWindow(g, 220, 180, 10, "お客情報");
			}
			else
			{
				apdat_.DrawWindow(g, 220, 180, 10, LT("お客情報 <0>/<1>", (page_ + 1) + "\t" + num));
			}

			apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 216);

			g.SetColor(0, 0, 0);
			//姿を決める処理
			game.Human human;
			if (humanId_ != -1)
			{
				human = (game.Human)GameForm.humans_.ElementAt(humanId_);
			}
			else
			{
				// In paging mode, page_ indexes nowAvailCustomerList_, which holds indexes into
				// GameForm.humans_.
				human = (game.Human)GameForm.humans_.ElementAt(nowAvailCustomerList_[page_]);
			}

			g.SetColor(0, 0, 0);
			g.SetColor(181, 162, 85);
			g.FillRect(25, 88 - offsetY, 72, 37);
			g.SetClip(26, 83, 70, 35);
			g.DrawImage(AppData.resBack_.img[25], -62, 47 - 2 - offsetY);
			g.ClearClip();
			availableClerkSelect_ = 0;
			// Moves availableClerkSelect_ forward past negative entries to the first non-negative
			// one.
			if (availableClerkSelect_ < GameForm.availableClerkList_.Length)
			{
				while (GameForm.availableClerkList_[availableClerkSelect_] < 0)
				{
					availableClerkSelect_++;
				}
			}
			int id = human.id_;
			Character human2 = (Character)GameForm.charas_.ElementAt(id);

			human2.Draw(g, TYPE_SHOP_RANKING, TYPE_TALK_INSTALL_BONUS - offsetY);
			// The friend marker toggles every 10 frames through (frame_/10)%2.
			if (human.CheckFriend())
			{
				AppData.resCom_.DrawSeb(g, 63, TYPE_TALK_INSTALL_BONUS - offsetY - 27, 264, (frame_ / 10) % 2);
			}
			if (human.CheckFriend())
			{
				AppData.resCom_.DrawSeb(g, 16, 62, 265);
			}
			// The new-customer badge bobs by 1 pixel. SetDeleteNewBufKyaku is then called with the
			// same id after the check.
			if (GameForm.CheckNewKyakuId(id))
			{
				int new_id_ofs = (frame_ / 10) % 2; AppData.resCom_.DrawSeb(g, 15, TYPE_SHOP_RANKING + new_id_ofs, 148, 0);
			}
			SetDeleteNewBufKyaku(id);
			g.SetColor(AppData.COLOR_TEXT_BLACK);

			g.DrawString(LF(",-20"), human.name_, 240.0f / 2, 63, 2);
			//ハートはいくつか　塗りか白抜きか
			Sweets temp_s = human.likeSweets_;
			int s_appearance_	= temp_s.finalAppearance_;
			int s_taste_		= temp_s.finalTaste_;
			int s_calory_		= temp_s.calory_;
			int s_temperature_	= temp_s.temperature_;
			int s_sweet_		= temp_s.sweet_;
			int s_image_color_	= temp_s.imageColor_;
			int s_flavor_		= temp_s.finalFlavor_;
			int s_tex_			= temp_s.tex_;

			int type = Character.GetCharaLikeType(human.id_);
			//ハート表示
			int kk = human.GetGivePresentAmount();
			for (int j = 0; j < 4; j++)
			{
				
				int img = 0;
				if (kk >= j + 1)
				{
					img = 1;
				}
				AppData.resCom_.DrawSeb(g, 170 + 15 * j - 10 + 3, 59, 181, img);
			}
			DrawParamWaku(g, SubForm.TYPE_LABO_EVENT_NG, TYPE_SPECIAL_MINI_MAKE_LIMIT_UP - offsetY);
			DrawParamWaku(g, SubForm.TYPE_LABO_EVENT_NG, TYPE_GATYA - offsetY);

			AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, human.money_lv_, 167, 111 - offsetY, 2);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("所持金", 126, TYPE_SPECIAL_MINI_USE_ITEM_BONUS - offsetY, 2);
			g.DrawString("満足Lv.", 126, 110 - offsetY, 2);
			// Money shown is the level boost times default money, plus 200 for each level above 1,
			// plus the RoundNum adjustment. It is capped at 9,999,999 to fit the field. At level 1
			// the 200 term adds nothing.
			int amount3 = (int)(human.GetLevelMoneyBoost() * human.defaultMoney_);
			amount3 += human.money_lv_ * 200 - 200;
			amount3 += AppData.RoundNum(amount3);
			if (amount3 > 9999999)
			{
				amount3 = 9999999;
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(amount3 + apdat_.GetCurrncy(), 209, TYPE_SPECIAL_MINI_USE_ITEM_BONUS - offsetY, 4);
			//10を目安にレベルに応じて伸ばす部分

			//満足度を表示するバー
			int ly_length = human.satisfaction_ * 1000 / 1000 * 26 / 1000;
			if (ly_length > 26)
			{
				ly_length = 26;
			}
			if (ly_length < 0)
			{
				ly_length = 0;
			}
			int level_x = 180;
			int level_y = TYPE_GATYA_MENU;
			int level_w = 30;
			int level_h = 6;
			g.SetColor(218, 196, 211);
			g.FillRect(level_x - 1, level_y - 1, level_w, level_h);
			g.SetColor(86, 000, 008);
			g.FillRect(level_x - 0, level_y - 0, level_w - 2, level_h - 2);
			g.SetColor(255, 190, 075);
			g.FillRect(level_x + 1, level_y + 1, ly_length, 1);
			g.SetColor(255, 73, 048);
			g.FillRect(level_x + 1, level_y + 2, ly_length, 1);

			//解析中は表示しない
			if (humanId_ == -1)
			{
				GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - ((frame_ % 20) / 5), 47, AppData.resCom_.seb[16], 3, 16);
				GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + ((frame_ % 20) / 5), 47, AppData.resCom_.seb[16], 2, 18);
			}

			g.SetColor(0, 0, 0);
			Sweets customerLikeOkashi = new Sweets();
			human.GetMostLikeOkashiFromRecipe().CopySweets(customerLikeOkashi);
			AppData.resEffect_.DrawSeb(g, 21, 117, 17, 0);
			int extra_x = 9;
			int extra_y = 0 - 2;
			AppData.resCom_.DrawSeb(g, 135, 140, 189);
			AppData.resBox_.DrawSeb(g, 144 + extra_y, 149 + extra_x, 0, type);
			string lastNameType = Character.GetNameFromKind(type);
			if (Jp())
			{
				g.SetColor(160, 140, 119);
				g.DrawString(lastNameType, 157 + 25, 157, 2);
				g.SetColor(42, 37, 33);
				g.DrawString(lastNameType, 157 + 25, 157 - 1, 2);
			}
			else
			{
				g.SetColor(160, 140, 119);
				bririlin.unity.ui.TextLayout.Draw(LF("8"),g, lastNameType, 157, 154, 50, 18, g.GetColor(), 0, 34);
				g.SetColor(42, 37, 33);
				bririlin.unity.ui.TextLayout.Draw(LF("8"),g, lastNameType, 157, 153, 50, 18, g.GetColor(), 0, 34);
			}
			g.SetColor(AppData.COLOR_TEXT_BLUE);

			Sweets.DrawSweetIcon(g, s_sweet_, 145 + extra_y, 165 + extra_x);
			Sweets.DrawTexIcon(g, s_tex_, 145 + extra_y, 182 + extra_x);

			int faceId = Sweets.GetSweetSeb(s_sweet_);
			int texId = Sweets.GetTexSeb(s_tex_);
			AppData.resCom_.DrawSeb(g, 167, 165 + extra_x, 141, faceId);
			AppData.resCom_.DrawSeb(g, 167, 182 + extra_x, 142, texId);

			int extra_h = 8;
			g.SetColor(180, 94, 53);
			g.FillRect(29, 136 + extra_h, 97 + 6, 62);
			g.SetColor(255, 255, 255);
			g.FillRect(30, 137 + extra_h, 97 + 4, 60);
			//分からない時のチェック
			if (human.nowLookOkashiUpSatisfaction / 10 >= 10)
			{
				//お菓子名と文字の大きさを整える
				int likeTempOrg = g.GetOriginY();
				customerLikeOkashi.DrawOkashiDetailCustomerLike(g, 19, 34 + extra_h + likeTempOrg);
				//box width
				ui.Font font = g.GetFont(null);
				int width_like = font.StringWidth(" が好き");
				int width_okashi_name = font.StringWidth(customerLikeOkashi.name_);
				// Outside en-US, the sweet's name is drawn followed by " が好き". en-US draws the
				// suffix first, then fits the name into a 160-pixel box with TextLayout.
				if (bririlin.unity.util.Language.GetLanguageCode() != "en-US")
				{
					g.SetColor(22, 22, 22);
					g.DrawString(customerLikeOkashi.name_, 150 - width_like - 8, 158 - 30, 2);
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					g.DrawString(" が好き", 150 - width_like + width_okashi_name / 2 - 8, 158 - 30, 1);
				}
				else
				{
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					g.DrawString(LF("11,,+1"), " が好き", 58, 158 - 30, 4);
					g.SetColor(22, 22, 22);
					bririlin.unity.ui.TextLayout.Draw(LF("11,,+1"), g, customerLikeOkashi.name_, 59, 158 - 30, 160, 12, g.GetColor(), 33, 0);
				}
			}
			else
			{
				//分からない時
				g.SetColor(22, 22, 22);
				g.DrawString(LF("11,,+1"), LT("好きな<0>がありません", "商品ﾚｼﾋﾟ"), 240.0f / 2, 158 - 30, 2);
			}
			g.SetColor(0, 0, 255);
			// The extra touch is registered only when a fixed customer is shown.
			if (humanId_ != -1)
			{
				GameView.AddTouch(4, 22, TouchOption.Create(4));
			}
		}



		//空白分をスキップ
		//無いものはよける
		public static void SortShowItem()
		{
			// a marks ids already added, so each item id appears once in showHaveItem, in
			// first-seen order. Ids must lie from 0 to 108 to index a and haveItemAmount.
			int[] a = new int[109];
			GameForm.showHaveItem.RemoveAllElements();
			for (int i = 0; i < GameForm.haveItem_.Size(); i++)//アイテム所持数
			{
				int getItemId = ((data.ItemData)GameForm.haveItem_.ElementAt(i)).id_;
				if (a[getItemId] == 0)
				{
					a[getItemId] = 1;
					GameForm.showHaveItem.AddElement(new data.ItemData(getItemId));
					// The total count for the id comes from GetKindItem, not from the single
					// ItemData entry.
					int itemAmount = GameForm.GetKindItem(getItemId);
					haveItemAmount[getItemId] = itemAmount;
				}
			}
		}

		public static void SortShowMoveItem()
		{
			int selectShowItemAll = 0;
			// haveEquipItemAll_ is indexed by item id and holds owned counts. Only ids with a
			// positive count become MoveItem entries, each carrying its count in amount_.
			GameForm.haveEquipItemTemp_.RemoveAllElements();
			//itemEquipList
			for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++)
			{
				if (GameForm.haveEquipItemAll_[i] > 0)
				{
					GameForm.haveEquipItemTemp_.AddElement(new data.MoveItem(i));//商品IDを追加
					((data.MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];//所持アイテム数を追加
					selectShowItemAll++;//追加した、アイテムの個数を数える
				}
			}
			// Pulls equipSelect_ back to the last entry when the list shrinks. An empty list sets
			// it to -1, and DrawUseItemClerk returns before using it when the list is empty.
			if (equipSelect_ > GameForm.haveEquipItemTemp_.Size() - 1)
			{
				equipSelect_ = GameForm.haveEquipItemTemp_.Size() - 1;
			}
		}
	}
}
