/*
 * Keeps the running shop in step with game progress. One-shot announcements add new stock to the
 * item shop once a save counter or contest entry allows it. Shelf helpers restock shelves,
 * charging each unit's food cost, and clear stock of one kind; route clearing sends customers home
 * and clerks off a removed shelf. Per-frame draw helpers turn countdown timers on dough, customers
 * and coffee making into effect frames. Progression checks raise production levels, count down
 * recipe-discovery timers and turn a pending production value into a queue of talk and event
 * forms, with flag_list entries keeping most announcements to one showing. CheckNewProduction
 * leaves a value that CheckNewProductionMakePoint consumes on a later call.
 */
using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity;

namespace form{
    public partial class GameForm : MyFormBase{
        /// <summary>
        /// 新製品発売
        /// </summary>
        public void AddShopHighEducate(){
            // Fires at most once, because flag_list[14] is set at the end, and only after the save
            // counter at FLAG_FIRST_RESULT_TRESURE has reached 50.
            if(!flag_list[14] && apdat_.save_.ints[FLAG_FIRST_RESULT_TRESURE] >= 50){
                // Item 3 is built only to read its display name for the message.
                data.ItemData item = new data.ItemData(3);
                string str = "おはようございます、新商品のお知らせに急いで歩いてやってきました。\t店員の教育はしていますか？<br><co=0066cc><0></co>を入荷しました。これを買えばさらに高度な店員教育もできますよ!!";
                // The whole text is localised first, and only then is <0> replaced with the
                // localised item name, so the placeholder must survive translation.
                str = StringUtil.Replace(LT(str), "<0>", LT(item.GetName()));
                Push(SubForm.MakeTalkForm(FLAG_MAKE_C, str));
                AddItemStock(3, 1);
                flag_list[14] = true;
            }
        }
        /// <summary>
        /// ﾊﾟﾜｰｱｯﾌﾟｱｲﾃﾑ開帳
        /// </summary>
        public void AddShopSuperBoostSkill(){
            // Runs once, guarded by its own flag, and only after availConcours_[18] has become
            // positive.
            if(!flag_list[FLAG_ADD_SHOP_SUPER_BOOST_SKILL] && (availConcours_[18] > 0)){
                data.ItemData item = new data.ItemData(36);
                string str = LT("こ・・・こんにちは！なんか裏ｺﾝｸｰﾙが開催されたとかすごい事になってきましたね。\tさらに美味しいお菓子を作るために<0>を入荷しました。少し値が張りますが素晴らしい商品ですよ。", item.GetName());
                Push(SubForm.MakeTalkForm(FLAG_MAKE_C, str));
                AddItemStock(36, 1);
                flag_list[FLAG_ADD_SHOP_SUPER_BOOST_SKILL] = true;
            }
        }
        /// <summary>
        /// まだ作れる レシピ
        /// </summary>
        public static bool CheckHaveSetAvailRecipe(){
            // Returns true at the first recipe that is available but not currently on sale; an
            // empty recipe list or one where every available recipe is selling gives false.
            for(int i = 0; i < allRecipe_.Size(); i++){
                if(((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_ && (!((data.Sweets)allRecipe_.ElementAt(i)).sellingNow_)){
                    return true;
                }
            }
            return false;
        }
        //全ストック消去
        public static void EraseAllTargetStock(int id){
            // The total count of this kind is taken first so RemoveConveyorOkashiKind can remove
            // exactly that many from the production line before the list pass below.
            int amount = GetExistOkashiKindAmount(id);      //全体数
            RemoveConveyorOkashiKind(id, amount);             //製造ﾗｲﾝ上の消去。
            // Walks okashiOnConveyor from the end so RemoveElementAt does not shift entries that
            // have not been checked yet.
            for(int i = okashiOnConveyor.Size() - 1; i >= 0; i--){
                if(((data.TempOkashi)okashiOnConveyor.ElementAt(i)).okashiKind_ == id){
                    okashiOnConveyor.RemoveElementAt(i);
                }
            }
        }
        /// <summary>
        /// ﾗｽﾄ商品の確認
        /// </summary>
        /// <param name="checkId"> 1.ﾄﾞｰﾅｯﾂ　2.ｹｰｷ　3.ｽﾌ</param>
        public static bool LastKindStock(int kind, int checkId){
            // Counts the first seven shelves that are available and hold this kind; shelf_ must
            // have at least seven entries.
            int count = 0;
            for(int i = 0; i < 7; i++){
                if((((data.Shelf)shelf_.ElementAt(i)).goods_.okashiKind_ == kind) && (((data.Shelf)shelf_.ElementAt(i)).available_)){   //その製品が設置されていたら
                    count++;
                }
            }
            // checkId 3 treats one remaining shelf as last stock, while checkId 1, 2 or any other
            // value allows only zero.
            int ave = 0;         //0なら問題無し
            if(checkId == 1)   ave = 0;
            if(checkId == 2)   ave = 0;
            if(checkId == 3)   ave = 1;
            // Example: a kind on exactly one shelf gives true for checkId 3 (1 <= 1) but false for
            // checkId 1 (1 > 0).
            if(count <= ave){
                return true;
            }else{
                return false;
            }
        }
        /// <summary>
        /// 棚がなくなったら客と店員の棚へのルートを消す
        /// </summary>
        public static void EraseAllCustomerRootToShelf(int shelfId){
            // First pass: customers in humans_, skipping entries flagged as clerks or no longer
            // present.
            for(int i = 0; i < humans_.Size(); i++){
                game.Human human = (game.Human)humans_.ElementAt(i);
                if(!human.flagClerk_){       //客だったら
                    if(human.exist_){
                        // The shelf is dropped from every present customer's route, whatever that
                        // customer is doing.
                        human.EraseRootToShelf(shelfId);
                        // Redirects a customer whose current shelf is this one, who is inside the
                        // shop, not already leaving, and holds no sweets and is not at the
                        // register.
                        if(human.nowShelfID_ == shelfId && !human.goHomeNow_ && human.enterShopNow_ && !human.pickOkashiFlag_ && !human.putOkashiRegiFlag_){
                            //陳列棚の前に先に着いていたらそこで帰る
                            if(human.y_ <= 224){
                                // With y_ at most 224 the customer leaves straight from the shelf;
                                // a GoHomeFromShelf exception is only logged so the loop still
                                // reaches the other humans.
                                human.ClearScript();
                                try{
                                    human.GoHomeFromShelf(1);
                                }catch(Exception e){
                                    Log.Info(e);
                                }
                            }else{
                                // Otherwise the script is replaced by a single type-1 step one
                                // pixel below the current y: toward LIMIT_LEFT when x_ is past
                                // 120, toward x 300 otherwise.
                                human.ClearScript();
                                if(human.x_ > 120){
                                    human.AddScript(1, LIMIT_LEFT, (int)human.y_ + 1, human.speed_);
                                }else{
                                    human.AddScript(1, 300, (int)human.y_ + 1, human.speed_);
                                }
                            }
                        }else if(human.nowShelfID_ == shelfId && !human.goHomeNow_ && human.enterShopNow_ && human.pickOkashiFlag_ && !human.putOkashiRegiFlag_ && human.script_[0][0] == 2){
                            human.pickOkashiAmount_ = 0;
                            human.pickOkashiFlag_ = false;
                            human.ClearScript();
                            human.SetFukidashi(-1, -1, -1);
                            
                            try{
                                human.GoHomeFromShelf(1);
                            }catch(Exception e){
                                Log.Info(e);
                            }
                        }
                    }
                }   //店員チェックへ
            }
            // Second pass: a present clerk in clerk_ who is restocking this shelf stops charging
            // and gets a new script of a type-25 step to (201, 155) followed by type 9.
            for(int i = 0; i < clerk_.Size(); i++){
                game.Human human = (game.Human)clerk_.ElementAt(i);
                if(human.flagClerk_){
                    if(human.exist_){
                        if(human.nowCharging_){
                            if(human.nowChargingId_ == shelfId){
                                human.nowCharging_ = false;
                                human.ClearScript();
                                human.AddScript(25, 201, 155, human.speed_);
                                human.AddScript(9);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// コーヒー在庫の描画
        /// </summary>
        public static void DrawCoffeeStock(Graphics g, int x, int y){
            // Nothing is drawn while the stock is zero or negative.
            int amm = apdat_.GetCoffeeStockAmount();
            if(amm > 0){
                // j and k shift the icon and number 13 right and 22 up from (x, y).
                int j = 13;
                int k = -22;
                g.SetColor(0xff, 0xe1, DISCOVER_PROG_NAGASAKICAKE_NEW6);
                g.FillRect(FLAG_FIRST_OSUSUME_MENU + j + 1, FLAG_ACHIEVE_EVENTSITE_1 + k + 1, 13, 10);
                main.AppData.resCom_.DrawSeb(g, x + 10 - 1 + 3 - 1 + j, y + 10 + 2 + k, FLAG_ACHIEVE_UNIVERSITY_2, 2);
                main.AppData.resCom_.DrawSeb(g, x + 10 + 3 - 1 + j, y + 10 + k, FLAG_ACHIEVE_UNIVERSITY_2, 0);
                apdat_.DrawNumImage(g, FLAG_ADD_CLERK_16, amm, x + 15 - 4 + 2 - 1 + 3 + j, y + 3 - 5 + k, 2);
            }
        }
        /// <summary>
        /// コーヒー在庫の追加
        /// </summary>
        public void DoCommandCoffee(){
            apdat_.AddCoffeeStock();
        }
        /// <summary>
        /// レアもち追加ｺﾏﾝﾄﾞの直接利用
        /// </summary>
        public static void DoCommandAddRareMochi(){
            // RemoveDough runs first, so the index given to the new dough is doughStock_.Size()
            // after that removal, its position at the end of the list.
            RemoveDough();
            doughStock_.AddElement(new data.Dough(25, FLAG_ADD_CLERK_16, 8, doughStock_.Size(), false, true, true));
        }
        /// <summary>
        /// 店舗商品の補充
        /// </summary>
        public void DoCommandCharge(){
            // Only starts the jump on each available, not-full shelf; the unit is added later by
            // UpdateCommandCharge.
            for(int j = 0; j < 7; j++){
                data.Shelf shelf = (data.Shelf)shelf_.ElementAt(j);
                if(shelf.available_ && shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_){
                    shelf.Jump(j + 10); //棚補充
                }
            }
        }
        /// <summary>
        /// Must be called repeatedly after DoCommandCharge; a shelf is refilled only on a call
        /// where its jumpTime_ is exactly 7, so one jump adds goods once.
        /// </summary>
        public void UpdateCommandCharge(){
            for(int j = 0; j < 7; j++){
                data.Shelf shelf = (data.Shelf)shelf_.ElementAt(j);
                if(shelf.available_ && shelf.jumpTime_ == 7){
                    //1個補充する
                    if(shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_){
                        // Each unit raises the shelf amount and shelfReserve_[j], books the food
                        // cost as a negative on the shelf's total, deducts it from money and adds
                        // it to this month's material cost.
                        shelf.amountsOfGoods_++;
                        shelfReserve_[j]++;
                        int cost = ((data.Shelf)shelf_.ElementAt(j)).goods_.foodCost_;
                        ShelfAddTotalSumMoney(j, -1 * cost);
                        apdat_.SubMoney(cost);
                        main.AppData.GetInstance().AddThisMonthMaterialCost(cost);
                    }
                    // While weekly bonus 3 is on, a second unit is added under the same cap and
                    // charged the same way; a shelf at 8 of 10 goes to 10, while one at 9 of 10
                    // stops at 10 and pays once.
                    if(main.AppData.WeeklyBonusNow(3)){
                        if(shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_){
                            shelf.amountsOfGoods_++;
                            shelfReserve_[j]++;
                            int cost = ((data.Shelf)shelf_.ElementAt(j)).goods_.foodCost_;
                            ShelfAddTotalSumMoney(j, -1 * cost);
                            apdat_.SubMoney(cost);
                            main.AppData.GetInstance().AddThisMonthMaterialCost(cost);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 優先的に人を呼ぶコマンド
        /// </summary>
        public void DoCommandYobikomi(bool noMedal){
            // The customer id comes from GetAbsolutelyComeAvailableId and is passed straight to
            // ComeShop along with noMedal.
            int id =  GetAbsolutelyComeAvailableId();
            ComeShop(id, true, true, false, 0, noMedal);
        }
        /// <summary>
        /// Calling without an argument uses noMedal false.
        /// </summary>
        public void DoCommandYobikomi(){
            DoCommandYobikomi(false);
        }
        /// <summary>
        /// 発見済みの店員数
        /// </summary>
        /// <returns></returns>
        public static int GetNowDiscoverClerk(){
            // Counts the six clerkManage_ slots holding a non-negative value and adds
            // GetAvailableClerkNum; three such slots plus 2 gives 5.
            int res = 0;
            for(int i = 0; i < 6; i++){
                if(clerkManage_[i] >= 0){
                    res++;
                }
            }
            res += GetAvailableClerkNum();  //発見済み店員数
            return res;
        }

        /// <summary>
        /// レアもちのエフェクト
        /// </summary>
        public void DrawRareMochiEffect(Graphics g, int offY){
            // Only dough whose frashEffectTime_ is positive is considered.
            for(int i = 0; i < doughStock_.Size(); i++){
                if(((data.Dough)doughStock_.ElementAt(i)).frashEffectTime_ > 0){
                    int frash = -1;
                    // frashEffectTime_ 9 to 7 draws frame 0, 6 to 4 frame 2 and 3 to 1 frame 4;
                    // any larger value leaves frash at -1 and draws nothing.
                    switch(((data.Dough)doughStock_.ElementAt(i)).frashEffectTime_){
                        case 9:
                            frash = 0;
                            break;
                        case 8:
                            frash = 0;
                            break;
                        case 7:
                            frash = 0;
                            break;
                        case 6:
                            frash = 2;
                            break;
                        case 5:
                            frash = 2;
                            break;
                        case 4:
                            frash = 2;
                            break;
                        case 3:
                            frash = 4;
                            break;
                        case 2:
                            frash = 4;
                            break;
                        case 1:
                            frash = 4;
                            break;
                    }
                    if(frash != -1){
                        main.AppData.resEffect_.DrawSeb(g, ((data.Dough)doughStock_.ElementAt(i)).x_ + 5, ((data.Dough)doughStock_.ElementAt(i)).y_ - 1 + offY, 10, frash);
                    }
                }
            }
        }
        /// <summary>
        /// 入店禁止のエフェクト
        /// </summary>
        public void DrawCustomerForcedEffect(Graphics g, int offY){
            for(int i = 0; i < humans_.Size(); i++){
                game.Human human = (game.Human)humans_.ElementAt(i);
                if(human.enterForced_ > 0){
                    int z = 0;
                    // The frame is 3 - (enterForced_ + 1) / 3 with integer division, clamped to
                    // 0..2: 1 gives 3 clamped to 2, 5 gives 1, and 8 or more gives 0.
                    z = 3 - ((human.enterForced_ + 1) / 3);
                    if(z < 0)   z = 0;
                    if(z > 2)   z = 2;
                    main.AppData.resEffect_.DrawSeb(g, (int)human.x_ - 10 + 9, (int)human.y_ - 40 + offY, 10, z);
                }
            }
        }
        /// <summary>
        /// コーヒー作成のエフェクト
        /// </summary>
        public void DrawMakeCoffeeEffect(Graphics g, int offY){
            int nofsu = 0;
            // Uses the same 9-to-1 mapping as the mochi effect onto frames 0, 2 and 4, drawn at a
            // fixed x of 175.
            if(makeCoffeeEffect > 0 && makeCoffeeEffect <= 9){
                switch(makeCoffeeEffect){
                    case 9:
                        nofsu = 0;
                        break;
                    case 8:
                        nofsu = 0;
                        break;
                    case 7:
                        nofsu = 0;
                        break;
                    case 6:
                        nofsu = 2;
                        break;
                    case 5:
                        nofsu = 2;
                        break;
                    case 4:
                        nofsu = 2;
                        break;
                    case 3:
                        nofsu = 4;
                        break;
                    case 2:
                        nofsu = 4;
                        break;
                    case 1:
                        nofsu = 4;
                        break;
                }
                main.AppData.resEffect_.DrawSeb(g, 175, FLAG_REFORM_AVAILABLE + offY, 10, nofsu);
            }
        }
        /// <summary>
        /// Returns true only when a level-up also unlocks a new production source; an ordinary
        /// level-up, a cap hit or a maxed track all return false.
        /// </summary>
        public static bool CheckProductionLevelUp(int nowId){
            int maxExp = GetProductionNeedExp(nowId);
            bool flag = false;
            // A need of int.MaxValue means this production cannot level further.
            if(maxExp == int.MaxValue){
                flag = true;
                return false;
            }
            // All three experience tracks must reach maxExp; with maxExp 100 and volume 120, taste
            // 100, flavor 90, flavor is 10 short and nothing changes.
            int cheNeed_exp = maxExp - productionNeedExpVolume_[nowId];
            int cheNeed_taste = maxExp - productionNeedExpTaste_[nowId];
            int cheNeed_flavor = maxExp - productionNeedExpFlavor_[nowId];
            if(cheNeed_exp <= 0 && cheNeed_taste <= 0 && cheNeed_flavor <= 0){
                //最大っぽくなる前にここの判定を挟んで
                if(productionLv_[nowId] == FLAG_ACHIEVE_EVENTSITE_1){
                    return false;
                }
                // All three meters restart at 0, so any excess is dropped; volume 120 against 100
                // loses 20.
                productionNeedExpVolume_[nowId] = 0;
                productionNeedExpTaste_[nowId]  = 0;
                productionNeedExpFlavor_[nowId] = 0;
                productionLv_[nowId]++;
                // Only the step from level 0 to 1 can unlock a source, and SetTempNewProduction
                // receives nowId + 1, so production 0 maps to 1.
                if(productionLv_[nowId] == 1){
                    // When save_.ints[38] is 10 the level still rises but no new source is
                    // flagged.
                    if(apdat_.save_.ints[38] == 10){    //水帰属の時はやらない。
                        return false;
                    }
                    SetTempNewProduction(nowId + 1);    //新産地の仕入先フラグON。
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the shared disc_ret array, which is cleared and refilled on every call, so a
        /// caller must read it before the next call.
        /// </summary>
        public static int[] UpdateDiscoverNewRecipe(){
            for(int i = 0; i < disc_ret.Length; i++){
                disc_ret[i] = 0;
            }
            // Each counter above 1 drops by one per call and reports 1 only on the call where it
            // reaches exactly 1; a counter of 3 reports on the second call, and counters at 0 or 1
            // never report.
            for(int i = 0; i < newRecipeDiscover.Length; i++){
                if(newRecipeDiscover[i] > 1){
                    newRecipeDiscover[i]--;
                    if(newRecipeDiscover[i] == 1){
                        disc_ret[i] = 1;
                    }
                }
            }
            //ガイダンスに関係するフラグはここで切っておく
            if(CheckHaveItem(12)) disc_ret[1] = 0;
            // Only the returned flag is cleared for owned items; newRecipeDiscover keeps its
            // decremented value.
            if(CheckHaveItem(33)) disc_ret[5] = 0;
            if(CheckHaveItem(DISCOVER_PROG_BABAROA)) disc_ret[6] = 0;
            if(CheckHaveItem(35)) disc_ret[DISCOVER_PROG_J_PAFE] = 0;
            if(CheckHaveItem(24)) disc_ret[46] = 0;
            if(CheckHaveItem(21)) disc_ret[DISCOVER_PROG_ROLE] = 0;
            if(CheckHaveItem(17)) disc_ret[35] = 0;
            if(CheckHaveItem(14)) disc_ret[29] = 0;
            if(CheckHaveItem(27)) disc_ret[FLAG_MEDAL_INFO] = 0;
            if(CheckHaveItem(28)) disc_ret[50] = 0;
            if(CheckHaveItem(20)) disc_ret[DISCOVER_PROG_WAFFLE] = 0;
            if(CheckHaveItem(29)) disc_ret[CONCOUR_REGIST] = 0;
            if(CheckHaveItem(26)) disc_ret[48] = 0;
            if(CheckHaveItem(30)) disc_ret[FIRST_AURA] = 0;
            if(CheckHaveItem(25)) disc_ret[FLAG_FIRST_EVOLVED] = 0;
            if(CheckHaveItem(19)) disc_ret[41] = 0;
            if(CheckHaveItem(15)) disc_ret[30] = 0;
            if(CheckHaveItem(DISCOVER_PROG_B_PDING)) disc_ret[53] = 0;
            if(CheckHaveItem(16)) disc_ret[DISCOVER_PROG_BABAROA] = 0;
            if(CheckHaveItem(22)) disc_ret[DISCOVER_PROG_VANILLA] = 0;
            if(CheckHaveItem(18)) disc_ret[40] = 0;
            if(CheckHaveItem(DISCOVER_PROG_BRIRILIN)) disc_ret[FIRST_ROLE_CHANGE] = 0;
            if(CheckHaveItem(23)) disc_ret[DISCOVER_PROG_TIRAMISU] = 0;
            if(CheckHaveItem(13)) disc_ret[21] = 0;
            if(CheckHaveItem(FLAG_ACHIEVE_OFFICE_TOWN_2)) disc_ret[FLAG_FIRST_HEAL_MAKEPOINT] = 0;
            if(CheckHaveItem(FLAG_ACHIEVE_UNIVERSITY_1)) disc_ret[FLAG_EMPLOY_AND_FULL_CLERK] = 0;
            if(CheckHaveItem(FLAG_ACHIEVE_UNIVERSITY_2)) disc_ret[FLAG_FIRST_SEE_LOG] = 0;
            if(CheckHaveItem(FLAG_ACHIEVE_EVENTSITE_1)) disc_ret[FLAG_FIRST_DENDOU] = 0;
            if(CheckHaveItem(FLAG_ACHIEVE_EVENTSITE_2)) disc_ret[FLAG_FIRST_RECIPE_SELL] = 0;
            if(CheckHaveItem(100)) disc_ret[FLAG_FIRST_MOVE_SELL_MENU] = 0;
            if(CheckHaveItem(FLAG_ACHIEVE_RESIDENTIAL_2)) disc_ret[FLAG_FIRST_ITEM_TO_MATERIAL] = 0;
            return disc_ret;
        }
        /// <summary>
        /// 新しい産地に変更出来るか常にチェックし、状態を変更する
        /// </summary>
        public void CheckNewProduction(){
            // Value 10 has its own branch: the same greeting, then
            // save_.ints[FLAG_ACHIEVE_EVENTSITE_1] set to 1 and two event forms instead of a
            // material, with no point-recovery notice queued.
            if(newProductionMessage_ == 10){
                Push(SubForm.MakeTalkForm("店長!!"));
                Push(SubForm.MakeTalkForm("今回のお菓子創作で創作経験値が貯まり・・・"));
                Push(SubForm.MakeTalkForm("新しい産地を発見しました!!<br>さっそくオーナーの方が挨拶にきています。"));
                // The first argument is the pending value plus 100, so each source gets its own
                // value, such as 103 for source 3.
                Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "はじめまして!!ウチの品質のいい食材でお菓子の質を高めてください!!\tこちらはお近づきのしるしにお持ちしました。どうぞお納めください。"));
                apdat_.save_.ints[FLAG_ACHIEVE_EVENTSITE_1] = 1;
                Push(SubForm.MakeEventForm("秘伝のお皿改造ｷｯﾄを<br>もらいました"));
                Push(SubForm.MakeEventForm("なんと…全部のお皿の<br><co=000080>ﾄｯﾋﾟﾝｸﾞ回数が+1</co>されました!!"));
                newProductionMessage_ = 0;
            }else{
                //本来の処理
                if(newProductionMessage_ != 0){
                    //念のためにFLGで制御
                    if((newProductionMessage_ == 2 && availList_[FLAG_ACHIEVE_MALL_1]) ||
                    (newProductionMessage_ == 1 && availList_[19]) ||
                    (newProductionMessage_ == 3 && availList_[12]) ||
                    (newProductionMessage_ == 4 && availList_[15]) ||
                    (newProductionMessage_ == 5 && availList_[FLAG_MAKE_S]) ||
                    (newProductionMessage_ == 6 && availList_[91]) ||
                    (newProductionMessage_ == 7 && availList_[FLAG_SET_OKASHI]) ||
                    (newProductionMessage_ == 8 && availList_[FLAG_DENDOU_APPEAR]) ||
                    (newProductionMessage_ == 9 && availList_[FLAG_ACHIEVE_ELE_SCHOOL_2])){
                        // If the material for this value is already available, the greeting is
                        // skipped and the pending value cleared; each value 1 to 9 checks the same
                        // availList_ index that becomes giveMaterialId below.
                        newProductionMessage_ = 0;
                        return;
                    }
                    Push(SubForm.MakeTalkForm("店長!!"));
                    Push(SubForm.MakeTalkForm("今回のお菓子創作で創作経験値が貯まり・・・"));
                    Push(SubForm.MakeTalkForm("新しい産地を発見しました!!<br>さっそくオーナーの方が挨拶にきています。"));
                    Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "はじめまして!!ウチの品質のいい食材でお菓子の質を高めてください!!\tこちらはお近づきのしるしにお持ちしました。どうぞお納めください。"));
                    // A value outside 1 to 9 leaves giveMaterialId at 0.
                    int giveMaterialId = 0;
                    switch(newProductionMessage_){
                        case 2:
                            giveMaterialId = FLAG_ACHIEVE_MALL_1;
                            break;
                        case 1:
                            giveMaterialId = 19;
                            break;
                        case 3:
                            giveMaterialId = 12;
                            break;
                        case 4:
                            giveMaterialId = 15;
                            break;
                        case 5:
                            giveMaterialId = FLAG_MAKE_S;
                            break;
                        case 6:
                            giveMaterialId = 91;
                            break;
                        case 7:
                            giveMaterialId = FLAG_SET_OKASHI;
                            break;
                        case 8:
                            giveMaterialId = FLAG_DENDOU_APPEAR;
                            break;
                        case 9:
                            giveMaterialId = FLAG_ACHIEVE_ELE_SCHOOL_2;
                            break;
                    }
                    // The material form is queued before AddAvailMaterial marks the material
                    // available.
                    Push(SubForm.MakeGetNewMaterialForm(new data.Material(giveMaterialId)));
                    AddAvailMaterial(giveMaterialId);
                    // Materials 19 and 12 get an extra explanation after the material form.
                    if(giveMaterialId == 19){       //お皿だったら
                        Push(SubForm.MakeTalkForm("あら、お皿を頂きました。<br>お皿によってﾄｯﾋﾟﾝｸﾞ回数やお値段が変わってきますよ。\t今回のお皿は…<br>ﾄｯﾋﾟﾝｸﾞ回数が1回増やせるようです!!\tこれでもっと美味しいお菓子が作れそうですね!!"));
                    }
                    if(giveMaterialId == 12){       //大皿だったら
                        Push(SubForm.MakeTalkForm("おぉ、初めての大皿ですね。<br>大皿を使うと大きなお菓子のレシピを発見できる可能性がありますよ。\tさっそく挑戦してみましょう!!"));
                    }
                    Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "あと創作ポイントの上限をアップさせる秘密アイテムも持ってきたので使ってみましょう…<br>えいっ!!"));
                    Push(SubForm.MakeEventForm("創作ﾎﾟｲﾝﾄの上限が<br>１ﾎﾟｲﾝﾄ上がりました"));
                    // The make-point cap rises in the same call that queues the matching event
                    // form.
                    AddHaveMakeMaxUp();
                    Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "現在の創作ポイントも全回復しておきますね。ステキなお菓子を作って立派なお店を目指して下さいね!!"));
                    // The value is copied before clearing so CheckNewProductionMakePoint can show
                    // the recovery notice on a later call.
                    newProductionMakePointInfo = newProductionMessage_;
                    newProductionMessage_ = 0;
                }
            }
        }
        /// <summary>
        /// 新産地発見時の創作ポイント回復の通知。
        /// </summary>
        public void CheckNewProductionMakePoint(){
            // Does nothing until the regular branch of CheckNewProduction stores a value; clearing
            // it here makes the notice appear once.
            if(newProductionMakePointInfo == 0 ){
                return;
            }
            int muFailId = newProductionMakePointInfo;
            newProductionMakePointInfo = 0;
            Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=254,233,1>全回復</co>しました"));
        }
        /// <summary>
        /// 産地変更でちゃんと変更出来ているかのチェック
        /// </summary>
        public void ChangeProduction(){
            //新規に変更先が登録されている時にチェック
            if(apdat_.GetReserveProduction() != -1){
                // Only a reservation that differs from the current save_.ints[38] produces the
                // form and is cleared.
                if(apdat_.save_.ints[38] != apdat_.GetReserveProduction()){
                    //フォームを出す事に
                    apdat_.save_.ints[38]  = apdat_.GetReserveProduction();
                    Push(SubForm.MakeTalkForm("産地変更の手続きができました、今月から仕入先が変わります。"));
                    // Resetting the reservation to -1 keeps the change from being announced again.
                    apdat_.SetReserveProduction(-1);
                }
            }
        }
        /// <summary>
        /// その時間に何か発生してたら地域情報などを更新する
        /// </summary>
        public void CheckPublishNews(int year, int month, int hour){
            // Dated items have no flag and fire whenever year, month and hour match exactly, so
            // each shows once only if this runs once for that hour.
            if(year == 1 && month == 4 && hour == 17){
                string str = "　こんにちは、全国のお菓子好きの皆さまにホットな情報をお届けするｽｲｰﾂ通信です<br>　さてスイーツ店を待ち望んでいた商店街に、ついに待望のお菓子屋さんがオープンしたようです。<br>　仕事帰りに来店したというＯＬの佐藤みよ子さん(29)は｢疲れた時にちょっと食べたくなったりするのよね、近くにできてうれしいわ｣とパンパンに膨らませたハンドバッグから大量のお菓子をのぞかせていました。<br>　小紙はこれからの<0>に注目していきたいと思います。";
                str = StringUtil.Replace(LT(str), "<0>", apdat_.GetShopName());
                Push(SubForm.MakeNewsForm(str, "春のさわやか創刊号"));
            }
            if(year == 2 && month == 4 && hour == 17){
                Push(SubForm.MakeNewsForm("　みなさん経営は順調にお進みでしょうか。<br>　最近お客さんがなかなか満足してくれなくて困っているという声をお聞きして、今回は繁盛店からお客さんを満足させるポイントを聞いてみました。<br>　まずは｢お客さんにも好みがあるからさ、好みに合わせたお菓子を作ってあげたらいいんじゃない？｣と割と軽いノリで教えてくれました。<br>　ランクの高いお菓子を作るのも大事ですが、お客さんの好みに合わせたお菓子を作るのも重要なポイントだと言えそうですね。", "お客さんの好み"));
            }
            if(year == 4 && month == 6 && hour == 17){
                string str = "　<0>もすっかり商店街になじみ、常連客もふえてきたようですね。<br>　｢お客さんは増えてきたけどなかなかコンクールで勝てないんだよね｣というそこのあなた。｢独創性｣について考えたことはあるでしょうか。コンクールではおいしさや香り、ボリューム以外に独創性を求められたりします。<br>　極端に甘かったり、硬かったり、高さがあったりする、ちょっと個性的なお菓子は独創性が高くなる傾向があるようです。<br>　今まで無難なお菓子しか作っていないお店は、チャレンジしてみるといいかもしれませんね。";
                str = StringUtil.Replace(LT(str), "<0>", apdat_.GetShopName());
                Push(SubForm.MakeNewsForm(str, "独創性とは"));
            }
            if(year == 3 && month == 6 && hour == 17){
                Push(SubForm.MakeNewsForm("　みなさん、陳列できる棚も増え、店内もにぎやかになってきたのではないでしょうか。<br>　ところで、陳列するお菓子は何を基準に選んでますか？<br>お菓子評論家歴35年の北別府まなみさんは｢流行りすたりのない美味しさこそ、本物の美味しさばってん｣とシュークリームを頬張りながら熱く語ってくれました。<br>　流行も大事な要素の１つですが、それにとらわれすぎてランクの低いお菓子ばかり並べておくと、なかなかお客さんが来店してくれません…。流行も意識しつつ、ランクの高いお菓子を陳列して、お客さんをたくさん呼び込めるといいですね。", "陳列するお菓子"));
            }
            // From month 10 of year 1, or any month from year 2, the 11 o'clock check repeats
            // until some customer has money_lv_ above 2; flag_list[48] then stops it.
            if((year == 1 && month >= 10 && hour == 11) || year >= 2 && hour == 11 ){
                if(!flag_list[48]){
                    bool flag = false;
                    for(int i = 0; i < humans_.Size(); i++){
                        if(((game.Human)humans_.ElementAt(i)).money_lv_ > 2){
                            flag = true;
                        }
                    }
                    if(flag){
                        string str = "　最近<0>にお客さんからファンレターが届いたようですので、さっそくご紹介したいと思います。<br>「お店のお菓子食べました!!ちょーおいしくって驚きました!!ほんとは毎日食べたいけど、テストが赤点でおこづかいを減らされたので、店外にもれる甘い香りをビニール袋に詰めて持ち帰ってます。これからもおいしいお菓子を作ってくださいね。かしこ｣<br>　<0>は着実にお店のファンを増やしていっているようですね。これからもお客さんに愛されるお菓子を作って欲しいものです。";
                        str = StringUtil.Replace(LT(str), "<0>", apdat_.GetShopName());
                        Push(SubForm.MakeNewsForm(str, "ファンレター"));
                        flag_list[48] = true;
                    }
                }
            }
            // The text has no <0>, so the replace leaves the localised text unchanged.
            if(year == 16 && month == 9 && hour == 17){
                string str = "　突然ですが、産地スキルというモノがあったのを覚えていますか？<br>　各産地はﾚﾍﾞﾙが上がると産地スキルを覚えます。その産地を選択中に創作したお菓子の食感や甘さなどが大きく変わりますよ。<br>　今まで勝てなくてやきもきしたコンテストも、この産地スキルで独創性を伸ばして優勝しちゃいましょう！";
                str = StringUtil.Replace(LT(str), "<0>", apdat_.GetShopName());
                Push(SubForm.MakeNewsForm(str, "産地スキル"));
            }
            // Shelf-item 5 is announced and its stock raised by one on each call matching this
            // date and hour, with no flag.
            if(year == 5 && month == 2 && hour == 15){
                data.ItemData item = new data.ItemData(5);
                Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。"));
                Push(SubForm.MakeTalkForm(FLAG_MAKE_C,  StringUtil.Replace(LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", item.GetName())));
                AddItemStock(5, 1);
            }
            // Shows once after FLAG_DENDOU_APPEAR is set and returns early, so that call shows no
            // noon tip.
            if(flag_list[FLAG_DENDOU_APPEAR] && !flag_list[FLAG_DENDOU_NEWS]){
                Push(SubForm.MakeNewsForm("　こんにちは、ついに殿堂ﾁｬﾚﾝｼﾞが開催されましたね。<br>　景品にはパンプキン商会でも取り扱いが難しいという、<co=0066cc>激レアなお菓子セット</co>もゲットできちゃうとのことで、全国のパティシエ達が我先にと会場に向かっているようです。", "パティシエの殿堂"));
                flag_list[FLAG_DENDOU_NEWS] = true;
                return;
            }
            // At noon at most one tip is shown: the else-if chain picks the first unseen tip whose
            // threshold, each value minus one (3, 5, 7, 9, 14), GetMoveSaleLv meets; at level 7
            // with tips 1 and 2 seen, tip 3 appears.
            if(hour == 12){
                int flag1 = 4;
                int flag2 = 6;
                int flag3 = 8;
                int flag4 = 10;
                int flag5 = 15;
                if(!flag_list[FLAG_GYOUSYOU_NEWS_1] && GetMoveSaleLv() >= flag1 - 1){
                    Push(SubForm.MakeNewsForm("　☆行商耳より情報ｺｰﾅｰ☆<br>行商でやってくるお客には好みがあります。好みのお菓子があるお客ほど来店しやすく、来店時の消費する体力も減ります。<br>　好みのお菓子がないとお客の態度が露骨に悪くなるので体力をたくさん消費してしまいます。<br>　それと、ｸﾁｺﾐが上がりｸﾁｺﾐLVが変わると来店するお客さんも変わります。<br>　事前に販売場所のお客情報を調べておくといいかもしれませんね。", "行商TIPS その①"));
                    flag_list[FLAG_GYOUSYOU_NEWS_1] = true;
                }else if(!flag_list[FLAG_GYOUSYOU_NEWS_2] && GetMoveSaleLv() >= flag2 - 1){
                    Push(SubForm.MakeNewsForm("　☆行商耳より情報ｺｰﾅｰ☆<br>行商でお客さんからもらえる宝箱の持てる数はご存じですか？<br>　行商ﾚﾍﾞﾙが上がると、荷台の最大量が増えます。この最大量こそが運べるお宝の数です。<br>　しかし装備するｱｲﾃﾑには重さがあり、たくさんｱｲﾃﾑを装備すると荷台が圧迫されてしまいます。<br>　世の中には荷台を拡張する装備もあるとの事です、手に入れたらぜひ使ってみたいものですね。", "行商TIPS その②"));
                    flag_list[FLAG_GYOUSYOU_NEWS_2] = true;
                }else if(!flag_list[FLAG_GYOUSYOU_NEWS_3] && GetMoveSaleLv() >= flag3 - 1){
                    Push(SubForm.MakeNewsForm("　☆行商耳より情報ｺｰﾅｰ☆<br>行商中に各営業場所によって特定のｲﾍﾞﾝﾄが発生するのは知っていましたか？<br>　発生するｲﾍﾞﾝﾄには２種類あり、一定時間ごとに発動するものと、ランダムに発生するものがあります。<br>　ｲﾍﾞﾝﾄの効果には様々な物があるので気になったら行商の過去ログを見てみるのもいいですね。", "行商TIPS その③"));
                    flag_list[FLAG_GYOUSYOU_NEWS_3] = true;
                }else if(!flag_list[FLAG_GYOUSYOU_NEWS_4] && GetMoveSaleLv() >= flag4 - 1){
                    Push(SubForm.MakeNewsForm("　☆行商耳より情報ｺｰﾅｰ☆<br>行商の営業場所にはそれぞれ達成率があります。来店したお客・もらえるお宝が判明すればするほどどんどん上がります。<br>　たくさん達成率が上がるといい事があるかもしれませんね。ないかもしれません。嘘です、あります。", "行商TIPS その④"));
                    flag_list[FLAG_GYOUSYOU_NEWS_4] = true;
                }else if(!flag_list[FLAG_GYOUSYOU_NEWS_5] && GetMoveSaleLv() >= flag5 - 1){
                    Push(SubForm.MakeNewsForm("　☆行商耳より情報ｺｰﾅｰ☆<br>そろそろ行商に慣れてきた頃だと思います。ここら辺で既にクリア済の販売場所に行ってみるのはどうでしょうか？<br>　装備でｸﾁｺﾐを高めておけば最初から高いｸﾁｺﾐLVで始める事ができ、珍しいお客がくるかもしれません。<br>　ｺﾝｸｰﾙで優勝したお菓子や、総合ランクが高いお菓子を持って行ってもｸﾁｺﾐや魅力は上がるみたいですよ。", "行商TIPS その⑤"));
                    flag_list[FLAG_GYOUSYOU_NEWS_5] = true;
                }
            }
        }
    }
}
