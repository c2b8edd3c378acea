/*
 * Factory methods that build and return a SubForm preset for one kind of selection or result
 * window. Each factory gives the new form its type, zero position and selection, no human
 * character, and the same text layout. The factory then seeds shared static state that the form
 * reads later: interior cursor positions, page and scroll limits, compacted item lists, experience
 * and roll speed, and treasure lists. That seeding draws on GameForm, MakingForm and AppData, so
 * those must be filled before the matching factory is called. Because most of this state is
 * static, building a second form of the same kind overwrites what the first one relies on.
 */
using System ;

using util = bririlin.unity.util ;
using ui   = bririlin.unity.ui ;

using main;
using data;


using bririlin;


namespace form
{
public partial class SubForm : MyFormBase, java.lang.JRunnable
{
    //--------------------------------------------------------------------------
    public SubForm MakeSelectEquipForm()
    {
        // The new form's humanCharaIndex_ of -1 is the value every factory in this class uses for
        // no character.
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SELECT_EQUIP ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        // Every factory gives its form this same text box: 172 by 60, speed 3000, colour
        // RGB(7,7,7) and line spacing 4. A change meant for all windows has to be repeated in each
        // factory.
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;


        int setIdx = 0 ;
        int equipSetIdx = 0;

        // The temp list is emptied first so that repeated calls do not pile up entries. It then
        // gets one MoveItem for each item index whose owned count is positive, in index order,
        // with amount_ copied from that count.
        GameForm.haveEquipItemTemp_.RemoveAllElements();
        for( int i = 0 ; i < GameForm.haveEquipItemAll_.Length ; i++){
        
            if( GameForm.haveEquipItemAll_[i] > 0 ){
		    	
        		GameForm.haveEquipItemTemp_.AddElement( new MoveItem(i));  
        		( (MoveItem)GameForm.haveEquipItemTemp_.LastElement() ).amount_ = GameForm.haveEquipItemAll_[i];
                equipSetIdx++ ;
            }
        }


        // Pages hold six entries. For 14 owned kinds, pageMaxNow_ is (14-1)/6 = 2, the last page
        // index, and scrollMax_ is 14-6 = 8. With six or fewer kinds, scrollMax_ is clamped to 0.
        pageMaxNow_ = (equipSetIdx-1) / 6;
        scrollMax_ = equipSetIdx - 6 ;
        if (scrollMax_ <= 0) { scrollMax_ = 0; }
        // Scroll position and equip cursor restart at the top for each new equip window.
        scrollPageNow_ = 0;
        equipSelect_ = 0;


        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorGenkanForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_GENKAN ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

		// The cursor starts from the saved porch choice. A pending choice in
		// tempReserveSelectGenkan_ replaces it when that value is not -1.
		interiorSelectNow_ = main.AppData.GetInstance().GetInteriorGenkan();
		if (tempReserveSelectGenkan_ != -1) {
			interiorSelectNow_ = tempReserveSelectGenkan_;
		}
		// Converts the item index into a position among available entries by counting the
		// available indices below it. For a stored index of 3 with availability [true, false,
		// true], the count is 2, and that becomes interiorSelectNow_.
		int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailGenkan_[i]) {
				setIdx ++;
			}
		}
		// The post-decrement hands the count to interiorSelectNow_ before setIdx changes, so the
		// stored position is the count itself.
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorHashiraForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_HASHIRA ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;

        form.textIdx_    = 0 ;

        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        // Same cursor seeding as the porch factory, but read from the pillar setting, its pending
        // override and its availability table. The stored index must not exceed the length of
        // interiorAvailHashira_, or the counting loop reads past its end.
        interiorSelectNow_ = main.AppData.GetInstance().GetInteriorHashira();
		if (tempReserveSelectHashira_ != -1) {
			interiorSelectNow_ = tempReserveSelectHashira_;
		}
        int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailHashira_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorHisashiForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_HISASHI ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;

        form.textIdx_    = 0 ;

        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

		// The saved eaves choice is used unless tempReserveSelectHisashi_ holds something other
		// than -1.
		interiorSelectNow_ = main.AppData.GetInstance().GetInteriorHisashi();
		if (tempReserveSelectHisashi_ != -1) {
			interiorSelectNow_ = tempReserveSelectHisashi_;
		}
        // Counting only available slots below the chosen index means locked designs do not take up
        // cursor positions.
        int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailHisashi_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorInnerShopForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_INNER_SHOP ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;

        form.textIdx_    = 0 ;

        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        // The inner-shop cursor follows the same rule: a pending choice wins over the saved one,
        // then the index is mapped to its rank among available entries.
        interiorSelectNow_ = main.AppData.GetInstance().GetInteriorInnerShop();
		if (tempReserveSelectInnerShop_ != -1) {
			interiorSelectNow_ = tempReserveSelectInnerShop_;
		}
        int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailInnerShop_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorTableForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_TABLE ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;
		
		// The table cursor comes from the saved table setting or its pending override.
		interiorSelectNow_ = main.AppData.GetInstance().GetInteriorTable();
		if (tempReserveSelectTable_ != -1) {
			interiorSelectNow_ = tempReserveSelectTable_;
		}
		// An index of 0 skips the loop and leaves the cursor on the first available entry.
		int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailTable_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorKadanForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_KADAN ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;

        form.textIdx_    = 0 ;

        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        // Flower-bed setting, with tempReserveSelectKadan_ taking priority when it is not -1.
        interiorSelectNow_ = main.AppData.GetInstance().GetInteriorKadan();
		if (tempReserveSelectKadan_ != -1) {
			interiorSelectNow_ = tempReserveSelectKadan_;
		}
        // interiorAvailKadan_ decides which earlier indices count toward the cursor position.
        int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailKadan_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorShutterForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_SHUTTER ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;

        form.textIdx_    = 0 ;

        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

		// The shutter cursor comes from the saved setting or its pending override, then is ranked
		// among available shutters.
		interiorSelectNow_ = main.AppData.GetInstance().GetInteriorShutter();
		if (tempReserveSelectShutter_ != -1) {
			interiorSelectNow_ = tempReserveSelectShutter_;
		}
        int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailShutter_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    //--------------------------------------------------------------------------
    public static SubForm MakeSelectInteriorYaneForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_INTERIOR_SELECT_YANE ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;
		
		// Roof setting, with the pending override applied before ranking among available roofs.
		interiorSelectNow_ = main.AppData.GetInstance().GetInteriorYane();
		if (tempReserveSelectYane_ != -1) {
			interiorSelectNow_ = tempReserveSelectYane_;
		}
		int setIdx = 0;
		for (int i = 0; i < interiorSelectNow_; i++) {
			if (main.AppData.interiorAvailYane_[i]) {
				setIdx ++;
			}
		}
		interiorSelectNow_ = setIdx--;

        return form ;
    }

    /// <summary>
    /// Only the type and text layout are set; no shared state is seeded for the time window.
    /// </summary>
    public static SubForm MakeSelectTimeForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SELECT_TIME ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        return form ;
    }


    /// <summary>
    /// Builds the mobile-sales result window. It lists the stocked items, sets the scroll range,
    /// works out the experience earned and how fast it rolls up, and resets the result animation
    /// state. allMoveSellOccurenece_ must hold at least one MoveSellOccurence.
    /// </summary>
    public static SubForm MakeMoveSalesResultForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_MOVE_SALES_RESULT ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        // Clears the item-id list so that entries left from an earlier result cannot show through.
        for( int i=0 ; i < nowGetItem.Length ; i++ )
        {
            nowGetItem[i] = 0;
        }


        // Packs the ids of items with positive stock into the front of nowGetItem, with their
        // counts in nowGetItemAmount. nowGetItemKindAmount records how many were packed.
        int slot=0;
		for( int i = 0 ; i < TYPE_SELECT_EQUIP ; i ++ ){
			if( GameForm.haveStockItemAll_[i] > 0 ){
				nowGetItem[slot] = i ;
				nowGetItemAmount[slot] = GameForm.haveStockItemAll_[i] ;
				slot++;
			}
		}
		nowGetItemKindAmount = slot ;
		gotoWairoShop = false ;

        int rare1Amount = GameForm.GetRare1Amount();
        int rare2Amount = GameForm.GetRare2Amount();
        int rare3Amount = GameForm.GetRare3Amount();
        int amountSum = rare1Amount + rare2Amount + rare3Amount;
        // Rows hold four items, so this rounds up: a total of 9 gives 8/4+1 = 3. A total of 0
        // would give (-1)/4+1 = 1 under C# truncation, so it is set to 0 explicitly.
        scrollMax_ = ( amountSum - 1 ) / 4+1 ; 
        if( amountSum == 0)
        {
        	scrollMax_ = 0 ;
        }

        // Place and sale length come from the first occurrence. The final occurrence decides
        // success and the elapsed time.
        int placeID = (int)((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).placeID_ ;
        int sellTime = (int)((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ ;

        // Base experience comes from a table keyed by place (0 to 10) and sale length (30, 60,
        // 180, 240 or 480). Within each place, the values for 60, 180, 240 and 480 are 2.2, 5, 11
        // and 25 times the 30 value. Any other place or length leaves nowGetExp_ as it was before
        // this call.
        if( placeID == 0 )//S_STREET
        {
            if( sellTime == 30 ) nowGetExp_ = 10 ;
            if( sellTime == 60 ) nowGetExp_ = 22 ;
            if( sellTime == 180 ) nowGetExp_ = 50 ;
            if( sellTime == 240 ) nowGetExp_ = 110 ;
            if( sellTime == 480 ) nowGetExp_ = 250 ;
        }
        else if( placeID == 1 )//S_SEASIDE
        {
            if( sellTime == 30 ) nowGetExp_ = 30 ;
            if( sellTime == 60 ) nowGetExp_ = 66 ;
            if( sellTime == 180 ) nowGetExp_ = 150;
            if( sellTime == 240 ) nowGetExp_ = 330 ;
            if( sellTime == 480 ) nowGetExp_ = 750 ;
        }
        else if( placeID == 2 )//A_BANBYCYCLE
        {
            if( sellTime == 30 ) nowGetExp_ = 80 ;
            if( sellTime == 60 ) nowGetExp_ = 176 ;
            if( sellTime == 180 ) nowGetExp_ = 400;
            if( sellTime == 240 ) nowGetExp_ = 880 ;
            if( sellTime == 480 ) nowGetExp_ = 2000 ;
        }
        else if( placeID == 3 ) //A_COLHOSP
        {
            if( sellTime == 30 ) nowGetExp_ = 180 ;
            if( sellTime == 60 ) nowGetExp_ = 264 ;
            if( sellTime == 180 ) nowGetExp_ = 600;
            if( sellTime == 240 ) nowGetExp_ = 1320 ;
            if( sellTime == 480 ) nowGetExp_ = 3000 ;
        }
        else if( placeID == 4 ) //B_KENDOU
        {
            if( sellTime == 30 ) nowGetExp_ = 200 ;
            if( sellTime == 60 ) nowGetExp_ = 440 ;
            if( sellTime == 180 ) nowGetExp_ = 1000;
            if( sellTime == 240 ) nowGetExp_ = 2200 ;
            if( sellTime == 480 ) nowGetExp_ = 5000 ;
        }
        else if( placeID == 5 ) //B_KYUUDOU
        {
            if( sellTime == 30 ) nowGetExp_ = 300 ;
            if( sellTime == 60 ) nowGetExp_ = 660 ;
            if( sellTime == 180 ) nowGetExp_ = 1500;
            if( sellTime == 240 ) nowGetExp_ = 3300 ;
            if( sellTime == 480 ) nowGetExp_ = 7500 ;
        }
        else if( placeID == 6 ) //B_YOUTUBE
        {
            if( sellTime == 30 ) nowGetExp_ = 450 ;
            if( sellTime == 60 ) nowGetExp_ = 990 ;
            if( sellTime == 180 ) nowGetExp_ = 2250;
            if( sellTime == 240 ) nowGetExp_ = 4950 ;
            if( sellTime == 480 ) nowGetExp_ = 11250 ;
        }
        else if( placeID == 7 ) //SS_OBON
        {
            if( sellTime == 30 ) nowGetExp_ = 650 ;
            if( sellTime == 60 ) nowGetExp_ = 1430 ;
            if( sellTime == 180 ) nowGetExp_ = 3250;
            if( sellTime == 240 ) nowGetExp_ = 7150 ;
            if( sellTime == 480 ) nowGetExp_ = 16250 ;
        }
        else if( placeID == 8 ) //SS_KUMONO_END
        {
            if( sellTime == 30 ) nowGetExp_ = 900 ;
            if( sellTime == 60 ) nowGetExp_ = 1980 ;
            if( sellTime == 180 ) nowGetExp_ = 4500;
            if( sellTime == 240 ) nowGetExp_ = 9900 ;
            if( sellTime == 480 ) nowGetExp_ = 22500 ;
        }
        else if( placeID == 9 ) //SS_WAIRO
        {
            if( sellTime == 30 ) nowGetExp_ = 1300 ;
            if( sellTime == 60 ) nowGetExp_ = 2860 ;
            if( sellTime == 180 ) nowGetExp_ = 6500;
            if( sellTime == 240 ) nowGetExp_ = 14300 ;
            if( sellTime == 480 ) nowGetExp_ = 32500 ;
        }
        else if( placeID == 10 ) //SS_WAIRO2
        {
            if( sellTime == 30 ) nowGetExp_ = 2000 ;
            if( sellTime == 60 ) nowGetExp_ = 4400 ;
            if( sellTime == 180 ) nowGetExp_ = 10000;
            if( sellTime == 240 ) nowGetExp_ = 22000 ;
            if( sellTime == 480 ) nowGetExp_ = 50000 ;
        }
        // successMoveSale is true only when the last occurrence's kind_ is 35. It selects which
        // scaling branch below runs.
        if( ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size()-1)).kind_ == 35 ){
        	successMoveSale = true ;
			}else{
        	successMoveSale = false ;
        }
        if(!successMoveSale)
        {//最終バスに間に合わなかった場合の補正
            // Elapsed time is the gap between the first and last release times.
            int canSellLastTime = (int)(((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size()-1)).releaseTime_ - ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_);
            int percentSuccess = 0 ;

            int systemSellTime = ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ ;
            // sellTime_ is scaled by 60 unless event_minute_to_second is set, so that it uses the
            // same unit as the release-time gap.
            if( !GameForm.event_minute_to_second )  systemSellTime = systemSellTime * 60 ;
            // The elapsed share is capped at 100. On failure, the experience is first cut to 2, 4,
            // 6, 8 or 10 percent by 20-point band, then scaled by that share. Example: base 250 at
            // 50 percent gives 250*0.06 = 15, then 15*50/100 = 7.
            percentSuccess = canSellLastTime*100 / systemSellTime ;
            if( percentSuccess > 100 )  percentSuccess = 100 ;
            if( percentSuccess <  20 )  nowGetExp_ = (int)(nowGetExp_ * 0.02) ;
            else if( percentSuccess <  40 ) nowGetExp_ = (int)(nowGetExp_ * 0.04) ;
            else if( percentSuccess <  60 ) nowGetExp_ = (int)(nowGetExp_ * 0.06) ;
            else if( percentSuccess <  80 ) nowGetExp_ = (int)(nowGetExp_ * 0.08) ;
            else                            nowGetExp_ = (int)(nowGetExp_ * 0.1) ;
            // Multiplying before dividing keeps integer precision. For example, 15*50 = 750, then
            // 750/100 = 7.
            nowGetExp_ *= percentSuccess;
            nowGetExp_ /= 100 ;
        }
        else//最終バスに間に合った場合は 経験値はいつも通り
        {
            // On success there is no band cut; only the elapsed share scales the base. A full 100
            // percent leaves it unchanged.
            int canSellLastTime = (int)(((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size()-1)).releaseTime_ - ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_);
            int percentSuccess = 0 ;
            int systemSellTime = ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ ;
            if( !GameForm.event_minute_to_second )  systemSellTime = systemSellTime * 60 ;
            percentSuccess = canSellLastTime*100 / systemSellTime ;
            if( percentSuccess > 100 )  percentSuccess = 100 ;
            nowGetExp_ *= percentSuccess;
            nowGetExp_ /= 100 ;;
		}

        // Finds the smallest i for which nowGetExp_ is below 60*i. i becomes the amount added per
        // step, and nowGetExp_/i the number of steps, which keeps the roll under 60 steps.
        // Example: 250 experience stops at i=5 (250 < 300), giving 5 per step over 50 steps.
        for( int i=0 ; i<1000 ; i++ )
        {
            if( nowGetExp_ < 60 * i)
            {
                // i == 0 matches only a negative total, since nowGetExp_ < 0 is the test at i = 0.
                // A total of 0 stops at i = 1 with zero steps.
                if( i == 0 )
                {
                    addExpPerTime_ = 0 ;
                    countRollFrame_ = 0 ;
                }
                else
                {
                    addExpPerTime_ = i ;
                    countRollFrame_ = nowGetExp_/i ;
                }
                break;
            }
        }

        //副表示の変数もリセット
        InitTresureFukidashi();

        // Level-up counters and the treasure-opening state restart at zero for each result window.
        resultNowLevelUpSum = 0 ;
        resultDrawLevelUp = 0 ;

        resultOpenTresure_ = false ;
        resultOpenTresureFrame_ = 0 ;

        // frameSkipSubForm_ is set to 1 for this window.
        frameSkipSubForm_ = 1 ;
        return form ;
    }

    /// <summary>
    /// Builds the reward window after a treasure run. It packs MakingForm's box results into shared
    /// arrays, may swap a box's item for a feature-specific one or add a leading medal entry, and
    /// sets paging and quick-close flags.
    /// </summary>
    public static SubForm MakeGetDendouTresureResultForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_GET_DENDOU_TRESURE_RESULT ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        // Both arrays are reset to -1, so unused slots stay marked as empty.
        for( int i=0 ; i < nowGetDendouItem.Length ; i++ )
        {
            nowGetDendouItem[i] = -1;
            nowGetDendouBoxKind[i] = -1;
        }
        int slot=0;
        // Non-empty boxes are packed to the front in order, keeping each item id paired with its
        // box kind. slot ends as the packed count.
        for(int i=0 ;i<MakingForm.dendouBoxItemId.Length ; i++ )
        {
            if( MakingForm.dendouBoxItemId[i] != -1 )
            {
                nowGetDendouItem[slot] = MakingForm.dendouBoxItemId[i] ;
                nowGetDendouBoxKind[slot] = MakingForm.dendouBoxKind[i] ;
                slot ++;
            }
        }


        for( int i=0 ; i<nowGetDendouItem.Length ; i++ )
        {
            int tokusyuID = 0;

            // Features 0 to 25 map to ids 200 to 225. Any other feature leaves tokusyuID at 0. The
            // mapping runs for every array slot, filled or not.
            switch( MakingForm.nowDendouFeature_ )
            {
                case 0 :  tokusyuID = 200; break;
                case 1 :  tokusyuID = 201; break;
                case 2 :  tokusyuID = 202; break;
                case 3 :  tokusyuID = 203; break;
                case 4 :  tokusyuID = 204; break;
                case 5 :  tokusyuID = 205; break;
                case 6 :  tokusyuID = 206; break;
                case 7 :  tokusyuID = 207; break;
                case 8 :  tokusyuID = 208; break;
                case 9 :  tokusyuID = 209; break;
                case 10 : tokusyuID = 210; break;
                case 11 : tokusyuID = 211; break;
                case 12 : tokusyuID = 212; break;
                case 13 : tokusyuID = 213; break;
                case 14 : tokusyuID = 214; break;
                case 15 : tokusyuID = 215; break;
                case 16 : tokusyuID = 216; break;
                case 17 : tokusyuID = 217; break;
                case 18 : tokusyuID = 218; break;
                case 19 : tokusyuID = 219; break;
                case 20 : tokusyuID = 220; break;
                case 21 : tokusyuID = 221; break;
                case 22 : tokusyuID = 222; break;
                case 23 : tokusyuID = 223; break;
                case 24 : tokusyuID = 224; break;
                case 25 : tokusyuID = 225; break;
            


            };

            // For type 7 no box is rerolled; that type has its own handling after this loop.
            if( MakingForm.nowDendouType_ == 7 ) continue;

            // Each box kind (0, 1, 2) has its own Random bound, and a roll of exactly 1 replaces
            // the item with tokusyuID. Type 6 uses the smaller bound of each pair: 250 rather than
            // 300, 30 rather than 50, 3 rather than 5. Empty slots have kind -1 and match no
            // branch.
            if( nowGetDendouBoxKind[i] == 0 )//木
            {
                if( MakingForm.nowDendouType_ == 6 ){
                    if ( main.AppData.Random( 250 ) == 1 ){
                        nowGetDendouItem[i] = tokusyuID;
                    }
                }else{
                    if ( main.AppData.Random( 300 ) == 1 ){
                        nowGetDendouItem[i] = tokusyuID;
                    }
                }
            }
            else if( nowGetDendouBoxKind[i] == 1 )//銅
            {
                if( MakingForm.nowDendouType_ == 6 ){
                    if ( main.AppData.Random( 30 ) == 1 ){
                        nowGetDendouItem[i] = tokusyuID;
                    }
                }else{
                    if ( main.AppData.Random( 50 ) == 1 ){
                        nowGetDendouItem[i] = tokusyuID;
                    }
                }
            }
            else if( nowGetDendouBoxKind[i] == 2 )//金
            {
                if( MakingForm.nowDendouType_ == 6 ){
                    if ( main.AppData.Random( 3 ) == 1 ){
                        nowGetDendouItem[i] = tokusyuID;
                    }
                }else{
                    if ( main.AppData.Random( 5 ) == 1 ){
                        nowGetDendouItem[i] = tokusyuID;
                    }
                }
            }
        }

    
        
        // Only for type 7 without dropOut_: when Random(3) returns 1 or less, the result is logged
        // along with the roll.
        if( !MakingForm.dropOut_ && MakingForm.nowDendouType_ == 7 )
        {
            int rec = main.AppData.Random(3);
            if( rec <= 1 ){
                bririlin.unity.util.Log.Info( "DENDOU_ID_TILL_MEDAL_SPECIAL[OK]" + rec,null );
                // Shifts every entry one place toward the end, dropping the last one. Id 228 with
                // box kind 3 is then placed at the front.
                for( int i=nowGetDendouItem.Length-1;i>0;i--){
                    nowGetDendouItem[i] = nowGetDendouItem[i-1] ;
                    nowGetDendouBoxKind[i]  = nowGetDendouBoxKind[i-1];
                }
                nowGetDendouItem[0] = 228 ;
                nowGetDendouBoxKind[0]  = 3;
            }else{
                bririlin.unity.util.Log.Info( "DENDOU_ID_TILL_MEDAL_SPECIAL[NG]" + rec,null );
            }
        }
        

        int pageMax = 8;

        // Ten entries per page, counted from slot as packed before any front insertion. 11 entries
        // give (11-1)/10 = 1. 0 entries give (-1)/10 = 0 under C# truncation.
        pageMaxNow_ = (slot-1)/10 ;
        if( pageMaxNow_ < 0 ) pageMaxNow_ = 0 ;

        quickClose_ = false;
        // With no boxes packed, quickClose_ is set so the window can close at once.
        if( slot == 0)
        {
            quickClose_ = true;
        }

        return form ;
    }


    /// <summary>
    /// rewItemAll must have at least TYPE_SELECT_EQUIP entries, since the loop reads that many,
    /// with -1 meaning no reward. nowGetConcourItem must have room for every reward found.
    /// </summary>
    public static SubForm MakeGetConcourTresureResultForm( int[] rewItemAll )
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_GET_CONCOUR_TRESURE_RESULT ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        // Clearing to -1 keeps rewards from a previous window out of the list.
        for( int i=0 ; i < nowGetConcourItem.Length ; i++ )
        {
            nowGetConcourItem[i] = -1;
        }

        //今回宝箱を空けて
        int slot=0;
        // Copies only rewards that are not -1, packing them to the front in their original order.
        for(int i=0 ;i<TYPE_SELECT_EQUIP ; i++ )
        {
            if( rewItemAll[i] != -1 )
            {
                nowGetConcourItem[slot] = rewItemAll[i] ;
                slot ++;
            }
        }

        int pageMax = 8;

        // Ten per page, as in the treasure-run result. An empty list gives (-1)/10 = 0.
        pageMaxNow_ = (slot-1)/10 ;

        return form ;
    }


    /// <summary>
    /// Rebuilds the stocked-item list the same way the sales result does. Paging here is based on
    /// the rarity totals rather than the kind count.
    /// </summary>
    public static SubForm MakeMoveSalesTresureResultForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_MOVE_SALES_TRESURE_RESULT ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;


        for( int i=0 ; i < nowGetItem.Length ; i++ )
        {
            nowGetItem[i] = 0;
        }

        // Packs the positive stock entries, as in the sales result, and updates
        // nowGetItemKindAmount to match.
        int slot=0;
		for( int i = 0 ; i < TYPE_SELECT_EQUIP ; i ++ ){
			if( GameForm.haveStockItemAll_[i] > 0 ){
				nowGetItem[slot] = i ;
				nowGetItemAmount[slot] = GameForm.haveStockItemAll_[i] ;
				slot++;
			}
		}
		nowGetItemKindAmount = slot ;

        int rare1Amount = GameForm.GetRare1Amount();
        int rare2Amount = GameForm.GetRare2Amount();
        int rare3Amount = GameForm.GetRare3Amount();
        int amountSum = rare1Amount + rare2Amount + rare3Amount;

        // Ten per page over the rare1 to rare3 total. For example, a total of 25 gives (25-1)/10 =
        // 2.
        pageMaxNow_ = (amountSum-1)/10 ;
        if( pageMaxNow_ < 0 ) pageMaxNow_ = 0 ;

        return form ;
    }

    public static SubForm MakeSelectPlanForm()
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SELECT_PLAN ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;
        
        // The plan cursor starts on the first entry of planNow_, which must not be empty.
        planSelect_ = planNow_[0] ;

        return form ;
    }

    // 簡易支援回復
    public static SubForm MakeSpecialMiniMakeHealForm( string header , string str)
    {
        // The header and body text passed in are kept on the form for drawing. This factory and
        // the other mini-window factories below it differ only in type, apart from the ticket
        // window.
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SPECIAL_MINI_MAKE_HEAL ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        form.text_ = str ;
        form.header_ = header ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        return form ;
    }

    public static SubForm MakeSpecialMiniWeeklyBonusForm( string header , string str)
    {
        // A weekly-bonus mini window that carries the given header and text.
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SPECIAL_WEEKLY_BONUS ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        form.text_ = str ;
        form.header_ = header ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        return form ;
    }

    public static SubForm MakeSpecialMiniWindowForm( string header , string str)
    {
        // Type 96 is set as a literal here, not taken from a named constant.
        SubForm form = new  SubForm() ;

        form.type_          = 96 ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        form.text_ = str ;
        form.header_ = header ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        return form ;
    }

    /// <summary>
    /// The only mini-window factory with an extra argument.
    /// </summary>
    public static SubForm MakeSpecialMiniWindowGetTicketForm( string header , string str, int amount)
    {
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SPECIAL_MINI_WINDOW_GET_TICKET ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        form.text_ = str ;
        form.header_ = header ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;
        // amount goes into the shared tempGetTicket rather than onto the form, so a later call to
        // this factory replaces it.
        tempGetTicket = amount;

        return form ;
    }
    
    public static SubForm MakeSpecialMiniUseItemBonusForm( string header , string str)
    {
        // Same setup as the other mini windows, typed for the item-use bonus.
        SubForm form = new  SubForm() ;

        form.type_          = TYPE_SPECIAL_MINI_USE_ITEM_BONUS ;
        form.x_             = 0;
        form.y_             = 0;
        form.select_        = 0;
        form.humanCharaIndex_ = -1 ;
        form.text_ = str ;
        form.header_ = header ;
        
        form.textIdx_    = 0 ;
        
        form.textLay_ = new ui.TextLayout() ;
        form.textLay_.SetSize( 172, 60 ) ;
        form.textLay_.SetSpeed( 3000 ) ;
        form.textLay_.SetColor( ui.Graphics.GetColorOfRGB( 7, 7, 7 ) ) ;
        form.textLay_.SetLineSpace( 4 ) ;

        return form ;
    }
}
}
