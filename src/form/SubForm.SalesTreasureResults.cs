/*
 * Draws the result screen shown after a mobile sale and the paged prize lists that follow it,
 * using state held by the partial SubForm and the static GameForm. The sales result is animated by
 * frame_. Rows of sold sweets are revealed by clip rectangles that grow with the frame, counts
 * ease up from zero, and the rarity boxes, experience gauge and OK button appear at fixed offsets
 * from TIME_CHECK_MY. The three prize-detail methods share one layout: a ten-slot page chosen by
 * page_, a two-column grid filled only by non-empty slots, and an OK button plus page arrows
 * registered as touch areas on every call.
 */
using bririlin.unity.ui;
using bririlin.unity.surface;
using bririlin.unity.graph;
using java.lang;
using bririlin.unity.util;
using main;
using data;

namespace form
{
    public partial class SubForm : MyFormBase, JRunnable
    {
        /// <summary>
        /// Called once per frame, so what it shows depends on frame_: an early call shows less than
        /// a later one. successMoveSale halves the total and moves the later elements 32 frames
        /// earlier. resultOpenTresure_ switches the bottom area between the experience gauge with
        /// its OK button and the treasure event view.
        /// </summary>
        public void DrawMoveSalesResult(Graphics g)
        {
            apdat_.DrawWindow(g, 220, 180, 10, "営業結果");
            // The inner box is 16 pixels taller while the treasure view is open (215 against 199),
            // which leaves room for the treasure bottom drawn near the end.
            if (resultOpenTresure_)
            {
                apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 215);
            }
            else
            {
                apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 200 - 1);
            }

            /**
         * 【各個売り上げというか、この値段で、この個数売れました枠】
         */
            int y2 = 1;
            /* 一列目から三列目の個数 */
            int sellNum1 = sellNum1 = GameForm.GetMoveSellOkashi1Amount();
            ;
            int sellNum2 = sellNum2 = GameForm.GetMoveSellOkashi2Amount();
            ;
            int sellNum3 = sellNum3 = GameForm.GetMoveSellOkashi3Amount();
            // The amounts and sweets are paired by position, amount 1 with moveSaleSweets_1 and so
            // on, and each of the three rows below uses one pair.
            Sweets s1 = GameForm.moveSaleSweets_1;
            Sweets s2 = GameForm.moveSaleSweets_2;
            Sweets s3 = GameForm.moveSaleSweets_3;
            /* 各それぞれの数字を作る */
            int c1 = Graph.Easing(0, sellNum1, 20, frame_ - 30, 10);
            // Each displayed count is eased from 0 toward its sold amount with frame_ - 30 as the
            // time argument, so the shown count follows the animation frame rather than starting
            // at the final amount.
            int c2 = Graph.Easing(0, sellNum2, 20, frame_ - 30, 10);
            int c3 = Graph.Easing(0, sellNum3, 20, frame_ - 30, 10);
            string n1 = AppData.CommaSeparate(s1.sellPrice_);
            string n2 = AppData.CommaSeparate(s2.sellPrice_);
            string n3 = AppData.CommaSeparate(s3.sellPrice_);
            // The total is built from the eased counts, not the final amounts, so it climbs along
            // with them. For example, prices 120, 200 and 80 with counts 3, 2 and 5 give 360 + 400
            // + 400 = 1160.
            int sum = 0;
            sum += c1 * s1.sellPrice_;
            sum += c2 * s2.sellPrice_;
            sum += c3 * s3.sellPrice_;
            // A failed sale halves the total: 1160 becomes 580, and then AppData.RoundNum(580) is
            // added to it. The total label below carries the (50%) suffix in this case.
            if (!successMoveSale)
            {
                sum /= 2;
                sum += AppData.RoundNum(sum);
            }

            int step = frame_;
            int chokoPos = 0;
            int strawberryPos = 0;
            int natumanPos = 0;

            /* テキスト位置 */
            chokoPos = 41;
            // Row y positions come from shared constants used as plain numbers:
            // TYPE_INTERIOR_SELECT_HASHIRA for row 1, TYPE_SELECT_KYOUKA_COURSE for row 2 and
            // TYPE_SPECIAL_MINI_WINDOW_GET_TICKET for row 3. Rows 2 and 3 reuse the same constant
            // for their price and count, while row 1 draws those at y 84.
            strawberryPos = TYPE_INTERIOR_SELECT_HASHIRA;

            natumanPos = 41;

            int salesPos = TYPE_SELECT_KYOUKA_COURSE;
            int salesFirstPos = 41;
            int ycream = TYPE_SPECIAL_MINI_WINDOW_GET_TICKET;

            Font f = g.GetFont(null);
            int fSize = f.GetSize();
            // Non-Japanese text is drawn at size 10. fSize keeps the starting size so that the end
            // of the method can put it back.
            if (!Jp())
            {
                f.SetSize(10, true);
                g.SetFont(f);
            }
            /* 売上枠 */
            if (successMoveSale || (!successMoveSale))
            {
                // The three row background strips are 17 pixels apart (y 82, 99, 116), one behind
                // each row of text.
                if (frame_ >= 0)
                {
                    main.AppData.resEffect_.DrawSeb(g, 22, 82, 59, 0);
                }

                if (frame_ >= 0)
                {
                    main.AppData.resEffect_.DrawSeb(g, 22, 82 + 17, 59, 0);
                }

                if (frame_ >= 0)
                {
                    main.AppData.resEffect_.DrawSeb(g, 22, 82 + 34, 59, 0);
                }

                // Each row is revealed by a clip rectangle whose height is frame_. At frame 5 only
                // the top 5 pixels of each row show, and a row is complete once frame_ reaches its
                // text height. Names are clipped to x below 125 so they stay left of the price
                // column, while the icon, price and count use the full 240 width.
                step = frame_;
                g.ClipRect(0, strawberryPos - 1, 125, step, true);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(s1.name_, chokoPos, strawberryPos);
                g.ClearClip();
                g.ClipRect(0, strawberryPos - 1, 240, step, true);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                s1.DrawMiniIcon(g, 22, TYPE_INTERIOR_SELECT_HISASHI);
                // The price is drawn with anchor 4 at x 175, the × sign starts at 176, and the
                // count is drawn with anchor 4 at 215.
                g.DrawString(n1 + apdat_.GetCurrncy(), 175, 84, 4);
                g.DrawString("×", 176, 84);
                g.DrawString(MyFormBase.LT("", c1), 215, 84, 4);
                g.ClearClip();
                g.ClipRect(0, salesPos - 1, 125, step, true);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(s2.name_, natumanPos, salesPos);
                g.ClearClip();
                g.ClipRect(0, salesPos - 1, 240, step, true);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                s2.DrawMiniIcon(g, 22, TYPE_INTERIOR_SELECT_TABLE + 10);
                g.DrawString(n2 + apdat_.GetCurrncy(), 175, TYPE_SELECT_KYOUKA_COURSE, 4);
                g.DrawString("×", 176, 101);
                g.DrawString(MyFormBase.LT("", c2), 215, TYPE_SELECT_KYOUKA_COURSE, 4);
                g.ClearClip();
                g.ClipRect(0, ycream - 1, 125, step, true);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(s3.name_, salesFirstPos, ycream);
                g.ClearClip();
                g.ClipRect(0, ycream - 1, 240, step, true);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                s3.DrawMiniIcon(g, 22, TYPE_CHARA_MAKE_LOWER);
                g.DrawString(n3 + apdat_.GetCurrncy(), 175, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 4);
                g.DrawString("×", 176, 118);
                g.DrawString(MyFormBase.LT("", c3), 215, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 4);
                g.ClearClip();

                // The total line is clipped to a height of 1.3 × frame_, so it unfolds faster than
                // the rows above it. At frame 20 it shows 26 pixels.
                g.ClipRect(0, TYPE_MATERIAL_USE_ITEM_LIST + 31 + 7, 240, (step * 13) / 10,
                    true);
                main.AppData.resEffect_.DrawSeb(g, 21, TYPE_MATERIAL_USE_ITEM_LIST + 31 + 8, 50,
                    0);
                string p = AppData.CommaSeparate(sum);
                // Only the failed-sale label goes through LT and gets the (50%) suffix, and it
                // starts at x 31 instead of 41.
                if (!successMoveSale)
                {
                    g.DrawString(LT("売上合計") + "(50%)", 31, TYPE_MATERIAL_USE_ITEM_LIST + 42);
                }
                else
                {
                    g.DrawString("売上合計", 41, TYPE_MATERIAL_USE_ITEM_LIST + 42);
                }

                g.DrawString(p + apdat_.GetCurrncy(), 215, TYPE_MATERIAL_USE_ITEM_LIST + 42, 4);
                g.ClearClip();
            }

            // The three rarity counts appear one after another, 15 frames apart, at TIME_CHECK_MY
            // - 270, -255 and -240. step2 moves them, and the gauge and button after them, 32
            // frames earlier after a failed sale. Each count stays on screen once its frame is
            // reached, and the columns are 64 pixels apart (x 75, 139, 203).
            int rare1N = GameForm.GetRare1Amount();
            int rare2N = GameForm.GetRare2Amount();
            int rare3N = GameForm.GetRare3Amount();
            int step2 = 0;
            if (!successMoveSale)
            {
                step2 = -32;
            }

            int decoY = -18;
            int s;
            if (frame_ >= TIME_CHECK_MY - 270 + step2)
            {
                s = frame_ - (TIME_CHECK_MY - 270 + step2);
                /* アイコン */
                main.AppData.resEffect_.DrawSeb(g, 25, 150, 58, 0);

                /* 枠 */
                main.AppData.resEffect_.DrawSeb(g, 27, 168 + y2 + decoY, 32, 8);
                if (s < 10)
                {
                    main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, rare1N,
                        75, 177 + y2 + decoY, 2);
                }
                else
                {
                    main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, rare1N,
                        75, 177 + y2 + decoY, 2);
                }
            }

            if (frame_ >= TIME_CHECK_MY - 255 + step2)
            {
                s = frame_ - (TIME_CHECK_MY - 255 + step2);
                /* アイコン */
                main.AppData.resEffect_.DrawSeb(g, 89, 150, 58, 0);

                /* 枠 */
                main.AppData.resEffect_.DrawSeb(g, 91, 168 + y2 + decoY, 32, 10);
                if (s < 10)
                {
                    main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, rare2N,
                        75 + 64, 177 + y2 + decoY, 2);
                }
                else
                {
                    main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, rare2N,
                        75 + 64, 177 + y2 + decoY, 2);
                }
            }

            if (frame_ >= TIME_CHECK_MY - 240 + step2)
            {
                s = frame_ - (TIME_CHECK_MY - 240 + step2);
                /* アイコン */
                main.AppData.resEffect_.DrawSeb(g, 143 + 10, 150, 58, 0);

                /* 枠 */
                main.AppData.resEffect_.DrawSeb(g, 145 + 10, 168 + y2 + decoY, 32, 11);
                if (s < 10)
                {
                    main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, rare3N,
                        75 + 64 + 64, 177 + y2 + decoY, 2);
                }
                else
                {
                    main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, rare3N,
                        75 + 64 + 64, 177 + y2 + decoY, 2);
                }
            }
            /* 経験値(ここから) */
            bool isLevelMax = false;
            // isLevelMax holds when the level after the stored one equals the constant
            // TYPE_RECIPE_LABO. In that case the gauge is drawn full and sprite 368 is drawn on
            // top of it.
            if (GameForm.GetMoveSaleLv() + 1 == TYPE_RECIPE_LABO)
            {
                isLevelMax = true;
            }

            // The experience area is skipped while resultOpenTresure_ is set. The number drawn is
            // nowGetExp_, while exp from GetMoveSaleExp only feeds the gauge percentage.
            if (frame_ >= TIME_CHECK_MY - 226 + step2 && (!resultOpenTresure_))
            {
                main.AppData.resEffect_.DrawSeb(g, 22, 180, 60, 0);
                int exp = GameForm.GetMoveSaleExp();
                int level = GameForm.GetMoveSaleLv();
                main.AppData.GetInstance()
                    .DrawNumImage(g, TYPE_CLEARPOINT, nowGetExp_, 100 + 23, 180 + 3, 4);
                int s1plusX = 0;
                s1plusX = 0 + 40 - 10;
                main.AppData.resCom_.DrawSeb(g, 100 - s1plusX, 183, 58, 11);
                int yakuwari = GameForm.GetNextSaleLevelPercent(exp);
                int seekGaugeUnit = 40;
                // The gauge is 40 pixels wide at 100%, so 65% gives 40 * 65 / 100 = 26 pixels.
                // Multiplying before dividing matters here, because 65 / 100 on its own would be 0
                // in integer arithmetic.
                int row = seekGaugeUnit * yakuwari / 100;
                int posX = 172;
                int posY = 186;
                // Clipping the full bar sprite to row pixels draws a partial bar. When row is 0
                // the clip and draw are skipped, and the bar is empty.
                if (row > 0)
                {
                    g.SetClip(posX, posY, row, 6);
                    main.AppData.resEffect_.DrawSeb(g, posX - 1, posY - 2, TYPE_SHOP_RANKING, 0);
                    g.ClearClip();
                }

                if (isLevelMax)
                {
                    g.SetClip(posX, posY, seekGaugeUnit, 6);
                    main.AppData.resEffect_.DrawSeb(g, posX - 1, posY - 2, TYPE_SHOP_RANKING, 0);
                    g.ClearClip();
                    main.AppData.resCom_.DrawSeb(g, posX + 6, posY - 4, 368);
                }

                // The level shown is the stored level plus one.
                main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, level + 1,
                    159, 182, 2);
                // While resultDrawLevelUp is above 0, t = 40 - resultDrawLevelUp picks the sprite
                // frame: frame 1 for t 0–2, frame 2 for t 3–5, frame 1 for t 6–8, and frame 0
                // otherwise. For example, resultDrawLevelUp 36 gives t 4 and frame 2.
                if (resultDrawLevelUp > 0)
                {
                    int t = seekGaugeUnit - resultDrawLevelUp;
                    int i = 0;
                    if (0 <= t && t <= 2)
                    {
                        i = 1;
                    }

                    if (3 <= t && t <= 5)
                    {
                        i = 2;
                    }

                    if (6 <= t && t <= 8)
                    {
                        i = 1;
                    }

                    if (resultNowLevelUpSum >= 2)
                    {
                        main.AppData.resCom_.DrawSeb(g, 126, 173, 59, i);
                    }
                    else
                    {
                        main.AppData.resCom_.DrawSeb(g, 126, 173, 59, i);
                    }
                }
            }

            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // The place name is looked up from thisPlaceId_ and drawn at x 120 with anchor 2.
            string m = MoveSellOccurence.GetPlaceName(thisPlaceId_);
            g.DrawString(m, 120, 63, 2);

            if (!resultOpenTresure_)
            {
                // The OK button waits countRollFrame_ frames beyond TIME_CHECK_MY - 200 + step2.
                // Its touch area is 25 × 30 from (103, 194), centred near (115, 209), and it
                // registers id 2 with value 131072 and TouchOption 4.
                if (frame_ >= TIME_CHECK_MY - 200 + countRollFrame_ + step2)
                {
                    int xF = 40;

                    g.SetColor(main.AppData.COLOR_SELECT_FILL);
                    g.FillRect(51 + xF, 202, 59, 15);
                    main.AppData.resCom_.seb[6].Draw(g, TYPE_TAP_JOY + xF, 210, main.AppData.resCom_.img,
                        -1);
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString("了解", 80 + xF, 204, 2);
                    int touchWidth = 25;
                    int touchHeight = 30;
                    surface.GameView.AddTouch(g, 2, 75 - touchWidth / 2 + xF, 209 - touchHeight / 2,
                        touchWidth, touchHeight, 131072, TouchOption.Create(4));
                }
            }
            else
            {
                // With the treasure view open, this panel, GameForm.DrawTresureEventBottom and
                // DrawTresureFukidashi take the place of the gauge and the OK button.
                main.AppData.resCom_.DrawSeb(g, 21, 181, 298);
                GameForm.DrawTresureEventBottom(g);
                DrawTresureFukidashi(g);
            }

            // The failed overlay is drawn after the rows, counts and button, so it lies over them.
            if (!successMoveSale)
            {
                DrawMoveSalesFailed(g);
            }

            int addBurstPosY = -10;
            // offsetY is half the height left after 77 pixels and TIME_CHECK_MY are taken away,
            // plus 41 (24 + 17 - 5 + 15 - 10). For example, a height of 320 with TIME_CHECK_MY 200
            // gives 43 / 2 = 21, and 21 + 41 = 62.
            int offsetY = (view_.GetGameHeight() - 24 - 53 - TIME_CHECK_MY) / 2
                    + 24 + 17 - 5
                    + 15
                    + addBurstPosY;
            GameForm.DrawBurstMedal(g, offsetY);

            // Sets the font back to the size read at the start and applies it again, so the size
            // 10 used for non-Japanese text is not left on g.
            f.SetSize(fSize, true);
            g.SetFont(f);
        }


        /**
     * 获得赏品详细 (武者修行)
     */
        public void DrawGetDendouTresureResult(Graphics g)
        {
            int miniYOffset = 15;

            // With a single page the title is plain. Otherwise LT fills <0> and <1> from the
            // tab-separated values, so the first of three pages (pageMaxNow_ 2) reads 1/3.
            if (pageMaxNow_ == 0)
            {
                apdat_.DrawWindow(g, 232, 220, 10, "獲得賞品詳細");
            }
            else
            {
                apdat_.DrawWindow(g, 232, 220, 10,
                    MyFormBase.LT("獲得賞品詳細 <0>/<1>", (page_ + 1) + "\t" + (pageMaxNow_ + 1)));
            }

            apdat_.DrawBox(g, 8, TYPE_HOME_MENU, 230, 217);

            int offset = 1;
            Font f = g.GetFont(null);
            // Item names use size 10, or size 8 for non-Japanese text, which is wrapped into a box
            // further down.
            f.SetSize(10, true);
            if (!Jp())
            {
                f.SetSize(8, true);
            }

            g.SetFont(f);
            main.AppData.resEffect_.DrawSeb(g, 49, 41, TYPE_EDUCATE_RESULT, 0);

            // 内容の枠.
            main.AppData.resEffect_.DrawSeb(g, 49, 41, TYPE_EDUCATE, 0);
            main.AppData.resEffect_.DrawSeb(g, 49 + 49, 41, TYPE_EDUCATE, 1);
            main.AppData.resEffect_.DrawSeb(g, 49 + 49 + 50, 41, TYPE_EDUCATE, 2);

            // Each page covers ten slots of nowGetDendouItem and nowGetDendouBoxKind, starting at
            // page_ * 10, so page 2 reads slots 20–29. Both arrays therefore need at least (page_
            // + 1) * 10 entries.
            int page = page_ * 10;

            int cn = 0;
            int nx = 0;
            int ny = 0;

            int space = 30;
            int size = 109;

            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            for (int i = page; i < page + 10; i++)
            {
                int miniY = 18;
                int itemNo = nowGetDendouItem[i];
                int tresureKind = nowGetDendouBoxKind[i];
                // Slots holding -1 are skipped without advancing cn, so the remaining items pack
                // into the grid with no gaps.
                if (itemNo == -1)
                {
                    continue;
                }

                // cn fills a two-column grid row by row, with cells 109 wide and 30 high. Cell 3
                // is column 1 of row 1, which puts the name at x 58 + 109 = 167 and y 86 + 30 + 2
                // - 15 + 2 = 105.
                ny = cn / 2;
                nx = cn % 2;
                int c = 23;
                int plusX = -2;
                int plusY = -4;
                // The item icon sits at x = 41 + 109·nx and y = 71 + 30·ny. plusX is added to y
                // here, not to x.
                int x = 58 + nx * size - 30 + c - 10;
                int y = 80 + 3 + 3 + ny * space - 15 - 7 + plusX + 9;

                /* 真ん中線 */
                main.AppData.resCom_.DrawSeb(g, 39 + nx * size, 80 + space * ny - 15, 299, 0);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                int gPosX = 75 + nx * size - 18;
                int gPosY = 86 + ny * space + 2 - 6 - 15;
                main.AppData.resEffect_.DrawSeb(g, x, y, TYPE_EDUCATE, 0);
                string itemName = data.MoveItem.GetName(itemNo);
                // Item numbers of 200 and above take their name from Dendou.GetFeatureName instead
                // of MoveItem. They also blink between two oranges, and their rarity is fixed at
                // 6.
                if (itemNo >= 200)
                {
                    itemName = Dendou.GetFeatureName(itemNo);
                }

                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                if (itemNo >= 200)
                {
                    // (frame_ / 10) % 2 flips every 10 frames: frames 0–9 use the darker orange
                    // and frames 10–19 the lighter one.
                    if ((frame_ / 10) % 2 == 0)
                    {
                        g.SetColor(219, 105, 0);
                    }
                    else
                    {
                        g.SetColor(227, 146, 0);
                    }
                }

                // Japanese names are drawn as one line. Names in other languages are wrapped by
                // TextLayout into a 50 × 25 box in the current colour, so the orange blink carries
                // over.
                if (Jp())
                {
                    g.DrawString(itemName, 58 + nx * size, 86 + ny * space + 2 - 15 + 2);
                }
                else
                {
                    TextLayout.Draw(g, itemName, 58 + nx * size, 86 + ny * space + 2 - 15 + 2, 50, 25,
                        g.GetColor());
                }

                int rare = data.MoveItem.GetRare(itemNo);
                /* 特殊なレア度 */
                if (itemNo >= 200)
                {
                    rare = 6;
                }

                // レア度に応じた枠
                DrawRareGauge(g, rare, gPosX, gPosY);

                int ib = 18;
                // The box kind picks the icon frame at the left of the cell: 0 gives 8, 1 gives
                // 10, 2 gives 11, 3 gives 2, and any other value gives 18.
                if (tresureKind == 0)
                {
                    ib = 8;
                }
                else if (tresureKind == 1)
                {
                    ib = 10;
                }
                else if (tresureKind == 2)
                {
                    ib = 11;
                }
                else if (tresureKind == 3)
                {
                    ib = 2;
                }

                main.AppData.resEffect_.DrawSeb(g, 22 + nx * size - 10, 80 + space * ny - 15, 32, ib);

                cn++;
            }

            f.SetSize(0, true);
            g.SetFont(f);

            int manSukimaOffsetY = 19;
            /* ボタン */
            g.SetColor(main.AppData.COLOR_SELECT_FILL);
            g.FillRect(100, 202 + manSukimaOffsetY, 40, 15);
            main.AppData.resCom_.seb[6].Draw(g, 100 + 46, 210 + manSukimaOffsetY, main.AppData.resCom_.img,
                -1);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString("了解", 120, 204 + manSukimaOffsetY, 2);


            // The OK touch area is 60 × 25, starting at x 90 and y 216 (209 - 12 + 19), and covers
            // the button drawn from x 100 to 140.
            int touchWidth = 30;
            int touchHeight = 25;
            surface.GameView.AddTouch(g, 2, 120 - touchWidth, 209 - touchHeight / 2 + manSukimaOffsetY,
                touchWidth * 2, touchHeight);
            // Page arrows are added only when there is more than one page. frame_ % 20 / 5 steps
            // through 0, 1, 2 and 3, five frames each, so each arrow moves outward by up to 3
            // pixels and snaps back every 20 frames.
            if (pageMaxNow_ > 0)
            {
                surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 28,
                    main.AppData.resCom_.seb[16], 3, 16);
                surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 28,
                    main.AppData.resCom_.seb[16], 2, 18);
            }
        }

        /**
     * 獲得賞品詳細
     */
        public void DrawGetConcourTresureResult(Graphics g)
        {
            int miniYOffset = 15;

            // Uses the same layout as the Dendou page, but the title joins the page numbers
            // directly without LT, and there is no box-kind array and no special case for numbers
            // of 200 and above.
            if (pageMaxNow_ == 0)
            {
                apdat_.DrawWindow(g, 232, 220, 10, "獲得賞品詳細");
            }
            else
            {
                apdat_.DrawWindow(g, 232, 220, 10,
                    "獲得賞品詳細 " + (page_ + 1) + "/" + (pageMaxNow_ + 1));
            }

            apdat_.DrawBox(g, 8, TYPE_HOME_MENU, 230, 217);

            int offset = 1;
            Font f = g.GetFont(null);
            f.SetSize(10, true);
            if (!Jp())
            {
                f.SetSize(8, true);
            }

            g.SetFont(f);
            main.AppData.resEffect_.DrawSeb(g, 49, 41, TYPE_EDUCATE_RESULT, 0);

            // 内容の枠.
            main.AppData.resEffect_.DrawSeb(g, 49, 41, TYPE_EDUCATE, 0);
            main.AppData.resEffect_.DrawSeb(g, 49 + 49, 41, TYPE_EDUCATE, 1);
            main.AppData.resEffect_.DrawSeb(g, 49 + 49 + 50, 41, TYPE_EDUCATE, 2);

            // Reads ten slots of nowGetConcourItem from page_ * 10. As on the Dendou page, slots
            // holding -1 are skipped without using a grid cell.
            int page = page_ * 10;

            int cn = 0;
            int nx = 0;
            int ny = 0;

            int space = 30;
            int size = 109;

            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            for (int i = page; i < page + 10; i++)
            {
                int miniY = 18;
                int itemNo = nowGetConcourItem[i];
                if (itemNo == -1)
                {
                    continue;
                }

                ny = cn / 2;
                nx = cn % 2;
                int c = 23;
                int plusX = -2;
                int plusY = -4;
                int x = 58 + nx * size - 30 + c - 10;
                int y = 80 + 3 + 3 + ny * space - 15 - 7 + plusX + 9;

                /* 真ん中線 */
                main.AppData.resCom_.DrawSeb(g, 39 + nx * size, 80 + space * ny - 15, 299, 0);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                int gPosX = 75 + nx * size - 18;
                int gPosY = 86 + ny * space + 2 - 6 - 15;
                main.AppData.resEffect_.DrawSeb(g, x, y, TYPE_EDUCATE, 0);
                string itemName = data.MoveItem.GetName(itemNo);
                if (Jp())
                {
                    g.DrawString(itemName, 58 + nx * size, 86 + ny * space + 2 - 15 + 2);
                }
                else
                {
                    TextLayout.Draw(g, itemName, 58 + nx * size, 86 + ny * space + 2 - 15 + 2, 50, 25,
                        g.GetColor());
                }

                int rare = data.MoveItem.GetRare(itemNo);

                // レア度に応じた枠
                DrawRareGauge(g, rare, gPosX, gPosY);

                int ib = 18;

                // Here the icon frame comes from the rarity: 1–2 give 8, 3–4 give 10, 5 gives 11,
                // and any other value gives 18.
                if (rare == 1 || rare == 2)
                {
                    ib = 8;
                }
                else if (rare == 3 || rare == 4)
                {
                    ib = 10;
                }
                else if (rare == 5)
                {
                    ib = 11;
                }

                main.AppData.resEffect_.DrawSeb(g, 22 + nx * size - 10, 80 + space * ny - 15, 32, ib);

                cn++;
            }

            f.SetSize(0, true);
            g.SetFont(f);

            int manSukimaOffsetY = 19;
            /* ボタン */
            g.SetColor(main.AppData.COLOR_SELECT_FILL);
            g.FillRect(100, 202 + manSukimaOffsetY, 40, 15);
            main.AppData.resCom_.seb[6].Draw(g, 100 + 46, 210 + manSukimaOffsetY, main.AppData.resCom_.img,
                -1);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString("了解", 120, 204 + manSukimaOffsetY, 2);


            int touchWidth = 30;
            int touchHeight = 25;
            surface.GameView.AddTouch(g, 2, 120 - touchWidth, 209 - touchHeight / 2 + manSukimaOffsetY,
                touchWidth * 2, touchHeight);
            if (pageMaxNow_ > 0)
            {
                surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 28,
                    main.AppData.resCom_.seb[16], 3, 16);
                surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 28,
                    main.AppData.resCom_.seb[16], 2, 18);
            }
        }

        /// <summary>
        /// Lists the rewards read through GameForm.SeekRewardAt, ten per page. Each row shows an
        /// event, a medal count or an item, whichever the reward carries first.
        /// </summary>
        public void DrawMoveSalesTresureResult(Graphics g)
        {
            int miniYOffset = 15;

            if (pageMaxNow_ == 0)
            {
                apdat_.DrawWindow(g, 232, 220, 10, LT("獲得宝箱詳細"));
            }
            else
            {
                apdat_.DrawWindow(g, 232, 220, 10,
                    LT("獲得宝箱詳細") + " " + (page_ + 1) + "/" + (pageMaxNow_ + 1));
            }

            apdat_.DrawBox(g, 8, TYPE_HOME_MENU, 230, 217);

            int offset = 1;
            Font f = g.GetFont(null);
            f.SetSize(10, true);
            if (!Jp())
            {
                f.SetSize(8, true);
            }

            g.SetFont(f);
            /* 宝箱解放中の文字 */
            main.AppData.resEffect_.DrawSeb(g, 49, 41, TYPE_EDUCATE_RESULT, 0);

            // 内容の枠.
            main.AppData.resEffect_.DrawSeb(g, 49, 41, TYPE_EDUCATE, 0);
            main.AppData.resEffect_.DrawSeb(g, 49 + 49, 41, TYPE_EDUCATE, 1);
            main.AppData.resEffect_.DrawSeb(g, 49 + 49 + 50, 41, TYPE_EDUCATE, 2);

            // The + 1 starts page 0 at reward index 1, so index 0 is never listed here, and page p
            // covers indices 10p + 1 to 10p + 10.
            int page = page_ * 10 + 1;

            int cn = 0;
            int nx = 0;
            int ny = 0;

            int space = 30;
            int size = 109;

            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            for (int i = page; i < page + 10; i++)
            {
                int tresureKind = GameForm.SeekRewardAt(i).kind_;
                // A kind of -1 marks an empty slot, which is skipped without using a grid cell.
                if (tresureKind == -1)
                {
                    continue;
                }

                ny = cn / 2;
                nx = cn % 2;
                int c = 23;
                int plusX = -2;
                int plusY = -4;
                int x = 58 + nx * size - 30 + c - 10;
                int y = 80 + 3 + 3 + ny * space - 15 - 7 + plusX + 9;

                /* 真ん中線 */
                main.AppData.resCom_.DrawSeb(g, 39 + nx * size, 80 + space * ny - 15, 299, 0);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);

                /* アイコン */
                int logIcon = MoveSellOccurence.GetLogIconIdFromKind(tresureKind);

                // The icon at the left of the cell comes from the reward kind through
                // GetLogIconIdFromKind.
                main.AppData.resEffect_.DrawSeb(g, 22 + nx * size - 10, 80 + space * ny - 15, 32, logIcon);

                int gPosX = 75 + nx * size - 18;
                int gPosY = 86 + ny * space + 2 - 6 - 15;

                // A reward shows its event when eventId is not -1. Otherwise it shows its medals
                // when rewardMedal is above 0, and otherwise its item when rewardItem is not -1.
                // If none of these applies, only the icon and the divider are drawn, but cn still
                // advances, so that cell stays otherwise empty.
                int eventId = GameForm.SeekRewardAt(i).rewardEvent_;
                int rewardMedal = GameForm.SeekRewardAt(i).rewardMedal_;
                int rewardItem = GameForm.SeekRewardAt(i).rewardItem_;
                if (eventId != -1)
                {
                    /* アイコン */
                    main.AppData.resEffect_.DrawSeb(g, x, y, TYPE_EDUCATE, 1);

                    /* アイテム名or細かい補足 */
                    string itemName = MoveSellOccurence.GetEventName(eventId);
                    if (Jp())
                    {
                        g.DrawString(itemName, 58 + nx * size, 86 + ny * space + 2 - 15 + 2);
                    }
                    else
                    {
                        // For non-Japanese text the box is 60 wide here, against 50 on the other
                        // prize pages, and it starts 2 pixels higher than the Japanese line.
                        TextLayout.Draw(g, itemName, 58 + nx * size, 86 + ny * space + 2 - 15, 60,
                            25, g.GetColor());
                    }

                    /* レア度 */
                    int rare = data.MoveItem.GetEventRewardRare(eventId);
                    DrawRareGauge(g, rare, gPosX, gPosY);
                    // Showing any event reward sets gyousyouGetEvent_. Nothing in this method
                    // clears it, so it stays set for later code to read.
                    gyousyouGetEvent_ = true;
                }
                else if (rewardMedal > 0)
                {
                    /* アイコン */
                    main.AppData.resEffect_.DrawSeb(g, x, y, TYPE_EDUCATE, 2);

                    /* アイテム名or細かい補足 */
                    if (Jp())
                    {
                        // The medal count is drawn as text through LT. Its rarity is looked up
                        // with rewardMedal + 2, so 3 medals use entry 5.
                        g.DrawString(MyFormBase.LT("", rewardMedal),
                            58 + nx * size, 86 + ny * space + 2 - 15);
                    }
                    else
                    {
                        TextLayout.Draw(g, MyFormBase.LT("", rewardMedal), 58 + nx * size,
                            86 + ny * space + 2 - 15, 60, 25, g.GetColor());
                    }

                    /* レア度 */
                    int rare = data.MoveItem.GetMedalRewardRare(rewardMedal + 2);

                    // レア度に応じた枠
                    DrawRareGauge(g, rare, gPosX, gPosY);
                }
                else if (rewardItem != -1)
                {
                    /* アイコン */
                    main.AppData.resEffect_.DrawSeb(g, x, y, TYPE_EDUCATE, 0);

                    /* アイテム名or細かい補足 */
                    string itemName = data.MoveItem.GetName(rewardItem);
                    if (Jp())
                    {
                        g.DrawString(itemName, 58 + nx * size, 86 + ny * space + 2 - 15 + 2);
                    }
                    else
                    {
                        TextLayout.Draw(g, itemName, 58 + nx * size, 86 + ny * space + 2 - 15, 60,
                            25, g.GetColor());
                    }

                    /* レア度 */
                    int rare = data.MoveItem.GetRare(rewardItem);
                    DrawRareGauge(g, rare, gPosX, gPosY);
                }

                cn++;
            }

            f.SetSize(0, true);
            g.SetFont(f);

            int manSukimaOffsetY = 19;
            /* ボタン */
            g.SetColor(main.AppData.COLOR_SELECT_FILL);
            g.FillRect(100, 202 + manSukimaOffsetY, 40, 15);
            main.AppData.resCom_.seb[6].Draw(g, 100 + 46, 210 + manSukimaOffsetY, main.AppData.resCom_.img,
                -1);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString("了解", 120, 204 + manSukimaOffsetY, 2);


            int touchWidth = 30;
            int touchHeight = 25;
            surface.GameView.AddTouch(g, 2, 120 - touchWidth, 209 - touchHeight / 2 + manSukimaOffsetY,
                touchWidth * 2, touchHeight);
            // These are the same touch areas as on the other prize pages: OK at id 2, and arrows
            // at id 1 with the values 3/16 and 2/18.
            if (pageMaxNow_ > 0)
            {
                surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 28,
                    main.AppData.resCom_.seb[16], 3, 16);
                surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 28,
                    main.AppData.resCom_.seb[16], 2, 18);
            }
        }
    }
}
