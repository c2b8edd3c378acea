/*
 * Draws the award ranking screens of this sub-form and computes the rank numbers shown on them.
 * DrawShopRankingWindow reads an award id from the save data, picks the matching title, rank and
 * summed score, and animates them with the shared frame_ counter: digits roll before they settle,
 * the message line changes by frame range, and an OK touch area appears late.
 * DrawShopRankingInvitationWindow shows one of three award categories chosen by rankingSelect_,
 * finds the highest tier already won through CheckAwardWin, and compares the current score with
 * the result stored in main.AppData for the next tier. CulcPointAppearance, CulcPointTaste and
 * CulcRanking turn raw values into 1–100 points and then into a rank, while the three bonus
 * helpers return 0 as written.
 */
using game;
using bririlin.unity.ui;

namespace form
{
    public partial class SubForm : MyFormBase , java.lang.JRunnable
    {

        //*
        // ランキングの描画
        // 
        // 
        //*
        public void DrawShopRankingWindow(Graphics g)
        {
            //タイトル
            string title = string.Empty;
            //パネル下部の文章
            string under_message = string.Empty;

            // The saved award id selects every branch below. Ids 1, 4, 7 and 10 are the clerk
            // award tiers 1 to 4, ids 3, 6, 9 and 12 the satisfaction tiers, and ids 2, 5, 8 and
            // 11 the material tiers. Any other value matches no branch, so title and message stay
            // empty and nowRank and award_point keep whatever they held before.
            int checker = apdat_.save_.ints[TYPE_LABO_EVENT_NG];

            //--- 店舗総合ランキング
            if (checker == 1)
            {
                title = AWARD_NAME_CLERK_1;
                // nowRank and award_point are fields, not locals, so the rank and score chosen
                // here persist between frames and are read again further down for the digit roll
                // and the message.
                nowRank = CulcRanking_clerk_score(1);

                under_message = "全店員の能力の合計値";
                // The clerk tiers all score the same sum; only the title and the tier passed to
                // the ranking call differ.
                award_point = CulcAllClerkStatusSum();

            }

            if (checker == 4)
            {
                title = AWARD_NAME_CLERK_2;
                nowRank = CulcRanking_clerk_score(2);

                under_message = "全店員の能力の合計値";
                award_point = CulcAllClerkStatusSum();

            }

            if (checker == 7)
            {
                title = AWARD_NAME_CLERK_3;
                nowRank = CulcRanking_clerk_score(3);

                under_message = "全店員の能力の合計値";
                award_point = CulcAllClerkStatusSum();
            }

            if (checker == 10)
            {
                title = AWARD_NAME_CLERK_4;
                nowRank = CulcRanking_clerk_score(4);

                under_message = "全店員の能力の合計値";
                award_point = CulcAllClerkStatusSum();
            }

            //--- 満足度ランキング
            if (checker == 3)
            {
                title = AWARD_NAME_SATIS_1;
                // Satisfaction tiers follow the same pattern with the customer level sum as the
                // score.
                nowRank = CulcRanking_satisfaction_score(1);

                under_message = "全お客の満足Lvの合計値";
                award_point = CulcAllCustomerLvSum();

            }

            if (checker == 6)
            {
                title = AWARD_NAME_SATIS_2;
                nowRank = CulcRanking_satisfaction_score(2);

                under_message = "全お客の満足Lvの合計値";
                award_point = CulcAllCustomerLvSum();

            }

            if (checker == 9)
            {
                title = AWARD_NAME_SATIS_3;
                nowRank = CulcRanking_satisfaction_score(3);

                under_message = "全お客の満足Lvの合計値";
                award_point = CulcAllCustomerLvSum();

            }

            if (checker == 12)
            {

                title = AWARD_NAME_SATIS_4;
                nowRank = CulcRanking_satisfaction_score(4);

                under_message = "全お客の満足Lvの合計値";
                award_point = CulcAllCustomerLvSum();
            }

            if (checker == 2)
            {
                title = AWARD_NAME_MATERIAL_1;
                // Material tiers follow the same pattern with the material level sum as the score.
                nowRank = CulcRanking_material_score(1);

                under_message = "全食材のLvの合計値";
                award_point = CulcAllMaterialLvSum();

            }

            if (checker == 5)
            {
                title = AWARD_NAME_MATERIAL_2;
                nowRank = CulcRanking_material_score(2);

                under_message = "全食材のLvの合計値";
                award_point = CulcAllMaterialLvSum();

            }

            if (checker == 8)
            {
                title = AWARD_NAME_MATERIAL_3;
                nowRank = CulcRanking_material_score(3);

                under_message = "全食材のLvの合計値";
                award_point = CulcAllMaterialLvSum();

            }

            if (checker == 11)
            {
                title = AWARD_NAME_MATERIAL_4;
                nowRank = CulcRanking_material_score(4);

                under_message = "全食材のLvの合計値";
                award_point = CulcAllMaterialLvSum();
            }


            //サブウィンドウの表示
            apdat_.DrawWindow(g, 220, 180, 10, title);
            apdat_.DrawBox(g, 18, 78, 220, 199);

            g.DrawImage(main.AppData.resBack_.img[30], 29, 84);

            //項目名ゾーン
            g.SetColor(0, 0, 0);
            // The caption explains which sum the score number beside it is built from.
            g.DrawString(under_message, 33, 63, 1);

            //スコア数
            apdat_.DrawNumImage(g, TYPE_CLEARPOINT, award_point, 202, TYPE_SELECT_EQUIP, 4);


            //SEBをつけ足し
            main.AppData.resCom_.DrawSeb(g, 204, 63, 205, 0);


            // With no delay, lap equals frame_, so the digit timings below are measured directly
            // in frames.
            int word_del = 0;      //文字送りの溜め時間
            int lap = frame_ - word_del;   //余った文字送りの溜め時間

            // From frame 20 each digit shows random numbers until its own settle frame: 50 for
            // hundreds, 80 for tens and 120 for ones, so the rank is revealed from the left.
            int _Point1 = 20;   //文字送りの開始
            int _Point2 = 50;   //百の位の確定
            int _Point3 = 80;   //十の位の確定
            int _Point4 = 120;  //一の位の確定

            int X_Axis = 107;  //文字送りのX座標
            int Y_Axis = 104;  //文字送りのY軸座標

            int alpha_mode = 4;


            // The rank is split into decimal digits. For a rank of 57: value3 = 57 / 100 = 0,
            // value2 = (57 - 0) / 10 = 5, value1 = 57 - 0 - 50 = 7. Ranks of 1000 or more give a
            // value3 above 9.
            int _Point  = nowRank;         //表示順位
            int value3 = _Point / 100;         //百の位
            int value2 = (_Point - value3 * 100)/ 10;   //十の位
            int value1 = _Point - value3 * 100 - value2 * 10;   //一の位
            int int_count = 1;

            //表示する桁数
            if (value3 != 0)
            {
                int_count = int_count + 1;
            }
            if (value2 != 0)
            {
                int_count = int_count + 1;
            }
            //--- 百の位
            if (lap >= _Point1 && _Point2 > lap )
            {
                // Before frame 20 no digit is drawn at all; between 20 and 49 this slot shows
                // Random(9) + 1 each frame.
                apdat_.DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, main.AppData.Random(9) + 1, X_Axis + 8, Y_Axis, alpha_mode);
            }
            else if (lap >= _Point2)
            {
                //数字
                if (value3 != 0)
                {
                    // A zero hundreds digit is left blank, so a rank of 57 shows only two digits
                    // once settled.
                    apdat_.DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, value3, X_Axis + 8, Y_Axis, alpha_mode);
                }
            }

            //--- 十の位
            if (lap >= _Point1 && _Point3 > lap)
            {
                apdat_.DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, main.AppData.Random(9) + 1, X_Axis + 16, Y_Axis, alpha_mode);
            }
            else if (lap >= _Point3)
            {
                //数字
                if(value3 != 0 || value2 != 0)
                {
                    // The tens digit is drawn when either higher digit is non-zero, so 105 shows
                    // its inner zero while 7 shows a single digit.
                    apdat_.DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, value2, X_Axis + 16, Y_Axis, alpha_mode);
                }
            }

            //--- 一の位
            if (lap >= _Point1 && _Point4 > lap)
            {
                // The ones digit is always drawn once settled, so a rank of 0 or 100 still shows a
                // final 0.
                apdat_.DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, main.AppData.Random(9) + 1, X_Axis + 24, Y_Axis, alpha_mode);
            }
            else if (lap >= _Point4)
            {
                //数字
                apdat_.DrawNumImage(g, TYPE_MATERIAL_USE_ITEM_LIST, value1, X_Axis + 24, Y_Axis, alpha_mode);
            }




            //SEBをつけ足し
            main.AppData.resCom_.DrawSeb(g, 137, 111, 205, 1);


            //メンバーリスト
            clap_rank_clerk_1.Draw(g, (int)clap_rank_clerk_1.x_, (int)clap_rank_clerk_1.y_, clap_rank_clerk_1.frame_);
            // Each clap object is drawn at its own stored position and frame; this method only
            // renders them and does not advance them.
            clap_rank_clerk_2.Draw(g, (int)clap_rank_clerk_2.x_, (int)clap_rank_clerk_2.y_, clap_rank_clerk_2.frame_);
            clap_rank_clerk_3.Draw(g, (int)clap_rank_clerk_3.x_, (int)clap_rank_clerk_3.y_, clap_rank_clerk_3.frame_);
            clap_rank_clerk_4.Draw(g, (int)clap_rank_clerk_4.x_, (int)clap_rank_clerk_4.y_, clap_rank_clerk_4.frame_);

            //スライド
            if (frame_ > 150)
            {
                // star_Y is -50, so the strip is drawn at y 50 after negation.
                int star_Y = -30-20;

                // Clipping to the rank panel keeps the sliding strip from drawing outside it;
                // ClearClip must follow or later drawing stays clipped.
                g.SetClip(29, 85, 178, 25);

                main.AppData.resCom_.DrawSeb(g, 0, -star_Y, TYPE_SELECT_KYOUKA_COURSE, frame_ / 4);
                // (frame_ + 60) % 40 cycles 0–39, so move_x / 4 cycles frames 0–9, while the first
                // call uses frame_ / 4, which keeps growing. At frame_ 160, move_x is 20 and the
                // frames are 40 and 5.
                int move_x = (frame_ + 20 + 40) % 40;
                main.AppData.resCom_.DrawSeb(g, 0, -star_Y, TYPE_SELECT_KYOUKA_COURSE, move_x / 4);

                g.ClearClip();
            }



 
            //エフェクト
            if (frame_ >= TYPE_TAP_JOY && 130 > frame_)
            {
                // flash_frame counts from the effect start, and halving it advances the effect one
                // frame every two game frames.
                int flash_frame = frame_ - TYPE_TAP_JOY;
                main.AppData.resEffect_.DrawSeb(g, 121, 110, 3, flash_frame / 2);
            }
            


            //メッセージ
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);

                // The message line is a timeline: frames 1–60 show the title, 61–149 the previous
                // result, 151–180 the new rank, and above 180 congratulations. At exactly frame
                // 150 none of these ranges match.
                if (frame_ > 0 && 60 >= frame_)
                {
                    g.DrawString(LT("", title), 120, 175, 2);
                }

                if (frame_ > 60 && frame_ < 150)
                {
                    // allAwardResult_ is indexed by the same award id as the title, so this is the
                    // earlier result for this award.
                    int _last_status = main.AppData.allAwardResult_[checker];
                    // 1000 marks an award with no earlier attempt, which gets a lead-in line
                    // instead of a number.
                    if (_last_status == 1000)
                    {
                        g.DrawString2("今回初挑戦との事ですが順位は…", 120, 175, 2);
                    }
                    else
                    {
                        g.DrawString2(LT("", _last_status), 120, 175, 2);
                    }
                }

                if (frame_ > 150 && frame_ <= 180)
                {
                    g.DrawString(LT("", nowRank), 120, 175, 2);
                }

                if (frame_ > 180)
                {
                    g.DrawString("おめでとうございます!!", 120, 175, 2);
                }
            }


            {
                // The OK button and its touch region appear only from frame 220, after the reveal
                // has finished.
                if (frame_ >= 220)
                {
                    g.SetColor(main.AppData.COLOR_SELECT_FILL);
                    g.FillRect(99, 201, 40, 16);
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString("了解", 120, 204, 2);
                    main.AppData.resCom_.seb[6].Draw(g, 123 + 20, 206 + 4, main.AppData.resCom_.img);

                    // Touch id 2 is registered each frame the button is drawn, so it is available
                    // only from frame 220 on.
                    surface.GameView.AddTouch(2);
                }
            }
        }

        //*
        // 他店舗ランキングの招待画面
        // 
        // 
        //*
        public void DrawShopRankingInvitationWindow(Graphics g)
        {

            // The header shows the page as rankingSelect_ + 1 of 3, passing the two values as the
            // tab-separated string, e.g. "2\t3" on the second page.
            apdat_.DrawWindow(g, 220, 180, 10, LT("お菓子屋アワード <0>/<1>", (rankingSelect_ + 1) + "\t3"));
            apdat_.DrawBox(g, 18, 78, 220, 199);


            apdat_.DrawHasen(g, 20, 148, 199, 1);

            int subtract = 14;
            // Subtracting 14 from the x and adding it to the width widens the three boxes to the
            // left while keeping their right edge at 213.
            int put_X = 105 - subtract;
            int put_Y = 85;
            {
                // The first row box, for the current score, uses blue borders; the two rows below
                // use the same layout in orange tones.
                g.SetColor(255, 255, 255);
                g.FillRect(put_X, put_Y, 108 + subtract, 18);
                g.SetColor(146, 200, 249);
                g.DrawRect(put_X, put_Y, 108 + subtract, 18);
                g.SetColor(239, 249, 255);
                g.DrawRect(put_X + 1, put_Y + 1, 64, 16);
                g.SetColor(200, 231, 255);
                g.FillRect(put_X + 2, put_Y + 2, 63, 15);
            }

            {
                g.SetColor(255, 255, 255);
                g.FillRect(put_X, put_Y + 23, 108 + subtract, 18);
                g.SetColor(220, 171, 140);
                g.DrawRect(put_X, put_Y + 23, 108 + subtract, 18);
                g.SetColor(254, 247, 237);
                g.DrawRect(put_X + 1, put_Y + 23 + 1, 64, 16);
                g.SetColor(254, 217, 200);
                g.FillRect(put_X + 2, put_Y + 23 + 2, 63, 15);
            }

            {
                g.SetColor(255, 255, 255);
                g.FillRect(put_X, put_Y + 41, 108 + subtract, 18);
                g.SetColor(220, 171, 140);
                g.DrawRect(put_X, put_Y + 41, 108 + subtract, 18);
                g.SetColor(254, 247, 237);
                g.DrawRect(put_X + 1, put_Y + 41 + 1, 64, 16);
                g.SetColor(254, 217, 200);
                g.FillRect(put_X + 2, put_Y + 41 + 2, 63, 15);
            }

            


            // The current size is saved so it can be restored near the end; the font object is
            // changed in place and set back on g.
            Font font = g.GetFont(null);
            int bigger_font_size = font.GetSize();

            //左の文字
            if (!Jp())
            {
                // Non-Japanese text is drawn at size 10 so the labels fit the boxes.
                font.SetSize(10, true);
                g.SetFont(font);
            }


            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString("現在のｽｺｱ", put_X + 33, put_Y + 4, 2);
            g.DrawString("前回のｽｺｱ", put_X + 33, put_Y + 23 + 4, 2);
            g.DrawString("順位", put_X + 33, put_Y + 41 + 4, 2);


            //タイトル名
            int checker = 0;
            // ways_type becomes the award id of the next tier still to win in this category, or 0
            // once all four are won; it indexes the stored results further down.
            int ways_type = 0;

            string title = string.Empty;
            
            int last_score = 0;

            string outputTopMessage = string.Empty;
            string nextMessage = string.Empty;
            string last_ranking = string.Empty;

            //結果の表示の挿入先選定
            int insert_point = 0;
            // frame_point selects the category icon frame: 3 for clerk, 5 for satisfaction, 4 for
            // material.
            int frame_point = 0;

            //一番最初は当店舗用ランキング
            if (rankingSelect_ == 0)
            {
                // Tiers are checked from the top down, so the first win found fixes the tier.
                // checker counts won tiers, from 0 with nothing won up to 4 with all won.
                if (CheckAwardWin(10) == true)
                {
                    checker = 4;

                    //まず称号を先に渡して
                    ways_type = 0;

                    //店舗ごとの名前
                    title = "完全制覇";
                    //拡大メッセージ
                    outputTopMessage = "制覇おめでとうございます";
                }
                else if (CheckAwardWin(7) == true)
                {
                    ways_type = 10;

                    title = "銀河";
                    checker = 3;
                    outputTopMessage = "銀河一の店員を目指そう!!";
                }
                else if (CheckAwardWin(4) == true)
                {
                    ways_type = 7;

                    title = "世界";
                    checker = 2;
                    outputTopMessage = "世界に誇る店員を目指そう!";
                }
                else if (CheckAwardWin(1) == true)
                {
                    ways_type = 4;

                    title = "全国";
                    checker = 1;
                    outputTopMessage = "全国へ羽ばたく店員を目指そう";
                }
                else
                {
                    ways_type = 1;

                    title = "地方";
                    outputTopMessage = "田舎でNo.1の店員を目指そう";
                }


                // The current score uses the same sum as the clerk award on the ranking screen.
                int _make_okashi = CulcAllClerkStatusSum();

                last_score = _make_okashi;

                nextMessage = "<co=1655FF>全店員の調理・速さ・補充</co>";
                last_ranking = "の合計値で競います";
                frame_point = 3;
            }

            //次は他店舗用ランキング (満足アワード)
            if (rankingSelect_ == 1)
            {
                // Satisfaction award ids are 3, 6, 9 and 12 and are checked from the top tier
                // down.
                if (CheckAwardWin(12) == true)
                {
                    checker = 4;

                    //まず称号を先に渡して
                    ways_type = 0;

                    //店舗ごとの名前
                    title = "完全制覇";
                    //拡大メッセージ
                    outputTopMessage = "制覇おめでとうございます";

                    
                }
                else if (CheckAwardWin(9) == true)
                {
                    ways_type = 12;

                    title = "銀河";
                    checker = 3;
                    outputTopMessage = "銀河ｽｹｰﾙで満足させよう!!";
                }
                else if (CheckAwardWin(6) == true)
                {
                    ways_type = 9;

                    title = "世界";
                    checker = 2;
                    outputTopMessage = "世界規模で満足させよう!";
                }
                else if (CheckAwardWin(3) == true)
                {
                    ways_type = 6;

                    title = "全国";
                    checker = 1;
                    outputTopMessage = "全国レベルで満足させよう";
                }
                else
                {
                    ways_type = 3;

                    title = "地方";
                    outputTopMessage = "身近な人を満足させよう";
                }


                int _make_okashi = CulcAllCustomerLvSum();


                last_score = _make_okashi;

                nextMessage = "<co=1655FF>全お客の満足Lv</co>";
                last_ranking = "の合計値で競います";
                frame_point = 5;
            }

            //次は他店舗用ランキング (食材アワード)
            if (rankingSelect_ == 2)
            {
                // Material award ids are 2, 5, 8 and 11 and are checked from the top tier down.
                if (CheckAwardWin(11) == true)
                {
                    checker = 4;

                    //まず称号を先に渡して
                    ways_type = 0;

                    //店舗ごとの名前
                    title = "完全制覇";
                    //拡大メッセージ
                    outputTopMessage = "制覇おめでとうございます";

                }
                else if (CheckAwardWin(8) == true)
                {
                    ways_type = 11;

                    title = "銀河";
                    checker = 3;
                    outputTopMessage = "ﾚｱﾒﾀﾙを凌ぐ食材を目指そう!!";
                }
                else if (CheckAwardWin(5) == true)
                {
                    ways_type = 8;

                    title = "世界";
                    checker = 2;
                    outputTopMessage = "世界を轟かす食材を目指そう!";
                }
                else if (CheckAwardWin(2) == true)
                {
                    ways_type = 5;

                    title = "全国";
                    checker = 1;
                    outputTopMessage = "全国に名の知れた食材を目指そう";
                }
                else
                {
                    ways_type = 2;

                    title = "地方";
                    outputTopMessage = "ちょっと美味しい食材を目指そう";
                }


                int _make_okashi = CulcAllMaterialLvSum();


                last_score = _make_okashi;

                nextMessage = "<co=1655FF>全食材のLv</co>";
                last_ranking = "の合計値で競います";
                frame_point = 4;
            }



            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString2(nextMessage, 120, 152, 2);
            //フォントの一つ分下げる
            g.SetColor(main.AppData.COLOR_TEXT_BLUE);
            g.DrawString2(last_ranking, 120, 152 + 16, 2);

            //トップメッセージ
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString2(outputTopMessage, 120, 152 + 32, 2);

            //コーナー1つ目
            if (checker == 4)
            {
                // One sprite is drawn for each won tier, so checker 4 draws four frames and
                // checker 1 draws one.
                main.AppData.resCom_.DrawSeb(g, 176, 64-2, 154, 0);
                main.AppData.resCom_.DrawSeb(g, 185, 64-2, 154, 1);
                main.AppData.resCom_.DrawSeb(g, 198, 64-2, 154, 2);
                main.AppData.resCom_.DrawSeb(g, 212, 64-2, 154, 3);
            }
            else if (checker == 3)
            {
                main.AppData.resCom_.DrawSeb(g, 175, 64-2, 154, 0);
                main.AppData.resCom_.DrawSeb(g, 188, 64-2, 154, 1);
                main.AppData.resCom_.DrawSeb(g, 203, 64-2, 154, 2);
            }
            else if (checker == 2)
            {
                main.AppData.resCom_.DrawSeb(g, 188, 64-2, 154, 0);
                main.AppData.resCom_.DrawSeb(g, 200, 64-2, 154, 1);
            }
            else if (checker == 1)
            {
                main.AppData.resCom_.DrawSeb(g, 200, 64-2, 154, 0);
            }



            //章タイトル
            if (rankingSelect_ == 0)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                // Both parts go through LT separately, so the tier name and the award name can be
                // translated on their own.
                g.DrawString(LT(title) + LT("店員アワード"), 120, 63, 2);
            }
            else if (rankingSelect_ == 1)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(LT(title) + LT("満足アワード"), 120, 63, 2);
            }
            else if (rankingSelect_ == 2)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(LT(title) + LT("食材アワード"), 120, 63, 2);
            }




            //現在のスコア
            int now_score = last_score;
            // Current and previous scores share the same x position in their boxes.
            main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, now_score, put_X + 87, put_Y + 5, 2);



            //最後のスコア
            int last_ranking_value = main.AppData.allAwardResult_[ways_type];
            // Both arrays are read at the next tier's award id, so the previous rank and score
            // refer to the award still open, or to index 0 once everything is won.
            int last_ranking_value_temp = main.AppData.allAwardResultScore_[ways_type];
            // A stored score of 0 counts as no earlier attempt, and both the score and the rank
            // cells show a dash.
            if (last_ranking_value_temp != 0)
            {
                main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, last_ranking_value_temp, put_X + 87, put_Y + 28, 2);
                main.AppData.GetInstance().DrawNumImage(g, TYPE_CLEARPOINT, last_ranking_value, put_X + 87, put_Y + 46, 2);
            }
            else
            {
                g.DrawString("-", put_X + 87, put_Y + 28, 2);
                g.DrawString("-", put_X + 87, put_Y + 46, 2);
            }
            main.AppData.resCom_.DrawSeb(g, 200, 47+43, 205, 0);
            main.AppData.resCom_.DrawSeb(g, 200, 70+43, 205, 0);
            main.AppData.resCom_.DrawSeb(g, 200, 88+43, 205, 1);

            //称号を渡す
            if (checker == 0)
            {
                // insert_point copies checker but stops at 2, so three or four won tiers show the
                // same badge frame.
                insert_point = 0;
            }
            if (checker == 1)
            {
                insert_point = 1;
            }
            if (checker == 2)
            {
                insert_point = 2;
            }
            if (checker == 3)
            {
                insert_point = 2;
            }
            if (checker == 4)
            {
                insert_point = 2;
            }
            main.AppData.resEffect_.DrawSeb(g, 26, 44+43, 31, insert_point);

            main.AppData.resEffect_.DrawSeb(g, 38, 56+43, 31, frame_point);


 

            // Once all four tiers are won only a cleared label is shown, and no register button or
            // touch region is added.
            if (checker == 4)
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("クリア済", 120, 203, 2);
            }
            //まだ制覇してない時
            else
            {
                //ボタンを作る
                g.SetColor(249, 145, 156);
                g.FillRect(90, 201, 60, 15);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString("登録する", 120, 203, 2);
                //ボタンのセブ
                main.AppData.resCom_.seb[6].Draw(g, 155, 209, main.AppData.resCom_.img);





                //エンターと同等の立ち位置
                {
                    int r_wide = 120;
                    int r_height = 30;

                    // The touch region is much wider than the drawn button: 240 by 30 pixels
                    // centred on (120, 209), so it spans x 0–240 and y 194–224.
                    surface.GameView.AddTouch(g, 2, 120 - r_wide, 209 - r_height / 2, r_wide * 2, r_height);


                }


            }

            //フォントサイズを戻す
            font.SetSize(bigger_font_size, true);
            // Restoring the font here matters because the same font object is shared with other
            // drawing after this window.
            g.SetFont(font);

            //右矢印
            surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);

            //左矢印
            surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
        }

        /// <summary>
        /// Returns true only when the stored result for award_id is exactly 1, the value the
        /// ranking screen shows as a rank of 1; no bounds check is made on award_id.
        /// </summary>
        public bool CheckAwardWin(int award_id)
        {
            {
                //取得してるかどうか
                if (main.AppData.allAwardResult_[award_id] == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        //見た目ポイント
        //AとSの間が1000 S=1500  A=1500/4*3
        public int CulcPointAppearance(  int okashi_appearance )
        {
            //見た目ポイント
            int all_status = 0;

            //見た目の最大値
            int MAX_point = RANKING_CLERK_1;
            // Integer math scales the value to a percentage of RANKING_CLERK_1 and truncates it,
            // and the result is then clamped to at most 100.
            all_status = (okashi_appearance  * 100 / MAX_point);

            if (all_status > 100)
            {
                all_status = 100;
            }

            //0になったら1にしておきます
            if (all_status == 0)
            {
                // A truncated 0 is raised to 1 so a later multiplication in CulcRanking never
                // becomes zero from this factor.
                all_status = 1;
            }

            return all_status;
        }


        //おいしさポイント
        public int CulcPointTaste(  int okashi_taste)
        {
            int all_status = 0;
            int MAX_point = 500;

            // Scaled against 500 and truncated: 250 gives 50, 600 gives 120 and is capped at 100,
            // and 3 gives 0 and is raised to 1.
            all_status = (okashi_taste  * 100 / MAX_point);

            if (all_status > 100)
            {
                all_status = 100;
            }

            //0になったら1にしておきます
            if (all_status == 0)
            {
                all_status = 1;
            }

            return all_status;
        }

        //*
        // 全体のポイント計算
        // 
        //*
        public int CulcRanking(  int appear, int taste)
        {
            int rank = 0;
            int all_culc = 0;

            // With both inputs from the point helpers, 1–100 each, the product ranges from 1 to
            // 10000.
            all_culc += appear * taste;


            //色物ボーナスが貰えるかどうか
            int colerBonus = CulcColorBonus();



            //見栄え専用ボーナスが貰えるかどうか
            int decoBonus = CulcDecoBonus();



            //売り上げボーナス機能
            int wayouBonus = CulcWayouBonus();



            // All three bonus helpers return 0 as written, so the total is the product alone.
            all_culc += (colerBonus + decoBonus + wayouBonus);

            // Every 10 points improve the rank by one. With 50 and 50, the product is 2500 and the
            // value is 1000 - 250 = 750, giving rank 751. With 100 and 100 the value is 0, which
            // is not below 0, so the rank is 1.
            int rankingValue = 1000 - (all_culc / 10);

            //0より低い数値は1が選ばれるとしておく
            if (rankingValue < 0)
            {
                // A negative value, possible only when bonuses raise the total above 10000, is set
                // to 1 and then becomes rank 2 after the increment.
                rankingValue = 1;
            }

            rank = rankingValue;

            //順位なので1から始める
            rank = rank + 1;

            return rank;
        }

        //*
        // 色物ボーナス
        //*
        public int CulcColorBonus()
        {
            // Contributes nothing to CulcRanking because it always returns 0.
            int bonus = 0;

            return bonus;
        }

        //*
        // 見栄え専用ボーナス
        //*
        public int CulcDecoBonus()
        {
            int bonus = 0;

            return bonus;
        }

        //*
        // 売り上げボーナス機能
        //*
        public int CulcWayouBonus()
        {
            int bonus = 0;

            return bonus;
        }

        /// <summary>
        /// Draws only the frame of the mail-order result window: titled window, inner box and a
        /// white panel at the top; nothing is placed inside the panel here.
        /// </summary>
        public void DrawMailOrderResult(Graphics g)
        {
            apdat_.DrawWindow(g, 200, 180, 0, "通信販売結果報告");
            apdat_.DrawBox(g, 24, 54, 216, 200);

            //四角形
            g.SetColor(255, 255, 255);
            // The white panel covers x 30–210 and y 60–127 inside the box drawn above.
            g.FillRect(30, 60, 180, 67);
        }

    }
}
