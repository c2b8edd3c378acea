/*
 * Runs one frame of the sub form for the screen kind held in type_: a recipe list paged six to a
 * page, a customer list, two screens that close on one key, a past-log picker, the log of a
 * traveling sale with its in-trip menu, and the setup screen that launches a sale. Each branch
 * reads repeat or pulse keys from canvas_ and soft labels from apdat_, edits shared fields such as
 * select_, page_ and dialog_, and returns the result of Push or Pop when it opens or closes a
 * form. A yes/no dialog pushed on one frame is answered on a later frame: dialog_ is still set, so
 * its result_ is read and handled then. Any other type_ goes to Update7, and the method returns
 * true unless a branch returned earlier.
 */
using main;
using java.util;

using data;


namespace form {
    /// <summary>
    /// サブフォームクラス
    /// 各シーンで表示するシーン
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable   {

        //------------------------ゲーム---------------------------
        /// <summary>
        /// 更新処理
        /// </summary>
        /// <returns></returns>
        public bool Update6()   {
            // Recipe list: select_ is the row (0..5) on the current page and page_ is the page, so
            // the recipe index is select_ + page_ * 6.
            if (type_ == 33)    {
                // When flag 51 is set the form closes at once, before any dialog or key is
                // handled.
                if ( GameForm.flag_list[ 51 ] ){
                    return Pop();
                }
                // The modulo keeps the counter in 0..int.MaxValue-1. At int.MaxValue - 1 the sum
                // equals int.MaxValue and the remainder is 0, so the counter starts again from
                // zero.
                this.frame_ = ( this.frame_ + 1 ) % int.MaxValue;
                int dret;
                // A pending dialog is read once and dropped. A result of 0 closes this form, and
                // any other result lets the frame go on.
                if (this.dialog_ != null)   {
                    dret = this.dialog_.result_;
                    this.dialog_ = null;
                    if (dret == 0)  {
                        return this.Pop();
                    }
                }
                // A pending row offset is applied one row at a time, and stepping past row 5 moves
                // to row 0 of the next page. Example: select_ 4, page_ 0, offset 3 gives rows 5,
                // then 0 on page 1, then 1, ending at select_ 1, page_ 1. page_ can pass
                // pageMaxNow_ here; the wrap below corrects it.
                if (recipeZureAmount > 0) {
                    while(recipeZureAmount > 0) {
                        select_++;
                        recipeZureAmount--;
                        if (select_ >= 6)    {
                            select_ = 0;
                            page_++;
                        }
                    }
                }
                // A negative offset works the same way in reverse: going below row 0 moves to row
                // 5 of the previous page.
                if (recipeZureAmount < 0) {
                    while(recipeZureAmount < 0) {
                        select_--;
                        recipeZureAmount++;
                        if (select_ < 0)    {
                            select_ = 5;
                            page_--;
                        }
                    }
                }
                if (canvas_.CheckKeyRepeat(65536))   {	//KEY_LEFT
                    this.page_--;
                }
                if (canvas_.CheckKeyRepeat(262144)) {	//KEY_RIGHT
                    this.page_++;
                }
                
                // Pages wrap both ways: past pageMaxNow_ back to 0, and below 0 to pageMaxNow_.
                // This also catches any overshoot from the offset loops above.
                if (page_ > pageMaxNow_) {
                    page_ = 0;
                }
                if (page_ < 0) {
                    page_ = pageMaxNow_;
                }       
                // Up and Down wrap the row within 0..5 and leave the page unchanged.
                if (canvas_.CheckKeyRepeat(131072))   {	//KEY_UP
                    this.select_--;
                    if (this.select_ < 0)   {
                        this.select_ = 5;
                    }
                }
                if (canvas_.CheckKeyRepeat(524288))   {	//KEY_DOWN
                    this.select_++;
                    if (this.select_ > 5)  {
                        this.select_ = 0;
                    }
                }
                // Enter acts only when the computed index is below the number of recipes owned, so
                // an empty row on the last page does nothing.
                if (canvas_.CheckKeyPulse(1048576)) {	//KEY_ENTER
                    //指定のお菓子レシピを確認できます
                    if (select_ + (page_ * 6) < GameForm.GetHaveRecipeAmount()) {
                        ((Sweets)GameForm.allRecipe_.ElementAt(select_ + (page_ * 6))).CopySweets(GameForm.concour_sweets);
                        // The chosen recipe has just been copied into GameForm.concour_sweets, and
                        // that same object is passed to the info form. selected_ keeps the index
                        // so it is still available after the push.
                        Push(MakeConcourOkashiInfo(string.Empty, GameForm.concour_sweets, select_ + (page_ * 6)));//page_が０の場合がある。
                        selected_ = select_ + (page_ * 6);
                    }
                }
                // Closing through soft label 3 resets the contest sweets before popping.
                if (apdat_.IsPushSoftLabel(3))  {
                    InitConcourSweets();
                    return this.Pop();
                }
            }
            else if (type_ == 32) {
                // Customer list: a dialog result of 0 closes the form, as in the recipe branch.
                this.frame_ = ( this.frame_ + 1 ) % int.MaxValue;
                if ( this.dialog_ != null ) {
                    int dret = this.dialog_.result_;
                    this.dialog_ = null;
                    if ( dret == 0 ) {
                        return this.Pop();
                    }
                }
                // Paging and row keys work only while humanId_ is -1. Otherwise only the close key
                // below is checked.
                if (SubForm.humanId_ == -1) {
                    // Changing the page always returns the row to 0.
                    if (canvas_.CheckKeyRepeat(65536) ){	//KEY_LEFT
                        this.page_--;
                        this.select_ = 0;
                    }
                    if (canvas_.CheckKeyRepeat(262144) ){	//KEY_RIGHT
                        this.page_++;
                        this.select_ = 0;
                    }
                    // There is one page per available customer, numbered 0..count-1, and they
                    // wrap. With no customers, maxNum is -1: the first check sets page_ to 0, and
                    // 0 is not below 0, so page_ stays 0.
                    int customerNum = GameForm.GetAvailableCustomerAmount();
                    int maxNum = customerNum - 1;
                    if (this.page_ > maxNum) {
                        this.page_ = 0;
                    }
                    if (this.page_ < 0)     {
                        this.page_ = maxNum;
                    }
                    if ( canvas_.CheckKeyRepeat( 131072 ) )   {	//KEY_UP
                        this.select_--;
                    }
                    if (canvas_.CheckKeyRepeat(524288)) {	//KEY_DOWN
                        this.select_++;
                    }
                    if (canvas_.CheckKeyPulse(1048576)) {	//KEY_ENTER
                    }
                }
                if (apdat_.IsPushSoftLabel(3)) {
                    return Pop();
                }
            }
            else if (type_ == 18) {
                // Clears GameForm.ExamNow_ before closing, so the flag does not stay set after
                // this screen.
                if (apdat_.IsPushSoftLabel(3)) {
                    GameForm.ExamNow_ = false;
                    return this.Pop();
                }
            }
            else if (type_ == 19) {
                // The message form is pushed before Pop, and the result of Pop is what this method
                // returns.
                if (canvas_.CheckKeyPulse(1048576))    {	//KEY_ENTER
                    this.Push(MakeTalkForm("賞金ゲット！"));
                    return this.Pop();
                }
            }
            else if (type_ == TYPE_MOVE_SALES_PAST_LOG) {
                // Past-log picker: rows 0..3 each open one stored log.
                this.frame_ = ( this.frame_ + 1 ) % int.MaxValue;
                if (canvas_.CheckKeyRepeat(131072)) {	//KEY_UP
                    this.select_--;
                }
                if (canvas_.CheckKeyRepeat(524288)) {	//KEY_DOWN
                    this.select_++;
                }
                // The row is clamped to 0..4 instead of wrapping. Row 4 reaches the default case
                // and opens nothing.
                if (select_ < 0) { select_ = 0; }
                if (select_ >= 5) { select_ = 4; }
                // Enter is read with CheckKeyRepeat here, not the CheckKeyPulse used in the other
                // branches.
                if (canvas_.CheckKeyRepeat(1048576)) {	//KEY_ENTER
                    switch (select_) {
                    case 0:
                        // Each row maps to its own stored log, movePastLog1_ to movePastLog4_.
                        Push(MakeMoveSalesLogForm(GameForm.movePastLog1_));
                        break;
                    case 1:
                        Push(MakeMoveSalesLogForm(GameForm.movePastLog2_));
                        break;
                    case 2:
                        Push(MakeMoveSalesLogForm(GameForm.movePastLog3_));
                        break;
                    case 3:
                        Push(MakeMoveSalesLogForm(GameForm.movePastLog4_));
                        break;
                    default:
                        break;
                    }
                }

                if (apdat_.IsPushSoftLabel(3)) {
                    return Pop();
                }
            }
            else if( type_ == 65 ){
                // Both flags are set on every frame of this screen. fps30Now_ is cleared only when
                // soft label 3 closes the form below.
                fps30Now_ = true;
                salesLogNow_ = true;
                // Picks the soft labels. A past log, a trip that has ended or finished, and an
                // open menu all get labels 0 and 3. A live trip with the menu closed gets 43 and
                // 3.
                if (thisLogIsNowMove_ == false) {                
                    SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[ 3 ], null, null );
                }else{
                    if (GameForm.moveSalesFailed_ || GameForm.moveSalesSuccessed_ || CheckNowLogEnd(nowLogVector_) == true) {
                        SetSoftLabel( main.AppData.softLabels_[ 0 ], main.AppData.softLabels_[3], null, null );
                    }else{
                        if (moveMenuNow_ == true) {
                            SetSoftLabel( main.AppData.softLabels_[ 0 ], main.AppData.softLabels_[3], null, null );
                        }else{
                            SetSoftLabel( main.AppData.softLabels_[ 43 ], main.AppData.softLabels_[3], null, null );
                            // When dontShowSoftCheer_ is set, this second call replaces label 43
                            // with 0 in the same frame.
                            if (dontShowSoftCheer_)   {
                                SetSoftLabel( main.AppData.softLabels_[ 0 ], main.AppData.softLabels_[3], null, null ); 
                            }
                        }
                    }
                }
                
                // The view size is recomputed every frame from the game size minus the view
                // offset.
                VIEW_W = view_.GetGameWidth() - VIEW_X;
                VIEW_H = view_.GetGameHeight() - VIEW_Y;
                // The dialog's meaning depends on select_ from when it was raised: 0 gives up, 1
                // returns at once for a ticket, 2 heals. A result of 0 carries out the action, and
                // any other result only resets select_ to -1.
                if(dialog_ != null)    {
                    int dret = this.dialog_.result_;
                    if (select_ == 0) {
                        if (dret == 0) {
                            // This early return skips clearing dialog_ at the end of this block.
                            // Because select_ is now -1, the next frame matches no row and only
                            // clears dialog_.
                            if (CheckNowLogEnd(nowLogVector_) == true) {
                                this.select_ = -1;
                                return this.Push(MakeTalkForm("現在見ている行商は終了しています"));
                            }
                            // If the sale has already failed or succeeded, the trip is heading
                            // home, so only a message is shown.
                            if (GameForm.moveSalesFailed_ || GameForm.moveSalesSuccessed_) {
                                this.Push( MakeTalkForm( "帰路に着いていますので待ちましょう。" ));
                                this.select_ = -1;    
                            } else {
                                moveMenuNow_ = false;
                                this.Push( MakeTalkForm( "では今回の行商をあきらめてすぐに帰宅させますね。" ) );
    
                                // Removes occurrences from the end down to index
                                // GetReleasedEvent(). Example: size 10 and released index 4 remove
                                // entries 9 through 4 and keep 0 through 3. If the index is not
                                // below the size, nothing is removed.
                                for(int i = GameForm.allMoveSellOccurenece_.Size() - 1; i >= GameForm.GetReleasedEvent() ; i-- ) {
                                    GameForm.allMoveSellOccurenece_.RemoveElementAt(i);
                                }                                


                                // The same closing occurrence is added to nowLogVector_ when this
                                // view shows the current trip, so the log on screen matches the
                                // stored one.
                                GameForm.allMoveSellOccurenece_.AddElement( new MoveSellOccurence( 90, 37, 0, true ) );
                                if (thisLogIsNowMove_ == true) {
                                    nowLogVector_.AddElement(new MoveSellOccurence( 90, 37, 0, true ) );
                                }
                                // Order matters here. The log is copied to the past logs before
                                // the occurrence list is cleared and the treasure, temporary item
                                // and time state are reset. Only then are the form popped, the
                                // game saved and the return track set.
                                GameForm.SaveLogToPastLog();
                                GameForm.allMoveSellOccurenece_.RemoveAllElements();
                                GameForm.InitTresureEvent();
                                GameForm.InitDiscoverTempItem();
                                GameForm.InitMoveSalesTime();
                                Pop();
                                apdat_.SaveGame( true );
                                GameForm.SetMoveTrackReturn();    
                                this.select_ = -1;
                            }
                        }else{
                            select_ = -1;
                        }
                    }else if (select_ == 1) {
                        if (dret == 0) {
                            if (CheckNowLogEnd(nowLogVector_) == true) {
                                this.select_ = -1;
                                return this.Push(MakeTalkForm("現在見ている行商は終了しています"));
                            }
                            if (GameForm.moveSalesFailed_ || GameForm.moveSalesSuccessed_) {
                                this.Push( MakeTalkForm( "帰路に着いていますので待ちましょう。" ));
                                this.select_ = -1;    
                            }else{
                                // The medal count is compared against TicketRate(1), and the same
                                // rate is then spent. The return happens only if SubPlatinumMedal
                                // reports success.
                                if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))  {
                                    this.Push(MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
                                }else{
                                    int useticket = 1;
                                    useticket = AppData.TicketRate(useticket);
                                    bool ret = apdat_.SubPlatinumMedal(useticket);
                                    if(ret == true){
                                        moveMenuNow_ = false;
                                        this.Push( MakeTalkForm( "では今すぐ帰還させます。どんなお宝をもらったか楽しみですね。" ));
                                        GameForm.InitMoveSalesTime();
                                        GameForm.moveSalesSuccessed_ = true;
                                        // EndMoveSales must run first, because the last occurrence
                                        // it leaves is then given a new kind_ and textId_.
                                        GameForm.EndMoveSales(GameForm.GetReleasedEvent());
                                        ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.LastElement()).kind_ = 35;
                                        ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.LastElement()).textId_ = 83;
                                        this.Pop();
                                        GameForm.SetMoveTrackReturn();
                                        this.select_ = -1;
                                    }
                                }
                            }
                        }else{
                            this.select_ = -1;
                        }
                    }else if (select_ == 2) {
                        if (dret == 0) {
                            if (CheckNowLogEnd(nowLogVector_) == true) {
                                this.select_ = -1;
                                return this.Push(MakeTalkForm("現在見ている行商は終了しています"));
                            }
                            // The 500 matches the amount stated in the heal dialog that the menu
                            // raises for row 2.
                            HealMoveSaleUseTicket(500);
                            this.select_ = -1;
                        }else{
                            select_ = -1;
                        }
                    }
                    // Once any answer has been handled, dialog_ is dropped and the live-trip
                    // labels 43 and 3 are restored.
                    dialog_ = null;
                    SetSoftLabel(main.AppData.softLabels_[ 43 ], main.AppData.softLabels_[3], null, null );
                }
                // In-trip menu. Rows 0 to 2 push an explanation and then a yes/no dialog kept in
                // dialog_, so its answer is handled by the block above on a later frame. Row 3
                // closes the menu.
                if (moveMenuNow_ == true) {
                    if (canvas_.CheckKeyPulse(1048576)) {	//KEY_ENTER
                        // When the viewed log has already ended, only a message is pushed and no
                        // dialog is raised.
                        if (CheckNowLogEnd(nowLogVector_) == true) {
                            return this.Push(MakeTalkForm("現在見ている行商は終了しています"));
                        }
                        if (select_ == 0) {
                            this.Push( MakeTalkForm( "行商を途中であきらめると、今まで手に入れた売上、お宝など持って帰ることはできません…" ));
                            dialog_ = MakeDialog( "行商を途中であきらめて<br>すぐに帰還させます", BUTTONSTR_HAI_IIE );
                            return this.Push(dialog_);
                        }else if( select_ == 1) {
                            this.Push(MakeTalkForm("行商をすぐ終了して今まで獲得している売上、お宝、経験値を持って帰ります。"));
                            string str = MyFormBase.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを 1枚使って<br>すぐに帰還させますか？");
                            // Outside Japanese mode the rate in the text is replaced through
                            // ReplaceRate with 1, matching TicketRate(1) used when paying.
                            if (MyFormBase.Jp() == false) {
                                str = AppData.ReplaceRate(str, 1);
                            }
                            dialog_ = MakeDialog(str, BUTTONSTR_HAI_IIE);
                            return this.Push(dialog_);
                        }else if( select_ == 2) {
                            string str = MyFormBase.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを 1枚使って<br>体力を500増やします");
                            if (MyFormBase.Jp() == false) {
                                str = AppData.ReplaceRate(str, 1);
                            }
                            dialog_ = MakeDialog(str, BUTTONSTR_HAI_IIE);
                            // Only the heal dialog gets dialogId_ 100.
                            dialog_.dialogId_ = 100;
                            return this.Push(dialog_);
                        }else if( select_ == 3) {
                            moveMenuNow_ = false;
                            SetSoftLabel(main.AppData.softLabels_[ 43 ], main.AppData.softLabels_[3], null, null );
                        }
                    }
                }
                
                // Both counters advance once per frame with the same wrap as frame_ above.
                this.frame_ = (this. frame_ + 1) % int.MaxValue;
                this.flashFrame_ = (this.flashFrame_ + 1) % int.MaxValue;

                SlideLogScroll();
                
                //次の瞬間ログ数が変わっているか確認
                allLogCount_ = 0;
                // Counts the entries already due, those whose releaseTime_ is at or before the app
                // time. Example: release times 10, 20, 30, 40, 50 at app time 35 give 3.
                int nLogCnt = nowLogVector_.Size();
                for (int i = 0; i < nLogCnt; i++) {
                    MoveSellOccurence okc_ = (MoveSellOccurence)nowLogVector_.ElementAt(i);
                    if (okc_.releaseTime_ <= apdat_.GetAppliTime()) {
                        allLogCount_++;
                    }
                }

                autoScroll_ = false;
                // Only newest-first order tracks the old and new counts. In oldest-first order
                // they are left as they were.
                if( logReverse_ == false ) {    //古い順
                }else{
                    //新しい順
                    oldAllLogCount_ = newAllLogCount_;
                    newAllLogCount_ = allLogCount_;
                    oldScrollLog_ = scrollLog_;
                    // Converts logCameraY into a row index by dividing by 35.
                    int nowCameraP = (int)logCameraY / 35;

                    //データ数が前とは変わっている時
                    if (oldAllLogCount_ != newAllLogCount_) {
                        // Auto-scroll is set when the row just after the visible window equals the
                        // previous count. Example: camera row 10 and LOG_SHOW_MAX 5 give 16, so a
                        // previous count of 16 turns auto-scroll on.
                        int nc = nowCameraP + LOG_SHOW_MAX + 1;
                        if (nc  == oldAllLogCount_) {
                            autoScroll_ = true;
                        }else{
                            autoScroll_ = false;
                        }
                    }
                }
                
                // When the previous count fits within LOG_SHOW_MAX, the view always jumps to the
                // latest entry.
                if (oldAllLogCount_ <= LOG_SHOW_MAX) autoScroll_ = true;
                // setLogLatest_ is a one-shot request and is cleared together with autoScroll_
                // after the jump.
                if (autoScroll_ || setLogLatest_) {
                    SetLogScrollLatest();
                    autoScroll_ = false;
                    setLogLatest_ = false;
                }
                // The visible range is recalculated after any scroll change.
                CulcShowLogMax();
                
                // Soft label 42 opens the test shop form on top of the log.
                if (apdat_.IsPushSoftLabel(42)) {
                    Push(MakeTestWairoShopForm());
                }

                
                // Soft label 3 first closes the menu if it is open. A press with the menu closed
                // clears fps30Now_ and closes the form.
                if (apdat_.IsPushSoftLabel(3))  {
                    if (moveMenuNow_ == true) {
                        moveMenuNow_ = false;
                    }else{
                        fps30Now_ = false;
                        return Pop();
                    }
                }
                // The menu opens only when this log is the current trip, and select_ is reset to
                // -1.
                if (apdat_.IsPushSoftLabel(43)) {
                    if (thisLogIsNowMove_ == true) {
                        select_ = -1;
                        moveMenuNow_ = true;
                    }
                }
                
            }
            else if( type_ == 20 ) {
                // Setup screen. recipeNow_ is cleared every frame while this screen runs.
                mailOrderFrame_ = (mailOrderFrame_ + 1) % int.MaxValue;
                recipeNow_ = false;
                // On row 3 the only dialog raised is the no-item notice, so it is dropped without
                // reading a result.
                if(dialog_ != null) {
                    //スキップ
                    if (select_ == 3) {
                        this.dialog_ = null;
                    }else{
                        int dret = dialog_.result_;
                        this.dialog_ = null;
                        // A result of 0 to the start dialog launches the sale.
                        if (dret == 0) {
                            GameForm.nowMoveStartFrame_ = 1;
                            GameForm.trackX = (10);
                            //ミリ秒確認用一時変数
                            int planTimeTemp = GetAllPlanTimeHour() * 60 + GetAllPlanTimeMinute();
                            // The end time is the app time plus the planned hours times 60 plus
                            // the minutes. Example: 2 hours 30 minutes adds 150.
                            GameForm.SetMoveSalesEndTime(apdat_.GetAppliTime() + planTimeTemp); //移動販売時はロードによるずるを防ぐため、ミリ秒もチェック
                            
                            // The sale parameters are reset before the sale and its customers are
                            // computed. The first occurrence must exist afterwards, because its
                            // sellTime_ is then set to the planned time. The game is saved before
                            // popping.
                            GameForm.InitAllMovaSalesParam();
                            GameForm.CulcMoveSaleAll();
                            GameForm.CulcMoveSaleAllCustomerId();
                            GameForm.showMoveSellInfo_ = true;
                            ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ = SubForm.thisPlanTime_;
                            apdat_.SaveGame( true );

                            return this.Pop();
                        }
                    }
                }
                if (apdat_.IsPushSoftLabel(3))  {
                    return Pop();
                }
                // Up and Down wrap over the six setup rows, 0..5.
                if (canvas_.CheckKeyRepeat(131072) ){	//KEY_UP
                    this.select_--;
                    if (this.select_ < 0)   {
                        this.select_ = 5;
                    }
                }
                if (canvas_.CheckKeyRepeat(524288) ){	//KEY_DOWN
                    select_++;
                    if (this.select_ > 5 ){
                        this.select_ = 0;
                    }
                }
                // On row 3, Left and Right cycle equipItemSelect_ over the slot count and map it
                // to one of three sweets slots. With 4 slots: 0→0, 1→1, 2 and 3→2. With 5 slots: 0
                // and 1→0, 2→1, 3 and 4→2. Other slot counts leave moveSellSweetsSelect_
                // unchanged.
                if (select_ == 3) {
                    if (canvas_.CheckKeyRepeat(65536) ){	//KEY_LEFT
                        equipItemSelect_--;
                        if (equipItemSelect_ < 0) {
                            equipItemSelect_ = GameForm.GetNowItemSlotAmount() - 1;
                        }
                        switch (GameForm.GetNowItemSlotAmount()) {
                        case 3:
                            if (equipItemSelect_ == 0) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 1 ) moveSellSweetsSelect_ = 1;
                            else if( equipItemSelect_ == 2 ) moveSellSweetsSelect_ = 2;
                            break;
                        case 4:
                            if (equipItemSelect_ == 0) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 1 ) moveSellSweetsSelect_ = 1;
                            else if( equipItemSelect_ == 2 ) moveSellSweetsSelect_ = 2;
                            else if( equipItemSelect_ == 3 ) moveSellSweetsSelect_ = 2;
                            break;
                        case 5:
                            if (equipItemSelect_ == 0) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 1 ) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 2 ) moveSellSweetsSelect_ = 1;
                            else if( equipItemSelect_ == 3 ) moveSellSweetsSelect_ = 2;
                            else if( equipItemSelect_ == 4 ) moveSellSweetsSelect_ = 2;
                            break;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(262144) ){	//KEY_RIGHT
                        equipItemSelect_++;
                        if (equipItemSelect_ > GameForm.GetNowItemSlotAmount() - 1) {
                            equipItemSelect_ = 0;
                        }
                        switch (GameForm.GetNowItemSlotAmount()) {
                        case 3:
                            if (equipItemSelect_ == 0) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 1 ) moveSellSweetsSelect_ = 1;
                            else if( equipItemSelect_ == 2 ) moveSellSweetsSelect_ = 2;
                            break;
                        case 4:
                            if (equipItemSelect_ == 0) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 1 ) moveSellSweetsSelect_ = 1;
                            else if( equipItemSelect_ == 2 ) moveSellSweetsSelect_ = 2;
                            else if( equipItemSelect_ == 3 ) moveSellSweetsSelect_ = 2;
                            break;
                        case 5:
                            if (equipItemSelect_ == 0) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 1 ) moveSellSweetsSelect_ = 0;
                            else if( equipItemSelect_ == 2 ) moveSellSweetsSelect_ = 1;
                            else if( equipItemSelect_ == 3 ) moveSellSweetsSelect_ = 2;
                            else if( equipItemSelect_ == 4 ) moveSellSweetsSelect_ = 2;
                            break;
                        }
                    }
                }
                
                // On row 4, Left and Right cycle the sweets slot over 0..2 and set
                // equipItemSelect_ to match. With 3 or 4 slots it gets the same index; with 5
                // slots it gets index + 1 (1, 2, 3), following the mapping used for row 3.
                if (select_ == 4) {
                    if (GameForm.GetNowItemSlotAmount() == 4 || GameForm.GetNowItemSlotAmount() == 3) {
                        if (canvas_.CheckKeyRepeat(65536)) {//KEY_LEFT
                            moveSellSweetsSelect_--;
                            if (moveSellSweetsSelect_ < 0) moveSellSweetsSelect_ = 2;
                            if (moveSellSweetsSelect_ == 0) {
                                equipItemSelect_ = 0;
                            }else if(moveSellSweetsSelect_ == 1) {
                                equipItemSelect_ = 1;
                            }else if (moveSellSweetsSelect_ == 2) {
                                equipItemSelect_ = 2;
                            }
                        }
                        if (canvas_.CheckKeyRepeat(262144)) {//KEY_RIGHT
                            moveSellSweetsSelect_++;
                            if (moveSellSweetsSelect_ > 2) moveSellSweetsSelect_ = 0;
                            if (moveSellSweetsSelect_ == 0) {
                                equipItemSelect_ = 0;
                            }else if(moveSellSweetsSelect_ == 1) {
                                equipItemSelect_ = 1;
                            }else if (moveSellSweetsSelect_ == 2) {
                                equipItemSelect_ = 2;
                            }
                        }
                    }else if(GameForm.GetNowItemSlotAmount() == 5) {
                        if (canvas_.CheckKeyRepeat(65536)) {//KEY_LEFT
                            moveSellSweetsSelect_--;
                            if (moveSellSweetsSelect_ < 0) moveSellSweetsSelect_ = 2;
                            if (moveSellSweetsSelect_ == 0) {
                                equipItemSelect_ = 1;
                            }else if(moveSellSweetsSelect_ == 1) {
                                equipItemSelect_ = 2;
                            }else if (moveSellSweetsSelect_ == 2) {
                                equipItemSelect_ = 3;
                            }
                        }
                        if (canvas_.CheckKeyRepeat(262144)) {//KEY_RIGHT
                            moveSellSweetsSelect_++;
                            if (moveSellSweetsSelect_ > 2) moveSellSweetsSelect_ = 0;
                            if (moveSellSweetsSelect_ == 0) {
                                equipItemSelect_ = 1;
                            }else if(moveSellSweetsSelect_ == 1) {
                                equipItemSelect_ = 2;
                            }else if (moveSellSweetsSelect_ == 2) {
                                equipItemSelect_ = 3;
                            }
                        }
                    }
                }
            //ソフトボタン-----------------------------
                if (apdat_.IsPushSoftLabel(33)) {
                    //装備ｹｰｽを空にする
                    if (select_ == 3) {
                        // -1 marks an empty equipment slot, the same value checked when Enter is
                        // pressed on row 3.
                        if (equipItemNow_[equipItemSelect_] != -1) {
                            equipItemNow_[equipItemSelect_] = -1;
                        }
                    }
                    //商品を空にする
                    if (select_ == 4) {
                        // Emptying a sweets slot resets its sweets and sets both its local id and
                        // its GameForm recipe id to -1.
                        if (moveSellSweetsSelect_ == 0) {
                            InitMoveSellOkashi(GameForm.moveSaleSweets_1);
                            nowMoveOkashi_1 = -1;
                            GameForm.moveOkashi1_recipeId = -1;
                        }else if (moveSellSweetsSelect_ == 1) {
                            InitMoveSellOkashi(GameForm.moveSaleSweets_2);
                            nowMoveOkashi_2 = -1;
                            GameForm.moveOkashi2_recipeId = -1;
                        }else if (moveSellSweetsSelect_ == 2) {
                            InitMoveSellOkashi(GameForm.moveSaleSweets_3);
                            nowMoveOkashi_3 = -1;
                            GameForm.moveOkashi3_recipeId = -1;
                        }
                    }
                }
                //選択
                if (canvas_.CheckKeyPulse(1048576)) {	//KEY_ENTER
                    // Rows 0 to 2 show a hint once, tracked by their own flag_list entry, and then
                    // open their selection form.
                    if (select_ == 0) {
                        if (GameForm.flag_list[TYPE_SPECIAL_WEEKLY_BONUS] == false) {
                            this.Push( MakeTalkForm( "ここでは営業する場所を選びます。場所によって発生するイベントや来店するお客が変わります。" ));
                            GameForm.flag_list[TYPE_SPECIAL_WEEKLY_BONUS] = true;
                        }
                        // CheckMoveSalesBackBlack runs before every form opened from this Enter
                        // block.
                        GameForm.CheckMoveSalesBackBlack();
                        return this.Push( MakeSelectPlaceForm() );
                    }else if (select_ == 1) {
                        if (GameForm.flag_list[TYPE_GATYA] == false) {
                            this.Push( MakeTalkForm( "ここでは営業する時間を選びます。長いほど成功した時の経験値が多くなります。"));
                            GameForm.flag_list[TYPE_GATYA] = true;
                        }                    
                        GameForm.CheckMoveSalesBackBlack();                    
                        return this.Push( MakeSelectTimeForm() );
                    }else if (select_ == 2) {
                        if (GameForm.flag_list[TYPE_GATYA_MENU] == false) {
                            this.Push( MakeTalkForm( "ここでは戦略ﾌﾟﾗﾝを選びます。ﾌﾟﾗﾝによって行商を有利に進められますよ。" ));
                            GameForm.flag_list[TYPE_GATYA_MENU] = true;
                        }                    
                        GameForm.CheckMoveSalesBackBlack();                    
                        return this.Push( MakeSelectPlanForm() );
                    }else if (select_ == 3) {
                        if (GameForm.flag_list[TYPE_SELECT_OSUSUME_MENU] == false) {
                            this.Push( MakeTalkForm( "ここでは装備ｱｲﾃﾑを選びます。便利な機能を選べますが、合計重量が一定を超えると出発できません。\tｱｲﾃﾑは数が多いほど効果も高くなります。行商に出かけても減りはしないのでご安心下さい。" ));
                            GameForm.flag_list[TYPE_SELECT_OSUSUME_MENU] = true;
                        }
                        GameForm.CheckMoveSalesBackBlack();
                        // For a filled slot, equipFocusId_ becomes the number of owned item kinds
                        // with a lower id. Example: counts {2,0,1,3} and item 3 give 2 (kinds 0
                        // and 2), which is item 3's position among the owned kinds 0, 2 and 3.
                        if (SubForm.equipItemNow_[SubForm.equipItemSelect_] != -1) {
                            int tmp_ = SubForm.equipItemNow_[SubForm.equipItemSelect_];
                            int tmp2_ = 0;
                            for (int hj = tmp_ - 1; hj >= 0; hj--) {
                                if (GameForm.haveEquipItemAll_[hj] > 0) {
                                    tmp2_++;
                                }
                            }
                            equipFocusId_ = tmp2_;
                            return Push(MakeSelectEquipForm());
                        }else{
                            // For an empty slot, owned kinds are counted first. With none, a
                            // notice dialog is shown, and the row-3 rule above discards it.
                            // Otherwise the list opens with no focus (-1).
                            int equipItemAmount = 0;
                            for(int hj = 0; hj < GameForm.haveEquipItemAll_.Length; hj++) {
                                if (GameForm.haveEquipItemAll_[hj] > 0) {
                                    equipItemAmount++;
                                }
                            }
                            if (equipItemAmount == 0) {//所持数が0個以下
                                drawMoveSaleWindow_noitem_ = true;
                                this.dialog_ = MakeDialog("装備できるアイテムを<br>持っていません");
                                this.Push(this.dialog_);
                            }else{
                                equipFocusId_ = -1;
                                return Push(MakeSelectEquipForm());                            
                            }
                        }
                    }else if (select_ == 4) {
                        if (GameForm.flag_list[110] == false) {
                            this.Push( MakeTalkForm( "持っていくお菓子を選びましょう。商品によって客層が変化しやすくなるとの噂です。" ));
                            GameForm.flag_list[110] = true;
                        }
                        GameForm.CheckMoveSalesBackBlack();
                        // A slot that already has materials opens its info window, and an empty
                        // slot opens the recipe picker.
                        if (moveSellSweetsSelect_ == 0) {
                            if (GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0) {
                                return Push(MakeMoveOkashiInfoWindow( string.Empty, GameForm.moveSaleSweets_1) );
                            }else{
                                return Push(MakeSelectMoveSaleRecipeForm());
                            }
                        }else if (moveSellSweetsSelect_ == 1) {
                            if (GameForm.moveSaleSweets_2.haveMaterial_.Size() != 0) {
                                return Push(MakeMoveOkashiInfoWindow( string.Empty, GameForm.moveSaleSweets_2) );
                            }else{
                                return Push(MakeSelectMoveSaleRecipeForm());
                            }
                        }else if (moveSellSweetsSelect_ == 2) {
                            if (GameForm.moveSaleSweets_3.haveMaterial_.Size() != 0) {
                                return Push(MakeMoveOkashiInfoWindow( string.Empty, GameForm.moveSaleSweets_3) );
                            }else{
                                return Push(MakeSelectMoveSaleRecipeForm());
                            }
                        }
                        // Reached only when moveSellSweetsSelect_ is outside 0..2.
                        return Push(MakeSelectMoveSaleRecipeForm());
                    }else if (select_ == 5) {
                        GameForm.CheckMoveSalesBackBlack();

                        // Launch checks run in order: place, time, plan, then all three sweets.
                        // The first missing item shows a notice that is not kept in dialog_, so no
                        // answer to it is ever read.
                        if (thisPlaceId_ == -1) {
                            drawMoveSaleWindow_ = true;
                            return Push(MakeDialog("販売場所を<br>設定してください")); 
                        }else if( thisPlanTime_ == -1) {
                            drawMoveSaleWindow_ = true;
                            return Push(MakeDialog("営業時間を<br>設定してください"));
                        }else if( planNow_[0] == -1) {
                            drawMoveSaleWindow_ = true;
                            return Push(MakeDialog("戦略ﾌﾟﾗﾝを設定してください")); 
                        }else if( (GameForm.moveSaleSweets_1.haveMaterial_.Size() == 0) || (GameForm.moveSaleSweets_2.haveMaterial_.Size() == 0 )||(GameForm.moveSaleSweets_3.haveMaterial_.Size() == 0 ) ) {
                            drawMoveSaleWindow_ = true;
                            return Push(MakeDialog("商品は３つセットしてください")); 
                        }else{
                            // Only this confirm dialog is stored in dialog_. Its answer starts the
                            // sale at the dialog handling near the top of this branch.
                            drawMoveSaleWindow_ = true;
                            string str = string.Empty;
                            str = GetMoveSellAdvice();
                            Push(MakeTalkForm(str));
                            this.dialog_ = MakeDialog("移動販売を開始しますか？", BUTTONSTR_HAI_IIE);
                            return this.Push(this.dialog_);
                        }
                    }
                }
            }else{
                // Any other type_ is handled by Update7, and this method still returns true.
                Update7();
            }
            return true;
        }
    }
}
