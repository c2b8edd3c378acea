/*
 * Runs one update step of the shop screen and returns true, or the result of Push when it opens a
 * form and stops the step early. The step runs in a fixed order. It first handles pending dialogs,
 * then the self-contained renovation mode, then menus and soft labels. Next it updates time,
 * music, customers, clerks, ovens and shelves. It ends with the countdown-driven news, advice and
 * reward messages. Much of the shared state lives in fields and lists such as frame_, state_,
 * flag_list and delay_time_list. The save ints at indexes 16 and 30 carry progress between calls.
 * Work gated on frameCount 0 runs only on calls where that count is 0.
 */
using System;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.util;


using data;
using bririlin.unity;
using UnityEngine;
using Debug = bririlin.common.cfg.Config;
using form;
using game;
using main;

namespace form
{
public partial class GameForm : MyFormBase {

/// <summary>
/// Any early return skips everything below it for this call, so the position of each return decides
/// which later updates pause while a form or mode is active.
/// </summary>
private bool _update(int frameCount) {

	// Dialogs are only polled on the frameCount 0 pass outside renovation mode; if one is now
	// showing, the rest of the update is skipped.
	if( frameCount == 0 && nowReformMode_ == false )
	{
		UpdateDialog() ;
		if( dialogNow_ ) //ダイアログ表示できた
		{
			return true;
		}

	}

	// Runs when frame_ is a multiple of 18000, including 0; frame_ only advances further down, and
	// only while no info view is shown.
	if( frame_ % 18000 == 0 )
	{
		CheckEquipAmountLimit() ;
	}

	UpdateShowMakePointTime() ;

	// One-shot request: the flag is cleared first so the switch to the making form happens once.
	// The update then continues rather than returning.
	if( beforeMakeSantiInfo_ != false )
	{
		beforeMakeSantiInfo_ = false ;
		CheckAvailableOkashi() ;
		SortAvailDish() ;
		MakingForm.ChangeMakingMode(0) ;
		formMan_.ChangeCurrentForm( apdat_.frmMaking_, false ) ;
		notCountRealTime_ = true ;
	}

	// 改装モード
	if( nowReformMode_ == true )
	{

		// ダイアログ
		if( dialog_ != null )
		{
			// result_ 0 is the first entry of the tab-separated button list, the "はい" choice of
			// both dialogs built below; any other result only drops the dialog.
			int r = dialog_.result_;
			if( r == 0 )
			{
				// This id tags the cost confirmation dialog made under soft label 41. The cost is
				// recomputed and checked against medals again at payment time. For example, a cost
				// of 30 with 45 medals pays and leaves 15, while 30 against 20 only shows the
				// shortage talk.
				if( dialog_.dialogId_ == FLAG_ACHIEVE_EVENTSITE_2 )
				{
					if( CulcReformCost() <= apdat_.GetMedal() )
					{
						apdat_.SubMedal( CulcReformCost() ) ;
						Push( SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "はい、ばっちり代金をいただきました!!\t改装は次の開店前に蜂みつをなめながら一瞬でリフォームしますので楽しみにお待ち下さいませ。ペロリ" ) ) ;
						apdat_.AddPopup( "改装を依頼しました", 40 );
						nowReformMode_ = false ;
						// Marking a reservation as pending makes a later press of soft label 41
						// answer with the wait message instead of a new quote.
						apdat_.SetReserveNow(1) ;
						DecideAllReserveInterior() ;
						SetAutoSave() ;
					}
					else
					{
						Push( SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "満足ﾒﾀﾞﾙが足りませんよ。" ) ) ;
					}
				}
                else if (dialog_.dialogId_ == 100)
                {
					// Id 100 is the leave-without-renovating dialog; all eight temporary part
					// selections are reset to -1 so nothing chosen in this session carries over.
					nowReformMode_ = false ;
                    SubForm.tempReserveSelectGenkan_ = -1 ;
                    SubForm.tempReserveSelectYane_ = -1 ;
                    SubForm.tempReserveSelectInnerShop_ = -1 ;
                    SubForm.tempReserveSelectHashira_ = -1 ;
                    SubForm.tempReserveSelectHisashi_ = -1 ;
                    SubForm.tempReserveSelectTable_ = -1 ;
                    SubForm.tempReserveSelectKadan_ = -1 ;
                    SubForm.tempReserveSelectShutter_ = -1 ;
                }
			}
			// Cleared whatever the answer, so each dialog result is acted on exactly once.
			dialog_ = null ;
		}



		SetSoftLabel( main.AppData.softLabels_[41], main.AppData.softLabels_[3] );

		//選択している改装ものを解除
		if( canvas_.CheckKeyState(2048) != false )
		{
			main.AppData.reformSelect_ = -1 ;
			kumaPopShow_ = false ;
			reformNotTouchFrame_ = 0 ;
		}

		// Any change of selection since the previous call restarts the 40-frame wait before the
		// pop-up shows.
		if( beforeReformSelect_ != main.AppData.reformSelect_ )
		{
			kumaPopShow_ = false ;
			reformNotTouchFrame_ = 0 ;
		}
		beforeReformSelect_ = main.AppData.reformSelect_ ;



		//選択
		if( canvas_.CheckKeyPulse(1048576) != false ) //タッチ
		{
			// Selection values 0 to 7 each open the picker form for one interior part; any other
			// value opens nothing.
			switch( main.AppData.reformSelect_ )
			{
			case 3:{
				Push( SubForm.MakeSelectInteriorGenkanForm() ) ;
			}break ;
			case 2:{
				Push( SubForm.MakeSelectInteriorHashiraForm() ) ;
			}break ;
			case 1:{
				Push( SubForm.MakeSelectInteriorHisashiForm() ) ;
			}break ;
			case 5:{
				Push( SubForm.MakeSelectInteriorKadanForm() ) ;
			}break ;
			case 6:{
				Push( SubForm.MakeSelectInteriorTableForm() ) ;
			}break ;
			case 7:{
				Push( SubForm.MakeSelectInteriorShutterForm() ) ;
			}break ;
			case 0:{
				Push( SubForm.MakeSelectInteriorYaneForm() ) ;
			}break ;
			case 4:{
				Push( SubForm.MakeSelectInteriorInnerShopForm() ) ;
			}break ;
			}
		}

		//料金確認
		if( apdat_.IsPushSoftLabel(41)!=false )
		{
			if( apdat_.GetReserveNow() == 1 )
			{
				Push( SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "現在改装の準備中です!!<br>もうしばらくお待ち下さい。" ) ) ;
			}
			else
			{
				// A cost of 0 is treated as nothing to renovate, so no payment dialog is built.
				if( CulcReformCost() == 0 )
				{
					return Push( SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "どこも改装する所はないみたいですよ。" ) ) ;
				}
				string dm = "満足ﾒﾀﾞﾙを<co=0000ff><0>枚</co></co>払って<br>ﾘﾌｫｰﾑしますか？" ;
				// The "<0>" placeholder in the text from LT is replaced by the cost, e.g. 30 gives
				// "30".
				dm = StringUtil.Replace( LT(dm), "<0>", string.Empty +CulcReformCost() ) ;
				dialog_ = SubForm.MakeDialog( dm, "はい\tいいえ" ) ;
				dialog_.dialogId_ = FLAG_ACHIEVE_EVENTSITE_2 ;
				return Push( dialog_ ) ;
			}
		}


		//終了
		if( apdat_.IsPushSoftLabel(3)!=false )
		{
			dialog_ = SubForm.MakeDialog( "改装を行わず<br>お店画面に戻ります", "はい\tいいえ" ) ;
			dialog_.dialogId_ = 100 ;
			return Push( dialog_ ) ;
		}

		if( frameCount == 0 )
		{
			// Adding one and taking the remainder by int.MaxValue wraps the counter to 0 instead
			// of overflowing: int.MaxValue-1 becomes 0.
			frameDrawNew_ = (frameDrawNew_+1)%(int)(int.MaxValue) ;
			reformNotTouchFrame_ = (reformNotTouchFrame_+1)%(int)(int.MaxValue) ;
			// The pop-up slides in by 2 per counted frame and out by 2, clamped to 0..22, so a
			// full slide takes 11 frames after the 40-frame wait.
			if( reformNotTouchFrame_ >= 40 ) //選択してから40F経過時
			{
				kumaPopShow_ = true ;
			}
			if( kumaPopShow_ != false )
			{
				kumaPopMove_+=2 ;
			}
			else
			{
				kumaPopMove_-=2 ;
			}
			if( kumaPopMove_ >= 22 )
			{
				kumaPopMove_ = 22 ;
			}
			if( kumaPopMove_ <= 0 )
			{
				kumaPopMove_ = 0 ;
			}
		}


		// Renovation mode ends the step here, so customers, time and shelves do not update while
		// it is on.
		return true ;
	}


	CheckCharaMake();			//●キャラクターメイク画面を開く分岐



	// Move-sales checks need the server time, so they are skipped until it has been fetched.
	if( apdat_.CheckGetServerTimeIs() != false ) //サーバーから時間を取得済
	{
		CheckMoveSalesTrable() ;
		CheckMoveSaleEndAdvance() ;
	}


	// The flag and item name are cleared after the talk is pushed, so each time the flag is raised
	// the limit message shows once.
	if( SubForm.showEquipAmountLimit_ != false )
	{
		string em = "なんと<co=0066cc><0></co>の所持数が99個になりました。\tこれ以上は増やせませんので、食材の成長に使ったり、アイテム合成をして数を減らしても良さそうでよ。";
		em = StringUtil.Replace( LT(em), "<0>", LT(SubForm.showEquipAmountLimitName_) ) ;
		Push( SubForm.MakeTalkForm( em ) ) ;
		SubForm.showEquipAmountLimit_ = false ;
		SubForm.showEquipAmountLimitName_ = string.Empty ;
	}

	if( frameCount == 0 )
	{
		//応援し放題機能
		UpdateTouchHumanCount();
		//光る場所
		UpdateFlashShopArea() ;
		frameDrawNew_ = (frameDrawNew_ + 1) % (int)(int.MaxValue) ;
	}

	if( canvas_.CheckKeyPulse(2048) != false ) //タッチ
	{
		// When make points already equal the limit, only a notice is shown. Otherwise the flag
		// marks the dialog being opened as the ticket heal question.
		if( GetMakePointNow() == GetMakePointLimit() )
		{
			CloseMainAndSubMenu() ;
			return Push( SubForm.MakeTalkForm( "創作ﾎﾟｲﾝﾄは満タンです。" ) ) ;
		}
		else
		{
			useTicketToHealMakePoint_ = true ;
			CloseMainAndSubMenu() ;
			string sm = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？") ;
			// When Jp() returns false, the question text is passed through ReplaceRate with 1
			// before the dialog is built.
			if( Jp() == false )
			{
				sm = main.AppData.ReplaceRate( sm, 1 ) ;
			}
			dialog_ = SubForm.MakeDialog( sm, "はい\tいいえ" ) ;
			return Push( dialog_ ) ;
		}
	}

	// While the main menu is open, the step stops after the sub-menu touch handling, so nothing
	// below runs.
	if( mainMenuOn_ != false )
	{
		SetSoftLabel( main.AppData.softLabels_[7], main.AppData.softLabels_[3] );
		if( apdat_.IsPushSoftLabel(3)!=false )
		{
			CloseMainAndSubMenu() ;
		}
		else if( apdat_.IsPushSoftLabel(7)!=false )
		{
			CloseMainAndSubMenu() ;
			return Push( new SubForm( 7 ) ) ;
		}
		UpdateSubMenuTouch() ;
		return true ;
	}
	nowAndroidMenuSelect_ = -1;

	if (mainMenuOn_)
	{
		SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3]);
	}
	else
	{
		// In shelf select mode the labels follow the selected shelf; otherwise the left label is
		// 35 (receipt) when item 38 is held, else 47 (the rewarded video for a ticket).
		if (selectChelfFlag_)
		{
			CheckAndChangeSoftShelf(selectShelf_);
		}
		else
		{
			if (CheckHaveItem(38))
			{
				SetSoftLabel(main.AppData.softLabels_[35], main.AppData.softLabels_[36]);
			}
			else
			{
				SetSoftLabel(main.AppData.softLabels_[FLAG_FIRST_EVOLVED], main.AppData.softLabels_[36]);
			}
		}
    }

	SubForm.salesLogNow_ = false ;

	//■テンポラリー
	SwapAllTempNewFlag();

	VIEW_W = view_.GetGameWidth() ;
	// The game height is reduced by 24 before storing, presumably to leave room for the bottom
	// label bar.
	VIEW_H = view_.GetGameHeight() - 24 ;

	titleNow_ = false ;
	showLikeIcon_ = true ;

	// Shelf select mode is dropped at once when the save int at DISCOVER_PROG_B_PDING is above 50,
	// or when save int 30 is not 0. Otherwise it is dropped only at night. Dividing the time by
	// 3600 gives the hour: 30000 gives 8, which drops the mode. An hour of 22 or later drops it
	// only when no customer is present.
	if( apdat_.save_.ints[ DISCOVER_PROG_B_PDING ] <= 50 && apdat_.save_.ints[ 30 ] == 0 )
	{
		//棚チェンジモード

		int tc = apdat_.GetTime() ;
		int hc = tc/3600 ;
		if( ( hc >= 22 && GetCustomerAmount() == 0 )  || ( hc <= 8 ) ) //22時以内でお姉さんがいない もしくは 0時～9時
		{
			SetSelectChelfFlag( false );
		}
	}
	else
	{
		SetSelectChelfFlag( false );
	}

	// Save int 30 equal to 1 means the shop is closed, and it forces labels 0 and 36 over any
	// label chosen above.
	if( apdat_.save_.ints[ 30 ] == 1 ) //閉店中
	{
		SetSoftLabel( main.AppData.softLabels_[0], main.AppData.softLabels_[36] );
	}

	if( frameCount == 0 )
	{
		regularCount_ = ( regularCount_ +1 ) % int.MaxValue ;
	}

	//■リアルタイム処理
	main.AppData.culcRealTime_ = true;
	SubForm.thisLogIsNowMove_ = false ;
	drawRealTimeData_ = true ;

	// With enableAllUpdate_ set, the step stops after the real-time flags above.
	if( enableAllUpdate_ != false )
	{
		return true ;
	}

	CheckDoubleClerk();								//ダブルクラーク処理
	CheckInvesst8();
	if( frame_ % 5 == 0 )
	{
		game.Human.CheckRegiWait0() ;				//●一瞬レジ待ちになるお客さんがいる
	}
	ShopAddFriendUse();							//見学者２人を常時絞る
	// dtm is the move-sales time still left; e.g. an end time of 1000 at application time 400
	// leaves 600. The info shows only with stamina above 0 and time left, and the inner test hides
	// it only when the end time is 0 and the application time is -1.
	long dtm = GetMoveSalesEndTime() - apdat_.GetAppliTime() ;
	if( GetMoveSalesStamina() > 0 && dtm > 0 )
	{
		if( GetMoveSalesEndTime() != 0 || apdat_.GetAppliTime() != -1 )
		{
			showMoveSellInfo_ = true ;
		}
		else
		{
			showMoveSellInfo_ = false ;
		}
	}
	else
	{
		showMoveSellInfo_ = false ;
	}

	// Slot 0 is raised to at least 100 on every call.
	if( availConcours_[ 0 ] < 100 )
	{
		availConcours_[ 0 ] = 100 ; //ダミーの出場枠を確保
	}

	// errCode_ is overwritten at each stage, so it holds the last stage this step reached.
	errCode_ = 1000 ;

	// flag_list entries act as one-shot guards: each message sets its flag so it never repeats.
	if( flag_list[ 3 ] == false && apdat_.save_.ints[ DISCOVER_PROG_TIRAMISU ] != 0 ) //初めて店長らしき男の子メッセージ
	{
		Push( SubForm.MakeTalkForm( "新しい商品は創作しただけでは店頭に並びません。" ) ) ;
		Push( SubForm.MakeTalkForm( "店内をタッチすると棚を追加でき、新商品を並べることができますよ。" ) ) ;
		flag_list[ 3 ] = true ;
	}

	//■初回限定処理
		//＊コンクール初参戦イベント
	CheckGyousyouGetEventFirst() ;

	errCode_ = 1001 ;

	//コマンドUI表示用カウントをすすめる
	UpdateCommandTime();

	// With the debug key held in a debug build, only every slowStep_-th call goes on; with
	// slowStep_ 3, counts 1 and 2 return early and 3 continues.
	if( canvas_.CheckKeyState( FLAG_ADD_CONCOUR_11 ) != false && Debug.DEBUG != false )
	{
		slowFrame_ = (slowFrame_ + 1) % int.MaxValue ;
		if( slowFrame_ % slowStep_ != 0 )
		{
			return true ;
		}
	}

	//■表示用毎フレーム更新
	errCode_ = 1002 ;
	
	if( selectChelfFlag_ != false ) //棚選択更新モードの場合
	{
		cursorHideWait_ = 30 ;
	}

	// Both branches refresh the popup buffer, so it updates on every call that reaches here.
	if( selectChelfFlag_ != false || selectChelfRealTime_ != false )
	{
		apdat_.UpdatePopupBuffer() ;
	}
	else
	{
		apdat_.UpdatePopupBuffer() ;
	}

	//■通信確認
	if( now_mail_order >= 100 && CheckMoveFirstActDone() != false )
	{
		now_mail_order = -1 ;
		Push( SubForm.MakeTalkForm( "通販が無事終了したようです！結果をみてみましょう！" ) ) ;
		Push( SubForm.MakeMailOrderResultForm() ) ;
		showMailOrderResult_ = 1 ;
	}

    errCode_ = 1003 ;

    //一番最初の初期化
	if( apdat_.save_.ints[ 16 ] == 0 )
	{
		// Save int 16 marks first launch. It is set before the intro talks are pushed, so the
		// intro shows once per save.
		apdat_.save_.ints[ 16 ] = 1 ;
		//●最初のメッセージ
		Push( SubForm.MakeTalkForm( "いらっしゃいませ!!<br>ご注文は何ですか？" ) );
		Push( SubForm.MakeTalkForm( "間違えた…こんにちは!!<br>私は店長サポート役の菓子谷ちよ子です。よろしくね。" ) );
		Push( SubForm.MakeTalkForm( "ここは商店街に新規オープンしたばかりの小さなお菓子屋さんです。" ) );
		Push( SubForm.MakeTalkForm( "お客さんが満足するお菓子を作って、日本一の人気店をめざしましょう!!" ) );
		Push( SubForm.MakeTalkForm( "まずはメニューの｢<co=0066cc>お菓子</co>｣で新しい商品を作りましょう。" ) );
	}

	//売上集計
	UpdateSales();

	//コンテスト
	if( contestNow_ != false )
	{
		// Both branches push the contest form and return, so nothing below runs while contestNow_
		// is set; the talk flag is simply left true.
		if( SubForm.contestTalkFlag_ != false )
		{
			return Push( SubForm.MakeContestForm() ) ;
		}
		else
		{
			SubForm.contestTalkFlag_ = true;
			return Push( SubForm.MakeContestForm() ) ;
		}
	}

	//修行
	if( ExamNow_ != false )
	{
		return Push( SubForm.MakeExamForm() ) ;
	}

	CheckHumanRequest() ; //要求分析の日替わり間を入れる

	errCode_ = 1004 ;

	//■ＢＧＭ
	errCode_ = 10 ;
	if( debugSoundTestMode_ == false )
	{
		// Hours 22 to 23 and 0 to 7 play track 4, other hours track 0: 25200 gives hour 7 and
		// track 4, while 28800 gives hour 8 and track 0.
		int t = apdat_.GetTime() ;
		int h = t/3600 ;
		if( h >= 22 || h <= 7 ) //22時01より後　7時59分より前
		{
			apdat_.PlayBgm( 4 ) ;
		}
		else
		{
			apdat_.PlayBgm( 0 ) ;
		}
	}

	//■全体タイマー
	if( infoViewNow_ == false )
	{
		// frame_ is frozen while the info view is shown, which also pauses the checks keyed to
		// frame_ modulo 18000 and 5.
		frame_ = (frame_+1)%int.MaxValue;
	}

	errCode_ = 20 ;
	//★モード毎に処理を変化させる
	//【ショーケース営業モード】 0  SHOP
	//【営業終了モード】 4
	errCode_ = 201 ;
	int moveTimePerFrame = FLAG_FIRST_MOVE_SELL_MENU;
	// Game time advances only in state 0 or 4, and never while sweets are being set or the info
	// view is open.
	if( setSweetsNow_ == false && infoViewNow_ == false )
	{
		if( state_ == 0 )
		{
			ProgressTime( moveTimePerFrame, frameCount ) ;
		}
		else if( state_ == 4 )
		{
			ProgressTime( moveTimePerFrame, frameCount ) ;
		}
	}
	errCode_ = 202 ;

	// While closed, the soft labels lead to the menu, help form or open-shop dialog; each returns,
	// ending the step.
	if( apdat_.save_.ints[ 30 ] == 1 ) //閉店中
	{
		//開店前は、メニューを開かないと
		if( apdat_.IsPushSoftLabel(8)!=false )
		{
			openMenuNow_ = true ;
			return Push( menu_ ) ;
		}
		//開店前は、開店システムに飛ばす
		else if( apdat_.IsPushSoftLabel(7)!=false )
		{
			return Push( new SubForm( 7 ) ) ;
		}
		else if( apdat_.IsPushSoftLabel(22)!=false )
		{
			dialog_ = SubForm.MakeDialog( "開店しますか？", "はい\tいいえ" ) ;
			return Push( dialog_ ) ;
		}

	}

	// ■お店情報の演出システム部分
	if( state_ == 4 )
	{
		//★強制TREND計算
		for( int i = 0 ; i < 7 ; i++ )
		{
			((data.Shelf)shelf_.ElementAt(i)).CulcTrendBoost() ;
		}

		if( flag_list[ 6 ] == false ) //初めて売上モードへ移動する場合
		{
			Push( SubForm.MakeTalkForm( "今月の営業が無事に終わり、満足ﾒﾀﾞﾙも手に入りました。" ) ) ;
			Push( SubForm.MakeTalkForm( "満足ﾒﾀﾞﾙはこのあと重要な役割を持ってきますよ。さあ来月も頑張りましょう。" ) ) ;
			flag_list[ 6 ] = true ;
		}


		CulcAndSetExistRegiClerk();
		for( int i = 0 ; i < humans_.Size() ; i++ )
		{
			game.Human hm = (game.Human)humans_.ElementAt(i) ;
			hm.Update() ;
			//商店街内のみ有効にする
			if( hm.x_ >= 270 || hm.x_ <= -30 )
			{
				if(((game.Human)humans_.ElementAt(i)).exist_!=false)
				{
					((game.Human)humans_.ElementAt(i)).InitGoHome() ;
					((game.Human)humans_.ElementAt(i)).exist_ = false;
					((game.Human)humans_.ElementAt(i)).ClearScript();
					((game.Human)humans_.ElementAt(i)).enterShopNow_ = false ;
					((game.Human)humans_.ElementAt(i)).haveAmount_ = 0 ;
					((game.Human)humans_.ElementAt(i)).purchaseAmount_ = 0 ;
					((game.Human)humans_.ElementAt(i)).pickOkashiFlag_ = false ;
					((game.Human)humans_.ElementAt(i)).dashNow_ = false ;
					((game.Human)humans_.ElementAt(i)).SetFukidashi(-1, -1, -1);
				}
			}
		}
		// State 4 lasts a single call: after this pass the state returns to 0 and the state 0
		// block below runs in the same call.
		ChangeState(0, false);	//ショーケースモードに変化
	}
	if( state_ == 0 )
	{
		//開店している場合のみ下記の処理実行

		CheckSuddenEvent() ;
		errCode_ = 21 ;
		//押下処理はここでしか受けない
		if( frameCount == 0 )
		{

			// Keys 2, 4, 8, 16 and 1 only act in debug builds. The debug form opens only when key
			// 1 is both repeating and freshly pressed.
			if( canvas_.CheckKeyPulse(2) != false && Debug.DEBUG != false )
			{
				Push( SubForm.MakeTalkForm( "今年もショップアワードが近づいてきました。どの部門にエントリーしましょうか？" ) ) ;
				Push( SubForm.MakeShopRankingInvitationForm() ) ;
			}
			else if( canvas_.CheckKeyPulse(4) != false && Debug.DEBUG != false )
			{
				Push( SubForm.MakeTalkForm( "先日登録したお菓子アワードの結果が発表されるそうです…<br>はたして何位でしょうか!!" ) ) ;
				return Push( SubForm.MakeShopRankingForm() ) ;
			}

			if( canvas_.CheckKeyState(16) != false && Debug.DEBUG != false )
			{
				//★タイムフレームスキップ
				frameSkipNow_ = true ;
			}
			else
			{
				frameSkipNow_ = false ;
			}

			if( canvas_.CheckKeyRepeat(8) != false && Debug.DEBUG != false )
			{
				CheckEntryAward() ;
			}

			if( canvas_.CheckKeyRepeat(1) != false && Debug.DEBUG != false )
			{
				if( Debug.DEBUG != false )
				{
					if( canvas_.CheckKeyPulse(1) != false )
					{
						return formMan_.Push(new DebugForm());
					}
				}

			}
			else if( canvas_.CheckKeyRepeat(1024) != false ) //ログボタン
			{
				//お宝ロードの途中では、ログを開かせない
				if( prepareMakeTresureResult_ > 0 )
				{
				}
				else
				{
					if( apdat_.CheckGetServerTimeIs() == false )
					{
						Push( SubForm.MakeTalkForm( "現在時刻の取得ができていません。通信状態の良い場所で再起動してください。" ) );
					}
					else
					{
						Push( SubForm.MakeMoveSalesLogForm( allMoveSellOccurenece_ ) ) ;
					}
				}
			}
			//●メニュー
			if( apdat_.IsPushSoftLabel(8)!=false )
			{
				return Push( menu_ ) ;
			}
			else if( apdat_.IsPushSoftLabel(7)!=false )
			{
				return Push( new SubForm( 7 ) ) ;
			}
			else if ( apdat_.IsPushSoftLabel(22)!=false ) //開店・・・新システムの場合(ボタン配置は、いまいち)
			{
				// Soft label 22 clears save int 30, which puts the shop in the open state.
				apdat_.save_.ints[ 30 ] = 0 ;
			}
            else if (apdat_.IsPushSoftLabel(FLAG_FIRST_EVOLVED))
            {
				F_Ad_RewardTicket() ;
            }
			else if( apdat_.IsPushSoftLabel(36) ) //システムウィンドウ
			{
				return Push( SubForm.MakeSystemMenuWindowForm() ) ;
			}
			//★ボトム切り替えポイント★
			else if( apdat_.IsPushSoftLabel(35) ) //レシートに切り替え
			{
				// The bottom info toggles between 0 and 1; leaving mode 1 resets the medal frame
				// first. For example, 1 resets the frame, becomes 2, and wraps to 0.
				if( nowBottomInfoMode == 1 ) //満足メダルから戻る際
				{
					apdat_.SetMedalFrame(0) ;
				}

				nowBottomInfoMode++ ;
				if( nowBottomInfoMode >= 2 ) //満足メダル
				{
					nowBottomInfoMode = 0 ;
				}
				showEigyouInfo = 40 ;
			}
		}

		errCode_ = 22 ;
		//■お店情報の演出システム部分
		//演出用のオブジェクトは、他にもここに
		if( setSweetsNow_ != false || infoViewNow_ != false )
		{

		}
		else if( apdat_.save_.ints[ 30 ] == 1 )
		{
		}
		else
		{
			errCode_ = 23 ;
			errCode_ = 24 ;
			//移動してきたお客さんの処理
			errCode_ = 25 ;
			CulcAndSetExistRegiClerk();
			for( int i = 0 ; i < humans_.Size() ; i++ )
			{
				game.Human hm = (game.Human)humans_.ElementAt(i) ;
				// Humans that no longer exist still get their burst effects cleared on every call,
				// then are skipped.
				if( hm.exist_ == false )
				{
					//消えた場合ここにくる
					hm.effectBurst_.RemoveAllElements() ;
					continue ;
				}
				hm.Update() ;
				//商店街内のみ有効にする
				if( hm.x_ >= 270 || hm.x_ <= -30 )
				{
					if(((game.Human)humans_.ElementAt(i)).exist_!=false)
					{
						((game.Human)humans_.ElementAt(i)).InitGoHome() ;
						((game.Human)humans_.ElementAt(i)).exist_ = false;
						((game.Human)humans_.ElementAt(i)).ClearScript();
						((game.Human)humans_.ElementAt(i)).enterShopNow_ = false ;
						((game.Human)humans_.ElementAt(i)).haveAmount_ = 0 ;
						((game.Human)humans_.ElementAt(i)).purchaseAmount_ = 0 ;
						((game.Human)humans_.ElementAt(i)).pickOkashiFlag_ = false ;
						((game.Human)humans_.ElementAt(i)).dashNow_ = false ;
						((game.Human)humans_.ElementAt(i)).SetFukidashi(-1, -1, -1);
					}
				}
			}
			for( int i = 0 ; i < clerk_.Size() ; i++ )
			{
				game.Human null_human = (game.Human)clerk_.ElementAt(i) ;

				if( null_human.exist_ == false )
				{
					//消えた場合ここにくる
					null_human.effectBurst_.RemoveAllElements() ;
					continue ;
				}
				null_human.Update() ;
				// Clerks leave the list once their x passes 240 or drops below 0, a narrower range
				// than the one used for customers.
				if(null_human.x_>240 || null_human.x_<0){
					clerk_.RemoveElementAt(i) ;
					i-- ;
				}
			}
			errCode_ = 26 ;
		}


		if( setSweetsNow_ == false )
		{
			CheckAutoDoorOpen();
		}

		for( int i = 0 ; i < oven_.Size() ; i++ )
		{
			((data.Oven)oven_.ElementAt(i)).Update() ;
		}

		UpdateOkashiConveyor() ;
		UpdateOkashiStock() ;
		UpdateBlossom() ;
		UpdateTyoutyo() ;
		UpdateVarPass() ;
		UpdateSuzume() ;
		UpdateJpEffect() ;

		//■画面下部に代えるヘルプの処理
		if( nowBottomInfoMode == 1 )
		{
			apdat_.SetMedalFrame( DISCOVER_PROG_TIRAMISU ) ;
		}

		apdat_.UpdateFrameCount() ;

	}

	errCode_ = 30 ;

	//■営業モード時の共通処理

	if( setSweetsNow_ != false ) //商品作成モードで
	{
		if( frameCount == 0 )
		{
			if( apdat_.IsPushSoftLabel(3)!=false )
			{
				return Push(dialog_);
			}
			else if( apdat_.IsPushSoftLabel(7)!=false ) //ヘルプ
			{
				return Push( new SubForm( 7 ) ) ;
			}
		}

		// selectShelf_ wraps around within 0..shelfMax_-1: with shelfMax_ 5, a value of 5 becomes
		// 0 and -1 becomes 4.
		if( selectShelf_ >= shelfMax_ )
		{
			selectShelf_ = 0 ;
		}
		if( selectShelf_ < 0 )
		{
			selectShelf_ = shelfMax_ - 1 ;
		}

		if( canvas_.CheckKeyPulse(1048576) != false ) //特定の棚を押下(ロード0.5秒)
		{
			// A shelf that already holds materials sets shelfOverWrite_ and shows the confirmation
			// dialog; an empty shelf is filled at once.
			if(((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.haveMaterial_.Size() > 0)
			{
				shelfOverWrite_ = true ;
				return Push( dialog_ ) ;
			}
			else
			{
				SetOkashiToShelf();
			}
		}

	}
	else if( infoViewNow_ != false ) //情報画面で
	{
		//商品情報
		if( apdat_.IsPushSoftLabel(3)!=false )
		{
			int f = frame_ ;
			frame_ = f ;
			infoViewNow_ = false ;
			SetStateSoftLabel( 3 );
			cursorHideWait_ = 0;
		}
		//登録商品か否かのタグ押下処理
		if( apdat_.IsPushSoftLabel(17) )
		{
			((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.SetName(true);
		}
	}
	else if( selectChelfFlag_ != false ) //棚選択モードで
	{
		// Leaving shelf select mode also forces state_ back to 0 and shows the cursor again at
		// once.
		if( apdat_.IsPushSoftLabel(3)!=false )
		{
			SetSelectChelfFlag( false );
			state_ = 0 ;
			cursorHideWait_ = 0;
		}
		else if( apdat_.IsPushSoftLabel(26)!=false ) //棚調整(削除)
		{
			dialog_ = SubForm.MakeDialog( "この棚を撤去しますか？", "はい\tいいえ" ) ;
			return Push( dialog_ ) ;
		}
	}

	// Shelves run their full update only in state 0, but prices are refreshed on every call that
	// reaches here.
	if( state_ == 0 )
	{
		for( int i = 0 ; i < shelf_.Size() ; i++ )
		{
			((data.Shelf)shelf_.ElementAt(i)).Update() ;
		}

	}

	for( int i = 0 ; i < shelf_.Size() ; i++ )
	{
		((data.Shelf)shelf_.ElementAt(i)).UpdateOkashiPrice() ;
	}

	errCode_ = FLAG_CONCOUR_WIN_51 ;
	//カーソル移動モード
	MoveCursor2(frameCount);

	//デバッグ用の客層表示試験
	if( debugDraw_ == false && debugCustomerLv_ != false )
	{
		if( canvas_.CheckKeyRepeat(131072) != false )
		{
			debugCustomerSelect_ -= 1 ;
		}
		else if( canvas_.CheckKeyRepeat(524288) != false )
		{
			debugCustomerSelect_ += 1 ;
		}

		// Both debug selections wrap within 21..FLAG_ADD_KOKOROE: below 21 jumps to the top and
		// above the top jumps back to 21.
		if( debugCustomerSelect_ < 21 )
		{
			debugCustomerSelect_ = FLAG_ADD_KOKOROE ;
		}
		else if( debugCustomerSelect_ > FLAG_ADD_KOKOROE )
		{
			debugCustomerSelect_ = 21 ;
		}

		if( canvas_.CheckKeyRepeat(1048576) != false )
		{
			((game.Human)humans_.ElementAt(debugCustomerSelect_)).money_lv_ = 10 ;
			CheckHumanRequest() ;
		}

	}

	if( debugDraw_ == false && debugSeeCustomer_ != false )
	{
		if( canvas_.CheckKeyRepeat(131072) != false )
		{
			debugSeeCustomerSelect_ -= 1 ;
		}
		else if(canvas_.CheckKeyRepeat(524288)!=false )
		{
			debugSeeCustomerSelect_ += 1 ;
		}

		if( debugSeeCustomerSelect_ < 21 )
		{
			debugSeeCustomerSelect_ = FLAG_ADD_KOKOROE ;
		}
		else if( debugSeeCustomerSelect_ > FLAG_ADD_KOKOROE )
		{
			debugSeeCustomerSelect_ = 21 ;
		}

	}

	// The else branch also covers normal play with the register debug mode off. There, the keys
	// move debugCursorNow_, and cursor values 0 to 4 pick which TEST_ timing field to raise or
	// lower; other values change nothing.
	if( debugDraw_ == false && debugRegiConfig_ != false )
	{
		if( setSweetsNow_ == false )
		{
			MoveCursor2(frameCount);
		}
	}
	else
	{
		if( canvas_.CheckKeyRepeat(131072) != false )
		{
			debugCursorNow_--;
		}
		if( canvas_.CheckKeyRepeat(524288) != false )
		{
			debugCursorNow_++;
		}

		if( canvas_.CheckKeyRepeat(262144) != false )
		{
			switch( debugCursorNow_ )
			{
			case 0:
				TEST_money_apper_frame++ ;
				break ;
			case 1:
				TEST_money_frame++ ;
				break ;
			case 2:
				TEST_ozigi_frame++ ;
				break ;
			case 3:
				TEST_regi_time++ ;
				break ;
			case 4:
				TEST_ozigi_end_frame++ ;
				break ;
			}
		}
		if( canvas_.CheckKeyRepeat(65536) != false )
		{
			switch( debugCursorNow_ )
			{
			case 0:
				TEST_money_apper_frame-- ;
				break ;
			case 1:
				TEST_money_frame-- ;
				break ;
			case 2:
				TEST_ozigi_frame-- ;
				break ;
			case 3:
				TEST_regi_time-- ;
				break ;
			case 4:
				TEST_ozigi_end_frame-- ;
				break ;
			}
		}
	}


	//■タイマー処理時固定処理
	UpdateStock();
	UpdateEffect(true);
	UpdateTrendPointEffect() ;
	UpdatePopular();
	//■演出
	UpdateBurstMedal() ;

	CheckAndResetChargeTime() ; //練習場の購入チェック

	CustomerTrendMonth();

	apdat_.UpdateMedalFrame() ;
	apdat_.UpdatePlatinumMedalFrame() ;

	// Once started at a value above 0, the monthly sales display counts up on each call and resets
	// to 0 after passing 500.
	if( drawMonthlySalesFrame_ > 0 )
	{
		drawMonthlySalesFrame_++ ;
		if( drawMonthlySalesFrame_ > 500 )
		{
			drawMonthlySalesFrame_ = 0 ;
		}
	}

	//■コマンドウィンドウのUpdate処理
	UpdateCommandWindow() ;
	UpdateCommandCharge() ;

	// These command counters and effect timers count down by one per call and stop at 0.
	if( pushCommand_Mochi > 0 )
	{
		pushCommand_Mochi-- ;
	}
	if( pushCommand_Charge > 0 )
	{
		pushCommand_Charge-- ;
	}
	if( pushCommand_Coffee > 0 )
	{
		pushCommand_Coffee-- ;
	}
	if( pushCommand_Customer > 0 )
	{
		pushCommand_Customer-- ;
	}

	if( makeCoffeeEffect > 0 )
	{
		makeCoffeeEffect-- ;
	}
	if( makeHealMakePointEffect > 0 )
	{
		makeHealMakePointEffect-- ;
	}

	// Both branches tick the delay timers the same way, so they count down on every call whatever
	// the shelf mode.
	if( selectChelfFlag_ == false && selectChelfRealTime_ == false )
	{
		for( int i = 0 ; i < delay_time_list.Length ; i++ )
		{
			if( delay_time_list[ i ] > 0 )
			{
				delay_time_list[ i ]-- ;
			}
		}
	}
	else
	{
		for( int i = 0 ; i < delay_time_list.Length ; i++ )
		{
			if( delay_time_list[ i ] > 0 )
			{
				delay_time_list[ i ]-- ;
			}
		}
	}

	//■ふりかえりフラグの設定
	if( delay_time_list[ 0 ] == 1 && flag_list[ 20 ] == false ) //コンクール優勝
	{
		string dm = "　今回は、先日行われたお菓子コンクールのレポートをお届けします。<br>　町おこしの一環として行われた小さなコンクールではありましたが、プロアマ問わずたくさんの出場者が集まり、会場は熱気にあふれていました。<br>　緊張してケーキが丸こげになるなど失敗する出場者がいたりする中、<0>は繊細な手つきで手際よく作業を進め、見事優勝を果たしました<br>　審査員の田丸かずひろさんは｢すごく美味しかったからお店に買いに行こうかしら｣と残ったお菓子をタッパーに入れて持って帰ってました。<br>　参加できるコンクールは今後増えていくようですので、次も優勝を目指して頂きたいものです!!" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "コンクール優勝" ) );
		// The win news sets both the win and participation flags, and the participation news does
		// the same, so at most one of the two ever shows.
		flag_list[ 20 ] = true ;
		flag_list[ 21 ] = true ;
	}

	if( delay_time_list[ 1 ] == 1 && flag_list[ 21 ] == false ) //コンクール出場
	{
		string dm = "　今回は、先日行われたお菓子コンクールのレポートをお届けします。<br>　町おこしの一環として行われた小さなコンクールではありましたが、プロアマ問わずたくさんの出場者が集まり、会場は熱気にあふれていました。<br>　コンクール初出場の<0>ですが、初出場と思えぬ落ち着いた様子で戦ったものの、強豪店にあと一歩及ばず敗退してしまいました。<br>　コンクールには何度でも挑戦できるので、自信作のお菓子ができたら再度出場してみるといいでしょう。<br>　参加できるコンクールは今後増えていくようですので、出展するお菓子をどんどん創作して頂きたいものですね。" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "コンクール出場" ) );
		flag_list[ 20 ] = true ;
		flag_list[ 21 ] = true ;
	}

	if( delay_time_list[ 7 ] == 1 && flag_list[ 59 ] == false ) //コンクール頭角「７回優勝」
	{
		string dm = "　近隣の洋菓子店が一目置いている<0>ですが、この度コンクールで7回優勝したことがわかりました。<br>　お客様に好まれるお菓子をひたむきに作り出す姿勢がこの業績に繋がったのでしょうか。このうれしいニュースに近所の住民も大喜び。常連客の勝川けいじさんは｢オープン当初から他店との違いにいち早く気づきました。私の味覚が優れているということですね｣と、コンクールの審査員に空きがないか調べていました。<br>　まだまだ、たくさんのコンクールがありますので、<0>の今後の活躍を見守っていきたいと思います。" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "　頭角を現す" ) );
		flag_list[ 59 ] = true ;
	}

	if( delay_time_list[ 8 ] == 1 && flag_list[ FLAG_CONCOUR_WIN_51 ] == false )//51回優勝
	{
		string dm = "　快進撃を続ける<0>が快挙です!!先ほどすべてのコンクールで優勝を果たしたといううれしいニュースが飛び込んできました。<br>　知らせを受け商店街では優勝セールが行われましたが、あまりに盛大だった為、｢どこのチームが優勝したの？｣と近隣住民に聞かれる一幕も。<br>　<0>は感謝の気持ちを込めて買い物客らにクッキーを振る舞い、ますますファンを増やしていました。<br>　<0>を開店当初から追いかけてきた編集部でもお祭り騒ぎとなり、騒ぎすぎてうっかり原稿にお茶をこぼした編集長が青ざめていました。<br>　なにはともあれ、コンクール制覇本当におめでとうございます!!" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "偉業達成" ) );
		flag_list[ FLAG_CONCOUR_WIN_51 ] = true ;
	}

	if( delay_time_list[ 9 ] == 1 && flag_list[ FLAG_MAKE_BRIRILIN ] == false )//懐中代プランＢ
	{
		string dm = "　不動の人気を誇る<0>ですが、久しぶりに和菓子のレシピが仲間入りするとウワサを聞きつけました。<br>　最近芋ようかんを作って欲しいという投書があった後、近所の農家の方から大量にさつま芋をいただいて開発に結び付いたとのことでした。<br>　さっそく太っ腹な農家の方を直撃すると｢なーに、ほんの気まぐれですよ｣と麦わら帽子がうまくかぶれない黄色いロボットが話してくれ、かたわらには書き損じた投書のようなものが転がっていました。<br>　まるでお菓子の宝石箱のような<0>に今後も目がはなせませんね。<br>　" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "すてきな和菓子" ) );
		flag_list[ FLAG_MAKE_BRIRILIN ] = true ;
	}

	if( delay_time_list[ 10 ] == 1 && flag_list[ 62 ] == false ) //懐中代プランA
	{
		string dm = "　レシピの宝庫と称賛されている<0>ですが、この度ちょっと風変わりなレシピを作り出すことに成功したようです。<br>　開発したというパティシエに話を聞くと｢私の手にかかればこんなものですよ。ﾌﾌﾌ｣と四角い茶色の顔をした彼は不敵な笑みを浮かべ去って行きました。<br>　なおこの風変わりなレシピはチョコレートケーキになっており、全国のチョコ好きにはたまらない一品になっているとのこと。<br>　新たなヒット商品となるのでしょうか。引き続き<0>に注目していきたいと思います。" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "不思議なレシピ" ) );
		flag_list[ 62 ] = true ;
	}

	if( delay_time_list[ 2 ] == 1 && flag_list[ 46 ] == false )
	{
		Push( SubForm.MakeTalkForm( "あ、<co=0066cc>微妙</co>と表示されてるお菓子がありますよ!!\tこれは、お菓子が微妙な訳でなく、今の季節には合っていないという意味です。\t棚のお菓子を流行のものに変えると売上アップが狙えそうです。" ) ) ;
		flag_list[ 46 ] = true ;
	}

	if( delay_time_list[ 3 ] == 1 && flag_list[ FLAG_MEDAL_INFO ] == false ) //満足ﾒﾀﾞﾙの食材強化開始
	{
		Push( SubForm.MakeNewsForm( "　みなさん、もう満足メダルがだいぶ貯まってきたのではないでしょうか。<br>　満足メダルの使い道の１つとして、食材を強化できることはご存じですか？<br>　素材そのものの質を高めることで、現在ある商品レシピのお菓子の質もグッとよくなるようですよ。<br>　まだ、食材の強化をしたことがないお店は試してみる価値はありそうですね。", "満足メダルの使い道" ) );
		flag_list[ FLAG_MEDAL_INFO ] = true ;
	}

	// Entries 4, 5 and 6 have no flag guard, so their message shows every time the entry reaches
	// 1.
	if( delay_time_list[ 4 ] == 1 ) // ゼリーゲット日付固定
	{
		string dm = "　ぷるぷるとした食感。つるんとしたのどごし。見た目もかわいいデザート、ゼリーが<0>の新作のお菓子として登場しました。<br>　さっそく注文したお客さんは、目を輝かせ｢まるでカラフルな宝石のようで食べるのがもったいない｣と言っていたので、私がかわりに食べてあげました。口の中でぷるるんと踊って、味も最高だと教えてあげましたが、にらまれてしまいました。<br>　お客さんを飽きさせないために、これからもどんどん新作を発表してもらいたいものです。" ;
		dm = StringUtil.Replace( LT(dm), "<0>", apdat_.GetShopName() ) ;
		Push( SubForm.MakeNewsForm( dm, "ぷるるんゼリー" ) );
	}

	if( delay_time_list[ 5 ] == 1 )//オーラ発生
	{
		Push( SubForm.MakeTalkForm( "あっ!!<br>お客さんにオーラが発生していますよ!!\tオーラが発生するといつもよりお菓子をたくさん買ってくれますよ。\tお菓子の<co=333399>｢香り｣</co>が高いと発生しやすいようです。" ) ) ;
	}

	if( delay_time_list[ 6 ] == 1 )//投資8発生
	{
		Push( SubForm.MakeTalkForm( "店長！<br>経営計画が追加されたみたいですよ。\t新しい客層を開拓できるので、資金に余裕があれば投資していきましょう!!" ) ) ;
	}

	//違う店の人登場
	if(delay_time_list[11]==1 && apdat_.SetRivalEmployable()==true){
		Push( SubForm.MakeTalkForm(FLAG_FIRST_GATYA_RANKUP, "こんにちは!!\t先日は熱きコンクールの戦い<br>どうもありがとうございました!!このお店のお菓子に感動しました。雇ってください!!" ) ) ;
		Push( SubForm.MakeEventForm("ﾗｲﾊﾞﾙ店の店員２人を<br>雇用可能になりました!!") ) ;
	}

	//懐中電波
	if( delay_time_list[12] == 1 ){
		Push(SubForm.MakeTalkForm(FLAG_ADD_CONCOUR_8, "こんにちは。キングデビルカイロと申します。")) ;
		Push(SubForm.MakeTalkForm(FLAG_ADD_CONCOUR_8, "全宇宙のお菓子を支配しに遠い世界から電車に乗ってはるばるやって来ました。")) ;
		Push(SubForm.MakeTalkForm(FLAG_ADD_CONCOUR_8, "あ、ちなみに美味しいケーキが弱点なので阻止するつもりなら[コンクール]から勝負を挑んで来て下さい。")) ;
		Push(SubForm.MakeTalkForm("なんと凄そうな敵が現れてしまいましたね…。")) ;
		string cd = "全宇宙の運命は<0>にかかっています。美味しいお菓子で満足させましょう！" ;
		cd = StringUtil.Replace( LT(cd), "<0>", apdat_.GetShopName() ) ;
		Push(SubForm.MakeTalkForm(cd)) ;
		// Besides the talk sequence, this unlocks concours 23.
		AddAvailConcour(23) ;	//スポンサーの人、解放
	}

	//賞状
	if( delay_time_list[13] == 1 )
	{
		Push( SubForm.MakeTalkForm( "店長!!<br>パティシエ協会からお手紙が届いてましたよ。\tＣランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。\tなんと奨励金もいただいております！今後とも頑張っていきたいですね。" ) ) ;
		Push( SubForm.MakeEventForm( LT("奨励金<0>を<br>もらいました!!", "<co=0000FF>" + main.AppData.CommaSeparate(10000)+ apdat_.GetCurrncy() + "</co>" ), 10000 ) ) ;
		apdat_.AddThisMonthCustomerReward( 10000 ) ;
	}
	//賞状
	if( delay_time_list[14] == 1 )
	{
		Push( SubForm.MakeTalkForm( "店長!!<br>パティシエ協会からお手紙が届いてましたよ。\tＡランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。\t前回に続き今回も奨励金をいただきました。ありがたい事ですね。今後も頑張りましょう！" ) ) ;
		Push( SubForm.MakeEventForm( LT("奨励金<0>を<br>もらいました!!", "<co=0000FF>" + main.AppData.CommaSeparate(30000)+ apdat_.GetCurrncy() + "</co>" ), 30000 ) ) ;
		apdat_.AddThisMonthCustomerReward( 30000 ) ;
	}
	//賞状
	if( delay_time_list[15] == 1 )
	{
		Push( SubForm.MakeTalkForm( "店長!!<br>パティシエ協会からお手紙が届いてましたよ。\tAAAランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。\t奨励金をいただいております！ありがたくお店の発展に使わせてもらいましょう。" ) ) ;
		Push( SubForm.MakeEventForm( LT("奨励金<0>を<br>もらいました!!", "<co=0000FF>" + main.AppData.CommaSeparate(50000)+ apdat_.GetCurrncy() + "</co>" ), 50000 ) ) ;
		apdat_.AddThisMonthCustomerReward( 50000 ) ;
	}
	//賞状
	if( delay_time_list[16] == 1 )
	{
		Push( SubForm.MakeTalkForm( "店長!!<br>パティシエ協会からお手紙が届いてましたよ。\tＳランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。\tあ、お待ちかねの奨励金もいただいておりますよ！" ) ) ;
		Push( SubForm.MakeEventForm( LT("奨励金<0>を<br>もらいました!!", "<co=0000FF>" + main.AppData.CommaSeparate(100000)+ apdat_.GetCurrncy() + "</co>" ), 100000 ) ) ;
		apdat_.AddThisMonthCustomerReward( 100000 ) ;
	}
	//賞状
	if( delay_time_list[17] == 1 )
	{
		Push( SubForm.MakeTalkForm( "店長!!<br>パティシエ協会からお手紙が届いてましたよ。\tSSSランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。\tさあ、今回はいくら奨励金をもらえるでしょうか！" ) ) ;
		Push( SubForm.MakeEventForm( LT("奨励金<0>を<br>もらいました!!", "<co=0000FF>" + main.AppData.CommaSeparate(250000)+ apdat_.GetCurrncy() + "</co>" ), 250000 ) ) ;
		apdat_.AddThisMonthCustomerReward( 250000 ) ;
	}
	// These two updates run last, on every call that reaches the end of the step.
	UpdateEndMoveSales();
	UpdateSugoroku() ;

	return true ;
}
}
}
