/*
 * Draws the clerk-management screens: a two-page roster of clerk slots, a card for one hired clerk
 * with a small action menu, a level-up preview, and a hire screen that steps through candidates.
 * Each method paints one frame from shared state. That state is GameForm.clerkManage_ (slot to
 * clerk id, where the roster treats -1 as empty), GameForm.availableClerkList_, and the form's
 * cursors clerkSelectNow_, infoSelectNow_, levelSelectNow_ and availableClerkSelect_. The methods
 * also register touch areas through GameView.AddTouch, with codes that are handled elsewhere.
 * type_ values 14, 57 and 94 switch variants, and frame_ drives blinking and the bobbing page
 * arrows.
 */
using bririlin.unity.ui;
using bririlin.unity.surface;
namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Paints the roster for page_ 0 (name, role, salary) or page_ 1 (three stats), then a
        /// footer line and page arrows. Slot i is GameForm.clerkManage_[i]. The value -1 marks an
        /// empty slot; any other value is resolved with SeekClerkFromId. On page 0, clerkDetailNow_
        /// replaces the row list with a stat view of the selected slot only.
        /// </summary>
        public void DrawClerkWindow(Graphics g)
        {
            // When type_ is 14 and flag_list[0] is still false, the hint talk is pushed once and
            // the flag is set so later frames skip it. The method then returns before drawing
            // anything this frame.
            if (this.type_ == 14 && !GameForm.flag_list[0])
            {
                this.Push(MakeTalkForm("店員をタッチすると、担当を変更したり、教育したりできますよ。\t最初は３人まで雇えますが、<br>上手に経営を続けていくことで雇える人数が増えるかもしれません。"));
                GameForm.flag_list[0] = true;
                return;
            }
            // Soft keys are set on every frame from softLabels_ entries 0 and 3;
            // DrawClerkDataWindow uses 18 and 3 instead.
            base.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
            // num is added to the y of every header and row. It stays 0 on both paths below, so
            // rows sit at their base positions.
            int num = 0;
            if (this.type_ == 14)
            {
                num = 0;
                // The title arguments are passed as one tab-joined string. page_ + 1 is summed
                // before the concatenation, so page 0 gives "1\t2" rather than "01\t2".
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("店員教育 <0>/<1>", this.page_ + 1 + "\t2"));
                MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
            }
            else
            {
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("店員教育 <0>/<1>", this.page_ + 1 + "\t2"));
                MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
            }
            // The font size is saved here and restored after both pages. This keeps the footer at
            // the original size even when non-Japanese text shrinks the font to 10.
            Font font = g.GetFont(null);
            int size = font.GetSize();
            if (!MyFormBase.Jp())
            {
                font.SetSize(10, true);
                g.SetFont(font);
            }
            if (this.page_ == 0)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("名前", 69f, (float)(63 + num), 1);
                g.DrawString("担当", 127f, (float)(63 + num), 1);
                g.DrawString("月給", 176f, (float)(63 + num), 1);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                // Rows are 18 pixels apart and 16 high, leaving a 2-pixel gap between them. For
                // example, row 2 starts at y 86 + 36 = 122.
                int num2 = 18;
                // Fills a light grey bar behind every empty slot, except when type_ is 94. The
                // whole pass is skipped in detail mode.
                for (int i = 0; i < MyFormBase.apdat_.GetClerkMax(); i++)
                {
                    if (!this.clerkDetailNow_)
                    {
                        if (GameForm.clerkManage_[i] != -1)
                        {
                            continue;
                        }
                        if (this.type_ == 94)
                        {
                            continue;
                        }
                        g.SetColor(220, 220, 220);//薄グレー
                        g.FillRect(42f, (float)(86 + num2 * i + num), 171f, 16f);//薄グレー
                    }
                }
                // The selection bar is drawn after the grey bars so that it covers them on the
                // selected row.
                g.SetColor(255, 170, 160);
                g.FillRect(42f, (float)(86 + num2 * clerkSelectNow_ + num), 171f, 16f);
                for (int j = 0; j < MyFormBase.apdat_.GetClerkMax(); j++)
                {
                    g.SetColor(0, 0, 0);
                    if (!this.clerkDetailNow_)
                    {
                        // SeekClerkFromId runs before the -1 test, but its result is read only
                        // when the slot holds an id.
                        game.Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[j]);
                        if (GameForm.clerkManage_[j] != -1)
                        {
                            int id_ = human.id_;
                            // The character sprite is chosen by using the clerk's id_ as an index
                            // into GameForm.charas_.
                            data.Character character = (data.Character)GameForm.charas_.ElementAt(id_);
                            // The head y works out to j * 18 + 113, which is 25 pixels below the
                            // name's y of j * 18 + 88.
                            character.DrawClerkHead(g, 31, j * num2 + 118 - 4 - 1 + num);
                            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                            g.DrawString(human.name_, 46f, (float)(j * num2 + 88 + num));
                            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                            // role_ 2 is shown as hall; every other value is shown as kitchen.
                            if (human.role_ == 2)
                            {
                                g.DrawString("ﾎｰﾙ", 127f, (float)(j * num2 + 88 + num), 1);
                            }
                            else
                            {
                                g.DrawString("ｷｯﾁﾝ", 127f, (float)(j * num2 + 88 + num), 1);
                            }
                            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                            g.DrawString(LF(",+5"), main.AppData.CommaSeparate(human.salary_) + MyFormBase.apdat_.GetCurrncy(), 210f, (float)(j * num2 + 88 + num), 4);
                        }
                        else if (this.type_ != 94)
                        {
                            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                            g.DrawString("募集する", 130f, (float)(j * num2 + 88 + num), 2);
                        }
                        // With type_ 94, rows at or beyond the number of employed clerks get no
                        // touch area.
                        if (this.type_ == 94 && j >= GameForm.GetEmployeeClerkAmount())
                        {
                            continue;
                        }
                        // The touch code ORs the row index into 917504, whose low 16 bits are
                        // clear, so row 2 registers 917506 and the row can be read back from the
                        // low bits. The box runs from x 25 to 215 and from y 88 + 18 * j, one row
                        // pitch tall.
                        surface.GameView.AddTouch(g, 10, 25, 90 + j * num2 - 2 + num, 190, num2, 917504 | j, bririlin.unity.surface.TouchOption.Create(2));
                    }
                    else if (this.clerkDetailNow_ && j == clerkSelectNow_)
                    {
                        game.Human human2 = GameForm.SeekClerkFromId(GameForm.clerkManage_[j]);
                        int num3 = 150;
                        int num4 = 76 + j * 32;
                        // The role caption is drawn at y 125 and the two stats at y 155 and 170,
                        // all at x 36. role_ 2 picks one caption and any other value the other.
                        if (GameForm.clerkManage_[j] != -1)
                        {
                            int num5 = 36;
                            int num6 = 110;
                            g.SetColor(0, 0, 0);
                            if (human2.role_ == 2)
                            {
                                g.DrawString("役職 ﾚｼﾞ&棚", (float)num5, (float)(num6 + 15));
                            }
                            else
                            {
                                g.DrawString("役職 菓子創作", (float)num5, (float)(num6 + 15));
                            }
                            g.DrawString("調理 " + human2.makingSpeed_, (float)num5, (float)(num6 + 45));
                            g.DrawString("速さ " + human2.speed_, (float)num5, (float)(num6 + 60));
                        }
                    }
                }
            }
            // Page 1 repeats page 0's grey bars, highlight and touch rows but shows the three
            // stats. It has no detail-mode branch, so with clerkDetailNow_ set only the highlight
            // bar appears.
            if (this.page_ == 1)
            {
                // num7 shifts the stat columns right: headers land at x 136, 167 and 198, and the
                // numbers are placed at 147, 178 and 209.
                int num7 = 76;
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("名前", 69f, (float)(63 + num), 1);
                g.DrawString(LF(",-5"), "調理", (float)(60 + num7), (float)(63 + num), 2);
                g.DrawString("速さ", (float)(91 + num7), (float)(63 + num), 2);
                g.DrawString(LF(",+5"), "品出し", (float)(122 + num7), (float)(63 + num), 2);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                int num8 = 18;
                for (int k = 0; k < MyFormBase.apdat_.GetClerkMax(); k++)
                {
                    if (!this.clerkDetailNow_)
                    {
                        if (GameForm.clerkManage_[k] != -1)
                        {
                            continue;
                        }
                        if (this.type_ == 94)
                        {
                            continue;
                        }
                        g.SetColor(220, 220, 220);
                        g.FillRect(42f, (float)(86 + num8 * k + num), 171f, 16f);
                    }
                }
                g.SetColor(255, 170, 160);
                g.FillRect(42f, (float)(86 + num8 * clerkSelectNow_ + num), 171f, 16f);
                for (int l = 0; l < MyFormBase.apdat_.GetClerkMax(); l++)
                {
                    g.SetColor(0, 0, 0);
                    if (!this.clerkDetailNow_)
                    {
                        game.Human human3 = GameForm.SeekClerkFromId(GameForm.clerkManage_[l]);
                        if (GameForm.clerkManage_[l] != -1)
                        {
                            int id_2 = human3.id_;
                            data.Character character2 = (data.Character)GameForm.charas_.ElementAt(id_2);
                            character2.DrawClerkHead(g, 31, l * num8 + 118 - 4 - 1);
                            g.DrawString(LF("10"), human3.name_, 46f, (float)(l * num8 + 88));
                            // Values of 1000 or more go through the DrawNumImage overload that
                            // takes an extra -1 argument. Smaller values use the shorter call at
                            // the same position.
                            if (human3.makingSpeed_ >= 1000)
                            {
                                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human3.makingSpeed_, 71 + num7, l * num8 + 89, -1, 4);
                            }
                            else
                            {
                                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human3.makingSpeed_, 71 + num7, l * num8 + 89, 4);
                            }
                            if (human3.speed_ >= 1000)
                            {
                                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human3.speed_, 102 + num7, l * num8 + 89, -1, 4);
                            }
                            else
                            {
                                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human3.speed_, 102 + num7, l * num8 + 89, 4);
                            }
                            if (human3.charge_ >= 1000)
                            {
                                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human3.charge_, 133 + num7, l * num8 + 89, -1, 4);
                            }
                            else
                            {
                                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human3.charge_, 133 + num7, l * num8 + 89, 4);
                            }
                        }
                        else if (this.type_ != 94)
                        {
                            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                            g.DrawString("募集する", 130f, (float)(l * num8 + 88), 2);
                        }
                        if (this.type_ == 94 && l >= GameForm.GetEmployeeClerkAmount())
                        {
                            continue;
                        }
                        surface.GameView.AddTouch(g, 10, 25, 90 + l * num8 - 2, 190, num8, 917504 | l, bririlin.unity.surface.TouchOption.Create(2));
                    }
                }
            }
            // Restores the size saved before the pages, so the footer text uses the original font.
            font.SetSize(size, true);
            g.SetFont(font);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // type_ 94 shows an instruction line instead of the new-clerk button and registers no
            // touch for it.
            if (this.type_ == 94)
            {
                g.DrawString("アイテムで強化する店員をタッチ", 120f, 203f, 2);
            }
            else
            {
                int num9 = 70;
                g.SetColor(205, 246, 164);//薄緑
                g.FillRect((float)(120 - num9), 201f, (float)(num9 * 2), 16f);//薄緑
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("新しい店員を探す", 120f, 203f, 2);
                if (GameForm.CheckNewClerkExist())
                {
                    // frame_ / 10 % 2 flips every 10 frames: frames 0–9 give image 0 and frames
                    // 10–19 give image 1.
                    int num10 = this.frame_ / 10 % 2;
                    main.AppData.resCom_.DrawSeb(g, 50f, 200f, 148, num10);
                }
                // Touch code 11 covers the 140-pixel button from x 50 to 190, widened by the given
                // margins.
                surface.GameView.AddTouch(g, 5, 120 - num9, 201, num9 * 2, 16, 11, bririlin.unity.surface.TouchOption.Create(4).Margin(12, 12, 5, 5));
            }
            // The cursor sprite follows clerkSelectNow_ at the same 18-pixel pitch as the rows, 8
            // pixels below the row top.
            main.AppData.resCom_.seb[6].Draw(g, 220f, (float)(94 + 18 * clerkSelectNow_), main.AppData.resCom_.img, -1);
            // frame_ % 20 / 5 cycles through 0, 1, 2 and 3, advancing every 5 frames, which moves
            // both arrows outward and back. At frame 7 the left arrow sits at 120 - ARROR_WIDTH -
            // 7. Codes 3 and 2 tell the left and right arrows apart.
            surface.GameView.AddTouch(g, 1, 120 - form.SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
            surface.GameView.AddTouch(g, 1, 120 + form.SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
        }
        /// <summary>
        /// Shows one hired clerk, chosen by clerkSelectNow_, with portrait, role, salary, three
        /// stats and skill caption. Below that it draws either a single finish button (type_ 57) or
        /// a two-item menu driven by infoSelectNow_. The slot at clerkSelectNow_ must hold a clerk
        /// id, because human is read with no -1 check.
        /// </summary>
        public void DrawClerkDataWindow(Graphics g)
        {
            int num = 0;
            int i;
            // Counts slots holding 0 or above; the count feeds the title and the paging-arrow
            // test.
            for (i = 0; i < GameForm.clerkManage_.Length; i++)
            {
                if (GameForm.clerkManage_[i] >= 0)
                {
                    num++;
                }
            }
            // With type_ 57 the title always shows index and count. Otherwise the count appears
            // only when more than one clerk is hired and humanId_ is -1, which is the same test
            // that adds the arrows further down.
            if (this.type_ == 57)
            {
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("仕上げる店員選択 <0>/<1>", clerkSelectNow_ + 1 + "\t" + num));
            }
            else if (num > 1 && form.SubForm.humanId_ == -1)
            {
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("店員情報 <0>/<1>", clerkSelectNow_ + 1 + "\t" + num));
            }
            else
            {
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "店員情報");
            }
            MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 200);
            g.SetColor(0, 0, 0);
            game.Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]);
            g.SetColor(0, 0, 0);
            int id_ = human.id_;
            data.Character character = (data.Character)GameForm.charas_.ElementAt(id_);
            // The portrait is a new Human that copies only the body, head and male_ fields from
            // the clerk, with direction 2 and state 0 fixed. Because of this, the pose does not
            // follow the clerk's own direction or state.
            game.Human human2 = new game.Human();
            human2.bodyUpper_ = human.bodyUpper_;
            human2.bodyLower_ = human.bodyLower_;
            human2.male_ = human.male_;
            human2.head_ = human.head_;
            human2.exist_ = true;
            human2.flagClerk_ = true;
            human2.direction_ = 2;
            human2.state_ = 0;
            // The frame is filled first, then the backdrop is clipped one pixel inside it (78 by
            // 37) so it cannot paint over the border. The clip is cleared before anything else is
            // drawn.
            g.SetColor(199, 152, 79);
            g.FillRect(30f, 84f, 80f, 39f);
            g.SetClip(31f, 85f, 78f, 37f);
            main.AppData.resCom_.DrawSeb(g, 23f, 71f, 126, 0);
            g.ClearClip();
            // Resets the hire-list cursor on every frame this window draws; DrawClerkLevelWindow
            // and DrawClerkSelectWindow scan forward from this index.
            this.availableClerkSelect_ = 0;
            human2.Draw(g, 71, 119, 0);
            // num2 raises the stat icons and numbers by 1 pixel, placing the three icon rows at y
            // 127, 145 and 163.
            int num2 = 1;
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString(human.name_, 120f, 63f, 2);
            main.AppData.resEffect_.DrawSeb(g, 45f, (float)(125 - num2), 18, 1);
            main.AppData.resCom_.DrawSeb(g, 29f, (float)(128 - num2), 157, 0);
            main.AppData.resCom_.DrawSeb(g, 29f, (float)(146 - num2), 157, 1);
            main.AppData.resCom_.DrawSeb(g, 29f, (float)(164 - num2), 157, 2);
            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString(LF(",-10"), "月給", 127f, 107f);
            g.DrawString(LF(",-10"), "担当", 127f, 88f);
            g.SetColor(0, 0, 0);
            // Values of 1000 or more are drawn 2 pixels further right (x 111 instead of 109),
            // through the overload with the extra -1.
            if (human.makingSpeed_ >= 1000)
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 111, 130 - num2, -1, 4);
            }
            else
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 109, 130 - num2, 4);
            }
            if (human.speed_ >= 1000)
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 111, 148 - num2, -1, 4);
            }
            else
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 109, 148 - num2, 4);
            }
            if (human.charge_ >= 1000)
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 111, 166 - num2, -1, 4);
            }
            else
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 109, 166 - num2, 4);
            }
            g.DrawString(LF(",+10"), main.AppData.CommaSeparate(human.salary_) + MyFormBase.apdat_.GetCurrncy(), 207f, 107f, 4);
            if (human.role_ == 2)
            {
                g.DrawString(LF(",+10"), "ﾎｰﾙ", 207f, 88f, 4);
            }
            else
            {
                g.DrawString(LF(",+10"), "ｷｯﾁﾝ", 207f, 88f, 4);
            }
            // In the finish variant a single touch code 2 covers the pink button at 134, 145, 64
            // by 13.
            if (this.type_ == 57)//仕上げる店員選択
            {
                g.SetColor(249, 145, 156);//ピンク
                g.FillRect(134f, 145f, 64f, 13f);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("仕上げる", 144f, 146f);
                main.AppData.resCom_.seb[6].Draw(g, 202f, 152f, main.AppData.resCom_.img, -1);
                surface.GameView.AddTouch(g, 2, 134, 145, 64, 13);
            }
            else
            {
                base.SetSoftLabel(main.AppData.softLabels_[18], main.AppData.softLabels_[3], null, null);
                // Menu rows are 27 pixels apart, and num3 lifts them by 2 pixels. For example, the
                // highlight for item 1 starts at y 136 + 27 - 6 - 2 = 155, and for item 0 at 128.
                int num3 = -2;
                int num4 = 27;
                g.SetColor(249, 145, 156);
                // For non-Japanese text the highlight is 11 pixels wider (75 instead of 64) and
                // the cursor sits 8 pixels further right.
                if (form.MyFormBase.Jp())
                {
                    g.FillRect(135f, (float)(136 + this.infoSelectNow_ * num4 - 6 + num3), 64f, 20f);
                }
                else
                {
                    g.FillRect(135f, (float)(136 + this.infoSelectNow_ * num4 - 6 + num3), 75f, 20f);
                }
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(LF(",-8"), "店員教育", 144f, (float)(137 + num4 * 0 - 2 + num3));
                g.DrawString(LF(",-8"), "担当変更", 144f, (float)(137 + num4 * 1 - 2 + num3));
                // Registers one touch per menu item, giving codes 1441792 and 1441793. The item
                // index sits in the low bits because 1441792 has its low 16 bits clear.
                for (int j = 0; j < 2; j++)
                {
                    surface.GameView.AddTouch(g, 10, 144, 137 + num4 * j - 6 + num3, 50, num4, 1441792 | j, bririlin.unity.surface.TouchOption.Create(4).Margin(20, 20, 5, 5));
                }
                if (form.MyFormBase.Jp())
                {
                    main.AppData.resCom_.seb[6].Draw(g, 202f, (float)(143 + this.infoSelectNow_ * num4 - 2 + num3), main.AppData.resCom_.img, -1);
                }
                else
                {
                    main.AppData.resCom_.seb[6].Draw(g, 210f, (float)(143 + this.infoSelectNow_ * num4 - 2 + num3), main.AppData.resCom_.img, -1);
                }
            }
            MyFormBase.apdat_.DrawHasen(g, 25, 181, 189, 1);
            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString("創作ｽｷﾙ", 42f, 185f, 1);
            g.SetColor(0, 0, 0);
            g.DrawString(data.Character.GetSkillCaption(human.id_), 150f, 185f, 2);
            // The skill sprite blinks while item 36 is held: frame_ / 16 % 2 is 0 for 16 frames
            // and then 1 for the next 16.
            if (GameForm.CheckHaveItem(36) && (this.frame_ / 16 % 2) == 0)
            {
                main.AppData.resCom_.DrawSeb(g, 42f, 185f, 243);
            }
            // Paging arrows appear only under the same condition as the counted title, so a single
            // hired clerk or a set humanId_ shows none.
            if (num > 1 && form.SubForm.humanId_ == -1)
            {
                surface.GameView.AddTouch(g, 1, 120 - form.SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
                surface.GameView.AddTouch(g, 1, 120 + form.SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // The footer text is chosen by infoSelectNow_ for values 0 to 2. Any other value
            // leaves the string empty, so nothing visible is drawn.
            string text = string.Empty;
            if (this.type_ == 57)
            {
                text = "この店員に仕上げてもらいます";
            }
            else
            {
                if (this.infoSelectNow_ == 0)
                {
                    text = "店員を教育しﾊﾟﾗﾒｰﾀを上げます";
                }
                else
                {
                    if (this.infoSelectNow_ == 1)
                    {
                        text = "ｷｯﾁﾝ・ﾎｰﾙの役割を変更します";
                    }
                    else
                    {
                        if (this.infoSelectNow_ == 2)
                        {
                            text = "店員を解雇します";
                        }
                    }
                }
            }
            g.DrawString(text, 120f, 204f, 2);
        }
        /// <summary>
        /// Previews a level-up of the selected clerk by showing current stats beside the stats
        /// after LevelUp, with the cost below. A yes/no choice is marked by levelSelectNow_. This
        /// method registers no touch areas.
        /// </summary>
        public void DrawClerkLevelWindow(Graphics g)
        {
            MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "ﾚﾍﾞﾙｱｯﾌﾟ");
            MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
            g.SetColor(0, 0, 0);
            game.Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]);
            // LevelUp runs on a fresh Human that holds only the id and three stats. The right-hand
            // column comes from that copy, while the clerk itself is only read.
            game.Human human2 = new game.Human();
            human2.id_ = human.id_;
            human2.makingSpeed_ = human.makingSpeed_;
            human2.speed_ = human.speed_;
            human2.charge_ = human.charge_;
            human2.LevelUp();
            g.SetColor(0, 0, 0);
            int id_ = human.id_;
            data.Character character = (data.Character)GameForm.charas_.ElementAt(id_);
            // Advances availableClerkSelect_ past negative entries. The loop has no bound, so it
            // relies on a non-negative entry existing at or after the current index.
            while (GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
            {
                this.availableClerkSelect_++;
            }
            character.Draw(g, 51, 139);
            // The blank after "Lv." leaves room for the number image drawn next, which is
            // money_lv_ + 1 at x 89.
            g.DrawString("Lv.  に上げますか？", 120f, 64f, 2);
            main.AppData.GetInstance().DrawNumImage(g, 58, (long)(human.money_lv_ + 1), 89, 65, 4);
            g.DrawString("調理", 82f, 100f);
            g.DrawString("速さ", 82f, 119f);
            g.DrawString("品出し", 82f, 138f);
            g.DrawString((long)human.makingSpeed_, 152f, 100f, 4);
            g.DrawString((long)human.speed_, 152f, 119f, 4);
            g.DrawString((long)human.charge_, 152f, 138f, 4);
            g.DrawString("⇒", 155f, 100f);
            g.DrawString("⇒", 155f, 119f);
            g.DrawString("⇒", 155f, 138f);
            g.DrawString((long)human2.makingSpeed_, 206f, 100f, 4);
            g.DrawString((long)human2.speed_, 206f, 119f, 4);
            g.DrawString((long)human2.charge_, 206f, 138f, 4);
            g.SetColor(255, 0, 0);
            g.DrawString("給与金額", 64f, 170f);
            g.DrawString(MyFormBase.apdat_.GetCurrncy(), 167f, 170f);
            // The cost is drawn separately from the currency text placed at x 167.
            g.DrawString(main.AppData.CommaSeparate(human.lvUpCost_), 165f, 170f, 4);
            g.SetColor(0, 0, 0);
            g.SetColor(249, 145, 156);
            // The highlight sits at x 58 for the first choice (levelSelectNow_ 0) and at 128 for
            // the second (1). The cursor moves by the same 70 pixels, from 113 to 183.
            g.FillRect((float)(58 + this.levelSelectNow_ * 70), 201f, 52f, 15f);
            g.SetColor(0, 0, 0);
            g.DrawString("はい", 85f, 203f, 2);
            g.DrawString("いいえ", 155f, 203f, 2);
            main.AppData.resCom_.seb[6].Draw(g, (float)(113 + 70 * this.levelSelectNow_), 209f, main.AppData.resCom_.img, -1);
            g.SetColor(0, 0, 0);
        }
        public void DrawClerkLevelResultWindow(Graphics g)
        {
        }
        /// <summary>
        /// Shows the candidate at availableClerkSelect_ in GameForm.availableClerkList_ with
        /// backdrop, portrait, name, salary, stats, skill, notice text and a hire button. The
        /// counted title and paging arrows appear only when GetAvailableClerkNum is above 1.
        /// </summary>
        public void DrawClerkSelectWindow(Graphics g)
        {
            if (GameForm.GetAvailableClerkNum() > 1)
            {
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("店員の雇用 <0>/<1>", this.availableClerkSelectNow_ + 1 + "\t" + GameForm.GetAvailableClerkNum()));
            }
            else
            {
                MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "店員の雇用");
            }
            MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
            g.SetColor(0, 0, 0);
            // Uses the same unbounded skip past negative entries as DrawClerkLevelWindow; once it
            // ends, the entry read next is 0 or above.
            while (GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
            {
                this.availableClerkSelect_++;
            }
            int num = GameForm.availableClerkList_[this.availableClerkSelect_];
            if (num < 0)
            {
                num *= -1;
            }
            game.Human human = GameForm.SeekClerkFromId(num);
            g.SetColor(0, 0, 0);
            int num2 = 5;
            g.SetColor(181, 162, 85);
            // The backdrop image is drawn at x -54 and clipped to the 70 by 35 area inside the
            // filled frame, so only part of it shows.
            g.FillRect(33f, (float)(95 + num2), 72f, 37f);
            g.SetClip(34f, (float)(96 + num2), 70f, 35f);
            g.DrawImage(main.AppData.resBack_.img[25], -54f, (float)(52 + num2));
            g.ClearClip();
            // The same list value serves both as the clerk id for SeekClerkFromId and as an index
            // into charas_.
            int num3 = GameForm.availableClerkList_[this.availableClerkSelect_];
            data.Character character = (data.Character)GameForm.charas_.ElementAt(num3);
            // Characters 19 and 20 are drawn with frames 0 and 1 of sprite 199 instead of
            // character.Draw.
            if (character.id_ == 19)
            {
                main.AppData.resCom_.DrawSeb(g, 64f, (float)(125 + num2 - 28), 199, 0);
            }
            else
            {
                if (character.id_ == 20)
                {
                    main.AppData.resCom_.DrawSeb(g, 64f, (float)(125 + num2 - 28), 199, 1);
                }
                else
                {
                    character.Draw(g, 71, 125 + num2);
                }
            }
            // The new-badge test runs before SetDeleteNewBufClerk is called with the same id, so
            // this frame's badge reflects the state before that call.
            if (GameForm.CheckNewClerkId(num3))
            {
                int num4 = this.frame_ / 10 % 2;
                main.AppData.resCom_.DrawSeb(g, 15f, (float)(61 + num4), 148, 0);
            }
            this.SetDeleteNewBufClerk(num3);
            g.SetColor(0, 0, 0);
            g.DrawString(human.name_, 71f, 63f, 2);
            // num5 and num6 shift the stat block 94 pixels right and 34 up compared with
            // DrawClerkDataWindow, putting the icon rows at y 94, 112 and 130.
            int num5 = 94;
            int num6 = -34;
            main.AppData.resEffect_.DrawSeb(g, (float)(45 + num5), (float)(125 + num6), 18, 1);
            main.AppData.resCom_.DrawSeb(g, (float)(29 + num5), (float)(128 + num6), 157, 0);
            main.AppData.resCom_.DrawSeb(g, (float)(29 + num5), (float)(146 + num6), 157, 1);
            main.AppData.resCom_.DrawSeb(g, (float)(29 + num5), (float)(164 + num6), 157, 2);
            if (human.makingSpeed_ >= 1000)
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 109 + num5 + 2, 130 + num6, -1, 4);
            }
            else
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 109 + num5, 130 + num6, 4);
            }
            if (human.speed_ >= 1000)
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 109 + num5 + 2, 148 + num6, -1, 4);
            }
            else
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 109 + num5, 148 + num6, 4);
            }
            if (human.charge_ >= 1000)
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 109 + num5 + 2, 166 + num6, -1, 4);
            }
            else
            {
                main.AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 109 + num5, 166 + num6, 4);
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString("創作ｽｷﾙ", 42f, 155f, 1);
            g.SetColor(0, 0, 0);
            g.DrawString(data.Character.GetSkillCaption(human.id_), 150f, 155f, 2);
            g.SetColor(0, 100, 200);
            g.DrawString(LF(",-20"), "月給", 135f, 63f);
            g.SetColor(0, 0, 0);
            g.DrawString(main.AppData.CommaSeparate(human.salary_), 203f, 63f, 4);
            g.DrawString(MyFormBase.apdat_.GetCurrncy(), 220f, 63f, 4);
            g.SetColor(0, 0, 0);
            g.DrawString(human.notice_, 120f, 182f, 2);
            if (GameForm.GetAvailableClerkNum() > 1)
            {
                surface.GameView.AddTouch(g, 1, 120 - form.SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
                surface.GameView.AddTouch(g, 1, 120 + form.SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
            }
            g.SetColor(249, 145, 156);
            g.FillRect(32f, 201f, 176f, 15f);
            g.SetColor(0, 0, 0);
            int employeeClerkAmount = GameForm.GetEmployeeClerkAmount();
            // At or above GetClerkMax employed clerks, the button says no more can be hired.
            // Otherwise, a contract_ of 0 gives the plain hire label and any other value shows the
            // fee.
            if (employeeClerkAmount >= MyFormBase.apdat_.GetClerkMax())
            {
                g.DrawString("これ以上雇えません", 120f, 203f, 2);
            }
            else
            {
                if (human.contract_ == 0)
                {
                    g.DrawString("雇用する", 120f, 203f, 2);
                }
                else
                {
                    g.DrawString(MyFormBase.LT("契約金 <0> で雇用する", main.AppData.CommaSeparate(human.contract_) + MyFormBase.apdat_.GetCurrncy()), 120f, 203f, 2);
                }
            }
            main.AppData.resCom_.seb[6].Draw(g, 214f, 209f, main.AppData.resCom_.img, -1);
            MyFormBase.apdat_.DrawHasen(g, 25, 175, 189, 1);
            int num7 = 160;
            int num8 = 30;
            // The hire touch (code 2) spans x -40 to 280 and y 194 to 224, which is the whole
            // bottom strip. It is registered whether or not the hire cap has been reached.
            surface.GameView.AddTouch(g, 2, 120 - num7, 209 - num8 / 2, num7 * 2, num8);
        }
    }
}
