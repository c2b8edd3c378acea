/*
 * メニューから選択できるメイン画面。
 */
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;
using data;
using bririlin.unity;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/**
		 * 指定したレア物が登場するタイミングを探す
		 */
		public static MoveSellOccurence SeekRewardAt(int at)
		{
			// Scans allMoveSellOccurenece_ in list order and returns the at-th entry (counting
			// from 1) whose kind_ is 36, DISCOVER_PROG_J_PAFE or 40; these are the same values
			// passed as the second constructor argument of the drop entries that
			// WarikomiComeCustomer appends. For example, at = 2 returns the second such entry. An
			// at of 0 or less can never match, because outValue is already 1 at the first
			// comparison. The checkCount local is never read.
			int checkCount = 0;
			int outValue = 0;

			for (int i = 0; i < allMoveSellOccurenece_.Size(); ++i) {
				if (((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).kind_ == 36 ||
				    ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).kind_ == DISCOVER_PROG_J_PAFE ||
				    ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).kind_ == 40) {
					// outValue is incremented before it is compared, so it holds the 1-based
					// position of the current matching entry.
					outValue++;
					if (outValue == at)
						return (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i);
				}
			}

			// 後の処理がややこしくなるので -1,-1,-1 を返却指示で防ぐ
			MoveSellOccurence mso = new MoveSellOccurence(-1, -1, -1);
			// When there are fewer than at matching entries, the result is a new (-1, -1, -1)
			// entry rather than null, so callers can read its fields without a null check.
			return mso;
		}

		/**
		 * 指定したプレイス番号の登場人数を求める
		 */
		public static int GetPerSecondFromPlace(int placeId)
		{
			// Place ids outside 0..10 fall through to default and return 0.
			int outValue = 0;

			switch (placeId)
			{
			// ネット
				case 0: outValue = 25; break;
			// ラボ
				case 1: outValue = DISCOVER_PROG_TIRAMISU; break;
			// クラス
				case 2: outValue = DISCOVER_PROG_TIRAMISU; break;
			// ラウンジ
				case 3: outValue = 50; break;
			// うっかり
				case 4: outValue = 50; break;
			// オフィス
				case 5: outValue = DISCOVER_PROG_TIRAMISU; break;
			// ショッピングモール
				case 6: outValue = FLAG_ACHIEVE_MALL_1; break;
			// おみせ
				case 7: outValue = DISCOVER_PROG_TIRAMISU; break;
			// ダンスルーム
				case 8: outValue = 25; break;
			// スタジオ
				case 9: outValue = DISCOVER_PROG_TIRAMISU; break;
			// きょうかい
				case 10: outValue = 25; break;
				default: break;
			}

			// When event_minute_to_second is false, the table value is multiplied by
			// FLAG_CONCOUR_WIN_51. For example, place 0 then gives 25 * FLAG_CONCOUR_WIN_51; with
			// the event flag set it gives 25 unchanged.
			if (!event_minute_to_second)
				outValue *= FLAG_CONCOUR_WIN_51;

			return outValue;
		}

		/**
		 * 回復演出を見せるタイマーを決める
		 */
		public static void SetShowMakePointTime(int frame)
		{
			// showMakePoint_ is a frame countdown; DrawMakePoint shows the gauge while it is above
			// zero (or while useTicketToHealMakePoint_ is set).
			showMakePoint_ = frame;
		}

		public static void UpdateShowMakePointTime()
		{
			// Called once per frame; stops at 0 and never goes negative.
			if (showMakePoint_ > 0)
				showMakePoint_--;
		}

		public static void DrawMakePoint(Graphics g, int off_x, int off_y)
		{
			// The two-argument overload passes offsetEnable = false, so off_y is ignored and the
			// gauge is drawn at its fixed place.
			DrawMakePoint(g, off_x, off_y, false);
			DrawMakePointADBTN(g, off_x, off_y, false);
		}
		
		public static void DrawMakePointADBTN(Graphics g, int off_x, int off_y, bool offsetEnable)
		{
			// Returns under the same conditions as DrawMakePoint and draws nothing after that.
			if (titleNow_) return;
			if (showMakePoint_ <= 0 && !useTicketToHealMakePoint_) return;
		}

		/**
		 * 創作力のバーを表示する
		 */
		public static void DrawMakePoint(Graphics g, int off_x, int off_y, bool offsetEnable)
		{
			// Nothing is drawn on the title screen, or once the showMakePoint_ countdown has run
			// out while useTicketToHealMakePoint_ is off.
			if (titleNow_) return;
			if (showMakePoint_ <= 0 && !useTicketToHealMakePoint_)
				return;

			int old_x, old_y;
			// The caller's origin is saved here and put back at the end. Any new early return
			// added after SetOrigin would leave the origin moved to (3, 6) for later drawing.
			old_x = g.GetOriginX();
			old_y = g.GetOriginY();
			g.SetOrigin(3, 6);

			int xOffset = off_x;
			int yOffset = off_y;
			// off_x never affects the layout, because xOffset is forced to 0. yOffset takes off_y
			// only when offsetEnable is true.
			xOffset = 0;
			yOffset = 0;

			if (offsetEnable)
				yOffset = off_y;
			// 白と赤の違い
			// アイコン
			if (GetMakePointLimit() == GetMakePointNow())
				main.AppData.resEffect_.DrawSeb(g, 0 + xOffset, 23 + yOffset, FIRST_ROLE_CHANGE, 1);
			else
				main.AppData.resEffect_.DrawSeb(g, 0 + xOffset, 23 + yOffset, FIRST_ROLE_CHANGE, 0);

			// Draws the current value, then the limit, with number sheet 214 at x 40 and x 59.
			main.AppData.GetInstance().DrawNumImage(g, 214, GetMakePointNow(), 40 + xOffset, 25 + yOffset, 4);
			main.AppData.GetInstance().DrawNumImage(g, 214, GetMakePointLimit(), 59 + xOffset, 25 + yOffset, 4);

			// メインバー
			int mainBarInterval = 28;
			int calcValue = 0; // いまのやつ
			g.SetColor(255, 241, FLAG_FIRST_FRIEND_SHOP);
			// The bar length is scaled to 28 pixels. For example, 3 of 10 points gives 28 * 3 / 10
			// = 8 pixels. The line is skipped at 0 points, and the clamp keeps a value above the
			// limit from overrunning the bar.
			calcValue = mainBarInterval * GetMakePointNow() / GetMakePointLimit();
			if (GetMakePointNow() != 0)
			{
				if (calcValue > mainBarInterval) calcValue = mainBarInterval;
				g.DrawLine(29 + xOffset, DISCOVER_PROG_BAUMU + yOffset, 29 + calcValue + xOffset, DISCOVER_PROG_BAUMU + yOffset, 1.0f);
			}

			// 最大量ではない場合のみ
			if (GetMakePointLimit() != GetMakePointNow())
			{
				// One heal cycle is 600 seconds, or 300 when GameDefines.isHuangJinDaHuiYuan is
				// set. The same choice is repeated in every method here that resets or counts down
				// the timer.
				int makePointTimer = 600;
				if (GameDefines.isHuangJinDaHuiYuan)
					makePointTimer = 300;

				// save_.ints[FLAG_FIRST_AUTO_ITEM] holds the seconds left until the next point.
				// healTime is the part already elapsed, so the sub bar grows as the countdown
				// falls.
				int healTime = makePointTimer - apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM];
				// サブバー
				mainBarInterval = 27;
				calcValue = 0; // いまのやつ
				// For example, with 450 seconds left of 600: healTime is 150, giving 27 * 150 /
				// 600 = 6 pixels.
				calcValue = mainBarInterval * healTime / makePointTimer;
				g.SetColor(FLAG_GYOUSYOU_NEWS_2, 235, 255);
				if (calcValue > mainBarInterval) calcValue = mainBarInterval;
				g.DrawLine(1 + xOffset + 28, 41 + yOffset - 19, 2 + calcValue + xOffset + 28, 41 + yOffset - 19, 1.0f);
				
				// 数値
				int apbMinuteNow = apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] / FLAG_CONCOUR_WIN_51;
				int apbMinute10Value = apbMinuteNow / 10;
				int apbMinute1Value = apbMinuteNow - (apbMinute10Value * 10);
				int apbSecondNow = apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] - (apbMinuteNow * FLAG_CONCOUR_WIN_51);
				int apbSecond10Value = apbSecondNow / 10;
				int apbSecond1Value = apbSecondNow - (apbSecond10Value * 10);
				
				// A leading zero in the tens place of the first field is not drawn. The other
				// three digits are always drawn.
				if (apbMinute10Value != 0)
					main.AppData.GetInstance().DrawNumImage(g, 216, apbMinute10Value, 7 + xOffset - 1 - 4 + 2, 19 + yOffset, 4);
				main.AppData.GetInstance().DrawNumImage(g, 216, apbMinute1Value, 11 + xOffset - 3 + 2, 19 + yOffset, 4);
				main.AppData.GetInstance().DrawNumImage(g, 216, apbSecond10Value, 22 + xOffset - 1, 19 + yOffset, 4);
				main.AppData.GetInstance().DrawNumImage(g, 216, apbSecond1Value, 27 + xOffset, 19 + yOffset, 4);
				// コロン
				if (apbSecond1Value % 2 == 0)
					main.AppData.resCom_.DrawSeb(g, 12 + xOffset - 2 + 1, 20 + yOffset, 217, 0);
			}
			
			g.SetOrigin(old_x, old_y);
		}

		public static void FullHealMakePoint()
		{
			// Showing the gauge first lets the refill appear on screen.
			SetShowMakePointTime(FLAG_CONCOUR_WIN_51);
			// The current value is set straight to the limit, so this has no clamp of its own.
			apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePLimit_.Get());

			// タイマーの長さ
			int makePointTimer = 600;
			if (GameDefines.isHuangJinDaHuiYuan)
				makePointTimer = 300;
			// The countdown is reset to a full cycle, so that once points are spent the next one
			// takes a whole period.
			apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] = makePointTimer;
		}
		
		/**
		 * 創作力上限の取得
		 */
		public static int GetMakePointLimit()
		{
			// Returns 0 until save data exists. GetMakePointNow has no such guard.
			if (apdat_.save_ == null) return 0;
			
			int outValue = apdat_.secureMakePLimit_.Get();
			return outValue;
		}

		/**
		 * 創作力 現在値の取得
		 */
		public static int GetMakePointNow()
		{
			return apdat_.secureMakePNow_.Get();
		}

		/**
		 * 創作力の増減
		 */
		public static void AddMakePoint(int add)
		{
			// Only a gain shows the gauge. A negative add lowers the value silently and, unlike
			// SubMakePoint, is not clamped at 0.
			if (add > 0)
			  SetShowMakePointTime(FLAG_CONCOUR_WIN_51);
			apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePNow_.Get() + add);

			// 上限超えた
			if (apdat_.secureMakePNow_.Get() > apdat_.secureMakePLimit_.Get()) {
				// The value is clamped to the limit, so extra points above the maximum are lost.
				apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePLimit_.Get());
			}
			// 回復タイマー
			if (apdat_.secureMakePNow_.Get() == apdat_.secureMakePLimit_.Get()) {
				// Reaching the limit, including through the clamp above, resets the countdown to a
				// full cycle. This is why CheckHealMakePointTime restarts from a full period after
				// the gauge was full.
				int makePointTimer = 600;
				if (GameDefines.isHuangJinDaHuiYuan)
					makePointTimer = 300;
				// タイマーの長さ
				apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] = makePointTimer;
			}
		}

		public static void AddMakePoint_MrN(int add)
		{
			if (add > 0)
				SetShowMakePointTime(FLAG_CONCOUR_WIN_51);
			apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePNow_.Get() + add);
			// The reward dialog is pushed on every call, whatever the value of add and even when
			// the gauge was already full. The rest matches AddMakePoint.
			apdat_.Push(SubForm.MakeDialog("获得奖励 创作力 + 1 ！"));

			// 上限超えた
			if (apdat_.secureMakePNow_.Get() > apdat_.secureMakePLimit_.Get()) {
				apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePLimit_.Get());
			}
			// 回復タイマー
			if (apdat_.secureMakePNow_.Get() == apdat_.secureMakePLimit_.Get()) {
				int makePointTimer = 600;
				if (GameDefines.isHuangJinDaHuiYuan)
					makePointTimer = 300;
				// タイマーの長さ
				apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] = makePointTimer;
			}
		}

		public static void SubMakePoint(int sub)
		{
			if (sub > 0)
			  SetShowMakePointTime(FLAG_CONCOUR_WIN_51);
			// The value is clamped at 0. There is no upper clamp, so a negative sub can push the
			// value past the limit. The heal countdown is not touched here.
			apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePNow_.Get() - sub);

			// マイナス
			if (apdat_.secureMakePNow_.Get() < 0) {
				apdat_.secureMakePNow_ = new SecureInt(0);
			}
		}

		/**
		 * 創作力上限の増減
		 */
		public static void ExtendMakePointLimit(int extend)
		{
			if (extend > 0)
			  SetShowMakePointTime(FLAG_CONCOUR_WIN_51);
			
			// extend may be negative. The limit is capped at FLAG_ACHIEVE_EVENTSITE_2, and the
			// current value is not lowered when the limit shrinks.
			apdat_.secureMakePLimit_ = new SecureInt(apdat_.secureMakePLimit_.Get() + extend);

			if (apdat_.secureMakePLimit_.Get() > FLAG_ACHIEVE_EVENTSITE_2) {
				apdat_.secureMakePLimit_ = new SecureInt(FLAG_ACHIEVE_EVENTSITE_2);
			}
		}

		public static void SetMakePointLimit(int value)
		{
			// Neither setter clamps or touches the countdown; they store the value as given.
			apdat_.secureMakePLimit_ = new SecureInt(value);
		}

		public static void SetMakePointNow(int value)
		{
			apdat_.secureMakePNow_ = new SecureInt(value);
		}



		/**
		 *  時間経過により創作力を回復させる処理
		 */
		public static void CheckHealMakePointTime(int sec)
		{
			// sec is split into whole cycles and leftover seconds. Each leftover second ticks the
			// countdown once, and each whole cycle grants one point directly. For example, sec =
			// 1250 with a 600-second cycle gives addTime = 2 and remainder = 50 ticks.
			int makePointTimer = 600;
			if (GameDefines.isHuangJinDaHuiYuan)
				makePointTimer = 300;

			int addTime = sec / makePointTimer;
			int remainder = sec % makePointTimer;
			for (int i = 0; i < remainder; i++) {
				// MAXジャない時のみ
				if (GetMakePointNow() < GetMakePointLimit()) {
					// A countdown left at 0 is restored to a full cycle before ticking. This is
					// also how the cycle restarts on the tick after a point was granted.
					if (apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] == 0)
						apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] = makePointTimer; // 数が減りすぎてればリセットさせておく
					// 処理
					if (apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] > 0) {
						apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] -= 1;
						if (apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] == 0) {
							// When the countdown reaches 0 one point is granted. If that fills the
							// gauge, AddMakePoint resets the countdown to full.
							AddMakePoint(1);
						}
					}
				}
			}
			// 経過した周期の分だけ増やす処理
			AddMakePoint(addTime);
		}

		public static void CheckHealMakePointTimeOffLineTime(long offTime)
		{
			int makePointTimer = 600;
			if (GameDefines.isHuangJinDaHuiYuan)
				makePointTimer = 300;

			// offTime is cast to int before the division, so the offline span is handled in int
			// range. After that the logic is the same as CheckHealMakePointTime.
			int addTime = (int)offTime / makePointTimer;
			int remainder = (int)offTime % makePointTimer;
			for (int i = 0; i < remainder; i++) {
				// MAXジャない時のみ
				if (GetMakePointNow() < GetMakePointLimit()) {
					if (apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] == 0)
						apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] = makePointTimer; // 数が減りすぎてればリセットさせておく
					// 処理
					if (apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] > 0) {
						apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] -= 1;
						if (apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] == 0) {
							AddMakePoint(1);
						}
					}
				}
			}
			// 経過した周期の分だけ増やす処理
			AddMakePoint(addTime);
		}

		/**
		 * 創作力回復時の演出を描画する処理
		 */
		public void DrawHealMakePointEffect(Graphics g)
		{
			// makeHealMakePointEffect selects a frame only when it is from 1 to 9; outside that
			// range nothing is drawn. Values 9 to 7 show image 0, 6 to 4 show image 2, and 3 to 1
			// show image 4, at the fixed point (49, 37) of sheet 10.
			if (makeHealMakePointEffect > 0 && makeHealMakePointEffect <= 9) {
				int effectNumber = 0;
				switch(makeHealMakePointEffect) {
					case 9:
						effectNumber = 0;
						break;
					case 8:
						effectNumber = 0;
						break;
					case 7:
						effectNumber = 0;
						break;
					case 6:
						effectNumber = 2;
						break;
					case 5:
						effectNumber = 2;
						break;
					case 4:
						effectNumber = 2;
						break;
					case 3:
						effectNumber = 4;
						break;
					case 2:
						effectNumber = 4;
						break;
					case 1:
						effectNumber = 4;
						break;
					}
				main.AppData.resEffect_.DrawSeb(g, 49f, 37f, 10, effectNumber);
			}
		}

		public static void AddShopMakeMaxUp()
		{
			// Adds one DISCOVER_PROG_BAUMU item to the shop stock without changing the gauge.
			AddItemStock(DISCOVER_PROG_BAUMU, 1);
		}

		public static void AddHaveMakeMaxUp()
		{
			// The limit is raised first so that the one added point is not lost to the clamp. A
			// full gauge therefore stays full at the new maximum.
			ExtendMakePointLimit(1);
			AddMakePoint(1);
		}

		/**
		 * ムーブ売りの レベル を増やす
		 */
		public static int GetMoveSaleLv()
		{
			return apdat_.secureMoveLevel_.Get();
		}
		public static void AddMoveSaleLv(int add)
		{
			// add may be negative. The level is capped at FLAG_ACHIEVE_EVENTSITE_2 and has no
			// lower bound.
			apdat_.secureMoveLevel_ = new SecureInt(apdat_.secureMoveLevel_.Get() + add);
			if (apdat_.secureMoveLevel_.Get() > FLAG_ACHIEVE_EVENTSITE_2) {
				apdat_.secureMoveLevel_ = new SecureInt(FLAG_ACHIEVE_EVENTSITE_2);
			}
		}

		/**
		 * ムーブ売りの 経験値 を増やす
		 */
		public static int GetMoveSaleExp()
		{
			return apdat_.secureMoveExp_.Get();
		}
		public static void AddMoveSaleExp(int add)
		{
			// Experience is capped at 999999999 and then checked at once for level-ups, which may
			// be several.
			apdat_.secureMoveExp_ = new SecureInt(apdat_.secureMoveExp_.Get() + add);
			if (apdat_.secureMoveExp_.Get() > 999999999) {
				apdat_.secureMoveExp_ = new SecureInt(999999999);
			}
			CheckMoveSaleLevelUp();
		}

		/**
		 * レベルなどの影響から 持ち物可能数 を求める
		 */
		public static int GetNowItemSlotAmount()
		{
			int result = 0;
			int lv = apdat_.secureMoveLevel_.Get();
			// Slot count by level: 5 from DISCOVER_PROG_BRIRILIN, 4 from 13, and 3 from 0. A
			// negative level gives 0.
			if (lv >= DISCOVER_PROG_BRIRILIN) result = 5;
			else if (lv >= 13) result = 4;
			else if (lv >= 0) result = 3;

			return result;
		}

		/**
		 * レベルアップが可能かを判定
		 */
		public static void CheckMoveSaleLevelUp()
		{
			// Levels up while the total experience reaches the cumulative requirement,
			// moveSaleNeedExp_[0] through moveSaleNeedExp_[lv]. For example, with a table starting
			// 10, 20, 30 and lv 0: exp 35 passes 10 (level 1), then 30 (level 2), and stops at 60.
			// The table needs at least lv + 2 entries.
			int lv = GetMoveSaleLv();
			int exp = GetMoveSaleExp();
			int needPlusExp = 0; // 次のレベルに行くための必要経験値 つまり Next PNext
			int needNowExp = 0;
			int exp_sum = 0;

			// 上がれるかの判定
			int i;
			for (i = 0; i < lv + 1; i++)
			{
				needPlusExp += moveSaleNeedExp_[i];
			}
			int dummy = 0;
			for (i = 0; i < lv; i++)
			{
				dummy += moveSaleNeedExp_[i];
			}
			needNowExp = needPlusExp - dummy; // 
			exp_sum = dummy; //現レベルに必要になる経験値
			// Only needPlusExp and lv are re-read inside the loop; needNowExp and exp_sum are not
			// used after this point.
			while (exp >= needPlusExp)
			{
				// プレイヤーのムーブレベルアップ
				MoveSaleLevelUp();
				lv = GetMoveSaleLv();
				needPlusExp = 0;
				for (i = 0; i < lv + 1; i++)
				{
					needPlusExp += moveSaleNeedExp_[i];
				}
			}
		}

		/**
		 * プレイヤーのムーブのレベルをアップ
		 */
		public static void MoveSaleLevelUp()
		{
			// The level is raised before MoveSellCheckNewEvent runs, so that check sees the new
			// level.
			AddMoveSaleLv(1);
			MoveSellCheckNewEvent();
		}

		/**
		 * レベルアップの％を求める
		 */
		public static int GetNextSaleLevelPercent(int currentExp)
		{
			int result = 0;

			// needNowExp comes out as moveSaleNeedExp_[lv] and exp_sum as the total for all
			// earlier levels. For example, with a table starting 10, 20, 30 and lv 1: exp_sum is
			// 10 and needNowExp is 20, so currentExp 20 gives (20 - 10) * 100 / 20 = 50. The exp
			// read here is never used; only the argument currentExp is.
			int lv = GetMoveSaleLv();
			int exp = GetMoveSaleExp();
			// 現在のレベルの必要経験値
			int needPlusExp = 0; // 次のレベルに行くための必要経験値
			int needNowExp = 0; // 現在のレベルの必要経験値
			int exp_sum = 0; // 前のレベルまでに必要だった経験値
			int i;
			for (i = 0; i < lv + 1; i++)
			{
				needPlusExp += moveSaleNeedExp_[i];
			}
			int dummy = 0;
			for (i = 0; i < lv; i++)
			{
				dummy += moveSaleNeedExp_[i];
			}
			needNowExp = needPlusExp - dummy; // 
			exp_sum = dummy; //現レベルに必要になる経験値


			int currentLvExp = currentExp - exp_sum;
			// A zero requirement returns 0 instead of dividing by zero.
			if (needNowExp == 0)
				result = 0;
			else
				result = currentLvExp * 100 / needNowExp;
			return result;
		}
		
		/**
		 * Player の最大HPの増分を求める (最大体力)
		 */
		public static int GetNowDefaultHp()
		{
			int result = 0;
			// Level 5 gives 5 * 10 + 50 = 100.
			result = GetMoveSaleLv() * 10 + 50;
			return result;
		}

		/**
		 * Player の最大所持数の増分を求める ( 携帯力 )
		 */
		public static int GetNowMaxCargo()
		{
			int result = 0;
			// Integer division adds one unit every three levels. For example, level 7 gives 7 / 3
			// + 10 = 12.
			result = GetMoveSaleLv() / 3 + 10;
			return result;
		}

		/**
		 * 出会い結果 子パンツ なし を増やす
		 */
		public static void AddCountNotTresureRare(int add)
		{
			// The counter lives in save_.ints, so it persists with the save. It is capped at 999
			// and has no lower bound for negative add.
			apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE] += add;
			if (apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE] > 999) {
				apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE] = 999;
			}
		}
		public static int GetCountNotTresureRare()
		{
			int result = apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE];
			return result;
		}
		public static void InitCountNotTresureRare()
		{
			apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE] = 0;
		}

		/**
		 * 出会い結果 子パンツ じゃない を増やす
		 */
		public static void AddCountNotTresureUncommon(int add)
		{
			// This is a separate save slot from the counter above, with the same cap of 999.
			apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE] += add;
			if (apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE] > 999) {
				apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE] = 999;
			}
		}
		public static int GetCountNotTresureUncommon()
		{
			int result = apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE];
			return result;
		}
		public static void InitCountNotTresureUncommon()
		{
			apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE] = 0;
		}

		/**
		 * プレイヤーの持っているお菓子の数を求める
		 */
		public static int GetNowTresureAmount()
		{
			// Returns the nowHaveAmount_ of the last entry whose releaseTime_ has passed at
			// apdat_.GetAppliTime(). It stops at the first entry still in the future, so it relies
			// on the list being in release order. It returns 0 when the list is empty or no entry
			// has been released.
			int discoverTime = allMoveSellOccurenece_.Size();
			if (discoverTime == 0) return 0;

			int result = 0;
			for (int i = 0; i < discoverTime; i++)
			{
				MoveSellOccurence mso = (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i);
				if (mso.releaseTime_ <= apdat_.GetAppliTime()) {
					result = mso.nowHaveAmount_;
				} else {
					break;
				}
			}

			return result;
		}
		
		/**
		 * like ポイントから stamina消費の割合を求める
		 */
		public static int GetReduceStaminaFromLike(int likePoint)
		{
			// The result is a percentage applied to customer damage in WarikomiComeCustomer
			// (damage * result / 100). likePoint outside 0..8 keeps the default of 100.
			int add = 100;
			switch(likePoint) {
			case 0: add = 100;break;
			case 1: add = FLAG_ACHIEVE_OFFICE_TOWN_2;break;
			case 2: add = FLAG_LABO_AVAILABLE;break;
			case 3: add = FLAG_MAKE_C;break;
			case 4: add = FLAG_CONCOUR_WIN_51;break;
			case 5: add =  48 ;break;
			case 6: add = DISCOVER_PROG_TIRAMISU;break;
			case 7: add =  40 ;break;
			case 8: add =  40 ;break;
			}
			return add;
		}

		/**
		 * like ポイントから 品物毎の購入数の増減を求める
		 */
		public static int GetMagBuyAmountFromLike(int likePoint)
		{
			// The result is a percentage applied to the purchase count in WarikomiComeCustomer. A
			// likePoint outside 0..8 falls back to the same value as case 8.
			int add = FLAG_FIRST_OPEN_GYOUSYOU;
			switch(likePoint) {
				case 0: add = 100;break;
				case 1: add = FLAG_ACHIEVE_SPACE_2;break;
				case 2: add = FLAG_TUT_SELECT_MOVE_SWEETS;break;
				case 3: add = FLAG_FIRST_HEAL_MAKEPOINT;break;
				case 4: add = FLAG_FIRST_MOVE_SELL_MENU;break;
				case 5: add = FLAG_FIRST_MONEY_MINUS_2;break;
				case 6: add = FLAG_DENDOU_NEWS;break;
				case 7: add = FLAG_FIRST_STOP_JP;break;
				case 8: add = FLAG_FIRST_OPEN_GYOUSYOU;break;
				}
			return add;
		}

		/**
		 * ワリコミの時のみに使用する
		 * AddComeCustomerの完全コピーベース
		 * 売れる商品から該当する商品を買うようにデータを作りこんでいる
		 */
		public static void WarikomiComeCustomer(bool dammy, int taskAmount)
		{
			// Reads the customer from the last entry already in allMoveSellOccurenece_, which must
			// therefore hold at least one entry. It appends a failure entry, or a purchase entry
			// followed by drop-related entries, and applies stamina damage to the last two
			// entries. creatorId and customerType are read again after GetCustomerFromPlan is called.
			nowComeCustomerAmount_ += 1;

			int hitSweetsId = -1;
			int salesAppAmount = SubForm.GetMoveSweetsAppSum();
			int salesTasAmount = SubForm.GetMoveSweetsTasSum();
			int salesFlaAmount = SubForm.GetMoveSweetsFlaSum();

			int creatorId = 0;
			int customerType = 0;
			creatorId = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).comeCustomerId_;
			customerType = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).comeCustomerType_;
			if (customerType == 0) // プレースでの出会い
				((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).GetCustomerFromPlan(SubForm.thisPlaceId_);
			creatorId = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).comeCustomerId_;
			customerType = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).comeCustomerType_;

			// Each like value rates one sale slot for this customer. likeCount, the highest of the
			// three, drives both percentage tables, while the like of the chosen slot picks the
			// purchase tier.
			int like1 = CheckMoveCustomerLikeSweets(moveSaleSweets_1, creatorId, customerType);
			int like2 = CheckMoveCustomerLikeSweets(moveSaleSweets_2, creatorId, customerType);
			int like3 = CheckMoveCustomerLikeSweets(moveSaleSweets_3, creatorId, customerType);

			int likeCount = like1;
			if (like2 > likeCount) likeCount = like2;
			if (like3 > likeCount) likeCount = like3;

			// The random draw only picks which slot is tried first; the check then moves on
			// cyclically (1→2→3→1). For example, a draw of 1 with like2 = 0 and like3 = 2 picks
			// slot 3.
			switch (main.AppData.Random(3)) {
				case 0:
					if (like1 > 0) hitSweetsId = 1;
					else if (like2 > 0) hitSweetsId = 2;
					else if (like3 > 0) hitSweetsId = 3;
					break;
				case 1:
					if (like2 > 0) hitSweetsId = 2;
					else if (like3 > 0) hitSweetsId = 3;
					else if (like1 > 0) hitSweetsId = 1;
					break;
				case 2:
					if (like3 > 0) hitSweetsId = 3;
					else if (like1 > 0) hitSweetsId = 1;
					else if (like2 > 0) hitSweetsId = 2;
					break;
			}

			// No slot was liked, so a failure entry is appended. This returns before any damage,
			// money or drop is applied.
			if (hitSweetsId == -1) {
				allMoveSellOccurenece_.AddElement(new MoveSellOccurence(6, 30, taskAmount, true)); // 失敗
				return;
			}

			// 失敗以外の場合
			int sweetsPrice = 0;
			int salesBuyAmount = 0;
			if (hitSweetsId == 1)
			{
				salesBuyAmount = like1;
				sweetsPrice = moveSaleSweets_1.sellPrice_;
			}
			if (hitSweetsId == 2)
			{
				salesBuyAmount = like2;
				sweetsPrice = moveSaleSweets_2.sellPrice_;
			}
			if (hitSweetsId == 3)
			{
				salesBuyAmount = like3;
				sweetsPrice = moveSaleSweets_3.sellPrice_;
			}

				// 即失せする場合の人数その他
				int thisAppAmount = 0;
				int buyLimit = 0;
				int buyMin = 0;
				int magCalcBuyLimit = 0; // 購入数を計算前の数値で保存しておくための変数
				int buyAmount = 0;

			int buyAmountDefault = 0;
			// Tiers 1 to 5 follow the same order of steps. First the base count (for tier 1, the
			// tier part thisAppAmount is added only after the like scaling). Then a cap at
			// GetBuyLimit plus a share of thisAppAmount, a floor at GetBuyMinAmount, scaling by
			// the like percentage, a one-time doubling, a cut when the customer cannot afford the
			// price, and finally a minimum of 1. A like value outside 1 to 5 appends no entry.
			switch (salesBuyAmount) {
					case 1: // A
						thisAppAmount = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 30;
						buyAmount += main.AppData.Random(2);
						buyAmount += 1;

						// Example: nowCharm_ 90 gives thisAppAmount 3, so the limit gets a bonus
						// of 3 / 3 = 1. The floor is applied after the cap, so GetBuyMinAmount
						// wins when the two cross.
						magCalcBuyLimit = thisAppAmount / 3;
						buyLimit = MoveSalesCustomer.GetBuyLimit(creatorId, thisAppAmount);
						buyLimit += magCalcBuyLimit;
						if (buyAmount > buyLimit) buyAmount = buyLimit;
						
						buyMin = MoveSalesCustomer.GetBuyMinAmount(creatorId, thisAppAmount);
						if (buyAmount < buyMin) buyAmount = buyMin;
						
						buyAmount *= GetMagBuyAmountFromLike(likeCount);
						buyAmount /= 100;
						buyAmount += thisAppAmount;
						// buyAmount2bai_ is cleared here, so the doubling applies to one purchase
						// only.
						if (buyAmount2bai_) {
							buyAmount *= 2;
							buyAmount2bai_ = false;
						}
						// ここで所持金と値段差を比較して、
						// 足りなければ、
						if (sweetsPrice > MoveSalesCustomer.GetMoney(creatorId)) buyAmount /= 10;
						// １個も買わないはできない
						if (buyAmount <= 0) buyAmount = 1;
						// データを作る
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(2, 26, taskAmount, true, hitSweetsId, buyAmount)); // 実行
						break;
					case 2: // B
						// Example: nowCharm_ 60 gives thisAppAmount 3. A base of 3 plus 3 makes 6;
						// with GetBuyLimit 5 and a bonus of 3 / 4 = 0 the count is capped at 5,
						// and a like percentage of 100 keeps it at 5.
						thisAppAmount = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 20;
						buyAmount += main.AppData.Random(3) + 2;
						buyAmount += thisAppAmount;

						magCalcBuyLimit = thisAppAmount / 4;
						buyLimit = MoveSalesCustomer.GetBuyLimit(creatorId, thisAppAmount);
						buyLimit += magCalcBuyLimit;
						if (buyAmount > buyLimit) buyAmount = buyLimit;

						buyMin = MoveSalesCustomer.GetBuyMinAmount(creatorId, thisAppAmount);
						if (buyAmount < buyMin) buyAmount = buyMin;

						buyAmount *= GetMagBuyAmountFromLike(likeCount);
						buyAmount /= 100;
						if (buyAmount2bai_) {
							buyAmount *= 2;
							buyAmount2bai_ = false;
						}
						// ここで所持金と値段差を比較して、
						// 足りなければ、
						if (sweetsPrice > MoveSalesCustomer.GetMoney(creatorId)) buyAmount /= 3;
						// １個も買わないはできない
						if (buyAmount <= 0) buyAmount = 1;
						// データを作る
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(3, 27, taskAmount, true, hitSweetsId, buyAmount)); // 実行
						break;
					case 3: // C
						thisAppAmount = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 10;
						buyAmount += main.AppData.Random(4) + 3;
						buyAmount += thisAppAmount;

						magCalcBuyLimit = thisAppAmount / 8;
						buyLimit = MoveSalesCustomer.GetBuyLimit(creatorId, thisAppAmount);
						buyLimit += magCalcBuyLimit;
						if (buyAmount > buyLimit) buyAmount = buyLimit;

						buyMin = MoveSalesCustomer.GetBuyMinAmount(creatorId, thisAppAmount);
						if (buyAmount < buyMin) buyAmount = buyMin;

						buyAmount *= GetMagBuyAmountFromLike(likeCount);
						buyAmount /= 100;
						if (buyAmount2bai_) {
							buyAmount *= 2;
							buyAmount2bai_ = false;
						}
						// ここで所持金と値段差を比較して、
						// 足りなければ、
						if (sweetsPrice > MoveSalesCustomer.GetMoney(creatorId)) buyAmount /= 3;
						// １個も買わないはできない
						if (buyAmount <= 0) buyAmount = 1;
						// データを作る
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(4, 28, taskAmount, true, hitSweetsId, buyAmount)); // 実行
						break;
					case 4: // D
						thisAppAmount = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 7;
						buyAmount += main.AppData.Random(5) + 4;
						buyAmount += thisAppAmount;

						magCalcBuyLimit = thisAppAmount / 10;
						buyLimit = MoveSalesCustomer.GetBuyLimit(creatorId, thisAppAmount);
						buyLimit += magCalcBuyLimit;
						if (buyAmount > buyLimit) buyAmount = buyLimit;

						buyMin = MoveSalesCustomer.GetBuyMinAmount(creatorId, thisAppAmount);
						if (buyAmount < buyMin) buyAmount = buyMin;

						buyAmount *= GetMagBuyAmountFromLike(likeCount);
						buyAmount /= 100;
						if (buyAmount2bai_) {
							buyAmount *= 2;
							buyAmount2bai_ = false;
						}
						// ここで所持金と値段差を比較して、
						// 足りなければ、
						if (sweetsPrice > MoveSalesCustomer.GetMoney(creatorId)) buyAmount /= 3;
						// １個も買わないはできない
						if (buyAmount <= 0) buyAmount = 1;
						// データを作る
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(5, 29, taskAmount, true, hitSweetsId, buyAmount)); // 実行
						break;
					case 5:
						// Tier 5 appends the same (5, 29) entry as tier 4. Only the divisors and
						// random ranges differ.
						thisAppAmount = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowCharm_ / 5;
						buyAmount += main.AppData.Random(7) + 4;
						buyAmount += thisAppAmount;

						magCalcBuyLimit = thisAppAmount / 12;
						buyLimit = MoveSalesCustomer.GetBuyLimit(creatorId, thisAppAmount);
						buyLimit += magCalcBuyLimit;
						if (buyAmount > buyLimit) buyAmount = buyLimit;

						buyMin = MoveSalesCustomer.GetBuyMinAmount(creatorId, thisAppAmount);
						if (buyAmount < buyMin) buyAmount = buyMin;

						buyAmount *= GetMagBuyAmountFromLike(likeCount);
						buyAmount /= 100;
						if (buyAmount2bai_) {
							buyAmount *= 2;
							buyAmount2bai_ = false;
						}
						// ここで所持金と値段差を比較して、
						// 足りなければ、
						if (sweetsPrice > MoveSalesCustomer.GetMoney(creatorId)) buyAmount /= 3;
						// １個も買わないはできない
						if (buyAmount <= 0) buyAmount = 1;
						// データを作る
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(5, 29, taskAmount, true, hitSweetsId, buyAmount)); // 実行
						break;
					}
			// hp を減らす
			int damage = MoveSalesCustomer.GetBuyDamage(creatorId);
			int reduceRatio = GetReduceStaminaFromLike(likeCount);

			damage *= reduceRatio;
			damage /= 100;

			// 前提と後出の2回分行うための処理
			int eventAmount = allMoveSellOccurenece_.Size();
			((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(eventAmount - 2)).SubNowStamina(damage);
			((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(eventAmount - 2)).likeSweetsPoint_ = likeCount;
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).SubNowStamina(damage);
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).likeSweetsPoint_ = likeCount;
			// 見ためがお菓子に売れればいいので、
			int eachPrice = 0;
			if (hitSweetsId == 1)
				eachPrice = moveSaleSweets_1.sellPrice_;
			if (hitSweetsId == 2)
				eachPrice = moveSaleSweets_2.sellPrice_;
			if (hitSweetsId == 3)
				eachPrice = moveSaleSweets_3.sellPrice_;
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowMoney_ += eachPrice * buyAmount;


			// お菓子を毎回預けるわけにいかないので、
			MoveSalesCustomer msc = new MoveSalesCustomer(creatorId);
			// 値引き量を考える
			int udaigae = buyAmount;
			// The drop strength starts from the purchase count. It gains a random bonus while
			// WeeklyBonusNow(5) is active, is then halved, and is capped at FLAG_ADD_CONCOUR_11.
			// For example, 9 bought with no bonus gives 4.
			if (main.AppData.WeeklyBonusNow(5)) udaigae += main.AppData.Random(10) + 2;
			// 下げすぎだったので
			udaigae /= 2;
			if (udaigae > FLAG_ADD_CONCOUR_11) udaigae = FLAG_ADD_CONCOUR_11;
			// お菓子を取得する
			int[] dropItemValue = msc.GetNowDropItem(udaigae);
			// dropItemValue[1] == -1 means no drop. Otherwise dropItemValue[0] selects one of
			// three drop kinds, 0, 1 or 2.
			if (dropItemValue[1] != -1) {
				if (dropItemValue[0] == 0) {
					// 在庫に到達してると、失敗
					if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ >= ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).haveTresureLimit_) {
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(53, FLAG_ADD_KAIZOU_EX, taskAmount, true));
						// When planNow_[0] is 7, a further entry is appended after the refusal.
						if (SubForm.planNow_[0] == 7) // ワリコミと同じ時間のお菓子がきたとき、
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_LIMIT_99999, FLAG_ACHIEVE_UNIVERSITY_2, taskAmount, true));
					} else {
						// The count is raised on the drop entry just appended, so later entries
						// read the new total through GetNowTresureAmount.
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(16, 36, taskAmount, true));
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ += 1;
					}
				}
				if (dropItemValue[0] == 1) {
					// 在庫に到達してると、失敗
					if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ >= ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).haveTresureLimit_) {
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(53, FLAG_ADD_KOKOROE, taskAmount, true));
						if (SubForm.planNow_[0] == 7) // ワリコミと同じ時間のお菓子がきたとき、
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_LIMIT_99999, FLAG_ACHIEVE_UNIVERSITY_2, taskAmount, true));
					} else {
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(16, DISCOVER_PROG_J_PAFE, taskAmount, true));
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ += 1;
						// For drop kinds 1 and 2, when planNow_[0] is 6, a further entry is
						// appended after a successful drop. Kind 0 has no such step.
						if (SubForm.planNow_[0] == 6) // ワリコミと同じ時間にポスターが来たとき、
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_LIMIT_9999, FLAG_ACHIEVE_UNIVERSITY_1, taskAmount, true));
					}
				}
				if (dropItemValue[0] == 2) {
					// 在庫に到達してると、失敗
					if (((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ >= ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).haveTresureLimit_) {
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(53, FLAG_MAKE_C, taskAmount, true));
						if (SubForm.planNow_[0] == 7) // ワリコミと同じ時間のお菓子がきたとき、
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_LIMIT_99999, FLAG_ACHIEVE_UNIVERSITY_2, taskAmount, true));
					} else {
						allMoveSellOccurenece_.AddElement(new MoveSellOccurence(16, 40, taskAmount, true));
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowHaveAmount_ += 1;
						if (SubForm.planNow_[0] == 6) // ワリコミと同じ時間にポスターが来たとき、
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_LIMIT_9999, FLAG_ACHIEVE_UNIVERSITY_1, taskAmount, true));
					}
				}
			} else if (SubForm.planNow_[0] == 4) {
				// When nothing dropped, an extra entry is appended only if planNow_[0] is 4.
				allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ITEM_TO_CLERK_AVAILABLE, FLAG_ACHIEVE_OFFICE_TOWN_1, taskAmount, true));
			}
		}

		public static int GetMoveAvailPlaceAmount(int lv)
		{
			// Counts how many of the level thresholds 1, 3, 5, 9, 16, 21, 25, 29, 36, 41 and 48
			// have been reached. For example, level 10 gives 4, level 0 gives 0, and level 48 or
			// above gives 11.
			int result = 0;
			int level = lv;
			if (level >= 1) result++;
			if (level >= 3) result++;
			if (level >= 5) result++;
			if (level >= 9) result++;
			if (level >= 16) result++;
			if (level >= 21) result++;
			if (level >= 25) result++;
			if (level >= 29) result++;
			if (level >= 36) result++;
			if (level >= 41) result++;
			if (level >= 48) result++;
			return result;
		}
	}
}
