namespace form {
	using bririlin.unity.ui;
	using bririlin.unity.surface;
	public partial class SubForm : MyFormBase , java.lang.JRunnable
    {
        public void DrawMoveOrderSelect(Graphics g, bool setTouch)
        {
            if (setTouch)
            {
                MyFormBase.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3]);
            }

            if (!GameForm.flag_list[150])
            {
                Push(MakeTalkForm("行商ではリアル時間を使って商品を販売していきます。" + "<br>売上アップのためにはとても有益な手段ですよ。\tスタミナの回復待ちや、お布団に入る前には欠かさずセットしたいものですね!!"));
                GameForm.flag_list[150] = true;
            }

            int num1 = 5;
            bool flag = false;
            g.SetClip(0f, 24f, 240f, 216f);
            int num2 = -mailOrderFrame_ / 4 % 36;
            main.AppData.resEffect_.DrawSeb(g, (float)num2, (float)num2, 44);
            g.ClearClip();
            main.AppData.resEffect_.DrawSeb(g, 0f, 232f, 47);
            main.AppData.resCom_.DrawSeb(g, 227f, 231f, 3, mailOrderFrame_ % main.AppData.resCom_.seb[3].GetMaxFrame());
            main.AppData.resCom_.DrawSeb(g, 4f, (float)(223 + mailOrderFrame_ / 10 % 2), 53, mailOrderFrame_ / 10 % 2);
            main.AppData.resEffect_.DrawSeb(g, 0f, 0f, 43);
            MyFormBase.apdat_.DrawHasen(g, 6, 30, 228, 1);
            MyFormBase.apdat_.DrawHasen(g, 6, 58, 228, 1);
            MyFormBase.apdat_.DrawHasen(g, 6, 86, 228, 1);
            MyFormBase.apdat_.DrawHasen(g, 6, 114, 228, 1);
            MyFormBase.apdat_.DrawHasen(g, 6, 142, 228, 1);
            MyFormBase.apdat_.DrawHasen(g, 6, 170, 228, 1);
            main.AppData.resEffect_.DrawSeb(g, 12f, 32f, 35);
            main.AppData.resEffect_.DrawSeb(g, 12f, 60f, 35, 1);
            main.AppData.resEffect_.DrawSeb(g, 12f, 88f, 35, 2);
            main.AppData.resEffect_.DrawSeb(g, 12f, 116f, 35, 3);
            main.AppData.resEffect_.DrawSeb(g, 12f, 144f, 35, 4);
            g.SetColor(235, 170, 130);
            g.DrawString("販売場所", 44f, 40f);
            g.DrawString("営業時間", 44f, 68f);
            g.DrawString("戦略ﾌﾟﾗﾝ", 44f, 96f);
            g.DrawString("装備ｱｲﾃﾑ", 44f, 124f);
            g.DrawString("商品", 44f, 152f);
            g.SetColor(TYPE_HOME_MENU, 33, 11);
            g.DrawString("販売場所", 44f, 39f);
            g.DrawString("営業時間", 44f, 67f);
            g.DrawString("戦略ﾌﾟﾗﾝ", 44f, 95f);
            g.DrawString("装備ｱｲﾃﾑ", 44f, 123f);
            g.DrawString("商品", 44f, 151f);
            if (thisPlaceId_ == -1)
            {
                main.AppData.resEffect_.DrawSeb(g, 124f, 34f, 38, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 34, TYPE_GATYA, 21, 131072, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 124f, 34f, 38, 1);
                string placeName = data.MoveSellOccurence.GetPlaceName(thisPlaceId_);
                if (thisPlaceId_ == 10)
                {
                    placeName = "宇宙ｽﾃｰｼｮﾝ";
                }

                g.DrawString(placeName, 176f, 39f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 34, TYPE_GATYA, 21, 131072, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }

            if (thisPlanTime_ == -1)
            {
                main.AppData.resEffect_.DrawSeb(g, 124f, 62f, 38, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, TYPE_SHOP_RANKING_INVITATION, TYPE_GATYA, 21, 131073, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 124f, 62f, 38, 1);
                if (thisPlanTime_ >= 60)
                {
                    g.DrawString(MyFormBase.LT("<0>時間", (long)(thisPlanTime_ / 60)), 176f, 67f, 2);
                }
                else
                {
                    g.DrawString(MyFormBase.LT(string.Empty, (long)thisPlanTime_), 176f, 67f, 2);
                }

                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, TYPE_SHOP_RANKING_INVITATION, TYPE_GATYA, 21, 131073, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }

            if (planNow_[0] == -1)
            {
                main.AppData.resEffect_.DrawSeb(g, 124f, 90f, 38, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 90, TYPE_GATYA, 21, 131074, TouchOption.Create(16).Margin(20, 20, 20, 5));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 124f, 90f, 38, 1);
                g.DrawString(GetTacticsName(planNow_[0]), 176f, 95f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 90, TYPE_GATYA, 21, 131074, TouchOption.Create(16).Margin(20, 20, 20, 5));
                }
            }

            if (GameForm.GetNowItemSlotAmount() == 5)
            {
                main.AppData.resEffect_.DrawSeb(g, 120f, 118f, 40, 0);
                main.AppData.resEffect_.DrawSeb(g, 143f, 118f, 40);
                main.AppData.resEffect_.DrawSeb(g, 166f, 118f, 40);
                main.AppData.resEffect_.DrawSeb(g, 189f, 118f, 40);
                main.AppData.resEffect_.DrawSeb(g, 212f, 118f, 40);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 120, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786432, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 143, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786433, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 166, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786434, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 189, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786435, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 212, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786436, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }

                for (int index = 0; index < 5; ++index)
                {
                    if (equipItemNow_[index] != -1)
                    {
                        main.AppData.resEffect_.DrawSeb(g, (float)(120 + 23 * index), 118f, 40, 1);
                        main.AppData.resCom_.DrawSeb(g, (float)(120 + 23 * index + 12 + 2 - 12), 129f, 239);
                        int weight = data.MoveItem.GetWeight(equipItemNow_[index]);
                        int frame = 0;
                        if (weight > 0)
                        {
                            frame = 192;
                        }
                        else
                        {
                            weight *= -1;
                            frame = 162;
                        }

                        main.AppData.GetInstance().DrawNumImage(g, frame, (long)weight, 120 + 23 * index + 12 + 8 + 2 - 12, TYPE_TALK_INSTALL_BONUS, 2);
                        if (equipItemSelect_ == index && select_ == 3 && type_ != TYPE_SELECT_PLACE)
                        {
                            MyFormBase.SetSoftLabel(main.AppData.softLabels_[33], main.AppData.softLabels_[3]);
                        }
                    }
                }
            }
            else if (GameForm.GetNowItemSlotAmount() == 4)
            {
                main.AppData.resEffect_.DrawSeb(g, 129f, 118f, 40, 0);
                main.AppData.resEffect_.DrawSeb(g, 154f, 118f, 40);
                main.AppData.resEffect_.DrawSeb(g, 179f, 118f, 40);
                main.AppData.resEffect_.DrawSeb(g, 204f, 118f, 40);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 129, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786432, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 154, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786433, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 179, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786434, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 204, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786435, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }

                for (int index = 0; index < 4; ++index)
                {
                    if (equipItemNow_[index] != -1)
                    {
                        main.AppData.resEffect_.DrawSeb(g, (float)(129 + 25 * index), 118f, 40, 1);
                        main.AppData.resCom_.DrawSeb(g, (float)(129 + 25 * index + 12 + 2 - 12), 129f, 239);
                        int weight = data.MoveItem.GetWeight(equipItemNow_[index]);
                        int frame = 0;
                        if (weight > 0)
                        {
                            frame = 192;
                        }
                        else
                        {
                            weight *= -1;
                            frame = 162;
                        }

                        main.AppData.GetInstance().DrawNumImage(g, frame, (long)weight, 129 + 25 * index + 12 + 8 + 2 - 12, TYPE_TALK_INSTALL_BONUS, 2);
                        if (equipItemSelect_ == index && select_ == 3 && type_ != TYPE_SELECT_PLACE)
                        {
                            MyFormBase.SetSoftLabel(main.AppData.softLabels_[33], main.AppData.softLabels_[3]);
                        }
                    }
                }
            }
            else if (GameForm.GetNowItemSlotAmount() == 3)
            {
                main.AppData.resEffect_.DrawSeb(g, 141f, 118f, 40, 0);
                main.AppData.resEffect_.DrawSeb(g, 166f, 118f, 40);
                main.AppData.resEffect_.DrawSeb(g, 191f, 118f, 40);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 141, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786432, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 166, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786433, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 191, TYPE_SPECIAL_MINI_WINDOW_GET_TICKET, 21, 21, 786434, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }

                for (int index = 0; index < 3; ++index)
                {
                    if (equipItemNow_[index] != -1)
                    {
                        main.AppData.resEffect_.DrawSeb(g, (float)(129 + 25 * index + 12), 118f, 40, 1);
                        main.AppData.resCom_.DrawSeb(g, (float)(129 + 25 * index + 12 + 2), 129f, 239);
                        int weight = data.MoveItem.GetWeight(equipItemNow_[index]);
                        int frame = 0;
                        if (weight > 0)
                        {
                            frame = 192;
                        }
                        else
                        {
                            weight *= -1;
                            frame = 162;
                        }

                        main.AppData.GetInstance().DrawNumImage(g, frame, (long)weight, 129 + 25 * index + 12 + 8 + 2, TYPE_TALK_INSTALL_BONUS, 2);
                        if (equipItemSelect_ == index && select_ == 3 && type_ != TYPE_SELECT_PLACE)
                        {
                            MyFormBase.SetSoftLabel(main.AppData.softLabels_[33], main.AppData.softLabels_[3]);
                        }
                    }
                }
            }

            if (GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0)
            {
                main.AppData.resEffect_.DrawSeb(g, 141f, 146f, 40, 1);
                GameForm.moveSaleSweets_1.DrawMiniIcon(g, 143, 148);
                if (moveSellSweetsSelect_ == 0 && select_ == 4 && type_ != TYPE_SELECT_PLACE)
                {
                    MyFormBase.SetSoftLabel(main.AppData.softLabels_[33], main.AppData.softLabels_[3]);
                }

                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 141, 146, 21, 21, 851968, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 141f, 146f, 40);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 141, 146, 21, 21, 851968, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }

            if (GameForm.moveSaleSweets_2.haveMaterial_.Size() != 0)
            {
                main.AppData.resEffect_.DrawSeb(g, 166f, 146f, 40, 1);
                GameForm.moveSaleSweets_2.DrawMiniIcon(g, 168, 148);
                if (moveSellSweetsSelect_ == 1 && select_ == 4 && type_ != TYPE_SELECT_PLACE)
                {
                    MyFormBase.SetSoftLabel(main.AppData.softLabels_[33], main.AppData.softLabels_[3]);
                }

                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 166, 146, 21, 21, 851969, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 166f, 146f, 40);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 166, 146, 21, 21, 851969, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }

            if (GameForm.moveSaleSweets_3.haveMaterial_.Size() != 0)
            {
                main.AppData.resEffect_.DrawSeb(g, 191f, 146f, 40, 1);
                GameForm.moveSaleSweets_3.DrawMiniIcon(g, 193, 148);
                if (moveSellSweetsSelect_ == 2 && select_ == 4 && type_ != TYPE_SELECT_PLACE)
                {
                    MyFormBase.SetSoftLabel(main.AppData.softLabels_[33], main.AppData.softLabels_[3]);
                }

                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 191, 146, 21, 21, 851970, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 191f, 146f, 40);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 191, 146, 21, 21, 851970, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }

            main.AppData.resEffect_.DrawSeb(g, 28f, (float)(199 + num1), 42);
            main.AppData.resCom_.DrawSeb(g, 28f, (float)(199 + num1 + 2), 382);
            int num3 = GameForm.GetNowDefaultHp() + GetEquipStamina();
            int num4 = GetEquipCharm() + GetBonusCharm();
            int num5 = GetEquipKutikomi() + GetBonusKutikomi();
            int num6 = GetEquipTresure() + GameForm.GetNowMaxCargo();
            num6 -= GetEquipWeight();
            int frame1 = 0;
            if (num6 < 0)
            {
                num6 *= -1;
                frame1 = 192;
            }
            else
            {
                frame1 = TYPE_TAP_JOY;
            }

            if (num6 > 50)
            {
                num6 = 50;
            }

            if (num3 < 0)
            {
                num3 = 0;
            }

            if (num4 < 0)
            {
                num4 = 0;
            }

            if (num5 < 0)
            {
                num5 = 0;
            }

            if (MyFormBase.Jp())
            {
                MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)num3, 77, 204 + num1 + 1, 2);
                MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)num4, 135, 204 + num1 + 1, 2);
                MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)num5, 196, 204 + num1 + 1, 2);
            }
            else
            {
                MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)num3, 77, 204 + num1 + 1, 2);
                MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)num4, 138, 204 + num1 + 1, 2);
                MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)num5, 199, 204 + num1 + 1, 2);
            }

            MyFormBase.apdat_.DrawNumImage(g, TYPE_TAP_JOY, (long)GameForm.GetNowTresureAmount(), 92, 204 + num1 + 1 + 12, 4);
            if (num6 < 0)
            {
                MyFormBase.apdat_.DrawNumImage(g, frame1, 0L, 115, 204 + num1 + 1 + 12, 4);
            }
            else
            {
                MyFormBase.apdat_.DrawNumImage(g, frame1, (long)num6, 115, 204 + num1 + 1 + 12, 4);
            }

            MyFormBase.apdat_.DrawNumImage(g, 192, (long)GetEquipWeight(), 196, 204 + num1 + 1 + 12, 4);
            if (GameForm.GetNowMaxCargo() < GetEquipWeight())
            {
                flag = true;
            }

            if (select_ == 5 || drawMoveSaleWindow_)
            {
                main.AppData.resEffect_.DrawSeb(g, 67f, 173f, 39, 1);
                g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                g.DrawString("出発する", 120f, 179f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, TYPE_OKASHI_MOVESALE_INFO_SET, 173, TYPE_GATYA, 21, 131077, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            else
            {
                main.AppData.resEffect_.DrawSeb(g, 67f, 173f, 39);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("出発する", 120f, 179f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, TYPE_OKASHI_MOVESALE_INFO_SET, 173, TYPE_GATYA, 21, 131077, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }

            main.AppData.resCom_.DrawSeb(g, 1f, 203f, 369);
            MyFormBase.apdat_.DrawNumImage(g, TYPE_CLEARPOINT, (long)(GameForm.GetMoveSaleLv() + 1), 14, 210, 2);
            if (main.AppData.WeeklyBonusNow(5))
            {
                int num7 = 10;
                int num8 = 10;
                if (mailOrderFrame_ / 14 % 2 == 0)
                {
                    g.SetColor(255, 198, 65);
                }
                else
                {
                    g.SetColor(255, 253, 150);
                }

                if (MyFormBase.Jp())
                {
                    g.FillRect(46 - num7, 0 - num8 + 8 + 2, 147 + num7 * 2, 19f);
                    GameForm.DrawYoubiInfo2(g, 46, 2, 5);
                }
                else
                {
                    g.FillRect(46 - num7, 0 - num8 + 8 + 2, 147 + num7 * 2 + 15, 19f);
                    GameForm.DrawYoubiInfo2(g, TYPE_COMMAND_MENU, 2, 5);
                }
            }

            if (type_ == 20 && !drawMoveSaleWindow_ && !drawMoveSaleWindow_noitem_)
            {
                if (select_ == 0 || select_ == 1 || select_ == 2)
                {
                    main.AppData.resEffect_.DrawSeb(g, 122f, (float)(31 + 28 * select_ + 1), 36, mailOrderFrame_ / 2 % 3);
                }
                else if (select_ == 5)
                {
                    main.AppData.resEffect_.DrawSeb(g, 65f, (float)(31 + 28 * select_ + 1), 36, mailOrderFrame_ / 2 % 3);
                }
                else if (select_ == 3)
                {
                    int num9 = 0;
                    int num10 = 25;
                    if (GameForm.GetNowItemSlotAmount() == 3)
                    {
                        num9 = 12;
                    }

                    if (GameForm.GetNowItemSlotAmount() == 5)
                    {
                        num10 = 23;
                        num9 = -9;
                    }

                    main.AppData.resEffect_.DrawSeb(g, (float)(127 + num10 * equipItemSelect_ + num9), (float)(31 + 28 * select_ + 1), 41, mailOrderFrame_ / 2 % 3);
                }
                else if (select_ == 4)
                {
                    main.AppData.resEffect_.DrawSeb(g, (float)(139 + 25 * moveSellSweetsSelect_), (float)(31 + 28 * select_ + 1), 41, mailOrderFrame_ / 2 % 3);
                }
            }

            if (!flag || mailOrderFrame_ / 14 % 2 != 0)
            {
                return;
            }

            main.AppData.resCom_.DrawSeb(g, 154f, 122f, 241);
        }

        public static string GetRecipeCaptionId(int id)
        {
            string str = string.Empty;
            switch (id)
            {
                case 0:
                    str = "ﾌﾙｰﾂｺﾝﾎﾞ";
                    break;
                case 1:
                    str = "未使用です";
                    break;
                case 2:
                    str = "ｺﾞｰｼﾞｬｽｵｻｰﾗ";
                    break;
                case 3:
                    str = "ｽｲｰﾂｺﾝﾎﾞ";
                    break;
                case 4:
                    str = "連続ﾃﾞｺ";
                    break;
                case 5:
                    str = "ﾊﾞﾗﾝｽｺﾝﾎﾞ";
                    break;
                case 6:
                    str = "ｼﾛｯﾌﾟｺﾝﾎﾞ";
                    break;
                case 7:
                    str = "ｸｰﾙｺﾝﾎﾞ";
                    break;
                case 8:
                    str = "ﾋﾞｯｸﾞｶﾛﾘｰ";
                    break;
                case 9:
                    str = "未使用です";
                    break;
                case 10:
                    str = "ﾋﾟﾗﾐｯﾄﾞｺﾝﾎﾞ";
                    break;
                case 11:
                    str = "ﾊﾟｰﾌｪｸﾄｶﾗｰ";
                    break;
                case 12:
                    str = "ﾅｲｽﾊｺﾞﾀｴ";
                    break;
                case 13:
                    str = "ｱｸｾﾝﾄｶﾗｰ";
                    break;
                case 14:
                    str = "ﾅｲｽｶﾗｰ";
                    break;
                case 15:
                    str = "ﾜﾋﾞｻﾋﾞｺﾝﾎﾞ";
                    break;
                case 16:
                    str = "ｸﾞﾚｲﾄｱﾗﾓｰﾄﾞ";
                    break;
                case 17:
                    str = "ｻﾞ･ｷﾝﾄｷ";
                    break;
                case 18:
                    str = "未使用です";
                    break;
                case 19:
                    str = "ﾓﾝﾌﾞﾗﾝｺﾝﾎﾞ";
                    break;
                case 20:
                    str = "ﾀﾞｲﾅﾐｯｸﾃﾞｺ";
                    break;
                case 21:
                    str = "ﾃﾞｺﾃﾞｺｼﾛｯﾌﾟ";
                    break;
                case 22:
                    str = "ﾌﾝﾜｰﾘｺﾝﾎﾞ";
                    break;
            }

            return str;
        }

        public static void CheckComboPageAmount(data.Sweets tempSweets)
        {
            int num1 = 0;
            for (int index = 0; index < tempSweets.haveCombo_.Length; ++index)
            {
                if (tempSweets.haveCombo_[index] != 0)
                {
                    ++num1;
                }
            }

            int num2 = num1 / 5;
            if (num1 % 5 > 0)
            {
                ++num2;
            }

            comboPageAmount_ = num2;
            if (comboPageAmount_ == 0)
            {
                comboPageAmount_ = 1;
            }

            comboPageAmount_ = 1;
        }
    }
}
