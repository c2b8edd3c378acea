/*
 * Draws the window where items are spent on a material to raise its level and stats. The window is
 * drawn in three phases. While idle, it previews the experience and stat changes for the chosen
 * amount. While useItemEffectFrame_ is positive, it animates falling item icons that add
 * experience. Staggered bursts then write each stat change into tempDetailMaterial exactly once.
 * Flags such as itemExpUp_, itemMowa_ and the *Changed_ fields carry progress between frames, so
 * the drawing code also advances that state. An amount-select overlay, a level-up badge and a
 * completion message are drawn on top, and the window is centred vertically within the game
 * height.
 */
using System.IO;
using System.Linq;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.surface;
using surface;
using form;
using data;
using main;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Draws one frame of the window and also advances its state. Call it once per frame:
        /// experience grants, stat writes and sounds are triggered by comparing frame counters, so
        /// skipped frames can leave a step pending until a later frame. The graphics origin is
        /// moved for the whole body and put back at the end, so any early return added here must
        /// restore it first.
        /// </summary>
        private void DrawUseItem(Graphics g)
        {
            // Saved so the vertical centring shift below does not leak into drawing done after
            // this method.
            int save_originX = g.GetOriginX();
            int save_originY = g.GetOriginY();
            // Centres a window of ITEM_USE_WINDOW_H in the game height. On a screen shorter than
            // the window the value goes negative and is clamped to 0, pinning the window to the
            // top.
            int shift_Y = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
            if(shift_Y < 0) shift_Y = 0;
            g.SetOrigin(0, shift_Y);
            int motiwWidth = 4;
            DrawSelectEquipWindow(g, 48 + motiwWidth, true);

            // shiftY also places the price number and the level-up badge, so those stay aligned
            // with this panel when it is changed.
            int shiftY = 18;
            // Three rectangles, each inset by one pixel, draw a framed panel: an outer border, a
            // light rim, then the fill.
            g.SetColor(230, 174, 23);
            g.FillRect(8, 2 + shiftY, 96, 87);
            g.SetColor(255, 251, 239);
            g.FillRect(9, 3 + shiftY, 94, 85);
            g.SetColor(230, 247, 255);
            g.FillRect(10, 4 + shiftY, 92, 83);

            tempDetailMaterial.DrawPointCenter(g, TYPE_GET_NEW_MATERIAL, 45 + shiftY);

            if(useItemEffectFrame_ > 0)
            {
                // ane_speed is the vertical spacing between falling icons. For 4 items it is 100 /
                // 4 = 25. For 150 items it is 0 and is clamped to 1.
                int item_use_amount = nowUseItemAmount_;
                int ane_speed = 100 / item_use_amount;
                if(ane_speed <= 0) ane_speed = 1;
                // Elapsed frames of the fall. Each icon's y drops by 3 per frame of this value.
                int effectFrame_time = 60 - useItemEffectFrame_;

                if(useItemEffectFrame_ > 0 && !useItemKeyWait_)
                {
                    // The sparkle only shows before any stat has been applied, that is, during the
                    // falling phase.
                    if (!priceChanged_ && !sweetChanged_ && !texChanged_ && !caloryChanged_ && !tempChanged_)
                    {
                        if(mowamowaOn_ > 0)
                        {
                            // mowamowaOn_ picks a sprite frame as 4 - ((mowamowaOn_ / 2) % 5). A
                            // value of 10 gives frame 4, and 6 gives frame 3. It is set to 10
                            // further down in this method, so the sparkle appears from the next
                            // frame on.
                            main.AppData.resEffect_.DrawSeb(g, 38, 47, TYPE_RECIPE_LABO, 4 -  mowamowaOn_ / 2 % 5);
                        }
                    }
                }

                // Confines the falling icons to the band from y 23 to y 62 of the shifted window,
                // so they vanish outside it.
                g.SetClip(0, 23, 240, 39);

                for (int i = 0; i < item_use_amount; i++)
                {
                    int item_use_epc_x = 48;
                    int item_use_epc_y = 0;
                    // With 10 or fewer items (ane_speed >= 10), icons are spread ane_speed apart.
                    // With more, the positions wrap every ten items at 10 px spacing, so only ten
                    // distinct slots exist.
                    if (ane_speed >= 10) item_use_epc_y = TYPE_INTERIOR_SELECT_GENKAN - i * ane_speed - effectFrame_time * 3 + 15 + 70;
                    else
                    {
                        item_use_epc_y = TYPE_INTERIOR_SELECT_GENKAN - (i % 10) * 10 - effectFrame_time * 3 + 15 + 70;
                    }
                    // Only the first ten items get a visible icon. Every item still counts toward
                    // experience through item_use_py.
                    if (i <= 9) main.AppData.resEffect_.DrawSeb(g, item_use_epc_x, item_use_epc_y, TYPE_EDUCATE, 0);

                    // This y is computed from the real index without wrapping, so with many items
                    // the later ones reach the thresholds later than their drawn icon would
                    // suggest.
                    int item_use_py = TYPE_INTERIOR_SELECT_GENKAN - i * ane_speed - effectFrame_time * 3 + 15 + 70;
                    
                    // The first frame on which item i's y is at least 65 grants its experience.
                    // The itemExpUp_ flag keeps the grant from repeating on later frames. An index
                    // past the end of itemExpUp_ matches no q, so that item grants nothing here.
                    if (item_use_py >= 65)
                    {
                        for (int q = 0; q < itemExpUp_.Length; q++)
                        {
                            if (q == i)
                            {
                                if (itemExpUp_[q] == false)
                                {
                                    itemExpUp_[q] = true;
                                    // Bonus levels 1 to 3 scale the item's experience by the
                                    // middle multiplier, the high multiplier, or 2.0. The weekly
                                    // bonus multiplies again by the middle factor, with truncation
                                    // at each step.
                                    int bonus = GetNowBonus(nowUseItemAmount_);
                                    double bonus_num = 1.0;
                                    if (bonus == 1) bonus_num = GAUGE_MAG_BONUS_MIDDLE;
                                    if (bonus == 2) bonus_num = GAUGE_MAG_BONUS_HIGH;
                                    if (bonus == 3) bonus_num = 2.0;
                                    int tempUpExp = (int)(nowItemExp * bonus_num);
                                    if (AppData.WeeklyBonusNow(1)) tempUpExp = (int)(tempUpExp * GAUGE_MAG_BONUS_MIDDLE);
                                    itemUseRestUpExp_ += tempUpExp;
                                    // The pending experience is spread over about seven steps. For
                                    // example, 70 pending gives 10 per frame. Both values are
                                    // consumed outside this method.
                                    tempNowUpPerFrame_ = itemUseRestUpExp_ / 7;
                                    AppData.GetInstance().PlaySe(27);
                                }
                            }
                        }
                    }
                    // The first frame on which item i's y is at least 45 restarts the sparkle
                    // counter. itemMowa_ keeps this to once per item.
                    if (item_use_py >= 45)
                    {

                        for (int q = 0; q < itemMowa_.Length; q++)
                        {
                            if (q == i)
                            {
                                if (itemMowa_[q] == false)
                                {
                                    itemMowa_[q] = true;
                                    mowamowaOn_ = 10;
                                }
                            }
                        }
                    }
                }
                g.ClearClip();
            }

            // Right-hand x anchors: lv_pointx for current stat values, exp_pointx for the
            // experience total and stat deltas.
            int lv_pointx = 179;
            int exp_pointx = 224;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString("Lv.", 17, 4, 1);
            g.DrawString(tempDetailMaterial.lv_ , 50, 4, 2);
            // Shows the experience still needed to reach the next level through the <0>
            // placeholder of LT.
            g.DrawString(LT("<0>個",tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_), 157, 4, 4);

            int Exp_ratio = 0;
            // Percentage of the current level filled. For exp 30 of 120 this is 25, so the bar
            // below is 50 * 25 / 100 = 12 px long.
            Exp_ratio = tempDetailMaterial.exp_ * 100 / tempDetailMaterial.NextLvNeedExp();
            int BAR_MAX_W = 50;
            int BAR_BOX_W = BAR_MAX_W * Exp_ratio / 100;

            if (BAR_BOX_W > 0)
            {
                g.SetColor(132, 255, 0);
                g.DrawLine(65, 14, 65 + BAR_BOX_W, 14, 1.0f);
            }

            bool unSelect = false;
            // With no held items, all item-dependent drawing below is skipped. Otherwise
            // equipSelect_ must be a valid index into haveEquipItemTemp_.
            if (GameForm.haveEquipItemTemp_.Size() <= 0) unSelect = true;
            if (!unSelect)
            {
                MoveItem selected_temp = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
                // nowItemEff is read in pairs per stat: an even index holds the change per item
                // and the following odd index holds the limit. The pairs run sweet, texture,
                // temperature, price, calory, matching the order of nowMaterialEffected.
                nowItemEff = MoveItem.GetUseItemEffect_Material(selected_temp.id_, tempDetailMaterial.lv_);
                nowItemExp = MoveItem.GetUseItemExp_Material(selected_temp.id_);
                nowMaterialEffected[0] = tempDetailMaterial.item_boost_sweet;
                nowMaterialEffected[1] = tempDetailMaterial.item_boost_tex;
                nowMaterialEffected[2] = tempDetailMaterial.item_boost_temperature;
                nowMaterialEffected[3] = tempDetailMaterial.item_boost_price;
                nowMaterialEffected[4] = tempDetailMaterial.item_boost_calory;

                // The preview is recomputed only while idle, so the deltas stay frozen during the
                // animation that applies them.
                if (useItemEffectFrame_ == 0)
                {
                    nowEffSweet = 0;
                    nowEffTex = 0;
                    nowEffTemper = 0;
                    nowEffPrice = 0;
                    nowEffCalory = 0;

                    //**甘さ
                    if (nowItemEff[1] > 0)
                    {
                        if (nowMaterialEffected[0] < nowItemEff[1])
                        {
                            int e = nowItemEff[0] * nowUseItemAmount_;
                            if (nowMaterialEffected[0] + e > nowItemEff[1])
                            {
                                e = nowItemEff[1] - nowMaterialEffected[0];
                            }
                            nowEffSweet = e;
                        }
                    }
                    else if (nowMaterialEffected[0] > nowItemEff[1])
                    {
                        int e = nowItemEff[0] * nowUseItemAmount_;
                        if (nowMaterialEffected[0] + e < nowItemEff[1])
                        {
                            e = nowItemEff[1] - nowMaterialEffected[0];
                        }

                        nowEffSweet = e;
                    }

                    //**テクスチャ
                    if (nowItemEff[3] > 0)
                    {
                        if (nowMaterialEffected[1] < nowItemEff[3])
                        {
                            int e = nowItemEff[2] * nowUseItemAmount_;
                            if (nowMaterialEffected[1] + e > nowItemEff[3])
                            {
                                e = nowItemEff[3] - nowMaterialEffected[1];
                            }
                            nowEffTex = e;
                        }
                    }
                    else if (nowMaterialEffected[1] > nowItemEff[3])
                    {
                        int e = nowItemEff[2] * nowUseItemAmount_;
                        if (nowMaterialEffected[1] + e < nowItemEff[3])
                        {
                            e = nowItemEff[3] - nowMaterialEffected[1];
                        }
                        nowEffTex = e;
                    }

                    //**温度
                    if (nowItemEff[5] > 0)
                    {
                        if (nowMaterialEffected[2] < nowItemEff[5])
                        {
                            int e = nowItemEff[4] * nowUseItemAmount_;
                            if (nowMaterialEffected[2] + e > nowItemEff[5])
                            {
                                e = nowItemEff[5] - nowMaterialEffected[2];
                            }
                            nowEffTemper = e;
                        }
                    }
                    else if (nowMaterialEffected[2] > nowItemEff[5])
                    {
                        int e = nowItemEff[4] * nowUseItemAmount_;
                        if (nowMaterialEffected[2] + e < nowItemEff[5])
                        {
                            e = nowItemEff[5] - nowMaterialEffected[2];
                        }
                        nowEffTemper = e;
                    }

                    //**お金
                    if (nowItemEff[7] > 0)
                    {
                        if (nowMaterialEffected[3] < nowItemEff[7])
                        {
                            int e = nowItemEff[6] * nowUseItemAmount_;
                            if (nowMaterialEffected[3] + e > nowItemEff[7])
                            {
                                e = nowItemEff[7] - nowMaterialEffected[3];
                            }
                            nowEffPrice = e;
                        }
                    }
                    else if (nowMaterialEffected[3] > nowItemEff[7])
                    {
                        int e = nowItemEff[6] * nowUseItemAmount_;
                        if (nowMaterialEffected[3] + e < nowItemEff[7])
                        {
                            e = nowItemEff[7] - nowMaterialEffected[3];
                        }
                        nowEffPrice = e;
                    }
                    //**カロリー
                    if (nowItemEff[9] > 0)
                    {
                        if (nowMaterialEffected[4] < nowItemEff[9])
                        {
                            int e = nowItemEff[8] * nowUseItemAmount_;
                            if (nowMaterialEffected[4] + e > nowItemEff[9])
                            {
                                e = nowItemEff[9] - nowMaterialEffected[4];
                            }
                            nowEffCalory = e;
                        }
                    }
                    else if (nowMaterialEffected[4] > nowItemEff[9])
                    {
                        int e = nowItemEff[8] * nowUseItemAmount_;
                        if (nowMaterialEffected[4] + e < nowItemEff[9])
                        {
                            e = nowItemEff[9] - nowMaterialEffected[4];
                        }
                        // Calory has an extra floor: the material's calory_ may not drop below 10.
                        // For example, calory_ 14 with e = -8 is cut to -4. The result is then
                        // never allowed to be positive in this branch.
                        if (tempDetailMaterial.calory_ + e < 10)
                        {
                            e = 10 - tempDetailMaterial.calory_;
                        }
                        nowEffCalory = e;
                        if(nowEffCalory > 0) nowEffCalory = 0;
                    }
                }

                int add_percent = 0;
                int tempAllUpExp = 0;
                // The bonus is the same for every item, so this equals amount times the per-item
                // value. Truncation happens per item. With bonus 3, exp 15 and amount 3, the total
                // is 30 * 3 = 90.
                for (int i = 0; i < nowUseItemAmount_; i++)
                {
                    int itemExp_temp = nowItemExp;
                    int bonus = GetNowBonus(nowUseItemAmount_);
                    if (bonus == 1) itemExp_temp = (int)(itemExp_temp * GAUGE_MAG_BONUS_MIDDLE);
                    else if (bonus == 2) itemExp_temp = (int)(itemExp_temp * GAUGE_MAG_BONUS_HIGH);
                    else if (bonus == 3) itemExp_temp = (int)(itemExp_temp* 2.0);
                    if (AppData.WeeklyBonusNow(1)) itemExp_temp = (int)(itemExp_temp * GAUGE_MAG_BONUS_MIDDLE);
                    tempAllUpExp += itemExp_temp;
                }

                if (useItemEffectFrame_ > 0)
                {
                    // add_percent is the digit count of itemUpExpTempSum_, from 1 to 7. It moves
                    // the icon left of the right-aligned number by 8 px per digit. For example,
                    // 250 has three digits, giving x = 224 - 9 - 24 = 191.
                    if(itemUpExpTempSum_ > 0)
                    {
                        if (itemUpExpTempSum_ >= 1000000) add_percent = 7;
                        else if (itemUpExpTempSum_ >= 100000) add_percent = 6;
                        else if (itemUpExpTempSum_ >= 10000) add_percent = 5;
                        else if (itemUpExpTempSum_ >= 1000) add_percent = 4;
                        else if (itemUpExpTempSum_ >= 100) add_percent = 3;
                        else if (itemUpExpTempSum_ >= 10) add_percent = 2;
                        else if (itemUpExpTempSum_ >= 0) add_percent = 1;
                        AppData.GetInstance().DrawNumImage(g, TYPE_TAP_JOY, itemUpExpTempSum_, exp_pointx, 4, 4);
                        main.AppData.resCom_.DrawSeb(g, exp_pointx - 9 - add_percent * 8, 4, TYPE_TAP_JOY, 11);
                    }
                }
                else
                {
                    // While idle, shows the total experience the chosen amount would give.
                    AppData.GetInstance().DrawNumImage(g, 292, tempAllUpExp, exp_pointx, 4, 4);
                }

                int ii = SubForm.TYPE_CLEARPOINT;
                main.AppData.GetInstance().DrawNumImage(g, ii, tempDetailMaterial.sweet_, lv_pointx, 29, 2);
                main.AppData.GetInstance().DrawNumImage(g, ii, tempDetailMaterial.tex_, lv_pointx, 50, 2);
                main.AppData.GetInstance().DrawNumImage(g, ii, tempDetailMaterial.temperature_, lv_pointx, SubForm.TYPE_MOVE_SALES_RESULT, 2);
                main.AppData.GetInstance().DrawNumImage(g, ii, tempDetailMaterial.calory_, lv_pointx, 90, 2);

                main.AppData.GetInstance().DrawNehudaNumImage(g,  SubForm.TYPE_SELECT_TIME, tempDetailMaterial.price_, 47, SubForm.TYPE_OKASHI_MOVESALE_INFO_SET + shiftY, 2);

                Sweets.DrawSweetIcon(g, tempDetailMaterial.sweet_, 149, 29);
                Sweets.DrawTexIcon(g, tempDetailMaterial.tex_, 149, 50);

                // Style 292 marks a positive preview delta and 293 a zero or negative one.
                int color = 0;
                if(nowEffSweet > 0)  color = 292;
                else color = 293;

                // While idle, the delta is previewed in its sign style. Once the stat has been
                // written during the animation, it is shown in style 297.
                if (nowEffSweet != 0)
                {
                    if (useItemEffectFrame_ == 0)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, color, nowEffSweet, exp_pointx, 29, 4);
                    }
                    else if(sweetChanged_)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 297, nowEffSweet, exp_pointx, 29, 4);
                    }
                }
                // The changed flag alone also draws the applied delta in style 297, even when it
                // is 0 and even after the animation ends, as long as the flag stays set.
                if (sweetChanged_)
                {
                    main.AppData.GetInstance().DrawNumImage(g, 297, nowEffSweet, exp_pointx, 29, 4);
                }
                if (nowEffTex > 0)  color = 292;
                else color = 293;
                if (nowEffTex != 0)
                {
                    if (useItemEffectFrame_ == 0)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, color, nowEffTex, exp_pointx, 50, 4);
                    }
                    else if(texChanged_)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 297, nowEffTex, exp_pointx, 50, 4);
                    }
                }
                if (texChanged_)
                {
                    main.AppData.GetInstance().DrawNumImage(g, 297, nowEffTex, exp_pointx, 50, 4);
                }
                if (nowEffTemper > 0)   color = 292;
                else color = 293;
                if (nowEffTemper != 0)
                {
                    if (useItemEffectFrame_ == 0)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, color, nowEffTemper, exp_pointx, SubForm.TYPE_MOVE_SALES_RESULT, 4);
                    }
                    else if(tempChanged_)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 297, nowEffTemper, exp_pointx, SubForm.TYPE_MOVE_SALES_RESULT, 4);
                    }
                }
                if (tempChanged_)
                {
                    main.AppData.GetInstance().DrawNumImage(g, 297, nowEffTemper, exp_pointx, SubForm.TYPE_MOVE_SALES_RESULT, 4);
                }
                if (nowEffCalory > 0)  color = 292;
                else color = 293;
                if (nowEffCalory != 0)
                {
                    if (useItemEffectFrame_ == 0)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, color, nowEffCalory, exp_pointx, 90, 4);
                    }
                    else if(caloryChanged_)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 297, nowEffCalory, exp_pointx, 90, 4);
                    }
                }
                if (caloryChanged_)
                {
                    main.AppData.GetInstance().DrawNumImage(g, 297, nowEffCalory, exp_pointx, 90, 4);
                }

                // Price follows the same pattern as the other stats, but sits next to the price
                // value and adds sprite 14 in the matching style beside the number.
                if (nowEffPrice != 0)
                {
                    if (useItemEffectFrame_ == 0)
                    {
                        int add_X = 12;

                        main.AppData.GetInstance().DrawNumImage(g, 292, nowEffPrice, SubForm.TYPE_GET_NEW_MATERIAL + add_X, SubForm.TYPE_INTERIOR_SELECT_KADAN + shiftY, 4);
                        main.AppData.resCom_.DrawSeb(g, SubForm.TYPE_GET_NEW_MATERIAL + add_X, SubForm.TYPE_INTERIOR_SELECT_KADAN + shiftY, 292, 14);
                    }
                    else if(priceChanged_)
                    {
                        int add_X = 12;

                        main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, nowEffPrice, SubForm.TYPE_GET_NEW_MATERIAL + add_X, SubForm.TYPE_INTERIOR_SELECT_KADAN + shiftY, 4);
                        main.AppData.resCom_.DrawSeb(g, SubForm.TYPE_GET_NEW_MATERIAL + add_X, SubForm.TYPE_INTERIOR_SELECT_KADAN + shiftY, 297, 14);
                    }
                }
                if (priceChanged_)
                {
                    int add_X = 12;

                    main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, nowEffPrice, SubForm.TYPE_GET_NEW_MATERIAL + add_X, SubForm.TYPE_INTERIOR_SELECT_KADAN + shiftY, 4);
                    main.AppData.resCom_.DrawSeb(g, SubForm.TYPE_GET_NEW_MATERIAL + add_X, SubForm.TYPE_INTERIOR_SELECT_KADAN + shiftY, 297, 14);
                }
            }

            {
                // Each stat flagged in nowUseItemChangeKind_ gets its own 10-frame-staggered
                // window, counted over flagged stats only. If sweet (1) and temperature (3) are
                // flagged, sweet's window opens after frame 74 and temperature's after frame 84.
                int up_num_counter = 0;
                for (int u = 0; u < nowUseItemChangeKind_.Length; u++)
                {
                    if (nowUseItemChangeKind_[u] > 0)
                    {
                        if (useItemEffectFrame_ > 74 + up_num_counter * 10 && useItemEffectFrame_ < SubForm.TYPE_INTERIOR_SELECT_HASHIRA + up_num_counter * 10)
                        {
                            int px = UP_EFFECT_X[u];
                            int py = UP_EFFECT_Y[u];

                            // Frames into this stat's window, starting at 1. The burst sprite
                            // advances one frame every two.
                            int flatCounter = useItemEffectFrame_ - (74 + up_num_counter * 10);
                            main.AppData.resEffect_.DrawSeb(g, px + 10, py + 50, 3, flatCounter / 2);

                            // Kind indices here are 0 price, 1 sweet, 2 texture, 3 temperature, 4
                            // calory, which differs from the nowMaterialEffected order. Each
                            // changed flag makes the write to the value and its boost happen once,
                            // and also ends the falling-phase sparkle and badge.
                            if (u == 0 && !priceChanged_)
                            {
                                tempDetailMaterial.price_ += nowEffPrice;
                                tempDetailMaterial.item_boost_price += nowEffPrice;
                                priceChanged_ = true;
                                AppData.GetInstance().PlaySe(21);
                            }
                            if (u == 4 && !caloryChanged_)
                            {
                                tempDetailMaterial.calory_ += nowEffCalory;
                                tempDetailMaterial.item_boost_calory += nowEffCalory;
                                caloryChanged_ = true;
                                AppData.GetInstance().PlaySe(21);
                            }
                            if (u == 1 && !sweetChanged_)
                            {
                                tempDetailMaterial.sweet_ += nowEffSweet;
                                tempDetailMaterial.item_boost_sweet += nowEffSweet;
                                sweetChanged_ = true;
                                AppData.GetInstance().PlaySe(21);
                            }
                            if (u == 3 && !tempChanged_)
                            {
                                tempDetailMaterial.temperature_ += nowEffTemper;
                                tempDetailMaterial.item_boost_temperature += nowEffTemper;
                                tempChanged_ = true;
                                AppData.GetInstance().PlaySe(21);
                            }
                            if (u == 2 && !texChanged_)
                            {
                                tempDetailMaterial.tex_ += nowEffTex;
                                tempDetailMaterial.item_boost_tex += nowEffTex;
                                texChanged_ = true;
                                AppData.GetInstance().PlaySe(21);
                            }
                        }
                        up_num_counter++;
                    }
                }
            }

            //数えボタン
            if (itemAmountSelect_ == true)
            {
                // Amount-select overlay. It needs a valid selected item, since it reads
                // haveEquipItemTemp_ without the empty check used above.
                main.AppData.resCom_.DrawSeb(g, 0, 112, 290, 0);

                //**カウント
                int kaburi_y = 80;
                // The counter sprite scrolls by newWindowFrame_ modulo TYPE_GET_NEW_MATERIAL
                // inside a 25 px clip band starting at y 110.
                int x = newWindowFrame_ % TYPE_GET_NEW_MATERIAL;
                g.SetClip(0, kaburi_y + 30, 240, 25);
                main.AppData.resCom_.DrawSeb(g, 103, kaburi_y  + 50 - x, 287);
                g.ClearClip();
                // Left (26) and right (25) arrow touch areas. (newWindowFrame_ % 20) / 5 cycles 0
                // to 3 every 20 frames, nudging the two arrows in opposite directions.
                GameView.AddTouch(g, 26, TYPE_TAP_JOY -  ARROR_WIDTH - 6 - (newWindowFrame_ % 20) / 5 + 25 - 14, 163, 60, 36, 131072, TouchOption.Create(4).ExtendValues(65552).Margin(50, -10, 0, 0));
                GameView.AddTouch(g, 25, TYPE_TAP_JOY + ARROR_WIDTH + 3 + (newWindowFrame_ % 20) / 5 - 25 - 14, 163, 60, 36, 131072, TouchOption.Create(4).ExtendValues(65554).Margin(10, 50, 0, 0));

                MoveItem selected_temp = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
                Font font = g.GetFont(null);
                string temp = MoveItem.GetName(selected_temp.id_);
                // Draws the chosen amount, then the amount of the item held.
                main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, nowUseItemAmount_, TYPE_PRODUCTION_GET_EXP ,176, 2);

                int amount = selected_temp.amount_;
                main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, amount, 141, 176, 2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);

                g.DrawString("使用する", 120, 215, 2);

                //使用するボタン
                int UseButtonHalfW = 10;
                int UseButtonHalfH = 6;
                // Touch area 2 for the use button is 20 by 6 px, placed so its top sits at y 217.
                GameView.AddTouch(g, 2, TYPE_TAP_JOY - UseButtonHalfW, 215 - UseButtonHalfH / 2 + 5, UseButtonHalfW * 2, UseButtonHalfH);

                int strWidth = font.StringWidth(temp);
                g.DrawString((string)temp, 120, 148, 2);
                // The item name is centred on x 120. The icon sits 20 px left of the name's left
                // edge, and the rarity stars start at that edge.
                main.AppData.resEffect_.DrawSeb(g, TYPE_TAP_JOY - strWidth / 2 - 20, 147, TYPE_EDUCATE, 0);

                int rare = MoveItem.GetRare(selected_temp.id_);

                //レア度星星
                int startX = TYPE_TAP_JOY - strWidth / 2;
                int startY = 142;
                DrawRareGauge(g, rare, startX, startY);

                int bonus = GetNowBonus(nowUseItemAmount_);
                if (bonus == 3)
                {
                    // newWindowFrame_ / 10 % 2 alternates 0 and 1 every 10 frames, making the
                    // bonus badge bob by one pixel. Sprite frames 0 to 2 match bonus levels 1 to
                    // 3.
                    main.AppData.resCom_.DrawSeb(g, 105, TIME_CHECK_MY_ORG + newWindowFrame_ / 10 % 2 + 7, 291, 2);
                }
                else if (bonus == 2)
                {
                    main.AppData.resCom_.DrawSeb(g, 105, TIME_CHECK_MY_ORG + newWindowFrame_ / 10 % 2 + 7, 291, 1);
                }
                else if (bonus == 1)
                {
                    main.AppData.resCom_.DrawSeb(g, 105, TIME_CHECK_MY_ORG + newWindowFrame_ / 10 % 2 + 7, 291, 0);
                }

                //●週間ボーナス
                if (AppData.WeeklyBonusNow(1))
                {
                    form.GameForm.DrawYoubiInfo2(g, 51, 194 - newWindowFrame_ / 10 % 2 + 36, 1);
                }
            }

            if (itemUseDrawLevelUp > 0)
            {
                int base_levelUp_X = 75;
                // A level-up count of 10 or more has two digits, so the badge moves 6 px right to
                // make room.
                if (itemUseNowLevelUpSum >= 10) base_levelUp_X = base_levelUp_X + 6;
                int base_levelUp_Y = shiftY;

                int effectFrame_time = 60 - itemUseDrawLevelUp;
                int levelUp_num = 0;
                // Sprite frame 1, then 2, then 1 over the first six frames gives a short pop. Any
                // other time shows frame 0.
                if (effectFrame_time >= 0 && effectFrame_time <= 1)
                {
                    levelUp_num = 1;
                }
                else if (effectFrame_time >= 2 && effectFrame_time <= 3)
                {
                    levelUp_num = 2;
                }
                else if (effectFrame_time >= 4 && effectFrame_time <= 5)
                {
                    levelUp_num = 1;
                }
                // The count is only drawn for two or more level-ups. A single level-up shows the
                // badge alone.
                if(itemUseNowLevelUpSum >= 2)
                {
                    main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, itemUseNowLevelUpSum, base_levelUp_X, base_levelUp_Y - 1, 4);
                    main.AppData.resCom_.DrawSeb(g, base_levelUp_X, base_levelUp_Y, TYPE_HOME_MENU, levelUp_num);
                }
                else
                {
                    main.AppData.resCom_.DrawSeb(g, base_levelUp_X, base_levelUp_Y, TYPE_HOME_MENU, levelUp_num);
                }
            }

            if (useItemEffectFrame_ == 0)
            {
                // Idle bonus badge near the experience total, bobbing like the one in the amount
                // overlay.
                int bonus = GetNowBonus(nowUseItemAmount_);
                if (bonus == 3)
                {
                    main.AppData.resCom_.DrawSeb(g, 187, 13 + newWindowFrame_ / 10 % 2, 291, 2);
                }
                else if (bonus == 2)
                {
                    main.AppData.resCom_.DrawSeb(g, 187, 13 + newWindowFrame_ / 10 % 2, 291, 1);
                }
                else if (bonus == 1)
                {
                    main.AppData.resCom_.DrawSeb(g, 187, 13 + newWindowFrame_ / 10 % 2, 291, 0);
                }
            }

            if (useItemEffectFrame_ > 0 && !useItemKeyWait_)
            {
                // During the falling phase, before any stat is written, the bonus badge bobs at
                // the top-left using useItemEffectFrame_.
                if (!priceChanged_ && !sweetChanged_ && !texChanged_ && !caloryChanged_ && !tempChanged_)
                {
                    int base_picon_X = 31 + 10;
                    int base_picon_Y = 33 + useItemEffectFrame_ / 10 % 2;

                    int bonus = GetNowBonus(nowUseItemAmount_);
                    if (bonus == 3)
                    {
                        main.AppData.resCom_.DrawSeb(g, base_picon_X, base_picon_Y, 291, 2);
                    }
                    else if (bonus == 2)
                    {
                        main.AppData.resCom_.DrawSeb(g, base_picon_X, base_picon_Y, 291, 1);
                    }
                    else if (bonus == 1)
                    {
                        main.AppData.resCom_.DrawSeb(g, base_picon_X, base_picon_Y, 291, 0);
                    }
                }
            }

            if (useItemKeyWait_)
            {
                // Completion text gets an outline from four copies offset by one pixel in orange,
                // then one centred copy in pale yellow.
                int py = -26;
                g.SetColor(255, 111, 10);
                g.DrawString("パワーアップ完了!!", 119, 200 + py, 2);
                g.DrawString("パワーアップ完了!!", 121, 200 + py, 2);
                g.DrawString("パワーアップ完了!!", 120, 199 + py, 2);
                g.DrawString("パワーアップ完了!!", 120, 201 + py, 2);
                g.SetColor(255, 255, 186);
                g.DrawString("パワーアップ完了!!", 120, 200 + py, 2);
            }
            // Restores the caller's origin so later drawing is unaffected by the centring shift.
            g.SetOrigin(save_originX, save_originY);
        }
        /// <summary>
        /// Fills the whole game area with white as the backdrop for this window. It does not use
        /// the vertical centring applied in DrawUseItem.
        /// </summary>
        public void DrawUseItemBack(Graphics g)
        {
            g.SetColor(255, 255, 255);
            g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
        } 
    }
}
