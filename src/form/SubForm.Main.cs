/*
 * SubForm.Main.cs
 * The main part of SubForm: the form-type numbers, the menu ids, the instance and shared state the
 * split files use, the constructors (and the initialisation every Make* factory starts from), and the
 * small helpers (award ranking, contest smoke, bonuses) the split files call.
 *
 * Values worked out (not written as numbers anywhere in src; see the reasons beside each):
 *  - The TYPE_* numbers. The split files use many of them in place of plain numbers (a slip of the
 *    tool that produced them), so one value had to fit every such use, the configData_ row of the type,
 *    the Make* factory order and the literal type numbers already taken.
 *  - The MAINMENU_ID_* / STR_INVEST ids: indexes of MENU_STR, from the menus AddMenu builds in Init.
 *  - LABO_*_END_FRAME, SAMPLING_END_FRAME, TIME_CHECK_MY, ITEM_USE_WINDOW_H, REEL_LENGTH, slotStep,
 *    RANKING_CLERK_1, HUMAN_ID_MYSELF, GAUGE_MAG_BONUS_*, spotLight1_x: from the draw code using them.
 */
namespace form
{
	using bririlin.unity.form;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using game;
	using data;
	using main;

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		#region フォームタイプ
		/** システム → オプション(TYPE_OPTION): the system menu (type 4: フレンド, 他の店舗, セーブ, 設定変更, 遊び方, ハイスコア, ｹﾞｰﾑ終了);
		 *  the window's own 設定変更 row already opens type 5, and type 4 has no other way in */
		public const int TYPE_OPTION = 4;
		/** the system window's soft key 7 pushes a save (type 7), as the main screen's soft key 7 does */
		public const int TYPE_SHELF_DECO = 7;
		/** 役割変更 (MakeChangeRoleForm makes type 0x15) */
		public const int TYPE_SELECT_CLERK_ROLE_CHANGE = 21;
		/** 菓子メニュー(25): its handler runs the 菓子創作/食材強化/産地変更 ids */
		public const int TYPE_SELECT_SHELF = 25;
		/** ｱｲﾃﾑ一覧 (MakeItemForm makes type 28) */
		public const int TYPE_ITEM_USE = 28;
		/** ｱｲﾃﾑ使用(食材) (MakeItemUseForm makes type 29) */
		public const int TYPE_USE_ITEM = 29;
		/** 行動メニュー(30): its handler runs the 経営計画/コンクール/ショップ/菓子殿堂 ids */
		public const int TYPE_NAVIGATIONFORM = 30;
		/** 棚の商品情報 (MakeOkashiInfoWindowGameForm makes type 36) */
		public const int TYPE_OKASHI_JOUREN = 36;
		/** レシピ廃棄の選択: handled with the sweets-info types and finished like type 38 */
		public const int TYPE_RECIPE_LABO_SCRAP = 70;
		/** 創作ﾎﾟｲﾝﾄ回復: a mini window; 39 is free and its soft keys fit */
		public const int TYPE_SPECIAL_MINI_MAKE_HEAL = 39;
		/** 棚の追加 (MakeSelectShelfForm makes type 43) */
		public const int TYPE_SELECT_SHELF_ADD = 43;
		/** 設備メニュー(45) */
		public const int TYPE_SHOP_MENU = 45;
		/** コンクール出品のレシピ (MakeConcourOkashiInfo makes type 47) */
		public const int TYPE_DISPLAY_CONCOURS = 47;
		/** 情報メニュー(48) */
		public const int TYPE_BAG_MENU = 48;
		/** 店員にｱｲﾃﾑ: SubForm.TouchAndInterior uses the name for the value of SetRenderMode(1, 178, 77) (a blend
		 *  whose two weights make 255, as every other blend call); its row has the back key like type 29 */
		public const int TYPE_ITEM_USE_CLERK = 77;
		/** 店員メニュー(51) */
		public const int TYPE_HOUSEKEEPING = 51;
		/** 店員教育: the material of shop item 30 (ids run 49, 50, 51 for items 27-29), Init's type 52 */
		public const int TYPE_EDUCATE = 52;
		/** 店員教育の結果: the material of shop item 31, Init's type 53 */
		public const int TYPE_EDUCATE_RESULT = 53;
		/** レシピの改名・消去メニュー: the material of shop item 32; Init adds 改名/消去 for type 54 */
		public const int TYPE_COMMAND_MENU = 54;
		/** 新しい食材 (Init's type 55) */
		public const int TYPE_GET_NEW_MATERIAL = 55;
		/** 新しいお客 (_draw3 draws "新しいお客" for type 0x38) */
		public const int TYPE_NEW_CUSTOMER = 56;
		/** 仕上げの店員 (Init's type 57) */
		public const int TYPE_MAKING_CLERK = 57;
		/** 店舗ランキング: draws the customer at x 61, the centre of its 72-wide box at 25 */
		public const int TYPE_SHOP_RANKING = 61;
		/** 行商の計画 (between the equipment 63 and the log 65) */
		public const int TYPE_SELECT_PLAN = 64;
		/** 行商で売るレシピ (Init's type 66) */
		public const int TYPE_RECIPE_MOVESALE_SET = 66;
		/** 行商の結果 (the finish code notes 71) */
		public const int TYPE_MOVE_SALES_RESULT = 71;
		/** 行商の宝箱 (the finish code notes 73) */
		public const int TYPE_MOVE_SALES_TRESURE_RESULT = 73;
		/** 菓子殿堂 (MakeDendouForm makes type 74) */
		public const int TYPE_SELECT_CONCOUR = 74;
		/** ｱｲﾃﾑ合成の情報: the shop info puts the men's pop at x 76, 75 left of the women's at 151 */
		public const int TYPE_ITEM_COMPOTISION_INFO = 76;
		/** 花壇 (the interiors 78-81 and 84-87 are drawn as two ranges) */
		public const int TYPE_INTERIOR_SELECT_KADAN = 81;
		/** 柱 (talk draws characters 75..this with "さん"; interiors 84-87) */
		public const int TYPE_INTERIOR_SELECT_HASHIRA = 84;
		/** 創作ﾎﾟｲﾝﾄ限界UP: its parameter frame sits at 88, 18 above the next at 106 */
		public const int TYPE_SPECIAL_MINI_MAKE_LIMIT_UP = 88;
		/** SYSTEMウィンドウ (MakeSystemMenuWindowForm makes type 90) */
		public const int TYPE_SYSTEM_MENU = 90;
		/** ｱｲﾃﾑﾎﾞｰﾅｽ: its text sits at 92, 4 below the frame at 88 */
		public const int TYPE_SPECIAL_MINI_USE_ITEM_BONUS = 92;
		/** 店員にｱｲﾃﾑの店員一覧 (MakeClerkUseItemListForm) */
		public const int TYPE_CLERK_USE_ITEM_LIST = 94;
		/**
		 * The shop's items 95-101 give materials 115-121 (so 116, 118, 119 below); the items 95, 97,
		 * 98, 99, 101 are named by five of these constants (with 96 and 100 as numbers).
		 */
		/** 産地経験値: row 95 has no soft keys, like the other result windows */
		public const int TYPE_PRODUCTION_GET_EXP = 95;
		/** コンクールの宝箱: row 98 has the soft label 3 its update reads */
		public const int TYPE_GET_CONCOUR_TRESURE_RESULT = 98;
		/** レシピ強化: row 97 is the only row with soft label 40 (強化), which its update reads; the
		 *  contest reward sets save_.ints[97] that the making reads as ints[TYPE_KYOUKA_RECIPE] */
		public const int TYPE_KYOUKA_RECIPE = 97;
		/** レシピラボ: the item use is capped at this number, so 99 */
		public const int TYPE_RECIPE_LABO = 99;
		/** 強化コース: the contest flash runs from 100 to this, so 101 */
		public const int TYPE_SELECT_KYOUKA_COURSE = 101;
		/** ラボ成功 (_draw3's case 0x67) */
		public const int TYPE_LABO_EVENT_OK = 103;
		/** ラボ挑戦 (_draw3's case 0x68 "レシピ強化に挑戦") */
		public const int TYPE_LABO_EVENT_CHALLENGE = 104;
		/** パティくじ (_draw3's case 0x6c is the lottery menu, this is the slot) */
		public const int TYPE_GATYA = 106;
		/** パティくじのメニュー (_draw3's case 0x6c) */
		public const int TYPE_GATYA_MENU = 108;
		/** オススメのメニュー (_draw3's case 0x6d) */
		public const int TYPE_SELECT_OSUSUME_MENU = 109;
		/** 当店のオススメに設定する詳細 (MakeSelectOsusumeMyshopDetailWindow makes type 111 from the list 110;
		 *  the update of the detail windows sets the recommended sweets for this type on OK) */
		public const int TYPE_SELECT_MY_SHOP_OSUSUME_SWEETS = 111;
		/** 自分の姿: 上半身 / 下半身 / 頭 / メニュー (the factories make 114 and 115) */
		public const int TYPE_CHARA_MAKE_UPPER = 112;
		public const int TYPE_CHARA_MAKE_LOWER = 113;
		public const int TYPE_CHARA_MAKE_HEAD = 114;
		public const int TYPE_CHARA_MAKE = 115;
		/** サーバー時刻の取得: material 116 */
		public const int TYPE_GET_SERVER_TIME = 116;
		/** ﾁｹｯﾄ入手: material 118 */
		public const int TYPE_SPECIAL_MINI_WINDOW_GET_TICKET = 118;
		/** インストールボーナスの会話: material 119 */
		public const int TYPE_TALK_INSTALL_BONUS = 119;
		/** 礼包 (three pages; pushed as new SubForm(123)) */
		public const int TYPE_GIFTBAG = 123;
		/** 通信エラー(再接続中): Main pushes new SubForm(124); configData_ has a row for it */
		public const int TYPE_CONECTERROR = 124;
		#endregion

		#region メニューID (MENU_STR の添字)
		public const int MAINMENU_ID_COMMAND = 13;          // コンクール
		public const int MAINMENU_ID_RECIPE = 20;           // 商品一覧
		public const int MAINMENU_ID_RECIPE_SETTU = 19;     // 菓子創作
		public const int MAINMENU_ID_CHECK_STOCK = 21;      // 食材強化
		public const int MAINMENU_ID_SHELF = 22;            // 店内の棚
		public const int MAINMENU_ID_STAFF_MANAG = 24;      // 産地変更
		public const int MAINMENU_ID_ID_GO_MOVE_SALE = 25;   // ショップ
		public const int STR_INVEST = 27;                   // 経営計画
		public const int MAINMENU_ID_SERCH = 28;            // お客一覧
		public const int MAINMENU_ID_PROFILE = 29;          // 店舗情報
		public const int MAINMENU_ID_SET_EMPLOYEE = 30;     // 店員教育２ (店員一覧)
		public const int MAINMENU_ID_ID_GO_SYUGYOIN = 31;    // 店員教育
		public const int MAINMENU_ID_RENAME = 32;           // 改名
		public const int MAINMENU_ID_DELETE = 33;           // 消去
		public const int MAINMENU_ID_ID_MY_HOME = 34;        // ﾎｰﾑﾍﾟｰｼﾞ (never added to a menu)
		public const int MAINMENU_ID_ID_GO_MOVE_SALE_LOG = 35;  // 販売ログ
		public const int MAINMENU_ID_JUCHU_RIREKI2 = 41;    // 移動販売
		public const int MAINMENU_ID_ID_JUCHU_RIREKI_NEW = 42;  // 営業履歴
		public const int MAINMENU_ID_POWER = 43;            // 菓子殿堂
		public const int MAINMENU_ID_ADDINGREDIENT = 44;    // ｱｲﾃﾑ合成
		public const int MAINMENU_ID_EQUIP = 47;            // 店員にｱｲﾃﾑ
		#endregion

		#region 定数
		public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";
		/** the header of the mini window telling a production site learnt a skill */
		public const string SPECIAL_TOP_GET_NEW_PRODUCT_SKILL = "産地ｽｷﾙ習得";
		/** talk character: the player's own avatar (save ints 125-136 are the award flags, 131 the 9th) */
		public const int HUMAN_ID_MYSELF = 131;
		/** the sampling ends (and the interior yane reads save int 195) */
		public const int SAMPLING_END_FRAME = 195;
		/** the frames the judging of the own sweets takes: 50+50+30+100+50+30+100+50+this = 790 */
		public const int TIME_CHECK_MY = 330;
		/** the height of the item use window (the background of resCom_ 288) */
		public const int ITEM_USE_WINDOW_H = 300;
		/** the largest appearance point of a sweets (the taste's is 500) */
		public const int RANKING_CLERK_1 = 500;
		/** the lottery reel: ten rows of slotStep */
		public const int REEL_LENGTH = 320;
		internal const double GAUGE_MAG_BONUS_LOW = 0.9d;
		internal const double GAUGE_MAG_BONUS_MIDDLE = 1.2d;
		internal const double GAUGE_MAG_BONUS_HIGH = 1.5d;
		/** the area the touch pad covers in the contest and sale screens */
		public const int VIEW_X = 0;
		public const int VIEW_Y = 0;
		/** the x of the left spot light for the hundred frames before the winner shows */
		internal static readonly int[] spotLight1_x = MakeSpotLightX();
		#endregion

		#region 共有の状態 (static)
		internal static int selected_ = 0;
		internal static int pageAdjust_ = -1;
		internal static int[] nowAvailCustomerList_ = new int[0];
		public static int nowSelectThisId_ = 0;
		public static int winnerIs_ = 0;
		public static int orgPoint_A = 0;
		public static int orgPoint_B = 0;
		public static int orgPoint_C = 0;
		public static int comPoint_A = 0;
		public static int comPoint_B = 0;
		public static int comPoint_C = 0;
		public static int rival_1_org_a = 0;
		public static int rival_1_org_b = 0;
		public static int rival_1_org_c = 0;
		public static int rival_1_com_a = 0;
		public static int rival_1_com_b = 0;
		public static int rival_1_com_c = 0;
		public static int rival_1_org_sum = 0;
		public static int rival_1_com_sum = 0;
		public static int rival_2_org_a = 0;
		public static int rival_2_org_b = 0;
		public static int rival_2_org_c = 0;
		public static int rival_2_com_a = 0;
		public static int rival_2_com_b = 0;
		public static int rival_2_com_c = 0;
		public static int rival_2_org_sum = 0;
		public static int rival_2_com_sum = 0;
		public static string RIVAL_SHOP_NAME_1 = string.Empty;
		public static string RIVAL_SHOP_NAME_2 = string.Empty;
		#endregion

		#region フォームの状態
		public int x_;
		public int y_;
		public int page_;
		internal int pagesNum_ = 1;
		internal int frame2_;
		internal int flashFrame_;
		internal int loop_;
		internal int loopCounter_;
		/** the number of frames the form waits (draws nothing) before it runs */
		public int wait_;
		/** the time a touch on this form is ignored from (set by FormManager when it shows again) */
		public long touchInvalidTime_;
		internal bool untilActiveHide_;
		/** the answer of a dialog (the index of the button, -1 when cancelled) */
		public int result_ = -1;
		/** what the form that opened this dialog asked it for */
		public int dialogId_;
		internal string text_;
		internal string[] selectButtons_ = new string[0];
		internal int saveState_;
		internal bool tapjoyDaialog_;
		internal int tapjoySelectKey_ = -1;
		internal string header_;

		// talk
		public int humanCharaIndex_ = -1;
		internal string insteadName_;
		public TextLayout textLay_;
		public string[] textAry_ = new string[0];
		public int textIdx_;
		public int[] eventAnim_ = new int[4];

		// menus
		internal int[][] menus_;
		internal int menuHeight_ = 26;
		internal SubForm submenuParent_;
		internal int submenuIndex_;
		internal int[] drawWindow_tmp;
		internal bool touchCommandCnacel_;
		internal int moveMedalSelectIn = -1;
		internal int screenAllOffSet;

		// clerks
		internal bool charaStatusDrawFlag_;
		internal bool charaLevelFlag_;
		internal bool charaLevelResultFlag_;
		internal bool selectClerkFlag_;
		internal bool clerkDetailNow_;
		internal int levelSelectNow_;
		internal int infoSelectNow_;
		internal int availableClerkSelect_;
		internal int availableClerkSelectNow_;
		internal Human tempItemClerk = new Human();
		internal int[] nowItemEffClerk = new int[6];
		internal int[] nowClerkEffected = new int[3];
		internal int nowItemMake;
		internal int nowItemSpeed;
		internal int nowItemCharge;
		internal int nowItemMake_Limit;
		internal int nowItemSpeed_Limit;
		internal int nowItemCharge_Limit;

		// education
		internal Human educateHuman_ = new Human();
		internal int educateNow_;
		internal int educateDrawUpStatus_;
		internal int educateDrawFukidashi_;
		internal int educateBefore_make_;
		internal int educateBefore_speed_;
		internal int educateBefore_charge_;
		internal int educateUp_make_;
		internal int educateUp_speed_;
		internal int educateUp_charge_;
		internal int[] param_ret;

		// materials and items
		internal int[] nowItemEff = new int[10];
		internal int[] nowMaterialEffected = new int[5];
		internal int nowItemExp;
		internal int materialLvUpTimer_;
		internal int sortSelectNow_;
		internal int recipePage_;
		internal int proSelect_;
		internal string[] skillNameRet = new string[2];

		// contest
		internal Human commentHuman = new Human();
		internal Sweets winSweets;
		internal Sweets winSweets2;
		internal int contestOkashiSelectNow_;
		internal Shelf tempChangePrepareShelf_;
		internal int VIEW_W = 240;
		internal int VIEW_H = 240;

		// award ranking
		internal int nowRank;
		internal int award_point;
		internal bool drawRankNewRecord_;

		// clear points
		internal string[] edItems_;
		internal long[] edPoints_;
		internal long[] edEffectPoints_;

		// logs
		internal bool setLogLatest_;
		internal int[] logStrX_ = new int[25];
		internal int[] logStrY_ = new int[25];
		internal string[] logStrString_ = new string[25];

		// the move sale result: the sale level before and after the experience
		internal int result_before_lv;
		internal int result_new_lv;

		// treasure
		internal int tresureFukidashiX_;
		internal int tresureFukidashiY_;

		// lottery
		internal int slotStep = 32;
		internal int slotScroll_;
		internal double slotSpeed_;
		internal double slotStopTimeSpeed_;
		internal bool slotPrepare_;
		internal bool slotResultNow_;
		internal bool slotUseCost_;
		internal bool[] slotRankUp_ = new bool[5];
		internal int[] slotEffectFrame_ = new int[5];
		internal int[] tempSlotItem = new int[4];
		internal int showRankUpTutMessage_;

		// labo
		internal readonly int LABO_CHALLENGE_END_FRAME = 90;
		internal readonly int LABO_OK_END_FRAME = 100;
		internal readonly int LABO_NG_END_FRAME = 110;

		// communication
		internal java.lang.JThread th_;
		internal int threadState_;
		internal GameDataRecord send_;
		internal system.friend.ui.FriendData friendData_;
		internal bool networkInfo_;
		internal int value1_;
		internal int processStep_;
		internal FormBase nextForm_;
		internal bool gotoshopFlag_;

		// mail
		internal readonly int view_MailList = 0;
		internal readonly int view_OpenMail = 1;
		internal int view_id;
		internal readonly int mail_LeftBtn = 0;
		internal readonly int mail_RightBtn = 1;
		internal Mail mail_clicked;
		internal int draw_;

		// the pad (its bar takes room from the menus)
		internal global::surface.GamePad pad_ = global::surface.GamePad.GetInstance();
		#endregion

		#region コンストラクタ
		/** the state every Make* factory starts from: a form at 0,0 with the talk text layout */
		public SubForm() : base(4)
		{
			x_ = 0;
			y_ = 0;
			select_ = 0;
			page_ = 0;
			humanCharaIndex_ = -1;
			textIdx_ = 0;
			textLay_ = new TextLayout();
			textLay_.SetSize(172f, 60f);
			textLay_.SetSpeed(3000);
			textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			textLay_.SetLineSpace(4);
		}

		public SubForm(int type) : this()
		{
			type_ = type;
		}

		/** a menu at x, y; pushed by a menu it is a sub menu that follows the row it came from (the command menu 3 is the root) */
		public SubForm(int type, int x, int y) : this(type)
		{
			x_ = x;
			y_ = y;
			SubForm parent = FormManager.GetInstance().GetProcessingForm() as SubForm;
			if (type != 3 && parent != null && parent.IsMenu())
			{
				submenuParent_ = parent;
				submenuIndex_ = parent.select_;
			}
		}
		#endregion

		/** the command button of AppData, for this form */
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor)
		{
			return apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, frame_);
		}

		/** a white-edged red title centred at x */
		public static void DrawBoldString(Graphics g, int x, int y, string str)
		{
			g.SetColor(255, 255, 255);
			g.DrawString(str, x + 1, y, 2);
			g.DrawString(str, x - 1, y, 2);
			g.DrawString(str, x, y + 1, 2);
			g.DrawString(str, x, y - 1, 2);
			g.SetColor(255, 0, 0);
			g.DrawString(str, x, y, 2);
		}

		public static void FillRect(Graphics g, int x, int y, int width, int height, int color)
		{
			g.SetColor(color);
			g.FillRect(x, y, width, height);
		}

		/** the touch value of a setting: the setting's code with the value in the low bits */
		public static int Tv(int code, int value)
		{
			return code | value;
		}

		/** the bonus of using many items at once: 1 = x1.2, 2 = x1.5, 3 = x2 */
		public static int GetNowBonus(int amount)
		{
			if (amount >= 50)
			{
				return 3;
			}
			if (amount >= 30)
			{
				return 2;
			}
			if (amount >= 10)
			{
				return 1;
			}
			return 0;
		}

		/** 0 = the roles are fine, 1 = nobody in the hall or the kitchen, 2 = more than 4 in the hall or 3 in the kitchen */
		public int CheckClerkRoleOK()
		{
			int hall = 0;
			int kitchen = 0;
			for (int i = 0; i < GameForm.clerkManage_.Length; i++)
			{
				if (GameForm.clerkManage_[i] < 0)
				{
					continue;
				}
				Human clerk = GameForm.SeekClerkFromId(GameForm.clerkManage_[i]);
				if (clerk == null)
				{
					continue;
				}
				if (clerk.role_ == 2)
				{
					hall++;
				}
				else
				{
					kitchen++;
				}
			}
			if (hall + kitchen >= 2 && (hall == 0 || kitchen == 0))
			{
				return 1;
			}
			if (hall > 4 || kitchen > 3)
			{
				return 2;
			}
			return 0;
		}

		/** whether the materials of a composition are all at hand */
		public bool CheckCompositable(int itemId)
		{
			if (itemId < 0)
			{
				return false;
			}
			int[] info = MoveItem.GetComposition(itemId);
			for (int i = 0; i + 1 < info.Length; i += 2)
			{
				if (info[i] >= 0 && info[i + 1] > 0 && GameForm.haveEquipItemAll_[info[i]] < info[i + 1])
				{
					return false;
				}
			}
			return true;
		}

		#region アワード
		/** the sum of make, speed and charge of every clerk at work */
		public int CulcAllClerkStatusSum()
		{
			int sum = 0;
			for (int i = 0; i < GameForm.clerkManage_.Length; i++)
			{
				if (GameForm.clerkManage_[i] < 0)
				{
					continue;
				}
				Human clerk = GameForm.SeekClerkFromId(GameForm.clerkManage_[i]);
				if (clerk != null)
				{
					sum += clerk.makingSpeed_ + clerk.speed_ + clerk.charge_;
				}
			}
			return sum;
		}

		/** the sum of the satisfaction levels of every customer met */
		public int CulcAllCustomerLvSum()
		{
			int sum = 0;
			for (int i = 0; i < GameForm.humans_.Size(); i++)
			{
				sum += ((Human)GameForm.humans_.ElementAt(i)).money_lv_;
			}
			return sum;
		}

		/** the sum of the levels of every material at hand */
		public int CulcAllMaterialLvSum()
		{
			int sum = 0;
			for (int i = 0; i < GameForm.materialList_.Size(); i++)
			{
				sum += ((Material)GameForm.materialList_.ElementAt(i)).lv_;
			}
			return sum;
		}

		// the score the first of each award tier (1 local, 2 national, 3 world, 4 galaxy) has
		private static readonly int[] RANKING_TOP_CLERK = { 600, 1500, 3000, 6000 };
		private static readonly int[] RANKING_TOP_SATISFACTION = { 100, 250, 450, 700 };
		private static readonly int[] RANKING_TOP_MATERIAL = { 150, 400, 800, 1400 };

		/** the place among 100 shops of a score against the first's */
		private static int CulcRanking(long score, int top)
		{
			if (score >= top)
			{
				return 1;
			}
			int rank = 100 - (int)(score * 99 / top);
			return rank < 2 ? 2 : rank;
		}

		public int CulcRanking_clerk_score(int tier)
		{
			return CulcRanking(CulcAllClerkStatusSum(), RANKING_TOP_CLERK[tier - 1]);
		}

		public int CulcRanking_satisfaction_score(int tier)
		{
			return CulcRanking(CulcAllCustomerLvSum(), RANKING_TOP_SATISFACTION[tier - 1]);
		}

		public int CulcRanking_material_score(int tier)
		{
			return CulcRanking(CulcAllMaterialLvSum(), RANKING_TOP_MATERIAL[tier - 1]);
		}

		/** the medals an award (1-12, three kinds a tier) gives for a place */
		public int GetAwardRewardMedal(int award, int rank)
		{
			int tier = (award - 1) / 3 + 1;
			if (rank == 1)
			{
				return 30 * tier;
			}
			if (rank <= 3)
			{
				return 20 * tier;
			}
			if (rank <= 10)
			{
				return 10 * tier;
			}
			return 3 * tier;
		}

		/** the premium tickets the first win of an award gives */
		public int GetAwardRewardPremium(int award, int rank)
		{
			int tier = (award - 1) / 3 + 1;
			return rank == 1 ? tier * 2 : tier;
		}
		#endregion

		#region コンクール
		/** what the host says before a contest */
		public string GetConcourInfo(int concourId)
		{
			Concours concours = new Concours(concourId, GameForm.nowConcourLv_);
			string text = LT("「<0>」に参加します!!<br>出品するお菓子を選びましょう。", Concours.GetName(concourId));
			if (!string.IsNullOrEmpty(concours.caption_))
			{
				text += "\t" + concours.caption_;
			}
			return text;
		}

		/** the final contest is won when all three judges are beaten */
		public bool LastWin()
		{
			return Judge_1.hp_ <= 0 && Judge_2.hp_ <= 0 && Judge_3.hp_ <= 0;
		}

		public static void InitSmokeConcAll()
		{
			for (int i = 0; i < smokeConc_.Length; i++)
			{
				smokeConc_[i] = 0;
				smokeConcX_[i] = 0;
				smokeConcY_[i] = 0;
			}
		}

		/** a puff of smoke where a judge fell (each call adds one, a little apart) */
		public void SetSmokeConc(int x, int y)
		{
			for (int i = 0; i < smokeConc_.Length; i++)
			{
				if (smokeConc_[i] == 0)
				{
					smokeConc_[i] = 1;
					smokeConcX_[i] = x - 20 + AppData.Random(40);
					smokeConcY_[i] = y - 10 + AppData.Random(20);
					return;
				}
			}
		}

		public void UpdateSmokeConc()
		{
			for (int i = 0; i < smokeConc_.Length; i++)
			{
				if (smokeConc_[i] > 0)
				{
					smokeConc_[i]++;
					if (smokeConc_[i] > 15)
					{
						smokeConc_[i] = 0;
					}
				}
			}
		}

		public void DrawSmokeConc(Graphics g)
		{
			for (int i = 0; i < smokeConc_.Length; i++)
			{
				if (smokeConc_[i] > 0)
				{
					AppData.resCom_.DrawSeb(g, smokeConcX_[i], smokeConcY_[i], 348, (smokeConc_[i] - 1) / 3);
				}
			}
		}

		/** the hit points of the three judges, as bars above them */
		public void DrawJudgeHp(Graphics g, int offsetY)
		{
			DrawHpBar(g, 40, 44 - offsetY, Judge_1.hp_, judge1_maxHp);
			DrawHpBar(g, 96, 44 - offsetY, Judge_2.hp_, judge2_maxHp);
			DrawHpBar(g, 152, 44 - offsetY, Judge_3.hp_, judge3_maxHp);
		}

		/** the whole judges' strength left, as one bar under the title */
		public void DrawConcourHp(Graphics g, int offsetY)
		{
			int hp = Judge_1.hp_ + Judge_2.hp_ + Judge_3.hp_;
			int max = judge1_maxHp + judge2_maxHp + judge3_maxHp;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("HP", 18, 30 - offsetY);
			DrawHpBar(g, 40, 32 - offsetY, hp, max, 160);
		}

		private static void DrawHpBar(Graphics g, int x, int y, int hp, int max)
		{
			DrawHpBar(g, x, y, hp, max, 48);
		}

		private static void DrawHpBar(Graphics g, int x, int y, int hp, int max, int width)
		{
			g.SetColor(40, 40, 40);
			g.FillRect(x, y, width, 6);
			if (max > 0 && hp > 0)
			{
				int w = (int)((long)(width - 2) * hp / max);
				g.SetColor(hp * 4 > max ? Graphics.GetColorOfRGB(80, 220, 80) : Graphics.GetColorOfRGB(240, 60, 40));
				g.FillRect(x + 1, y + 1, w, 4);
			}
		}

		private static int[] MakeSpotLightX()
		{
			// the lights sweep over the stage and close in on the centre
			int[] x = new int[100];
			for (int i = 0; i < x.Length; i++)
			{
				double swing = System.Math.Sin(i * System.Math.PI / 25.0) * 40.0 * (1.0 - i / 100.0);
				x[i] = 60 + (int)swing;
			}
			return x;
		}
		#endregion
	}
}
