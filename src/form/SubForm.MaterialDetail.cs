/*
 * Draws two windows for a form that is split across several files. DrawMaterialDetail shows the
 * material held in tempDetailMaterial. Its header shows the material's position in mateList. On
 * page_ 0 it adds a level-up button, priced in medals from the exp still needed, a stat panel and
 * a clipped preview. While materialLvUpTimer_ runs, it plays a level-up animation that sets
 * itemMowa_ flags and starts the mowamowaOn_ burst. DrawHaveItem lists at most six held items from
 * GameForm.showHaveItem, starting at scrollPageNow_, with select_ counted from the first visible
 * row. Both methods read fields shared with the rest of the form (selected_, page_, select_,
 * frame_, timers) and change only the animation fields.
 */
using bririlin.unity.ui;
using main;
using java.lang;
using java.util;
using bririlin.unity.surface;
using surface;
using data;
using bririlin.unity.util;

namespace form {
    public partial class SubForm : MyFormBase,JRunnable {

        public void DrawMaterialDetail(Graphics g) {
            // num and num2 are layout offsets that mostly cancel out. For example, the window
            // title y is 10 + 10 - 10 = 10, and the name line is 63 + 0 = 63.
            int num = 10;
            int num2 = -10;
            if (mateList.Size() > 1) {
                // The LT arguments are tab-separated and fill the placeholders in order. With
                // selected_ 0 and three materials the counter reads 1/3, and with a single
                // material the counter is left out.
                apdat_.DrawWindow(g, 220, 180, 10 + num + num2, LT("<0>の詳細情報 <1>/<2>", "食材\t" + (selected_ + 1) + "\t" + mateList.Size()));
            }
            else {
                apdat_.DrawWindow(g, 220, 180, 10 + num + num2, LT("<0>の詳細情報", "食材"));
            }
            apdat_.DrawBox(g, 18, 78 + num + num2, 220, 199 + num + num2);
            int num3 = -1;
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;
            int num7 = 0;
            int num8 = 0;
            bool flag = false;
            flag = false;
            Sweets sweets = new Sweets();
            sweets.haveMaterial_.AddElement(tempDetailMaterial);
            SetDeleteNewBufMaterial(tempDetailMaterial.id_);
            bool flag2 = !Sweets.infoNow_;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(tempDetailMaterial.name_, 40f, 63 + num + num2, 1);
            int num9 = 20;
            int num10 = 62 + num;
            // The genre picks the icon. Genres 1, 2 and 4 use frames 1, 2 and 0 of set 1. Genre 3
            // draws a base frame and then the shelf-specific frame from
            // Shelf.GetShelfMaterialDrawID over it. Any other genre draws no icon.
            if (tempDetailMaterial.genre_ == 1) {
                AppData.resBox_.DrawSeb(g, num9 + 5, num10 + 3 + num2, 1, 1);
            }
            else if (tempDetailMaterial.genre_ == 2) {
                AppData.resBox_.DrawSeb(g, num9 + 5, num10 + 3 + num2, 1, 2);
            }
            else if (tempDetailMaterial.genre_ == 4) {
                AppData.resBox_.DrawSeb(g, num9 + 5, num10 + 3 + num2, 1, 0);
            }
            else if (tempDetailMaterial.genre_ == 3) {
                AppData.resBox_.DrawSeb(g, num9 + 5, num10 + 3 + num2, 4, 0);
                int shelfMaterialDrawID = 0;
                shelfMaterialDrawID = Shelf.GetShelfMaterialDrawID(tempDetailMaterial.id_);
                AppData.resBox_.DrawSeb(g, num9 + 5, num10 + 3 + num2, 0, shelfMaterialDrawID);
            }
            // The use-count badge appears only for a positive amount. Two-digit counts move the
            // badge 3 px left (x 20 instead of 23) and the digits 1 px left (x 31 instead of 32),
            // so a value like 12 fits.
            if (tempDetailMaterial.item_use_amount > 0) {
                if (tempDetailMaterial.item_use_amount >= 10) {
                    AppData.resCom_.DrawSeb(g, num9 + 5 - 9 + 4, num10 + 3 + num2 - 6, 237, 10);
                    AppData.GetInstance().DrawNumImage(g, 237, (long)tempDetailMaterial.item_use_amount, num9 + 5 + 2 + 4, num10 + 3 + num2 - 6, 2);
                }
                else {
                    AppData.resCom_.DrawSeb(g, num9 + 5 - 6 + 4, num10 + 3 + num2 - 6, 237, 10);
                    AppData.GetInstance().DrawNumImage(g, 237, (long)tempDetailMaterial.item_use_amount, num9 + 5 + 3 + 4, num10 + 3 + num2 - 6, 2);
                }
            }
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString("Lv." + tempDetailMaterial.lv_, 220f, 63 + num + num2, 4);
            int num11 = -19;
            if (page_ == 0) {
                int num12 = 0;
                if (flag) {
                    num12 = 4;
                }
                // This is the exp still needed for the next level. The same difference drives the
                // medal cost below and the length of the level-up animation.
                int num13 = tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_;
                AppData.resCom_.DrawSeb(g, 123f, 142 + num + 11 + num2 - num5 - num12, 155, 1);
                AppData.resCom_.DrawSeb(g, 147f, 142 + num + 11 + num2 - num5 - num12, 155, 0);
                // At the level cap of 999, or for genre 4, a dash placeholder replaces the
                // remaining-exp number.
                if (tempDetailMaterial.lv_ >= 999 || tempDetailMaterial.genre_ == 4) {
                    g.DrawString(LT("<0>個", "-- "), 214f, 142 + num + 10 - 1 + num2 - num5 - num12, 4);
                }
                else {
                    g.DrawString(LT(string.Empty, (long)num13), 214f, 142 + num + 10 - 1 + num2 - num5 - num12, 4);
                }
                if (!flag) {
                    apdat_.DrawHasen(g, 121, 156 + num + 10 + num2 - num8, 95, 1);
                }
                else {
                    apdat_.DrawHasen(g, 121, 156 + num + 10 + num2 - num8, 95, 1);
                }
                // The button area shows one of three things: a fixed caption for genre 4, a
                // max-level caption at level 999 or above, or else the medal-cost button.
                if (tempDetailMaterial.genre_ == 4) {
                    g.SetColor(AppData.COLOR_TEXT_GRAY);
                    g.DrawString("商品を置くお皿", 168f, 160 + num + 10 + 6 + num2 - num7, 2);
                }
                else if (tempDetailMaterial.lv_ >= 999) {
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("最高Lvです", 168f, 160 + num + 10 + 6 + num2 - num7, 2);
                }
                else {
                    int num14 = 6;
                    int num15 = 0;
                    if (flag) {
                        num15 = 2;
                    }
                    int num16 = 1;
                    // The medal cost is 1 plus the remaining exp divided by 20 (integer division).
                    // With 45 exp left it is 1 + 2 = 3, and with 0 left it is 1.
                    num16 += (tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_) / 20;
                    // If the player has too few medals, the button is filled gray whatever the
                    // cursor position. Otherwise the highlight fill is drawn only when the cursor
                    // (select_ 0) is on it.
                    if (apdat_.GetMedal() < num16) {
                        g.SetColor(AppData.COLOR_TEXT_GRAY);
                        g.FillRect(121f, 158 + num + 10 + num14 + num2 - num6 + num15, 95f, 16f);
                    }
                    else {
                        g.SetColor(AppData.COLOR_SELECT_FILL);
                        if (select_ == 0) {
                            g.FillRect(121f, 158 + num + 10 + num14 + num2 - num6 + num15, 95f, 16f);
                        }
                    }
                    AppData.resCom_.DrawSeb(g, 171f, 162 + num + 10 + num14 - 1 + num2 - num6 + num15, 59);
                    AppData.resCombo_.DrawSeb(g, 122f, 159 + num + 10 + num14 + num2 - num6 + num15, 0);
                    AppData.GetInstance().DrawNumImage(g, 93, (long)num16, 146, 160 + num + 10 + num14 + num2 - num6 + num15, 2);
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("で", 158f, 160 + num + 10 + num14 + num2 - num6 + num15, 1);
                    // Touch id 131072 is registered whether or not the player can afford the cost.
                    // The Margin call widens the hit area around the 95x16 box.
                    GameView.AddTouch(g, num, 121, 158 + num + 10 + num14 + num2 - num6 + num15, 95, 16, 131072, TouchOption.Create(16).Margin(10, 10, 4, 4));
                    if (flag) {
                        g.SetColor(AppData.COLOR_SELECT_FILL);
                        if (select_ == 1) {
                            g.FillRect(121f, 158 + num + 10 + num14 + num2 - 15 + 19 + 1, 95f, 16f);
                        }
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        g.DrawString("ｱｲﾃﾑを使用", 176f, 160 + num + 10 + num14 + num2 - 15 + 19 + 1, 2);
                        AppData.resEffect_.DrawSeb(g, 122f, 159 + num + 11 + num14 + num2 - num6 + 19 + 2 + 4, 52, 0);
                        GameView.AddTouch(g, num, 121, 158 + num + 10 + num14 + num2 - num6 + 19 + 2 + 5, 95, 16, 131073, TouchOption.Create(16).Margin(10, 10, 4, 4));
                    }
                    // The cursor arrow is hidden while the level-up animation runs. Its y moves 19
                    // px for each step of select_.
                    if (materialLvUpTimer_ == 0) {
                        AppData.resCom_.seb[6].Draw(g, 222f, 166 + num + 10 + 6 + num2 - num6 + num15 + select_ * 19, AppData.resCom_.img, -1);
                    }
                }
                int num17 = 120;
                int num18 = 98;
                int num19 = 98;
                int num20 = 59;
                if (flag) {
                    num20 -= 4;
                }
                // The stat panel is drawn in three layers: a fill, an outer frame, and an inner
                // frame inset by one pixel.
                g.SetColor(255, 235, 219);
                g.FillRect(num17, num18 + num2 - num4, num19, num20);
                g.SetColor(250, 232, 212);
                g.DrawRect2(num17, num18 + num2 - num4, num19, num20);
                g.SetColor(254, 249, 237);
                g.DrawRect(num17 + 1, num18 + 1 + num2 - num4, num19 - 3, num20 - 3);
                // These are the row positions for appearance, taste and flavor, 18 px apart. With
                // the current offsets they are 94, 112 and 130.
                int num21 = 86 + num + 8 + num2 - num4;
                int num22 = 104 + num + 8 + num2 - num4;
                int num23 = 122 + num + 8 + num2 - num4;
                if (flag) {
                    num21--;
                    num22 -= 3;
                    num23 -= 5;
                }
                AppData.resEffect_.DrawSeb(g, 122f, num21, 4, 0);
                AppData.resEffect_.DrawSeb(g, 122f, num22, 4, 1);
                AppData.resEffect_.DrawSeb(g, 122f, num23, 4, 2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                AppData.resCom_.DrawSeb(g, 140f, num21 + 1, 73, 0);
                AppData.resCom_.DrawSeb(g, 140f, num22 + 1, 73, 1);
                AppData.resCom_.DrawSeb(g, 140f, num23 + 1, 73, 2);
                g.DrawString((long)tempDetailMaterial.appearance_, 215f, num21 + 1, 4);
                g.DrawString((long)tempDetailMaterial.taste_, 215f, num22 + 1, 4);
                g.DrawString((long)tempDetailMaterial.flavor_, 215f, num23 + 1, 4);
                int num24 = 4;
                int num25 = 15 + num;
                // The clip keeps the material preview inside the left frame, from y 75 with height
                // 98. The clip is cleared before the border is drawn, so the border itself is not
                // cut off.
                g.SetClip(20 + num24, 70 + num25 - 10 + num2, 92f, 117 + num11);
                g.SetColor(228, 245, 255);
                g.FillRect(20 + num24, 70 + num25 + num2, 93f, 118 + num11);
                tempDetailMaterial.DrawPointCenter(g, 69, 140 + num + num11 / 2 + num2);
                g.ClearClip();
                g.SetColor(231, 172, 121);
                g.DrawRect(18 + num24, 68 + num25 + num2, 95f, 111 + num11);
            }
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(tempDetailMaterial.caption_, 120f, 203 + num + num2, 2);
            // The price line and the caption above are drawn on every page, not only on page_ 0.
            AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)tempDetailMaterial.price_, 60, 170 + num + num11 + 6 + num2, 2);
            if (materialLvUpTimer_ == 0 && mateList.Size() > 1) {
                // The paging arrows appear only when there is more than one material and no
                // animation is running. frame_ % 20 / 5 cycles through 0 to 3, so the arrows bob
                // outward by up to 3 px. The arrows send ids 3 and 2.
                GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47 + num + num2, AppData.resCom_.seb[16], 3, 16);
                GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47 + num + num2, AppData.resCom_.seb[16], 2, 18);
            }
            if (materialLvUpTimer_ > 0) {
                int num26 = 1;
                // The animation reuses the medal cost as a sprite count, capped at 10, and spaces
                // the sprites 100 / count apart. A cost of 3 gives 3 sprites 33 px apart, and a
                // cost of 25 gives 10 sprites 10 px apart.
                num26 += (tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_) / 20;
                int num27 = num26;
                if (num27 > 10) {
                    num27 = 10;
                }
                int num28 = 100 / num27;
                if (num28 <= 0) {
                    num28 = 1;
                }
                // num29 grows by one each time the timer drops by one, so every sprite moves down
                // 3 px per tick inside a 45 px clip band.
                int num29 = 60 - materialLvUpTimer_;
                g.SetClip(0f, 95 + num2, 240f, 45f);
                for (int i = 0; i < num27; i++) {
                    AppData.resEffect_.DrawSeb(g, 63f, 80 - i * num28 + num29 * 3 + 15 + num2, 5, (frame_ + i * 3) / 3 % 5);
                    int num30 = 80 - i * num28 + num29 * 3 + 15 + num2;
                    // When a sprite's y falls within a 3 px band, the sound plays. The sprite's
                    // own itemMowa_ slot is marked once, and each new mark restarts the 10-tick
                    // burst counter mowamowaOn_.
                    if (num30 >= 120 + num2 && num30 <= 122 + num2) {
                        AppData.GetInstance().PlaySe(27);
                        int num31 = 0;
                        while (num31 < itemMowa_.Length) {
                            if (num31 == i && !itemMowa_[num31]) {
                                itemMowa_[num31] = true;
                                mowamowaOn_ = 10;
                            }
                            num31++;
                        }
                    }
                }
                g.ClearClip();
                // While the timer runs from 14 down to 5, index goes from 0 to 9, and index / 2
                // steps through effect frames 0 to 4.
                if (materialLvUpTimer_ > 4 && materialLvUpTimer_ <= 14) {
                    int index = 14 - materialLvUpTimer_;
                    AppData.resEffect_.DrawSeb(g, 70f, 117 + num2, 3, index / 2);
                }
                if (materialLvUpTimer_ <= 15) {
                    // Sound 21 fires on the tick the timer equals 15. From then on num32 = 15 -
                    // timer indexes the 15-entry offset table, so the sprite rises by 4, 7, 9 and
                    // then holds at 10.
                    if (materialLvUpTimer_ == 15) {
                        apdat_.PlaySe(21);
                    }
                    int[] array = new int[]
                    {
                        4,
                        7,
                        9,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10,
                        10
                    };
                    int num32 = 15 - materialLvUpTimer_;
                    AppData.resCom_.DrawSeb(g, 48f, 120 - array[num32] + num2, 59);
                }
            }
            if (mowamowaOn_ > 0) {
                // The counter falls once per draw. 4 - mowamowaOn_ / 2 % 5 turns 9 into frame 0
                // and 0 into frame 4, so the burst plays frames 0 to 4 over ten draws.
                mowamowaOn_--;
                int num33 = 4 - mowamowaOn_ / 2 % 5;
                Log.Info("drawFrame : " + num33, null);
                AppData.resEffect_.DrawSeb(g, 51f, 117f, 99, num33);
            }


            string empty = string.Empty;
            // Only type_ 38 gets a prompt, drawn at the same spot as the caption. Other types draw
            // an empty string there.
            if (type_ == 38) {
                empty = LT("この<0>にする", "商品ﾚｼﾋﾟ");
            }
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(empty, 120f, 203 + num + num2, 2);
            // A size_ of 3 uses frame 0 at x 21. Every other size uses frame 1 at x 15.
            if (tempDetailMaterial.size_ == 3) {
                AppData.resCom_.DrawSeb(g, 21f, 180 + num + num2, 158, 0);
            }
            else {
                AppData.resCom_.DrawSeb(g, 15f, 180 + num + num2, 158, 1);
            }
        }
        public void DrawHaveItem(Graphics g) {


            // The title always shows the page out of a fixed total of 3.
            apdat_.DrawWindow(g, 220, 180, 10, LT("所持アイテム一覧 <0>/<1>", (page_ + 1) + "\t3"));
            apdat_.DrawBox(g, 18, 78, 220, 199);
            int num = 20;
            // The number of uses left comes from the recipe chosen by nowSelectRecipeNo_.
            Sweets sweets = GameForm.GetSelectRecipe(nowSelectRecipeNo_);
            int num2 = sweets.GetRestUseItemAmount();
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(LT("この<0>には後<1>回使用できます", "商品ﾚｼﾋﾟ\t" + num2), 120f, 63f, 2);
            int num3 = scrollPageNow_;
            // At most six rows are drawn, 20 px apart, starting at scrollPageNow_. The loop also
            // stops at the end of showHaveItem, so a short list just leaves blank rows.
            while (num3 < scrollPageNow_ + 6 && num3 < GameForm.showHaveItem.Size()) {
                int num4 = ((ItemData)GameForm.showHaveItem.ElementAt(num3)).id_;
                int num5 = num3 - scrollPageNow_;
                // A fresh ItemData is built from the listed id to get the name and explanation.
                // The count shown at x 140 comes from GameForm.GetKindItem.
                ItemData itemData = new ItemData(num4);
                // select_ counts from the first visible row, so the highlighted item is the one at
                // scrollPageNow_ + select_. Its explanation is drawn at the bottom.
                if (num3 == select_ + scrollPageNow_) {
                    g.SetColor(AppData.COLOR_SELECT_FILL);
                    g.FillRect(25f, 90 + num5 * num - 3, 190f, 16f);
                }
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(itemData.name_, 28f, (float)(num5 * num + 92 - 2));
                g.DrawString((long)GameForm.GetKindItem(itemData.id_), 140f, (float)(90 + num5 * num));
                if (num3 == select_ + scrollPageNow_) {
                    g.DrawString(itemData.explain_, 120f, 203f, 2);
                }
                num3++;
            }
            int num6 = 223;
            int num7 = 79;
            int num8 = 120;
            int num9 = 4;
            // The scroll bar takes the current offset, scrollMax_, and 6 as the number of visible
            // rows.
            apdat_.DrawVerticalScroll2(g, num6, num7, num9, num8, scrollPageNow_, scrollMax_, 6);
        }
    }
}
