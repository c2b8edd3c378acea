/*
 * Holds the shared static state for a game form class and the factory methods that build its
 * dialog, wait and system-menu instances. Every static field has one copy for the whole process,
 * so a value set while one form is in use is still there for the next form unless some code resets
 * it. The dialog factories are layered: MakeDialog(text, buttons) creates an instance, sets type_
 * to 1 and calls InitDialog, and the other overloads call it and then override single fields.
 * Because InitDialog resets select_ to 0, any override of select_ or type_ has to come after it,
 * which is the order each overload uses. MakeWait and MakeSystemMenuWindowForm bypass InitDialog
 * and set up their own fields.
 */
namespace form {
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        public static bool gyousyouGetEvent_ = false;
        public static bool gyousyouGetPointToMedal_ = false;
        public static bool showEquipAmountLimit_ = false;
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it before any
        /// assignment still work.
        /// </summary>
        public static string showEquipAmountLimitName_ = string.Empty;
        internal static readonly int ARROR_WIDTH = 84;
        /// <summary>
        /// Five values. thisPlanTime_ further down is initialized from element 0, so this field
        /// must stay above it in this file: static initializers run in textual order, and moving it
        /// below would leave the array null when thisPlanTime_ reads it, failing type
        /// initialization.
        /// </summary>
        public static int[] planTimeAll = new int[]{30, 60, 120, 240, 480};
        public static int nowDendouSelect_ = 0;
        public static bool eraseTillGet_ = false;
        public static bool gotoWairoShop = false;
        public static bool dontShowSoftCheer_ = false;
        public static bool closeMainSystem_ = false;
        public static bool readyToDecide_ = false;
        public static bool expandTicketMax_ = false;
        public static bool nowHealMakePointDialog_ = false;
        public static bool nowHealMakePointDialogGoToShop_ = false;
        public static bool nowKakunin_ = false;
        public static bool sugorokuHeal2_ = false;
        public static bool sugorokuContinue2_ = false;
        public static int planSelect_ = 0;
        /// <summary>
        /// Takes planTimeAll[0], which is 30, at type initialization; later changes to planTimeAll
        /// do not update it.
        /// </summary>
        public static int thisPlanTime_ = planTimeAll[0];
        public static int thisPlaceId_ = 0;
        /// <summary>
        /// Seven slots: index 0 starts at 0 and the other six start at -1.
        /// </summary>
        public static int[] planNow_ = new int[]{ 0, -1, -1, -1, -1, -1, -1 };
        public static int[] equipItemNow_ = new int[5];
        /// <summary>
        /// A single shared Sweets object created at type initialization; every user of this field
        /// sees and changes the same instance.
        /// </summary>
        public static data.Sweets tempKyoukaSweets = new data.Sweets();
        /// <summary>
        /// 33 entries laid out in eleven groups of three, and within each group the values never
        /// decrease (for example 30, 40, 50 and 22, 26, 26). readonly fixes only the array
        /// reference, so elements can still be written.
        /// </summary>
        public static readonly int[] KYOUKA_NEED_MAKE_POINT = new int[]{ 30, 40, 50,
            28, 36, 42, 26, 32, 36, 24, 28, 30, 22, 26, 26, 18, 20, 24, 14, 18, 22, 12, 16, 18, 8, 12, 16, 6, 8, 14, 4, 6,
            10 };
        /// <summary>
        /// Also 33 entries in groups of three, the same length as KYOUKA_NEED_MAKE_POINT, so any
        /// index that is in range for one table is in range for the other.
        /// </summary>
        public static readonly int[] KYOUKA_NEED_RAREMETAL = new int[]{ 250, 500, 1000,
            330, 440, 880, 190, 380, 760, 170, 340, 680, 150, 300, 600, 130, 260, 520, 120, 240, 480, 100, 200, 400, 80,
            160, 320, 60, 120, 240, 50, 100, 200 };
        public static int kyoukaUpVolume = 0;
        public static int kyoukaUpTaste = 0;
        public static int kyoukaUpFlavor = 0;
        public static int nowRestKyoukaPoint_ = 0;
        public static bool resultOpenTresure_ = false;
        public static int resultOpenTresureFrame_ = 0;
        public static int itemClerkFukidashi_ = 0;
        public static int itemClerkFukidashiKind_ = -1;
        public static bool reduceEffectBoost_ = false;
        public static int mowamowaOn_ = 0;
        public static bool useItemKeyWait_ = false;
        public static int productionLvUpSpecialHanabi_ = 0;
        public static bool productionLvUpDone_ = false;
        public static int beforeQuality_ = 0;
        public static int nowQuality_ = 0;
        public static int santiSkillWait_ = 0;
        public static int productUpExpRest_App = 0;
        public static int productUpExpRest_Tas = 0;
        public static int productUpExpRest_Fla = 0;
        public static int productUpExpRest_App_TempSum = 0;
        public static int productUpExpRest_Tas_TempSum = 0;
        public static int productUpExpRest_Fla_TempSum = 0;
        public static int productUpExpRest_App_PerFrame = 0;
        public static int productUpExpRest_Tas_PerFrame = 0;
        public static int productUpExpRest_Fla_PerFrame = 0;
        public static int beforeProductionLv_ = 0;
        public static int tempTicketCost = 0;
        public static int temptempSelect = 0;
        public static int useItemEffectFrame_ = 0;
        public static int itemUseRestUpExp_ = 0;
        public static int itemUpExpTempSum_ = 0;
        public static int tempNowUpPerFrame_ = 0;
        /// <summary>
        /// 99 flags, so valid indices are 0 to 98; itemMowa_ on the next line has the same length.
        /// </summary>
        public static bool[] itemExpUp_ = new bool[99];
        public static bool[] itemMowa_ = new bool[99];
        public static int itemUseNowLevelUpSum = 0;
        public static int itemUseDrawLevelUp = 0;
        public static bool priceChanged_ = false;
        public static bool sweetChanged_ = false;
        public static bool texChanged_ = false;
        public static bool tempChanged_ = false;
        public static bool caloryChanged_ = false;
        public static int itemUpMakeTempSum_ = 0;
        public static int itemUpSpeedTempSum_ = 0;
        public static int itemUpChargeTempSum_ = 0;
        public static bool makeChanged_ = false;
        public static bool speedChanged_ = false;
        public static bool chargeChanged_ = false;
        public static int[] nowUseItemChangeKind_ = new int[5];
        /// <summary>
        /// UP_EFFECT_X and UP_EFFECT_Y are paired five-entry arrays, so entry i of each gives one
        /// x,y pair, for example index 1 gives (170, -16). They are public and not readonly, so any
        /// code can overwrite their elements.
        /// </summary>
        public static int[] UP_EFFECT_X = new int[]{ 45, 170, 170, 170, 170 };
        public static int[] UP_EFFECT_Y = new int[]{ 50, -16, 5, 26, 46 };
        public static int humanId_ = -1;
        public static int interiorSelectNow_ = 0;
        public static double logTouchScroll_ = 0.0;
        public static double logTouchScrollSlide_ = 0.0;
        public static int logTouchScrollSlideFrame_ = 0;
        public static bool logSlideOn_ = false;
        public static int tempReserveSelectGenkan_ = -1;
        public static int tempReserveSelectHashira_ = -1;
        public static int tempReserveSelectHisashi_ = -1;
        public static int tempReserveSelectKadan_ = -1;
        public static int tempReserveSelectShutter_ = -1;
        public static int tempReserveSelectTable_ = -1;
        public static int tempReserveSelectYane_ = -1;
        public static int tempReserveSelectInnerShop_ = -1;
        public static int zurezureX = 0;
        public static int zurezureY = 0;
        public static bool zurezureDraw = false;
        public static bool zurezureFlash = false;
        public static bool logReverse_ = true;
        public static bool logShowAllParam_ = false;
        /// <summary>
        /// Not readonly or const, so this limit can be changed at run time by any code.
        /// </summary>
        public static int LOG_SHOW_MAX = 7;
        public static int logScrollZureHasuu = 0;
        public static double logCameraY = 0.0;
        public static int tempScrollPageNow_ = 0;
        public static int equipFocusId_ = -1;
        public static int nowGetExp_ = 0;
        public static int addExpPerTime_ = 0;
        public static int reduceMakePointFrame_ = 0;
        public static int newAllLogCount_ = 0;
        public static int oldAllLogCount_ = 0;
        public static bool thisLogIsNowMove_ = false;
        public static int itemDropBoost_ = 0;
        public static int titleCustomerBoost_ = 0;
        public static int mailOrderFrame_ = 0;
        public static bool eraseNow_ = false;
        public static bool autoScroll_ = false;
        public static bool drawMoveSaleWindow_ = false;
        public static bool drawMoveSaleWindow_noitem_ = false;
        public static int thisPlanTimeSelectId_ = 0;
        public static int thisPlaceIdSelect_ = 0;
        public static int rankingSelect_ = 0;
        public static int equipSelect_ = 0;
        public static int tempEntryId = 0;
        public static bool awardStop_ = false;
        public static int targetCount = 0;
        public static bool drawFukidashiJudge1_ = false;
        public static bool drawFukidashiJudge3_ = false;
        public static int judge1_maxHp = 0;
        public static int judge2_maxHp = 0;
        public static int judge3_maxHp = 0;
        public static bool educateGreatSuccess_ = false;
        public static int tempStackMoney_ = 0;
        public static int tempStackMakePoint_ = 0;
        public static bool returnNow_ = false;
        public static bool eraseOkashiReturn_ = false;
        public static bool notPlaySound = false;
        public static bool salesLogNow_ = false;
        public static bool nowSetShelf_ = false;
        public static int nowSetShelfCost_ = 0;
        public static int nowSetShelfId_ = 0;
        public static bool tempPop_ = false;
        /// <summary>
        /// Ten multipliers, ranging from 0.00001f up to 1000f; POINT_STR below also has ten rows,
        /// so one index is in range for both.
        /// </summary>
        private static readonly float[] POINT_MUL = new float[]{ 0.00001f, 0.001f, 0.001f, 0.001f, 1f,
            100f, 1000f, 100f, 1000f, 1f };
        /// <summary>
        /// Ten rows, each a pair: a label followed by a format string that contains a &lt;0&gt;
        /// token.
        /// </summary>
        private static readonly string[][] POINT_STR = new string[][]{ new string[]{ "最終資金", "<0>Ｇ" }, new string[]{ "創作経験値 ﾎﾞﾘｭｰﾑ", "<0>"
             }, new string[]{ "創作経験値 おいしさ", "<0>" }, new string[]{ "創作経験値 香り", "<0>" }, new string[]{ "小計", "<0>P"
             }, new string[]{ "発見したお客", "<0>回" }, new string[]{ "最高総評ﾗﾝｸ", "<0>" }, new string[]{ "お菓子材料数", "<0>個"
             }, new string[]{ "ｺﾝｸｰﾙ制覇数", "<0>回" }, new string[]{ "合計", "<0>P !!" } };
        /// <summary>
        /// Two values, 5 and 10; the second equals the row count of POINT_STR and POINT_MUL.
        /// </summary>
        private static readonly int[] POINT_PAGE = new int[]{5, 10};
        /// <summary>
        /// 14 values. Its length does not match the ten-row POINT tables above or the 13-entry
        /// POINT_LINES below, so the tables cannot be assumed to share one index range.
        /// </summary>
        private static readonly int[] POINT_ADD = new int[]{ 1000, 500, 100, 200, 400,
            200, 200, 100, 100, 100, 100, 100, 100, 400 };
        /// <summary>
        /// 13 entries: the first four are 2 and the rest are 1.
        /// </summary>
        private static readonly int[] POINT_LINES = new int[]{2, 2, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1};
        public static int sum_my_shop = 0;
        public static int sum_rival_1 = 0;
        public static int sum_rival_2 = 0;
        public static bool recipeNow_ = false;
        public static int recipeZureAmount = 0;
        public static int comboPageAmount_ = 0;
        public static bool infoflag_ = false;
        public static int pageMaxNow_ = 0;
        public static int nowSelectRecipeNo_ = 0;
        /// <summary>
        /// A private table of four-value rows. In each row the third value is 13, the fourth is 0
        /// or 1, and the second is 0, 2, 3 or 40.
        /// </summary>
        private static readonly int[][] configData_ = new int[][]{ new int[]{ 0, 0,
            13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 3, 13, 1 }, new int[]{
            11, 3, 13, 1 }, new int[]{ 7, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 16, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 27, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 26, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            21, 3, 13, 0 }, new int[]{ 23, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 37, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 3, 3, 13, 1 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 1 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 43, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 7, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0
        }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 40, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13
        , 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 42, 2, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{
            0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{
            0, 0, 13, 0 }, new int[]{ 0, 0, 13, 0 }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 3, 13, 0
        }, new int[]{ 0, 3, 13, 0 }, new int[]{ 0, 0, 13, 0 } };
        /// <summary>
        /// CONFIG_QUALITY, CONFIG_BGM and CONFIG_SE (0, 1, 2) index the three-entry CONFIG_* arrays
        /// below in parallel. For example, index 0 gives CONFIG_VALUE_MAX 2, two entries in
        /// CONFIG_VALUE_NAMES and CONFIG_VALUE_REVERSE true, while 1 and 2 give a maximum of 6, an
        /// empty name array and false.
        /// </summary>
        internal static readonly int CONFIG_QUALITY = 0;
        internal static readonly int CONFIG_BGM = 1;
        internal static readonly int CONFIG_SE = 2;
        internal static readonly string[] CONFIG_NAMES = new string[]{ "画面", "BGM", "効果音" };
        /// <summary>
        /// Only the first setting has value names; the other two rows are zero-length arrays, so
        /// code that indexes into them has to check the length first.
        /// </summary>
        internal static readonly string[][] CONFIG_VALUE_NAMES = new string[][]{ new string[]{ "描画優先", "速度優先"
             }, new string[0], new string[0] };
        /// <summary>
        /// Three values, one per CONFIG_ index. readonly fixes only the array reference.
        /// </summary>
        internal static readonly int[] CONFIG_VALUES = new int[]{393216, 524288, 589824};
        internal static readonly bool[] CONFIG_VALUE_REVERSE = new bool[]{ true, false, false };
        internal static readonly int[] CONFIG_VALUE_MAX = new int[]{ 2, 6, 6 };
        /// <summary>
        /// Private literal labels. Unlike the AWARD_NAME fields below, these strings are not passed
        /// through MyFormBase.LT here.
        /// </summary>
        private static readonly string[] MENU_STR = new string[]{ "ｼｽﾃﾑ", "セーブ", "設定変更", "遊び方",
            "ハイスコア", "ｹﾞｰﾑ終了", "情報", "菓子", "完成", "作り直す", "ｿｰﾄ", "お店", "行商", "コンクール", "店員", "購入",
            "設備", "菓子材料", "行動", "菓子創作", "商品一覧", "食材強化", "店内の棚", "投資", "産地変更", "ショップ", "当店のｵｽｽﾒ",
            "経営計画", "お客一覧", "店舗情報", "店員教育２", "店員教育", "改名", "消去", "ﾎｰﾑﾍﾟｰｼﾞ", "販売ログ", "デザイン",
            "通販商品", "サービス", "掲示板", "記念品", "移動販売", "営業履歴", "菓子殿堂", "ｱｲﾃﾑ合成", "ﾀｲﾄﾙへ", "野良ｺﾝｸｰﾙ",
            "店員にｱｲﾃﾑ", "フレンド", "他の店舗", "ｼｮｯﾌﾟ購入", "無料ﾁｹｯﾄ" };
        /// <summary>
        /// Private and starts at -1.
        /// </summary>
        private static int jingle_ = -1;
        public static int charamakeFrame_ = 0;
        private static string tempNewsTopic = string.Empty;
        public static bool charaStatusDrawFlagReserve_ = false;
        public static int charaRoleChangeSelect_ = 0;
        public static int clerkSelectNow_ = 0;
        public static bool selectHumanIsClerk_ = false;
        public static int equipItemSelect_ = 0;
        public static int moveSellSweetsSelect_ = 0;
        public static int scrollPageNow_ = 0;
        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        private static bool firstRestore_ = false;
        public static bool culcSamplingFlag_ = false;
        /// <summary>
        /// samplingSweets_ and the six Sam_ Human objects below are created at type initialization,
        /// so they are non-null until some code assigns over them.
        /// </summary>
        public static data.Sweets samplingSweets_ = new data.Sweets();
        public static game.Human Sam_1 = new game.Human();
        public static game.Human Sam_2 = new game.Human();
        public static game.Human Sam_3 = new game.Human();
        public static game.Human Sam_4 = new game.Human();
        public static game.Human Sam_5 = new game.Human();
        public static game.Human Sam_6 = new game.Human();
        public static int caloryOver_1 = 0;
        public static int caloryOver_2 = 0;
        public static int caloryOver_3 = 0;
        public static int caloryOver_4 = 0;
        public static int caloryOver_5 = 0;
        public static int caloryOver_6 = 0;
        public static string coloryOver_comment_1 = string.Empty;
        public static string coloryOver_comment_2 = string.Empty;
        public static string coloryOver_comment_3 = string.Empty;
        public static string rivalDamage_comment_1 = string.Empty;
        public static string rivalDamage_comment_2 = string.Empty;
        /// <summary>
        /// Judge, clerk and rival Human objects and the rival Sweets are all allocated once here
        /// and shared by every SubForm.
        /// </summary>
        public static game.Human Judge_1 = new game.Human();
        public static game.Human Judge_2 = new game.Human();
        public static game.Human Judge_3 = new game.Human();
        public static game.Human Clerk_1 = new game.Human();
        public static game.Human Rival_1 = new game.Human();
        public static game.Human Rival_2 = new game.Human();
        public static data.Sweets rivalSweets_1 = new data.Sweets();
        public static data.Sweets rivalSweets_2 = new data.Sweets();
        public static int judge1_OffX = 0;
        public static int judge2_OffX = 0;
        public static int judge3_OffX = 0;
        public static int judge1_OffY = 0;
        public static int judge2_OffY = 0;
        public static int judge3_OffY = 0;
        public static bool concourAttackNow_ = false;
        public static bool battleIntroBgm_ = false;
        public static bool jiglePlayed = false;
        public static bool successMoveSale = false;
        public static bool quickClose_ = false;
        public static int tempGetTicket = 0;
        /// <summary>
        /// 20 slots, all zero at start.
        /// </summary>
        public static int[] nowPlaceAppearCustomer_ = new int[20];
        public static game.Human clap_rank_clerk_1 = new game.Human();
        public static game.Human clap_rank_clerk_2 = new game.Human();
        public static game.Human clap_rank_clerk_3 = new game.Human();
        public static game.Human clap_rank_clerk_4 = new game.Human();
        public static int nowLookPage_ = 0;
        internal static game.Human nowNewCustomer_ = new game.Human();
        public static int nowProExpId_ = 0;
        public static data.Material tempGetNewMaterial = new data.Material();
        public static game.Human clap_clerk_1 = new game.Human();
        public static game.Human clap_clerk_2 = new game.Human();
        public static game.Human clap_clerk_3 = new game.Human();
        public static game.Human clap_clerk_4 = new game.Human();
        public static data.Material tempDetailMaterial = new data.Material();
        public static int newWindowFrame_ = 0;
        internal static data.Sweets infoSweets_ = new data.Sweets();
        public static int nowAllRecipeSelectId = 0;
        public static int firstKyoukaVolume_ = 0;
        public static int firstKyoukaTaste_ = 0;
        public static int firstKyoukaFlavor_ = 0;
        public static int firstKyoukaSweet_ = 0;
        public static int firstKyoukaTex_ = 0;
        public static int firstKyoukaTemper_ = 0;
        public static int kyoukaCourseRank_ = 0;
        public static int kyoukaAmountNowRecipe_ = 0;
        public static int hakaseAction_ = 0;
        internal static bool eventHappy_ = true;
        internal static int addMoney_ = 0;
        internal static int addTicket_ = 0;
        public static int playSoundRest_ = 0;
        public static bool nowPlaySoundYet = true;
        public static int gatyaMode_ = 0;
        public static int compInfoItemId_ = 0;
        public static int nowMoveOkashi_1 = -1;
        public static int nowMoveOkashi_2 = -1;
        public static int nowMoveOkashi_3 = -1;
        /// <summary>
        /// A shared java.util.Vector created once. Everything that uses this field sees the same
        /// contents until it is replaced or cleared.
        /// </summary>
        internal static java.util.Vector nowLogVector_ = new java.util.Vector();
        public static int scrollMax_ = 0;
        public static int commentId = 0;
        public static int frameSkipSubForm_ = 1;
        public static float subBTNtime = 0f;
        public static int ContestState_ = 0;
        public static bool contestTalkFlag_ = false;
        /// <summary>
        /// Each AWARD_NAME field is computed by MyFormBase.LT when SubForm's static fields are
        /// initialized, so LT runs before any static field of this class is first used and must be
        /// ready by then. The three _5 fields pass the same literal to LT.
        /// </summary>
        public static readonly string AWARD_NAME_CLERK_1 = MyFormBase.LT("地方店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_2 = MyFormBase.LT("全国店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_3 = MyFormBase.LT("世界店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_4 = MyFormBase.LT("銀河店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_5 = MyFormBase.LT("完全制覇ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_1 = MyFormBase.LT("地方満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_2 = MyFormBase.LT("全国満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_3 = MyFormBase.LT("世界満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_4 = MyFormBase.LT("銀河満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_5 = MyFormBase.LT("完全制覇ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_1 = MyFormBase.LT("地方食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_2 = MyFormBase.LT("全国食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_3 = MyFormBase.LT("世界食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_4 = MyFormBase.LT("銀河食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_5 = MyFormBase.LT("完全制覇ｱﾜｰﾄﾞ");
        public static int back_black = 0;
        public static int back_black_special = 0;
        /// <summary>
        /// Shared Vector created at type initialization, like nowLogVector_.
        /// </summary>
        internal static java.util.Vector mateList = new java.util.Vector();
        public static int nowEffSweet = 0;
        public static int nowEffTex = 0;
        public static int nowEffTemper = 0;
        public static int nowEffPrice = 0;
        public static int nowEffCalory = 0;
        public static bool itemAmountSelect_ = false;
        public static int nowUseItemAmount_ = 1;
        public static int nowEffMake = 0;
        public static int nowEffSpeed = 0;
        public static int nowEffCharge = 0;
        public static int itemUseClerkNo_ = 0;
        public static int rightOn_ = 0;
        public static int leftOn_ = 0;
        /// <summary>
        /// 109 entries, the same length as delNewBufShop_ further down.
        /// </summary>
        internal static int[] haveItemAmount = new int[109];
        internal static java.util.Vector tempAd_ = new java.util.Vector();
        public static bool caloryOver_ = false;
        /// <summary>
        /// The six gauge magnifications start at 1.0 and the six gauge end values at 0.
        /// </summary>
        internal static double gauge1_mag = 1.0;
        internal static double gauge2_mag = 1.0;
        internal static double gauge3_mag = 1.0;
        internal static double gauge4_mag = 1.0;
        internal static double gauge5_mag = 1.0;
        internal static double gauge6_mag = 1.0;
        internal static int gauge1_end = 0;
        internal static int gauge2_end = 0;
        internal static int gauge3_end = 0;
        internal static int gauge4_end = 0;
        internal static int gauge5_end = 0;
        internal static int gauge6_end = 0;
        public static int com_rival_1_now = 0;
        public static int com_rival_1_end = 0;
        public static int com_rival_2_now = 0;
        public static int com_rival_2_end = 0;
        public static int com_my_now = 0;
        public static int com_my_end = 0;
        public static int tempDrawContest_ = 0;
        public static int last_concour_bgm_stop = 0;
        public static bool concourTurbo_ = false;
        public static bool addShelfNow = false;
        /// <summary>
        /// smokeConc_, smokeConcX_ and smokeConcY_ each have 20 entries, so one index addresses all
        /// three.
        /// </summary>
        public static int[] smokeConc_ = new int[20];
        public static int[] smokeConcX_ = new int[20];
        public static int[] smokeConcY_ = new int[20];
        /// <summary>
        /// nowGetDendouItem and nowGetDendouBoxKind have 300 entries each; the three nowGet arrays
        /// that follow have 63 each.
        /// </summary>
        public static int[] nowGetDendouItem = new int[300];
        public static int[] nowGetDendouBoxKind = new int[300];
        public static int[] nowGetConcourItem = new int[63];
        public static int[] nowGetItem = new int[63];
        public static int[] nowGetItemAmount = new int[63];
        public static int nowGetItemKindAmount = 0;
        public static int countRollFrame_ = 0;
        public static int resultDrawLevelUp = 0;
        public static int resultNowLevelUpSum = 0;
        public static int scrollLog_ = 0;
        public static int oldScrollLog_ = 0;
        public static int allLogCount_ = 0;
        /// <summary>
        /// Built by java.util.JTool.MakeArray with the dimensions 3 and 3.
        /// </summary>
        public static int[][] allParamChange_ = java.util.JTool.MakeArray<int[][]>(new int[]{
            3,
            3
        });
        public static double logScrollZure = 0.0;
        public static int nowLogAmount = 0;
        public static int touchXNow = 0;
        public static int touchYNow = 0;
        public static bool fps30Now_ = false;
        public static bool moveMenuNow_ = false;
        /// <summary>
        /// Each delNewBuf array has a fixed length (52, 109, 24, 162, 11, 86, 86, then 9 or 10 for
        /// the interior arrays), so an index must stay below the length of the array it is used
        /// with.
        /// </summary>
        internal static bool[] delNewBufInvest_ = new bool[52];
        internal static bool[] delNewBufShop_ = new bool[109];
        internal static bool[] delNewBufConcour_ = new bool[24];
        internal static bool[] delNewBufMaterial_ = new bool[162];
        internal static bool[] delNewBufProduction_ = new bool[11];
        internal static bool[] delNewBufKyaku_ = new bool[86];
        internal static bool[] delNewBufClerk_ = new bool[86];
        internal static bool[] delNewBufInteriorGenkan_ = new bool[9];
        internal static bool[] delNewBufInteriorKadan_ = new bool[9];
        internal static bool[] delNewBufInteriorShutter_ = new bool[9];
        internal static bool[] delNewBufInteriorTable_ = new bool[9];
        internal static bool[] delNewBufInteriorInnerShop_ = new bool[10];
        internal static bool[] delNewBufInteriorYane_ = new bool[9];
        internal static bool[] delNewBufInteriorHisashi_ = new bool[9];
        internal static bool[] delNewBufInteriorHashira_ = new bool[9];
        public static int tresureFukidashi_ = -1;
        public static int tresureFukidashiFrame_ = 0;
        public static int recipeKyoukaGaugeVolume_ = 0;
        public static int recipeKyoukaGaugeTaste_ = 0;
        public static int recipeKyoukaGaugeFlavor_ = 0;
        public static int recipeKyoukaGaugeSweet_ = 0;
        public static int recipeKyoukaGaugeTex_ = 0;
        public static int recipeKyoukaGaugeTemper_ = 0;
        public static int old_recipeKyoukaGaugeVolume_ = 0;
        public static int old_recipeKyoukaGaugeTaste_ = 0;
        public static int old_recipeKyoukaGaugeFlavor_ = 0;
        public static int old_recipeKyoukaGaugeSweet_ = 0;
        public static int old_recipeKyoukaGaugeTex_ = 0;
        public static int old_recipeKyoukaGaugeTemper_ = 0;
        public static int old_tempRest = 0;
        public static int kyoukaEffectFrame_ = 0;
        /// <summary>
        /// needMakePoint and needPoint each have three entries, and pointReward_ holds three
        /// values: 1, 3 and 5.
        /// </summary>
        public static int[] needMakePoint = new int[3];
        public static int[] needPoint = new int[3];
        public static int[] pointReward_ = new int[]{1, 3, 5};
        /// <summary>
        /// Five parallel 30-entry arrays: effExplode_, effExplodeFrame_, effExplodeX_, effExplodeY_
        /// and effExplodeDir_.
        /// </summary>
        public static int[] effExplode_ = new int[30];
        public static int[] effExplodeFrame_ = new int[30];
        public static double[] effExplodeX_ = new double[30];
        public static double[] effExplodeY_ = new double[30];
        public static int[] effExplodeDir_ = new int[30];
        /// <summary>
        /// ONE is 10/7, about 1.428571. HALF is 5/7, exactly ONE / 2.
        /// </summary>
        public static double ONE = 10.0 / 7.0;
        public static double HALF = 5.0 / 7.0;
        /// <summary>
        /// Equals 1.7320508 × ONE: 17.320508 / 7 = 2.4743582857142856. Like ONE and HALF it is a
        /// public, writable double, not a constant.
        /// </summary>
        public static double ROOT_3 = 2.4743582857142856;
        /// <summary>
        /// Five four-entry slot arrays, all zero at start.
        /// </summary>
        public static int[] slotItem1_ = new int[4];
        public static int[] slotItem2_ = new int[4];
        public static int[] slotItem3_ = new int[4];
        public static int[] slotItem4_ = new int[4];
        public static int[] slotItem5_ = new int[4];
        public static bool slotStop_ = false;
        public static int slotStartFrame_ = 0;
        public static int slotStopFrame_ = 0;
        public static bool slotStopAvailbale_ = false;
        public static bool slotStartAvailbale_ = false;
        public static int slotStopType_ = 0;
        /// <summary>
        /// Starts at -1, unlike the other slot counters, which start at 0.
        /// </summary>
        public static int slotResultFrame_ = -1;
        public static int slotRank_ = 0;
        public static int dontRankUpCount = 0;
        public static bool adjustEstimateScroll_ = true;
        public static string thisSlotGetInteriorName_ = string.Empty;
        public static bool slotStopPlus_ = false;
        public static bool slotStopMinus_ = false;
        public static double tempStopSpeed_ = 0.0;
        public static int tempScroll_ = 0;
        public static int estimateSlotStopScroll_ = 0;
        internal static data.Character tempMC = new data.Character(0);
        internal static data.Character tempMC2 = new data.Character(0);
        internal static data.Character tempMC3 = new data.Character(0);
        /// <summary>
        /// The seven camp arrays are parallel and each has two entries, so index i across all of
        /// them forms one record; any added entry must be added to all seven.
        /// </summary>
        public static int[] campVer = new int[]{2, 3};
        public static int[] campStartYear = new int[]{2013, 2013};
        public static int[] campStartMonth = new int[]{10, 11};
        public static int[] campStartDay = new int[]{28, 9};
        public static int[] campEndYear = new int[]{2013, 2013};
        public static int[] campEndMonth = new int[]{11, 11};
        public static int[] campEndDay = new int[]{4, 13};
        public static int camp_end_month = 0;
        public static int camp_end_day = 0;
        /// <summary>
        /// Starts at -1.
        /// </summary>
        public static int nowCampWeek = -1;

        /// <summary>
        /// Returns the class tag joined with type_, so a form built by MakeSystemMenuWindowForm
        /// prints as "SubForm:90" and one from MakeDialog prints as "SubForm:1".
        /// </summary>
        public override string ToString() {
            return "SubForm:" + type_;
        }

        /// <summary>
        /// Resets position and selection before storing the text, so calling it again on a reused
        /// form also clears the earlier cursor. It does not touch type_, so callers set the type
        /// themselves.
        /// </summary>
        public void InitDialog(string text, string buttons) {
            x_ = 0;
            y_ = 0;
            select_ = 0;
            text_ = text;
            // An empty button string is replaced with a single default label, so every dialog
            // built through here ends up with at least one button.
            if (java.lang.StringEx.Length(buttons) == 0) {
                buttons = "了解";
            }
            // Buttons are tab-separated: "A\tB" gives two entries and the first is selected,
            // because select_ was set to 0 above.
            selectButtons_ = bririlin.unity.util.StringUtil.Split(buttons, "\t");
        }

        /// <summary>
        /// Sets type_ to 1 before calling InitDialog. InitDialog leaves type_ alone, so the value
        /// survives, and the overloads below build on this method.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons) {
            SubForm subForm = new SubForm();
            subForm.type_ = 1;
            subForm.InitDialog(text, buttons);
            return subForm;
        }

        /// <summary>
        /// Passes an empty button string, so the dialog gets the single default button that
        /// InitDialog supplies.
        /// </summary>
        public static SubForm MakeDialog(string text) {
            SubForm result = MakeDialog(text, string.Empty);
            return result;
        }

        /// <summary>
        /// Same as the one-argument MakeDialog except that tapjoyDaialog_ is set false after
        /// construction.
        /// </summary>
        public static SubForm MakeTicketDialog(string text) {
            SubForm subForm = MakeDialog(text, string.Empty);
            subForm.tapjoyDaialog_ = false;
            return subForm;
        }

        /// <summary>
        /// Same as the two-argument MakeDialog with tapjoyDaialog_ cleared. The flag is set after
        /// MakeDialog returns, so InitDialog has no effect on it.
        /// </summary>
        public static SubForm MakeTicketDialog(string text, string buttons) {
            SubForm subForm = MakeDialog(text, buttons);
            subForm.tapjoyDaialog_ = false;
            return subForm;
        }

        /// <summary>
        /// Sets select_ after MakeDialog, because InitDialog resets it to 0. For example, buttons
        /// "A\tB" with defaultSelect 1 leaves the second button selected. The value is not checked
        /// against the button count.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons, int defaultSelect) {
            SubForm subForm = MakeDialog(text, buttons);
            subForm.select_ = defaultSelect;
            return subForm;
        }

        /// <summary>
        /// Builds a dialog from BUTTONSTR_HAI_IIE and then overwrites the type_ of 1 set by
        /// MakeDialog with 2. Moving the assignment before MakeDialog's call would have no effect,
        /// since the form is created inside it.
        /// </summary>
        public static SubForm MakeNoMymenu(string text) {
            SubForm subForm = MakeDialog(text, BUTTONSTR_HAI_IIE);
            subForm.type_ = 2;
            return subForm;
        }

        /// <summary>
        /// Uses the int constructor with 8 rather than the parameterless one, then stores the
        /// requested wait. InitDialog is not called, so no text or buttons are set.
        /// </summary>
        public static SubForm MakeWait(int wait) {
            SubForm subForm = new SubForm(8);
            subForm.wait_ = wait;
            return subForm;
        }

        /// <summary>
        /// Builds a type 90 form without InitDialog, so text_ and selectButtons_ keep whatever the
        /// constructor leaves. select_ and humanCharaIndex_ start at -1 instead of 0.
        /// </summary>
        public static SubForm MakeSystemMenuWindowForm() {
            SubForm subForm = new SubForm();
            subForm.type_ = 90;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = -1;
            subForm.humanCharaIndex_ = -1;
            subForm.textIdx_ = 0;
            // Each call creates its own TextLayout, sized 172 × 60, with speed 3000, RGB (7, 7, 7)
            // color and line spacing 4, so system menu forms never share one layout object.
            subForm.textLay_ = new bririlin.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172.0f, 60.0f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            return subForm;
        }
    }
}
