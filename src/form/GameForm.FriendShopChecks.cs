/*
 * Extends the game form with drawing of a friend's shop and a set of progress checks.
 * DrawFriendShopInterior turns a friend's hall-of-fame points into a level, derives shelf kind and
 * shelf and plant counts from it, and paints the room into a shifted, clipped viewport before
 * restoring the origin. Most Check methods are one-shot unlocks: each is guarded by a flag_list
 * entry or a countdown field, pushes talk or event forms onto the form stack, and then sets its
 * flag so it never fires again. The travelling-sale helpers compare the sale end time with the app
 * clock. The daily-reward and ad methods keep their day stamps, counters and cooldown in
 * save_.ints slots 186 and 204 to 207.
 */
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Three switches turn the points into kind (passed to SetMaxAboutKind), num1 (how many of
		/// seven shelf slots are drawn) and num2 (plants per row). For example, 4000 points reach
		/// the 3000 branch, giving level 4, then kind 5, num1 5 and num2 3. Each switch lists every
		/// level from 0 to 10, so no level falls through to a default.
		/// </summary>
		public static void DrawFriendShopInterior( bririlin.unity.ui.Graphics g, data.Sweets friendSweets, int[] interiorData, int gameHeight, int dendouPoint)
		{
			// ゲーム内ショップにフレンドのお菓子を表示

			temp_shelf_friend.available_ = true;
			// temp_shelf_friend is a single static shelf that is overwritten on every call. Only
			// the last friend drawn remains in it.
			temp_shelf_friend.goods_ = friendSweets;

			int level = 0;
			if(dendouPoint >= PRODUCTION_9_NEED_EXP){
				level = 10;
			}else if(dendouPoint >= 100000){
				level = 9;
			}else if(dendouPoint >= 50000){
				level = 8;
			}else if(dendouPoint >= 20000){
				level = 7;
			}else if(dendouPoint >= 10000){
				level = 6;
			}else if(dendouPoint >= 5000){
				level = 5;
			}else if(dendouPoint >= 3000){
				level = 4;
			}else if(dendouPoint >= 1000){
				level = 3;
			}else if(dendouPoint >= 500){
				level = 2;
			}else if(dendouPoint >= 100){
				level = 1;
			}else{
				level = 0;
			}

			// 殿堂ポイントによりお菓子の段数
			int kind = 0;
			switch(level){
				case 9:
				case 10: 	kind = 9; break;

				case 6:
				case 7:
				case 8: 	kind = 3; break;

				case 3:
				case 4:
				case 5: 	kind = 5; break;

				case 0:
				case 1:
				case 2: 	kind = 1; break;
			}

			int num1 = 0;
			switch(level){
				case 9:		
				case 10: 	num1 = 7; break;

				case 6:
				case 7:
				case 8:		num1 = 6; break;

				case 4:		
				case 5: 	num1 = 5; break;

				case 2:		
				case 3: 	num1 = 4; break;

				case 0:		
				case 1: 	num1 = 3; break;
			}

			// num2 starts at 2 and never goes below 2, so the two inner plants are always drawn.
			// num2 of 3 adds the left outer plant and 4 adds the right outer one.
			int num2 = 2;
			switch(level){
				case 6:
				case 7:
				case 8:
				case 9:
				case 10: num2 = 4; break;

				case 3:		
				case 4: 	
				case 5: 	num2 = 3; break;

				case 0:		
				case 1: 	
				case 2: 	num2 = 2; break;
			}

			// 棚は固定値・過去ここを数値で上手くいかず変更しないこと
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			// The origin is moved 13 pixels up for the whole drawing and restored at the end from
			// ox and oy. Any early exit between here and there would leave later drawing shifted.
			g.SetOrigin(ox, oy-13);
			// The clip covers 225 by 184 pixels from (7,39). It is cleared before the frame
			// rectangle is drawn, so the border is not cut off.
			g.SetClip(7,39, 224+1, 183+1);

			// dy is a shared downward offset added to nearly every y coordinate below, so changing
			// it moves the whole room.
			int dy = 17;

			g.DrawImage( main.AppData.resBack_.img[1], 18, 46+dy );

			int xQuotient = 9;
			// Draws 17 copies of one frame spaced 9 pixels apart horizontally.
			for( int j = 0; j < 17; j++ ){
				main.AppData.resCom_.seb[FLAG_HISYOKO_INVEST].DrawFrame(g, FIRST_ROLE_CHANGE+j*xQuotient-5, FLAG_ADD_LIMIT_9999+dy, main.AppData.resCom_.img, 0, -1);
			}

			int yQuotient = 6;
			// Draws five copies of one frame, each 2 pixels further right and 6 pixels further
			// down, forming a diagonal.
			for( int k = 0; k < 5; k++ ){
				main.AppData.resCom_.seb[FLAG_ACHIEVE_ELE_SCHOOL_1].DrawFrame(g, 204+k*2-5, FLAG_ADD_LIMIT_9999+k*yQuotient+dy, main.AppData.resCom_.img, 0, -1);
			}

			main.AppData.resCom_.DrawSeb(g, 59, FLAG_ITEM_TO_CLERK_AVAILABLE+dy-18+1, FLAG_ITEM_TO_CLERK_AVAILABLE, 0);
			main.AppData.resCom_.DrawSeb(g, 91, FLAG_ITEM_TO_CLERK_AVAILABLE+dy-18+1, FLAG_ITEM_TO_CLERK_AVAILABLE, 0);
			main.AppData.resCom_.DrawSeb(g, 123, FLAG_ITEM_TO_CLERK_AVAILABLE+dy-18+1, FLAG_ITEM_TO_CLERK_AVAILABLE, 0);
			main.AppData.resCom_.DrawSeb(g, 155, FLAG_ITEM_TO_CLERK_AVAILABLE+dy-18+1, FLAG_ITEM_TO_CLERK_AVAILABLE, 0);

			g.DrawImage( main.AppData.resBack_.img[8], 59, 91+dy );

			// interiorData must hold at least eight entries, because index 7 is read. Index 5 is
			// not used here.
			int wallPaper = interiorData[ 0 ];
			int carpet 	= interiorData[ 1 ];
			int clock 	= interiorData[ 2 ];
			int mezuki 	= interiorData[ 3 ];

			int lamp 	= interiorData[ 4 ];
			int goods 	= interiorData[ 6 ];
			int flower 	= interiorData[ 7 ];

			// Each furniture DrawSeb call takes a sheet index (12, 5, 6, 7, 8, 9) and the variant
			// chosen by the friend's interior data.
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 12, mezuki);

			// 壁紙 interior
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 5, wallPaper);

			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 6, flower);
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 7, carpet);

			// 掛け時計
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 8, clock);

			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 9, lamp);

			g.DrawImage( main.AppData.resBack_.img[5], 0, FLAG_TUT_SELECT_MOVE_EQUIP-1+dy-FLAG_AWARD_FIRST );	// 後ろの壁

			main.AppData.resBack_.DrawSeb(g, 0, FLAG_TUT_SELECT_MOVE_EQUIP-1+dy, 10 );	// 窓

			// カウンター
			g.DrawImage( main.AppData.resBack_.img[7], 146, FLAG_ADD_CONCOUR_9-1+dy );

			// コウチ
			g.DrawImage( main.AppData.resBack_.img[2], 147, FLAG_TUT_SELECT_MOVE_PLACE-1+dy );

			// フレンドお菓子表示
			temp_shelf_friend.kind_ = kind;
			// SetMaxAboutKind sets maxAmountsOfGoods_ for this kind. Copying that value into
			// amountsOfGoods_ makes every friend shelf drawn here hold the full amount.
			temp_shelf_friend.SetMaxAboutKind(kind);
			temp_shelf_friend.amountsOfGoods_ = temp_shelf_friend.maxAmountsOfGoods_;

			// The three top-row shelves need num1 of 7, 6 and 5. The bottom row needs 3, 2, 2 and
			// 4. num1 is never below 3, so at least three bottom shelves always appear, and level
			// 10 shows all seven.
			if( num1>=7)temp_shelf_friend.Draw( g, 20, FLAG_ADD_CONCOUR_11+dy-3, 0 );
			if( num1>=6)temp_shelf_friend.Draw( g, FLAG_CONCOUR_WIN_51, FLAG_ADD_CONCOUR_11+dy-3, 0 );
			if( num1>=5)temp_shelf_friend.Draw( g,100, FLAG_ADD_CONCOUR_11+dy-3, 0 );

			if( num1>=3)temp_shelf_friend.Draw( g, 20, FLAG_ADD_CONCOUR_11+dy-3+36, 0 );
			if( num1>=2)temp_shelf_friend.Draw( g, FLAG_CONCOUR_WIN_51, FLAG_ADD_CONCOUR_11+dy-3+36, 0 );
			if( num1>=2)temp_shelf_friend.Draw( g, FLAG_FIRST_STOP_JP, FLAG_ADD_CONCOUR_11+dy-3+36, 0 );
			if( num1>=4)temp_shelf_friend.Draw( g,180, FLAG_ADD_CONCOUR_11+dy-3+36, 0 );

			// 観葉植物
			int dx = -5;
			int dy1 = -16;

			if( num2>=3)main.AppData.resFurniture_.DrawSeb(g, 30+dx-2+12+2-2, 198+dy1, 1, goods);
			main.AppData.resFurniture_.DrawSeb(g, FLAG_MAKE_S+dx-2+10+2-2, 198+dy1, 1, goods);

			// Flip mode mirrors the right-hand plants. It is set back to 0 afterwards, otherwise
			// every later draw would also be mirrored.
			g.SetFlipMode( 1 );
			main.AppData.resFurniture_.DrawSeb(g, FLAG_YOBI_21+dx+2-10-4+2, 198+dy1, 1, goods);
			if( num2>=4)main.AppData.resFurniture_.DrawSeb(g, 210+dx+2-12-4+2, 198+dy1, 1, goods);

			g.SetFlipMode( 0 );

			// The second plant row uses sheet 11 and new offsets, repeating the same
			// left/flipped-right pattern and num2 rules.
			dx = -12;
			dy1 = -7;

			if( num2>=3)main.AppData.resFurniture_.DrawSeb(g, 30+dx-2, 198+dy1, 11, goods);
			main.AppData.resFurniture_.DrawSeb(g, FLAG_MAKE_S+dx-2, 198+dy1, 11, goods);

			g.SetFlipMode( 1 );
			main.AppData.resFurniture_.DrawSeb(g, FLAG_YOBI_21+dx+2, 198+dy1, 11, goods);
			if( num2>=4)main.AppData.resFurniture_.DrawSeb(g, 210+dx+2, 198+dy1, 11, goods);

			g.SetFlipMode( 0 );

			g.ClearClip();
			g.SetColor( DISCOVER_PROG_SOUFFLE_NEW7, 12, 8 );
			g.DrawRect( 7,39+(0), 224, 183 );
			g.SetOrigin(ox,oy);
		}
		/// <summary>
		/// Passes myselfSweets to CopySweets on the object the caller supplies. Nothing is
		/// returned, so setSweets must be non-null.
		/// </summary>
		public static void SetMyShopOsusumeSweets( data.Sweets setSweets ){
			// 自分の商品を渡して受け取る。
			setSweets.CopySweets( myselfSweets );
		}

		/// <summary>
		/// Calls the base Suspend first, then saves only if this form is on top of the form stack,
		/// so a suspend while a sub form is open does not save. Save exceptions are logged and
		/// swallowed, so Suspend itself never throws from the save.
		/// </summary>
		public override void Suspend(){
			// 途中でLVを上げた場合跨いでしまいＬＶアップしなくなる事に対処
			base.Suspend();

			try{
				if (formMan_.GetTopForm() == this){
					apdat_.SaveGame(true);
				}
			} catch (System.Exception e) {
				bririlin.unity.util.Log.Info(e);
			}
		}



		/// <summary>
		/// The level thresholds are tested in a fixed order. The first wallpaper the player lacks
		/// at or below their level is granted with carpet 6, its two forms are pushed, and the
		/// method returns. At most one interior is granted per call, so repeated calls hand out the
		/// rest one by one.
		/// </summary>
		public void CheckMoveLvAndGetInterior(){

			int WallPaper	= -1;
			int Carpet		= -1;

			if( GetMoveSaleLv() >= DISCOVER_PROG_BABAROA ){
				WallPaper 	= 0;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
			if( GetMoveSaleLv() >= 21 ){
				WallPaper 	= 1;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
			if( GetMoveSaleLv() >= 25 ){
				WallPaper 	= 2;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
			if( GetMoveSaleLv() >= 17 ){
				WallPaper 	= 4;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
			if( GetMoveSaleLv() >= 29 ){
				WallPaper 	= 5;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
			if( GetMoveSaleLv() >= 5 ){
				WallPaper 	= 6;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
			if( GetMoveSaleLv() >= 11 ){
				WallPaper 	= 7;
				Carpet 		= 6;
				if( !data.GatyaItem.CheckHaveInterior( WallPaper, Carpet ) ){
					main.AppData.EnableInterior( WallPaper,  Carpet );
					Push(SubForm.MakeTalkForm(
						"店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。" ));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！" ) );
					return;
				}
			}
		}

		/// <summary>
		/// First of a pair. When the evolve ticket counter is positive, this pushes the opening
		/// talk and sets getEvolveTicket_ so that CheckEvolveGetTicket_2 completes the grant. Call
		/// it before _2.
		/// </summary>
		public void CheckEvolveGetTicket_1(){

			if( apdat_.GetEvolveGetTicket() > 0 ){
				Push(SubForm.MakeTalkForm(

					"あ、先ほどの創作中に新ﾚｼﾋﾟが発見されたことを祝い、ﾊﾟﾃｨｼｴ協会から…"
				));

				getEvolveTicket_ = true;
			}
		}
		/// <summary>
		/// Runs only after _1 has set the flag. It shows the ticket message (with the rate replaced
		/// by 2 outside Japanese), clears the flag, adds the computed rate in platinum medals and resets the counter,
		/// so the grant happens once per counter value.
		/// </summary>
		public void CheckEvolveGetTicket_2(){

			if( getEvolveTicket_ ){
				string str = MyFormBase.LT(

					"なんと、<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を<br>2枚手に入れました!!"
				);

				if( ! Jp() ){
					str = main.AppData.ReplaceRate( str, 2 );
				}

				Push(SubForm.MakeEventForm( str ));

				getEvolveTicket_ = false;

				int rate = main.AppData.TicketRate( apdat_.GetEvolveGetTicket() );

				apdat_.AddPlatinumMedal(rate);
				
				apdat_.InitEvolveGetTicket();
			}
		}


		/// <summary>
		/// Three independent milestones at 10, 20 and 5 total login days, each guarded by its own
		/// flag. A player at 20 or more days with none of them seen gets all three talks in one
		/// call, queued in the order 10, 20, 5.
		/// </summary>
		public void CheckLoginAmount(){

			if( flag_list[FLAG_DENDOU_APPEAR] == false ){
				if( apdat_.GetTotalLoginAmount() >= 10 ){

					Push(SubForm.MakeTalkForm(
						"さらに何か封筒が届きました。ログイン通算<co=0066cc>10日</co>特典で…<br><co=0066cc>殿堂ﾁｬﾚﾝｼﾞ</co>開催のお知らせと書いてあります。\t未発見の食材も自由に組み合わせて調理を楽しめる会で、なんと賞品も出るみたいです!!\tさっそく画面下の、<br>｢<co=0066cc>お菓子</co>｣-｢<co=0066cc>殿堂ﾁｬﾚﾝｼﾞ</co>｣を選んでみましょう!!" ));

					apdat_.AddPopup("ﾒﾆｭｰに「殿堂ﾁｬﾚﾝｼﾞ」を追加", FLAG_ADD_KOKOROE );

					flag_list[FLAG_DENDOU_APPEAR] = true;
				}
			}
			if( flag_list[FLAG_LABO_AVAILABLE] == false ){
				if( apdat_.GetTotalLoginAmount() >= 20 ){

					Push(SubForm.MakeTalkForm( FLAG_FIRST_MONEY_MINUS_2,
						"こんにちは。<br>ログイン通算が<co=0066cc>20日</co>を達成したと聞いてやって来ました。\t長く遊んで頂いている感謝の気持ちを込めて…<co=0066cc>レシピラボ</co>を開設しました。私はそこの受付です!!\tレシピラボでは一度作られたお店の商品を、更に磨くことができちゃいます!!\tコンクールであと一歩だった…<br>そんなときは、ぜひ画面下の<br>｢<co=0066cc>経営</co>｣からラボをご利用下さいませ。では失礼します。" ));

					apdat_.AddPopup("レシピラボが追加されました", FLAG_ADD_KOKOROE );

					flag_list[FLAG_LABO_AVAILABLE] = true;
				}
			}
			if( flag_list[FLAG_ITEM_COMPOSITION_AVAILABLE] == false ){
				if( apdat_.GetTotalLoginAmount() >= 5 ){

					Push(SubForm.MakeTalkForm(
						"おめでとうございます。ログインが<co=0066cc>5日</co>を超えましたね。ここでなんと…\t<co=0066cc>ｱｲﾃﾑ合成</co>が使用可能になったみたいですよ!!画面下の｢ｱｲﾃﾑ｣から開いてみましょう。\t今後も<co=0066cc>ログイン日数</co>が増えるとステキなコマンドが追加される可能性があるとかないとか噂されております。お楽しみに。" ));
					apdat_.AddPopup("ｱｲﾃﾑ合成が使用可能", FLAG_ADD_KOKOROE );

					flag_list[FLAG_ITEM_COMPOSITION_AVAILABLE] = true;
				}
			}
		}

		/// <summary>
		/// Needs addNewMoveItem_ to be set and the item feature not yet unlocked. It then grants
		/// move items 0, 5 and 10, adds a popup and sets the flag so this never repeats.
		/// </summary>
		public void CheckUseItemAvail(){

			if( flag_list[FLAG_USE_ITEM_AVAILABLE] )return;

			if(!addNewMoveItem_)return;
			{
				Push(SubForm.MakeTalkForm(
						"私の方で進めていた調理アイテムの準備が整いました!!\tアイテムは食材や店員の成長にご利用頂ける便利な機能なので<br>うまく活用していきたいですね。\tさっそく画面下の「<co=0066cc>アイテム</co>」からご確認下さい!!" ) );

				AddNewMoveItem(0);
				AddNewMoveItem(5);
				AddNewMoveItem(10);

				apdat_.AddPopup("ﾒﾆｭｰ「ｱｲﾃﾑ」が使用可能", 50 );

				flag_list[FLAG_USE_ITEM_AVAILABLE] = true;
			}
		}

		/// <summary>
		/// Starts only after the item feature is unlocked. The countdown is seeded with JP_POINT_3
		/// when it is zero and decremented in the same call, so the lottery unlock fires on the
		/// JP_POINT_3-th call.
		/// </summary>
		public void CheckGatyaAvailable(){

			if( flag_list[FLAG_GATYA_AVAILABLE] )return;

			if(!flag_list[FLAG_USE_ITEM_AVAILABLE])return;

			if( countGatyaAvail_ == 0 ){
				countGatyaAvail_ = JP_POINT_3;
			}
			if( countGatyaAvail_ > 0 ){
				countGatyaAvail_ --;
				
				if( countGatyaAvail_ == 0 ){
					Push(SubForm.MakeTalkForm(
						"アイテムが使えるようになりましたが、なんとショップにくじびきが追加されましたよ!!\tお菓子作りに役立つステキな賞品が手に入るもようです。\tいまならレアなくじが一回無料で引けるみたいです。<br>画面下の｢ｼｮｯﾌﾟ｣から<co=0066cc>ﾊﾟﾃｨくじ</co>に行ってみましょう!!" ) );

					flag_list[FLAG_GATYA_AVAILABLE] = true;

					apdat_.AddPopup("「ﾊﾟﾃｨくじ」がﾒﾆｭｰに追加", 50 );
				}
			}
		}



		/// <summary>
		/// Counts how many of the first seven shelves in shelf_ are both available and holding
		/// friend sweets. shelf_ must have at least seven elements.
		/// </summary>
		public static int GetAllShelfFriendAmount(){

			int amount = 0;
			for( int i=0; i<7; i++ ){
				if( ((data.Shelf)shelf_.ElementAt( i )).available_ ){
					if( ((data.Shelf)shelf_.ElementAt( i )).goods_.CheckFriendSweets() ){
						amount ++;
					}
				}
			}
			return amount;
		}
		/// <summary>
		/// True while the owned count of permit item FLAG_LAST_CONCOUR_FLAG exceeds the friend
		/// shelves in use. For example, 2 permits and 1 friend shelf give true.
		/// </summary>
		public static bool CheckSetFriendSetable(){

			bool flag = false;

			if( GetKindItem(FLAG_LAST_CONCOUR_FLAG) > GetAllShelfFriendAmount() ){
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// Once item 40 is owned, a countdown of 50 calls runs. It is seeded at 50 and decremented
		/// immediately, so the grant of two permits plus 5 stock comes on the 50th call and the
		/// flag stops any repeat.
		/// </summary>
		public void ShopAddFriendUse(){

			if( CheckHaveItem(40) && !flag_list[FLAG_ADD_SHOP_FRIEND_USE] ){

				if( friendUseCount_ == 0 ){
					friendUseCount_ = 50;
				}
				if( friendUseCount_ > 0 ){
					friendUseCount_ --;
					
					if( friendUseCount_ == 0 ){
						Push(SubForm.MakeTalkForm( FLAG_MAKE_C,
							"こんにちは。お店のｵｽｽﾒお菓子を設定できるようになったみたいですね。他店のレシピを見て買う事もできるようですね。\tそこでフレンド菓子許可証を入荷しました。こちらを購入すると、なんと店内に購入したフレンドのﾚｼﾋﾟを置けちゃいます。\tぜひパンプキン商会へお越しください。" ));
						AddHaveItem(FLAG_LAST_CONCOUR_FLAG);
						AddHaveItem(FLAG_LAST_CONCOUR_FLAG);
						AddItemStock( FLAG_LAST_CONCOUR_FLAG, 5 );
						flag_list[FLAG_ADD_SHOP_FRIEND_USE] = true;
					}
				}
			}
		}

		/// <summary>
		/// The flag is set when the three forms are pushed, not after the character menu finishes.
		/// Closing the menu early still counts as done.
		/// </summary>
		public void CheckCharaMake(){

			if( ! flag_list[FLAG_CHARA_MAKE] ){
				if( CheckHaveItem(40) ){
					Push(SubForm.MakeTalkForm(
						"店長!!<br>フレンドのアプリから見たときの店長の姿を決める時がやってまいりましたよ。\t一度決めると<co=ff0000>変更できない</co>みたいなので注意深くコーディネートしたいですね。" ) );
					Push(SubForm.MakeCharaMakeMenuForm());
					Push(SubForm.MakeTalkForm(
						"ステキです!!ほれぼれしちゃいますよ…ありがとうございました。\tこれからは全国にいるライバル店長に負けない活躍をしていきたいですね!!" ) );
					flag_list[FLAG_CHARA_MAKE] = true;
				}
			}
		}

		/// <summary>
		/// Has no flag, so the warning is pushed on every call while medals are 800 or more.
		/// </summary>
		public void WarnNearLimitMedal(){

			if( apdat_.GetMedal() >= 800 ){

				Push(SubForm.MakeTalkForm(
					"あ、お店の満足ﾒﾀﾞﾙがかなり貯まっていて限界が近いですよ。<br>一度使ってからにしても良いかもしれません。" ) );

			}
		}

		public void CheckGyousyouGetEventFirst(){

			// Fires once, the first time SubForm.gyousyouGetEvent_ is seen as true.
			if( (flag_list[FLAG_GYOUSYOU_GET_EVENT] == false) && SubForm.gyousyouGetEvent_ ){

				flag_list[FLAG_GYOUSYOU_GET_EVENT] = true;

				Push(SubForm.MakeTalkForm(
					"｢<co=0066cc>ｲﾍﾞﾝﾄ</co>｣を獲得しましたね!?<br>店内のお菓子に一時的に好影響がありまして、お客さんが満足しやすくなりますよ。\tこのﾀｲﾐﾝｸﾞでお客さんを呼びこんだりする合わせ技も効果的な気がしています。" ) );

			}
		}



		public static void SetAutoSave(){
			autoSave_ = true;
		}



		/// <summary>
		/// Draws only while the countdown is positive and decrements it each call, so the text
		/// stays for as many calls as SetDrawSleepTime armed. The four white copies offset by one
		/// pixel make an outline behind the red text.
		/// </summary>
		public static void DrawSleepTime(bririlin.unity.ui.Graphics g){
			if( debugSleepTimeShow_ <= 0 )return;

			int tx;
			int ty;

			tx = 30;
			ty = 50;

			string str = string.Empty;

			str = "今回のｵﾌﾗｲﾝ時間 : " + debugSleepTime_ + "秒";

			g.SetColor( 255, 255, 255 );
			g.DrawString( str, tx+1, ty );
			g.DrawString( str, tx-1, ty );
			g.DrawString( str, tx, ty+1 );
			g.DrawString( str, tx, ty-1 );

			g.SetColor( 255, 0, 0 );
			g.DrawString( str, tx, ty );

			debugSleepTimeShow_--;
		}

		public static void SetDrawSleepTime( long offlineTime ){
			debugSleepTime_ = offlineTime;
			// Arms the offline-time display for 100 DrawSleepTime calls.
			debugSleepTimeShow_ = 100;
		}




		public void CheckAndDestroyMissFriendAll(){
			// お客さんに起こったトラブルフレンドを消す

			for( int i=FLAG_MAKE_SSS; i<FLAG_ACHIEVE_PARK_2; i++ ){
				((game.Human)humans_.ElementAt( i )).CheckAndDestroyMissFriend();
			}
		}



		/// <summary>
		/// Remaining time is the end time minus the app time, cut to int and floored at 0. It is
		/// forced to 0 once the sale has failed or succeeded.
		/// </summary>
		public static int GetMoveSellRestTime(){
			int moveRestTime = (int)(GetMoveSalesEndTime() - apdat_.GetAppliTime());
			if( moveRestTime < 0 ){
				moveRestTime = 0;
			}
			if( moveSalesFailed_ || moveSalesSuccessed_ ){
				moveRestTime = 0;
			}
			return moveRestTime;
		}



		/// <summary>
		/// Treats a remaining time of 86400 or more, or one 180 times 86400 or more in the past, as
		/// broken. It acts only when an end time is set and no move animation is running (both
		/// frames -1). It then ends the sale now, clears occurrences and temp state, saves, and
		/// sends the track home.
		/// </summary>
		public void CheckMoveSalesTrable(){

			long moveRestTime = GetMoveSalesEndTime() - apdat_.GetAppliTime();

			if( (moveRestTime >= 24*60*60) || (moveRestTime <= -180*24*60*60) ){
			
				if( GetMoveSalesEndTime() != 0 ){
					if( nowMoveStartFrame_ == -1 && nowMoveEndFrame_ == -1 ){
						Push(SubForm.MakeTalkForm( FLAG_ADD_CONCOUR_9,
							"行商でトラブルが発生しました。すぐに帰宅します…。" ) );

						SetMoveSalesEndTime( apdat_.GetAppliTime() );
						allMoveSellOccurenece_.RemoveAllElements();
						InitTresureEvent();
						InitDiscoverTempItem();

						apdat_.SaveGame( true );
						SetMoveTrackReturn();
					}
				}
			}
		}

		/// <summary>
		/// Clamps make points to the range 0 to limit. The upper clamp runs first, so a negative
		/// limit still ends at 0.
		/// </summary>
		public void CheckMakePointLimit(){

			if( GetMakePointNow() > GetMakePointLimit() ){
				SetMakePointNow( GetMakePointLimit() );
			}

			if( GetMakePointNow() < 0 ){
				SetMakePointNow( 0 );
			}
		}

		/// <summary>
		/// Returns the result of RemoveAllForms when the root check hits, and true otherwise.
		/// </summary>
		public bool CheckRoot(){
			if( bririlin.unity.system.BririlinBase.GetInstance().CheckRoot()){
				return formMan_.RemoveAllForms();
			}
			return true;
		}


		/// <summary>
		/// Sends the track home only when a sale is available, its end time has passed and every
		/// move event has been acted on.
		/// </summary>
		public static void CheckNotReturnTrack(){
			if( !CheckMoveSaleAvail() )return;
			
			long moveRestTime1 = GetMoveSalesEndTime() - apdat_.GetAppliTime();
			if( moveRestTime1 < 0 ){
				if( CheckAllMoveEventActed() ){
					SetMoveTrackReturn();
				}
			}
		}


		/// <summary>
		/// Each guard exits early: an already finished sale, no occurrences, a running move
		/// animation, or a sale still in progress. Success is declared only when every occurrence
		/// has acted_ set.
		/// </summary>
		public static void CheckMoveSaleEndAdvance(){

			if( moveSalesSuccessed_ )return;
			if( moveSalesFailed_ )return;

			if( allMoveSellOccurenece_.Size() == 0 )return;

			if( nowMoveStartFrame_ != -1 || nowMoveEndFrame_ != -1 )return;

			if( CheckMoveSalesNow( ) )return;

			bool flag_end = true;
			for( int i=0; i<allMoveSellOccurenece_.Size(); i++ ){
				if( ((data.MoveSellOccurence)allMoveSellOccurenece_.ElementAt( i )).acted_ == false ){
					flag_end = false;
				}
			}

			if( flag_end ){
				if( !moveSalesSuccessed_ ){
					InitMoveSalesTime();
					moveSalesSuccessed_ = true;
					SetMoveTrackReturn();
				}
			}
		}



		public static void CheckEquipAmountLimit(){

			for( int i=0; i<haveEquipItemAll_.Length; i++ ){

				// Any count above FLAG_ACHIEVE_EVENTSITE_2 is cut down to it.
				if( haveEquipItemAll_[i] > FLAG_ACHIEVE_EVENTSITE_2){
					haveEquipItemAll_[i] = FLAG_ACHIEVE_EVENTSITE_2;
				}
				if( haveEquipItemAll_[i] < -3 ){
					haveEquipItemAll_[i] = FLAG_ACHIEVE_EVENTSITE_2;
				}
			}
		}

		/// <summary>
		/// Caps one item's count. The first time any item reaches the cap, flag 155 is set and the
		/// SubForm notice fields are filled with that item's name, so the notice appears only once
		/// per save.
		/// </summary>
		public static void CheckEquipItemLimit( int id ){

			if( haveEquipItemAll_[id] >= FLAG_ACHIEVE_EVENTSITE_2 ){

				haveEquipItemAll_[id] = FLAG_ACHIEVE_EVENTSITE_2;

				if( flag_list[155] == false ){
					SubForm.showEquipAmountLimit_ = true;
					SubForm.showEquipAmountLimitName_ = data.MoveItem.GetName( id );
					flag_list[155] = true;
				}
			}
		}

		public void DrawCustomerFriendId( bririlin.unity.ui.Graphics g ){
			int dy = 0;

			// One row per customer slot, 12 pixels apart: the slot index at x 236 and its
			// friendId_ at x 297.
			for( int i=FLAG_MAKE_SSS; i<FLAG_ACHIEVE_PARK_2; i++ ){
				int id = ((game.Human)humans_.ElementAt( i )).friendId_;

				apdat_.DrawNumImage(g, 236, i , 10, 50+12*dy );
				apdat_.DrawNumImage(g, 297, id, 28, 50+12*dy );

				dy++;
			}
		}

		public static void SortOkashiAll(){
			// Availability is refreshed before sorting, so the sort works on the current list.
			CheckAvailableOkashi();
			SortAvailDish();
		}
		
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/** 游戏开始赠送会员权益：每日登录20券 **/
		public void SendDayReward()
		{
            // Slot 186 holds the last reward day. A zero slot, meaning first run, is stamped and
            // still rewarded. Later, 20 medals are given only when the day index has advanced, so
            // a clock that moves backwards gives nothing.
            if (main.AppData.GetInstance().save_.ints[186] == 0)
            {
                main.AppData.GetInstance().save_.ints[186] = getCurrentDay(Globals.Instance.MOssManager.CurrServerTime);
            }
            else
            {
				int newDay = getCurrentDay(Globals.Instance.MOssManager.CurrServerTime);
                int oldDay = main.AppData.GetInstance().save_.ints[186];

                int repeatTime = newDay - oldDay;
                if (repeatTime >= 1)
                {
                    main.AppData.GetInstance().save_.ints[186] = getCurrentDay(Globals.Instance.MOssManager.CurrServerTime);
                }
                else
                {
                    return;
                }
            }

            main.AppData.GetInstance().AddPlatinumMedal(20);
            Push("会员特权，每日登录奖励20票券");
		}

		/** 是否是新的的一天 **/
		public void ADIsNewDay()
		{
            // Slot 207 holds the last day stamp. On the first stamp or a new day, the daily
            // counters in slots 206 and 204 are reset to 0. Slot 206 is the ad count checked
            // against ADTIMES_MAKEPOINT.
            if (main.AppData.GetInstance().save_.ints[207] == 0)
            {
                main.AppData.GetInstance().save_.ints[207] = getCurrentDay(Globals.Instance.MOssManager.CurrServerTime);
            }else{
                int newDay = getCurrentDay(Globals.Instance.MOssManager.CurrServerTime);
                int oldDay = main.AppData.GetInstance().save_.ints[207];

                int repeatTime = newDay - oldDay;
                if (repeatTime >= 1){
                    main.AppData.GetInstance().save_.ints[207] = getCurrentDay(Globals.Instance.MOssManager.CurrServerTime);
                }else{
                    return;
                }
            }
            //刷新新一天 奖励次数重置
            main.AppData.GetInstance().save_.ints[206] = 0;
            main.AppData.GetInstance().save_.ints[204] = 0;
		}

		private int getCurrentDay(long time)
		{
			// Whole days since the epoch from milliseconds, so the day changes at UTC midnight.
			// For example, 1,728,000,000 ms is day 20.
			return (int)(time / (3600 * 24 * 1000));
		}


        /** 奖励广告：提升创作力 **/
        public void F_Ad_RewardMakePoint()
        {
            // Refuses when today's ad count has reached the cap or make points are already full.
            // This method only stamps the cooldown and starts the ad. It does not raise slot 206
            // or add points itself.
            if (main.AppData.GetInstance().save_.ints[206] >= ThirdPartyPlatform.ADTIMES_MAKEPOINT)
            {
                Push(SubForm.MakeDialog("今日观看奖励已发放完毕"));
                return;
            }
            if (main.AppData.GetInstance().secureMakePNow_.Get() >= main.AppData.GetInstance().secureMakePLimit_.Get())
            {
                Push(SubForm.MakeDialog("当前创作力已满"));
                return;
            }

            UnityEngine.Debug.LogError("奖励广告 ::                       4                      ");
            //冷却时间 触发广告 play
            long nextTime = main.AppData.GetInstance().save_.ints[205];
            if (nextTime == 0)//冷却时间没有被赋值过
            {
                // An unset cooldown is backdated by the cooldown plus 100 seconds, so the first
                // request is never treated as cooling down. Slot 205 stores seconds cut to int.
                nextTime = bririlin.unity.util.ClockTime.GetTime() / 1000 - ThirdPartyPlatform.ADCD_MAKEPOINT - 100;
                main.AppData.GetInstance().save_.ints[205] = (int)nextTime;
            }
            long currentTime = bririlin.unity.util.ClockTime.GetTime()/1000;

            if ((currentTime - nextTime) < ThirdPartyPlatform.ADCD_MAKEPOINT)//冷却中
            {
                // If the clock moved back past the stored time, the stamp is reset to one second
                // ago. The remaining time then shows nearly the full cooldown.
                if ((currentTime - nextTime) < 0)
                {
                    nextTime = currentTime - 1;
                    main.AppData.GetInstance().save_.ints[205] = (int)nextTime;
                }

                // For example, with a cooldown of 600, a stamp of 1000 and now at 1250, elapsed is
                // 250 and remaining is 350, shown as 5 minutes 50 seconds.
                long m = (ThirdPartyPlatform.ADCD_MAKEPOINT - (currentTime - nextTime)) / 60; //min
                long s = (ThirdPartyPlatform.ADCD_MAKEPOINT - (currentTime - nextTime)) % 60;//s

                string s1 = string.Empty;
                if (m > 0)
                {
                    s1 = "剩余刷新时间" + m + "分" + s + "秒";
                }
                else
                {
                    s1 = "剩余刷新时间" + s + "秒";
                }
                Push(SubForm.MakeDialog(s1));
            }
            else
            {
                // The cooldown starts when the ad is requested. The same second is kept in
                // PlayerPrefs and in slot 205.
                UnityEngine.PlayerPrefs.SetString("JIFENTIME", currentTime + string.Empty);
                main.AppData.GetInstance().save_.ints[205] = (int)currentTime;
                TalkingDataGA.F_DoCallAD_MAKEPOINT();
                java.lang.JThread.Sleep(30);
            }
        }

    }
}
