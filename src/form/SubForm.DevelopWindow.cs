/*
 * Draws the origin-selection window and computes the six gauge end values for the sampled sweet.
 * DrawDevelopWindow picks the origin id from the available list using proSelect_, then draws one
 * of two pages chosen by scrollValue_: details on page 0 and the three skills on page 1. It also
 * registers touch areas through GameView.AddTouch. CulcPopGauge is static and reads only
 * samplingSweets_. It sets a multiplier per gauge, scales the final taste, appearance and flavor
 * values by those multipliers, reduces the results by the calorie-over factor and clamps each one
 * to 0..100.
 */
using bririlin.unity.io;
using bririlin.unity.ui;
using main;
using System.Collections;
using java.io;
using bririlin.unity;
using bririlin.unity.util;
using data;
using System.Linq;
using surface;
using Hashtable = java.util.Hashtable;
using Integer = java.lang.Integer;
namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {

        #region

        /// <summary>
        /// Called once per drawn frame. Both the blinking "new" badge and the arrow nudge are
        /// derived from frame_. The page shown depends on scrollValue_: 0 shows details, 1 shows
        /// skills, and any other value draws only the header, arrows and scrollbar.
        /// </summary>
        public void DrawDevelopWindow(bririlin.unity.ui.Graphics g)
        {
            //現在見てる素材のid

            if (GameForm.GetAvailProductAmount() > 1)
            {
                // With more than one origin the title shows a 1-based page counter; for example,
                // proSelect_ 0 with 3 origins reads "1/3".
                apdat_.DrawWindow(g, 220, 180, 10, LT("産地の選択") + " " + (proSelect_ + 1) + "/" + GameForm.GetAvailProductAmount());
            }
            else
            {
                apdat_.DrawWindow(g, 220, 180, 10, "産地の選択");

            }
            apdat_.DrawBox(g, 18, 78, 220, 199);

            // proSelect_ indexes this list, not origin ids directly, so it must stay below
            // GetAvailProductAmount() or the lookup on the next line throws.
            int[] availList = GameForm.GetAvailProductAmountList();

            int id = availList[proSelect_];

            // 素材名
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(GameForm.GetProductionName(id), 79, 62, Graphics.HCENTER | Graphics.TCENTER);

            AppData.resCom_.DrawSeb(g, 168, 65, 155, 0);
            // productionLv_ is stored 0-based and shown 1-based, so a stored 9 is displayed as 10.
            AppData.GetInstance().DrawNumImage(g, 120, GameForm.productionLv_[id] + 1, 220, 63, 4);

            // Page 0: caption, adopt button, new badge, level message, quality, contract,
            // experience area and per-origin picture.
            if (scrollValue_ == 0)
            {
                AppData.resCom_.DrawSeb(g, 100, 98, 295, 0);

                g.DrawString(GameForm.GetProductionCaption(id), 120, 183, Graphics.HCENTER);

                apdat_.DrawHasen(g, 30, 178, 180, 1);

                //今の産地かどうか
                if (apdat_.save_.ints[38] == availList[proSelect_])
                {
                    // save_.ints[38] holds the origin currently in use; when it matches the
                    // selected id no adopt button or touch area is added.
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("現在の産地です", 120, 203, Graphics.HCENTER);

                }
                else
                {
                    // The highlight behind the adopt label is wider outside Jp() (120 instead of
                    // 100), presumably to fit the longer translated text.
                    g.SetColor(AppData.COLOR_SELECT_FILL);

                    if (Jp())
                        g.FillRect(70, 202, 100, 14);
                    else
                        g.FillRect(60, 202, 120, 14);

                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("この産地にする", 120, 203, Graphics.HCENTER);

                    int touch_sx = 40;
                    int touch_sy = 30;

                    // Registers a tap rectangle 80 by 30 centred horizontally on TYPE_TAP_JOY and
                    // vertically on y 209, with touch id 2, matching the icon drawn below it.
                    surface.GameView.AddTouch(g,2,TYPE_TAP_JOY - touch_sx,209-touch_sy/2,touch_sx*2,touch_sy);
                    if (Jp())
                        AppData.resCom_.seb[6].Draw(g, 173, 209,AppData.resCom_.img);
                    else
                        AppData.resCom_.seb[6].Draw(g, 183, 209,AppData.resCom_.img);
                }

                if (GameForm.CheckNewProductionId(id))
                {
                    // The sw offset flips between 0 and 1 every 10 frames, bobbing the badge by
                    // one pixel; for example, frame_ 25 gives 25/10 = 2, and 2 % 2 = 0.
                    int sw = (this.frame_ / 10) % 2;
                    AppData.resCom_.DrawSeb(g, 15, 61 + sw, 148, 0);
                }
                // Runs every frame while page 0 shows this origin, after the badge check above, so
                // the badge can be drawn in the same frame the call is made.
                SetDeleteNewBufProduction(id);



                g.SetColor(AppData.COLOR_TEXT_BLUE);
                // Stored level 9 is the cap. Stored level 0 with id below 10 shows the "until next
                // origin" text instead of the level-up text; ids 10 and above always show the
                // level-up text below the cap.
                if (GameForm.productionLv_[id] == 9)
                {
                    g.DrawString("最高レベルです", 162, 84, Graphics.HCENTER);
                }
                else if (GameForm.productionLv_[id] == 0 && id < 10)
                {
                    g.DrawString("次の産地まであと", 162, 84, Graphics.HCENTER);
                }
                else
                {
                    g.DrawString("ﾚﾍﾞﾙｱｯﾌﾟまであと", 162, 84, Graphics.HCENTER);
                }


                g.SetColor(AppData.COLOR_TEXT_BLUE);

                g.DrawString(LF(",-5"), "品質", 28, 142);

                // Only the x position of the quality number differs by language (91 in Jp(), 97
                // otherwise).
                int prodQuality = GameForm.GetProductionQuality(id);
                if (Jp())
                    AppData.GetInstance().DrawNumImage(g, 120, prodQuality, 91, 143, 4);
                else
                    AppData.GetInstance().DrawNumImage(g, 120, prodQuality, 97, 143, 4);

                // The contract is shown with thousands separators followed by the currency text,
                // and the label part is coloured blue by the inline tag.
                int contract = GameForm.GetProductionContract(id);

                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString2("<co=0000FF>"+LT("月間契約金") + "</co>" + AppData.CommaSeparate(contract) + apdat_.GetCurrncy(), 120, 164, Graphics.HCENTER | Graphics.TCENTER);


                // Below the cap the experience still needed is drawn; at the cap three zeros are
                // drawn instead, spaced 20 pixels apart from y 101.
                if (GameForm.productionLv_[id] < 9)
                {
                    //この素材で習得できる品種の表示    
                    DrawProductionNeedExp(g, id);
                }
                else
                {
                    int x = 185;
                    int y = 101;

                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    AppData.GetInstance().DrawNumImage(g, 120, 0, x, y, 2);
                    AppData.GetInstance().DrawNumImage(g, 120, 0, x, y + 20, 2);
                    AppData.GetInstance().DrawNumImage(g, 120, 0, x, y + 40, 2);
                }
                // Maps origin ids 0..10 to background images 14..24 (id + 14). Any other id keeps
                // tableno 0, so resBack_.img[0] is drawn.
                int tableno = 0;
                switch (id)
                {
                    case 0://homemade
                        tableno = 14;
                        break;
                    case 1://choco
                        tableno = 15;
                        break;
                    case 2://sugar
                        tableno = 16;
                        break;
                    case 3://honey
                        tableno = 17;
                        break;
                    case 4://PACO
                        tableno = 18;
                        break;
                    case 5://BIO
                        tableno = 19;
                        break;
                    case 6://DT
                        tableno = 20;
                        break;
                    case 7://mountain
                        tableno = 21;
                        break;
                    case 8://SNOW
                        tableno = 22;
                        break;
                    case 9://LOST TECHNO
                        tableno = 23;
                        break;
                    //創作体験版
                    case 10:
                        tableno = 24;
                        break;
                }
                g.DrawImage(AppData.resBack_.img[tableno], 25, 88);
            }
            else if (scrollValue_ == 1)
            {
                // Page 1: the three skill rows are spaced n = 39 pixels apart, starting at y 81.
                int n = 39;

                string A_name = GameForm.GetProductionSkill_A(id);
                string B_name = GameForm.GetProductionSkill_B(id);
                string C_name = GameForm.GetProductionSkill_C(id);

                string A_effect_str = GameForm.GetProductionSkill_A_String(id);
                string B_effect_str = GameForm.GetProductionSkill_B_String(id);
                string C_effect_str = GameForm.GetProductionSkill_C_String(id);

                // lv is the displayed 1-based level. Skill A unlocks at 2, B at 5 and C at 10,
                // which are stored levels 1, 4 and 9. Locked rows use sprite frame 3 with
                // placeholder text.
                int lv = GameForm.productionLv_[id] + 1;

                if (lv >= 2)
                {
                    AppData.resCom_.DrawSeb(g, 22, 81 + n * 0, 272, 0);
                    g.DrawString(A_name, 120, 81 + n * 0 + 22, Graphics.HCENTER);
                    g.DrawString(A_effect_str, 147, 85 + n * 0, Graphics.HCENTER);
                }
                else
                {
                    AppData.resCom_.DrawSeb(g, 22, 81 + n * 0, 272, 3);
                    g.DrawString("未習得", 120, 81 + n * 0 + 22, Graphics.HCENTER);
                    g.DrawString("？？？？", 147, 85 + n * 0, Graphics.HCENTER);
                }
                if (lv >= 5)
                {
                    AppData.resCom_.DrawSeb(g, 22, 81 + n * 1, 272, 1);
                    g.DrawString(B_name, 120, 81 + n * 1 + 22, Graphics.HCENTER);
                    g.DrawString(B_effect_str, 147, 85 + n * 1, Graphics.HCENTER);
                }
                else
                {
                    AppData.resCom_.DrawSeb(g, 22, 81 + n * 1, 272, 3);
                    g.DrawString("未習得", 120, 81 + n * 1 + 22, Graphics.HCENTER);
                    g.DrawString("？？？？", 147, 85 + n * 1, Graphics.HCENTER);
                }
                if (lv >= 10)
                {
                    AppData.resCom_.DrawSeb(g, 22, 81 + n * 2, 272, 2);
                    g.DrawString(C_name, 120, 81 + n * 2 + 22, Graphics.HCENTER);
                    g.DrawString(C_effect_str, 147, 85 + n * 2, Graphics.HCENTER);
                }
                else
                {
                    AppData.resCom_.DrawSeb(g, 22, 81 + n * 2, 272, 3);
                    g.DrawString("未習得", 120, 81 + n * 2 + 22, Graphics.HCENTER);
                    g.DrawString("？？？？", 147, 85 + n * 2, Graphics.HCENTER);
                }
                // These frames 4..6 are drawn over every row whether the skill is locked or not.
                AppData.resCom_.DrawSeb(g, 29, 86 + n * 0, 272, 4);
                AppData.resCom_.DrawSeb(g, 29, 86 + n * 1, 272, 5);
                AppData.resCom_.DrawSeb(g, 29, 86 + n * 2, 272, 6);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString("この産地で創作すると得られる効果", 120, 203, Graphics.HCENTER);

            }

            // Left and right arrows are added only when there is something to switch to. Their x
            // offset cycles through 0..3 every 20 frames via frame_ % 20 / 5, so they pulse
            // outward; for example, frame_ 13 gives 13 % 20 / 5 = 2.
            if (GameForm.GetAvailProductAmount() > 1)
            {
                //touchの為
                surface.GameView.AddTouch(g, 1, TYPE_TAP_JOY - ARROR_WIDTH - 6 - (this.frame_ % 20 / 5), 47, AppData.resCom_.seb[16], 3,16);
                surface.GameView.AddTouch(g, 1, TYPE_TAP_JOY + ARROR_WIDTH + 3 + (this.frame_ % 20 / 5), 47, AppData.resCom_.seb[16], 2,18);

            }
            // The scrollbar reflects scrollValue_ using the fixed values set here; it is drawn on
            // both pages.
            int sx = 223;
            int sy = TYPE_INTERIOR_SELECT_HISASHI;
            int amount = TYPE_TAP_JOY;
            int pageAmount = 4;
            apdat_.DrawVerticalScroll2(g, sx, sy, pageAmount, amount, scrollValue_);
        }

        /// <summary>
        /// starAmount is passed straight through as the frame index of sprite 160, so it must be a
        /// valid frame for that sprite.
        /// </summary>
        public void DrawProductionStars(bririlin.unity.ui.Graphics g, int starAmount, int x, int y)
        {
            int res = 160;
            AppData.resCom_.DrawSeb(g, x, y, res, starAmount);
        }

        //precondition: _id and _id2 are ingredients 
        public bool CheckDevelopAvailable(int id_1, int id_2)
        {
            // Both materials must have lv_ of at least 30; ElementAt throws if either index is
            // outside materialAll_, and the cast assumes the element is a Material.
            if (((Material)GameForm.materialAll_.ElementAt(id_1)).lv_ >= 30
               && ((Material)GameForm.materialAll_.ElementAt(id_2)).lv_ >= 30)
            {
                return true;
            }
            else return false;
        }
        #endregion

        /// <summary>
        /// Writes the shared static gauge fields and caloryOver_ rather than returning a result, so
        /// callers read them after it runs.
        /// </summary>
        public static void CulcPopGauge()
        {
            // Calorie, fruit, chocolate and sweetness raise their multipliers in tiers (0.9, 1.2,
            // 1.5, 2.0). gauge4 uses calorie in reverse and gauge6 uses texture in reverse. A
            // negative input in the first five chains matches no branch and leaves that multiplier
            // at its previous value; gauge6 always gets a value through its final else.
            int tempCalory = samplingSweets_.calory_ ;
            int tempFruit = samplingSweets_.fruit_ ;
            int tempChoco = samplingSweets_.chocolate_ ;
            int tempSweet = samplingSweets_.sweet_;
            int tempTex = samplingSweets_.tex_;

            //カロリーと他要素の依存関係は無くなったため、値が最大の場合は除いて増減するように修正

            //カロリーの影響計算
            if (tempCalory >= 1200) gauge1_mag = 2.0d;
            else if (tempCalory >= 800) gauge1_mag = 1.5d;//GAUGE_MAG_BONUS_HIGH;
            else if (tempCalory >= 600) gauge1_mag = 1.2d;//GAUGE_MAG_BONUS_MIDDLE;
            else if (tempCalory >= 000) gauge1_mag = 0.9d;//GAUGE_MAG_BONUS_LOW;

            //果実感ゲージの影響計算
            if (tempFruit >= 5) gauge2_mag = 2.0d;
            else if (tempFruit >= 3) gauge2_mag = 1.5d;// GAUGE_MAG_BONUS_HIGH;
            else if (tempFruit >= 1) gauge2_mag = 1.2d;//GAUGE_MAG_BONUS_MIDDLE;
            else if (tempFruit >= 0) gauge2_mag = 0.9d;//GAUGE_MAG_BONUS_LOW;

            //色みゲージの影響計算
            if (tempChoco >= 5) gauge3_mag =  2.0d;
            else if (tempChoco >= 3) gauge3_mag = 1.5d;//GAUGE_MAG_BONUS_HIGH;
            else if (tempChoco >= 1) gauge3_mag = 1.2d;//GAUGE_MAG_BONUS_MIDDLE;
            else if (tempChoco >= 0) gauge3_mag = 0.9d;//GAUGE_MAG_BONUS_LOW;

            //カロリーの影響計算
            if (tempCalory >= 1200) gauge4_mag = 0.9d;//GAUGE_MAG_BONUS_LOW;
            else if (tempCalory >= 800) gauge4_mag = 1.2d;//GAUGE_MAG_BONUS_MIDDLE;
            else if (tempCalory >= 600) gauge4_mag =  1.5d;//GAUGE_MAG_BONUS_HIGH;
            else if (tempCalory >= 000) gauge4_mag = 2.0d;

            //甘さの影響計算
            if (tempSweet >= 5) gauge5_mag = 2.0d;
            else if (tempSweet >= 3) gauge5_mag = 1.5d;//GAUGE_MAG_BONUS_HIGH;
            else if (tempSweet >= 1) gauge5_mag = 1.2d;//GAUGE_MAG_BONUS_MIDDLE;
            else if (tempSweet >= 0) gauge5_mag = 0.9d;//GAUGE_MAG_BONUS_LOW;

            //食感ゲージの影響計算
            if (tempTex >= 8) gauge6_mag = 0.9d;//GAUGE_MAG_BONUS_LOW;
            else if (tempTex >= 6) gauge6_mag = 1.2d;//GAUGE_MAG_BONUS_MIDDLE;
            else if (tempTex >= 3) gauge6_mag = 1.5d;//GAUGE_MAG_BONUS_HIGH;
            else gauge6_mag = 2.0d;


            //gaugeの計算！
            if (samplingSweets_.finalTaste_ <= 999)
            {
                // Values up to 999 are integer-divided by 14 before scaling; for example,
                // finalTaste_ 700 gives 50, and with multiplier 1.5 gauge1_end becomes 75.
                gauge1_end = (int)(gauge1_mag * (samplingSweets_.finalTaste_ / 14));
                gauge2_end = (int)(gauge2_mag * (samplingSweets_.finalTaste_ / 14));
            }
            else
            {
                // Above 999 the base is 70 plus one point per 300 over 1000, which stays close to
                // the 71 reached at 999; for example, 1600 gives 600/300 + 70 = 72, and with
                // multiplier 2.0 that is 144, later clamped to 100.
                gauge1_end = (int)(gauge1_mag * ((samplingSweets_.finalTaste_ - 1000) / 300 + 70));
                gauge2_end = (int)(gauge2_mag * ((samplingSweets_.finalTaste_ - 1000) / 300 + 70));
            }

            if (samplingSweets_.finalAppearance_ <= 999)
            {
                gauge3_end = (int)(gauge3_mag * (samplingSweets_.finalAppearance_ / 14));
                gauge4_end = (int)(gauge4_mag * (samplingSweets_.finalAppearance_ / 14));
            }
            else
            {
                gauge3_end = (int)(gauge3_mag * ((samplingSweets_.finalAppearance_ - 1000) / 300 + 70));
                gauge4_end = (int)(gauge4_mag * ((samplingSweets_.finalAppearance_ - 1000) / 300 + 70));
            }

            if (samplingSweets_.finalFlavor_ <= 999)
            {
                gauge5_end = (int)(gauge5_mag * (samplingSweets_.finalFlavor_ / 14));
                gauge6_end = (int)(gauge6_mag * (samplingSweets_.finalFlavor_ / 14));
            }
            else
            {
                gauge5_end = (int)(gauge5_mag * ((samplingSweets_.finalFlavor_ - 1000) / 300 + 70));
                gauge6_end = (int)(gauge6_mag * ((samplingSweets_.finalFlavor_ - 1000) / 300 + 70));
            }

            //SetCaloryOverAmount(更にポップ数を減らすための処理)
            samplingSweets_.SetCaloryOverAmount();
            // SetCaloryOverAmount must run before calory_over_amount is read. Amounts 1..5 map to
            // factors 0.8 down to 0.2 and set caloryOver_; any other amount keeps factor 1.0 and
            // the flag false.
            caloryOver_ = false;
            double calory_over = 1.0;
            if (samplingSweets_.calory_over_amount == 5) { calory_over = 0.2; caloryOver_ = true; }
            else if (samplingSweets_.calory_over_amount == 4) { calory_over = 0.3; caloryOver_ = true; }
            else if (samplingSweets_.calory_over_amount == 3) { calory_over = 0.4; caloryOver_ = true; }
            else if (samplingSweets_.calory_over_amount == 2) { calory_over = 0.6; caloryOver_ = true; }
            else if (samplingSweets_.calory_over_amount == 1) { calory_over = 0.8; caloryOver_ = true; }



            //カロリーオーバーの時に一率で減らすようにしてみたので、その処理
            gauge1_end += 3;
            // Every gauge first gets +3 and is then scaled by the same calorie factor and
            // truncated; for example, 72 becomes 75, and with amount 2 (factor 0.6) it ends at 45.
            gauge2_end += 3;
            gauge3_end += 3;
            gauge4_end += 3;
            gauge5_end += 3;
            gauge6_end += 3;
            gauge1_end = (int)(gauge1_end * calory_over);
            gauge2_end = (int)(gauge2_end * calory_over);
            gauge3_end = (int)(gauge3_end * calory_over);
            gauge4_end = (int)(gauge4_end * calory_over);
            gauge5_end = (int)(gauge5_end * calory_over);
            gauge6_end = (int)(gauge6_end * calory_over);

            //最小値、最大値の処理
            if (gauge1_end < 0) gauge1_end = 0;
            // The clamp keeps each gauge in 0..100. The upper bound matters because the
            // multipliers can reach 2.0, and the lower bound matters when a final value is
            // negative.
            if (gauge1_end > 100) gauge1_end = 100;
            if (gauge2_end < 0) gauge2_end = 0;
            if (gauge2_end > 100) gauge2_end = 100;
            if (gauge3_end < 0) gauge3_end = 0;
            if (gauge3_end > 100) gauge3_end = 100;
            if (gauge4_end < 0) gauge4_end = 0;
            if (gauge4_end > 100) gauge4_end = 100;
            if (gauge5_end < 0) gauge5_end = 0;
            if (gauge5_end > 100) gauge5_end = 100;
            if (gauge6_end < 0) gauge6_end = 0;
            if (gauge6_end > 100) gauge6_end = 100;
        }
    }
}
