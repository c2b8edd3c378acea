/*
 * Holds the catalogue of investments the player can buy, keyed by integer id, as four static
 * switch tables: display name, cost, caption, and a second id from GetCharacterId. The constructor
 * copies the name and cost for one id into the instance. CheckActCondition then compares cost_
 * with the money held by the main.AppData singleton. On success it spends the money, adds it to
 * this month's invest total, and tells form.GameForm to start counting for this id. Ids that match
 * no case fall through to each table's default, so any int can be passed without an exception.
 */
using bririlin.unity.ui;

namespace data
{
	public class Invest
	{
		/// <summary>
		/// Zero has no case in any table, so it gets the defaults: the literal text "null", a cost
		/// of 100000, an empty caption and -1.
		/// </summary>
		public const int	INVEST_ID_NOTHING	=	0;
		public const int	INVEST_ID_4	=	4;		// チラシ配布
		public const int	INVEST_ID_5	=	5;		// TVCM	
		
		/// <summary>
		/// The man ids are contiguous from 6 to 25, and the woman ids from 29 to 48. The values 26
		/// to 28 have no named constant here but do appear as GetCharacterId results.
		/// </summary>
		public const int	INVEST_NEW_MAN_4 = 6;
		public const int	INVEST_NEW_MAN_5 = 7;
		public const int	INVEST_NEW_MAN_6 = 8;
		public const int	INVEST_NEW_MAN_7 = 9;
		public const int	INVEST_NEW_MAN_8 = 10;
		public const int	INVEST_NEW_MAN_9 = 11;
		public const int	INVEST_NEW_MAN_10 = 12;
		public const int	INVEST_NEW_MAN_11 = 13;
		public const int	INVEST_NEW_MAN_12 = 14;
		public const int	INVEST_NEW_MAN_13 = 15;
		public const int	INVEST_NEW_MAN_14 = 16;
		public const int	INVEST_NEW_MAN_15 = 17;
		public const int	INVEST_NEW_MAN_16 = 18;
		public const int	INVEST_NEW_MAN_17 = 19;
		public const int	INVEST_NEW_MAN_18 = 20;
		public const int	INVEST_NEW_MAN_19 = 21;
		public const int	INVEST_NEW_MAN_20 = 22;
		public const int	INVEST_NEW_MAN_21 = 23;
		public const int	INVEST_NEW_MAN_22 = 24;
		public const int	INVEST_NEW_MAN_23 = 25;
		
		public const int	INVEST_NEW_WOMAN_4 = 29;
		public const int	INVEST_NEW_WOMAN_5 = 30;
		public const int	INVEST_NEW_WOMAN_6 = 31;
		public const int	INVEST_NEW_WOMAN_7 = 32;
		public const int	INVEST_NEW_WOMAN_8 = 33;
		public const int	INVEST_NEW_WOMAN_9 = 34;
		public const int	INVEST_NEW_WOMAN_10 = 35;
		public const int	INVEST_NEW_WOMAN_11 = 36;
		public const int	INVEST_NEW_WOMAN_12 = 37;
		public const int	INVEST_NEW_WOMAN_13 = 38;
		public const int	INVEST_NEW_WOMAN_14 = 39;
		public const int	INVEST_NEW_WOMAN_15 = 40;
		public const int	INVEST_NEW_WOMAN_16 = 41;
		public const int	INVEST_NEW_WOMAN_17 = 42;
		public const int	INVEST_NEW_WOMAN_18 = 43;
		public const int	INVEST_NEW_WOMAN_19 = 44;
		public const int	INVEST_NEW_WOMAN_20 = 45;
		public const int	INVEST_NEW_WOMAN_21 = 46;
		public const int	INVEST_NEW_WOMAN_22 = 47;
		public const int	INVEST_NEW_WOMAN_23 = 48;
		
		//------------------------
		// スタッフ
		//------------------------
		public const int	INVEST_NEW_CLERK_5 = 49;
		public const int	INVEST_NEW_CLERK_12 = 50;
		public const int	INVEST_NEW_HISYOKO = 51;
		
		/// <summary>
		/// Numerically it follows the last named id (51). GetCharacterId returns it for
		/// INVEST_NEW_WOMAN_9.
		/// </summary>
		public const int	INVEST_ALL = 52;
		
		public int	id_;
		public string name_;
		/// <summary>
		/// Act sets this to 1.
		/// </summary>
		public int timeNow_;
		public int timeEnd_;
		public string caption_;
		/// <summary>
		/// CheckActCondition reads this, so it must hold the constructor's value before that call.
		/// </summary>
		public int cost_;
		
		/// <summary>
		/// Name and cost are resolved once here. caption_ is not filled by the constructor;
		/// GetCaption has to be called separately.
		/// </summary>
		public Invest(int id)
		{
			id_ = id;
			name_ = GetName( id );
			cost_ = GetCost(id);
		}
		
		public static string GetName(int id)
		{
			// The default is the four-character string "null", not a null reference. Callers that
			// draw it get visible text rather than a NullReferenceException.
			string ret = "null";
			switch(id)
			{
			case INVEST_ID_4:
				ret = "";
				break;
			case INVEST_ID_5:
				ret = "";
				break;
				
			case INVEST_NEW_MAN_4:
				ret = "折込チラシ配布";
				break;
			case INVEST_NEW_MAN_5:
				ret = "店頭で宣伝";
				break;
			case INVEST_NEW_MAN_6:
				ret = "ﾎｰﾑﾍﾟｰｼﾞ作成";
				break;
			case INVEST_NEW_MAN_7:
				ret = "球場に看板設置";
				break;
			case INVEST_NEW_MAN_8:
				ret = "子供用ｹｰｷ研究";
				break;
			case INVEST_NEW_MAN_9:
				ret = "男性誌に掲載";
				break;
			case INVEST_NEW_MAN_10:
				ret = "ﾀﾞｲﾚｸﾄﾒｰﾙ配布";
				break;
			case INVEST_NEW_MAN_11:
				ret = "美容室に差入れ";
				break;
			case INVEST_NEW_MAN_12:
				ret = "ﾊﾞｰｽﾃﾞｰｹｰｷ販売";
				break;
			case INVEST_NEW_MAN_13:
				ret = "魚屋とｺﾗﾎﾞ開発";
				break;
			case INVEST_NEW_MAN_14:
				ret = "老人ﾎｰﾑ訪問";
				break;
			case INVEST_NEW_MAN_15:
				ret = "町役場に差し入れ";
				break;
			case INVEST_NEW_MAN_16:
				ret = "生クリーム増量";
				break;
			case INVEST_NEW_MAN_17:
				ret = "虫歯について考える";
				break;
			case INVEST_NEW_MAN_18:
				ret = "大食い大会を実施";
				break;
			case INVEST_NEW_MAN_19:
				ret = "和菓子の研究";
				break;
			case INVEST_NEW_MAN_20:
				ret = "ポスターを飾る";
				break;
			case INVEST_NEW_MAN_21:
				ret = "ｵﾓﾁｬ付お菓子販売";
				break;
			case INVEST_NEW_MAN_22:
				ret = "洋菓子強化";
				break;
			case INVEST_NEW_MAN_23:
				ret = "ちんどん屋を呼ぶ";
				break;
				
			case INVEST_NEW_WOMAN_4:
				ret = "お店のブログ開設";
				break;
			case INVEST_NEW_WOMAN_5:
				ret = "試食品の提供";
				break;
			case INVEST_NEW_WOMAN_6:
				ret = "持ち歩き用ｹｰｷ開発";
				break;
			case INVEST_NEW_WOMAN_7:
				ret = "ﾀﾞｲｴｯﾄ商品開発";
				break;
			case INVEST_NEW_WOMAN_8:
				ret = "女性誌に掲載";
				break;
			case INVEST_NEW_WOMAN_9:
				ret = "3つ星ｼｪﾌに弟子入り";
				break;
			case INVEST_NEW_WOMAN_10:
				ret = "ｷｬﾝﾍﾟｰﾝ実施";
				break;
				
			case INVEST_NEW_WOMAN_11:
				ret = "巨大ｹｰｷ作成";
				break;
			case INVEST_NEW_WOMAN_12:
				ret = "犬用ｹｰｷ開発";
				break;
			case INVEST_NEW_WOMAN_13:
				ret = "人気ｱｲﾄﾞﾙに差入れ";
				break;
			case INVEST_NEW_WOMAN_14:
				ret = "大通りでチラシ配布";
				break;
			case INVEST_NEW_WOMAN_15:
				ret = "ラジオでCMを流す";
				break;
			case INVEST_NEW_WOMAN_16:
				ret = "漫画家にロゴ依頼";
				break;
			case INVEST_NEW_WOMAN_17:
				ret = "映画の舞台になる";
				break;
			case INVEST_NEW_WOMAN_18:
				ret = "店のｷｬｯﾁｺﾋﾟｰを作る";
				break;
			case INVEST_NEW_WOMAN_19:
				ret = "ﾌﾘｰﾍﾟｰﾊﾟｰに掲載";
				break;
			case INVEST_NEW_WOMAN_20:
				ret = "立て看板設置";
				break;
			case INVEST_NEW_WOMAN_21:
				ret = "ﾗｯﾋﾟﾝｸﾞﾊﾞｽ広告";
				break;
			case INVEST_NEW_WOMAN_22:
				ret = "ｳｴﾃﾞｨﾝｸﾞｹｰｷ開発";
				break;
			case INVEST_NEW_WOMAN_23:
				ret = "テレビでCMを流す";
				break;
				
			case INVEST_NEW_CLERK_12:
				ret = "バイト募集の宣伝１";
				break;
				
			case INVEST_NEW_CLERK_5:
				ret = "バイト募集の宣伝２";
				break;
			case INVEST_NEW_HISYOKO:
				ret = "セレブ秘書の招待";
				break;
			}
			return ret;
		}
		
		public static int GetCost(int id)
		{
			// An unmatched id costs 100000 rather than zero, so buying an unknown id is never
			// free.
			int ret = 100000;
			switch(id)
			{
			case INVEST_ID_4:
				ret = 3000;	// チラシ配布
				break;
			case INVEST_ID_5:
				ret = 20000;	// TVCM
				break;
			// Each cost is set per id and does not always rise with the numeric suffix. For
			// example, INVEST_NEW_MAN_11 costs 320000 but INVEST_NEW_MAN_12 costs 290000, so
			// nothing should assume the tables are ordered by price.
			case INVEST_NEW_MAN_4:
				ret = 50000;
				break;
			case INVEST_NEW_MAN_5:
				ret = 55000;
				break;
			case INVEST_NEW_MAN_6:
				ret = 70000;
				break;
			case INVEST_NEW_MAN_7:
				ret = 150000;
				break;
			case INVEST_NEW_MAN_8:
				ret = 220000;
				break;
			case INVEST_NEW_MAN_9:
				ret = 250000;
				break;
			case INVEST_NEW_MAN_10:
				ret = 280000;
				break;
			case INVEST_NEW_MAN_11:
				ret = 320000;
				break;
			case INVEST_NEW_MAN_12:
				ret = 290000;
				break;
			case INVEST_NEW_MAN_13:
				ret = 322000;
				break;
			case INVEST_NEW_MAN_14:
				ret = 402000;
				break;
			case INVEST_NEW_MAN_15:
				ret = 500000;
				break;
			case INVEST_NEW_MAN_16:
				ret = 1150000;
				break;
			case INVEST_NEW_MAN_17:
				ret = 3690000;
				break;
			case INVEST_NEW_MAN_18:
				ret = 2200000;
				break;
			case INVEST_NEW_MAN_19:
				ret = 6500000;
				break;
			case INVEST_NEW_MAN_20:
				ret = 15000000;
				break;
			case INVEST_NEW_MAN_21:
				ret = 17100000;
				break;
			case INVEST_NEW_MAN_22:
				ret = 19800000;
				break;
			case INVEST_NEW_MAN_23:
				ret = 22100000;
				break;
				
			case INVEST_NEW_WOMAN_4:
				ret = 3000;
				break;
			case INVEST_NEW_WOMAN_5:
				ret = 13500;
				break;
			case INVEST_NEW_WOMAN_6:
				ret = 50000;
				break;
			case INVEST_NEW_WOMAN_7:
				ret = 60000;
				break;
			case INVEST_NEW_WOMAN_8:
				ret = 150000;
				break;
			case INVEST_NEW_WOMAN_9:
				ret = 200000;
				break;
			case INVEST_NEW_WOMAN_10:
				ret = 360000;
				break;
				
			case INVEST_NEW_WOMAN_11:
				ret = 390000;
				break;
			case INVEST_NEW_WOMAN_12:
				ret = 240000;
				break;
			case INVEST_NEW_WOMAN_13:
				ret = 285000;
				break;
			case INVEST_NEW_WOMAN_14:
				ret = 380000;
				break;
			case INVEST_NEW_WOMAN_15:
				ret = 460000;
				break;
			case INVEST_NEW_WOMAN_16:
				ret = 1210000;
				break;
			case INVEST_NEW_WOMAN_17:
				ret = 2500000;
				break;
			case INVEST_NEW_WOMAN_18:
				ret = 3850000;
				break;
			case INVEST_NEW_WOMAN_19:
				ret = 5000600;
				break;
			case INVEST_NEW_WOMAN_20:
				ret = 14250000;
				break;
			case INVEST_NEW_WOMAN_21:
				ret = 16700000;
				break;
			case INVEST_NEW_WOMAN_22:
				ret = 18890000;
				break;
			case INVEST_NEW_WOMAN_23:
				ret = 23900000;
				break;
				
			case INVEST_NEW_CLERK_12:
				ret = 7500;
				break;
				
			case INVEST_NEW_CLERK_5:
				ret = 18000;
				break;
			case INVEST_NEW_HISYOKO:
				// At 90000000 this is the largest cost in the table. It still fits easily in an
				// int, as do the sums that AddThisMonthInvestCost may build from it.
				ret = 90000000;
				break;
			}
			
			return ret;
		}
		
		public static string GetCaption(int id)
		{
			// An unmatched id yields an empty caption rather than the "null" text that GetName
			// uses.
			string ret = string.Empty;
			switch(id)
			{
			case INVEST_ID_4:
				ret = "チラシを配り知名度を上げます";
				break;
			case INVEST_ID_5:
				ret = "TVCMを行い知名度を上げます";
				break;
				
			// Every man and woman id falls through to one shared caption, so changing the text for
			// a single id means giving it its own case.
			case INVEST_NEW_MAN_4:
			case INVEST_NEW_MAN_5:
			case INVEST_NEW_MAN_6:
			case INVEST_NEW_MAN_7:
			case INVEST_NEW_MAN_8:
			case INVEST_NEW_MAN_9:
			case INVEST_NEW_MAN_10:
			case INVEST_NEW_MAN_11:
			case INVEST_NEW_MAN_12:
			case INVEST_NEW_MAN_13:
			case INVEST_NEW_MAN_14:
			case INVEST_NEW_MAN_15:
			case INVEST_NEW_MAN_16:
			case INVEST_NEW_MAN_17:
			case INVEST_NEW_MAN_18:
			case INVEST_NEW_MAN_19:
			case INVEST_NEW_MAN_20:
			case INVEST_NEW_MAN_21:
			case INVEST_NEW_MAN_22:
			case INVEST_NEW_MAN_23:
				
			case INVEST_NEW_WOMAN_4:
			case INVEST_NEW_WOMAN_5:
			case INVEST_NEW_WOMAN_6:
			case INVEST_NEW_WOMAN_7:
			case INVEST_NEW_WOMAN_8:
			case INVEST_NEW_WOMAN_9:
			case INVEST_NEW_WOMAN_10:
				
			case INVEST_NEW_WOMAN_11:
			case INVEST_NEW_WOMAN_12:
			case INVEST_NEW_WOMAN_13:
			case INVEST_NEW_WOMAN_14:
			case INVEST_NEW_WOMAN_15:
			case INVEST_NEW_WOMAN_16:
			case INVEST_NEW_WOMAN_17:
			case INVEST_NEW_WOMAN_18:
			case INVEST_NEW_WOMAN_19:
			case INVEST_NEW_WOMAN_20:
			case INVEST_NEW_WOMAN_21:
			case INVEST_NEW_WOMAN_22:
			case INVEST_NEW_WOMAN_23:
				ret = "新しい客層を開拓します";
				break;
			
			// Both clerk ids return the same text, unlike their distinct names and costs in the
			// other tables.
			case INVEST_NEW_CLERK_12:
				ret = "説明";
				break;
				
			case INVEST_NEW_CLERK_5:
				ret = "説明";
				break;
			case INVEST_NEW_HISYOKO:
				ret = "セレブな秘書に招待状を出します";
				break;
			}
			return ret;
		}
		
		
		/// <summary>
		/// This only sets timeNow_ to 1. It does no money check; that check lives in
		/// CheckActCondition.
		/// </summary>
		public void Act()
		{
			timeNow_ = 1;
		}
		
		/// <summary>
		/// Returns true only when the purchase went through. On false, no money, monthly total or
		/// GameForm state is touched.
		/// </summary>
		public bool CheckActCondition()
		{
			bool ret = false;
			// The comparison is >=, so exact money is enough. With cost_ 50000 (INVEST_NEW_MAN_4):
			// holding 50000 passes and leaves 0, while holding 49999 returns false.
			if(main.AppData.GetInstance().GetNowMoney() >= cost_)
			{		
				// The money is subtracted and the monthly total recorded before GameForm is
				// notified. Anything StartInvestDevelopCount reads from AppData therefore already
				// sees the reduced balance.
				main.AppData.GetInstance().SubMoney(cost_);
				main.AppData.GetInstance().AddThisMonthInvestCost(cost_);
				ret = true;
				// Passes id_, not the cost, so GameForm identifies the investment by its id.
				form.GameForm.StartInvestDevelopCount(id_);
			}
			return ret;
		}
		
		/// <summary>
		/// For every man and woman id, the result is the input plus 18. For example,
		/// INVEST_NEW_MAN_4 (6) gives 24, which is INVEST_NEW_MAN_22. INVEST_NEW_WOMAN_23 (48)
		/// gives 66. Because of this, results past 52 have no named constant here.
		/// </summary>
		public static int GetCharacterId( int id )
		{
			// -1 marks "no second id". It is returned for unmatched ids, both INVEST_ID constants
			// and both clerk ids, so callers must check for it before using the result as an
			// index.
			int ret = -1;
			switch(id)
			{
			case INVEST_ID_4:
				ret = -1;	// チラシ配布
				break;
			case INVEST_ID_5:
				ret = -1;	// TVCM
				break;
			case INVEST_NEW_MAN_4:
				ret = INVEST_NEW_MAN_22;
				break;
			case INVEST_NEW_MAN_5:
				ret = INVEST_NEW_MAN_23;
				break;
			case INVEST_NEW_MAN_6:
				ret = 26;
				break;
			case INVEST_NEW_MAN_7:
				ret = 27;
				break;
			case INVEST_NEW_MAN_8:
				ret = 28;
				break;
			case INVEST_NEW_MAN_9:
				ret = INVEST_NEW_WOMAN_4;
				break;
			case INVEST_NEW_MAN_10:
				ret = INVEST_NEW_WOMAN_5;
				break;
			case INVEST_NEW_MAN_11:
				ret = INVEST_NEW_WOMAN_6;
				break;
			case INVEST_NEW_MAN_12:
				ret = INVEST_NEW_WOMAN_7;
				break;
			case INVEST_NEW_MAN_13:
				ret = INVEST_NEW_WOMAN_8;
				break;
			case INVEST_NEW_MAN_14:
				ret = INVEST_NEW_WOMAN_9;
				break;
			case INVEST_NEW_MAN_15:
				ret = INVEST_NEW_WOMAN_10;
				break;
			case INVEST_NEW_MAN_16:
				ret = INVEST_NEW_WOMAN_11;
				break;
			case INVEST_NEW_MAN_17:
				ret = INVEST_NEW_WOMAN_12;
				break;
			case INVEST_NEW_MAN_18:
				ret = INVEST_NEW_WOMAN_13;
				break;
			case INVEST_NEW_MAN_19:
				ret = INVEST_NEW_WOMAN_14;
				break;
			case INVEST_NEW_MAN_20:
				ret = INVEST_NEW_WOMAN_15;
				break;
			case INVEST_NEW_MAN_21:
				ret = INVEST_NEW_WOMAN_16;
				break;
			case INVEST_NEW_MAN_22:
				ret = INVEST_NEW_WOMAN_17;
				break;
			case INVEST_NEW_MAN_23:
				ret = INVEST_NEW_WOMAN_18;
				break;
				
			case INVEST_NEW_WOMAN_4:
				ret = INVEST_NEW_WOMAN_22;
				break;
			case INVEST_NEW_WOMAN_5:
				ret = INVEST_NEW_WOMAN_23;
				break;
			case INVEST_NEW_WOMAN_6:
				ret = INVEST_NEW_CLERK_5;
				break;
			case INVEST_NEW_WOMAN_7:
				ret = INVEST_NEW_CLERK_12;
				break;
			case INVEST_NEW_WOMAN_8:
				ret = INVEST_NEW_HISYOKO;
				break;
			case INVEST_NEW_WOMAN_9:
				ret = INVEST_ALL;
				break;
			case INVEST_NEW_WOMAN_10:
				ret = 53;
				break;
				
			case INVEST_NEW_WOMAN_11:
				ret = 54;
				break;
			case INVEST_NEW_WOMAN_12:
				ret = 55;
				break;
			case INVEST_NEW_WOMAN_13:
				ret = 56;
				break;
			case INVEST_NEW_WOMAN_14:
				ret = 57;
				break;
			case INVEST_NEW_WOMAN_15:
				ret = 58;
				break;
			case INVEST_NEW_WOMAN_16:
				ret = 59;
				break;
			case INVEST_NEW_WOMAN_17:
				ret = 60;
				break;
			case INVEST_NEW_WOMAN_18:
				ret = 61;
				break;
			case INVEST_NEW_WOMAN_19:
				ret = 62;
				break;
			case INVEST_NEW_WOMAN_20:
				ret = 63;
				break;
			case INVEST_NEW_WOMAN_21:
				ret = 64;
				break;
			case INVEST_NEW_WOMAN_22:
				ret = 65;
				break;
			case INVEST_NEW_WOMAN_23:
				ret = 66;
				break;
				
			case INVEST_NEW_CLERK_12:
				ret = -1;
				break;
				
			case INVEST_NEW_CLERK_5:
				ret = -1;
				break;
			case INVEST_NEW_HISYOKO:
				// This is the one matched case that breaks the plus-18 pattern: 51 maps to 74.
				ret = 74;
				break;
			}
			return ret;
		}
	}
}
