/*
 * GameForm.Main.cs
 * The main part of the shop's play screen: the state every other part of GameForm shares (the
 * static lists of shelves, people, recipes and materials, the flag and progress arrays, the
 * touch and menu state of the main screen, the board-game and mobile-sale state), the constants
 * the parts name, the constructor, and the helper methods the parts call but no part declares.
 * CreateAllGameData builds the data containers (shelves, materials, recipe slots, characters,
 * customers, clerks): the constructor calls it, and a new game has to call it again after
 * AppData.InitializeData, which empties the lists.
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
		// - RARE_ADJUST_*: the treasure timer minus the adjustment indexes tresure_off_x and
		//   jump_tresure_item_y while the timer is above 0, so an adjustment can't be above 0.
		// Values with nothing to pin them (the board, z orders, colours, some flags) are chosen to
		// fit their uses and stay distinct from the other indexes.
		public const int CONCOUR_REGIST = 51;
		/// <summary>
		/// The DISCOVER_PROG_* values are plain indexes with no arithmetic between them. They run
		/// in the 30s and 40s and then jump to 170, 190 and 192, so any table indexed by them needs
		/// at least 193 entries.
		/// </summary>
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
		/// <summary>
		/// The place flags come in consecutive pairs (PARK 84/85, ELE_SCHOOL 88/89, GAMECENTER
		/// 92/93, OFFICE_TOWN 94/95, UNIVERSITY 96/97, EVENTSITE 98/99, SPACE 104/105), so wherever
		/// both are named, _2 is _1 + 1.
		/// </summary>
		public const int FLAG_ACHIEVE_PARK_1 = 84;
		public const int FLAG_ACHIEVE_PARK_2 = 85;
		/// <summary>
		/// FLAG_ACHIEVE_RESIDENTIAL_2 (101) also sets RECIPE_SLOT_MAX to 102, so changing it
		/// changes how many recipe slots CreateAllGameData builds.
		/// </summary>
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
		/// <summary>
		/// FLAG_CONCOUR_WIN_51 (60) is also used as a plain number. HealMakePoint divides it by 3
		/// to start its effect counter at 20.
		/// </summary>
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
		/// <summary>
		/// FLAG_MAKE_C (71) is the first argument ArriveShopNewSet passes to SubForm.MakeTalkForm.
		/// </summary>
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
		/// <summary>
		/// FLAG_YOBI_17 (162) doubles as the material count. CreateAllGameData builds 162 Material
		/// objects, and the material counters stop there, which matches the 162-entry availList_.
		/// </summary>
		public const int FLAG_YOBI_17 = 162;
		public const int FLAG_YOBI_18 = 166;
		public const int FLAG_YOBI_19 = 183;
		public const int FLAG_YOBI_20 = 184;
		public const int FLAG_YOBI_21 = 154;
		/// <summary>
		/// JP_POINT_3 and JP_POINT_6 are the third and sixth entries of the point table in
		/// DrawMasuJPInfo (50, 100, 200, 300, 500, 9999).
		/// </summary>
		public const int JP_POINT_3 = 200;
		public const int JP_POINT_6 = 9999;
		/// <summary>
		/// ComeShop starts a customer who enters from the right at LIMIT_RIGHT (260) and sends them
		/// off at LIMIT_LEFT (-60). Customers entering from the left use -20 and 300 instead.
		/// LIMIT_RIGHT is also BURST_MEDAL_LAND_Y.
		/// </summary>
		public const int LIMIT_LEFT = -60;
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
		/// <summary>
		/// The production thresholds rise from 1,500 to 120,000 over levels 1 to 8, then jump to
		/// 1,000,000 and 1,500,000. All of them fit an int.
		/// </summary>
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
		public const int RARE_ADJUST_1 = 0;
		public const int RARE_ADJUST_2 = -5;
		public const int RARE_ADJUST_3 = -10;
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
		/// <summary>
		/// allRecipe_ holds the RECIPE_SLOT_MAX Sweets slots built by CreateAllGameData. A slot
		/// counts as owned only while its recipeAvailable_ is true.
		/// </summary>
		public static Vector allRecipe_ = new Vector();
		public static bool allWeekly_ = false;
		public static bool alphaEnable_ = true;
		public static int ANDROID_Y_ADJUST = -10;
		public static int android_zureY = 0;
		/// <summary>
		/// These two arrays have 7 entries, one per shelf, like chargeAvailableShelf_,
		/// checkShelfNothingTime, shelfInterest_ and shelfReserve_. shelf_ must not grow past 7
		/// while these arrays are read by shelf index.
		/// </summary>
		public static int[] arrangeShelfSales_result = new int[7];
		public static int[] arrangeShelfSales_tmp = new int[7];
		public static int autoDoorOpenFrame_ = 0;
		public static int autoDoorOpenFullFrame_ = 0;
		public static bool autoSave_;
		/// <summary>雇える店員の一覧 (20 人、負の値は未発見)</summary>
		public static int[] availableClerkList_ = new int[] { 1, 2, 3, 4, -5, -6, -7, -8, -9, -10, -11, -12, -13, -14, -15, -16, -17, -18, -19, -20 };
		/// <summary>
		/// availConcours_ holds one state per contest for 24 contests. 0 is locked and
		/// AddAvailConcour sets 1; GetAvailableConcoursAmount counts every value above 0.
		/// newFlagConcour_ and newTempFlagConcour_ have the same length.
		/// </summary>
		public static int[] availConcours_ = new int[24];
		public static Vector availDeco_ = new Vector();
		public static Vector availDecoTurn_ = new Vector();
		public static Vector availDendouAll_ = new Vector();
		public static Vector availDish_ = new Vector();
		public static Vector availDishTurn_ = new Vector();
		/// <summary>
		/// availList_ marks usable materials by material id, 162 entries. For a fresh game
		/// CreateAllGameData sets entry 123.
		/// </summary>
		public static bool[] availList_ = new bool[162];
		public static Vector availMain_ = new Vector();
		public static Vector availMainTurn_ = new Vector();
		public static Vector availSauce_ = new Vector();
		public static Vector availSauceTurn_ = new Vector();
		/// <summary>
		/// availShelfKind_ covers 10 shelf kinds. AddAvailShelfKind ignores kinds outside 0..9, and
		/// CreateAllGameData opens kind 0.
		/// </summary>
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
		/// <summary>全キャラクターのデータ (index = キャラクター id)</summary>
		public static Vector<Character> charas_ = new Vector<Character>();
		public static bool[] chargeAvailableShelf_ = new bool[7];
		public static bool checkExistItem_;
		/// <summary>
		/// checkFirstComeInCustomer_ has 86 entries indexed by character id. ComeNewCustomer only
		/// moves an entry from 0 to 1 and leaves any other value alone.
		/// </summary>
		public static int[] checkFirstComeInCustomer_ = new int[86];
		public static bool checkLogin_ = false;
		public static int[] checkShelfNothingTime = new int[7];
		/// <summary>
		/// clerk_ holds Human objects for clerk ids 1..20, in id order just after
		/// CreateAllClerkData. EmployeeClerk appends any missing id at the end, so clerks must be
		/// looked up by id through FindClerk, not by position.
		/// </summary>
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
		/// <summary>
		/// doCheckNewCustomer_ holds the customer id waiting for the new-customer window, and 0
		/// means none. ComeNewCustomer keeps the first id it gets, and DrawNewCustomerWindow clears
		/// it.
		/// </summary>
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
		/// <summary>
		/// drawSalesAmount_ and drawSalesName_ feed DrawSalesInfo. drawSalesInfoFlag_ is a count of
		/// draws that DrawSalesInfo lowers each time, and OpenInit sets it to 0.
		/// </summary>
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
		/// <summary>
		/// effect_, effectFrame_ and effectValue_ are parallel 32-slot arrays that share one index
		/// per effect.
		/// </summary>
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
		/// <summary>
		/// flag_list has 175 entries, so a FLAG_* constant works as an index here only while it is
		/// below 175. CheckAppearDendou reads FLAG_DENDOU_APPEAR (77) from it.
		/// </summary>
		public static bool[] flag_list = new bool[175];
		public static int flashShopArea_ = 0;
		public static bool forceEnd = false;
		public static int frame_ = 0;
		public static int frameDrawNew_ = 0;
		public static bool frameSkipEnable_;
		public static bool frameSkipNow_;
		/// <summary>
		/// The ten friend slots repeat the same seven fields: friendId, head, an 8-entry interior
		/// array, lower, name, shopName and upper. Each starts at -1 or an empty string, and
		/// NewFilled gives every interior its own array.
		/// </summary>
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
		/// <summary>客と住人の人物 (index = キャラクター id)</summary>
		public static Vector<Human> humans_ = new Vector<Human>();
		public static bool infoViewNow_ = false;
		/// <summary>
		/// investAvailable_ keeps one state per plan id, 52 entries: 0 not offered, 1 offered
		/// (SetInvestAvailable_), 2 finished (DoInvestDevelop). Only 1 counts as available.
		/// </summary>
		public static int[] investAddFlag_ = new int[52];
		public static int[] investAvailable_ = new int[52];
		public static int[] investAvailableIdOrder_ = new int[52];
		public static int JPDiceRest_ = 0;
		/// <summary>
		/// jpEffect_, jpEffectDir_, jpEffectX_ and jpEffectY_ are parallel 20-slot arrays that
		/// share one index.
		/// </summary>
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
		/// <summary>
		/// materialInterest_ starts at 0 for every material. UpdateMaterialInterest walks each
		/// entry one step per call toward 100.
		/// </summary>
		public static int[] materialInterest_ = new int[162];
		public static Vector materialList_ = new Vector();
		public static SubForm menu_;
		/// <summary>
		/// DrawInvestProgress puts its bar at y menu_h - 4, which is 20 with menu_h at 24.
		/// </summary>
		public static int menu_h = 24;
		public static int menu_step = 24;
		public static int menu_w = 80;
		public static int menu_x_1;
		public static int menu_x_2;
		public static int menu_x_3;
		public static int menu_x_4;
		public static int menu_x_5;
		public static int menu_y = 0;
		/// <summary>
		/// monthNewsFrame_ is set to MONTHLY_NEWS_FRAME (120) by CustomerTrendMonth and counted
		/// down by DrawMonthlyNewsOnlyString. The news is drawn while it is above 0.
		/// </summary>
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
		/// <summary>
		/// now_mail_order is -1 while no order runs. Otherwise it is the progress that
		/// DrawMailOrderProgress caps at 100.
		/// </summary>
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
		/// <summary>
		/// popular_ is the displayed popularity, which UpdatePopular moves one unit per call toward
		/// GetShopPopSum. popularBoost_ only counts down in the same method.
		/// </summary>
		public static int popular_ = 0;
		public static int popularBoost_ = 0;
		public static int popY = 0;
		public static int prepareMakeTresureResult_ = 0;
		public static int priceUpTime_ = 0;
		/// <summary>
		/// The production arrays have 11 entries, one per production site. CreateAllGameData opens
		/// site 0 in prouctionAvailable_.
		/// </summary>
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
		/// <summary>
		/// Each GameForm instance has its own JRandom. The random picks in this part use
		/// AppData.Random instead.
		/// </summary>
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
		/// <summary>店の棚 7 か所 (data.Shelf)</summary>
		public static Vector<Shelf> shelf_ = new Vector<Shelf>();
		public static int[] shelfInterest_ = new int[7];
		/// <summary>
		/// shelfMax_ (7) matches the seven positions in SHELF_X and SHELF_Y.
		/// </summary>
		public static int shelfMax_ = 7;
		public static bool shelfOverWrite_;
		/// <summary>
		/// InitPreparePhase writes shelfReserve_ and GetAllFoodCost reads it. Both stop at its 7
		/// entries.
		/// </summary>
		public static int[] shelfReserve_ = new int[7];
		/// <summary>ショップの商品の在庫 (商品 109 種)</summary>
		public static int[] shop_item_stock = new int[109];
		public static int shopCustomerLimit_ = 2;
		/// <summary>
		/// Each customer group has a base value, changed by AddShopPopAll and CustomerTrendMonth,
		/// and a *_Boost value that CulcPopFromAllShelf rewrites from the shelves. Every threshold
		/// check adds the two together.
		/// </summary>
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
		/// <summary>
		/// sugorokuJPMapSafe_ has one flag per JP square, six in all like sugorokuJPMap_.
		/// DrawMasuJPInfo draws points only on squares whose flag is set.
		/// </summary>
		public static bool[] sugorokuJPMapSafe_ = new bool[6];
		public static int sugorokuJpPoint_ = 0;
		public static int sugorokuJpPointBefore_ = 0;
		public static int sugorokuLoopExtendEffect_ = 0;
		/// <summary>
		/// すごろくの盤 (20 マス)。値は DoSugorokuEvent のマスの種類: 0 もどる, 1-3 金色, 4-6 たくさん,
		/// 7-9 けらる, 10 ？, 11 とまらずすすむ, 12-13 きいろ, 15 ランダム, 21 JP (worked out)
		/// </summary>
		public static int[] sugorokuMap_ = new int[] { 4, 7, 1, 12, 5, 10, 8, 0, 4, 21, 7, 2, 13, 5, 11, 8, 15, 6, 9, 3 };
		/// <summary>
		/// The three random-stop arrays have one entry per board square (20, like sugorokuMap_) and
		/// start at -1.
		/// </summary>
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
		/// <summary>殿堂チャレンジで求められる 15 の要素 (den*Need_)</summary>
		public static int[] survivalSeekNow_ = new int[15];
		/// <summary>
		/// The suzume arrays are parallel 20-slot arrays that share one index, with positions kept
		/// as doubles and the rest as ints.
		/// </summary>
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
		/// <summary>
		/// The tempInterior* values start at -1.
		/// </summary>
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
		/// <summary>
		/// touchHumanTime is counted down by UpdateTouchHumanCount and stops at 0.
		/// </summary>
		public static int touchHumanTime = 0;
		public static int touchXNow = 0;
		public static int touchYNow = 0;
		public static int trackX = 0;
		public static Sweets trendSweets_ = new Sweets();
		/// <summary>宝物の枠が右から滑り込む x のずれ (残り時間ごと; worked out)</summary>
		public static int[] tresure_off_x = MakeTresureOffX();
		/// <summary>
		/// The four tresureEvent arrays are parallel 50-slot arrays that share one index per event.
		/// </summary>
		public static int[] tresureEventActTime_ = new int[50];
		public static int[] tresureEventKind_ = new int[50];
		public static int[] tresureEventParam_ = new int[50];
		public static int[] tresureEventRare_ = new int[50];
		public static int tresureIconBuf;
		public static string tresureItemBuf = "";
		public static int tresureItemBufTime;
		public static bool tresureItemBufWait;
		public static int tresureRareBuf;
		/// <summary>
		/// The tyoutyo arrays are parallel 10-slot arrays that share one index.
		/// </summary>
		public static int[] tyoutyo_ = new int[10];
		public static int[] tyoutyoColor_ = new int[10];
		public static int[] tyoutyoDir_ = new int[10];
		public static int[] tyoutyoX_ = new int[10];
		public static int[] tyoutyoY_ = new int[10];
		public bool updateTopBar_;
		public static bool useTicketToHealMakePoint2_ = false;
		public static bool useTicketToHealMakePoint_ = false;
		/// <summary>
		/// The varPass arrays are parallel 20-slot arrays. varPassX_ is a double while varPassY_ is
		/// an int.
		/// </summary>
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
			// the game's data containers exist from the start, so that a saved game can be read
			// into them
			CreateAllGameData();
		}

		#region 表の初期化
		/// <summary>
		/// Static initializers above call this for their -1 defaults. That works in any declaration
		/// order because the method reads no static field.
		/// </summary>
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
			// Entry i is 100 + 50i + 10i². That gives 100 at level 0, 160 at level 1, 240 at level
			// 2, 1,600 at level 10 and 105,100 at the last index 100, well inside int range.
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
			// There are 59 entries for remaining frames 0..58. Above 48 the offset is (i - 48) ×
			// 8, so 58 gives 80, 53 gives 40 and 49 gives 8; from 48 down the box stays at 0.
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
			// sin(π·i/47) runs 0 → 1 → 0 across indexes 0..47, and the cast truncates. The height
			// is 0 at both ends and peaks at 23, not 24, at indexes 23 and 24 (24 × 0.9994).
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
			// The toast rises 2 pixels per frame, from 0 at index 0 to 38 at index 19, then holds
			// at 40 for indexes 20..63. Callers must keep the frame below 64.
			int[] array = new int[64];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (i < 20) ? i * 2 : 40;
			}
			return array;
		}
		#endregion

		#region キャラクターと店員
		/// <summary>全キャラクター (charas_) から客と住人の人物 (humans_) を作る。index = キャラクター id</summary>
		public static void CreateAllCharaData()
		{
			// Clearing first means a repeated call rebuilds the list instead of appending to it.
			// humans_ ends with exactly one Human per Character, so index i in humans_ matches
			// index i in charas_.
			humans_.RemoveAllElements();
			for (int i = 0; i < charas_.Size(); i++)
			{
				Human human = new Human();
				human.SetCharacter((Character)charas_.ElementAt(i));
				// New humans are neither clerks nor present. ComeShop sets exist_ when one of them
				// walks in.
				human.flagClerk_ = false;
				human.exist_ = false;
				humans_.AddElement(human);
			}
		}

		/// <summary>店員 (id 1..20) の人物を作る。clerk_ の index は id - 1</summary>
		public static void CreateAllClerkData()
		{
			clerk_.RemoveAllElements();
			// The loop runs ids 1..20 because availableClerkList_ has 20 entries. A clerk's clerk_
			// index is id - 1 only right after this rebuild.
			for (int id = 1; id <= availableClerkList_.Length; id++)
			{
				Human human = new Human();
				// An id past the end of charas_ still gets a Human, just with no character set.
				// This keeps clerk_ at 20 entries however many characters exist.
				if (id < charas_.Size())
				{
					human.SetCharacter((Character)charas_.ElementAt(id));
				}
				human.id_ = id;
				human.flagClerk_ = true;
				human.exist_ = false;
				clerk_.AddElement(human);
			}
		}

		/// <summary>棚 7 か所の位置 (左上): 上の段に 4 つ、下の段に 3 つ (棚選択の当たり判定と同じ並び)</summary>
		public static readonly int[] SHELF_X = { 20, 60, 140, 180, 20, 60, 100 };
		public static readonly int[] SHELF_Y = { FLAG_FIRST_RARE_GATYA, FLAG_FIRST_RARE_GATYA, FLAG_FIRST_RARE_GATYA, FLAG_FIRST_RARE_GATYA,
			FLAG_USE_ITEM_AVAILABLE, FLAG_USE_ITEM_AVAILABLE, FLAG_USE_ITEM_AVAILABLE };

		/// <summary>レシピの枠の数 (AddNewRecipe が 0..101 をずらす)</summary>
		public const int RECIPE_SLOT_MAX = FLAG_ACHIEVE_RESIDENTIAL_2 + 1;

		/// <summary>
		/// 空のリストに、ゲームのデータの入れ物を作る: 棚 7 つ、素材 162 種、レシピの枠、キャラクター、客、店員。
		/// ロード (AppData._loadGame) は作られた入れ物に読み込むので、その前に要る。
		/// 新しいゲーム (AppData.InitializeData がリストを空にした後) にも要る
		/// </summary>
		public static void CreateAllGameData()
		{
			// Each container is filled only when it is empty, so running this at construction and
			// again after InitializeData adds no duplicates.
			if (shelf_.Size() == 0)
			{
				// The loop bound Shelf.AMOUNT_SHELF_MAX indexes SHELF_X and SHELF_Y, so it must
				// not exceed their seven entries. Every shelf starts unavailable.
				for (int i = 0; i < Shelf.AMOUNT_SHELF_MAX; i++)
				{
					Shelf shelf = new Shelf();
					shelf.x_ = SHELF_X[i];
					shelf.y_ = SHELF_Y[i];
					shelf.available_ = false;
					shelf_.AddElement(shelf);
				}
			}
			if (materialAll_.Size() == 0)
			{
				// One Material is built per id 0..161, so a material's materialAll_ index equals
				// its id. GetHaveMaterialWithoutDishAmount relies on this when it reads genre_ by
				// index.
				for (int i = 0; i < FLAG_YOBI_17; i++)
				{
					materialAll_.AddElement(new Material(i));
				}
				// a new game has a small dish (id 123: 5 creation points of the 10 it starts with)
				// to make sweets on, the first production site (save_.ints[38] = 0) open and the
				// first shelf kind (陳列棚1) owned; a load reads these over this
				availList_[123] = true;
				prouctionAvailable_[0] = true;
				availShelfKind_[0] = true;
			}
			if (allRecipe_.Size() == 0)
			{
				// The 102 Sweets slots start with recipeAvailable_ false, so GetHaveRecipeAmount
				// returns 0 for a fresh game.
				for (int i = 0; i < RECIPE_SLOT_MAX; i++)
				{
					Sweets sweets = new Sweets();
					sweets.recipeAvailable_ = false;
					allRecipe_.AddElement(sweets);
				}
			}
			// Characters come before humans and clerks because both builders read charas_. With
			// charas_ still empty, humans_ would stay empty and the clerks would have no
			// characters.
			if (charas_.Size() == 0)
			{
				Character.InitCharacter();
			}
			if (humans_.Size() == 0)
			{
				CreateAllCharaData();
			}
			if (clerk_.Size() == 0)
			{
				CreateAllClerkData();
			}
		}

		/// <summary>
		/// 店員 id の人物。clerk_ は店を出た店員が抜けるので id で探す。いなければ (空き枠の -1 など)
		/// 店にいない誰でもない人物を返す (呼ぶ側は空き枠も含めて 6 枠を回して役割を読む)
		/// </summary>
		public static Human SeekClerkFromId(int id)
		{
			Human human = FindClerk(id);
			if (human != null)
			{
				return human;
			}
			// Every miss returns the same shared noClerk_ object, with exist_ and role_ reset on
			// each call. A caller must not keep it, and any change written to it lasts only until
			// the next miss.
			noClerk_.exist_ = false;
			noClerk_.role_ = 0;
			return noClerk_;
		}

		private static Human FindClerk(int id)
		{
			// The search is linear in list order, and the first Human with a matching id_ wins.
			// null tells SeekClerkFromId and EmployeeClerk that the id has no entry.
			for (int i = 0; i < clerk_.Size(); i++)
			{
				Human human = (Human)clerk_.ElementAt(i);
				if (human.id_ == id)
				{
					return human;
				}
			}
			return null;
		}

		/// <summary>SeekClerkFromId が見つからないときに返す人物</summary>
		private static Human noClerk_ = new Human();

		/// <summary>雇っている店員の数 (clerkManage_ の埋まっている枠)</summary>
		public static int GetEmployeeClerkAmount()
		{
			int amount = 0;
			for (int i = 0; i < clerkManage_.Length; i++)
			{
				// Only positive ids count, so both -1 and 0 are treated as empty. For example, {3,
				// -1, 7, -1, -1, -1} gives 2.
				if (clerkManage_[i] > 0)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>今いる店員の数 (菓子作りで選べる店員)</summary>
		public static int GetNowEmployeeAmount()
		{
			// This returns the same count as GetEmployeeClerkAmount.
			return GetEmployeeClerkAmount();
		}

		/// <summary>雇える (発見済みでまだ雇っていない) 店員の数</summary>
		public static int GetAvailableClerkNum()
		{
			int amount = 0;
			for (int i = 0; i < availableClerkList_.Length; i++)
			{
				// Positive entries are counted and negative ones such as -5 are not. The initial
				// list {1, 2, 3, 4, -5, ...} gives 4.
				if (availableClerkList_[i] > 0)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>店員 id を枠 slot に雇う。店員はドアから入って持ち場へ向かう</summary>
		public static void EmployeeClerk(int slot, int id)
		{
			// An out-of-range slot is ignored, and neither clerkManage_ nor clerk_ changes.
			if (slot < 0 || slot >= clerkManage_.Length)
			{
				return;
			}
			// The slot is written before the Human lookup, and whatever id it held is replaced.
			clerkManage_[slot] = id;
			Human human = FindClerk(id);
			if (human == null)
			{
				// a clerk who once left the shop is no longer in clerk_
				human = new Human();
				// As in CreateAllClerkData, a Human for an id beyond charas_ gets no character.
				if (id < charas_.Size())
				{
					human.SetCharacter(charas_.ElementAt(id));
				}
				human.id_ = id;
				clerk_.AddElement(human);
			}
			human.flagClerk_ = true;
			human.exist_ = true;
			// Every hire starts at DOOR_X, SHOP_ENTRANCE_Y (120, 210), and ChangeMove sets the
			// clerk moving. CulcAndSetExistRegiClerk runs last, after the new clerk is marked
			// present.
			human.x_ = DOOR_X;
			human.y_ = SHOP_ENTRANCE_Y;
			human.ChangeMove();
			CulcAndSetExistRegiClerk();
		}

		/// <summary>店員の一覧の並びを整える: 雇っている枠を前に詰め、雇える店員を id 順に並べる</summary>
		public static void PrepareClerkSort()
		{
			// The first pass moves hired slots to the front in their current order, with n as the
			// next free front slot. For example, {-1, 3, -1, 5, -1, -1} becomes {3, 5, -1, -1, -1,
			// -1}.
			int n = 0;
			for (int i = 0; i < clerkManage_.Length; i++)
			{
				if (clerkManage_[i] > 0)
				{
					int id = clerkManage_[i];
					// Clearing before writing matters when n equals i: the slot is emptied and at
					// once written back with the same id, so nothing is lost.
					clerkManage_[i] = -1;
					clerkManage_[n] = id;
					n++;
				}
			}
			int[] list = availableClerkList_;
			// The second pass is an in-place insertion sort of availableClerkList_ by
			// ClerkSortKey. It is stable, so entries with equal keys keep their order.
			for (int i = 1; i < list.Length; i++)
			{
				int v = list[i];
				int j = i - 1;
				while (j >= 0 && ClerkSortKey(list[j]) > ClerkSortKey(v))
				{
					list[j + 1] = list[j];
					j--;
				}
				list[j + 1] = v;
			}
		}

		/// <summary>雇える店員 (正) を先に id 順、未発見と雇用中 (負) を後に</summary>
		private static int ClerkSortKey(int value)
		{
			// Positive ids sort by value. A negative value v becomes 1000 - v, so -5 → 1005 and
			// -12 → 1012 follow every positive id, ascending by magnitude; 0 maps to 1000.
			return (value > 0) ? value : 1000 - value;
		}
		#endregion

		#region レシピと素材
		/// <summary>持っているレシピの数 (allRecipe_ の使われている枠)</summary>
		public static int GetHaveRecipeAmount()
		{
			// This counts slots whose recipeAvailable_ is true. Slots beyond the list are never
			// read, so an empty allRecipe_ gives 0.
			int amount = 0;
			for (int i = 0; i < allRecipe_.Size(); i++)
			{
				if (((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>使える素材の数</summary>
		public static int GetHaveMaterialAmount()
		{
			int amount = 0;
			// The count stops at 162 or at the end of availList_, whichever comes first.
			for (int i = 0; i < FLAG_YOBI_17 && i < availList_.Length; i++)
			{
				if (availList_[i])
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>使える素材のうち、お皿 (genre 4) を除いた数</summary>
		public static int GetHaveMaterialWithoutDishAmount()
		{
			int amount = 0;
			// The extra materialAll_.Size() bound makes this return 0 before CreateAllGameData has
			// filled materialAll_. Materials of genre_ 4 are left out.
			for (int i = 0; i < FLAG_YOBI_17 && i < availList_.Length && i < materialAll_.Size(); i++)
			{
				if (availList_[i] && ((Material)materialAll_.ElementAt(i)).genre_ != 4)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>素材の人気 (materialInterest_) を 1 時間ごとに 100 へ 1 ずつ戻す</summary>
		public void UpdateMaterialInterest()
		{
			// Each call moves every entry one step toward 100: 97 becomes 98, 104 becomes 103, and
			// 100 stays. Entries start at 0, so an untouched one needs 100 calls to reach 100.
			for (int i = 0; i < materialInterest_.Length; i++)
			{
				if (materialInterest_[i] < 100)
				{
					materialInterest_[i]++;
				}
				else if (materialInterest_[i] > 100)
				{
					materialInterest_[i]--;
				}
			}
		}

		/// <summary>創作ポイントを回復し、回復のエフェクトとポップアップを出す</summary>
		public static void HealMakePoint(int amount, string message)
		{
			// Nothing happens when the current points are at or above the limit: no heal, no
			// effect and no popup.
			if (GetMakePointNow() >= GetMakePointLimit())
			{
				return;
			}
			AddMakePoint(amount);
			// FLAG_CONCOUR_WIN_51 is 60, so the effect counter is set to 20.
			makeHealMakePointEffect = FLAG_CONCOUR_WIN_51 / 3;
			apdat_.AddPopup(LT(message), 40);
		}

		/// <summary>産地の第一スキルの効果 (スキル名は GetProductionSkill_A_String)</summary>
		public static string GetProductionSkill_A(int id)
		{
			// Ids outside 0..10 fall through the switch and give an empty string. Ids 5 and 8
			// return the same text.
			string rt = string.Empty;
			switch (id)
			{
				case 0: rt = "食材があま～くなる"; break;
				case 1: rt = "食材の価格 +20G"; break;
				case 2: rt = "食材があったか～くなる"; break;
				case 3: rt = "ほろ苦い味わいが出る"; break;
				case 4: rt = "食材のｶﾛﾘｰ -20kcal"; break;
				case 5: rt = "食感がやわら～かになる"; break;
				case 6: rt = "食材の価格 +100G"; break;
				case 7: rt = "食材の価格 +120G"; break;
				case 8: rt = "食感がやわら～かになる"; break;
				case 9: rt = "深く渋い味わいが出る"; break;
				case 10: rt = "食材のｶﾛﾘｰ -50kcal"; break;
			}
			return rt;
		}
		#endregion

		#region コンクール・棚・経営計画
		/// <summary>コンクール id を参加できるようにする (まだ参加できないときだけ)</summary>
		public static void AddAvailConcour(int id)
		{
			// Ids outside 0..23 are ignored.
			if (id < 0 || id >= availConcours_.Length)
			{
				return;
			}
			// Only an entry of 0 changes. Opening a contest that is already open gives no second
			// popup and keeps whatever state the entry holds.
			if (availConcours_[id] == 0)
			{
				availConcours_[id] = 1;
				newFlagConcour_[id] = true;
				newTempFlagConcour_[id] = true;
				apdat_.AddPopup("コンクールが追加されました", 40);
			}
		}

		/// <summary>参加できるコンクールの数</summary>
		public static int GetAvailableConcoursAmount()
		{
			int amount = 0;
			for (int i = 0; i < availConcours_.Length; i++)
			{
				if (availConcours_[i] > 0)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>棚の種類 kind を選べるようにする</summary>
		public static void AddAvailShelfKind(int kind)
		{
			// Kinds outside 0..9 are ignored, and setting a kind twice changes nothing.
			if (kind >= 0 && kind < availShelfKind_.Length)
			{
				availShelfKind_[kind] = true;
			}
		}

		/// <summary>選べる棚の種類の数</summary>
		public static int GetAvailableShelfAmount()
		{
			int amount = 0;
			for (int i = 0; i < availShelfKind_.Length; i++)
			{
				if (availShelfKind_[i])
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>経営計画 id を実行できるようにする (新着の印も付ける)</summary>
		public static void SetInvestAvailable_(int id)
		{
			// Ids outside 0..51 are ignored.
			if (id < 0 || id >= investAvailable_.Length)
			{
				return;
			}
			// Only an entry of 0 becomes 1, so this call never offers a finished plan (2) again.
			// SetNewInvest runs only on that first change.
			if (investAvailable_[id] == 0)
			{
				investAvailable_[id] = 1;
				SetNewInvest(id);
			}
		}

		/// <summary>実行できる経営計画の数</summary>
		public static int GetAvailableInvestAmount()
		{
			int amount = 0;
			for (int i = 0; i < investAvailable_.Length; i++)
			{
				// Only state 1 counts, so finished plans (2) and locked ones (0) are left out.
				if (investAvailable_[i] == 1)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>実行できる経営計画の id を詰めて並べる (残りは -1)</summary>
		public static int[] SetAvailableInvestIdOrder()
		{
			// GetAvailInvestAmountList builds the order. The copy stops at the shorter of the two
			// arrays, and the method returns that list itself, not investAvailableIdOrder_.
			int[] order = GetAvailInvestAmountList();
			for (int i = 0; i < order.Length && i < investAvailableIdOrder_.Length; i++)
			{
				investAvailableIdOrder_[i] = order[i];
			}
			return order;
		}

		/// <summary>実行中の経営計画 (なければ null)</summary>
		public static Invest investDevelop_ = null;

		/// <summary>経営計画の実行にかかる営業時間 (時間)</summary>
		public const int INVEST_DEVELOP_HOURS = 12;

		/// <summary>経営計画を実行中か</summary>
		public static bool CheckInvestDoing()
		{
			return investDevelop_ != null;
		}

		/// <summary>経営計画 id の実行を始める (費用は Invest が払う)</summary>
		public static void StartInvestDevelopCount(int id)
		{
			// Starting a plan replaces any plan already running. Act runs first, then timeEnd_ is
			// set to INVEST_DEVELOP_HOURS (12) and the plan loses its new mark.
			investDevelop_ = new Invest(id);
			investDevelop_.Act();
			investDevelop_.timeEnd_ = INVEST_DEVELOP_HOURS;
			DeleteNewInvest(id);
		}

		/// <summary>営業時間ごとに実行中の経営計画を進め、終わったら効果を出す</summary>
		public void DoInvestDevelop()
		{
			if (investDevelop_ == null)
			{
				return;
			}
			// Each call adds one to timeNow_, and the call that brings it to timeEnd_ or beyond
			// finishes the plan. With timeEnd_ 12 and a count starting at 0, the twelfth call does
			// it.
			investDevelop_.timeNow_++;
			if (investDevelop_.timeNow_ < investDevelop_.timeEnd_)
			{
				return;
			}
			int id = investDevelop_.id_;
			// investDevelop_ is cleared before the effects run, so CheckInvestDoing already
			// reports false while they apply. The id is kept in a local for the switch.
			investDevelop_ = null;
			// State 2 marks the plan finished, which drops it from GetAvailableInvestAmount and
			// keeps SetInvestAvailable_ from offering it again.
			investAvailable_[id] = 2;
			switch (id)
			{
				case Invest.INVEST_ID_4:
					// INVEST_ID_4 raises every base group by 1 and INVEST_ID_5 by 3. The two clerk
					// plans pass 4 and 11 to SetClerkAvailable.
					AddShopPopAll(1);
					break;
				case Invest.INVEST_ID_5:
					AddShopPopAll(3);
					break;
				case Invest.INVEST_NEW_CLERK_5:
					SetClerkAvailable(4);
					break;
				case Invest.INVEST_NEW_CLERK_12:
					SetClerkAvailable(11);
					break;
				default:
					{
						// Any other plan may bring a customer through Invest.GetCharacterId. Only
						// an id inside humans_ is passed to ComeNewCustomer, and UpdatePopular
						// skips these plan customers.
						int charaId = Invest.GetCharacterId(id);
						if (charaId >= 0 && charaId < humans_.Size())
						{
							ComeNewCustomer(charaId);
						}
					}
					break;
			}
			// The completion talk is pushed for every finished plan, whatever its kind.
			Push(SubForm.MakeTalkForm(LT("経営計画「<0>」が完了しました!!", LT(Invest.GetName(id)))));
		}

		/// <summary>実行中の経営計画の進み具合 (下のボタンの経営計画のタブのすぐ上に描く)</summary>
		public void DrawInvestProgress(Graphics g)
		{
			if (investDevelop_ == null)
			{
				return;
			}
			// drawn in the menu's coordinates: the bottom bar starts menu_h below the origin, and the
			// plans' tab is the second button (x 48)
			int w = 48 * investDevelop_.timeNow_ / System.Math.Max(1, investDevelop_.timeEnd_);
			// With timeNow_ 6 and timeEnd_ 12 the fill is 48 × 6 / 12 = 24 pixels over a black
			// 48-pixel track at y menu_h - 4. Max(1, …) avoids dividing by zero when timeEnd_ is
			// 0.
			g.SetColor(0, 0, 0);
			g.FillRect(48, menu_h - 4, 48, 3);
			g.SetColor(255, 200, 0);
			g.FillRect(48, menu_h - 4, w, 3);
		}

		/// <summary>経営計画のボタン (幅 48) に進み具合のゲージを描く。frame 4 は通常、5 は選択中</summary>
		public void DrawInvestProgressGauge(Graphics g, int x, int y, int frame, bool popup)
		{
			if (investDevelop_ == null)
			{
				return;
			}
			// This is the same progress over 44 pixels inside the button, so 6 of 12 gives 22. The
			// track is grey when popup is true and black otherwise.
			int w = 44 * investDevelop_.timeNow_ / System.Math.Max(1, investDevelop_.timeEnd_);
			g.SetColor(popup ? 128 : 0, popup ? 128 : 0, popup ? 128 : 0);
			g.FillRect(x + 2, y + 45, 44, 4);
			// The fill is brighter for frame 5 than for any other frame value.
			if (frame == 5)
			{
				g.SetColor(255, 240, 0);
			}
			else
			{
				g.SetColor(255, 160, 0);
			}
			g.FillRect(x + 2, y + 45, w, 4);
		}
		#endregion

		#region 人気
		/// <summary>お店の人気 (6 つの客層) に add を足す</summary>
		public static void AddShopPopAll(int add)
		{
			// Only the base values change. The *_Boost values are rewritten whole by
			// CulcPopFromAllShelf, so a change made to them would be lost.
			shopPopChild_man_ += add;
			shopPopChild_woman_ += add;
			shopPopYoung_man_ += add;
			shopPopYoung_woman_ += add;
			shopPopElder_man_ += add;
			shopPopElder_woman_ += add;
		}

		/// <summary>お店の人気の合計 (ブースト込み)</summary>
		public int GetShopPopSum()
		{
			// The result adds twelve values, the six bases and the six boosts. The displayed
			// popular_ follows it.
			return shopPopChild_man_ + shopPopChild_woman_ + shopPopYoung_man_ + shopPopYoung_woman_ + shopPopElder_man_ + shopPopElder_woman_
				+ shopPopChild_man_Boost + shopPopChild_woman_Boost + shopPopYoung_man_Boost + shopPopYoung_woman_Boost + shopPopElder_man_Boost + shopPopElder_woman_Boost;
		}

		/// <summary>置いてある棚のお菓子から客層ごとの人気のブーストを計算し直す</summary>
		public static void CulcPopFromAllShelf()
		{
			// The totals start at 0 and replace the boosts outright, so with no stocked shelf
			// every boost becomes 0.
			int cm = 0;
			int cw = 0;
			int ym = 0;
			int yw = 0;
			int em = 0;
			int ew = 0;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				// Unavailable shelves, shelves with no goods object and empty shelves add nothing.
				if (!shelf.available_ || shelf.goods_ == null || shelf.amountsOfGoods_ <= 0)
				{
					continue;
				}
				// A shelf adds its sweets' value for a group plus its own. Goods at 5 and a shelf
				// at 2 add 7 to that group.
				cm += shelf.goods_.popChild_man_ + shelf.popChild_man_;
				cw += shelf.goods_.popChild_woman_ + shelf.popChild_woman_;
				ym += shelf.goods_.popYoung_man_ + shelf.popYoung_man_;
				yw += shelf.goods_.popYoung_woman_ + shelf.popYoung_woman_;
				em += shelf.goods_.popElder_man_ + shelf.popElder_man_;
				ew += shelf.goods_.popElder_woman_ + shelf.popElder_woman_;
			}
			shopPopChild_man_Boost = cm;
			shopPopChild_woman_Boost = cw;
			shopPopYoung_man_Boost = ym;
			shopPopYoung_woman_Boost = yw;
			shopPopElder_man_Boost = em;
			shopPopElder_woman_Boost = ew;
		}

		/// <summary>人気が高いほど客の来る間隔が縮む (人気 200 ごとに 1 フレーム、最大 10)</summary>
		public int GetMoreComeFromPop()
		{
			// This uses integer division, and only the top is capped. A sum of 1,500 gives 7,
			// 2,400 gives 12 and is capped to 10, under 200 gives 0, and -300 gives -1.
			int more = GetShopPopSum() / 200;
			return (more > 10) ? 10 : more;
		}

		/// <summary>
		/// 人気の表示 (popular_) を実際の人気へ少しずつ近づける (ブーストは毎フレーム減る)。60 フレームごとに、
		/// 客層ごとの人気がキャラクターの求める人気 (needPop*) に届いた客 (21..84、経営計画が連れてくる客とフレンドの埋まっていない枠は除く) を来られるようにし、
		/// 初来店の話と「NEW」の印と新しいお客の窓を予約する
		/// </summary>
		public void UpdatePopular()
		{
			// popular_ moves one unit per call toward the current sum, so a rise of 30 shows fully
			// after 30 calls.
			int target = GetShopPopSum();
			if (popular_ < target)
			{
				popular_++;
			}
			else if (popular_ > target)
			{
				popular_--;
			}
			if (popularBoost_ > 0)
			{
				popularBoost_--;
			}
			// The customer check runs only on frames divisible by 60, frame 0 included.
			if (frame_ % 60 != 0)
			{
				return;
			}
			// Only character ids 21..84 are checked. The loop stops early if humans_ or charas_ is
			// shorter.
			for (int i = 21; i < 85 && i < humans_.Size() && i < charas_.Size(); i++)
			{
				Human human = humans_.ElementAt(i);
				// && binds tighter than ||. Skipped are customers already allowed to come
				// (comeAmountLimit_ above 0), plan customers, and friends whose character head_ is
				// below 0; a friend with head_ of 0 or more is checked like anyone else.
				if (human.comeAmountLimit_ > 0 || IsInvestCustomer(i) || human.CheckFriend() && charas_.ElementAt(i).head_ < 0)
				{
					continue;
				}
				Character chara = charas_.ElementAt(i);
				// All six groups must reach their thresholds, each compared with base plus boost.
				// A single group falling short keeps the customer out.
				if (shopPopChild_man_ + shopPopChild_man_Boost >= chara.needPopChild_man_
					&& shopPopChild_woman_ + shopPopChild_woman_Boost >= chara.needPopChild_woman_
					&& shopPopYoung_man_ + shopPopYoung_man_Boost >= chara.needPopYoung_man_
					&& shopPopYoung_woman_ + shopPopYoung_woman_Boost >= chara.needPopYoung_woman_
					&& shopPopElder_man_ + shopPopElder_man_Boost >= chara.needPopElder_man_
					&& shopPopElder_woman_ + shopPopElder_woman_Boost >= chara.needPopElder_woman_)
				{
					// ComeNewCustomer sets comeAmountLimit_ to 1, so the next pass skips this
					// customer.
					ComeNewCustomer(i);
				}
			}
		}

		/// <summary>客 i を来られるようにし、初来店の話と「NEW」の印と新しいお客の窓を予約する</summary>
		private static void ComeNewCustomer(int i)
		{
			humans_.ElementAt(i).comeAmountLimit_ = 1;
			// Only 0 becomes 1, and any other value is left as it is.
			if (checkFirstComeInCustomer_[i] == 0)
			{
				checkFirstComeInCustomer_[i] = 1;
			}
			SetNewKyaku(i);
			// Only the first id reserved before DrawNewCustomerWindow runs gets a window.
			// Customers added later still get their new mark, and because 0 means none, id 0 would
			// reserve nothing.
			if (doCheckNewCustomer_ == 0)
			{
				doCheckNewCustomer_ = i;
			}
		}

		/// <summary>客 i は経営計画が連れてくる客か (その客は計画が終わったときに来られるようになる)</summary>
		private static bool IsInvestCustomer(int i)
		{
			// Every plan id is checked through Invest.GetCharacterId. UpdatePopular runs this for
			// up to 64 customers every 60 frames.
			for (int id = 0; id < Invest.INVEST_ALL; id++)
			{
				if (Invest.GetCharacterId(id) == i)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>月が替わるたびに、6 つの客層の人気が 1 割下がり (続けて人気を集めないと客足が落ちる)、月の知らせが流れる</summary>
		public void CustomerTrendMonth()
		{
			// The month comes from save_.ints[2], the same value DrawMonthlyNewsOnlyString shows
			// plus one.
			int month = apdat_.save_.ints[2];
			if (trendMonth_ == -1)
			{
				// The first call only records the month. No decay happens until the stored month
				// differs from that one.
				trendMonth_ = month;
			}
			if (trendMonth_ == month)
			{
				return;
			}
			trendMonth_ = month;
			monthNewsFrame_ = MONTHLY_NEWS_FRAME;
			// Each base drops by its integer tenth, so 95 becomes 86 and 250 becomes 225. Values
			// from 0 to 9 stay put because a tenth of them is 0, and the boosts are untouched.
			shopPopChild_man_ -= shopPopChild_man_ / 10;
			shopPopChild_woman_ -= shopPopChild_woman_ / 10;
			shopPopYoung_man_ -= shopPopYoung_man_ / 10;
			shopPopYoung_woman_ -= shopPopYoung_woman_ / 10;
			shopPopElder_man_ -= shopPopElder_man_ / 10;
			shopPopElder_woman_ -= shopPopElder_woman_ / 10;
		}

		/// <summary>CustomerTrendMonth が最後に見た月 (-1 はまだ見ていない)</summary>
		private static int trendMonth_ = -1;

		/// <summary>
		/// 人気の小さいゲージ (幅 28、高さ 4)。value は 0..28 のドット数
		/// </summary>
		public static void DrawPopGauge(Graphics g, int x, int y, int value)
		{
			// The width is clamped to 0..28, so -3 draws an empty bar and 40 a full one. Both
			// rectangles sit 12 pixels below y.
			int w = value;
			if (w < 0)
			{
				w = 0;
			}
			if (w > 28)
			{
				w = 28;
			}
			g.SetColor(200, 200, 200);
			g.FillRect(x, y + 12, 28, 4);
			g.SetColor(255, 120, 0);
			g.FillRect(x, y + 12, w, 4);
		}

		/// <summary>人気の大きいゲージ (店舗情報; 幅 52)。人気 1000 で満タン</summary>
		public static void DrawLargePopGauge(Graphics g, int x, int y, int pop)
		{
			// The multiply comes before the divide, so small values keep a width: 30 gives 1, 500
			// gives 26 and 1,000 gives the full 52. Anything larger is capped.
			int w = pop * 52 / 1000;
			if (w < 0)
			{
				w = 0;
			}
			if (w > 52)
			{
				w = 52;
			}
			g.SetColor(220, 220, 220);
			g.FillRect(x, y + 14, 52, 5);
			g.SetColor(255, 90, 90);
			g.FillRect(x, y + 14, w, 5);
		}

		/// <summary>流行の度合い (1 が普通) を星の数で描く。-1 は未計算で何も描かない</summary>
		public static void DrawTrendGauge2(Graphics g, int x, int y, int boost)
		{
			// Values of 0 or less draw nothing. Above 7 the count is capped at 7 stars, each 7
			// pixels right of the last.
			if (boost <= 0)
			{
				return;
			}
			int n = (boost > 7) ? 7 : boost;
			for (int i = 0; i < n; i++)
			{
				AppData.resCom_.DrawSeb(g, x + i * 7, y, 278, 1);
			}
		}

		/// <summary>棚ごとに置いてあるお菓子の流行を棚の上に描く</summary>
		public void DrawAllTrendGauge(Graphics g)
		{
			// Stars are drawn 10 pixels left of and 30 above the shelf position. Only shelves that
			// are available, have goods and have stock get them.
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (shelf.available_ && shelf.goods_ != null && shelf.amountsOfGoods_ > 0)
				{
					DrawTrendGauge2(g, shelf.x_ - 10, shelf.y_ - 30, shelf.goods_.GetTrendBoost());
				}
			}
		}
		#endregion

		#region 客
		/// <summary>店の前や中にいる客の数</summary>
		public int GetExistCustomer()
		{
			// This counts present non-clerk humans whether or not they went inside.
			// GetCustomerAmount also requires enterShopNow_.
			int amount = 0;
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human human = (Human)humans_.ElementAt(i);
				if (human.exist_ && !human.flagClerk_)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>店に入っている客の数</summary>
		public static int GetCustomerAmount()
		{
			int amount = 0;
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human human = (Human)humans_.ElementAt(i);
				if (human.exist_ && !human.flagClerk_ && human.enterShopNow_)
				{
					amount++;
				}
			}
			return amount;
		}

		/// <summary>通行人 (店に来られる客のうち今いない人) をランダムに選ぶ。いなければ -1</summary>
		public int GetComePasserId()
		{
			// GetComePasserId and GetComeAvailableId make the same call, so both return the same
			// kind of pick.
			return PickComeId(false);
		}

		/// <summary>店に来る客をランダムに選ぶ。いなければ -1</summary>
		public int GetComeAvailableId()
		{
			return PickComeId(false);
		}

		/// <summary>呼び込みで必ず来る客を選ぶ (来られる客がいなければ常連の 21 番から)</summary>
		public int GetAbsolutelyComeAvailableId()
		{
			// The fallback 21 is returned even when customer 21 is already present. ComeShop then
			// does nothing for that id.
			int id = PickComeId(true);
			return (id < 0) ? 21 : id;
		}

		private int PickComeId(bool absolutely)
		{
			// Two passes give a uniform pick. The first counts listed ids that are inside humans_
			// and not present; the second walks to the pick-th of them, so a list {21, 30, 42}
			// with 30 present gives n 2, and pick 1 returns 42.
			int[] list = GetAvailableCustomerList();
			int n = 0;
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i] >= 0 && list[i] < humans_.Size() && !((Human)humans_.ElementAt(list[i])).exist_)
				{
					n++;
				}
			}
			// The result is -1 when nothing is eligible, including for an empty list.
			if (n == 0)
			{
				return -1;
			}
			int pick = AppData.Random(n);
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i] >= 0 && list[i] < humans_.Size() && !((Human)humans_.ElementAt(list[i])).exist_)
				{
					if (pick == 0)
					{
						return list[i];
					}
					pick--;
				}
			}
			return -1;
		}

		/// <summary>客の通る道の y (game.Human と同じ)</summary>
		public const int STREET_Y = 262;

		/// <summary>店のドア (ここより上が店の中) とドアを入ってすぐの y</summary>
		public const int DOOR_X = 120;
		public const int DOOR_Y = 230;
		public const int SHOP_ENTRANCE_Y = 210;

		/// <summary>レジの前 (game.Human がレジで払う場所)</summary>
		public const int REGI_X = 150;
		public const int REGI_Y = 150;

		/// <summary>
		/// These are shorthand overloads. This one passes forced, band and noMedal as false and
		/// bandNumber as 0; the next one keeps only noMedal false.
		/// </summary>
		public void ComeShop(int id, bool enterShop)
		{
			ComeShop(id, enterShop, false, false, 0, false);
		}

		public void ComeShop(int id, bool enterShop, bool forced, bool band, int bandNumber)
		{
			ComeShop(id, enterShop, forced, band, bandNumber, false);
		}

		/// <summary>
		/// 客 id を道の端 (LIMIT_RIGHT か -20) から歩かせる。enterShop なら店に入り、お菓子のある棚から取って
		/// レジで払い、道の反対の端 (LIMIT_LEFT か 300) へ帰る。入らない客はそのまま通り過ぎる。
		/// forced (呼び込み) は頭の上に印を出す (noMedal のときは出さない)。band の客は bandNumber 番目に
		/// 16 ドットずつ遅れて並ぶ
		/// </summary>
		public void ComeShop(int id, bool enterShop, bool forced, bool band, int bandNumber, bool noMedal)
		{
			if (id < 0 || id >= humans_.Size())
			{
				return;
			}
			Human human = humans_.ElementAt(id);
			// A human already present is left alone, so calling twice for one id starts only one
			// walk.
			if (human.exist_)
			{
				return;
			}
			// The side is random. From the left a customer starts at x -20 and leaves at 300; from
			// the right they start at LIMIT_RIGHT (260) and leave at LIMIT_LEFT (-60).
			bool fromLeft = AppData.Random(2) == 0;
			// Band members start 16 pixels apart. bandNumber 2 starts at -20 + 32 = 12 from the
			// left, or at 260 - 32 = 228 from the right.
			int offset = band ? bandNumber * 16 : 0;
			// The old state and script are cleared before new steps are added, so a reused Human
			// runs no steps left from its last visit.
			human.InitGoHome();
			human.ClearScript();
			human.exist_ = true;
			human.flagClerk_ = false;
			human.x_ = fromLeft ? -20 + offset : LIMIT_RIGHT - offset;
			human.y_ = STREET_Y;
			human.direction_ = fromLeft ? 1 : 3;
			// The mark value 9 is set only for a forced visit without noMedal. Every other visit
			// gets 0.
			human.enterForced_ = (forced && !noMedal) ? 9 : 0;
			int exitX = fromLeft ? 300 : LIMIT_LEFT;
			// The shelf is chosen once, at spawn. A customer who won't enter, or who finds no
			// stocked shelf, gets a single walk along the street one pixel below STREET_Y.
			int shelfId = enterShop ? PickShelfWithGoods() : -1;
			if (shelfId < 0)
			{
				human.AddScript(Human.SCRIPT_MOVE, exitX, STREET_Y + 1);
				return;
			}
			Shelf shelf = (Shelf)shelf_.ElementAt(shelfId);
			// The script runs door, shelf front (20 right of and 42 below the shelf corner), pick,
			// register, back through the door, then off the far edge. The pick step gets the shelf
			// index, 30 and 1 + AppData.Random(2).
			human.AddScript(Human.SCRIPT_MOVE, DOOR_X, STREET_Y);
			human.AddScript(Human.SCRIPT_DOOR, DOOR_X, SHOP_ENTRANCE_Y);
			human.AddScript(Human.SCRIPT_MOVE, shelf.x_ + 20, shelf.y_ + 42);
			human.AddScript(Human.SCRIPT_PICK, shelfId, 30, 1 + AppData.Random(2));
			human.AddScript(Human.SCRIPT_MOVE, REGI_X, REGI_Y + 16);
			human.AddScript(Human.SCRIPT_REGI);
			human.AddScript(Human.SCRIPT_MOVE, DOOR_X, SHOP_ENTRANCE_Y);
			human.AddScript(Human.SCRIPT_DOOR, DOOR_X, STREET_Y);
			human.AddScript(Human.SCRIPT_MOVE, exitX, STREET_Y + 1);
		}

		/// <summary>お菓子の残っている棚をランダムに 1 つ選ぶ (なければ -1)</summary>
		private static int PickShelfWithGoods()
		{
			// This is the same two-pass uniform choice as PickComeId, over available shelves that
			// still have stock. It returns -1 when none has any.
			int n = 0;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (shelf.available_ && shelf.amountsOfGoods_ > 0)
				{
					n++;
				}
			}
			if (n == 0)
			{
				return -1;
			}
			int pick = AppData.Random(n);
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (shelf.available_ && shelf.amountsOfGoods_ > 0)
				{
					if (pick == 0)
					{
						return i;
					}
					pick--;
				}
			}
			return -1;
		}

		/// <summary>(x, y) にいる人物 (客を優先、次に店員)。いなければ null</summary>
		public Human GetHuman(int x, int y)
		{
			// Pass 0 looks at customers and pass 1 at clerks, so a customer overlapping a clerk is
			// found first.
			for (int pass = 0; pass < 2; pass++)
			{
				int size = (pass == 0) ? humans_.Size() : clerk_.Size();
				// Within a pass the list is scanned from the end, so the later entry wins when two
				// overlap.
				for (int i = size - 1; i >= 0; i--)
				{
					Human human = (pass == 0) ? humans_.ElementAt(i) : (Human)clerk_.ElementAt(i);
					if (!human.exist_)
					{
						continue;
					}
					int hx = (int)human.x_;
					int hy = (int)human.y_;
					// The hit box spans 25 by 53 pixels around the feet. A human at (100, 200)
					// answers taps from x 88 to 112 and from y 152 to 204.
					if (x >= hx - 12 && x <= hx + 12 && y >= hy - 48 && y <= hy + 4)
					{
						return human;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 人物を選んでからの受付時間 (OnTouchCamera が 12 にする) を 1 ずつ減らす。0 になると、
		/// 指を動かしても選んだ人物の操作とは見なされない
		/// </summary>
		public void UpdateTouchHumanCount()
		{
			// The count stops at 0 and never goes below it.
			if (touchHumanTime > 0)
			{
				touchHumanTime--;
			}
		}

		/// <summary>客の吹き出し (店員の吹き出しは並べ替えて描く)。待ち時間が終わったものだけ</summary>
		public void DrawAllFukidashi(Graphics g)
		{
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human human = (Human)humans_.ElementAt(i);
				// Only humans_ are drawn here, not clerk_. A bubble waits while fukidashiWait_ is
				// above 0, and -1 means no bubble.
				if (human.exist_ && human.fukidashi_ != -1 && human.fukidashiWait_ <= 0)
				{
					human.DrawTempFukidashi(g, human.fukidashi_, 0);
				}
			}
		}

		/// <summary>客一覧のページ: 来たことのある客を 4 列で描く</summary>
		public void DrawCustomerAll(Graphics g)
		{
			int[] list = GetAvailableCustomerList();
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("お客一覧"), 120, 28, 2);
			int n = 0;
			for (int i = 0; i < list.Length; i++)
			{
				// Ids outside charas_ are skipped without advancing n, so they leave no gap in the
				// grid.
				if (list[i] < 0 || list[i] >= charas_.Size())
				{
					continue;
				}
				// The grid has four columns, 60 pixels apart, starting at (30, 90). The sixth
				// customer drawn (n 5) goes to x 90, y 150.
				int x = 30 + (n % 4) * 60;
				int y = 90 + (n / 4) * 60;
				((Character)charas_.ElementAt(list[i])).Draw(g, x, y);
				n++;
			}
		}

		/// <summary>来られるようになった客 (doCheckNewCustomer_ に予約された id) の「新しいお客」の窓を出す</summary>
		public void DrawNewCustomerWindow()
		{
			// Values of 0 or less mean nothing is reserved.
			if (doCheckNewCustomer_ <= 0)
			{
				return;
			}
			int id = doCheckNewCustomer_;
			// The reservation is taken and cleared first. The window is pushed only when this form
			// is on top; otherwise the id is not kept for a later call.
			doCheckNewCustomer_ = 0;
			if (id < humans_.Size() && formMan_.GetTopForm() == this)
			{
				Push(SubForm.MakeNewCustomerForm(LT("新しいお客さんが来るようになりました!!"), humans_.ElementAt(id)));
			}
		}
		#endregion

		#region 開店と閉店
		/// <summary>7 時: 開店の準備。扉とシャッターを開け、売上表示を消す</summary>
		public void OpenInit()
		{
			// This clears the door state and the sales banner counter, and the loop below zeroes
			// every shelf's checkShelfNothingTime, so earlier counts don't carry into opening.
			doorOpenFlag_ = false;
			autoDoorOpenFrame_ = 0;
			drawSalesInfoFlag_ = 0;
			for (int i = 0; i < checkShelfNothingTime.Length; i++)
			{
				checkShelfNothingTime[i] = 0;
			}
		}

		/// <summary>6 時: 開店前準備。棚に並べる数 (shelfReserve_) を棚の最大数にする</summary>
		public void InitPreparePhase()
		{
			// Each available shelf is planned at its maximum stock and each unavailable one at 0.
			// Shelves beyond the 7 shelfReserve_ entries are not touched.
			for (int i = 0; i < shelf_.Size() && i < shelfReserve_.Length; i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				shelfReserve_[i] = shelf.available_ ? shelf.maxAmountsOfGoods_ : 0;
			}
		}

		/// <summary>開店前準備の食材費 (並べる数 × お菓子の食材費)</summary>
		public static int GetAllFoodCost()
		{
			// Two shelves planned at 10 each with foodCost_ 30 and 50 give 300 + 500 = 800.
			// Shelves without goods add nothing.
			int cost = 0;
			for (int i = 0; i < shelf_.Size() && i < shelfReserve_.Length; i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (shelf.available_ && shelf.goods_ != null)
				{
					cost += shelf.goods_.foodCost_ * shelfReserve_[i];
				}
			}
			return cost;
		}

		/// <summary>22 時: 棚のボーナス (見た目・味・香り・値段の上乗せ) を閉店で消す</summary>
		public void ReduceAllShelfBonusPoint()
		{
			// The appearance, taste, flavor and price bonuses of every shelf are set to 0 through
			// the AllShelfBonus* setters.
			AllShelfBonusAppearance(0);
			AllShelfBonusTaste(0);
			AllShelfBonusFlavor(0);
			AllShelfBonusPrice(0);
		}

		/// <summary>今年の利益 (売上 − 費用)</summary>
		public static int GetThisYearProfit()
		{
			// The result is sales minus six cost totals, all read from apdat_. It goes negative
			// when costs exceed sales.
			return apdat_.GetThisYearSales() - apdat_.GetThisYearMaterialCost() - apdat_.GetThisYearRunningCost()
				- apdat_.GetThisYearProductionContract() - apdat_.GetThisYearShelfCost() - apdat_.GetThisYearInvestCost()
				- apdat_.GetThisYearShopCost();
		}

		/// <summary>
		/// 15 時 (奇数月): パンプキン商会がセット (食材のｾｯﾄ: 商品 41..65, 収穫の 102..108) を入荷し直す。
		/// 一度手に入れたことがあり、品切れになっているセットが 1 つずつ入る
		/// </summary>
		public void ArriveShopNewSet()
		{
			int count = 0;
			for (int id = 41; id <= 108; id++)
			{
				// Skipping 66..101 leaves two ranges, 41..65 (25 ids) and 102..108 (7 ids), 32 ids
				// in all.
				if (id > 65 && id < 102)
				{
					continue;
				}
				// An item is restocked only when it is sold out and GetKindItem returns more than
				// 0 for it, and then by one unit.
				if (shop_item_stock[id] == 0 && GetKindItem(id) > 0)
				{
					AddItemStock(id, 1);
					count++;
				}
			}
			// One talk covers the whole restock, and none is shown when nothing arrived.
			if (count > 0)
			{
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>品切れになっていたｾｯﾄを入荷しました。\tぜひパンプキン商会へお越しください。では失礼します。"));
			}
		}

		/// <summary>13 時: 菓子殿堂が解禁されていれば、新しい殿堂チャレンジを出し、期限の切れたものを消す</summary>
		public void CheckAppearDendou()
		{
			// Nothing happens unless FLAG_DENDOU_APPEAR (77) is set. UpdateDendouAll gets the
			// current frame_.
			if (flag_list[FLAG_DENDOU_APPEAR])
			{
				UpdateDendouAll(frame_);
			}
		}
		#endregion

		#region 店の光る場所・シャッター・改装
		/// <summary>棚を選んだときに店の中を光らせる (20 フレーム)</summary>
		public void SetFlashShopArea()
		{
			flashShopArea_ = 20;
		}

		public void UpdateFlashShopArea()
		{
			// The count goes down to 0 one step per call, so it lasts 20 calls after
			// SetFlashShopArea.
			if (flashShopArea_ > 0)
			{
				flashShopArea_--;
			}
		}

		/// <summary>
		/// シャッター (save_.ints[31]: 下りている割合 0..100) を動かす。朝 (7 時から 12 時まで) は上げ、夜は下ろす
		/// </summary>
		public static void UpdateShutter()
		{
			// GetTime() is divided by 3600, so it is read as seconds. 27,000 is hour 7 and raises
			// the shutter; 43,200 is hour 12 and lowers it.
			int hour = apdat_.GetTime() / 3600;
			if (hour >= 7 && hour < 12)
			{
				// The shutter moves 2 per call, so a full sweep from 100 to 0 takes 50 calls.
				apdat_.save_.ints[31] -= 2;
			}
			else
			{
				apdat_.save_.ints[31] += 2;
			}
			// The value is clamped to 0..100 after the step.
			if (apdat_.save_.ints[31] < 0)
			{
				apdat_.save_.ints[31] = 0;
			}
			if (apdat_.save_.ints[31] > 100)
			{
				apdat_.save_.ints[31] = 100;
			}
		}

		/// <summary>改装の予約中か</summary>
		public static bool CheckReformReservedNow()
		{
			// Only a value of 1 counts as reserved.
			return apdat_.GetReserveNow() == 1;
		}

		/// <summary>改装で選んだ内装 (SubForm.tempReserveSelect*_) を予約する</summary>
		public void DecideAllReserveInterior()
		{
			// All eight parts are copied, including -1 for parts not chosen, and ExeReform skips
			// those.
			apdat_.SetReserveInteriorYane(SubForm.tempReserveSelectYane_);
			apdat_.SetReserveInteriorHisashi(SubForm.tempReserveSelectHisashi_);
			apdat_.SetReserveInteriorHashira(SubForm.tempReserveSelectHashira_);
			apdat_.SetReserveInteriorGenkan(SubForm.tempReserveSelectGenkan_);
			apdat_.SetReserveInteriorInnerShop(SubForm.tempReserveSelectInnerShop_);
			apdat_.SetReserveInteriorKadan(SubForm.tempReserveSelectKadan_);
			apdat_.SetReserveInteriorTable(SubForm.tempReserveSelectTable_);
			apdat_.SetReserveInteriorShutter(SubForm.tempReserveSelectShutter_);
		}

		/// <summary>予約した改装を実行する (光っている途中で内装が替わる)。予約は消す</summary>
		public void ExeReform()
		{
			// A part changes only when its reservation is not -1.
			if (apdat_.GetReserveInteriorYane() != -1) { apdat_.SetInteriorYane(apdat_.GetReserveInteriorYane()); }
			if (apdat_.GetReserveInteriorHisashi() != -1) { apdat_.SetInteriorHisashi(apdat_.GetReserveInteriorHisashi()); }
			if (apdat_.GetReserveInteriorHashira() != -1) { apdat_.SetInteriorHashira(apdat_.GetReserveInteriorHashira()); }
			if (apdat_.GetReserveInteriorGenkan() != -1) { apdat_.SetInteriorGenkan(apdat_.GetReserveInteriorGenkan()); }
			if (apdat_.GetReserveInteriorInnerShop() != -1) { apdat_.SetInteriorInnerShop(apdat_.GetReserveInteriorInnerShop()); }
			if (apdat_.GetReserveInteriorKadan() != -1) { apdat_.SetInteriorKadan(apdat_.GetReserveInteriorKadan()); }
			if (apdat_.GetReserveInteriorTable() != -1) { apdat_.SetInteriorTable(apdat_.GetReserveInteriorTable()); }
			if (apdat_.GetReserveInteriorShutter() != -1) { apdat_.SetInteriorShutter(apdat_.GetReserveInteriorShutter()); }
			// All eight reservations are reset to -1 afterwards, so a second call changes nothing.
			apdat_.SetReserveInteriorYane(-1);
			apdat_.SetReserveInteriorHisashi(-1);
			apdat_.SetReserveInteriorHashira(-1);
			apdat_.SetReserveInteriorGenkan(-1);
			apdat_.SetReserveInteriorInnerShop(-1);
			apdat_.SetReserveInteriorKadan(-1);
			apdat_.SetReserveInteriorTable(-1);
			apdat_.SetReserveInteriorShutter(-1);
		}

		/// <summary>改装でシャッターを選んでいるとき、選んだシャッターを下ろした姿で描く</summary>
		public void DrawShutterInteriorCheck(Graphics g)
		{
			// With no shutter chosen (-1), the preview shows the current shutter.
			int id = (SubForm.tempReserveSelectShutter_ != -1) ? SubForm.tempReserveSelectShutter_ : apdat_.GetInteriorShutter();
			AppData.resFurniture_.DrawSeb(g, 18, 64, 10, id);
		}

		/// <summary>改装画面の上の案内 (選んでいる場所と代金)</summary>
		public void DrawReformTopInfoLoop(Graphics g)
		{
			// The names are indexed by AppData.reformSelect_ in the same order as the setters in
			// DecideAllReserveInterior. A value outside 0..7 draws no name, but the cost is always
			// drawn at x 234.
			string[] names = { "屋根", "ひさし", "柱", "玄関", "店内", "花壇", "テーブル", "シャッター" };
			int sel = AppData.reformSelect_;
			g.SetColor(0, 0, 0);
			g.FillRect(0, 24, 240, 16);
			g.SetColor(255, 255, 255);
			if (sel >= 0 && sel < names.Length)
			{
				g.DrawString(LT(names[sel]), 6, 26);
			}
			g.DrawString(LT("満足ﾒﾀﾞﾙ <0>枚", (long)CulcReformCost()), 234, 26, 4);
		}

		/// <summary>棚選択のモードに入ってよいか: 改装中とメニューを開いている間は入らない</summary>
		public static bool ModeChangeEnable()
		{
			// Both flags must be false for the mode change.
			return !nowReformMode_ && !mainMenuOn_;
		}
		#endregion

		#region 売上と月の知らせ
		/// <summary>売れたお菓子の知らせ (drawSalesInfoFlag_ の間だけ上に出す)</summary>
		public void DrawSalesInfo(Graphics g)
		{
			if (drawSalesInfoFlag_ <= 0)
			{
				return;
			}
			// The counter drops on each draw, so the banner lasts as many draws as the value put
			// in drawSalesInfoFlag_.
			drawSalesInfoFlag_--;
			int y = 40;
			g.SetColor(255, 255, 255);
			g.FillRect(40, y, 160, 16);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT(drawSalesName_), 44, y + 2);
			g.DrawString(LT("<0>個", (long)drawSalesAmount_), 196, y + 2, 4);
		}

		/// <summary>月替わりの知らせを出している時間 (フレーム)</summary>
		public const int MONTHLY_NEWS_FRAME = 120;

		/// <summary>月替わりの知らせの帯 (monthNewsFrame_ の間)</summary>
		public void DrawMonthlyNews(Graphics g, bool drawBack)
		{
			if (monthNewsFrame_ <= 0)
			{
				return;
			}
			// Only the dark strip is drawn here. DrawMonthlyNewsOnlyString draws the moving text
			// and owns the countdown.
			if (drawBack)
			{
				g.SetColor(0, 0, 80);
				g.FillRect(0, 24, 240, 18);
			}
		}

		/// <summary>月替わりの知らせの文字。流れる文字は右から左へ動き、onlyFlow のときは時間を進めない</summary>
		public void DrawMonthlyNewsOnlyString(Graphics g, bool switchForm_onlyFlow)
		{
			if (monthNewsFrame_ <= 0)
			{
				return;
			}
			// The stored value is shown plus one, so a stored 3 reads as 4.
			int month = apdat_.save_.ints[2] + 1;
			string text = LT("<0>月になりました", (long)month);
			// The text starts at x 240 when monthNewsFrame_ is 120 and moves 4 pixels left per
			// frame. At 60 frames left it is at x 0, and at 1 frame left at -236.
			int x = 240 - (MONTHLY_NEWS_FRAME - monthNewsFrame_) * 4;
			g.SetColor(255, 255, 255);
			g.DrawString(text, x, 26);
			// With switchForm_onlyFlow true the text is drawn at the same x again, and the
			// countdown does not move.
			if (!switchForm_onlyFlow)
			{
				monthNewsFrame_--;
			}
		}

		/// <summary>通販の注文中か</summary>
		public static bool CheckMailOrderNow()
		{
			return now_mail_order != -1;
		}

		/// <summary>通販の注文の進み具合 (now_mail_order: 0..100) を下のボタンのすぐ上に描く</summary>
		public void DrawMailOrderProgress(Graphics g, int h)
		{
			if (!CheckMailOrderNow())
			{
				return;
			}
			// The bar sits 61 pixels above the height h. The fill is the progress capped at 100,
			// so its width in pixels equals the progress, inside a 102-pixel black frame.
			int y = h - 53 - 8;
			int w = System.Math.Min(100, now_mail_order) * 100 / 100;
			g.SetColor(0, 0, 0);
			g.FillRect(4, y, 102, 6);
			g.SetColor(255, 180, 0);
			g.FillRect(5, y + 1, w, 4);
		}
		#endregion

		#region メダルの飛び出し
		/// <summary>飛び出したメダルが落ちきる y (メダルは画面の下 y 260 から飛び出す)</summary>
		public const int BURST_MEDAL_LAND_Y = LIMIT_RIGHT;

		/// <summary>飛び出したメダルを描く</summary>
		public static void DrawBurstMedal(Graphics g, int offsetY)
		{
			// Only the y origin is shifted by offsetY, and it is restored afterwards. The x origin
			// is passed through unchanged.
			int oy = g.GetOriginY();
			g.SetOrigin(g.GetOriginX(), oy + offsetY);
			for (int i = 0; i < effectBurstMedal_.Size(); i++)
			{
				((Effect)effectBurstMedal_.ElementAt(i)).DrawDendouMedal(g);
			}
			g.SetOrigin(g.GetOriginX(), oy);
		}

		/// <summary>飛び出したメダル (メダルはもう足してある) を動かし、落ちきったものを消す</summary>
		public static void UpdateBurstMedal()
		{
			// All medals move first. Removal then runs from the end, so RemoveElementAt doesn't
			// shift entries still to be checked.
			for (int i = 0; i < effectBurstMedal_.Size(); i++)
			{
				((Effect)effectBurstMedal_.ElementAt(i)).UpdateDendouMedal();
			}
			for (int i = effectBurstMedal_.Size() - 1; i >= 0; i--)
			{
				Effect e = (Effect)effectBurstMedal_.ElementAt(i);
				// A medal is removed when its effect reports the end, or when it is falling (vy_
				// above 0) and at or below y 260.
				if (e.IsEnd() || (e.vy_ > 0 && e.y_ >= BURST_MEDAL_LAND_Y))
				{
					effectBurstMedal_.RemoveElementAt(i);
				}
			}
		}

		/// <summary>サブ画面の上でも飛び出したメダルを動かす</summary>
		public static void UpdateBurstMedalSubform()
		{
			// This does the same work as UpdateBurstMedal.
			UpdateBurstMedal();
		}
		#endregion

		#region すごろくの演出
		/// <summary>すごろく中か</summary>
		public static bool CheckNowSugorokuIs()
		{
			return sugorokuNow_;
		}

		/// <summary>JP マスの上に、そのマスで取れるポイントを描く</summary>
		public void DrawMasuJPInfo(Graphics g, int fnum, int x, int y)
		{
			// fnum 24..29 maps to JP slot 0..5, the values in sugorokuJPMap_. Other numbers, or a
			// slot whose safe flag is off, draw nothing.
			int jpNum = fnum - 24;
			if (jpNum < 0 || jpNum >= sugorokuJPMapSafe_.Length || !sugorokuJPMapSafe_[jpNum])
			{
				return;
			}
			// The achieved count picks the points, clamped to 0..5. Two achieved shows 200; five
			// or more show 9999.
			int[] points = { 50, 100, JP_POINT_3, 300, 500, JP_POINT_6 };
			int n = GetSugorokuJPAchieveAmount();
			if (n < 0)
			{
				n = 0;
			}
			if (n >= points.Length)
			{
				n = points.Length - 1;
			}
			apdat_.DrawNumImage(g, 214, points[n], x, y, 2);
		}

		/// <summary>ポイントの粒を n 個、盤の中央から飛ばす (effectTrendPoint_ は {x, y, vx, vy, 寿命} の int[])</summary>
		public static void BurstTrendPointEffect(int n)
		{
			for (int i = 0; i < n; i++)
			{
				// Positions and speeds are stored ×16, so the start (1920, 2400) is screen point
				// (120, 150). vx is AppData.Random(49) - 24, vy is -16 minus AppData.Random(48),
				// and life is 20 plus AppData.Random(10).
				effectTrendPoint_.AddElement(new int[] { 120 * 16, 150 * 16, AppData.Random(49) - 24, -AppData.Random(48) - 16, 20 + AppData.Random(10) });
			}
		}

		/// <summary>JP マスのポイント: 100 ポイントごとに 1 粒 (最大 100 粒)</summary>
		public static void BurstTrendPointEffectJPMode(int point)
		{
			// There is one dot per full 100 points plus one. 0 points gives 1 dot, 250 gives 3,
			// and 20,000 would give 201 and is capped at 100.
			int n = point / 100 + 1;
			BurstTrendPointEffect((n > 100) ? 100 : n);
		}

		public static void UpdateTrendPointEffect()
		{
			// Each call adds the speed to the position and 2 to vy, a steady downward pull in
			// 1/16-pixel units. Life drops by 1 and the dot is removed at 0; the backward loop
			// keeps removal from skipping entries.
			for (int i = effectTrendPoint_.Size() - 1; i >= 0; i--)
			{
				int[] p = (int[])effectTrendPoint_.ElementAt(i);
				p[0] += p[2];
				p[1] += p[3];
				p[3] += 2;
				p[4]--;
				if (p[4] <= 0)
				{
					effectTrendPoint_.RemoveElementAt(i);
				}
			}
		}

		public static void DrawTrendPointEffect(Graphics g)
		{
			// Dividing by 16 turns the stored values into screen pixels. Each dot is a 2×2 square.
			g.SetColor(255, 220, 0);
			for (int i = 0; i < effectTrendPoint_.Size(); i++)
			{
				int[] p = (int[])effectTrendPoint_.ElementAt(i);
				g.FillRect(p[0] / 16, p[1] / 16, 2, 2);
			}
		}
		#endregion

		#region 画面の部品
		/// <summary>創作ポイントのゲージ (左上) に触れると、回復のキー (2048) と同じになる</summary>
		public void SetTouchHealMakePoint(Graphics g)
		{
			// No touch area is added while points are full, so tapping the gauge then does
			// nothing.
			if (GetMakePointNow() >= GetMakePointLimit())
			{
				return;
			}
			// value 11 is key 2048 (1 << 11), the key that offers the premium-ticket heal
			global::surface.GameView.AddTouch(g, 4, 4, 6, 76, 20, 11, bririlin.unity.surface.TouchOption.Create(4));
		}

		/// <summary>テーブルで食べている客の、食べ終わるまでのゲージ</summary>
		public void DrawOkashiOnTableAllGauge(Graphics g)
		{
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human human = (Human)humans_.ElementAt(i);
				if (!human.exist_ || human.eatTime_ <= 0)
				{
					continue;
				}
				// The width is eatTime_ / 4, capped at 20, so 60 gives 15 and 100 gives 20. The
				// bar floats 52 pixels above the feet, centred on the human's x.
				int w = human.eatTime_ / 4;
				if (w > 20)
				{
					w = 20;
				}
				int x = (int)human.x_ - 10;
				int y = (int)human.y_ - 52;
				g.SetColor(60, 60, 60);
				g.FillRect(x, y, 20, 3);
				g.SetColor(120, 220, 80);
				g.FillRect(x, y, w, 3);
			}
		}

		/// <summary>
		/// 機種ごとの縦のずれ: 画面の高さ 320 以上では -10 (AppData.InitializeData の値)、それより低い画面では
		/// 足りない分の半分だけ下げて、上の帯に店が隠れないようにする
		/// </summary>
		public void CulcAndSetAndroidYAdjust()
		{
			// Screens 320 pixels high or more get -10. Shorter ones move down by half the
			// shortfall, so a height of 280 gives -10 + 20 = 10.
			int h = view_.GetGameHeight();
			ANDROID_Y_ADJUST = (h < 320) ? -10 + (320 - h) / 2 : -10;
		}

		/// <summary>行商に出られるか (行商中でない)。行商のタブはトラック (商品 67) があるときだけ出る</summary>
		public static bool CheckMoveSaleAvail()
		{
			// Only the running state is checked here.
			return !CheckMoveSalesNow();
		}
		#endregion

		#region 処理時間の計測 (デバッグ)
		/// <summary>
		/// The array holds up to 32 timestamps. Further marks are ignored until DrawCheckTime
		/// resets the count.
		/// </summary>
		private static long[] checkTime_ = new long[32];
		private static int checkTimeAmount_ = 0;

		/// <summary>描画の区切りの時刻を記録する (DrawCheckTime が描く)</summary>
		public static void SetCheckTime()
		{
			if (checkTimeAmount_ < checkTime_.Length)
			{
				checkTime_[checkTimeAmount_] = JSystem.CurrentTimeMillis();
				checkTimeAmount_++;
			}
		}

		/// <summary>記録した区切りごとのかかった時間を描き、記録を消す</summary>
		public void DrawCheckTime(Graphics g)
		{
			g.SetColor(255, 0, 0);
			// The loop starts at 1, so each line shows the gap between two consecutive marks in
			// milliseconds. Three marks give two lines, at y 52 and 64.
			for (int i = 1; i < checkTimeAmount_; i++)
			{
				g.DrawString(string.Empty + (checkTime_[i] - checkTime_[i - 1]), 4, 40 + i * 12);
			}
			// Resetting the count after drawing makes the next set of marks start again from index
			// 0.
			checkTimeAmount_ = 0;
		}
		#endregion
	}
}
