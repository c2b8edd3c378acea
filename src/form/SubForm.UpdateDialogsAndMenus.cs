/*
 * Runs one frame of a SubForm. It first handles the gift bag and version check screens, then a
 * fixed sequence of shared steps: a worker-thread gate, the base update, a redraw-only wait
 * countdown, suppression of multi-direction key presses, the menu key, a pending bonus, the
 * equip-limit message and a one-shot jingle. After that it branches on type_ to drive menus, paged
 * text, settings, save, gacha and sampling screens, and sends any other type to Update2. Branches
 * share frame_, page_, select_ and textLay_/textIdx_. A child dialog kept in dialog_ is read back
 * on a later frame. Returning the result of Push, Pop or a form change passes that call's outcome
 * to the caller; otherwise the method returns true.
 */
using system;
using cfg;
using main;
using data;
using form;
using bririlin.unity;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form {
	public partial class  SubForm	 : MyFormBase , java.lang.JRunnable {

	/// <summary>
	/// Returns true to keep the form running; when the form closes or hands off, it returns what
	/// Pop, Push or the form manager returned.
	/// </summary>
	public bool _update() {
		if( type_ == TYPE_GIFTBAG){
			// frame_ wraps at 20, so it runs 0 to 19. frame2_ wraps to 0 at int.MaxValue instead
			// of overflowing to a negative value.
			frame_		 = ( frame_ +1 )% 20;
			frame2_      = ( frame2_ +1 )% int.MaxValue;
			if( canvas_.CheckKeyRepeat( Canvas.KEY_RIGHT ) ){
				// Three gift bag pages wrap both ways. Adding 3 before the modulo keeps the left
				// step non-negative, because C# % keeps the sign of the dividend: page 0 left
				// gives (0-1+3)%3 = 2.
				page_ = ( page_ + 1) % 3;
			}
			if( canvas_.CheckKeyRepeat( Canvas.KEY_LEFT ) ){
				page_ = ( page_ - 1 + 3 ) % 3;
			}

			//購入
			if(canvas_.CheckKeyPulse(Canvas.KEY_OK)) {
				// itemIndex -1 means nothing to buy on this page. machineID keeps 6 unless page 1
				// or 2 replaces it.
				int itemIndex = -1;
				int machineID = 6;

				// Page 0 is purchasable only while save_.ints[182] is not 1.
				if( (page_ == 0) && (main.AppData.GetInstance().save_.ints[182] != 1) ){
					UnityEngine.Debug.LogError("-------------------6元礼包");
					itemIndex = TYPE_INTERIOR_SELECT_GENKAN;
				}else if( (page_ == 1) && (GameDefines.isHuangJinDaHuiYuan == false) ){
					UnityEngine.Debug.LogError("-------------------黄金会员");
					itemIndex = 10;
					machineID = 38;
				}else if( (page_ == 2) && GameDefines.ADMOB_ENABLE ){
					UnityEngine.Debug.LogError("-------------------畅玩礼包");
					itemIndex = 0;
					machineID = 12;
				}
				// A billing form opens only when a page set itemIndex and FCMisCanBuying accepts
				// the machine id chosen above.
				if( main.AppData.FCMisCanBuying(machineID) && itemIndex != -1 ){
					system.billing.ui.BillingItem item = system.billing.ui.BillingManager.GetInstance().GetItem( itemIndex );
					system.form.BillingForm f = new system.form.BillingForm( 3 );
					f.item_ = item;
					Push( f );
				}
			}

			// The gift bag branch returns only on this soft label, so otherwise the shared steps
			// below also run in the same frame.
			if( apdat_.IsPushSoftLabel( 3, Canvas.KEY_OK ) ){
				return Pop();
			}
		}

		// The version check screen is handled entirely by ProCheckVersion and skips every step
		// below.
		if( type_ == TYPE_CHECK_VERSION){
			return ProCheckVersion();
		}

		// threadState_ 1 freezes the form by returning before any input is read. State 2 resets to
		// 0 and closes the form. State 3 resets and lets this frame continue.
		if( threadState_ != 0 ){
			if( threadState_ == 1 ) return true;
			if( threadState_ == 2 ){
				threadState_ = 0;
				return Pop();
			}
			if( threadState_ == 3 ){
				threadState_ = 0;
			}
		}

		// base.Update runs only after the thread gate has let the frame through.
		base.Update();

		GameForm.showLikeIcon_ = false;
		untilActiveHide_ = false;

		// While wait_ is positive, each frame only redraws all forms. The frame in which wait_
		// drops to 0 continues normally: with wait_ 2, frame one redraws and returns, frame two
		// redraws and goes on.
		if( wait_ > 0 ){
			formMan_.DrawAllForms();
			wait_--;
			if( wait_ > 0 )	return true;
		}

		// Counts the direction keys held at once. Two or more, such as a diagonal, clear the key
		// buffer so none of them registers this frame.
		int bitCount = 0;
		if( canvas_.CheckKeyState( Canvas.KEY_LEFT ) )		bitCount++;
		if( canvas_.CheckKeyState( Canvas.KEY_RIGHT ) )		bitCount++;
		if( canvas_.CheckKeyState( Canvas.KEY_UP ) )		bitCount++;
		if( canvas_.CheckKeyState( Canvas.KEY_DOWN ) )		bitCount++;
		if( 1 < bitCount) canvas_.ClearKeyBuffer();

		// Every type that reaches this point closes all menu forms on the menu key.
		if( canvas_.CheckKeyState( Canvas.KEY_MENU ) ) {
			apdat_.RemoveAllMenuForms();
			GameForm.InitAndroidMenuSelect();
		}

		// A pending bonus count in sys_.ints[13] is pushed once. It is zeroed and saved before
		// returning, so the bonus does not reappear after a restart.
		if (cfg.MyConfig.TAPJOY_ENABLE == true)
		{
			int jingleTapJpow = apdat_.sys_.ints[13];
			if (0 < jingleTapJpow)
			{
				Push(CreateGetTapJoyBonus(jingleTapJpow));
				apdat_.sys_.ints[13] = 0;
				apdat_.SaveGame(true);
				return true;
			}
		}

		// On the gacha screen the limit message waits until slotStartAvailbale_ is true. Until
		// then the flag stays set and is checked again each frame.
		if (type_ == TYPE_GATYA)
		{
			if (slotStartAvailbale_ && showEquipAmountLimit_)
			{
				string limitText = "なんと<co=0066cc><0></co>の所持数が99個になりました。\tこれ以上は増やせませんので、食材の成長に使ったり、アイテム合成をして数を減らしても良さそうでよ。";
				// The <0> placeholder in the translated text is replaced with the translated item
				// name.
				limitText = bririlin.unity.util.StringUtil.Replace(LT(limitText), "<0>", LT(showEquipAmountLimitName_));
				Push(MakeTalkForm(limitText));
				// Clearing the flag and the name makes the message appear only once per trigger.
				showEquipAmountLimit_ = false;
				showEquipAmountLimitName_ = string.Empty;
			}
		}
		// TYPE_GATYA 以外はすぐにメッセージ表示
		else
		{
			if (showEquipAmountLimit_)
			{
				string limitText = "なんと<co=0066cc><0></co>の所持数が99個になりました。\tこれ以上は増やせませんので、食材の成長に使ったり、アイテム合成をして数を減らしても良さそうでよ。";
				limitText = bririlin.unity.util.StringUtil.Replace(LT(limitText), "<0>", LT(showEquipAmountLimitName_));
				Push(MakeTalkForm(limitText));
				showEquipAmountLimit_ = false;
				showEquipAmountLimitName_ = string.Empty;
			}
		}

		// loopCounter_ wraps to 0 at int.MaxValue rather than overflowing.
		loopCounter_ = (loopCounter_ +1 )% int.MaxValue;

		// jingle_ is a one-shot request. Branches below set it, it plays on the next frame here,
		// and it is always reset to -1 afterwards.
		if( jingle_ != -1 ){
			apdat_.PlayJingle( jingle_ );
		}
		jingle_ = -1;

		//TAPJOY
		if( type_ == TYPE_TAP_JOY ){
			// This screen uses page_ as a state: 0 asks MyTapjoy to show offers, and 1 polls the
			// offer state. It always returns true, so no later step runs for this type.
			frame_		 = ( frame_ +1 )% int.MaxValue;

			system.tapjoy.MyTapjoy tapjoy = system.tapjoy.MyTapjoy.GetInstance();

			if( page_ == 0 ){
				// If offers cannot be shown, this form is replaced by an error dialog.
				if( tapjoy.ShowOffers() == false ){
					Pop();
					Push( MakeDialog( LT("通信に失敗しました") ) );
					return true;
				}
				Log.Info(	"ShowOffer[START]" , null);
				page_ = 1;
			}else if ( page_ == 1 ){
				// None ends the screen and Failed ends it with an error dialog. Start and Disp
				// keep polling on later frames.
				switch(tapjoy.GetOfferState()){
				case system.tapjoy.ui.Tapjoy.OfferState.None :
					Log.Info(	"ShowOffer[END]" , null);
					Pop();
					break;
				case system.tapjoy.ui.Tapjoy.OfferState.Start :
					break;
				case system.tapjoy.ui.Tapjoy.OfferState.Failed :
					Log.Info(	"ShowOffer[FAILED]" , null);
					Pop();
					Push( MakeDialog( LT("通信に失敗しました") ) );
					break;
				case system.tapjoy.ui.Tapjoy.OfferState.Disp :
					break;
				}
			}

			return true;
		}

		main.AppData.resCom_.seb[6].Frame();
		main.AppData.resCom_.seb[7].Frame();

		// Types 1 and 2 cycle select_ across selectButtons_ with wrap: with two buttons, left from
		// 0 gives 1.
		if( type_ == 1 || type_ == 2 ) {
			if( canvas_.CheckKeyRepeat( Canvas.KEY_RIGHT ) ){
					select_ = ( select_ +1 )% selectButtons_.Length;
			}
			else if( canvas_.CheckKeyRepeat( Canvas.KEY_LEFT ) ){
					select_ = ( select_ -1 + selectButtons_.Length ) %selectButtons_.Length;
			}
			else if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				// result_ is stored before the form is popped, so it still holds the chosen button
				// afterwards.
				result_ = select_;
				formMan_.Pop();
				if( MyConfig.TAPJOY_ENABLE == true){
					// When this dialog carries the extra option and it was chosen, its form is
					// pushed and all forms are redrawn in the same frame.
					if( tapjoyDaialog_ == true && select_ == tapjoySelectKey_ ){
						Push(CreateTapjoy());
						formMan_.DrawAllForms();
						return true;
					}
				}

				// For type 2, button 0 opens one of two help pages in the browser, chosen by Jp().
				if( type_ == 2 && result_ == 0 ){
					// ヘルプ
					if( Jp() ){
						Canvas.OpenBrowser( "http://support.example/android/faq.html#licence" );
					}else{
						Canvas.OpenBrowser( "http://support.example/android/en/faq.html#licence" );
					}
				}
			}
			else if( apdat_.IsPushSoftLabel( 3 ) ){
				return Pop();
			}
		}
		//通常のメニュー画面
		else if( type_ == 3 ) {
			// Type 3 reads a pending child dialog first. Result -1 closes every menu form.
			int result;
			if( dialog_ != null ){
				result = dialog_.result_;
				dialog_ = null;
				if( result == -1 ){
					return apdat_.RemoveAllMenuForms();
				}
			}

			// Child menus open at x_+81 and y_+25*select_+1. Multiplication binds first, so
			// select_ 2 gives y_+51.
			int	selectArrowAdjust = 25;
			// FrameMenu returns null until an entry is chosen; ret[0] holds the chosen entry's id.
			int	[] ret = FrameMenu();
			if( ret != null ){
				int	menuID	= ret[0];
				// The listed ids return right after pushing a child SubForm, so this menu stays
				// beneath it. Id 50 and any unlisted id fall through to close all menu forms.
				switch( menuID ){	//メニュー
					case 7:
						return Push( new SubForm( 25, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 6:
						return Push( new SubForm( 48, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 18:
						return Push( new SubForm( 30, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 0:
						return Push( new SubForm( 4, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 12:
						return Push( new SubForm( TYPE_HOME_MENU, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 14:
						return Push( new SubForm( 51, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 16:
						return Push( new SubForm( 45, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 25:
						return Push( new SubForm( 16, x_ + 81 , y_ + selectArrowAdjust * select_ +1 )	);
					case 50:
						//購入ショップ情報
						Push( new system.form.BillingForm( 5 ) );
						break;
				}
				return apdat_.RemoveAllMenuForms();
			}
			if(apdat_.IsPushSoftLabel( 7 )) {
				return Push(new SubForm(7));
			}
			if( apdat_.IsPushSoftLabel( 3 ) ){
				GameForm.InitAndroidMenuSelect();
				return apdat_.RemoveAllMenuForms();
			}
			if( apdat_.IsPushSoftLabel( 47 ) ){
				// No return here, so this frame ends at the final return true.
				F_Ad_RewardTicket();
			}

		}
		else if( type_ == 4 ) {
			// A yes (result 0) acts by dialogId_: TYPE_RECIPE_LABO opens the site, 100 returns to
			// the title, and any other id removes all forms. Any other result just drops the
			// dialog.
			if( dialog_ != null ){
				if( dialog_.result_ == 0 ){
					if( dialog_.dialogId_ == SubForm.TYPE_RECIPE_LABO ){
						dialog_ = null;
						Canvas.OpenBrowser(  bririlin.common.cfg.Config.URL_SITE );
					}else if( dialog_.dialogId_ == 100 ){
						//タイトルに戻る
						dialog_ = null;
						// Title resources are rebuilt from record (1, 11) before the title form
						// becomes current.
						TitleForm.resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
						TitleForm.resTitle_.Load(RecordStore.ReadRecord(1, 11), 3);
						return formMan_.ChangeCurrentForm( apdat_.frmTitle_ , false );
					}else{
						return formMan_.RemoveAllForms();
					}
				}else{
					dialog_ = null;
				}
			}

			// Entries that break push their form and then fall through to close all menu forms.
			// Entries 5 and 45 return early with dialog_ set, which the dialog handling above
			// reads once the dialog closes.
			int [] ret = FrameMenu();
			if( ret != null ){
				int	menuID	= ret[0];
				switch( menuID ){	//メニュー
					case 1:
						Push( new SubForm(7) );
						break;
					case 2: //設定
						Push( new SubForm(5) );
						break;
					case 3:
						Push( new SubForm(6) );
						break;
					case 4: //ｵﾝﾗｲﾝランキング
						// The trial build shows a talk form instead of opening the ranking.
						if (bririlin.common.cfg.Config.TRIAL_VERSION)
						{
							return Push(MakeTalkForm("Netﾗﾝｷﾝｸﾞは<br>正式版でご利用頂けます!!"));
						}
						Push(new RankForm());
						break;
					case 5:
						dialog_ = MakeDialog( "ゲームを終了します" , BUTTONSTR_HAI_IIE , 1 );
						return Push( dialog_ );
					case 45:
						dialog_ = MakeDialog( !En() ? "ゲームを保存せず<br>タイトルへ戻りますか？" : "Return to the title screen without saving?" , BUTTONSTR_HAI_IIE , 1 );
						// Id 100 selects the return-to-title path in the dialog handling above.
						dialog_.dialogId_ = 100;
						return Push( dialog_ );
					case 48:
						Push(system.friend.ui.FriendData.GetInstance().GetCurrentForm());
						break;
					case 49:
						{
							Push(new system.form.MatchForm(0));
							break;
						}
				}
				return apdat_.RemoveAllMenuForms();
			}

			if(apdat_.IsPushSoftLabel( 11 )) {
				Canvas.OpenBrowser( bririlin.common.cfg.Config.URL_SITE );
				return true;
			}

		}
		else if( type_ == 0 ) {
			// Each OK first flushes a page that is still printing and only then advances. With two
			// pages: OK on finished page 0 shows page 1, and OK on finished page 1 pops.
			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( textLay_.IsEnd() ){
					++textIdx_;
					if( textIdx_ < textAry_.Length ){
						textLay_.SetText( textAry_[textIdx_]);
					}
					else{
						return Pop();
					}
				}
				else{
					textLay_.Flush();
				}
			}
			frame_ = ( frame_ +1 )% int.MaxValue;

		}
		else if( type_ == 24) {
			// After the last page, the temporary sweet's materials are cleared and it is copied
			// into the Sweets instance before control passes to the game form.
			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( textLay_.IsEnd() ){
					++textIdx_;
					if( textIdx_ < textAry_.Length ){
						textLay_.SetText( textAry_[textIdx_]);
					}
					else{
						GameForm.tempSetSweet_.haveMaterial_.RemoveAllElements();
						data.Sweets.GetInstance().CopySweets( GameForm.tempSetSweet_ );
						return formMan_.ChangeCurrentForm( apdat_.frmGame_ , false );
					}
				}
				else{
					textLay_.Flush();
				}
			}
		}
		else if(type_ == TYPE_TALK_INSTALL_BONUS) {
			// After the last page, this talk form is replaced by InstallForm(0).
			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( textLay_.IsEnd() ){
					++textIdx_;
					if( textIdx_ < textAry_.Length ){
						textLay_.SetText( textAry_[textIdx_]);
					}
					else{						
						Pop();
						return Push(new system.form.InstallForm(0));
					}
				}
				else{
					textLay_.Flush();
				}
			}
		}
		else if(type_ == 26) {
			// After the last page, this talk form is replaced by the form from
			// MakeMakingClerkForm.
			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( textLay_.IsEnd() ){
					++textIdx_;
					if( textIdx_ < textAry_.Length ){
						textLay_.SetText( textAry_[textIdx_]);
					}
					else{						
						Pop();
						return Push(MakeMakingClerkForm());
					}
				}
				else{
					textLay_.Flush();
				}
			}
		}
		else if(type_ == 40) {
			// After the last page, the sampling form is pushed without popping, so this talk form
			// stays underneath.
			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( textLay_.IsEnd() ){
					++textIdx_;
					if( textIdx_ < textAry_.Length ){
						textLay_.SetText( textAry_[textIdx_]);
					}
					else{						
						return Push( MakeSamplingForm(string.Empty) );
					}
				}
				else{
					textLay_.Flush();
				}
			}
		}
		// 設定
		else if( type_ == 5 ) {
			// The settings screen has four rows, but only the first three carry values in
			// currValue. The fourth row is selectable without changing anything here.
			frame_		 = ( frame_ +1 )% 20;
			if( canvas_.CheckKeyRepeat( Canvas.KEY_UP ) ){
				select_ = (select_ -1 + 4) % 4;
			}
			if( canvas_.CheckKeyRepeat( Canvas.KEY_DOWN ) ){
				select_ = (select_ +1 ) % 4;
			}
			// currValue holds copies; a row's source value is written back only when left or right
			// changed it. valueMax wraps each row: a volume at 5 stepped right becomes 0.
			int [] currValue = new int[]{ apdat_.save_.ints[90], apdat_.sys_.ints[2], apdat_.sys_.ints[3] };
			int [] valueMax = new int[]{ 2, 6, 6 };
			if( select_ < currValue.Length ){
				int oldValue = currValue[select_];
				if( canvas_.CheckKeyRepeat( Canvas.KEY_LEFT ) ){
					currValue[select_] = ( currValue[select_] -1 + valueMax[select_] ) % valueMax[select_];
				}
				if( canvas_.CheckKeyRepeat( Canvas.KEY_RIGHT ) ){
					currValue[select_] = ( currValue[select_] +1 ) % valueMax[select_] ;
				}
				if( oldValue != currValue[select_] ){
					SoundPlayer player = SoundPlayer.GetInstance();
					if( select_ == 0 ){
						apdat_.save_.ints[90] = currValue[select_];
					}
					else if( select_ == 1 ){
						apdat_.sys_.ints[2] = currValue[select_];
						// Volume level times 51 spans 0 to 255 for levels 0 to 5, and level 0 also
						// mutes channel 0.
						player.SetVolume( 0, apdat_.sys_.ints[2]*51);
						player.SetMute( 0, apdat_.sys_.ints[2] == 0);
					}
					else if( select_ == 2 ){
						apdat_.sys_.ints[3] = currValue[select_];
						player.SetVolume( 1, apdat_.sys_.ints[3]*51);
						player.SetMute( 1, apdat_.sys_.ints[3] == 0);
						// Changing the second volume also plays sound 11 on channel 1 at the new
						// level.
						player.Play( apdat_.resSound_.sound[11] );
					}
				}
			}

			//Back
			if( apdat_.IsPushSoftLabel( 3, Canvas.KEY_OK ) ){
				// Settings are saved on leaving. A failure is only logged when PRINT is set, and
				// the form closes either way.
				try{
					apdat_.SaveSystem();
				}catch( System.Exception e){
					if( bririlin.common.cfg.Config.PRINT ){
						Log.Info( e );
					}
				}
				return Pop();
			}
			if( apdat_.IsPushSoftLabel( 7 ) ){
				return Push(new SubForm(7));
			}
		}
		//目的・遊び方解説
		else if( type_ == 6 ) {
			frame_		 = ( frame_ +1 )% 20;
			frame2_      = ( frame2_ +1 )% int.MaxValue;
			// OK or right advances and left goes back, both wrapping over manualTexts_. Text is
			// reset and flushed only when the page actually changed.
			int oldPage = page_;
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) || canvas_.CheckKeyRepeat( Canvas.KEY_RIGHT ) ){
				page_ = ( page_ +1 ) % apdat_.manualTexts_.Length;
			}
			if( canvas_.CheckKeyRepeat( Canvas.KEY_LEFT ) ){
				page_ = ( page_ -1 + apdat_.manualTexts_.Length ) % apdat_.manualTexts_.Length;
			}
			if( oldPage != page_ ){
				textLay_.SetText( apdat_.manualTexts_[page_] );
				textLay_.Flush();
			}
			//Back
			if( apdat_.IsPushSoftLabel( 3, Canvas.KEY_OK ) ){
				return Pop();
			}
			if( apdat_.IsPushSoftLabel( 44 ) ){
				// The game is saved before the browser opens; a save exception is swallowed, so
				// the browser still opens.
				try{
					apdat_.SaveGame();
				}catch( System.Exception ){
				}
				Canvas.OpenBrowser( cfg.MyConfig.URL_RIYOU_KIYAKU );
				return true;
			}
		}
		//ｾｰﾌﾞ
		else if( type_ == 7 ) {
			// The save takes three states: the first frame only moves to state 1, the second frame
			// saves and sets the message, and state 2 waits for the close key.
			if( saveState_ == 0 ){
				saveState_ = 1;
			}
			else if( saveState_ == 1 ){
				try{
					apdat_.SaveGame();
					text_ = "ゲームセーブ完了";
				}catch( System.Exception e){
					if( bririlin.common.cfg.Config.PRINT ){
						Log.Info( e );
					}
					// On failure the message includes the exception text.
					text_ = "セーブに失敗しました" + e;
				}
				saveState_ = 2;
			}
			else if( saveState_ == 2 ){
				if( apdat_.IsPushSoftLabel( 3, Canvas.KEY_OK ) ){
					closeMainSystem_ = true;
					return Pop();
				}
			}
		}
		//入力禁止状態
		else if( type_ == 8 ) {
			// value1_ counts frames to block input: starting at 3, the form pops on the third
			// frame.
			value1_ --;
			if( value1_ <= 0) {
				return Pop();
			}
		}
		else if( type_ == 9 ) {
			frame_		 = ( frame_ +1 )% 20;
			main.AppData.resCom_.seb[10].Frame();
			// Left and right wrap over pagesNum_. OK advances without wrapping and pops once past
			// the last page: with 3 pages, OK on page 2 closes.
			if( canvas_.CheckKeyRepeat( Canvas.KEY_LEFT ) ){
				page_ = ( page_ -1 + pagesNum_ ) % pagesNum_;
			}
			if( canvas_.CheckKeyRepeat( Canvas.KEY_RIGHT ) ){
				page_ = ( page_ +1 + pagesNum_ ) % pagesNum_;
			}
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				page_ ++;
				if( page_ >= pagesNum_) {
					return Pop();
				}
			}
			//Back
			if( apdat_.IsPushSoftLabel( 3 ) ){
				return Pop();
			}
		}
		else if( type_ == SubForm.TYPE_NEW_CUSTOMER ){
			frame_		 = ( frame_ +1 )% int.MaxValue;

			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();

			// Each time nowPlaySoundYet is set while playSoundRest_ remains, jingle 9 is queued
			// once; it plays at the jingle step on the next frame.
			if( nowPlaySoundYet && 0 < playSoundRest_ ){
				playSoundRest_ --;
				nowPlaySoundYet = false;
				jingle_ = 9;
			}

			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( textLay_.IsEnd() ){
					++textIdx_;
					if( textIdx_ < textAry_.Length ){
						textLay_.SetText( textAry_[textIdx_]);
					}
					else{
						// After the last text, an OK before frame 51 only jumps frame_ to 50. The
						// next OK, with frame_ now above 50, pops.
						if( frame_ >  50){
							return Pop();
						}
						frame_ = 50;
					}
				}
				else{
					textLay_.Flush();
				}
			}
		}
		//「新規レシピを入手しました！」
		else if( type_ == 10){
			frame_		 = ( frame_ +1 )% int.MaxValue;
			frame2_        ++;

			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();

			if( nowPlaySoundYet && 0 < playSoundRest_ ){
				playSoundRest_ --;
				nowPlaySoundYet = false;
				jingle_ = 9;
			}

			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				// The first OK before frame 35 skips ahead by 35 frames. A later OK grants
				// addMoney_ and addTicket_, zeroing both so they are paid once, then pops.
				if( frame_ < 35){
					frame_ += 35;
				}
				else{
					apdat_.AddMoney( addMoney_ );
					addMoney_ = 0;
					apdat_.AddPlatinumMedal( addTicket_ );
					addTicket_ = 0;

					return Pop();
				}
			}


		}
		else if( type_ == SubForm.TYPE_LABO_EVENT_NG){
			frame_		 = ( frame_ +1 )% int.MaxValue;
			frame2_        ++;

			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();

			// The three explosions start only on exactly frame 90. UpdateEffExplodeAll then
			// advances all explosions every frame.
			if( frame_ == 90){
				SetEffExplode(0);
				SetEffExplode(0,104+32,96);
				SetEffExplode(0,90,96);
			}
			UpdateEffExplodeAll();

			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				// OK is ignored until frame_ reaches LABO_NG_END_FRAME.
				if( LABO_NG_END_FRAME <= frame_ ) {
					return Pop();
				}
			}
		}
		else if( type_ == SubForm.TYPE_LABO_EVENT_OK){
			frame_		 = ( frame_ +1 )% int.MaxValue;
			frame2_        ++;

			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();

			// From frame 30, an explosion starts on each frame where AppData.Random(4) returns 1.
			if( 30 <= frame_ && 1 == main.AppData.Random(4) )SetEffExplode(1);
			UpdateEffExplodeAll();

			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( LABO_OK_END_FRAME <= frame_ ) {
					return Pop();
				}
			}

		}
		else if( type_ == SubForm.TYPE_LABO_EVENT_CHALLENGE){
			frame_		 = ( frame_ +1 )% int.MaxValue;
			frame2_        ++;

			textLay_.Frame();
			main.AppData.resCom_.seb[10].Frame();

			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				// OK is ignored until frame_ reaches LABO_CHALLENGE_END_FRAME.
				if( LABO_CHALLENGE_END_FRAME <= frame_ ) {
					return Pop();
				}
			}

		}
		//おすすめ
		else if( type_ == SubForm.TYPE_SELECT_OSUSUME_MENU) {
			frame_		 = ( frame_ +1 )% int.MaxValue;

			// OK opens the match form for select_ 0 or the info window for select_ 1. Selection is
			// not changed in this branch.
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( select_ == 0 )Push(new system.form.MatchForm(0));
				if( select_ == 1 ){
					Push(MakeSetOkashiOsusumeInfoWindow(string.Empty, GameForm.myselfSweets));
				}
			}
			if( apdat_.IsPushSoftLabel( 3 ) ){
				return Pop();
			}
		}
		//パティくじメニュー
		else if( type_ == TYPE_GATYA_MENU) {
			frame_ = (frame_ + 1) % int.MaxValue;
			//キャンペーンガチャ
			data.GatyaItem.addedCampaignRare_     = false;
			data.GatyaItem.addedCampaignRareMasuID_ = -1;

			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( select_ == 0 ){
					return Push( MakeGatyaForm( 0 ) );
				}
				if( select_ == 1 ){
					return Push( MakeGatyaForm( 1 ) );
				}
			}

			// The campaign talk appears only if the menu key is pressed while a campaign is
			// running. It also clears the new-gacha flag.
			if(canvas_.CheckKeyPulse(Canvas.KEY_MENU) && apdat_.CheckGatyaCampaignNow() )
			{
				AppData.SetNewGatya(false);
				return Push(MakeTalkForm("期間中レアパティくじでキャンペーンが開催されています。\t普段はランクが高くないと出現しない激レアな景品が、ランク１から登場する可能性があるみたいですよ。\tこの機会に豪華なお菓子セットや大量の満足メダルを目指して挑戦しても良いかもしれません。"));
			}

			if( apdat_.IsPushSoftLabel( 3 ) ){
				return Pop();
			}
		}
		else if( type_ == SubForm.TYPE_GATYA){
			// A yes on the quit dialog pops the gacha screen, and a yes on dialog 100 starts
			// another spin. Any other answer just drops the dialog.
			if( dialog_ != null ){
				int result = dialog_.result_;
				if( result == 0 ){
					if( dialog_.dialogId_ == SubForm.TYPE_RECIPE_LABO ){
						dialog_ = null;
						return Pop();
					}
					if( dialog_.dialogId_ == 100 ){
						dialog_ = null;
						StartGatyaSlot();
					}
				}
				else{
					dialog_ = null;
				}
			}
			frame_		 = ( frame_ +1 )% int.MaxValue;
			UpdateGatya();
			// OK stops a spinning slot, or starts a new spin once the slot is stopped and a start
			// is allowed.
			if( canvas_.CheckKeyPulse( Canvas.KEY_OK ) ){
				if( slotStop_ == false ){
					StopGatyaSlot();
				}else if( slotStartAvailbale_ ){
					StartGatyaSlot();
				}
			}
			if( apdat_.IsPushSoftLabel( 42 ) ){
				return Push( MakeTestWairoShopForm() );
			}
			if( apdat_.IsPushSoftLabel( 16 ) ){
				return Push( MakeRecipeForm() );
			}
			// Back first cancels a pending decision. Otherwise it asks for confirmation if the
			// spin cost was used (the cursor starts on the second button), or pops directly.
			if( apdat_.IsPushSoftLabel( 2 ) ){
				if( readyToDecide_ ){
					readyToDecide_ = false;
				}else{
					if( slotUseCost_ ){
						dialog_ = MakeDialog( "パティくじを終了しますか？", BUTTONSTR_HAI_IIE );
						dialog_.dialogId_ = TYPE_RECIPE_LABO;
						dialog_.select_ = 1;
						return Push(dialog_);
					}else{
						return Pop();
					}
				}
			}
		}
		else if( type_ == 41 ) {
			frame_ = (frame_ + 1) % int.MaxValue;
			main.AppData.resCom_.seb[10].Frame();

			Sam_1.Update();
			Sam_2.Update();
			Sam_3.Update();
			Sam_4.Update();
			Sam_5.Update();
			Sam_6.Update();

			// Customers arrive 21 frames apart: 8, 29, 50, 71, 92 and 113. The last leaves at 123,
			// and the text starts at 163.
			int FRAME_CUSTMOER1_COME = 8;
			int FRAME_CUSTMOER2_COME = FRAME_CUSTMOER1_COME + 21;
			int FRAME_CUSTMOER3_COME = FRAME_CUSTMOER2_COME + 21;
			int FRAME_CUSTMOER4_COME = FRAME_CUSTMOER3_COME + 21;
			int FRAME_CUSTMOER5_COME = FRAME_CUSTMOER4_COME + 21;
			int FRAME_CUSTMOER6_COME = FRAME_CUSTMOER5_COME + 21;
			int FRAME_CUSTMOER6_LEAVE = FRAME_CUSTMOER6_COME + 10;

			int FRAME_TEXT_START = FRAME_CUSTMOER6_LEAVE + 10 + 30;

			//食べる(お客１)
			if (FRAME_CUSTMOER1_COME <= frame_ && frame_ <= (FRAME_CUSTMOER1_COME + 10) && Sam_1.state_ != 14) {
				Sam_1.state_ = 14;
				Sam_1.frame_ = 0;
			}
			//自分へ戻る(お客１)
			if (FRAME_CUSTMOER1_COME + 10 <= frame_ && Sam_1.state_ == 14) {
				Sam_1.state_ = 0;
				if (caloryOver_) {
					Sam_1.eatReaction_ = 2;
				} else {
					Sam_1.eatReaction_ = 2;
					if (gauge1_end >= 30) {
						Sam_1.eatReaction_ = 1;
					}
				}
			}
			//食べる(お客２)
			if (FRAME_CUSTMOER2_COME <= frame_ && frame_ <= (FRAME_CUSTMOER2_COME + 10) && Sam_2.state_ != 14) {
				Sam_2.state_ = 14;
				Sam_2.frame_ = 0;
			}
			//自分へ戻る(お客２)
			if (FRAME_CUSTMOER2_COME + 10 <= frame_ && Sam_2.state_ == 14) {
				Sam_2.state_ = 0;
				if (caloryOver_) {
					Sam_2.eatReaction_ = 2;
				} else {
					Sam_2.eatReaction_ = 2;
					if (gauge2_end >= 30) {
						Sam_2.eatReaction_ = 1;
					}
				}
			}
			//食べる(お客３)
			if (FRAME_CUSTMOER3_COME <= frame_ && frame_ <= (FRAME_CUSTMOER3_COME + 10) && Sam_3.state_ != 14) {
				Sam_3.state_ = 14;
				Sam_3.frame_ = 0;
			}
			//自分へ戻る(お客３)
			if (FRAME_CUSTMOER3_COME + 10 <= frame_ && Sam_3.state_ == 14) {
				Sam_3.state_ = 0;
				if (caloryOver_) {
					Sam_3.eatReaction_ = 2;
				} else {
					Sam_3.eatReaction_ = 2;
					if (gauge3_end >= 30) {
						Sam_3.eatReaction_ = 1;
					}
				}
			}
			//食べる(お客４)
			if (FRAME_CUSTMOER4_COME <= frame_ && frame_ <= (FRAME_CUSTMOER4_COME + 10) && Sam_4.state_ != 14) {
				Sam_4.state_ = 14;
				Sam_4.frame_ = 0;
			}
			//自分へ戻る(お客４)
			if (FRAME_CUSTMOER4_COME + 10 <= frame_ && Sam_4.state_ == 14) {
				Sam_4.state_ = 0;
				if (caloryOver_) {
					Sam_4.eatReaction_ = 2;
				} else {
					Sam_4.eatReaction_ = 2;
					if (gauge4_end >= 30) {
						Sam_4.eatReaction_ = 1;
					}
				}
			}
			//食べる(お客５)
			if (FRAME_CUSTMOER5_COME <= frame_ && frame_ <= (FRAME_CUSTMOER5_COME + 10) && Sam_5.state_ != 14) {
				Sam_5.state_ = 14;
				Sam_5.frame_ = 0;
			}
			//自分へ戻る(お客５)
			if (FRAME_CUSTMOER5_COME + 10 <= frame_ && Sam_5.state_ == 14) {
				Sam_5.state_ = 0;
				if (caloryOver_) {
					Sam_5.eatReaction_ = 2;
				} else {
					Sam_5.eatReaction_ = 2;
					if (gauge5_end >= 30) {
						Sam_5.eatReaction_ = 1;
					}
				}
			}
			//食べる(お客６)
			if (FRAME_CUSTMOER6_COME <= frame_ && frame_ <= (FRAME_CUSTMOER6_COME + 10) && Sam_6.state_ != 14) {
				Sam_6.state_ = 14;
				Sam_6.frame_ = 0;
			}
			//自分へ戻る(お客６)
			if (FRAME_CUSTMOER6_COME + 10 <= frame_ && Sam_6.state_ == 14) {
				Sam_6.state_ = 0;
				if (caloryOver_) {
					Sam_6.eatReaction_ = 2;
				} else {
					Sam_6.eatReaction_ = 2;
					if (gauge6_end >= 30) {
						Sam_6.eatReaction_ = 1;
					}
				}
			}

			// OK jumps frame_ to the next milestone: at frame 15 it jumps to 29. After the text
			// starts, OK does nothing until SAMPLING_END_FRAME.
			if (canvas_.CheckKeyPulse(Canvas.KEY_OK)) {
				if (frame_ < FRAME_CUSTMOER1_COME) {
					frame_ = FRAME_CUSTMOER1_COME;
				} else if (frame_ < FRAME_CUSTMOER2_COME) {
					frame_ = FRAME_CUSTMOER2_COME;
				} else if (frame_ < FRAME_CUSTMOER3_COME) {
					frame_ = FRAME_CUSTMOER3_COME;
				} else if (frame_ < FRAME_CUSTMOER4_COME) {
					frame_ = FRAME_CUSTMOER4_COME;
				} else if (frame_ < FRAME_CUSTMOER5_COME) {
					frame_ = FRAME_CUSTMOER5_COME;
				} else if (frame_ < FRAME_CUSTMOER6_COME) {
					frame_ = FRAME_CUSTMOER6_COME;
				} else if (frame_ < FRAME_CUSTMOER6_LEAVE) {
					frame_ = FRAME_CUSTMOER6_LEAVE;
				} else if (frame_ < FRAME_TEXT_START) {
					frame_ = FRAME_TEXT_START;
				} else if (SAMPLING_END_FRAME <= frame_) {
					// Finishing commits the sweet, registers the recipe, puts the making stand on
					// a 300 wait and updates the counters before computing experience.
					GameForm.tempSetSweet_.haveMaterial_.RemoveAllElements();
					data.Sweets.GetInstance().CopySweets(GameForm.tempSetSweet_);

					// 新規レシピ(謎の調理手順書)登録！
					GameForm.AddNewRecipe(GameForm.tempSetSweet_, true);

					// おかし製造台を待機状態にするよ！
					apdat_.SetWaitMakingRest(300);

					if( apdat_.save_.ints[TYPE_EDUCATE_RESULT] == 0 ) apdat_.save_.ints[45]++;
					apdat_.save_.ints[TYPE_GET_NEW_MATERIAL]++;

					// 上昇量の最大して、お菓子ｱｲﾃﾑの成長パラメータを計算の計算
					productUpExpRest_App = (int)((GameForm.tempSetSweet_.finalAppearance_ * GameForm.GetProductMag()));
					productUpExpRest_Tas = (int)((GameForm.tempSetSweet_.finalTaste_ * GameForm.GetProductMag()));
					productUpExpRest_Fla = (int)((GameForm.tempSetSweet_.finalFlavor_ * GameForm.GetProductMag()));

					// パラメータの最大
					if( productUpExpRest_App > apdat_.GetParamLimit() ) productUpExpRest_App = apdat_.GetParamLimit();
					if( productUpExpRest_Tas > apdat_.GetParamLimit() ) productUpExpRest_Tas = apdat_.GetParamLimit();
					if( productUpExpRest_Fla > apdat_.GetParamLimit() ) productUpExpRest_Fla = apdat_.GetParamLimit();
				
					if( AppData.WeeklyBonusNow( 4 ) ){
						productUpExpRest_App = (int)(productUpExpRest_App*GAUGE_MAG_BONUS_HIGH);
						productUpExpRest_Tas = (int)(productUpExpRest_Tas*GAUGE_MAG_BONUS_HIGH);
						productUpExpRest_Fla = (int)(productUpExpRest_Fla*GAUGE_MAG_BONUS_HIGH);
					}

					// ウィンドウを表示
					return Push( MakeProductionGetExpWindow() );
				}
			}

			// Type 41 returns here, so it never reaches the final return.
			return true;
		}else {
			// Any type not matched above is handled entirely by Update2.
			Update2();
		}
		return true;
	}
}
}
