/*
 * Shelf.cs
 * A display shelf of the shop (GameForm.shelf_, seven places) holding one kind of sweets (goods_)
 * for the customers, and the shelf kinds the player can put there (ten kinds, GameForm
 * availShelfKind_). A kind decides how many sweets the shelf holds, how much it draws the
 * customers of each group (pop*_), what it costs in medals and each month.
 * The kinds' figures are not in the code; they grow with the kind number as set out in
 * SetShelfStatusFromKind.
 */
using java.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;

namespace data
{
	public class Shelf
	{
		/// <summary>shelf places in the shop</summary>
		public const int AMOUNT_SHELF_MAX = 7;
		/// <summary>shelf kinds</summary>
		public const int KIND_MAX = 10;
		/// <summary>
		/// sweets pictures a shelf can show. Worked out from the code: the trend checks name
		/// pictures 0 to 24 (Sweets.CheckTrendOkashiKind).
		/// </summary>
		public const int DRAW_KIND_MAX = 25;

		/// <summary>説明文（SetExplain で入る）</summary>
		public static string explain_ = string.Empty;

		public int kind_;
		public string name_ = string.Empty;
		public bool available_;
		public int x_;
		public int y_;
		public int frame_;
		public Sweets goods_ = new Sweets();
		public int amountsOfGoods_;
		public int maxAmountsOfGoods_;
		public int atract_;
		public int upkeepCost_;
		public int expenseMedal_;
		public int popChild_man_;
		public int popChild_woman_;
		public int popYoung_man_;
		public int popYoung_woman_;
		public int popElder_man_;
		public int popElder_woman_;
		/// <summary>how well the goods match this month's trend; 0 when they are not a trend kind</summary>
		public int trendBoost_;
		/// <summary>frames the restocking jump still lasts</summary>
		public int jumpTime_;
		/// <summary>money and number of sweets sold from this shelf this month</summary>
		public int salesMonth_;
		public int salesMonthAmount_;
		/// <summary>the rising mark of a raised value (2 price, 3 taste, 4 looks, 5 flavour)</summary>
		private int upEffectKind_ = -1;
		private int upEffectWait_;
		private int upEffectFrame_;
		private int upEffectLength_;

		public Shelf()
		{
			SetShelfStatusFromKind();
			// no recipe on it yet: the id a removed shelf's goods get (SubForm.TYPE_GATYA), which the
			// recipe picker (37) reads as a shelf just put up
			goods_.recipeId_ = SubForm.TYPE_GATYA;
		}

		/// <summary>
		/// 素材のID -> 実際に描画する棚の素材（安全策：絵のない番号は 0）
		/// </summary>
		public static int GetShelfMaterialDrawID(int id)
		{
			if (id < 0 || id >= DRAW_KIND_MAX) {
				return 0;
			}
			return id;
		}

		public static string GetName(int kind)
		{
			return "陳列棚" + (kind + 1);
		}

		/// <summary>
		/// 棚の種類から能力を決める
		/// </summary>
		public void SetShelfStatusFromKind()
		{
			int k = kind_ < 0 ? 0 : kind_ >= KIND_MAX ? KIND_MAX - 1 : kind_;
			name_ = GetName(k);
			SetMaxAboutKind(k);
			atract_ = 1 + k;
			upkeepCost_ = 1000 + k * 500;
			expenseMedal_ = k * 10;
			// each kind draws two of the six groups more than the others
			int[] pop = { 1, 1, 1, 1, 1, 1 };
			pop[k % 6] += 1 + k / 3;
			pop[(k + 3) % 6] += 1 + k / 3;
			popChild_man_ = pop[0];
			popChild_woman_ = pop[1];
			popYoung_man_ = pop[2];
			popYoung_woman_ = pop[3];
			popElder_man_ = pop[4];
			popElder_woman_ = pop[5];
		}

		/// <summary>
		/// 種類ごとの最大陳列数
		/// </summary>
		public void SetMaxAboutKind(int kind)
		{
			int k = kind < 0 ? 0 : kind >= KIND_MAX ? KIND_MAX - 1 : kind;
			maxAmountsOfGoods_ = 10 + k * 2;
		}

		public void SetExplain(int kind)
		{
			Shelf s = new Shelf();
			s.kind_ = kind;
			s.SetShelfStatusFromKind();
			explain_ = "お菓子を" + s.maxAmountsOfGoods_ + "個まで並べられる棚";
		}

		/// <summary>
		/// 補充の跳ねる動き。frames 数えて終わる
		/// </summary>
		public void Jump(int frames)
		{
			jumpTime_ = frames;
		}

		/// <summary>
		/// 値が上がった印を出す。wait フレーム後に frames フレーム
		/// </summary>
		public void SetUpEffect(int kind, int wait, int frames)
		{
			upEffectKind_ = kind;
			upEffectWait_ = wait;
			upEffectFrame_ = frames;
			upEffectLength_ = frames;
		}

		public void Update()
		{
			frame_ = (frame_ + 1) % int.MaxValue;
			if (jumpTime_ > 0) {
				jumpTime_--;
			}
			if (upEffectWait_ > 0) {
				upEffectWait_--;
			} else if (upEffectFrame_ > 0 && --upEffectFrame_ == 0) {
				upEffectKind_ = -1;
			}
		}

		/// <summary>
		/// 並んだお菓子の値段を付け直す
		/// </summary>
		public void UpdateOkashiPrice()
		{
			if (available_) {
				goods_.UpdatePrice();
			}
		}

		/// <summary>
		/// 今月の流行とどれだけ合っているか：流行の種類なら 1、さらに流行のお菓子と同じ性質ごとに 1
		/// </summary>
		public void CulcTrendBoost()
		{
			trendBoost_ = 0;
			if (!available_ || amountsOfGoods_ <= 0 || !Sweets.CheckTrendOkashiKind(goods_.okashiKind_)) {
				return;
			}
			Sweets trend = GameForm.trendSweets_;
			trendBoost_ = 1;
			if (goods_.sweet_ == trend.sweet_) trendBoost_++;
			if (goods_.tex_ == trend.tex_) trendBoost_++;
			if (goods_.temperature_ == trend.temperature_) trendBoost_++;
			if (goods_.flavor_ == trend.flavor_) trendBoost_++;
		}

		/// <summary>
		/// 棚と並んだお菓子を描く（跳ねている間は上にずれる）
		/// </summary>
		public void Draw(Graphics g, int x, int y, int frame)
		{
			int lift = jumpTime_ % 4 < 2 && jumpTime_ > 0 ? 2 : 0;
			main.AppData.resShelf_.DrawSeb(g, x, y - lift, 0, kind_);
			if (amountsOfGoods_ > 0) {
				main.AppData.resBox_.DrawSeb(g, x + 4, y - lift - 6, 0, GetShelfMaterialDrawID(goods_.okashiKind_));
			}
			if (upEffectKind_ >= 0 && upEffectWait_ <= 0) {
				main.AppData.resEffect_.DrawSeb(g, x + 4, y - 20 - (upEffectLength_ - upEffectFrame_), 17, upEffectKind_);
			}
		}

		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteByte(os, (sbyte)kind_);
			StreamUtil.WriteBoolean(os, available_);
			StreamUtil.WriteShort(os, (short)x_);
			StreamUtil.WriteShort(os, (short)y_);
			StreamUtil.WriteShort(os, (short)amountsOfGoods_);
			StreamUtil.WriteInt(os, salesMonth_);
			StreamUtil.WriteInt(os, salesMonthAmount_);
			goods_.Serialize(os);
		}

		public void Deserialize(InputStream @is)
		{
			kind_ = StreamUtil.ReadByte(@is);
			available_ = StreamUtil.ReadBoolean(@is);
			x_ = StreamUtil.ReadShort(@is);
			y_ = StreamUtil.ReadShort(@is);
			SetShelfStatusFromKind();
			amountsOfGoods_ = StreamUtil.ReadShort(@is);
			salesMonth_ = StreamUtil.ReadInt(@is);
			salesMonthAmount_ = StreamUtil.ReadInt(@is);
			goods_.Deserialize(@is);
		}
	}
}
