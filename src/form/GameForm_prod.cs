/*
 * Provides the fixed data and unlock logic for the eleven ingredient supply sites (ids 0 to 10)
 * and the rules that open new investments. Per-site text, skill, contract and quality tables are
 * switch lookups that return empty or zero for unknown ids; quality grows with the per-site level
 * in productionLv_, and the site saved in apdat_.save_.ints[38] drives the current appearance,
 * taste and flavor multipliers. AddNewRecipeItem grants the items tied to a newly made material
 * and pushes a merchant talk form. Investments move through investAddFlag_ states: the condition
 * checks raise a flag from 0 to 1 through OnNewInvestFlag, and CheckNewInvest later moves it from
 * 1 to 2 and makes the investment available.
 */
using System;
using System.Linq;
using UnityEngine;
using data;
using game;

namespace form
{
	public partial class GameForm : form.MyFormBase
	{
		///////////////////////////
		//        生産地          //
		///////////////////////////
		public static string GetProductionSkill_B( int id )
		{
			string rt = string.Empty;

			// Maps a skill id to its effect text; any id outside 0 to 10 falls through and returns
			// the empty string.
			switch ( id )
			{
				case  0:	rt = "食材のｶﾛﾘｰ -10kcal";		break;
				case  1:	rt = "食材があったか～くなる";		break;
				case  2:	rt = "食材があま～くなる";			break;
				case  3:	rt = "食材の価格 +40G";				break;
				case  4:	rt = "食材があまーくなります";		break;
				case  5:	rt = "食材の価格 +80G";				break;
				case  6:	rt = "深く渋い味わいが出る";		break;
				case  7:	rt = "食材のｶﾛﾘｰ -60kcal";			break;
				case  8:	rt = "食感がやわら～かになる";		break;
				case  9:	rt = "食材をグッと冷やす";			break;
				case 10:	rt = "食感がふっくらになる";		break;
			}
			return rt;
		}

		public static string GetProductionSkill_C( int id )
		{
			string rt = string.Empty;

			// Same layout as GetProductionSkill_B: ids 0 to 10 hold effect text, any other id
			// gives the empty string.
			switch ( id )
			{
				case  0:	rt = "食材の価格 +40G";				break;
				case  1:	rt = "食感がやわらか～くなる";		break;
				case  2:	rt = "食感がカチカチになる";		break;
				case  3:	rt = "食材のｶﾛﾘｰ -30kcal";			break;
				case  4:	rt = "食材がカチカチになる";		break;
				case  5:	rt = "食材がアツアツになる";		break;
				case  6:	rt = "食材の価格 +200G";			break;
				case  7:	rt = "食材が激あまになる";			break;
				case  8:	rt = "食材の価格 +250G";			break;
				case  9:	rt = "食材のｶﾛﾘｰ -100kcal";			break;
				case 10:	rt = "食材の価格 +500G";			break;
			}
			return rt;
		}
		
		/////////////

		public static string GetProductionSkill_A_String( int id )
		{
			string rt = string.Empty;

			// Name text for the first skill slot of each site; unknown ids return the empty
			// string.
			switch ( id )
			{
				case  0:	rt = "野菜の甘みｽｷﾙ";				break;
				case  1:	rt = "特売品ｽｷﾙ";					break;
				case  2:	rt = "ﾎﾟｶﾎﾟｶ食感ｽｷﾙ";				break;
				case  3:	rt = "ﾍﾞﾘｰﾋﾞﾀｰｽｷﾙ";				break;
				case  4:	rt = "森林の恵み";					break;
				case  5:	rt = "やわらか製法";				break;
				case  6:	rt = "100年の歴史";					break;
				case  7:	rt = "品種改良ｽｷﾙ";					break;
				case  8:	rt = "ﾔ･ﾜﾗｶｲｰﾇ･ｱﾝ";					break;
				case  9:	rt = "青ﾊﾞﾅﾅの渋み";				break;
				case 10:	rt = "ﾍﾙｼｰｽﾍﾟｼｬﾙ";					break;
			}
			return rt;
		}

		public static string GetProductionSkill_B_String( int id )
		{
			string rt = string.Empty;

			// Name text for the second skill slot; paired by id with the effect text from
			// GetProductionSkill_B.
			switch ( id )
			{
				case  0:	rt = "八百屋の気遣い";				break;
				case  1:	rt = "ホカホカ加工";				break;
				case  2:	rt = "太陽の味ｽｷﾙ";					break;
				case  3:	rt = "ﾊﾞﾌﾞﾘｰｽｷﾙ";					break;
				case  4:	rt = "水耕栽培ｽｷﾙ";					break;
				case  5:	rt = "ブランド化";					break;
				case  6:	rt = "200年の歴史";					break;
				case  7:	rt = "北海道ヘルシー祭り";			break;
				case  8:	rt = "ﾔ･ﾜﾗｶｲｰﾇ･ﾄﾞｩ";					break;
				case  9:	rt = "ﾁﾝﾊﾟﾝｸｰﾗｰ";						break;
				case 10:	rt = "ふわふわ大作戦";				break;
			}
			return rt;
		}

		public static string GetProductionSkill_C_String( int id )
		{
			string rt = string.Empty;

			// Name text for the third skill slot; paired by id with the effect text from
			// GetProductionSkill_C.
			switch ( id )
			{
				case  0:	rt = "高級化ｽｷﾙ";					break;
				case  1:	rt = "もちもち改良";				break;
				case  2:	rt = "大自然の味";					break;
				case  3:	rt = "ｶﾛﾘｰﾌｫｰﾏｯﾄ";					break;
				case  4:	rt = "歯ごたえアップ";				break;
				case  5:	rt = "激熱レンジ加工";				break;
				case  6:	rt = "400年の歴史";					break;
				case  7:	rt = "至極の甘さ";					break;
				case  8:	rt = "ブルジョワ風";				break;
				case  9:	rt = "南国秘伝作物";				break;
				case 10:	rt = "ｶｲﾛ的値上げ計画";				break;
			}
			return rt;
		}

		///////////////////////////
		//        生産地          //
		///////////////////////////
		public void SetProduction( int place_id )
		{
			// Save slot 38 holds the selected site id, and every GetNowProduction* getter reads it
			// back from there.
			apdat_.save_.ints[38] = place_id;
		}

		public static void SetProductionAvail( int id )
		{
			// Marks a site as usable; calling it again for a site that is already usable leaves
			// the flag as it was.
			if ( prouctionAvailable_[id] ) { return; }

			prouctionAvailable_[id] = true;
		}

		public static int GetAvailProductAmount()
		{
			int	rt = 0;

			// Counts the true entries over the whole array, so the result ranges from 0 up to the
			// array length.
			for ( int i = 0; i < prouctionAvailable_.Length; i++ )
			{
				if ( prouctionAvailable_[i] ) { rt++; }
			}

			return rt;
		}

		public static int[] GetAvailProductAmountList()
		{
			// The result has one slot per site, and every slot starts at -1 so that unused tail
			// slots read as -1.
			int[]	rt = new int[11];
			for ( int i = 0; i < 11; i++ )
			{
				rt[i] = -1;
			}

			int		val = 0;
			// Packs the usable site ids to the front in ascending order. For example, if sites 0,
			// 3 and 4 are usable, the result is {0, 3, 4, -1, -1, ...}, and callers can stop at
			// the first -1.
			for ( int i = 0; i < 11; i++ )
			{
				if ( prouctionAvailable_[i] )
				{
					rt[val] = i; val++;
				}
			}

			return rt;
		}

		public static string GetProductionName( int place_id )
		{
			string rt = string.Empty;
			// Display name of each site; any id outside 0 to 10 returns the empty string.
			switch ( place_id )
			{
				case  0:	rt = "近所の八百屋";		break;
				case  1:	rt = "近所のｽｰﾊﾟｰ";		break;
				case  2:	rt = "おひさま牧場";		break;
				case  3:	rt = "ｲﾝﾀｰﾈｯﾄ農場";		break;
				case  4:	rt = "森林ﾌｧｰﾑ";			break;
				case  5:	rt = "大丸井百貨店";		break;
				case  6:	rt = "八百万屋";			break;
				case  7:	rt = "花田畑牧場";			break;
				case  8:	rt = "おフランス牧場";		break;
				case  9:	rt = "愛のチンパン島";		break;
				case 10:	rt = "カイロ農園";			break;
			}

			return rt;
		}

		public static string GetProductionCaption( int place_id )
		{
			string rt = string.Empty;
			// One-line description shown with each site, indexed the same way as
			// GetProductionName.
			switch ( place_id )
			{
				case  0:	rt = "地元密着型の普通の八百屋";			break;
				case  1:	rt = "日曜の朝は主婦の行列ができる";		break;
				case  2:	rt = "手間暇かけて育てた食材がウリ";		break;
				case  3:	rt = "各産地から直送してくれる農場";		break;
				case  4:	rt = "話題の水耕栽培も手掛けるﾌｧｰﾑ";		break;
				case  5:	rt = "海外から買い付けに来るほど人気";		break;
				case  6:	rt = "創業400年以上の老舗の八百屋";		break;
				case  7:	rt = "北海道の上質な食材が人気";			break;
				case  8:	rt = "世界的に有名な農家がいる農場";		break;
				case  9:	rt = "南の島作られるバナナが名産品";		break;
				case 10:	rt = "嵐と共にやってくる謎の農園";			break;
			}

			return rt;
		}

		public static int GetProductionQuality( int place_id )
		{
			int		rt = 0;
			// The first switch sets the base quality of the site at level 0.
			switch ( place_id )
			{
				case  0:	rt = 10;	break;
				case  1:	rt = 25;	break;
				case  2:	rt = 45;	break;
				case  3:	rt = 65;	break;
				case  4:	rt = 80;	break;
				case  5:	rt = FLAG_TUT_SELECT_MOVE_SWEETS;	break;
				case  6:	rt = FLAG_FIRST_MOVE_SELL_MENU;	break;
				case  7:	rt = FLAG_FIRST_OPEN_GYOUSYOU;	break;
				case  8:	rt = 180;	break;
				case  9:	rt = 220;	break;
				case 10:	rt = 300;	break;
			}

			int	st = 0;
			// The second switch sets how much quality each level adds at that site; higher sites
			// gain more per level.
			switch ( place_id )
			{
				case  0:	st =  2;	break;
				case  1:	st =  3;	break;
				case  2:	st =  4;	break;
				case  3:	st =  5;	break;
				case  4:	st =  6;	break;
				case  5:	st =  8;	break;
				case  6:	st = 10;	break;
				case  7:	st = 12;	break;
				case  8:	st = 15;	break;
				case  9:	st = 20;	break;
				case 10:	st = 30;	break;
			}

			// Final quality is the base plus the level times the step. For example, site 0 at
			// level 3 gives 10 + 3 * 2 = 16.
			rt += productionLv_[place_id] * st;

			return rt;
		}

		public static double GetProductionBoostParam( int place_id )
		{
			double	rt = 0.0;

			// The quality is stored in a double, so the division below keeps the fraction instead
			// of truncating to 0.
			rt = GetProductionQuality( place_id );

			rt /= 100;

			// Turns quality into a multiplier of 1 plus quality/100. For example, a quality of 16
			// gives 1.16.
			double	ret = 1.0 + rt;

			return ret;
		}

		public static double GetProductionAppearance( int place_id )
		{
			// Appearance, taste and flavor all return the same multiplier from
			// GetProductionBoostParam, so a change there changes all three.
			double		rt = GetProductionBoostParam( place_id );
			return 		rt;
		}
		
		public static double GetProductionTaste( int place_id )
		{
			double		rt = GetProductionBoostParam( place_id );
			return 		rt;
		}

		public static double GetProductionFlavor( int place_id )
		{
			double		rt = GetProductionBoostParam( place_id );
			return 		rt;
		}

		public static double GetProductionAddCost( int place_id )
		{
			// The extra cost factor is 0.3 for every site; the id is not used.
			return 0.3;
		}

		public static int GetProductionContract( int place_id )
		{
			int		rt = 0;
			// Contract price per site; any id outside 0 to 10 gives 0.
			switch ( place_id )
			{
				case  0:	rt =      100;		break;
				case  1:	rt =      500;		break;
				case  2:	rt = PRODUCTION_2_NEED_EXP;		break;
				case  3:	rt =    13000;		break;
				case  4:	rt =    26000;		break;
				case  5:	rt =    50000;		break;
				case  6:	rt =   100000;		break;
				case  7:	rt =   200000;		break;
				case  8:	rt =   300000;		break;
				case  9:	rt =   500000;		break;
				case 10:	rt = PRODUCTION_9_NEED_EXP;		break;
			}

			return rt;
		}

		public static int GetProductionNeedExp( int place_id )
		{
			int		rt = 0; int pLv = 0;
			// Every case repeats the same steps: take the site's base experience, read its level,
			// and scale the base by lv_exp_mag at that level, truncating to int. For example, a
			// base of 500 with a factor of 1.5 gives 750.
			switch ( place_id )
			{
				case  0:	rt =      500;		pLv = productionLv_[place_id];
					// Level 9 is the cap. The method returns Int32.MaxValue at once, so experience
					// never reaches the requirement, and this value skips the 99999999 clamp
					// below. The check also runs before lv_exp_mag is indexed with the level.
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  1:	rt = PRODUCTION_1_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  2:	rt = PRODUCTION_2_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  3:	rt = PRODUCTION_3_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  4:	rt = PRODUCTION_4_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  5:	rt = PRODUCTION_5_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  6:	rt = PRODUCTION_6_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  7:	rt = PRODUCTION_7_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  8:	rt = PRODUCTION_8_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case  9:	rt = PRODUCTION_9_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
				case 10:	rt = PRODUCTION_10_NEED_EXP;		pLv = productionLv_[place_id];
					if ( pLv >= 9 ) { rt = Int32.MaxValue; return rt; }
					rt = (int)( rt * lv_exp_mag[pLv] );					break;
			}

			// Clamps the scaled requirement to eight digits, so a large base times a large factor
			// still fits the display range. An id outside 0 to 10 returns 0.
			if ( rt > 99999999 ) { rt = 99999999; }

			return rt;
		}

		public static double GetNowProductionAppearance()
		{
			// The saved selection from SetProduction picks which site's multiplier applies.
			return GetProductionAppearance( apdat_.save_.ints[38] );
		}

		public static double GetNowProductionTaste()
		{
			return GetProductionTaste( apdat_.save_.ints[38] );
		}

		public static double GetNowProductionFlavor()
		{
			return GetProductionFlavor( apdat_.save_.ints[38] );
		}

		public static double GetNowProductionAddCost()
		{
			return GetProductionAddCost( apdat_.save_.ints[38] );
		}
		///////////////////////////////////////////////////
		public static void SetMaterialAvail( int setId )
		{
			// Marks a material id as obtained in availList_. CheckMaterialHave and
			// CheckHaveMaterial read these marks.
			availList_[setId] = true;
		}


		public static bool CheckMaterialHave( int checkId )
		{
			if ( availList_[checkId] ) { return true; }

			return false;
		}

		


		////////////////////////////////////////////////////
		//           新規レシピ配布の処理             //
		///////////////////////////////////////////////////
		public void AddNewRecipeItem(int materialId)
		{
			//プレゼントに配布
			int item_index = 0;
			// First table: the item handed over through AddHaveItem for each material id. An id
			// not listed here leaves item_index at 0 for this call.
			switch(materialId){
				case 21: item_index =  13; break;	//とちおとめ
				case 39: item_index =  35; break;	//いちごの皮
				case 46: item_index =  24; break;	//マスカット
				case 43: item_index =  21; break;	//たまご
				case 35: item_index =  17; break;	//青リンゴ
				case 29: item_index =  14; break;	//エスプレッソ
				case 49: item_index =  27; break;	//フォンダンショコラ
				case 50: item_index =  28; break;	//ガトーショコラ
				case 42: item_index =  20; break;	//たまどり
				case 51: item_index =  29; break;	//ショコラビスキュイ
				case 48: item_index =  26; break;	//クレジュ種
				case 52: item_index =  30; break;	//クグロフ
				case 47: item_index =  25; break;	//ハニーバナナ
				case 41: item_index =  19; break;	//まだらバナナ皮
				case 30: item_index =  15; break;	//マスカルポーネ
				case 53: item_index =  31; break;	//キャラメルクリア
				case 34: item_index =  16; break;	//マスカット皮
				case 44: item_index =  22; break;	//バジルの種
				case 40: item_index =  18; break;	//生チョコレート
				case 54: item_index =  32; break;	//甘ヶ峰ビスキュイ
				case 45: item_index =  23; break;	//ハートのたまご
				case  1: item_index =  12; break;	//ダークチョコ
				case  5: item_index =  33; break;	//バナナの皮
				case  6: item_index =  34; break;	//ブルッと赤リンゴ
				
				//収穫
				case 115: item_index =  FLAG_ACHIEVE_OFFICE_TOWN_2; break;
				case 116: item_index =  FLAG_ACHIEVE_UNIVERSITY_1; break;
				case 117: item_index =  FLAG_ACHIEVE_UNIVERSITY_2; break;
				case 118: item_index =  FLAG_ACHIEVE_EVENTSITE_1; break;
				case 119: item_index =  FLAG_ACHIEVE_EVENTSITE_2; break;
				case 120: item_index =  100; break;
				case 121: item_index =  FLAG_ACHIEVE_RESIDENTIAL_2; break;
			}
			AddHaveItem(item_index);

			// The index is reset before the second table, which chooses the item that gets stock
			// below. An id not listed here also leaves 0.
			item_index = 0;
			switch(materialId){
				case 21: item_index =  43; break;	//とちおとめ
				case 29: item_index =  44; break;	//エスプレッソ
				case 30: item_index =  45; break;	//マスカルポーネ
				case 34: item_index =  46; break;	//マスカット皮
				case 35: item_index =  47; break;	//青リンゴ
				case 40: item_index =  48; break;	//生チョコレート
				case 41: item_index =  49; break;	//まだらバナナ皮
				case 42: item_index =  50; break;	//たまどり
				case 43: item_index =  51; break;	//たまご
				case 44: item_index =  52; break;	//バジルの種
				case 45: item_index =  53; break;	//ハートのたまご
				case 46: item_index =  54; break;	//マスカット
				case 47: item_index =  55; break;	//ハニーバナナ
				case 48: item_index =  56; break;	//クレジュ種
				case 49: item_index =  57; break;	//フォンダンショコラ
				case 50: item_index =  58; break;	//ガトーショコラ
				case 51: item_index =  59; break;	//ショコラビスキュイ
				case 52: item_index =  60; break;	//クグロフ
				case 53: item_index =  61; break;	//キャラメルクリア
				case 54: item_index =  62; break;	//甘ヶ峰ビスキュイ
				case 39: item_index =  65; break;	//いちごの皮
				case  2: item_index =  41; break;
				case  1: item_index =  42; break;	//ダークチョコ
				case  5: item_index =  63; break;	//バナナの皮
				case  6: item_index =  64; break;	//ブルッと赤リンゴ
				
				//収穫
				case 115: item_index =  102; break;
				case 116: item_index =  103; break;
				case 117: item_index =  104; break;
				case 118: item_index =  105; break;
				case 119: item_index =  106; break;
				case 120: item_index =  FLAG_TUT_SELECT_MOVE_PLACE; break;
				case 121: item_index =  FLAG_TUT_SELECT_MOVE_PLAN; break;
			}


			//自由解禁
			if ( !flag_list[SHOP_ADD_RECIPE] )
			{
				// The first recipe hand-out shows the long message that explains how the set is
				// used. SHOP_ADD_RECIPE is then set, so every later hand-out takes the shorter
				// message in the else branch.
				string conversation = "どうもこんにちは。" +
										"<br><0>の制作に成功したと聞きつけまして、" +
										"<co=0000ff><0>ｾｯﾄ</co>を入荷しました!!\t" +
										"セットを使用すれば、最初から完成したお菓子を使えるので、トッピングが有利に行えます。\t" +
										"ご購入はショップのパンプキン商会でお待ちしてます。<br>では失礼します。";

				// Each <0> placeholder is replaced with the material's name after the template
				// passes through LT. The name appears twice in the message.
				conversation = bririlin.unity.util.StringUtil.Replace( LT(conversation), "<0>", LT(Material.GetName(materialId)) );

				Push( SubForm.MakeTalkForm( FLAG_MAKE_C, conversation ) );

				flag_list[SHOP_ADD_RECIPE] = true;
			}
			else
			{
				// Shorter merchant message, used once SHOP_ADD_RECIPE is already set.
				string conversation = "どうもこんにちは。" +
										"<br><0>のレシピ発見に成功したと聞きつけまして、" +
										"<co=0000ff><0>ｾｯﾄ</co>を入荷しました!!\t" +
										"ぜひパンプキン商会でご購入下さいませ。では失礼します。";

				conversation = bririlin.unity.util.StringUtil.Replace( LT(conversation), "<0>", LT(Material.GetName(materialId)) );

				Push( SubForm.MakeTalkForm( FLAG_MAKE_C, conversation ) );
			}


			//殿堂入り
			bool b_list = false;
			// Ids listed in this switch get one unit of stock; every other id gets three units.
			switch(materialId){
				case  21: b_list = true; break;
				case  35: b_list = true; break;
				case  42: b_list = true; break;
				case  45: b_list = true; break;
				case  46: b_list = true; break;
				case FLAG_FIRST_EVOLVED: b_list = true; break;
				case  48: b_list = true; break;
				case FLAG_MEDAL_INFO: b_list = true; break;
				case CONCOUR_REGIST: b_list = true; break;
				case DISCOVER_PROG_J_PAFE: b_list = true; break;
				case FLAG_FIRST_ITEM_TO_MATERIAL: b_list = true; break;
			}
			if ( b_list )
			{
				// The stock always goes to the item picked by the second table, not the one given
				// through AddHaveItem.
				AddItemStock(item_index, 1);
			}
			else
			{
				// Three separate calls add one unit each, giving three units in total for ids not
				// in the list.
				AddItemStock(item_index, 1);
				AddItemStock(item_index, 1);
				AddItemStock(item_index, 1);
			}
		}

		public static void CheckNewInvest()
		{
		   // Promotes every pending investment (state 1) to done (state 2) and makes it available.
		   // A state-2 entry is skipped on later calls, so each investment opens only once.
		   for ( int i = 0; i < investAddFlag_.Length; i++ )
		   {
				if ( investAddFlag_[i] == 1 )
				{
					investAddFlag_[i] = 2;
					SetInvestAvailable_(i);

					// On the very first promotion, flag_list[53] latches and delay_time_list[6] is
					// set to 30. Later promotions leave both untouched.
					if ( !flag_list[53] )
					{
						delay_time_list[6] = 30;
						flag_list[53] = true;
					}
				}
		   }
		}

		public static void OnNewInvestFlag( int id )
		{
            //イベント版個別設定
            if ( !CheckInvestAvail(id) ) { return; }


            // Only a flag still at 0 moves to 1, so repeated calls from the check loops do not
            // change a pending or finished investment. If CheckInvestAvail returns false, the flag
            // stays 0 and the goal is checked again next time.
            if ( investAddFlag_[id] == 0 )
			{
			   investAddFlag_[id] = 1;
			}
		}

        public static bool CheckInvestAvail(int id)
        {
            bool b = true;
            // For ids 6 to 25, 29 to 48 and 51, the matching entry in humans_ is at index id + 18.
            // For example, id 6 checks entry 24. The investment is blocked while that entry's
            // comeAmountLimit_ is above 0. Any id not listed here is always allowed.
            switch (id)
            {
                case    6:  if (humans_.ElementAt(24).comeAmountLimit_ > 0) { b = false; }  break;
                case    7:  if (humans_.ElementAt(25).comeAmountLimit_ > 0) { b = false; }  break;
                case    8:  if (humans_.ElementAt(26).comeAmountLimit_ > 0) { b = false; }  break;
                case    9:  if (humans_.ElementAt(27).comeAmountLimit_ > 0) { b = false; }  break;
                case   10:  if (humans_.ElementAt(28).comeAmountLimit_ > 0) { b = false; }  break;
                case   11:  if (humans_.ElementAt(29).comeAmountLimit_ > 0) { b = false; }  break;
                case   12:  if (humans_.ElementAt(30).comeAmountLimit_ > 0) { b = false; }  break;
                case   13:  if (humans_.ElementAt(31).comeAmountLimit_ > 0) { b = false; }  break;
                case   14:  if (humans_.ElementAt(32).comeAmountLimit_ > 0) { b = false; }  break;
                case   15:  if (humans_.ElementAt(33).comeAmountLimit_ > 0) { b = false; }  break;
                case   16:  if (humans_.ElementAt(34).comeAmountLimit_ > 0) { b = false; }  break;
                case   17:  if (humans_.ElementAt(35).comeAmountLimit_ > 0) { b = false; }  break;
                case   18:  if (humans_.ElementAt(36).comeAmountLimit_ > 0) { b = false; }  break;
                case   19:  if (humans_.ElementAt(37).comeAmountLimit_ > 0) { b = false; }  break;
                case   20:  if (humans_.ElementAt(38).comeAmountLimit_ > 0) { b = false; }  break;
                case   21:  if (humans_.ElementAt(39).comeAmountLimit_ > 0) { b = false; }  break;
                case   22:  if (humans_.ElementAt(40).comeAmountLimit_ > 0) { b = false; }  break;
                case   23:  if (humans_.ElementAt(41).comeAmountLimit_ > 0) { b = false; }  break;
                case   24:  if (humans_.ElementAt(42).comeAmountLimit_ > 0) { b = false; }  break;
                case   25:  if (humans_.ElementAt(43).comeAmountLimit_ > 0) { b = false; }  break;
                case   29:  if (humans_.ElementAt(47).comeAmountLimit_ > 0) { b = false; }  break;
                case   30:  if (humans_.ElementAt(48).comeAmountLimit_ > 0) { b = false; }  break;
                case   31:  if (humans_.ElementAt(49).comeAmountLimit_ > 0) { b = false; }  break;
                case   32:  if (humans_.ElementAt(50).comeAmountLimit_ > 0) { b = false; }  break;
                case   33:  if (humans_.ElementAt(51).comeAmountLimit_ > 0) { b = false; }  break;
                case   34:  if (humans_.ElementAt(52).comeAmountLimit_ > 0) { b = false; }  break;
                case   35:  if (humans_.ElementAt(53).comeAmountLimit_ > 0) { b = false; }  break;
                case   36:  if (humans_.ElementAt(54).comeAmountLimit_ > 0) { b = false; }  break;
                case   37:  if (humans_.ElementAt(55).comeAmountLimit_ > 0) { b = false; }  break;
                case   38:  if (humans_.ElementAt(56).comeAmountLimit_ > 0) { b = false; }  break;
                case   39:  if (humans_.ElementAt(57).comeAmountLimit_ > 0) { b = false; }  break;
                case   40:  if (humans_.ElementAt(58).comeAmountLimit_ > 0) { b = false; }  break;
                case   41:  if (humans_.ElementAt(59).comeAmountLimit_ > 0) { b = false; }  break;
                case   42:  if (humans_.ElementAt(60).comeAmountLimit_ > 0) { b = false; }  break;
                case   43:  if (humans_.ElementAt(61).comeAmountLimit_ > 0) { b = false; }  break;
                case   44:  if (humans_.ElementAt(62).comeAmountLimit_ > 0) { b = false; }  break;
                case   45:  if (humans_.ElementAt(63).comeAmountLimit_ > 0) { b = false; }  break;
                case   46:  if (humans_.ElementAt(64).comeAmountLimit_ > 0) { b = false; }  break;
                case   47:  if (humans_.ElementAt(65).comeAmountLimit_ > 0) { b = false; }  break;
                case   48:  if (humans_.ElementAt(66).comeAmountLimit_ > 0) { b = false; }  break;
                case   51:  if (humans_.ElementAt(69).comeAmountLimit_ > 0) { b = false; }  break;
            }

            return b;
        }

		//投資物追加条件のチェック特殊
		public void InvestConditionCheck()
		{
			// Runs each goal check in turn. Every check returns at once when its investment flag
			// is already nonzero, so calling this often only re-tests goals that are still open.
			CheckAllShelfTrend();
			CheckAllShelfSweetSum();
			CheckAllShelfTaste();
			CheckAvailProductionAmount();
			CheckAvailMaterialAmount();
			CheckAllShelfFlavor();
			CheckVisitorAll();
			CheckAvailMaterialAmount2();
			CheckHaveMaterial();
			CheckAllShelfPrice();
			CheckWinContestAmount();
			CheckMoney();
			CheckMoneyAddClerk();
		}

		public void CheckAllShelfTrend()
		{
			if ( investAddFlag_[ 9 ] != 0 ) { return; }	//まそ缶焼き台が
			int	cnt_trend = 0;
			// Only the first seven shelves are looked at. A shelf counts when it is available and
			// its trendBoost_ is at least 4.
			for ( int i = 0; i < 7; i++ )
			{
				if ( shelf_.ElementAt( i ).available_ && (shelf_.ElementAt( i ).trendBoost_ >= 4) )
				{
					cnt_trend++;
				}
			}
			// For example, qualifying shelves 0, 2 and 5 make a count of 3, which raises
			// investment 9.
			if ( cnt_trend >= 3 )
			{
				OnNewInvestFlag( 9 );
			}		
		}

		public void CheckAllShelfSweetSum()
		{
			if ( investAddFlag_[ 12 ] != 0 ) { return; }	//あ～ん
			int	allShelfSweetSum = 0;
			// The sweet values of all seven shelves are summed whether or not a shelf is
			// available. For example, five shelves at 7 reach the 35 that raises investment 12.
			for ( int i = 0; i < 7; i++ )
			{
				allShelfSweetSum += shelf_.ElementAt( i ).goods_.sweet_;
			}
			if ( allShelfSweetSum >= 35 )
			{
				OnNewInvestFlag( 12 );
			}
		}

		public void CheckAllShelfTaste()
		{
			if ( investAddFlag_[ 13 ] != 0 ) { return; }	//ザ･職人
			// Any one shelf with finalTaste_ of at least 400 is enough. More matches in the same
			// pass call OnNewInvestFlag again, which changes nothing because the flag is already
			// 1.
			for ( int i = 0; i < 7; i++ )
			{
				if ( shelf_.ElementAt( i ).goods_.finalTaste_ >= 400 )
				{
					OnNewInvestFlag( 13 );
				}
			}
		}

		public void CheckAvailProductionAmount()
		{
			if ( investAddFlag_[ 18 ] != 0 ) { return; }	//カイロ農園
			// Raises investment 18 once seven or more sites are usable, counted with
			// GetAvailProductionAmount below.
			if ( GetAvailProductionAmount() >= 7 )
			{
				OnNewInvestFlag( 18 );
			}
		}

		public void CheckAvailMaterialAmount()
		{
			if ( investAddFlag_[ 19 ] != 0 ) { return; }	//バブリービール
			// Both material-count checks read GetAvailableMaterialAmount: investment 19 opens at
			// 60 and investment 34 at 30.
			if ( GetAvailableMaterialAmount() >= 60 )
			{
				OnNewInvestFlag( 19 );
			}
		}
		
		public void CheckAllShelfFlavor()
		{
			if ( investAddFlag_[ 20 ] != 0 ) { return; }	//生コン
			// Same single-shelf rule as the taste check, with a finalFlavor_ threshold of 800.
			for ( int i = 0; i < 7; i++ )
			{
				if ( shelf_.ElementAt( i ).goods_.finalFlavor_ >= 800 )
				{
					OnNewInvestFlag( 20 );
				}
			}
		}

		public void CheckVisitorAll()
		{
			if ( investAddFlag_[ 32 ] != 0 ) { return; }
			// Save slot 12 is compared against 500 to raise investment 32.
			if ( apdat_.save_.ints[12] >= 500 )
			{
				OnNewInvestFlag( 32 );
			}				
		}

		public void CheckAvailMaterialAmount2()
		{
			if ( investAddFlag_[ 34 ] != 0 ) { return; }
			if ( GetAvailableMaterialAmount() >= 30 )
			{
				OnNewInvestFlag( 34 );
			}
		}

		public void CheckMoney()
		{
			if ( investAddFlag_[ 38 ] != 0 ) { return; }	//運
			// Investment 38 opens when the current money reaches 120,000.
			if ( apdat_.GetNowMoney() >= 120000 )
			{
				OnNewInvestFlag( 38 );
			}
		}

		public void CheckMoneyAddClerk()
		{
			// Unlike the other checks, this one is guarded by its own flag_list entry and makes
			// clerk 15 available directly, without going through investAddFlag_. The entry is
			// latched so the clerk is added only once.
			if ( flag_list[FLAG_ADD_CLERK_16] ) { return; }	//富
			if ( apdat_.GetNowMoney() >= 10000000 )
			{
				SetClerkAvailable(15);
				flag_list[FLAG_ADD_CLERK_16] = true;
			}
		}

		public void CheckHaveMaterial()
		{
			if ( investAddFlag_[ 39 ] != 0 ) { return; }	//J･仏ﾊﾟﾌｪ
			// Having any one of materials 42, 45, 46, 47, 48 or 51 raises investment 39.
			if (    availList_[42] || availList_[45] || availList_[46] || availList_[47] || availList_[48] || availList_[51] )
			{
				OnNewInvestFlag( 39 );
			}
		}

		public void CheckAllShelfPrice()
		{
			if ( investAddFlag_[ 42 ] != 0 ) { return; }
			// Any shelf selling at 3000 or more raises investment 42, whether or not the shelf is
			// available.
			for ( int i = 0; i < 7; i++ )
			{
				if ( shelf_.ElementAt( i ).goods_.sellPrice_ >= 3000 )
				{
					OnNewInvestFlag( 42 );
				}
			}						
		}

		public void CheckWinContestAmount()
		{
		}

		public void CheckAllShelfAppearance()
		{
			if ( investAddFlag_[ 46 ] != 0 ) { return; }
			// Unlike the taste and flavor checks, a shelf must also be available here for its
			// finalAppearance_ of 900 or more to count.
			for ( int i = 0; i < 7; i++ )
			{
				if ( shelf_.ElementAt( i ).available_ && shelf_.ElementAt( i ).goods_.finalAppearance_ >= 900 )
				{
					OnNewInvestFlag( 46 );
				}
			}
		}

		//生産地数
		public int GetAvailProductionAmount()
		{
			int		have	= 0;
			// Counts the usable sites the same way as the static GetAvailProductAmount;
			// CheckAvailProductionAmount compares this count to 7.
			for ( int i = 0; i < prouctionAvailable_.Length; i++ )
			{
				if ( prouctionAvailable_[i] ) { have++; }
			}
			return have;
		}
	}
}
