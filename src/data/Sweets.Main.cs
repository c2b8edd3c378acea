using bririlin.unity.ui;
using java.util;

namespace data
{
	//--------------------------------------------
	// Sweets: the main part (fields, constants, constructor, the singleton of the sweets being
	// made, and the drawing entry points the forms call).
	//
	// Values worked out from the code (the decompiled files show some literals under constant
	// names; the value is what counts):
	//  - COMBO_* = the combo slot numbers. SubForm.GetRecipeCaptionId names slots 0..22
	//    (10 ﾋﾟﾗﾐｯﾄﾞ, 11 ﾊﾟｰﾌｪｸﾄｶﾗｰ, 12 ﾅｲｽﾊｺﾞﾀｴ, 13 ｱｸｾﾝﾄｶﾗｰ, 14 ﾅｲｽｶﾗｰ, 16 ｱﾗﾓｰﾄﾞ,
	//    17 ｷﾝﾄｷ, 19 ﾓﾝﾌﾞﾗﾝ, 21 ﾃﾞｺﾃﾞｺｼﾛｯﾌﾟ, 22 ﾌﾝﾜｰﾘ); GameForm.discoverComboList_ has 23 slots.
	//    Cross-checks: Sweets.DecorationCombo tests id 10 where Sweets.TargetComboBonus/ComboStatusCalc test COMBO_LARGE_MIDDLE_SMALL, and
	//    id 23 where they test COMBO_ALL; CheckTrendOkashiKind splits the kinds 0..24 into six
	//    groups, and the one kind no group names is 18 = COMBO_MITUMAME; CheckEvolve sets
	//    flag_list[COMBO_JUICY] then [24], [25]..., and [COMBO_ALL] fills the gap 23.
	//  - GAUGE_END_COMMENT_RANK_A/B/C/E = 90/75/60/30: the thresholds SubForm.SamplingWindow picks the
	//    sampling comments by (gauge_end >= 90, 75, 60, 45, 30). They fit the other places the
	//    values show: CheckWayou's bands -30..30, GetCulcFriendSweetsPrice's steps
	//    (10, 20, E, 40, ... 80, A, 120), and B and C are free GetCategoryFrom case labels.
	//  - GAUGE_MAG_BONUS_* = 1.5 / 1.2 / 0.9: SubForm.CulcPopGauge writes these numbers with the
	//    constant names beside them.
	//  - CATEGORY_*: only distinctness and != -1 matter (CheckFulfillEvoled); numbered in the
	//    order GetCategoryFrom lists them.
	//  - COMBO_PARA: one hit of a combo is summed by CheckTargetDecolateComp and ComboPopup plays
	//    SE 11/12/13/14 for sums >0/>=12/>=24/>=36, so the combos are given sums of 12, 24 and 36
	//    (simple ones, colour/texture ones, named-recipe ones); the split between appearance,
	//    taste and flavour is chosen. Unused slots (1, 9, 18) are 0.
	//  - CheckBigCircleDeco: the ids the drawing code tests before it sorts the "デコシロ類" to
	//    the front (Sweets.cs DrawOkashi*: 35, 21, 49, 44, 51).
	//  - OVER_HEIGHT_FRAME (frames the collapse shows before ResetSweets) and icon_zure_x/_y
	//    (icon offsets) are not in the code: 60 and 0 are chosen.
	//--------------------------------------------
	public partial class Sweets
	{
		#region 定数
		private const int COMBO_SLOT_AMOUNT = 23;	// コンボの枠数 (GameForm.discoverComboList_ と同じ)

		public const int COMBO_LARGE_MIDDLE_SMALL = 10;	// ﾋﾟﾗﾐｯﾄﾞｺﾝﾎﾞ
		public const int COMBO_SAME_COLOR = 11;		// ﾊﾟｰﾌｪｸﾄｶﾗｰ
		public const int COMBO_TEX_PLUS = 12;			// ﾅｲｽﾊｺﾞﾀｴ
		public const int COMBO_COLOR_ACCENT = 13;		// ｱｸｾﾝﾄｶﾗｰ
		public const int COMBO_COLOR_HOSYOKU = 14;		// ﾅｲｽｶﾗｰ
		public const int COMBO_ALAMODE = 16;			// ｸﾞﾚｲﾄｱﾗﾓｰﾄﾞ
		public const int COMBO_KINTOKI = 17;			// ｻﾞ･ｷﾝﾄｷ
		public const int COMBO_MITUMAME = 18;			// (未使用の枠)
		public const int COMBO_MONBURAN = 19;			// ﾓﾝﾌﾞﾗﾝｺﾝﾎﾞ
		public const int COMBO_DECOSIRO = 21;			// ﾃﾞｺﾃﾞｺｼﾛｯﾌﾟ
		public const int COMBO_JUICY = 22;				// ﾌﾝﾜｰﾘｺﾝﾎﾞ
		public const int COMBO_ALL = 23;				// コンボの数

		public const int GAUGE_END_COMMENT_RANK_A = 90;
		public const int GAUGE_END_COMMENT_RANK_B = 75;
		public const int GAUGE_END_COMMENT_RANK_C = 60;
		public const int GAUGE_END_COMMENT_RANK_E = 30;

		public const double GAUGE_MAG_BONUS_HIGH = 1.5d;
		public const double GAUGE_MAG_BONUS_MIDDLE = 1.2d;
		public const double GAUGE_MAG_BONUS_LOW = 0.9d;

		// 派生の素材カテゴリ
		public const int CATEGORY_STRAWBERRY = 0;
		public const int CATEGORY_CREAM = 1;
		public const int CATEGORY_CHOCO = 2;
		public const int CATEGORY_CASTARD = 3;
		public const int CATEGORY_POTETO_1 = 4;
		public const int CATEGORY_POTETO_2 = 5;
		public const int CATEGORY_POTETO_3 = 6;
		public const int CATEGORY_WATER = 7;
		public const int CATEGORY_KONPEITOU = 8;
		public const int CATEGORY_OTHER_FRUITS = 9;

		// コンボの倍率 [コンボ][見た目, 味, 香り]
		public static readonly int[][] COMBO_PARA = new int[][] {
			new int[] { 4, 6, 2 },		// 0 ﾌﾙｰﾂｺﾝﾎﾞ
			new int[] { 0, 0, 0 },		// 1 未使用
			new int[] { 6, 4, 2 },		// 2 ｺﾞｰｼﾞｬｽｵｻｰﾗ
			new int[] { 2, 6, 4 },		// 3 ｽｲｰﾂｺﾝﾎﾞ
			new int[] { 6, 2, 4 },		// 4 連続ﾃﾞｺ
			new int[] { 4, 4, 4 },		// 5 ﾊﾞﾗﾝｽｺﾝﾎﾞ
			new int[] { 6, 2, 4 },		// 6 ｼﾛｯﾌﾟｺﾝﾎﾞ
			new int[] { 4, 4, 4 },		// 7 ｸｰﾙｺﾝﾎﾞ
			new int[] { 8, 8, 8 },		// 8 ﾋﾞｯｸﾞｶﾛﾘｰ
			new int[] { 0, 0, 0 },		// 9 未使用
			new int[] { 8, 8, 8 },		// 10 ﾋﾟﾗﾐｯﾄﾞｺﾝﾎﾞ
			new int[] { 12, 6, 6 },		// 11 ﾊﾟｰﾌｪｸﾄｶﾗｰ
			new int[] { 6, 6, 12 },		// 12 ﾅｲｽﾊｺﾞﾀｴ
			new int[] { 12, 6, 6 },		// 13 ｱｸｾﾝﾄｶﾗｰ
			new int[] { 12, 6, 6 },		// 14 ﾅｲｽｶﾗｰ
			new int[] { 6, 12, 6 },		// 15 ﾜﾋﾞｻﾋﾞｺﾝﾎﾞ
			new int[] { 12, 12, 12 },	// 16 ｸﾞﾚｲﾄｱﾗﾓｰﾄﾞ
			new int[] { 12, 12, 12 },	// 17 ｻﾞ･ｷﾝﾄｷ
			new int[] { 0, 0, 0 },		// 18 未使用
			new int[] { 12, 12, 12 },	// 19 ﾓﾝﾌﾞﾗﾝｺﾝﾎﾞ
			new int[] { 12, 6, 6 },		// 20 ﾀﾞｲﾅﾐｯｸﾃﾞｺ
			new int[] { 12, 6, 6 },		// 21 ﾃﾞｺﾃﾞｺｼﾛｯﾌﾟ
			new int[] { 6, 6, 12 },		// 22 ﾌﾝﾜｰﾘｺﾝﾎﾞ
		};

		// 崩壊演出のフレーム数
		public readonly int OVER_HEIGHT_FRAME = 60;
		#endregion

		#region 共通(static)
		private static Sweets instance_;				// 創作中のお菓子
		private static readonly JRandom random_ = new JRandom();

		public static bool infoNow_;					// 詳細表示中
		public static bool dendouEndFrameExtend_;		// デンドー時コンボポップの終了を伸ばす
		public static bool culcComboAll_;				// コンボ計算済み

		// 試食ゲージ (CulcPopGauge)
		public static int gauge1_end;
		public static int gauge2_end;
		public static int gauge3_end;
		public static int gauge4_end;
		public static int gauge5_end;
		public static int gauge6_end;
		public static double gauge1_mag;
		public static double gauge2_mag;
		public static double gauge3_mag;
		public static double gauge4_mag;
		public static double gauge5_mag;
		public static double gauge6_mag;

		// アイコンのずれ
		public static int icon_zure_x = 0;
		public static int icon_zure_y = 0;

		private static Canvas canvas_ {
			get { return Canvas.GetInstance(); }
		}
		#endregion

		#region お菓子のデータ
		public string name_ = string.Empty;
		public Vector haveMaterial_;					// 積んだ素材 (Material)
		public int[] haveCombo_;						// コンボ表示 (0:無し 1..:表示フレーム)

		public int wayou_;								// 和洋
		public int okashi_;							// 0:和菓子 1:洋菓子 2:駄菓子
		public int okashiKind_;						// お菓子の種類 (棚の絵)
		public int recipeId_;
		public int haveOrder_;

		public int sweet_;
		public int tex_;
		public int flavor_;
		public int appearance_;
		public int taste_;
		public int appearanceMag_;
		public int tasteMag_;
		public int flavorMag_;
		public int appearanceBoost_;
		public int tasteBoost_;
		public int flavorBoost_;
		public int finalAppearance_;
		public int finalTaste_;
		public int finalFlavor_;

		public int defaultPrice_;
		public int sellPrice_;
		public int calory_;
		public int temperature_;
		public int foodCost_;
		public int useItemAmount_;
		public int mostHeight_;

		public int imageColor_;
		public int colorR_;
		public int colorG_;
		public int colorB_;
		public int colorY_;
		public int colorP_;
		public int colorK_;
		public int colorW_;
		public int fruit_;
		public int chocolate_;
		public int cream_;

		public int trendBoostMonth_1;
		public int trendBoostMonth_2;
		public int trendBoostMonth_3;
		public int trendBoostMonth_4;
		public int trendBoostMonth_5;
		public int trendBoostMonth_6;
		public int trendBoostMonth_7;
		public int trendBoostMonth_8;
		public int trendBoostMonth_9;
		public int trendBoostMonth_10;
		public int trendBoostMonth_11;
		public int trendBoostMonth_12;

		public bool recipeAvailable_;
		public bool sellingNow_;
		public int totalSellMoney_;
		public int totalSellAmount_;
		public int month_ela;							// 経過月

		public int bonusAppearance_;
		public int bonusTaste_;
		public int bonusSellPrice_;
		public int bonusFlavor_;
		public int bonusPop_;

		public int popChild_man_;
		public int popChild_woman_;
		public int popYoung_man_;
		public int popYoung_woman_;
		public int popElder_man_;
		public int popElder_woman_;

		public bool calory_over;
		public int calory_over_amount;

		public int kyoukaAmount_;
		public int kyoukaAmountVolume_;
		public int kyoukaAmountTaste_;
		public int kyoukaAmountFlavor_;
		public int kyoukaAmountSweet_;
		public int kyoukaAmountTex_;
		public int kyoukaAmountTemper_;

		public bool friendSweets_;
		public string friendName_ = string.Empty;
		public string friendShopName_ = string.Empty;
		#endregion

		#region 創作中の作業用
		public Vector comboPop_;						// ComboPopup
		public Vector effectCombo_;					// Effect
		public int[] nowComboAll_;						// GetNowComboKind の結果 (-1:無し)
		public int[] NowComboKindAll_;
		public int comboCount;
		public int chanceBonus = 1;
		public bool beforeChanceMode_;
		public bool beforeChanceMode2_;
		public int OverHeight_;
		public bool huttobiflag_ = true;

		public int evolved_id = -1;
		public int[] need_material;
		public int[] evoPat_;
		public int[] evoParam;
		public int[] checkMate;
		#endregion

		public Sweets()
		{
			haveMaterial_ = new Vector();
			comboPop_ = new Vector();
			effectCombo_ = new Vector();
			haveCombo_ = new int[COMBO_SLOT_AMOUNT];
			nowComboAll_ = new int[COMBO_SLOT_AMOUNT];
			NowComboKindAll_ = new int[COMBO_SLOT_AMOUNT];
			for (int i = 0; i < COMBO_SLOT_AMOUNT; i++)
			{
				nowComboAll_[i] = -1;
				NowComboKindAll_[i] = -1;
			}
			need_material = new int[5];
			evoPat_ = new int[5];
			evoParam = new int[3];
			checkMate = new int[5];
		}

		// 創作中のお菓子
		public static Sweets GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new Sweets();
			}
			return instance_;
		}

		// 前後に分けて描く大きなデコ(デコシロ類)か
		public bool CheckBigCircleDeco(int id)
		{
			switch (id)
			{
				case 21:
				case 35:
				case 44:
				case 49:
				case 51:
					return true;
			}
			return false;
		}

		// 今の原点で描画 (素材の位置のまま)
		public void Draw(Graphics g)
		{
			DrawMaterials(g, true);
		}

		// (x, y) を原点にして描画
		public void Draw(Graphics g, int x, int y)
		{
			int bkOriginX = g.GetOriginX();
			int bkOriginY = g.GetOriginY();
			g.SetOrigin(x, y);
			DrawMaterials(g, true);
			g.SetOrigin(bkOriginX, bkOriginY);
		}

		// 素材のエフェクト抜きで描画
		public void DrawWithoutEffect(Graphics g, int x, int y)
		{
			int bkOriginX = g.GetOriginX();
			int bkOriginY = g.GetOriginY();
			g.SetOrigin(x, y);
			DrawMaterials(g, false);
			g.SetOrigin(bkOriginX, bkOriginY);
		}

		// コンクール窓の中に描画 (ofsX, ofsY は窓のずれ)
		public void DrawOkashiConcour(Graphics g, int x, int y, int ofsX, int ofsY)
		{
			int bkOriginX = g.GetOriginX();
			int bkOriginY = g.GetOriginY();
			g.SetOrigin(x + ofsX, y + ofsY);
			DrawMaterials(g, false);
			g.SetOrigin(bkOriginX, bkOriginY);
		}

		// 画面下の棚情報の左の枠に描く (y は帯の行)。GameForm.DrawBottomInfo が後で ClearClip
		// するので、DrawOkashiShelfInfo と同じくクリップを掛けたまま返す。
		// 枠 (x 5..95, y-9..y+39) は帯の配置 (左端の印 x 5/13、文字は x 100 から) に合わせた値。
		public void DrawOkashiDetailInfo(Graphics g, int y)
		{
			int bkOriginX = g.GetOriginX();
			int bkOriginY = g.GetOriginY();
			g.SetOrigin(bkOriginX - 10, bkOriginY + y - 132);
			g.SetClip(15f, 123f, 90f, 48f);
			DrawMaterials(g, false);
			g.SetOrigin(bkOriginX, bkOriginY);
		}

		// 素材を DrawOkashi* と同じ重ね順で描く (クリップは呼び出し側)
		private void DrawMaterials(Graphics g, bool withEffect)
		{
			bool bigDecoOn = false;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				if (CheckBigCircleDeco(((Material)haveMaterial_.ElementAt(i)).id_))
				{
					bigDecoOn = true;
				}
			}
			// 奥
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 2 && m.exist_)
				{
					m.Draw(g);
				}
			}
			// 1段目 (デコシロ類があれば後に回して手前にする)
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 1 && m.exist_ && !(bigDecoOn && CheckBigCircleDeco(m.id_)))
				{
					m.Draw(g);
				}
			}
			if (bigDecoOn)
			{
				for (int i = 0; i < haveMaterial_.Size(); i++)
				{
					Material m = (Material)haveMaterial_.ElementAt(i);
					if (CheckBigCircleDeco(m.id_) && (m.imgDepth_ != 1 || m.exist_))
					{
						m.Draw(g);
					}
				}
			}
			// 台
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 0 && m.exist_)
				{
					m.Draw(g);
				}
			}
			// 手前のデコ＆シロップ＆ホイップ
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (CheckBigCircleDeco(m.id_) && m.exist_)
				{
					m.DrawFront(g);
				}
			}
			// 手前のオモチャ
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material m = (Material)haveMaterial_.ElementAt(i);
				if (m.imgDepth_ == 3 && m.exist_)
				{
					m.Draw(g);
				}
			}
			if (withEffect)
			{
				for (int i = 0; i < haveMaterial_.Size(); i++)
				{
					((Material)haveMaterial_.ElementAt(i)).DrawEffect(g);
				}
			}
		}
	}
}
