/*
 * Draws two selection windows for a move-sale run and supplies the text tables they use.
 * DrawSelectTimeWindow shows the current and projected end time for the duration slot in
 * thisPlanTimeSelectId_. DrawSelectPlanWindow shows eight tactic slots and the details of
 * planSelect_. Both lock every slot at or above a count taken from GameForm using GetMoveSaleLv()
 * + 1, and show an LT message instead of details when the selection is locked. Each window
 * registers touch areas with consecutive ids in slot order, so a tap can be mapped back to a slot
 * index. The Get* helpers turn a tactic id 0–7 into names, skill names and description lines, and
 * GetPlanNeedTime reports the chosen duration from thisPlanTime_.
 */
using game;
using bririlin.unity.surface;
using surface;
using bririlin.unity.ui;
using main;

namespace form {
    public partial class SubForm : MyFormBase, java.lang.JRunnable {

        #region 時間選択

        /// <summary>
        /// Renders the duration picker: five buttons running from 30 minutes to 8 hours, with the
        /// selected one in its highlight frame and a badge under each unlocked slot. The top shows
        /// either the current and end times with a pacing hint, or a locked-slot message.
        /// </summary>
        public void DrawSelectTimeWindow(Graphics g) {
            // Slots 0 to availPlanCnt-1 are unlocked, so a selection index equal to or above this
            // count takes the locked-message branch below instead of the time display.
            int availPlanCnt = GameForm.GetMoveAvailTimeAmount(GameForm.GetMoveSaleLv() + 1);
            apdat_.DrawWindow(g, 220, 180, 10, "時間選択");
            apdat_.DrawBox(g, 18, TYPE_RECIPE_MOVESALE_SET, 220, 211);
            if (thisPlanTimeSelectId_ < availPlanCnt) {
                AppData.resEffect_.DrawSeb(g, 26, 70, TYPE_GET_CONCOUR_TRESURE_RESULT);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                string timeHour = string.Empty,
                    timeMinute = string.Empty;
                // The hour is padded with a leading space and the minute with a leading zero so
                // both fields keep two characters; for example, 9:05 becomes " 9" and "05".
                if (AppData.appliTimeHour_ <= 9)
                    timeHour = " " + AppData.appliTimeHour_;
                else
                    timeHour = string.Empty + AppData.appliTimeHour_;
                if (AppData.appliTimeMinute_ <= 9)
                    timeMinute = "0" + AppData.appliTimeMinute_;
                else
                    timeMinute = string.Empty + AppData.appliTimeMinute_;
                // LT receives month, day, hour and minute as one tab-separated string, in the
                // order of the <0> to <3> placeholders of the current-time label.
                string timeNow = LT("現在時刻 <0>月<1>日 <2>:<3>",
                       AppData.appliTimeMonth_ + "\t" + AppData.appliTimeDay_ + "\t" + timeHour + "\t" + timeMinute);
                g.DrawString(timeNow, 120, 79, 2);

                // Minutes added for each slot; slot 2 takes its minutes from the TYPE_TAP_JOY
                // constant rather than a literal, and an index outside 0–4 adds nothing.
                int timeMove = 0;
                if (thisPlanTimeSelectId_ == 0)
                    timeMove = 30;
                else if (thisPlanTimeSelectId_ == 1)
                    timeMove = 60;
                else if (thisPlanTimeSelectId_ == 2)
                    timeMove = TYPE_TAP_JOY;
                else if (thisPlanTimeSelectId_ == 3)
                    timeMove = 240;
                else if (thisPlanTimeSelectId_ == 4)
                    timeMove = 480;
                // Works in minutes since midnight: for example, 22:45 with slot 3 gives 1365 + 240
                // = 1605, so newHour is 26 and newMin is 45.
                int calTime = (int)AppData.appliTimeHour_*60 + (int)AppData.appliTimeMinute_;
                calTime += timeMove;
                int newHour = calTime/60;
                int newMin = calTime - newHour*60;
                bool nextDay = false;
                // Passing midnight switches the end label to the next-day month and day fields and
                // wraps the hour, so the example above shows 2:45 on the next day. One day of
                // carry is enough here, because the largest literal step is 480 minutes.
                if (newHour >= 24) { nextDay = true; }
                newHour = newHour%24;
                timeHour = string.Empty;
                timeMinute = string.Empty;
                if (newHour <= 9)
                    timeHour = " " + newHour;
                else
                    timeHour = string.Empty + newHour;
                if (newMin <= 9)
                    timeMinute = "0" + newMin;
                else
                    timeMinute = string.Empty + newMin;
                if (nextDay)
                    timeNow = LT("終了予定 <0>月<1>日 <2>:<3>",
                           AppData.appliTimeNextMonth_ + "\t" + AppData.appliTimeNextDay_ + "\t" + timeHour + "\t" + timeMinute);
                else
                    timeNow = LT("終了予定 <0>月<1>日 <2>:<3>",
                           AppData.appliTimeMonth_ + "\t" + AppData.appliTimeDay_ + "\t" + timeHour + "\t" + timeMinute);
                g.DrawString(timeNow, 120, 104, 2);

                g.SetColor(AppData.COLOR_TEXT_BLACK);
                string recommend = string.Empty,
                    nextBolator = string.Empty;
                // Per-slot pitch and pacing lines; slot 0, for example, reads roughly "hurry and
                // open for 30 minutes" and "acts about once every 3 minutes". The interval carries
                // a color markup tag, and both lines are drawn with DrawString2.
                switch (thisPlanTimeSelectId_) {
                    case 0:
                        recommend = "急いで30分営業します。";
                        nextBolator = "<co=0000ff>約３分</co>に一回行動します。";
                        break;
                    case 1:
                        recommend = "急ぎ気味に1時間営業します。";
                        nextBolator = "<co=0000ff>約４分</co>に一回行動します。";
                        break;
                    case 2:
                        recommend = "慌てず急がず2時間営業します。";
                        nextBolator = "<co=0000ff>約６分</co>に一回行動します。";
                        break;
                    case 3:
                        recommend = "余裕を持って4時間営業します。";
                        nextBolator = "<co=0000ff>約８分</co>に一回行動します。";
                        break;
                    case 4:
                        recommend = "ゆったりと8時間営業します。";
                        nextBolator = "<co=0000ff>約１２分</co>に一回行動します。";
                        break;
                }
                g.DrawString2(LF("9"), recommend, 120, 132, 2);
                g.DrawString2(LF("9"), nextBolator, 120, 154, 2);
            } else {
                // Locked selection: instead of the times, one LT message built from a per-slot
                // number is drawn in the middle of the window.
                string play = string.Empty;
                switch (thisPlanTimeSelectId_) {
                    case 0:
                        play = LT("", 1);
                        break;
                    case 1:
                        play = LT("", 2);
                        break;
                    case 2:
                        play = LT("", 6);
                        break;
                    case 3:
                        play = LT("", 12);
                        break;
                    case 4:
                        play = LT("", 19);
                        break;
                }
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString2(play, 120, 116, 2);
            }
            // Left edges of the five duration buttons, 39 pixels apart on row y1. Each button is
            // drawn with frame 1 when it is the selection and frame 0 otherwise.
            int xx1 = 23;
            int xx2 = 62;
            int xx3 = 101;
            int xx4 = 140;
            int xx5 = 179;
            int y1 = 181;
            if (thisPlanTimeSelectId_ == 0) {
                AppData.resCom_.DrawSeb(g, xx1, y1, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, xx1, y1, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 1) {
                AppData.resCom_.DrawSeb(g, xx2, y1, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, xx2, y1, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 2) {
                AppData.resCom_.DrawSeb(g, xx3, y1, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, xx3, y1, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 3) {
                AppData.resCom_.DrawSeb(g, xx4, y1, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, xx4, y1, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 4) {
                AppData.resCom_.DrawSeb(g, xx5, y1, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, xx5, y1, 257, 0);
            }
            // Badge row 6 pixels below the buttons: unlocked slot i shows frame i and every locked
            // slot shows frame 5. With availPlanCnt 3, slots 0–2 show frames 0–2 and slots 3–4
            // show frame 5; a count outside 1–5 draws no badges.
            if (availPlanCnt == 1) {
                AppData.resCom_.DrawSeb(g, xx1, y1 + 6, 258, 0);
                AppData.resCom_.DrawSeb(g, xx2, y1 + 6, 258, 5);
                AppData.resCom_.DrawSeb(g, xx3, y1 + 6, 258, 5);
                AppData.resCom_.DrawSeb(g, xx4, y1 + 6, 258, 5);
                AppData.resCom_.DrawSeb(g, xx5, y1 + 6, 258, 5);
            } else if (availPlanCnt == 2) {
                AppData.resCom_.DrawSeb(g, xx1, y1 + 6, 258, 0);
                AppData.resCom_.DrawSeb(g, xx2, y1 + 6, 258, 1);
                AppData.resCom_.DrawSeb(g, xx3, y1 + 6, 258, 5);
                AppData.resCom_.DrawSeb(g, xx4, y1 + 6, 258, 5);
                AppData.resCom_.DrawSeb(g, xx5, y1 + 6, 258, 5);
            } else if (availPlanCnt == 3) {
                AppData.resCom_.DrawSeb(g, xx1, y1 + 6, 258, 0);
                AppData.resCom_.DrawSeb(g, xx2, y1 + 6, 258, 1);
                AppData.resCom_.DrawSeb(g, xx3, y1 + 6, 258, 2);
                AppData.resCom_.DrawSeb(g, xx4, y1 + 6, 258, 5);
                AppData.resCom_.DrawSeb(g, xx5, y1 + 6, 258, 5);
            } else if (availPlanCnt == 4) {
                AppData.resCom_.DrawSeb(g, xx1, y1 + 6, 258, 0);
                AppData.resCom_.DrawSeb(g, xx2, y1 + 6, 258, 1);
                AppData.resCom_.DrawSeb(g, xx3, y1 + 6, 258, 2);
                AppData.resCom_.DrawSeb(g, xx4, y1 + 6, 258, 3);
                AppData.resCom_.DrawSeb(g, xx5, y1 + 6, 258, 5);
            } else if (availPlanCnt == 5) {
                AppData.resCom_.DrawSeb(g, xx1, y1 + 6, 258, 0);
                AppData.resCom_.DrawSeb(g, xx2, y1 + 6, 258, 1);
                AppData.resCom_.DrawSeb(g, xx3, y1 + 6, 258, 2);
                AppData.resCom_.DrawSeb(g, xx4, y1 + 6, 258, 3);
                AppData.resCom_.DrawSeb(g, xx5, y1 + 6, 258, 4);
            }
            //矢印
            AppData.resCom_.seb[6].Draw(g, 60 + thisPlanTimeSelectId_*40 + 1, 193, AppData.resCom_.img);
            // The arrow drawn just before this is placed at 61 + 40 per slot index, so it follows
            // thisPlanTimeSelectId_ on its own rather than through the xx positions.
            apdat_.DrawHasen(g, 22, 175, 196, 1);            

            g.SetColor(AppData.COLOR_TEXT_BLACK);

            // タッチ追加
            GameView.AddTouch(g, 10, xx1, y1, 37,23, 1900544, TouchOption.Create().Margin(1, 1, 10, 10));
            // Each button gets a 37x23 touch area with extra margin, and the ids run consecutively
            // from 1900544 in slot order. So an id minus 1900544 gives the same index that the
            // highlight code compares against thisPlanTimeSelectId_.
            GameView.AddTouch(g, 10, xx2, y1, 37,23, 1900545, TouchOption.Create().Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, xx3, y1, 37,23, 1900546, TouchOption.Create().Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, xx4, y1, 37,23, 1900547, TouchOption.Create().Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, xx5, y1, 37,23, 1900548, TouchOption.Create().Margin(1, 1, 10, 10));
        }

        #endregion

        #region 戦略選択

        /// <summary>
        /// Plain tactic name for ids 0–7, not localized; any other id returns an empty string. The
        /// plan window uses it for slot labels, while GetTacticsString_1 returns the same names
        /// passed through LT.
        /// </summary>
        public static string GetTacticsName(int id) {
            string ret = string.Empty;
            switch (id) {
                case 0:
                    ret = "通常"; break;
                case 1:
                    ret = "品質"; break;
                case 2:
                    ret = "宣伝"; break;
                case 3:
                    ret = "集客"; break;
                case 4:
                    ret = "ｻｰﾋﾞｽ"; break;
                case 5:
                    ret = "休憩"; break;
                case 6:
                    ret = "情熱"; break;
                case 7:
                    ret = "忍耐"; break;
            }
            return ret;
        }

        /// <summary>
        /// Renders the tactic picker: eight buttons in two rows of four, with the selected one
        /// highlighted and marked by an arrow, names for unlocked slots and "????" for locked ones.
        /// Below them it shows either the selected tactic's details or a locked-slot message.
        /// </summary>
        public void DrawSelectPlanWindow(Graphics g) {
            // Unlock count derived from the move-sale level plus one; planSelect_ at or above it
            // marks a locked selection.
            int availPlanCnt = GameForm.GetMoveAvailPlanAmount(GameForm.GetMoveSaleLv() + 1);
            apdat_.DrawWindow(g, 220, 180, 10, "戦略選択");
            apdat_.DrawBox(g, 13, 60, 225, 216);

            // The detail backdrops are drawn only for an unlocked selection, matching the detail
            // branch further down.
            if (planSelect_ < availPlanCnt) {
                AppData.resCom_.DrawSeb(g, 18, 93, 251);
                AppData.resCom_.DrawSeb(g, 18, 128, 251);
                AppData.resEffect_.DrawSeb(g, 26, 64, 32, 13);
            }
            // Button grid: column c sits at x 25 + 48c, row one at y 165 and row two at y 190.
            // Slots 0–3 fill row one and slots 4–7 fill row two, left to right.
            int bunretu = 48;
            int s1X1 = 25 + bunretu*0;
            int s1Y1 = 165;
            int s2X1 = 25 + bunretu*1;
            int s2Y1 = 165;
            int s3X1 = 25 + bunretu*2;
            int s3Y1 = 165;
            int s4X1 = 25 + bunretu*3;
            int s4Y1 = 165;
            int s1X2 = 25 + bunretu*0;
            int s1Y2 = 190;
            int s2X2 = 25 + bunretu*1;
            int s2Y2 = 190;
            int s3X2 = 25 + bunretu*2;
            int s3Y2 = 190;
            int s4X2 = 25 + bunretu*3;
            int s4Y2 = 190;
            AppData.resCom_.DrawSeb(g, s1X1, s1Y1, 252);
            AppData.resCom_.DrawSeb(g, s2X1, s2Y1, 252);
            AppData.resCom_.DrawSeb(g, s3X1, s3Y1, 252);
            AppData.resCom_.DrawSeb(g, s4X1, s4Y1, 252);
            AppData.resCom_.DrawSeb(g, s1X2, s1Y2, 252);
            AppData.resCom_.DrawSeb(g, s2X2, s2Y2, 252);
            AppData.resCom_.DrawSeb(g, s3X2, s3Y2, 252);
            AppData.resCom_.DrawSeb(g, s4X2, s4Y2, 252);
            // The selected button is redrawn with frame 1 over its plain frame, and the arrow
            // sprite is placed 46 right and 13 down from its corner; an index outside 0–7
            // highlights nothing.
            int selectOffsetX = 46, selectOffsetY = 13;
            switch (planSelect_) {
                case 0:
                    AppData.resCom_.DrawSeb(g, s1X1, s1Y1, 252, 1);
                    AppData.resCom_.seb[6].Draw(g,s1X1 + selectOffsetX,s1Y1 + selectOffsetY,AppData.resCom_.img );
                    break;
                case 1:
                    AppData.resCom_.DrawSeb(g, s2X1, s2Y1, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s2X1 + selectOffsetX, s2Y1 + selectOffsetY, AppData.resCom_.img);
                    break;
                case 2:
                    AppData.resCom_.DrawSeb(g, s3X1, s3Y1, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s3X1 + selectOffsetX, s3Y1 + selectOffsetY, AppData.resCom_.img);
                    break;
                case 3:
                    AppData.resCom_.DrawSeb(g, s4X1, s4Y1, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s4X1 + selectOffsetX, s4Y1 + selectOffsetY, AppData.resCom_.img);
                    break;
                case 4:
                    AppData.resCom_.DrawSeb(g, s1X2, s1Y2, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s1X2 + selectOffsetX, s1Y2 + selectOffsetY, AppData.resCom_.img);
                    break;
                case 5:
                    AppData.resCom_.DrawSeb(g, s2X2, s2Y2, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s2X2 + selectOffsetX, s2Y2 + selectOffsetY, AppData.resCom_.img);
                    break;
                case 6:
                    AppData.resCom_.DrawSeb(g, s3X2, s3Y2, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s3X2 + selectOffsetX, s3Y2 + selectOffsetY, AppData.resCom_.img);
                    break;
                case 7:
                    AppData.resCom_.DrawSeb(g, s4X2, s4Y2, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, s4X2 + selectOffsetX, s4Y2 + selectOffsetY, AppData.resCom_.img);
                    break;
            }
            // Label anchors: x is 48 + 48c, which is 23 pixels right of the matching button's left
            // edge, and y is 171 or 196, which is 6 pixels below the button top.
            int s1_X = 48;
            int s2_X = 48 + 48;
            int s3_X = 48 + 48 + 48;
            int s4_X = 48 + 48 + 48 + 48;
            int s5_X = 48;
            int s6_X = 48 + 48;
            int s7_X = 48 + 48 + 48;
            int s8_X = 48 + 48 + 48 + 48;
            int s1s_Y = 95 + 76;
            int s2s_Y = 95 + 76;
            int s3s_Y = 95 + 76;
            int s4s_Y = 95 + 76;
            int s5s_Y = 95 + 101;
            int s6s_Y = 95 + 101;
            int s7s_Y = 95 + 101;
            int s8s_Y = 95 + 101;
            
            // The shared font is shrunk to size 10 only for non-Japanese text. Its old size is
            // kept so it can be put back after the labels and details are drawn.
            Font font = g.GetFont(null);
            int oldSize = font.GetSize();
            if (!Jp())
            {
                font.SetSize(10, true);
                g.SetFont(font);
            }

            // Both offsets are zero; they exist so every label can be moved at once.
            int fontOffsetX = 0;
            int fontOffsetY = 0;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // Slots below availPlanCnt show GetTacticsName and the rest show "????"; for example,
            // availPlanCnt 3 names slots 0–2 and hides slots 3–7. A count outside 1–8 draws no
            // labels.
            if (availPlanCnt == 1) {
                g.DrawString( GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2 );
                g.DrawString("????", s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString("????", s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString("????", s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString("????", s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString("????", s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString("????", s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 2) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString("????", s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString("????", s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString("????", s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString("????", s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString("????", s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 3) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(2), s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString("????", s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString("????", s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString("????", s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString("????", s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 4) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(2), s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(3), s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString("????", s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString("????", s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString("????", s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 5) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(2), s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(3), s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(4), s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString("????", s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString("????", s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 6) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(2), s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(3), s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(4), s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(5), s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString("????", s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 7) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(2), s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(3), s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(4), s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(5), s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(6), s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString("????", s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            } else if (availPlanCnt == 8) {
                g.DrawString(GetTacticsName(0), s1_X + fontOffsetX, s1s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(1), s2_X + fontOffsetX, s2s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(2), s3_X + fontOffsetX, s3s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(3), s4_X + fontOffsetX, s4s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(4), s5_X + fontOffsetX, s5s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(5), s6_X + fontOffsetX, s6s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(6), s7_X + fontOffsetX, s7s_Y + fontOffsetY, 2);
                g.DrawString(GetTacticsName(7), s8_X + fontOffsetX, s8s_Y + fontOffsetY, 2);
            }
            // Locked selection: an LT message built from a per-slot number replaces the detail
            // panel.
            if (planSelect_ >= availPlanCnt) {
                string play = string.Empty;
                switch (planSelect_) {
                    case 0:
                        play = LT("", 1); break;
                    case 1:
                        play = LT("", 4); break;
                    case 2:
                        play = LT("", 10); break;
                    case 3:
                        play = LT("", 17); break;
                    case 4:
                        play = LT("", 23); break;
                    case 5:
                        play = LT("", 30); break;
                    case 6:
                        play = LT("", 38); break;
                    case 7:
                        play = LT("", 46); break;
                }
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString2(play, 120, 106, 2);
            } else {
                // Unlocked selection: a heading from the localized tactic name, then two
                // description lines at y 95 and 130. Each line has an icon from the same sheet, at
                // indices planSelect_ and planSelect_ + 8, and the two skill names are drawn in
                // white at x 54.
                AppData.resCom_.DrawSeb(g, 59, 67, 253);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(LT("<0>の内容", GetTacticsString_1(planSelect_)), 120, 72, 2);
                string combat = GetTacticsString_a_1(planSelect_);
                string time = GetTacticsString_b_1(planSelect_);
                g.DrawString(combat, 156, 95, 2);
                g.DrawString(time, 156, 130, 2);
                AppData.resEffect_.DrawSeb(g, 28, 112, 83, planSelect_);
                AppData.resEffect_.DrawSeb(g, 28, 147, 83, planSelect_ + 8);
                g.SetColor(255, 255, 255);
                // GetTacticsSkillName fills and returns the shared skillNameRet array, so both
                // entries are read here before any other call can overwrite them.
                string[] skillName = GetTacticsSkillName(planSelect_);
                g.DrawString(skillName[0], 54, 95, 2);
                g.DrawString(skillName[1], 54, 130, 2);
            }
            //元に戻す
            font.SetSize(oldSize, true);
            // The saved size is restored in both language branches, so the shrink for non-Japanese
            // text does not carry over into later drawing.
            g.SetFont(font);
            apdat_.DrawHasen(g, 19, 162, 201, 1);

            // タッチ追加
            GameView.AddTouch( g, 10, s1X1, s1Y1, 45, 23, 0x180000, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        // Touch ids run from 0x180000 to 0x180007 in slot order over 45x23 buttons, so an id
	        // minus 0x180000 matches the planSelect_ numbering used for the highlight.
	        GameView.AddTouch( g, 10, s2X1, s2Y1, 45, 23, 0x180001, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        GameView.AddTouch( g, 10, s3X1, s3Y1, 45, 23, 0x180002, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        GameView.AddTouch( g, 10, s4X1, s4Y1, 45, 23, 0x180003, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        GameView.AddTouch( g, 10, s1X2, s1Y2, 45, 23, 0x180004, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        GameView.AddTouch( g, 10, s2X2, s2Y2, 45, 23, 0x180005, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        GameView.AddTouch( g, 10, s3X2, s3Y2, 45, 23, 0x180006, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
	        GameView.AddTouch( g, 10, s4X2, s4Y2, 45, 23, 0x180007, TouchOption.Create().Margin( 1, 1, 1, 1 ) );
        }

        /// <summary>
        /// Localized tactic name: the same table as GetTacticsName, passed through LT, and used as
        /// the &lt;0&gt; argument of the detail heading.
        /// </summary>
        public string GetTacticsString_1(int id) {
            string ret = string.Empty;
            switch (id) {
                case 0:
                    ret = "通常"; break;
                case 1:
                    ret = "品質"; break;
                case 2:
                    ret = "宣伝"; break;
                case 3:
                    ret = "集客"; break;
                case 4:
                    ret = "ｻｰﾋﾞｽ"; break;
                case 5:
                    ret = "休憩"; break;
                case 6:
                    ret = "情熱"; break;
                case 7:
                    ret = "忍耐"; break;
            }
            ret = LT("", ret);
            return ret;
        }

        /// <summary>
        /// Writes both skill names for a tactic into the skillNameRet field and returns that same
        /// array. An unknown id leaves the previous contents in place, and all callers share one
        /// array, so a later call changes what an earlier caller holds.
        /// </summary>
        public string[] GetTacticsSkillName(int id) {
            switch (id) {
                case 0:
                    skillNameRet[0] = "小休止"; skillNameRet[1] = "初心の心得";
                    break;
                case 1:
                    skillNameRet[0] = "魅力ｱﾋﾟｰﾙ"; skillNameRet[1] = "ｴｷｽﾄﾗｱﾋﾟｰﾙ";
                    break;
                case 2:
                    skillNameRet[0] = "大声で宣伝"; skillNameRet[1] = "宣伝力";
                    break;
                case 3:
                    skillNameRet[0] = "呼込み"; skillNameRet[1] = "客層開拓";
                    break;
                case 4:
                    skillNameRet[0] = "ｻｰﾋﾞｽ精神"; skillNameRet[1] = "改善策";
                    break;
                case 5:
                    skillNameRet[0] = "休憩"; skillNameRet[1] = "超休憩";
                    break;
                case 6:
                    skillNameRet[0] = "積極営業"; skillNameRet[1] = "情熱の炎";
                    break;
                case 7:
                    skillNameRet[0] = "耐え忍ぶ心"; skillNameRet[1] = "忍耐ﾌﾞｰｽﾄ";
                    break;
            }
            return skillNameRet;
        }

        /// <summary>
        /// Localized short numeric text in full-width digits, drawn as the first detail line of the
        /// plan window; ids 2 and 4 share a value, and so do ids 3 and 5.
        /// </summary>
        public string GetTacticsString_a_1(int id) {
            string ret = string.Empty;
            switch (id) {
                case 0:
                    ret = "３"; break;
                case 1:
                    ret = "４"; break;
                case 2:
                    ret = "６"; break;
                case 3:
                    ret = "５"; break;
                case 4:
                    ret = "６"; break;
                case 5:
                    ret = "５"; break;
                case 6:
                    ret = "８"; break;
                case 7:
                    ret = "１２"; break;
            }

            ret = LT("", ret);
            return ret;
        }

        /// <summary>
        /// Text for the second detail line; for example, id 0 reads roughly "only once at
        /// departure" and ids 1–3 share "when the word-of-mouth level changes". Unlike the other
        /// two description helpers, it returns the text without passing it through LT.
        /// </summary>
        public string GetTacticsString_b_1(int id) {
            string ret = string.Empty;
            switch (id) {
                case 0:
                    ret = "出発時に１度のみ";
                    break;
                case 1:
                    ret = "ｸﾁｺﾐLv変化時";
                    break;
                case 2:
                    ret = "ｸﾁｺﾐLv変化時";
                    break;
                case 3:
                    ret = "ｸﾁｺﾐLv変化時";
                    break;
                case 4:
                    ret = "客が何もくれない時";
                    break;
                case 5:
                    ret = "ﾛｸﾞが40行たまる毎";
                    break;
                case 6:
                    ret = "銀・金のお宝を獲得時";
                    break;
                case 7:
                    ret = "荷台に宝を積めない時";
                    break;
            }
            return ret;
        }

        #endregion

        #region 共通処理

        /// <summary>
        /// Returns 0 for -1; any other id returns the current thisPlanTime_, so the result does not
        /// depend on which other id is passed.
        /// </summary>
        public static int GetPlanNeedTime(int id) {
            if (id == -1)
                return 0;

            int needTime = 0;
            needTime = thisPlanTime_;
            return needTime;

        }

        #endregion
    }
}
