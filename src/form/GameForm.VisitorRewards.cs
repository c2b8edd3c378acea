/*
 * Works out what visiting characters and regular friends hand over, keeps running sales tallies,
 * finds the longest wait at the till, and runs the staged visits that stock shelf-expansion items.
 * Both reward methods return a two-element array: slot 0 is a CURRENCY value cast to int, slot 1
 * is the amount. The friend version scales its amount by that friend's stored points. The tally
 * and till methods are static and work on the shared static collections shelf_, allRecipe_ and
 * humans_. The staged-visit check reads and advances counters held in apdat_.save_.ints, so
 * repeated calls move it through its stages one at a time.
 */
using System;
using form;
using game;
using data;
using bririlin;
using bririlin.unity.util;
using bririlin.unity.ui;

namespace form {
	/// <summary>
	/// ゲーム画面
	/// </summary>
	//---------------------------------------------------------------------------------------
	public partial class GameForm : MyFormBase 
	{
		/// <summary>
		/// Picks a friend's sweets table into the rewSweets field, then builds a reward whose kind
		/// is set by times (1 and 3 give POINT, 2 and 4 give RECIEPT) and whose amount is a base
		/// plus a tier bonus chosen from that friend's points. Example: a friend with 12000 points
		/// visiting for the second time falls in the over-10000 tier and gets RECIEPT 30 + 5 = 35.
		/// With times outside 1 to 4 the result stays NONE with amount 0.
		/// </summary>
		public int[] GetFriendRewardFromChara(int id, int times)
		{
			// A new int array starts at zero, so slot 1 is 0 on every path that sets no amount.
			int[] ret = new int[2];
			int tmpLvl = 0;
			// NONE is the default kind, returned when times matches none of the four branches
			// below.
			ret[0] = (int)CURRENCY.NONE;
			int i = id;
			// Sets the shared rewSweets field as a side effect. An id outside FRIEND_FRONT_1 to
			// FRIEND_FRONT_10 matches no case and leaves rewSweets holding its previous value.
			switch (i)
			{
				case (int)MESSAGE_ID.FRIEND_FRONT_1:
					rewSweets = friendSweets_1;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_2:
					rewSweets = friendSweets_2;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_3:
					rewSweets = friendSweets_3;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_4:
					rewSweets = friendSweets_4;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_5:
					rewSweets = friendSweets_5;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_6:
					rewSweets = friendSweets_6;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_7:
					rewSweets = friendSweets_7;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_8:
					rewSweets = friendSweets_8;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_9:
					rewSweets = friendSweets_9;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_10:
					rewSweets = friendSweets_10;
					break;
			}	


			// A second switch on the same id loads that friend's points. An unknown id keeps
			// tmpLvl at 0, which earns only the base amount.
			i = id;
			switch (i)
			{
				case (int)MESSAGE_ID.FRIEND_FRONT_1:
					tmpLvl  = friendDendouPoint_1;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_2:
					tmpLvl  = friendDendouPoint_2;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_3:
					tmpLvl  = friendDendouPoint_3;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_4:
					tmpLvl  = friendDendouPoint_4;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_5:
					tmpLvl  = friendDendouPoint_5;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_6:
					tmpLvl  = friendDendouPoint_6;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_7:
					tmpLvl  = friendDendouPoint_7;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_8:
					tmpLvl  = friendDendouPoint_8;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_9:
					tmpLvl  = friendDendouPoint_9;
					break;
				case (int)MESSAGE_ID.FRIEND_FRONT_10:
					tmpLvl  = friendDendouPoint_10;
					break;
			}

			// Each branch below uses the same ladder of strictly-greater thresholds, tested from
			// the largest down, and only the first match adds its bonus. A value exactly on a
			// threshold falls to the tier below; for example, 1000 points earns no bonus at all.
			// The ladder depends on each named threshold lying between its literal neighbours; if
			// it didn't, some tiers could never be reached.
			if (times == 1) 
			{
				ret[0] = (int)CURRENCY.POINT;
				// The base amount is the value of JP_POINT_3. Some tiers below add a named
				// constant rather than a literal, so the reward is whatever value that constant
				// holds.
				ret[1] = JP_POINT_3;
				// Top tier: more than 10000000 points adds 400 to the base.
				if (tmpLvl > 10000000)
				{
					ret[1] += 400;
				}
				else if (tmpLvl > PRODUCTION_9_NEED_EXP)
				{
					ret[1] += JP_POINT_3;
				}
				else if (tmpLvl > 500000)
				{
					ret[1] += 100;
				}
				else if (tmpLvl > 100000)
				{
					ret[1] += 80;
				}
				else if (tmpLvl > 50000)
				{
					ret[1] += FLAG_ADD_KOKOROE;
				}
				else if (tmpLvl > 20000)
				{
					ret[1] += FLAG_CONCOUR_WIN_51;
				}
				else if (tmpLvl > 10000)
				{
					ret[1] += 50;
				}
				else if (tmpLvl > 5000)
				{
					ret[1] += 40;
				}
				else if (tmpLvl > 3000)
				{
					ret[1] += 30;
				}
				else if (tmpLvl > PRODUCTION_2_NEED_EXP)
				{
					ret[1] += 20;
				}
				else if (tmpLvl > 1000)
				{
					ret[1] += 10;
				}
			}

			// Second visit: RECIEPT with a base of 30 and bonuses from 1 to 30. Example: 4000
			// points is over 3000, so the result is 30 + 3 = 33.
			if (times == 2) 
			{
				ret[0] = (int)CURRENCY.RECIEPT;
				ret[1] = 30;
				if (tmpLvl > 10000000)
				{
					ret[1] += 30;
				}
				else if (tmpLvl > PRODUCTION_9_NEED_EXP)
				{
					ret[1] += 15;
				}
				else if (tmpLvl > 500000)
				{
					ret[1] += 10;
				}
				else if (tmpLvl > 100000)
				{
					ret[1] += 8;
				}
				else if (tmpLvl > 50000)
				{
					ret[1] += 7;
				}
				else if (tmpLvl > 20000)
				{
					ret[1] += 6;
				}
				else if (tmpLvl > 10000)
				{
					ret[1] += 5;
				}
				else if (tmpLvl > 5000)
				{
					ret[1] += 4;
				}
				else if (tmpLvl > 3000)
				{
					ret[1] += 3;
				}
				else if (tmpLvl > PRODUCTION_2_NEED_EXP)
				{
					ret[1] += 2;
				}
				else if (tmpLvl > 1000)
				{
					ret[1] += 1;
				}
			}

			// Third visit: POINT with a base of 1000. Example: 60000 points is over 50000, so the
			// result is 1000 + 600 = 1600. The top tier adds the value of PRODUCTION_1_NEED_EXP.
			if (times == 3) 
			{
				ret[0] = (int)CURRENCY.POINT;
				ret[1] = 1000;
				if (tmpLvl > 10000000)
				{
					ret[1] += PRODUCTION_1_NEED_EXP;
				}
				else if (tmpLvl > PRODUCTION_9_NEED_EXP)
				{
					ret[1] += 1000;
				}
				else if (tmpLvl > 500000)
				{
					ret[1] += 800;
				}
				else if (tmpLvl > 100000)
				{
					ret[1] += 700;
				}
				else if (tmpLvl > 50000)
				{
					ret[1] += 600;
				}
				else if (tmpLvl > 20000)
				{
					ret[1] += 500;
				}
				else if (tmpLvl > 10000)
				{
					ret[1] += 400;
				}
				else if (tmpLvl > 5000)
				{
					ret[1] += 300;
				}
				else if (tmpLvl > 3000)
				{
					ret[1] += 250;
				}
				else if (tmpLvl > PRODUCTION_2_NEED_EXP)
				{
					ret[1] += JP_POINT_3;
				}
				else if (tmpLvl > 1000)
				{
					ret[1] += 100;
				}
			}

			// Fourth visit: RECIEPT with a base of 100. Example: 25000 points is over 20000, so
			// the result is 100 + 30 = 130. The over-500000 tier adds the value of
			// DISCOVER_PROG_TIRAMISU.
			if (times == 4) 
			{
				ret[0] = (int)CURRENCY.RECIEPT;
				ret[1] = 100;
				if (tmpLvl > 10000000)
				{
					ret[1] += 100;
				}
				else if (tmpLvl > PRODUCTION_9_NEED_EXP)
				{
					ret[1] += 50;
				}
				else if (tmpLvl > 500000)
				{
					ret[1] += DISCOVER_PROG_TIRAMISU;
				}
				else if (tmpLvl > 100000)
				{
					ret[1] += 40;
				}
				else if (tmpLvl > 50000)
				{
					ret[1] += 35;
				}
				else if (tmpLvl > 20000)
				{
					ret[1] += 30;
				}
				else if (tmpLvl > 10000)
				{
					ret[1] += 25;
				}
				else if (tmpLvl > 5000)
				{
					ret[1] += 20;
				}
				else if (tmpLvl > 3000)
				{
					ret[1] += 15;
				}
				else if (tmpLvl > PRODUCTION_2_NEED_EXP)
				{
					ret[1] += 10;
				}
				else if (tmpLvl > 1000)
				{
					ret[1] += 5;
				}
			}
			// The caller gets the {currency, amount} pair; the friend's sweets table is available
			// only through rewSweets.
			return ret;
		}

		
		/// <summary>
		/// Looks up a fixed reward for a visiting character by id and visit number (times 1 to 4).
		/// Each case sets both the currency kind and the amount. Example: CHARA_3 on its first
		/// visit yields {CHOCO, 5}. Ids with no case, and times outside 1 to 4, return {NONE, 0}.
		/// After the lookup it always calls AddShopPopAll(1), whatever the result.
		/// </summary>
		public int[] GetRewardFromChara(int id, int times)
		{
			int[] ret = new int[2];
			// The amount slot starts at 0 because the array is new, so an unmatched id returns
			// {NONE, 0}.
			ret[0] = (int)CURRENCY.NONE;
			
			// The four branches are exclusive, so only one table is consulted per call.
			if (times == 1) 
			{
				int i = id;
				switch (i)
				{
					// Several cases use a named constant for the amount instead of a literal. The
					// amount given is that constant's value, which this table does not set.
					case (int)MESSAGE_ID.CHARA_0:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_LOSE_AND_ORG_100;
						break;
					case (int)MESSAGE_ID.CHARA_1:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 9;
						break;
					case (int)MESSAGE_ID.CHARA_2:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = 10;
						break;
					case (int)MESSAGE_ID.CHARA_3:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 5;
						break;
					case (int)MESSAGE_ID.CHARA_4:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 36;
						break;
					case (int)MESSAGE_ID.CHARA_5:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;
					case (int)MESSAGE_ID.CHARA_6:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = 33;
						break;
					case (int)MESSAGE_ID.CHARA_7:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 7;
						break;
					case (int)MESSAGE_ID.CHARA_8:
						ret[0] = (int)CURRENCY.MILK;
						ret[1] = 7;
						break;
					case (int)MESSAGE_ID.CHARA_9:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_MAKE_A;
						break;
					case (int)MESSAGE_ID.CHARA_10:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_11:
						ret[0] = (int)CURRENCY.SUGAR;
						ret[1] = 5;
						break;				
					case (int)MESSAGE_ID.CHARA_12:
						// This case returns kind NONE together with a nonzero amount. Any caller
						// that branches on slot 0 sees the same kind as an unmatched id.
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 8;
						break;	
					case (int)MESSAGE_ID.CHARA_13:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 80;
						break;		
					case (int)MESSAGE_ID.CHARA_14:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_15:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 7;
						break;	
					case (int)MESSAGE_ID.CHARA_16:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 3;
						break;	
					case (int)MESSAGE_ID.CHARA_17:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_PARK_2;
						break;	
					case (int)MESSAGE_ID.CHARA_18:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = 23;
						break;	
					case (int)MESSAGE_ID.CHARA_19:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_LABO_AVAILABLE;
						break;	
					case (int)MESSAGE_ID.CHARA_20:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 4;
						break;	
					case (int)MESSAGE_ID.CHARA_21:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_22:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 5;
						break;	
					case (int)MESSAGE_ID.CHARA_23:
						ret[0] = (int)CURRENCY.SUGAR;
						ret[1] = 9;
						break;	
					case (int)MESSAGE_ID.CHARA_24:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ADD_KOKOROE;
						break;	
					case (int)MESSAGE_ID.CHARA_25:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_FIRST_HAVE_MOVE_TRACK;
						break;	
					case (int)MESSAGE_ID.CHARA_26:
						ret[0] = (int)CURRENCY.MILK;
						ret[1] = 4;
						break;	
					case (int)MESSAGE_ID.CHARA_27:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 11;
						break;	
					case (int)MESSAGE_ID.CHARA_28:
						ret[0] = (int)CURRENCY.MILK;
						ret[1] = 5;
						break;	
					case (int)MESSAGE_ID.CHARA_29:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = 11;
						break;	
					case (int)MESSAGE_ID.CHARA_30:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_31:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 2;
						break;
					case (int)MESSAGE_ID.CHARA_32:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 9;
						break;
					case (int)MESSAGE_ID.CHARA_33:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_PARK_1;
						break;
					case (int)MESSAGE_ID.CHARA_34:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 6;
						break;
					case (int)MESSAGE_ID.CHARA_35:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_LAST_CONCOUR_FLAG;
						break;
					case (int)MESSAGE_ID.CHARA_36:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 7;
						break;
					case (int)MESSAGE_ID.CHARA_37:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 6;
						break;
					case (int)MESSAGE_ID.CHARA_38:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 9;
						break;
					case (int)MESSAGE_ID.CHARA_39:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = DISCOVER_PROG_ROLE;
						break;
					case (int)MESSAGE_ID.CHARA_40:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 3;
						break;
					case (int)MESSAGE_ID.CHARA_41:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ADD_CLERK_16;
						break;
					case (int)MESSAGE_ID.CHARA_42:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = FLAG_FIRST_EVOLVED;
						break;
					case (int)MESSAGE_ID.CHARA_43:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 4;
						break;
					case (int)MESSAGE_ID.CHARA_44:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_45:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 5;
						break;
					case (int)MESSAGE_ID.CHARA_46:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 7;
						break;
					case (int)MESSAGE_ID.CHARA_47:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;
					case (int)MESSAGE_ID.CHARA_48:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_49:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;
					case (int)MESSAGE_ID.CHARA_50:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;
					case (int)MESSAGE_ID.CHARA_51:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;
					case (int)MESSAGE_ID.CHARA_52:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 35;
						break;
					case (int)MESSAGE_ID.CHARA_53:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 35;
						break;
				}			
			}
			else if (times == 2) 
			{
				// Second-visit table. Example: CHARA_2 yields {KOKOA, 24}.
				int i = id;
				switch (i)
				{
					case (int)MESSAGE_ID.CHARA_0:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = DISCOVER_PROG_BRIRILIN;
						break;
					case (int)MESSAGE_ID.CHARA_1:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_UNIVERSITY_2;
						break;
					case (int)MESSAGE_ID.CHARA_2:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 24;
						break;
					case (int)MESSAGE_ID.CHARA_3:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 8;
						break;		
					case (int)MESSAGE_ID.CHARA_4:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = DISCOVER_PROG_B_PDING;
						break;	
					case (int)MESSAGE_ID.CHARA_5:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ITEM_TO_CLERK_AVAILABLE;
						break;	
					case (int)MESSAGE_ID.CHARA_6:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_7:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_CONCOUR_WIN_51;
						break;	
					case (int)MESSAGE_ID.CHARA_8:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_9:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_10:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_11:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ADD_LIMIT_99999;
						break;	
					case (int)MESSAGE_ID.CHARA_12:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = 17;
						break;	
					case (int)MESSAGE_ID.CHARA_13:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 4;
						break;	
					case (int)MESSAGE_ID.CHARA_14:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 14;
						break;	
					case (int)MESSAGE_ID.CHARA_15:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_16:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_17:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 15;
						break;	
					case (int)MESSAGE_ID.CHARA_18:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_19:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 15;
						break;	
					case (int)MESSAGE_ID.CHARA_20:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;	
					case (int)MESSAGE_ID.CHARA_21:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 9;
						break;	
					case (int)MESSAGE_ID.CHARA_22:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 18;
						break;	
					case (int)MESSAGE_ID.CHARA_23:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_REFORM_AVAILABLE;
						break;	
					case (int)MESSAGE_ID.CHARA_24:
						ret[0] = (int)CURRENCY.MILK;
						ret[1] = 6;
						break;	
					case (int)MESSAGE_ID.CHARA_25:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 5;
						break;	
					case (int)MESSAGE_ID.CHARA_26:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 4;
						break;	
					case (int)MESSAGE_ID.CHARA_27:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 3;
						break;	
					case (int)MESSAGE_ID.CHARA_28:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_29:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_30:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_31:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;	
					case (int)MESSAGE_ID.CHARA_32:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_33:
						ret[0] = (int)CURRENCY.CACAO;
						ret[1] = 16;
						break;	
					case (int)MESSAGE_ID.CHARA_34:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_35:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_36:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 6;
						break;	
					case (int)MESSAGE_ID.CHARA_37:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 59;
						break;	
					case (int)MESSAGE_ID.CHARA_38:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 4;
						break;	
					case (int)MESSAGE_ID.CHARA_39:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_40:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_SUPER_2;
						break;	
					case (int)MESSAGE_ID.CHARA_41:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_OFFICE_TOWN_2;
						break;	
					case (int)MESSAGE_ID.CHARA_42:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 18;
						break;	
					case (int)MESSAGE_ID.CHARA_43:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 103;
						break;	
					case (int)MESSAGE_ID.CHARA_44:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 8;
						break;	
					case (int)MESSAGE_ID.CHARA_45:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_46:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;	
					case (int)MESSAGE_ID.CHARA_47:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 46;
						break;	
					case (int)MESSAGE_ID.CHARA_48:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 48;
						break;	
					case (int)MESSAGE_ID.CHARA_49:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 40;
						break;	
					case (int)MESSAGE_ID.CHARA_50:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 46;
						break;	
					case (int)MESSAGE_ID.CHARA_51:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 106;
						break;	
					case (int)MESSAGE_ID.CHARA_52:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_TIRAMISU;
						break;	
					case (int)MESSAGE_ID.CHARA_53:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 50;
						break;	
					// Only this table has an explicit default. The others fall through with the
					// same effect, leaving {NONE, 0}.
					default:
						break;
				}						
			}
			else if (times == 3) 
			{
				// Third-visit table. Example: CHARA_51 yields {RECIEPT, 180}.
				int i = id;
				switch (i)
				{
					case (int)MESSAGE_ID.CHARA_0:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_1:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 12;
						break;
					case (int)MESSAGE_ID.CHARA_2:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 13;
						break;
					case (int)MESSAGE_ID.CHARA_3:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_HISYOKO_INVEST;
						break;		
					case (int)MESSAGE_ID.CHARA_4:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 14;
						break;	
					case (int)MESSAGE_ID.CHARA_5:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 15;
						break;	
					case (int)MESSAGE_ID.CHARA_6:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 15;
						break;	
					case (int)MESSAGE_ID.CHARA_7:
						ret[0] = (int)CURRENCY.CHOCO;
						ret[1] = 7;
						break;	
					case (int)MESSAGE_ID.CHARA_8:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_9:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 7;
						break;	
					case (int)MESSAGE_ID.CHARA_10:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 23;
						break;	
					case (int)MESSAGE_ID.CHARA_11:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 18;
						break;	
					case (int)MESSAGE_ID.CHARA_12:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 33;
						break;	
					case (int)MESSAGE_ID.CHARA_13:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 20;
						break;	
					case (int)MESSAGE_ID.CHARA_14:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ADD_LIMIT_9999;
						break;	
					case (int)MESSAGE_ID.CHARA_15:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;	
					case (int)MESSAGE_ID.CHARA_16:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 22;
						break;	
					case (int)MESSAGE_ID.CHARA_17:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_18:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 24;
						break;	
					case (int)MESSAGE_ID.CHARA_19:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 8;
						break;	
					case (int)MESSAGE_ID.CHARA_20:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;	
					case (int)MESSAGE_ID.CHARA_21:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;	
					case (int)MESSAGE_ID.CHARA_22:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;	
					case (int)MESSAGE_ID.CHARA_23:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 13;
						break;	
					case (int)MESSAGE_ID.CHARA_24:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_25:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_SPACE_1;
						break;	
					case (int)MESSAGE_ID.CHARA_26:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 14;
						break;	
					case (int)MESSAGE_ID.CHARA_27:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 15;
						break;	
					case (int)MESSAGE_ID.CHARA_28:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_MAKE_BRIRILIN;
						break;	
					case (int)MESSAGE_ID.CHARA_29:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 17;
						break;	
					case (int)MESSAGE_ID.CHARA_30:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 16;
						break;	
					case (int)MESSAGE_ID.CHARA_31:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_FIRST_RESULT_TRESURE;
						break;	
					case (int)MESSAGE_ID.CHARA_32:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 18;
						break;	
					case (int)MESSAGE_ID.CHARA_33:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 20;
						break;	
					case (int)MESSAGE_ID.CHARA_34:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 9;
						break;	
					case (int)MESSAGE_ID.CHARA_35:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_36:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 27;
						break;	
					case (int)MESSAGE_ID.CHARA_37:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;	
					case (int)MESSAGE_ID.CHARA_38:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 27;
						break;	
					case (int)MESSAGE_ID.CHARA_39:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 14;
						break;	
					case (int)MESSAGE_ID.CHARA_40:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 102;
						break;	
					case (int)MESSAGE_ID.CHARA_41:
						ret[0] = (int)CURRENCY.SUGAR;
						ret[1] = 12;
						break;	
					case (int)MESSAGE_ID.CHARA_42:
						ret[0] = (int)CURRENCY.NONE;
						ret[1] = 29;
						break;	
					case (int)MESSAGE_ID.CHARA_43:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 9;
						break;	
					case (int)MESSAGE_ID.CHARA_44:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;	
					case (int)MESSAGE_ID.CHARA_45:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;	
					case (int)MESSAGE_ID.CHARA_46:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 10;
						break;	
					case (int)MESSAGE_ID.CHARA_47:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_MAKE_AAA;
						break;	
					case (int)MESSAGE_ID.CHARA_48:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = 62;
						break;	
					case (int)MESSAGE_ID.CHARA_49:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_USE_ITEM_AVAILABLE;
						break;	
					case (int)MESSAGE_ID.CHARA_50:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = FLAG_FIRST_OPEN_GYOUSYOU;
						break;	
					case (int)MESSAGE_ID.CHARA_51:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 180;
						break;	
					case (int)MESSAGE_ID.CHARA_52:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = JP_POINT_3;
						break;	
					case (int)MESSAGE_ID.CHARA_53:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 240;
						break;	
				}						
			}
			else if (times == 4) 
			{
				// Fourth-visit table. Example: CHARA_46 yields {RECIEPT, 220}.
				int i = id;
				switch (i)
				{
					case (int)MESSAGE_ID.CHARA_0:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;
					case (int)MESSAGE_ID.CHARA_1:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;
					case (int)MESSAGE_ID.CHARA_2:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_3:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;
					case (int)MESSAGE_ID.CHARA_4:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_5:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 40;
						break;
					case (int)MESSAGE_ID.CHARA_6:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 40;
						break;
					case (int)MESSAGE_ID.CHARA_7:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_RESIDENTIAL_2;
						break;
					case (int)MESSAGE_ID.CHARA_8:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_TUT_SELECT_MOVE_PLACE;
						break;
					case (int)MESSAGE_ID.CHARA_9:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_WAFFLE;
						break;
					case (int)MESSAGE_ID.CHARA_10:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_BABAROA;
						break;
					case (int)MESSAGE_ID.CHARA_11:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_12:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_VANILLA;
						break;
					case (int)MESSAGE_ID.CHARA_13:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] =  FLAG_MAKING_SUSPEND;
						break;
					case (int)MESSAGE_ID.CHARA_14:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 40;
						break;
					case (int)MESSAGE_ID.CHARA_15:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_WAFFLE;
						break;
					case (int)MESSAGE_ID.CHARA_16:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_17:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 38;
						break;
					case (int)MESSAGE_ID.CHARA_18:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 9;
						break;
					case (int)MESSAGE_ID.CHARA_19:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_GAMECENTER_2;
						break;
					case (int)MESSAGE_ID.CHARA_20:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_21:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 80;
						break;
					case (int)MESSAGE_ID.CHARA_22:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ADD_SHOP_SUPER_BOOST_SKILL;
						break;
					case (int)MESSAGE_ID.CHARA_23:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 25;
						break;
					case (int)MESSAGE_ID.CHARA_24:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 26;
						break;
					case (int)MESSAGE_ID.CHARA_25:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_26:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;
					case (int)MESSAGE_ID.CHARA_27:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 30;
						break;
					case (int)MESSAGE_ID.CHARA_28:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 35;
						break;
					case (int)MESSAGE_ID.CHARA_29:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_30:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_WAFFLE;
						break;
					case (int)MESSAGE_ID.CHARA_31:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = DISCOVER_PROG_TIRAMISU;
						break;
					case (int)MESSAGE_ID.CHARA_32:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 2;
						break;
					case (int)MESSAGE_ID.CHARA_33:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_34:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_GET_LOGIN_SPECIAL_DAY;
						break;
					case (int)MESSAGE_ID.CHARA_35:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = FLAG_CONCOUR_WIN_51;
						break;
					case (int)MESSAGE_ID.CHARA_36:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = FLAG_FIRST_RESULT_TRESURE;
						break;
					case (int)MESSAGE_ID.CHARA_37:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = FIRST_ROLE_CHANGE;
						break;
					case (int)MESSAGE_ID.CHARA_38:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = 9;
						break;
					case (int)MESSAGE_ID.CHARA_39:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = FLAG_MAKE_SSS;
						break;
					case (int)MESSAGE_ID.CHARA_40:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_41:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = FLAG_DENDOU_APPEAR;
						break;
					case (int)MESSAGE_ID.CHARA_42:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_43:
						ret[0] = (int)CURRENCY.TICKET;
						ret[1] = DISCOVER_PROG_BAUMU;
						break;
					case (int)MESSAGE_ID.CHARA_44:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 80;
						break;
					case (int)MESSAGE_ID.CHARA_45:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_AWARD_FIRST;
						break;
					case (int)MESSAGE_ID.CHARA_46:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 220;
						break;
					case (int)MESSAGE_ID.CHARA_47:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 230;
						break;
					case (int)MESSAGE_ID.CHARA_48:
						ret[0] = (int)CURRENCY.RECIEPT;
						ret[1] = 240;
						break;
					case (int)MESSAGE_ID.CHARA_49:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_MAKE_SSS;
						break;
					case (int)MESSAGE_ID.CHARA_50:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_TUT_SELECT_MOVE_EQUIP;
						break;
					case (int)MESSAGE_ID.CHARA_51:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_EVENTSITE_1;
						break;
					case (int)MESSAGE_ID.CHARA_52:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_ACHIEVE_UNIVERSITY_1;
						break;
					case (int)MESSAGE_ID.CHARA_53:
						ret[0] = (int)CURRENCY.KOKOA;
						ret[1] = FLAG_TUT_SELECT_MOVE_SWEETS;
						break;
				}						
			}
			// Runs on every call, including unmatched ids and times values outside 1 to 4, so each
			// lookup also causes this side effect.
			AddShopPopAll(1);
			return ret;
		}

		/// <summary>
		/// Adds a sale's money to the goods on the shelf at position shelf_id. It then adds the
		/// same money to the first matching recipe's lifetime total. Both totals are capped at
		/// 999999999. shelf_id must be a valid index into shelf_, and the element must be a Shelf,
		/// or the cast fails.
		/// </summary>
		public static void ShelfAddTotalSumMoney(int shelf_id, int addMoney)
		{
			((Shelf)shelf_.ElementAt(shelf_id)).goods_.totalSellMoney_ += addMoney;
			// The cap is applied after the addition. Example: a total of 999999990 plus 20 becomes
			// 999999999, not 1000000010.
			if (((Shelf)shelf_.ElementAt(shelf_id)).goods_.totalSellMoney_ > 999999999)
			{
				((Shelf)shelf_.ElementAt(shelf_id)).goods_.totalSellMoney_ = 999999999;
			}
			// Goods with recipe id 106 update only the shelf total and never a recipe total.
			if ( ((Shelf)shelf_.ElementAt(shelf_id)).goods_.recipeId_ != 106 ) 
			{
				// Only the first 102 entries of allRecipe_ are searched. A recipe id that is not
				// among them leaves every recipe total unchanged, while the shelf total has
				// already been updated.
				for(int i=0;i<102;i++)
				{
					// Matching is by recipeId_ value, not by position, so the recipe list order
					// does not have to follow recipe ids.
					if (((Sweets)allRecipe_.ElementAt(i)).recipeId_ == ((Shelf)shelf_.ElementAt(shelf_id)).goods_.recipeId_)
					{
						((Sweets)allRecipe_.ElementAt(i)).totalSellMoney_ += addMoney;
						if (((Sweets)allRecipe_.ElementAt(i)).totalSellMoney_ > 999999999)
						{
							((Sweets)allRecipe_.ElementAt(i)).totalSellMoney_ = 999999999;
						}
						// Stops at the first match, so a recipe id that appears twice credits only
						// its earlier entry.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same flow as the money tally, but for sold quantity. The shelf's goods and the first
		/// matching recipe among the first 102 entries are each increased by addAmount, and each is
		/// capped at the value of JP_POINT_6. Recipe id 106 again updates only the shelf.
		/// </summary>
		public static void ShelfAddTotalSumAmount(int shelf_id, int addAmount)
		{
			((Shelf)shelf_.ElementAt(shelf_id)).goods_.totalSellAmount_ += addAmount;
			// The cap is applied after adding. If a total is already at the cap, further sales
			// leave it there.
			if (((Shelf)shelf_.ElementAt(shelf_id)).goods_.totalSellAmount_ > JP_POINT_6)
			{
				((Shelf)shelf_.ElementAt(shelf_id)).goods_.totalSellAmount_ = JP_POINT_6;
			}
			// Recipe 106 is excluded here in the same way as in the money tally, so the two stay
			// consistent for that recipe.
			if ( ((Shelf)shelf_.ElementAt(shelf_id)).goods_.recipeId_ != 106 ) 
			{
				// Shares the 102-entry search bound with the money tally. A recipe outside that
				// range updates the shelf total only.
				for(int i=0;i<102;i++)
				{
					if (((Sweets)allRecipe_.ElementAt(i)).recipeId_ == ((Shelf)shelf_.ElementAt(shelf_id)).goods_.recipeId_)
					{
						((Sweets)allRecipe_.ElementAt(i)).totalSellAmount_ += addAmount;
						if (((Sweets)allRecipe_.ElementAt(i)).totalSellAmount_ > JP_POINT_6)
						{
							((Sweets)allRecipe_.ElementAt(i)).totalSellAmount_ = JP_POINT_6;
						}
						// Leaves the loop after the first recipe whose id matches.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the longest till wait among customers currently present, measured in
		/// regiWaitCount_ units. Clerks and entries that are not present are skipped. Example:
		/// present customers waiting 3, 7 and 2, plus a clerk at 10, give 7.
		/// </summary>
		public static int GetCustomerRegiAmount() 
		{
			// Starting at 0 means an empty shop, or one with only clerks, returns 0, and a
			// negative wait count is never returned.
			int cnt = 0;

			// Size() is read on every pass, so the whole current humans_ list is scanned.
			for ( int i=0; i<humans_.Size(); i++ )
			{
				Human h = (Human)humans_.ElementAt(i);
				// exist_ screens out unused entries in humans_, and flagClerk_ screens out staff,
				// so only customers count.
				if ( h.exist_ && ! h.flagClerk_ )
				{
					// A strict comparison keeps the first of several equal maximums; the returned
					// value is the same either way.
					if ( h.regiWaitCount_ > cnt )
					{
						cnt = h.regiWaitCount_;
					}
				}
			}

			return cnt;
		}


		/// <summary>
		/// Advances a staged visitor sequence that hands out shelf-expansion stock. It does nothing
		/// until the save slot at FLAG_DENDOU_APPEAR is nonzero. The stage counter is kept in the
		/// save slot at FLAG_CONCOUR_WIN_51, and the level value in the slot at FLAG_SET_OKASHI.
		/// Each call acts on at most one stage, because the checks form an else-if chain.
		/// </summary>
		public void CheckShopAddShelfExtend() 
		{
			// This gate is checked first, so none of the save reads below happen until the flag is
			// set.
			if ( apdat_.save_.ints[FLAG_DENDOU_APPEAR] == 0 )
			{
				return;
			}
			// Despite the local name, this value is the stage counter that each delivery below
			// increments in the save data.
			int loginCnt = apdat_.save_.ints[FLAG_CONCOUR_WIN_51];
			int levelCnt = apdat_.save_.ints[FLAG_SET_OKASHI];
			// Total login count from the save data. The later stages require at least 3 and then
			// at least 10.
			int playCnt = apdat_.GetTotalLoginAmount();

			// Only counter values 2, 3 and 4 lead to a delivery. A delivery leaves the counter one
			// higher, so that stage's condition no longer holds on the next call, and the next
			// stage needs the new value plus its own level and login thresholds.
			if ( levelCnt >= 15 && loginCnt == 0 && playCnt >= 0)
			{
			}
			else if ( levelCnt >= 30 && loginCnt == 1 && playCnt >= 0)
			{
			}
			else if ( levelCnt >= 20 && loginCnt == 2 && playCnt >= 0)
			{
				// Item data for ITEM.CHOU is created only so that its display name can go into the
				// second message.
				data.ItemData i = new data.ItemData((int)ITEM.CHOU);
				// Dialogs are pushed in order, so the greeting is shown before the item
				// announcement. FLAG_MAKE_C is passed to MakeTalkForm as its first argument.
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。")); 
				// The "<0>" marker in the localized text is replaced with the item's localized
				// name, and the <co=...> tag wraps that name.
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, StringUtil.Replace(MyFormBase.LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", MyFormBase.LT(i.GetName()))));
				// Adds one unit of ITEM.CHOU to stock, the item that the message text says
				// increases the number of shelves.
				AddItemStock((int)ITEM.CHOU, 1);
				loginCnt += 1;
				// Writing the increment to the save data is what makes this stage fire only once.
				// The local increment above is not read again in this call.
				apdat_.save_.ints[FLAG_CONCOUR_WIN_51] += 1;
			}
			else if ( levelCnt >= 80 && loginCnt == 3 && playCnt >= 3)
			{
				// Stage 3 needs a level value of at least 80 and at least 3 logins. It then
				// repeats the same announcement and stock grant as stage 2.
				data.ItemData i = new data.ItemData((int)ITEM.CHOU);
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。")); 
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, StringUtil.Replace(MyFormBase.LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", MyFormBase.LT(i.GetName()))));
				// One more ITEM.CHOU goes to stock for this stage.
				AddItemStock((int)ITEM.CHOU, 1);
				loginCnt += 1;
				// Moves the stored counter to 4, which the last stage requires.
				apdat_.save_.ints[FLAG_CONCOUR_WIN_51] += 1;
			}
			else if ( levelCnt >= FLAG_FIRST_OPEN_GYOUSYOU && loginCnt == 4 && playCnt >= 10)
			{
				// Stage 4's level threshold is the value of FLAG_FIRST_OPEN_GYOUSYOU, and it needs
				// at least 10 logins. It delivers the same announcement and item.
				data.ItemData i = new data.ItemData((int)ITEM.CHOU);
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。")); 
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, StringUtil.Replace(MyFormBase.LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", MyFormBase.LT(i.GetName()))));
				AddItemStock((int)ITEM.CHOU, 1);
				loginCnt += 1;
				// The counter ends at 5 after this, and no branch matches 5, so later calls do
				// nothing beyond reading the save values.
				apdat_.save_.ints[FLAG_CONCOUR_WIN_51] += 1;
			}
		}
	}
}
