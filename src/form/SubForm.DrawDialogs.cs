/*
 * Draws one frame of a SubForm dialog, picking the layout from type_. The path is an early
 * visibility check, then type-specific drawing (connection error, gift packs, item-use and
 * sales-log panels, message and talk windows), with _draw2 handling the types not matched by the
 * chain that starts at type 1/7/2, then shared HUD overlays. Several branches move the Graphics
 * origin or rewrite the shared VIEW_W/VIEW_H fields and put them back before the next step. The
 * origin is reset to 0,0 before the HUD so the HUD is always drawn in screen coordinates.
 */
namespace form {
	using bririlin.unity.form;
	using bririlin.common.cfg;
	using bririlin.unity.ui;
	using bririlin.unity.surface;
	using bririlin.unity.util;
	using main;
	using game;
	using surface;

	using Object = UnityEngine.Object;
	using System;
	
	public partial class SubForm : MyFormBase, java.lang.JRunnable {

		/// <summary>
		/// Draws nothing while untilActiveHide_ is set or wait_ is still counting down.
		/// </summary>
		void _draw( bririlin.unity.ui.Graphics g ) {
			if (untilActiveHide_ || wait_ > 0)
				return;

			// When this form is not a menu and is not on top, it still draws behind the top form
			// only if that form has id 4, which is then cast to SubForm, and that SubForm is a
			// menu or has the same type_.
			if (!IsMenu () && !apdat_.IsTopForm (this)) {
				bririlin.unity.form.FormBase fptr = formMan_.GetTopForm();
				if (fptr.GetId() != 4) {
					return;
				}
				SubForm subFormTop = (SubForm)fptr;
				if (!subFormTop.IsMenu() && subFormTop.type_!=type_) {
					return;
				}
			}

			bririlin.unity.ui.Font font = g.GetFont();
			
			if (type_ == Type_MailList) {
				DrawMailList(g);
			}
			if (type_ == TYPE_CONECTERROR) {
				
				// State 1 keeps drawing the connect screen. State 2 is moved to 3 first, so the
				// heartbeat and Pop run only once, and the heartbeat is sent only when a net
				// manager exists.
				if (AppData.ConnectErrorState == 1) {
					system.form.ConnectForm.DrawConnect(g);
				} else if(AppData.ConnectErrorState == 2) {
					AppData.ConnectErrorState = 3;
					if (Singleton<Globals>.Instance.MGSNetManager){
						Singleton<Globals>.Instance.MGSNetManager.ReceiveHeartBeat();
					}
					Pop();
				}
			}
			// The gift window pages through three entries, page_ 0 to 2, and shows page_+1 over 3
			// in its title.
			if( type_ == TYPE_GIFTBAG ) {

				int flags = MyFormBase.WNDFLAG_LEFT_ARW | MyFormBase.WNDFLAG_RIGHT_ARW;
				int giftX1 = 190;
				int[] r = DrawWindow( g, giftX1, 150, LT("礼包") + " " + (page_ + 1) + "/" + 3, 7, 25, 9, flags );
				
				string title = "超值大礼包";
				
				if (page_ == 0)
				{
					title = "六元礼包";
				}
				else if (page_ == 1)
				{
					title = "黄金会员";
				}
				else if (page_ == 2)
				{
					title = "畅玩礼包";
				}
				
				g.DrawString( title, 95, 65, 0, -16777216 );
				g.SetColor(Graphics.GetColorOfRGB(55,55,55));
				int[] sebrect = AppData.resCom_.seb[407].GetBoundingRect();
				
				int giftX = 30;
				int giftY = 85;
				// On page 2, frame 3 replaces the page frame when either platform flag in AppData
				// is set.
				if(page_ == 2)
				{
					if(AppData.isHW || AppData.isOPPO)
					{
						AppData.resCom_.DrawSeb( g, giftX, giftY, 407, 3 );
					}
					else
					{
						AppData.resCom_.DrawSeb( g, giftX, giftY, 407, page_ );
					}
				}
				else
				{
					AppData.resCom_.DrawSeb( g, giftX, giftY, 407, page_ );
				}
				// Each page reads its purchase state from a different source: save slot 182 for
				// page 0, a GameDefines flag for page 1, and ads being disabled for the other
				// pages.
				bool buyed = false;
				if(page_ == 0)
				{
					if(AppData.GetInstance().save_.ints[182] == 1)
					{
						buyed = true;
					}
				}
				else if(page_ == 1)
				{
					if(GameDefines.isHuangJinDaHuiYuan)
					{
						buyed = true;
					}
				}
				else
				{
					if(GameDefines.ADMOB_ENABLE == false)
					{
						buyed = true;
					}
				}
				if (buyed) {
					g.DrawString( "已经购买", 90, r[ MyFormBase.WNDRET_BOX_BOTTOM ] - 10, 0, -16777216  );
				} else {
					// DrawCommand returns the button rectangle, which becomes touch id 3 with a
					// 20-pixel margin on every side.
					int[] c = DrawCommand( g, "购买", TYPE_TAP_JOY, r[ MyFormBase.WNDRET_BOX_BOTTOM ] - 10, 2, true, 10, true );
					GameView.AddTouch( g, 3, c[ 0 ], c[ 1 ], c[ 2 ], c[ 3 ], 0, TouchOption.Create().Margin( 20, 20, 20, 20 ) );
				}
				
			}
			
			if (type_ == 44 || type_ == 65 || type_ == 29  || type_==TYPE_ITEM_USE_CLERK) {
				
				// On the first entry with amount selection active, this pushes a one-time talk
				// form and records it in flag_list. It then returns so the panel is not drawn this
				// frame.
				if (type_ == TYPE_ITEM_USE_CLERK) {
					if (itemAmountSelect_ && !GameForm.flag_list[Type_MailList]) {
						Push(MakeTalkForm(
						      "店員をｱｲﾃﾑ強化ですね。どんどん強化して成長させていきましょう!!" +
						      "\t" +
						      "立派な店員になれば、年末の店員アワードで優勝も狙えちゃうかもしれません。"));
						GameForm.flag_list[Type_MailList] = true;
						return;
					}
				}
				
				if (type_ == 29) {
					// Same one-time guidance for type 29, recorded under the TYPE_CHECK_VERSION
					// slot of flag_list.
					if (itemAmountSelect_ && !GameForm.flag_list[TYPE_CHECK_VERSION]) {
						Push(MakeTalkForm(
						     "食材をｱｲﾃﾑ強化ですね。" +
						     "<br>" +
						     "一気にたくさん使うほど、経験値にボーナスがつくとの噂です。" +
						     "\t" +
						     "中には甘さや食感まで変えてしまうｱｲﾃﾑもあるとか…" +
						     "\t" +
						     "食材のレベルが上がるとｱｲﾃﾑで変更できる甘さや食感の上限も変わりますよ。"));
						GameForm.flag_list[TYPE_CHECK_VERSION] = true;
						return;
					}
				}
				
				int x = g.GetOriginX();
				int y = g.GetOriginY();
				int vw = view_.GetGameWidth();
				int vh = view_.GetGameHeight() - 24;
				// VIEW_W/VIEW_H are recomputed from the game size, and vw2/vh2 keep them so each
				// panel branch can restore them after drawing.
				VIEW_W = view_.GetGameWidth() - VIEW_X;
				VIEW_H = view_.GetGameHeight() - VIEW_Y;
				UnityEngine.RenderTextureFormat rendertextureformat = UnityEngine.RenderTextureFormat.RGB565;
				int rendertarget_width = (view_.GetGameWidth() * 100) / 60 + 1;
				int rendertarget_height = (view_.GetGameHeight() * 100) / 60 + 1;
				Graphics graphics = g;
				int vw2 = VIEW_W;
				int vh2 = VIEW_H;
				VIEW_W = view_.GetGameWidth() - VIEW_X;
				VIEW_H = view_.GetGameHeight() - VIEW_Y;

				if (type_ == 29) {
					int x2 = g.GetOriginX();
					int y2 = g.GetOriginY();
					// Centers a window of ITEM_USE_WINDOW_H vertically, clamped at 0. For example,
					// a game height of 320 and a window height of 240 give topy 40.
					int topy = (view_.GetGameHeight()-ITEM_USE_WINDOW_H)/2;
					if(topy<0)
					topy=0;
					g.SetOrigin(0, topy);
					
					// Frame 1 is used while an item effect is playing or an amount is being
					// chosen, otherwise frame 0. The clerk variant below uses frames 3 and 2 the
					// same way.
					if(useItemEffectFrame_ != 0 || itemAmountSelect_ ){
						AppData.resCom_.DrawSeb(g, 0, 0, 288 ,1);
					} else {
						AppData.resCom_.DrawSeb(g, 0, 0, 288 ,0);
					}
					
					graphics = g;
					VIEW_W = vw2;
					VIEW_H = vh2;
					g.SetOrigin(x2, y2);
				}
				if (type_ == TYPE_ITEM_USE_CLERK) {
					int x2 = g.GetOriginX();
					int y2 = g.GetOriginY();
					int topy = (view_.GetGameHeight()-ITEM_USE_WINDOW_H)/2;
					if(topy<0)
					topy=0;
					g.SetOrigin(0, topy);
								
					if(useItemEffectFrame_ != 0 || itemAmountSelect_ ){
						AppData.resCom_.DrawSeb(g, 0, 0, 288 ,3);
					} else {
						AppData.resCom_.DrawSeb(g, 0, 0, 288 ,2);
					}
					
					graphics = g;
					VIEW_W = vw2;
					VIEW_H = vh2;
					g.SetOrigin(x2, y2);
				}
				
				if (type_ == 44) {
					// Centers a 240x240 window inside the view.
					DrawConcourSamplingWindow(g, (VIEW_W - 240) / 2, (VIEW_H - 240) / 2);
					DrawConcourStringOnly(g);
					// Until the first touch on id 17 has been seen, its drag area spans a
					// 2000x2000 square with flag 40. After that the drag area shrinks to the view
					// rectangle.
					if (view_.CheckFirstTouch(17)) {
						GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, TouchOption.Drag(1, 1).Flag(40));
					} else {
						GameView.AddTouch(g, 17, VIEW_X, VIEW_Y, VIEW_W, VIEW_H, 0, TouchOption.Drag(1, 1));
					}
				}
				
				if (type_ == 65) {
					int x2 = g.GetOriginX();
					int y2 = g.GetOriginY();
					// Unlike the item panels, the origin moves up by topy and is not clamped. A
					// game height of 320 gives an origin of 0,-40.
					int topy = (view_.GetGameHeight()-240)/2;
					g.SetOrigin(0, -topy);
					if(moveMenuNow_)
						DrawMoveSalesLog(g);					
					else
						DrawMoveSalesLog(g);
					DrawMoveSalesLogStringOnly(g);
						
					graphics = g;
					VIEW_W = vw2;
					VIEW_H = vh2;
					g.SetOrigin(x2, y2);
					// The move-sales menu is drawn after the origin is restored, so it uses the
					// caller's coordinates.
					if (moveMenuNow_)
						DrawMoveSalesMenu(g);
				}
			}
					

			if( type_ == 1 ) {
				// back_black_special is set once, when this exact prompt text is shown.
				if(text_ == "移動販売を開始しますか？" && back_black_special==0)
				{
					back_black_special = 1;
					
				}
				// With the move menu open, the sales log, its top bar and a black overlay are
				// drawn first so the message window below sits on top of them.
				if(moveMenuNow_)
				{
					DrawMoveSalesLog(g);
					DrawMoveSalesLogStringOnly(g);
					if(!thisLogIsNowMove_)
					DrawMoveSaleTopBar(g);
					DrawScreenBlack(g);
				}
				
				if(drawMoveSaleWindow_ || drawMoveSaleWindow_noitem_)
				DrawMoveOrderSelect(g,false);
			}
			if (type_ == 1 || type_ == 7 || type_ == 2) {
				{
					int x2 = g.GetOriginX();
					int y2 = g.GetOriginY();
					if(moveMenuNow_)
					{
						// Centers a 240-high area vertically. The origin is restored only under
						// the same moveMenuNow_ check further down.
						int topy = (view_.GetGameHeight()-240)/2;
						g.SetOrigin(0, topy);
					}
						
					apdat_.DrawWindow( g, 210, 110, 0, "メッセージ" );
					if( Jp() ) {
						apdat_.DrawBox( g, 26, 90, 213, 148);
					} else {
						apdat_.DrawBox( g, 21, 90, 218, 148);
					}
					if( text_ != null ) {
						TextLayout.Draw( g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB( 6, 6, 6 ), 6, 34 );
					}
					// Type 7 shows buttons only when saveState_ is 2. All other types always show
					// them.
					if( (type_!=7)||(saveState_==2)){
						int w = 0;
						for( int i = 0; i < selectButtons_.Length; i++ ) {
							int ww = font.StringWidth( selectButtons_[ i ] );
							if( w < ww ) {
								w = ww;
							}
						}
						// Every button shares the width of the widest label plus 2.
						w += 2;
						
						int ofs = 65;
						// Buttons are spaced 65 apart, or 80 when there is more than one and they
						// are not the default pair taken from BUTTONSTR_HAI_IIE.
						if (selectButtons_.Length > 1) {
							string[] StrHawaIie = StringUtil.Split(BUTTONSTR_HAI_IIE, "\t");
							if (
							!(StrHawaIie[0].Equals(selectButtons_[0]) && StrHawaIie[1].Equals(selectButtons_[1])) 
							) {
								ofs += 15;
							}
						}
						
						for( int i = 0; i < selectButtons_.Length; i++ ) {
							// Buttons are centered on TYPE_TAP_JOY. With two buttons and ofs 65,
							// the offsets are -32 and +33 from that center.
							int x = TYPE_TAP_JOY - ( selectButtons_.Length - 1 ) * ofs / 2 + i * ofs;
							if( i == select_ ) {
								g.SetColor( 249, 145, 156 );
								g.FillRect( x - w / 2 -5, 154, w+10, 14 );
							}
							g.SetColor( Graphics.GetColorOfRGB( 7, 7, 7 ) );
							g.DrawString( selectButtons_[ i ], x, 155, 2 );
							// A lone button registers touch id 2 without a rectangle. With several
							// buttons, each registers its own rectangle and its index is ORed into
							// 0x020000.
							if(selectButtons_.Length == 1) {
								GameView.AddTouch( 2 );
							} else {
								GameView.AddTouch( g, 2, x - w / 2 -5, 154, w+10, 14, 0X020000 | i ); 
							}
						}
					}
					if(cfg.MyConfig.TAPJOY_ENABLE)
					{
						if(tapjoyDaialog_)
						{
							int yy = 300 - 106;
							int xx = 30;
							int size_x = 100;
							int size_y = 28;
							string tapstr = "無料でﾁｹｯﾄGET!";
							AppData.resCom_.DrawSeb(g,xx,yy,362,2);
							// Frame 3 is drawn over frame 2 as the highlight when tapjoySelectKey_
							// is selected.
							if(select_ == tapjoySelectKey_)
								AppData.resCom_.DrawSeb(g,xx,yy,362,3);
							g.DrawString(tapstr,120,yy + 8,2);
							GameView.AddTouch( g, 2, (xx / 2), yy, size_x * 2, size_y, 136627,TouchOption.Create(4).Margin(10,18,10,10)); 
						}
					}
					
					
					
					if(moveMenuNow_)
						g.SetOrigin(x2, y2);
					
				}
			} else if( type_ == 3 ) {
				DrawMedalInfo(g,0,0);
				DrawMenu(g,0);
			}else if( type_ == 60 ) {
				DrawMenu(g,0);
			} else if( type_ == 4 ) {
				DrawMenu(g,1);
				GameView.AddTouch( 4, 22,TouchOption.Create(2));
				
			} else if( type_ == 0 ) {
				int x = g.GetOriginX();
				int y = g.GetOriginY();
				// With the move menu open, the background log and overlay are drawn in unshifted
				// coordinates, and the origin is then centered for the talk window. It is restored
				// after the touch registration.
				if(moveMenuNow_){
					DrawMoveSalesLog(g);
					DrawMoveSalesLogStringOnly(g);
					if(!thisLogIsNowMove_)
					DrawMoveSaleTopBar(g);
					DrawScreenBlack(g);
					int topy = (view_.GetGameHeight()-240)/2;
					g.SetOrigin(0, topy);
					
				}
				if(drawMoveSaleWindow_)
				DrawMoveOrderSelect(g,false);
				
				
				apdat_.DrawWindow( g, 204, 132, 0, "会話ウィンドウ" );
				apdat_.DrawBox( g, 26, 81, 213, 158);
				AppData.resCom_.seb[8].Draw( g, 170, 155, AppData.resCom_.img );
				textLay_.Draw( g, 36.0f, 90.0f );
				// The extra sprite appears only once textLay_ reports its text is fully shown.
				if( textLay_.IsEnd() ) {
					AppData.resCom_.seb[10].Draw( g, 201, 151, AppData.resCom_.img );
				}
				

			
				
				
				g.SetColor( Graphics.GetColorOfRGB( 7, 7, 7 ) );
				// The speaker portrait and name come from humanCharaIndex_. Special ids are
				// checked before the default lookup in GameForm.charas_.
				if(humanCharaIndex_ == HUMAN_ID_MYSELF)
				{
					Human cifMyself = GameForm.SeekClerkFromId(GameForm.clerkManage_[0]);
					int hid = cifMyself.id_;
					data.Character cC = (data.Character)GameForm.charas_.ElementAt(hid);
					// A temporary Human is built from the stored myself head and body parts,
					// taking its gender from the clerk in clerkManage_[0].
					Human cif = new Human();
					cif.bodyUpper_ = GameForm.myself_upper;
					cif.bodyLower_ = GameForm.myself_lower;
					cif.male_ = cifMyself.male_;
					cif.head_ = GameForm.myself_head;
					cif.exist_ = true;
					cif.flagClerk_=false;
					cif.direction_ = 2;
					cif.state_ = 0;
					int nf = frame_;
					// The portrait stays on frame 0 while select_ is 0 or -1.
					if(select_ == 0 || select_ == -1)
						nf = 0;;
					cif.Draw( g, 185, 180, nf , true , true);
					int w = font.StringWidth("ﾌﾚﾝﾄﾞから見た自分");
					g.DrawString("ﾌﾚﾝﾄﾞから見た自分", 98, 166, 2 );
				}
				else if(humanCharaIndex_ == 130) {
					// Dividing loopCounter_ by 10 advances the animation one frame every 10 ticks,
					// wrapping at the sprite's frame count.
					AppData.resCom_.DrawSeb(g, 186,155, 356, loopCounter_/ 10 % AppData.resCom_.seb[356].GetMaxFrame() );
					int w = font.StringWidth("レシピラボ受付");
					g.DrawString("レシピラボ受付", 98, 166, 2 );
				}else if(humanCharaIndex_>=100 && humanCharaIndex_<=TYPE_TAP_JOY) {
					AppData.resEffect_.DrawSeb( g, 177,155, 27,humanCharaIndex_-100);
					string Pname = string.Empty;
					Pname = GameForm.GetProductionName(humanCharaIndex_-100);
					
					g.DrawString(Pname, 98, 166, 2 );
				}else if(humanCharaIndex_==126){
					AppData.resCom_.DrawSeb(g, 178, 150, 279 , loopCounter_/10%2);
					int w = font.StringWidth("行商郁夫");
					g.DrawString("行商郁夫", 98, 166, 2 );
				}else if(humanCharaIndex_==125){
					AppData.resCom_.DrawSeb(g, 175, 143, 244 , loopCounter_/10%2);
					int w = font.StringWidth("ｷﾝｸﾞﾃﾞﾋﾞﾙﾎﾟｺ");
					g.DrawString("ｷﾝｸﾞﾃﾞﾋﾞﾙﾎﾟｺ", 98, 166, 2 );
				}else if(humanCharaIndex_==TYPE_CONECTERROR){
					AppData.resCom_.DrawSeb( g, 186, 177, 198, loopCounter_ % AppData.resCom_.seb[198].GetMaxFrame() );
					int w = font.StringWidth("他店ﾗｲﾊﾞﾙ");
					g.DrawString( "他店ﾗｲﾊﾞﾙ", 98, 166, 2 );
				}else if(humanCharaIndex_==19 && !selectHumanIsClerk_){
					// This alternates between frames 0 and 2 every 12 ticks, while the next case
					// alternates between 1 and 3.
					AppData.resCom_.DrawSeb( g, 179, 152, 199, 0 + 2 * ( loopCounter_ / 12 % 2 ) );
					g.DrawString( "ﾊﾟﾃｨｰｽ・ﾘｰ", 98, 166, 2 );
				}else if(humanCharaIndex_==20 && !selectHumanIsClerk_){
					AppData.resCom_.DrawSeb( g, 179, 152, 199, 1 + 2 * ( loopCounter_ / 12 % 2 ) );
					g.DrawString( "ｶﾗﾒﾙ・ｶﾗﾏｰﾙ", 98, 166, 2 );
				}else if(humanCharaIndex_==-1) {
					AppData.resCom_.DrawSeb( g, 186,177, 3,loopCounter_ % AppData.resCom_.seb[3].GetMaxFrame() );
					int w = font.StringWidth("菓子谷ちよ子");
					g.DrawString( "菓子谷ちよ子", 98, 166, 2 );
				}else{
					data.Character c = (data.Character)GameForm.charas_.ElementAt(humanCharaIndex_);
					int w = font.StringWidth(c.name_);
					// Non-clerks use the character's wait animation, and insteadName_ overrides
					// the shown name. Ids from 75 to TYPE_INTERIOR_SELECT_HASHIRA get a suffix
					// appended to the name.
					if( !selectHumanIsClerk_ ) {
						c.DrawWaitMove(g,186,180,loopCounter_ / 12 % 2);
						if( insteadName_ != null ){
							g.DrawString(insteadName_, 98, 166, 2);
						}else if(humanCharaIndex_ >= 75 && humanCharaIndex_ <= TYPE_INTERIOR_SELECT_HASHIRA)
							g.DrawString( c.name_ + "さん", 98, 166, 2 );
						else
							g.DrawString( c.name_, 98, 166, 2 );
					} else {
						// Clerks are drawn from their Human record's own parts and type instead.
						Human cif = GameForm.SeekClerkFromId(humanCharaIndex_);
						cif.DrawWait(g, 186, 180,cif.bodyLower_,cif.bodyUpper_, cif.head_, cif.hand_,9,cif.type_,frame_, 10 );
						g.DrawString( c.name_, 98, 166, 2 );
					}
				}
				GameView.AddTouch( 2 );
				if(moveMenuNow_)
					g.SetOrigin(x, y);
				
			} else {
				_draw2( g );
			}

			if( type_ == 1 || type_ == 0 ) {
				// The make-point bar is drawn for types 1 and 0 only when real-time data display
				// is on and no sales log is showing.
				if(GameForm.drawRealTimeData_ && !salesLogNow_)
					GameForm.DrawMakePoint(g, 4, 3);
			} else if( type_ == 22 ) {
				int scrH = view_.GetGameHeight();
				// Screens shorter than 280 shift the bar by (scrH-280)/2, clamped to -23..3. A
				// height of 240 gives -20, while 200 gives -40, which is clamped to -23.
				if( scrH < 280 ) {
					int ofsScrH = ( scrH - 280 ) / 2;
					if( ofsScrH > 3 ) {
						ofsScrH = 3;
					}
					if( ofsScrH < -23 ) {
						ofsScrH = -23;
					}
					GameForm.DrawMakePoint( g, 4, ofsScrH,true );
				} else {
					GameForm.DrawMakePoint( g, 4, 3 );
				}

				// While billing item 0 is in state 0, image 403 is drawn scaled from 200x56 down
				// to 175x46 and registered as touch id 44.
				if( system.billing.MyBilling.GetInstance().GetItem( 0 ).GetState() == 0 ) {
					int[] sebrect = AppData.resCom_.seb[ 405 ].GetBoundingRect();
					int x = 32;
					int y = 260;
					int xs = 175;
					int ys = 46;
					g.DrawScaledImage( AppData.resCom_.img[ 403 ], x, y, xs, ys, 0, 0, 200, 56 );
					GameView.AddTouch( g, 44, x, y, xs, ys, 2031616 );
				}
			}
			// Clears any leftover origin so the HUD below uses screen coordinates.
			g.SetOrigin( 0, 0 );
			if( GameForm.continueMakePoint > 0 ) {
				GameForm.SetShowMakePointTime( 1 );
				DrawMedalInfo( g, 0, 0 );
			}
			// The listed types skip the default make-point and medal HUD. All other types get it
			// unless a sales log is showing.
			if(type_ == 20 ||type_ == 44 || type_ == 41 || type_ == 65 || type_ == 29 ||type_ == TYPE_ITEM_USE_CLERK||
				type_ == TYPE_KYOUKA_RECIPE || type_==TYPE_MOVE_SALES_PAST_LOG ||type_==115||type_ == 114 || type_ == TYPE_CHARA_MAKE_LOWER
				|| type_==TYPE_MAKING_CLERK||type_==13 || type_ == 22 ||type_==TYPE_CHARA_MAKE_UPPER) {
				
			} else {
				if(!salesLogNow_)
				{
			
				GameForm.SetShowMakePointTime( 1 );
				GameForm.DrawMakePoint( g, 4, 3 );
				DrawMedalInfo( g, 0, 0 );
				}
			}
			// While a ticket is being used to heal make points, the HUD is drawn regardless of
			// type.
			if(GameForm.useTicketToHealMakePoint_){
				GameForm.DrawMakePoint( g, 4, 3 );
				DrawMedalInfo( g, 0, 0 );
			}
		
			// The debug overlay appears only in debug builds with debugFPS_ on, and never while
			// the form manager is capturing.
			if (Config.DEBUG && GameForm.debugFPS_ && !formMan_.IsCapturing()) {
				apdat_.DebugDraw(g);
				apdat_.DrawMemory(g, 220, 10);
			}

		}
	}
}
