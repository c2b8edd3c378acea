using System;
using system;
using main;
using bririlin.unity.util;
using BririlinText = system.BririlinText;

namespace data
{
	public class Dendou 
	{
		public const int ID_ITEM_TABLE_1 = 0;
		public const int ID_ITEM_TABLE_2 = 1;
		public const int ID_ITEM_TABLE_3 = 2;
		public const int ID_ITEM_TABLE_4 = 3;
		public const int ID_ITEM_TABLE_5 = 4;
		public const int ID_ITEM_TABLE_6 = 5;
		public const int ID_ITEM_TABLE_7 = 6;
		public const int ID_ITEM_TABLE_8 = 7;

		public const int DENDOU_ID_NORMAL = 0;
		public const int DENDOU_ID_RAREUP_2 = 1;
		public const int DENDOU_ID_RAREUP_3 = 2;
		public const int DENDOU_ID_RAREUP_5 = 3;
		public const int DENDOU_ID_ITEMRANK_1 = 4;
		public const int DENDOU_ID_ITEMRANK_2 = 5;
		public const int DENDOU_ID_TILL_GET_1 = 6;
		public const int DENDOU_ID_TILL_MEDAL_SPECIAL = 7;

		public const int FEATURE_1 = 0;
		public const int FEATURE_2 = 1;
		public const int FEATURE_3 = 2;
		public const int FEATURE_4 = 3;
		public const int FEATURE_5 = 4;
		public const int FEATURE_6 = 5;
		public const int FEATURE_7 = 6;
		public const int FEATURE_8 = 7;
		public const int FEATURE_9 = 8;
		public const int FEATURE_10 = 9;
		public const int FEATURE_11 = 10;
		public const int FEATURE_12 = 11;
		public const int FEATURE_13 = 12;
		public const int FEATURE_14 = 13;
		public const int FEATURE_15 = 14;
		public const int FEATURE_16 = 15;
		public const int FEATURE_17 = 16;
		public const int FEATURE_18 = 17;
		public const int FEATURE_19 = 18;
		public const int FEATURE_20 = 19;
		public const int FEATURE_21 = 20;
		public const int FEATURE_22 = 21;
		public const int FEATURE_23 = 22;
		public const int FEATURE_24 = 23;
		public const int FEATURE_25 = 24;
		public const int FEATURE_26 = 25;
		public const int FEATURE_27 = 26;
		public const int FEATURE_28 = 27;
		public const int FEATURE_29 = 28;

		public const int ITEM_FEATURE_1 = 200;
		public const int ITEM_FEATURE_2 = 201;
		public const int ITEM_FEATURE_3 = 202;
		public const int ITEM_FEATURE_4 = 203;
		public const int ITEM_FEATURE_5 = 204;
		public const int ITEM_FEATURE_6 = 205;
		public const int ITEM_FEATURE_7 = 206;
		public const int ITEM_FEATURE_8 = 207;
		public const int ITEM_FEATURE_9 = 208;
		public const int ITEM_FEATURE_10 = 209;
		public const int ITEM_FEATURE_11 = 210;
		public const int ITEM_FEATURE_12 = 211;
		public const int ITEM_FEATURE_13 = 212;
		public const int ITEM_FEATURE_14 = 213;
		public const int ITEM_FEATURE_15 = 214;
		public const int ITEM_FEATURE_16 = 215;
		public const int ITEM_FEATURE_17 = 216;
		public const int ITEM_FEATURE_18 = 217;
		public const int ITEM_FEATURE_19 = 218;
		public const int ITEM_FEATURE_20 = 219;
		public const int ITEM_FEATURE_21 = 220;
		public const int ITEM_FEATURE_22 = 221;
		public const int ITEM_FEATURE_23 = 222;
		public const int ITEM_FEATURE_24 = 223;
		public const int ITEM_FEATURE_25 = 224;
		public const int ITEM_FEATURE_26 = 225;
		public const int ITEM_FEATURE_27 = 226;
		public const int ITEM_FEATURE_28 = 227;
		public const int ITEM_FEATURE_29 = 228;

		public const int DENDOU_BOX_KIND_BLOND = 0;
		public const int DENDOU_BOX_KIND_SILVER = 1;
		public const int DENDOU_BOX_KIND_GOLD = 2;
		public const int DENDOU_BOX_KIND_CLEAR = 3;

		public const int DENDOU_DIFF_1 = 0;
		public const int DENDOU_DIFF_2 = 1;
		public const int DENDOU_DIFF_3 = 2;
		public const int DENDOU_DIFF_4 = 3;
		public const int DENDOU_DIFF_5 = 4;

		public static readonly int[] DROP_ITEM_TABLE_1 = { 0, 5, 10, 0, 5, 10, 15, 16 };
		public static readonly int[] DROP_ITEM_TABLE_2 = { 10, 5, 0, 12, 7, 2, 54, 49 };
		public static readonly int[] DROP_ITEM_TABLE_3 = { 11, 6, 1, 15, 16, 17, 32, 20 };
		public static readonly int[] DROP_ITEM_TABLE_4 = { 12, 7, 2, 13, 8, 3, 21, 42 };
		public static readonly int[] DROP_ITEM_TABLE_5 = { 12, 7, 2, 41, 44, 25, 25, 33 };
		public static readonly int[] DROP_ITEM_TABLE_6 = { 13, 8, 3, 18, 56, 51, 45, 23 };
		public static readonly int[] DROP_ITEM_TABLE_7 = { 14, 9, 4, 19, 38, 57, 52, 46 };
		public static readonly int[] DROP_ITEM_TABLE_8 = { 23, 39, 58, 53, 48, 34, 24, 27 };

		public string name_;
		public int id_;
		public long endTerm_;
		public int judgeAmount_;
		public int diff_;
		public int needMakeP_;
		public int feature_;

		public Dendou()
		{
			Init();
		}

		public Dendou(int id, long endTerm, int judgeAmount, int diff, int needMakeP)
		{
			Init();
			id_ = id;
			endTerm_ = endTerm;
			judgeAmount_ = judgeAmount;
			diff_ = diff;
			needMakeP_ = needMakeP;
			DecideFeature();
		}

		public void Init()
		{
			name_ = string.Empty;
			id_ = -1;
			endTerm_ = -1L;
			judgeAmount_ = -1;
			diff_ = -1;
			needMakeP_ = -1;
			feature_ = -1;
		}

		public bool EraseMySelf(long nowTime)
		{
			bool erase = false;
			if (nowTime > endTerm_)
			{
				erase = true;
			}
			if (endTerm_ / 9L >= nowTime)
			{
				erase = true;
			}
			if (id_ == DENDOU_ID_TILL_MEDAL_SPECIAL)
			{
				if (AppData.TodayIsMonday() || AppData.TodayIsTuesday() || AppData.TodayIsThursday() || AppData.TodayIsFriday() || AppData.TodayIsSaturday())
				{
					erase = true;
				}
				else
				{
					erase = false;
				}
			}
			return erase;
		}

		public int GetJudgeAmount()
		{
			return judgeAmount_;
		}

		public int GetDiff()
		{
			return diff_;
		}

		public int GetNeedMakeP()
		{
			return needMakeP_;
		}

		public string GetName()
		{
			return name_;
		}

		public string GetRestTime(long nowTime)
		{
			int rest = (int)(endTerm_ - nowTime);
			int hours = rest / 3600;
			int minutes = (rest - hours * 3600) / 60;
			int seconds = rest - hours * 3600 - minutes * 60;
			string text = string.Empty;
			if (hours == 0)
			{
				text = BririlinText.LT("<0>分<1>秒", minutes + "\t" + seconds);
			}
			else
			{
				text = BririlinText.LT("<0>時間<1>分<2>秒", hours + "\t" + minutes + "\t" + seconds);
			}
			return text;
		}

		public string GetCaption()
		{
			string caption = "<co=0547FF>" + BririlinText.LT(GetFeatureName()) + "</co>";
			return caption;
		}

		public string GetFeatureName()
		{
			string name = string.Empty;
			switch (feature_)
			{
			case FEATURE_1:
				name = "激ﾚｱ!! ｶｲﾛ芋ﾖｳｶﾝ";
				break;
			case FEATURE_2:
				name = "激ﾚｱ!! ﾜｲﾛｹｰｷ";
				break;
			case FEATURE_3:
				name = TalkString.EQUIP_NAME_SUPER_EXP_1;
				break;
			case FEATURE_4:
				name = TalkString.EQUIP_NAME_SUPER_EXP_2;
				break;
			case FEATURE_5:
				name = TalkString.EQUIP_NAME_SUPER_EXP_3;
				break;
			case FEATURE_6:
				name = TalkString.EQUIP_NAME_SUPER_EXP_4;
				break;
			case FEATURE_7:
				name = "3段ﾎｰﾙ";
				break;
			case FEATURE_8:
				name = "ﾊﾞﾊﾞﾛｱ";
				break;
			case FEATURE_9:
				name = "ﾊﾞｳﾑｸｰﾍﾝ";
				break;
			case FEATURE_10:
				name = "ｼｮｺﾗ";
				break;
			case FEATURE_11:
				name = "ｼｭｰｸﾘｰﾑ";
				break;
			case FEATURE_12:
				name = "ﾄﾞｰﾅﾂ";
				break;
			case FEATURE_13:
				name = "ｸﾞﾗﾆﾃ";
				break;
			case FEATURE_14:
				name = "ﾃﾞｶﾌﾟﾘﾝ";
				break;
			case FEATURE_15:
				name = "ﾋﾞｯｸﾞﾊﾟﾌｪ";
				break;
			case FEATURE_16:
				name = "ﾏｶﾛﾝﾀﾜｰ";
				break;
			case FEATURE_17:
				name = "ﾌﾞｯｼｭﾉｴﾙ";
				break;
			case FEATURE_18:
				name = "ﾊﾟﾝﾅｺｯﾀ";
				break;
			case FEATURE_19:
				name = "ﾌﾟﾘﾝ";
				break;
			case FEATURE_20:
				name = "ﾛｰﾙｹｰｷ";
				break;
			case FEATURE_21:
				name = "ｼｮｰﾄｹｰｷ";
				break;
			case FEATURE_22:
				name = "ﾀﾙﾄ";
				break;
			case FEATURE_23:
				name = "ﾃｨﾗﾐｽ";
				break;
			case FEATURE_24:
				name = "ﾊﾞﾆﾗｱｲｽ";
				break;
			case FEATURE_25:
				name = "ﾜｯﾌﾙ";
				break;
			case FEATURE_26:
				name = "ｻﾞｯﾊﾄﾙﾃ";
				break;
			case FEATURE_27:
				name = "ﾐﾙﾌｨｰﾕ";
				break;
			case FEATURE_28:
				name = "ﾚｱﾁｰｽﾞｹｰｷ";
				break;
			case FEATURE_29:
				name = "満足ﾒﾀﾞﾙ100枚";
				break;
			}
			if (feature_ == FEATURE_1 || feature_ == FEATURE_2 || feature_ == FEATURE_7 || feature_ == FEATURE_8 || feature_ == FEATURE_9 || feature_ == FEATURE_10 || feature_ == FEATURE_11 || feature_ == FEATURE_12 || feature_ == FEATURE_13 || feature_ == FEATURE_14 || feature_ == FEATURE_15 || feature_ == FEATURE_16 || feature_ == FEATURE_17 || feature_ == FEATURE_18 || feature_ == FEATURE_19 || feature_ == FEATURE_20 || feature_ == FEATURE_21 || feature_ == FEATURE_22 || feature_ == FEATURE_23 || feature_ == FEATURE_24 || feature_ == FEATURE_25 || feature_ == FEATURE_26 || feature_ == FEATURE_27 || feature_ == FEATURE_28)
			{
				name = BririlinText.LT("", name);
			}
			return name;
		}

		public static string GetFeatureName(int id)
		{
			string name = string.Empty;
			switch (id)
			{
			case ITEM_FEATURE_1:
				name = "ｶｲﾛ芋ﾖｳｶﾝ";
				break;
			case ITEM_FEATURE_2:
				name = "ﾜｲﾛｹｰｷ";
				break;
			case ITEM_FEATURE_3:
				name = TalkString.EQUIP_NAME_SUPER_EXP_1;
				break;
			case ITEM_FEATURE_4:
				name = TalkString.EQUIP_NAME_SUPER_EXP_2;
				break;
			case ITEM_FEATURE_5:
				name = TalkString.EQUIP_NAME_SUPER_EXP_3;
				break;
			case ITEM_FEATURE_6:
				name = TalkString.EQUIP_NAME_SUPER_EXP_4;
				break;
			case ITEM_FEATURE_7:
				name = "3段ﾎｰﾙ";
				break;
			case ITEM_FEATURE_8:
				name = "ﾊﾞﾊﾞﾛｱ";
				break;
			case ITEM_FEATURE_9:
				name = "ﾊﾞｳﾑｸｰﾍﾝ";
				break;
			case ITEM_FEATURE_10:
				name = "ｼｮｺﾗ";
				break;
			case ITEM_FEATURE_11:
				name = "ｼｭｰｸﾘｰﾑ";
				break;
			case ITEM_FEATURE_12:
				name = "ﾄﾞｰﾅﾂ";
				break;
			case ITEM_FEATURE_13:
				name = "ｸﾞﾗﾆﾃ";
				break;
			case ITEM_FEATURE_14:
				name = "ﾃﾞｶﾌﾟﾘﾝ";
				break;
			case ITEM_FEATURE_15:
				name = "ﾋﾞｯｸﾞﾊﾟﾌｪ";
				break;
			case ITEM_FEATURE_16:
				name = "ﾏｶﾛﾝﾀﾜｰ";
				break;
			case ITEM_FEATURE_17:
				name = "ﾌﾞｯｼｭﾉｴﾙ";
				break;
			case ITEM_FEATURE_18:
				name = "ﾊﾟﾝﾅｺｯﾀ";
				break;
			case ITEM_FEATURE_19:
				name = "ﾌﾟﾘﾝ";
				break;
			case ITEM_FEATURE_20:
				name = "ﾛｰﾙｹｰｷ";
				break;
			case ITEM_FEATURE_21:
				name = "ｼｮｰﾄｹｰｷ";
				break;
			case ITEM_FEATURE_22:
				name = "ﾀﾙﾄ";
				break;
			case ITEM_FEATURE_23:
				name = "ﾃｨﾗﾐｽ";
				break;
			case ITEM_FEATURE_24:
				name = "ﾊﾞﾆﾗｱｲｽ";
				break;
			case ITEM_FEATURE_25:
				name = "ﾜｯﾌﾙ";
				break;
			case ITEM_FEATURE_26:
				name = "ｻﾞｯﾊﾄﾙﾃ";
				break;
			case ITEM_FEATURE_27:
				name = "ﾐﾙﾌｨｰﾕ";
				break;
			case ITEM_FEATURE_28:
				name = "ﾚｱﾁｰｽﾞｹｰｷ";
				break;
			case ITEM_FEATURE_29:
				name = "満足ﾒﾀﾞﾙ100枚";
				break;
			}
			if (id == ITEM_FEATURE_1 || id == ITEM_FEATURE_2 || id == ITEM_FEATURE_7 || id == ITEM_FEATURE_8 || id == ITEM_FEATURE_9 || id == ITEM_FEATURE_10 || id == ITEM_FEATURE_11 || id == ITEM_FEATURE_12 || id == ITEM_FEATURE_13 || id == ITEM_FEATURE_14 || id == ITEM_FEATURE_15 || id == ITEM_FEATURE_16 || id == ITEM_FEATURE_17 || id == ITEM_FEATURE_18 || id == ITEM_FEATURE_19 || id == ITEM_FEATURE_20 || id == ITEM_FEATURE_21 || id == ITEM_FEATURE_22 || id == ITEM_FEATURE_23 || id == ITEM_FEATURE_24 || id == ITEM_FEATURE_25 || id == ITEM_FEATURE_26 || id == ITEM_FEATURE_27 || id == ITEM_FEATURE_28)
			{
				name += "ｾｯﾄ";
			}
			return name;
		}

		public static void DoGetFeatureItem(int id)
		{
			switch (id)
			{
			case ITEM_FEATURE_1:
				form.GameForm.AddHaveItem(65);
				break;
			case ITEM_FEATURE_2:
				form.GameForm.AddHaveItem(53);
				break;
			case ITEM_FEATURE_3:
				form.GameForm.AddNewMoveItem(59);
				break;
			case ITEM_FEATURE_4:
				form.GameForm.AddNewMoveItem(60);
				break;
			case ITEM_FEATURE_5:
				form.GameForm.AddNewMoveItem(61);
				break;
			case ITEM_FEATURE_6:
				form.GameForm.AddNewMoveItem(62);
				break;
			case ITEM_FEATURE_7:
				form.GameForm.AddHaveItem(54);
				break;
			case ITEM_FEATURE_8:
				form.GameForm.AddHaveItem(51);
				break;
			case ITEM_FEATURE_9:
				form.GameForm.AddHaveItem(47);
				break;
			case ITEM_FEATURE_10:
				form.GameForm.AddHaveItem(64);
				break;
			case ITEM_FEATURE_11:
				form.GameForm.AddHaveItem(63);
				break;
			case ITEM_FEATURE_12:
				form.GameForm.AddHaveItem(44);
				break;
			case ITEM_FEATURE_13:
				form.GameForm.AddHaveItem(58);
				break;
			case ITEM_FEATURE_14:
				form.GameForm.AddHaveItem(50);
				break;
			case ITEM_FEATURE_15:
				form.GameForm.AddHaveItem(59);
				break;
			case ITEM_FEATURE_16:
				form.GameForm.AddHaveItem(56);
				break;
			case ITEM_FEATURE_17:
				form.GameForm.AddHaveItem(55);
				break;
			case ITEM_FEATURE_18:
				form.GameForm.AddHaveItem(49);
				break;
			case ITEM_FEATURE_19:
				form.GameForm.AddHaveItem(45);
				break;
			case ITEM_FEATURE_20:
				form.GameForm.AddHaveItem(61);
				break;
			case ITEM_FEATURE_21:
				form.GameForm.AddHaveItem(46);
				break;
			case ITEM_FEATURE_22:
				form.GameForm.AddHaveItem(57);
				break;
			case ITEM_FEATURE_23:
				form.GameForm.AddHaveItem(48);
				break;
			case ITEM_FEATURE_24:
				form.GameForm.AddHaveItem(42);
				break;
			case ITEM_FEATURE_25:
				form.GameForm.AddHaveItem(62);
				break;
			case ITEM_FEATURE_26:
				form.GameForm.AddHaveItem(43);
				break;
			case ITEM_FEATURE_27:
				form.GameForm.AddHaveItem(60);
				break;
			case ITEM_FEATURE_28:
				form.GameForm.AddHaveItem(52);
				break;
			case ITEM_FEATURE_29:
				form.GameForm.getDendouMedal_ += 100;
				break;
			}
		}

		public bool CheckTimeOver(long nowTime)
		{
			bool over = false;
			long rest = endTerm_ - nowTime;
			if (rest < 0L)
			{
				over = true;
			}
			return over;
		}

		public static int GetTresureId(int boxKind, int diff, int type_)
		{
			int result = 0;
			int tableIndex = 0;
			int bonus = 0;
			if (AppData.WeeklyBonusNow(6))
			{
				bonus = 10;
			}

			if (type_ == 5)
			{
				if (boxKind == DENDOU_BOX_KIND_BLOND)
				{
					if (AppData.Random(2) == 1)
					{
						tableIndex = AppData.Random(100) >= 30 + bonus ? 0 : 1;
					}
					else
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 2 : 3;
					}
				}
				else if (boxKind == DENDOU_BOX_KIND_SILVER)
				{
					if (AppData.Random(2) == 1)
					{
						tableIndex = AppData.Random(100) >= 30 + bonus ? 2 : 3;
					}
					else
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 4 : 5;
					}
				}
				else if (boxKind == DENDOU_BOX_KIND_GOLD)
				{
					if (AppData.Random(2) == 1)
					{
						tableIndex = AppData.Random(100) >= 30 + bonus ? 4 : 5;
					}
					else
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 6 : 7;
					}
				}
			}
			else if (type_ == 4)
			{
				if (boxKind == DENDOU_BOX_KIND_BLOND)
				{
					if (AppData.Random(2) == 1)
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 0 : 1;
					}
					else
					{
						tableIndex = AppData.Random(100) >= 5 + bonus ? 2 : 3;
					}
				}
				else if (boxKind == DENDOU_BOX_KIND_SILVER)
				{
					if (AppData.Random(2) == 1)
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 2 : 3;
					}
					else
					{
						tableIndex = AppData.Random(100) >= 5 + bonus ? 4 : 5;
					}
				}
				else if (boxKind == DENDOU_BOX_KIND_GOLD)
				{
					if (AppData.Random(2) == 1)
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 4 : 5;
					}
					else
					{
						tableIndex = AppData.Random(100) >= 5 + bonus ? 6 : 7;
					}
				}
			}
			else
			{
				switch (diff)
				{
				case 1:
					if (boxKind == DENDOU_BOX_KIND_BLOND)
					{
						tableIndex = 0;
					}
					else if (boxKind == DENDOU_BOX_KIND_SILVER)
					{
						tableIndex = 1;
					}
					else if (boxKind == DENDOU_BOX_KIND_GOLD)
					{
						tableIndex = 2;
					}
					break;
				case 2:
					if (boxKind == DENDOU_BOX_KIND_BLOND)
					{
						tableIndex = 0;
					}
					else if (boxKind == DENDOU_BOX_KIND_SILVER)
					{
						tableIndex = AppData.Random(100) >= 30 + bonus ? 1 : 2;
					}
					else if (boxKind == DENDOU_BOX_KIND_GOLD)
					{
						tableIndex = 3;
					}
					break;
				case 3:
					if (boxKind == DENDOU_BOX_KIND_BLOND)
					{
						tableIndex = AppData.Random(10) >= 3 ? 1 : 0;
					}
					else if (boxKind == DENDOU_BOX_KIND_SILVER)
					{
						tableIndex = 2;
					}
					else if (boxKind == DENDOU_BOX_KIND_GOLD)
					{
						tableIndex = AppData.Random(100) >= 30 + bonus ? 3 : 4;
					}
					break;
				case 4:
					if (boxKind == DENDOU_BOX_KIND_BLOND)
					{
						tableIndex = AppData.Random(100) >= 40 + bonus ? 1 : 2;
					}
					else if (boxKind == DENDOU_BOX_KIND_SILVER)
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 3 : 4;
					}
					else if (boxKind == DENDOU_BOX_KIND_GOLD)
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 5 : 6;
					}
					break;
				case 5:
					if (boxKind == DENDOU_BOX_KIND_BLOND)
					{
						tableIndex = AppData.Random(100) >= 20 + bonus ? 2 : 3;
					}
					else if (boxKind == DENDOU_BOX_KIND_SILVER)
					{
						tableIndex = AppData.Random(100) >= 10 + bonus ? 4 : 5;
					}
					else if (boxKind == DENDOU_BOX_KIND_GOLD)
					{
						tableIndex = AppData.Random(100) >= 3 + bonus ? 6 : 7;
					}
					break;
				}
			}

			int roll = AppData.Random(1000) + 1;
			int[] table = null;
			switch (tableIndex)
			{
			case ID_ITEM_TABLE_1:
				table = DROP_ITEM_TABLE_1;
				break;
			case ID_ITEM_TABLE_2:
				table = DROP_ITEM_TABLE_2;
				break;
			case ID_ITEM_TABLE_3:
				table = DROP_ITEM_TABLE_3;
				break;
			case ID_ITEM_TABLE_4:
				table = DROP_ITEM_TABLE_4;
				break;
			case ID_ITEM_TABLE_5:
				table = DROP_ITEM_TABLE_5;
				break;
			case ID_ITEM_TABLE_6:
				table = DROP_ITEM_TABLE_6;
				break;
			case ID_ITEM_TABLE_7:
				table = DROP_ITEM_TABLE_7;
				break;
			case ID_ITEM_TABLE_8:
				table = DROP_ITEM_TABLE_8;
				break;
			}

			if (roll <= 1)
			{
				result = table[7];
			}
			else if (roll <= 4)
			{
				result = table[6];
			}
			else if (roll <= 9)
			{
				result = table[5];
			}
			else if (roll <= 19)
			{
				result = table[4];
			}
			else if (roll <= 49)
			{
				result = table[3];
			}
			else if (roll <= 199)
			{
				result = table[2];
			}
			else if (roll <= 429)
			{
				result = table[1];
			}
			else if (roll <= 1000)
			{
				result = table[0];
			}

			if (form.MakingForm.nowDendouType_ == 1)
			{
				if (roll <= 2)
				{
					result = table[7];
				}
				else if (roll <= 8)
				{
					result = table[6];
				}
				else if (roll <= 18)
				{
					result = table[5];
				}
				else if (roll <= 38)
				{
					result = table[4];
				}
				else if (roll <= 98)
				{
					result = table[3];
				}
				else if (roll <= 398)
				{
					result = table[2];
				}
				else if (roll <= 858)
				{
					result = table[1];
				}
				else if (roll <= 1000)
				{
					result = table[0];
				}
			}
			else if (form.MakingForm.nowDendouType_ == 2)
			{
				if (roll <= 3)
				{
					result = table[7];
				}
				else if (roll <= 12)
				{
					result = table[6];
				}
				else if (roll <= 27)
				{
					result = table[5];
				}
				else if (roll <= 57)
				{
					result = table[4];
				}
				else if (roll <= 147)
				{
					result = table[3];
				}
				else if (roll <= 597)
				{
					result = table[2];
				}
				else if (roll <= 1287)
				{
					result = table[1];
				}
				else if (roll <= 1000)
				{
					result = table[0];
				}
			}
			else if (form.MakingForm.nowDendouType_ == 3)
			{
				if (roll <= 5)
				{
					result = table[7];
				}
				else if (roll <= 20)
				{
					result = table[6];
				}
				else if (roll <= 45)
				{
					result = table[5];
				}
				else if (roll <= 95)
				{
					result = table[4];
				}
				else if (roll <= 245)
				{
					result = table[3];
				}
				else if (roll <= 995)
				{
					result = table[2];
				}
				else if (roll <= 2145)
				{
					result = table[1];
				}
				else if (roll <= 1000)
				{
					result = table[0];
				}
			}
			return result;
		}

		public void DecideFeature()
		{
			if (diff_ == 1)
			{
				switch (AppData.Random(8))
				{
				case 0:
					feature_ = FEATURE_3;
					break;
				case 1:
					feature_ = FEATURE_3;
					break;
				case 2:
					feature_ = FEATURE_11;
					break;
				case 3:
					feature_ = FEATURE_10;
					break;
				case 4:
					feature_ = FEATURE_24;
					break;
				case 5:
					feature_ = FEATURE_12;
					break;
				case 6:
					feature_ = FEATURE_19;
					break;
				case 7:
					feature_ = FEATURE_21;
					break;
				}
			}
			else if (diff_ == 2)
			{
				switch (AppData.Random(8))
				{
				case 0:
					feature_ = FEATURE_3;
					break;
				case 1:
					feature_ = FEATURE_4;
					break;
				case 2:
					feature_ = FEATURE_23;
					break;
				case 3:
					feature_ = FEATURE_18;
					break;
				case 4:
					feature_ = FEATURE_27;
					break;
				case 5:
					feature_ = FEATURE_25;
					break;
				case 6:
					feature_ = FEATURE_8;
					break;
				case 7:
					feature_ = FEATURE_13;
					break;
				}
			}
			else if (diff_ == 3)
			{
				switch (AppData.Random(7))
				{
				case 0:
					feature_ = FEATURE_4;
					break;
				case 1:
					feature_ = FEATURE_4;
					break;
				case 2:
					feature_ = FEATURE_5;
					break;
				case 3:
					feature_ = FEATURE_20;
					break;
				case 4:
					feature_ = FEATURE_26;
					break;
				case 5:
					feature_ = FEATURE_9;
					break;
				case 6:
					feature_ = FEATURE_28;
					break;
				}
			}
			else if (diff_ == 4)
			{
				switch (AppData.Random(8))
				{
				case 0:
					feature_ = FEATURE_5;
					break;
				case 1:
					feature_ = FEATURE_5;
					break;
				case 2:
					feature_ = FEATURE_14;
					break;
				case 3:
					feature_ = FEATURE_7;
					break;
				case 4:
					feature_ = FEATURE_17;
					break;
				case 5:
					feature_ = FEATURE_16;
					break;
				case 6:
					feature_ = FEATURE_22;
					break;
				case 7:
					feature_ = FEATURE_15;
					break;
				case 8:
					feature_ = FEATURE_20;
					break;
				case 9:
					feature_ = FEATURE_26;
					break;
				case 10:
					feature_ = FEATURE_9;
					break;
				case 11:
					feature_ = FEATURE_28;
					break;
				}
			}
			else if (diff_ == 5)
			{
				switch (AppData.Random(17))
				{
				case 0:
					feature_ = FEATURE_5;
					break;
				case 1:
					feature_ = FEATURE_5;
					break;
				case 2:
					feature_ = FEATURE_6;
					break;
				case 3:
					feature_ = FEATURE_1;
					break;
				case 4:
					feature_ = FEATURE_2;
					break;
				case 5:
					feature_ = FEATURE_14;
					break;
				case 6:
					feature_ = FEATURE_7;
					break;
				case 7:
					feature_ = FEATURE_17;
					break;
				case 8:
					feature_ = FEATURE_16;
					break;
				case 9:
					feature_ = FEATURE_22;
					break;
				case 10:
					feature_ = FEATURE_15;
					break;
				case 11:
					feature_ = FEATURE_14;
					break;
				case 12:
					feature_ = FEATURE_7;
					break;
				case 13:
					feature_ = FEATURE_17;
					break;
				case 14:
					feature_ = FEATURE_16;
					break;
				case 15:
					feature_ = FEATURE_22;
					break;
				case 16:
					feature_ = FEATURE_15;
					break;
				}
			}
			if (id_ == DENDOU_ID_TILL_MEDAL_SPECIAL)
			{
				feature_ = FEATURE_29;
			}
		}

		public void Serialize(java.io.OutputStream os)
		{
			StreamUtil.WriteByte(os, (sbyte)id_);
			StreamUtil.WriteLong(os, endTerm_);
			StreamUtil.WriteByte(os, (sbyte)judgeAmount_);
			StreamUtil.WriteByte(os, (sbyte)diff_);
			StreamUtil.WriteByte(os, (sbyte)needMakeP_);
			StreamUtil.WriteByte(os, (sbyte)feature_);
		}

		public void Deserialize(java.io.InputStream input)
		{
			id_ = StreamUtil.ReadByte(input);
			endTerm_ = StreamUtil.ReadLong(input);
			judgeAmount_ = StreamUtil.ReadByte(input);
			diff_ = StreamUtil.ReadByte(input);
			needMakeP_ = StreamUtil.ReadByte(input);
			feature_ = StreamUtil.ReadByte(input);
		}

		public bool CheckOnlyOnce()
		{
			bool onlyOnce = false;
			if (id_ == DENDOU_ID_ITEMRANK_1 || id_ == DENDOU_ID_ITEMRANK_2)
			{
				onlyOnce = true;
			}
			return onlyOnce;
		}

		public bool CheckOnlyOnceTillGet()
		{
			bool onlyOnce = false;
			if (id_ == DENDOU_ID_TILL_GET_1)
			{
				onlyOnce = true;
			}
			return onlyOnce;
		}
	}
}
