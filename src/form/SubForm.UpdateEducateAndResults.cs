/*
 * Runs the third stage of SubForm's per-frame update, choosing behaviour by type_ and handing any
 * other type to Update4(). It covers clerk training (a medal cost, a timed animation, then stat
 * growth with a random great success and diminishing returns), the training result, a shop ranking
 * award, item composition and equipment choice, special bonus windows, the place, time and plan
 * screens for travelling sales, the sales result and several treasure result lists. Most branches
 * count frame_, read key codes from canvas_, and end the frame by returning Pop() or Push(...);
 * dialog_ brings a confirmation's result back on a later frame.
 */
using System;

using bririlin;
using bririlin.unity.util;
using bririlin.unity;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
        //更新処理3
        public bool Update3()
        {
            // Training runs in phases. While educateNow_ counts down the clerk animates, and
            // growth is applied on the update where it reaches 0. educateDrawUpStatus_ then counts
            // down the stat display, and educateDrawFukidashi_ handles the speech bubble. A new
            // session and cursor moves are accepted only when all three counters are 0.
            if (type_ == TYPE_EDUCATE)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
				educateHuman_.UpdateFukidashi (true);
                if (educateNow_ > 0)
                {
					educateHuman_.Update ();
                    educateNow_--;
                    if (educateNow_ == 0)
                    {
                        // The clerk is found through clerkManage_ at clerkSelectNow_. The chosen
                        // course index is select_ + scrollPageNow_, and it selects the growth
                        // parameters, the difficulty and, further down, the medal cost.
                        game.Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]);

                        int[] param = GetEducateParamGrowth(select_ + scrollPageNow_);

                        int param1 = param[0];
                        int param2 = param[1];
                        int param3 = param[2];
                        int exp1 = 0;
                        int exp2 = 0;
                        int exp3 = 0;

                        // GetEducateGrowth turns each course parameter into base experience for
                        // making speed, speed and charge, in that order.
                        exp1 = GetEducateGrowth(param1);
                        exp2 = GetEducateGrowth(param2);
                        exp3 = GetEducateGrowth(param3);

                        // The before-values subtract item boosts, so the diminishing-return bands
                        // below depend on the clerk's own stat without boosts.
                        educateBefore_make_ = human.makingSpeed_ - human.item_boost_make;
                        educateBefore_speed_ = human.speed_ - human.item_boost_speed;
                        educateBefore_charge_ = human.charge_ - human.item_boost_charge;

                        int difficulty = 0;
                        difficulty = GetEducateDifficult(select_ + scrollPageNow_);

                        // A great success needs Random(difficulty) to return 1. A clerk with more
                        // than 12 earlier great successes must also pass a Random(2) == 1 roll,
                        // which limits repeat great successes.
                        if (main.AppData.Random (difficulty) == 1) {
                            if (human.greatSuccessAmount_ > 12) {
                                if (main.AppData.Random (2) == 1)
                                    educateGreatSuccess_ = true;
                                else
                                    educateGreatSuccess_ = false;
                            } else {
                                educateGreatSuccess_ = true;
                            }
                        } else
                            educateGreatSuccess_ = false;

                        if(educateGreatSuccess_)
                        {
                            // A great success multiplies each gain by 2.2 with truncation, e.g. 7
                            // gives 15, and adds one to the clerk's greatSuccessAmount_.
                            exp1 = (int)(exp1 * 2.2);
                            exp2 = (int)(exp2 * 2.2);
                            exp3 = (int)(exp3 * 2.2);
                            human.greatSuccessAmount_++;
                        }

                        // Diminishing returns by base stat: 201–300 divides the gain by 1.6,
                        // 301–400 by 3, 401–480 by 6, 481–580 by 12, 581–650 by 16 and above 650
                        // by 20, all truncating. The bands do not overlap, so each stat gets at
                        // most one division, and stats of 200 or less keep the full gain. E.g.
                        // base speed 350 with a gain of 20 gives 20 / 3 = 6.
                        if(educateBefore_make_ > 200 &&
                            educateBefore_make_ <= 300)
                        {
                            exp1 = (int)(exp1 / 1.6);
                        }
                        if(educateBefore_speed_ > 200 &&
                            educateBefore_speed_ <= 300)
                        {
                            exp2 = (int)(exp2 / 1.6);
                        }
                        if(educateBefore_charge_ > 200 &&
                            educateBefore_charge_ <= 300)
                        {
                            exp3 = (int)(exp3 / 1.6);
                        }

                        if(educateBefore_make_ > 300 &&
                            educateBefore_make_ <= 400)
                        {
                            exp1 = exp1 / 3;
                        }
                        if(educateBefore_speed_ > 300 &&
                            educateBefore_speed_ <= 400)
                        {
                            exp2 = exp2 / 3;
                        }
                        if(educateBefore_charge_ > 300 &&
                            educateBefore_charge_ <= 400)
                        {
                            exp3 = exp3 / 3;
                        }

                        if(educateBefore_make_ > 400 &&
                            educateBefore_make_ <= 480)
                        {
                            exp1 = exp1 / 6;
                        }
                        if(educateBefore_speed_ > 400 &&
                            educateBefore_speed_ <= 480)
                        {
                            exp2 = exp2 / 6;
                        }
                        if(educateBefore_charge_ > 400 &&
                            educateBefore_charge_ <= 480)
                        {
                            exp3 = exp3 / 6;
                        }

                        if(educateBefore_make_ > 480 &&
                            educateBefore_make_ <= 580)
                        {
                            exp1 = exp1 / 12;
                        }
                        if(educateBefore_speed_ > 480 &&
                            educateBefore_speed_ <= 580)
                        {
                            exp2 = exp2 / 12;
                        }
                        if(educateBefore_charge_ > 480 &&
                            educateBefore_charge_ <= 580)
                        {
                            exp3 = exp3 / 12;
                        }

                        if(educateBefore_make_ > 580 &&
                            educateBefore_make_ <= 650)
                        {
                            exp1 = exp1 / 16;
                        }
                        if(educateBefore_speed_ > 580 &&
                            educateBefore_speed_ <= 650)
                        {
                            exp2 = exp2 / 16;
                        }
                        if(educateBefore_charge_ > 580 &&
                            educateBefore_charge_ <= 650)
                        {
                            exp3 = exp3 / 16;
                        }

                        if(educateBefore_make_ > 650)
                        {
                            exp1 = exp1 / 20;
                        }
                        if(educateBefore_speed_ > 650)
                        {
                            exp2 = exp2 / 20;
                        }
                        if(educateBefore_charge_ > 650)
                        {
                            exp3 = exp3 / 20;
                        }

                        // Each gain is trimmed so that the base value plus the gain stays at 9999
                        // or less.
                        if(educateBefore_make_ + exp1 > 9999)
                        {
                            exp1 = 9999 - educateBefore_make_;
                        }
                        if(educateBefore_speed_ + exp2 > 9999)
                        {
                            exp2 = 9999 - educateBefore_speed_;
                        }
                        if(educateBefore_charge_ + exp3 > 9999)
                        {
                            exp3 = 9999 - educateBefore_charge_;
                        }

                        // The gain is added to the boosted stat, so the clamps below still cap the
                        // total at 9999 after item boosts are counted.
                        human.makingSpeed_ += exp1;
                        human.speed_ += exp2;
                        human.charge_ += exp3;

                        if(human.makingSpeed_ > 9999)
                        {
                            human.makingSpeed_ = 9999;
                        }
                        if(human.speed_ > 9999)
                        {
                            human.speed_ = 9999;
                        }
                        if(human.charge_ > 9999)
                        {
                            human.charge_ = 9999;
                        }

                        // The applied gains are kept for the result display. Sound 27 plays only
                        // when at least one gain is positive.
                        educateUp_make_ = exp1;
                        educateUp_speed_ = exp2;
                        educateUp_charge_ = exp3;
                        if (exp1 > 0 || exp2 > 0 || exp3 > 0) {
							main.AppData.GetInstance().PlaySe(27);
						}

						// Restarting the clerk's frame and setting educateDrawUpStatus_ to 110
						// starts the stat display. save_.ints[65] rises by one for each completed
						// session.
						educateHuman_.frame_ = 0;
						educateDrawUpStatus_ = 110;
                        apdat_.save_.ints[65]++;
                    }
                }
                else if(educateDrawUpStatus_ > 0)
                {
                    // Sound 21 plays on the frame the display countdown reads 39. When the
                    // countdown reaches 0, the bubble phase starts at 50.
                    if (educateDrawUpStatus_ == 39)
                    {
                        main.AppData.GetInstance().PlaySe(21);
                    }
                    educateDrawUpStatus_--;
                    if(educateDrawUpStatus_ == 0)
                    {
                        educateDrawFukidashi_ = 50;
                    }

                }
                else if(educateDrawFukidashi_ > 0)
                {
                    // The first bubble frame lowers 50 to 49. From then on the bubble waits for
                    // key 0x100000, which restores the soft labels and clears both the bubble and
                    // the great-success flag.
                    if(educateDrawFukidashi_ < 50)
                    {
                        if(canvas_.CheckKeyPulse(0x100000))
                        {
                            SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
                            educateDrawFukidashi_ = 0;
                            educateGreatSuccess_ = false;
                        }
                    }
                    else
                    {
                        educateDrawFukidashi_--;
                        if(educateDrawFukidashi_ <= 0)
                        {
                            SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
                        }
                    }
                }
                else if(
                    canvas_.CheckKeyPulse(0x100000) &&
                    educateNow_ == 0 &&
                    educateDrawUpStatus_ == 0 &&
                    educateDrawFukidashi_ == 0)
                {
                    // Starting a session costs GetEducateMedal for the selected course. If
                    // SubMedal succeeds, educateNow_ is set to 46 so the animation lasts 46
                    // updates, both soft labels become label 0, a random commentId of 0 or 1 is
                    // picked and an auto save is requested. If it fails, a not-enough-medals
                    // dialog is pushed instead.
                    int tool = GetEducateMedal(select_ + scrollPageNow_);
                    if (apdat_.SubMedal(tool)) {
                        educateNow_ = 46;
                        SetSoftLabel (main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
                        if (main.AppData.Random (2) == 0) {
                            commentId = 0;
                        } else {
                            commentId = 1;
                        }
                        GameForm.SetAutoSave ();
                    } else {
                        Push (MakeDialog ("満足ﾒﾀﾞﾙが足りません"));
                    }
                }

                // Owning item 3 turns on a scrolling course list. select_ stays within 0..4, and
                // scrollPageNow_ shifts at the edges, wrapping from (select 0, page 0) to (4, 4)
                // and back. Without the item only select_ changes.
                bool wasHaveTool = false;
                if(GameForm.CheckHaveItem(3)) {
                    wasHaveTool = true;
                }

                if(canvas_.CheckKeyRepeat(0x20000) &&
                    educateNow_ == 0 &&
                    educateDrawUpStatus_ == 0 &&
                    educateDrawFukidashi_ == 0)
                {
                    if (wasHaveTool)
                    {
                        if(select_ == 0)
                        {
                            if(scrollPageNow_ == 0)
                            {
                                scrollPageNow_ = 4;
                                select_ = 4;
                            }
                            else {
                                scrollPageNow_--;
                            }
                        }
                        else
                        {
                            select_--;
                        }
                    }
                    else {
                        select_--;
                    }

                }
                else if(canvas_.CheckKeyRepeat(0x80000) &&
                         educateNow_ == 0 &&
                         educateDrawUpStatus_ == 0 &&
                         educateDrawFukidashi_ == 0)
                {
                    if (wasHaveTool)
                    {
                        if(select_ == 4)
                        {
                            if(scrollPageNow_ == 4)
                            {
                                select_ = 0;
                                scrollPageNow_ = 0;
                            }
                            else {
                                scrollPageNow_++;
                            }
                        }
                        else
                        {
                            select_++;
                        }
                    }
                    else {
                        select_++;
                    }
                }

                // hireNum counts the non-negative entries in clerkManage_. clerkSelectNow_ wraps
                // between 0 and hireNum - 1, e.g. with 3 clerks, stepping down from 0 gives 2.
                // With no hired clerks it settles at 0.
                int hireNum = 0;
                for(int i = 0; i < GameForm.clerkManage_.Length; i++) {
                    if(GameForm.clerkManage_[i] >= 0)hireNum++;
                }

                if(canvas_.CheckKeyRepeat(0x10000) && educateNow_ == 0 && educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0)
				{
                    clerkSelectNow_--;
                } else if(canvas_.CheckKeyRepeat(0x40000) && educateNow_ == 0 && educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0)
				{
                    clerkSelectNow_++;
				}

                if(clerkSelectNow_ > hireNum - 1)
                {
                    clerkSelectNow_ = 0;
                }

                if(clerkSelectNow_ < 0)
                {
                    clerkSelectNow_ = hireNum - 1;
                }

                // Leaving clears educateGreatSuccess_, so the next training screen does not start
                // with the flag set.
                if (apdat_.IsPushSoftLabel (3)) {
                    educateGreatSuccess_ = false;
                    return Pop ();
                }
            }
            else if(type_ == TYPE_EDUCATE_RESULT)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
                // The first key press before frame 200 jumps to frame 200, and a key press after
                // that closes the result.
                if (canvas_.CheckKeyPulse (0x100000)) {
                    if (frame_ < 200) {
                        frame_ = 200;
                    } else {
                        return Pop ();
                    }
                }
            }

            else if(type_ == TYPE_SHOP_RANKING)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
                // After frame 150 all four clapping clerks are put in state 15. The award is paid
                // only on a key press after frame 220.
                if(frame_ > 150)
                {
                    clap_rank_clerk_1.state_ = 15;
                    clap_rank_clerk_2.state_ = 15;
                    clap_rank_clerk_3.state_ = 15;
                    clap_rank_clerk_4.state_ = 15;

                }

                clap_rank_clerk_1.Update();
                clap_rank_clerk_2.Update();
                clap_rank_clerk_3.Update();
                clap_rank_clerk_4.Update();

                if(canvas_.CheckKeyPulse(0x100000) && frame_ > 220)
                {
                    // save_.ints[TYPE_LABO_EVENT_NG] holds the current award index. Rank and
                    // points are stored under that index, and the index is reset to 0 after the
                    // payout.
                    main.AppData.allAwardResult_[apdat_.save_.ints[TYPE_LABO_EVENT_NG]] = nowRank;
                    main.AppData.allAwardResultScore_[apdat_.save_.ints[TYPE_LABO_EVENT_NG]] = award_point;

                    int medalammount = 0;
                    // First place pays a one-time premium reward for each award index. Each index
                    // maps to its own save slot, 125..136, with index 9 using HUMAN_ID_MYSELF as
                    // its slot. If that slot is already 1, the regular medal reward is paid
                    // instead. An index not listed leaves flagwasTicket false.
                    if (nowRank == 1)
                    {
                        // 一位だったらもしプレミアムメダルを取っていなければプレミアムメダルを
                        // 取っていれば満足メダルを

                        bool flagwasTicket = false;

                        switch (apdat_.save_.ints[TYPE_LABO_EVENT_NG])
                        {
                            case 1:
                                if (apdat_.save_.ints[125] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 4:
                                if (apdat_.save_.ints[126] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 7:
                                if (apdat_.save_.ints[127] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 10:
                                if (apdat_.save_.ints[128] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 3:
                                if (apdat_.save_.ints[129] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 6:
                                if (apdat_.save_.ints[130] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 9:
                                if (apdat_.save_.ints[HUMAN_ID_MYSELF] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 12:
                                if (apdat_.save_.ints[132] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 2:
                                if (apdat_.save_.ints[133] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 5:
                                if (apdat_.save_.ints[134] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 8:
                                if (apdat_.save_.ints[135] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                            case 11:
                                if (apdat_.save_.ints[136] == 1)
                                {
                                    flagwasTicket = true;
                                }
                                break;
                        }

                        if (flagwasTicket)
                        {
                            // The premium was already claimed for this index, so the regular medal
                            // amount for index and rank is paid.
                            medalammount = GetAwardRewardMedal(apdat_.save_.ints[TYPE_LABO_EVENT_NG], nowRank);
                            Push(MakeEventForm(LT("", medalammount)));
                            apdat_.AddMedal(medalammount);
                        }
                        else
                        {   
                            // The premium amount is scaled by TicketRate, paid as platinum medals,
                            // and its slot is marked 1. This switch must map the same indices to
                            // the same slots as the check above.
                            medalammount = GetAwardRewardPremium(apdat_.save_.ints[TYPE_LABO_EVENT_NG], nowRank);
                            medalammount = main.AppData.TicketRate(medalammount);
                            Push(MakeEventForm(LT("",medalammount)));
                            apdat_.AddPlatinumMedal(medalammount);

                            switch (apdat_.save_.ints[TYPE_LABO_EVENT_NG])
                            {
                                case 1:
                                    apdat_.save_.ints[125] = 1;
                                    break;
                                case 4:
                                    apdat_.save_.ints[126] = 1;
                                    break;
                                case 7:
                                    apdat_.save_.ints[127] = 1;
                                    break;
                                case 10:
                                    apdat_.save_.ints[128] = 1;
                                    break;
                                case 3:
                                    apdat_.save_.ints[129] = 1;
                                    break;
                                case 6:
                                    apdat_.save_.ints[130] = 1;
                                    break;
                                case 9:
                                    apdat_.save_.ints[HUMAN_ID_MYSELF] = 1;
                                    break;
                                case 12:
                                    apdat_.save_.ints[132] = 1;
                                    break;
                                case 2:
                                    apdat_.save_.ints[133] = 1;
                                    break;
                                case 5:
                                    apdat_.save_.ints[134] = 1;
                                    break;
                                case 8:
                                    apdat_.save_.ints[135] = 1;
                                    break;
                                case 11:
                                    apdat_.save_.ints[136] = 1;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Other ranks get the medal reward for the index and rank, and the amount
                        // is filled into <0>.
                        medalammount = GetAwardRewardMedal(apdat_.save_.ints[TYPE_LABO_EVENT_NG], nowRank);
                        Push(MakeEventForm(LT("賞金として満足ﾒﾀﾞﾙを<br><0>枚もらいました!!", medalammount + "")));
                        apdat_.AddMedal(medalammount);
                    }

                    apdat_.save_.ints[TYPE_LABO_EVENT_NG] = 0;
                    return Pop();
                }
            } else if(type_ == TYPE_ITEM_COMPOTISION_INFO) {
                frame_ = (frame_ + 1) % int.MaxValue;

                int[] compEstimateList = data.MoveItem.GetCompositionEstimateList();

                // Keys 0x10000 and 0x40000 step equipSelect_ through the estimate list, wrapping
                // over GetCompositionEstimateListAmount(). Each step updates the shown item id and
                // sets pageAdjust_ to the page of 6 entries that holds it, e.g. entry 13 gives
                // page 2.
                if(canvas_.CheckKeyPulse(0x10000)  ) {
                    equipSelect_--;
                    if(equipSelect_ < 0) {
                        equipSelect_ = data.MoveItem.GetCompositionEstimateListAmount() - 1;
                    }
                    compInfoItemId_ = compEstimateList[equipSelect_];
                    pageAdjust_ = equipSelect_ / 6;

                } else if(canvas_.CheckKeyPulse(0x40000)  ) {
                    equipSelect_++;
                    if(equipSelect_ >= data.MoveItem.GetCompositionEstimateListAmount()) {
                        equipSelect_ = 0;
                    }
                    compInfoItemId_ = compEstimateList[equipSelect_];
                    pageAdjust_ = equipSelect_ / 6;

                } else if(canvas_.CheckKeyPulse(0x100000)  ) {
                    // 合成方向に飛ぶ
                    // 素材が足りてるかチェック
                    int[] info = data.MoveItem.GetComposition(compInfoItemId_);
                    // info holds three (item id, count) pairs. A pair with a negative id or a zero
                    // count is skipped, and any pair with fewer owned items than its count blocks
                    // the composition.
                    bool possible = true;
                    if(info[0] >= 0 && info[1] > 0) {
                        if(GameForm.haveEquipItemAll_[info[0]] >= info[1]) {
                        } else {
                            possible = false;
                        }
                    }
                    if(info[2] >= 0 && info[3] > 0) {
                        if(GameForm.haveEquipItemAll_[info[2]] >= info[3]) {
                        } else {
                            possible = false;
                        }
                    }
                    if(info[4] >= 0 && info[5] > 0) {
                        if(GameForm.haveEquipItemAll_[info[4]] >= info[5]) {
                        } else {
                            possible = false;
                        }
                    }

                    if(possible) {
                        //所持数限界？
                        if(GetEquipHaveAmount(compInfoItemId_) >= TYPE_RECIPE_LABO) {
                            string talk="<co=0066cc><0></co>は所持数限界に達しています!!";
                            talk=StringUtil.Replace(LT(talk),"<0>",data.MoveItem.GetCompName(compInfoItemId_));
                            return Push(MakeTalkForm(talk));
                        }

                        //作製側を増やす
                        GameForm.AddNewMoveItem(compInfoItemId_);

                        // The product is added first, and then each material pair with a positive
                        // count is subtracted from the owned items.
                        if(info[1] > 0) {
                            GameForm.SubNewMoveItem(info[0],info[1]);
                        }
                        if(info[3] > 0) {
                            GameForm.SubNewMoveItem(info[2],info[3]);
                        }
                        if(info[5] > 0) {
                            GameForm.SubNewMoveItem(info[4],info[5]);
                        }

                        //合成しました!の表示
                        string msg=LT("<0><br>を合成しました！",data.MoveItem.GetCompName(compInfoItemId_));
                        return Push(MakeEventForm(msg));
                    }
                }

                if(apdat_.IsPushSoftLabel(3)) {
                    return Pop();
                }
            }

            else if (type_ == 75)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
                // A pending pageAdjust_ is applied to page_ once and then reset to -1.
                if(pageAdjust_ != -1) {
                    page_ = pageAdjust_;
                    pageAdjust_ = -1;
                }

                // Page moves wrap over 0..pageMaxNow_ inclusive and are ignored when pageMaxNow_
                // is 0.
                if(canvas_.CheckKeyRepeat(0x10000)  ) {
                    if(pageMaxNow_ > 0) {
                        page_--;
                        if(page_ < 0) {
                            page_ = pageMaxNow_ - 0;
                        }
                    }
                } else if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    if(pageMaxNow_ > 0) {
                        page_++;
                        if(page_ > pageMaxNow_ - 0) {
                            page_ = 0;
                        }
                    }
                }

                if(canvas_.CheckKeyPulse(0x100000)  ) {
                    // コンポ情報へ飛ぶ
                    // どの項目を見てるか

                    int[]compEstimateList = data.MoveItem.GetCompositionEstimateList();
                    int compNowIdBase = 0;
                    int scrollAmount = 0;
                    for(int i2 = 0; i2 < compEstimateList.Length; i2++) {
                        if(compEstimateList[i2] == -1) {
                            break;
                        }
                        scrollAmount++;
                    }
                    compNowIdBase = scrollAmount;

                    // Pushes the composition info form for the entry at equipSelect_ in the
                    // estimate list.
                    return Push(MakeItemCompositionInfoForm(compEstimateList[equipSelect_]));

                } else if(apdat_.IsPushSoftLabel(3)) {
                    if (type_ == TYPE_SELECT_EQUIP) {
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    return Pop();
                }
            } else if(type_ == TYPE_SELECT_EQUIP) {
                frame_ = (frame_ + 1) % int.MaxValue;

                // Paging works the same way as above, wrapping over 0..pageMaxNow_.
                if(canvas_.CheckKeyRepeat(0x10000)  ) {
                    if(pageMaxNow_ > 0) {
                        page_--;
                        if(page_ < 0) {
                            page_ = pageMaxNow_ - 0;
                        }
                    }
                } else if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    if(pageMaxNow_ > 0) {
                        page_++;
                        if(page_ > pageMaxNow_ - 0) {
                            page_ = 0;
                        }
                    }
                }

                if (type_ == TYPE_SELECT_EQUIP) {
                    if(canvas_.CheckKeyPulse(0x100000)  ) {

                        // An item that is already equipped gets a dialog, and the form stays open.
                        // Otherwise the item is equipped into slot equipItemSelect_, and the form
                        // closes.
                        if(CheckItemEquip(((data.MoveItem) GameForm.haveEquipItemTemp_.ElementAt(equipSelect_)).id_)) {
                            drawMoveSaleWindow_ = true;
                            dialog_ = MakeDialog("そのアイテムは装備されています");
                            Push(dialog_);
                            GameForm.CheckMoveSalesBackBlack();
                        } else {
                            ((data.MoveItem) GameForm.haveEquipItemTemp_.ElementAt(equipSelect_)).EquipTargetSlot(equipItemSelect_);

                            //戻る
                            GameForm.CheckMoveSalesBackBlack();
                            return Pop();
                        }
                    }
                }

                if(apdat_.IsPushSoftLabel(3)) {
                    if (type_ == TYPE_SELECT_EQUIP) {
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    return Pop();
                }
            }
            else if (type_ == TYPE_SPECIAL_MINI_MAKE_HEAL
                 || type_ == TYPE_SPECIAL_MINI_MAKE_LIMIT_UP
                 || type_ == TYPE_SPECIAL_MINI_USE_ITEM_BONUS
                 || type_ == TYPE_SPECIAL_WEEKLY_BONUS
                 || type_ == 96
                 || type_ == TYPE_SPECIAL_MINI_WINDOW_GET_TICKET)
            {
                // The heal window restores make points and saves only on its first frame, while
                // frame_ is still 0.
                if(type_ == TYPE_SPECIAL_MINI_MAKE_HEAL) {
                    if (frame_ == 0) {
                        GameForm.FullHealMakePoint();
                        apdat_.SaveGame(true);
                    }
                    frame_ = (frame_ + 1) % int.MaxValue;
                }else if(type_ == TYPE_SPECIAL_WEEKLY_BONUS) {
                    // The weekly bonus window sets its own soft labels every frame. Key 0x100000
                    // or soft label 3 closes it before the shared handling below.
                    frame_ = (frame_ + 1) % int.MaxValue;
                    main.AppData.resCom_.seb[399].Frame();
                    SetSoftLabel(main.AppData.softLabels_[45], main.AppData.softLabels_[3], null, null);
                    if (canvas_.CheckKeyPulse(0x100000) || apdat_.IsPushSoftLabel(3))
                    {
                        return Pop();
                    }else if (apdat_.IsPushSoftLabel(45))
                    {
						// flag_list[167] marks the first visit. The first time, four explanation
						// talk forms are pushed and the flag is set. Later visits push the install
						// form and then call Pop.
						if (!GameForm.flag_list [167]) {
							Push(MakeTalkForm(-1, "ここでは…<br>大量にチケットがゲットできるチャンスがありそうです！"));
							Push(MakeTalkForm(-1, "どうやら、指定のゲームをインストールして、また創作♪パティシエ部を起動し、この画面に戻ることで…"));
							Push(MakeTalkForm(-1, "チケットゲット！<br>となるようですね。"));
							Push(MaketalkInstallBonusform("まずは<co=ff0000>無料のゲーム</co>で受け取れるかを確認してみるのをおすすめいたします。"));
							GameForm.flag_list[167] = true;
						} else {
							Push(new system.form.InstallForm(0));
							Pop();
                        }
                    }
                }else {
                    frame_ = (frame_ + 1) % int.MaxValue;
                }

                // In the other special windows, the first key press before frame 100 jumps to
                // frame 100, and the next press closes.
                if (canvas_.CheckKeyPulse (0x100000)) {
                    if (frame_ < 100) {
                        frame_ = 100;
                    } else {
                        return Pop ();
                    }
                }
                if (apdat_.IsPushSoftLabel (3)) {
                    // With header_ SPECIAL_TOP_GET_NEW_PRODUCT_SKILL, leaving also makes the game
                    // form current after the pop.
                    if (header_ == SPECIAL_TOP_GET_NEW_PRODUCT_SKILL) {
                        Pop();
                        return formMan_.ChangeCurrentForm (apdat_.frmGame_, false);//一度シーンを切り替えているのでなかったことにしない
                    }
                    return Pop ();
                }
            }
            else if(type_ == TYPE_SELECT_PLACE) {
                frame_ = (frame_ + 1) % int.MaxValue;

                // size is the highest selectable place index. A result of 10 becomes 9, and 11 or
                // more becomes 10. thisPlaceIdSelect_ wraps over 0..size.
                int size = GameForm.GetMoveAvailPlaceAmount(GameForm.GetMoveSaleLv() + 1);
                size--;
                size++;
                if(size == 10) size = 9;

                if(size >= 11) size = 10;

                if(canvas_.CheckKeyRepeat(0x10000)  ) {
                    thisPlaceIdSelect_--;
                    if(thisPlaceIdSelect_ < 0) {
                        thisPlaceIdSelect_ = size;
                    }
                    scrollPageNow_ = 0;
                    scrollValue_ = 0;

                    // Changing the place resets the scroll and refreshes the customers shown,
                    // through SetNowAppearCustomer.
                    SetNowAppearCustomer();

                } else if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    thisPlaceIdSelect_++;
                    if(thisPlaceIdSelect_ > size) {
                        thisPlaceIdSelect_ = 0;
                    }
                    scrollPageNow_ = 0;
                    scrollValue_ = 0;

                    SetNowAppearCustomer();
                }

                //スクロール
                if(canvas_.CheckKeyRepeat(0x20000)  ) {
                    // The scroll wraps over 0..scrollMax_. A confirm is accepted only on scroll
                    // page 0, and it copies the selection into thisPlaceId_.
                    scrollPageNow_--;
                    if(scrollPageNow_ < 0) {
                        scrollPageNow_ = scrollMax_;
                    }
                } else if(canvas_.CheckKeyRepeat(0x80000)  ) {
                    scrollPageNow_++;
                    if(scrollPageNow_ > scrollMax_) {
                        scrollPageNow_ = 0;
                    }
                }

                if(canvas_.CheckKeyPulse(0x100000) && scrollPageNow_ == 0) {
                    GameForm.CheckMoveSalesBackBlack();
                    thisPlaceId_ = thisPlaceIdSelect_;
                    return Pop();
                } else if(apdat_.IsPushSoftLabel(3)) {
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
            }

            else if (type_ == TYPE_MOVE_SALES_RESULT)
            {
                // gotoWairoShop is set when no ticket was available. The next update pushes the
                // shop form once and clears the flag.
                if (gotoWairoShop) {
                    gotoWairoShop = false;
                    return Push(MakeTestWairoShopForm());
                }
                // A failed sale brings every timing threshold forward by 32 frames, e.g. with
                // countRollFrame_ 20 the close keys become active at frame 150, or at 118 after a
                // failure.
                int add = 0;
                if (!successMoveSale) {
                    add = -32;
                }
                if(frame_ >= 130 + countRollFrame_ + add &&
                    resultOpenTresure_ == false)
                {
                    SetSoftLabel(main.AppData.softLabels_[34], main.AppData.softLabels_[0], null, null);
                }

                if (resultOpenTresure_) {
                    SetSoftLabel (main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
                }

                // dialogId TYPE_RECIPE_LABO is the ticket confirmation. Yes, with at least
                // TicketRate(1) tickets, spends them and settles items and money. Yes without
                // tickets sets gotoWairoShop and shows a talk form. No opens a second confirmation
                // with id 100, whose yes discards the events and sends the clerk home.
                if(dialog_ != null)
                {
                    int result = dialog_.result_;
                    int dialogId = dialog_.dialogId_;
                    dialog_ = null;
                    if(result == 0)
                    {
                        if(dialogId == TYPE_RECIPE_LABO) {
                            if (apdat_.GetPlatinumMedal() >= main.AppData.TicketRate(1)) {
                                apdat_.SubPlatinumMedal (main.AppData.TicketRate(1));

                                GameForm.SwapStockItemToEventItem();

                                GameForm.GetMoveSalesMoney();

                                GameForm.showMoveSellInfo_ = false;
                                GameForm.SaveLogToPastLog();

                                // When tresureEventRare_[0] is outside 1..3 there is no treasure
                                // step: the occurrences are cleared, the game is saved and the
                                // form closes. Otherwise resultOpenTresure_ switches the form into
                                // the treasure phase.
                                if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3) {
                                    GameForm.allMoveSellOccurenece_.RemoveAllElements();
                                }
                                if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3) {
                                    apdat_.SaveGame (true);
                                    return Pop ();
                                }
                                resultOpenTresure_ = true;

                            } else {
                                gotoWairoShop = true;
                                return Push(MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません…ﾁｹｯﾄｼｮｯﾌﾟへ行きます。"));
                            }
                        }
                        else if (dialogId == 100)
                        {
                            GameForm.SaveLogToPastLog();

                            GameForm.allMoveSellOccurenece_.RemoveAllElements();

                            GameForm.InitTresureEvent();
                            GameForm.InitDiscoverTempItem();

                            Push(MakeTalkForm("ではこれから帰還させます。"));
                            apdat_.SaveGame (true);
                            return Pop();
                        }
                    } else {
                        if(dialogId == TYPE_RECIPE_LABO)
                        {
                            dialog_ = MakeDialog("獲得したお宝と売上金を<br>諦めて帰宅します", BUTTONSTR_HAI_IIE);
                            dialog_.dialogId_ = 100;
                            return Push(dialog_);
                        }
                        else if (100 == dialogId)
                        {
                        }
                    }
                }

                frame_ = (frame_ + 1) % int.MaxValue;

                GameForm.DoTresureMedal();
                GameForm.UpdateBurstMedalSubform();

                // In the treasure phase only the bubble, the event items and the result window are
                // updated each frame, and the experience and key handling below are skipped.
                if (resultOpenTresure_)
                {
                    UpdateTresureFukidashi();

                    resultOpenTresureFrame_ = (resultOpenTresureFrame_ + 1) % int.MaxValue;

                    GameForm.UpdateEventItem();

                    CheckMakeTresureResultWindow();

                    return true;
                }

				// wasLv18 is true when the next level equals TYPE_RECIPE_LABO. In that case the
				// per-frame feed does not call AddMoveSaleExp, but it still lowers nowGetExp_.
				bool wasLv18 = false;
				if (GameForm.GetMoveSaleLv () + 1 == TYPE_RECIPE_LABO) {
					wasLv18 = true;
				}

				bool pushOk = false;

                // result_before_lv takes the level from the previous frame, so a change found
                // below starts a 40-frame level-up display and adds one to resultNowLevelUpSum.
                result_before_lv = result_new_lv;

                // From frame TYPE_CONECTERROR + add until before 124 + countRollFrame_ + add, up
                // to addExpPerTime_ experience per frame moves out of nowGetExp_. On frame 124 +
                // countRollFrame_ + add, any remainder is added at once. E.g. 25 experience at 10
                // per frame gives 10, 10, 5.
                if(frame_ >= TYPE_CONECTERROR + add && frame_ < 114 + countRollFrame_ + 10 + add)
                {
                    int addExp = addExpPerTime_;
                    if(addExp > nowGetExp_)
                    {
                        addExp = nowGetExp_;
                    }
					if (wasLv18) {
					} else {
						GameForm.AddMoveSaleExp (addExp);
					}
                    nowGetExp_ -= addExp;
                }
                else if(frame_ == 114 + countRollFrame_ + 10 + add && nowGetExp_ > 0)
                {
					GameForm.AddMoveSaleExp (nowGetExp_);
                    nowGetExp_ = 0;
                }

                result_new_lv = GameForm.GetMoveSaleLv();

                if (result_new_lv != result_before_lv) {
                    resultDrawLevelUp = 40;
                    resultNowLevelUpSum++;
                }

                if (resultDrawLevelUp > 0) {
                    resultDrawLevelUp--;
                }

                // From frame 130 + countRollFrame_ + add the result accepts input: key 0x100000 or
                // soft label 3 confirms, and soft label 34 opens the sales log.
                if(frame_ >= 130 + countRollFrame_ + add)
                {
                    if(canvas_.CheckKeyPulse(0x100000))
                    {
                        pushOk = true;
                    }

                    if(apdat_.IsPushSoftLabel(3))
                    {
                        pushOk = true;
                    }

                    if(apdat_.IsPushSoftLabel(34))
                    {
                        Push(MakeMoveSalesLogForm(GameForm.allMoveSellOccurenece_));
                    }

                    if(pushOk)
                    {
                        // On success the stock and money are settled, the sales time is reset and
                        // the sales count rises by one. The treasure check then either saves and
                        // closes or enters the treasure phase.
                        if(successMoveSale)
                        {
                            GameForm.SwapStockItemToEventItem();

                            GameForm.GetMoveSalesMoney();

                            GameForm.showMoveSellInfo_ = false;
                            GameForm.InitMoveSalesTime();
                            GameForm.SaveLogToPastLog();
                            apdat_.AddGyousyouAmount ();

                            if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3) {
                                GameForm.allMoveSellOccurenece_.RemoveAllElements();
                            }

                            if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3) {
                                apdat_.SaveGame(true);
                                return Pop();
                            }

                            resultOpenTresure_ = true;
                        }
                        else
                        {
                            // On failure with all three okashi amounts at 0, the events and temp
                            // items are reset, the time is reset and the form closes after a talk
                            // form. Otherwise a ticket confirmation with id TYPE_RECIPE_LABO is
                            // pushed, handled at the top of this branch, with the rate text
                            // replaced when Jp() is false.
                            int okashi1 = GameForm.GetMoveSellOkashi1Amount();
                            int okashi2 = GameForm.GetMoveSellOkashi2Amount();
                            int okashi3 = GameForm.GetMoveSellOkashi3Amount();
                            if(okashi1 + okashi2 + okashi3 == 0)
                            {
                                GameForm.SaveLogToPastLog();

                                GameForm.allMoveSellOccurenece_.RemoveAllElements();

                                GameForm.InitTresureEvent();
                                GameForm.InitDiscoverTempItem();

                                GameForm.InitMoveSalesTime();

                                Push(MakeTalkForm("ではこれから帰還させます。"));
                                apdat_.SaveGame(true);
                                return Pop();
                            }
                            string okMess = LT ("ﾌﾟﾚﾐｱﾁｹｯﾄを１枚消費して<br>お宝と売上金を回収しますか？");
                            if (!Jp ()) {
                                okMess = main.AppData.ReplaceRate (okMess, 1);
                            }
                            dialog_ = MakeDialog(okMess, BUTTONSTR_HAI_IIE);
                            dialog_.dialogId_ = TYPE_RECIPE_LABO;
                            return Push(dialog_);
                        }
                    }
                }
            } else if(type_ == TYPE_GET_DENDOU_TRESURE_RESULT)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
                bool pushOk = false;

                // Closing, by key, by quickClose_ or by soft label 3, grants each entry of
                // nowGetDendouItem that is not -1. Ids of 200 or more go through DoGetFeatureItem,
                // and the others become move items. While eraseTillGet_ is set, the selected
                // dendou is removed from availDendouAll_ when CheckOnlyOnceTillGet is true, and
                // the flag is then cleared.
                if(canvas_.CheckKeyPulse(0x100000) || quickClose_ || apdat_.IsPushSoftLabel(3)) {
                    for(int i = 0; i < nowGetDendouItem.Length; i++) {
                        if(nowGetDendouItem[i] == -1)continue;

                        int check = nowGetDendouItem[i];
                        if(check >= 200) {
                            //特別な何か
                            data.Dendou.DoGetFeatureItem((check));
                            if(eraseTillGet_) {
                                //取得限定を削除 所持品
                                data.Dendou dendou=(data.Dendou)GameForm.availDendouAll_.ElementAt(nowDendouSelect_);
                                if(dendou.CheckOnlyOnceTillGet()) {
                                    GameForm.availDendouAll_.RemoveElementAt(nowDendouSelect_);
                                }
                                eraseTillGet_ = false;
                            }


                        } else {
                            GameForm.AddNewMoveItem(nowGetDendouItem[i]);
                        }
                    }

                    GameForm.SetDendouSuspend(false);

                    apdat_.SaveGame(true);
                    GameForm.SetAutoSave();

                    // The message depends on MakingForm flags: dendouFailedNow_ is checked first,
                    // then dropOut_. Only the path without a drop-out calls
                    // ClearAndAddDendouPoint, where nowDendouDiff_ 1–5 picks the text; any other
                    // value leaves it empty. Both flags are cleared afterwards.
                    string mess="";
                    if(MakingForm.dendouFailedNow_)
                    {
                        mess="失敗しましたが、チケットのおかげでお宝回収できました!!";
                		MakingForm.dendouFailedNow_ = false;
                    }
                    else if(!MakingForm.dropOut_) {
                        ClearAndAddDendouPoint();
                        if(MakingForm.nowDendouDiff_ == 5) {
                            mess="さっすが店長っ!!<br>私もお守りを握りしめてましたが、最後のお客さんが満足した時はガッツポーズでした。";
                        }
                        if(MakingForm.nowDendouDiff_ == 3 || MakingForm.nowDendouDiff_ == 4) {
                            mess="ドキドキしました!!<br>最後の食材なんて、さすが店長!!って拍手しちゃいました。\tこの経験をいかせば、更なるナイスレシピが開発できるやもしれませんね。";
                        }
                        if(MakingForm.nowDendouDiff_ == 1 || MakingForm.nowDendouDiff_ == 2) {
                            mess="いやー、良い経験をつめましたね。さあ、本業の店舗でも腕前を活かしましょう!!";
                        }
                    }else {
                        mess="途中で終了してしまいましたがいい賞品はもらえたでしょうか？";
                    }
                    MakingForm.dropOut_ = false;
                    return Push(MakeTalkAndGoShopForm (mess));
                }

                // Page moves wrap between 0 and pageMaxNow_ inclusive.
                if(canvas_.CheckKeyRepeat(0x10000)  ) {
                    if(page_ == 0) {
                        page_ = pageMaxNow_;
                    } else {
                        page_--;
                    }
                } else if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    if(page_ == pageMaxNow_) {
                        page_ = 0;
                    } else {
                        page_++;
                    }
                }

            } else if(type_ == TYPE_GET_CONCOUR_TRESURE_RESULT)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
                bool pushOk = false;

                // Either way of closing grants each entry of nowGetConcourItem that is not -1
                // before popping.
                if(canvas_.CheckKeyPulse(0x100000)) {
                    for(int i = 0; i < nowGetConcourItem.Length; i++) {
                        if(nowGetConcourItem[i] == -1)continue;
                        GameForm.AddNewMoveItem(nowGetConcourItem[i]);
                    }

                    return Pop();
                } else if(apdat_.IsPushSoftLabel(3)) {
                    for(int i = 0; i < nowGetConcourItem.Length; i++) {
                        if(nowGetConcourItem[i] == -1)continue;
                        GameForm.AddNewMoveItem(nowGetConcourItem[i]);
                    }

                    return Pop();
                }
                if(canvas_.CheckKeyRepeat(0x10000)  ) {
                    if(page_ == 0) {
                        page_ = pageMaxNow_;
                    } else {
                        page_--;
                    }
                } else if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    if(page_ == pageMaxNow_) {
                        page_ = 0;
                    } else {
                        page_++;
                    }
                }


            } else if(type_ == TYPE_MOVE_SALES_TRESURE_RESULT)
            {
                frame_ = (frame_ + 1) % int.MaxValue;
                bool pushOk = false;

                // Closing clears the occurrence log and moves the discovered temp items into the
                // discovered items. It shows a one-time tip guarded by flag_list[TYPE_GIFTBAG],
                // resets the treasure buffer and saves. Both closing paths do the same steps.
                if(canvas_.CheckKeyPulse(0x100000))
                {
                    GameForm.allMoveSellOccurenece_.RemoveAllElements();
                    GameForm.SwapDiscoverTempItemToDiscoverItem();
                    if (!GameForm.flag_list[TYPE_GIFTBAG]) { Push(MakeTalkForm("ぶじに行商を成功させることができ、ステキなアイテムも手に入れましたね!!\tアイテムは次に行商へ出かける時に装備できますし、店員やお菓子に使うこともできますよ。"));GameForm.flag_list[TYPE_GIFTBAG]=true;}
                    GameForm.InitTresureGetBuf ();
                    apdat_.SaveGame(true);
                    return Pop();
                } else if(apdat_.IsPushSoftLabel(3)) {
                    GameForm.allMoveSellOccurenece_.RemoveAllElements();
                    GameForm.SwapDiscoverTempItemToDiscoverItem();
                    if (!GameForm.flag_list[TYPE_GIFTBAG]) { Push(MakeTalkForm("ぶじに行商を成功させることができ、ステキなアイテムも手に入れましたね!!\tアイテムは次に行商へ出かける時に装備できますし、店員やお菓子に使うこともできますよ。"));GameForm.flag_list[TYPE_GIFTBAG]=true;}
                    GameForm.InitTresureGetBuf ();
                    apdat_.SaveGame(true);
                    return Pop();
                }

                if(canvas_.CheckKeyRepeat(0x10000)  ) {
                    if(page_ == 0) {
                        page_ = pageMaxNow_;
                    } else {
                        page_--;
                    }
                } else if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    if(page_ == pageMaxNow_) {
                        page_ = 0;
                    } else {
                        page_++;
                    }
                }
            }

            else if(type_ == TYPE_SELECT_TIME)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                // Only a selection below the available time count for the next level can be
                // confirmed. The index is mapped through planTimeAll into thisPlanTime_.
                int avail = GameForm.GetMoveAvailTimeAmount(GameForm.GetMoveSaleLv() + 1);

                if(canvas_.CheckKeyPulse(0x100000)  && thisPlanTimeSelectId_ <  avail) {
                    thisPlanTime_ = planTimeAll[thisPlanTimeSelectId_];
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                } else if(apdat_.IsPushSoftLabel(3)) {
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
            }

            else if(type_ == TYPE_SELECT_PLAN)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                //計画選択（仮）
                if(canvas_.CheckKeyRepeat(0x20000)  ) {
                    if(planSelect_ == 0) {
                        planSelect_ = 6;
                    } else if(planSelect_ == 1) {
                        planSelect_ = 7;
                    } else {
                        planSelect_ -= 2;
                    }

                }
                if(canvas_.CheckKeyRepeat(0x80000)  ) {
                    if(planSelect_ == 6) {
                        planSelect_ = 0;
                    } else if(planSelect_ == 7) {
                        planSelect_ = 1;
                    } else {
                        planSelect_ += 2;
                    }
                }


                if(canvas_.CheckKeyRepeat(0x10000)  ) {

                    if(planSelect_ == 0) {
                        planSelect_ = 1;
                    } else if(planSelect_ == 2) {
                        planSelect_ = 3;
                    } else if(planSelect_ == 4) {
                        planSelect_ = 5;
                    } else if(planSelect_ == 6) {
                        planSelect_ = 7;
                    } else {
                        planSelect_--;
                    }
                }
                if(canvas_.CheckKeyRepeat(0x40000)  ) {
                    if(planSelect_ == 1) {
                        planSelect_ = 0;
                    } else if(planSelect_ == 3) {
                        planSelect_ = 2;
                    } else if(planSelect_ == 5) {
                        planSelect_ = 4;
                    } else if(planSelect_ == 7) {
                        planSelect_ = 6;
                    } else {
                        planSelect_++;
                    }
                }

                int avail = GameForm.GetMoveAvailPlanAmount(GameForm.GetMoveSaleLv() + 1);

                if(canvas_.CheckKeyPulse(0x100000)  ) {

                    // A plan at or beyond the available count for the next level is ignored.
                    // Otherwise it is stored in planNow_[0], and the form closes.
                    if(planSelect_ >= avail) {
                    } else {
                        GameForm.CheckMoveSalesBackBlack();
                        planNow_[0] = planSelect_;
                        return Pop();
                    }
                }

                if(apdat_.IsPushSoftLabel(3)) {
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }

            }else{
                // Any type not handled above is passed on to Update4.
                Update4();
            }
            return true;
        }

	}
}
