/*
 * Draws the clerk-training window and its helper panels. The window uses the six slots of
 * GameForm.clerkManage_, where a negative value marks an empty slot, and clerkSelectNow_ picks the
 * clerk to show. DrawEducateWindow copies that clerk's look into the educateHuman_ preview and
 * shows its three stats. The phase fields educateNow_, educateDrawUpStatus_ and
 * educateDrawFukidashi_ are set outside this file and choose what is drawn: the course list with
 * medal costs and touch regions, an in-progress gauge, or a result bubble with stat gains. The
 * table methods map course ids 0 to 8 to names and medal costs, and the DrawMedalInfo methods draw
 * the medal and platinum counters.
 */
using System.Linq;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        public void DrawEducateWindow(bririlin.unity.ui.Graphics g)
        {
            // white nudges stat numbers right and offsetY nudges them up, so a stat row at posy
            // lands at posy + 1 - 1 + areaUp.
            int white = 2;
            int offsetY = -1;
            int clerkNum = 0;
            // Counts the occupied slots among the six. Any value of 0 or more is a clerk id. The
            // count only decides whether the title carries a page counter.
            for (int j = 0; j < 6; j++)
            {
                if (GameForm.clerkManage_[j] >= 0)
                {
                    clerkNum++;
                }
            }
            int offX = g.GetOriginX();
            int offY = g.GetOriginY();
            // areaUp shifts nearly every y coordinate up by 10, while areaHigh adds 10 back for
            // the title and header rows. For example, the window y is 10 + 10 - 10 = 10.
            int areaUp = -10;
            int areaHigh = 10;
            //ウインドウ
            if (clerkNum > 1)
            {
                // With two or more clerks the title gets a counter built from clerkSelectNow_ + 1
                // and clerkNum, joined by a tab. Selecting index 1 of 3 clerks gives 2 and 3.
                apdat_.DrawWindow(g, 220, 180, (int)(10 + areaHigh + areaUp), LT("店員教育 <0>/<1>", string.Concat((int)(clerkSelectNow_ + 1), (string)"\t", (object)clerkNum)));
            }
            else
            {
                apdat_.DrawWindow(g, 220, 180, (int)(10 + areaHigh + areaUp), "店員教育");
            }
            apdat_.DrawBox(g, 18, (int)(SubForm.TYPE_INTERIOR_SELECT_YANE + areaHigh + areaUp), 220, (int)((0xc7 + areaHigh) + areaUp));
            // Holding item 3 adds a scroll bar at x 210 (see the list section). Without it, the
            // list columns move 8 px right.
            int fukidashiPosX = 0;
            if (!GameForm.CheckHaveItem(3))
            {
                fukidashiPosX = 8;
            }
            apdat_.DrawBox(g, (int)SubForm.TYPE_TALK_INSTALL_BONUS, (int)(SubForm.TYPE_SPECIAL_MINI_USE_ITEM_BONUS + areaUp), 0xd8, (int)(0xce + areaUp));
            g.SetColor(0xd9, 0xb2, 0x94);
            g.FillRect(121f, (float)(SubForm.TYPE_MATERIAL_USE_ITEM_LIST + areaUp), 93f, 1f);
            g.FillRect(120f, (float)(SubForm.TYPE_CLERK_USE_ITEM_LIST + areaUp), 95f, 1f);
            g.FillRect(119f, (float)(SubForm.TYPE_PRODUCTION_GET_EXP + areaUp), 97f, 14f);
            main.AppData.resCom_.DrawSeb(g, 124f, (float)(SubForm.TYPE_PRODUCTION_GET_EXP + areaUp), 0xb3, 0);
            main.AppData.resCombo_.DrawSeb(g, 197f, (float)(SubForm.TYPE_CLERK_USE_ITEM_LIST + areaUp), 0);
            main.AppData.resEffect_.DrawSeb(g, 22f, (float)(150 + areaUp), 0x12, 0);
            // The selected slot must hold a valid clerk id, because human is used below without
            // any check.
            game.Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]);
            data.Character character = new data.Character(GameForm.clerkManage_[clerkSelectNow_]);
            // The preview is rebuilt on every draw from the live clerk's body parts and sex. It is
            // forced to exist as a clerk facing direction 2 in state 0, so it always shows the
            // same pose.
            educateHuman_.SetCharacter(character);
            educateHuman_.bodyUpper_ = human.bodyUpper_;
            educateHuman_.bodyLower_ = human.bodyLower_;
            educateHuman_.male_ = human.male_;
            educateHuman_.head_ = human.head_;
            educateHuman_.exist_ = true;
            educateHuman_.flagClerk_ = true;
            educateHuman_.direction_ = 2;
            educateHuman_.state_ = 0;

            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            //パラメータ表示
            int posy = 155;
            // This branch runs the raise animation while either animation counter is active.
            if (educateDrawUpStatus_ > 0 || educateDrawFukidashi_ > 0)
            {
                int x = 0;
                x = ((110 - educateDrawUpStatus_) / 2) - 30;
                // w is the height of the clip band for one row. h = educateDrawUpStatus_ - 23,
                // floored at 0, pushes a raised number down inside that band. At status 30, h is
                // 7. From status 35 on, h is 12 or more and the number is fully clipped away.
                int w = 12;
                int h = -5 + educateDrawUpStatus_ - 18;
                if (h < 0)
                    h = 0;

                // A stat that rose is drawn with image set 0xb8 and slides out of its clipped row.
                // A stat that did not rise keeps set 0xb7 and stays still.
                if (this.educateUp_make_ > 0)
                {
                    g.SetClip(0f, posy + areaUp, 240f, w);
                    // Values of 1000 or more use the overload with an extra -1 argument and start
                    // 2 px further right. The same split repeats for every stat row below.
                    if (human.makingSpeed_ >= 1000)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb8, (long)human.makingSpeed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white + 2), posy + 1 + h + offsetY + areaUp, -1, 4);
                    }
                    else
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb8, (long)human.makingSpeed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), posy + 1 + h + offsetY + areaUp, 4);
                    }
                    g.ClearClip();
                }
                else
                {
                    // Stats that did not rise are hidden once educateDrawUpStatus_ reaches 44, the
                    // same point where the "+n" gain labels begin.
                    if (educateDrawUpStatus_ < 44)
                    {
                        if (human.makingSpeed_ >= 1000)
                        {
                            main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.makingSpeed_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (posy + 1) + offsetY + areaUp, -1, 4);
                        }
                        else
                        {
                            main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.makingSpeed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (posy + 1) + offsetY + areaUp, 4);
                        }
                    }
                }

                // The speed row repeats the making-speed logic 18 px lower.
                if (this.educateUp_speed_ > 0)
                {
                    g.SetClip(0f, (posy + 18) + areaUp, 240f, w);
                    if (human.speed_ >= 1000)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb8, (long)human.speed_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (int)(((posy + 18) + 1) + h + offsetY + areaUp), -1, 4);
                    }
                    else
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb8, (long)human.speed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (int)(((posy + 18) + 1) + h + offsetY + areaUp), 4);
                    }
                    g.ClearClip();
                }
                else
                {
                    if (educateDrawUpStatus_ < 44)
                    {
                        if (human.speed_ >= 1000)
                        {
                            main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.speed_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (int)(((posy + 18) + 1) + offsetY + areaUp), -1, 4);
                        }
                        else
                        {
                            main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.speed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (int)(((posy + 18) + 1) + offsetY + areaUp), 4);
                        }
                    }
                }

                // The charge row repeats the same logic 36 px below the first row.
                if (this.educateUp_charge_ > 0)
                {
                    g.SetClip(0f, (posy + 0x24) + areaUp, 240f, w);
                    if (human.charge_ >= 1000)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb8, (long)human.charge_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (int)(((posy + 0x24) + 1) + h + offsetY + areaUp), -1, 4);
                    }
                    else
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb8, (long)human.charge_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (int)(((posy + 0x24) + 1) + h + offsetY + areaUp), 4);
                    }
                    g.ClearClip();
                }
                else
                {
                    if (educateDrawUpStatus_ < 44)
                    {
                        if (human.charge_ >= 1000)
                        {
                            main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.charge_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (int)(((posy + 0x24) + 1) + offsetY + areaUp), -1, 4);
                        }
                        else
                        {
                            main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.charge_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (int)(((posy + 0x24) + 1) + offsetY + areaUp), 4);
                        }
                    }
                }
            }
            else
            {
                // With no animation running, the stats show only while no training is in progress.
                // While educateNow_ is nonzero, the numbers are left out.
                if (educateNow_ == 0)
                {
                    if (human.makingSpeed_ >= 1000)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.makingSpeed_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), ((posy + 1) + offsetY + areaUp), -1, 4);
                    }
                    else
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.makingSpeed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), ((posy + 1) + offsetY + areaUp), 4);
                    }
                    if (human.speed_ >= 1000)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.speed_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (int)(((posy + 18) + 1) + offsetY + areaUp), -1, 4);
                    }
                    else
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.speed_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (int)(((posy + 18) + 1) + offsetY + areaUp), 4);
                    }
                    if (human.charge_ >= 1000)
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.charge_, (int)((SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white) + 2), (int)(((posy + 0x24) + 1) + offsetY + areaUp), -1, 4);
                    }
                    else
                    {
                        main.AppData.GetInstance().DrawNumImage(g, 0xb7, (long)human.charge_, (int)(SubForm.TYPE_INTERIOR_SELECT_HASHIRA + white), (int)(((posy + 0x24) + 1) + offsetY + areaUp), 4);
                    }
                }
            }

            //キャラクターステータス
            int target = educateHuman_.id_;
            // ElementAt walks charas_ to position id_ and throws if id_ is past the end of the
            // sequence.
            data.Character chara = (data.Character)GameForm.charas_.ElementAt<data.Character>(target);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString(educateHuman_.name_, 68f, (float)(0x3f + areaHigh + areaUp), 2);
            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString(LF(",-10"), "担当", 162f, (float)(0x3f + areaHigh + areaUp), 1);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // A role_ of 2 gets the hall label, and every other role gets the kitchen label.
            if (human.role_ == 2)
            {
                g.DrawString(LF(",-10"), "ﾎｰﾙ", 190f, (float)(0x3f + areaHigh + areaUp), 1);
            }
            else
            {
                g.DrawString(LF(",-10"), "ｷｯﾁﾝ", 190f, (float)(0x3f + areaHigh + areaUp), 1);
            }
            int jx = 2;
            g.SetColor(0xda, 0xab, 0x61);
            // A filled background sits behind the portrait. The clip keeps the backdrop image
            // inside a 0x3d by 0x31 area just inside that fill.
            g.FillRect((int)(0x23 + jx), (int)(SubForm.TYPE_PRODUCTION_GET_EXP + areaUp), 0x3f, 0x33); //background
            g.SetClip(0x24 + jx, 0x60 + areaUp, 0x3d, 0x31);
            g.DrawImage(main.AppData.resBack_.img[0x19], (int)(20 + jx), (int)(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET + areaUp));
            g.ClearClip();
            educateHuman_.Draw(g, (int)(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET + jx), 0x8d + areaUp, 0);
            if (educateNow_ > 0)
            {
                // The training effect steps through frames 0 to 3 and holds each for 6 ticks. For
                // example, educateNow_ 13 gives 13 / 6 = 2, and 2 % 4 = 2.
                main.AppData.resEffect_.DrawSeb(g, 58f, (float)(0x6f + areaUp), 15, ((educateNow_ / 6) % 4));
            }

            // item is the highest list index drawn: 5 without item 3 and 9 with it. The row loop
            // stops once scrollValue_ + i goes past it.
            int item = 5;
            if (GameForm.CheckHaveItem(3))
            {
                item = 9;
            }
            int jxt = 0;
            //リスト
            if ((educateNow_ == 0) && (educateDrawUpStatus_ == 0) && (educateDrawFukidashi_ == 0))
            {
                //スクロールボタン
                int posx = 210;
                int posy1 = 0x72;
                int range = SubForm.TYPE_INTERIOR_SELECT_INNER_SHOP;
                int num = 4;
                if (GameForm.CheckHaveItem(3))
                {
                    // The vertical scroll bar is drawn only while item 3 is held. It takes
                    // scrollValue_, the last index item - 1 and a five-row view.
                    apdat_.DrawVerticalScroll2(g, posx, (int)(posy1 + areaUp), num, range, this.scrollValue_, (item - 1), 5);
                }
                // At most five rows are drawn, starting at scrollValue_. Each row is 0x11 px below
                // the previous one.
                for (int i = 0; i < 5; i++)
                {
                    //リストが終了ならここでやめる
                    if ((int)(this.scrollValue_ + i) > item)
                    {
                        break;
                    }
                    int number = this.scrollValue_ + i;
                    if ((educateNow_ == 0) && (educateDrawUpStatus_ == 0) && (educateDrawFukidashi_ == 0))
                    {
                        // Without item 3, the highlight is 3 px wider and starts 6 px further
                        // left. Combined with the 8 px column shift, it starts 5 px right of its
                        // base, against 3 px when the item is held.
                        int gayo = 0;
                        if (!GameForm.CheckHaveItem(3))
                        {
                            gayo = 3;
                        }
                        //選択色を表示する
                        if (number == select_)
                        {
                            g.SetColor(main.AppData.COLOR_SELECT_FILL);
                            g.FillRect((float)(((int)(((int)SubForm.TYPE_TALK_INSTALL_BONUS) + fukidashiPosX) + 3) - (gayo * 2)), (float)((i * 0x11) + SubForm.TYPE_GET_SERVER_TIME + areaUp), (int)(SubForm.TYPE_INTERIOR_SELECT_SHUTTER + gayo), 0x10);
                        }
                    }

                    //カウント
                    main.AppData.GetInstance().DrawNumImage(g, 0x5d, (long)this.GetEducateMedal(number), (int)((0xcb) + fukidashiPosX), (int)((SubForm.TYPE_SPECIAL_MINI_WINDOW_GET_TICKET + (0x11 * i)) + areaUp), 4);

                    //学習名表示
                    if (apdat_.GetMedal() >= this.GetEducateMedal(number))
                    {
                        g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    }
                    else
                    {
                        g.SetColor(main.AppData.COLOR_TEXT_GRAY);
                    }
                    g.DrawString(LF("9,-2"), this.GetEducateName(number), (float)(SubForm.TYPE_GIFTBAG + fukidashiPosX), (float)((SubForm.TYPE_SPECIAL_MINI_WINDOW_GET_TICKET + (0x11 * i)) + areaUp));

                    // The growth bars always come from select_, not from the row being drawn, so
                    // each row draws the selected course's bars again. param[0] to param[2] give
                    // the count of 8 px icons on the three lines beside the stat rows.
                    if (this.educateDrawUpStatus_ == 0)
                    {
                        int[] param = this.GetEducateParamGrowth(this.select_);
                        int fillValue0 = param[0];
                        int fillValue1 = param[1];
                        int fillValue2 = param[2];
                        for (int j = 0; j < fillValue0; j++)
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)((SubForm.TYPE_LABO_EVENT_OK + (j * 8)) - 13), (float)(0x9c + areaUp), SubForm.TYPE_SPECIAL_MINI_USE_ITEM_BONUS, 0);
                        }
                        for (int j = 0; j < fillValue1; j++)
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)((SubForm.TYPE_LABO_EVENT_OK + (j * 8)) - 13), (float)(0xae + areaUp), SubForm.TYPE_SPECIAL_MINI_USE_ITEM_BONUS, 0);
                        }
                        for (int j = 0; j < fillValue2; j++)
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)((SubForm.TYPE_LABO_EVENT_OK + (j * 8)) - 13), (float)(0xc0 + areaUp), SubForm.TYPE_SPECIAL_MINI_USE_ITEM_BONUS, 0);
                        }
                    }

                    // The touch code puts the absolute list index in the low bits under 0x20000,
                    // so the handler can recover the course. For example, row 2 with scroll 3
                    // gives 0x20005.
                    surface.GameView.AddTouch(g, 11, (int)((SubForm.TYPE_GIFTBAG + fukidashiPosX) - 5), (int)(((SubForm.TYPE_SPECIAL_MINI_WINDOW_GET_TICKET + (0x11 * i)) - 1) + areaUp), (int)SubForm.TYPE_INTERIOR_SELECT_SHUTTER, 14, 0x20000 | (this.scrollValue_ + i), bririlin.unity.surface.TouchOption.Create(ETouchOption.NO_REPEAT).Margin(20, 0, 2, 2));

                    if ((educateNow_ == 0) && (educateDrawUpStatus_ == 0) && ((educateDrawFukidashi_ == 0) && (number == select_)))
                    {
                        // A cursor marker is drawn beside the selected row only.
                        main.AppData.resCom_.seb[6].Draw(g, (float)(0xd7 + fukidashiPosX), (float)((0x11 * i) + SubForm.TYPE_CONECTERROR + areaUp), main.AppData.resCom_.img, -1);
                    }
                }
            }
            else
            {
                // When training is over but an animation counter is still running, a result
                // caption sits under the in-progress label. The caption is "complete", or "great
                // success" when educateGreatSuccess_ is set.
                if (educateNow_ == 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString("教育中", 168f, (float)(0x8e + areaUp), 2);
                    g.SetClip(0x87, 0xa7 + areaUp, 60, 0x10);
                    // Once educateDrawUpStatus_ passes TYPE_INTERIOR_SELECT_TABLE + 6, az grows by
                    // one per step. The caption then slides down out of its 16 px clip.
                    int az = (this.educateDrawUpStatus_ - SubForm.TYPE_INTERIOR_SELECT_TABLE) - 6;
                    if (az < 0)
                    {
                        az = 0;
                    }
                    if (!educateGreatSuccess_)
                    {
                        g.DrawString("完了", 168f, (float)((0xa7 + az) + areaUp), 2);
                    }
                    else
                    {
                        g.DrawString("大成功!!", 168f, (float)((0xa7 + az) + areaUp), 2);
                    }
                    g.ClearClip();
                }
                else
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString("教育中", 168f, (float)(areaUp + 0x8e), 2);
                }
            }

            //コメント
            if ((educateNow_ == 0) && (educateDrawUpStatus_ == 0))
            {
                // The prompt asking which course to pick shows only in the idle state.
                if (educateDrawFukidashi_ == 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("どの教育にしましょう", 120f, (int)(0xcb + areaUp + areaHigh), 2);
                }
            }
            else
            {
                if ((educateDrawUpStatus_ == 0) && (educateDrawFukidashi_ == 0))
                {
                    //学習成功確率ゲージ
                    int laX = 137;
                    // The gauge is drawn while training runs with no animation active. It is a 62
                    // by 7 dark box with four colored stripes, 1, 1, 2 and 1 px tall, inside it.
                    int laY = 170 + areaUp;
                    int laW = 0x3e;
                    int laH = 7;
                    g.SetColor(0x16, 0x16, 0x16);
                    g.FillRect((int)laX, (int)laY, (int)laW, (int)laH);
                    // The stripe width is (46 - educateNow_) * 2, capped at 60, so it shrinks as
                    // educateNow_ rises. educateNow_ 10 gives 72, capped to 60. educateNow_ 20
                    // gives 52, and 46 gives 0.
                    int Value = 46 - this.educateNow_;
                    int wi = Value * 2;
                    if (wi >= 0x3c)
                    {
                        wi = 0x3c;
                    }
                    g.SetColor(0x8d, 0xce, 0x86);
                    g.FillRect((int)(laX + 1), (int)(laY + 1), (int)wi, 1f);
                    g.SetColor(0xa6, 0xff, 100);
                    g.FillRect((int)(laX + 1), (int)((laY + 1) + 1), (int)wi, 1f);
                    g.SetColor(0x51, 0xbf, 0x10);
                    g.FillRect((int)(laX + 1), (int)((laY + 1) + 2), (int)wi, 2f);
                    g.SetColor(0x59, 0xf2, 0x11);
                    g.FillRect((int)(laX + 1), (int)((laY + 1) + 4), (int)wi, 1f);
                }
            }

            // The bubble shows during educateDrawUpStatus_ 1 to 22 or while the fukidashi counter
            // runs. It uses type 6 when no stat rose, picks one of two types by commentId
            // otherwise, and uses 0x2c on a great success.
            if (((this.educateDrawUpStatus_ > 0) && (this.educateDrawUpStatus_ < 23)) || (this.educateDrawFukidashi_ > 0))
            {
                if (!educateGreatSuccess_)
                {
                    if ((educateUp_make_ == 0) && (educateUp_speed_ == 0) && (educateUp_charge_ == 0))
                    {
                        apdat_.DrawFukidashi(g, 70, (int)(0x71 + areaUp), 6);
                    }
                    else
                    {
                        switch (commentId)
                        {
                            case 0:
                                apdat_.DrawFukidashi(g, 70, (int)(0x71 + areaUp), TYPE_SHOP_RANKING);
                                break;

                            case 1:
                                apdat_.DrawFukidashi(g, 70, (int)(0x71 + areaUp), TYPE_SHOP_RANKING_INVITATION);
                                break;
                        }
                    }
                }
                else
                {
                    apdat_.DrawFukidashi(g, 70, (int)(0x71 + areaUp), 0x2c);
                }
            }

            // The "+n" gains show for educateDrawUpStatus_ 44 to 81, except inside the range above
            // TYPE_SHOP_RANKING_INVITATION up to TYPE_MOVE_SALES_PAST_LOG. That gap makes them
            // blink off in the middle.
            if ((this.educateDrawUpStatus_ > 43) && (this.educateDrawUpStatus_ < 82))
            {
                if (!((this.educateDrawUpStatus_ > TYPE_SHOP_RANKING_INVITATION) && (this.educateDrawUpStatus_ <= TYPE_MOVE_SALES_PAST_LOG)))
                {
                    int mx = -43;
                    // The gain labels go at y 156, 174 and 192, 18 px apart, so each lines up with
                    // its stat row. Only stats that rose get a label.
                    if (this.educateUp_make_ > 0)
                    {
                        int plusX = 0;
                        if (this.educateUp_make_ >= 10)
                        {
                            plusX = -7;
                        }
                        g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                        g.DrawString((string)"+" + educateUp_make_, (int)((TYPE_GET_SERVER_TIME + mx) + white), (int)((156 + offsetY) - 1 + areaUp), 2);
                    }
                    if (this.educateUp_speed_ > 0)
                    {
                        int plusX = 0;
                        if (this.educateUp_speed_ >= 10)
                        {
                            plusX = -7;
                        }
                        g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                        g.DrawString((string)"+" + educateUp_speed_, (int)((TYPE_GET_SERVER_TIME + mx) + white), (int)((174 + offsetY) - 1 + areaUp), 2);
                    }
                    if (this.educateUp_charge_ > 0)
                    {
                        int plusX = 0;
                        if (this.educateUp_charge_ >= 10)
                        {
                            plusX = -7;
                        }
                        g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                        g.DrawString((string)"+" + educateUp_charge_, (int)((TYPE_GET_SERVER_TIME + mx) + white), (int)((192 + offsetY) - 1 + areaUp), 2);
                    }
                }
            }

            //カーソル移動
            if ((educateNow_ == 0) && (educateDrawUpStatus_ == 0) && (educateDrawFukidashi_ == 0))
            {
                // The left and right arrows for switching clerks are registered as touches 0x10
                // and 0x12, only while idle. Each one drifts outward by (frame_ % 20) / 5, which
                // is 0 to 3 px, cycling every 20 frames.
                surface.GameView.AddTouch(g, 1, (int)((SubForm.TYPE_TAP_JOY - ARROR_WIDTH) - 6) - ((this.frame_ % 20) / 5), 0x2f + areaUp + areaHigh, main.AppData.resCom_.seb[0x10], 3, (int)0x10);
                surface.GameView.AddTouch(g, 1, (int)((SubForm.TYPE_TAP_JOY + ARROR_WIDTH) + 3) + ((this.frame_ % 20) / 5), 0x2f + areaUp + areaHigh, main.AppData.resCom_.seb[0x10], 2, (int)0x12);
            }

            // During the last 50 steps of the fukidashi counter, a marker blinks and touch 2 is
            // registered. The marker shows when (frame_ / 10) % 2 is 1, so frames 10 to 19 show it
            // and frames 20 to 29 hide it.
            if ((educateDrawFukidashi_ <= 50) && (educateDrawFukidashi_ > 0))
            {
                if ((frame_ / 10) % 2 == 1)
                {
                    main.AppData.resCom_.seb[10].Draw(g, (float)0xd1, (float)(0xc7 + areaUp), main.AppData.resCom_.img, -1);
                }
                surface.GameView.AddTouch(2);
            }
        }

        /// <summary>
        /// Maps course ids 0 to 8 to display names. Any other id returns an empty string.
        /// </summary>
        public string GetEducateName(int id)
        {
            string result = string.Empty;
            switch (id)
            {
                case 0:
                    result = "接客の心得";
                    break;
                case 1:
                    result = "手首の体操";
                    break;
                case 2:
                    result = "ｶﾛﾘｰ暗算";
                    break;
                case 3:
                    result = "DVD鑑賞";
                    break;
                case 4:
                    result = "海外留学";
                    break;
                case 5:
                    result = "味覚テスト";
                    break;
                case 6:
                    result = "お菓子教室";
                    break;
                case 7:
                    result = "ﾌﾗﾝｽ語講座";
                    break;
                case 8:
                    result = "秘伝のﾚｼﾋﾟ";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gets the growth array from GameForm.GetEducateParam and also stores it in param_ret
        /// before returning it. The window reads elements 0 to 2 as bar counts for the three stats.
        /// </summary>
        public int[] GetEducateParamGrowth(int id)
        {
            param_ret = GameForm.GetEducateParam(id);
            return param_ret;
        }

        /// <summary>
        /// Forwards the course id to GameForm.GetEducateDifficault and returns its result
        /// unchanged.
        /// </summary>
        public int GetEducateDifficult(int id)
        {
            int result = GameForm.GetEducateDifficault(id);
            return result;
        }

        /// <summary>
        /// Gives the medal cost of each course, indexed the same way as GetEducateName. Id 3 costs
        /// 14, and ids outside 0 to 8 cost 0.
        /// </summary>
        public int GetEducateMedal(int id)
        {
            int result = 0;
            switch (id)
            {
                case 0:
                    result = 3;
                    break;
                case 1:
                    result = 4;
                    break;
                case 2:
                    result = 5;
                    break;
                case 3:
                    result = 14;
                    break;
                case 4:
                    result = 24;
                    break;
                case 5:
                    result = 19;
                    break;
                case 6:
                    result = 24;
                    break;
                case 7:
                    result = 36;
                    break;
                case 8:
                    result = 50;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Draws only the frame of the result pages: a title with page_ + 1 out of a fixed 3 pages,
        /// and the inner box. Unlike DrawEducateWindow, it has no areaUp shift.
        /// </summary>
        public void DrawEducateResultWindow(bririlin.unity.ui.Graphics g)
        {
            int posx = 10;
            int height = 180;
            int width = 220;
            int num1 = this.page_ + 1;
            apdat_.DrawWindow(g, width, height, posx, LT("店員教育 <0>/<1>", string.Concat(num1, "\t3")));
            apdat_.DrawBox(g, 0x12, SubForm.TYPE_INTERIOR_SELECT_YANE, 220, 0xc7);
        }

        /// <summary>
        /// Draws the medal counters with neither icon flashing.
        /// </summary>
        public void DrawMedalInfo(bririlin.unity.ui.Graphics g, int x, int y)
        {
            this.DrawMedalInfo(g, x, y, false, false);
        }

        /// <summary>
        /// Skipped on the title screen. Otherwise it moves the graphics origin to x, y so every
        /// coordinate below is relative to it, then restores the saved origin at the end. The early
        /// return comes before the origin is changed, so it needs no restore.
        /// </summary>
        public void DrawMedalInfo(bririlin.unity.ui.Graphics g, int x, int y, bool flashMedal, bool flashPlatinum)
        {
            if (GameForm.titleNow_)
            {
                return;
            }
            int offXX = g.GetOriginX();
            int offYY = g.GetOriginY();
            g.SetOrigin(x, y);
            // Sprite frame 2 replaces frame 0 for a flashing medal icon. For platinum, frame 3
            // replaces frame 1.
            if (flashMedal)
            {
                main.AppData.resCom_.DrawSeb(g, 185f, 26f, 156, 2);
            }
            else
            {
                main.AppData.resCom_.DrawSeb(g, 185f, 26f, 156, 0);
            }
            main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, (long)apdat_.GetMedal(), 232, 30, 4);
            if (flashPlatinum)
            {
                main.AppData.resCom_.DrawSeb(g, 132f, 26f, 156, 3);
            }
            else
            {
                main.AppData.resCom_.DrawSeb(g, 132f, 26f, 156, 1);
            }
            main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, (long)apdat_.GetPlatinumMedal(), 179, 30, 4);
            //オカネ
            int w = 60;
            int h = 23;
            int posx = SubForm.TYPE_SELECT_PLACE;
            int posy = 26;
            // The money button is drawn and made touchable (code 0x26) only when AppData.isHW is
            // false. Image 0x18e is scaled into a 60 by 23 box, with its source extent taken from
            // elements 2 and 3 of sprite 0x191's bounding rect.
            if (!main.AppData.isHW)
            {
                int[] s = main.AppData.resCom_.seb[0x191].GetBoundingRect();
                g.DrawScaledImage(main.AppData.resCom_.img[0x18e], posx, posy, w, h, 0, 0, s[2], s[3]);
                surface.GameView.AddTouch(g, 0x26, posx, posy, w, h, 1);
            }

            // In debug builds, unless a capture is running, the ticket count and purchased coin
            // count are drawn in green above the counters.
            if ((bririlin.common.cfg.Config.DEBUG) && (!this.formMan_.IsCapturing()))
            {
                g.SetColor(0, 0xff, 0);
                g.DrawString(string.Empty + apdat_.secureTicket_.Get() + "/" + system.billing.MyBilling.GetInstance().GetPurchaseCoin() + "枚", 179f, 18f, 4); //買い物カウント
            }
            g.SetOrigin(offXX, offYY);
        }

        /// <summary>
        /// Draws the medal and platinum counters in a fixed row at the current origin, without
        /// moving it. The platinum group starts 51 px after the medal group at x 135, so at x 186,
        /// and each number sits 47 px right and 4 px down from its icon.
        /// </summary>
        public void DrawLogMedalInfo(bririlin.unity.ui.Graphics g)
        {
            int posx = 0x87;
            int posy1 = 0;
            int fffret = 50;
            int posx2 = posx + fffret + 1;
            int posy2 = posy1;
            main.AppData.resCom_.DrawSeb(g, (float)posx, (float)posy1, 156, 0);
            main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, (long)MyFormBase.apdat_.GetMedal(), posx + 47, posy1 + 4, 4);
            main.AppData.resCom_.DrawSeb(g, (float)posx2, (float)posy2, 156, 1);
            main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_MATERIAL_USE_ITEM_LIST, (long)MyFormBase.apdat_.GetPlatinumMedal(), posx2 + 47, posy2 + 4, 4);
        }
    }
}
