/*
 * Draws the kyouka recipe window and the kyouka course list for SubForm, and holds small static
 * helpers for the need-point arrays and the explode-effect slots. DrawKyoukaRecipe reads the
 * stored levels (firstKyouka*), the pending gauge steps (recipeKyoukaGauge*_) and
 * tempKyoukaSweets, and turns them into gauge cells, marker positions, highlighted totals and
 * blinking deltas. It also writes kyoukaUpVolume, kyoukaUpTaste and kyoukaUpFlavor on every call,
 * so those fields hold the boosts from the last frame drawn. DrawSelectKyoukaCourse reads the
 * static needPoint and needMakePoint arrays, so SetNP and SetNMP must fill them before the list is
 * drawn. Blinking and bobbing in both screens come from frame_, so one frame_ counter drives all
 * of their animation.
 */
using data;
using bririlin.unity.surface;
using bririlin.unity.ui;
using main;
using surface;
namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {

        /// <summary>
        /// Draws a scrolling strip behind the window, then a 240-wide centred window with three
        /// stat rows (with gauges) and three sweet, tex and temperature rows (with markers). It
        /// registers touch areas for each row's minus and plus arrows, derives the boosted stats,
        /// and fills the remaining-points box. Every origin change is undone before returning, and
        /// the BeginWindow call is paired with EndWindow at the end.
        /// </summary>
        public void DrawKyoukaRecipe(Graphics g)
        {
            // The caller's origin is saved here and put back at the end; skipping that would shift
            // everything drawn after this window.
            int originX = g.GetOriginX();
            int originY = g.GetOriginY();
            // Centres the band vertically: for a game height of 400 and a window height of 300
            // this gives 50.
            int backY = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
            g.SetOrigin(0, backY);
            int clipMargin = 6;
            // The clip reaches clipMargin (6) pixels above and below the band, so the scrolling
            // strip may overhang the window edge by that much and no further.
            g.SetClip(0f, 0 - clipMargin, 240f, ITEM_USE_WINDOW_H + 2 * clipMargin);
            // C# % keeps the sign of the dividend, so scroll runs from 0 down to one less than
            // minus the modulus and then wraps. It moves one pixel every 3 frames; with a modulus
            // of 40, frame 150 gives -50 % 40 = -10.
            int scroll = -frame_ / 3 % TYPE_SELECT_PLAN;
            AppData.resEffect_.DrawSeb(g, scroll, scroll - clipMargin, TYPE_CLERK_USE_ITEM_LIST, 0);
            // The clip is cleared before the window so the window and its contents are not cut off
            // by the band clip.
            g.ClearClip();
            view_.BeginWindow(g);
            // windowY repeats the backY sum, so the window lines up with the strip drawn behind
            // it.
            int windowX = (view_.GetGameWidth() - 240) / 2;
            int windowY = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
            g.SetOrigin(windowX, windowY);
            int titleOffset = 45;
            apdat_.DrawWindow(g, 222, TIME_CHECK_MY_ORG, 10 + titleOffset, LT("<0>の強化", tempKyoukaSweets.name_));
            int panelOffset = 35;
            AppData.resCom_.DrawSeb(g, 13f, TYPE_SELECT_PLAN + panelOffset, 312);
            // The minus arrows share one X and the plus arrows share 198, so the three rows line
            // up in columns.
            int minusVolumeX = TYPE_GIFTBAG;
            int plusVolumeX = 198;
            int minusTasteX = TYPE_GIFTBAG;
            int plusTasteX = 198;
            int minusFlavorX = TYPE_GIFTBAG;
            int plusFlavorX = 198;
            int volumeY = TYPE_GET_DENDOU_TRESURE_RESULT;
            int tasteY = 135;
            int flavorY = 165;
            int valueX = 126;
            int volumeIndex;
            // Cells for levels already held use frame 1, 6 pixels apart from x=148: three stored
            // levels give cells at 148, 154 and 160.
            for (volumeIndex = 0; volumeIndex < firstKyoukaVolume_; volumeIndex++)
            {
                AppData.resCom_.DrawSeb(g, 148 + (volumeIndex * 6), volumeY + 1, 313, 1);
            }

            int tasteIndex;
            for (tasteIndex = 0; tasteIndex < firstKyoukaTaste_; tasteIndex++)
            {
                AppData.resCom_.DrawSeb(g, 148 + (tasteIndex * 6), tasteY + 1, 313, 1);
            }

            int flavorIndex;
            for (flavorIndex = 0; flavorIndex < firstKyoukaFlavor_; flavorIndex++)
            {
                AppData.resCom_.DrawSeb(g, 148 + (flavorIndex * 6), flavorY + 1, 313, 1);
            }

            // Pending steps continue right after the stored cells in the default frame. Three
            // stored levels plus two pending steps add cells at 166 and 172.
            int addVolumeIndex;
            for (addVolumeIndex = firstKyoukaVolume_; addVolumeIndex < firstKyoukaVolume_ + recipeKyoukaGaugeVolume_; addVolumeIndex++)
            {
                AppData.resCom_.DrawSeb(g, 148 + (addVolumeIndex * 6), volumeY + 1, 313);
            }

            int addTasteIndex;
            for (addTasteIndex = firstKyoukaTaste_; addTasteIndex < firstKyoukaTaste_ + recipeKyoukaGaugeTaste_; addTasteIndex++)
            {
                AppData.resCom_.DrawSeb(g, 148 + (addTasteIndex * 6), tasteY + 1, 313);
            }

            int addFlavorIndex;
            for (addFlavorIndex = firstKyoukaFlavor_; addFlavorIndex < firstKyoukaFlavor_ + recipeKyoukaGaugeFlavor_; addFlavorIndex++)
            {
                AppData.resCom_.DrawSeb(g, 148 + (addFlavorIndex * 6), flavorY + 1, 313);
            }

            // Each arrow shifts by frame_ % 20 / 5, that is 0 to 3 pixels outward, one step every
            // 5 frames. The sixth argument is 131072 plus the row number, and it runs up to 131077
            // for the last of the six rows. Extend value 65552 goes with every minus arrow and
            // 65554 with every plus arrow.
            GameView.AddTouch(g, 26, minusVolumeX - (frame_ % 20 / 5), volumeY, 30, 15, 131072,
            TouchOption.Create(4).ExtendValues(65552).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 25, plusVolumeX + (frame_ % 20 / 5), volumeY, 30, 15, 131072,
            TouchOption.Create(4).ExtendValues(65554).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 26, minusTasteX - (frame_ % 20 / 5), tasteY, 30, 15, 131073,
            TouchOption.Create(4).ExtendValues(65552).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 25, plusTasteX + (frame_ % 20 / 5), tasteY, 30, 15, 131073,
            TouchOption.Create(4).ExtendValues(65554).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 26, minusFlavorX - (frame_ % 20 / 5), flavorY, 30, 15, 131074,
            TouchOption.Create(4).ExtendValues(65552).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 25, plusFlavorX + (frame_ % 20 / 5), flavorY, 30, 15, 131074,
            TouchOption.Create(4).ExtendValues(65554).Margin(7, 7, 7, 7));
            int sweetGaugeX = 145;
            int texGaugeX = 145;
            int temperGaugeX = 145;
            int sweetGaugeY = 191;
            int texGaugeY = 218;
            int temperGaugeY = 245;
            int sweetPlusY = 191;
            int texPlusY = 218;
            int temperPlusY = 245;
            // The sweet, tex and temperature rows reuse the volume arrows' X positions. They use
            // 20x20 areas raised 2 pixels and are built with TouchOption.Create() instead of
            // Create(4).
            GameView.AddTouch(g, 26, minusVolumeX - (frame_ % 20 / 5), sweetGaugeY - 2, 20, 20, 131075,
            TouchOption.Create().ExtendValues(65552).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 25, plusVolumeX + (frame_ % 20 / 5), sweetPlusY - 2, 20, 20, 131075,
            TouchOption.Create().ExtendValues(65554).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 26, minusVolumeX - (frame_ % 20 / 5), texGaugeY - 2, 20, 20, 131076,
            TouchOption.Create().ExtendValues(65552).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 25, plusVolumeX + (frame_ % 20 / 5), texPlusY - 2, 20, 20, 131076,
            TouchOption.Create().ExtendValues(65554).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 26, minusVolumeX - (frame_ % 20 / 5), temperGaugeY - 2, 20, 20, 131077,
            TouchOption.Create().ExtendValues(65552).Margin(7, 7, 7, 7));
            GameView.AddTouch(g, 25, plusVolumeX + (frame_ % 20 / 5), temperPlusY - 2, 20, 20, 131077,
            TouchOption.Create().ExtendValues(65554).Margin(7, 7, 7, 7));
            // Frame 0 of sprite 337 is the track for each marker; the marker itself is drawn later
            // with frame 1 or 2.
            AppData.resCom_.DrawSeb(g, sweetGaugeX - 1, sweetGaugeY - 4, 337, 0);
            AppData.resCom_.DrawSeb(g, texGaugeX - 1, texGaugeY - 4, 337, 0);
            AppData.resCom_.DrawSeb(g, temperGaugeX - 1, temperGaugeY - 4, 337, 0);
            // A marker sits at the stored amount plus the pending step, 6 pixels per unit past an
            // offset of 32. An amount of 2 puts the sweet marker at 145 - 1 + 12 + 32 = 188, and a
            // negative amount moves it left of the offset.
            int sweetAmount = tempKyoukaSweets.kyoukaAmountSweet_ + recipeKyoukaGaugeSweet_;
            int texAmount = tempKyoukaSweets.kyoukaAmountTex_ + recipeKyoukaGaugeTex_;
            int temperAmount = tempKyoukaSweets.kyoukaAmountTemper_ + recipeKyoukaGaugeTemper_;
            int sweetMarker = 1;
            int texMarker = 1;
            int temperMarker = 1;
            // Frame 2 flags a row with a pending change; unchanged rows keep frame 1.
            if (recipeKyoukaGaugeSweet_ != 0)
            {
                sweetMarker = 2;
            }

            if (recipeKyoukaGaugeTex_ != 0)
            {
                texMarker = 2;
            }

            if (recipeKyoukaGaugeTemper_ != 0)
            {
                temperMarker = 2;
            }

            AppData.resCom_.DrawSeb(g, sweetGaugeX - 1 + (sweetAmount * 6) + 32, sweetGaugeY - 4 + 7, 337, sweetMarker);
            AppData.resCom_.DrawSeb(g, texGaugeX - 1 + (texAmount * 6) + 32, texGaugeY - 4 + 7, 337, texMarker);
            AppData.resCom_.DrawSeb(g, temperGaugeX - 1 + (temperAmount * 6) + 32, temperGaugeY - 4 + 7, 337, temperMarker);
            // Base stats are scaled by GetProductMag and truncated to int before being clamped to
            // GetParamLimit, so the boost percentages below work on the capped value.
            int baseVolume = tempKyoukaSweets.finalAppearance_;
            int baseTaste = tempKyoukaSweets.finalTaste_;
            int baseFlavor = tempKyoukaSweets.finalFlavor_;
            baseVolume = (int)(baseVolume * GameForm.GetProductMag());
            baseTaste = (int)(baseTaste * GameForm.GetProductMag());
            baseFlavor = (int)(baseFlavor * GameForm.GetProductMag());
            if (baseVolume > apdat_.GetParamLimit())
            {
                baseVolume = apdat_.GetParamLimit();
            }

            if (baseTaste > apdat_.GetParamLimit())
            {
                baseTaste = apdat_.GetParamLimit();
            }

            if (baseFlavor > apdat_.GetParamLimit())
            {
                baseFlavor = apdat_.GetParamLimit();
            }

            // These fields are reset on every draw and then recomputed, so no value carries over
            // from an earlier frame.
            kyoukaUpVolume = 0;
            kyoukaUpTaste = 0;
            kyoukaUpFlavor = 0;
            // Each level is worth 3 percent of the base, and the rate counts stored and pending
            // levels together: 3 stored plus 2 pending gives 0.15, so a base of 200 yields a boost
            // of about 30 after truncation.
            double volumeRate = 3.0E-2 * (recipeKyoukaGaugeVolume_ + firstKyoukaVolume_);
            double tasteRate = 3.0E-2 * (recipeKyoukaGaugeTaste_ + firstKyoukaTaste_);
            double flavorRate = 3.0E-2 * (recipeKyoukaGaugeFlavor_ + firstKyoukaFlavor_);
            kyoukaUpVolume = (int)(baseVolume * volumeRate);
            kyoukaUpTaste = (int)(baseTaste * tasteRate);
            kyoukaUpFlavor = (int)(baseFlavor * flavorRate);
            // This rate uses only the pending steps; it yields the "+N" shown to the player, apart
            // from the combined boost above.
            double addVolumeRate = 3.0E-2 * recipeKyoukaGaugeVolume_;
            double addTasteRate = 3.0E-2 * recipeKyoukaGaugeTaste_;
            double addFlavorRate = 3.0E-2 * recipeKyoukaGaugeFlavor_;
            int addVolume = (int)(baseVolume * addVolumeRate);
            int addTaste = (int)(baseTaste * addTasteRate);
            int addFlavor = (int)(baseFlavor * addFlavorRate);
            // If base plus boost passes the limit, the boost is cut by the overflow so the total
            // lands on the limit exactly. With a limit of 999, a base of 950 and a boost of 80,
            // the total of 1030 becomes 999 and the boost becomes 49.
            int totalVolume = baseVolume + kyoukaUpVolume;
            int totalTaste = baseTaste + kyoukaUpTaste;
            int totalFlavor = baseFlavor + kyoukaUpFlavor;
            if (totalVolume > apdat_.GetParamLimit())
            {
                kyoukaUpVolume -= totalVolume - apdat_.GetParamLimit();
                totalVolume = apdat_.GetParamLimit();
            }

            if (totalTaste > apdat_.GetParamLimit())
            {
                kyoukaUpTaste -= totalTaste - apdat_.GetParamLimit();
                totalTaste = apdat_.GetParamLimit();
            }

            if (totalFlavor > apdat_.GetParamLimit())
            {
                kyoukaUpFlavor -= totalFlavor - apdat_.GetParamLimit();
                totalFlavor = apdat_.GetParamLimit();
            }

            // upVolume is the pending-only amount, not kyoukaUpVolume, and it is not reduced by
            // the clamp above. The "+N" and the green highlight can therefore show a gain that the
            // limit has already cut off.
            int upVolume = addVolume;
            int upTaste = addTaste;
            int upFlavor = addFlavor;
            // frame_ / 10 % 2 shows the delta for 10 frames and hides it for the next 10.
            if (frame_ / 10 % 2 == 0)
            {
                // A zero gain draws nothing, which also happens when truncation eats a small gain:
                // a base of 20 with one pending step gives 20 * 0.03 = 0.6, which truncates to 0.
                if (upVolume != 0)
                {
                    // The white copies at one-pixel offsets on each side form an outline behind
                    // the blue text drawn last.
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + upVolume, valueX + 1, (volumeY + 2) + 11, 4);
                    g.DrawString("+" + upVolume, valueX - 1, (volumeY + 2) + 11, 4);
                    g.DrawString("+" + upVolume, valueX, ((volumeY + 2) + 11) + 1, 4);
                    g.DrawString("+" + upVolume, valueX, ((volumeY + 2) + 11) - 1, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + upVolume, valueX, (volumeY + 2) + 11, 4);
                }

                if (upTaste != 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + upTaste, valueX + 1, (tasteY + 2) + 11, 4);
                    g.DrawString("+" + upTaste, valueX - 1, (tasteY + 2) + 11, 4);
                    g.DrawString("+" + upTaste, valueX, ((tasteY + 2) + 11) + 1, 4);
                    g.DrawString("+" + upTaste, valueX, ((tasteY + 2) + 11) - 1, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + upTaste, valueX, (tasteY + 2) + 11, 4);
                }

                if (upFlavor != 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + upFlavor, valueX + 1, (flavorY + 2) + 11, 4);
                    g.DrawString("+" + upFlavor, valueX - 1, (flavorY + 2) + 11, 4);
                    g.DrawString("+" + upFlavor, valueX, ((flavorY + 2) + 11) + 1, 4);
                    g.DrawString("+" + upFlavor, valueX, ((flavorY + 2) + 11) - 1, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + upFlavor, valueX, (flavorY + 2) + 11, 4);
                }
            }

            // Totals with a non-zero pending gain use the green outlined style; the rest are drawn
            // plainly in black.
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            if (upVolume != 0)
            {
                DrawGreenBoldString(g, totalVolume + string.Empty, valueX, volumeY + 2, 4);
            }
            else
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)totalVolume, valueX, volumeY + 2, 4);
            }

            if (upTaste != 0)
            {
                DrawGreenBoldString(g, totalTaste + string.Empty, valueX, tasteY + 2, 4);
            }
            else
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)totalTaste, valueX, tasteY + 2, 4);
            }

            if (upFlavor != 0)
            {
                DrawGreenBoldString(g, totalFlavor + string.Empty, valueX, flavorY + 2, 4);
            }
            else
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)totalFlavor, valueX, flavorY + 2, 4);
            }

            // plusOffsetY and valueOffsetY move the deltas and the values of the three lower rows
            // up or down as a group.
            int plusOffsetY = 0;
            int valueOffsetY = -1;
            int sweetRowY = 194;
            int texRowY = 221;
            int temperRowY = 248;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // The labels are drawn through the LF layout string with anchor 1, unlike the anchored
            // values at valueX.
            g.DrawString(LF("8,-3,+3"), "甘さ", 23f, 192f, 1);
            g.DrawString(LF("8,-3,+3"), "食感", 23f, 219f, 1);
            g.DrawString(LF("8,-3,+3"), "温度℃", 23f, 246f, 1);
            // sweet and tex include the pending step, so the description text and icon show the
            // value that would result.
            int sweet = tempKyoukaSweets.sweet_ + recipeKyoukaGaugeSweet_;
            int tex = tempKyoukaSweets.tex_ + recipeKyoukaGaugeTex_;
            // The font is set to size 10 for the two description strings and then set back to size
            // 0, so later text keeps its usual size.
            Font font = g.GetFont(null);
            font.SetSize(10, true);
            g.SetFont(font);
            g.DrawString(LF("8,+5,+1"), Sweets.GetSweetInfo(sweet), 85f, 194f, 2);
            g.DrawString(LF("8,+5,+1"), Sweets.GetTexInfo(tex), 85f, 221f, 2);
            font.SetSize(0, true);
            g.SetFont(font);
            // The icon's X position depends on Jp(); the Y of 194 matches the sweet row.
            if (Jp())
            {
                Sweets.DrawSweetIcon(g, sweet, TYPE_COMMAND_MENU, 194);
            }
            else
            {
                Sweets.DrawSweetIcon(g, sweet, TYPE_NEW_CUSTOMER, 194);
            }

            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // A row with a pending change shows its value in green; otherwise it is drawn in black
            // through the ",+2" layout.
            if (recipeKyoukaGaugeSweet_ != 0)
            {
                DrawGreenBoldString(g, sweet + string.Empty, valueX, sweetRowY + valueOffsetY, 4);
            }
            else
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(LF(",+2"), (long)sweet, valueX, sweetRowY + valueOffsetY, 4);
            }

            if (frame_ / 10 % 2 == 0)
            {
                // A positive step blinks in blue with an explicit "+". A negative step blinks in
                // red and gets its minus sign from the number itself. Zero shows nothing.
                if (recipeKyoukaGaugeSweet_ > 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, valueX + 1, (sweetRowY + 11) + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, valueX - 1, (sweetRowY + 11) + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, valueX, sweetRowY + 11 - 1 + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, valueX, sweetRowY + 11 + 1 + plusOffsetY, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, valueX, (sweetRowY + 11) + plusOffsetY, 4);
                }
                else if (recipeKyoukaGaugeSweet_ < 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, valueX + 1, (sweetRowY + 11) + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, valueX - 1, (sweetRowY + 11) + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, valueX, sweetRowY + 11 - 1 + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, valueX, sweetRowY + 11 + 1 + plusOffsetY, 4);
                    g.SetColor(AppData.COLOR_TEXT_RED);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, valueX, (sweetRowY + 11) + plusOffsetY, 4);
                }
            }

            // Same layout as the sweet row, shifted down to the tex row at 221.
            if (Jp())
            {
                Sweets.DrawTexIcon(g, tex, TYPE_COMMAND_MENU, 221);
            }
            else
            {
                Sweets.DrawTexIcon(g, tex, TYPE_NEW_CUSTOMER, 221);
            }

            g.SetColor(AppData.COLOR_TEXT_BLACK);
            if (recipeKyoukaGaugeTex_ != 0)
            {
                DrawGreenBoldString(g, tex + string.Empty, valueX, texRowY + valueOffsetY, 4);
            }
            else
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(LF(",+2"), (long)tex, valueX, texRowY + valueOffsetY, 4);
            }

            if (frame_ / 10 % 2 == 0)
            {
                if (recipeKyoukaGaugeTex_ > 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, valueX + 1, (texRowY + 11) + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, valueX - 1, (texRowY + 11) + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, valueX, texRowY + 11 - 1 + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, valueX, texRowY + 11 + 1 + plusOffsetY, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, valueX, (texRowY + 11) + plusOffsetY, 4);
                }
                else if (recipeKyoukaGaugeTex_ < 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString((long)recipeKyoukaGaugeTex_, valueX + 1, (texRowY + 11) + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeTex_, valueX - 1, (texRowY + 11) + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeTex_, valueX, texRowY + 11 - 1 + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeTex_, valueX, texRowY + 11 + 1 + plusOffsetY, 4);
                    g.SetColor(AppData.COLOR_TEXT_RED);
                    g.DrawString((long)recipeKyoukaGaugeTex_, valueX, (texRowY + 11) + plusOffsetY, 4);
                }
            }

            // Temperature follows the same pattern as sweet and tex but has no description text or
            // icon.
            int temperature = tempKyoukaSweets.temperature_ + recipeKyoukaGaugeTemper_;
            if (recipeKyoukaGaugeTemper_ != 0)
            {
                DrawGreenBoldString(g, temperature + string.Empty, valueX, temperRowY + valueOffsetY, 4);
            }
            else
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)temperature, valueX, temperRowY + valueOffsetY, 4);
            }

            if (frame_ / 10 % 2 == 0)
            {
                if (recipeKyoukaGaugeTemper_ > 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, valueX + 1, (temperRowY + 11) + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, valueX - 1, (temperRowY + 11) + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, valueX, temperRowY + 11 - 1 + plusOffsetY, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, valueX, temperRowY + 11 + 1 + plusOffsetY, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, valueX, (temperRowY + 11) + plusOffsetY, 4);
                }
                else if (recipeKyoukaGaugeTemper_ < 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, valueX + 1, (temperRowY + 11) + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, valueX - 1, (temperRowY + 11) + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, valueX, temperRowY + 11 - 1 + plusOffsetY, 4);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, valueX, temperRowY + 11 + 1 + plusOffsetY, 4);
                    g.SetColor(AppData.COLOR_TEXT_RED);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, valueX, (temperRowY + 11) + plusOffsetY, 4);
                }
            }

            // Four fills, each 1 pixel further in on every side, build a layered border around the
            // points box.
            int boxX = TYPE_GIFTBAG;
            int boxY = 2;
            int boxW = TYPE_SELECT_OSUSUME_MENU;
            int boxH = TYPE_MOVE_SALES_PAST_LOG;
            g.SetColor(176, TYPE_INTERIOR_SELECT_SHUTTER, 45);
            g.FillRect(boxX, boxY, boxW, boxH);
            g.SetColor(249, 160, TYPE_INTERIOR_SELECT_KADAN);
            g.FillRect(boxX + 1, boxY + 1, boxW - 2, boxH - 2);
            g.SetColor(255, 229, 144);
            g.FillRect(boxX + 2, boxY + 2, boxW - 4, boxH - 4);
            g.SetColor(255, 255, 249);
            g.FillRect(boxX + 3, boxY + 3, boxW - 6, boxH - 6);
            // The remaining points come from CulcTempRestKyoukaPoint on the same tempKyoukaSweets.
            // The label is outlined in white and centred on the box (anchor 2), with the number
            // image 23 pixels below it.
            int restPoint = CulcTempRestKyoukaPoint(tempKyoukaSweets);
            string restLabel = "残り強化ﾎﾟｲﾝﾄ";
            int labelX = boxX + boxW / 2;
            int labelY = boxY + 14;
            g.SetColor(255, 255, 255);
            g.DrawString(restLabel, labelX + 1, labelY, 2);
            g.DrawString(restLabel, labelX - 1, labelY, 2);
            g.DrawString(restLabel, labelX, labelY + 1, 2);
            g.DrawString(restLabel, labelX, labelY - 1, 2);
            g.SetColor(0, 0, 0);
            g.DrawString(restLabel, labelX, labelY, 2);
            apdat_.DrawNumImage(g, 314, restPoint, labelX, labelY + 23, 2);
            g.SetColor(255, 255, 255);
            // This white panel with its outline frames the area where DrawOkashiKyoukaPoint draws
            // next.
            g.FillRect(10f, 3f, 108f, 71f);
            g.SetColor(150, TYPE_MOVE_SALES_RESULT, 37);
            g.DrawRect(10f, 2f, 107f, 71f);
            // This position uses 240 for both sizes and is added on top of the window origin that
            // is already set.
            int pointX = (view_.GetGameWidth() - 240) / 2;
            int pointY = (view_.GetGameHeight() - 240) / 2;
            tempKyoukaSweets.DrawOkashiKyoukaPoint(g, pointX, 21 + pointY);
            // The effect plays while kyoukaEffectFrame_ runs from 5 to 14. effectFrame = 14 -
            // counter goes 9 to 0, and halving it selects sprite frames 4 down to 0: a counter of
            // 5 shows frame 4 and 14 shows frame 0.
            if (kyoukaEffectFrame_ > 4 && kyoukaEffectFrame_ <= 14)
            {
                int effectFrame = 14 - kyoukaEffectFrame_;
                AppData.resEffect_.DrawSeb(g, 64f, 38f, 3, effectFrame / 2);
            }

            // Putting the saved origin back before EndWindow undoes both origin changes made in
            // this method.
            g.SetOrigin(originX, originY);
            view_.EndWindow();
        }

        /// <summary>
        /// Draws only the titled window and an empty box; nothing else is placed inside.
        /// </summary>
        public void DrawRecipeLabo(Graphics g)
        {
            apdat_.DrawWindow(g, 220, 180, 10, "レシピラボ");
            apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 199);
        }

        /// <summary>
        /// Lists three courses bottom-up, each with its need point and need make point, and darkens
        /// courses whose make point is over the limit. select_ picks the highlight and cursor, and
        /// touch areas are added for each row plus two outside the list.
        /// </summary>
        public void DrawSelectKyoukaCourse(Graphics g)
        {
            apdat_.DrawWindow(g, 220, 180, 10, "強化コース一覧");
            apdat_.DrawBox(g, 13, 60, 225, 215);
            int rowHeight = 44;
            int needPointX = 125;
            int needMakePointX = 203;
            int cursorY = 0;
            // Frame 0 is the unhighlighted base; a highlight frame from 1 to 3 is drawn over it
            // for the row picked by select_.
            AppData.resCom_.DrawSeb(g, 0f, 82f, 355, 0);
            if (select_ == 0)
            {
                AppData.resCom_.DrawSeb(g, 0f, 82f, 355, 1);
                // Index 0 is the bottom row: select_ 0 puts the cursor at two row heights down,
                // and select_ 2 at the top.
                cursorY = TYPE_LABO_EVENT_NG + rowHeight * 2;
            }
            else if (select_ == 1)
            {
                AppData.resCom_.DrawSeb(g, 0f, 82f, 355, 2);
                cursorY = TYPE_LABO_EVENT_NG + rowHeight * 1;
            }
            else if (select_ == 2)
            {
                AppData.resCom_.DrawSeb(g, 0f, 82f, 355, 3);
                cursorY = TYPE_LABO_EVENT_NG + rowHeight * 0;
            }

            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // Row r is drawn at 194 - 44r, so row 0 sits lowest. The touch ID is 131072 | row,
            // which equals 131072 + row because row is only 0 to 2.
            for (int row = 0; row < 3; row++)
            {
                apdat_.DrawNumImage(g, 214, needPoint[row], needPointX, 194 - rowHeight * row, 2);
                apdat_.DrawNumImage(g, 214, needMakePoint[row], needMakePointX, 194 - rowHeight * row, 2);
                GameView.AddTouch(g, 10, 18, 170 - rowHeight * row, 204, rowHeight, 131072 | row);
            }

            g.SetColor(0, 0, 0);
            // Rows needing more make points than GetMakePointLimit get a translucent black
            // overlay, using the same bottom-up order as the numbers.
            g.SetRenderMode(1, 50, 205);
            if (needMakePoint[0] > GameForm.GetMakePointLimit())
            {
                g.FillRect(18f, 82 + rowHeight * 2, 204f, 41f);
            }

            if (needMakePoint[1] > GameForm.GetMakePointLimit())
            {
                g.FillRect(18f, 82 + rowHeight * 1, 204f, 41f);
            }

            if (needMakePoint[2] > GameForm.GetMakePointLimit())
            {
                g.FillRect(18f, 82 + rowHeight * 0, 204f, 41f);
            }

            // Switching the render mode back to default keeps later fills opaque.
            g.SetRenderMode();
            // Any select_ outside 0 to 2 draws neither a highlight nor a cursor.
            if (select_ == 0 || select_ == 1 || select_ == 2)
            {
                AppData.resCom_.seb[6].Draw(g, 222f, cursorY, AppData.resCom_.img, -1);
            }

            // Two full-width areas sit one row above the list (y 214) and one below it (y -6);
            // both send 131076.
            GameView.AddTouch(g, 10, 0, 170 - rowHeight * -1, 240, rowHeight, 131076);
            GameView.AddTouch(g, 10, 0, 170 - rowHeight * 4, 240, rowHeight, 131076);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // The count shown is kyoukaAmountNowRecipe_ + 1 and is wrapped in a colour tag. In
            // Japanese the title is centred at x 120; otherwise it goes through TextLayout in a
            // 200-pixel box from x 20.
            if (Jp())
            {
                g.DrawString2(LT("<0>の強化 <1>回目",
                infoSweets_.name_ + "\t<co=00000FF>" + (kyoukaAmountNowRecipe_ + 1) + "</co>"), 120f, 66f, 2);
            }
            else
            {
                TextLayout.Draw(LF("12"), g, LT("<0>の強化 <1>回目", infoSweets_.name_ + "\t<co=00000FF>"
                + (kyoukaAmountNowRecipe_ + 1) + "</co>"), 20f, 66f, 200f, 12f, g.GetColor(), 1,
                    34);
            }

            // While weekly bonus 2 is on, a strip behind the notice switches between two colours
            // every 14 frames. The strip is 10 pixels wider outside Japanese.
            if (AppData.WeeklyBonusNow(2))
            {
                int padX = 10;
                int padY = 10;
                if (frame_ / 14 % 2 == 0)
                {
                    g.SetColor(255, 198, 65);
                }
                else
                {
                    g.SetColor(255, 253, 150);
                }

                if (Jp())
                {
                    g.FillRect(46 - padX, 233 - padY, 147 + padX * 2, 19f);
                }
                else
                {
                    g.FillRect(46 - padX, 233 - padY, 147 + (padX * 2) + 10, 19f);
                }

                GameForm.DrawYoubiInfo2(g, 46, 225, 3);
            }

            g.SetColor(AppData.COLOR_TEXT_BLACK);
        }

        /// <summary>
        /// Fills the static needMakePoint array in the same bottom-up row order
        /// DrawSelectKyoukaCourse uses: first is the bottom row. Being static, the array is shared
        /// by all SubForm instances.
        /// </summary>
        public static void SetNMP(int first, int second, int third)
        {
            needMakePoint[0] = first;
            needMakePoint[1] = second;
            needMakePoint[2] = third;
        }

        /// <summary>
        /// Fills the static needPoint array in the same row order as SetNMP.
        /// </summary>
        public static void SetNP(int first, int second, int third)
        {
            needPoint[0] = first;
            needPoint[1] = second;
            needPoint[2] = third;
        }

        /// <summary>
        /// Draws the string four times at one-pixel offsets in light green, then once in dark green
        /// on top. The dark green stays set afterwards, so callers set their own colour before
        /// drawing plain text.
        /// </summary>
        public void DrawGreenBoldString(Graphics g, string str, int x, int y, int anchor)
        {
            g.SetColor(208, 255, 202);
            g.DrawString(str, x - 1, y, anchor);
            g.DrawString(str, x + 1, y, anchor);
            g.DrawString(str, x, y - 1, anchor);
            g.DrawString(str, x, y + 1, anchor);
            g.SetColor(40, 134, 40);
            g.DrawString(str, x, y, anchor);
        }

        /// <summary>
        /// Only recipeId_ is set; every other field of tempKyoukaSweets keeps its value.
        /// </summary>
        public static void InitKyoukaSweets()
        {
            tempKyoukaSweets.recipeId_ = -1;
        }

        /// <summary>
        /// Same as InitKyoukaSweets, but for GameForm.concour_sweets.
        /// </summary>
        public static void InitConcourSweets()
        {
            GameForm.concour_sweets.recipeId_ = -1;
        }

        /// <summary>
        /// Frame 0 of sprite 344 is the gauge underlay; DrawItemRankGauge uses val directly as the
        /// frame index of the same sprite.
        /// </summary>
        public void DrawItemRankGaugeSitazi(Graphics g, int x, int y)
        {
            AppData.resCom_.DrawSeb(g, x, y, 344, 0);
        }

        public void DrawItemRankGauge(Graphics g, int x, int y, int val)
        {
            AppData.resCom_.DrawSeb(g, x, y, 344, val);
        }

        /// <summary>
        /// Resets slots 0 to 29, so each effExplode array must hold at least 30 entries.
        /// </summary>
        public static void InitEffExplodeAll()
        {
            for (int i = 0; i < 30; i++)
            {
                InitEffExplode(i);
            }
        }

        /// <summary>
        /// A slot reads as unused when its type and frame are -1; position goes to -1.0 and
        /// direction to 0.
        /// </summary>
        public static void InitEffExplode(int id)
        {
            effExplode_[id] = -1;
            effExplodeFrame_[id] = -1;
            effExplodeX_[id] = -1.0;
            effExplodeY_[id] = -1.0;
            effExplodeDir_[id] = 0;
        }

        /// <summary>
        /// Advances the same 30 slots that InitEffExplodeAll resets, in index order.
        /// </summary>
        public static void UpdateEffExplodeAll()
        {
            for (int i = 0; i < 30; i++)
            {
                UpdateEffExplode(i);
            }
        }

    }

}
