/*
 * Draws the past traveling-sales log screen inside SubForm's 240 by 208 area, using state kept on
 * GameForm. Four log vectors, movePastLog1_ to movePastLog4_, each supply one row: the first entry
 * gives the place, date and departure time, and the last entry's kind_ picks a blue success or red
 * failure label. Drawing follows a fixed order: the text rows and the select_ highlight, then a
 * full-area light blue fill, the four row frames, touch regions for non-empty rows, and finally
 * the title header on top. The field select_ is the index of the highlighted row.
 */
using bririlin.unity.ui;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /** フォームタイプ：玄関選択画面 */
        public const int TYPE_INTERIOR_SELECT_GENKAN = 80;
        /** フォームタイプ：雨戸選択画面 */
        public const int TYPE_INTERIOR_SELECT_SHUTTER = 85;
        /** フォームタイプ：伝動宝箱取得結果 */
        public const int TYPE_GET_DENDOU_TRESURE_RESULT = 105;

        /// <summary>
        /// Index of the highlighted row, 0 to 3 for the four log rows; DrawMoveSalesPastLog turns
        /// it into a 40-pixel band.
        /// </summary>
        int select_;

        // 過去行商ログ描画
        public void DrawMoveSalesPastLog(Graphics g)
        {
            g.SetColor(255, 255, 255);
            g.FillRect(0, 0, 240, 208);

            int nowStamina = 0;
            int nowCharm = 0;
            int nowKutikomi = 0;
            int nowMoney = 0;

            if (scrollLog_ == 0 || GameForm.allMoveSellOccurenece_.Size() == 0)
            {
                nowStamina = 50;
                nowCharm = 0;
                nowKutikomi = 0;
                nowMoney = 0;
            }
            else if (scrollLog_ - 1 < 0)
            {
                data.MoveSellOccurence mso = (data.MoveSellOccurence)
                    GameForm.allMoveSellOccurenece_.ElementAt(0);

                nowStamina = mso.nowStamina_;
                nowCharm = mso.nowCharm_;
                nowKutikomi = mso.nowKutikomi_;
                nowMoney = mso.nowMoney_;
            }
            else if (scrollLog_ - 1 >= GameForm.allMoveSellOccurenece_.Size())
            {
                int n = GameForm.GetNowLogReleasedEvent();

                data.MoveSellOccurence mso = (data.MoveSellOccurence)
                    GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size() - 1);

                nowStamina = mso.nowStamina_;
                nowCharm = mso.nowCharm_;
                nowKutikomi = mso.nowKutikomi_;
                nowMoney = mso.nowMoney_;

            }
            else
            {
                data.MoveSellOccurence mso = (data.MoveSellOccurence)
                   GameForm.allMoveSellOccurenece_.ElementAt(scrollLog_ - 1);

                nowStamina = mso.nowStamina_;
                nowCharm = mso.nowCharm_;
                nowKutikomi = mso.nowKutikomi_;
                nowMoney = mso.nowMoney_;

            }

            // Each vector holds the entries of one past trip. An empty vector leaves its row
            // without text and without a touch region, though its frame is still drawn further
            // down.
            java.util.Vector v1 = GameForm.movePastLog1_;
            java.util.Vector v2 = GameForm.movePastLog2_;
            java.util.Vector v3 = GameForm.movePastLog3_;
            java.util.Vector v4 = GameForm.movePastLog4_;

            g.SetColor(main.AppData.COLOR_SELECT_FILL);
            // The band starts 10 pixels above the row's text y. For example, select_ 1 gives y 40
            // + 40 - 10 = 70, so the band covers 70 to 110 around the second row's text at y 80
            // and 95.
            g.FillRect(0, 40 + select_ * 40 - 10, 240, 40);

            // Vertical offset of a row's second line, so the date and time sit 15 pixels below the
            // place name.
            int mo = 15;

            if (v1.Size() > 0)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                // ○×実装
                g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)v1.ElementAt(0)).placeID_), 100, 40);
                // LT receives the "<0>/<1>" template and the month and day joined by a tab into
                // one argument string. Hour and minute follow the same pattern on the next line.
                g.DrawString(LT("<0>/<1>", "" + ((data.MoveSellOccurence)v1.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)v1.ElementAt(0)).releaseTimeDay_), 50, 40 + mo);
                g.DrawString(LT("<0>:<1>出発", "" + ((data.MoveSellOccurence)v1.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)v1.ElementAt(0)).releaseTimeMinute_), 100, 40 + mo);

                // Only the trip's last entry decides the label: kind_ 35 gives blue 成功, and any
                // other kind_ gives red 失敗. The label is drawn at x 40, to the left of the place
                // name.
                if (((data.MoveSellOccurence)v1.ElementAt(v1.Size() - 1)).kind_ == 35)
                {
                    g.SetColor(0, 0, 255);
                    g.DrawString("成功", 40, 40);
                }
                else
                {
                    g.SetColor(255, 0, 0);
                    g.DrawString("失敗", 40, 40);
                }
            }

            // Same layout as the first row, shifted down 40 pixels to y 80. Rows three and four
            // use y 120 and 160.
            if (v2.Size() > 0)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)v2.ElementAt(0)).placeID_), 100, 80);
                g.DrawString(LT("<0>/<1>", "" + ((data.MoveSellOccurence)v2.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)v2.ElementAt(0)).releaseTimeDay_), 50, 80 + mo);
                g.DrawString(LT("<0>:<1>出発", "" + ((data.MoveSellOccurence)v2.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)v2.ElementAt(0)).releaseTimeMinute_), 100, 80 + mo);

                if (((data.MoveSellOccurence)v2.ElementAt(v2.Size() - 1)).kind_ == 35)
                {
                    g.SetColor(0, 0, 255);
                    g.DrawString("成功", 40, 80);
                }
                else
                {
                    g.SetColor(255, 0, 0);
                    g.DrawString("失敗", 40, 80);
                }
            }

            if (v3.Size() > 0)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)v3.ElementAt(0)).placeID_), 100, 120);
                g.DrawString(LT("<0>/<1>", "" + ((data.MoveSellOccurence)v3.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)v3.ElementAt(0)).releaseTimeDay_), 50, 120 + mo);
                g.DrawString(LT("<0>:<1>出発", "" + ((data.MoveSellOccurence)v3.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)v3.ElementAt(0)).releaseTimeMinute_), 100, 120 + mo);

                if (((data.MoveSellOccurence)v3.ElementAt(v3.Size() - 1)).kind_ == 35)
                {
                    g.SetColor(0, 0, 255);
                    g.DrawString("成功", 40, 120);
                }
                else
                {
                    g.SetColor(255, 0, 0);
                    g.DrawString("失敗", 40, 120);
                }
            }

            if (v4.Size() > 0)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)v4.ElementAt(0)).placeID_), 100, 160);
                g.DrawString(LT("<0>/<1>", "" + ((data.MoveSellOccurence)v4.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)v4.ElementAt(0)).releaseTimeDay_), 50, 160 + mo);
                g.DrawString(LT("<0>:<1>出発", "" + ((data.MoveSellOccurence)v4.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)v4.ElementAt(0)).releaseTimeMinute_), 100, 160 + mo);

                if (((data.MoveSellOccurence)v4.ElementAt(v4.Size() - 1)).kind_ == 35)
                {
                    g.SetColor(0, 0, 255);
                    g.DrawString("成功", 40, 160);
                }
                else
                {
                    g.SetColor(255, 0, 0);
                    g.DrawString("失敗", 40, 160);
                }
            }

            // Fills the entire 240 by 208 area with light blue before the frames are drawn.
            g.SetColor(156, 206, 255);

            //枠
            g.FillRect(0, 0, 240, 208);


            // Frame pitch: row i's frame and touch region start at y 48 + 39 * i, giving 48, 87,
            // 126 and 165, each 39 pixels tall.
            int nnnn = 39;

            DrawMoveSalePastLogFrame(g, v1, 0, 48 + nnnn * 0);
            DrawMoveSalePastLogFrame(g, v2, 0, 48 + nnnn * 1);
            DrawMoveSalePastLogFrame(g, v3, 0, 48 + nnnn * 2);
            DrawMoveSalePastLogFrame(g, v4, 0, 48 + nnnn * 3);

            // Each touch region matches its frame's rectangle and carries the code 131072 plus the
            // row index. Regions are registered only for rows that have entries.
            if (v1.Size() > 0)
            {
                surface.GameView.AddTouch(g, 2,
                    0, 48 + nnnn * 0, 240, nnnn, 131072);
            }
            if (v2.Size() > 0)
            {
                surface.GameView.AddTouch(g, 2,
                    0, 48 + nnnn * 1, 240, nnnn, 131073);
            }
            if (v3.Size() > 0)
            {
                surface.GameView.AddTouch(g, 2,
                    0, 48 + nnnn * 2, 240, nnnn, 131074);
            }
            if (v4.Size() > 0)
            {
                surface.GameView.AddTouch(g, 2,
                    0, 48 + nnnn * 3, 240, nnnn, 131075);
            }

            // Three nested rectangles, each inset one pixel, draw a 42-pixel header with a
            // two-tone border across the top of the screen.
            g.SetColor(19, 149, 182);
            g.FillRect(0, 0, 240, 42);
            g.SetColor(85, 160, 255);
            g.FillRect(1, 1, 238, 40);
            g.SetColor(47, 105, 236);
            g.FillRect(2, 2, 236, 38);

            g.SetColor(main.AppData.COLOR_TEXT_WHITE);
            // The title is drawn last so nothing covers it; x 120 is half of the 240 width.
            g.DrawString("過去の行商ログ", 120, 16, 2);
        }
    }
}
