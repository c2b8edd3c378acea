/*
 * GameForm.Main.cs
 * The main part of the shop's play screen: the state every other part of GameForm shares (the
 * static lists of shelves, people, recipes and materials, the flag and progress arrays, the
 * touch and menu state of the main screen, the board-game and mobile-sale state), the constants
 * the parts name, the constructor, and the helper methods the parts call but no part declares.
 */
namespace form
{
	using System;
	using java.lang;
	using java.util;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using main;
	using data;
	using game;

	public partial class GameForm : MyFormBase
	{
		#region 定数
		// The values of these constants are not in the code; they were worked out from the places
		// that use them (the first-commit parts name many numbers by these constants):
		// - material ids / item kinds / recipe ids: the material→item tables of CheckAvailableOkashi
		//   and the production-site reward tables (e.g. 47→55, 120→107), the item→recipe checks of
		//   UpdateDiscoverNewRecipe (e.g. item 95→115);
		// - mobile-sale event kinds and texts: the consecutive kind/text pairs of the sale events
		//   (kinds 56-63, text = kind + 15 for 75-80, + 16 for 36-52);
		// - sale places: flag FLAG_ACHIEVE_PARK_1 + place*2 (two flags a place, 84-105);
		// - save_.ints indexes: the Get/Set pairs of the mobile-sale parameters (120-124);
		// - flag_list indexes: jobs.md (77 hall of fame, 83 recipe labo), the level checks they follow;
		// - coordinates and like tables: the neighbouring literals (x 20/60/100/140/180, 100..150).
		// Values with nothing to pin them (the board, z orders, colours, some flags) are chosen to
		// fit their uses and stay distinct from the other indexes.
		public const int CONCOUR_REGIST = 51;
		public const int DISCOVER_PROG_B_PDING = 31;
		public const int DISCOVER_PROG_BABAROA = 34;
		public const int DISCOVER_PROG_BAUMU = 37;
		public const int DISCOVER_PROG_BRIRILIN = 32;
		public const int DISCOVER_PROG_CHEESECAKE_NEW4 = 170;
		public const int DISCOVER_PROG_J_PAFE = 39;
		public const int DISCOVER_PROG_NAGASAKICAKE_NEW6 = 190;
		public const int DISCOVER_PROG_ROLE = 43;
		public const int DISCOVER_PROG_SOUFFLE_NEW7 = 192;
		public const int DISCOVER_PROG_TIRAMISU = 45;
		public const int DISCOVER_PROG_VANILLA = 44;
		public const int DISCOVER_PROG_WAFFLE = 42;
		public const int FIRST_AURA = 52;
		public const int FIRST_ROLE_CHANGE = 54;
		public const int FLAG_ACHIEVE_ELE_SCHOOL_1 = 88;
		public const int FLAG_ACHIEVE_ELE_SCHOOL_2 = 89;
		public const int FLAG_ACHIEVE_EVENTSITE_1 = 98;
		public const int FLAG_ACHIEVE_EVENTSITE_2 = 99;
		public const int FLAG_ACHIEVE_GAMECENTER_1 = 92;
		public const int FLAG_ACHIEVE_GAMECENTER_2 = 93;
		public const int FLAG_ACHIEVE_MALL_1 = 90;
		public const int FLAG_ACHIEVE_OFFICE_TOWN_1 = 94;
		public const int FLAG_ACHIEVE_OFFICE_TOWN_2 = 95;
		public const int FLAG_ACHIEVE_PARK_1 = 84;
		public const int FLAG_ACHIEVE_PARK_2 = 85;
		public const int FLAG_ACHIEVE_RESIDENTIAL_2 = 101;
		public const int FLAG_ACHIEVE_SPACE_1 = 104;
		public const int FLAG_ACHIEVE_SPACE_2 = 105;
		public const int FLAG_ACHIEVE_SUPER_2 = 87;
		public const int FLAG_ACHIEVE_UNIVERSITY_1 = 96;
		public const int FLAG_ACHIEVE_UNIVERSITY_2 = 97;
		public const int FLAG_ADD_CLERK_16 = 58;
		public const int FLAG_ADD_CONCOUR_10 = 127;
		public const int FLAG_ADD_CONCOUR_11 = 128;
		public const int FLAG_ADD_CONCOUR_8 = 125;
		public const int FLAG_ADD_CONCOUR_9 = 126;
		public const int FLAG_ADD_KAIZOU_EX = 69;
		public const int FLAG_ADD_KOKOROE = 70;
		public const int FLAG_ADD_LIMIT_9999 = 81;
		public const int FLAG_ADD_LIMIT_99999 = 82;
		public const int FLAG_ADD_SHOP_FRIEND_USE = 136;
		public const int FLAG_ADD_SHOP_SUPER_BOOST_SKILL = 67;
		public const int FLAG_AWARD_FIRST = 66;
		public const int FLAG_CHARA_MAKE = 144;
		public const int FLAG_CONCOUR_WIN_51 = 60;
		public const int FLAG_DENDOU_APPEAR = 77;
		public const int FLAG_DENDOU_NEWS = 135;
		public const int FLAG_DENDOU_SUSPEND = 133;
		public const int FLAG_EMPLOY_AND_FULL_CLERK = 116;
		public const int FLAG_FIRST_AUTO_ITEM = 111;
		public const int FLAG_FIRST_BECOME_JP = 146;
		public const int FLAG_FIRST_DECIDE_OSUSUME = 189;
		public const int FLAG_FIRST_DENDOU = 118;
		public const int FLAG_FIRST_EVOLVED = 47;
		public const int FLAG_FIRST_FRIEND_SHOP = 198;
		public const int FLAG_FIRST_GATYA_RANKUP = 124;
		public const int FLAG_FIRST_HAVE_MOVE_TRACK = 76;
		public const int FLAG_FIRST_HEAL_MAKEPOINT = 115;
		public const int FLAG_FIRST_ITEM_TO_CLERK = 122;
		public const int FLAG_FIRST_ITEM_TO_MATERIAL = 121;
		public const int FLAG_FIRST_MONEY_MINUS_2 = 130;
		public const int FLAG_FIRST_MOVE_SELL_MENU = 120;
		public const int FLAG_FIRST_OPEN_GYOUSYOU = 150;
		public const int FLAG_FIRST_OSUSUME_MENU = 176;
		public const int FLAG_FIRST_RARE_GATYA = 129;
		public const int FLAG_FIRST_RARE_GATYA_FREE = 141;
		public const int FLAG_FIRST_RECIPE_SELL = 119;
		public const int FLAG_FIRST_RESULT_TRESURE = 65;
		public const int FLAG_FIRST_SEE_LOG = 117;
		public const int FLAG_FIRST_SP_GATYA = 148;
		public const int FLAG_FIRST_STOP_JP = 140;
		public const int FLAG_GATYA_AVAILABLE = 134;
		public const int FLAG_GET_LOGIN_SPECIAL_DAY = 250;
		public const int FLAG_GYOUSYOU_GET_EVENT = 145;
		public const int FLAG_GYOUSYOU_GET_POINT_TO_MEDAL = 188;
		public const int FLAG_GYOUSYOU_NEWS_1 = 157;
		public const int FLAG_GYOUSYOU_NEWS_2 = 158;
		public const int FLAG_GYOUSYOU_NEWS_3 = 159;
		public const int FLAG_GYOUSYOU_NEWS_4 = 160;
		public const int FLAG_GYOUSYOU_NEWS_5 = 161;
		public const int FLAG_HISYOKO_INVEST = 64;
		public const int FLAG_ITEM_COMPOSITION_AVAILABLE = 143;
		public const int FLAG_ITEM_TO_CLERK_AVAILABLE = 79;
		public const int FLAG_LABO_AVAILABLE = 83;
		public const int FLAG_LAST_CONCOUR_FLAG = 68;
		public const int FLAG_LOSE_AND_ORG_100 = 56;
		public const int FLAG_MAKE_A = 72;
		public const int FLAG_MAKE_AAA = 73;
		public const int FLAG_MAKE_BRIRILIN = 61;
		public const int FLAG_MAKE_C = 71;
		public const int FLAG_MAKE_S = 74;
		public const int FLAG_MAKE_SSS = 75;
		public const int FLAG_MAKING_SUSPEND = 131;
		public const int FLAG_MEDAL_INFO = 49;
		public const int FLAG_REFORM_AVAILABLE = 78;
		public const int FLAG_SELECT_MAKE_FIRST = 102;
		public const int FLAG_SET_ALL_SHELF = 63;
		public const int FLAG_SET_OKASHI = 55;
		public const int FLAG_TUT_SELECT_MOVE_EQUIP = 109;
		public const int FLAG_TUT_SELECT_MOVE_PLACE = 107;
		public const int FLAG_TUT_SELECT_MOVE_PLAN = 108;
		public const int FLAG_TUT_SELECT_MOVE_SWEETS = 110;
		public const int FLAG_USE_ITEM_AVAILABLE = 165;
		public const int FLAG_YOBI_13 = 163;
		public const int FLAG_YOBI_17 = 162;
		public const int FLAG_YOBI_18 = 166;
		public const int FLAG_YOBI_19 = 183;
		public const int FLAG_YOBI_20 = 184;
		public const int FLAG_YOBI_21 = 154;
		public const int JP_POINT_3 = 200;
		public const int JP_POINT_6 = 9999;
		public const int LIMIT_LEFT = -20;
		public const int LIMIT_RIGHT = 260;
		public const string MAIN_MENU_CLERK_DATA = "店員情報";
		public const string MAIN_MENU_CLERK_TRANING = "店員教育";
		public const string MAIN_MENU_CONCOUR = "コンクール";
		public const string MAIN_MENU_DENDOU = "菓子殿堂";
		public const string MAIN_MENU_INVEST = "経営計画";
		public const string MAIN_MENU_ITEM_NOT_AVAIL = "ｱｲﾃﾑ使用";
		public const string MAIN_MENU_ITEM_TO_CLERK = "店員にｱｲﾃﾑ";
		public const string MAIN_MENU_ITEM_TO_MATERIAL = "食材にｱｲﾃﾑ";
		public const string MAIN_MENU_MATERIAL_INFO = "食材強化";
		public const string MAIN_MENU_MOVE_ITEM_COMP = "ｱｲﾃﾑ合成";
		public const string MAIN_MENU_MOVE_ORDER = "移動販売";
		public const string MAIN_MENU_MOVE_PAST_LOG = "営業履歴";
		public const string MAIN_MENU_MOVE_SALES_LOG = "販売ログ";
		public const string MAIN_MENU_OKASHI_MAKE = "菓子創作";
		public const string MAIN_MENU_PRODUCTION = "産地変更";
		public const string MAIN_MENU_RECIPE_LABO = "レシピラボ";
		public const string MAIN_MENU_RECOMMEND = "当店のｵｽｽﾒ";
		public const string MAIN_MENU_SHOP_GATYA = "くじ";
		public const string MAIN_MENU_SHOP_PUMPKIN = "ショップ";
		public const string MAIN_MENU_SHOP_WAIRO = "ﾁｹｯﾄ購入";
		public const string MAIN_MENU_TAP_JOY = "無料ﾁｹｯﾄ";
		public const int PRODUCTION_10_NEED_EXP = 1500000;
		public const int PRODUCTION_1_NEED_EXP = 1500;
		public const int PRODUCTION_2_NEED_EXP = 2000;
		public const int PRODUCTION_3_NEED_EXP = 4000;
		public const int PRODUCTION_4_NEED_EXP = 8000;
		public const int PRODUCTION_5_NEED_EXP = 15000;
		public const int PRODUCTION_6_NEED_EXP = 30000;
		public const int PRODUCTION_7_NEED_EXP = 60000;
		public const int PRODUCTION_8_NEED_EXP = 120000;
		public const int PRODUCTION_9_NEED_EXP = 1000000;
		public const int RARE_ADJUST_1 = 5;
		public const int RARE_ADJUST_2 = 10;
		public const int RARE_ADJUST_3 = 15;
		public const int SHOP_ADD_RECIPE = 57;
		public const int TEMP_ZURE_Y = 0;
		#endregion

		#region 状態
		public static int actWaitDiceCount_ = 0;
		/// <summary>行商レベルで解禁される次の内容 ([0] 種類, [1] 値)</summary>
		public static int[] addEvent_ = new int[2];
		public static bool addNewMoveItem_;
		public static int addTurn;
		public static bool allMenuOpen_ = false;
		public static Vector allMoveSellOccurenece_ = new Vector();
		public static Vector allRecipe_ = new Vector();
		public static bool allWeekly_ = false;
		public static bool alphaEnable_ = true;
		public static int ANDROID_Y_ADJUST = -10;
		public static int android_zureY = 0;
		public static int[] arrangeShelfSales_result = new int[7];
		public static int[] arrangeShelfSales_tmp = new int[7];
		public static int autoDoorOpenFrame_ = 0;
		public static int autoDoorOpenFullFrame_ = 0;
		public static bool autoSave_;
		/// <summary>雇える店員の一覧 (20 人、負の値は未発見)</summary>
		public static int[] availableClerkList_ = new int[] { 1, 2, 3, 4, -5, -6, -7, -8, -9, -10, -11, -12, -13, -14, -15, -16, -17, -18, -19, -20 };
		public static int[] availConcours_ = new int[24];
		public static Vector availDeco_ = new Vector();
		public static Vector availDecoTurn_ = new Vector();
		public static Vector availDendouAll_ = new Vector();
		public static Vector availDish_ = new Vector();
		public static Vector availDishTurn_ = new Vector();
		public static bool[] availList_ = new bool[162];
		public static Vector availMain_ = new Vector();
		public static Vector availMainTurn_ = new Vector();
		public static Vector availSauce_ = new Vector();
		public static Vector availSauceTurn_ = new Vector();
		public static bool[] availShelfKind_ = new bool[10];
		public static bool beforeMakeSantiInfo_ = false;
		public static int beforeReformSelect_;
		public static bool beforeSelectChelfFlag_ = false;
		public static int beforeSelectCommand_ = -1;
		public static int beforeSelectShelf = -1;
		public static int beforeTresureWait_ = 0;
		public static int beforeZureMasuScrollAll_ = 0;
		public static int[] blossom_ = new int[20];
		public static int[] blossomX_ = new int[20];
		public static int[] blossomY_ = new int[20];
		public static int bottom_command_frame = 0;
		public static bool bottom_command_show = false;
		public static bool buyAmount2bai_;
		public static Vector charas_ = new Vector();
		public static bool[] chargeAvailableShelf_ = new bool[7];
		public static bool checkExistItem_;
		public static int[] checkFirstComeInCustomer_ = new int[86];
		public static bool checkLogin_ = false;
		public static int[] checkShelfNothingTime = new int[7];
		public static Vector clerk_ = new Vector();
		/// <summary>店員の配置 (6 枠、空きは -1)</summary>
		public static int[] clerkManage_ = new int[] { -1, -1, -1, -1, -1, -1 };
		public static int clerkSelectNow2_ = 0;
		public static int coffeeTime_ = 0;
		public static int command_off_y = 0;
		public static int command_select = 0;
		public static Sweets concour_sweets = new Sweets();
		public static bool contestNow_ = false;
		public static Sweets contestSweets_ = new Sweets();
		public static int continueMakePoint;
		public static int countGatyaAvail_;
		public static int cursorHideWait_;
		public static int debugCheckCount;
		public static int debugCursorNow_;
		public static bool debugCustomerLv_ = false;
		public static int debugCustomerSelect_;
		public static bool debugDraw_ = false;
		public static bool debugDrawRivalSweets_ = false;
		public static int debugDrawRivalSweetsSelect_;
		public static bool debugFPS_ = false;
		public static bool debugRegiConfig_ = false;
		public static bool debugSeeCustomer_ = false;
		public static int debugSeeCustomerSelect_;
		public static long debugSleepTime_;
		public static int debugSleepTimeShow_;
		public static bool debugSoundTestMode_ = false;
		public static short[] delay_time_list = new short[18];
		public static int denBitterNeed_;
		public static int denChocoNeed_;
		public static int denColdNeed_;
		public static int denColorNeed_;
		public static int denCreamNeed_;
		public static bool dendouFailed_ = false;
		public static int denFruitNeed_;
		public static int denGorgeousNeed_;
		public static int denHeightNeed_;
		public static int denHotNeed_;
		public static int denRichNeed_;
		public static int denSimpleNeed_;
		public static int denSweetNeed_;
		public static int denTexHardNeed_;
		public static int denTexSoftNeed_;
		public static int denWahuuNeed_;
		public static bool[] developAvailableList_ = new bool[25];
		public static bool dialogNow_ = false;
		public static int[] diceStock_ = new int[6];
		/// <summary>UpdateDiscoverNewRecipe の戻り値 (素材ごと)</summary>
		public static int[] disc_ret = new int[162];
		public static bool[] discoverComboList_ = new bool[23];
		public static int doCheckNewCustomer_ = 0;
		public bool doorCloseFlag_;
		public static bool doorOpenFlag_ = false;
		public static int doughProductGauge_ = 0;
		public static Vector doughStock_ = new Vector();
		public static bool drawDebugInfo_ = false;
		public static bool drawDebugMemory_ = false;
		public static int[] drawEatOkashiPosX_1 = new int[4];
		public static int[] drawEatOkashiPosX_2 = new int[4];
		public static int[] drawEatOkashiPosX_3 = new int[4];
		public static int[] drawEatOkashiPosX_4 = new int[4];
		public static bool drawMenuBlack = true;
		public static int drawMonthlySalesFrame_;
		public static bool drawRealTimeData_;
		public static int drawSalesAmount_ = 0;
		public static int drawSalesInfoFlag_ = 0;
		public static int drawSalesKind_ = 0;
		public static string drawSalesName_ = "お菓子";
		public static int drawSalesPrice_ = 0;
		public static int drawSalesTrend_ = 0;
		public static int drawUpJPEffect_ = 0;
		/// <summary>飲食テーブルのお菓子の x 位置 (worked out)</summary>
		public static int[] eatOkashiPosX = new int[] { 28, 68, 172, 212 };
		/// <summary>飲食テーブル 4 卓 (100 は未設置、-1 は空き)</summary>
		public static int[] eatTableAvailable = new int[] { 100, -1, -1, 100 };
		public static int[] effect_ = new int[32];
		public static Vector effectBurstMedal_ = new Vector();
		public static int[] effectFrame_ = new int[32];
		public static Vector effectTrendPoint_ = new Vector();
		public static int[] effectValue_ = new int[32];
		public static bool enableAllUpdate_ = false;
		public static bool enableDrawAll = false;
		public static bool enableSweetsUpdate_ = false;
		public static int errCode_ = 0;
		/// <summary>デバッグ: イベントの分を秒として進める</summary>
		public static bool event_minute_to_second = false;
		public static int EVENT_OCCUR_PER_TIME = 3;
		public static bool ExamNow_ = false;
		public static bool existRegiClerk_ = false;
		public static int expandRecipeMaxAmount_ = 0;
		/// <summary>売上のトーストが浮き上がる高さ (経過フレームごと; worked out)</summary>
		public static int[] f2 = MakeMoneyToastY();
		public static int FCMdtForLimit;
		public static bool firstInit_ = false;
		public static bool[] flag_list = new bool[175];
		public static int flashShopArea_ = 0;
		public static bool forceEnd = false;
		public static int frame_ = 0;
		public static int frameDrawNew_ = 0;
		public static bool frameSkipEnable_;
		public static bool frameSkipNow_;
		public static int friend10_friendId = -1;
		public static int friend10_head = -1;
		public static int[] friend10_interior = NewFilled(8, -1);
		public static int friend10_lower = -1;
		public static string friend10_name = "";
		public static string friend10_shopName = "";
		public static int friend10_upper = -1;
		public static int friend1_friendId = -1;
		public static int friend1_head = -1;
		public static int[] friend1_interior = NewFilled(8, -1);
		public static int friend1_lower = -1;
		public static string friend1_name = "";
		public static string friend1_shopName = "";
		public static int friend1_upper = -1;
		public static int friend2_friendId = -1;
		public static int friend2_head = -1;
		public static int[] friend2_interior = NewFilled(8, -1);
		public static int friend2_lower = -1;
		public static string friend2_name = "";
		public static string friend2_shopName = "";
		public static int friend2_upper = -1;
		public static int friend3_friendId = -1;
		public static int friend3_head = -1;
		public static int[] friend3_interior = NewFilled(8, -1);
		public static int friend3_lower = -1;
		public static string friend3_name = "";
		public static string friend3_shopName = "";
		public static int friend3_upper = -1;
		public static int friend4_friendId = -1;
		public static int friend4_head = -1;
		public static int[] friend4_interior = NewFilled(8, -1);
		public static int friend4_lower = -1;
		public static string friend4_name = "";
		public static string friend4_shopName = "";
		public static int friend4_upper = -1;
		public static int friend5_friendId = -1;
		public static int friend5_head = -1;
		public static int[] friend5_interior = NewFilled(8, -1);
		public static int friend5_lower = -1;
		public static string friend5_name = "";
		public static string friend5_shopName = "";
		public static int friend5_upper = -1;
		public static int friend6_friendId = -1;
		public static int friend6_head = -1;
		public static int[] friend6_interior = NewFilled(8, -1);
		public static int friend6_lower = -1;
		public static string friend6_name = "";
		public static string friend6_shopName = "";
		public static int friend6_upper = -1;
		public static int friend7_friendId = -1;
		public static int friend7_head = -1;
		public static int[] friend7_interior = NewFilled(8, -1);
		public static int friend7_lower = -1;
		public static string friend7_name = "";
		public static string friend7_shopName = "";
		public static int friend7_upper = -1;
		public static int friend8_friendId = -1;
		public static int friend8_head = -1;
		public static int[] friend8_interior = NewFilled(8, -1);
		public static int friend8_lower = -1;
		public static string friend8_name = "";
		public static string friend8_shopName = "";
		public static int friend8_upper = -1;
		public static int friend9_friendId = -1;
		public static int friend9_head = -1;
		public static int[] friend9_interior = NewFilled(8, -1);
		public static int friend9_lower = -1;
		public static string friend9_name = "";
		public static string friend9_shopName = "";
		public static int friend9_upper = -1;
		public static int friendDendouPoint_1 = 0;
		public static int friendDendouPoint_10 = 0;
		public static int friendDendouPoint_2 = 0;
		public static int friendDendouPoint_3 = 0;
		public static int friendDendouPoint_4 = 0;
		public static int friendDendouPoint_5 = 0;
		public static int friendDendouPoint_6 = 0;
		public static int friendDendouPoint_7 = 0;
		public static int friendDendouPoint_8 = 0;
		public static int friendDendouPoint_9 = 0;
		public static Sweets friendSweets_1 = new Sweets();
		public static Sweets friendSweets_10 = new Sweets();
		public static Sweets friendSweets_2 = new Sweets();
		public static Sweets friendSweets_3 = new Sweets();
		public static Sweets friendSweets_4 = new Sweets();
		public static Sweets friendSweets_5 = new Sweets();
		public static Sweets friendSweets_6 = new Sweets();
		public static Sweets friendSweets_7 = new Sweets();
		public static Sweets friendSweets_8 = new Sweets();
		public static Sweets friendSweets_9 = new Sweets();
		public static int friendUseCount_;
		public static int getDendouMedal_ = 0;
		public static bool getEvolveTicket_;
		public static int getTresureMedal_ = 0;
		public static bool gotoWairoShop;
		public static int[] haveEquipItemAll_ = new int[63];
		public static Vector haveEquipItemTemp_ = new Vector();
		public static Vector haveItem_ = new Vector();
		public static int[] haveStockItemAll_ = new int[63];
		public static Vector humans_ = new Vector();
		public static bool infoViewNow_ = false;
		public static int[] investAddFlag_ = new int[52];
		public static int[] investAvailable_ = new int[52];
		public static int[] investAvailableIdOrder_ = new int[52];
		public static int JPDiceRest_ = 0;
		public static int[] jpEffect_ = new int[20];
		public static int[] jpEffectDir_ = new int[20];
		public static double[] jpEffectX_ = new double[20];
		public static double[] jpEffectY_ = new double[20];
		/// <summary>宝物が跳ねる高さ (残り時間ごと; worked out)</summary>
		public static int[] jump_tresure_item_y = MakeJumpTresureItemY();
		public static int kumaPopMove_;
		public static bool kumaPopShow_;
		/// <summary>産地レベルごとの必要経験値の倍率 (worked out)</summary>
		public static double[] lv_exp_mag = new double[] { 1.0, 1.2, 1.5, 2.0, 2.5, 3.0, 4.0, 5.0, 6.0 };
		public static int mailDrawFrame;
		public static bool mainMenuOn_ = false;
		public static int mainMenuSelect_ = -1;
		public static int mainPage_;
		public static int makeCoffeeEffect = 0;
		public static int makeHealMakePointEffect = 0;
		public static int makingSpeedSum_ = 0;
		public static Vector materialAll_ = new Vector();
		public static int[] materialInterest_ = new int[162];
		public static Vector materialList_ = new Vector();
		public static SubForm menu_;
		public static int menu_h = 24;
		public static int menu_step = 24;
		public static int menu_w = 80;
		public static int menu_x_1;
		public static int menu_x_2;
		public static int menu_x_3;
		public static int menu_x_4;
		public static int menu_x_5;
		public static int menu_y = 0;
		public static int monthNewsFrame_ = 0;
		public static int moveEquipItemCharmSum_;
		public static int moveEquipItemKutikomiSum_;
		public static int moveEquipItemStaminaSum_;
		public static int moveOkashi1_recipeId = -1;
		public static int moveOkashi2_recipeId = -1;
		public static int moveOkashi3_recipeId = -1;
		public static Vector movePastLog1_ = new Vector();
		public static Vector movePastLog2_ = new Vector();
		public static Vector movePastLog3_ = new Vector();
		public static Vector movePastLog4_ = new Vector();
		/// <summary>行商レベルごとに次のレベルまでに要る経験値 (レベル 99 まで; worked out)</summary>
		public static int[] moveSaleNeedExp_ = MakeMoveSaleNeedExp();
		public static bool moveSalesFailed_ = false;
		public static int moveSalesFailedBefore_;
		public static bool moveSalesSuccessed_ = false;
		public static Sweets moveSaleSweets_1 = new Sweets();
		public static Sweets moveSaleSweets_2 = new Sweets();
		public static Sweets moveSaleSweets_3 = new Sweets();
		public static bool[] moveSellDiscoverCustomer_ = new bool[97];
		public static bool[][] moveSellDiscoverItem_ = JTool.MakeArray<bool[][]> (new int[]{ 97, 3 });
		public static bool[][] moveSellDiscoverItemTemp_ = JTool.MakeArray<bool[][]> (new int[]{ 97, 3 });
		public static int myself_head = -1;
		public static int myself_lower = -1;
		public static string myself_shopName = "";
		public static int myself_upper = -1;
		public static int myselfDendouPoint = 0;
		public static Sweets myselfSweets = new Sweets();
		public static bool[] newFlagClerk_ = new bool[86];
		public static bool[] newFlagConcour_ = new bool[24];
		public static bool[] newFlagInteriorGenkan_ = new bool[9];
		public static bool[] newFlagInteriorHashira_ = new bool[9];
		public static bool[] newFlagInteriorHisashi_ = new bool[9];
		public static bool[] newFlagInteriorInnerShop_ = new bool[10];
		public static bool[] newFlagInteriorKadan_ = new bool[9];
		public static bool[] newFlagInteriorShutter_ = new bool[9];
		public static bool[] newFlagInteriorTable_ = new bool[9];
		public static bool[] newFlagInteriorYane_ = new bool[9];
		public static bool[] newFlagInvest_ = new bool[52];
		public static bool[] newFlagKyaku_ = new bool[86];
		public static bool[] newFlagMaterial_ = new bool[162];
		public static bool[] newFlagProduction_ = new bool[11];
		public static bool[] newFlagShop_ = new bool[109];
		public static bool[] newList_ = new bool[162];
		public static int newPopY = 0;
		public static int newProductionMakePointInfo = 0;
		public static int newProductionMessage_ = 0;
		public static int[] newRecipeDiscover = new int[162];
		public static bool[] newTempFlagClerk_ = new bool[86];
		public static bool[] newTempFlagConcour_ = new bool[24];
		public static bool[] newTempFlagInteriorGenkan_ = new bool[9];
		public static bool[] newTempFlagInteriorHashira_ = new bool[9];
		public static bool[] newTempFlagInteriorHisashi_ = new bool[9];
		public static bool[] newTempFlagInteriorInnerShop_ = new bool[10];
		public static bool[] newTempFlagInteriorKadan_ = new bool[9];
		public static bool[] newTempFlagInteriorShutter_ = new bool[9];
		public static bool[] newTempFlagInteriorTable_ = new bool[9];
		public static bool[] newTempFlagInteriorYane_ = new bool[9];
		public static bool[] newTempFlagInvest_ = new bool[52];
		public static bool[] newTempFlagKyaku_ = new bool[86];
		public static bool[] newTempFlagMaterial_ = new bool[162];
		public static bool[] newTempFlagProduction_ = new bool[11];
		public static bool[] newTempFlagShop_ = new bool[109];
		public static bool notCountRealTime_;
		public static bool notDraw_ = false;
		public static bool notTouchShowMainMenu_ = false;
		public static int now_mail_order = -1;
		public static bool nowAddMaterialToReserv_ = false;
		public static int nowAndroidMenuSelect_ = -1;
		public static int nowBandNumber;
		public static int nowBottomInfoMode = 0;
		public static int nowComeCustomerAmount_;
		public static int nowConcourId_ = 0;
		public static int nowConcourLv_ = 0;
		public static int nowInvestAmount_ = 0;
		public static int[] nowInvestIdOrder_ = new int[52];
		public static int nowMainMenuTouchIn_ = -1;
		public static bool[] nowMenu1_List = new bool[5];
		public static bool[] nowMenu2_List = new bool[5];
		public static bool[] nowMenu3_List = new bool[5];
		public static bool[] nowMenu4_List = new bool[5];
		public static bool[] nowMenu5_List = new bool[5];
		public static int nowMoveEndFrame_ = -1;
		public static int nowMoveStartFrame_ = -1;
		public static bool nowReformMode_ = false;
		public static int nowSelectCommand_ = -1;
		public static int nowSelectShelf = -1;
		public static int nowSugorokuLoop_ = 0;
		public static int nowSugorokuMasu_ = 0;
		public static int nowTouchSelectIn_ = -1;
		public static int nowTouchSelectOut_ = -1;
		public static Offscreen offGameScreen_;
		public int offHour_;
		public int offMinute_;
		public int offMoney_;
		public int offMonth_;
		public int offSeason_;
		public int offYear_;
		public static Vector okashiOnConveyor = new Vector();
		public static int oldPopY = 0;
		public static bool openMenuNow_ = false;
		public static Vector oven_ = new Vector();
		public static int[] p_ret = new int[3];
		public static bool padDebugShow_ = false;
		public static int paperSnowOn_ = 0;
		public static int plusAmount = 0;
		public static int popular_ = 0;
		public static int popularBoost_ = 0;
		public static int popY = 0;
		public static int prepareMakeTresureResult_ = 0;
		public static int priceUpTime_ = 0;
		public static int[] productionLv_ = new int[11];
		public static int[] productionNeedExpFlavor_ = new int[11];
		public static int[] productionNeedExpTaste_ = new int[11];
		public static int[] productionNeedExpVolume_ = new int[11];
		public static bool[] prouctionAvailable_ = new bool[11];
		public int pushCommand_Charge;
		public int pushCommand_Coffee;
		public int pushCommand_Customer;
		public int pushCommand_Mochi;
		public static int rainOn_ = 0;
		public JRandom random_ = new JRandom();
		public static int rankingNow_ = 1000;
		public int reformFlash_;
		public static int reformNotTouchFrame_;
		public static int regularCount_ = 0;
		public static bool reservDialogContinue_ = false;
		public static bool reservDialogHealMakePoint_ = false;
		public static int RESET_TIME = 200;
		public static bool resetOffscreen_;
		public static bool resumeNow_;
		public static int[] retGetAvail = new int[64];
		public static Sweets rewSweets;
		public static int sale_concour_ = 0;
		public static int sale_halfPrice_ = 0;
		public static int[] salesAll2_ = new int[12];
		public static bool salesNow_ = false;
		public static bool selectChelfFlag_ = false;
		public static bool selectChelfRealTime_ = true;
		public static int selectShelf_ = 0;
		public static bool setSweetsNow_ = false;
		public static Vector shelf_ = new Vector();
		public static int[] shelfInterest_ = new int[7];
		public static int shelfMax_ = 7;
		public static bool shelfOverWrite_;
		public static int[] shelfReserve_ = new int[7];
		/// <summary>ショップの商品の在庫 (商品 109 種)</summary>
		public static int[] shop_item_stock = new int[109];
		public static int shopCustomerLimit_ = 2;
		public static int shopPopChild_man_ = 0;
		public static int shopPopChild_man_Boost = 0;
		public static int shopPopChild_woman_ = 0;
		public static int shopPopChild_woman_Boost = 0;
		public static int shopPopElder_man_ = 0;
		public static int shopPopElder_man_Boost = 0;
		public static int shopPopElder_woman_ = 0;
		public static int shopPopElder_woman_Boost = 0;
		public static int shopPopYoung_man_ = 0;
		public static int shopPopYoung_man_Boost = 0;
		public static int shopPopYoung_woman_ = 0;
		public static int shopPopYoung_woman_Boost = 0;
		public static int[] showAvailMaterialGet_ = new int[162];
		public static int showBeJPMode_ = 0;
		public static bool showCommandEffect_ = false;
		public static int showEigyouInfo = 0;
		public static Vector showHaveItem = new Vector();
		public static bool showLikeIcon_;
		public static int showMailOrderResult_ = 0;
		public static int showMakePoint_ = 0;
		public static bool showMoveSellInfo_ = false;
		public static int showPlusAmountFrame_ = 0;
		public static bool showTresureEventNow_ = false;
		public static bool showWeeklyBonus_ = false;
		/// <summary>シャッターの範囲を広げる高さ (worked out)</summary>
		public readonly int SHUTTER_TOUCH_EXPAND_H = 10;
		/// <summary>シャッターの範囲を広げる幅 (worked out)</summary>
		public readonly int SHUTTER_TOUCH_EXPAND_W = 10;
		public static int shutter_x = 0;
		public static int shutter_y = 0;
		public static int slowFrame_;
		/// <summary>デバッグ: 何フレームに 1 回だけ進めるか (1 で毎フレーム)</summary>
		public static int slowStep_ = 1;
		public static int snowOn_ = 0;
		public int state_;
		public static int subMenuSelect_ = -1;
		public static int sugorokuDialog;
		public static int sugorokuFrame_ = 0;
		public static bool sugorokuGameOverCheck_ = false;
		public static bool sugorokuHatenaAllRandomJP_ = false;
		public static bool sugorokuHatenaAllRandomMag_ = false;
		public static bool sugorokuHatenaAllRandomMinus_ = false;
		public static bool sugorokuHatenaAllRandomPlus_ = false;
		public static bool sugorokuHatenaAllRandomPlusMinus1_ = false;
		public static bool sugorokuHatenaAllRandomPlusMinus2_ = false;
		public static bool sugorokuHealNow_ = false;
		/// <summary>JP マップのマス</summary>
		public static int[] sugorokuJPMap_ = new int[] { 24, 25, 26, 27, 28, 29 };
		public static bool[] sugorokuJPMapSafe_ = new bool[6];
		public static int sugorokuJpPoint_ = 0;
		public static int sugorokuJpPointBefore_ = 0;
		public static int sugorokuLoopExtendEffect_ = 0;
		/// <summary>
		/// すごろくの盤 (20 マス)。値は DoSugorokuEvent のマスの種類: 0 もどる, 1-3 金色, 4-6 たくさん,
		/// 7-9 けらる, 10 ？, 11 とまらずすすむ, 12-13 きいろ, 15 ランダム, 21 JP (worked out)
		/// </summary>
		public static int[] sugorokuMap_ = new int[] { 4, 7, 1, 12, 5, 10, 8, 0, 4, 21, 7, 2, 13, 5, 11, 8, 15, 6, 9, 3 };
		public static int[] sugorokuMapRandomStopColor_ = NewFilled(20, -1);
		public static int[] sugorokuMapRandomStopFrame_ = NewFilled(20, -1);
		public static int[] sugorokuMapRandomStopKind_ = NewFilled(20, -1);
		public static int sugorokuNeedMakePoint_ = 0;
		public static bool sugorokuNormaClear_ = false;
		public static bool sugorokuNow_ = false;
		public static bool sugorokuReserverStart_ = false;
		public static int sugorokuRewardPoint_ = 0;
		public static bool sugorokuStartRealtime_ = true;
		public static int sugorokuTimeEla_ = -1;
		/// <summary>殿堂チャレンジで求められる 14 の要素</summary>
		public static int[] survivalSeekNow_ = new int[14];
		public static int[] suzume_ = new int[20];
		public static int[] suzumeAct_ = new int[20];
		public static int[] suzumeBirthX_ = new int[20];
		public static int[] suzumeBirthY_ = new int[20];
		public static int[] suzumeDir_ = new int[20];
		public static int[] suzumeEndX_ = new int[20];
		public static int[] suzumeEndY_ = new int[20];
		public static int[] suzumeFlyAwayX_ = new int[20];
		public static int[] suzumeFlyAwayY_ = new int[20];
		public static int[] suzumeStayTime_ = new int[20];
		public static double[] suzumeX_ = new double[20];
		public static double[] suzumeY_ = new double[20];
		public static bool swapAllNewFlag_;
		public static int temp_loop;
		public static data.Material temp_material_make = new data.Material ();
		public static Shelf temp_shelf_friend = new Shelf();
		public static int tempInteriorGenkan_ = -1;
		public static int tempInteriorHashira_ = -1;
		public static int tempInteriorHisashi_ = -1;
		public static int tempInteriorInnerShop_ = -1;
		public static int tempInteriorKadan_ = -1;
		public static int tempInteriorShutter_ = -1;
		public static int tempInteriorTable_ = -1;
		public static int tempInteriorYane_ = -1;
		public static int tempRestMedalDraw_ = 0;
		public static int tempRestUpMetal_ = 0;
		public static int tempRestUpMetalVal_ = 0;
		public static Sweets tempSetSweet_ = new Sweets();
		public static Sweets tempSweets2 = new Sweets();
		public static int TEST_money_apper_frame;
		public static int TEST_money_frame = 20;
		public static int TEST_ozigi_end_frame;
		public static int TEST_ozigi_frame;
		public static int TEST_regi_time;
		public static bool thisCommandIgnore = false;
		public static int thisTurnSaikoro_ = 0;
		public static bool timeChangeEnable_ = false;
		public static int timeChangeValue_;
		public static bool titleNow_;
		public static int tiyokoFrame_ = 0;
		public static int tiyokoHavePoint_ = 0;
		public static int tiyokoJumpFrame_ = 0;
		public static int tiyokoPointNorma_ = 200;
		public static int tiyokoSadFrame_ = 0;
		public static int tiyokoState_ = 0;
		public static Human touchHuman_ = null;
		public static int touchHumanTime = 0;
		public static int touchXNow = 0;
		public static int touchYNow = 0;
		public static int trackX = 0;
		public static Sweets trendSweets_ = new Sweets();
		/// <summary>宝物の枠が右から滑り込む x のずれ (残り時間ごと; worked out)</summary>
		public static int[] tresure_off_x = MakeTresureOffX();
		public static int[] tresureEventActTime_ = new int[50];
		public static int[] tresureEventKind_ = new int[50];
		public static int[] tresureEventParam_ = new int[50];
		public static int[] tresureEventRare_ = new int[50];
		public static int tresureIconBuf;
		public static string tresureItemBuf = "";
		public static int tresureItemBufTime;
		public static bool tresureItemBufWait;
		public static int tresureRareBuf;
		public static int[] tyoutyo_ = new int[10];
		public static int[] tyoutyoColor_ = new int[10];
		public static int[] tyoutyoDir_ = new int[10];
		public static int[] tyoutyoX_ = new int[10];
		public static int[] tyoutyoY_ = new int[10];
		public bool updateTopBar_;
		public static bool useTicketToHealMakePoint2_ = false;
		public static bool useTicketToHealMakePoint_ = false;
		public static int[] varPass_ = new int[20];
		public static double[] varPassDir_ = new double[20];
		public static int[] varPassKind_ = new int[20];
		public static double[] varPassSpeed_ = new double[20];
		public static double[] varPassX_ = new double[20];
		public static int[] varPassY_ = new int[20];
		public static int VIEW_H;
		public static int VIEW_W;
		public static bool winConcourForce_ = false;
		public static int zureFrame_ = -1;
		public static int zureJPMasuScrollAll_ = 0;
		public static int zureJPMasuScrollTempSum_ = 0;
		public static int zureMasu_ = 0;
		public static int zureMasuScrollAll_ = 0;
		public static int zureMasuScrollTempSum_ = 0;
		/// <summary>状態ごとのソフトキー (AppData.softLabels_ の番号: 左, 右)。0 営業, 1 商品設置, 3 棚選択, 4 閉店</summary>
		public static int[][] softLabels_ = new int[][] { new int[] { 8, 7 }, new int[] { 3, 7 }, null, new int[] { 26, 3 }, new int[] { 8, 22 } };
		#endregion

		/// <summary>お店の画面 (フォーム id 2: 保存の対象になる画面)</summary>
		public GameForm() : base(2)
		{
		}

		#region 表の初期化
		private static int[] NewFilled(int length, int value)
		{
			int[] array = new int[length];
			for (int i = 0; i < length; i++)
			{
				array[i] = value;
			}
			return array;
		}

		/// <summary>行商レベル n から n+1 に要る経験値: 100, 150, 200, ... (レベル 99 まで + 終端)</summary>
		private static int[] MakeMoveSaleNeedExp()
		{
			int[] array = new int[101];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = 100 + 50 * i + 10 * i * i;
			}
			return array;
		}

		/// <summary>残り 49..58 フレームは右から 8 ドットずつ滑り込み、48 以下は定位置</summary>
		private static int[] MakeTresureOffX()
		{
			int[] array = new int[59];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (i > 48) ? (i - 48) * 8 : 0;
			}
			return array;
		}

		/// <summary>48 フレームで 1 回跳ねる (最高 24 ドット)</summary>
		private static int[] MakeJumpTresureItemY()
		{
			int[] array = new int[48];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (int)(System.Math.Sin(System.Math.PI * i / 47.0) * 24.0);
			}
			return array;
		}

		/// <summary>トーストは最初の 20 フレームで 40 ドット浮き、その後は止まる</summary>
		private static int[] MakeMoneyToastY()
		{
			int[] array = new int[64];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (i < 20) ? i * 2 : 40;
			}
			return array;
		}
		#endregion


	}
}
