/*
 * Draws and manages SubForm screens that depend on type_. _draw6 handles type 22 by drawing a
 * window for the entry of GameForm.availDish_ at index MakingForm.listDishNow_ +
 * MakingForm.select_, with its image, description, size, cost, make points and a use button that
 * is greyed or highlighted. Other types are handed to helper draw methods. Finish resets per-type
 * flags and clears "new" icons when the form closes. Update advances _update, then credits items
 * reported by the static MailManager and MonkeyGameLog result flags, saves, and shows a message.
 */
using System.IO;
using bririlin.unity.ui;
using bririlin.unity.surface;
using system;

using main;
using Graphics = bririlin.unity.ui.Graphics;
using Font = bririlin.unity.ui.Font;
using data;
using surface;
using UnityEngine;
using Assets.MonkeyScript;


namespace form
{
	public partial class SubForm:MyFormBase , java.lang.JRunnable
	{
		private void _draw6( Graphics g ) {
			Font font = g.GetFont( null );
			// Type 22 draws one dish panel and returns from inside the loop, so none of the later
			// type branches run once an entry is drawn.
			if( this.type_ == 22 ) {
				if( this.frame_ == 1 ) {
					this.DrawScreenBlack( g );
				}
				bool flag = false;
				// With exactly one dish available, the counter and the left and right arrow
				// touches are left out.
				if( GameForm.availDish_.Size() == 1 ) {
					flag = true;
				}
				if( flag ) {
					MyFormBase.apdat_.DrawWindow( g , 220 , 0xb4 , 10 , LT( "お皿を選びましょう ") );
				} else {
					// The counter is 1-based; for example listDishNow_ 2, select_ 1 and 5 dishes
					// gives "4/5".
					MyFormBase.apdat_.DrawWindow( g , 220 , 0xb4 , 10 , LT( "お皿を選びましょう " ) + ((MakingForm.listDishNow_ + MakingForm.select_) + 1) + "/" + GameForm.availDish_.Size() );
				}
				MyFormBase.apdat_.DrawBox( g , 0x12 , 0x4e , 0xdc , 0xc7 );
				int num = 0xae;
				int num2 = 4;
				int num3 = 0x81;
				int num4 = 220;
				int num5 = 0x50;
				int num6 = 0x78;
				int num7 = 4;
				int num8 = 0x21;
				int num9 = 0;
				// Only the first iteration runs because of the return at the end of the body, so j
				// is always the selected index; if that index is at or past Size(), nothing is
				// drawn here.
				for( int j = MakingForm.listDishNow_ + MakingForm.select_ ; j < GameForm.availDish_.Size() ; j++ ) {
					int num11 = 0;
					int offsetX = 0x40;
					int offsetY = -22;
					int x = 0x22;
					int num13 = 0x78;
					int num14 = 30;
					int num15 = -20;
					g.SetColor( 0xff , 0xff , 0xff );
					// Frame box from these values: x = 33 + (44 - 15) = 62, y = 119 + (-42 + 10) =
					// 87, size 113 by 61; the same rectangle is filled white, then outlined.
					g.FillRect( ( x - 1 ) + ( ( offsetX - 20 ) - ( num14 / 2 ) ) , ( num13 - 1 ) + ( ( offsetY - 20 ) - ( num15 / 2 ) ) , 0x53 + num14 , 0x51 + num15 );
					g.SetColor( 190 , 180 , 150 );
					g.DrawRect( ( x - 1 ) + ( ( offsetX - 20 ) - ( num14 / 2 ) ) , ( num13 - 1 ) + ( ( offsetY - 20 ) - ( num15 / 2 ) ) , 0x53 + num14 , 0x51 + num15 );
					g.SetColor( 0 , 0 , 0 );
					// Clip for the dish image: origin (63, 78), size 112 by 67, so a large sprite
					// cannot spill past the frame.
					g.SetClip( x + offsetX - 20 - ( num14 / 2 ) , num13 + offsetY - 30 - ( num15 / 2 ) , 0x52 + num14 , 0x57 + num15 );
					int num16 = 0;
					// Material id 15 is drawn 10 pixels lower than the others.
					if( ((data.Material)GameForm.availDish_.ElementAt( j )).id_ == 15 ) {
						num16 = 10;
					}
					// Centres the image in a 42 by 28 area; a 30-pixel-wide image gives (42 - 30)
					// / 2 = 6.
					num11 = ( 0x2a - main.AppData.resMaterial_.img[ data.Material.GetImgId( ((data.Material)GameForm.availDish_.ElementAt( j )).id_ ) ].GetWidth() ) / 2;
					num9 = ( 0x1c - main.AppData.resMaterial_.img[ data.Material.GetImgId( ((data.Material)GameForm.availDish_.ElementAt( j )).id_ ) ].GetHeight() ) / 2;
					num9 += num16;
					main.AppData.resMaterial_.DrawSeb( g , (float)( ( x + num11 ) + offsetX ) , (float)( ( ( num13 + num9 ) + offsetY ) + 5 ) , ((data.Material)GameForm.availDish_.ElementAt( j )).id_ );
					g.ClearClip();
					g.DrawString( LF( ",+13" ) , data.Material.GetName( ((data.Material)GameForm.availDish_.ElementAt( j )).id_ ) , 120f , 62f , 2 );
					if( this.page_ == 0 ) {
						string s = string.Empty;
						string s2 = string.Empty;
						// The description is picked by material id; any id not listed leaves s
						// empty, so an empty line is drawn.
						switch( ((data.Material)GameForm.availDish_.ElementAt( j )).id_ ) {
						case 3:
							s = "一般的なケーキ皿";
							break;

						case 12:
							s = "大きいお菓子を載せる立派な皿";
							break;

						case 15:
							s = "冷たいお菓子に合うガラス皿";
							break;

						case 19:
							s = "わびさびを感じる巨匠の逸品";
							break;

						case 55:
							s = "優勝記念にもらった金ピカな皿";
							break;

						case 74:
							s = "高級感のあるエレガントな皿";
							break;

						case 77:
							s = "お菓子が際立つｽﾀｲﾘｯｼｭな黒い皿";
							break;

						case 89:
							s = "銀河のように広い味わいを演出";
							break;

						case 90:
							s = "ポップで明るいカラフルな皿";
							break;

						case 91:
							s = "金箔が張られた和風な漆塗りの皿";
							break;
						}
						g.DrawString( s , 120f , 180f , 2 );
					} else if( this.page_ == 1 ) {
					}
					num3++;
					int num17 = 0x24;
					int num18 = 0x9c;
					main.AppData.resCom_.DrawSeb( g , (float)num17 , (float)num18 , 134 );
					// size_ 3 selects the first label; every other size shows the second.
					if( ((data.Material)GameForm.availDish_.ElementAt( j )).size_ == 3 ) {
						g.DrawString( "大" , (float)( num17 + 62 ) , (float)( num18 + 3 ) , 2 );
					} else {
						g.DrawString( "中" , (float)( num17 + 62 ) , (float)( num18 + 3 ) , 2 );
					}
					int num19 = 0x7e;
					int num20 = 0x9c;
					int cost_ = ((data.Material)GameForm.availDish_.ElementAt( j )).cost_;
					// When this save flag equals 1, the displayed cost is one higher than the
					// material's cost_.
					if( MyFormBase.apdat_.save_.ints[ 0x62 ] == 1 ) {
						cost_++;
					}
					main.AppData.resCom_.DrawSeb( g , (float)num19 , (float)num20 , 135 );
					if( MyFormBase.Jp() ) {
						// In the Japanese layout the unit sprite shifts 3 pixels further right
						// once the cost has two digits.
						if( cost_ >= 10 ) {
							main.AppData.resCom_.DrawSeb( g , (float)( num19 + 68 ) , (float)( num20 + 4 ) , 0xac );
						} else {
							main.AppData.resCom_.DrawSeb( g , (float)( num19 + 65 ) , (float)( num20 + 4 ) , 0xac );
						}
					}
					main.AppData.GetInstance().DrawNumImage( g , 120 , (long)cost_ , num19 + 57 , num20 + 4 , 2 );
					int x_ = 15;
					int num23 = 59;
					main.AppData.resEffect_.DrawSeb( g , (float)x_ , (float)num23 , 55 , 0 );
					// Indexed by select_ + listDishNow_ instead of j; on the only iteration both
					// are the same.
					int dishMakePoint = data.Material.GetDishMakePoint( ((data.Material)GameForm.availDish_.ElementAt( MakingForm.select_ + MakingForm.listDishNow_ )).id_ );
					main.AppData.GetInstance().DrawNumImage( g , 214 , (long)dishMakePoint , x_ + 57 , num23 + 4 , 2 );
					if( !flag ) {
						// The arrows bob outward by (frame_ % 20) / 5, which is 0 to 3 pixels and
						// steps every 5 frames.
						GameView.AddTouch( g , 1 , 120 - ARROR_WIDTH - 6 - ( this.frame_ % 20 ) / 5 , 47 , main.AppData.resCom_.seb[ 16 ] , 3 , 16 );
						GameView.AddTouch( g , 1 , 120 + ARROR_WIDTH + 3 + ( this.frame_ % 20 ) / 5 , 47 , main.AppData.resCom_.seb[ 16 ] , 2 , 18 );
					}
					// While reduceMakePointFrame_ is nonzero, the price button is swapped for a
					// start label.
					if( reduceMakePointFrame_ == 0 ) {
						int dishPrice = data.Material.GetDishPrice( ((data.Material)GameForm.availDish_.ElementAt( j )).id_ );
						string source = main.AppData.CommaSeparate( dishPrice );
						// A free dish is greyed only when its make points exceed
						// GameForm.GetMakePointLimit(); otherwise it gets a 58 by 16 highlight and
						// a cursor sprite.
						if( dishPrice == 0 ) {
							if( dishMakePoint > GameForm.GetMakePointLimit() ) {
								g.SetColor( main.AppData.COLOR_TEXT_GRAY );
								g.DrawString( "使用する" , 120f , 203f , 2 );
							} else {
								g.SetColor( main.AppData.COLOR_SELECT_FILL );
								g.FillRect( 0x5b , 0xc9 , 0x3a , 0x10 );
								g.SetColor( main.AppData.COLOR_TEXT_BLACK );
								g.DrawString( "使用する" , 120f , 203f , 2 );
								main.AppData.resCom_.seb[ 6 ].Draw( g , 155f , 208f , main.AppData.resCom_.img , -1 );
							}
						} else if( dishMakePoint > GameForm.GetMakePointLimit() ) {
							g.SetColor( main.AppData.COLOR_TEXT_GRAY );
							g.DrawString( LT( "<0>で使用する" , source + MyFormBase.apdat_.GetCurrncy() + string.Empty ) , 120f , 203f , 2 );
						} else if( dishPrice > MyFormBase.apdat_.GetNowMoney() ) {
							g.SetColor( main.AppData.COLOR_TEXT_GRAY );
							g.DrawString( LT( "<0>で使用する" , source + MyFormBase.apdat_.GetCurrncy() + string.Empty ) , 120f , 203f , 2 );
						} else {
							g.SetColor( main.AppData.COLOR_SELECT_FILL );
							g.FillRect( 46f , 202f , 148f , 14f );
							g.SetColor( main.AppData.COLOR_TEXT_BLACK );
							g.DrawString( LT( "<0>で使用する" , source + MyFormBase.apdat_.GetCurrncy() + string.Empty ) , 120f , 203f , 2 );
							main.AppData.resCom_.seb[ 6 ].Draw( g , 195f , 208f , main.AppData.resCom_.img , -1 );
						}
					} else {
						g.SetColor( main.AppData.COLOR_TEXT_BLACK );
						g.DrawString( "創作開始!!" , 120f , 203f , 2 );
					}
					GameForm.SetShowMakePointTime( 1 );
					int num26 = 40;
					int width = 30;
					// Touch area 80 by 30 centred on (120, 209): x from 80 to 160 and y from 194
					// to 224.
					GameView.AddTouch( g , 2 , 120 - num26 , 209 - ( width / 2 ) , num26 * 2 , width );
					// During the weekly bonus the banner colour flips every 14 frames.
					if( main.AppData.WeeklyBonusNow( 4 ) ) {
						int num27 = 10;
						int num28 = 10;
						if( ( ( this.frame_ / 14 ) % 2 ) == 0 ) {
							g.SetColor( 0xff , 0xc6 , 0x41 );
						} else {
							g.SetColor( 0xff , 0xfd , 150 );
						}
						g.FillRect( (float)( 0x2e - num27 ) , (float)( 0xe9 - num28 ) , (float)( 0x93 + ( num27 * 2 ) ) , 19f );
						GameForm.DrawYoubiInfo2( g , 0x3a , 0xe1 , 6 );
					}
					return;
				}
			}
			if( this.type_ == TYPE_SELECT_KYOUKA_COURSE ) {
				this.DrawSelectKyoukaCourse( g );
				GameForm.SetShowMakePointTime( 1 );
				GameForm.DrawMakePoint( g , 4 , 3 );
			} else if( this.type_ == 0x73 ) {
				g.SetClip( 0f , 0f , 240f , 240f );
				// Scrolling background offset; C# % keeps the dividend's sign, so the value runs
				// from 0 to -31. For example charamakeFrame_ 200 gives -50 % 32 = -18.
				int num29 = ( -charamakeFrame_ / 4 ) % 0x20;
				main.AppData.resEffect_.DrawSeb( g , (float)num29 , (float)num29 , 0x5e , 0 );
				g.ClearClip();
				this.DrawCharaMakeMenuWindow( g );
			} else if( ((this.type_ == TYPE_CHARA_MAKE_UPPER) || (this.type_ == TYPE_CHARA_MAKE_LOWER)) || (this.type_ == 0x72) ) {
				g.SetClip( 0f , 0f , 240f , 240f );
				int num30 = ( -charamakeFrame_ / 4 ) % 0x20;
				main.AppData.resEffect_.DrawSeb( g , (float)num30 , (float)num30 , 0x5e , 0 );
				g.ClearClip();
				this.DrawCharaMakeWindow( g );
			} else if( ((((((this.type_ == 0x17) || (this.type_ == 0x24)) || ((this.type_ == 0x26) || (this.type_ == 70))) || (this.type_ == 0x2a)) || (this.type_ == 0x2f)) || ((this.type_ == 0x43) || (this.type_ == 100))) || ((this.type_ == 0x6f) || (this.type_ == TYPE_OKASHI_OSUSUME_INFO)) ) {
				// Type 70 draws the move order selector first, then the shared okashi info on top.
				if( this.type_ == 70 ) {
					this.DrawMoveOrderSelect( g , false );
				}
				this.DrawOkashiInfo( g );
			} else if( this.type_ == 0x2b ) {
				this.DrawMedalInfo( g , 0 , 0 );
				this.DrawChangeShelf( g );
			} else if( this.type_ == 0x19 ) {
				this.DrawMenu( g , 1 );
				GameView.AddTouch( 4 , 11 , TouchOption.Create( 2 ) );
			} else if( this.type_ == 0x30 ) {
				this.DrawMenu( g , 1 );
				GameView.AddTouch( 4 , 11 , TouchOption.Create( 2 ) );
			} else if( this.type_ == 30 ) {
				this.DrawMenu( g , 1 );
				GameView.AddTouch( 4 , 11 , TouchOption.Create( 2 ) );
			} else if( this.type_ == 0x2d ) {
				this.DrawMenu( g , 1 );
			} else if( this.type_ == 0x33 ) {
				this.DrawMenu( g , 1 );
				GameView.AddTouch( 4 , 11 , TouchOption.Create( 2 ) );
			} else if( this.type_ == 0x36 ) {
				this.DrawMenu( g , 0 );
			} else if( this.type_ == 0x37 ) {
				this.DrawGetNewMaterialWindow( g );
			} else if( this.type_ == 0x3a ) {
				this.DrawClearPoint( g );
			} else if( this.type_ == 0x3b ) {
				this.DrawMenu( g , 1 );
				GameView.AddTouch( 4 , 11 , TouchOption.Create( 2 ) );
			} else if( this.type_ == 0x4a ) {
				this.DrawDendouWindow( g );
				GameForm.SetShowMakePointTime( 1 );
				GameForm.DrawMakePoint( g , 4 , 3 );
			} else if( this.type_ != 0x74 ) {
				if( this.type_ == TYPE_TAP_JOY ) {
					int[] ary = this.DrawWindow( g , 0xd4 , 0x66 , "Tapjoy" , 5 , 6 , 7 , WNDFLAG_BOX );
					g.SetColor( Graphics.GetColorOfRGB( 30 , 30 , 30 ) );
					int num32 = 0x66;
					int num33 = 0x78;
					string text = system.BririlinText.LT( "通信中" );
					g.DrawString( LF( ",-20" ) , text , num32 , num33 , 1 );
					Font font2 = g.GetFont( null );
					// The dots start right after the measured width of the text, so they stay
					// attached at any text length.
					int x = num32 + font2.StringWidth( LF( ",-20" ) , text );
					text = string.Empty;
					// (frame_ / 4) % 4 gives 0 to 3 dots, changing every 4 frames.
					int num35 = ( this.frame_ / 4 ) % 4;
					for( int k = 0 ; k < num35 ; k++ ) {
						text = text + ".";
					}
					g.DrawString( text , x , num33 );
				} else if( this.type_ == TYPE_CHECK_VERSION ) {
				}
			}
		}

		//データ開放
		public override bool Finish() {
			// Base cleanup runs first; the type-specific resets below only touch this form's own
			// fields and statics.
			base.Finish();
			reduceEffectBoost_ = false;
			fps30Now_ = false;
			if( !nowPlaySoundYet ) {
				nowPlaySoundYet = true;
			}
			//選択したレシピのzure
			switch( type_ ) {
			case 23:
			case 36:
			case 38:
			case 42:
			case TYPE_OKASHI_MOVESALE_INFO_SET://67
			case 100:
			case 111:
				// Stores how far the current recipe selection is from selected_; type 47 does the
				// same with nowAllRecipeSelectId.
				recipeZureAmount = nowSelectRecipeNo_ - selected_;
				break;
			case TYPE_MOVE_SALES_RESULT://71
				dontShowSoftCheer_ = false;
				break;
			case TYPE_MOVE_SALES_TRESURE_RESULT://73
				CheckGetAutoItem();
				break;
			case 0://ゲーム画面
				// Moves moveSalesFailedBefore_ from 1 to 2 only when humanCharaIndex_ is 126;
				// other values are left as they are.
				if( humanCharaIndex_ == 126 && GameForm.moveSalesFailedBefore_ == 1 ) {
					GameForm.moveSalesFailedBefore_ = 2;
				}
				break;
			case 47://NEWレシピコンク
				recipeZureAmount = nowAllRecipeSelectId - selected_;
				break;
			case 1://移動販売
				// The back-black check runs only if one of the move sale windows was showing, and
				// both flags are cleared first.
				if( drawMoveSaleWindow_ || drawMoveSaleWindow_noitem_ ) {
					drawMoveSaleWindow_ = false;
					drawMoveSaleWindow_noitem_ = false;
					GameForm.CheckMoveSalesBackBlack();
				}
				if( back_black_special == 2 ) {
					back_black_special = 0;
				}
				break;
			case 65://移動販売開始前の確認
				thisLogIsNowMove_ = false;
				fps30Now_ = false;
				break;
			case 20://POP&RankTop
				back_black = 0;
				back_black_special = 0;
				break;
			case 44://WaitingSubForm
				concourTurbo_ = false;
				break;
			case 46://投資
				DoDelNewIconInvest();
				break;
			case 15://ショップ
				DoDelNewIconShop();
				break;
			case 13://Concour
				DoDelNewIconConcour();
				break;
			case 35://Material
				DoDelNewIconMaterial();
				break;
			case 34://Production
				DoDelNewIconProduction();
				break;
			case 32://KYAKU
				// Clears the chosen human and GameForm.touchHuman_ so a later screen does not
				// reuse them.
				DoDelNewIconKyaku();
				humanId_ = -1;
				GameForm.touchHuman_ = null;
				break;
			case 14://Part
				DoDelNewIconClerk();
				humanId_ = -1;
				break;
			case TYPE_INTERIOR_SELECT_GENKAN:
				DoDelNewIconInteriorGenkan();
				break;
			case TYPE_INTERIOR_SELECT_HASHIRA:
				DoDelNewIconInteriorHashira();
				break;
			case TYPE_INTERIOR_SELECT_HISASHI:
				DoDelNewIconInteriorHisashi();
				break;
			case TYPE_INTERIOR_SELECT_INNER_SHOP:
				DoDelNewIconInteriorInnerShop();
				break;
			case TYPE_INTERIOR_SELECT_KADAN:
				DoDelNewIconInteriorKadan();
				break;
			case TYPE_INTERIOR_SELECT_SHUTTER:
				DoDelNewIconInteriorShutter();
				break;
			case TYPE_INTERIOR_SELECT_TABLE:
				DoDelNewIconInteriorTable();
				break;
			case TYPE_INTERIOR_SELECT_YANE:
				DoDelNewIconInteriorYane();
				break;
			case TYPE_SPECIAL_MINI_WINDOW_GET_TICKET:
				// The held tickets are credited when the form closes, then zeroed so a second
				// Finish adds nothing.
				MyFormBase.apdat_.AddPlatinumMedal( tempGetTicket );
				tempGetTicket = 0;
				break;
			}
			// scrollLog_ is reset for every type, including types with no case.
			scrollLog_ = 0;
			return true;
		}

		public override bool Resume() {
			base.Resume();
			return true;
		}
		//Time経過
		public override bool Update() {
			// Only the move sales result screen keeps frameSkipSubForm_ as set elsewhere; every
			// other type runs _update once per Update.
			if( type_ != TYPE_MOVE_SALES_RESULT ) {
				frameSkipSubForm_ = 1;
			}
			for( int i = 0 ; i < frameSkipSubForm_ ; i++ ) {
				_update();
			}
			//サブボタン動きディレイ
			if( subBTNtime != 0 ) {
				// Counts down by 0.16 per Update and clamps at 0; for example 0.5 becomes 0.34,
				// 0.18, 0.02, then 0.
				subBTNtime -= 0.16f;
				if( subBTNtime <= 0 ) {
					subBTNtime = 0;
				}
			}
            // MailsDataGet 1 means the mail data arrived; any other positive value is handled as a
            // failure. It is reset to 0 in both cases so each result is handled once.
            if (MailManager.MailsDataGet > 0)
			{
				if( MailManager.MailsDataGet == 1 ){
					MailManager.MailsDataGet = 0;
					// If the list is empty, the flag is still cleared but no message is shown.
					if( MailManager.MailsData.Count > 0 ){
						string info = "获得物品：";
						foreach( MailManager.PlayerMailGoods goods in MailManager.MailsData ){
							// Only goodsID 100 with a positive count is credited, as platinum
							// medals; other goods only get cleared.
							if( goods.goodsID == 100 && goods.goodsNum > 0 ){
								info += " 票券 " + goods.goodsNum + "张    ";
								main.AppData.GetInstance().AddPlatinumMedal( goods.goodsNum );
							}
						}
						// The list is cleared before saving, so the same goods are not credited
						// again on the next Update.
						MailManager.MailsData.Clear();
						MyFormBase.apdat_.SaveGame();
						MyFormBase.apdat_.SaveSystem();
						Push( info );
					}
				}else{
					MailManager.MailsDataGet = 0;
					Push("领取附件失败！");
				}
			}
			//	主动使用兑换码
			if( MonkeyGameLog.DuihuanmaGet > 0 ){
				if( MonkeyGameLog.DuihuanmaGet == 1 ){
					MonkeyGameLog.DuihuanmaGet = 0;
					if( MonkeyGameLog.DuihuamaData.Count > 0 ){
						string info = "获得物品：";
						foreach( MonkeyGameLog.PlayerDuihuanmaGoods goods in MonkeyGameLog.DuihuamaData ){
							if( goods.goodsID == 100 && goods.goodsNum > 0 ){
								main.AppData.GetInstance().AddPlatinumMedal( goods.goodsNum );
								info += " 票劵 " + goods.goodsNum + "枚";
								Debug.LogWarning( "或得奖牌" + goods.goodsNum );
							}
						}
						MonkeyGameLog.DuihuamaData.Clear();
						main.AppData.GetInstance().SaveSystem();
						main.AppData.GetInstance().SaveGame();

						Push( info );
					}
				}else{
					MonkeyGameLog.DuihuanmaGet = 0;
					Push("无效兑换码");
				}
			}
			// The mail list form closes itself by popping the form stack when IsPushSoftLabel(3)
			// reports true.
			if( this.type_ == Type_MailList ){
				if( MyFormBase.apdat_.IsPushSoftLabel( 3 ) ){
			        FormManager formManager = FormManager.GetInstance();
        			formManager.Pop();
				}
			}
			return true;
		}
	}
}
