/*
 * Update7 is the per-frame input handler for SubForm. It branches on type_ to serve many kinds of
 * sub-window: clerk role change, recipe strengthening gauges, dish choice with a make-point
 * countdown, character building, strengthening courses, recipe lists, shelf setup, menus, item
 * use, the ticket shop, the system menu, interior parts and challenge selection. Most branches
 * follow the same cycle. A confirmation is pushed and kept in dialog_, and on a later call the
 * branch reads dialog_.result_, nulls dialog_ so the answer is handled once, and acts on it. Flags
 * such as nowHealMakePointDialog_, eraseNow_ or a dialogId_ say which question was asked. Branches
 * then step counters, read keys through canvas_ and soft labels through apdat_, and change the
 * shared GameForm and MakingForm state before pushing or popping forms.
 */
using System;


using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.system;
using bririlin.unity.ui;
using bririlin.unity.util;

using java.io;
using java.lang;
using dalviren;
using system.friend;
using data;
using system.friend.ui;
using panel;
using Assets.MonkeyScript;
using game;
using main;

/// <summary>
/// サブフォーム
/// </summary>
namespace form
{
    public partial class SubForm : MyFormBase, JRunnable
    {
        /// <summary>
        /// Returns the bool of whichever Push, Pop, ChangeCurrentForm or RemoveAll call ends the
        /// frame, or true when a branch finishes without one. Only the branch whose condition
        /// matches type_ runs, so each kind of sub-window keeps its own key handling inside this
        /// one method.
        /// </summary>
        public bool Update7()
        {
            // Role change for one clerk, found by the id stored in clerkManage_ at index
            // clerkSelectNow2_. charaRoleChangeSelect_ is the highlighted choice and is only ever
            // set to 0 or 1 here.
            if (type_ == TYPE_SELECT_CLERK_ROLE_CHANGE)
            {
                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // The clerk is looked up only when SELECT is pressed, so the role is written
                    // to whichever clerk clerkSelectNow2_ points at in that frame.
                    Human humanChange = GameForm.SeekClerkFromId(GameForm.clerkManage_[GameForm.clerkSelectNow2_]);
                    // Any value other than 0 or 1 leaves the role as it was, but the list is still
                    // re-sorted and the form still closes.
                    switch (charaRoleChangeSelect_)
                    {
                        case 0:
                            // お手伝いさん（男）
                            humanChange.role_ = Human.MALE_STAFF;
                            // ChangeMove runs after role_ is written, so the clerk's movement is
                            // set up from the new role rather than the old one.
                            humanChange.ChangeMove();
                            break;
                        case 1:
                            // お手伝いさん（女）
                            humanChange.role_ = Human.FEMALE_STAFF;
                            humanChange.ChangeMove();
                            break;
                    }
                    // The clerk list is re-sorted after the change so that any order based on role
                    // matches the new value before the form pops.
                    GameForm.PrepareClerkSort();
                    return Pop();
                }
                else if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    // With only two choices, LEFT and RIGHT both toggle between 0 and 1, so the
                    // key direction does not matter.
                    if (charaRoleChangeSelect_ == 0) charaRoleChangeSelect_ = 1;
                    else charaRoleChangeSelect_ = 0;
                }
                else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    if (charaRoleChangeSelect_ == 0) charaRoleChangeSelect_ = 1;
                    else charaRoleChangeSelect_ = 0;
                }

                // BACK closes the window without touching the clerk. It is checked after the key
                // chain, but a SELECT in the same frame has already returned.
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }

            }
            else if (type_ == TYPE_KYOUKA_RECIPE)
            {
                // Strengthening screen. A non-null dialog_ means the confirmation pushed by soft
                // label 40 on an earlier frame has been answered.
                if (dialog_ != null)
                {
                    int result = dialog_.result_;

                    // dialog_ is cleared before its result is acted on, so the same answer is
                    // never applied twice, whatever the result.
                    dialog_ = null;

                    // On OK the gauges are added to the recipe in allRecipe_ at
                    // tempKyoukaSweets.recipeId_. AddKyoukaAmount(1) counts one more
                    // strengthening. Volume, taste and flavor go only into their kyoukaAmount
                    // totals, while sweet, tex and temperature are added both to the stat itself
                    // and to its kyoukaAmount total.
                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).AddKyoukaAmount(1);
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).kyoukaAmountVolume_ += recipeKyoukaGaugeVolume_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).kyoukaAmountTaste_ += recipeKyoukaGaugeTaste_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).kyoukaAmountFlavor_ += recipeKyoukaGaugeFlavor_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).sweet_ += recipeKyoukaGaugeSweet_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).tex_ += recipeKyoukaGaugeTex_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).temperature_ += recipeKyoukaGaugeTemper_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).kyoukaAmountSweet_ += recipeKyoukaGaugeSweet_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).kyoukaAmountTex_ += recipeKyoukaGaugeTex_;
                        ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).kyoukaAmountTemper_ += recipeKyoukaGaugeTemper_;

                        // The popup text is built from the recipe name before InitKyoukaSweets
                        // runs, using the recipeId_ that tempKyoukaSweets holds at that moment.
                        string okashiName = StringUtil.Replace(LT("<0>がﾊﾟﾜｰｱｯﾌﾟ！"), "<0>", ((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)).name_);

                        // This form is popped before the popup and the success form are added, so
                        // the success form sits where the strengthening window was.
                        InitKyoukaSweets();
                        Pop();
                        apdat_.AddPopup(okashiName, 60);
                        return Push(MakeLaboEventOKForm("おめでとう!!<br>ﾚｼﾋﾟ強化に成功しました"));
                    }
                }
                // restPoint is recalculated every frame from the current gauges. It decides
                // whether an increase is allowed, and a drop from the previous frame triggers the
                // spend effect further down.
                int restPoint = CulcTempRestKyoukaPoint(((Sweets)GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_)));


                // The modulo keeps frame_ from overflowing. From int.MaxValue - 1 the next value
                // is int.MaxValue % int.MaxValue, which is 0.
                frame_ = (frame_ + 1) % int.MaxValue;
                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    // select_ picks the gauge row: 0 volume, 1 taste, 2 flavor, 3 sweet, 4 tex, 5
                    // temperature. Rows 0 to 2 count up from zero, while rows 3 to 5 can go below
                    // zero.
                    switch (select_)
                    {
                        case 0:
                            // Volume, taste and flavor decrease with no check here. The clamps
                            // just below stop them at 0.
                            recipeKyoukaGaugeVolume_--;
                            break;
                        case 1:
                            recipeKyoukaGaugeTaste_--;
                            break;
                        case 2:
                            recipeKyoukaGaugeFlavor_--;
                            break;
                        case 3:
                            //　元値がマイナスの場合は賦活はできない
                            if (restPoint > 0 || recipeKyoukaGaugeSweet_ > 0) recipeKyoukaGaugeSweet_--;
                            break;
                        case 4:
                            // For tex and temperature, as for sweet, a step down is allowed while
                            // points remain or while the gauge is still above zero. From zero or
                            // below, going further down needs restPoint above 0.
                            if (restPoint > 0 || recipeKyoukaGaugeTex_ > 0) recipeKyoukaGaugeTex_--;
                            break;
                        case 5:
                            if (restPoint > 0 || recipeKyoukaGaugeTemper_ > 0) recipeKyoukaGaugeTemper_--;
                            break;
                    }
                    //0以下には下げられない
                    if (recipeKyoukaGaugeVolume_ < 0) recipeKyoukaGaugeVolume_ = 0;
                    if (recipeKyoukaGaugeTaste_ < 0) recipeKyoukaGaugeTaste_ = 0;
                    if (recipeKyoukaGaugeFlavor_ < 0) recipeKyoukaGaugeFlavor_ = 0;

                    // 弱体化の限界値
                    if (recipeKyoukaGaugeSweet_ + firstKyoukaSweet_ < -5) recipeKyoukaGaugeSweet_ = (-5 - firstKyoukaSweet_);
                    // The combined value of first value plus gauge may not go below -5 for sweet,
                    // tex or temperature. For example, firstKyoukaSweet_ = -3 and a gauge of -3
                    // give -6, so the gauge is set to -5 - (-3) = -2.
                    if (recipeKyoukaGaugeTex_ + firstKyoukaTex_ < -5) recipeKyoukaGaugeTex_ = (-5 - firstKyoukaTex_);
                    if (recipeKyoukaGaugeTemper_ + firstKyoukaTemper_ < -5) recipeKyoukaGaugeTemper_ = (-5 - firstKyoukaTemper_);

                }

                else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    // RIGHT raises the gauge of the selected row under the same row numbers as
                    // LEFT.
                    switch (select_)
                    {
                        case 0:
                            // The three plain gauges rise only while strengthening points remain.
                            if (restPoint > 0) recipeKyoukaGaugeVolume_++;
                            break;
                        case 1:
                            if (restPoint > 0) recipeKyoukaGaugeTaste_++;
                            break;
                        case 2:
                            if (restPoint > 0) recipeKyoukaGaugeFlavor_++;
                            break;
                        case 3:
                            // Sweet, tex and temperature may also rise with no points left while
                            // their gauge is negative, which undoes an earlier step down.
                            if (restPoint > 0 || recipeKyoukaGaugeSweet_ < 0) recipeKyoukaGaugeSweet_++;
                            break;
                        case 4:
                            if (restPoint > 0 || recipeKyoukaGaugeTex_ < 0) recipeKyoukaGaugeTex_++;
                            break;
                        case 5:
                            if (restPoint > 0 || recipeKyoukaGaugeTemper_ < 0) recipeKyoukaGaugeTemper_++;
                            break;
                    }

                    //10には上げられない
                    if (recipeKyoukaGaugeVolume_ + firstKyoukaVolume_ > 10) recipeKyoukaGaugeVolume_ = 10 - firstKyoukaVolume_;
                    // Volume, taste and flavor are capped so that first value plus gauge is at
                    // most 10. For example, firstKyoukaVolume_ = 8 and a gauge of 3 give 11, so
                    // the gauge becomes 2.
                    if (recipeKyoukaGaugeTaste_ + firstKyoukaTaste_ > 10) recipeKyoukaGaugeTaste_ = 10 - firstKyoukaTaste_;
                    if (recipeKyoukaGaugeFlavor_ + firstKyoukaFlavor_ > 10) recipeKyoukaGaugeFlavor_ = 10 - firstKyoukaFlavor_;
                    //5には上げられない
                    if (recipeKyoukaGaugeSweet_ + firstKyoukaSweet_ > 5) recipeKyoukaGaugeSweet_ = 5 - firstKyoukaSweet_;
                    // The signed stats share a cap of 5 on first value plus gauge. Together with
                    // the -5 floor, they stay within -5 to 5.
                    if (recipeKyoukaGaugeTex_ + firstKyoukaTex_ > 5) recipeKyoukaGaugeTex_ = 5 - firstKyoukaTex_;
                    if (recipeKyoukaGaugeTemper_ + firstKyoukaTemper_ > 5) recipeKyoukaGaugeTemper_ = 5 - firstKyoukaTemper_;

                }

                // kyoukaEffectFrame_ counts down one per frame after being set to 14 below, which
                // gives the spend effect a fixed length.
                if (kyoukaEffectFrame_ > 0)
                {
                    kyoukaEffectFrame_--;
                }

                // A smaller restPoint than in the previous frame means a point was spent, so the
                // effect restarts and sound 21 plays. old_tempRest is updated after the test so
                // that each spend is seen once.
                if (old_tempRest > restPoint)
                {
                    kyoukaEffectFrame_ = 14;
                    AppData.GetInstance().PlaySe(21);
                }
                old_tempRest = restPoint;



                // Soft label 40 asks for confirmation. When points are still unspent the wording
                // says so. The dialog is kept in dialog_ so the OK handling at the top of this
                // branch picks it up.
                if (apdat_.IsPushSoftLabel(40))
                {
                    if (restPoint > 0)
                    {
                        dialog_ = MakeDialog("強化ﾎﾟｲﾝﾄが余っていますが<br>この設定で強化しますか？", BUTTONSTR_HAI_IIE);
                    }
                    else
                    {
                        dialog_ = MakeDialog("この設定で強化しますか？", BUTTONSTR_HAI_IIE);
                    }
                    return Push(dialog_);
                }
            }
            else if (type_ == 22)        // 料理選択
            {
                // Dish choice before making. The dialog handling below serves both the make-point
                // heal offer and the ticket shop offer that may follow it.
                frame_ = (frame_ + 1) % int.MaxValue;

                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    dialog_ = null;

                    // The shop flag must be tested first. When the heal offer leads to the shop
                    // question, nowHealMakePointDialog_ is still set, so testing it first would
                    // treat the shop answer as a second heal answer.
                    if (nowHealMakePointDialogGoToShop_)
                    {
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            nowHealMakePointDialogGoToShop_ = false;
                            // Accepting the shop closes every sub form, returns to the game form
                            // and pushes the ticket shop on top of it.
                            AppData.RemoveAllSubForms();
                            formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
                            return Push(MakeTestWairoShopForm());
                        }
                        else
                        {
                            nowHealMakePointDialogGoToShop_ = false;
                        }
                    }
                    else if (nowHealMakePointDialog_)
                    {
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            // チケット足りなければチケットショップ
                            if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
                            {
                                nowHealMakePointDialogGoToShop_ = true;
                                dialog_ = MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きます");
                                return Push(dialog_);
                            }
                            else
                            {
                                // チケット代を支払う
                                apdat_.SubPlatinumMedal(AppData.TicketRate(1));
                                // After the medals are taken, the special heal form is pushed. The
                                // heal flag stays set, so the next dialog answer in this branch is
                                // still read as a heal answer.
                                return Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
                            }
                        }
                        else
                        {
                            // Declining the heal clears its flag, so later dialog answers go
                            // through the plain path again.
                            nowHealMakePointDialog_ = false;
                        }
                    }
                }

                // 創作ﾎﾟｲﾝﾄ消費演出
                if (reduceMakePointFrame_ > 0)
                {
                    // While reduceMakePointFrame_ is running, the dish at absolute index select_ +
                    // listDishNow_ (row on screen plus scroll offset) sets the pace. Dishes under
                    // 10 points tick every 3 frames, under 20 every 2, and others every frame.
                    int dishMakePoint = Material.GetDishMakePoint(((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).id_);
                    int reduceSpan = 0;
                    if (dishMakePoint < 10)
                    {
                        reduceSpan = 3;
                    }
                    else if (dishMakePoint < 20)
                    {
                        reduceSpan = 2;
                    }
                    else
                    {
                        reduceSpan = 1;
                    }
                    // One point is taken each time (counter - 5) is a multiple of the span while
                    // the counter is above 5, so exactly the dish's points are taken and the last
                    // 5 frames are a pause. For example, 8 points give a span of 3 and a start of
                    // 29, and counter - 5 hits 3, 6 ... 24, which is 8 ticks.
                    if (reduceMakePointFrame_ > 5 && (reduceMakePointFrame_ - 5) % reduceSpan == 0)
                    {
                        GameForm.SubMakePoint(1);
                    }
                    reduceMakePointFrame_--;
                    // When the counter reaches 0, making is set up from the same dish. SetOkashi
                    // runs with selectCategory_ temporarily 0, then category 1 is restored, and
                    // the make order is set with nowTurn_ at 0 before turn 1 begins.
                    if (reduceMakePointFrame_ == 0)
                    {
                        MakingForm.selectCategory_ = 0;
                        MakingForm.GetInstance().SetOkashi();
                        MakingForm.selectCategory_ = 1;
                        MakingForm.nowTurn_ = 0;
                        int dishId = ((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).id_;
                        MakingForm.SetMakeOrder(dishId);
                        MakingForm.nowTurn_ = 1;
                        try
                        {
                            // costMax_ starts from the dish cost and gains one when save slot
                            // ints[TYPE_KYOUKA_RECIPE] holds 1. The constant is used here as a
                            // save index.
                            MakingForm.costMax_ = ((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).cost_;
                            if (apdat_.save_.ints[TYPE_KYOUKA_RECIPE] == 1)
                            {
                                MakingForm.costMax_++;
                            }
                            // BGM 2 plays for dishes of size 3 and BGM 8 while dendouNow_ is set.
                            // When both hold, the dendou call comes second.
                            if (((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).size_ == 3)
                            {
                                apdat_.PlayBgm(2);
                            }
                            if (MakingForm.dendouNow_)
                            {
                                apdat_.PlayBgm(8);
                            }
                            // Available okashi are checked against the dish size, real-time
                            // drawing is turned off, and either the dendou or the making suspend
                            // flag is set. The game is then saved and the dish form closes.
                            GameForm.CheckAvailableOkashi_Dish(((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).size_);
                            GameForm.drawRealTimeData_ = false;
                            if (MakingForm.dendouNow_)
                            {
                                GameForm.SetDendouSuspend(true);
                            }
                            else
                            {
                                GameForm.SetMakingSuspend(true);
                            }
                            apdat_.SaveGame(true);
                            return Pop();
                        }
                        catch (System.Exception e)
                        {
                            // An exception during setup is only logged. The frame still returns
                            // true, and because the counter is already zero the countdown branch
                            // is not entered again.
                            bririlin.unity.util.Log.Info(e);
                        }
                    }
                    // While the countdown runs, every other key is ignored, because the branch
                    // returns before navigation.
                    return true;
                }

                // Navigation shows five rows. select_ is the row (0 to 4) and listDishNow_ is the
                // index of the first visible dish.
                int selectMax = 0;
                int visibleAmount = 0;
                int dishAmount = GameForm.availDish_.Size();
                if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    selectMax = GameForm.availDish_.Size() - 1;
                    if (selectMax > 4)
                    {
                        selectMax = 4;
                    }
                    // RIGHT on the last row scrolls the window instead. With 7 dishes,
                    // listDishNow_ goes 0, 1, 2, and at 3 the test 3 + 5 > 7 sends both select_
                    // and listDishNow_ back to 0.
                    if (MakingForm.select_ == selectMax)
                    {
                        MakingForm.listDishNow_++;
                    }
                    else
                    {
                        MakingForm.select_++;
                    }
                    visibleAmount = GameForm.availDish_.Size();
                    if (visibleAmount > 5)
                    {
                        visibleAmount = 5;
                    }
                    // For short lists visibleAmount is the list size. With 3 dishes, moving past
                    // row 2 makes listDishNow_ 1, and 1 + 3 > 3 wraps to the top.
                    if (MakingForm.listDishNow_ + visibleAmount > dishAmount)
                    {
                        MakingForm.select_ = 0;
                        MakingForm.listDishNow_ = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    selectMax = GameForm.availDish_.Size() - 1;
                    if (selectMax > 4)
                    {
                        selectMax = 4;
                    }
                    // LEFT on row 0 scrolls up. Scrolling above the top jumps to the end: the last
                    // row is selected and listDishNow_ = size - 5, floored at 0. With 7 dishes
                    // this is row 4 at offset 2, which is dish 6.
                    if (MakingForm.select_ == 0)
                    {
                        MakingForm.listDishNow_--;
                    }
                    else
                    {
                        MakingForm.select_--;
                    }
                    if (MakingForm.listDishNow_ < 0)
                    {
                        MakingForm.listDishNow_ = 0;
                        MakingForm.select_ = selectMax;
                        MakingForm.listDishNow_ = GameForm.availDish_.Size() - 5;
                        if (MakingForm.listDishNow_ < 0)
                        {
                            MakingForm.listDishNow_ = 0;
                        }
                    }
                }
                // This guards against a cursor past a list that has become shorter than the row it
                // sits on.
                if (MakingForm.select_ >= GameForm.availDish_.Size())
                {
                    MakingForm.select_ = 0;
                }

                // BACK here switches straight to the game form instead of popping, which leaves
                // the dish selection entirely.
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
                }

                // SELECT checks three things in order. First, the dish's points must fit under the
                // make-point limit, or nothing happens. Second, the price must be affordable or
                // zero, or a money dialog appears. Third, there must be enough current points, or
                // the heal offer appears. Only after all three does the countdown start.
                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    int price = Material.GetDishPrice(((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).id_);
                    int makePoint = Material.GetDishMakePoint(((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).id_);
                    int selectDishId = ((Material)GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).id_;

                    if (makePoint <= GameForm.GetMakePointLimit())
                    {
                        if (price <= apdat_.GetNowMoney() || price == 0)
                        {
                            if (GameForm.GetMakePointNow() < makePoint)
                            {
                                string content = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
                                // When Jp() is false, the text goes through AppData.ReplaceRate
                                // with 1 before it is shown.
                                if (!Jp())
                                {
                                    content = AppData.ReplaceRate(content, 1);
                                }
                                dialog_ = MakeDialog(content, BUTTONSTR_HAI_IIE);
                                nowHealMakePointDialog_ = true;

                                return Push(dialog_);
                            }
                            int reduceSpan = 0;
                            if (makePoint < 10)
                            {
                                reduceSpan = 3;
                            }
                            else if (makePoint < 20)
                            {
                                reduceSpan = 2;
                            }
                            else
                            {
                                reduceSpan = 1;
                            }
                            // The countdown length matches the spending formula in the countdown
                            // above. For example, 15 points use span 2, so 15 * 2 + 5 = 35 frames.
                            reduceMakePointFrame_ = makePoint * reduceSpan + 5;
                            // Money is taken at once, while the points are taken one by one by the
                            // countdown. The price and points are also kept in tempStackMoney_ and
                            // tempStackMakePoint_, and the price is added to this month's dish
                            // cost.
                            apdat_.SubMoney(price);
                            tempStackMoney_ = price;
                            tempStackMakePoint_ = makePoint;
                            apdat_.AddThisMonthUseDishCost(price);
                            nowSelectThisId_ = selectDishId;
                        }
                        else
                        {
                            dialog_ = MakeDialog("お金が足りません");
                            return Push(dialog_);
                        }
                    }
                }
            }
            else if (type_ == TYPE_CHARA_MAKE)
            {
                // Character building. dialogId_ tells apart the face re-choice warning (100) and
                // the final confirmation, which reuses TYPE_SELECT_KYOUKA_COURSE as its id.
                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    int dialogID = dialog_.dialogId_;

                    dialog_ = null;

                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        // 顔を選択し直すと体・足初期化
                        if (dialogID == 100)
                        {
                            // Confirming the warning opens the face picker. The warning itself
                            // says that body and legs will be reset.
                            return Push(MakeCharaMakeHeadForm());
                        }
                        // 姿の決定
                        else if (dialogID == TYPE_SELECT_KYOUKA_COURSE)
                        {
                            // The final choice copies head, upper and lower from GameForm into
                            // apdat_, makes the first recipe in allRecipe_ the shop's recommended
                            // sweet, and saves the game before the thank-you talk is pushed and
                            // this form pops.
                            apdat_.SetMyselfHead(GameForm.myself_head);
                            apdat_.SetMyselfUpper(GameForm.myself_upper);
                            apdat_.SetMyselfLower(GameForm.myself_lower);
                            // 自分のお店のおすすめレシピ初期化
                            GameForm.SetMyShopOsusumeSweets(((Sweets)GameForm.allRecipe_.ElementAt(0)));
                            apdat_.SaveGame(true);
                            Push(MakeTalkForm(HUMAN_ID_MYSELF, "ステキなお姿ありがとうございます。フレンドのお店にはこの姿で参上いたします。"));
                            return Pop();
                        }
                    }
                }
                // charamakeFrame_ runs next to frame_ with the same wraparound and only moves
                // while a building screen is open.
                frame_ = (frame_ + 1) % int.MaxValue;
                charamakeFrame_ = (charamakeFrame_ + 1) % int.MaxValue;

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // Row 0 is the face. If a head is already chosen (not -1), a warning is shown
                    // first. Otherwise the picker opens at once, and the later row checks do not
                    // match because select_ is 0.
                    if (select_ == 0)
                    {
                        if (GameForm.myself_head != -1)
                        {

                            dialog_ = MakeDialog("顔を選択し直すと<br>体・足が初期化されます", BUTTONSTR_HAI_IIE);
                            dialog_.dialogId_ = 100;
                            return Push(dialog_);
                        }
                        else Push(MakeCharaMakeHeadForm());
                    }
                    // Rows 1 and 2 open the upper and lower pickers with no check, and row 3 asks
                    // for the final confirmation.
                    if (select_ == 1)
                    {
                        Push(MakeCharaMakeUpperForm());
                    }
                    if (select_ == 2)
                    {
                        Push(MakeCharaMakeLowerForm());
                    }
                    if (select_ == 3)
                    {
                        // The final dialog warns that the look cannot be changed later, and it is
                        // tagged with the confirmation id handled above.
                        dialog_ = MakeDialog("この姿でよろしいですか？<br><co=FF0000>後から変更できません</co>", BUTTONSTR_HAI_IIE);
                        dialog_.dialogId_ = TYPE_SELECT_KYOUKA_COURSE;
                        return Push(dialog_);
                    }
                }

                // BACK leaves character building without saving the parts to apdat_. They stay
                // only in the GameForm fields.
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }


            }
            else if (type_ == TYPE_CHARA_MAKE_UPPER || type_ == TYPE_CHARA_MAKE_LOWER || type_ == TYPE_CHARA_MAKE_HEAD)
            {
                // Part pickers for head, upper body and lower body share this branch. They differ
                // in page count and in an offset for non-male characters.
                frame_ = (frame_ + 1) % int.MaxValue;
                charamakeFrame_ = (charamakeFrame_ + 1) % int.MaxValue;

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // Each page holds 14 entries starting at character 21. For example, page 1,
                    // row 3 gives 21 + 3 + 14 = 38, and for upper or lower parts when
                    // CheckMySelfIsMale() is false it adds 23, giving 61.
                    int charaIndex = 21 + select_ + page_ * 14;
                    if (type_ == TYPE_CHARA_MAKE_UPPER || type_ == TYPE_CHARA_MAKE_LOWER)
                    {
                        if (!CheckMySelfIsMale()) charaIndex+=23; 
                    }
                    // The chosen character's part id is copied into the matching GameForm field.
                    // GetHead, GetBodyUpper and GetBodyLower are called with false.
                    data.Character chara = (data.Character)GameForm.charas_.ElementAt(charaIndex);
                    if (type_ == TYPE_CHARA_MAKE_UPPER) GameForm.myself_upper = chara.GetBodyUpper(false);
                    if (type_ == TYPE_CHARA_MAKE_LOWER) GameForm.myself_lower = chara.GetBodyLower(false);
                    if (type_ == TYPE_CHARA_MAKE_HEAD) GameForm.myself_head = chara.GetHead(false);
                    return Pop();
                }
                else if (canvas_.CheckKeyPulse(PadData.LEFT))
                {
                    // Changing page resets the row to 0, so the cursor does not land on a row the
                    // new page may not have.
                    page_--;
                    select_ = 0;
                }
                else if (canvas_.CheckKeyPulse(PadData.RIGHT))
                {
                    page_++;
                    select_ = 0;
                }
                if (type_ == TYPE_CHARA_MAKE_HEAD)
                {
                    // Head pages wrap over 0 to 3, and upper and lower pages wrap over 0 to 1.
                    if (page_ > 3) page_ = 0; if (page_ < 0) page_ = 3;
                } else if (type_ == TYPE_CHARA_MAKE_UPPER || type_ == TYPE_CHARA_MAKE_LOWER)
                {
                    if (page_ > 1) page_ = 0; if (page_ < 0) page_ = 1;

                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_SELECT_KYOUKA_COURSE)
            {
                // Strengthening course choice. Its heal and shop answers work like the dish
                // branch, but accepting the shop pushes it without first switching to the game
                // form.
                frame_ = (frame_ + 1) % int.MaxValue;

                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    dialog_ = null;

                    // The shop flag is tested before the heal flag for the same reason as in the
                    // dish branch, because both are set while the shop question is open.
                    if (nowHealMakePointDialogGoToShop_)
                    {
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            nowHealMakePointDialogGoToShop_ = false;
                            AppData.RemoveAllSubForms();
                            return Push(MakeTestWairoShopForm());
                        }
                        else
                        {
                            nowHealMakePointDialogGoToShop_ = false;
                        }
                    }
                    else if (nowHealMakePointDialog_)
                    {
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            // チケット足りなければチケットショップ
                            if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
                            {
                                nowHealMakePointDialogGoToShop_ = true;
                                dialog_ = MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きます");
                                return Push(dialog_);
                            }
                            else
                            {
                                // チケット代を支払う
                                apdat_.SubPlatinumMedal(AppData.TicketRate(1));
                                return Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=254,233,1>全回復</co>しました"));
                            }
                        }
                        else
                        {
                            nowHealMakePointDialog_ = false;
                        }
                    }
                    else if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        // A plain OK confirms the course in select_. The points are tested again
                        // here because they could have changed since the question was asked.
                        if (GameForm.GetMakePointNow() >= needMakePoint[select_])
                        {
                            // Points needed and reward come from needMakePoint, needPoint and
                            // pointReward_ at the same index select_, so the three tables must
                            // stay aligned by course row.
                            GameForm.SubMakePoint(needMakePoint[select_]);
                            GameForm.tiyokoPointNorma_ = needPoint[select_];

                            // The strengthening list branch (type 100) pops itself when tempPop_
                            // is set.
                            tempPop_ = true;

                            GameForm.sugorokuNeedMakePoint_ = needMakePoint[select_];
                            GameForm.sugorokuRewardPoint_ = pointReward_[select_];
                            Push(MakeLaboEventChallengeForm("レシピロボが稼働しました<br>一カ月間の稼働が可能です!!"));
                            // Only when sugorokuStartRealtime_ is set does the run start now.
                            // Elapsed time goes to 0, the explanation is pushed and sugorokuNow_
                            // turns on. Weekly bonus 2 then sets the loop count to 2 and the
                            // extend effect to 46.
                            if (GameForm.sugorokuStartRealtime_)
                            {
                                GameForm.sugorokuTimeEla_ = 0;
                                Push(MakeTalkForm("ではレアメタルの採集に出発します!!\t採掘は画面下部で進みます。<br>お客さんがレジで買う分量だけマス目が進んで行きます!!\t気が向いたら営業コマンドの<br><co=0066cc>呼込</co>、<co=0066cc>補充</co>を使って応援して下さいね!!"));
                                GameForm.sugorokuNow_ = true;


                                // 毎週限定サービス　ロボ駆動時間延長
                                if (AppData.WeeklyBonusNow(2))
                                {
                                    GameForm.nowSugorokuLoop_ = 2;
                                    GameForm.sugorokuLoopExtendEffect_ = 46;
                                }
                            }
                            // The recipe held in tempKyoukaSweets is what other branches compare
                            // against to refuse selling or entering a recipe that is being
                            // strengthened.
                            infoSweets_.CopySweets(tempKyoukaSweets);
                            return Pop();
                        }
                        else
                        {
                            // If points fell short between the question and the answer, the heal
                            // offer is shown instead and the course is not started.
                            string content = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
                            if (!Jp())
                            {
                                content = AppData.ReplaceRate(content, 1);
                            }
                            dialog_ = MakeDialog(content, BUTTONSTR_HAI_IIE);
                            nowHealMakePointDialog_ = true;

                            return Push(dialog_);
                        }
                    }
                }
                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // Only rows 0 to 2 are courses, so SELECT on any other row does nothing.
                    if (select_ == 0 || select_ == 1 || select_ == 2)
                    {
                        int needMake = needMakePoint[select_];

                        // A course needing more than the make-point limit cannot be chosen at all,
                        // and no message is shown.
                        if (needMake <= GameForm.GetMakePointLimit())
                        {
                            if (GameForm.GetMakePointNow() < needMakePoint[select_])
                            {
                                string content = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
                                if (!Jp())
                                {
                                    content = AppData.ReplaceRate(content, 1);
                                }
                                dialog_ = MakeDialog(content, BUTTONSTR_HAI_IIE);
                                nowHealMakePointDialog_ = true;

                                return Push(dialog_);
                            }
                            // The explanation talk is pushed first and the point question on top
                            // of it. The "<0>" mark is replaced with the needed points, so 30
                            // points show as "30".
                            Push(MakeTalkForm(130, "ご利用ありがとうございます。<br>レアメタルを一定数集めればロボの発動に成功します。\t一カ月ごとにスタミナを補給する必要があり、足りなくなると預けた<co=ff0000>レシピが消滅</co>して無くなりますのでご注意下さい。\t準備はよろしいですか。"));
                            string confirm = "創作Pが<co=0000ff><0>ﾎﾟｲﾝﾄ</co>必要です。<br>よろしいですか？";
                            confirm = StringUtil.Replace(LT(confirm), "<0>", "" + needMake);
                            dialog_ = MakeDialog(confirm, BUTTONSTR_HAI_IIE);
                            return Push(dialog_);
                        }
                    }
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == 23 || type_ == 100 || type_ == TYPE_OKASHI_JOUREN || type_ == TYPE_DISPLAY_CONCOURS ||
                type_ == TYPE_OKASHI_MOVESALE_INFO_SET || type_ == TYPE_RECIPE_LABO_SCRAP || type_ == TYPE_SELECT_MY_SHOP_OSUSUME_SWEETS)
            {
                // eraseOkashiReturn_ is set by the command menu after a recipe is erased, so this
                // list closes the next time it runs and does not show a stale entry.
                if (eraseOkashiReturn_)
                {
                    eraseOkashiReturn_ = false;
                    return Pop();
                }

                // The strengthening list (type 100) closes once tempPop_ has been set by the
                // course choice.
                if (type_ == 100 && tempPop_)
                {
                    return Pop();
                }

                frame_ = (frame_ + 1) % int.MaxValue;

                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    dialog_ = null;

                    // Contest entry on OK. GetTime gives seconds, so time / 3600 is the hour. For
                    // example, 50400 gives 14, which picks the text about waiting until 14:00.
                    if (type_ == TYPE_DISPLAY_CONCOURS && result == DialogBase.DIALOG_RESULT_OK)
                    {
                        // 午後２時以降はエントリー締め切り翌週へ
                        int time = MyFormBase.apdat_.GetTime();
                        int hour = time / 3600;
                        if (hour >= 14)
                        {
                            Push(MakeTalkForm("このお菓子でコンクールに挑戦します。来月の14:00まで待ちましょう。"));
                        }
                        else
                        {
                            Push(MakeTalkForm("コンクールの予約が完了しました!!いよいよ午後からコンクールに出発します。"));
                        }
                        int expense = data.Concours.GetExpense(GameForm.nowConcourId_, GameForm.nowConcourLv_);
                        // Weekly bonus 0 halves the fee with integer division, so a fee of 1001
                        // becomes 500.
                        if (AppData.WeeklyBonusNow(0))
                        {
                            expense /= 2;
                        }
                        // 参加費支払い
                        MyFormBase.apdat_.SubMoney(expense);
                        string text = LT("「<0>」に応募しました", data.Concours.GetName(GameForm.nowConcourId_));
                        apdat_.AddPopup(text, 50);
                        // flag_list[51] and returnNow_ are set and the game saved before this form
                        // closes. The popup names the contest through data.Concours.GetName.
                        GameForm.flag_list[51] = true;
                        returnNow_ = true;

                        apdat_.SaveGame(true);
                        return Pop();
                    }
                    else if (type_ == TYPE_OKASHI_MOVESALE_INFO_SET)
                    {
                        // The chosen recipe is written into the moving-sale slot picked by
                        // moveSellSweetsSelect_ (0 to 2), and the slot's recipe id is recorded
                        // from infoSweets_.
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            switch (moveSellSweetsSelect_)
                            {
                                case 0:
                                    infoSweets_.CopySweets(GameForm.moveSaleSweets_1);
                                    GameForm.moveOkashi1_recipeId = infoSweets_.recipeId_;
                                    break;
                                case 1:
                                    infoSweets_.CopySweets(GameForm.moveSaleSweets_2);
                                    GameForm.moveOkashi2_recipeId = infoSweets_.recipeId_;
                                    break;
                                case 2:
                                    infoSweets_.CopySweets(GameForm.moveSaleSweets_3);
                                    GameForm.moveOkashi3_recipeId = infoSweets_.recipeId_;
                                    break;
                            }
                            tempPop_ = true;
                            GameForm.CheckMoveSalesBackBlack();
                            return Pop();
                        }
                    }
                    else
                    {
                        // gotoshopFlag_ marks a question about going to the shop. OK clears every
                        // material's new flag and returns to the game form, and any other answer
                        // closes all menu forms.
                        if (gotoshopFlag_)
                        {
                            if (result == DialogBase.DIALOG_RESULT_OK)
                            {
                                GameForm.AllMaterialNewToFalse();
                                gotoshopFlag_ = false;
                                return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
                            }
                            else
                            {
                                gotoshopFlag_ = false;
                                return apdat_.RemoveAllMenuForms();
                            }
                        }

                        // Selling and finishing are skipped while GameForm.contestNow_ is set, so
                        // the dialog answer is then dropped.
                        if (!GameForm.contestNow_)
                        {
                            // 消去
                            if (eraseNow_)
                            {
                                // A recipe cannot be sold while it is on a shelf, is being
                                // strengthened (same id as tempKyoukaSweets) or is entered in the
                                // contest. Each refusal pushes a message and pops once, and the
                                // common ending below pops again.
                                if (result == DialogBase.DIALOG_RESULT_OK)
                                {
                                    // 陳列中のは消せない
                                    if (infoSweets_.sellingNow_ == true)
                                    {
                                        dialog_ = MakeDialog("陳列中の商品ﾚｼﾋﾟは消せません");
                                        Push(dialog_);
                                        Pop();
                                    }
                                    // 強化中は消せない
                                    else if (infoSweets_.recipeId_ == tempKyoukaSweets.recipeId_)
                                    {
                                        dialog_ = MakeDialog("強化中の商品ﾚｼﾋﾟは消せません");
                                        Push(dialog_);
                                        Pop();
                                    }
                                    // コンクール
                                    else if (infoSweets_.recipeId_ == GameForm.concour_sweets.recipeId_)
                                    {
                                        dialog_ = MakeDialog("コンクールに応募中の<br>レシピは売却できません");
                                        Push(dialog_);
                                        Pop();
                                    }
                                    else
                                    {
                                        // The sugar points are read before the recipe is erased,
                                        // because the recipe's data is gone afterwards.
                                        int rp = infoSweets_.GetRecyclePoint();

                                        string healMessage = "<0>SPで売却しました。";
                                        healMessage = StringUtil.Replace(LT(healMessage), "<0>", "" + rp);
                                        Push(MakeTalkForm(healMessage));


                                        apdat_.AddRecyclePoint(rp);
                                        // The hint about sugar points appears once.
                                        // flag_list[TYPE_TALK_INSTALL_BONUS] is set right after,
                                        // so later sales skip it.
                                        if (GameForm.flag_list[TYPE_TALK_INSTALL_BONUS] == false)
                                        {
                                            Push(MakeTalkForm("このｼｭｶﾞｰﾎﾟｲﾝﾄを貯めると<co=0066cc>ﾊﾟﾃｨくじ</co>を引くことができますよ。\tレシピの種類によっては特定の曜日に２倍のSPが手に入ることもあるんです!!"));
                                            GameForm.flag_list[TYPE_TALK_INSTALL_BONUS] = true;
                                        }
                                        GameForm.EraseSelectRecipe(nowSelectRecipeNo_);
                                        infoSweets_.ResetSweets();
                                        Sweets.infoNow_ = true;
                                        // Erasing shifts the list. For example, with 5 recipes,
                                        // erasing index 4 leaves 4, so index 4 is out of range and
                                        // the view goes back to recipe 0.
                                        if (nowSelectRecipeNo_ >= GameForm.GetHaveRecipeAmount())
                                        {
                                            nowSelectRecipeNo_ = 0;
                                        }
                                        GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);
                                        // Pages hold six recipes. For example, 13 recipes give (13
                                        // - 1) / 6 = 2, which is pages 0 to 2.
                                        pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;

                                        Pop();
                                    }
                                    eraseNow_ = false;
                                    return Pop();
                                }
                                else
                                {
                                    eraseNow_ = false;
                                }
                            }
                            else
                            {
                                if (result == DialogBase.DIALOG_RESULT_OK)
                                {
                                    // Finishing on OK: an empty material list and a list of one
                                    // each give a message and close. The extra checks follow only
                                    // when there are at least two materials.
                                    if (data.Sweets.GetInstance().haveMaterial_.Size() == 0)
                                    {
                                        Push(MakeTalkForm("何も置かれていませんよ？"));
                                        return Pop();
                                    }
                                    else if (data.Sweets.GetInstance().haveMaterial_.Size() == 1)
                                    {
                                        Push(MakeTalkForm("何もないように見えます…お菓子を完成させてくださいね。"));
                                        return Pop();
                                    }

                                    // Without a main okashi, finishing stops with a message.
                                    if (MakingForm.mainOkashiUse == false)
                                    {
                                        Push(MakeTalkForm("ﾒｲﾝのお菓子がありません。"));
                                        return Pop();
                                    }


                                    // 仕上げ
                                    MakingForm.resultNow_ = true;
                                    MakingForm.selectResult_ = 0;
                                    Sweets.GetInstance().SetMostHeight();
                                    Push(MakeTalkAndClerkForm("最後に仕上げをする店員さんを選びます、どの創作スキルを使いましょう。"));
                                    return Pop();
                                }
                                else
                                {
                                    // Declining the finishing question closes every menu form, not
                                    // just this one.
                                    return apdat_.RemoveAllMenuForms();
                                }
                            }
                        }
                    }
                }

                if (type_ == TYPE_RECIPE_LABO_SCRAP)
                {
                    // In the scrap list the soft labels are set again every frame, to
                    // AppData.softLabels_ entries 33 and 3.
                    SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3], null, null);
                }
                // 決定後フォームを閉じる
                if (apdat_.IsPushSoftLabel(33))
                {
                    // MoveSellsweetsはInit
                    if (moveSellSweetsSelect_ == 0)
                    {
                        // Soft label 33 empties the moving-sale slot picked by
                        // moveSellSweetsSelect_ and sets both the slot and GameForm's recorded
                        // recipe id to -1. This path pops but does not return, so the rest of the
                        // frame still runs.
                        InitMoveSellOkashi(GameForm.moveSaleSweets_1);
                        nowMoveOkashi_1 = -1;
                        GameForm.moveOkashi1_recipeId = -1;
                    }
                    else if (moveSellSweetsSelect_ == 1)
                    {
                        InitMoveSellOkashi(GameForm.moveSaleSweets_2);
                        nowMoveOkashi_2 = -1;
                        GameForm.moveOkashi2_recipeId = -1;
                    }
                    else if (moveSellSweetsSelect_ == 2)
                    {
                        InitMoveSellOkashi(GameForm.moveSaleSweets_3);
                        nowMoveOkashi_3 = -1;
                        GameForm.moveOkashi3_recipeId = -1;
                    }
                    if (type_ == TYPE_RECIPE_LABO_SCRAP)
                    {
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    Pop();
                }
                // When Sweets.infoNow_ is false the list is in selection mode, where SELECT
                // confirms rows 0 to 2. Otherwise LEFT and RIGHT browse recipes.
                bool ropeSelectMode = !Sweets.infoNow_;

                if (canvas_.CheckKeyRepeat(PadData.UP))
                {
                    scrollPageNow_ -= 1;
                    if (scrollPageNow_ < 0)
                    {
                        // scrollPageNow_ cycles over comboPageAmount_ + 2 pages. For example, with
                        // 3 combo pages it runs 0 to 4, and UP from 0 goes to 4.
                        scrollPageNow_ = 2 + comboPageAmount_ - 1;
                    }
                }
                if (canvas_.CheckKeyRepeat(PadData.DOWN))
                {
                    scrollPageNow_ += 1;
                    if (scrollPageNow_ > 2 + comboPageAmount_ - 1)
                    {
                        scrollPageNow_ = 0;
                    }
                }

                // 強化実施
                if (type_ == 100 && canvas_.CheckKeyRepeat(PadData.SELECT))
                {
                    // 陳列中のは強化できない
                    if (infoSweets_.sellingNow_ == true)
                    {
                        // A recipe on display cannot be strengthened. The talk is returned before
                        // the course form is built.
                        return Push(MakeTalkForm("お店に陳列されている商品ﾚｼﾋﾟは強化できません。"));
                    }
                    Push(MakeTalkForm(130, "いいレシピですね、<br>こちらのお菓子ならお次の強化コースがご利用頂けます。"));
                    // The six customer-group popularity counts are added together to grade the
                    // recipe, and that grade and its strengthening count are passed to the course
                    // form.
                    int allPopAmount = 0;
                    allPopAmount += infoSweets_.popChild_man_;
                    allPopAmount += infoSweets_.popChild_woman_;
                    allPopAmount += infoSweets_.popYoung_man_;
                    allPopAmount += infoSweets_.popYoung_woman_;
                    allPopAmount += infoSweets_.popElder_man_;
                    allPopAmount += infoSweets_.popElder_woman_;
                    int popGrade = 0;
                    popGrade = MakingForm.CheckSamplingPopGrade(allPopAmount);
                    return Push(MakeSelectKyoukaRecipeForm(string.Empty, popGrade, infoSweets_.GetKyoukaAmount()));
                }

                // 並べる
                if (type_ == TYPE_OKASHI_JOUREN && canvas_.CheckKeyRepeat(PadData.SELECT))
                {
                    // The shelf list closes first. If the current shelf is not set up, the shelf
                    // picker opens instead of the recipe picker.
                    Pop();

                    if (!((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
                    {
                        return Push(MakeSelectShelfForm());
                    }

                    // Pages hold six recipes, so page 2, row 3 gives selected_ = 15.
                    selected_ = select_ + page_ * 6;

                    return Push(MakeSelectRecipeForm());
                }

                // 自分のお店のおすすめレシピ登録
                if (type_ == TYPE_SELECT_MY_SHOP_OSUSUME_SWEETS && canvas_.CheckKeyRepeat(PadData.SELECT))
                {
                    // The recommended sweet is set locally, then a record for the friend service
                    // is built. The string friend id is parsed to an int, and "s1" joins three
                    // save ints with commas and adds secureMoney_.
                    GameForm.SetMyShopOsusumeSweets(infoSweets_);
                    friendData_ = system.friend.ui.FriendData.GetInstance();
                    // IDを整数に直す
                    int friendId = JInteger.ParseInt(friendData_.GetFriendID());

                    send_ = new GameDataRecord(friendId, 0, true);
                    string strExept = "" + apdat_.save_.ints[1] + "," + apdat_.save_.ints[2] + "," + apdat_.save_.ints[3];
                    send_.Add("v0", (long)apdat_.save_.ints[1]);
                    send_.Add("s0", apdat_.save_.strs[0]);
                    send_.Add("s1", strExept + "," + apdat_.secureMoney_);

                    // 外装データ
                    ByteArrayOutputStream os = new ByteArrayOutputStream();
                    // The "d1" blob is written in a fixed order: head, upper and lower as shorts,
                    // the dendou points as an int, the serialized sweet, then eight interior ids
                    // as signed bytes. Whatever reads it must use the same order and widths.
                    StreamUtil.WriteShort(os, (short)GameForm.myself_head);
                    StreamUtil.WriteShort(os, (short)GameForm.myself_upper);
                    StreamUtil.WriteShort(os, (short)GameForm.myself_lower);
                    StreamUtil.WriteInt(os, apdat_.GetDendouPoint());
                    GameForm.myselfSweets.Serialize(os);


                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorGenkan());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorHashira());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorHisashi());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorInnerShop());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorKadan());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorShutter());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorTable());
                    StreamUtil.WriteByte(os, (sbyte)apdat_.GetInteriorYane());


                    send_.Add("d1", os.ToByteArray());
                    os.Close();

                    send_.Add("is_alive", 1L);

                    // threadState_ is set before the JThread starts on this SubForm, so the send
                    // runs outside the frame loop while this method keeps returning each frame.
                    threadState_ = 1;
                    th_ = new JThread(this);
                    th_.Start();
                }

                // Renaming only works in the info view with scrollValue_ at 0. If the recipe is on
                // display, every in-use shelf holding that recipe id gets the new name too.
                if (type_ == 23 && (!ropeSelectMode) && this.scrollValue_ == 0 && canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // 名前が代わっている場合名前を反映
                    infoSweets_.SetName(true);

                    if (((Sweets)GameForm.allRecipe_.ElementAt(infoSweets_.recipeId_)).sellingNow_)
                    {
                        for (int i = 0; i < Shelf.AMOUNT_SHELF_MAX; i++)
                        {
                            if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
                                if (((Shelf)GameForm.shelf_.ElementAt(i)).goods_.recipeId_ == infoSweets_.recipeId_)
                                {
                                    ((Shelf)GameForm.shelf_.ElementAt(i)).goods_.name_ = infoSweets_.name_;
                                }
                        }
                    }
                    formMan_.DrawAllForms();
                }

                // コンクール
                if (type_ == TYPE_DISPLAY_CONCOURS && (!ropeSelectMode))
                {
                    if (canvas_.CheckKeyPulse(PadData.SELECT))
                    {
                        // A recipe being strengthened cannot be entered. One with medals
                        // (haveOrder_ > 0) only gets a warning talk, and its confirmation is still
                        // shown.
                        if (GameForm.concour_sweets.recipeId_ == tempKyoukaSweets.recipeId_)
                        {
                            return Push(MakeTalkForm("レシピラボで強化中の商品ﾚｼﾋﾟはコンテストに出せません"));
                        }
                        if (GameForm.concour_sweets.haveOrder_ > 0)
                        {
                            Push(MakeTalkForm("勲章がついているお菓子は目新しさが失われ、独創性が下がってしまうみたいです。"));
                        }
                        string content = "この<0>で挑戦しますか？";
                        content = (StringUtil.Replace(LT(content), "<0>", LT("商品ﾚｼﾋﾟ")));
                        dialog_ = MakeDialog(content, BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                    else if (canvas_.CheckKeyRepeat(PadData.LEFT))
                    {
                        // Browsing contest entries wraps at both ends of the owned recipes. The
                        // recipe goes through concour_sweets into infoSweets_, and sellPrice_ is
                        // then copied on its own from the recipe.
                        nowAllRecipeSelectId -= 1;
                        if (nowAllRecipeSelectId < 0)
                        {
                            nowAllRecipeSelectId = GameForm.GetHaveRecipeAmount() - 1;
                        }
                        ((Sweets)GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId)).CopySweets(GameForm.concour_sweets);
                        GameForm.concour_sweets.CopySweets(infoSweets_);
                        infoSweets_.sellPrice_ = ((Sweets)GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId)).sellPrice_;
                    }
                    else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                    {
                        nowAllRecipeSelectId += 1;
                        if (nowAllRecipeSelectId >= GameForm.GetHaveRecipeAmount())
                        {
                            nowAllRecipeSelectId = 0;
                        }
                        ((Sweets)GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId)).CopySweets(GameForm.concour_sweets);
                        GameForm.concour_sweets.CopySweets(infoSweets_);
                        infoSweets_.sellPrice_ = ((Sweets)GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId)).sellPrice_;
                    }
                }

                // 売り上げ商品ﾚｼﾋﾟ戻す
                if (type_ == TYPE_RECIPE_LABO_SCRAP && canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // In the scrap list SELECT only refreshes the moving-sale state and closes.
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
                // 売り上げ商品ﾚｼﾋﾟ
                if (type_ == TYPE_OKASHI_MOVESALE_INFO_SET && !ropeSelectMode && canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // SELECT in the info view fills the moving-sale slot directly. This is the
                    // same as the OK path of the dialog above, but no question is asked.
                    switch (moveSellSweetsSelect_)
                    {
                        case 0:
                            infoSweets_.CopySweets(GameForm.moveSaleSweets_1);
                            GameForm.moveOkashi1_recipeId = infoSweets_.recipeId_;
                            break;
                        case 1:
                            infoSweets_.CopySweets(GameForm.moveSaleSweets_2);
                            GameForm.moveOkashi2_recipeId = infoSweets_.recipeId_;
                            break;
                        case 2:
                            infoSweets_.CopySweets(GameForm.moveSaleSweets_3);
                            GameForm.moveOkashi3_recipeId = infoSweets_.recipeId_;
                            break;
                    }
                    GameForm.CheckMoveSalesBackBlack();
                    tempPop_ = true;
                    return Pop();
                }



                if (ropeSelectMode)
                {
                    if (canvas_.CheckKeyPulse(PadData.SELECT))
                    {
                        // In selection mode only rows 0 to 2 respond. In category 4 the list
                        // closes and an empty talk is pushed. Otherwise a confirmation is asked,
                        // and its OK runs the finishing steps above.
                        if (select_ == 0 || select_ == 1 || select_ == 2)
                        {
                            if (MakingForm.selectCategory_ == 4)
                            {
                                Pop();
                                return Push(MakeTalkForm(string.Empty));
                            }
                            else
                            {
                                dialog_ = MakeDialog("このお菓子でよろしいですか？", BUTTONSTR_HAI_IIE);
                                return Push(dialog_);
                            }
                        }
                    }
                }
                else if (type_ != TYPE_RECIPE_LABO_SCRAP)
                {
                    if (type_ == 23 || type_ == 42 || type_ == TYPE_OKASHI_MOVESALE_INFO_SET ||
                        type_ == 100 || type_ == TYPE_SELECT_MY_SHOP_OSUSUME_SWEETS)
                    {
                        if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                        {
                            // Browsing owned recipes wraps at both ends. After loading, the combo
                            // pages are counted again and scrollPageNow_ is pulled back to
                            // comboPageAmount_ + 1 if the new recipe has fewer pages.
                            nowSelectRecipeNo_ += 1;
                            if (nowSelectRecipeNo_ > GameForm.GetHaveRecipeAmount() - 1)
                            {
                                nowSelectRecipeNo_ = 0;
                            }
                            infoSweets_.ResetSweets();
                            GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);
                            CheckComboPageAmount(infoSweets_);
                            data.Sweets.infoNow_ = true;
                            if (scrollPageNow_ > comboPageAmount_ + 1)
                            {
                                scrollPageNow_ = comboPageAmount_ + 1;
                            }
                        }
                        if (canvas_.CheckKeyRepeat(PadData.LEFT))
                        {
                            nowSelectRecipeNo_ -= 1;
                            if (nowSelectRecipeNo_ < 0)
                            {
                                nowSelectRecipeNo_ = GameForm.GetHaveRecipeAmount() - 1;
                            }
                            infoSweets_.ResetSweets();
                            GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);
                            CheckComboPageAmount(infoSweets_);
                            data.Sweets.infoNow_ = true;
                            if (scrollPageNow_ > comboPageAmount_ + 1)
                            {
                                scrollPageNow_ = comboPageAmount_ + 1;
                            }
                        }
                    }
                    else if (type_ == TYPE_OKASHI_JOUREN)
                    {
                        if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                        {
                            // In the display list LEFT and RIGHT move over shelf slots 0 to
                            // AMOUNT_SHELF_MAX - 1 with wraparound. frame_ is set to 0, and the
                            // slot's goods are loaded for display.
                            frame_ = 0;
                            GameForm.selectShelf_ += 1;
                            if (GameForm.selectShelf_ == Shelf.AMOUNT_SHELF_MAX)
                            {
                                GameForm.selectShelf_ = 0;
                            }
                            ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.CopySweets(infoSweets_);
                        }
                        if (canvas_.CheckKeyRepeat(PadData.LEFT))
                        {
                            frame_ = 0;
                            GameForm.selectShelf_ -= 1;
                            if (GameForm.selectShelf_ == -1)
                            {
                                GameForm.selectShelf_ = Shelf.AMOUNT_SHELF_MAX - 1;
                            }
                            ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.CopySweets(infoSweets_);
                        }
                    }
                }

                // Soft label 21 pushes the shelf info form and closes this list under it.
                if (apdat_.IsPushSoftLabel(21))
                {
                    Push(MakeShelfInfoForm());
                    return Pop();
                }
                // メニューで売却
                if (apdat_.IsPushSoftLabel(27) && type_ != TYPE_RECIPE_LABO_SCRAP)
                {
                    // The sell question fills two placeholders from one tab-separated argument:
                    // the recipe name and its sugar points. eraseNow_ makes its answer go to the
                    // selling steps.
                    Sweets deleteSweets = infoSweets_;
                    dialog_ = MakeDialog(MyFormBase.LT("<0>を<br>売却すると<co=0000FF><1>SP</co>になります", deleteSweets.name_ + "\t" + deleteSweets.GetRecyclePoint()), BUTTONSTR_HAI_IIE);
                    eraseNow_ = true;

                    return Push(dialog_);
                }
                // On BACK, each list kind clears its own pending state before closing. The
                // moving-sale and scrap lists refresh the moving-sale state, the contest list
                // resets its sweet and the strengthening list resets its sweet.
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    if (type_ == 42)
                    {
                        if (nowSetShelf_ == true)
                        {
                            nowSetShelf_ = false;
                            int cost = nowSetShelfCost_;
                            apdat_.AddMedal(cost);
                            ((Shelf)GameForm.shelf_.ElementAt(nowSetShelfId_)).available_ = false;
                        }
                    }
                    else if (type_ == TYPE_OKASHI_MOVESALE_INFO_SET || type_ == TYPE_RECIPE_LABO_SCRAP)
                    {
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    else if (type_ == TYPE_DISPLAY_CONCOURS)
                    {
                        InitConcourSweets();
                    }
                    else if (type_ == 100)
                    {
                        InitKyoukaSweets();
                    }
                    return Pop();
                }
            }

            else if (type_ == TYPE_OKASHI_OSUSUME_INFO)
            {
                // The recommended-sweet info view opens the chooser on SELECT without closing
                // itself, and closes on BACK.
                frame_ = (frame_ + 1) % int.MaxValue;
                if (canvas_.CheckKeyRepeat(PadData.SELECT))
                {
                    Push(MakeSelectOsusumeMyShopForm());
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == 42)        // 棚に並べるレシピ選択
            {
                // Shelf recipe choice. UP and DOWN cycle the detail pages as in the recipe list,
                // over comboPageAmount_ + 2 pages.
                frame_ = (frame_ + 1) % int.MaxValue;

                if (canvas_.CheckKeyRepeat(PadData.UP))
                {
                    scrollPageNow_ -= 1;
                    if (scrollPageNow_ < 0)
                    {
                        scrollPageNow_ = 2 + comboPageAmount_ - 1;
                    }
                }
                if (canvas_.CheckKeyRepeat(PadData.DOWN))
                {
                    scrollPageNow_ += 1;
                    if (scrollPageNow_ > 2 + comboPageAmount_ - 1)
                    {
                        scrollPageNow_ = 0;
                    }
                }

                if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    // The cursor only moves between two rows, so RIGHT uses modulo 2 and LEFT
                    // wraps from -1 to 1.
                    select_ = (select_ + 1) % 2;
                    Sweets tempWatashiSweets = new Sweets();
                    tempWatashiSweets = GameForm.GetSelectRecipe(select_);
                }
                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    select_ -= 1;
                    if (select_ < 0)
                    {
                        select_ = 1;
                    }
                    Sweets tempWatashiSweets = new Sweets();
                    tempWatashiSweets = GameForm.GetSelectRecipe(select_);
                }
                if (canvas_.CheckKeyRepeat(PadData.SELECT))
                {
                    // A recipe refused by NotAvailFriendRecipe ends the frame with true and
                    // changes nothing.
                    if (NotAvailFriendRecipe(((Sweets)GameForm.allRecipe_.ElementAt(selected_))))
                        return true;

                    nowSetShelf_ = false;
                    nowSetShelfCost_ = 0;
                    nowSetShelfId_ = 0;
                    // The recipe already on a shelf in use is marked as not selling, unless the
                    // shelf holds the TYPE_GATYA id.
                    if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
                    {
                        int tempId = ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_;
                        if (tempId != TYPE_GATYA)
                        {
                            ((Sweets)GameForm.allRecipe_.ElementAt(tempId)).sellingNow_ = false;
                        }
                    }

                    // When the new sweet's kind differs from the old one and LastKindStock(old
                    // kind, 3) holds, all stock of the old kind is erased so it does not stay on
                    // the replaced shelf.
                    if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_ != infoSweets_.okashiKind_
                        && ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
                    {
                        int tempId = ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_;
                        if (tempId != TYPE_GATYA
                            && GameForm.LastKindStock(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_, 3))
                        {
                            GameForm.EraseAllTargetStock(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_);
                        }
                    }

                    ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.haveMaterial_.RemoveAllElements();
                    // The shelf's material list is emptied before the chosen sweet is copied onto
                    // it, and the trend boost is then recalculated for the new goods.
                    infoSweets_.CopySweets(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_);

                    // おすすめレシピのトレンド度
                    ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).CulcTrendBoost();

                    // The longer explanation is shown only while flag_list[TYPE_GET_NEW_MATERIAL]
                    // is false. After that the short message is used. Both clear the
                    // shelf-selection flag.
                    if (GameForm.flag_list[TYPE_GET_NEW_MATERIAL] == false)
                    {
                        string content = string.Empty;
                        content = "<0>を並べる準備が整いました。\tキッチンから出来たてのお菓子が流れてきたら、棚に補充していきます!!\tふふふ、お客さんの反応が楽しみですね。";
                        content = StringUtil.Replace(LT(content), "<0>", ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.name_);

                        Push(MakeTalkForm(content));
                        GameForm.flag_list[TYPE_GET_NEW_MATERIAL] = true;
                        GameForm.SetSelectChelfFlag(false);
                    }
                    else
                    {
                        string content = string.Empty;
                        content = "<0>を並べる準備が整いました。人気が出るといいですね!!";
                        content = StringUtil.Replace(LT(content), "<0>", ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.name_);

                        Push(MakeTalkForm(content));
                        GameForm.SetSelectChelfFlag(false);
                    }

                    ((Sweets)GameForm.allRecipe_.ElementAt(selected_)).sellingNow_ = true;
                    // The first time a recipe with main material id 2 goes on display,
                    // delay_time_list[4] is set to 50 and flag_list[50] is set so this happens
                    // once.
                    if (!GameForm.flag_list[50] && ((Sweets)GameForm.allRecipe_.ElementAt(selected_)).GetMainMaterialId() == 2)
                    {
                        GameForm.delay_time_list[4] = 50;
                        GameForm.flag_list[50] = true;
                    }

                    ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).amountsOfGoods_ = 0;
                    GameForm.EraseAllCustomerRootToShelf(GameForm.selectShelf_);
                    GameForm.shelfReserve_[GameForm.selectShelf_] = 0;

                    // Forms from index 1 up to the one before the last are popped, and the bound
                    // is read again on each pass. With 5 forms and no change in count, indexes 1
                    // to 3 are popped.
                    for (int i = 1; i < formMan_.GetFormsNum() - 1; i++)
                    {
                        FormBase tempForm = formMan_.GetForm(i);
                        tempForm.Pop();
                    }
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_SELECT_SHELF)
            {
                // On OK, a dialog tagged TYPE_TEST_WAIRO_SHOP (the connect question from MENU) is
                // only cleared, while OK on any other dialog removes every form. dialog_ is nulled
                // in every case.
                if (dialog_ != null)
                {
                    if (dialog_.result_ == DialogBase.DIALOG_RESULT_OK)
                    {
                        if (dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
                        {
                            dialog_ = null;
                        }
                        else
                        {
                            return formMan_.RemoveAllForms();
                        }
                    }
                    dialog_ = null;
                }
                // FrameMenu returns null until an item is chosen, and then an array whose first
                // entry is the item id.
                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    if (num == MAINMENU_ID_RECIPE_SETTU)
                    {
                        if (apdat_.CheckMakingAvail())
                        {
                            // A full recipe box shows a talk and opens the recipe list instead of
                            // making. Otherwise available dishes are checked and sorted, recipe
                            // mode is set and the making form becomes current.
                            if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
                            {
                                Push(MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
                                Push(MakeRecipeForm());
                            }
                            else
                            {
                                GameForm.CheckAvailableOkashi();
                                GameForm.SortAvailDish();
                                MakingForm.ChangeMakingMode(MakingForm.MAKE_MODE_RECIPE);
                                formMan_.ChangeCurrentForm(apdat_.frmMaking_, false);
                            }
                        }
                        else
                        {
                            if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
                            {
                                Push(MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
                                Push(MakeRecipeForm());
                            }
                            else
                            {
                                GameForm.CheckAvailableOkashi();
                                GameForm.SortAvailDish();
                                MakingForm.ChangeMakingMode(MakingForm.MAKE_MODE_RECIPE);
                                formMan_.ChangeCurrentForm(apdat_.frmMaking_, false);

                            }
                        }

                    }
                    else if (num == MAINMENU_ID_CHECK_STOCK)
                    {
                        Push(MakeMaterialInfoForm());
                    }
                    // Development
                    else if (num == MAINMENU_ID_STAFF_MANAG)
                    {
                        // A pending reservation (not -1) shows a waiting message naming the
                        // production place. Otherwise a talk is shown and the develop window
                        // opens.
                        if (apdat_.GetReserveProduction() != -1)
                        {
                            string comment = "現在<co=0066cc><0></co>からお取り寄せの準備中です。来月までお待ちください。";
                            string place = GameForm.GetProductionName(AppData.GetInstance().GetReserveProduction());
                            comment = StringUtil.Replace(LT(comment), "<0>", place);
                            Push(MakeTalkForm(comment));
                        }
                        else
                        {
                            Push(MakeTalkForm("産地の品質はいままで創作されたお菓子にも反映されますよ。"));
                            Push(MakeDevelopWindow());
                        }
                    }
                    // After any menu choice this form pops and all menu forms are removed, so the
                    // forms pushed above are what remains on screen.
                    Pop();

                    return MyFormBase.apdat_.RemoveAllMenuForms();
                }
                if (apdat_.IsPushSoftLabel(PadData.MENU))
                {
                    // When Config.APPLI_TYPE is 0 the question gets an extra first line. The id
                    // marks it so that its OK is only cleared.
                    dialog_ = MakeDialog((Config.APPLI_TYPE != 0 ? string.Empty : "ゲームを終了して<br>") + "カイロパークへ接続します", BUTTONSTR_HAI_IIE);
                    dialog_.dialogId_ = TYPE_TEST_WAIRO_SHOP;
                    return Push(dialog_);
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    // BACK resets the menu cursor through GameForm.InitAndroidMenuSelect before
                    // closing the menus.
                    GameForm.InitAndroidMenuSelect();
                    return apdat_.RemoveAllMenuForms();
                }

            }
            else if (type_ == TYPE_SELECT_SHELF_ADD)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    dialog_ = null;
                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                                // An OK answer on this screen closes it.
                                return Pop();
                    }
                }
                // select_ indexes only the shelf kinds that are enabled, and wraps over their
                // count.
                int amountAvailableShelfKind = GameForm.GetAvailableShelfAmount();
                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    select_ -= 1;
                    if (select_ < 0)
                    {
                        select_ = amountAvailableShelfKind - 1;
                    }
                }
                if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    select_ += 1;
                    if (select_ >= amountAvailableShelfKind)
                    {
                        select_ = 0;
                    }
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    int nowShelfAmount = 0;
                    // Shelves 0 to 6 in use are counted. The cap GetKindItem(5) + 2 only blocks
                    // putting a shelf in an empty slot, so replacing an existing shelf is still
                    // allowed at the cap. For example, GetKindItem(5) = 1 allows 3 shelves.
                    for (int i = 0; i < 7; i++)
                    {
                        if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
                        {
                            nowShelfAmount += 1;
                        }
                    }
                    if (nowShelfAmount >= GameForm.GetKindItem(5) + 2 && !((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
                    {
                        Push(MakeTalkForm("お店に置ける棚の上限に達しています。経営を進めていくと置ける数が増えますよ。"));
                    }
                    else
                    {
                        Shelf tempShelf = new Shelf();
                        int tempid = 0;
                        int idshelf = 0;
                        // The cursor is turned into a kind id by walking availShelfKind_[0..9] and
                        // counting enabled entries. For example, enabled kinds 0, 2 and 3 with
                        // select_ = 2 give kind 3.
                        for (int i = 0; i < 10; i++)
                        {
                            if (GameForm.availShelfKind_[i])
                            {
                                if (tempid == select_)
                                {
                                    idshelf = i;
                                }
                                tempid += 1;
                            }
                        }
                        tempShelf.kind_ = idshelf;
                        tempShelf.SetShelfStatusFromKind();

                        // The medal cost comes from the temporary shelf built for the chosen kind.
                        // SubMedal reports whether the medals were taken, and only then does the
                        // shelf change.
                        int cost = tempShelf.expenseMedal_;

                        if (apdat_.SubMedal(cost))
                        {
                            // On success the kind written to the real shelf comes from
                            // tempChangePrepareShelf_. An empty slot is then enabled and the
                            // recipe picker opens.
                            if (!((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
                            {
                                Push(MakeTalkForm("棚の設置が完了しました。<br>並べる商品を選びましょう。"));
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).kind_ = tempChangePrepareShelf_.kind_;
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).SetShelfStatusFromKind();
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_ = true;
                                return Push(MakeSelectRecipeForm());
                            }
                            else
                            {
                                // Replacing a shelf in use also resets its goods count, customer
                                // routes and reserve, as a new display does, then closes.
                                Push(MakeTalkForm("棚を入れ替えました"));
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).kind_ = tempChangePrepareShelf_.kind_;
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).SetShelfStatusFromKind();
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_ = true;
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).amountsOfGoods_ = 0;
                                GameForm.EraseAllCustomerRootToShelf(GameForm.selectShelf_);
                                GameForm.shelfReserve_[GameForm.selectShelf_] = 0;
                                return Pop();
                            }

                        }
                        else
                        {
                            // Without enough medals only a message is shown, and the screen stays
                            // open.
                            Push(MakeTalkForm("満足ﾒﾀﾞﾙが足りません…<br>ﾒﾀﾞﾙはお店をうまく経営していると増えてゆきますよ。"));
                        }
                    }
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_NAVIGATIONFORM)
            {
                // Dialog answers follow the same rule as the shelf menu: OK on the connect
                // question is only cleared, and OK on any other dialog removes every form.
                if (dialog_ != null)
                {
                    if (dialog_.result_ == DialogBase.DIALOG_RESULT_OK)
                    {
                        if (dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
                        {
                            dialog_ = null;
                        }
                        else
                        {
                            return formMan_.RemoveAllForms();
                        }
                    }
                    dialog_ = null;
                }

                // メニュー項目押し
                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    // These are separate ifs, but each menu id matches at most one of them.
                    if (num == MAINMENU_ID_COMMAND)
                    {
                        Push(MakeContestForm());
                    }
                    if (num == STR_INVEST)
                    {
                        // A new investment is refused while one is running. Move sales show a
                        // sold-out talk when CheckSellKind() is 0, and otherwise a greeting
                        // followed by the buy form.
                        if (GameForm.CheckInvestDoing() == true)
                        {
                            Push(MakeTalkForm("現在実行中の経営計画があります。そちらが終わるまで待ちましょう。"));
                        }
                        else
                        {
                            Push(MakeInvestForm());
                        }
                    }
                    if (num == MAINMENU_ID_ID_GO_MOVE_SALE)
                    {
                        if (GameForm.CheckSellKind() == 0)
                        {
                            Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "只今品切れ状態です。次回の入荷をお待ち下さい。"));
                        }
                        else
                        {
                            Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "いらっしゃいませ。<br>本日は何をお求めですか。"));
                            Push(MakeBuyForm());
                        }
                    }
                    // 商品棚確認
                    if (num == MAINMENU_ID_SHELF)
                    {
                        Push(MakeShelfInfoForm());
                    }
                    else if(num == MAINMENU_ID_POWER )
                    {
                        Push(MakeDendouForm());
                    }
                    // As with the other menus, the chosen form is pushed first, then this form
                    // pops and all menu forms are removed.
                    Pop();

                    return MyFormBase.apdat_.RemoveAllMenuForms();
                }

                if (apdat_.IsPushSoftLabel(PadData.MENU))
                {
                    dialog_ = MakeDialog((Config.APPLI_TYPE != 0 ? string.Empty : "ゲームを終了して<br>") + "カイロパークへ接続します", BUTTONSTR_HAI_IIE);
                    dialog_.dialogId_ = TYPE_TEST_WAIRO_SHOP;
                    return Push(dialog_);
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    GameForm.InitAndroidMenuSelect();
                    return apdat_.RemoveAllMenuForms();

                }
            }
            else if (type_ == TYPE_HOUSEKEEPING)
            {
                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    // Household menu: training, item equipping (empty title, 0) and clerk
                    // placement, each followed by closing the menus.
                    if (num == MAINMENU_ID_ID_GO_SYUGYOIN)
                    {
                        Push(MakeEducateForm());
                    }
                    if (num == MAINMENU_ID_EQUIP)
                    {
                        Push(MakeItemUseClerkForm(string.Empty, 0));
                    }
                    if(num == MAINMENU_ID_SET_EMPLOYEE)
                    {
                        Push(MakeClerkForm());
                    }
                    Pop();

                    return MyFormBase.apdat_.RemoveAllMenuForms();
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    GameForm.InitAndroidMenuSelect();
                    return apdat_.RemoveAllMenuForms();
                }

            }
            else if (type_ == TYPE_HOME_MENU)
            {
                // The first opening shows a one-time explanation guarded by
                // flag_list[TYPE_TAP_JOY], which is set right after.
                if (!GameForm.flag_list[TYPE_TAP_JOY])
                {
                    Push(MakeTalkForm("これは行商の計画画面です。まずは販売場所を選んでみましょう。"));
                    GameForm.flag_list[TYPE_TAP_JOY] = true;
                }

                // SetShowMakePointTime(0) is called on every frame this menu is open.
                GameForm.SetShowMakePointTime(0);

                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    if (num == MAINMENU_ID_ID_MY_HOME)
                    {
                        formMan_.ChangeCurrentForm(apdat_.frmHome_, false);
                    }

                    if (num == MAINMENU_ID_ID_GO_MOVE_SALE_LOG)
                    {
                        // The move-sales log opens only when allMoveSellOccurenece_ has entries,
                        // and the mail-order choice only when it is empty.
                        if (GameForm.allMoveSellOccurenece_.Size() > 0)
                        {
                            Push(MakeMoveSalesLogForm(GameForm.allMoveSellOccurenece_));
                        }
                    }
                    if (num == MAINMENU_ID_JUCHU_RIREKI2)
                    {
                        if (GameForm.allMoveSellOccurenece_.Size() == 0)
                        {
                            Push(MakeMailOrderSelectForm());
                        }
                    }
                    if (num == MAINMENU_ID_ID_JUCHU_RIREKI_NEW)
                    {
                        Push(MakeMoveSalesPastLogForm());
                    }
                    
                    if (num == MAINMENU_ID_ADDINGREDIENT)
                    {
                        Push(MakeItemCompositionForm());
                    }

                    // Every accepted choice closes the menus. The my-home choice also switches the
                    // current form to frmHome_ before that.
                    Pop();

                    return MyFormBase.apdat_.RemoveAllMenuForms();
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    GameForm.InitAndroidMenuSelect();
                    return apdat_.RemoveAllMenuForms();

                }
            }
            else if (type_ == TYPE_SHOP_MENU)
            {
                // The shop menu handles dialogs and MENU like the other menus but has no BACK
                // check in this branch.
                if (dialog_ != null)
                {
                    if (dialog_.result_ == DialogBase.DIALOG_RESULT_OK)
                    {
                        if (dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
                        {
                            dialog_ = null;
                        }
                        else
                        {
                            return formMan_.RemoveAllForms();
                        }
                    }
                    dialog_ = null;
                }

                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    if (num == MAINMENU_ID_SHELF)
                    {
                        Push(MakeShelfInfoForm());
                    }

                    Pop();

                    return MyFormBase.apdat_.RemoveAllMenuForms();
                }

                if (apdat_.IsPushSoftLabel(PadData.MENU))
                {
                    dialog_ = MakeDialog((Config.APPLI_TYPE != 0 ? string.Empty : "ゲームを終了して<br>") + "カイロパークへ接続します", BUTTONSTR_HAI_IIE);
                    dialog_.dialogId_ = TYPE_TEST_WAIRO_SHOP;
                    return Push(dialog_);
                }

            }
            else if (type_ == TYPE_BAG_MENU)        // 持ち物
            {
                if (dialog_ != null)
                {
                    if (dialog_.result_ == DialogBase.DIALOG_RESULT_OK)
                    {
                        if (dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
                        {
                            dialog_ = null;
                        }
                        else
                        {
                            return formMan_.RemoveAllForms();
                        }
                    }
                    dialog_ = null;
                }

                // Bag menu items are exclusive: shelf info, recipes, customer data or shop
                // profile.
                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    if (num == MAINMENU_ID_SHELF)
                    {
                        Push(MakeShelfInfoForm());
                    }
                    else if (num == MAINMENU_ID_RECIPE)
                    {
                        Push(MakeRecipeForm());
                    }
                    else if ( num== MAINMENU_ID_SERCH)
                    {
                        Push(MakeCustomerDataForm());
                    }
                    else if ( num == MAINMENU_ID_PROFILE )
                    {
                        Push(MakeShopInfoForm());
                    }


                    Pop();

                    return MyFormBase.apdat_.RemoveAllMenuForms();
                }

                if (apdat_.IsPushSoftLabel(PadData.MENU))
                {
                    // MENU here opens Config.URL_SITE in the browser and keeps the menu open.
                    bririlin.unity.ui.Canvas.OpenBrowser(Config.URL_SITE);
                    return true;
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    GameForm.InitAndroidMenuSelect();
                    return apdat_.RemoveAllMenuForms();
                }

            }
            else if (type_ == TYPE_ITEM_USE)        // ｱｲﾃﾑ使用
            {
                // With no items, this screen closes and a message dialog takes its place before
                // any input is read.
                if (GameForm.haveItem_.Size() == 0)
                {
                    Pop();
                    return Push(MakeDialog("アイテムを持っていません"));
                }

                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    dialog_ = null;
                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        return Pop();
                    }
                }

                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    page_--;
                }
                if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    page_++;
                }
                {
                    // Pages wrap over 0 to 3.
                    int pageMax = 3;
                    if (page_ > pageMax) page_ = 0;
                    if (page_ < 0) page_ = pageMax;
                }

                // amountItem is the last item index. The list shows six rows: select_ is the row
                // (0 to 5) and scrollPageNow_ is the offset.
                int amountItem = GameForm.GetHaveItemKind() - 1;

                if (canvas_.CheckKeyRepeat(PadData.DOWN))
                {
                    //最後
                    if (scrollPageNow_ + select_ >= amountItem)
                    {
                        select_ = 0;
                        scrollPageNow_ = 0;
                    }
                    else if (select_ == 5)
                    {
                        scrollPageNow_++;
                    }
                    else
                    {
                        select_++;
                    }
                }

                if (canvas_.CheckKeyRepeat(PadData.UP))
                {
                    //先頭
                    if (scrollPageNow_ + select_ <= 0)
                    {
                        // UP at the first item jumps to the end. The row is 5, capped at the last
                        // index, and the offset is last index - 5, floored at 0. With 9 items this
                        // is row 5, offset 3, which is item 8. With 3 items it is row 2, offset 0.
                        select_ = 5;
                        if (select_ > GameForm.GetHaveItemKind() - 1)
                        {
                            select_ = GameForm.GetHaveItemKind() - 1;
                        }
                        scrollPageNow_ = amountItem - 5;
                        if (scrollPageNow_ < 0)
                        {
                            scrollPageNow_ = 0;
                        }
                    }

                    else if (select_ == 0)
                    {
                        scrollPageNow_--;
                    }
                    else
                    {
                        select_--;
                    }
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    Sweets sweets = GameForm.GetSelectRecipe(nowSelectRecipeNo_);

                    // Items go on the recipe at nowSelectRecipeNo_, and only while it has uses
                    // left.
                    if (sweets.GetRestUseItemAmount() <= 0)
                    {
                        Push(MakeDialog(MyFormBase.LT("この<0>にはこれ以上<br>ｱｲﾃﾑは使用できません。", "商品ﾚｼﾋﾟ")));
                    }
                    else
                    {
                        sweets.AddUseItemAmount();

                        // The item is taken from the displayed list at row plus offset. It is used
                        // before it is erased, and the cursor goes back to the top because the
                        // list may have shrunk.
                        ItemData itemData = (ItemData)GameForm.showHaveItem.ElementAt(select_ + scrollPageNow_);

                        GameForm.UseItem(itemData.id_);
                        GameForm.EraseItem(itemData.id_);

                        select_ = 0;
                        scrollPageNow_ = 0;
                    }
                }
                
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_USE_ITEM)        // ｱｲﾃﾑ使用
            {
                // frame_ advances while the item list has focus and newWindowFrame_ while the
                // amount window is open, so each keeps its own animation time.
                if (!itemAmountSelect_)
                {
                    frame_ = (frame_ + 1) % int.MaxValue;
                }
                else
                {
                    newWindowFrame_ = (newWindowFrame_ + 1) % int.MaxValue;
                }

                // The level-up display counts down but stops at 1. It is set back to 0 only by the
                // explicit resets in this branch.
                if (itemUseDrawLevelUp > 0)
                {
                    itemUseDrawLevelUp--;
                    if (itemUseDrawLevelUp <= 0)
                    {
                        itemUseDrawLevelUp = 1;
                    }
                }
                if (mowamowaOn_ > 0)
                {
                    mowamowaOn_--;
                }
                if (page_ > pageMaxNow_)
                {
                    page_ = pageMaxNow_;
                }

                // Pending experience moves over at tempNowUpPerFrame_ per frame, at least 1 and at
                // most what remains. For example, 7 remaining at 3 per frame moves 3, 3, then 1.
                if (itemUseRestUpExp_ > 0)
                {
                    int addNum = 0;
                    addNum = tempNowUpPerFrame_;
                    if (addNum < 1) addNum = 1;
                    if (addNum > itemUseRestUpExp_) addNum = itemUseRestUpExp_;
                    itemUseRestUpExp_ -= addNum;

                    int tempBeforeLv = tempDetailMaterial.lv_;

                    // The same amount goes to tempDetailMaterial and to the material at selected_
                    // in mateList, each only while its level is under 999. Levels gained are
                    // measured on tempDetailMaterial alone.
                    if (tempDetailMaterial.lv_ < 999)
                    {
                        tempDetailMaterial.exp_ += addNum;
                        tempDetailMaterial.CheckLvUseItem();
                    }
                    //使用した素材を変更
                    if (((Material)mateList.ElementAt(selected_)).lv_ < 999)
                    {
                        ((Material)mateList.ElementAt(selected_)).exp_ += addNum;
                        ((Material)mateList.ElementAt(selected_)).CheckLvUseItem();
                    }

                    itemUpExpTempSum_ += addNum;

                    int tempAfterLv = tempDetailMaterial.lv_;

                    // Levels gained are added up for the display, and each gain shows the level-up
                    // mark for 60 frames.
                    if (tempAfterLv > tempBeforeLv)
                    {
                        itemUseNowLevelUpSum += (tempAfterLv - tempBeforeLv);
                        itemUseDrawLevelUp = 60;
                    }
                }
                // While the effect runs, the branch returns true every frame, so no page, amount
                // or BACK input gets through until the closing SELECT.
                if (useItemEffectFrame_ > 0)
                {
                    if (useItemKeyWait_)
                    {
                        if (canvas_.CheckKeyPulse(PadData.SELECT))
                        {
                            useItemKeyWait_ = false;
                            // 使用回数限界チェック
                            if (tempDetailMaterial.item_use_amount >= TYPE_RECIPE_LABO)
                            {
                                tempDetailMaterial.item_use_amount = TYPE_RECIPE_LABO;
                            }

                            ((Material)mateList.ElementAt(selected_)).sweet_ += nowEffSweet;
                            ((Material)mateList.ElementAt(selected_)).tex_ += nowEffTex;
                            ((Material)mateList.ElementAt(selected_)).temperature_ += nowEffTemper;
                            ((Material)mateList.ElementAt(selected_)).price_ += nowEffPrice;
                            ((Material)mateList.ElementAt(selected_)).calory_ += nowEffCalory;
                            ((Material)mateList.ElementAt(selected_)).item_boost_sweet += nowEffSweet;
                            ((Material)mateList.ElementAt(selected_)).item_boost_tex += nowEffTex;
                            ((Material)mateList.ElementAt(selected_)).item_boost_temperature += nowEffTemper;
                            ((Material)mateList.ElementAt(selected_)).item_boost_price += nowEffPrice;
                            ((Material)mateList.ElementAt(selected_)).item_boost_calory += nowEffCalory;

                            // 使用回数限界チェック
                            if (((Material)mateList.ElementAt(selected_)).item_use_amount >= TYPE_RECIPE_LABO)
                            {
                                ((Material)mateList.ElementAt(selected_)).item_use_amount = TYPE_RECIPE_LABO;
                            }

                            // After this SELECT the pending effects are added to the material's
                            // stats and boost totals, every effect value and changed flag is
                            // reset, and the used amount is removed from the equipped item at
                            // equipSelect_.
                            SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);


                            itemUseDrawLevelUp = 0;
                            nowEffPrice = 0;
                            nowEffSweet = 0;
                            nowEffTex = 0;
                            nowEffTemper = 0;
                            nowEffCalory = 0;
                            priceChanged_ = false;
                            sweetChanged_ = false;
                            texChanged_ = false;
                            tempChanged_ = false;
                            caloryChanged_ = false;
                            useItemEffectFrame_ = 0;
                            itemUpExpTempSum_ = 0;
                            // The item is read from haveEquipItemTemp_ before EraseMoveItem, so
                            // its id is known even if the erase removes the entry.
                            MoveItem moveItem = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
                            GameForm.EraseMoveItem(moveItem.id_, nowUseItemAmount_);
                            SortShowMoveItem();

                            nowUseItemAmount_ = 1;
                        }
                    }
                    else
                    {
                        useItemEffectFrame_++;
                        //かかる時間が一定になる
                        int tempItemUpdateFps = nowUseItemAmount_;
                        int itemUpdateFps = 50 / tempItemUpdateFps;
                        if (itemUpdateFps <= 4) itemUpdateFps = 5;

                        int painKind = 0;
                        for (int i = 0; i < nowUseItemChangeKind_.Length; i++)
                        {
                            // Changed kinds are the entries of nowUseItemChangeKind_ set to 1 when
                            // the effect started.
                            if (nowUseItemChangeKind_[i] > 0) painKind += 1;
                        }

                        //評価バーが回り終わるまで待つ
                        int waitGauge = painKind * 10;
                        int restTime = 0;
                        if (painKind == 0) restTime = -25;
                        if (nowUseItemAmount_ == 1) restTime -= 12;

                        // The wait length grows with the number of changed stats. For example, 2
                        // changed stats and an amount of 3 give 74 + 20 + 23 = 117 frames. No
                        // change and an amount of 1 give 74 + 23 - 25 - 12 = 60.
                        if (useItemEffectFrame_ >= 74 + waitGauge + 23 + restTime)
                        {
                            useItemKeyWait_ = true;
                            mowamowaOn_ = 0;
                        }
                    }
                    return true;
                }

                if (!itemAmountSelect_)
                {
                    if (canvas_.CheckKeyRepeat(PadData.LEFT))
                    {
                        // Pages only move when there is more than one, and they wrap at both ends.
                        if (pageMaxNow_ > 0)
                        {
                            page_--;
                            if (page_ < 0)
                            {
                                page_ = pageMaxNow_;
                            }
                        }
                    }
                    else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                    {
                        if (pageMaxNow_ > 0)
                        {
                            page_++;
                            if (page_ > pageMaxNow_)
                            {
                                page_ = 0;
                            }
                        }
                    }
                }
                else
                {

                    if (canvas_.CheckKeyRepeat(PadData.LEFT))
                    {
                        nowUseItemAmount_--;
                    }
                    else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                    {
                        nowUseItemAmount_++;
                    }

                    MoveItem moveItem = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);

                    if (nowUseItemAmount_ < 1) nowUseItemAmount_ = 1;
                    // The amount stays between 1 and the number held. For example, holding 4,
                    // RIGHT at 4 stays at 4.
                    if (nowUseItemAmount_ > moveItem.amount_) nowUseItemAmount_ = moveItem.amount_;
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // The first SELECT opens the amount window. The second starts the effect with
                    // the chosen amount and closes the window.
                    if (!itemAmountSelect_)
                    {
                        itemAmountSelect_ = true;
                        newWindowFrame_ = 0;
                        formMan_.DrawAllForms();
                    }
                    else
                    {
                        // GetNowBonus with the amount gives 0 for no bonus, and 1, 2 or 3 for the
                        // three bonus messages, each with sound 14 and a bonus form.
                        int chanceBonus = GetNowBonus(nowUseItemAmount_);

                        if (chanceBonus > 0)
                        {
                            string talkS = string.Empty;
                            string talkN = string.Empty;

                            if (chanceBonus == 1)
                            {
                                talkS = "ボーナス発生";
                                talkN = "経験値 1.2倍!";
                            }
                            if (chanceBonus == 2)
                            {
                                talkS = "超ボーナス発生";
                                talkN = "経験値 1.5倍!!";
                            }
                            if (chanceBonus == 3)
                            {
                                talkS = "究極ボーナス発生";
                                talkN = "<co=FFFFFF>経験値 ２倍!!!</co>";
                            }
                            AppData.GetInstance().PlaySe(14);
                            Push(MakeSpecialMiniUseItemBonusForm(talkS, talkN));
                        }

                        // boost効果開始
                        useItemEffectFrame_ = 1;
                        for (int i = 0; i < itemExpUp_.Length; i++)
                        {
                            itemExpUp_[i] = false;
                        }
                        for (int i = 0; i < itemMowa_.Length; i++)
                        {
                            itemMowa_[i] = false;
                        }
                        for (int i = 0; i < nowUseItemChangeKind_.Length; i++)
                        {
                            nowUseItemChangeKind_[i] = -1;
                        }
                        if (nowEffPrice != 0)
                        {
                            nowUseItemChangeKind_[0] = 1;
                        }
                        if (nowEffSweet != 0)
                        {
                            nowUseItemChangeKind_[1] = 1;
                        }
                        if (nowEffTex != 0)
                        {
                            nowUseItemChangeKind_[2] = 1;
                        }
                        if (nowEffTemper != 0)
                        {
                            nowUseItemChangeKind_[3] = 1;
                        }
                        if (nowEffCalory != 0)
                        {
                            nowUseItemChangeKind_[4] = 1;
                        }

                        priceChanged_ = false;
                        sweetChanged_ = false;
                        texChanged_ = false;
                        tempChanged_ = false;
                        caloryChanged_ = false;

                        itemUseNowLevelUpSum = 0;
                        itemUseDrawLevelUp = 0;

                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
                        itemAmountSelect_ = false;
                    }
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    // BACK in the amount window only closes the window. From the list it closes
                    // the screen. The amount returns to 1 either way.
                    if (!itemAmountSelect_)
                    {
                        //初期化
                        nowUseItemAmount_ = 1;
                        return Pop();
                    }
                    else
                    {
                        nowUseItemAmount_ = 1;
                        itemAmountSelect_ = false;
                    }
                }
            }
            else if (type_ == TYPE_TEST_WAIRO_SHOP)        // チケットショップ
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                if (dialog_ != null)
                {
                    int result = dialog_.result_;

                    dialog_ = null;
                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        int amount = 0;

                        // Rows 0 to 4 grant 5, 12, 25, 50 and 1 tickets, and any other select_
                        // grants 0. The medals are added only after the OK answer.
                        switch (select_)
                        {
                            case 0:
                                amount = 5;
                                break;
                            case 1:
                                amount = 12;
                                break;
                            case 2:
                                amount = 25;
                                break;
                            case 3:
                                amount = 50;
                                break;
                            case 4:
                                amount = 1;
                                break;
                        }

                        // 購入確認後付与させる
                        apdat_.AddPlatinumMedal(amount);

                        return Push(MakeEventForm(LT("", (long)amount)));
                    }
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // All five rows ask the same question. The row is read again when the answer
                    // comes back, so the grant follows select_ at that time.
                    if (select_ == 0)
                    {
                        dialog_ = MakeDialog("チケットを買いますか？", BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                    else if (select_ == 1)
                    {
                        dialog_ = MakeDialog("チケットを買いますか？", BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                    else if (select_ == 2)
                    {
                        dialog_ = MakeDialog("チケットを買いますか？", BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                    else if (select_ == 3)
                    {
                        dialog_ = MakeDialog("チケットを買いますか？", BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                    else if (select_ == 4)
                    {
                        dialog_ = MakeDialog("チケットを買いますか？", BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_SYSTEM_MENU)        // SYSTEMメニュー
            {
                // closeMainSystem_ closes the system menu on its next frame.
                if (closeMainSystem_)
                {
                    closeMainSystem_ = false;
                    return Pop();
                }
                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        // OK on dialogs tagged TYPE_RECIPE_LABO or 100 only clears dialog_. The
                        // save-and-exit question, tagged TYPE_SELECT_KYOUKA_COURSE, saves and
                        // removes every form.
                        if (dialog_.dialogId_ == TYPE_RECIPE_LABO)
                        {
                            dialog_ = null;
                        }
                        else if (dialog_.dialogId_ == 100)
                        {
                            dialog_ = null;
                        }
                        else if (dialog_.dialogId_ == TYPE_SELECT_KYOUKA_COURSE)
                        {
                            apdat_.SaveGame(true);
                            dialog_ = null;
                            return formMan_.RemoveAllForms();
                        }

                    }
                }

                frame_ = (frame_ + 1) % int.MaxValue;

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    if (select_ == 0)
                    {
                        // Rows 0, 1, 5, 6 and 7 push their form and close the system menu. Rows 2
                        // and 9 push theirs on top and keep the menu under it.
                        GameForm.SortOkashiAll();
                        Push(MakeShopInfoForm());
                        return Pop();
                    }
                    else if (select_ == 1)
                    {
                        Push(MakeCustomerDataForm());
                        return Pop();
                    }
                    else if (select_ == 2)
                    {
                        Push(new SubForm(TYPE_OPTION));
                    }
                    else if (select_ == 3)
                    {
                        // Row 3 opens the code entry panel only while MonkeyGameLog.DuihuanmaGet
                        // is 0, and the frame returns true either way.
                        if ( MonkeyGameLog.DuihuanmaGet == 0 )
                        {
                            panel.MainPanel mainPanel = new MainPanel("输入兑换码","",16);
                            mainPanel.Show(canvas_, delegate(string duihuanma)
                            {
                                if (duihuanma != null)
                                {
                                    // Backspace characters are removed from the entry. An empty
                                    // result does nothing, and a banned word shows a dialog
                                    // through FormManager and stops.
                                    duihuanma = duihuanma.Replace("\b","");
                                    if (duihuanma.Length > 0 )
                                    {
                                        StreamingData data = StreamingData.GetInstance();

                                        if (data.CheckIfHaveBanWord(duihuanma))
                                        {
                                            FormManager.GetInstance().Push(MakeDialog("不可使用禁用词，请重试"));
                                            return;
                                        }
                                        // DuihuanmaGet is set to -1 before sending, so row 3 does
                                        // not open the panel again while it is not 0.
                                        MonkeyGameLog.DuihuanmaGet = -1;
                                        NetSender.Instance.SendDuihuanma(duihuanma);
                                    }
                                }
                            });
                        }
                        return true;
                    }
                    else if (select_ == 5)
                    {
                        Push(MakeRecipeForm());
                        return Pop();
                    }
                    else if (select_ == 6)
                    {
                        Push(CreateCheckVersion(system.friend.ui.FriendData.GetInstance().GetCurrentForm()));
                        return Pop();
                    }

                    else if (select_ == 7)
                    {
                        Push(new SubForm(5));
                        return Pop();
                    }
                    else if (select_ == 8)
                    {
                        // The save-and-exit question uses the three-argument MakeDialog with 1 and
                        // is tagged with the id the dialog handling above looks for.
                        dialog_ = MakeDialog("データを保存して<br>ゲームを終了します", BUTTONSTR_HAI_IIE, 1);
                        dialog_.dialogId_ = TYPE_SELECT_KYOUKA_COURSE;
                        return Push(dialog_);
                    }
                    else if (select_ == 9)
                    {
                        Push(new SubForm(Type_MailList));
                    }
                    else if (cfg.MyConfig.TAPJOY_ENABLE && select_ == 10)
                    {
                        return Pop();
                    }
                }
                // Soft label 7 opens shelf decoration on top of the system menu.
                if (apdat_.IsPushSoftLabel(7))
                {
                    return Push(new SubForm(TYPE_SHELF_DECO));
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_ITEM_USE_CLERK)        // ｱｲﾃﾑ使用
            {

                // Item use on a clerk follows the material item flow, with a clerk cursor and a
                // speech balloon added.
                if (!itemAmountSelect_)
                {
                    frame_ = (frame_ + 1) % int.MaxValue;
                }
                else
                {
                    newWindowFrame_ = (newWindowFrame_ + 1) % int.MaxValue;
                }

                if (itemUseDrawLevelUp > 0)
                {
                    itemUseDrawLevelUp--;
                    if (itemUseDrawLevelUp <= 0)
                    {
                        itemUseDrawLevelUp = 1;
                    }
                }
                if (page_ > pageMaxNow_)
                {
                    page_ = pageMaxNow_;
                }

                if (mowamowaOn_ > 0)
                {
                    mowamowaOn_--;
                }
                // itemClerkFukidashi_ counts down the balloon's display time, which is set to 50
                // when the effect finishes.
                if (itemClerkFukidashi_ > 0)
                {
                    itemClerkFukidashi_--;
                }
                // The clerk can only be changed while no effect is running. It cycles over the
                // employed clerks, wrapping at both ends.
                if (useItemEffectFrame_ == 0)
                {
                    if (canvas_.CheckKeyPulse(256))
                    {
                        itemUseClerkNo_--;
                    }
                    if (canvas_.CheckKeyPulse(512))
                    {
                        itemUseClerkNo_++;
                    }

                    if (itemUseClerkNo_ < 0)
                    {
                        itemUseClerkNo_ = GameForm.GetEmployeeClerkAmount() - 1;
                    }
                    if (itemUseClerkNo_ >= GameForm.GetEmployeeClerkAmount())
                    {
                        itemUseClerkNo_ = 0;
                    }
                }
                if (useItemEffectFrame_ > 0)
                {
                    if (useItemKeyWait_)
                    {
                        if (canvas_.CheckKeyPulse(PadData.SELECT))
                        {
                            // The closing SELECT caps the use count, resets the make, speed and
                            // charge effect values and totals, and removes the used amount from
                            // the equipped item.
                            useItemKeyWait_ = false;
                            // 使用回数限界チェック
                            if (tempDetailMaterial.item_use_amount >= TYPE_RECIPE_LABO)
                            {
                                tempDetailMaterial.item_use_amount = TYPE_RECIPE_LABO;
                            }
                            SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                            itemUseDrawLevelUp = 0;
                            nowEffMake = 0;
                            nowEffSpeed = 0;
                            nowEffCharge = 0;
                            makeChanged_ = false;
                            speedChanged_ = false;
                            chargeChanged_ = false;
                            useItemEffectFrame_ = 0;
                            itemUpExpTempSum_ = 0;
                            MoveItem moveItem = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
                            GameForm.EraseMoveItem(moveItem.id_, nowUseItemAmount_);
                            SortShowMoveItem();

                            nowUseItemAmount_ = 1;
                            itemUpMakeTempSum_ = 0;
                            itemUpSpeedTempSum_ = 0;
                            itemUpChargeTempSum_ = 0;
                        }
                    }
                    else
                    {
                        useItemEffectFrame_++;

                        //かかる時間が一定になる
                        int tempItemUpdateFps = nowUseItemAmount_;
                        int itemUpdateFps = 50 / tempItemUpdateFps;
                        if (itemUpdateFps <= 4) itemUpdateFps = 5;


                        // Any positive make, speed or charge total sets balloon kind 44 while the
                        // effect runs.
                        if (itemUpMakeTempSum_ > 0)
                        {
                            itemClerkFukidashiKind_ = 44;
                        }
                        if (itemUpSpeedTempSum_ > 0)
                        {
                            itemClerkFukidashiKind_ = 44;
                        }
                        if (itemUpChargeTempSum_ > 0)
                        {
                            itemClerkFukidashiKind_ = 44;
                        }

                        int painKind = 0;
                        for (int i = 0; i < nowUseItemChangeKind_.Length; i++)
                        {
                            if (nowUseItemChangeKind_[i] > 0) painKind += 1;
                        }

                        //評価バーが回り終わるまで待つ
                        int waitGauge = painKind * 10;
                        int restTime = 0;
                        if (painKind == 0) restTime = -25;
                        if (nowUseItemAmount_ == 1) restTime -= 12;

                        // The wait length follows the same formula as the material branch, from
                        // the change kinds and the amount.
                        if (useItemEffectFrame_ >= 74 + waitGauge + 23 + restTime)
                        {
                            useItemKeyWait_ = true;
                            itemClerkFukidashi_ = 50;
                            mowamowaOn_ = 0;
                        }


                    }
                    return true;
                }

                if (!itemAmountSelect_)
                {
                    // Pages move only when there is more than one.
                    if (canvas_.CheckKeyRepeat(PadData.LEFT))
                    {
                        if (pageMaxNow_ > 0)
                        {
                            page_--;
                            if (page_ < 0)
                            {
                                page_ = pageMaxNow_;
                            }
                        }
                    }
                    else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                    {
                        if (pageMaxNow_ > 0)
                        {
                            page_++;
                            if (page_ > pageMaxNow_)
                            {
                                page_ = 0;
                            }
                        }
                    }
                }
                else
                {

                    if (canvas_.CheckKeyRepeat(PadData.LEFT))
                    {
                        nowUseItemAmount_--;
                    }
                    else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                    {
                        nowUseItemAmount_++;
                    }

                    MoveItem moveItem = (MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);

                    if (nowUseItemAmount_ < 1) nowUseItemAmount_ = 1;
                    // The amount is kept between 1 and the number of the equipped item held.
                    if (nowUseItemAmount_ > moveItem.amount_) nowUseItemAmount_ = moveItem.amount_;
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    if (!itemAmountSelect_)
                    {
                        itemAmountSelect_ = true;
                        newWindowFrame_ = 0;
                        formMan_.DrawAllForms();
                    }
                    else
                    {

                        // The clerk effect marks its change kinds from the price, sweet, tex,
                        // temperature and calory effect values and sets balloon kind 6. This
                        // branch has no bonus roll.
                        useItemEffectFrame_ = 1;
                        for (int i = 0; i < itemExpUp_.Length; i++)
                        {
                            itemExpUp_[i] = false;
                        }
                        for (int i = 0; i < itemMowa_.Length; i++)
                        {
                            itemMowa_[i] = false;
                        }
                        for (int i = 0; i < nowUseItemChangeKind_.Length; i++)
                        {
                            nowUseItemChangeKind_[i] = -1;
                        }
                        if (nowEffPrice != 0)
                        {
                            nowUseItemChangeKind_[0] = 1;
                        }
                        if (nowEffSweet != 0)
                        {
                            nowUseItemChangeKind_[1] = 1;
                        }
                        if (nowEffTex != 0)
                        {
                            nowUseItemChangeKind_[2] = 1;
                        }
                        if (nowEffTemper != 0)
                        {
                            nowUseItemChangeKind_[3] = 1;
                        }
                        if (nowEffCalory != 0)
                        {
                            nowUseItemChangeKind_[4] = 1;
                        }

                        makeChanged_ = false;
                        speedChanged_ = false;
                        chargeChanged_ = false;
                        itemUseNowLevelUpSum = 0;
                        itemUseDrawLevelUp = 0;

                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
                        itemClerkFukidashiKind_ = 6;
                        itemAmountSelect_ = false;
                    }
                }

                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    // BACK closes the amount window first and closes the screen only from the
                    // list. The amount resets to 1.
                    if (!itemAmountSelect_)
                    {
                        //初期化
                        nowUseItemAmount_ = 1;
                        return Pop();
                    }
                    else
                    {
                        nowUseItemAmount_ = 1;
                        itemAmountSelect_ = false;
                    }
                }

            }

            else if (type_ == TYPE_INTERIOR_SELECT_YANE || type_ == TYPE_INTERIOR_SELECT_HISASHI || type_ == TYPE_INTERIOR_SELECT_GENKAN || type_ == TYPE_INTERIOR_SELECT_KADAN || type_ == TYPE_INTERIOR_SELECT_HASHIRA || type_ == TYPE_INTERIOR_SELECT_TABLE || type_ == TYPE_INTERIOR_SELECT_SHUTTER || type_ == TYPE_INTERIOR_SELECT_INNER_SHOP)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                // The choices are the ids AppData.GetListAvailInterior returns for this part, and
                // interiorSelectNow_ indexes that array.
                int[] tempData = AppData.GetListAvailInterior(type_);
                int amount = tempData.Length;

                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    // The cursor moves only when there is more than one choice, and wraps at both
                    // ends.
                    if (amount > 1)
                    {
                        interiorSelectNow_--;
                        if (interiorSelectNow_ < 0)
                        {
                            interiorSelectNow_ = amount - 1;
                        }
                    }
                }
                else if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    if (amount > 1)
                    {
                        interiorSelectNow_++;
                        if (interiorSelectNow_ >= amount)
                        {
                            interiorSelectNow_ = 0;
                        }
                    }
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // The chosen id only goes into the reserve field for this part. Nothing is
                    // written to apdat_ in this branch.
                    int tempSelectId = tempData[interiorSelectNow_];
                    switch (type_)
                    {
                        case TYPE_INTERIOR_SELECT_GENKAN:
                            tempReserveSelectGenkan_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_HASHIRA:
                            tempReserveSelectHashira_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_HISASHI:
                            tempReserveSelectHisashi_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_KADAN:
                            tempReserveSelectKadan_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_SHUTTER:
                            tempReserveSelectShutter_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_TABLE:
                            tempReserveSelectTable_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_YANE:
                            tempReserveSelectYane_ = tempSelectId;
                            break;
                        case TYPE_INTERIOR_SELECT_INNER_SHOP:
                            tempReserveSelectInnerShop_ = tempSelectId;
                            break;
                    }
                    return Pop();
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_COMMAND_MENU)        // コマンドメニュー
            {
                // 確認メッセージ表示
                if (dialog_ != null)
                {
                    // The erase question from the command menu. A recipe on display, being
                    // strengthened, or entered in the contest is refused, and only the display
                    // refusal also sets eraseOkashiReturn_.
                    int result = dialog_.result_;
                    dialog_ = null;
                    if (result == DialogBase.DIALOG_RESULT_OK)
                    {
                        if (infoSweets_.sellingNow_ == true)
                        {
                            dialog_ = MakeDialog("陳列中の商品ﾚｼﾋﾟは消せません");
                            Push(dialog_);
                            Pop();
                            eraseOkashiReturn_ = true;
                        }
                        // 強化中は消せない
                        else if (infoSweets_.recipeId_ == tempKyoukaSweets.recipeId_)
                        {
                            dialog_ = MakeDialog("強化中の商品ﾚｼﾋﾟは消せません");
                            Push(dialog_);
                            Pop();
                        }
                        // コンクール
                        else if (infoSweets_.recipeId_ == GameForm.concour_sweets.recipeId_)
                        {
                            dialog_ = MakeDialog("コンクールに応募中の<br>レシピは売却できません");
                            Push(dialog_);
                            Pop();
                        }
                        else
                        {
                            // A successful erase reloads the view the same way as selling. It then
                            // sets eraseOkashiReturn_ so the recipe list under this menu closes
                            // the next time it runs.
                            GameForm.EraseSelectRecipe(nowSelectRecipeNo_);
                            infoSweets_.ResetSweets();
                            Sweets.infoNow_ = true;
                            if (nowSelectRecipeNo_ >= GameForm.GetHaveRecipeAmount())
                            {
                                nowSelectRecipeNo_ = 0;
                            }
                            GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);
                            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;

                            dialog_ = MakeDialog("消去しました");
                            Push(dialog_);
                            Pop();
                            eraseOkashiReturn_ = true;
                        }
                    }
                    else
                    {
                        // Any answer other than OK closes the command menu.
                        Pop();
                    }

                }
                int[] selected = FrameMenu();
                if (selected != null)
                {
                    int num = selected[0];

                    // Delete asks first and acts on the answer above. Rename runs at once and
                    // updates the name on every shelf in use showing this recipe, as the list
                    // branch does.
                    if (num == MAINMENU_ID_DELETE)
                    {
                        dialog_ = MakeDialog(MyFormBase.LT("<0>を<br>消去しますか？", infoSweets_.name_), BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                    else if (num == MAINMENU_ID_RENAME)
                    {
                        infoSweets_.SetName(true);
                        if (((Sweets)GameForm.allRecipe_.ElementAt(infoSweets_.recipeId_)).sellingNow_)
                        {
                            for (int i = 0; i < Shelf.AMOUNT_SHELF_MAX; i++)
                            {
                                if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
                                    if (((Shelf)GameForm.shelf_.ElementAt(i)).goods_.recipeId_ == infoSweets_.recipeId_)
                                    {
                                        ((Shelf)GameForm.shelf_.ElementAt(i)).goods_.name_ = infoSweets_.name_;
                                    }
                            }
                        }
                        Pop();
                    }
                }
            }
            else if (type_ == TYPE_GET_NEW_MATERIAL)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                // The jingle is set to 9 once per call of this branch that finds the sound flag
                // set and playSoundRest_ above 0. Clearing nowPlaySoundYet stops it from repeating
                // every frame.
                if (nowPlaySoundYet && playSoundRest_ > 0)
                {
                    playSoundRest_--;
                    nowPlaySoundYet = false;
                    jingle_ = 9;
                }
                // The four clapping clerks are updated every frame whatever keys are pressed.
                clap_clerk_1.Update();
                clap_clerk_2.Update();
                clap_clerk_3.Update();
                clap_clerk_4.Update();

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // Before frame 35, SELECT skips ahead to frame 35. After it, SELECT closes the
                    // screen.
                    if (frame_ < 35)
                    {
                        frame_ = 35;
                    }
                    else
                    {
                        return Pop();
                    }
                }

            }
            else if (type_ == TYPE_CLEARPOINT)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                // resCom_.seb[6] steps one frame every fourth update.
                if (frame_ % 4 == 0)
                {
                    AppData.resCom_.seb[6].Frame();
                }
                // Rows count up one at a time. POINT_PAGE[page_] is the row index where this
                // page's reveal ends. The shown value rises by POINT_ADD for that row without
                // passing its target, for example 30, 60, 90, 100 for a target of 100 and a step
                // of 30.
                if (select_ < POINT_PAGE[page_])
                {
                    edEffectPoints_[select_] = AppData.ClampMax((edEffectPoints_[select_] + POINT_ADD[select_]), edPoints_[select_]);
                    // Reaching the target or pressing SELECT shows the full value and moves to the
                    // next row.
                    if (edEffectPoints_[select_] >= edPoints_[select_] || canvas_.CheckKeyPulse(PadData.SELECT))
                    {
                        edEffectPoints_[select_] = edPoints_[select_];
                        select_++;
                    }
                }
                else if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    page_ += 1; 
                    // At page 2 the total in edPoints_[9] becomes the high score if it is higher,
                    // with the name copied from the save strings. The system data is then saved
                    // and the screen closes.
                    if (page_ >= 2)
                    {
                        if(apdat_.GetHighScore() < edPoints_[9])
                        {
                            // newRecordを記録用フォームで使っている
                            apdat_.SetHighScore(edPoints_[9]);
                            apdat_.sys_.strs[0] = apdat_.save_.strs[0];
                        }
                        apdat_.SaveSystem();
                        return Pop();
                    }
                }
                return true;
            }
            else if (type_ == TYPE_SELECT_CONCOUR)
            {

                // The challenge is looked up from select_ before input, so a confirmation answer
                // acts on the challenge that was highlighted when the question was asked.
                Dendou dendou = ((Dendou)GameForm.availDendouAll_.ElementAt(select_));

                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    int dialogId = dialog_.dialogId_;

                    dialog_ = null;

                    // The confirmation is tagged with TYPE_SELECT_KYOUKA_COURSE. Its OK sets
                    // making to the challenge mode, takes the points, copies the judge count,
                    // difficulty, type and feature into MakingForm, and switches to the making
                    // form.
                    if (dialogId == TYPE_SELECT_KYOUKA_COURSE)
                    {

                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            MakingForm.ChangeMakingMode(MakingForm.MAKE_MODE_CONCOUR_SELECT);
                            GameForm.SubMakePoint(dendou.GetNeedMakeP());
                            MakingForm.SetDendouRestJudge(dendou.GetJudgeAmount());
                            MakingForm.SetSurvivalMode(false);
                            MakingForm.SetDendouDiff(dendou.diff_);
                            MakingForm.SetDendouType(dendou.id_);
                            MakingForm.SetDendouFeature(dendou.feature_);

                            GameForm.CheckAvailableOkashi();
                            GameForm.SortAvailDish();
                            formMan_.ChangeCurrentForm(apdat_.frmMaking_, false);
                            MakingForm.GetInstance().InitBurstMedal();
                            MakingForm.GetInstance().InitBurstBox();
                            MakingForm.InitDendou();

                            // A one-time challenge is removed from the list after its data has
                            // been read through the dendou reference. nowDendouSelect_ and
                            // eraseTillGet_ record the choice for later steps.
                            if (dendou.CheckOnlyOnce())
                            {
                                GameForm.availDendouAll_.RemoveElementAt(select_);
                            }
                            nowDendouSelect_ = select_;

                            eraseTillGet_ = false;

                            if (dendou.CheckOnlyOnceTillGet())
                            {
                                eraseTillGet_ = true;
                            }

                            // The dendou suspend flag is set and the game saved as soon as the
                            // challenge starts.
                            GameForm.SetDendouSuspend(true);
                            apdat_.SaveGame(true);
                        }
                        else
                        {
                            nowKakunin_ = false;
                        }
                    }
                    else if (nowHealMakePointDialogGoToShop_)
                    {
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            nowHealMakePointDialogGoToShop_ = false;
                            AppData.RemoveAllSubForms();
                            formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
                            return Push(MakeTestWairoShopForm());
                        }
                        else
                        {
                            nowHealMakePointDialogGoToShop_ = false;
                        }
                    }

                    else if (nowHealMakePointDialog_)
                    {
                        if (result == DialogBase.DIALOG_RESULT_OK)
                        {
                            // チケット足りなければチケットショップ
                            if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
                            {
                                nowHealMakePointDialogGoToShop_ = true;
                                dialog_ = MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きます");
                                return Push(dialog_);
                            }
                            else
                            {
                                // チケット代を支払う
                                apdat_.SubPlatinumMedal(AppData.TicketRate(1));
                                return Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
                            }
                        }
                        else
                        {
                            nowHealMakePointDialog_ = false;
                        }
                    }
                }

                frame_ = (frame_ + 1) % int.MaxValue;

                // LEFT and RIGHT wrap over GetNowAvailDendouAmount() challenges.
                if (canvas_.CheckKeyRepeat(PadData.LEFT))
                {
                    select_ -= 1;
                    if (select_ < 0)
                    {
                        select_ = GameForm.GetNowAvailDendouAmount() - 1;
                    }
                }
                if (canvas_.CheckKeyRepeat(PadData.RIGHT))
                {
                    select_ += 1;
                    if (select_ > GameForm.GetNowAvailDendouAmount() - 1)
                    {
                        select_ = 0;
                    }
                }

                if (canvas_.CheckKeyPulse(PadData.SELECT))
                {
                    // With enough points, the first challenge shows a one-time explanation under
                    // flag_list[TYPE_SPECIAL_MINI_WINDOW_GET_TICKET], then the points question.
                    // With too few, the heal offer is shown.
                    if (GameForm.GetMakePointNow() >= dendou.GetNeedMakeP())
                    {
                        if (!(GameForm.flag_list[TYPE_SPECIAL_MINI_WINDOW_GET_TICKET]))
                        {
                            GameForm.flag_list[TYPE_SPECIAL_MINI_WINDOW_GET_TICKET] = true;
                            Push(MakeTalkForm("いよいよ殿堂チャレンジに挑戦ですね!!\tお店で使えない食材も利用してお客様のリクエストに即興で応える<co=0066cc>純粋な調理センス</co>が重要になります。\tレシピとして登録はされませんので、思い切った組み合わせをして腕を磨くのもいいと思いますよ!!"));
                        }
                        string content = "創作ﾎﾟｲﾝﾄ<co=0000ff><0>P</co><br>で挑戦しますか？";
                        content = (StringUtil.Replace(LT(content), "<0>", "" + dendou.GetNeedMakeP()));
                        dialog_ = MakeDialog(content, BUTTONSTR_HAI_IIE);
                        dialog_.dialogId_ = TYPE_SELECT_KYOUKA_COURSE;
                        return Push(dialog_);
                    }
                    else
                    {
                        string content = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
                        if (!Jp())
                        {
                            content = AppData.ReplaceRate(content, 1);
                        }
                        dialog_ = MakeDialog(content, BUTTONSTR_HAI_IIE);
                        nowHealMakePointDialog_ = true;

                        return Push(dialog_);
                    }
                }
                if (apdat_.IsPushSoftLabel(PadData.BACK))
                {
                    return Pop();
                }

            }

            else if (type_ == TYPE_GET_SERVER_TIME)
            {
                // This type hands the whole frame to ProGetServerTime and returns its result.
                return ProGetServerTime();
            }
            // Types without a branch, and branches that end without a form call, report true.
            return true;
        }
    }
}
