/*
 * Runs the main screen's date-driven progress and its ambient sprites. CheckActEvent takes the
 * in-game year, month and hour and compares them with fixed dates; on a match it pushes talk and
 * news forms onto the form stack and unlocks materials, contests, shop stock and popularity
 * rewards. One-shot events are guarded by flag_list entries or save ints. Static helpers read
 * staff placement from clerkManage_ and return training tables. The four sprite pools (blossom_,
 * tyoutyo_, varPass_, suzume_) share one pattern: Init* frees a slot with -1 and offscreen
 * coordinates, Set* claims the first free slot, Update* moves live slots and spawns new ones by
 * month, hour and GetShopPopSum, and Draw* renders the live slots.
 */
using System;
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using game;
using main;
using form;
using bririlin.unity.graph;

namespace form {
  /**
   * @brief   インゲーム(メイン画面)の処理用クラス
  */
  public partial class GameForm : MyFormBase {

    //! 現在日時をチェックして条件分岐を行う処理です
    public void CheckActEvent(int year, int month, int hour){

      //-----------------------
      //イベント

      //新素材用意
      if( year==1 && month==6 && hour==15 ){
        // Forms appear in the order they are pushed, so the talk comes before the material window.
        // This event has no flag guard, so it fires on every call whose year, month and hour match
        // exactly.
        Push( SubForm.MakeTalkForm( "なかなか順調にお客さんが来てくれますね。しかし、まだお客さんを増やしていきたいところです…\tそういえば、ワイドショーで最近はゼリー系のお菓子がブームになっているようですよ!!\tさっそく業者と話をつけてきましたので、新しい商品メニューの開発をしてみるといいんじゃないでしょうか!!" ) );
        // Index 2 is used both for the window and for AddAvailMaterial, so the player is shown the
        // same material that gets unlocked.
        Push( SubForm.MakeGetNewMaterialForm( materialAll_.ElementAt(2) as Material ) );
        AddAvailMaterial(2);
      }



		//ショップ商会の来店
        if( year==1 && month==8 && hour==10 && apdat_.save_.ints[FLAG_DENDOU_APPEAR]==0 ){
        	// The save int is set before the talks are pushed, so the visit never repeats once it
        	// has fired, even if the same hour is checked again.
        	apdat_.save_.ints[FLAG_DENDOU_APPEAR] = 1;
        	Push( SubForm.MakeTalkForm( FLAG_MAKE_C, "こんにちは、<br>わたしは全国を巡りお菓子作りに役立つ設備を売るﾊﾆｰﾊﾟﾝﾌﾟｷﾝ商会と申します。\tステキなお菓子屋さんが誕生したとの情報を聞きつけて今日はご挨拶に参りました。") );
        	Push( SubForm.MakeTalkForm( FLAG_MAKE_C, "今後は、<br>ﾒﾆｭｰの｢<co=0066cc>ｼｮｯﾌﾟ</co>｣からお気軽にお越しくださいませ。\t調理に役立つナイス商品を取りそろえておりますぞ。" ) );
        	Push( SubForm.MakeTalkForm( "あれ、なにか落として行かれましたよ…チラシですね、ふむふむ。\t店長!!<br>お菓子の生産量がアップするアイテムが大安売りしてるようですよ!!\tこれはぜひとも手に入れたいですね!!<br>ショップに急ぎましょう!!" ) );
        }

      //-----------------------
      //ヒント

      //シェルフのヒント(1-?)
      int cntShelf = 0;
      // The test passes from month 6 of year 1 on, and in every month from year 2. flag_list[1]
      // limits the hint to a single showing.
      if( year >= 2 || month >= 6 ){
        if( flag_list[1] == false ){
          for( int i=0; i<7; i++ ){
            if( (shelf_.ElementAt(i) as Shelf).available_ == true ){
              // Each available shelf's own count is tested, so the hint fires once any available
              // shelf holds 3 or fewer goods. For example, 2 goods on shelf 0 triggers the hint.
              // With 5 goods on shelf 0, every later shelf is still compared on its own count. Only
              // indices 0 to 6 are read, so shelf_ must hold at least 7 shelves.
              cntShelf = (shelf_.ElementAt(i) as Shelf).amountsOfGoods_;
              if( cntShelf <= 3 ){
                Push( SubForm.MakeTalkForm( "棚に商品を補充しきれていないようですね…\tﾒﾆｭｰの<co=0000ff>｢経営｣-｢店員教育｣</co>から店員を教育するといいかもしれません。" ) );
                flag_list[1] = true;
                break;
              }
            }
          }
        }
      }


      //ショーケースヒント(2-8)
      if( (year >= 2 && month >= 8) || year >= 3 ){
          // The date test allows months 8 to 12 of year 2 and any month from year 3. Within that
          // window the hint fires once, the first time any available shelf has kind_ 1.
          if( flag_list[11] == false ){
            for( int i=0; i<7; i++ ){
              if( (shelf_.ElementAt(i) as Shelf).available_ == true ){
                if( (shelf_.ElementAt(i) as Shelf).kind_== 1 ){
                Push( SubForm.MakeTalkForm( "ウチの店もそろそろ少し大きめの棚を揃えませんか？<br>陳列できる商品数が増えて、売上アップに繋がりますよ。\t小さな棚を撤去して、大きめの棚を選んでみましょう!!" ) );
                flag_list[11] = true;
                break;
                }
              }
            }
          }  
      }


      //クッキングタイム解放
      if( year==1 && month==11 && hour==12 ){
        // Not flag-guarded; EnableUseItemMenu is called again on any call that matches this hour.
        EnableUseItemMenu();
      }

      //コンクール解放
      if( year==1 && month==7 && hour==10 ){
      	Push( SubForm.MakeTalkForm( "店長!!<br>郵便ポストに謎のパンフレットが入っていました。" ) );
      	Push( SubForm.MakeTalkForm( "えーと、なになに…" ) );
      	Push( SubForm.MakeTalkForm( "あ、各地で開催されるお菓子コンクールの案内ですね。私たちのお店も有名になったものです…\tさっそく、<br>画面下の｢<co=0066cc>お菓子</co>｣からコンクールに出品してみましょう!!" ) );
        AddAvailConcour(1);
        // flag_list[17] is raised together with the unlock of contest 1.
        flag_list[17] = true;
      }
      
      if( year==2 && month==1 && hour==10 ){
        AddAvailConcour(2);
      }

      if( year==2 && month==4 && hour==10 ){
        AddAvailConcour(3);
      }

      // Contests 8 to 11 follow GetMoveSaleLv instead of the date. Each is checked only at hour 10
      // and has its own flag. If the level jumps from 5 to 8, contests 8, 9 and 10 unlock in the
      // same call, and 11 waits for level 9.
      if( flag_list[FLAG_ADD_CONCOUR_8] == false && hour==10 && GetMoveSaleLv() >= 6 ){
        AddAvailConcour(8);
        flag_list[FLAG_ADD_CONCOUR_8] = true;
      }
      if( flag_list[FLAG_ADD_CONCOUR_9] == false && hour==10 && GetMoveSaleLv() >= 7 ){
        AddAvailConcour(9);
        flag_list[FLAG_ADD_CONCOUR_9] = true;
      }
      if( flag_list[FLAG_ADD_CONCOUR_10] == false && hour==10 && GetMoveSaleLv() >= 8 ){
        AddAvailConcour(10);
        flag_list[FLAG_ADD_CONCOUR_10] = true;
      }
      if( flag_list[FLAG_ADD_CONCOUR_11] == false && hour==10 && GetMoveSaleLv() >= 9 ){
        AddAvailConcour(11);
        flag_list[FLAG_ADD_CONCOUR_11] = true;
      }
      
      //売上スコア報酬　追加
      if( year==1 && month==6 && hour==2 ){
        // Popularity rewards of 3 are paid at hour 2 on seven fixed dates across years 1 and 2.
        // None of them is flag-guarded, so each is applied on every call that matches its date.
        AddShopPopAll(3);
      }
      if( year==1 && month==9 && hour==2 ){
        AddShopPopAll(3);
      }
      if( year==1 && month==12 && hour==2 ){
        AddShopPopAll(3);
      }
      if( year==2 && month==2 && hour==2 ){
        AddShopPopAll(3);
      }
      if( year==2 && month==6 && hour==2 ){
        AddShopPopAll(3);
      }
      if( year==2 && month==9 && hour==2 ){
        AddShopPopAll(3);
      }
      if( year==2 && month==12 && hour==2 ){
        AddShopPopAll(3);
      }
      
      //営業コマンド入荷
      if( year==3 && month==4 && hour==12 ){
      	Push( SubForm.MakeTalkForm( FLAG_MAKE_C, "こんにちは。<br>この度有名なコンサルタント会社を通じて｢<co=0066cc>営業コマンド</co>｣を入荷しました。\tこちらは経営の幅がぐんと広がるのでおススメですよ。売り切れる前にぜひｼｮｯﾌﾟにお立ちより下さい。では失礼。" ) );
        // The stock of item 38 is raised by one after the announcement is queued.
        AddItemStock( 38, 1 );
      }

      //行商
      if( year==2 && month==1 && hour==12 ){
        Push( SubForm.MakeTalkForm( "店長!!なんと私の知り合いからお菓子の行商トラックを譲り受けました!!\tこれを利用すればお店にきたお客さん以外にもお菓子の販売が可能になります。\tしかし私は原付免許しかなく、<br>店内のスタッフも忙しくて行商に出かけられませんね…" ) );
      	Push( SubForm.MakeTalkForm( FLAG_ADD_CONCOUR_9, "こんにちは!!<br>こちらのお店の大ファンの行商郁夫と申します。ﾄﾗｯｸの運転と販売なら任せてください。\tあ、お駄賃は結構です。余りもののお菓子をこっそり頂きますので。\t下の「<co=0066cc>行商</co>」ボタンをタッチしてご用命ください。" ) );
        // The item is granted directly in the same call that pushes the two talks.
        AddHaveItem( FLAG_ADD_SHOP_SUPER_BOOST_SKILL );
      }
      

      //みせ看板歓待
      if( year==5 && month==4 && hour==11 && CheckHaveItem(40) == false ){
      	// The announcement and the stock are gated on CheckHaveItem(40), so both stop once item 40
      	// is owned.
      	Push( SubForm.MakeTalkForm( FLAG_MAKE_C, "こんにちは。<br>この度有名なコンサルタント会社を通じて｢<co=0000ff>店頭看板</co>｣を入荷しました。\tこちらを店頭に置くと、全国のパティシエ仲間にお店を宣伝できるようになります。\tぜひパンプキン商会でご購入頂けると幸いです。<br>ではアディオス。" ) );
        AddItemStock( 40, 1 );
      }
      

      //お菓子の要素ヒント
      if( year==2 && month==8 && hour==17 ){
        string ret = "　巷で評判の<0>ですが、そろそろお菓子のレシピは増えてきたのではないでしょうか。<br>\u3000ではお菓子のパラメータにはそれぞれどんな効果があるかお伝えしたいと思います。<br>\u3000まずボリュームはお客さんの買う量が増えます。次においしさはお客さんが食べた時に満足しやすくなります。最後に香りはお客さんのオーラの発生率が上がります。<br>\u3000どれも大事な要素ですが、組合せや素材の強化などで上手に上げていきたいものですね。";
        // LT runs on the template first, and only then is the <0> marker replaced with
        // apdat_.GetShopName(). The marker must therefore come through LT unchanged for the shop
        // name to appear.
        ret = bririlin.unity.util.StringUtil.Replace(LT(ret), "<0>", apdat_.GetShopName());
        Push( SubForm.MakeNewsForm( ret, "お菓子の要素" ) );
      }
    }

    //!道具によるお菓子制作料理便宜数値取得処理です
    public static double GetProductMag(){
      double ret = 0;
      // Save int 38 is the only input. The initial 0 is always overwritten by the value
      // GetProductionBoostParam returns.
      ret = GetProductionBoostParam( apdat_.save_.ints[38] );
      return ret;
    }

    //!しないが空いているかどうか取得
    public static bool CheckAddClerkOK(){
      bool ret = false;
      int clerkAmount = 0;
      for( int ct=0; ct<6; ct++ ){
        // Six slots are scanned and any value of 0 or more counts as occupied. For example, 4
        // occupied slots with GetClerkMax() of 5 returns true; 5 occupied slots returns false.
        if( clerkManage_[ct] >= 0 )clerkAmount ++;
      }
      if( main.AppData.GetInstance().GetClerkMax() > clerkAmount ) ret = true;

      return ret;
    }
    /// <summary>
    /// Writes three values into the shared static p_ret and returns that same array, so a later
    /// call overwrites values that an earlier caller still holds. For an id outside 0 to 8 no case
    /// matches, and the values left by the previous call are returned. Example: id 4 yields
    /// {1,2,2}.
    /// </summary>
    public static int[] GetEducateParam( int id ){
      switch( id ){
        case 0:{
          p_ret[0] = 0;
          p_ret[1] = 0;
          p_ret[2] = 1;
        }
        break;
        case 1:{
          p_ret[0] = 0;
          p_ret[1] = 1;
          p_ret[2] = 0;
        }
        break;
        case 2:{
          p_ret[0] = 1;
          p_ret[1] = 0;
          p_ret[2] = 0;
        }
        break;
        case 3:{
          p_ret[0] = 0;
          p_ret[1] = 2;
          p_ret[2] = 1;
        }
        break;
        case 4:{
          p_ret[0] = 1;
          p_ret[1] = 2;
          p_ret[2] = 2;
        }
        break;
        case 5:{
          p_ret[0] = 2;
          p_ret[1] = 1;
          p_ret[2] = 1;
        }
        break;
        case 6:{
          p_ret[0] = 1;
          p_ret[1] = 3;
          p_ret[2] = 1;
        }
        break;
        case 7:{
          p_ret[0] = 2;
          p_ret[1] = 2;
          p_ret[2] = 3;
        }
        break;
        case 8:{
          p_ret[0] = 3;
          p_ret[1] = 3;
          p_ret[2] = 3;
        }
        break;
      }

      return p_ret;
    }
    public static int GetEducateDifficault( int id ){
      int ret = 0;

      // Read together with GetEducateParam for the same id. Id 8 pairs {3,3,3} with difficulty 12,
      // and id 7 pairs {2,2,3} with 14. Any id outside 0 to 8 returns 0.
      switch( id ){
        case 0:{
          ret = 5;
        }
        break;
        case 1:{
          ret = 7;
        }
        break;
        case 2:{
          ret = 5;
        }
        break;
        case 3:{
          ret = 9;
        }
        break;
        case 4:{
          ret = 7;
        }
        break;
        case 5:{
          ret = 12;
        }
        break;
        case 6:{
          ret = 9;
        }
        break;
        case 7:{
          ret = 14;
        }
        break;
        case 8:{
          ret = 12;
        }
        break;
      }

      return ret;
    }


    //!重複して作業クリアする場合は配置をはずす
    public void CheckDoubleClerk(){

      //配置有りないサイン入れ予備
      for( int ct=0; ct<6; ct++ ){
        // First pass: for each placed id (positive), the first matching entry in
        // availableClerkList_ is negated. Placed clerks are marked in that list by sign, not
        // removed from it.
        if( clerkManage_[ct] > 0 ){
          int tmpId = clerkManage_[ct];
          for( int ct2=0; ct2<availableClerkList_.Length; ct2++ ){
            if( availableClerkList_[ct2] == tmpId ){
              availableClerkList_[ct2] = availableClerkList_[ct2] * (-1);
              break;
            }
          }
        }
      }
      //重複検索
      for( int ct=0; ct<6; ct++ ){
        // Each placed id is counted across the six slots. If it appears more than once, its
        // rightmost copy is set to -1. Because the outer loop keeps going over the changed array,
        // only the leftmost copy survives. For {3,3,3}: ct 0 clears slot 2, ct 1 clears slot 1,
        // and ct 2 now sees -1 and is skipped.
        if( clerkManage_[ct] > 0 ){
          //idが登録されている回数を数える
          int tmpId = clerkManage_[ct];
          int thisClerkCount = 0;
          for( int ct2=0; ct2<6; ct2++ ){
            if( clerkManage_[ct2] == tmpId )thisClerkCount++;
          }
          if( thisClerkCount>1 ){
            //右から重複クリア
            for( int ct2=5; ct2>=0; ct2-- ){
              if( clerkManage_[ct2] == tmpId ){
                clerkManage_[ct2] = -1;
                break;
              }
            }
          }
        }
      }

      //パティシエが一人もいなくなったら働けるのんちゃんに配置する
      for( int ct=0; ct<6; ct++ ){
        // Id 4 is counted both in the slots and in availableClerkList_. Entries negated in the
        // first pass read as -4, so a placed id 4 counts only through clerkManage_. If id 4
        // appears nowhere, SetClerkAvailable(3) is called. Nothing runs when no slot holds a
        // positive id.
        if( clerkManage_[ct] > 0 ){
          int ptcCnt = 0;
          for( int ct2=0; ct2<6; ct2++ ){
            if( clerkManage_[ct2] == 4 )ptcCnt++;
          }
          for( int ct2=0; ct2<availableClerkList_.Length; ct2++ ){
            if( availableClerkList_[ct2] == 4 )ptcCnt++;
          }
          //パティシエが見つからなかったらのん太郎追加
          if( ptcCnt == 0 ) SetClerkAvailable(3);
        }
      }

      //配置されているクラークを表示状態にする
      for( int ct=0; ct<6; ct++ ){
        int tmpId = clerkManage_[ct];
        // Runs after duplicates are cleared, so only ids that remain placed are flagged as
        // existing.
        if( tmpId > 0 ) SeekClerkFromId(tmpId).exist_ = true;
      }
    }

    //!鞄持ちアチーブメントチェック
    public void CheckInvesst8(){
      // The humans_ entry at CONCOUR_REGIST is checked. investAvailable_[33] is raised to 2 only
      // while it is still 0, so the change happens once.
      if( (humans_.ElementAt(CONCOUR_REGIST) as game.Human).comeAmountLimit_>0 && investAvailable_[33]==0 ){
        investAvailable_[33] = 2; //改造バッグつき
      }
    }

    //!常連さん　作成
    public void MakeCustomerBand( int amount ){
      // nowBandNumber is read once before the loop, so every customer made in one call shares it,
      // while the save counter rises once per customer. With the counter at 10 and amount 3, all
      // three get band 10 and the counter ends at 13. An amount of 0 creates nobody but still
      // refreshes nowBandNumber.
      nowBandNumber = apdat_.save_.ints[FLAG_ACHIEVE_EVENTSITE_2];
      for( int i=0; i<amount; i++ ){
        int myId = GetAbsolutelyComeAvailableId();
        ComeShop( myId, true, false, true, nowBandNumber );
        apdat_.save_.ints[FLAG_ACHIEVE_EVENTSITE_2] = apdat_.save_.ints[FLAG_ACHIEVE_EVENTSITE_2]+1;
      }
    }

    //!新規お菓子数をカウント
    public static int CountNewSweetsAmount(){
      int ret = 0;
      for( int ct=0; ct<allRecipe_.Size(); ct++ ){
        // A recipe counts as new when month_ela is below 3 and the recipe is available.
        if( (allRecipe_.ElementAt(ct) as Sweets).month_ela<3 && (allRecipe_.ElementAt(ct) as Sweets).recipeAvailable_==true ) ret++;
      }
      return ret;
    }
    //!新規お菓子数をカウント(棚)
    public static int CountShelfNewSweetsAmount(){
      int ret = 0;
      for( int ct=0; ct<7; ct++ ){
        // goods_.month_ela is evaluated before available_, so every one of the 7 shelves needs a
        // non-null goods_, even if unavailable.
        if( (shelf_.ElementAt(ct) as Shelf).goods_.month_ela<3 && (shelf_.ElementAt(ct) as Shelf).available_==true ) ret++;
      }
      return ret;
    }

    //!常連さん一定時間ごと追加用
    public void AppearBandCustomer(){
        // Save int 100 holds pending customers. One is created on each frame where frame_ is
        // divisible by 4, so three pending customers arrive on the next three such frames.
        if( apdat_.save_.ints[100]>0 && (frame_%4)==0 ){
          MakeCustomerBand(1);
          apdat_.save_.ints[100]--;
        }
    }

    //! 新商品到来時に表示されるミニスプライトを表示させる為の処理です
    public void DrawOrderComeWindow( bririlin.unity.ui.Graphics g ){
      // mailDrawFrame is decremented before drawing, so a value of N gives N drawn frames. The
      // sprite frame (frame_/8%2) switches every 8 frames.
      if( mailDrawFrame > 0 ){
        mailDrawFrame--;
      }else{
        return;
      }
      
      AppData.resCom_.DrawSeb( g, 7, 28, 194, (frame_/8%2) );
      apdat_.DrawNumImage( g, FLAG_FIRST_MOVE_SELL_MENU, 3, 38, 30, 2 );
    }

    //!エントリアワード
    public bool CheckEntryAward(){
    // Save int 102 is not cleared here, so the talk and ranking form are pushed on every call
    // while it is nonzero. The result of the ranking Push is returned; otherwise the method
    // returns true.
    if( apdat_.save_.ints[102] != 0 ){
          	Push( SubForm.MakeTalkForm( "先日登録したお菓子アワードの結果が発表されるそうです…<br>はたして何位でしょうか!!" ) );
      		return Push( SubForm.MakeShopRankingForm() );
        }
        return true;
    }

    //店員引き出しの解除状態を確認する(店員コマンドの表示にも参照される)
    public void UpdateLikeScope(){
      // The save int is the inverse of selectChelfFlag_: 0 while it is set and 1 otherwise.
      if( selectChelfFlag_ == true ){
        apdat_.save_.ints[FLAG_EMPLOY_AND_FULL_CLERK]=0;
      }else{
        apdat_.save_.ints[FLAG_EMPLOY_AND_FULL_CLERK]=1;      
      }
    }
    //! 桜吹雪の描画処理です
    public void DrawBlossom(bririlin.unity.ui.Graphics g){
      
      // Save int 2 is read as a zero-based month, so +1 gives 1 to 12. Months 10 to 12 draw a
      // different image, and the animation steps through three frames, one every 3 life ticks.
      int mon = apdat_.save_.ints[2]+1;
      for( int i=0; i<20; i++ ){
        if( blossom_[i] > 0 ){
          if( mon==10 || mon==11 || mon==12 ){
            AppData.resEffect_.DrawSeb( g, blossomX_[i], blossomY_[i], FLAG_ADD_KAIZOU_EX, (blossom_[i]/3)%3 );
          }else{
            AppData.resEffect_.DrawSeb( g, blossomX_[i], blossomY_[i], 30, (blossom_[i]/3)%3 );
          }
        }
      }
    }

    public static void InitBlossomAll(){
      for( int i=0; i<20; i++ ){
        InitBlossom( i );
      }
    }

    public static void InitBlossom( int id ){
      // -1 is the only value SetBlossom treats as free, and -9999 keeps the unused coordinates far
      // offscreen.
      blossom_[id] = -1;
      blossomX_[id] = -9999;
      blossomY_[id] = -9999;
    }

    public void UpdateBlossom(){

      for( int i=0; i<20; i++ ){
        //寿命無、移動帰納
        if( blossom_[i] > 0 ){
          // Life counts down. X moves by -1, +1 or 0, chosen by Random(3). Y only grows: by
          // Random(2) or Random(3), depending on the 10-frame block, plus a further 1 when
          // Random(2) returns 1.
          blossom_[i]--;

          switch( AppData.Random( 3 ) ){
            case 0:{
              blossomX_[i]++;
            }break;
            case 1:{
              blossomX_[i]--;
            }break;
            case 2:{
            }break;
          }

          if( (frame_/10)%2 == 1 ){
            blossomY_[i] = blossomY_[i] + AppData.Random( 2 );
          }else{
            blossomY_[i] = blossomY_[i] + AppData.Random( 3 );
          }
          // After these moves, a slot whose life has reached 0 is re-initialised on the same call.
          if( AppData.Random( 2 ) == 1 ) blossomY_[i]++;

          //寿命チェック
          if( blossom_[i] == 0 ) InitBlossom( i );
        }
      }

      //一定時間ごと発生処理
      int mon = apdat_.save_.ints[2]+1;
      // No spawning happens in the listed months, which leaves only months 4, 10 and 11. Because
      // drawing uses the alternate image for 10 to 12, spawns in 10 and 11 use it.
      if( mon==1 || mon==2 || mon==3 || mon==5 || mon==6 || mon==7 || mon==8 || mon==9 || mon==12 ){
        //桜が散る以外の月は生成しない
        return;
      }else{
        if( AppData.Random( 18 ) == 1 ){
          // On a hit, two are spawned at y 0. One x is Random(C) and the other is Random(C)+C with
          // the same constant C, so the pair fall in adjacent bands of equal width.
          SetBlossom( AppData.Random(FLAG_FIRST_MOVE_SELL_MENU)+FLAG_FIRST_MOVE_SELL_MENU, 0 );
          SetBlossom( AppData.Random(FLAG_FIRST_MOVE_SELL_MENU), 0 );
        }

      }
    }

    /// <summary>
    /// The first free slot gets lifetime DISCOVER_PROG_BABAROA. When all 20 slots are busy, the
    /// request is dropped without any signal.
    /// </summary>
    public static void SetBlossom( int x, int y ){
      for( int i=0; i<20; i++ ){
        if( blossom_[i] == -1 ){
          blossom_[i] = DISCOVER_PROG_BABAROA;
          blossomX_[i] = x;
          blossomY_[i] = y;
          break;
        }
      }
    }

    //!ちょうちょの描画処理
    public static void DrawTyoutyo( bririlin.unity.ui.Graphics g ){
      int mon = apdat_.save_.ints[2]+1;
      for( int i=0; i<10; i++ ){
        if( tyoutyo_[i] > 0 ){
          // tyoutyoColor_ 1 selects image 246 and any other value selects 245. The animation
          // cycles four frames, one every 3 life ticks.
          if( tyoutyoColor_[i]==1 ){
            AppData.resCom_.DrawSeb( g, tyoutyoX_[i], tyoutyoY_[i], 246, (tyoutyo_[i]/3)%4 );
          }else{
            AppData.resCom_.DrawSeb( g, tyoutyoX_[i], tyoutyoY_[i], 245, (tyoutyo_[i]/3)%4 );
          }
            
        }
      }
    }

    public static void InitTyoutyoAll(){
      for( int i=0; i<10; i++ ){
        InitTyoutyo( i );
      }
    }

    public static void InitTyoutyo( int id ){
      // Dir and colour are also reset to -1, so a freed slot matches none of the direction or
      // colour checks in Update and Draw.
      tyoutyo_[id] = -1;
      tyoutyoX_[id] = -9999;
      tyoutyoY_[id] = -9999;
      tyoutyoDir_[id] = -1;
      tyoutyoColor_[id] = -1;
    }

    public void UpdateTyoutyo(){

      for( int i=0; i<10; i++ ){
        //寿命無、移動帰納
        if( tyoutyo_[i] > 0 ){
          tyoutyo_[i]--;

          // Dirs 1 and 3 move right and dirs 0 and 2 move left, by 1 or 2 or not at all, chosen by
          // Random(3).
          switch( AppData.Random( 3 ) ){
            case 0:{
              if( tyoutyoDir_[i] == 1 || tyoutyoDir_[i] == 3 ) tyoutyoX_[i]++;
              if( tyoutyoDir_[i] == 0 || tyoutyoDir_[i] == 2 ) tyoutyoX_[i]--;
            }break;
            case 1:{
              if( tyoutyoDir_[i] == 1 || tyoutyoDir_[i] == 3 ) tyoutyoX_[i]+=2;
              if( tyoutyoDir_[i] == 0 || tyoutyoDir_[i] == 2 ) tyoutyoX_[i]-=2;
            }break;
            case 2:{
              //待機
              if( tyoutyoDir_[i] == 1 || tyoutyoDir_[i] == 3 ) tyoutyoX_[i]+=0;
              if( tyoutyoDir_[i] == 0 || tyoutyoDir_[i] == 2 ) tyoutyoX_[i]-=0;
            }break;
          } 

          //あらぬ方向へ消えないように
          if( (tyoutyoDir_[i] == 1) && tyoutyoX_[i] >= 80 ){
            tyoutyoDir_[i] = 2;
          }
          if( (tyoutyoDir_[i] == 0) && tyoutyoX_[i] <= 160 ){
            tyoutyoDir_[i] = 3;
          }

          // Y is held near the band 187 to 197. Above it is pushed back up, below it is pushed
          // back down, and inside it jitters randomly. In odd 40-frame blocks the step is 2;
          // otherwise, in odd 25-frame blocks, it is 1; in all other frames Y does not change. The
          // spawn y of 192 sits in the middle of the band.
          if( (frame_/40)%2 == 1 ){
            if( tyoutyoY_[i] >= 197 ){
              tyoutyoY_[i] = tyoutyoY_[i] - 2;
            }else if( tyoutyoY_[i] <= (197-10) ){
              tyoutyoY_[i] = tyoutyoY_[i] + 2;
            }else{
              tyoutyoY_[i] = tyoutyoY_[i] + AppData.Random( 5 )-2;
            }
          }else if( (frame_/25)%2 == 1 ){
            if( tyoutyoY_[i] >= 197 ){
              tyoutyoY_[i] = tyoutyoY_[i] - 1;
            }else if( tyoutyoY_[i] <= (197-10) ){
              tyoutyoY_[i] = tyoutyoY_[i] + 1;
            }else{
              tyoutyoY_[i] = tyoutyoY_[i] + AppData.Random( 3 )-1;
            }
          }

          // Leaving past x 270 or x -20, or running out of the 1000-tick life, frees the slot.
          if( tyoutyoX_[i] >= 270 ) InitTyoutyo( i );
          if( tyoutyoX_[i] <= -12-8 ) InitTyoutyo( i );

          //寿命チェック
          if( tyoutyo_[i] <= 0 ) InitTyoutyo( i );
        }
      }

      //一定時間ごと発生処理
      int mon = apdat_.save_.ints[2]+1;
      // Spawning is limited to months 7 and 8.
      if( mon==1 || mon==2 || mon==3 || mon==4 || mon==5 || mon==6 || mon==9 || mon==10 || mon==11 || mon==12 ){
        //ちょうちょとんぼしか、7-8月の季節には生成しない
        return;
      }else{
        //9時〜17時台しか生成しない
        int time = apdat_.GetTime();
        int h = time/3600;

        // GetTime is divided by 3600 into an hour, and spawning happens only in hours 9 to 17.
        if( h<=8 || h>=18 ) return;

        int flag1 = 0;
        int flag2 = GetShopPopSum();

        if( flag2<500 ) return;

        // Each edge rolls on its own, so both can spawn on the same call.
        if( AppData.Random( 300 ) == 1 ){
          SetTyoutyo( -10, 192 );
        }
        if( AppData.Random( 300 ) == 1 ){
          SetTyoutyo( 250, 192 );
        }
      }
    }

    public static void SetTyoutyo( int x, int y ){
      for( int i=0; i<10; i++ ){
        if( tyoutyo_[i] == -1 ){
          tyoutyo_[i] = 1000;
          tyoutyoX_[i] = x;
          tyoutyoY_[i] = y;
          // Direction comes from the spawn x compared with a constant. Colour is 0 or 1, chosen by
          // Random(2).
          if( tyoutyoX_[i]>=FLAG_FIRST_MOVE_SELL_MENU ){
            tyoutyoDir_[i] = 0;
          }else{
            tyoutyoDir_[i] = 1;
          }
          if( AppData.Random(2) == 1 ){
            tyoutyoColor_[i] = 0;
          }else{
            tyoutyoColor_[i] = 1;
          }
          break;
        }
      }
    }

    //! 通行人の描画処理
    public static void DrawVarPass( bririlin.unity.ui.Graphics g, int x, int y, int frame, int kind ){
      int image = 0;
      int addF = 0;
      // Kinds 0, 2 and 3 use frames 0 to 3, and kinds 4, 5 and 6 use the same images at frames 4
      // to 7. Any other kind leaves image at 0.
      switch( kind ){
        case 0:{
          image = 91;
        }break;
        case 2:{
          image = FLAG_ACHIEVE_GAMECENTER_1;
        }break;
        case 3:{
          image = FLAG_ACHIEVE_GAMECENTER_2;
        }break;
        case 4:{
          image = 91;
          addF = 4;
        }break;
        case 5:{
          image = FLAG_ACHIEVE_GAMECENTER_1;
          addF = 4;
        }break;
        case 6:{
          image = FLAG_ACHIEVE_GAMECENTER_2;
          addF = 4;
        }break;
      }
      AppData.resEffect_.DrawSeb( g, x, y, image, (frame/4)%4+addF );
    }

    public static void InitVarPassAll(){
      for( int i=0; i<20; i++ ){
        InitVarPass( i );
      }
    }

    public static void InitVarPass( int id ){
      // Kind, speed and dir are also set to -1, so a stale slot draws and moves as nothing until
      // SetVarPass fills it.
      varPass_[id] = -1;
      varPassX_[id] = -9999;
      varPassY_[id] = -9999;
      varPassKind_[id] = -1;
      varPassSpeed_[id] = -1;
      varPassDir_[id] = -1;
    }

    public void UpdateVarPass(){

      for( int i=0; i<20; i++ ){
        //寿命無、移動帰納
        if( varPass_[i] > 0 ){
          varPass_[i]--;

          // Every branch adds the same speed, so the position moves by varPassSpeed_ on every live
          // call.
          switch( AppData.Random( 3 ) ){
            case 0:{
              varPassX_[i] +=varPassSpeed_[i];
            }break;
            case 1:{
              varPassX_[i] +=varPassSpeed_[i];
            }break;
            case 2:{
              varPassX_[i] +=varPassSpeed_[i];
            }break;
          }
          //寿命チェック
          if( varPass_[i] == 0 ) InitVarPass( i );
        }
      }

      //一定時間ごと発生処理
        //9時〜17時台しか生成しない
        int time = apdat_.GetTime();
        int h = time/3600;

        // Same gates as tyoutyo_: hours 9 to 17 and GetShopPopSum of at least 500. There is no
        // month limit, but a hit needs Random(4800) to return 1.
        if( h<=8 || h>=18 ) return;

        int flag2 = GetShopPopSum();

        if( flag2<500 ) return;

        if( AppData.Random( 4800 ) == 1 ){
          int myKind=0;
          int myX=LIMIT_RIGHT;
          switch( AppData.Random( 6 ) ){
            case 0:{
              myKind = 4;
            }break;
            case 1:{
              myKind = 5;
            }break;
            case 2:{
              myKind = 6;
            }break;
            case 3:{
              myKind = 0;
              myX = -20;
            }break;
            case 4:{
              myKind = 2;
              myX = -20;
            }break;
            case 5:{
              myKind = 3;
              myX = -20;
            }break;
          }
          // Y is 250 minus Random(28), and speed is 1.6 plus Random(10)/20. For example, rolls of
          // 8 and 4 give y 242 and speed 1.8.
          SetVarPass( myX, (230-AppData.Random(28)+20), myKind, (1.6+AppData.Random(10)/20D) );
        }
    }

    public static void SetVarPass( int x, int y, int kind, double speed ){
      for( int i=0; i<20; i++ ){
        if( varPass_[i] == -1 ){
          varPass_[i] = JP_POINT_3;
          varPassX_[i] = x;
          varPassY_[i] = y;
          varPassKind_[i] = kind;
          varPassSpeed_[i] = speed;
          // Speed is given as a magnitude. A spawn x above 120 negates it and sets dir 0, so x -20
          // keeps moving right with dir 1.
          if( varPassX_[i]>120 ){
            varPassSpeed_[i]*=(-1);
            varPassDir_[i]=0;
          }else{
            varPassDir_[i]=1;
          }
          break;
        }
      }
    }


    //!スズメの描画処理
    public static void DrawSuzume( bririlin.unity.ui.Graphics g ){
      int mon = apdat_.save_.ints[2]+1;
      for( int i=0; i<20; i++ ){
        if( suzume_[i] > 0 ){
          // suzumeAct_ selects the frame block: 0 and 12 use frames 0 to 1 changing every 2 ticks,
          // 4 uses the +4 block and 8 the +8 block changing every 3 ticks. suzumeDir_ shifts each
          // block by 0 or 2. Positions are cast to int for drawing.
          if( suzumeAct_[i]==0 ){
            AppData.resEffect_.DrawSeb( g, (int)suzumeX_[i], (int)suzumeY_[i], FLAG_ACHIEVE_MALL_1, (suzume_[i]/2)%2+suzumeDir_[i] );
          }else if( suzumeAct_[i]==4 ){
            AppData.resEffect_.DrawSeb( g, (int)suzumeX_[i], (int)suzumeY_[i], FLAG_ACHIEVE_MALL_1, (suzume_[i]/3)%2+suzumeDir_[i]+4 );
          }else if( suzumeAct_[i]==8 ){
            AppData.resEffect_.DrawSeb( g, (int)suzumeX_[i], (int)suzumeY_[i], FLAG_ACHIEVE_MALL_1, (suzume_[i]/3)%2+suzumeDir_[i]+8 );
          }else if( suzumeAct_[i]==12 ){
            AppData.resEffect_.DrawSeb( g, (int)suzumeX_[i], (int)suzumeY_[i], FLAG_ACHIEVE_MALL_1, (suzume_[i]/2)%2+suzumeDir_[i] );
          }
        }
      }
    }

    public static void InitSuzumeAll(){
      for( int i=0; i<20; i++ ){
        InitSuzume( i );
      }
    }

    public static void InitSuzume( int id ){
      // Every per-slot field is cleared, so no easing endpoints or stay time carry over into the
      // next SetSuzume.
      suzume_[id] = -1;
      suzumeX_[id] = -9999;
      suzumeY_[id] = -9999;
      suzumeAct_[id] = -1;
      suzumeBirthX_[id] = -1;
      suzumeBirthY_[id] = -1;
      suzumeEndX_[id] = -1;
      suzumeEndY_[id] = -1;
      suzumeStayTime_[id] = -1;
      suzumeDir_[id] = -1;
      suzumeFlyAwayX_[id] = -1;
      suzumeFlyAwayY_[id] = -1;
    }

    //! スズメの寿命まで種類羽無　移動してくる奴はごくまれにｗ
    public void UpdateSuzume(){

      for( int i=0; i<20; i++ ){
        //寿命無、移動帰納
        if( suzume_[i] > 0 ){
          // Unlike the other pools, suzume_ counts up. It serves as the elapsed time for
          // Graph.Easing and is reset to 1 at each change of state.
          suzume_[i]++;

          if( suzumeAct_[i]==0 ){
            
            int tX = Graph.Easing( suzumeBirthX_[i], suzumeEndX_[i], 50, suzume_[i], 80 );
            int tY = Graph.Easing( suzumeBirthY_[i], suzumeEndY_[i], 50, suzume_[i], 80 );
            suzumeX_[i] = tX;
            suzumeY_[i] = tY;
            
            // Landing is decided by y alone: once y reaches suzumeEndY_, y is clamped and act
            // changes to 4.
            if( suzumeY_[i]>=suzumeEndY_[i] ){
              suzumeY_[i]=suzumeEndY_[i];
              suzumeAct_[i]=4; //止まる
            }
          }else if( suzumeAct_[i]==4 || suzumeAct_[i]==8 ){
            
            //止まってる人
            if( suzumeStayTime_[i] > 0 ){
              suzumeStayTime_[i]--;
              if( suzumeStayTime_[i]<=0 ){
                suzumeAct_[i]=12; //去る
                suzume_[i]=1;
              }else if( suzumeStayTime_[i]<=5 ){
                if( suzumeFlyAwayX_[i]>FLAG_FIRST_MOVE_SELL_MENU ){
                  suzumeDir_[i]=0;
                }else if( suzumeFlyAwayX_[i]<=FLAG_FIRST_MOVE_SELL_MENU ){
                  suzumeDir_[i]=2;
                }
              }else if( suzumeStayTime_[i]<=10 ){
                suzume_[i]=1;
                suzumeAct_[i]=8; //去る動作前兆
              }
            }
          }else if( suzumeAct_[i]==12 ){
            // The sprite eases from the landing point to the fly-away point. Its slot is freed
            // once suzume_ reaches 100 while in act 12.
            int tX = Graph.Easing( suzumeEndX_[i], suzumeFlyAwayX_[i], 50, suzume_[i], DISCOVER_PROG_WAFFLE );
            int tY = Graph.Easing( suzumeEndY_[i], suzumeFlyAwayY_[i], 50, suzume_[i], DISCOVER_PROG_WAFFLE );
            suzumeX_[i] = tX;
            suzumeY_[i] = tY;

            if( suzumeFlyAwayX_[i]>FLAG_FIRST_MOVE_SELL_MENU ){
                suzumeDir_[i]=0;
            }else if( suzumeFlyAwayX_[i]<=FLAG_FIRST_MOVE_SELL_MENU ){
                suzumeDir_[i]=2;
            }
          }

          //寿命チェック
          if( suzume_[i] >= 100 && suzumeAct_[i]==12 )InitSuzume( i );
        }
      }

      //一定時間ごと発生処理
      int mon = apdat_.save_.ints[2]+1;

      // Spawning is limited to months 1, 3, 10, 11 and 12, and to hours 4 to 6.
      if( mon==2 || mon==4 || mon==5 || mon==6 || mon==7 || mon==8 || mon==9){
        //2月、4-9月の季節には生成しない
        return;
      }else{

        //4時〜6時台しか生成しない
        int time = apdat_.GetTime();
        int h = time/3600;
        if( h<=3 || h>=7 ) return;

        int popBonus = 0;
        int myPop = GetShopPopSum();
        if( myPop<1000 ) return;

        // The spawn roll is Random(15 - popBonus), with popBonus from 1 to 4 by GetShopPopSum. For
        // example, 2700 gives bonus 3 and a roll of Random(12). Anything under 1000 returns before
        // the roll.
        if( myPop<PRODUCTION_2_NEED_EXP ){
          popBonus = 1;
        }else if( myPop<2500 ){
          popBonus = 2;
        }else if( myPop<3000 ){
          popBonus = 3;
        }else{
          popBonus = 4;
        }

        if( AppData.Random( 15-popBonus ) == 1 ){
          if( AppData.Random(2) == 1 ){
            // The two branches mirror each other: the start is right of x 280 or left of x -40,
            // both at y 80. FLAG_FIRST_HAVE_MOVE_TRACK is added in one branch and subtracted in
            // the other.
            SetSuzume( 240+AppData.Random(30)+40, 80, FLAG_FIRST_MOVE_SELL_MENU+AppData.Random(40)-20+FLAG_FIRST_HAVE_MOVE_TRACK, JP_POINT_3+AppData.Random(6)+2+5 );
          }else{
            SetSuzume( -AppData.Random(30)-40, 80, FLAG_FIRST_MOVE_SELL_MENU+AppData.Random(40)-20-FLAG_FIRST_HAVE_MOVE_TRACK, JP_POINT_3+AppData.Random(6)+2+5 );
          }
        }
      }
    }

  }
}
