/*
 * Builds the SubForm instances for the game's information and selection windows. Each static Make
 * method creates a fresh SubForm, sets its type_ code, zeroes its position and selection, and
 * gives it a TextLayout, most often 172x60 with speed 3000 and line space 4. Most factories also
 * overwrite static fields shared across the class, such as scroll limits, clerk sprites,
 * infoSweets_ and sound flags. The drawing and update code then reads those fields, so opening a
 * window of any kind replaces state left by the previous one. The sweets-info factories all follow
 * one order: reset infoSweets_, set Sweets.infoNow_, copy the given sweets into infoSweets_, and
 * only then call CheckComboPageAmount.
 */
using bririlin.unity.util;
using bririlin.unity.ui;

using data;
using game;
using main;


namespace form
{
	/*******************************/
	/* サブフォーム                */
	/*******************************/
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{

        /*******************************/
        /* 特殊ミニゲーム追加 メイク制限 */
        /*******************************/
        public static SubForm MakeSpecialMiniMakeLimitUpForm(string header, string str)
        {
            // header and str are only stored in fields here and never passed to SetText, so the
            // layout starts out empty.
            SubForm temp = new SubForm();

            temp.type_ = TYPE_SPECIAL_MINI_MAKE_LIMIT_UP;
            temp.x_ = 0;
            temp.y_ = 0;
            temp.select_ = 0;
            temp.humanCharaIndex_ = -1;

            temp.text_ = str;
            temp.header_ = header;

            temp.textIdx_ = 0;

            // This five-call layout setup recurs in nearly every factory below; CreateTextLayout
            // builds the same configuration from parameters.
            temp.textLay_ = new TextLayout();
            temp.textLay_.SetSize(172, 60);
            temp.textLay_.SetSpeed(3000);
            temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            temp.textLay_.SetLineSpace(4);

            return temp;
        }


		/*******************************************/
		/* おかしの販売場所を変える               */
		/*******************************************/
		public static SubForm MakeSelectPlaceForm()
		{
			SubForm temp = new SubForm();

			temp.type_ = TYPE_SELECT_PLACE;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;
			temp.humanCharaIndex_ = -1;

			temp.textIdx_ = 0;

			temp.textLay_ = new TextLayout();
			temp.textLay_.SetSize(172, 60);
			temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			temp.textLay_.SetLineSpace(4);

			// The cursor opens on the current place when thisPlaceId_ holds one, meaning anything
			// other than -1; otherwise it opens on place 0. This must run before
			// SetNowAppearCustomer, which reads thisPlaceIdSelect_.
			thisPlaceIdSelect_ = 0;
			if(thisPlaceId_ != -1)
			{
				thisPlaceIdSelect_ = thisPlaceId_;
			}
			SetNowAppearCustomer();

			return temp;
		}
		/**************************************/
		/* お菓子の販売場所を変える           */
		/* 選択している場所から，出現すキャラを抽出 */
		/**************************************/
		public static void SetNowAppearCustomer()
		{
			// Every slot is cleared to -1 first, so slots past the last customer found read as
			// empty.
			for(int i=0; i<nowPlaceAppearCustomer_.Length; i++)
			{
				nowPlaceAppearCustomer_[i] = -1;
			}

			// A nonzero entry marks index i as appearing at the selected place, and the index i is
			// stored, not the entry's value. For example, {0,3,0,1} fills the slots with
			// {1,3,-1,...}.
			int [] thisAppearAry = MoveSalesCustomer.GetPlaceCustomerAll(thisPlaceIdSelect_);
			int count = 0;
			for(int i=0; i<thisAppearAry.Length; i++)
			{
				if(thisAppearAry[i] != 0)
				{
					// The loop stops once the fixed-size output array is full, and any further
					// appearing customers are left out.
					if(count >= nowPlaceAppearCustomer_.Length)
					{
						break;
					}
					nowPlaceAppearCustomer_[count] = i;
					count++;
				}
			}

			// The filled slots always run contiguously from slot 0, so this count equals count
			// above; in the example it is 2.
			int realCount = 0;
			for(int i=0; i<nowPlaceAppearCustomer_.Length; i++)
			{
				if(nowPlaceAppearCustomer_[i] != -1)
				{
					realCount++;
				}
			}
			// scrollMax_ becomes the number of customers. scrollPageNow_ is only clamped downward,
			// so switching to a place with fewer customers cannot leave it past the new end; in
			// every other case it keeps its old value.
			scrollMax_ = realCount;
			if(scrollPageNow_ > scrollMax_)
			{
				scrollPageNow_ = scrollMax_;
			}
		}


		/**********************************/
		/* 販売人気Ranking                */
		/**********************************/
		public static SubForm MakeShopRankingForm()
		{
			SubForm temp = new SubForm();

			temp.type_ = TYPE_SHOP_RANKING;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;
			temp.humanCharaIndex_ = -1;

			temp.textIdx_ = 0;

			temp.textLay_ = new TextLayout();
			temp.textLay_.SetSize(172, 60);
			temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			temp.textLay_.SetLineSpace(4);

            // Four Character objects built from fixed ids are assigned to the static
            // clap_rank_clerk_ sprites, which every opening of this window reconfigures.
            Character tempChara1 = new Character(1);
            Character tempChara2 = new Character(2);
            Character tempChara3 = new Character(9);
            Character tempChara4 = new Character(10);
			clap_rank_clerk_1.SetCharacter(tempChara1);
			clap_rank_clerk_2.SetCharacter(tempChara2);
			clap_rank_clerk_3.SetCharacter(tempChara3);
			clap_rank_clerk_4.SetCharacter(tempChara4);
			
			// Clerks 1 and 3 stand on the left (x 45 and 65) and clerks 2 and 4 on the right (x
			// 175 and 195). The outer two sit one pixel lower than the inner two.
			clap_rank_clerk_1.x_ = 45;
			clap_rank_clerk_3.x_ = 65;
			clap_rank_clerk_2.x_ = 175;
			clap_rank_clerk_4.x_ = 195;
			clap_rank_clerk_1.y_ = 159;
			clap_rank_clerk_3.y_ = 158;
			clap_rank_clerk_2.y_ = 158;
			clap_rank_clerk_4.y_ = 159;
			clap_rank_clerk_1.exist_ = true;
			clap_rank_clerk_2.exist_ = true;
			clap_rank_clerk_3.exist_ = true;
			clap_rank_clerk_4.exist_ = true;
			clap_rank_clerk_1.eatReaction_ = 0;
			clap_rank_clerk_2.eatReaction_ = 0;
			clap_rank_clerk_3.eatReaction_ = 0;
			clap_rank_clerk_4.eatReaction_ = 0;
			// The left pair gets direction 1 and the right pair direction 2.
			clap_rank_clerk_1.direction_ = 1;
			clap_rank_clerk_3.direction_ = 1;
			clap_rank_clerk_2.direction_ = 2;
			clap_rank_clerk_4.direction_ = 2;
			clap_rank_clerk_1.flagClerk_ = true;
			clap_rank_clerk_2.flagClerk_ = true;
			clap_rank_clerk_3.flagClerk_ = true;
			clap_rank_clerk_4.flagClerk_ = true;
			// All four get state 16. MakeGetNewMaterialForm sets its own clerk set to 15.
			clap_rank_clerk_1.state_ = 16;
			clap_rank_clerk_2.state_ = 16;
			clap_rank_clerk_3.state_ = 16;
			clap_rank_clerk_4.state_ = 16;
			// Only clerks 3 and 4 have male_ set. Clerks 1 and 2 keep whatever male_ value they
			// already held.
			clap_rank_clerk_3.male_ = false;
			clap_rank_clerk_4.male_ = false;


			// Runs after the clerks are prepared, on every opening of the ranking window.
			GameForm.SortOkashiAll();
			
			return temp;
		}


        /**********************************/
        /* 販売店情報                     */
        /**********************************/
        public static SubForm MakeShopInfoForm()
        {
            SubForm temp = new SubForm();

            // The type code is written as a literal here rather than as a named constant.
            temp.type_ = 49;
            temp.x_ = 0;
            temp.y_ = 0;
            temp.select_ = 0;
            temp.humanCharaIndex_ = -1;

            temp.textIdx_ = 0;

            temp.textLay_ = new TextLayout();
            temp.textLay_.SetSize(172, 60);
            temp.textLay_.SetSpeed(3000);
            temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            temp.textLay_.SetLineSpace(4);

            

            //----------CULC-------//
            nowAvailCustomerList_ = GameForm.GetAvailableCustomerList();
            // nowAvailCustomerList_ is refreshed just above, and then CulcPopFromAllShelf runs.
            // Both are recomputed on every opening rather than cached.
            GameForm.CulcPopFromAllShelf();


            return temp;
        }

        /**********************************/
        /* ポイントに応じた景品進行状態     */
        /**********************************/
        public static SubForm MakeClearPointForm()
        {
            SubForm temp = new SubForm();

            temp.type_ = TYPE_CLEARPOINT;
            temp.x_ = 0;
            temp.y_ = 0;
            temp.select_ = 0;
            temp.humanCharaIndex_ = -1;

            temp.textIdx_ = 0;

            temp.textLay_ = new TextLayout();
            temp.textLay_.SetSize(172, 60);
            temp.textLay_.SetSpeed(3000);
            temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            temp.textLay_.SetLineSpace(4);

            //----------CULC-------//
            nowAvailCustomerList_ = GameForm.GetAvailableCustomerList();
            // Same refresh as in MakeShopInfoForm, performed again for this window.
            GameForm.CulcPopFromAllShelf();

            return temp;
        }


		/**********************************/
		/* 臨時収入     */
		/**********************************/
		public static SubForm MakeInvestForm()
		{
			SubForm temp = new SubForm();

			temp.type_ = 46;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;
			temp.humanCharaIndex_ = -1;
			
			temp.textIdx_ = 0;
			
			temp.textLay_ = new TextLayout();
			temp.textLay_.SetSize(172, 60);
			temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			temp.textLay_.SetLineSpace(4);

			// The amount is stored before the id order is built, and scrollMax_ is derived from
			// it.
			GameForm.nowInvestAmount_ = GameForm.GetAvailableInvestAmount();
			GameForm.nowInvestIdOrder_ = GameForm.SetAvailableInvestIdOrder();

			// scrollMax_ is the last index rather than a count. An amount of 4 gives 3, and an
			// amount of 0 gives -1.
			scrollMax_ = GameForm.nowInvestAmount_ - 1;

			return temp;
		}

		/*******************************/
		/* ニュースフォーム            */
		/*******************************/
		public static SubForm MakeNewsForm(string arg, string topic)
		{
			SubForm temp = new SubForm();

			temp.type_ = 9;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;

			// This is the only factory here that uses the two-argument TextLayout constructor. The
			// box is 159 wide (145 + 14) and 102 tall, with line space 6.
			temp.textLay_ = new TextLayout(false, true);
			temp.textLay_.SetSize(145 + 14, 102);
            temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			temp.textLay_.SetLineSpace(6);
			temp.textLay_.SetText(arg);
			
			temp.page_ = 0;
			// GetHeight is read after SetText, so it measures the loaded text. Adding 6 and
			// dividing by 18 gives a line count, and (lines + 5) / 6 rounds that up to pages of
			// six lines. A height of 102 gives 108 / 18 = 6 lines and 1 page; a height of 120
			// gives 7 lines and 2 pages.
			temp.pagesNum_ = ((temp.textLay_.GetHeight()+6) / 18 + 5) / 6;


			// The topic and the static page cursor are static, so they are overwritten on each
			// opening. nowLookPage_ is reset alongside the instance page_.
			tempNewsTopic = topic;

			nowLookPage_ = 0;

			return temp;
		}

		/******************************/
		/* ウィンドウ描画             */
		/******************************/
		/*
		 width : 全体の幅（8dot*17dot）
		 height : 全体の高さ(8dot*17dot)
		 title : タイトル（文字列）
		 sideSpace : 枠とテキストの左右のスペース（ｄｏｔ数）
		 topSpace : 枠とテキストの上のスペース（ｄｏｔ数）
		 bottomSpace : 枠とテキストの下のスペース（ｄｏｔ数）
		 flag : 描画位置のフラグ
		 page : ページ
		 pageMax : 最大ページ
		 */
        internal override int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag, int page, int pageMax)
		{
			// The eight-element array is allocated once, on the first call, and the same array is
			// returned on every later call. None of the parameters are read here, and nothing is
			// drawn.
			if(drawWindow_tmp == null)
			{
				drawWindow_tmp = new int[8];
			}

			return(drawWindow_tmp);
		}

		/// <summary>
		/// Configures a layout in the same order the factories use. A null text skips SetText,
		/// leaving the layout empty.
		/// </summary>
		internal static TextLayout CreateTextLayout(int width, int height, int speed, int color, int lineSpace, string text)
		{
			TextLayout tmp = new TextLayout();
			tmp.SetSize(width, height);
			tmp.SetSpeed(speed);
			tmp.SetColor(color);
			tmp.SetLineSpace(lineSpace);
			if(text != null){
				tmp.SetText(text);
			}
			return(tmp);
		}

        /*******************************/
        /* NEW customerウィンドウ処理   */
        /*******************************/
        public static SubForm MakeNewCustomerForm(string text, Human tempHuman)
		{
			// tempHuman is dereferenced below, so it must not be null.
			SubForm temp = new SubForm();

			temp.type_ = TYPE_NEW_CUSTOMER;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;

			// textAry_ holds the tab-separated pieces of text, while the layout below receives the
			// whole string, tabs included.
			temp.textAry_ = StringUtil.Split(text,"\t");
			temp.textIdx_ = 0;

			temp.textLay_ = new TextLayout();
			temp.textLay_.SetSize(172, 60);
			temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            temp.textLay_.SetLineSpace(4);
            temp.textLay_.SetText(text);

            // A Character built from the human's id is placed into the static nowNewCustomer_
            // sprite, which is marked present and given direction 2.
            Character tempChara = new Character(tempHuman.id_);
            nowNewCustomer_.SetCharacter(tempChara);
            nowNewCustomer_.exist_ = true;
            nowNewCustomer_.direction_ = 2;
	
			// playSoundRest_ is incremented rather than assigned, so two openings before it is
			// consumed leave it raised by two.
			notPlaySound = true;

            playSoundRest_++;

			return temp;
		}


        /*******************************/
		/* setDishウィンドウ処理           */
		/*******************************/
		public static SubForm MakeSetDishWindow(string text)
		{
			SubForm temp = new SubForm();
			
			// Same text handling as the new-customer window, but with no character and no sound
			// flags.
			temp.type_ = 22;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;
			
			temp.textAry_ = StringUtil.Split(text,"\t");
			temp.textIdx_ = 0;
			
			temp.textLay_ = new TextLayout();
			temp.textLay_.SetSize(172, 60);
			temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			temp.textLay_.SetLineSpace(4);
			temp.textLay_.SetText(text);
			return temp;
		}

		/*******************************/
		/* 開発ウィンドウ処理             */
		/*******************************/
		public static SubForm MakeDevelopWindow()
		{
			// This factory sets no text and does not assign humanCharaIndex_, so that field keeps
			// the constructor's value.
			SubForm temp = new SubForm();
	
			temp.type_ = 34;
			temp.x_ = 0;
			temp.y_ = 0;
			temp.select_ = 0;
	
			temp.textIdx_ = 0;

			temp.textLay_ = new TextLayout();
			temp.textLay_.SetSize(172, 60);
			temp.textLay_.SetSpeed(3000);
			temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			temp.textLay_.SetLineSpace(4);
			return temp;
		}

			/*******************************/
			/* 経験値ウィンドウ処理             */
			/*******************************/
			public static SubForm MakeProductionGetExpWindow()
			{
				SubForm temp = new SubForm();
				
				temp.type_ = TYPE_PRODUCTION_GET_EXP;
				temp.x_ = 0;
				temp.y_ = 0;
				temp.select_ = 0;
				
				temp.textIdx_ = 0;
				
				temp.textLay_ = new TextLayout();
				temp.textLay_.SetSize(172, 60);
				temp.textLay_.SetSpeed(3000);
				temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
				temp.textLay_.SetLineSpace(4);
			
				// Each remaining experience total is split into a fortieth per frame. A rest of
				// 100 gives 2, and a rest of 25 gives 0, which is then raised to 1 below because
				// the rest is nonzero. A rest of 0 stays 0.
				productUpExpRest_App_PerFrame = productUpExpRest_App / 40;
				productUpExpRest_Tas_PerFrame = productUpExpRest_Tas / 40;
				productUpExpRest_Fla_PerFrame = productUpExpRest_Fla / 40;

				if(productUpExpRest_App_PerFrame <= 0 && productUpExpRest_App != 0)
				{
					productUpExpRest_App_PerFrame = 1;
				}
				if(productUpExpRest_Tas_PerFrame <= 0 && productUpExpRest_Tas != 0)
				{
					productUpExpRest_Tas_PerFrame = 1;
				}
				if(productUpExpRest_Fla_PerFrame <= 0 && productUpExpRest_Fla != 0)
				{
					productUpExpRest_Fla_PerFrame = 1;
				}
				

				// The running sums, the effect counter and the done flag are cleared, so progress
				// from an earlier level-up window does not carry over.
				productUpExpRest_App_TempSum = 0;
				productUpExpRest_Tas_TempSum = 0;
				productUpExpRest_Fla_TempSum = 0;
				productionLvUpSpecialHanabi_ = 0;
				productionLvUpDone_ = false;

				// A saved integer selects an entry of the available-product list; that entry is
				// the title number used below. The saved value must be a valid index into
				// availIdAry.
				int [] availIdAry = GameForm.GetAvailProductAmountList();
				int workTitleNo = availIdAry[AppData.GetInstance().save_.ints[38]];
				// The level is stored one higher than the productionLv_ entry: a stored 3 becomes
				// 4.
				beforeProductionLv_ = (GameForm.productionLv_[workTitleNo]+1);
				nowProExpId_ = workTitleNo;

				// nowQuality_ starts equal to the quality before experience is added.
				beforeQuality_ = GameForm.GetProductionQuality(workTitleNo);
				nowQuality_ = beforeQuality_;
			
				return temp;
			}

			/// <summary>
			/// Maps the effect counter onto frames 0 to 7, two counter values per frame, which
			/// equals (16 - n) / 2. So 16 and 15 give frame 0, 14 and 13 give frame 1, and 1 gives
			/// frame 7. Values above 16 draw nothing, and the outer check skips 0 and below.
			/// </summary>
			public void DrawProductionLvUpSpecialHanabi(Graphics g)
			{
				if(productionLvUpSpecialHanabi_ >= 1)
				{
					int initToDestAryNo = -1;
					
					switch(productionLvUpSpecialHanabi_)
					{
						
					case 16: initToDestAryNo = 0; break;
					case 15: initToDestAryNo = 0; break;
						
					case 14: initToDestAryNo = 1; break;
					case 13: initToDestAryNo = 1; break;
						
					case 12: initToDestAryNo = 2; break;
					case 11: initToDestAryNo = 2; break;
						
					case 10: initToDestAryNo = 3; break;
					case 9: initToDestAryNo = 3; break;
						
					case 8: initToDestAryNo = 4; break;
					case 7: initToDestAryNo = 4; break;
						
					case 6: initToDestAryNo = 5; break;
					case 5: initToDestAryNo = 5; break;
					
					case 4: initToDestAryNo = 6; break;
					case 3: initToDestAryNo = 6; break;
						
					case 2: initToDestAryNo = 7; break;
					case 1: initToDestAryNo = 7; break;
						
					default:
						initToDestAryNo = -1;
						break;
					}
					
					if(initToDestAryNo != -1)
					{
						// Only the last argument varies between calls; the position and the other
						// arguments are fixed.
						AppData.resEffect_.DrawSeb(g, 20, 98, 70, initToDestAryNo);
					}

				}


			}

	/*******************/
	/* おかしひらめき */
	/******************/
	public static SubForm MakeGetNewMaterialForm(Material mate)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = TYPE_GET_NEW_MATERIAL;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;

		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);

		// 材料は青色文字    2013/04/04
		if(mate.genre_ == 4)
		{
			// The material name is localized through LT, wrapped in a co color tag, and inserted
			// at the <0> placeholder of the localized sentence.
			temp.textLay_.SetText(LT("<0>を使えるようになりました!!", "<co=0000FF>" + LT(mate.name_) + "</co>"));
		}
		else
		{
			temp.textLay_.SetText(LT("<0>を使えるようになりました!!", "<co=0000FF>" + LT(mate.name_) + "</co>"));
		}
		// The static tempGetNewMaterial is passed as the target of CopyMaterial.
		mate.CopyMaterial(tempGetNewMaterial);



		// Uses the same four character ids as the ranking window but the separate clap_clerk_
		// sprites, at x 40, 55, 185 and 200 and y 142 or 140, all with state 15. As before, only
		// clerks 3 and 4 have male_ set.
		Character tempChara1 = new Character(1);
		Character tempChara2 = new Character(2);
		Character tempChara3 = new Character(9);
		Character tempChara4 = new Character(10);
		clap_clerk_1.SetCharacter(tempChara1);
		clap_clerk_2.SetCharacter(tempChara2);
		clap_clerk_3.SetCharacter(tempChara3);
		clap_clerk_4.SetCharacter(tempChara4);
		
		clap_clerk_1.x_ = 40;
		clap_clerk_3.x_ = 55;
		clap_clerk_2.x_ = 185;
		clap_clerk_4.x_ = 200;
		clap_clerk_1.y_ = 142;
		clap_clerk_3.y_ = 140;
		clap_clerk_2.y_ = 140;
		clap_clerk_4.y_ = 142;
		clap_clerk_1.exist_ = true;
		clap_clerk_2.exist_ = true;
		clap_clerk_3.exist_ = true;
		clap_clerk_4.exist_ = true;
		clap_clerk_1.eatReaction_ = 0;
		clap_clerk_2.eatReaction_ = 0;
		clap_clerk_3.eatReaction_ = 0;
		clap_clerk_4.eatReaction_ = 0;
		clap_clerk_1.direction_ = 1;
		clap_clerk_3.direction_ = 1;
		clap_clerk_2.direction_ = 2;
		clap_clerk_4.direction_ = 2;
		clap_clerk_1.flagClerk_ = true;
		clap_clerk_2.flagClerk_ = true;
		clap_clerk_3.flagClerk_ = true;
		clap_clerk_4.flagClerk_ = true;
		clap_clerk_1.state_ = 15;
		clap_clerk_2.state_ = 15;
		clap_clerk_3.state_ = 15;
		clap_clerk_4.state_ = 15;
		clap_clerk_3.male_ = false;
		clap_clerk_4.male_ = false;

		// Same sound flags as the new-customer window. The counter again accumulates across
		// openings.
		notPlaySound = true;
		playSoundRest_++;
		return temp;
	}


	/*******************/
	/* マテリアル詳細 */
	/******************/
	public static SubForm MakeMaterialDetailWindow()
	{
		SubForm temp = new SubForm();
		
		temp.type_ = 35;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);



		((data.Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);

		// Just above, the entry of mateList at selected_ is cast to Material and passed to
		// CopyMaterial with tempDetailMaterial as target, so selected_ must be a valid index.
		// Every itemMowa_ flag is then cleared so none survives from an earlier opening.
		for(int i=0; i<itemMowa_.Length; i++)
		{
			itemMowa_[i] = false;
		}
		
		return temp;
	}


	/**********/
	/* 宣伝用 */
	/**********/
	public static SubForm MakeSelectConcoursOkashiForm()
	{
		SubForm temp = new SubForm();
		
		temp.type_ = 33;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);

		// This gives the zero-based index of the last six-recipe page. 13 recipes give 12 / 6 = 2,
		// so pages 0 to 2; 6 recipes give 0. With 0 recipes, -1 / 6 truncates to 0.
		pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;


		infoflag_ = true;
		return temp;
	}

	/***************/
	/* アイテムフォーム */
	/***************/
	public static SubForm MakeItemForm(string text)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = 28;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		temp.humanCharaIndex_ = -1;
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);

		// The item list is re-sorted on every opening.
		SortShowItem();

		return temp;
	}

	/******************/
	/* アイテム使用 */
	/******************/
	public static SubForm MakeItemUseForm(string text, int id)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = 29;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		temp.humanCharaIndex_ = -1;
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);

		// haveEquipItemTemp_ is rebuilt from scratch. Each index with a positive count becomes a
		// MoveItem for that index, carrying the count as amount_, and amount counts those entries.
		int amount = 0;
		GameForm.haveEquipItemTemp_.RemoveAllElements();
		for(int i=0; i<GameForm.haveEquipItemAll_.Length; i++)
		{
			if(GameForm.haveEquipItemAll_[i] > 0)
			{
				GameForm.haveEquipItemTemp_.AddElement(new data.MoveItem(i));
				((data.MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
				amount++;
			}
		}
		equipSelect_ = 0;
		
		// The scroll limit is the number of items beyond the six visible rows, never below 0. 10
		// items give 4, and 4 items give 0.
		scrollMax_ = amount - 6;
		if(scrollMax_ <= 0)
		{
			scrollMax_ = 0;
		}
		scrollPageNow_ = 0;
		// This is the last six-item page index: 10 items give 1, and 0 items truncate to 0.
		pageMaxNow_ = (amount - 1) / 6;
		// The use quantity starts at 1, and the window frame counter, the amount-selection mode
		// and the level-up tallies are all cleared.
		nowUseItemAmount_ = 1;

		newWindowFrame_ = 0;
		itemAmountSelect_ = false;
		
		itemUseNowLevelUpSum = 0;
		itemUseDrawLevelUp = 0;

		// id is only compared with -1 here. For any other value, the material at selected_ in
		// mateList is copied into tempDetailMaterial.
		if(id != -1)
		{
			((data.Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
		}
		return temp;
	}

	public static SubForm MakeItemUseClerkForm(string text, int id)
	{
		// Builds the same item list and scroll limits as MakeItemUseForm. It also stores id as the
		// clerk number and clears the speech-bubble counter and kind, but it leaves
		// nowUseItemAmount_ untouched.
		SubForm temp = new SubForm();
		
		temp.type_ = TYPE_ITEM_USE_CLERK;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		temp.humanCharaIndex_ = -1;
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		int amount = 0;
		GameForm.haveEquipItemTemp_.RemoveAllElements();
		for(int i=0; i<GameForm.haveEquipItemAll_.Length; i++)
		{
			if(GameForm.haveEquipItemAll_[i] > 0)
			{
				GameForm.haveEquipItemTemp_.AddElement(new data.MoveItem(i));
				((data.MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
				amount++;
			}
		}

		itemUseClerkNo_ = id;
		
		equipSelect_ = 0;
		
		scrollMax_ = amount - 6;
		if(scrollMax_ <= 0)
		{
			scrollMax_ = 0;
		}
		scrollPageNow_ = 0;
		pageMaxNow_ = (amount - 1) / 6;

		itemClerkFukidashi_ = 0;
		itemClerkFukidashiKind_ = -1;
		return temp;
	}

	/*****************/
	/* おかし情報   */
	/*****************/
	public static SubForm MakeOkashiInfoWindow(string text)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = 23;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;

		// This overload pairs infoNow_ = false with the Sweets singleton. The overloads that take
		// a Sweets set infoNow_ to true and use infoSweets_ instead.
		Sweets.infoNow_ = false;
		CheckComboPageAmount(Sweets.GetInstance());

		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);

		// The recipe cursor starts at 0 and recipeNow_ is cleared, whereas the Sweets overloads
		// take selected_ and set recipeNow_.
		nowSelectRecipeNo_ = 0;
		recipeNow_ = false;


		return temp;
	}


	/*****************/
	/* レシピ研究所おかし情報 */
	/*****************/
	public static SubForm MakeRecipeLaboOkashiInfoWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = 100;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;


		// infoSweets_ is reset before the given sweets are copied into it. The combo page count
		// runs only after the copy, so it reflects the new sweets rather than the previous ones.
		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);


		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		

		// The recipe cursor follows the list selection selected_.
		nowSelectRecipeNo_ = selected_;
		recipeNow_ = true;
		return temp;
	}


	/******************/
	/* おすすめ商品詳細情報 */
	/******************/
	public static SubForm MakeSelectOsusumeMyshopDetailWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();

		// Same setup as the recipe-lab window under a different type code.
		temp.type_ = 111;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;

		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);

		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		nowSelectRecipeNo_ = selected_;
		recipeNow_ = true;
		return temp;
	}


	/*****************/
	/* おかし情報   */
	/*****************/
	public static SubForm MakeOkashiInfoWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();
		
		// Shares type 23 with the string-only overload but fills infoSweets_ and sets recipeNow_
		// to true.
		temp.type_ = 23;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		
		
		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);
		
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		nowSelectRecipeNo_ = selected_;
		recipeNow_ = true;

		return temp;
	}

	// 移動販売車店員への供給量指定画面
	public static SubForm MakeMoveOkashiInfoWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();
		
		// Identical to the Sweets overload of MakeOkashiInfoWindow except for type 70.
		temp.type_ = 70;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;

		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);
		
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		nowSelectRecipeNo_ = selected_;
		recipeNow_ = true;
		
		return temp;
	}
	// 移動販売車の販売お菓子指定
	public static SubForm MakeSetMoveSaleOkashiInfoWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = TYPE_OKASHI_MOVESALE_INFO_SET;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		
		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);
		
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		// recipeNow_ is not assigned here, so it keeps the value the last info window left.
		nowSelectRecipeNo_ = selected_;
		
		return temp;
	}

	/* おすすめ用 2014/06/10 原宿拡張 */
	public static SubForm MakeSetOkashiOsusumeInfoWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();
		
		temp.type_ = TYPE_OKASHI_OSUSUME_INFO;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		
		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);
		
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		// As in the move-sale variant, recipeNow_ keeps its previous value.
		nowSelectRecipeNo_ = selected_;
		
		return temp;
	}





	public static SubForm MakeSetOkashiInfoWindow(string text, Sweets sweets_)
	{
		SubForm temp = new SubForm();
		
		// Same pattern as the two factories above, under type 42.
		temp.type_ = 42;
		temp.x_ = 0;
		temp.y_ = 0;
		temp.select_ = 0;
		
		
		infoSweets_.ResetSweets();
		Sweets.infoNow_ = true;
		sweets_.CopySweets(infoSweets_);
		CheckComboPageAmount(infoSweets_);
		
		
		temp.textAry_ = StringUtil.Split(text,"\t");
		temp.textIdx_ = 0;
		
		temp.textLay_ = new TextLayout();
		temp.textLay_.SetSize(172, 60);
		temp.textLay_.SetSpeed(3000);
		temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
		temp.textLay_.SetLineSpace(4);
		temp.textLay_.SetText(text);
		
		nowSelectRecipeNo_ = selected_;

		return temp;
	}


    /*****************/
    /* おかし情報(ゲーム中 ) */
    /*****************/
    public static SubForm MakeOkashiInfoWindowGameForm(string text, Sweets sweets_)
    {
        SubForm temp = new SubForm();

        temp.type_ = 36;
        temp.x_ = 0;
        temp.y_ = 0;
        temp.select_ = 0;


        infoSweets_.ResetSweets();
        Sweets.infoNow_ = true;
        sweets_.CopySweets(infoSweets_);
        CheckComboPageAmount(infoSweets_);

        temp.textAry_ = StringUtil.Split(text, "\t");
        temp.textIdx_ = 0;

        temp.textLay_ = new TextLayout();
        temp.textLay_.SetSize(172, 60);
        temp.textLay_.SetSpeed(3000);
        temp.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
        temp.textLay_.SetLineSpace(4);
        temp.textLay_.SetText(text);

        // Unlike the other Sweets overloads, the recipe cursor starts at 0 instead of selected_,
        // and recipeNow_ is left unchanged.
        nowSelectRecipeNo_ = 0;

        return temp;
    }



	}
}
