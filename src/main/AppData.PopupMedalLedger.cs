/*
 * Covers several jobs on the shared game state: the debug readout, a popup queue, the medal and
 * ticket counters with their on-screen counters, and many save-slot accessors. Popups enter
 * popupBuffer_ through the AddPopup variants. UpdatePopupBuffer advances their frames and sets
 * each one's y_ offset, and DrawPopupBuffer then draws the first two at those offsets, so the
 * update should run before the draw each frame. The medal and ticket counters live in SecureInt
 * fields, while their display timers sit in save_.ints slots 0x2f and 0x76; the two Update…Frame
 * methods count those timers down and both move the shared medal_frame_off_x slide. Each monthly
 * tally Add also adds to its yearly counterpart, so yearly totals always include the month's
 * amounts.
 */
namespace main
{
    using data;
    using form;
    using game;
    using bririlin.common.cfg;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using BririlinText = system.BririlinText;
    using surface;
    using system;
    using system.billing;
    using java.lang;


    public partial class AppData
    {
        /// <summary>
        /// Does nothing unless Config.DEBUG is set. On a canvas under 260 high, it stacks the
        /// enabled readouts at x 0xf0, y 200 to 230, with no background. On a taller canvas, it
        /// fills a white 240x20 strip at y 240 and lays the readouts out in one row at y 0xf6.
        /// </summary>
        public void DebugDraw(Graphics g)
        {
            if (!bririlin.common.cfg.Config.DEBUG)
            {
                return;
            }
            // This branch returns before SetClip, so it has no clip to pop, unlike the tall-screen
            // path.
            if (Canvas.GetInstance().GetHeight() < 260)
            {
                if (bririlin.common.cfg.Config.SHOW_FPS && GameForm.drawDebugInfo_)
                {
                    int fps = form.FormManager.GetInstance().GetFps();
                    this.DrawNumImage(g, 0x38, fps, 0xf0, 200, 4);
                }
                if (bririlin.common.cfg.Config.SHOW_MEM)
                {
                    // FreeMemory is in bytes, so dividing by 1024 gives kilobytes; for example,
                    // 2,097,152 bytes shows as 2048.
                    int freeKb = (int)(JRuntime.GetRuntime().FreeMemory() / ((long)1024));
                    this.DrawNumImage(g, 0x38, freeKb, 0xf0, 210, 4);
                }
                if (cfg.MyConfig.SHOW_IMG_INFO)
                {
                    this.DrawNumImage(g, 0x38, (long)cfg.MyConfig.drawTime_, 0xf0, 220, 4);
                    this.DrawNumImage(g, 0x38, (long)cfg.MyConfig.updateTime_, 0xf0, 230, 4);
                }
                return;
            }
            // Clips drawing to the debug strip. The PopClip at the end of the method must stay
            // paired with this call.
            g.SetClip(0f, 240f, 240f, 20f);
            g.SetColor(Graphics.GetColorOfRGB(0xff, 0xff, 0xff));
            g.FillRect(0f, 240f, 240f, 20f);
            g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
            if (bririlin.common.cfg.Config.SHOW_FPS && GameForm.drawDebugInfo_)
            {
                int fps = form.FormManager.GetInstance().GetFps();
                this.DrawNumImage(g, 0x38, fps, 10, 0xf6, 4);
            }
            if (bririlin.common.cfg.Config.SHOW_MEM)
            {
                int freeKb = (int)(JRuntime.GetRuntime().FreeMemory() / ((long)1024));
                this.DrawNumImage(g, 0x38, freeKb, 0x2d, 0xf6, 4);
            }
            if (cfg.MyConfig.SHOW_IMG_INFO)
            {
                this.DrawNumImage(g, 0x38, (long)cfg.MyConfig.drawTime_, 70, 0xf6, 4);
                this.DrawNumImage(g, 0x38, (long)cfg.MyConfig.updateTime_, 0x5f, 0xf6, 4);
            }
            if (cfg.MyConfig.SHOW_IMG_INFO)
            {
                this.DrawNumImage(g, 0x38, (long)bririlin.common.cfg.Config.drawImageCount_, 120, 0xf6, 4);
                // The multiply is done in long before dividing by 57600, which gives a
                // per-thousand figure: a drawImageArea_ of 28800 shows as 500.
                long area = (bririlin.common.cfg.Config.drawImageArea_ * ((long)1000)) / 57600L;
                this.DrawNumImage(g, 0x38, area, 150, 0xf6, 4);
                area = (bririlin.common.cfg.Config.createImageArea_ * ((long)1000)) / 57600L;
                this.DrawNumImage(g, 0x38, (bririlin.common.cfg.Config.createImageArea_ * ((long)1000)) / 57600L, 200, 0xf6, 4);
            }
            g.PopClip();
        }

        /// <summary>
        /// Draws one entry of a running list and then advances pos in place, so that successive
        /// calls with the same array lay entries out one after another. When the canvas is taller
        /// than RESCOM_SEB_TASSEIRITU, each entry gets an outline, and pos[0] moves right by w+5
        /// (pos {10,20} with w 30 becomes {45,20}). Otherwise pos[1] moves down by 12. When mode_
        /// is 2, the text is shown in place of the number.
        /// </summary>
        public void DrawInfo(Graphics g, long value, int[] pos, int w, int color, bool percent, string text)
        {
            bool flag = Canvas.GetInstance().GetHeight() > RESCOM_SEB_TASSEIRITU;
            if (flag)
            {
                g.SetColor(color);
                g.DrawRect(pos[0] - 1, pos[1] + 3, (w + 2) - 1, 13f);
            }
            if (this.mode_ == 2)
            {
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                g.DrawString(text, (float)(pos[0] + (w / 2)), (float)(pos[1] + 10), 0x22);
            }
            else
            {
                this.DrawNumImage(g, 0x38, value, pos[0] + 0x12, ((pos[1] + 6) + 20), w);
            }
            if (flag)
            {
                pos[0] += w + 5;
            }
            else
            {
                pos[1] += 12;
            }
        }

        /// <summary>
        /// Queues a plain type-0 popup, but skips it if any queued popup already has equal text.
        /// Starting frame_ at 0 makes UpdatePopupBuffer play the sound on its first tick.
        /// </summary>
        public void AddPopup(string text, int frameEnd)
        {
            if (!this.ExistPopup(text))
            {
                Popup item = new Popup();
                item.type_ = 0;
                item.text_ = text;
                item.frame_ = 0;
                item.frameEnd_ = frameEnd;
                this.popupBuffer_.AddElement(item);
            }
        }

        /// <summary>
        /// Queues a type-11 level-up popup, deduplicated by text like AddPopup. The character is
        /// copied into the popup's own lvupChara, with direction_ 2 and exist_ set on the copy, so
        /// later changes to charaTemp do not alter what DrawPopup shows.
        /// </summary>
        public void AddPopupCharaLevelUp(string text, int lvupMoney, Human charaTemp, int frameEnd)
        {
            if (!this.ExistPopup(text))
            {
                Popup item = new Popup();
                item.type_ = 11;
                item.text_ = text;
                item.frame_ = 0;
                item.frameEnd_ = frameEnd;
                item.charaName_ = charaTemp.name_;
                item.lvupMoney_ = lvupMoney;
                charaTemp.CopyHuman(item.lvupChara);
                item.lvupChara.direction_ = 2;
                item.lvupChara.exist_ = true;
                this.popupBuffer_.AddElement(item);
            }
        }

        /// <summary>
        /// Type-10 popup with no duplicate check, so equal texts can queue repeatedly. DrawPopup
        /// chooses its icon from material_ when it draws.
        /// </summary>
        public void AddPopupSales(string text, int frameEnd, data.Material material)
        {
            Popup item = new Popup();
            item.type_ = 10;
            item.text_ = text;
            item.frame_ = 0;
            item.frameEnd_ = frameEnd;
            item.material_ = material;
            this.popupBuffer_.AddElement(item);
        }

        /// <summary>
        /// Type-9 popup with no duplicate check. The shelf icon id is looked up once here and
        /// stored in drawIconId_, which DrawPopup uses for materials whose genre_ is not 1, 2 or 4.
        /// </summary>
        public void AddPopupMaterialLv(string text, int frameEnd, data.Material material)
        {
            Popup item = new Popup();
            item.type_ = 9;
            item.text_ = text;
            item.frame_ = 0;
            item.frameEnd_ = frameEnd;
            item.material_ = material;
            item.drawIconId_ = data.Shelf.GetShelfMaterialDrawID(material.id_);
            this.popupBuffer_.AddElement(item);
        }

        /// <summary>
        /// Queues a prebuilt popup, keeping the caller's type_, text_ and frameEnd_. Only the
        /// animation state is reset, and nothing is checked for duplicates.
        /// </summary>
        public void AddPopup(Popup item)
        {
            item.y_ = 0;
            item.frame_ = 0;
            this.popupBuffer_.AddElement(item);
        }

        public void DrawPopupBuffer(Graphics g, int x, int y)
        {
            // Only the first two queued popups are drawn, each at y plus the y_ that
            // UpdatePopupBuffer last set for it.
            int count = (this.popupBuffer_.Size() >= 2) ? 2 : this.popupBuffer_.Size();
            for (int i = 0; i < count; i++)
            {
                Popup popup = (Popup)this.popupBuffer_.ElementAt(i);
                this.DrawPopup(g, x, y + popup.y_, popup);
            }
        }

        /// <summary>
        /// Advances popups from the front of the queue and stops at the first entry that still has
        /// more than 12 frames to go. The next popup therefore starts ticking only during the
        /// current one's last 12 frames, which staggers their appearance. A frame_ of int.MaxValue
        /// marks an entry that is held: it is never advanced or removed, its offset is 0, and it
        /// never triggers the stop, so entries behind it keep moving.
        /// </summary>
        public void UpdatePopupBuffer()
        {
            int index = 0;
            int removed = 0;
            int count = this.popupBuffer_.Size();
            while (removed < count)
            {
                // Removals shrink the list, so the index is checked against the live size, not
                // just against the count taken at the start.
                if (index >= this.popupBuffer_.Size())
                {
                    break;
                }
                Popup popup = (Popup)this.popupBuffer_.ElementAt(index);
                if (popup.frame_ != 0x7fffffff)
                {
                    // Frame 0 means the popup has just been queued, so the sound plays exactly
                    // once per popup, on its first tick.
                    if (popup.frame_ == 0)
                    {
                        this.PlaySe(0x16);
                    }
                    popup.frame_++;
                    if (popup.frame_ >= popup.frameEnd_)
                    {
                        // After a removal, the next entry shifts into this index. The continue
                        // then handles that entry without incrementing index.
                        this.popupBuffer_.RemoveElementAt(index);
                        removed++;
                        continue;
                    }
                }
                int offsetY = 0;
                if (popup.frame_ != 0x7fffffff)
                {
                    if (popup.type_ != 4)
                    {
                        // Slides up 4 pixels per frame for the first 6 frames, holds at -22, and
                        // slides back over the last 6 frames. For example, frame 3 gives -12 and
                        // frame 5 gives -20. With frameEnd_ 60, frame 57 gives (60-57)*2*-2 = -12.
                        if (popup.frame_ < 6)
                        {
                            offsetY = ((popup.frame_ * 2) * -2);
                        }
                        else if (popup.frame_ > (popup.frameEnd_ - 6))
                        {
                            offsetY = ((popup.frameEnd_ - popup.frame_) * 2) * -2;
                        }
                        else
                        {
                            offsetY = -22;
                        }
                        if (offsetY < -22)
                        {
                            offsetY = -22;
                        }
                    }
                    else
                    {
                        // Type 4 uses the same rise, hold and fall, but 6 pixels per frame and a
                        // -35 hold; frame 5 gives -30.
                        if (popup.frame_ < 6)
                        {
                            offsetY = ((popup.frame_ * 2) * -3);
                        }
                        else if (popup.frame_ > (popup.frameEnd_ - 6))
                        {
                            offsetY = ((popup.frameEnd_ - popup.frame_) * 2) * -3;
                        }
                        else
                        {
                            offsetY = -35;
                        }
                        if (offsetY < -35)
                        {
                            offsetY = -35;
                        }
                    }
                }
                popup.y_ = offsetY;
                index++;
                if (popup.frame_ <= (popup.frameEnd_ - 12))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Draws one popup box at x,y, laid out according to type_. The current font size is saved
        /// and restored, because non-Japanese text is drawn at size 10. Nothing is drawn for a
        /// popup whose text_ is null. Any exception during drawing is logged and not rethrown.
        /// </summary>
        public void DrawPopup(Graphics g, int x, int y, Popup popup)
        {
            try
            {
                int textX = x + 6;
                int textY = y + 4;
                textY = y + 6;
                Font font = g.GetFont(null);
                int fontSize = font.GetSize();
                if (!Language.Japanese())
                {
                    font.SetSize(10, true);
                    g.SetFont(font);
                }
                if (popup.text_ != null)
                {
                    g.SetColor(COLOR_TEXT_BLACK);
                    if (popup.type_ == 6)
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
                        g.DrawString("臨時収入", (float)(x + 6), (float)textY, 1);
                        g.DrawString2(popup.text_, (float)(x + 0xcf), (float)textY, 4);
                    }
                    else if (popup.type_ == 7)
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
                        g.DrawString("満足ﾒﾀﾞﾙ", (float)(x + 0x1a), (float)textY, 1);
                        g.DrawString2(popup.text_, (float)(x + 0x58), (float)textY, 1);
                    }
                    else if (popup.type_ == 4)
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
                        g.DrawString2(popup.text_, (float)(textX + 0x21), (float)(textY + 12), 1);
                    }
                    else if (popup.type_ == 9)
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
                        // genre_ 1, 2 and 4 take fixed icons from resBox_ row 1 (frames 1, 2 and
                        // 0). Any other genre uses row 0 with the icon id stored when the popup
                        // was queued.
                        if (popup.material_.genre_ == 1)
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 1, 1);
                        }
                        else if (popup.material_.genre_ == 2)
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 1, 2);
                        }
                        else if (popup.material_.genre_ == 4)
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 1, 0);
                        }
                        else
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 0, popup.drawIconId_);
                        }
                        g.DrawString2(popup.text_, (float)(textX + 0x10), (float)textY, 1);
                    }
                    else if (popup.type_ == 10)
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
                        // Same icon choice as type 9, except that the fallback icon comes from the
                        // material's okashiKind_ at draw time.
                        if (popup.material_.genre_ == 1)
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 1, 1);
                        }
                        else if (popup.material_.genre_ == 2)
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 1, 2);
                        }
                        else if (popup.material_.genre_ == 4)
                        {
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 1, 0);
                        }
                        else
                        {
                            int iconId = popup.material_.okashiKind_;
                            resBox_.DrawSeb(g, (float)(textX + 2), (float)(textY + 2), 0, iconId);
                        }
                        g.DrawString2(popup.text_, (float)(textX + 0x10), (float)textY, 1);
                    }
                    else if (popup.type_ == 11)
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 0);
                        // Clips to a strip 0x16 high that ends 0x35 above the game height, raised
                        // by 0x12 while the treasure event is showing. With a game height of 400,
                        // the strip runs from 325 to 347, or from 307 to 329 during the event.
                        int clipBottom = surface.GameView.GetInstance().GetGameHeight() - 0x35;
                        int eventOffset = 0;
                        int h = 0x16;
                        if (GameForm.showTresureEventNow_)
                        {
                            eventOffset = 0x12;
                        }
                        g.ClipRect(0f, (float)((clipBottom - eventOffset) - h), GameForm.VIEW_W, h, true);
                        popup.lvupChara.Draw(g, textX + 220 + 3, (textY + 20) + 3, 0);
                        clipBottom = surface.GameView.GetInstance().GetGameHeight() - 0x35;
                        eventOffset = 0;
                        h = 0x16;
                        if (GameForm.showTresureEventNow_)
                        {
                            eventOffset = 0x12;
                        }
                        g.ClipRect(0f, (float)((clipBottom - eventOffset) - h), GameForm.VIEW_W, h, true);
                        g.SetColor(COLOR_TEXT_BLACK);
                        g.DrawString2(popup.charaName_, (float)(textX + 0x25), (float)textY, 2);
                        // The money line joins a colour-tagged label, the comma-separated amount
                        // and the currency suffix into one DrawString2 call.
                        g.DrawString2("<co=0000FF>" + BririlinText.LT("所持金") + "</co>" + CommaSeparate(popup.lvupMoney_) + GetCurrncy(), (float)((textX + 0xd1) - 1), (float)textY, 4);
                        resCom_.DrawSeb(g, (float)((textX + 60) + 13), (float)textY, 0x3b);
                    }
                    else
                    {
                        resCom_.DrawSeb(g, (float)x, (float)y, 60, 2);
                        // Japanese text is drawn in one line. Other languages go through
                        // TextLayout, which fits the text into a 210-wide, 12-high box.
                        if (Language.Japanese())
                        {
                            g.DrawString2(popup.text_, (float)textX, (float)textY, 1);
                        }
                        else
                        {
                            TextLayout.Draw(g, popup.text_, (float)textX, (float)(textY - 1), 210f, 12f, g.GetColor(), 1, 0x21);
                        }
                    }
                }
                font.SetSize(fontSize, true);
                g.SetFont(font);
            }
            catch (System.Exception exception)
            {
                Log.Info(exception);
            }
        }

        /// <summary>
        /// Matches by reference, so a different Popup object with the same fields does not count as
        /// present.
        /// </summary>
        public bool ExistPopup(Popup popup)
        {
            for (int i = 0; i < this.popupBuffer_.Size(); i++)
            {
                Popup other = (Popup)this.popupBuffer_.ElementAt(i);
                if ((object)other == (object)popup)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses static string.Equals, which treats two nulls as equal, so a null text matches a
        /// queued popup whose text_ is null.
        /// </summary>
        public bool ExistPopup(string text)
        {
            for (int i = 0; i < this.popupBuffer_.Size(); i++)
            {
                Popup popup = (Popup)this.popupBuffer_.ElementAt(i);
                if (string.Equals(popup.text_, text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns how much must be added to num to reach the next multiple of 10, or 0 if num is
        /// already a multiple. Leading digits are stripped one power of ten at a time to leave the
        /// last digit. For 347, digits becomes 2, then 347-300 = 47 and 47-40 = 7, so the result is
        /// 10-7 = 3. For 7, no digits are stripped, and the result is also 3.
        /// </summary>
        public static int RoundNum(int num)
        {
            if ((num % 10) == 0)
            {
                return 0;
            }
            int rest = num;
            int digits = 0;
            while (rest > 10)
            {
                rest /= 10;
                digits++;
            }
            rest = num;
            while (digits > 0)
            {
                int divisor = 1;
                for (int i = 0; i < digits; i++)
                {
                    divisor *= 10;
                }
                rest -= (rest / divisor) * divisor;
                digits--;
            }
            return (10 - rest);
        }

        /// <summary>
        /// Clips the resCom_ frame 0x4d to the given box, so only that area of the image shows, and
        /// then clears the clip.
        /// </summary>
        public void DrawHasen(Graphics g, int x, int y, int width, int height)
        {
            g.SetClip(x, y, width, height);
            resCom_.DrawSeb(g, (float)x, (float)y, 0x4d);
            g.ClearClip();
        }

        public void DrawMiddleDot(Graphics g, int x, int y)
        {
            g.SetColor(0xff, 0x8a, 130);
            g.FillRect(x, y, 3f, 3f);
        }

        public void DrawExplode(Graphics g, int x, int y, int frame)
        {
            // frame selects the animation frame from resEffect_ row 2. The image is placed 7
            // pixels left of x and 0x13 pixels above y.
            resEffect_.DrawSeb(g, (float)((x - 8) + 1), (float)(y - 0x13), 2, frame);
        }

        /// <summary>
        /// Returns save slot 1 plus one, less one when slot 2 is below 3. Slot 1 at 0 gives 0 when
        /// slot 2 is 1, and 1 when slot 2 is 5.
        /// </summary>
        public int GetYearCount()
        {
            int year = 0;
            year = this.save_.ints[1] + 1;
            if (this.save_.ints[2] < 3)
            {
                year--;
            }
            return year;
        }

        /// <summary>
        /// Every change restarts the 70-frame display timer, so the counter slides into view. The
        /// total is capped at 0xbb7 (2999). No lower bound is applied, so a negative add can take
        /// the total below zero.
        /// </summary>
        public void AddMedal(int add)
        {
            this.SetMedalFrame(70);
            this.secureMedal_ = new SecureInt(this.secureMedal_.Get() + add);
            if (this.secureMedal_.Get() > 0xbb7)
            {
                this.secureMedal_ = new SecureInt(0xbb7);
            }
        }

        /// <summary>
        /// Restarts the display timer even when it fails. When the balance is too small, it returns
        /// false and leaves the balance unchanged.
        /// </summary>
        public bool SubMedal(int sub)
        {
            this.SetMedalFrame(70);
            if (this.secureMedal_.Get() < sub)
            {
                return false;
            }
            this.secureMedal_ = new SecureInt(this.secureMedal_.Get() - sub);
            return true;
        }

        public int GetMedal()
        {
            return this.secureMedal_.Get();
        }

        /// <summary>
        /// When save slot 30 is 1, the timer is zeroed and the counter is always drawn. Otherwise
        /// it is drawn only while the timer is running. It is hidden whenever the main menu is on.
        /// medal_frame_off_x shifts it left while it slides.
        /// </summary>
        public void DrawMedal(Graphics g, int x, int y)
        {
            if (this.save_.ints[30] == 1)
            {
                this.SetMedalFrame(0);
            }
            else if (this.save_.ints[0x2f] <= 0)
            {
                return;
            }
            if (GameForm.mainMenuOn_)
            {
                return;
            }
            int offsetX = 0xf7;
            resCom_.DrawSeb(g, (float)(((x - medal_frame_off_x) + offsetX) - 4), (float)y, 0x9c, 0);
            GetInstance().DrawNumImage(g, 0x5d, (long)this.GetMedal(), (x + 0x2f) - 4 - medal_frame_off_x + offsetX, y + 4, 4);
        }

        public void SetMedalFrame(int time)
        {
            this.save_.ints[0x2f] = time;
        }

        /// <summary>
        /// Counts the timer down once per call. From 30 upward the slide offset is 70, and from 25
        /// downward it is 0. At 26 to 29 the offset keeps its previous value, so a timer started at
        /// 70 stays shifted until it drops to 25. This offset is shared with the ticket counter, so
        /// whichever update ran last decides the position.
        /// </summary>
        public void UpdateMedalFrame()
        {
            if (this.save_.ints[0x2f] > 0)
            {
                this.save_.ints[0x2f]--;
                if (this.save_.ints[0x2f] <= 0x19)
                {
                    if (medal_frame_off_x > 0)
                    {
                        medal_frame_off_x = 0;
                    }
                }
                else if (this.save_.ints[0x2f] >= 30)
                {
                    medal_frame_off_x = 70;
                }
            }
        }

        /// <summary>
        /// Draws the medal counter at the fixed position 0xb9,0x1a, with no timer or slide.
        /// </summary>
        public void DrawMedal2(Graphics g, int x, int y)
        {
            int frameX = 0xb9;
            int frameY = 0x1a;
            resCom_.DrawSeb(g, (float)frameX, (float)frameY, 0x9c, 0);
            GetInstance().DrawNumImage(g, 0x5d, (long)this.GetMedal(), frameX + 0x2b + 4, frameY + 4, 4);
        }

        /// <summary>
        /// Like AddMedal, but it also requests an auto-save, and the cap comes from
        /// TicketRate(0x5f5e0ff), not a fixed number.
        /// </summary>
        public void AddPlatinumMedal(int add)
        {
            this.SetPlatinumMedalFrame(70);
            form.GameForm.SetAutoSave();
            this.secureTicket_ = new SecureInt(this.secureTicket_.Get() + add);
            if (this.secureTicket_.Get() > AppData.TicketRate(0x5f5e0ff))
            {
                this.secureTicket_ = new SecureInt(AppData.TicketRate(0x5f5e0ff));
            }
        }

        /// <summary>
        /// Same as AddPlatinumMedal, except that a dialog is pushed before the cap is applied.
        /// </summary>
        public void AddTicket_MrN(int add)
        {
            this.SetPlatinumMedalFrame(70);
            form.GameForm.SetAutoSave();
            this.secureTicket_ = new SecureInt(this.secureTicket_.Get() + add);
            this.Push(SubForm.MakeDialog("获得奖励 票券 + 1 ！"));
            if (this.secureTicket_.Get() > AppData.TicketRate(0x5f5e0ff))
            {
                this.secureTicket_ = new SecureInt(AppData.TicketRate(0x5f5e0ff));
            }
        }

        public void InitPlatinumMedal()
        {
            this.secureTicket_ = new SecureInt(0);
        }

        /// <summary>
        /// Restarts the display timer even when it fails. The auto-save is requested only when the
        /// tickets are actually deducted.
        /// </summary>
        public bool SubPlatinumMedal(int sub)
        {
            this.SetPlatinumMedalFrame(70);
            if (this.secureTicket_.Get() < sub)
            {
                return false;
            }
            form.GameForm.SetAutoSave();
            this.secureTicket_ = new SecureInt(this.secureTicket_.Get() - sub);
            return true;
        }

        public int GetPlatinumMedal()
        {
            return this.secureTicket_.Get();
        }

        /// <summary>
        /// Unlike DrawMedal, the counter is hidden once the timer reaches 30 or below, and the
        /// main-menu flag is not checked. In debug builds it is not drawn while FormManager reports
        /// it is capturing. Otherwise, the raw ticket count and the purchase-coin figure are
        /// printed above it.
        /// </summary>
        public void DrawPlatinumMedal(Graphics g, int x, int y)
        {
            if (this.save_.ints[30] == 1)
            {
                this.SetPlatinumMedalFrame(0);
            }
            else if (this.save_.ints[0x76] <= 30)
            {
                return;
            }
            int offsetX = 0xf7;
            resCom_.DrawSeb(g, (float)(((x - medal_frame_off_x) + offsetX) - 4), (float)y, 0x9c, 1);
            GetInstance().DrawNumImage(g, 0x5d, (long)this.GetPlatinumMedal(), (x + 0x2f) - 4 - medal_frame_off_x + offsetX, y + 4, 4);
            if (bririlin.common.cfg.Config.DEBUG && !form.FormManager.GetInstance().IsCapturing())
            {
                g.SetColor(0xff, 0, 0);
                g.DrawString(string.Concat(new object[] { "", this.secureTicket_.Get(), "/", MyBilling.GetInstance().GetPurchaseCoin(), "枚" }), (float)(((x + 0x2f) - 4) - medal_frame_off_x + offsetX), (float)((y + 4) - 12), 4);
            }
        }

        public void SetPlatinumMedalFrame(int time)
        {
            this.save_.ints[0x76] = time;
        }

        public void DrawPlatinumMedal2(Graphics g, int x, int y)
        {
            int frameX = 0x84;
            int frameY = 0x1a;
            resCom_.DrawSeb(g, (float)frameX, (float)frameY, 0x9c, 1);
            GetInstance().DrawNumImage(g, 0x5d, (long)this.GetPlatinumMedal(), (frameX + 0x2b) + 4, frameY + 4, 4);
            if (bririlin.common.cfg.Config.DEBUG && !form.FormManager.GetInstance().IsCapturing())
            {
                g.SetColor(0, 0, 0xff);
                g.DrawString(string.Concat(new object[] { "", this.secureTicket_.Get(), "/", MyBilling.GetInstance().GetPurchaseCoin(), "枚" }), (float)((frameX + 0x2b) + 4), (float)((frameY + 4) - 12), 4);
            }
        }

        /// <summary>
        /// Same countdown and shared slide thresholds as UpdateMedalFrame, but run on ticket slot
        /// 0x76.
        /// </summary>
        public void UpdatePlatinumMedalFrame()
        {
            if (this.save_.ints[0x76] > 0)
            {
                this.save_.ints[0x76]--;
                if (this.save_.ints[0x76] <= 0x19)
                {
                    if (medal_frame_off_x > 0)
                    {
                        medal_frame_off_x = 0;
                    }
                }
                else if (this.save_.ints[0x76] >= 30)
                {
                    medal_frame_off_x = 70;
                }
            }
        }

        public int GetThisMonthComeAmount()
        {
            return this.save_.ints[0x30];
        }

        public void InitThisMonthComeAmount()
        {
            this.save_.ints[0x30] = 0;
        }

        public void AddThisMonthComeAmount(int add)
        {
            this.save_.ints[0x30] += add;
        }

        public int GetThisMonthSellAmount()
        {
            return this.save_.ints[0x31];
        }

        public void InitThisMonthSellAmount()
        {
            this.save_.ints[0x31] = 0;
        }

        public void AddThisMonthSellAmount(int add)
        {
            this.save_.ints[0x31] += add;
        }

        public int GetNowEventCharge()
        {
            return this.save_.ints[0x34];
        }

        /// <summary>
        /// Sets the event charge to 0xbb8 (3000) plus AppData.Random(0x7d0).
        /// </summary>
        public void InitNowEventCharge()
        {
            this.save_.ints[0x34] = 0xbb8 + AppData.Random(0x7d0);
        }

        /// <summary>
        /// Subtracts from slot 0x34, the same slot that GetNowEventCharge reads and
        /// InitNowEventCharge sets.
        /// </summary>
        public void SubThisMonthSellAmount(int sub)
        {
            this.save_.ints[0x34] -= sub;
        }

        public void DrawMemory(Graphics g, int x, int y)
        {
            // Fills a white 22x12 box just left of x, then draws the free memory in KB over it.
            int freeKb = (int)(JRuntime.GetRuntime().FreeMemory() / ((long)1024));
            g.SetColor(0xff, 0xff, 0xff);
            g.FillRect((float)(x - 20), (float)(y - 2), 22f, 12f);
            this.DrawNumImage(g, 0x38, (long)freeKb, x, y, 4);
        }

        public void DrawTorofi(Graphics g, int x, int y, int kind)
        {
            resCom_.DrawSeb(g, (float)x, (float)y, 0x9a, kind);
        }

        public int GetAllCookAmount()
        {
            return this.save_.ints[0x37];
        }

        /// <summary>
        /// Three plus the count of kind-4 items, capped at 6; five such items give 8, which is cut
        /// to 6.
        /// </summary>
        public int GetClerkMax()
        {
            int max = 3 + form.GameForm.GetKindItem(4);
            if (max > 6)
            {
                max = 6;
            }
            return max;
        }

        /// <summary>
        /// The monthly Add methods first add the same amount to the matching yearly slot. Clearing
        /// a month therefore leaves that year's total intact.
        /// </summary>
        public void AddThisMonthSales(int add)
        {
            this.AddThisYearSales(add);
            this.save_.ints[0x42] += add;
        }

        public void ClearThisMonthSales()
        {
            this.save_.ints[0x42] = 0;
        }

        public int GetThisMonthSales()
        {
            return this.save_.ints[0x42];
        }

        public void AddThisMonthMaterialCost(int add)
        {
            this.AddThisYearMaterialCost(add);
            this.save_.ints[0x43] += add;
        }

        public void ClearThisMonthMaterialCost()
        {
            this.save_.ints[0x43] = 0;
        }

        public int GetThisMonthMaterialCost()
        {
            return this.save_.ints[0x43];
        }

        /// <summary>
        /// The running cost monthly slot is 0x4f, apart from the other monthly slots (0x42, 0x43,
        /// 80, and 0x51 to 0x56).
        /// </summary>
        public int GetThisMonthRunningCost()
        {
            return this.save_.ints[0x4f];
        }

        public void AddThisMonthRunningCost(int add)
        {
            this.AddThisYearRunningCost(add);
            this.save_.ints[0x4f] += add;
        }

        public void ClearThisMonthRunningCost()
        {
            this.save_.ints[0x4f] = 0;
        }

        public void AddThisMonthProductionContract(int add)
        {
            this.AddThisYearProductionContract(add);
            this.save_.ints[80] += add;
        }

        public void ClearThisMonthProductionContract()
        {
            this.save_.ints[80] = 0;
        }

        public int GetThisMonthProductionContract()
        {
            return this.save_.ints[80];
        }

        public void AddThisMonthShelfCost(int add)
        {
            this.AddThisYearShelfCost(add);
            this.save_.ints[0x51] += add;
        }

        public void ClearThisMonthShelfCost()
        {
            this.save_.ints[0x51] = 0;
        }

        public int GetThisMonthShelfCost()
        {
            return this.save_.ints[0x51];
        }

        public void AddThisMonthInvestCost(int add)
        {
            this.AddThisYearInvestCost(add);
            this.save_.ints[0x52] += add;
        }

        public void ClearThisMonthInvestCost()
        {
            this.save_.ints[0x52] = 0;
        }

        public int GetThisMonthInvestCost()
        {
            return this.save_.ints[0x52];
        }

        public void AddThisMonthShopCost(int add)
        {
            this.AddThisYearShopCost(add);
            this.save_.ints[0x53] += add;
        }

        public void ClearThisMonthShopCost()
        {
            this.save_.ints[0x53] = 0;
        }

        public int GetThisMonthShopCost()
        {
            return this.save_.ints[0x53];
        }

        public void AddThisMonthConcourReward(int add)
        {
            this.AddThisYearConcourReward(add);
            this.save_.ints[0x54] += add;
        }

        public void ClearThisMonthConcourReward()
        {
            this.save_.ints[0x54] = 0;
        }

        public int GetThisMonthConcourReward()
        {
            return this.save_.ints[0x54];
        }

        public void AddThisMonthCustomerReward(int add)
        {
            this.AddThisYearCustomerReward(add);
            this.save_.ints[0x55] += add;
        }

        public void ClearThisMonthCustomerReward()
        {
            this.save_.ints[0x55] = 0;
        }

        public int GetThisMonthCustomerReward()
        {
            return this.save_.ints[0x55];
        }

        public void AddThisMonthUseDishCost(int add)
        {
            this.AddThisYearUseDishCost(add);
            this.save_.ints[0x56] += add;
        }

        public void ClearThisMonthUseDishCost()
        {
            this.save_.ints[0x56] = 0;
        }

        public int GetThisMonthUseDishCost()
        {
            return this.save_.ints[0x56];
        }

        /// <summary>
        /// The yearly tallies occupy slots 0x57 to 0x60. They are only added to directly or through
        /// their monthly counterparts, and they are reset together by ResetAllYearSale.
        /// </summary>
        public void AddThisYearSales(int add)
        {
            this.save_.ints[0x57] += add;
        }

        public void ClearThisYearSales()
        {
            this.save_.ints[0x57] = 0;
        }

        public int GetThisYearSales()
        {
            return this.save_.ints[0x57];
        }

        public void AddThisYearMaterialCost(int add)
        {
            this.save_.ints[0x58] += add;
        }

        public void ClearThisYearMaterialCost()
        {
            this.save_.ints[0x58] = 0;
        }

        public int GetThisYearMaterialCost()
        {
            return this.save_.ints[0x58];
        }

        public int GetThisYearRunningCost()
        {
            return this.save_.ints[0x59];
        }

        public void AddThisYearRunningCost(int add)
        {
            this.save_.ints[0x59] += add;
        }

        public void ClearThisYearRunningCost()
        {
            this.save_.ints[0x59] = 0;
        }

        public void AddThisYearProductionContract(int add)
        {
            this.save_.ints[0x5a] += add;
        }

        public void ClearThisYearProductionContract()
        {
            this.save_.ints[0x5a] = 0;
        }

        public int GetThisYearProductionContract()
        {
            return this.save_.ints[0x5a];
        }

        public void AddThisYearShelfCost(int add)
        {
            this.save_.ints[0x5b] += add;
        }

        public void ClearThisYearShelfCost()
        {
            this.save_.ints[0x5b] = 0;
        }

        public int GetThisYearShelfCost()
        {
            return this.save_.ints[0x5b];
        }

        public void AddThisYearInvestCost(int add)
        {
            this.save_.ints[0x5c] += add;
        }

        public void ClearThisYearInvestCost()
        {
            this.save_.ints[0x5c] = 0;
        }

        public int GetThisYearInvestCost()
        {
            return this.save_.ints[0x5c];
        }

        public void AddThisYearShopCost(int add)
        {
            this.save_.ints[0x5d] += add;
        }

        public void ClearThisYearShopCost()
        {
            this.save_.ints[0x5d] = 0;
        }

        public int GetThisYearShopCost()
        {
            return this.save_.ints[0x5d];
        }

        public void AddThisYearConcourReward(int add)
        {
            this.save_.ints[0x5e] += add;
        }

        public void ClearThisYearConcourReward()
        {
            this.save_.ints[0x5e] = 0;
        }

        public int GetThisYearConcourReward()
        {
            return this.save_.ints[0x5e];
        }

        public void AddThisYearCustomerReward(int add)
        {
            this.save_.ints[0x5f] += add;
        }

        public void ClearThisYearCustomerReward()
        {
            this.save_.ints[0x5f] = 0;
        }

        public int GetThisYearCustomerReward()
        {
            return this.save_.ints[0x5f];
        }

        public void AddThisYearUseDishCost(int add)
        {
            this.save_.ints[0x60] += add;
        }

        public void ClearThisYearUseDishCost()
        {
            this.save_.ints[0x60] = 0;
        }

        public int GetThisYearUseDishCost()
        {
            return this.save_.ints[0x60];
        }

        public void AddCoffeeStock(int add)
        {
            this.save_.ints[0x44] += add;
        }

        public void AddCoffeeStock()
        {
            this.save_.ints[0x44]++;
        }

        public void ClearCoffeeStock()
        {
            this.save_.ints[0x44] = 0;
        }

        /// <summary>
        /// Refuses at zero or below, returning false so the caller can tell the stock was empty.
        /// Otherwise it takes one from the stock and returns true.
        /// </summary>
        public bool SubCoffeeStock()
        {
            if (this.GetCoffeeStockAmount() <= 0)
            {
                return false;
            }
            this.save_.ints[0x44]--;
            return true;
        }

        public int GetCoffeeStockAmount()
        {
            return this.save_.ints[0x44];
        }

        public void DrawCoffeeEffect()
        {
        }

        public int GetStockToreiAmount()
        {
            return form.GameForm.GetKindItem(2);
        }

        /// <summary>
        /// The high scores live in sys_.lngs slots 0 to 3, not in save_.
        /// </summary>
        public long GetHighScore()
        {
            return this.sys_.lngs[0];
        }

        public void SetHighScore(long score)
        {
            this.sys_.lngs[0] = score;
        }

        public long GetNetHighScore()
        {
            return this.sys_.lngs[1];
        }

        public void SetNetHighScore(long score)
        {
            this.sys_.lngs[1] = score;
        }

        public long GetMoneyHighScore()
        {
            return this.sys_.lngs[2];
        }

        public void SetMoneyHighScore(long score)
        {
            this.sys_.lngs[2] = score;
        }

        public long GettMoneyNetHighScore()
        {
            return this.sys_.lngs[3];
        }

        public void SettMoneyNetHighScore(long score)
        {
            this.sys_.lngs[3] = score;
        }

        public void AddExpVolume(int add)
        {
            this.save_.ints[0x49] += add;
        }

        public void AddExpTaste(int add)
        {
            this.save_.ints[0x4a] += add;
        }

        public void AddExpFlavor(int add)
        {
            this.save_.ints[0x4b] += add;
        }

        public int GetExpVolume()
        {
            return this.save_.ints[0x49];
        }

        public int GetExpTaste()
        {
            return this.save_.ints[0x4a];
        }

        public int GetExpFlavor()
        {
            return this.save_.ints[0x4b];
        }

        /// <summary>
        /// Appends to the log in sys_.strs[6] and keeps only the last 0x400 (1024) characters. A
        /// 1100-character log is cut from index 76. C# concatenation treats a null log as empty.
        /// </summary>
        public void AddErrorLog(string log)
        {
            this.sys_.strs[6] = this.sys_.strs[6] + log;
            if (java.lang.StringEx.Length(this.sys_.strs[6]) > 0x400)
            {
                this.sys_.strs[6] = java.lang.StringEx.SubstringJ(this.sys_.strs[6], java.lang.StringEx.Length(this.sys_.strs[6]) - 0x400);
            }
            // Any failure to save the system data is swallowed, so AddErrorLog never throws to its
            // caller.
            try
            {
                this.SaveSystem();
            }
            catch (System.Exception)
            {
            }
        }

        public void SetReserveProduction(int id)
        {
            this.save_.ints[0x4e] = id;
        }

        public int GetReserveProduction()
        {
            return this.save_.ints[0x4e];
        }

        public string GetShopName()
        {
            return this.save_.strs[0];
        }

        /// <summary>
        /// Clears every yearly tally, then fills all 12 entries of GameForm.salesAll2_ with
        /// int.MaxValue.
        /// </summary>
        public void ResetAllYearSale()
        {
            this.ClearThisYearSales();
            this.ClearThisYearMaterialCost();
            this.ClearThisYearRunningCost();
            this.ClearThisYearProductionContract();
            this.ClearThisYearShelfCost();
            this.ClearThisYearInvestCost();
            this.ClearThisYearShopCost();
            this.ClearThisYearConcourReward();
            this.ClearThisYearCustomerReward();
            this.ClearThisYearUseDishCost();
            for (int i = 0; i < 12; i++)
            {
                form.GameForm.salesAll2_[i] = 0x7fffffff;
            }
        }

        /// <summary>
        /// Clears only the monthly tallies; the yearly sums they fed remain unchanged.
        /// </summary>
        public void ResetAllMonthSale()
        {
            this.ClearThisMonthSales();
            this.ClearThisMonthMaterialCost();
            this.ClearThisMonthRunningCost();
            this.ClearThisMonthProductionContract();
            this.ClearThisMonthShelfCost();
            this.ClearThisMonthInvestCost();
            this.ClearThisMonthShopCost();
            this.ClearThisMonthConcourReward();
            this.ClearThisMonthCustomerReward();
            this.ClearThisMonthUseDishCost();
        }

        public int GetAccessCounter()
        {
            return this.save_.ints[0x65];
        }

        /// <summary>
        /// Caps the counter at 0x5f5e0ff (99,999,999).
        /// </summary>
        public void AddAccessCounter(int add)
        {
            this.save_.ints[0x65] += add;
            if (this.save_.ints[0x65] > 0x5f5e0ff)
            {
                this.save_.ints[0x65] = 0x5f5e0ff;
            }
        }

        public long GetLastBootTime()
        {
            return this.save_.lngs[0];
        }

        public void SetLastBootTime(long time)
        {
            // Does nothing when save_ is null, so this method can be called before any save data
            // is loaded.
            if (this.save_ != null)
            {
                this.save_.lngs[0] = time;
            }
        }
    }
}
