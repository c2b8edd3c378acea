/*
 * Draws the five drop-down main menus and turns a confirmed row into the matching screen. Each
 * DrawMainMenu_n asks GetNowMenuList_n which rows are visible and GetMenuText_n for each row's
 * label. It stacks those rows upward from menu_y and registers one touch area per row. When the
 * confirm key pulses, UpdateSubMenuTouch uses nowAndroidMenuSelect_ to pick the menu and
 * subMenuSelect_ to pick the row, turns them into a label, and pushes forms that depend on that
 * label. Afterwards CloseMainAndSubMenu resets that shared selection state. The drawing methods
 * and the handler must agree on the same index-to-label mapping, because the handler looks up
 * labels from indexes alone.
 */
using System;
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;
using surface;
using bririlin.unity.surface;
using cfg;

using Debug = bririlin.unity.util.Debug;
using StringUtil = bririlin.unity.util.StringUtil;
using Color = UnityEngine.Color;
using java.lang;
using java.io;

using java.util;


namespace form
{
    public partial class GameForm : MyFormBase
    {
        public void DrawMainMenu_1(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_1 = 0;
            }
            else
            {
                menu_x_1 = 0;
            }

            // This assignment is the value that counts: it always leaves the first menu at x = 0,
            // whatever the item check above decided.
            menu_x_1 = 0;
            // The caller's origin is saved so that the full-screen touch area and the heal/make
            // touch point are registered in absolute coordinates. The menu rows below are then
            // drawn relative to the restored origin.
            int origX = g.GetOriginX();
            int origY = g.GetOriginY();
            g.SetOrigin(0, 0);
            // This touch area starts at the top-left corner, is 240 wide, and stops 53 pixels
            // above the bottom of the game area; it is registered under id 22 before any row.
            GameView.AddTouch(g, 4, 0, 0, 240,
                view_.GetGameHeight() - 53, 22, bririlin.unity.surface.TouchOption.Create(4));
            this.SetTouchHealMakePoint(g);
            g.SetOrigin(origX, origY);
            // Visible rows are counted first so the loop below can tell which drawn row is the
            // last, and therefore the top one.
            int numMenu = 0;
            for (int i = GetNowMenuList_1().Length - 1; i >= 0; i--)
            {
                if (!GetNowMenuList_1()[i])
                {
                    continue;
                }
                numMenu++;
            }

            int drawNum = 0;
            // Rows are walked from the highest index down, and each one is drawn menu_step higher
            // than the one before. The highest visible index sits at menu_y and index 0, when
            // visible, ends up on top. For example, with rows 0, 1 and 3 visible, row 3 is at
            // menu_y, row 1 at menu_y - menu_step and row 0 at menu_y - 2*menu_step.
            for (int i_2 = GetNowMenuList_1().Length - 1; i_2 >= 0; i_2--)
            {
                if (!GetNowMenuList_1()[i_2])
                {
                    continue;
                }
                int frame = 2;
                string menuStr = GetMenuText_1(i_2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                // The selected row is drawn with frame 3 and white text; every other row uses
                // frame 2 and black text.
                if (subMenuSelect_ == i_2)
                {
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                    frame = 3;
                }
                AppData.resCom_.DrawSeb(g, menu_x_1, menu_y - menu_step * drawNum, 9, frame);
                // The hall-of-fame entry is greyed when server time is unavailable, but it is
                // still registered as touchable. The handler then shows a message instead of
                // opening the screen.
                if (menuStr == MAIN_MENU_DENDOU && !apdat_.CheckGetServerTimeIs())
                {
                    g.SetColor(AppData.COLOR_TEXT_GRAY);
                }
                g.DrawString(LF("10"), menuStr, menu_x_1 + menu_w / 2, menu_y - menu_step * drawNum + 7, 2);
                // Only the top row (the last one drawn) gets a non-zero third margin value. Lower
                // rows share their edge with the row above, so they leave that margin at 0.
                if (drawNum == numMenu - 1)
                {
                    // The touch id ORs the row index i_2 into the constant; the row index is not
                    // drawNum, so hidden rows do not shift ids.
                    GameView.AddTouch(g, 2, menu_x_1, menu_y - menu_step * drawNum, menu_w, menu_h, 1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(g, 2, menu_x_1, menu_y - menu_step * drawNum, menu_w, menu_h,
                        1835008 | i_2, bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 0, 0));
                }

                // The "new" badge blinks: frameDrawNew_ / 10 % 2 changes every ten counts. For
                // example, 0–9 gives frame 0, 10–19 gives frame 1, and 25 gives 2 % 2 = 0.
                if (CheckDrawNewIcon(menuStr))
                {
                    int newframe = frameDrawNew_ / 10 % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_1 + 2, menu_y - menu_step * drawNum + 2, 148, newframe);
                }
                drawNum++;
            }
        }

        public void DrawMainMenu_2(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_2 = 36;
            }
            else
            {
                menu_x_2 = 54;
            }

            // Only this final value matters: the second menu is always placed at x = 36.
            menu_x_2 = 36;
            int origX = g.GetOriginX();
            int origY = g.GetOriginY();
            g.SetOrigin(0, 0);
            GameView.AddTouch(g, 4, 0, 0, 240,
                view_.GetGameHeight() - 53, 22, bririlin.unity.surface.TouchOption.Create(4));
            this.SetTouchHealMakePoint(g);
            g.SetOrigin(origX, origY);
            int numMenu = 0;
            for (int i = GetNowMenuList_2().Length - 1; i >= 0; i--)
            {
                if (!GetNowMenuList_2()[i])
                {
                    continue;
                }
                numMenu++;
            }

            int drawNum = 0;
            // Same upward stacking as the first menu; row 0 of this menu is never visible because
            // GetNowMenuList_2 forces it to false.
            for (int i_2 = GetNowMenuList_2().Length - 1; i_2 >= 0; i_2--)
            {
                if (!GetNowMenuList_2()[i_2])
                {
                    continue;
                }
                int frame = 2;
                string menuStr = GetMenuText_2(i_2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == i_2)
                {
                    frame = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_2, menu_y - menu_step * drawNum, 9, frame);
                // Unlike the first and third menus, no row here is greyed for missing server time.
                g.DrawString(LF("10"), menuStr, menu_x_2 + menu_w / 2, menu_y - menu_step * drawNum + 7, 2);
                if (drawNum == numMenu - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_2, menu_y - menu_step * drawNum, menu_w, menu_h, 1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(
                        g,
                        2,
                        menu_x_2,
                        menu_y - menu_step * drawNum,
                        menu_w,
                        menu_h,
                        1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 0, 0)
                        );
                }

                if (CheckDrawNewIcon(menuStr))
                {
                    int newframe = frameDrawNew_ / 10 % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_2 + 2, menu_y - menu_step * drawNum + 2, 148, newframe);
                }
                drawNum++;
            }
        }

        public void DrawMainMenu_3(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_3 = 84;
            }
            else
            {
                menu_x_3 = 114;
            }

            // The third menu is always placed at x = 84 after this line.
            menu_x_3 = 84;
            int origX = g.GetOriginX();
            int origY = g.GetOriginY();
            g.SetOrigin(0, 0);
            GameView.AddTouch(g, 4, 0, 0, 240,
                view_.GetGameHeight() - 53, 22, bririlin.unity.surface.TouchOption.Create(4));
            this.SetTouchHealMakePoint(g);
            g.SetOrigin(origX, origY);
            int numMenu = 0;
            for (int i = GetNowMenuList_3().Length - 1; i >= 0; i--)
            {
                if (!GetNowMenuList_3()[i])
                {
                    continue;
                }
                numMenu++;
            }

            int drawNum = 0;
            // At most two rows appear here, because GetNowMenuList_3 shows exactly one of rows 0
            // and 1, and row 2 is always visible.
            for (int i_2 = GetNowMenuList_3().Length - 1; i_2 >= 0; i_2--)
            {
                if (!GetNowMenuList_3()[i_2])
                {
                    continue;
                }
                int frame = 2;
                string menuStr = GetMenuText_3(i_2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == i_2)
                {
                    frame = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_3, menu_y - menu_step * drawNum, 9, frame);
                // All three trip-sale entries depend on server time, so each is greyed while it is
                // unavailable. Touching one still reaches the handler, which reports the missing
                // time.
                if (menuStr == MAIN_MENU_MOVE_SALES_LOG || menuStr == MAIN_MENU_MOVE_ORDER || menuStr == MAIN_MENU_MOVE_PAST_LOG)
                {
                    if (!apdat_.CheckGetServerTimeIs())
                    {
                        g.SetColor(AppData.COLOR_TEXT_GRAY);
                    }
                }
                g.DrawString(LF("10"), menuStr, menu_x_3 + menu_w / 2, menu_y - menu_step * drawNum + 7, 2);
                if (drawNum == numMenu - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_3, menu_y - menu_step * drawNum, menu_w, menu_h, 1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(
                        g,
                        2,
                        menu_x_3,
                        menu_y - menu_step * drawNum,
                        menu_w,
                        menu_h,
                        1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 0, 0)
                        );
                }

                if (CheckDrawNewIcon(menuStr))
                {
                    int newframe = frameDrawNew_ / 10 % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_3 + 2, menu_y - menu_step * drawNum + 2, 148, newframe);
                }
                drawNum++;
            }
        }

        public void DrawMainMenu_4(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_4 = 132;
            }
            else
            {
                menu_x_4 = 114;
            }

            // The fourth menu always ends up at x = 132.
            menu_x_4 = 132;
            int origX = g.GetOriginX();
            int origY = g.GetOriginY();
            g.SetOrigin(0, 0);
            GameView.AddTouch(g, 4, 0, 0, 240,
                view_.GetGameHeight() - 53, 22, bririlin.unity.surface.TouchOption.Create(4));
            this.SetTouchHealMakePoint(g);
            g.SetOrigin(origX, origY);
            int numMenu = 0;
            for (int i = GetNowMenuList_4().Length - 1; i >= 0; i--)
            {
                if (!GetNowMenuList_4()[i])
                {
                    continue;
                }
                numMenu++;
            }

            int drawNum = 0;
            // Rows 0–1 and row 3 hang on the same flag with opposite values. So either both
            // item-use rows show, or only the not-available placeholder does; row 2 has its own
            // flag.
            for (int i_2 = GetNowMenuList_4().Length - 1; i_2 >= 0; i_2--)
            {
                if (!GetNowMenuList_4()[i_2])
                {
                    continue;
                }
                int frame = 2;
                string menuStr = GetMenuText_4(i_2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == i_2)
                {
                    frame = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_4, menu_y - menu_step * drawNum, 9, frame);
                g.DrawString(LF("10"), menuStr, menu_x_4 + menu_w / 2, menu_y - menu_step * drawNum + 7, 2);
                if (drawNum == numMenu - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_4, menu_y - menu_step * drawNum, menu_w, menu_h, 1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(
                        g,
                        2,
                        menu_x_4,
                        menu_y - menu_step * drawNum,
                        menu_w,
                        menu_h,
                        1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 0, 0)
                        );
                }
                if (CheckDrawNewIcon(menuStr))
                {
                    int newframe = frameDrawNew_ / 10 % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_4 + 2, menu_y - menu_step * drawNum + 2, 148, newframe);
                }
                drawNum++;
            }
        }

        public void DrawMainMenu_5(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_5 = 167;
            }
            else
            {
                menu_x_5 = 167;
            }

            // Fixed at 167, except in the non-Jp case below, where the menu is pushed against the
            // right edge. For example, a game width of 240 and a menu_w of 72 would give 168.
            menu_x_5 = 167;
            if (!Jp())
            {
                menu_x_5 = view_.GetGameWidth() - menu_w;
            }
            int origX = g.GetOriginX();
            int origY = g.GetOriginY();
            g.SetOrigin(0, 0);
            GameView.AddTouch(g, 4, 0, 0, 240,
                view_.GetGameHeight() - 53, 22, bririlin.unity.surface.TouchOption.Create(4));
            this.SetTouchHealMakePoint(g);
            g.SetOrigin(origX, origY);
            // This count leaves out row 3, because the loop below never draws that row.
            int numMenu = 0;
            for (int i = GetNowMenuList_5().Length - 1; i >= 0; i--)
            {
                if (!GetNowMenuList_5()[i] || i == 3)
                {
                    continue;
                }
                numMenu++;
            }

            int drawNum = 0;
            for (int i_2 = GetNowMenuList_5().Length - 1; i_2 >= 0; i_2--)
            {
                if (!GetNowMenuList_5()[i_2])
                {
                    continue;
                }
                // Row 3 is never drawn or made touchable in this menu, whatever GetNowMenuList_5
                // reports for it.
                if (i_2 == 3)
                {
                    continue;
                }
                int frame = 2;
                string menuStr = GetMenuText_5(i_2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == i_2)
                {
                    frame = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_5, menu_y - menu_step * drawNum, 9, frame);
                g.DrawString(LF("10"), menuStr, menu_x_5 + menu_w / 2, menu_y - menu_step * drawNum + 7, 2);
                if (drawNum == numMenu - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_5, menu_y - menu_step * drawNum, menu_w, menu_h, 1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(
                        g,
                        2,
                        menu_x_5,
                        menu_y - menu_step * drawNum,
                        menu_w,
                        menu_h,
                        1835008 | i_2,
                        bririlin.unity.surface.TouchOption.Create(4).Margin(10, 10, 0, 0)
                        );
                }

                if (CheckDrawNewIcon(menuStr))
                {
                    int newframe = frameDrawNew_ / 10 % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_5 + 2, menu_y - menu_step * drawNum + 2, 148, newframe);
                }
                drawNum++;
            }
        }

        /// <summary>
        /// Maps a menu label to its "new content" check; labels not listed here, including an empty
        /// string, always give false. The shop-pumpkin label is true when either a new shop item or
        /// a new interior exists.
        /// </summary>
        public bool CheckDrawNewIcon(string checkStr)
        {
            if (checkStr == MAIN_MENU_INVEST)
            {
                if (CheckNewInvestExist())
                {
                    return true;
                }
            }
            else if (checkStr == MAIN_MENU_SHOP_PUMPKIN)
            {
                if (CheckNewShopExist())
                {
                    return true;
                }
                if (CheckNewInteriorExist())
                {
                    return true;
                }
            }
            else if (checkStr == MAIN_MENU_CONCOUR)
            {
                if (CheckNewConcourExist())
                {
                    return true;
                }
            }
            else if (checkStr == MAIN_MENU_MATERIAL_INFO)
            {
                if (CheckNewMaterialExist())
                {
                    return true;
                }
            }
            else if (checkStr == MAIN_MENU_PRODUCTION)
            {
                if (CheckNewProductionExist())
                {
                    return true;
                }
            }
            else if (checkStr == MAIN_MENU_SHOP_GATYA)
            {
                if (CheckNewGatyaExist())
                {
                    return true;
                }
            }
            else if (checkStr == MAIN_MENU_CLERK_DATA)
            {
                if (CheckNewClerkExist())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills and returns the same field array on every call, so callers share one buffer that
        /// is rewritten each time. Any slot above index 4 keeps whatever it held before, yet it is
        /// still walked by the draw loops.
        /// </summary>
        public bool[] GetNowMenuList_1()
        {
            // Recipe making and material info are always shown; the other three rows depend on
            // save flags or an owned item.
            nowMenu1_List[0] = true;
            nowMenu1_List[1] = true;
            nowMenu1_List[2] = flag_list[17];
            nowMenu1_List[3] = flag_list[77];
            nowMenu1_List[4] = CheckHaveItem(40);
            return nowMenu1_List;
        }

        public string GetMenuText_1(int id)
        {
            string str = string.Empty;
            switch (id)
            {
                case 0:
                    str = MAIN_MENU_OKASHI_MAKE;
                    break;
                case 1:
                    str = MAIN_MENU_MATERIAL_INFO;
                    break;
                case 2:
                    str = MAIN_MENU_CONCOUR;
                    break;
                case 3:
                    str = MAIN_MENU_DENDOU;
                    break;
                case 4:
                    str = MAIN_MENU_RECOMMEND;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Row 0 (staff training) is always hidden here, even though GetMenuText_2 and the handler
        /// still map index 0 to it.
        /// </summary>
        public bool[] GetNowMenuList_2()
        {
            nowMenu2_List[0] = false;
            nowMenu2_List[1] = true;
            nowMenu2_List[2] = true;
            nowMenu2_List[3] = true;
            nowMenu2_List[4] = flag_list[83];
            return nowMenu2_List;
        }

        public string GetMenuText_2(int id)
        {
            string str = string.Empty;
            switch (id)
            {
                case 0:
                    str = MAIN_MENU_CLERK_TRANING;
                    break;
                case 1:
                    str = MAIN_MENU_CLERK_DATA;
                    break;
                case 2:
                    str = MAIN_MENU_INVEST;
                    break;
                case 3:
                    str = MAIN_MENU_PRODUCTION;
                    break;
                case 4:
                    str = MAIN_MENU_RECIPE_LABO;
                    break;
            }
            return str;
        }

        /// <summary>
        /// CheckMoveSaleAvail is called twice and its two results set opposite slots. So the order
        /// row and the sales-log row swap, based on whether a trip sale can start.
        /// </summary>
        public bool[] GetNowMenuList_3()
        {
            nowMenu3_List[0] = CheckMoveSaleAvail();
            nowMenu3_List[1] = !CheckMoveSaleAvail();
            nowMenu3_List[2] = true;
            return nowMenu3_List;
        }

        public string GetMenuText_3(int id)
        {
            string str = string.Empty;
            switch (id)
            {
                case 0:
                    str = MAIN_MENU_MOVE_ORDER;
                    break;
                case 1:
                    str = MAIN_MENU_MOVE_SALES_LOG;
                    break;
                case 2:
                    str = MAIN_MENU_MOVE_PAST_LOG;
                    break;
            }
            return str;
        }

        /// <summary>
        /// The same flag shows the two item-use rows and hides the placeholder row 3, so those
        /// three never show together.
        /// </summary>
        public bool[] GetNowMenuList_4()
        {
            nowMenu4_List[0] = flag_list[FLAG_USE_ITEM_AVAILABLE];
            nowMenu4_List[1] = flag_list[FLAG_USE_ITEM_AVAILABLE];
            nowMenu4_List[2] = flag_list[FLAG_ITEM_COMPOSITION_AVAILABLE];
            nowMenu4_List[3] = !flag_list[FLAG_USE_ITEM_AVAILABLE];
            return nowMenu4_List;
        }

        public string GetMenuText_4(int id)
        {
            string str = string.Empty;
            switch (id)
            {
                case 0:
                    str = MAIN_MENU_ITEM_TO_MATERIAL;
                    break;
                case 1:
                    str = MAIN_MENU_ITEM_TO_CLERK;
                    break;
                case 2:
                    str = MAIN_MENU_MOVE_ITEM_COMP;
                    break;
                case 3:
                    str = MAIN_MENU_ITEM_NOT_AVAIL;
                    break;
            }
            return str;
        }

        /// <summary>
        /// The first row is shown only when save slot 77 holds exactly 1; any other value,
        /// including 0, hides it.
        /// </summary>
        public bool[] GetNowMenuList_5()
        {
            bool dendou = false;
            if (apdat_.save_.ints[77] == 1)
            {
                dendou = true;
            }
            nowMenu5_List[0] = dendou;
            nowMenu5_List[1] = true;
            nowMenu5_List[2] = flag_list[FLAG_GATYA_AVAILABLE]; // くじ演出出来るよ
            // Row 3 follows the config switch, but DrawMainMenu_5 skips index 3 anyway.
            nowMenu5_List[3] = MyConfig.TAPJOY_ENABLE;
            return nowMenu5_List;
        }

        public string GetMenuText_5(int id)
        {
            string str = string.Empty;
            switch (id)
            {
                case 0:
                    str = MAIN_MENU_SHOP_PUMPKIN;
                    break;
                case 1:
                    str = MAIN_MENU_SHOP_WAIRO;
                    break;
                case 2:
                    str = MAIN_MENU_SHOP_GATYA; // くじ演出出来るよ
                    break;
                case 3:
                    str = MAIN_MENU_TAP_JOY;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Sets both selection indexes back to -1 and clears mainMenuOn_. Because
        /// UpdateSubMenuTouch returns early while nowAndroidMenuSelect_ is -1, nothing more is
        /// dispatched until a menu is selected again.
        /// </summary>
        public static void CloseMainAndSubMenu()
        {
            subMenuSelect_ = -1;
            mainMenuOn_ = false;
            nowAndroidMenuSelect_ = -1;
        }

        /// <summary>
        /// Acts only on the frame the confirm key pulses. It resolves the open menu and the
        /// selected row to a label, then runs every matching branch below. The menu is closed at
        /// the end even when no branch matched or nothing was pushed.
        /// </summary>
        public void UpdateSubMenuTouch()
        {
            if (canvas_.CheckKeyPulse(1048576))
            {
                if (nowAndroidMenuSelect_ == -1)
                {
                    return;
                }
                // An out-of-range nowAndroidMenuSelect_ or subMenuSelect_ leaves str empty. No
                // label matches then, so the menu simply closes.
                string str = string.Empty;
                switch (nowAndroidMenuSelect_)
                {
                    case 0:
                        str = GetMenuText_1(subMenuSelect_);
                        break;
                    case 1:
                        str = GetMenuText_2(subMenuSelect_);
                        break;
                    case 2:
                        str = GetMenuText_3(subMenuSelect_);
                        break;
                    case 3:
                        str = GetMenuText_4(subMenuSelect_);
                        break;
                    case 4:
                        str = GetMenuText_5(subMenuSelect_);
                        break;
                }
                // Both branches under CheckMakingAvail do the same thing. If the recipe box is at
                // or over its limit, a notice and then the recipe form are pushed. Otherwise no
                // make screen is pushed here; only beforeMakeSantiInfo_ is set, after any notices.
                if (str == MAIN_MENU_OKASHI_MAKE)
                {
                    if (apdat_.CheckMakingAvail())
                    {
                        if (GetHaveRecipeAmount() >= GetNowStockRecipeLimit())
                        {
                            this.Push(SubForm.MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
                            this.Push(SubForm.MakeRecipeForm());
                        }
                        else
                        {
                            // A reserved production change is shown as a notice before making
                            // starts, but it does not block making.
                            if (apdat_.GetReserveProduction() != -1)
                            {
                                this.Push(SubForm.MakeTalkForm("ただいま産地変更の手続をしています。創作経験値は変更前の産地に足されますのでご了承下さい。"));
                            }
                            // The intro talk is shown once: the flag is set right after, so later
                            // selections skip it.
                            if (!flag_list[FLAG_SELECT_MAKE_FIRST])
                            {
                                this.Push(SubForm.MakeTalkForm("ここではお店に並べる、とっておきの新作レシピを開発することが出来ます!!\t途中でアプリを終了しちゃうと創作ポイントだけ消費されちゃうのでご注意下さいね。"));
                                flag_list[FLAG_SELECT_MAKE_FIRST] = true;
                            }
                            beforeMakeSantiInfo_ = true;
                        }
                    }
                    else
                    {
                        if (GetHaveRecipeAmount() >= GetNowStockRecipeLimit())
                        {
                            this.Push(SubForm.MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
                            this.Push(SubForm.MakeRecipeForm());
                        }
                        else
                        {
                            if (apdat_.GetReserveProduction() != -1)
                            {
                                this.Push(SubForm.MakeTalkForm("ただいま産地変更の手続をしています。創作経験値は変更前の産地に足されますのでご了承下さい。"));
                            }
                            if (!flag_list[FLAG_SELECT_MAKE_FIRST])
                            {
                                this.Push(SubForm.MakeTalkForm("ここではお店に並べる、とっておきの新作レシピを開発することが出来ます!!\t途中でアプリを終了しちゃうと創作ポイントだけ消費されちゃうのでご注意下さいね。"));
                                flag_list[FLAG_SELECT_MAKE_FIRST] = true;
                            }
                            beforeMakeSantiInfo_ = true;
                        }
                    }
                }
                if (str == MAIN_MENU_MATERIAL_INFO)
                {
                    this.Push(SubForm.MakeMaterialInfoForm());
                }
                if (str == MAIN_MENU_RECIPE_LABO)
                {
                    // Either a reserved start or a running recipe-strengthening blocks the lab and
                    // shows the same message; only when both are false does the lab form open.
                    if (sugorokuReserverStart_)
                    {
                        this.Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2, "既にレシピの強化中です!!<br>完了するまでお待ちください。"));
                    }
                    else if (sugorokuNow_)
                    {
                        this.Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2, "既にレシピの強化中です!!<br>完了するまでお待ちください。"));
                    }
                    else
                    {
                        this.Push(SubForm.MakeRecipeLaboForm(string.Empty));
                    }
                }
                if (str == MAIN_MENU_PRODUCTION)
                {
                    if (apdat_.GetReserveProduction() != -1)
                    {
                        // The "<0>" placeholder is replaced only after both the template and the
                        // production name go through LT.
                        string text = "現在<co=0066cc><0></co>からお取り寄せの準備中です。来月までお待ちください。";
                        string pName = GetProductionName(AppData.GetInstance().GetReserveProduction());
                        text = StringUtil.Replace(LT(text), "<0>", LT(pName));
                        this.Push(SubForm.MakeTalkForm(text));
                    }
                    else
                    {
                        this.Push(SubForm.MakeTalkForm("産地の品質はいままで創作されたお菓子にも反映されますよ。"));
                        this.Push(SubForm.MakeDevelopWindow());
                    }
                }
                if (str == MAIN_MENU_RECOMMEND)
                {
                    // The recommendation menu form is wrapped in CreateCheckVersion rather than
                    // pushed directly.
                    this.Push(SubForm.CreateCheckVersion(SubForm.MakeSelectOsusumeMenuForm()));
                }
                if (str == MAIN_MENU_INVEST)
                {
                    // Only one business plan may run at a time, so while one is active only a
                    // message is pushed.
                    if (CheckInvestDoing())
                    {
                        this.Push(SubForm.MakeTalkForm("現在実行中の経営計画があります。そちらが終わるまで待ちましょう。"));
                    }
                    else
                    {
                        this.Push(SubForm.MakeInvestForm());
                    }
                }
                if (str == MAIN_MENU_CONCOUR)
                {
                    this.Push(SubForm.MakeContestForm());   
                }
                if (str == MAIN_MENU_SHOP_WAIRO)
                {
                    this.Push(SubForm.MakeTestWairoShopForm());
                }
                if (str == MAIN_MENU_SHOP_GATYA)
                {
                    // The medal warning runs before the lottery menu is pushed, in the same way as
                    // for the hall-of-fame form below.
                    WarnNearLimitMedal();
                    this.Push(SubForm.MakeGatyaMenuForm());
                }
                if (str == MAIN_MENU_SHOP_PUMPKIN)
                {
                    // A sell-kind count of 0 means only the out-of-stock talk is pushed; otherwise
                    // a greeting and then the buy form.
                    if (CheckSellKind() == 0)
                    {
                        this.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "おっと、只今品切れ状態です。次回の入荷をお待ち下さい…"));
                    }
                    else
                    {
                        this.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "いらっしゃいませ。<br>本日は何をお求めですか。"));
                        this.Push(SubForm.MakeBuyForm());
                    }
                }
                if (str == MAIN_MENU_DENDOU)
                {
                    if (!apdat_.CheckGetServerTimeIs())
                    {
                        this.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
                    }
                    else
                    {
                        // With server time present but an available count of 0, nothing is pushed
                        // and the menu just closes.
                        if (GetNowAvailDendouAmount() != 0)
                        {
                            WarnNearLimitMedal();
                            this.Push(SubForm.MakeDendouForm());
                        }                        
                    }
                }
                if (str == MAIN_MENU_MOVE_ORDER)
                {
                    // Checks run in order: server time first, then at least 3 recipes, then
                    // CheckMoveSaleAvail. For example, with time present and 2 recipes, only the
                    // "needs 3 recipes" notice appears.
                    if (!apdat_.CheckGetServerTimeIs())
                    {
                        this.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
                    }
                    else if (GetHaveRecipeAmount() < 3)
                    {
                        this.Push(SubForm.MakeTalkForm("行商にはお菓子のレシピが３つ以上必要です。"));
                    }
                    else
                    {
                        if (CheckMoveSaleAvail())
                        {
                            this.Push(SubForm.MakeMailOrderSelectForm());
                        }
                    }

                }
                if (str == MAIN_MENU_MOVE_SALES_LOG)
                {
                    // An empty occurrence list makes this entry do nothing, not even the
                    // server-time message.
                    if (allMoveSellOccurenece_.Size() != 0)
                    {
                        if (!apdat_.CheckGetServerTimeIs())
                        {
                            this.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
                        }
                        else
                        {
                            this.Push(SubForm.MakeMoveSalesLogForm(allMoveSellOccurenece_));
                        }
                    }
                }
                if (str == MAIN_MENU_MOVE_PAST_LOG)
                {
                    if (!apdat_.CheckGetServerTimeIs())
                    {
                        this.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
                    }
                    else
                    {
                        this.Push(SubForm.MakeMoveSalesPastLogForm());
                    }
                }
                if (str == MAIN_MENU_MOVE_ITEM_COMP)
                {
                    this.Push(SubForm.MakeItemCompositionForm());
                }
                if (str == MAIN_MENU_ITEM_NOT_AVAIL)
                {
                    this.Push(SubForm.MakeTalkForm("食材に使える便利アイテムは、ただいま準備中です!!<br>少々お待ち下さいませ…"));
                }
                if (str == MAIN_MENU_CLERK_TRANING)
                {
                    this.Push(SubForm.MakeEducateForm());
                }
                if (str == MAIN_MENU_ITEM_TO_CLERK)
                {
                    this.Push(SubForm.MakeClerkUseItemListForm());
                }
                if (str == MAIN_MENU_ITEM_TO_MATERIAL)
                {
                    this.Push(SubForm.MakeItemUseMaterialListForm());
                }
                if (str == MAIN_MENU_CLERK_DATA)
                {
                    this.Push(SubForm.MakeClerkForm());
                }
                // The Tapjoy form is opened only when the config switch is on, even if the label
                // matched.
                if (MyConfig.TAPJOY_ENABLE)
                {
                    if (str == MAIN_MENU_TAP_JOY)
                    {
                        this.Push(SubForm.CreateTapjoy());
                    }
                }
                // Runs for every confirm pulse that got past the early return, matched or not.
                CloseMainAndSubMenu();
            }
        }

        /// <summary>
        /// Fills the screen with image 7 from resBack_ in rows 100 pixels apart, drawn in absolute
        /// coordinates. The row count is height / 100 + 1, so 480 gives 5 rows at y = 0 to 400, and
        /// 500 gives 6.
        /// </summary>
        public void DrawScreenBlack(Graphics g)
        {
            int origX = g.GetOriginX();
            int origY = g.GetOriginY();
            g.SetOrigin(0, 0);
            int gameHeight = this.view_.GetGameHeight();
            int rows = gameHeight / 100 + 1;
            for (int i = 0; i < rows; i++)
            {
                AppData.resBack_.DrawSeb(g, 0f, (float)(i * 100), 7);
            }
            g.SetOrigin(origX, origY);
        }

        /// <summary>
        /// Sets the static nowMoveEndFrame_ to 1 and trackX to 242. Both are static, so no instance
        /// is needed.
        /// </summary>
        public static void SetMoveTrackReturn()
        {
            nowMoveEndFrame_ = 1;
            trackX = 242;
        }
    }
}
