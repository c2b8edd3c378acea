/*
 * This code routes touch input for SubForm, runs log-scroll inertia and draws several screens.
 * SetTouchValue sends incoming values by their upper 16 bits into selection fields. OnTouchEvent
 * catches a few component ids and passes camera gestures to OnTouchCamera, which drags the log and
 * stores a velocity that SlideLogScroll decays each frame. The log helpers all work in 35-pixel
 * rows and take their limits from GameForm.GetNowLogReleasedEvent. Drawing the interior selection
 * screen marks the shown item in a per-category buffer, and the matching DoDelNewIcon method later
 * clears GameForm's new flags for every marked index and empties the buffer.
 */
using System;
using cfg;
using data;
using surface;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.surface;
using main;

namespace form
{
	// サブフォーム
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{

        #region - タッチイベント取得部分 -

        /// <summary>
        /// Only the upper 16 bits of type are kept, so every case constant is a multiple of 65536
        /// and any low bits the caller packed in are dropped before matching. The value is stored
        /// in whichever selection field the case names. Types that no case matches go to the base
        /// class, which gets the masked type, not the original.
        /// </summary>
        public override void SetTouchValue(int type, int value)
        {

            type = (int)(type & 0xFFFF0000); // 上位ビット
            switch (type)
            {

                case 131072:
                    select_ = value;
                    break;
                case 262144:
                    scrollValue_ = value;
                    break;
                // Besides storing the equipment item index, this case and the next force select_
                // to a fixed row (3 here, 4 below), so the form's main selection moves as a side
                // effect.
                case 786432:
                    select_ = 3;
                    equipItemSelect_ = value;
                    break;
                case 851968:
                    select_ = 4;
                    moveSellSweetsSelect_ = value;
                    break;
                case 917504:
                    clerkSelectNow_ = value;
                    break;
                case 983040:
                    equipSelect_ = value;
                    break;
                // select_ is copied into the static GameForm.nowAndroidMenuSelect_, so the game
                // form sees the same menu choice.
                case 1245184:
                    select_ = value;
                    GameForm.nowAndroidMenuSelect_ = value;
                    break;
                case 1441792:
                    infoSelectNow_ = value;
                    break;
                case 1507328:
                    charaRoleChangeSelect_ = value;
                    break;
                case 1572864:
                    planSelect_ = value;
                    break;
                case 1900544:
                    thisPlanTimeSelectId_ = value;
                    break;

                // The save is tried before the browser opens. Any exception is swallowed, so a
                // failed save never stops the page from opening; value is ignored in this case.
                case 1376256:
                    try
                    {
                        MyFormBase.apdat_.SaveGame();
                    }
                    catch (System.Exception)
                    {
                    }

                    Canvas.OpenBrowser(MyConfig.URL_FAQ_LATE_MARKET_ITEM);
                    break;

                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        #endregion

        #region - タッチイベント部分 -

        /// <summary>
        /// Returns false when this form used the touch and true to let it continue. Checks run in
        /// order. An id that fails its guard (a nonzero timer or the wrong event type) falls
        /// through to the later checks and finally returns true.
        /// </summary>
        public override bool OnTouchEvent(TouchEvent e)
        {

            //お取り寄せパックのタッチ
            TouchComponent touch = e.component;
            if (touch.id == 44)
            {
                // subBTNtime acts as a debounce: the branch runs only when the timer is zero, and
                // setting it to 2.0 blocks repeat taps while it is nonzero. The new gift-bag form
                // opens on page 2 rather than its first page.
                if (subBTNtime == 0)
                {
                    subBTNtime = 2.0f;

                    SubForm sub = new SubForm(TYPE_GIFTBAG);
                    sub.page_ = 2;
                    Push(sub);

                    return false;
                }
            }

            // Id 37 is the banner touch area that DrawSelectInterior registers, so this branch
            // fires only on the eight interior selection screens and only for event type 1. Both
            // the form timer and the shared AppData.BTNtime are set, which also blocks the id 38
            // button below.
            if (type_ == TYPE_INTERIOR_SELECT_YANE || type_ == TYPE_INTERIOR_SELECT_HISASHI || type_ == TYPE_INTERIOR_SELECT_GENKAN
                || type_ == TYPE_INTERIOR_SELECT_KADAN || type_ == TYPE_INTERIOR_SELECT_HASHIRA || type_ == TYPE_INTERIOR_SELECT_TABLE
                || type_ == TYPE_INTERIOR_SELECT_SHUTTER || type_ == TYPE_INTERIOR_SELECT_INNER_SHOP)
            {
                if (touch.id == 37 && e.type == 1 && subBTNtime == 0)
                {
                    subBTNtime = 2.0f;
                    AppData.BTNtime = 2.0f;
                    F_Ad_DECO(type_);
                    return false;
                }
            }

            // Only the shared AppData.BTNtime is checked here, so a recent id 37 press in this
            // form also blocks this button for the same period.
            if (touch.id == 38)
            {
                if (AppData.BTNtime == 0)
                {
                    AppData.BTNtime = 2.0f;
                    F_Ad_RewardMakePoint();
                    return false;
                }
            }

            // Camera touches are always consumed, whatever OnTouchCamera then does with them.
            if (e.component.id == 17) // カメラ
            {
                OnTouchCamera(e.type, e.component.value, e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// type is the event's e.type; v is not read. The zero case stops inertia, case 8 drags the
        /// log, cases 10 and 3 end the speed-up states, and case 1 turns inertia back on so the
        /// last drag velocity keeps scrolling.
        /// </summary>
        public void OnTouchCamera(int type, int v, TouchEvent e)
        {

            TouchComponent touch = e.component;

            // タッチ位置
            float dy = e.dy;
            int logTouchX = e.x;
            int logTouchY = e.y;
            int f;
            int i1;
            int i2;

            // Form type 114 returns here for every event, so none of the gesture cases below apply
            // to it.
            if (type_ == 114)
            {
                //メニュー選択
                if (type == 31 && e.type == 1)
                {
                    f = touch.value & 0xffff;
                    select_ = f + (select_ % 14);
                }
                return;
            }

            switch (type)
            {

                case 0:

                    // Clearing logSlideOn_ and the stored velocity halts any inertia left from an
                    // earlier swipe, so SlideLogScroll does nothing until case 1 turns it back on.
                    logSlideOn_ = false;

                    // スワイプ慣性
                    logTouchScrollSlide_ = 0;
                    logTouchScrollSlideFrame_ = 0;
                    touchCommandCnacel_ = false;

                    // In form type 44 and the move-sales result form, this case turns on a
                    // speed-up (concourTurbo_, or frameSkipSubForm_ 3) that cases 10 and 3 turn
                    // back off (frameSkipSubForm_ 1).
                    if (type_ == 44)
                    {
                        concourTurbo_ = true;
                    }

                    if (type_ == TYPE_MOVE_SALES_RESULT)
                    {
                        frameSkipSubForm_ = 3;
                    }
                    break;

                case 8:

                    //タッチ可能な範囲(ﾛｸﾞｽｸﾛｰﾙ)
                    i1 = view_.GetGameHeight() - 40;
                    // Drags count only above the bottom 40-pixel strip; with a 320-pixel game
                    // height that is y 0 to 279.
                    if (logTouchY >= 0 && logTouchY < i1)
                    {
                        // ログ画面
                        logCameraY += dy;
                        // The latest drag delta, damped to 85%, becomes the inertia velocity, and
                        // the frame counter restarts so SlideLogScroll starts its decay from the
                        // first stage. The camera is clamped right after it moves.
                        logTouchScrollSlide_ = dy;
                        logTouchScrollSlide_ *= 0.85;
                        logTouchScrollSlideFrame_ = 0;
                        AdjustLogCameraLimit();

                        // Setting moveMedalSelectIn to -1 means the comparison in case 1, whose i1
                        // is always 0 to 3, cannot match after a drag.
                        moveMedalSelectIn = -1;
                    }
                    break;

                case 10:

                    if (type_ == 44)
                    {
                        concourTurbo_ = false;
                    }

                    if (type_ == TYPE_MOVE_SALES_RESULT)
                    {
                        frameSkipSubForm_ = 1;
                    }
                    break;

                case 3:

                    if (type_ == 44)
                    {
                        concourTurbo_ = false;
                    }

                    if (type_ == TYPE_MOVE_SALES_RESULT)
                    {
                        frameSkipSubForm_ = 1;
                    }
                    break;

                case 5:

                    break;

                case 1:

                    // In form type 65 this sorts where the touch ended in the bottom 40-pixel
                    // strip. i1 stays 0 outside the strip, else becomes 1, 2 or 3 by x range. The
                    // ranges share their endpoints and later tests win, so x equal to
                    // TYPE_SELECT_EQUIP gives 2 and x equal to 126 gives 3; x above 189 stays 0.
                    if (type_ == 65)
                    {
                        i1 = 0;
                        i2 = view_.GetGameHeight() - 40;
                        if (logTouchY >= i2 && logTouchY < i2 + 40)
                        {
                            if (0 <= logTouchX && logTouchX <= TYPE_SELECT_EQUIP)
                            {
                                i1 = 1;
                            }

                            if (TYPE_SELECT_EQUIP <= logTouchX && logTouchX <= 126)
                            {
                                i1 = 2;
                            }

                            if (126 <= logTouchX && logTouchX <= 189)
                            {
                                i1 = 3;
                            }
                        }

                        // DoSasiireEffect runs only when i1 equals the stored moveMedalSelectIn.
                        // That field is then reset to 0, so a later touch ending outside the
                        // strip, with no drag in between, matches.
                        if (i1 == moveMedalSelectIn)
                        {
                            DoSasiireEffect();
                        }

                        moveMedalSelectIn = 0;
                    }
                    // Turning logSlideOn_ back on lets the velocity stored by the last drag keep
                    // scrolling the log through SlideLogScroll.
                    touchCommandCnacel_ = false;
                    logSlideOn_ = true;

                    break;

            }
        }

        /// <summary>
        /// Called per frame. While inertia is on and the velocity is nonzero, it moves the camera
        /// by the velocity, clamps it, then shrinks the velocity by a factor chosen from the frames
        /// counted since the last drag.
        /// </summary>
        public void SlideLogScroll()
        {
            if (logTouchScrollSlide_ != 0 && logSlideOn_)
            {
                logCameraY += logTouchScrollSlide_;
                AdjustLogCameraLimit();

                // The counter goes up before the stage test, so the first call uses 0.95. Frames 1
                // to 11 keep 95%, 12 to 22 keep 85% (the 22.5 bound admits 22), 23 to 35 keep 65%,
                // 36 to 53 keep 30%, and 54 on keep 10%. A 10-pixel velocity is about 5.7 after 11
                // frames.
                logTouchScrollSlideFrame_++;
                if (logTouchScrollSlideFrame_ < 12)
                {
                    logTouchScrollSlide_ *= 0.95;
                }
                else if (logTouchScrollSlideFrame_ < 22.5)
                {
                    logTouchScrollSlide_ *= 0.85;
                }
                else if (logTouchScrollSlideFrame_ < 36)
                {
                    logTouchScrollSlide_ *= 0.65;
                }
                else if (logTouchScrollSlideFrame_ < 54)
                {
                    logTouchScrollSlide_ *= 0.3;
                }
                else
                {
                    logTouchScrollSlide_ *= 0.1;
                }
            }
        }

        #endregion

        #region - コンクール -

        /// <summary>
        /// Draws contest lighting keyed on frame_. Frames 880 to 979 sweep two mirrored spotlights;
        /// frames 997 to 1039 light the winner, tint the background and show the top-prize text.
        /// Each blended draw is followed by SetRenderMode(0, 255, 0) so later drawing is not left
        /// blended.
        /// </summary>
        public void DrawConcourSpotLight(Graphics g, Sweets sw, bool last_concour, int lightDepth)
        {

            if (880 <= frame_ && frame_ < 980)
            {

                // frame_ offsets the spotLight1_x lookup, so that table must cover every index
                // this 100-frame window produces.
                int lightFrame = frame_ - 1000 + TYPE_TAP_JOY;

                int lightAlpha = 255;
                int red = 150;

                // In the last ten frames, red, the value later passed to SetRenderMode, falls by
                // 15 per frame: 150 at frame 970, 75 at frame 975, 15 at frame 979.
                if (970 <= frame_ && frame_ < 980)
                {
                    int cnt2 = frame_ - 970;
                    lightAlpha -= (cnt2 * 25);
                    red = 150 - (cnt2 * 15);
                    if (lightAlpha < 0)
                    {
                        lightAlpha = 0;
                    }
                    if (lightAlpha > 255)
                    {
                        lightAlpha = 255;
                    }
                }

                g.SetRenderMode(1, red, 255);
                main.AppData.resCom_.seb[TYPE_LABO_EVENT_NG].Draw(g, spotLight1_x[lightFrame] - 25 + 50, 124, main.AppData.resCom_.img, -1);
                //反対側
                main.AppData.resCom_.seb[TYPE_LABO_EVENT_NG].Draw(g, 240 - spotLight1_x[lightFrame] - 25 - 50 - 6, 124, main.AppData.resCom_.img, -1);
                g.SetRenderMode(0, 255, 0);
            }

            if (997 <= frame_ && frame_ < 1040)
            {

                int fbri = frame_ - 997;

                // Brightness ramps 0, 50, 100 over frames 997 to 999 and holds at 150 from frame
                // 1000.
                int abc = fbri * 50;
                if (abc > 150)
                {
                    abc = 150;
                }

                g.SetRenderMode(1, abc, 255);

                // On the last contest the light sits at one fixed spot. Otherwise winnerIs_ 1, 2
                // or 3 picks the x, and any other value draws no winner light.
                if (last_concour)
                {
                    main.AppData.resCom_.DrawSeb(g, 162, 116 + 0, TYPE_LABO_EVENT_NG, lightDepth);
                }
                else
                {
                    if (winnerIs_ == 1)
                    {
                        main.AppData.resCom_.DrawSeb(g, 40 + 6, 116 + 8, TYPE_LABO_EVENT_NG, lightDepth);
                    }
                    if (winnerIs_ == 2)
                    {
                        main.AppData.resCom_.DrawSeb(g, 23, 116 + 8, TYPE_LABO_EVENT_NG, lightDepth);
                    }
                    if (winnerIs_ == 3)
                    {
                        main.AppData.resCom_.DrawSeb(g, 0, 116 + 8, TYPE_LABO_EVENT_NG, lightDepth);
                    }
                }

                g.SetRenderMode(0, 255, 0);

                // 背景にスポットライトの補色
                abc = (int)(abc / 1.4);
                g.SetRenderMode(1, abc, 255);
                g.DrawImage(main.AppData.resBack_.img[13], 0, 35 - 13);

                g.SetRenderMode(0, 255, 0);

                // winSweets2 is set from winnerIs_ on every frame of this window. Winner 3 takes
                // the sweets passed as sw; other values leave it unchanged.
                if (winnerIs_ == 1)
                {
                    winSweets2 = rivalSweets_1;
                }
                if (winnerIs_ == 2)
                {
                    winSweets2 = rivalSweets_2;
                }
                if (winnerIs_ == 3)
                {
                    winSweets2 = sw;
                }

                g.SetRenderMode(1, 178, TYPE_ITEM_USE_CLERK);

                int ikitax = TYPE_TAP_JOY;
                int ikitay = 60;

                DrawBoldString(g, ikitax, ikitay, "最優秀賞");

                g.SetRenderMode(0, 255, 0);
                // PlaySe runs on every frame of the 997 to 1039 window, not once.
                main.AppData.GetInstance().PlaySe(-1);
            }
        }

        #endregion

        #region - メニュー -

        /// <summary>
        /// Picks the menu row height so the menu fits above the bottom edge, and places a submenu
        /// beside its parent's row. barSize scales a 44-unit bar by the pad's ratio over the
        /// view's: with pad ratio 1.5 and view ratio 1.0 it is 66, and in pad mode 2 the usable
        /// bottom shrinks by 76.
        /// </summary>
        public void UpdateMenuLayout()
        {

            // 上余白計算
            int bottom = view_.GetGameHeight();
            int barSize = (int)(((double)(44) * pad_.GetScaleRatio()) / view_.GetScaleRatio());
            if (pad_.GetMode() == 2)
            {
                bottom -= (int)(barSize + 10);
            }

            int menuMaxHeight;
            // The height needed counts 26 per row, or for a submenu its parent's top plus 25 per
            // parent row. When it passes the usable bottom, rows shrink to 24; otherwise they stay
            // 26.
            menuMaxHeight = y_ + menus_.Length * 26;
            if (submenuParent_ != null)
            {
                menuMaxHeight = submenuParent_.y_ + submenuParent_.menus_.Length * 25;
            }

            // 上下余白と表示に必要なサイズを比較する
            // 足りなければ行の高さを変えて調節する
            if (bottom < menuMaxHeight)
            {
                menuHeight_ = 26 - 2 + 0;
            }
            else
            {
                menuHeight_ = 26;
            }

            // サブメニュー追従
            if (submenuParent_ != null)
            {
                // A submenu follows its parent: with submenuIndex_ 2 and 26-pixel rows it starts
                // 50 pixels below the parent's top, since rows overlap by one pixel.
                y_ = submenuParent_.y_ + submenuIndex_ * (menuHeight_ - 1);
            }
        }


        #endregion


        #region - 特殊効果 -

        /// <summary>
        /// Only sets the shared static back_black to 1; the code that reads it does the darkening.
        /// </summary>
        public static void ReadyToBlackBack()
        {
            back_black = 1;
        }


        #endregion

        public void DoSasiireEffect()
        {
        }

        /// <summary>
        /// Spends tickets to add healVal stamina to move-sale log entries. The ticket count is
        /// TicketRate applied to 1, and nothing changes unless SubPlatinumMedal returns true.
        /// </summary>
        public void HealMoveSaleUseTicket(int healVal)
        {

            int ticketNum = 1;
            ticketNum = AppData.TicketRate(ticketNum);

            if (MyFormBase.apdat_.SubPlatinumMedal(ticketNum))
            {

                int skip = 0;
                // skip counts the entries whose releaseTime_ is at or before the current app time;
                // the loop below starts at index skip - 1.
                for (int i = 0; i < nowLogVector_.Size(); i++)
                {
                    if (((MoveSellOccurence)nowLogVector_.ElementAt(i)).releaseTime_ <= MyFormBase.apdat_.GetAppliTime())
                    {
                        skip++;
                    }
                }

                // Healing starts at index skip - 1 and runs through every later entry. With 3 of 5
                // released, indices 2 to 4 gain healVal and entry 2's new stamina goes to
                // GameForm. With none released, every entry gains it and GameForm is not updated.
                for (int i = Math.Max(skip - 1, 0); i < nowLogVector_.Size(); i++)
                {
                    ((MoveSellOccurence)nowLogVector_.ElementAt(i)).nowStamina_ += healVal;
                    if (i == skip - 1)
                    {
                        GameForm.SetMoveSalesStamina(((MoveSellOccurence)nowLogVector_.ElementAt(i)).nowStamina_);
                    }
                }

                // After healing, the log jumps to its newest entry, the medal state is saved, the
                // confirmation form is pushed and select_ resets to 0.
                SetLogScrollLatest();
                MyFormBase.apdat_.SaveMoveSaleMedal();
                Push(MakeEventForm("行商中の体力が<br>500アップしました!!"));
                select_ = 0;
            }
            else
            {
                Push(MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
                return;
            }
        }

        /// <summary>
        /// Marks index id for clearing; id must fall inside the buffer. DrawSelectInterior calls
        /// these Set methods for the shown item on every frame it draws, so marking an index again
        /// does nothing new.
        /// </summary>
        public void SetDeleteNewBufInteriorGenkan(int id)
        {
            delNewBufInteriorGenkan_[id] = true;
        }

        /// <summary>
        /// Clears GameForm's new flag for every marked index and unmarks the whole buffer, so each
        /// mark takes effect once; unmarked indices keep their flags. The same mark-then-apply pair
        /// repeats below for each interior category and for the Invest, Shop, Concour, Material,
        /// Production, Kyaku and Clerk buffers.
        /// </summary>
        public void DoDelNewIconInteriorGenkan()
        {
            for (int i = 0; i < delNewBufInteriorGenkan_.Length; i++)
            {
                if (delNewBufInteriorGenkan_[i])
                {
                    GameForm.newFlagInteriorGenkan_[i] = false;
                }
                delNewBufInteriorGenkan_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorKadan(int id)
        {
            delNewBufInteriorKadan_[id] = true;
        }

        public void DoDelNewIconInteriorKadan()
        {
            for (int i = 0; i < delNewBufInteriorKadan_.Length; i++)
            {
                if (delNewBufInteriorKadan_[i])
                {
                    GameForm.newFlagInteriorKadan_[i] = false;
                }
                delNewBufInteriorKadan_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorShutter(int id)
        {
            delNewBufInteriorShutter_[id] = true;
        }

        public void DoDelNewIconInteriorShutter()
        {
            for (int i = 0; i < delNewBufInteriorShutter_.Length; i++)
            {
                if (delNewBufInteriorShutter_[i])
                {
                    GameForm.newFlagInteriorShutter_[i] = false;
                }
                delNewBufInteriorShutter_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorTable(int id)
        {
            delNewBufInteriorTable_[id] = true;
        }

        public void DoDelNewIconInteriorTable()
        {
            for (int i = 0; i < delNewBufInteriorTable_.Length; i++)
            {
                if (delNewBufInteriorTable_[i])
                {
                    GameForm.newFlagInteriorTable_[i] = false;
                }
                delNewBufInteriorTable_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorInnerShop(int id)
        {
            delNewBufInteriorInnerShop_[id] = true;
        }

        public void DoDelNewIconInteriorInnerShop()
        {
            for (int i = 0; i < delNewBufInteriorInnerShop_.Length; i++)
            {
                if (delNewBufInteriorInnerShop_[i])
                {
                    GameForm.newFlagInteriorInnerShop_[i] = false;
                }
                delNewBufInteriorInnerShop_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorYane(int id)
        {
            delNewBufInteriorYane_[id] = true;
        }

        public void DoDelNewIconInteriorYane()
        {
            for (int i = 0; i < delNewBufInteriorYane_.Length; i++)
            {
                if (delNewBufInteriorYane_[i])
                {
                    GameForm.newFlagInteriorYane_[i] = false;
                }
                delNewBufInteriorYane_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorHisashi(int id)
        {
            delNewBufInteriorHisashi_[id] = true;
        }

        public void DoDelNewIconInteriorHisashi()
        {
            for (int i = 0; i < delNewBufInteriorHisashi_.Length; i++)
            {
                if (delNewBufInteriorHisashi_[i])
                {
                    GameForm.newFlagInteriorHisashi_[i] = false;
                }
                delNewBufInteriorHisashi_[i] = false;
            }
        }

        public void SetDeleteNewBufInteriorHashira(int id)
        {
            delNewBufInteriorHashira_[id] = true;
        }

        public void DoDelNewIconInteriorHashira()
        {
            for (int i = 0; i < delNewBufInteriorHashira_.Length; i++)
            {
                if (delNewBufInteriorHashira_[i])
                {
                    GameForm.newFlagInteriorHashira_[i] = false;
                }
                delNewBufInteriorHashira_[i] = false;
            }
        }


        public void SetDeleteNewBufInvest(int id)
        {
            delNewBufInvest_[id] = true;
        }

        /// <summary>
        /// Unlike the interior buffers, the pairs from here on clear through GameForm.DeleteNew
        /// methods instead of writing a flag array directly.
        /// </summary>
        public void DoDelNewIconInvest()
        {
            for (int i = 0; i < delNewBufInvest_.Length; i++)
            {
                if (delNewBufInvest_[i])
                {
                    GameForm.DeleteNewInvest(i);
                }
                delNewBufInvest_[i] = false;
            }
        }

        public void SetDeleteNewBufShop(int id)
        {
            delNewBufShop_[id] = true;
        }

        public void DoDelNewIconShop()
        {
            for (int i = 0; i < delNewBufShop_.Length; i++)
            {
                if (delNewBufShop_[i])
                {
                    GameForm.DeleteNewShop(i);
                }
                delNewBufShop_[i] = false;
            }
        }

        public void SetDeleteNewBufConcour(int id)
        {
            delNewBufConcour_[id] = true;
        }

        public void DoDelNewIconConcour()
        {
            for (int i = 0; i < delNewBufConcour_.Length; i++)
            {
                if (delNewBufConcour_[i])
                {
                    GameForm.DeleteNewConcour(i);
                }
                delNewBufConcour_[i] = false;
            }
        }

        public void SetDeleteNewBufMaterial(int id)
        {
            delNewBufMaterial_[id] = true;
        }

        public void DoDelNewIconMaterial()
        {
            for (int i = 0; i < delNewBufMaterial_.Length; i++)
            {
                if (delNewBufMaterial_[i])
                {
                    GameForm.DeleteNewMaterial(i);
                }
                delNewBufMaterial_[i] = false;
            }
        }

        public void SetDeleteNewBufProduction(int id)
        {
            delNewBufProduction_[id] = true;
        }

        public void DoDelNewIconProduction()
        {
            for (int i = 0; i < delNewBufProduction_.Length; i++)
            {
                if (delNewBufProduction_[i])
                {
                    GameForm.DeleteNewProduction(i);
                }
                delNewBufProduction_[i] = false;
            }
        }

        public void SetDeleteNewBufKyaku(int id)
        {
            delNewBufKyaku_[id] = true;
        }

        public void DoDelNewIconKyaku()
        {
            for (int i = 0; i < delNewBufKyaku_.Length; i++)
            {
                if (delNewBufKyaku_[i])
                {
                    GameForm.DeleteNewKyaku(i);
                }
                delNewBufKyaku_[i] = false;
            }
        }

        public void SetDeleteNewBufClerk(int id)
        {
            delNewBufClerk_[id] = true;
        }

        public void DoDelNewIconClerk()
        {
            for (int i = 0; i < delNewBufClerk_.Length; i++)
            {
                if (delNewBufClerk_[i])
                {
                    GameForm.DeleteNewClerk(i);
                }
                delNewBufClerk_[i] = false;
            }
        }

        /// <summary>
        /// Returns game height minus 75 minus 35 times the whole rows that fit in GetLogViewHeight.
        /// At a 320-pixel height, 8 rows fit in 285, giving 320 - 75 - 280 = -35.
        /// </summary>
        public int GetLogScrollZureHasuu()
        {
            int i1 = 35;
            int i2 = GetLogViewHeight() / i1;// 35
            int gH = view_.GetGameHeight();
            int devi = gH - (35 + 40) - (i1 * i2);
            return devi;
        }


        public int GetLogViewHeight()
        {
            // The result is the game height minus 35; the 40 taken off here is added back on the
            // next line.
            int heiht = view_.GetGameHeight() - 35 - 40;
            heiht += 40;
            return heiht;
        }

        public void CulcShowLogMax()
        {
            // LOG_SHOW_MAX becomes the whole 35-pixel rows in the view: 285 / 35 = 8 at a
            // 320-pixel height. AdjustLogMin reads the value set here.
            int maxDraw = GetLogViewHeight() / 35;
            LOG_SHOW_MAX = maxDraw;
        }


        /// <summary>
        /// Clamps logCameraY to 0 first, then keeps the view bottom from passing the last released
        /// row at 35 pixels each. With 20 released rows and a 285-pixel view the top limit is 700 -
        /// 285 = 415. The upper clamp runs last, so when fewer rows exist than the view holds, the
        /// camera ends negative.
        /// </summary>
        public void AdjustLogCameraLimit()
        {
            if (logCameraY < 0)
            {
                logCameraY = 0;
            }

            int i1 = 35;
            if (logCameraY + GetLogViewHeight() > (GameForm.GetNowLogReleasedEvent() * i1))
            {
                logCameraY = (GameForm.GetNowLogReleasedEvent() * i1) - GetLogViewHeight();
            }
        }

        public void AdjustLogMin(Graphics g)
        {
            // When fewer rows are released than LOG_SHOW_MAX, the origin is moved up 35 pixels for
            // each missing row and down by devi, the camera's offset within its current row. With
            // 8 rows showable and 3 released, the row part is 175 pixels. Full lists return and
            // leave the origin unchanged.
            int rele = GameForm.GetNowLogReleasedEvent();
            if (rele >= LOG_SHOW_MAX)
            {
                return;
            }
            int nzdHaba = LOG_SHOW_MAX - rele;
            int offBase = view_.GetGameHeight() - 240;
            double devi = logCameraY - ((int)(logCameraY / 35) * 35);
            int i1 = 35;
            g.SetOrigin(0, screenAllOffSet + offBase - TYPE_SELECT_KYOUKA_COURSE + (int)devi - (nzdHaba * i1));
        }

        public void DrawScreenBlack(Graphics g)
        {
            // 原点を上スクロールバー(9ドット) + 上部余白分(41) ずらして描画する
            int originXBup = g.GetOriginX();
            int originYBup = g.GetOriginY();

            g.SetOrigin(0, 0);

            // Tiles resBack_ sprite 7 down the screen every 100 pixels from origin 0, drawing
            // height/100 + 1 tiles: 4 at a 320-pixel height, covering 0 to 399. The caller's
            // origin is restored afterwards.
            int kouOver = view_.GetGameHeight();
            int i5 = (kouOver / 100) + 1;

            for (int i = 0; i < i5; i++)
            {
                main.AppData.resBack_.DrawSeb(g, 0, i * 100, 7);
            }

            g.SetOrigin(originXBup, originYBup);
        }

        public void DrawFillBlackAlpha(Graphics g)
        {
            int oldColor = g.GetColor();
            // 原点を上スクロールバー(9ドット) + 上部余白分(41) ずらして描画する
            int originXBup = g.GetOriginX();
            int originYBup = g.GetOriginY();

            g.SetOrigin(0, 0);
            g.SetColor(0, 0, 0);
            g.SetRenderMode(0, 172, 0);

            g.ClearClip();
            g.SetRenderMode(0, 255, 0);

            g.SetColor(oldColor);
            g.SetOrigin(originXBup, originYBup);
        }

        /// <summary>
        /// 内装選択画面
        /// </summary>
        /// <param name="g"></param>
        public void DrawSelectInterior(Graphics g, int type)
        {
            // existInterios_ lists the selectable item ids in this category. interiorSelectNow_
            // indexes it, so it must be in range and the list must not be empty.
            int[] existInterios_ = AppData.GetListAvailInterior(type);


            String groupName_ = "";
            int groupImageIndex_ = 0;
            int groupImageIndex2 = 0;
            // Each category gives its title and the save slot read into groupImageIndex2, which is
            // passed as the last DrawSeb argument for the new-info banner.
            switch (type)
            {
                case TYPE_INTERIOR_SELECT_YANE:
                    groupName_ = "屋根";
                    groupImageIndex_ = 187;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[SAMPLING_END_FRAME];
                    break;
                case TYPE_INTERIOR_SELECT_HISASHI:
                    groupName_ = "ひさし";
                    groupImageIndex_ = 188;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[196];
                    break;
                case TYPE_INTERIOR_SELECT_GENKAN:
                    groupName_ = "入口の床";
                    groupImageIndex_ = 189;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[197];
                    break;
                case TYPE_INTERIOR_SELECT_KADAN:
                    groupName_ = "花だん";
                    groupImageIndex_ = 190;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[198];
                    break;
                case TYPE_INTERIOR_SELECT_HASHIRA:
                    groupName_ = "柱";
                    groupImageIndex_ = 191;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[199];
                    break;
                case TYPE_INTERIOR_SELECT_SHUTTER:
                    groupName_ = "ｼｬｯﾀｰ";
                    groupImageIndex_ = 193;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[201];
                    break;
                case TYPE_INTERIOR_SELECT_TABLE:
                    groupName_ = "ﾃｰﾌﾞﾙｾｯﾄ";
                    groupImageIndex_ = 192;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[200];
                    break;
                case TYPE_INTERIOR_SELECT_INNER_SHOP:
                    groupName_ = "店内";
                    groupImageIndex_ = 194;
                    groupImageIndex2 = main.AppData.GetInstance().save_.ints[202];
                    break;
            }

            // 新着情報
            if (groupImageIndex2 >= 3 || AppData.isHW)
            {
            }
            else
            {
                int[] bounds = main.AppData.resCom_.seb[400].GetBoundingRect();

                main.AppData.resCom_.DrawSeb(g, 9, 0, 400, groupImageIndex2);

                GameView.AddTouch(g, 37, (240 - bounds[2]) / 2, 0, bounds[2], bounds[3], 0);
            }


            // ウインドウ
            MyFormBase.apdat_.DrawWindow(g, 40 + 180, 180, 10, MyFormBase.LT(groupName_) + " " + (interiorSelectNow_ + 1) + "/" + (existInterios_.Length));

            MyFormBase.apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 199);


            // ↑↓アロー描画
            if (existInterios_.Length > 1)
            {
                GameView.AddTouch(g, 1, TYPE_TAP_JOY - ARROR_WIDTH - 6 - (frame_ % 20) / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
                GameView.AddTouch(g, 1, TYPE_TAP_JOY + ARROR_WIDTH + 3 + (frame_ % 20) / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
            }

            // アイコン
            int fo = existInterios_[interiorSelectNow_];
            int posIconX = 20;
            int posIconY = 65;

            // This switch tests the field type_, while the other switches here test the type
            // argument.
            switch (type_)
            {
                case TYPE_INTERIOR_SELECT_YANE:

                    if (GameForm.newFlagInteriorYane_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_HISASHI:

                    if (GameForm.newFlagInteriorHisashi_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_HASHIRA:

                    if (GameForm.newFlagInteriorHashira_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_GENKAN:

                    if (GameForm.newFlagInteriorGenkan_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_KADAN:

                    if (GameForm.newFlagInteriorKadan_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_SHUTTER:

                    if (GameForm.newFlagInteriorShutter_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_TABLE:

                    if (GameForm.newFlagInteriorTable_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;

                case TYPE_INTERIOR_SELECT_INNER_SHOP:

                    if (GameForm.newFlagInteriorInnerShop_[fo])
                    {
                        main.AppData.resCom_.DrawSeb(g, posIconX, posIconY, 148);
                    }
                    break;
            }

            // 枠を描く
            g.SetColor(0, TYPE_TAP_JOY, 210);
            g.FillRect(25, 84, 189, 71);
            g.SetColor(255, 255, 255);
            g.FillRect(26, 85, 187, 69);

            // 表示領域限定
            g.SetClip(26, 85, 187, 69);

            // ループ
            DrawReformLoop(g);

            // 床表示
            int wid = 0xff;
            int hei = 0xff;
            int posX = 0;
            int posY = 0;
            // Each case marks the shown item for new-flag clearing and draws it from
            // resFurniture_. posY starts at TYPE_TALK_INSTALL_BONUS minus half of hei, then shifts
            // by a per-category offset.
            switch (type)
            {

                case TYPE_INTERIOR_SELECT_YANE:
                    SetDeleteNewBufInteriorYane(fo);
                    wid = 64 * 3 + 48;
                    hei = TYPE_SHOP_RANKING_INVITATION;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 6, fo);
                    break;
                case TYPE_INTERIOR_SELECT_HISASHI:
                    SetDeleteNewBufInteriorHisashi(fo);
                    wid = 64 * 3 + 30;
                    hei = 12;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= TYPE_EDUCATE;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 8, fo);
                    break;
                case TYPE_INTERIOR_SELECT_GENKAN:
                    SetDeleteNewBufInteriorGenkan(fo);
                    wid = 64 * 3 + 48;
                    hei = 41;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= (15 + 164);
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 5, fo);
                    break;
                case TYPE_INTERIOR_SELECT_KADAN:
                    SetDeleteNewBufInteriorKadan(fo);
                    wid = 64 * 3 + 48;
                    hei = 19;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= 210;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 9, fo);
                    break;
                case TYPE_INTERIOR_SELECT_HASHIRA:
                    SetDeleteNewBufInteriorHashira(fo);
                    wid = 64 * 3 + 48;
                    hei = TYPE_GIFTBAG;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= TYPE_SHOP_RANKING_INVITATION;
                    // Pillars are drawn twice, 26 pixels right and 27 pixels left of posX.
                    main.AppData.resFurniture_.DrawSeb(g, posX + 26, posY, 7, fo);
                    main.AppData.resFurniture_.DrawSeb(g, posX - 27, posY, 7, fo);
                    break;
                case TYPE_INTERIOR_SELECT_SHUTTER:
                    SetDeleteNewBufInteriorShutter(fo);
                    wid = 64 * 3 + 30;
                    hei = 115;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= (6 - 1);
                    posX = 18;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 10, fo);
                    break;
                case TYPE_INTERIOR_SELECT_TABLE:
                    SetDeleteNewBufInteriorTable(fo);
                    wid = 64 * 3 + 30;
                    hei = 115;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= (6 - 1);
                    posY += 50;
                    // The table set clears the clip first, so its three copies at x
                    // TYPE_SPECIAL_WEEKLY_BONUS, 47 and 167 can draw outside the framed box.
                    g.ClearClip();
                    posX = TYPE_SPECIAL_WEEKLY_BONUS;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 11, fo);
                    posX = 47;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 11, fo);
                    posX = 167;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 11, fo);
                    break;
                case TYPE_INTERIOR_SELECT_INNER_SHOP:
                    SetDeleteNewBufInteriorInnerShop(fo);
                    wid = 64 * 3 + 12;
                    hei = 75;
                    posY = TYPE_TALK_INSTALL_BONUS - hei / 2;
                    posY -= TYPE_INTERIOR_SELECT_HASHIRA;
                    main.AppData.resFurniture_.DrawSeb(g, posX, posY, 12, fo);
                    break;
            }
            // Clearing the clip here keeps the name, price and button below from being cut to the
            // preview box.
            g.ClearClip();

            // アイテム名前
            String name = "";
            // Name and price both come from per-category AppData lookups keyed by the same item id
            // fo.
            switch (type)
            {
                case TYPE_INTERIOR_SELECT_YANE:
                    name = main.AppData.GetInteriorNameYane(fo);
                    break;
                case TYPE_INTERIOR_SELECT_HISASHI:
                    name = main.AppData.GetInteriorNameHisashi(fo);
                    break;
                case TYPE_INTERIOR_SELECT_GENKAN:
                    name = main.AppData.GetInteriorNameGenkan(fo);
                    break;
                case TYPE_INTERIOR_SELECT_KADAN:
                    name = main.AppData.GetInteriorNameKadan(fo);
                    break;
                case TYPE_INTERIOR_SELECT_HASHIRA:
                    name = main.AppData.GetInteriorNameHashira(fo);
                    break;
                case TYPE_INTERIOR_SELECT_SHUTTER:
                    name = main.AppData.GetInteriorNameShutter(fo);
                    break;
                case TYPE_INTERIOR_SELECT_TABLE:
                    name = main.AppData.GetInteriorNameTable(fo);
                    break;
                case TYPE_INTERIOR_SELECT_INNER_SHOP:
                    name = main.AppData.GetInteriorNameInnerShop(fo);
                    break;
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString(name, 120, 63, 2);


            // 値段
            int cost = 0;
            switch (type)
            {
                case TYPE_INTERIOR_SELECT_YANE:
                    cost = main.AppData.GetInteriorCostYane(fo);
                    break;
                case TYPE_INTERIOR_SELECT_HISASHI:
                    cost = main.AppData.GetInteriorCostHisashi(fo);
                    break;
                case TYPE_INTERIOR_SELECT_GENKAN:
                    cost = main.AppData.GetInteriorCostGenkan(fo);
                    break;
                case TYPE_INTERIOR_SELECT_KADAN:
                    cost = main.AppData.GetInteriorCostKadan(fo);
                    break;
                case TYPE_INTERIOR_SELECT_HASHIRA:
                    cost = main.AppData.GetInteriorCostHashira(fo);
                    break;
                case TYPE_INTERIOR_SELECT_SHUTTER:
                    cost = main.AppData.GetInteriorCostShutter(fo);
                    break;
                case TYPE_INTERIOR_SELECT_TABLE:
                    cost = main.AppData.GetInteriorCostTable(fo);
                    break;
                case TYPE_INTERIOR_SELECT_INNER_SHOP:
                    cost = main.AppData.GetInteriorCostInnerShop(fo);
                    break;
            }

            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString("価格            枚", 120, 171, 2);

            // The Jp() branch draws the coin icon at x 109 and the number at x 140, 10 pixels
            // right of the other branch.
            if (Jp())
            {
                main.AppData.resEffect_.DrawSeb(g, 109, 170, 5, 0);
                main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, cost, 130 + 10, 171, 2);
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 99, 170, 5, 0);
                main.AppData.GetInstance().DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, cost, 130, 171, 2);
            }

            g.SetColor(main.AppData.COLOR_SELECT_FILL);
            g.FillRect(84, 201, 70, 15);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString("決定する", 120, 203, 2);
            main.AppData.resCom_.seb[6].Draw(g, 91 + 66, 203 + 6, main.AppData.resCom_.img, -1);
            int touchWidth = 40;
            int touchHeight = 30;
            // The decide touch area (id 2) is 80 by 30, centred across on TYPE_TAP_JOY and down on
            // y 209, the height of the arrow sprite.
            GameView.AddTouch(g, 2, TYPE_TAP_JOY - touchWidth, 203 + 6 - (touchHeight / 2), touchWidth * 2, touchHeight);
        }

        public void DrawReformLoop(Graphics g)
        {
            // Tiles sprite 260 from resCom_ over the screen, shifted up and left by sa2. sa2 moves
            // one pixel every 5 frames and wraps after 20, a 100-frame loop. The steps are
            // bound[4] and bound[5], so both must be positive or the loops never end.
            int sa2 = (frame_ / 5) % 20;
            int[] bound = main.AppData.resCom_.seb[260].GetSprite(0, 0);
            int x = 0;
            while (x < view_.GetGameWidth())
            {
                int y = 0;
                while (y < view_.GetGameHeight())
                {
                    g.DrawImage(main.AppData.resCom_.img[bound[1]], x - sa2, y - sa2, bound[2], bound[3], bound[4], bound[5]);
                    y = y + bound[5];
                }
                x = x + bound[4];
            }
        }

        // 指定した従業員ＩＤが何番目に居るかを取得する
        public static int GetClerkSelectNowFromHumanId(int humanId)
        {
            // Returns the first of the 6 clerk slots that holds humanId. When nothing matches, or
            // humanId is -1, it returns 0, the same answer as slot 0.
            int ret = 0;
            for (int i = 0; i < 6; i++)
            {
                if (GameForm.clerkManage_[i] == humanId && humanId != -1)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        public static void DrawRareGauge(Graphics g, int val, int x, int y)
        {
            // Draws val copies of sprite 278, frame 1, at 6-pixel steps from x; zero or negative
            // val draws nothing.
            int lim = val;
            for (int i = 0; i < lim; i++)
            {
                main.AppData.resCom_.DrawSeb(g, x + i * 6, y, 278, 1);
            }
        }


        /// <summary>
        /// Draws a horizontal band: 5 rows of color1, 1 row of color2, a color3 middle of height -
        /// 12 rows, then color2 and color1 mirrored at the bottom. For height 20 those are rows 0
        /// to 4, 5, 6 to 13, 14, and 15 to 19. Heights of 5 or less draw nothing, and heights 6 to
        /// 12 skip the middle so the outer strips overlap.
        /// </summary>
        public static void DrawBonusObi(Graphics g, int x, int y, int width, int height, int color1, int color2, int color3)
        {


            // 色１
            if (height > 5)
            {
                FillRect(g, x, y, width, 5, color1);
            }

            // 色２
            if (height > 6)
            {
                FillRect(g, x, y + 5, width, 1, color2);
            }

            // 色３
            if (height > 12)
            {
                FillRect(g, x, y + 6, width, height - 12, color3);
            }

            // 色２
            if (height > 6)
            {
                FillRect(g, x, y + height - 6, width, 1, color2);
            }

            // 色１
            if (height > 5)
            {
                FillRect(g, x, y + height - 5, width, 5, color1);
            }
        }

    }

}
