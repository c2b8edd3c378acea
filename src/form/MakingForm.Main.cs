/*
 * MakingForm.Main.cs
 * The main part of the sweets making screen: the state the other parts of MakingForm share, for
 * the creation of a new recipe (mode 0, MAKE_MODE_RECIPE) and for the hall-of-fame challenge
 * (mode 1, MAKE_MODE_CONCOUR_SELECT, judges eat the sweets; mode 2 is its survival variant), the
 * constants the parts name, the constructor and Init, and the methods the parts and the other
 * classes call but no part declares.
 *
 * Static or instance: a member is static where another class (Sweets, SubForm, GameForm, Dendou,
 * ComboPopup) or a static method of a part reaches it, and an instance member where only the
 * instance code of the parts uses it. There is one MakingForm (AppData.frmMaking_).
 */
namespace form
{
	using bririlin.unity.ui;
	using data;
	using game;
	using main;

	public partial class MakingForm : MyFormBase
	{
		#region 定数
		// Values worked out from the code (each one fits every place that names it):
		// - NEHUDA_FRAME 65, SHOW_WAIT_RESULT_TIME 55, USE_SKILL_WAIT 56, ATTACK_TIME_ZURE 61,
		//   SKILL_USE_X 105: the material -> item table of the menu list (MakingForm.ScreenDraw) is the same
		//   table as GameForm_prod's second one (39->65, 47->55, 48->56, 53->61, 118->105).
		// - SKILL_USE_Y 180, NEXT_SURVIVAL_LIMIT_TIME 120: the grade steps 350/300/240/_/_/80/40 and
		//   250/200/150/_/100 (MakingForm.StateAndChance), and the debug rows 110/_/_/140/.../_/190/200 (MakingForm.RewardsAndTouch);
		//   NUNO_OPEN_MAX 130 is the row between (and the left edge of the list, x 129/130).
		// - FALL_Y_ZURE 18: the help flags save_.ints[_], 19, 24 of the first makings; the clip
		//   y = 14 + 4 of the texture bar; the sauce effect shown from frame 3 to 17/18.
		// - STATUS_UP_TIME 95: the box counters at x _/145/195 whose boxes land at 117/167/217.
		// - SET_AFTER_WAIT_TIME 33: the list text row (the highlight bar of a row is at y 33).
		// - DONT_SHOW_TIYOKO_COUNT 30: the debug row after y 20, and a wait of about a second.
		// - DENDOU_GAUGE_MAX 396: the full gauge of DrawManzokuGauge.
		// - LAND_Y 222: the row of the medal and box counters (172 + 41 + 9), where they land.
		// - MAKE_MODE_RECIPE 0: GameForm opens the making of a recipe with ChangeMakingMode(0);
		//   MAKE_MODE_CONCOUR_SELECT 1: the hall of fame is mode 1 (jobs.md).
		// - MAIN_ONLY_FLAG true: with false the base sweets could never be followed by toppings.
		// - SMOKE_AMOUNT 1: ResetEvolvedSmoke puts every puff on the same place.
		// - VIEW_X/VIEW_Y 0 and scale_ 60: GetGameWidth() * 100 / 60 of the offscreen layout is
		//   (width - VIEW_X) * 100 / scale_; the making screen has no band above it.
		// - screenAllOffSet 38: the list rows start at the top of the list clip (y 28) and the touch
		//   of OnTouchCamera finds row 0 there.
		// Chosen (nothing in the code pins them): ADJ_OKASHI_Y 0, MAKING_HELP_WAIT 30,
		// NEHUDA_CHANGE_END_FRAME 10, the Y_ADJUST entries 0 (the 240x240 layout), the like tables.
		public const int ADJ_OKASHI_Y = 0;
		public const int ATTACK_TIME_ZURE = 61;
		public const int DENDOU_GAUGE_MAX = 396;
		public const int DONT_SHOW_TIYOKO_COUNT = 30;
		public const int FALL_Y_ZURE = 18;
		public const int LAND_Y = 222;
		public const bool MAIN_ONLY_FLAG = true;
		public const int MAKE_MODE_RECIPE = 0;
		public const int MAKE_MODE_CONCOUR_SELECT = 1;
		public const int MAKING_HELP_WAIT = 30;
		public const int NEHUDA_CHANGE_END_FRAME = 10;
		public const int NEHUDA_FRAME = 65;
		public const int NEXT_SURVIVAL_LIMIT_TIME = 120;
		public const int NUNO_OPEN_MAX = 130;
		public const int SET_AFTER_WAIT_TIME = 33;
		public const int SHOW_WAIT_RESULT_TIME = 55;
		public const int SKILL_USE_X = 105;
		public const int SKILL_USE_Y = 180;
		public const int SMOKE_AMOUNT = 1;
		public const int STATUS_UP_TIME = 95;
		public const int USE_SKILL_WAIT = 56;
		public const int VIEW_X = 0;
		public const int VIEW_Y = 0;

		/// <summary>画面の縦位置の補正 (添字ごと)</summary>
		public static int[] Y_ADJUST = new int[17];

		/// <summary>作る種類 (GetNowMode の値)</summary>
		public static class MODE
		{
			public const int NORMAL = MAKE_MODE_RECIPE;
		}

		/// <summary>一覧に一度に出す行数 (キー操作の listShowMax と同じ 6 行)</summary>
		private const int LIST_SHOW_LINES = 6;
		/// <summary>審査員が入ってくる位置、止まる位置、歩く速さ (1/100 ドット)、好みを 1 つ話す時間</summary>
		private const int JUDGE_ENTER_X = 172;
		private const int JUDGE_STOP_X = 57;
		private const int JUDGE_WALK_SPEED = 150;
		private const int JUDGE_LIKE_FRAME = 30;
		/// <summary>同時に出せる「+n」と花火の数、出ている時間</summary>
		private const int UP_EFFECT_MAX = 8;
		private const int UP_EFFECT_FRAME = 20;
		private const int UP_HANABI_FRAME = 12;
		#endregion

		#region 共有の状態 (他のクラスと static メソッドから)
		public static MakingForm instance_;
		/// <summary>状態ごとの左右ソフトキー (AppData.softLabels_ の添字)。状態 0 は 詳細 / 戻る</summary>
		public static int[][] softLabels_ = new int[][] { new int[] { 19, 3 } };
		public static int makingMode_;

		// 選んでいる分類 (0 皿, 1 ﾒｲﾝ, 2 ﾃﾞｺ, 3 ｼﾛｯﾌﾟ, 4 仕上げの店員) と行
		public static int selectCategory_;
		public static int select_;
		public static int listDishNow_;
		public static double logCameraY;
		public static double logTouchScrollSlide_;
		public static bool adjustLogCamera_;

		// 材料とトッピング
		public static int costMax_;
		public static int costNow_;
		public static bool mainOkashiUse;
		public static bool dishSauce_;
		public static bool notUseBigMaterial;
		public static bool first_init = true;
		public static int nowTurn_;
		public static string nowTurnInfoString_ = string.Empty;
		public static int[] makeOrder_ = new int[9];
		public static bool okashiSetWait_;
		public static bool okashiSetWaitAdvance_;
		public static int forceEndWait_;
		public static int dontShowTiyokoMessage_;
		public static int nowSauceWaitTime_;
		public static int nowSauceTimeEla_;
		public static int nowSauceElementAt_;
		public static int nowSauceId_;
		public static bool nowDrawSauceBox_;
		public static int calory_frame;
		public static int before_calory;
		public static int comboAmountNow_;
		public static bool sweetsComboCantSelect_;
		public static int drawEvolvedSmoke_;
		public static int[][] evolvedSmoke_ = NewTable(SMOKE_AMOUNT, 2, 0);

		// チャンスと結果
		public static int chance_;
		public static bool chanceMode_;
		public static bool redFlash_;
		public static bool resultNow_;
		public static int selectResult_;
		public static int medalAmount_;

		// 値札 (ねふだ) が新しい値段まで動く
		public static int nehudaChangeFrame_;
		public static float nehudaChanging_;
		public static float nehudaPlusAmount_;
		public static int nehudaTerminal_;

		// パラメータの上昇表示
		public static int statusUpAppearance_;
		public static int statusUpTaste_;
		public static int statusUpFlavor_;
		public static int old_statusUpAppearance_;
		public static int old_statusUpTaste_;
		public static int old_statusUpFlavor_;
		public static int statusUpDrawTime_;
		public static int statusDrawY_;
		public static int paramUpTime_;
		public static int paramUpOffY_;
		/// <summary>上昇表示の浮き上がり (20 - paramUpTime_ 番目、0 から 20)。選んだ値</summary>
		public static int[] paramFuwa = { 0, 2, 4, 6, 8, 9, 10, 10, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 1, 0, 0 };
		public static int param1_y_zure;
		public static int param2_y_zure;
		public static int param3_y_zure;
		public static int param1_y_zure_time;
		public static int param2_y_zure_time;
		public static int param3_y_zure_time;
		public static bool newRecord_app;
		public static bool newRecord_tas;
		public static bool newRecord_fla;
		public static int temp_boost_app;
		public static int temp_boost_tas;
		public static int temp_boost_fla;

		// 仕上げの店員
		public static Human useSkillHuman_ = new Human();
		public static int useSkillBeforeWait_ = -1;
		public static bool clerkAttackNow_;
		public static Judge judgeMan = new Judge(0, 0, Judge.ID_MAN, 0);
		public static Judge judgeWoman = new Judge(0, 0, Judge.ID_WOMAN, 0);

		// 殿堂
		public static bool dendouNow_;
		public static int nowDendouDiff_;
		public static int nowDendouType_;
		public static int nowDendouFeature_;
		public static int dendouJudgeMax_;
		public static int dendouJudgeNowStage_;
		public static int[] dendouJudge1_like = NewLine(4, -1);
		public static int[] dendouJudge2_like = NewLine(4, -1);
		public static int[] dendouJudge3_like = NewLine(4, -1);
		public static int[] dendouJudge4_like = NewLine(4, -1);
		public static int[] dendouJudge5_like = NewLine(4, -1);
		public static bool dendou_eat_wait;
		public static bool eraseDendouSweets_;
		public static int dendou_manzoku_gauge;
		public static int dendou_manzoku_gauge_bure;
		public static int dendouManzokuAmount_;
		public static int[] dendouUpEffect_ = NewLine(5, -1);
		public static int[] dendouUpSize_ = NewLine(5, -1);
		public static int nunoZureX_;
		public static int nunoZureAccel_;
		public static int nunoOpenWait_ = -1;
		public static int nunoCloseWait_ = -1;
		public static int dendouEndWaitCount_ = -1;
		public static int dendouNowGetMedal_;
		public static int dendouNowGetBoxBlond_;
		public static int dendouNowGetBoxSilver_;
		public static int dendouNowGetBoxGold_;
		/// <summary>獲得した宝箱の中身と箱の種類 (Dendou.DENDOU_BOX_KIND_*)、空きは -1。SubForm の結果表と同じ 300 個</summary>
		public static int[] dendouBoxItemId = NewLine(300, -1);
		public static int[] dendouBoxKind = NewLine(300, -1);
		public static bool yameruNow_;
		public static bool yameruNow2_;
		public static bool dropOut_;
		public static bool dendouFailedNow_;

		// サバイバル
		public static bool dendouNowSurvival_;
		public static int dendouSurvivalRestTime_;
		public static int nextMaterialAddTime_;
		public static int nowSuvScore_;
		/// <summary>次に届く材料 (id_ 0 ならなし)。GameForm が CopyMaterial で入れる</summary>
		public static Material nextMaterial = new Material();

		// 上がったメダル・宝箱の「+n」と花火
		private static int[] upEffectAmount_ = new int[UP_EFFECT_MAX];
		private static int[] upEffectX_ = new int[UP_EFFECT_MAX];
		private static int[] upEffectY_ = new int[UP_EFFECT_MAX];
		private static int[] upEffectFrame_ = NewLine(UP_EFFECT_MAX, -1);
		private static int[] upHanabiX_ = new int[UP_EFFECT_MAX];
		private static int[] upHanabiY_ = new int[UP_EFFECT_MAX];
		private static int[] upHanabiFrame_ = NewLine(UP_EFFECT_MAX, -1);

		/// <summary>作っているお菓子 (Sweets のもの)</summary>
		public static Sweets temp_sweets
		{
			get { return Sweets.GetInstance(); }
		}
		#endregion

		#region フォームの状態
		public int mode_;
		public int state_;
		public int frame_;
		public int frameSkipMakingForm_ = 1;
		public int VIEW_W;
		public int VIEW_H;
		public int scale_ = 60;
		public int screenAllOffSet = 38;
		public Offscreen offGameScreen_;
		public bool resetOffscreen_;
		public float BTNtime;
		public bool finishDialog_;
		public bool gotoWairoShop;
		public bool show_detail;
		public int texSweetFrame_;
		public int first_trend_draw;
		public int comboMakeWait_;
		public int turnChangeFrame_;
		public int waitHelpFirstSet_;
		public int waitHelpFirstSetOther_;
		public int sause_water_visible;
		public int nehuda_off_frame;
		public int nehuda_off_y;
		public int setAfterWait_;
		public int endCount_;
		public bool endPrepare_;
		public int endWaitCount_ = -1;
		public int endWaitCountAllSet_;
		public int nowSelectCleak;
		public Judge judgeChild = new Judge(0, 0, Judge.ID_CHILD, 0);
		public Judge judgeChiyoko = new Judge(0, 0, Judge.ID_CHIYOKO, 0);
		/// <summary>お菓子を並べ替えて組み合わせを試す作業用</summary>
		public Sweets tempSweets = new Sweets();
		/// <summary>ﾛｰﾃﾞｨﾝｸﾞの点を進める数 (フォームマネージャーのフレーム)</summary>
		private int draw_
		{
			get { return formMan_.loopCounter_; }
		}

		// 一覧
		public int listDecoNow_;
		public int listMainNow_;
		public int listSauceNow_;
		public int listMax_;
		public int listShowAmount_ = LIST_SHOW_LINES - 1;
		public int scrollValue_;
		public int beforeScrollValue_;
		public int nowSelectCategory;
		public int beforeSelectCategory;
		public int nowSelectCategory_;
		public int beforeSelectCategory_;
		public int beforeSelectList_;
		public int nowMainSelect = -1;
		public int beforeMainSelect = -1;
		public int nowDecoSelect = -1;
		public int beforeDecoSelect = -1;
		public int nowSauceSelect = -1;
		public int beforeSauceSelect = -1;
		public Material tempMaterialList_ = new Material();
		public Material tempMaterialName_ = new Material();
		public int nowSelectMaterialSweet_;
		public int nowSelectMaterialTex_;
		public int nowSelectMaterilCost_;
		/// <summary>浮き沈み (frame_ / 2 番目)。選んだ値</summary>
		public int[] fuwafuwa = { 0, 1, 2, 2, 1, 0 };

		// タッチ
		public double logTouchScroll_;
		public int logTouchScrollSlideFrame_;
		public bool logSlideOn_;
		public int invalidDragInTouch;
		public bool invalidTouchArrow_;
		public bool dragNow_;
		public bool moveSelect_;
		public int moveSelectStack;
		public bool touchAndStop_;
		public bool readyToDecide_;
		public int androidExpand;
		public int effect_x = -9999;
		public int effect_y = -9999;
		public bool drawEffect_;

		// 仕上げの店員
		public int selectClerk_;
		/// <summary>店員 (clerkManage_ の 6 枠) ごとの仕上げの進み</summary>
		public int[] cleckAttackTurn = new int[6];
		public Human attackClerk = new Human();
		public bool clerkAttackNow2_;

		// 殿堂
		public Human D_Chara_1 = new Human();
		public bool dendouFirstInit_ = true;
		public int dendouJudge1_id;
		public int dendouJudge2_id;
		public int dendouJudge3_id;
		public int dendouJudge4_id;
		public int dendouJudge5_id;
		public int dendouNowBorder_;
		public int dendouSaitenFrame_ = -1;
		public int dendouResultNow_ = -1;
		public bool dendouShowResult_;
		public bool resultDendou_;
		public bool daimanzokuFlag_;
		public int manzokuFrame_ = -1;
		public int slide_x;
		public int slide_accel;
		public int bottom_slide_x;
		public int bottom_slide_accel;
		public int addBurstMedal_1;
		public int addBurstMedal_2;
		public int addBurstBox_blond;
		public int addBurstBox_silver;
		public int addBurstBox_gold;
		public int drawMedalFrame_;
		public int drawMedalFrameBure_;
		/// <summary>飛んでいるメダルと宝箱 (Effect の id_ 3 がメダル、5 銅 6 銀 7 金の箱)</summary>
		public java.util.Vector effectDendouBurstMedal_ = new java.util.Vector();
		public int[] rewardDendouMedal = new int[2];
		public int dendou_err_type;
		public int dendou_err_1;
		public int dendou_err_2;
		public long realTime_;

		// 審査員の種類 (0 から 11、SetdendouLike の case) ごとの好み 6 つ。値は GameForm.CulcDendouNeedParam
		// の数える好みの番号 (0 甘い 1 ﾁｮｺ 2 やわらか 3 かため 4 和風 5 高さ 6 ﾌﾙｰﾂ 7 色 8 苦い 9 ｸﾘｰﾑ 10 温
		// 11 冷 12 濃厚 13 豪華 14 素朴)。コードに表はないので選んだ値: 種類ごとに 3 つずつずらし、どの好みも
		// 誰かが持つ
		public int[] dendou_10_m_like = { 0, 1, 2, 3, 4, 5 };
		public int[] dendou_10_f_like = { 3, 4, 5, 6, 7, 8 };
		public int[] dendou_20_m_like = { 6, 7, 8, 9, 10, 11 };
		public int[] dendou_20_f_like = { 9, 10, 11, 12, 13, 14 };
		public int[] dendou_30_m_like = { 12, 13, 14, 0, 1, 2 };
		public int[] dendou_30_f_like = { 0, 2, 4, 6, 8, 10 };
		public int[] dendou_40_m_like = { 1, 3, 5, 7, 9, 11 };
		public int[] dendou_40_f_like = { 2, 4, 6, 8, 10, 12 };
		public int[] dendou_50_m_like = { 3, 5, 7, 9, 11, 13 };
		public int[] dendou_50_f_like = { 4, 6, 8, 10, 12, 14 };
		public int[] dendou_60_m_like = { 5, 7, 9, 11, 13, 0 };
		public int[] dendou_60_f_like = { 6, 8, 10, 12, 14, 1 };
		#endregion

		public MakingForm() : base(3)
		{
			instance_ = this;
		}

		/// <summary>開くたびに呼ばれる。作るお菓子と画面の状態を最初に戻す (殿堂の設定は開く前に決まっている)</summary>
		public override bool Init()
		{
			base.Init();
			if (offGameScreen_ != null)
			{
				offGameScreen_.Dispose();
			}
			offGameScreen_ = Offscreen.CreateOffscreen(this.RenderGameScreen, this.StaticRender, this.GameScreenLayout, 0);
			Sweets.GetInstance().ResetSweets();
			mode_ = GetNowMode();
			state_ = 0;
			frame_ = 0;
			frameSkipMakingForm_ = 1;
			dialog_ = null;
			show_detail = false;
			resultNow_ = false;
			selectResult_ = 0;
			nowTurn_ = 0;
			endCount_ = 0;
			endPrepare_ = false;
			endWaitCount_ = -1;
			endWaitCountAllSet_ = 0;
			nowSelectCleak = 0;
			setAfterWait_ = 0;
			dishSauce_ = false;
			notUseBigMaterial = false;
			waitHelpFirstSet_ = 0;
			waitHelpFirstSetOther_ = 0;
			listDecoNow_ = 0;
			listMainNow_ = 0;
			listSauceNow_ = 0;
			selectClerk_ = 0;
			for (int i = 0; i < cleckAttackTurn.Length; i++)
			{
				cleckAttackTurn[i] = 0;
			}
			useSkillBeforeWait_ = -1;
			useSkillHuman_.exist_ = false;
			clerkAttackNow_ = false;
			clerkAttackNow2_ = false;
			dendouFirstInit_ = true;
			dendouSaitenFrame_ = -1;
			dendouResultNow_ = -1;
			resultDendou_ = false;
			dendou_eat_wait = false;
			// 殿堂の後でも、次に開くまでは殿堂ではない (UpdateDendouAll が毎フレーム true にする)
			dendouNow_ = false;
			AllMaterialUsedInit();
			InitCameraAll();
			InitEffect();
			ChangeState(0);
			return true;
		}

		#region 一覧とソフトキー
		/// <summary>一覧に出す行数 (スクロールの最後の位置は この数 + 1 行が見える所)</summary>
		public void SetListShowAmount()
		{
			listShowAmount_ = LIST_SHOW_LINES - 1;
		}

		/// <summary>殿堂で審査員が食べている間や幕が閉じている間は、ソフトキーを出さない</summary>
		public void SetDendouSoftLabel()
		{
			if (mode_ != 1 && mode_ != 2)
			{
				return;
			}
			if (dendou_eat_wait || !CheckNunoFullOpen())
			{
				SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
			}
		}
		#endregion

		#region 産地のスキル
		// 産地 (save_.ints[38]) ごとの 3 つのスキル (A は Lv2、B は Lv5、C は Lv10 で覚える、SubForm.DevelopWindow)
		// の効果 {種類, 量}。種類は GetProductionSkillAffect の kind: 0 甘さ 1 食感 2 価格 3 温度 4 ｶﾛﾘｰ。
		// 量は GameForm の効果の文から (価格 +40G は 40、ｶﾛﾘｰ -10kcal は -10)。やわらかは食感 -1、
		// カチカチは +1 (tex_ 1 以上が固形)、あまく・あったかは +1、激あま・アツアツは +2、
		// グッと冷やすは -2、苦い・渋い味わいは甘さ -1
		private static readonly int[][] PRODUCTION_SKILL_A = {
			new int[] { 0, 1 }, new int[] { 2, 20 }, new int[] { 3, 1 }, new int[] { 0, -1 },
			new int[] { 4, -20 }, new int[] { 1, -1 }, new int[] { 2, 100 }, new int[] { 2, 120 },
			new int[] { 1, -1 }, new int[] { 0, -1 }, new int[] { 4, -50 } };
		private static readonly int[][] PRODUCTION_SKILL_B = {
			new int[] { 4, -10 }, new int[] { 3, 1 }, new int[] { 0, 1 }, new int[] { 2, 40 },
			new int[] { 0, 1 }, new int[] { 2, 80 }, new int[] { 0, -1 }, new int[] { 4, -60 },
			new int[] { 1, -1 }, new int[] { 3, -2 }, new int[] { 1, -1 } };
		private static readonly int[][] PRODUCTION_SKILL_C = {
			new int[] { 2, 40 }, new int[] { 1, -1 }, new int[] { 1, 1 }, new int[] { 4, -30 },
			new int[] { 1, 1 }, new int[] { 3, 2 }, new int[] { 2, 200 }, new int[] { 0, 2 },
			new int[] { 2, 250 }, new int[] { 4, -100 }, new int[] { 2, 500 } };

		/// <summary>今の産地の覚えたスキルが材料 1 つに足す量 (kind: 0 甘さ 1 食感 2 価格 3 温度 4 ｶﾛﾘｰ)</summary>
		public static int GetProductionSkillAffect(int kind)
		{
			int id = AppData.GetInstance().save_.ints[38];
			if (id < 0 || id >= PRODUCTION_SKILL_A.Length)
			{
				return 0;
			}
			int lv = GameForm.productionLv_[id] + 1;
			int add = 0;
			if (lv >= 2 && PRODUCTION_SKILL_A[id][0] == kind)
			{
				add += PRODUCTION_SKILL_A[id][1];
			}
			if (lv >= 5 && PRODUCTION_SKILL_B[id][0] == kind)
			{
				add += PRODUCTION_SKILL_B[id][1];
			}
			if (lv >= 10 && PRODUCTION_SKILL_C[id][0] == kind)
			{
				add += PRODUCTION_SKILL_C[id][1];
			}
			return add;
		}
		#endregion

		#region 殿堂の設定
		public static void SetDendouDiff(int diff)
		{
			nowDendouDiff_ = diff;
		}

		public static void SetDendouType(int type)
		{
			nowDendouType_ = type;
		}

		public static void SetDendouFeature(int feature)
		{
			nowDendouFeature_ = feature;
		}

		public static void InitDendouEndCheckCount()
		{
			dendouEndWaitCount_ = -1;
		}

		/// <summary>
		/// 審査員を満足させる線 (ゲージ DENDOU_GAUGE_MAX のうち)。難しさと何人目かで上がる。
		/// コードに表はないので選んだ値: 40% + 難しさ x 8% + (何人目 - 1) x 4%、90% まで
		/// </summary>
		public void CulcAndSetDendouBorder()
		{
			int percent = 40 + nowDendouDiff_ * 8 + (dendouJudgeNowStage_ - 1) * 4;
			if (percent > 90)
			{
				percent = 90;
			}
			dendouNowBorder_ = DENDOU_GAUGE_MAX * percent / 100;
		}

		/// <summary>幕を開けるまでの時間: 審査員が歩いてきて、好みを likeNum 個話し終えるまで</summary>
		public int CulcNunoCloseTime(int likeNum)
		{
			int walk = (JUDGE_ENTER_X - JUDGE_STOP_X) * 100 / JUDGE_WALK_SPEED + 1;
			return walk + likeNum * JUDGE_LIKE_FRAME;
		}

		/// <summary>まだ材料の演出、飛ぶメダル・宝箱が残っているか</summary>
		public bool CheckEmit()
		{
			if (!Sweets.GetInstance().CheckAllEffectEnd())
			{
				return true;
			}
			if (addBurstMedal_1 > 0 || addBurstMedal_2 > 0 || addBurstBox_blond > 0 || addBurstBox_silver > 0 || addBurstBox_gold > 0)
			{
				return true;
			}
			return effectDendouBurstMedal_.Size() > 0;
		}
		#endregion

		#region メダルと宝箱
		/// <summary>満足: 銅の宝箱を 1 つ飛ばす</summary>
		public void BurstTresureBoxManzoku()
		{
			addBurstBox_blond++;
		}

		/// <summary>大満足: 銀の宝箱、最後の審査員なら金の宝箱も飛ばす</summary>
		public void BurstTresureBoxDaimanzoku()
		{
			addBurstBox_silver++;
			if (dendouJudgeNowStage_ >= dendouJudgeMax_)
			{
				addBurstBox_gold++;
			}
		}

		/// <summary>出るはずのメダルと飛んでいるメダルを消す</summary>
		public void InitBurstMedal()
		{
			addBurstMedal_1 = 0;
			addBurstMedal_2 = 0;
			drawMedalFrame_ = 0;
			drawMedalFrameBure_ = 0;
			RemoveBurst(3, 3);
		}

		/// <summary>出るはずの宝箱と飛んでいる宝箱を消す</summary>
		public void InitBurstBox()
		{
			addBurstBox_blond = 0;
			addBurstBox_silver = 0;
			addBurstBox_gold = 0;
			RemoveBurst(5, 7);
		}

		private void RemoveBurst(int fromId, int toId)
		{
			for (int i = effectDendouBurstMedal_.Size() - 1; i >= 0; i--)
			{
				Effect effect = (Effect)effectDendouBurstMedal_.ElementAt(i);
				if (effect.id_ >= fromId && effect.id_ <= toId)
				{
					effectDendouBurstMedal_.RemoveElementAt(i);
				}
			}
		}

		/// <summary>獲得した宝箱の中身を決める (SubForm の宝箱の結果が読む)</summary>
		public void CulcNowDendouGetAllTresure()
		{
			for (int i = 0; i < dendouBoxItemId.Length; i++)
			{
				dendouBoxItemId[i] = -1;
				dendouBoxKind[i] = -1;
			}
			int slot = 0;
			slot = AddTresure(slot, Dendou.DENDOU_BOX_KIND_BLOND, dendouNowGetBoxBlond_);
			slot = AddTresure(slot, Dendou.DENDOU_BOX_KIND_SILVER, dendouNowGetBoxSilver_);
			AddTresure(slot, Dendou.DENDOU_BOX_KIND_GOLD, dendouNowGetBoxGold_);
		}

		private int AddTresure(int slot, int boxKind, int amount)
		{
			for (int i = 0; i < amount && slot < dendouBoxItemId.Length; i++)
			{
				dendouBoxItemId[slot] = Dendou.GetTresureId(boxKind, nowDendouDiff_, nowDendouType_);
				dendouBoxKind[slot] = boxKind;
				slot++;
			}
			return slot;
		}
		#endregion

		#region 殿堂の表示
		/// <summary>審査員が好みを話している間、お菓子を暗くする (設定 save_.ints[56] が 1 のとき)</summary>
		public void DrawDendouInfoBack(Graphics g)
		{
			DrawBlindOrderNow(g);
		}

		/// <summary>獲得したメダルと宝箱の数など</summary>
		public void DrawDendouInfo(Graphics g)
		{
			DrawNowGetMedal(g);
			DrawNowGetBox(g);
			DrawDendouRestJudge(g);
			DrawDendouManzokuAmount(g);
			DrawDendouDebug(g);
		}
		#endregion

		#region 「+n」と花火
		public static void InitUpEffectAll()
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				upEffectFrame_[i] = -1;
			}
		}

		/// <summary>メダル・宝箱が数に入った所に「+amount」を出す (kind はどの数か、どれも同じ絵)</summary>
		public void SetUpEffect(int kind, int amount, int x, int y)
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				if (upEffectFrame_[i] == -1)
				{
					upEffectAmount_[i] = amount;
					upEffectX_[i] = x;
					upEffectY_[i] = y;
					upEffectFrame_[i] = 0;
					return;
				}
			}
		}

		public void UpdateUpEffectAll()
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				if (upEffectFrame_[i] >= 0 && ++upEffectFrame_[i] >= UP_EFFECT_FRAME)
				{
					upEffectFrame_[i] = -1;
				}
			}
		}

		public void DrawUpEffectAll(Graphics g)
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				if (upEffectFrame_[i] >= 0)
				{
					apdat_.DrawNumImage(g, 230, upEffectAmount_[i], upEffectX_[i], upEffectY_[i] - upEffectFrame_[i] / 2, (int)AppData.align.CENTER);
				}
			}
		}

		public static void InitUpHanabiEffectAll()
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				upHanabiFrame_[i] = -1;
			}
		}

		/// <summary>メダル・宝箱が入った所に小さな花火 (resEffect_ の 0 番、満足ゲージのきらきら)</summary>
		public void SetUpHanabiEffect(int x, int y)
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				if (upHanabiFrame_[i] == -1)
				{
					upHanabiX_[i] = x;
					upHanabiY_[i] = y;
					upHanabiFrame_[i] = 0;
					return;
				}
			}
		}

		public void UpdateUpHanabiEffectAll()
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				if (upHanabiFrame_[i] >= 0 && ++upHanabiFrame_[i] >= UP_HANABI_FRAME)
				{
					upHanabiFrame_[i] = -1;
				}
			}
		}

		public void DrawUpHanabiEffectAll(Graphics g)
		{
			for (int i = 0; i < UP_EFFECT_MAX; i++)
			{
				if (upHanabiFrame_[i] >= 0)
				{
					AppData.resEffect_.DrawSeb(g, upHanabiX_[i], upHanabiY_[i], 0, upHanabiFrame_[i] / 3 % 2);
				}
			}
		}
		#endregion

		private static int[] NewLine(int length, int value)
		{
			int[] line = new int[length];
			for (int i = 0; i < length; i++)
			{
				line[i] = value;
			}
			return line;
		}

		private static int[][] NewTable(int rows, int columns, int value)
		{
			int[][] table = new int[rows][];
			for (int i = 0; i < rows; i++)
			{
				table[i] = NewLine(columns, value);
			}
			return table;
		}
	}
}
