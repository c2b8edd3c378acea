/*
 * Draws three selection windows for one frame each: composition candidates, owned items and sales
 * places. Each draw also registers touch regions with GameView, and the touch value carries the
 * list index so input handling can map a tap back to an entry. The two list windows share paging
 * state. page_ selects a block of six rows, pageMaxNow_ is recomputed from the list length on
 * every draw, and equipSelect_ holds the highlighted absolute index. Both list windows move a
 * pending tempScrollPageNow_ into scrollPageNow_. The place window is driven by
 * thisPlaceIdSelect_, scrollValue_ and scrollMax_.
 */
namespace form
{
    using data;
    using bririlin.unity;
    using bririlin.unity.surface;
    using bririlin.unity.ui;
    using main;

    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Draws the composition candidate list: a title with page numbers, column headers, up to
        /// six candidate rows for page_, details for the selected row, per-row touch regions and
        /// page arrows. The candidate list comes from MoveItem.GetCompositionEstimateList, and the
        /// graphics origin is restored before returning.
        /// </summary>
        public void DrawSelectCompositionWindow(Graphics g)
        {
            // The intro talk form is pushed only while flag 0x81 is unset, and the flag is set
            // straight away, so the message appears once and not on every frame.
            if (!GameForm.flag_list[0x81])
            {
                base.Push(MakeTalkForm("ここでは所持しているｱｲﾃﾑを元に、新たなるｱｲﾃﾑを作りだすことが出来ます。\t欲しいｱｲﾃﾑを選択すると必要な材料が表示されますよ。"));
                GameForm.flag_list[0x81] = true;
            }
            // The current origin is saved so it can be restored at the end; any later drawing that
            // shares g depends on getting it back unchanged. num3 is 0, so the shift leaves the
            // origin where it is.
            int originX = g.GetOriginX();
            int originY = g.GetOriginY();
            int num3 = 0;
            g.SetOrigin(originX, originY + num3);
            // This reads pageMaxNow_ as the previous draw left it, because the value is recomputed
            // further down from the candidate list.
            if (pageMaxNow_ == 0)
            {
                MyFormBase.apdat_.DrawWindow(g, 0xde, 180, 12, "どれを作りますか？");
            }
            else
            {
                // The page label passes 1-based values joined by a tab. For example, page_ 1 with
                // pageMaxNow_ 2 passes "2\t3".
                MyFormBase.apdat_.DrawWindow(g, 0xde, 180, 12, MyFormBase.LT("どれを作りますか？<0>/<1>", (page_ + 1) + "\t" + (pageMaxNow_ + 1)));
            }
            MyFormBase.apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
            int num2 = 0;
            int num5 = 0;
            int num8 = 0x12;
            num2 = -10;
            g.SetColor(AppData.COLOR_TEXT_BLUE);
            g.DrawString("名称", 26f, 63f);
            g.DrawString(LF(",-5"), "所持", 113f, 63f);
            int num9 = -1;
            // The three stat header icons use different x positions for the Japanese and
            // non-Japanese layouts, but the same y.
            if (MyFormBase.Jp())
            {
                AppData.resEffect_.DrawSeb(g, 143f, 64f, 0x3e, 0);
                AppData.resEffect_.DrawSeb(g, 168f, 64f, 0x3e, 1);
                AppData.resEffect_.DrawSeb(g, 193f, 64f, 0x3e, 2);
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 145f, 64f, 0x3e, 0);
                AppData.resEffect_.DrawSeb(g, 175f, 64f, 0x3e, 1);
                AppData.resEffect_.DrawSeb(g, 200f, 64f, 0x3e, 2);
            }
            // A nonzero tempScrollPageNow_ is a pending scroll page. It is copied once and then
            // cleared, so 0 means nothing is pending.
            if (tempScrollPageNow_ != 0)
            {
                scrollPageNow_ = tempScrollPageNow_;
                tempScrollPageNow_ = 0;
            }
            // The list is terminated by -1. num10 counts the entries before the first -1, or the
            // whole array if no -1 is present.
            int[] compEstimateList = MoveItem.GetCompositionEstimateList();
            int num10 = 0;
            int num11 = 0;
            num11 = 0;
            while (num11 < compEstimateList.Length)
            {
                if (compEstimateList[num11] == -1)
                {
                    break;
                }
                num10++;
                num11++;
            }
            // pageMaxNow_ is the zero-based last page. Thirteen candidates give 12/6 = 2, so pages
            // 0 to 2. With no candidates, C# integer division of -1 by 6 truncates to 0, giving a
            // single page.
            pageMaxNow_ = (num10 - 1) / 6;
            int num12 = 6;
            int num13 = 0;
            // num11 walks the absolute indices page_*6 to page_*6+5, and num13 counts the rows
            // drawn on this page. num8 (18) is the row pitch in pixels.
            for (num11 = page_ * 6; num11 < (page_ * 6) + num12; num11++)
            {
                // An empty list draws the "no candidates" message once and stops the loop.
                if (num10 <= 0)
                {
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("合成ｱｲﾃﾑ候補がありません", 120f, (float) ((90 + num9) + 44), 2);
                    break;
                }
                if (num11 >= num10)
                {
                    break;
                }
                g.SetColor(AppData.COLOR_SELECT_FILL);
                // The selection bar is drawn only while no item effect is playing, that is, while
                // useItemEffectFrame_ is 0.
                if ((num11 == equipSelect_) && (useItemEffectFrame_ == 0))
                {
                    g.FillRect(25f, (float) ((((90 + (num13 * num8)) - 3) + num9) - 1), 190f, 18f);
                }
                // Stat columns and the owned count appear only for candidates whose kind is 0.
                // Other kinds show only a rarity gauge and a name.
                if (MoveItem.CheckCompItemKind(compEstimateList[num11]) == 0)
                {
                    MoveItem item = new MoveItem(compEstimateList[num11]);
                    item.Update();
                    int stamina_ = item.stamina_;
                    int charm_ = item.charm_;
                    int kutikomi_ = item.kutikomi_;
                    num5 = 0;
                    // Each stat picks its number image set from its sign: 210 for zero, 0xd4 for
                    // positive, 0xd3 for negative. A negative value is negated before drawing, so
                    // -3 is drawn as 3 with the 0xd3 set.
                    if (stamina_ == 0)
                    {
                        num5 = 210;
                    }
                    else if (stamina_ > 0)
                    {
                        num5 = 0xd4;
                    }
                    else if (stamina_ < 0)
                    {
                        stamina_ *= -1;
                        num5 = 0xd3;
                    }
                    // The stat numbers sit at y = 100 - 10 - 1 + 18*row, which is 89 for row 0 and
                    // 107 for row 1.
                    AppData.GetInstance().DrawNumImage(g, num5, (long) stamina_, 0xa3, (0x64 + num2) + (num13 * num8) + num9, 4);
                    if (charm_ == 0)
                    {
                        num5 = 210;
                    }
                    else if (charm_ > 0)
                    {
                        num5 = 0xd4;
                    }
                    else if (charm_ < 0)
                    {
                        charm_ *= -1;
                        num5 = 0xd3;
                    }
                    AppData.GetInstance().DrawNumImage(g, num5, (long) charm_, 0xbc, (0x64 + num2) + (num13 * num8) + num9, 4);
                    if (kutikomi_ == 0)
                    {
                        num5 = 210;
                    }
                    else if (kutikomi_ > 0)
                    {
                        num5 = 0xd4;
                    }
                    else if (kutikomi_ < 0)
                    {
                        kutikomi_ *= -1;
                        num5 = 0xd3;
                    }
                    AppData.GetInstance().DrawNumImage(g, num5, (long) kutikomi_, 0xd5, (0x64 + num2) + (num13 * num8) + num9, 4);
                    // The owned count is looked up in haveEquipItemAll_ by the item's id.
                    int num15 = GameForm.haveEquipItemAll_[item.id_];
                    AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num15, 0x81, (((0x62 + num2) + (num13 * num8)) + num9) + 2, 2);
                    AppData.resCom_.DrawSeb(g, 113f, (float) ((((0x62 + num2) + (num13 * num8)) + num9) + 2 + 1), 0x112);
                }
                int num14 = 0;
                // Ids up to 0x3a take their rarity from GetRare. Larger ids use GetRareComp.
                if (compEstimateList[num11] <= 0x3a)
                {
                    num14 = MoveItem.GetRare(compEstimateList[num11]);
                }
                else
                {
                    num14 = MoveItem.GetRareComp(compEstimateList[num11]);
                }
                int num16 = 0x1c;
                // The gauge y works out to 92 - 2 - 1 - 4 + 16 - 3 - 13 = 85 for row 0, then rises
                // by 18 per row.
                int num17 = (((((num13 * num8) + 0x5c) - 2) + num9) - 4) + 16;
                num17 -= 3;
                num17 -= 13;
                DrawRareGauge(g, num14, num16, num17);
                // Candidates for which CheckCompositable returns false have their names drawn in
                // grey.
                if (this.CheckCompositable(compEstimateList[num11]))
                {
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                }
                else
                {
                    g.SetColor(0xad, 0xad, 0xad);
                }
                g.DrawString(LF("9"), MoveItem.GetCompName(compEstimateList[num11]), 28f, ((num13 * num8) + 0x5c) - 2 + num9 + 2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                // num13 + page_*6 equals num11, the absolute index, so only the selected row draws
                // the caption, the cursor and the weight panel.
                if ((num13 + (page_ * 6)) == equipSelect_)
                {
                    string str = string.Empty;
                    str = MoveItem.GetCaption(compEstimateList[num11]);
                    g.DrawString2(LF("9,,+1"), str, 130f, 203f, 2);
                    if (useItemEffectFrame_ == 0)
                    {
                        AppData.resCom_.seb[6].Draw(g, 221f, (float) (((num8 * num13) + 0x61) - 1), AppData.resCom_.img, -1);
                    }
                    int num18 = 0x12;
                    int num19 = 200;
                    AppData.resEffect_.DrawSeb(g, (float) num18, (float) num19, 40, 1);
                    AppData.resCom_.DrawSeb(g, (float) (num18 + 2), (float) (num19 + 11), 0xef, 0);
                    int weight = MoveItem.GetWeight(compEstimateList[num11]);
                    int num21 = 0;
                    // Only a positive weight uses the 0xc0 set. Zero or a negative weight takes
                    // the else branch, is negated and is drawn with the 0xa2 set, so 0 is drawn as
                    // 0 in 0xa2.
                    if (weight > 0)
                    {
                        num21 = 0xc0;
                    }
                    else
                    {
                        weight *= -1;
                        num21 = 0xa2;
                    }
                    AppData.GetInstance().DrawNumImage(g, num21, (long) weight, (num18 + 8) + 2, num19 + 1, 2);
                }
                // Row touch regions are added only when no effect is playing. The value 0xf0000 |
                // num11 carries the absolute index. The first row and the last drawn row (row 5,
                // or the last candidate) use 15 instead of 2 for one margin side. Row 0 is tested
                // first, so a page with a single row gets the first-row margin.
                if (useItemEffectFrame_ == 0)
                {
                    if (num13 == 0)
                    {
                        surface.GameView.AddTouch(g, 10, 0x19, ((num13 * num8) + 0x5c) - 3 + num9 - 2, 190, 0x10, 0xf0000 | num11, TouchOption.Create(0x10).Margin(50, 50, 15, 2));
                    }
                    else if ((num13 == 5) || (num11 == (num10 - 1)))
                    {
                        surface.GameView.AddTouch(g, 10, 0x19, ((num13 * num8) + 0x5c) - 3 + num9 - 2, 190, 0x10, 0xf0000 | num11, TouchOption.Create(0x10).Margin(50, 50, 2, 15));
                    }
                    else
                    {
                        surface.GameView.AddTouch(g, 10, 0x19, ((num13 * num8) + 0x5c) - 3 + num9 - 2, 190, 0x10, 0xf0000 | num11, TouchOption.Create(0x10).Margin(50, 50, 2, 2));
                    }
                }
                num13++;
            }
            int num24 = 120;
            // The arrows appear only when there is more than one page. (frame_ % 20) / 5 cycles 0,
            // 1, 2, 3 every 20 frames, so each arrow drifts outward by up to 3 pixels. The left
            // arrow's touch value is 3 and the right arrow's is 2.
            if (pageMaxNow_ >= 1)
            {
                surface.GameView.AddTouch(g, 1, ((num24 - ARROR_WIDTH) - 6) - ((frame_ % 20) / 5), 0x31, AppData.resCom_.seb[0x10], 3, 0x10);
                surface.GameView.AddTouch(g, 1, ((num24 + ARROR_WIDTH) + 3) + ((frame_ % 20) / 5), 0x31, AppData.resCom_.seb[0x10], 2, 0x12);
            }
            // The origin saved at the start is restored here.
            g.SetOrigin(originX, originY);
        }

        /// <summary>
        /// Draws the owned-item window with no vertical offset and with its frame.
        /// </summary>
        public void DrawSelectEquipWindow(Graphics g)
        {
            this.DrawSelectEquipWindow(g, 0);
        }

        /// <summary>
        /// Draws the owned-item window at vertical offset off_y, with its frame.
        /// </summary>
        public void DrawSelectEquipWindow(Graphics g, int off_y)
        {
            this.DrawSelectEquipWindow(g, off_y, false);
        }

        /// <summary>
        /// Draws the owned-item list. Nothing at all is drawn, not even the window, while an item
        /// effect is playing or an amount is being selected. The page count comes from the number
        /// of positive entries in haveEquipItemAll_, but the rows come from haveEquipItemTemp_.
        /// notDrawWindow drops the frame and headers in favour of a compact title and wider arrow
        /// touch areas.
        /// </summary>
        public void DrawSelectEquipWindow(Graphics g, int off_y, bool notDrawWindow)
        {
            if ((useItemEffectFrame_ == 0) && !itemAmountSelect_)
            {
                int num = 0;
                for (int m = 0; m < GameForm.haveEquipItemAll_.Length; m++)
                {
                    if (GameForm.haveEquipItemAll_[m] > 0)
                    {
                        num++;
                    }
                }
                // Seven owned kinds give (7 - 1) / 6 = 1, so two pages. Zero kinds give 0.
                pageMaxNow_ = (num - 1) / 6;
                int originX = g.GetOriginX();
                int originY = g.GetOriginY();
                // off_y shifts everything drawn below, and the origin is restored at the end.
                g.SetOrigin(originX, originY + off_y);
                if (!notDrawWindow)
                {
                    if (pageMaxNow_ == 0)
                    {
                        MyFormBase.apdat_.DrawWindow(g, 0xde, 180, 12, "所持ｱｲﾃﾑ一覧");
                    }
                    else
                    {
                        MyFormBase.apdat_.DrawWindow(g, 0xde, 180, 12, MyFormBase.LT("所持ｱｲﾃﾑ一覧 <0>/<1>", (page_ + 1) + "\t" + (pageMaxNow_ + 1)));
                    }
                    MyFormBase.apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
                }
                int num3 = 0;
                int num9 = 0x12;
                num3 = -10;
                g.SetColor(AppData.COLOR_TEXT_BLUE);
                int num4 = 0;
                // In the frameless mode num4 moves the header row down by 1 pixel. The title text
                // takes the place of the name header, and the owned-count header is omitted.
                if (notDrawWindow)
                {
                    num4 = 1;
                }
                if (!notDrawWindow)
                {
                    g.DrawString("名称", 26f, 63f);
                }
                else
                {
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    if (pageMaxNow_ == 0)
                    {
                        g.DrawString("所持ｱｲﾃﾑ", 68f, (float) (0x3f + num4), 2);
                    }
                    else
                    {
                        g.DrawString(MyFormBase.LT("所持ｱｲﾃﾑ <0>/<1>", (page_ + 1) + "\t" + (pageMaxNow_ + 1)), 68f, (float) (0x3f + num4), 2);
                    }
                }
                if (!notDrawWindow)
                {
                    g.DrawString(LF(",-5"), "所持", 113f, (float) (0x3f + num4));
                }
                int num10 = -1;
                if (MyFormBase.Jp())
                {
                    AppData.resEffect_.DrawSeb(g, 143f, (float) (0x40 + num4), 0x3e, 0);
                    AppData.resEffect_.DrawSeb(g, 168f, (float) (0x40 + num4), 0x3e, 1);
                    AppData.resEffect_.DrawSeb(g, 193f, (float) (0x40 + num4), 0x3e, 2);
                }
                else
                {
                    AppData.resEffect_.DrawSeb(g, 145f, (float) (0x40 + num4), 0x3e, 0);
                    AppData.resEffect_.DrawSeb(g, 175f, (float) (0x40 + num4), 0x3e, 1);
                    AppData.resEffect_.DrawSeb(g, 200f, (float) (0x40 + num4), 0x3e, 2);
                }
                if (tempScrollPageNow_ != 0)
                {
                    scrollPageNow_ = tempScrollPageNow_;
                    tempScrollPageNow_ = 0;
                }
                int num11 = 6;
                int num12 = 0;
                // Rows are read from haveEquipItemTemp_ by absolute index n and cast to MoveItem.
                // The empty check draws the "nothing owned" message and stops.
                for (int n = page_ * 6; n < ((page_ * 6) + num11); n++)
                {
                    if (GameForm.haveEquipItemTemp_.Size() <= 0)
                    {
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        g.DrawString("何も持っていません", 120f, (float) ((90 + num10) + 44), 2);
                        break;
                    }
                    if (n >= GameForm.haveEquipItemTemp_.Size())
                    {
                        break;
                    }
                    MoveItem item = (MoveItem) GameForm.haveEquipItemTemp_.ElementAt(n);
                    item.Update();
                    int num14 = item.stamina_;
                    int num15 = item.charm_;
                    int num16 = item.kutikomi_;
                    // Rows alternate between two fill colours by their parity on the page. The
                    // selected row is then overdrawn with the selection fill.
                    if (((num12 % 2) == 0))
                    {
                        g.SetColor(0xff, 0xe5, 0xd5);
                        g.FillRect(24f, (float) ((((90 + (num12 * num9)) - 3) + num10) - 1), 192f, 18f);
                    }
                    else
                    {
                        g.SetColor(0xff, 0xf5, 0xef);
                        g.FillRect(24f, (float) ((((90 + (num12 * num9)) - 3) + num10) - 1), 192f, 18f);
                    }
                    g.SetColor(AppData.COLOR_SELECT_FILL);
                    if ((n == equipSelect_) && (useItemEffectFrame_ == 0))
                    {
                        g.FillRect(24f, (float) ((((90 + (num12 * num9)) - 3) + num10) - 1), 192f, 18f);
                    }
                    // A marker is drawn left of any row whose item id passes CheckItemEquip.
                    if (CheckItemEquip(item.id_))
                    {
                        AppData.resEffect_.DrawSeb(g, 10f, (float) ((((num12 * num9) + 0x5c) - 3) + num10), 0x34, 0);
                    }
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    // The name y for row 0 is 92 - 2 - 1 - 3 + 5 = 91, plus 18 for each further
                    // row.
                    g.DrawString(LF("9"), item.name_, 28f, (float) ((((num12 * num9) + 0x5c) - 2) + num10) - 3 + 5);
                    int rare = MoveItem.GetRare(item.id_);
                    int x = 0x1c;
                    int num19 = (((((num12 * num9) + 0x5c) - 2) + num10) - 4) + 16;
                    num19 -= 3;
                    num19 -= 13;
                    DrawRareGauge(g, rare, x, num19);
                    // This column shows the item's own amount_, unlike the composition window,
                    // which reads haveEquipItemAll_.
                    int amount_ = item.amount_;
                    AppData.GetInstance().DrawNumImage(g, 0x3a, (long) amount_, 0x81, (((0x62 + num3) + (num12 * num9)) + num10) + 2, 2);
                    AppData.resCom_.DrawSeb(g, 113f, (float) ((((0x62 + num3) + (num12 * num9)) + num10) + 2 + 1), 0x112);
                    int num20 = 0;
                    // The same sign rule as the composition rows applies: 210 for zero, 0xd4 for
                    // positive, and 0xd3 for negative after negating.
                    if (num14 == 0)
                    {
                        num20 = 210;
                    }
                    else if (num14 > 0)
                    {
                        num20 = 0xd4;
                    }
                    else if (num14 < 0)
                    {
                        num14 *= -1;
                        num20 = 0xd3;
                    }
                    AppData.GetInstance().DrawNumImage(g, num20, (long) num14, 0xa3, 0x64 + num3 + (num12 * num9) + num10, 4);
                    if (num15 == 0)
                    {
                        num20 = 210;
                    }
                    else if (num15 > 0)
                    {
                        num20 = 0xd4;
                    }
                    else if (num15 < 0)
                    {
                        num15 *= -1;
                        num20 = 0xd3;
                    }
                    AppData.GetInstance().DrawNumImage(g, num20, (long) num15, 0xbc, 0x64 + num3 + (num12 * num9) + num10, 4);
                    if (num16 == 0)
                    {
                        num20 = 210;
                    }
                    else if (num16 > 0)
                    {
                        num20 = 0xd4;
                    }
                    else if (num16 < 0)
                    {
                        num16 *= -1;
                        num20 = 0xd3;
                    }
                    AppData.GetInstance().DrawNumImage(g, num20, (long) num16, 0xd5, 0x64 + num3 + (num12 * num9) + num10, 4);
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    // num12 + page_*6 equals n, so the caption, cursor and weight panel appear
                    // only for the selected row. The caption sits one pixel lower than in the
                    // composition window.
                    if ((num12 + (page_ * 6)) == equipSelect_)
                    {
                        string str = string.Empty;
                        str = MoveItem.GetCaption(item.id_);
                        g.DrawString2(LF("9,,+1"), str, 130f, 204f, 2);
                        if (useItemEffectFrame_ == 0)
                        {
                            AppData.resCom_.seb[6].Draw(g, 221f, (float) (((num9 * num12) + 0x61) - 1), AppData.resCom_.img, -1);
                        }
                        int num21 = 0x12;
                        int num22 = 200;
                        AppData.resEffect_.DrawSeb(g, (float) num21, (float) num22, 40, 1);
                        AppData.resCom_.DrawSeb(g, (float) (num21 + 2), (float) (num22 + 11), 0xef, 0);
                        int num23 = MoveItem.GetWeight(item.id_);
                        int num24 = 0;
                        // A positive weight uses 0xc0. Zero or a negative weight is negated and
                        // uses 0xa2.
                        if (num23 > 0)
                        {
                            num24 = 0xc0;
                        }
                        else
                        {
                            num23 *= -1;
                            num24 = 0xa2;
                        }
                        AppData.GetInstance().DrawNumImage(g, num24, (long) num23, (num21 + 8) + 2, num22 + 1, 2);
                    }
                    if (!itemAmountSelect_ && (useItemEffectFrame_ == 0))
                    {
                        // Each row registers touch id 11 with value 0xf0000 | n, so a tap carries
                        // the absolute item index.
                        surface.GameView.AddTouch(g, 11, 0x19, ((num12 * num9) + 0x5c) - 3 + num10 - 2 - 1, 190, 0x11, 0xf0000 | n, TouchOption.Create(0x10));
                    }
                    num12++;
                }
                int num27 = 120;
                // In frameless mode the arrows become 60x36 touch areas with ids 0x1c and 0x1b.
                // They carry extended values 0x10010 and 0x10012, whose low bytes match the 0x10
                // and 0x12 passed to the framed-mode arrows, and they have larger margins.
                if (((!itemAmountSelect_ && (useItemEffectFrame_ == 0)) && (pageMaxNow_ >= 1)))
                {
                    if (notDrawWindow)
                    {
                        surface.GameView.AddTouch(g, 0x1c, (((num27 - ARROR_WIDTH) - 6) - ((frame_ % 20) / 5)) - 18 - 15, 0x34, 60, 0x24, 0x20000, TouchOption.Create(4).ExtendValues(0x10010).Margin(50, 70, 100, -7));
                        surface.GameView.AddTouch(g, 0x1b, (((num27 + ARROR_WIDTH) + 3) + ((frame_ % 20) / 5)) + 18 - 15, 0x34, 60, 0x24, 0x20000, TouchOption.Create(4).ExtendValues(0x10012).Margin(90, 50, 100, -7));
                    }
                    else
                    {
                        surface.GameView.AddTouch(g, 1, ((num27 - ARROR_WIDTH) - 6) - ((frame_ % 20) / 5), 0x31, AppData.resCom_.seb[0x10], 3, 0x10);
                        surface.GameView.AddTouch(g, 1, ((num27 + ARROR_WIDTH) + 3) + ((frame_ % 20) / 5), 0x31, AppData.resCom_.seb[0x10], 2, 0x12);
                    }
                }
                g.SetOrigin(originX, originY);
            }
        }

        /// <summary>
        /// Draws the sales place picker for thisPlaceIdSelect_. A locked place shows a hint line
        /// and a masked name. An open place shows either an overview page (scrollValue_ 0) or one
        /// customer page per later scroll value. Left and right arrows are registered whenever more
        /// than one place counts as available.
        /// </summary>
        public void DrawSelectPlaceWindow(Graphics g)
        {
            // The available count is taken for the next sale level, plus one, and capped at 12.
            // num2, the total shown in the title, maps 11 to 10 and anything above 11 to 11. For
            // example, 12 shows 11 and 11 shows 10.
            int moveAvailPlaceAmount = GameForm.GetMoveAvailPlaceAmount(GameForm.GetMoveSaleLv() + 1);
            moveAvailPlaceAmount++;
            if (moveAvailPlaceAmount > 12)
            {
                moveAvailPlaceAmount = 12;
            }
            int num2 = moveAvailPlaceAmount;
            if (num2 == 11)
            {
                num2 = 10;
            }
            if (num2 > 11)
            {
                num2 = 11;
            }
            // The title shows the 1-based current place over num2. For example, index 2 with num2
            // 6 passes "3\t6".
            string args = (thisPlaceIdSelect_ + 1) + "\t" + num2;
            MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("営業場所選択 <0>/<1>", args));
            MyFormBase.apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            string placeName = MoveSellOccurence.GetPlaceName(thisPlaceIdSelect_);
            string placeCaption = MoveSellOccurence.GetPlaceCaption(thisPlaceIdSelect_);
            bool flag = false;
            // A place is locked when its 1-based position reaches the available count. With a
            // count of 4, indices 0 to 2 are open and index 3 is locked.
            if ((thisPlaceIdSelect_ + 1) >= moveAvailPlaceAmount)
            {
                flag = true;
            }
            if (flag)
            {
                string str3 = string.Empty;
                // The hint argument depends only on num2, not on the selected place. A locked view
                // shows the confirm label in grey and registers no confirm touch.
                switch (num2)
                {
                    case 2:
                        str3 = MyFormBase.LT("", 3L);
                        break;

                    case 3:
                        str3 = MyFormBase.LT("", 5L);
                        break;

                    case 4:
                        str3 = MyFormBase.LT("", 9L);
                        break;

                    case 5:
                        str3 = MyFormBase.LT("", 0x10L);
                        break;

                    case 6:
                        str3 = MyFormBase.LT("", 0x15L);
                        break;

                    case 7:
                        str3 = MyFormBase.LT("", 0x19L);
                        break;

                    case 8:
                        str3 = MyFormBase.LT("", 0x1dL);
                        break;

                    case 9:
                        str3 = MyFormBase.LT("", 0x24L);
                        break;

                    case 10:
                        str3 = MyFormBase.LT("", 0x29L);
                        break;
                }
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(str3, 120f, (float) 0x86, 2);
                g.DrawString("？？？？", 120f, (float) 0x3f, 2);
                g.SetColor(AppData.COLOR_TEXT_GRAY);
                g.DrawString("決定する", 120f, (float) 0xcb, 2);
            }
            else
            {
                // scrollValue_ 0 is the overview page. Values from 1 upward select customer pages.
                if (scrollValue_ == 0)
                {
                    g.DrawString(placeName, 120f, (float) 0x3f, 2);
                    g.SetColor(0xae, 0x94, 0x56);
                    // Three rectangles, each inset by 1 pixel, draw a framed white box behind the
                    // achievement number.
                    g.FillRect(98f, 86f, 95f, 22f);
                    g.SetColor(0xf1, 0xe2, 0xbc);
                    g.FillRect(99f, 87f, 93f, 20f);
                    g.SetColor(0xff, 0xff, 0xff);
                    g.FillRect(100f, 88f, 91f, 18f);
                    if (MyFormBase.Jp())
                    {
                        AppData.resCom_.DrawSeb(g, 106f, 90f, 240);
                    }
                    else
                    {
                        AppData.resCom_.DrawSeb(g, 140f, 90f, 240);
                    }
                    // At an achievement of exactly 100 the number uses image set 0x5d and is
                    // raised 1 pixel. Any other value uses 0x3a.
                    int num3 = CulcMoveSellPlaceAchievement(thisPlaceIdSelect_);
                    int num4 = 0;
                    int num5 = 0;
                    if (num3 == 100)
                    {
                        num4 = 0x5d;
                        num5 = -1;
                    }
                    else
                    {
                        num4 = 0x3a;
                    }
                    if (MyFormBase.Jp())
                    {
                        AppData.GetInstance().DrawNumImage(g, num4, (long) num3, 0xab, (0x5c + num5), 4);
                    }
                    else
                    {
                        AppData.GetInstance().DrawNumImage(g, num4, (long) num3, 0x87, (0x5c + num5), 4);
                    }
                    if (MyFormBase.Jp())
                    {
                        AppData.resCom_.DrawSeb(g, 173f, 90f, 240, 1);
                    }
                    MyFormBase.apdat_.DrawHasen(g, 0x51, 0x71, 0x87, 1);
                    g.SetColor(AppData.COLOR_SELECT_FILL);
                    g.FillRect(84f, 201f, 70f, 15f);
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("決定する", 120f, (float) 0xcb, 2);
                    AppData.resCom_.seb[6].Draw(g, 157f, 209f, AppData.resCom_.img, -1);
                    int num6 = 40;
                    int num7 = 30;
                    // The confirm touch id 2 is an 80x30 area centred at (120, 209), spanning x 80
                    // to 160 and y 194 to 224.
                    surface.GameView.AddTouch(g, 2, 120 - num6, 209 - (num7 / 2), num6 * 2, num7);
                    AppData.resBack_.DrawSeb(g, 30f, 82f, 0, thisPlaceIdSelect_);
                    g.SetColor(0xf1, 0xe2, 0xbc);
                    g.FillRect(25f, 161f, 189f, 35f);
                    g.SetColor(0xae, 0x94, 0x56);
                    g.FillRect(26f, 162f, 187f, 33f);
                    g.SetColor(0xff, 0xff, 0xff);
                    g.FillRect(27f, 163f, 185f, 31f);
                    g.SetColor(0xfe, 0xf9, 0xed);
                    g.FillRect(28f, 164f, 183f, 29f);
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    // The font size is saved before the non-Japanese layout shrinks it to 10 for
                    // the caption. It is restored afterwards so later text keeps its size.
                    Font font = g.GetFont(null);
                    int num8 = font.GetSize();
                    if (!MyFormBase.Jp())
                    {
                        font.SetSize(10, true);
                        g.SetFont(font);
                    }
                    TextLayout.Draw(g, placeCaption, 28f, 166f, 182f, 44f, Graphics.GetColorOfRGB(0x25, 0x23, 0x23), 2, 0x12);
                    font.SetSize(num8, true);
                    g.SetFont(font);
                    AppData.resEffect_.DrawSeb(g, 83f, 116f, 0x51);
                    int[] numArray2 = new int[0];
                    // Indices 0 to 10 each pick their own KUTIKOMI_LV_NEED array. Its first five
                    // values are drawn at x 97, 121, 145, 169 and 193, 24 pixels apart.
                    switch (thisPlaceIdSelect_)
                    {
                        case 0:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_1;
                            break;

                        case 1:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_2;
                            break;

                        case 2:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_3;
                            break;

                        case 3:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_4;
                            break;

                        case 4:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_5;
                            break;

                        case 5:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_6;
                            break;

                        case 6:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_7;
                            break;

                        case 7:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_8;
                            break;

                        case 8:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_9;
                            break;

                        case 9:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_10;
                            break;

                        case 10:
                            numArray2 = MoveSellOccurence.KUTIKOMI_LV_NEED_11;
                            break;
                    }
                    AppData.GetInstance().DrawNumImage(g, 0xd6, (long) numArray2[0], 0x61, 0x91, 2);
                    AppData.GetInstance().DrawNumImage(g, 0xd6, (long) numArray2[1], 0x79, 0x91, 2);
                    AppData.GetInstance().DrawNumImage(g, 0xd6, (long) numArray2[2], 0x91, 0x91, 2);
                    AppData.GetInstance().DrawNumImage(g, 0xd6, (long) numArray2[3], 0xa9, 0x91, 2);
                    AppData.GetInstance().DrawNumImage(g, 0xd6, (long) numArray2[4], 0xc1, 0x91, 2);
                }
                else
                {
                    // Customer pages are 1-based in scrollValue_. scrollValue_ 1 reads
                    // nowPlaceAppearCustomer_[0] and labels the page 1/scrollMax_.
                    int num9 = scrollValue_ - 1;
                    int num10 = nowPlaceAppearCustomer_[num9];
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString(MyFormBase.LT("<0>の客層 <1>/<2>", placeName + "\t" + (num9 + 1) + "\t" + scrollMax_), 120f, 63f, 2);
                    this.DrawAppearCustomerInfo(g, thisPlaceIdSelect_, num10);
                }
                int x = 0xdf;
                int y = 0x4f;
                int pageMax = 120;
                int num11 = 4;
                // The vertical scroll bar is drawn on both the overview and customer pages of an
                // open place, positioned from scrollPageNow_ and scrollMax_.
                MyFormBase.apdat_.DrawVerticalScroll2(g, x, y, num11, pageMax, scrollPageNow_, scrollMax_, 1);
            }
            // The arrows are also registered when a locked place is shown, so the user can browse
            // away from it. Touch values 3 and 2 match the list windows.
            if (moveAvailPlaceAmount > 1)
            {
                surface.GameView.AddTouch(g, 1, ((120 - ARROR_WIDTH) - 6) - ((frame_ % 20) / 5), 0x2f, AppData.resCom_.seb[0x10], 3, 0x10);
                surface.GameView.AddTouch(g, 1, ((120 + ARROR_WIDTH) + 3) + ((frame_ % 20) / 5), 0x2f, AppData.resCom_.seb[0x10], 2, 0x12);
            }
        }
    }
}
