/*
 * Builds, draws and runs a pick-list of menu entries for a SubForm, and provides helpers for
 * window layout and for the recipe strengthening-point balance. AddMenu appends [menuId, state]
 * pairs to menus_. DrawMenu and FrameMenu then share menus_, select_ and frame_ each frame.
 * FrameMenu advances the open animation, redraws every form through formMan_, moves the selection,
 * and returns the chosen pair or null. DrawMenu lays the entries out as a horizontal row (type 0)
 * or as a vertical stack of panels whose width grows with frame_. DrawWindow fills a reused
 * eight-slot array with outer and inner box edges for callers to place content in.
 */
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;
using surface;
using System;
namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /**
         * 余りを計算
         */
        int CulcTempRestKyoukaPoint(data.Sweets sw)
        {
            // Adds up the six recipe gauges and subtracts the total from nowRestKyoukaPoint_.
            // Volume, taste and flavor are added with their sign, while sweet, texture and temper
            // are added as magnitudes. Example: volume 2, taste 1, flavor 0, sweet -3, tex 1,
            // temper -2 give 9, so 10 remaining points yields 1. The result can go negative.
            int restPoint = 0;
            int lastCulcedVolume = 0;
            lastCulcedVolume += recipeKyoukaGaugeVolume_;
            lastCulcedVolume += recipeKyoukaGaugeTaste_;
            lastCulcedVolume += recipeKyoukaGaugeFlavor_;
            var lastSweet = form.SubForm.recipeKyoukaGaugeSweet_;
            // Negative sweet values spend points just as positive ones do, so the magnitude is
            // used.
            if (lastSweet < 0) lastSweet *= -1;
            lastCulcedVolume += lastSweet;
            var lastTex = form.SubForm.recipeKyoukaGaugeTex_;
            if (lastTex < 0) lastTex *= -1;
            lastCulcedVolume += lastTex;


            var lastTemper = form.SubForm.recipeKyoukaGaugeTemper_;
            if (lastTemper < 0) lastTemper *= -1;
            lastCulcedVolume += lastTemper;

            // Computed from the gauge statics every time it is called, so it always reflects the
            // current gauge values and keeps nothing cached.
            restPoint = nowRestKyoukaPoint_ - lastCulcedVolume;
            return restPoint;
        }

        /// <summary>
        /// Grows menus_ by exactly one slot per call and keeps the order of insertion, which is
        /// also the on-screen order and the select_ index. A null menus_ is first replaced by an
        /// empty array, so the first call produces a one-entry array. Duplicate menu ids are kept
        /// as separate entries.
        /// </summary>
        void AddMenu(int menuId, int state)
        {
            if (menus_ == null)
                menus_ = new int[0][];
            // The old rows are copied by reference into the new outer array, and the new pair goes
            // in the last slot.
            int[][] newMenus = new int[menus_.Length + 1][];
            if (menus_.Length > 0)
                java.lang.JSystem.Arraycopy(menus_, 0, newMenus, 0, menus_.Length);
            newMenus[newMenus.Length - 1] = new[] { menuId, state };
            menus_ = newMenus;
        }

        /// <summary>
        /// Draws one frame of the menu; type selects the panel width from w and must be 0, 1 or 2.
        /// Type 0 draws a horizontal strip with a 48x53 touch cell per entry. Any other type draws
        /// panels stacked upward from a base line, with a position set by type_. Each entry
        /// registers a touch area whose id carries the entry index j in its low bits.
        /// </summary>
        void DrawMenu(Graphics g, int type)
        {
            // loop_ drives the blinking icon frame below; the modulo keeps it from overflowing.
            loop_ = (loop_ + 1) % int.MaxValue;
            int height = 25;
            int width = height * menus_.Length + 3;
            int[] w = new[] {
                  82,
                  12 + 63,
                  34 + 8
               };
            // Full panel width for this type: 82, 75 or 42.
            int tw = w[type];
            int x = 0;
            int y = 0;
            if (type == 1)
            {
                y--;
            }
            // Panel width scales with frame_ out of 3, so the panels widen over the first frames
            // after opening. For tw 82: frame_ 1 gives 27, and frame_ 3 gives 81.
            int sw = (tw - 1) * frame_ / 3;
            int sh = (width - 1) * frame_ / 3;
            if (sw < 0) sw = 0;
            if (sh < 0) sh = 0;
            int tw2 = (tw) * frame_ / 3 - 2;
            int th2 = (width) * frame_ / 3 - 2;
            if (tw2 < 0) sw = 0;
            if (th2 < 0) sh = 0;
            int shadow = -10;
            // l counts down once per entry. In the stacked layout this places entry 0 highest:
            // with 3 entries and height 25 the offsets above y are 100, 75 and 50, plus the shadow
            // of -10.
            int l = menus_.Length;
            for (int j = 0; j < menus_.Length; j++)
            {
                int[] menu = menus_[j];
                int d = frame_ * 100 / 3;
                // Sprite index pairs per type, where the odd index is the highlighted variant of
                // the selected entry; e.g. type 2 with j == select_ gives 5.
                int sebIdx = type * 2;
                int x2 = 0;
                if (j == select_)
                    sebIdx += 1;
                if (type == 0)
                {
                    int ox = g.GetOriginX();
                    int oy = g.GetOriginY();
                    // Row layout: each entry sits 48 px to the right of the previous one, shifted
                    // by the current graphics origin so it lands at a fixed screen spot.
                    x = j * 48 - ox;
                    y = view_.GetGameHeight() - 24 - 53 - oy + 23;
                    l = 0;
                    int xx1 = x;
                    int yy1 = y;
                    if (menuHeight_ == 24)
                    {
                        yy1 = yy1 - 1;
                    }
                    int xx2 = xx1;
                    int yy2 = yy1 + 1 + 2;
                    // menu[1] is the state passed to AddMenu; 0 picks the muted colour, and any
                    // other value picks the dark one.
                    if (menu[1] == 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(104, 120, 131));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(2, 10, 28));
                    }
                    // Hit box is exactly the 48x53 cell with zero margin, so touches between cells
                    // are not caught by neighbours.
                    GameView.AddTouch(g, 8, x, y, 48, 53, 1245184 | j, TouchOption.Create().Margin(0, 0, 0, 0));
                    if (j == select_)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    }
                    int fx = 0;
                    if (MENU_STR[menu[0]] == "完成") fx = 0;
                    if (MENU_STR[menu[0]] == "作り直す") fx = -12;
                    if (MENU_STR[menu[0]] == "お店") fx = 0;

                    int fy = 10;

                    // Shop, plan and contest labels turn gray when GameForm reports nothing
                    // available. Otherwise they use black, or white when selected, which overrides
                    // the earlier state colour.
                    if (MENU_STR[menu[0]] == "ｼｮｯﾌﾟ")
                    {
                        if (GameForm.CheckSellKind() == 0)
                        {
                            g.SetColor(AppData.COLOR_TEXT_GRAY);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                            if (j == select_)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                            }
                        }
                    }
                    if (MENU_STR[menu[0]] == "経営計画")
                    {
                        if (GameForm.GetAvailableInvestAmount() <= 0)
                        {
                            g.SetColor(AppData.COLOR_TEXT_GRAY);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                            if (j == select_)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                            }
                        }
                    }
                    if (MENU_STR[menu[0]] == "ｺﾝｸｰﾙ")
                    {
                        if (GameForm.GetAvailableConcoursAmount() <= 0)
                        {
                            g.SetColor(AppData.COLOR_TEXT_GRAY);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                            if (j == select_)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                            }
                        }
                    }
                    if (j == select_)
                    {
                        yy2-=1;
                    }
                    if (MENU_STR[menu[0]] == "経営計画" || MENU_STR[menu[0]] == "行動")
                    {
                        if (GameForm.nowInvestAmount_ > 0) { }
                    }
                }
                else
                {
                    x2 = x + 10;
                    if (type == 0)
                    {
                        x2 += 10;
                    }

                    x2 = 0;
                    x = 0;
                    // Horizontal slot for the stacked panel comes from the form's type_, not from
                    // the type parameter. Unlisted type_ values leave x at 0 before the origin and
                    // -12 shifts.
                    switch (type_)
                    {
                        case 25:
                            x2 = 3 * 4;
                            x = x2;
                            break;
                        case 30:
                            x2 = 4 * 12;
                            x = x2;
                            break;
                        case TYPE_HOME_MENU:
                            x2 = 4 * 24;
                            x = x2;
                            break;
                        case 51:
                            x2 = 4 * 36;
                            x = x2;
                            break;
                        case 48:
                            x2 = 87 + 4 * 23;
                            x = x2;
                            break;
                    }
                    int ox = g.GetOriginX();
                    int oy = g.GetOriginY();
                    x = x - ox;
                    y = view_.GetGameHeight() - 24 - 53 - oy + 56;
                    x = x - 12;
                    x2 = x;
                    g.SetColor(Graphics.GetColorOfRGB(90, 43, 32));
                    // Two dark fills slightly taller than the body form the border and shadow, and
                    // the lighter fill is inset by 1 px on top of them.
                    g.FillRect(x, y + 1 - height * l - height + 1 - 1 + shadow - 1,
                    		 sw+1, height + 3);
                    g.FillRect(x, y + 1 - height * l - height + 1 - 1 + shadow,
                    		 sw+1, height + 1);

                    g.SetColor(Graphics.GetColorOfRGB(0xb8, 0x7e, 0x58));
                    g.FillRect(x + 1, y + 1 - height * l - height + 1 - 1 + shadow + 1,
                    		 sw + 1 - 2, height - 2 + 1);
                    // Panel sprite drawn over the fill; sebIdx selects the highlighted variant for
                    // the selected entry.
                    AppData.resCom_.DrawSeb(g, x + 1, y + 1 - height * l - height + 1 - 1 + shadow, 0x9, sebIdx);

                    // Text baseline for this panel, shared by the label, the icon and the new-item
                    // badge below; menuHeight_ 24 lifts it by one pixel.
                    var yBase = y + 5 - height * l - height + shadow;

                    if (menuHeight_ == 24)
                    {
                        yBase = yBase - 1;
                    }
                    int xx1 = x;
                    int yy1 = yBase;
                    int yy2 = yy1 + 1 + 2;
                    if (menu[1] == 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(104, 120, 131));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(2, 10, 28));
                    }

                    // type_ 3 registers with 8 as the first argument, other stacked menus with 9.
                    // Both use a 20/20/5/5 margin so touches slightly outside the panel still
                    // count.
                    if (type_ == 3)
                    {
                        GameView.AddTouch(g, 8, x, y - height * l - height + shadow, tw, height, 131072 | j, TouchOption.Create().Margin(20, 20, 5, 5));
                    }
                    else
                    {
                        GameView.AddTouch(g, 9, x, y - height * l - height + shadow, tw, height, 131072 | j, TouchOption.Create().Margin(20, 20, 5, 5));
                    }
                    if (j == select_)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    }

                    int fx = 0;
                    if (MENU_STR[menu[0]] == "完成") fx = 0;
                    if (MENU_STR[menu[0]] == "作り直す") fx = -12;
                    if (MENU_STR[menu[0]] == "お店") fx = 0;

                    int fy = 10;
                    // Labels in this group get an icon at the left and a text x moved to the panel
                    // centre plus 9. fy and fx are set here but are not read later in this method.
                    if (MENU_STR[menu[0]] == "菓子" || MENU_STR[menu[0]] == "行動" || MENU_STR[menu[0]] == "設備"
                        || MENU_STR[menu[0]] == "行商" || MENU_STR[menu[0]] == "店員" || MENU_STR[menu[0]] == "情報"
                        || MENU_STR[menu[0]] == "ｼｽﾃﾑ")
                    {
                        fy = 0;
                        if (j == select_)
                        {
                            // Icon frames come in groups of three per entry index. Unselected
                            // shows j*3, and selected alternates j*3+1 and j*3+2 every 6 ticks of
                            // loop_: loop_ 0 to 5 shows +1, and 6 to 11 shows +2.
                            apdat_.DrawSebScale(g, xx1 - 3- 14, yy2 - 3 - 1 - 1, main.AppData.resCom_.seb[0x2C], j * 3 + loop_ / 6 % (2) + 1, 22, 22);
                        }
                        else
                        {
                            apdat_.DrawSebScale(g, xx1 - 3- 14, yy2 - 3 - 1 - 1, main.AppData.resCom_.seb[0x2C], j * 3, 22, 22);
                        }
                        xx1 = x + tw / 2 + 9;
                        fx = 6;

                    }

                    if (MENU_STR[menu[0]] == "ｼｮｯﾌﾟ")
                    {
                        if (GameForm.CheckSellKind() == 0)
                        {
                            g.SetColor(AppData.COLOR_TEXT_GRAY);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                            if (j == select_)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                            }
                        }
                    }
                    if (MENU_STR[menu[0]] == "経営計画")
                    {
                        if (GameForm.GetAvailableInvestAmount() <= 0)
                        {
                            g.SetColor(AppData.COLOR_TEXT_GRAY);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                            if (j == select_)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                            }
                        }
                    }
                    if (MENU_STR[menu[0]] == "ｺﾝｸｰﾙ")
                    {
                        if (GameForm.GetAvailableConcoursAmount() <= 0)
                        {
                            g.SetColor(AppData.COLOR_TEXT_GRAY);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                            if (j == select_)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                            }
                        }
                    }
                    if (j == select_)
                    {
                        yy2-=1;
                    }
                    // Text is placed further right for non-type-3 menus to leave room for the
                    // left-side decoration; the final 2 argument is passed through to DrawString
                    // unchanged.
                    if (type_ == 3)
                    {
                        g.DrawString(MENU_STR[menu[0]], xx1 + 2 + 10, yy2, 2);
                    }
                    else
                    {
                        g.DrawString(MENU_STR[menu[0]], xx1 + 27 + 10, yy2, 2);
                    }
                    if (MENU_STR[menu[0]] == "経営計画" || MENU_STR[menu[0]] == "行動")
                    {
                        if (GameForm.nowInvestAmount_ > 0)
                        {
                        }
                    }

                    // Labels are matched by text, so any menu id whose MENU_STR equals the entry
                    // at 27 gets the badge. Sprite 0x94 is drawn at the panel's left edge when the
                    // matching GameForm check reports something new.
                    if (MENU_STR[menu[0]] == MENU_STR[27])
                    {
                        if (GameForm.CheckNewInvestExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                    if (MENU_STR[menu[0]] == MENU_STR[25])
                    {
                        if (GameForm.CheckNewShopExist()
                            || GameForm.CheckNewInteriorExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                    if (MENU_STR[menu[0]] == MENU_STR[13])
                    {
                        if (GameForm.CheckNewConcourExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                    if (MENU_STR[menu[0]] == MENU_STR[21])
                    {
                        if (GameForm.CheckNewMaterialExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                    if (MENU_STR[menu[0]] == MENU_STR[24])
                    {
                        if (GameForm.CheckNewProductionExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                    if (MENU_STR[menu[0]] == MENU_STR[28])
                    {
                        if (GameForm.CheckNewKyakuExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                    if (MENU_STR[menu[0]] == MENU_STR[31])
                    {
                        if (GameForm.CheckNewClerkExist())
                        {
                            AppData.resCom_.DrawSeb(g, x + 3, yBase - 3, 0x94);
                        }
                    }
                }
                // Decrement happens for both layouts, but only the stacked layout reads l.
                l--;
            }
            if (type_ == 3)
            {
                bool ok = false;
                if (apdat_.CheckMakingAvail())
                {
                    ok = true;
                }
                else if (apdat_.save_.ints[TYPE_EDUCATE_RESULT] == 1)
                {
                    ok = true;
                }
                else
                {
                    ok = false;
                }
            }
        }
        /// <summary>
        /// Per-frame handler for an open menu. It returns the selected [menuId, state] entry itself
        /// (not a copy) when confirmed, and null otherwise. A cancel also sets result_ to -1 and
        /// pops this form.
        /// </summary>
        private int[] FrameMenu()
        {
            // frame_ climbs by one per call and stops at 3, which is the fully open size DrawMenu
            // uses.
            frame_ += 1;
            if (frame_ > 3)
            {
                frame_ = 3;
            }
            formMan_.DrawAllForms();
            if (canvas_.CheckKeyRepeat(131072))
            {
                // Key repeat steps the selection back with wrap-around; adding menus_.Length first
                // keeps the value non-negative. With 4 entries, 0 becomes 3.
                select_ = (select_ + menus_.Length - 1) % menus_.Length;
            }
            if (canvas_.CheckKeyRepeat(524288))
            {
                select_ = (select_ + 1) % menus_.Length;
            }

            // The extra confirm key 262144 and cancel key 65536 are honoured only for type_ 3, 11
            // or 60. They are also honoured when the form directly beneath this one is a SubForm
            // (id 4) of one of those types.
            bool upArrowEnable = false;
            if (type_ == 3 ||
                type_ == 11 ||
                type_ == 60
               )
            {
                upArrowEnable = true;
            }
            else
            {
                // Only the single form just below in the form manager's order is checked, not the
                // whole stack.
                int idx = formMan_.GetFormIndex(this);
                if (idx > 0)
                {
                    FormBase form = (FormBase)formMan_.GetForm(idx - 1);
                    if (form.GetId() == 4)
                    {
                        if (((SubForm)form).type_ == 3)
                        {
                            upArrowEnable = true;
                        }
                        if (((SubForm)form).type_ == 11)
                        {
                            upArrowEnable = true;
                        }
                        if (((SubForm)form).type_ == 60)
                        {
                            upArrowEnable = true;
                        }
                    }
                }
            }
            if (canvas_.CheckKeyPulse(1048576) ||
                (upArrowEnable == true && canvas_.CheckKeyPulse(262144)))
            {
                // Type 3 ignores select_ and confirms the entry picked through
                // GameForm.nowAndroidMenuSelect_. Values 0 to 4 map to the same index, and
                // anything else leads to returning null.
                if (type_ == 3)
                {
                    frame_ = 3;
                    formMan_.DrawAllForms();
                    int index = -1;
                    switch (GameForm.nowAndroidMenuSelect_)
                    {
                        case 0:
                            index = 0;
                            break;
                        case 1:
                            index = 1;
                            break;
                        case 2:
                            index = 2;
                            break;
                        case 3:
                            index = 3;
                            break;
                        case 4:
                            index = 4;
                            break;
                    }
                    if (index != -1)
                    {
                        return menus_[index];
                    }
                }
                else
                {
                    // frame_ is forced to full size and all forms are redrawn before returning, so
                    // the final drawn frame shows the menu fully open.
                    frame_ = 3;
                    formMan_.DrawAllForms();
                    return menus_[select_];
                }
            }
            else if (apdat_.IsPushSoftLabel(3) ||
                     (upArrowEnable == true && canvas_.CheckKeyPulse(65536))
                    )
            {
                // -1 in result_ marks a cancelled menu for whoever reads this form's result after
                // Pop.
                result_ = -1;
                Pop();
            }
            return null;
        }

        /// <summary>
        /// Lays out a window centred on (120,120) and returns edge coordinates. Slots 0 to 3 hold
        /// the outer top, right, bottom and left edges, with the top 16 px below the frame for the
        /// title. Slots 4 to 7 hold the inner top, right, bottom and left edges after the spacing.
        /// </summary>
        internal override int[] DrawWindow(Graphics g, int width, int height, String title, int sideSpace, int topSpace, int bottomSpace, int barArwSpace, int flag)
        {
            // The same array is returned on every call, so callers must read it before the next
            // DrawWindow call overwrites it.
            if (drawWindow_tmp == null)
            {
                drawWindow_tmp = new int[8];
            }
            apdat_.DrawWindow(g, width, height, 0, title);
            // Side arrows appear only on the top form. Flag 1 draws frame 3 left of centre and
            // flag 2 draws frame 1 right of centre, each bobbing outward 0 to 3 px with
            // loopCounter_ % 20 / 5.
            if (apdat_.IsTopForm(this))
            {
                if (BitUtil.Check(flag, 1))
                {
                    AppData.resCom_.seb[4].DrawFrame(g, 120 - barArwSpace - 6 - loopCounter_ % 20 / 5, 7 + (240 - height) / 2
                   , AppData.resCom_.img, 3, -1);
                }
                if (BitUtil.Check(flag, 2))
                {
                    AppData.resCom_.seb[4].DrawFrame(g, 120 + barArwSpace + 3 + loopCounter_ % 20 / 5, 7 + (240 - height) / 2
                   , AppData.resCom_.img, 1, -1);
                }
            }
            // Example: width 200, height 160, sideSpace 8, topSpace 10, bottomSpace 6 give outer
            // 56/220/200/20 and inner 66/212/194/28.
            drawWindow_tmp[0] = 120 - height / 2 + 16;
            drawWindow_tmp[3] = 120 - width / 2;
            drawWindow_tmp[1] = drawWindow_tmp[3] + width;
            drawWindow_tmp[2] = drawWindow_tmp[0] + height - 16;
            drawWindow_tmp[7] = drawWindow_tmp[3] + sideSpace;
            drawWindow_tmp[5] = drawWindow_tmp[1] - sideSpace;
            drawWindow_tmp[4] = drawWindow_tmp[0] + topSpace;
            drawWindow_tmp[6] = drawWindow_tmp[2] - bottomSpace;
            // Flag 4 additionally draws the inner box using the inner edges just computed.
            if (BitUtil.Check(flag, 4))
            {
                apdat_.DrawBox(g, drawWindow_tmp[7], drawWindow_tmp[4], drawWindow_tmp[5], drawWindow_tmp[6]);
            }
            return drawWindow_tmp;
        }

        /// <summary>
        /// Header text sits 16 px above a box top, matching the 16 px title offset DrawWindow
        /// applies to its top edge.
        /// </summary>
        public static int GetBoxHeaderY(int boxTop)
        {
            return boxTop - 16;
        }

        /// <summary>
        /// Footer text line starts 4 px below the box bottom.
        /// </summary>
        public static int GetBoxFooterY(int boxBottom)
        {
            return boxBottom + 4;
        }

        /// <summary>
        /// True for type_ 3, 4, 25, 30, 51, 48 and TYPE_HOME_MENU; except 4 and 3, these are the
        /// type_ values DrawMenu gives a fixed panel x.
        /// </summary>
        public bool IsMenu()
        {
            return type_ == 3 ||
                type_ == 4 ||
                type_ == 25 ||
                type_ == 30 ||
                type_ == SubForm.TYPE_HOME_MENU ||
                type_ == 51 ||
                type_ == 48;
        }

        /// <summary>
        /// Always reports false, so a SubForm never counts as the main window.
        /// </summary>
        public override bool CheckMainWindow()
        {
            return false;
        }


    }

}
