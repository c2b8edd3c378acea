/*
 * Renders the shop's main game screen and handles its cursor input for one partial part of
 * GameForm. Draw resets optional debug counters and calls _drawGame, which picks a page by
 * mainPage_ and then layers the shop image, medals, make points, news, the command bar, the bottom
 * info, popups and touch areas in a fixed order. The command bar comes as three drawing variants
 * plus UpdateCommandWindow, which slides it in or out through command_off_y. MoveCursor2 reads
 * keys against the in-game hour and changes command_select, bottom_command_show, selectChelfFlag_
 * and state_, which the drawing code reads on the next frame. CheckAvailableOkashi rebuilds the
 * static per-genre ingredient lists from owned items.
 */
using data;
using java.io;
using java.lang;
using java.util;
using bririlin.common.cfg;
using bririlin.unity.surface;
using bririlin.unity.ui;
using main;
using surface;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Starts or ends shelf selection and resets the selection trackers to their starting
        /// markers (-1 and -2), so no earlier shelf or touch position carries over. If
        /// ModeChangeEnable() is false, the flag is forced back to false whatever was asked. The
        /// main-menu touch suppression is switched on in every case, even when set is false.
        /// </summary>
        public static void SetSelectChelfFlag(bool set)
        {
            selectChelfFlag_ = set;
            beforeSelectShelf = -1;
            nowTouchSelectIn_ = -2;
            nowTouchSelectOut_ = -1;
            if (!ModeChangeEnable())
            {
                selectChelfFlag_ = false;
            }
            SetNotTouchShowMainMenu(set: true);
        }

        public static void SetNotTouchShowMainMenu(bool set)
        {
            notTouchShowMainMenu_ = set;
        }

        /// <summary>
        /// The height comes from the game height minus 24, the band that _drawGame keeps for the
        /// top bar. The debug counters are zeroed before _draw, so the counts and drawTime_ cover
        /// this frame only. The debug overlays are skipped while formMan_ is capturing, so they are
        /// left out of captured images.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            VIEW_W = view_.GetGameWidth();
            VIEW_H = view_.GetGameHeight() - 24;
            long num = 0L;
            if (Config.DEBUG && Config.COUNT_ENABLE)
            {
                Config.drawImageCount_ = 0;
                Config.drawStringCount_ = 0;
                Config.drawShapeCount_ = 0;
                Config.drawImageArea_ = 0;
                num = JSystem.CurrentTimeMillis();
            }
            _draw(g);
            if (Config.DEBUG && Config.COUNT_ENABLE)
            {
                cfg.MyConfig.drawTime_ = JSystem.CurrentTimeMillis() - num;
            }
            if (drawDebugInfo_ && Config.DEBUG && !formMan_.IsCapturing())
            {
                DrawInnerRealTime(g);
            }
            if (drawDebugMemory_ && Config.DEBUG && !formMan_.IsCapturing())
            {
                apdat_.DebugDraw(g);
                apdat_.DrawMemory(g, 220, 10);
                DrawCheckTime(g);
            }
            if (Config.DEBUG_CMD && apdat_.IsIllegalOperationParameter() && Config.DEBUG && !formMan_.IsCapturing())
            {
                g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
                g.DrawString("ﾁｰﾄ " + apdat_.GetIllegalOperationParameter(), 3f, 27f);
            }
        }

        /// <summary>
        /// Draws the game layers first and the main menu over them. The heal touch is added only
        /// while make points are shown outside reform mode. It runs with the origin reset to 0,0,
        /// because _drawGame may leave an offset origin behind.
        /// </summary>
        public void _draw(Graphics g)
        {
            _drawGame(g);
            DrawMainMenu(g);
            if (showMakePoint_ > 0 && !nowReformMode_)
            {
                g.SetOrigin(0, 0);
                SetTouchHealMakePoint(g);
            }
            // When nowAndroidMenuSelect_ is between 0 and 4, side buttons are drawn, each scaled
            // from the full bounding size of its sprite into a fixed box. Touch ids
            // DISCOVER_PROG_J_PAFE, 41 and 40 are registered on the same rectangles as the images.
            if (nowAndroidMenuSelect_ >= 0 && nowAndroidMenuSelect_ <= 4)
            {
                int a = FLAG_CONCOUR_WIN_51;
                int b = 23;
                int num = FLAG_LAST_CONCOUR_FLAG;
                int b2 = 26;
                if (!AppData.isHW)
                {
                    int[] array = AppData.resCom_.seb[401].GetBoundingRect();
                    g.DrawScaledImage(AppData.resCom_.img[398], num, b2, a, b, 0, 0, array[2], array[3]);
                    GameView.AddTouch(g, DISCOVER_PROG_J_PAFE, num, b2, a, b, 2031616, TouchOption.Create(4).Margin(0, 0, 0, 0));
                }
                int num2 = FLAG_AWARD_FIRST;
                int b3 = 48;
                int[] array2 = AppData.resCom_.seb[403].GetBoundingRect();
                // Right-aligns the button on a 240-wide layout. For example, a width of 50 would
                // place it at x = 190.
                int num3 = 240 - num2;
                int b4 = FLAG_MEDAL_INFO;
                g.DrawScaledImage(AppData.resCom_.img[400], num3, b4, num2, b3, 0, 0, array2[2], array2[3]);
                GameView.AddTouch(g, 41, num3, b4, num2, b3, 2031616, TouchOption.Create(4).Margin(0, 0, 0, 0));
                if (AppData.isGZH)
                {
                    int[] array3 = AppData.resCom_.seb[402].GetBoundingRect();
                    int num4 = 240 - num2;
                    // Places the second right-side button under the first by offsetting its y with
                    // the button height b3 (48) minus 21.
                    int num5 = FLAG_ADD_KOKOROE + b3 - 21;
                    g.DrawScaledImage(AppData.resCom_.img[399], num4, num5, num2, b3, 0, 0, array3[2], array3[3]);
                    GameView.AddTouch(g, 40, num4, num5, num2, b3, 2031616, TouchOption.Create(4).Margin(0, 0, 0, 0));
                }
            }
        }

        /// <summary>
        /// Picks the page: mainPage_ 1 draws only the customer list and 2 only the top bar. Any
        /// other value draws the full shop screen below. In debug builds with enableDrawAll set,
        /// nothing is drawn at all.
        /// </summary>
        public void _drawGame(Graphics g)
        {
            if (enableDrawAll && Config.DEBUG)
            {
                return;
            }
            if (mainPage_ == 1)
            {
                DrawCustomerAll(g);
                return;
            }
            if (mainPage_ == 2)
            {
                DrawTopBar(g);
                return;
            }
            // errCode_ is set to a different value before each early step, so it shows which step
            // this method last reached.
            errCode_ = FLAG_ADD_KOKOROE;
            g.SetColor(JP_POINT_3, 0, 0);
            errCode_ = 80;
            apdat_.ClearZSortObjects();
            errCode_ = FLAG_ACHIEVE_MALL_1;
            if (!nowReformMode_)
            {
                // When CheckFirstTouch(17) holds, touch area 17 is parked at -1000,-1000, so a
                // touch on the visible screen cannot hit it. Otherwise it covers the whole view,
                // including the 24-pixel top band, as a drag area.
                if (view_.CheckFirstTouch(17))
                {
                    GameView.AddTouch(g, 17, -1000, -1000, PRODUCTION_2_NEED_EXP, PRODUCTION_2_NEED_EXP, 0, TouchOption.Drag(1, 1).Flag(40));
                }
                else
                {
                    GameView.AddTouch(g, 17, 0, 0, VIEW_W, VIEW_H + 24, 0, TouchOption.Drag(1, 1));
                }
            }
            if (!selectChelfFlag_ && !nowReformMode_ && (state_ == 0 || state_ == 4))
            {
                // Area 4 runs from y -200 to y 34, so it covers the top strip. It is added only in
                // states 0 and 4 and only when neither shelf selection nor reform mode is active.
                GameView.AddTouch(g, 4, 0, -200, VIEW_W, 234, 20, TouchOption.Create(DISCOVER_PROG_BRIRILIN));
            }
            DrawTopBar(g);
            // Keeps the original Graphics reference for the reform-mode shop drawing further down.
            Graphics graphics = g;
            // Saves the view size that Draw set before switching VIEW_W/VIEW_H to the full game
            // size. The saved values come back only when state_ is 0 to 4. In any other state the
            // full game size stays in VIEW_W/VIEW_H for the rest of this frame.
            int widthBack = VIEW_W;
            int heightBack = VIEW_H;
            VIEW_W = GetGameWidth();
            VIEW_H = GetGameHeight();
            int num = 0;
            g.SetOrigin(0, num);
            apdat_.ClearZSortObjects();
            if (state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1)
            {
                VIEW_W = widthBack;
                VIEW_H = heightBack;
                if (!nowReformMode_)
                {
                    // Copies the off-screen shop image from source row 24 down, scaled into the
                    // view below the top band. Because offGameScreen_ is read here, Draw must not
                    // run after Finish has disposed it.
                    g.DrawScaledImage(offGameScreen_.Image, 0f, 24f, VIEW_W, VIEW_H, 0, 24, GetGameWidth(), GetGameHeight());
                }
            }
            // Medals are drawn only while this form is on top of formMan_, so forms pushed over it
            // hide them.
            if ((state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1) && formMan_.GetTopForm() == this)
            {
                apdat_.DrawMedal(g, 10, 50);
                apdat_.DrawPlatinumMedal(g, 10, FLAG_MAKE_A);
            }
            SetCheckTime();
            SetCheckTime();
            if (state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1)
            {
                DrawMakePoint(g, 4, 6);
                DrawHealMakePointEffect(g);
            }
            SetCheckTime();
            // Reform mode draws its layers back to front: margin, reform backdrop, punched inner
            // and outer shop backs, then the interior info, medals, top info and the talk pop.
            // Changing this order changes which layer covers which.
            if (nowReformMode_)
            {
                DrawYohaku(g, view_.GetGameHeight());
                DrawReformBack(g);
                DrawShopInnerBack(graphics, true);
                DrawShopBack(graphics, true);
                DrawSelectInteriorInfo(g);
                DrawMedalReform(g);
                DrawReformTopInfoLoop(g);
                DrawKumaxTalkPop(g);
            }
            SetCheckTime();
            if (!nowReformMode_)
            {
                // News runs in flow-only mode when the top form has id 4 or the main menu is open.
                // Otherwise it draws normally. Reform mode skips news entirely.
                if (formMan_.GetTopForm().GetId() == 4 || mainMenuOn_)
                {
                    DrawMonthlyNewsOnlyString(g, switchForm_onlyFlow: true);
                }
                else
                {
                    DrawMonthlyNewsOnlyString(g, switchForm_onlyFlow: false);
                }
            }
            SetCheckTime();
            if (!nowReformMode_)
            {
                DrawBurstMedal(g, num);
            }
            SetCheckTime();
            DrawCommandWindowOnlyString(g);
            SetCheckTime();
            // Bottom info is drawn only during shelf selection and only when save slot 30 is 0.
            // During a mail order it is raised 17 pixels, and the origin is put back to 0
            // afterwards.
            if (selectChelfFlag_)
            {
                if (apdat_.save_.ints[30] == 0)
                {
                    if (CheckMailOrderNow())
                    {
                        g.SetOrigin(0, -17);
                        DrawBottomInfo(g, g.GetOriginY());
                        g.SetOrigin(0, 0);
                    }
                    else
                    {
                        DrawBottomInfo(g, g.GetOriginY());
                    }
                }
            }
            SetCheckTime();
            DrawPopup(g);
            if (formMan_.GetTopForm() == this)
            {
                // Anchors the treasure-event strip to the bottom of the view. With a game height
                // of 320, offset is 80 and the origin y becomes 27.
                int offset = view_.GetGameHeight() - 240;
                g.SetOrigin(0, offset - 53);
                DrawTresureEventBottom(g);
                g.SetOrigin(0, 0);
            }
            SetCheckTime();
            if (formMan_.GetTopForm() == this && !nowReformMode_ && showMoveSellInfo_)
            {
                // The move-sell touch follows the sliding command bar. With game height 320,
                // command_off_y 20 and popY 0, its y is 320 + 8 - 20 - 53 = 255. Sugoroku mode
                // lifts it by 30 more.
                int num2 = GetGameHeight() + 8;
                if (apdat_.CheckGetServerTimeIs() && CheckMoveFirstActDone())
                {
                    int num3 = num2 - command_off_y - 53 + popY;
                    if (sugorokuNow_)
                    {
                        num3 -= 30;
                    }
                    GameView.AddTouch(g, 5, FLAG_SELECT_MAKE_FIRST, num3, FLAG_FIRST_ITEM_TO_CLERK, 12, 10, TouchOption.Create(4).Margin(12, 12, 15, 5));
                }
            }
            SetCheckTime();
            // While any Android menu item is selected, the make points and the second medal
            // drawing are redrawn last, so they sit above everything drawn before.
            // SetShowMakePointTime(1) keeps the make points on screen.
            if (nowAndroidMenuSelect_ != -1)
            {
                SetShowMakePointTime(1);
                DrawMakePoint(g, 4, 6);
                apdat_.DrawMedal2(g, 10, 50);
                apdat_.DrawPlatinumMedal2(g, 10, FLAG_MAKE_A);
            }
            SetCheckTime();
            if (formMan_.GetTopForm() == this)
            {
                DrawSalesInfo(g);
            }
            if (Config.DEBUG && debugFPS_ && !formMan_.IsCapturing())
            {
                DrawCustomerFriendId(g);
            }
        }

        /// <summary>
        /// Shows a talk strip that slides up inside a 22-pixel clip. The sprite's y is num -
        /// kumaPopMove_ + 22, so a move of 0 puts it fully below the clip and hides it, while 22
        /// shows it fully. The clip is cleared at the end so later drawing is not cut.
        /// </summary>
        private void DrawKumaxTalkPop(Graphics g)
        {
            int num = view_.GetGameHeight() - FLAG_ACHIEVE_UNIVERSITY_2 + 24 - 4;
            num -= 22;
            int y = kumaPopMove_;
            g.SetClip(0f, num, 240f, 22f);
            AppData.resCom_.DrawSeb(g, 0f, num - y + 22, 370);
            g.SetColor(AppData.COLOR_TEXT_WHITE);
            g.DrawString("左ｿﾌﾄｷｰの「改装」で決定します", 10f, num + 5 - y + 22);
            g.ClearClip();
        }

        /// <summary>
        /// Draws the full command bar: background, highlight, hint text, number and labels. Nothing
        /// is drawn unless item 38 is owned and nowBottomInfoMode is neither 0 nor 2.
        /// </summary>
        public void DrawCommandWindow(Graphics g)
        {
            if (!CheckHaveItem(38))
            {
                return;
            }
            if (nowBottomInfoMode == 2)
            {
                return;
            }
            if (nowBottomInfoMode == 0)
            {
                return;
            }
            int num = 0;
            // num2 is the top of the 53-pixel bar at the bottom of the view, and num is a fixed 0
            // offset subtracted from every y.
            int num2 = view_.GetGameHeight() - 53;
            AppData.resCom_.DrawSeb(g, 0f, num2 - num, 249, 0);
            bool flag = false;
            bool flag2 = false;
            // The hour is taken as whole hours of apdat_.GetTime(). For example, 81000 / 3600 =
            // 22, which falls in the blocked range of 22 and later or 7 and earlier.
            int time = apdat_.GetTime();
            int num3 = time / 3600;
            if (num3 >= 22 || num3 <= 7)
            {
                flag = true;
            }
            if (HideBottomInfo())
            {
                flag2 = true;
            }
            // The highlight sprite frames 1 to 4 sit at x 0, 60, 120 and 180, one 60-pixel slot
            // per command. A command_select outside 0 to 3 draws no highlight.
            switch (command_select)
            {
                case 0:
                    AppData.resCom_.DrawSeb(g, 0f, num2 - num, 249, 1);
                    break;
                case 1:
                    AppData.resCom_.DrawSeb(g, 60f, num2 - num, 249, 2);
                    break;
                case 2:
                    AppData.resCom_.DrawSeb(g, 120f, num2 - num, 249, 3);
                    break;
                case 3:
                    AppData.resCom_.DrawSeb(g, 180f, num2 - num, 249, 4);
                    break;
            }
            // The value read from the save is overwritten in every case from 0 to 3. It is shown
            // only when command_select is outside that range.
            int num4 = apdat_.save_.ints[CONCOUR_REGIST];
            string text = string.Empty;
            g.SetColor(255, 255, 255);
            switch (command_select)
            {
                case 0:
                    num4 = 1;
                    text = "すごい生地を生産";
                    break;
                case 1:
                    num4 = 1;
                    text = "通行人を呼び込む";
                    break;
                // For the restock command, the number follows the count of available shelves among
                // the first seven: 0 gives 0, 1–2 give 1, 3–4 give 2, and 5–7 give 3. For example,
                // five available shelves show 3.
                case 2:
                    {
                        int num5 = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)shelf_.ElementAt(i)).available_)
                            {
                                num5++;
                            }
                        }
                        num4 = 0;
                        if (num5 == 1)
                        {
                            num4 = 1;
                        }
                        if (num5 == 2)
                        {
                            num4 = 1;
                        }
                        if (num5 == 3)
                        {
                            num4 = 2;
                        }
                        if (num5 == 4)
                        {
                            num4 = 2;
                        }
                        if (num5 == 5)
                        {
                            num4 = 3;
                        }
                        if (num5 == 6)
                        {
                            num4 = 3;
                        }
                        if (num5 == 7)
                        {
                            num4 = 3;
                        }
                        text = "全棚にすぐ１個補充";
                        break;
                    }
                case 3:
                    num4 = 5;
                    text = "ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP";
                    break;
            }
            // Confirmation texts replace the hint while a push counter is above zero. When several
            // counters are set, the first in the order Mochi, Charge, Coffee, Customer wins.
            if (pushCommand_Mochi > 0)
            {
                text = "生地を作りました";
            }
            else if (pushCommand_Charge > 0)
            {
                text = "補充しました";
            }
            else if (pushCommand_Coffee > 0)
            {
                text = "ｺｰﾋｰを入れました";
            }
            else if (pushCommand_Customer > 0)
            {
                text = "呼び込みました";
            }
            // Blocked hours or hidden bottom info gray out the bar with sprite frame 5 and drop
            // the number. Only the hour case changes the text: hour 22, hours 23 to 5, and hours 6
            // to 7 each get their own message. Hidden info alone keeps the current text.
            if (flag || flag2)
            {
                AppData.resCom_.DrawSeb(g, 0f, num2 - num, 249, 5);
                if (flag)
                {
                    if (num3 == 22)
                    {
                        text = "閉店間際は使えません";
                    }
                    else if (num3 >= 23 || num3 <= 5)
                    {
                        text = "閉店中は使えません";
                    }
                    else if (num3 == 6 || num3 == 7)
                    {
                        text = "まもなく開店";
                    }
                }
                g.SetColor(180, 180, 180);
            }
            else
            {
                // The number is drawn only when the bar is usable, at x 35 on the same line as the
                // hint text.
                apdat_.DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, num4, 35, num2 + DISCOVER_PROG_BAUMU - num, 2);
            }
            g.DrawString(text, 147f, num2 + DISCOVER_PROG_BAUMU - num, 2);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(LF("10"), "生産", 39f, num2 + 36 - num - 25, 2);
            g.DrawString(LF("10"), "呼込", 99f, num2 + 36 - num - 25, 2);
            g.DrawString(LF("10"), "補充", 159f, num2 + 36 - num - 25, 2);
            g.DrawString(LF("10"), "ｻｰﾋﾞｽ", 219f, num2 + 36 - num - 25, 2);
            // While weekly bonus 3 is active, every call decrements showEigyouInfo. The marker's y
            // adds frame_ / 10 % 2, so it bobs by one pixel every ten frames.
            if (AppData.WeeklyBonusNow(3))
            {
                showEigyouInfo--;
                DrawYoubiInfo2(g, FLAG_FIRST_EVOLVED, num2 + 36 - num - 25 + 12 + frame_ / 10 % 2, 4);
            }
        }

        /// <summary>
        /// Draws the same bar graphics, highlight, gray-out and number as DrawCommandWindow but no
        /// text. It is meant to pair with DrawCommandWindowOnlyString, which adds the text. Its
        /// hour and selection rules match DrawCommandWindow. When both run in one frame during
        /// weekly bonus 3, showEigyouInfo is decremented twice.
        /// </summary>
        public void DrawCommandWindowWithoutString(Graphics g)
        {
            if (!CheckHaveItem(38))
            {
                return;
            }
            if (nowBottomInfoMode == 2)
            {
                return;
            }
            if (nowBottomInfoMode == 0)
            {
                return;
            }
            int num = 0;
            int num2 = view_.GetGameHeight() - 53;
            AppData.resCom_.DrawSeb(g, 0f, num2 - num, 249, 0);
            bool flag = false;
            bool flag2 = false;
            int time = apdat_.GetTime();
            int num3 = time / 3600;
            if (num3 >= 22 || num3 <= 7)
            {
                flag = true;
            }
            if (HideBottomInfo())
            {
                flag2 = true;
            }
            switch (command_select)
            {
                case 0:
                    AppData.resCom_.DrawSeb(g, 0f, num2 - num, 249, 1);
                    break;
                case 1:
                    AppData.resCom_.DrawSeb(g, 60f, num2 - num, 249, 2);
                    break;
                case 2:
                    AppData.resCom_.DrawSeb(g, 120f, num2 - num, 249, 3);
                    break;
                case 3:
                    AppData.resCom_.DrawSeb(g, 180f, num2 - num, 249, 4);
                    break;
            }
            int num4 = apdat_.save_.ints[CONCOUR_REGIST];
            string text = string.Empty;
            g.SetColor(255, 255, 255);
            switch (command_select)
            {
                case 0:
                    num4 = 1;
                    text = "すごい生地を生産";
                    break;
                case 1:
                    num4 = 1;
                    text = "通行人を呼び込む";
                    break;
                case 2:
                    {
                        int num5 = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)shelf_.ElementAt(i)).available_)
                            {
                                num5++;
                            }
                        }
                        num4 = 0;
                        if (num5 == 1)
                        {
                            num4 = 1;
                        }
                        if (num5 == 2)
                        {
                            num4 = 1;
                        }
                        if (num5 == 3)
                        {
                            num4 = 2;
                        }
                        if (num5 == 4)
                        {
                            num4 = 2;
                        }
                        if (num5 == 5)
                        {
                            num4 = 3;
                        }
                        if (num5 == 6)
                        {
                            num4 = 3;
                        }
                        if (num5 == 7)
                        {
                            num4 = 3;
                        }
                        text = "全棚にすぐ１個補充";
                        break;
                    }
                case 3:
                    num4 = 5;
                    text = "ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP";
                    break;
            }
            if (pushCommand_Mochi > 0)
            {
                text = "生地を作りました";
            }
            else if (pushCommand_Charge > 0)
            {
                text = "補充しました";
            }
            else if (pushCommand_Coffee > 0)
            {
                text = "ｺｰﾋｰを入れました";
            }
            else if (pushCommand_Customer > 0)
            {
                text = "呼び込みました";
            }
            if (flag || flag2)
            {
                AppData.resCom_.DrawSeb(g, 0f, num2 - num, 249, 5);
                if (flag)
                {
                    if (num3 == 22)
                    {
                        text = "閉店間際は使えません";
                    }
                    else if (num3 >= 23 || num3 <= 5)
                    {
                        text = "閉店中は使えません";
                    }
                    else if (num3 == 6 || num3 == 7)
                    {
                        text = "まもなく開店";
                    }
                }
                g.SetColor(180, 180, 180);
            }
            else
            {
                apdat_.DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, num4, 35, num2 + DISCOVER_PROG_BAUMU - num, 2);
            }
            if (AppData.WeeklyBonusNow(3))
            {
                showEigyouInfo--;
                DrawYoubiInfo2(g, FLAG_FIRST_EVOLVED, num2 + 36 - num - 25 + 12 + frame_ / 10 % 2, 4);
            }
        }

        /// <summary>
        /// Draws only the hint text and the four labels of the command bar, with the same entry
        /// checks, hour rules and text priority as DrawCommandWindow. _drawGame calls this one, so
        /// the bar graphics must come from elsewhere. The value in num4 is worked out but not drawn
        /// here.
        /// </summary>
        public void DrawCommandWindowOnlyString(Graphics g)
        {
            if (!CheckHaveItem(38))
            {
                return;
            }
            if (nowBottomInfoMode == 2)
            {
                return;
            }
            if (nowBottomInfoMode == 0)
            {
                return;
            }
            int num = 0;
            int num2 = view_.GetGameHeight() - 53;
            bool flag = false;
            bool flag2 = false;
            int time = apdat_.GetTime();
            int num3 = time / 3600;
            if (num3 >= 22 || num3 <= 7)
            {
                flag = true;
            }
            if (HideBottomInfo())
            {
                flag2 = true;
            }
            int num4 = apdat_.save_.ints[CONCOUR_REGIST];
            string text = string.Empty;
            g.SetColor(255, 255, 255);
            switch (command_select)
            {
                case 0:
                    num4 = 1;
                    text = "すごい生地を生産";
                    break;
                case 1:
                    num4 = 1;
                    text = "通行人を呼び込む";
                    break;
                case 2:
                    {
                        int num5 = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)shelf_.ElementAt(i)).available_)
                            {
                                num5++;
                            }
                        }
                        num4 = 0;
                        if (num5 == 1)
                        {
                            num4 = 1;
                        }
                        if (num5 == 2)
                        {
                            num4 = 1;
                        }
                        if (num5 == 3)
                        {
                            num4 = 2;
                        }
                        if (num5 == 4)
                        {
                            num4 = 2;
                        }
                        if (num5 == 5)
                        {
                            num4 = 3;
                        }
                        if (num5 == 6)
                        {
                            num4 = 3;
                        }
                        if (num5 == 7)
                        {
                            num4 = 3;
                        }
                        text = "全棚にすぐ１個補充";
                        break;
                    }
                case 3:
                    num4 = 5;
                    text = "ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP";
                    break;
            }
            if (pushCommand_Mochi > 0)
            {
                text = "生地を作りました";
            }
            else if (pushCommand_Charge > 0)
            {
                text = "補充しました";
            }
            else if (pushCommand_Coffee > 0)
            {
                text = "ｺｰﾋｰを入れました";
            }
            else if (pushCommand_Customer > 0)
            {
                text = "呼び込みました";
            }
            if (flag || flag2)
            {
                if (flag)
                {
                    if (num3 == 22)
                    {
                        text = "閉店間際は使えません";
                    }
                    else if (num3 >= 23 || num3 <= 5)
                    {
                        text = "閉店中は使えません";
                    }
                    else if (num3 == 6 || num3 == 7)
                    {
                        text = "まもなく開店";
                    }
                }
                g.SetColor(180, 180, 180);
            }
            // Text is white when the bar is usable and gray (180) when it is blocked, because the
            // color set above is still active.
            g.DrawString(text, 147f, num2 + DISCOVER_PROG_BAUMU - num, 2);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(LF("9,,+1"), "生産", 39f, num2 + 36 - num - 25, 2);
            g.DrawString(LF("9,,+1"), "呼込", 99f, num2 + 36 - num - 25, 2);
            g.DrawString(LF("9,,+1"), "補充", 159f, num2 + 36 - num - 25, 2);
            g.DrawString(LF("9,,+1"), "ｻｰﾋﾞｽ", 219f, num2 + 36 - num - 25, 2);
            if (AppData.WeeklyBonusNow(3))
            {
                showEigyouInfo--;
                DrawYoubiInfo2(g, FLAG_FIRST_EVOLVED, num2 + 36 - num - 25 + 12 + frame_ / 10 % 2, 4);
            }
        }

        /// <summary>
        /// Meant to run once per frame. It slides the bar 5 pixels a call, between 0 and 20. While
        /// the bar is shown, the save slot FLAG_FIRST_EVOLVED is written on every call.
        /// </summary>
        public void UpdateCommandWindow()
        {
            if (bottom_command_show)
            {
                apdat_.save_.ints[FLAG_FIRST_EVOLVED] = DISCOVER_PROG_TIRAMISU;
                command_off_y += 5;
                // From 0, four calls reach exactly 20, and the fifth overshoots to 25. That
                // overshoot fires the medal tutorial talk once, guarded by flag_list[4], before
                // the value is clamped back to 20.
                if (command_off_y > 20)
                {
                    if (!flag_list[4])
                    {
                        Push(SubForm.MakeTalkForm("右上に表示されている満足メダルを使って、営業活動が行えますよ。"));
                        flag_list[4] = true;
                    }
                    command_off_y = 20;
                }
            }
            else
            {
                command_off_y -= 5;
                if (command_off_y < 0)
                {
                    command_off_y = 0;
                }
            }
        }

        public override bool Resume()
        {
            base.Resume();
            return true;
        }

        /// <summary>
        /// Releases the off-screen shop image and nulls it, so after this call Draw must not run
        /// the shop-drawing states. The app's orientation is reset as well.
        /// </summary>
        public override bool Finish()
        {
            base.Finish();
            offGameScreen_.Dispose();
            offGameScreen_ = null;
            app_.ResetOrientation();
            return true;
        }

        public void ChangeState(int state)
        {
            ChangeState(state, changeSoftKey: true);
        }

        /// <summary>
        /// The soft labels change first, unless asked not to. frame_ is then reset to 0 and the
        /// dialog dropped, so per-state frame counting restarts with the new state.
        /// </summary>
        public void ChangeState(int state, bool changeSoftKey)
        {
            if (changeSoftKey)
            {
                SetStateSoftLabel(state);
            }
            frame_ = 0;
            dialog_ = null;
            state_ = state;
        }

        /// <summary>
        /// Looks up the label pair for the state. A null entry leaves the current labels as they
        /// are. Otherwise its two numbers index AppData.softLabels_ for the first two labels, and
        /// the other two are set to null.
        /// </summary>
        public void SetStateSoftLabel(int state)
        {
            int[] array = softLabels_[state];
            if (array != null)
            {
                int num = array[0];
                int num2 = array[1];
                SetSoftLabel(AppData.softLabels_[num], AppData.softLabels_[num2], null, null);
            }
        }

        /// <summary>
        /// Handles the main screen's keys. From hour 0 up to hour 5, all input is ignored and
        /// cursorHideWait_ is reset to 0. Shelf key selection and the like-scope update run before
        /// the page checks, on every page.
        /// </summary>
        public void MoveCursor2(int frameCount)
        {
            int time = apdat_.GetTime();
            int num = time / 3600;
            int num2 = 0;
            int num3 = 6;
            if (num >= num2 && num <= num3 - 1)
            {
                cursorHideWait_ = 0;
                return;
            }
            KeyShelfSelect();
            UpdateLikeScope();
            if (mainPage_ == 1)
            {
                if (canvas_.CheckKeyPulse(1048576))
                {
                    Push(SubForm.MakeCustomerDataForm());
                }
                return;
            }
            if (mainPage_ == 2)
            {
                return;
            }
            if (mainPage_ == 0)
            {
                // Command-bar keys need save slot 30 to be 0. Together with that, the slot
                // DISCOVER_PROG_B_PDING must be 0 or less, debugCustomerLv_ must be off, and
                // state_ must not be 3.
                if (!debugCustomerLv_ && (apdat_.save_.ints[DISCOVER_PROG_B_PDING] <= 0 || apdat_.save_.ints[30] == 1) && state_ != 3 && apdat_.save_.ints[30] == 0)
                {
                    // Repeat keys move the selection only when frameCount is 0, and it wraps
                    // within 0 to 3, so 0 minus 1 becomes 3 and 3 plus 1 becomes 0. Key 65536
                    // moves only while the bar is shown. Key 262144 with the bar hidden calls
                    // UpdateLikeScope once more instead.
                    if (canvas_.CheckKeyRepeat(65536) && frameCount == 0)
                    {
                        if (bottom_command_show)
                        {
                            command_select--;
                            if (command_select < 0)
                            {
                                command_select = 3;
                            }
                        }
                    }
                    else if (canvas_.CheckKeyRepeat(262144) && frameCount == 0)
                    {
                        if (!bottom_command_show)
                        {
                            UpdateLikeScope();
                        }
                        else
                        {
                            command_select++;
                            if (command_select > 3)
                            {
                                command_select = 0;
                            }
                        }
                    }
                    else
                    {
                        if ((canvas_.CheckKeyPulse(131072) || canvas_.CheckKeyPulse(524288)) && !debugSoundTestMode_ && CheckHaveItem(38))
                        {
                            // The bar can be opened or closed only up to hour 20, which with the
                            // early return above means hours 6 to 20. It toggles only while
                            // drawMonthlySalesFrame_ is 0. Closing also resets both medal frames.
                            if (num <= 20)
                            {
                                if (!bottom_command_show)
                                {
                                    if (drawMonthlySalesFrame_ == 0)
                                    {
                                        bottom_command_show = true;
                                    }
                                }
                                else if (drawMonthlySalesFrame_ == 0)
                                {
                                    bottom_command_show = false;
                                    apdat_.SetMedalFrame(0);
                                    apdat_.SetPlatinumMedalFrame(0);
                                }
                            }
                        }
                        else if (apdat_.IsPushSoftLabel(3))
                        {
                            if (bottom_command_show)
                            {
                                apdat_.SetMedalFrame(0);
                                apdat_.SetPlatinumMedalFrame(0);
                            }
                            if (drawMonthlySalesFrame_ == 0)
                            {
                                bottom_command_show = false;
                            }
                        }
                    }
                }

                // The decide key is checked in this order: close an open info view, act on the
                // selected shelf during shelf selection, then with slot 30 at 0 either start shelf
                // selection or run the selected command. Any other case cancels selection and goes
                // to state 3.
                if (canvas_.CheckKeyPulse(1048576) && !debugCustomerLv_ && (apdat_.save_.ints[DISCOVER_PROG_B_PDING] == 0 || apdat_.save_.ints[30] == 1))
                {
                    if (infoViewNow_)
                    {
                        infoViewNow_ = false;
                        SetStateSoftLabel(3);
                        cursorHideWait_ = 0;
                    }
                    else if (selectChelfFlag_)
                    {
                        // An empty shelf offers placement only if some recipe can be shown,
                        // pushing a talk form and then the shelf-select form and marking
                        // addShelfNow. With no such recipe, it pushes a talk form. A filled shelf
                        // opens its goods info.
                        if (!((Shelf)shelf_.ElementAt(selectShelf_)).available_)
                        {
                            if (CheckHaveSetAvailRecipe())
                            {
                                Push(SubForm.MakeTalkForm("どの棚を置きましょうか。"));
                                Push(SubForm.MakeSelectShelfForm());
                                SubForm.addShelfNow = true;
                            }
                            else
                            {
                                Push(SubForm.MakeTalkForm("陳列できる商品ﾚｼﾋﾟがないようです。新しくお菓子を創作しましょう。"));
                            }
                        }
                        else
                        {
                            Push(SubForm.MakeOkashiInfoWindowGameForm("ダミー", ((Shelf)shelf_.ElementAt(selectShelf_)).goods_));
                        }
                    }
                    else if (apdat_.save_.ints[30] == 0)
                    {
                        if (!bottom_command_show)
                        {
                            selectChelfFlag_ = true;
                            // Starting shelf selection switches to state 3 unless
                            // selectChelfRealTime_ is set, in which case the current state is
                            // kept.
                            if (!selectChelfRealTime_)
                            {
                                ChangeState(3);
                            }
                        }
                        else
                        {
                            ActMedalActAllShelf(command_select);
                        }
                    }
                    else
                    {
                        SetSelectChelfFlag(set: false);
                        ChangeState(3);
                    }
                }
                // Wraps selectShelf_ into the range 0 to shelfMax_ - 1. With shelfMax_ 7, a value
                // of 7 becomes 0 and -1 becomes 6. Values two or more past either end would not be
                // brought in range by one pass.
                if (selectShelf_ >= shelfMax_)
                {
                    selectShelf_ = 0;
                }
                if (selectShelf_ < 0)
                {
                    selectShelf_ = shelfMax_ - 1;
                }
            }
        }

        /// <summary>
        /// Stores the cursor in save slots 5 and 6, each clamped to -120 through 234. For example,
        /// x = 300 is stored as 234.
        /// </summary>
        public void SetCursor(int x, int y)
        {
            apdat_.save_.ints[5] = AppData.Clamp(x, -120, 234);
            apdat_.save_.ints[6] = AppData.Clamp(y, -120, 234);
        }

        /// <summary>
        /// Returns the chip's sprite from resChip_ when its seb_ index is below 100. An index of
        /// 100 or more gives null, so callers must handle a null result.
        /// </summary>
        public Seb GetChipSeb(ChipModel model)
        {
            Seb result = null;
            if (model.seb_ < 100)
            {
                result = apdat_.resChip_.seb[model.seb_];
            }
            return result;
        }

        public void DrawMapChip(Graphics g, int cx, int cy, int cw, int ch)
        {
        }

        /// <summary>
        /// Rebuilds the four static ingredient lists. The lists are emptied first, so repeated
        /// calls never add duplicates. The first FLAG_YOBI_17 entries of materialAll_ are scanned,
        /// and availList_ is indexed in step with them.
        /// </summary>
        public static void CheckAvailableOkashi()
        {
            availDeco_.RemoveAllElements();
            availSauce_.RemoveAllElements();
            availMain_.RemoveAllElements();
            availDish_.RemoveAllElements();
            int i;
            for (i = 0; i < FLAG_YOBI_17; i++)
            {
                Material material = (Material)materialAll_.ElementAt(i);
                int num = 0;
                // Maps a material id to the item kind that unlocks it. Ids not listed leave num at
                // 0, so they are checked with GetKindItem(0).
                switch (material.id_)
                {
                    case 21:
                        num = DISCOVER_PROG_ROLE;
                        break;
                    case 29:
                        num = DISCOVER_PROG_VANILLA;
                        break;
                    case 30:
                        num = DISCOVER_PROG_TIRAMISU;
                        break;
                    case 34:
                        num = 46;
                        break;
                    case 35:
                        num = FLAG_FIRST_EVOLVED;
                        break;
                    case 40:
                        num = 48;
                        break;
                    case 41:
                        num = FLAG_MEDAL_INFO;
                        break;
                    case 42:
                        num = 50;
                        break;
                    case 43:
                        num = CONCOUR_REGIST;
                        break;
                    case 44:
                        num = FIRST_AURA;
                        break;
                    case 45:
                        num = 53;
                        break;
                    case 46:
                        num = FIRST_ROLE_CHANGE;
                        break;
                    case 47:
                        num = FLAG_SET_OKASHI;
                        break;
                    case 48:
                        num = FLAG_LOSE_AND_ORG_100;
                        break;
                    case 49:
                        num = SHOP_ADD_RECIPE;
                        break;
                    case 50:
                        num = FLAG_ADD_CLERK_16;
                        break;
                    case 51:
                        num = 59;
                        break;
                    case 52:
                        num = FLAG_CONCOUR_WIN_51;
                        break;
                    case 53:
                        num = FLAG_MAKE_BRIRILIN;
                        break;
                    case 54:
                        num = 62;
                        break;
                    case 39:
                        num = FLAG_FIRST_RESULT_TRESURE;
                        break;
                    case 115:
                        num = 102;
                        break;
                    case 116:
                        num = 103;
                        break;
                    case 117:
                        num = FLAG_ACHIEVE_SPACE_1;
                        break;
                    case 118:
                        num = FLAG_ACHIEVE_SPACE_2;
                        break;
                    case 119:
                        num = 106;
                        break;
                    case 120:
                        num = FLAG_TUT_SELECT_MOVE_PLACE;
                        break;
                    case 121:
                        num = FLAG_TUT_SELECT_MOVE_PLAN;
                        break;
                    case 1:
                        num = DISCOVER_PROG_WAFFLE;
                        break;
                    case 5:
                        num = FLAG_SET_ALL_SHELF;
                        break;
                    case 6:
                        num = FLAG_HISYOKO_INVEST;
                        break;
                }
                // Only genre 3 materials, other than ids 2 and FLAG_SELECT_MAKE_FIRST, are
                // recomputed from owned items: a zero count means unavailable. Every other
                // material keeps whatever availList_ already held.
                if (material.genre_ == 3 && material.id_ != 2 && material.id_ != FLAG_SELECT_MAKE_FIRST)
                {
                    if (GetKindItem(num) == 0)
                    {
                        availList_[i] = false;
                    }
                    else
                    {
                        availList_[i] = true;
                    }
                }
                // Material id 0 is marked available in every case, whatever its genre or items.
                if (material.id_ == 0)
                {
                    availList_[i] = true;
                }
            }
            // The second pass sorts available materials by genre: 1 into decorations, 2 sauces, 3
            // mains and 4 dishes. Other genres go into no list.
            for (i = 0; i < FLAG_YOBI_17; i++)
            {
                if (availList_[i])
                {
                    Material material2 = (Material)materialAll_.ElementAt(i);
                    if (material2.genre_ == 1)
                    {
                        availDeco_.AddElement(material2);
                    }
                    if (material2.genre_ == 2)
                    {
                        availSauce_.AddElement(material2);
                    }
                    if (material2.genre_ == 3)
                    {
                        availMain_.AddElement(material2);
                    }
                    if (material2.genre_ == 4)
                    {
                        availDish_.AddElement(material2);
                    }
                }
            }
        }
    }
}
