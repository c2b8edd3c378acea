/*
 * One entry of a mobile sale's (行商) log. GameForm.CulcMoveSaleAll builds the whole trip at its
 * start as a list of entries, each released at its own time (releaseTime_); Update acts an entry
 * once its time has come and writes its state into the sale's save slots. Every entry carries the
 * running state after it (stamina, charm, word of mouth, takings, treasures held, the customer
 * met), starting from the one before it in GameForm.allMoveSellOccurenece_.
 *
 * Constructor: (textId, kind, moveAdd[, interrupt[, buySweetId, buyAmount]]). The second value is
 * the kind: UpdateMoveSaleAll rewrites the closing pair (15, 35) as kind_ 35 / textId_ 15, and
 * GameForm.SeekRewardAt finds the drops (16, 36 / 39 / 40) by kind_. Kinds the code names: 26-29
 * a sale (rank A-D), 30 no sale, 32 a customer comes (textId 13), 34 the start, 35 the end, 36 /
 * 39 / 40 a drop of rarity 1-3 (its reward: a treasure event, medals or an item of the customer),
 * 37 the end with no stamina left, 38 the stage level rises, 69-71 a drop refused (cargo full).
 * moveAdd is the entry's step in the trip: it is released moveAdd * GameForm.EVENT_OCCUR_PER_TIME
 * seconds after the start (the first entry, moveAdd -1, at the start).
 *
 * Not in the first commit, plain values here: the places' names (the comments of
 * GameForm.GetPerSecondFromPlace), the regular events (a customer, a walk, a smile, a rumour, a
 * rest), the log texts, the word-of-mouth levels and the customers' medal and event rewards.
 */
using bririlin.unity.util;
using form;
using java.io;

namespace data
{
	public class MoveSellOccurence
	{
		// word of mouth needed for stage levels 1-5 at each place (SubForm.SelectWindows shows them)
		public static readonly int[] KUTIKOMI_LV_NEED_1 = { 0, 20, 50, 100, 200 };
		public static readonly int[] KUTIKOMI_LV_NEED_2 = { 0, 40, 100, 200, 400 };
		public static readonly int[] KUTIKOMI_LV_NEED_3 = { 0, 60, 150, 300, 600 };
		public static readonly int[] KUTIKOMI_LV_NEED_4 = { 0, 80, 200, 400, 800 };
		public static readonly int[] KUTIKOMI_LV_NEED_5 = { 0, 100, 250, 500, 1000 };
		public static readonly int[] KUTIKOMI_LV_NEED_6 = { 0, 120, 300, 600, 1200 };
		public static readonly int[] KUTIKOMI_LV_NEED_7 = { 0, 140, 350, 700, 1400 };
		public static readonly int[] KUTIKOMI_LV_NEED_8 = { 0, 160, 400, 800, 1600 };
		public static readonly int[] KUTIKOMI_LV_NEED_9 = { 0, 180, 450, 900, 1800 };
		public static readonly int[] KUTIKOMI_LV_NEED_10 = { 0, 200, 500, 1000, 2000 };
		public static readonly int[] KUTIKOMI_LV_NEED_11 = { 0, 220, 550, 1100, 2200 };

		/// <summary>Places 0-10 (GameForm.GetPerSecondFromPlace names them in its comments).</summary>
		private static readonly string[] PLACE_NAME = {
			"ネット", "ラボ", "クラス", "ラウンジ", "うっかり", "オフィス", "ショッピングモール", "おみせ",
			"ダンスルーム", "スタジオ", "きょうかい"
		};

		/// <summary>Treasure events 0-18 (GameForm.DoRewardEvent: 0-2 make points, 3-18 shelf bonuses).</summary>
		private static readonly string[] EVENT_NAME = {
			"創作ﾎﾟｲﾝﾄ+1", "創作ﾎﾟｲﾝﾄ+2", "創作ﾎﾟｲﾝﾄ+3",
			"見た目ﾎﾞｰﾅｽ+10", "見た目ﾎﾞｰﾅｽ+50", "見た目ﾎﾞｰﾅｽ+200", "見た目ﾎﾞｰﾅｽ+500",
			"味ﾎﾞｰﾅｽ+10", "味ﾎﾞｰﾅｽ+50", "味ﾎﾞｰﾅｽ+200", "味ﾎﾞｰﾅｽ+500",
			"香りﾎﾞｰﾅｽ+10", "香りﾎﾞｰﾅｽ+50", "香りﾎﾞｰﾅｽ+200", "香りﾎﾞｰﾅｽ+500",
			"値段ﾎﾞｰﾅｽ+10", "値段ﾎﾞｰﾅｽ+50", "値段ﾎﾞｰﾅｽ+200", "値段ﾎﾞｰﾅｽ+500"
		};

		// kinds
		public const int KIND_CUSTOMER = 32;
		public const int KIND_START = 34;
		public const int KIND_END = 35;
		public const int KIND_DROP_1 = 36;
		public const int KIND_END_FAILED = 37;
		public const int KIND_STAGE_UP = 38;
		public const int KIND_DROP_2 = 39;
		public const int KIND_DROP_3 = 40;
		// regular events (GetPlanOccurEvent) besides a customer
		public const int KIND_WALK = 42;
		public const int KIND_SMILE = 43;
		public const int KIND_RUMOUR = 44;
		public const int KIND_REST = 45;

		/// <summary>Entries acted since the trip was built.</summary>
		public static int countLog_ = 0;

		public int textId_;
		public int kind_;
		/// <summary>An extra entry: it does not count as a step of the trip.</summary>
		public bool interrupt_;
		public bool acted_ = false;
		public long releaseTime_;
		public long releaseTimeMonth_;
		public long releaseTimeDay_;
		public long releaseTimeHour_;
		public long releaseTimeMinute_;
		/// <summary>Trip length chosen (on the first entry).</summary>
		public int sellTime_;
		public int placeID_;
		public int stageLv_ = 1;

		public int nowStamina_;
		public int nowCharm_;
		public int nowKutikomi_;
		public int nowMoney_;
		public int nowHaveAmount_;
		public int haveTresureLimit_;
		public int boostItemDrop_;
		public int boostTitleCustomer_;

		public int comeCustomerId_;
		/// <summary>0: the customer was met at the place.</summary>
		public int comeCustomerType_;
		/// <summary>Which of the three trip sweets sold (1-3) and how many; the customer's liking.</summary>
		public int buySweetId_ = -1;
		public int buySweetsAmount_;
		public int likeSweetsPoint_;

		/// <summary>A drop's reward: a treasure event (-1 none), medals, an item (-1 none).</summary>
		public int rewardEvent_ = -1;
		public int rewardMedal_ = 0;
		public int rewardItem_ = -1;

		// the trip's three sweets, on the first entry
		public int okashiSellPrice_1;
		public int okashiSellPrice_2;
		public int okashiSellPrice_3;
		public int okashiMainMaterial_1;
		public int okashiMainMaterial_2;
		public int okashiMainMaterial_3;
		public string okashiName_1 = string.Empty;
		public string okashiName_2 = string.Empty;
		public string okashiName_3 = string.Empty;

		public MoveSellOccurence(int textId, int kind, int moveAdd)
			: this(textId, kind, moveAdd, false)
		{
		}

		public MoveSellOccurence(int textId, int kind, int moveAdd, bool interrupt)
			: this(textId, kind, moveAdd, interrupt, -1, 0)
		{
		}

		public MoveSellOccurence(int textId, int kind, int moveAdd, bool interrupt, int buySweetId, int buyAmount)
		{
			textId_ = textId;
			kind_ = kind;
			interrupt_ = interrupt;
			buySweetId_ = buySweetId;
			buySweetsAmount_ = buyAmount;
			// the "none" entry GameForm.SeekRewardAt hands back
			if (kind == -1)
			{
				return;
			}
			java.util.Vector all = GameForm.allMoveSellOccurenece_;
			if (all != null && all.Size() > 0)
			{
				TakeStateFrom((MoveSellOccurence)all.LastElement());
				long start = ((MoveSellOccurence)all.ElementAt(0)).releaseTime_;
				SetReleaseTime(start + (long)System.Math.Max(0, moveAdd) * GameForm.EVENT_OCCUR_PER_TIME);
			}
			else
			{
				nowStamina_ = GameForm.GetMoveSalesStamina() + SubForm.GetEquipStamina();
				nowCharm_ = GameForm.GetMoveSalesCharm() + SubForm.GetEquipCharm();
				nowKutikomi_ = GameForm.GetMoveSalesKutikomi() + SubForm.GetEquipKutikomi();
				nowMoney_ = 0;
				nowHaveAmount_ = 0;
				haveTresureLimit_ = System.Math.Min(50, SubForm.GetEquipTresure() + GameForm.GetNowMaxCargo() - SubForm.GetEquipWeight());
				placeID_ = SubForm.thisPlaceId_;
				boostItemDrop_ = SubForm.itemDropBoost_;
				boostTitleCustomer_ = SubForm.titleCustomerBoost_;
				SetReleaseTime(MyFormBase.apdat_ != null ? MyFormBase.apdat_.GetAppliTime() : 0L);
			}
			ActKind();
			stageLv_ = GetStageLv(nowKutikomi_, placeID_);
		}

		private void TakeStateFrom(MoveSellOccurence prev)
		{
			nowStamina_ = prev.nowStamina_;
			nowCharm_ = prev.nowCharm_;
			nowKutikomi_ = prev.nowKutikomi_;
			nowMoney_ = prev.nowMoney_;
			nowHaveAmount_ = prev.nowHaveAmount_;
			haveTresureLimit_ = prev.haveTresureLimit_;
			boostItemDrop_ = prev.boostItemDrop_;
			boostTitleCustomer_ = prev.boostTitleCustomer_;
			comeCustomerId_ = prev.comeCustomerId_;
			comeCustomerType_ = prev.comeCustomerType_;
			placeID_ = prev.placeID_;
			stageLv_ = prev.stageLv_;
		}

		/// <summary>Sets releaseTime_ (UNIX seconds) and the local date and time shown in the log.</summary>
		private void SetReleaseTime(long time)
		{
			releaseTime_ = time;
			System.DateTime local = System.DateTimeOffset.FromUnixTimeSeconds(time).ToLocalTime().DateTime;
			releaseTimeMonth_ = local.Month;
			releaseTimeDay_ = local.Day;
			releaseTimeHour_ = local.Hour;
			releaseTimeMinute_ = local.Minute;
		}

		/// <summary>What the entry's kind does to the running state.</summary>
		private void ActKind()
		{
			switch (kind_)
			{
				case KIND_CUSTOMER:
					GetCustomerFromPlan(placeID_);
					comeCustomerType_ = 1;
					AddCharm(1);
					break;
				case KIND_WALK:
					SubNowStamina(3);
					break;
				case KIND_SMILE:
					AddCharm(2);
					break;
				case KIND_RUMOUR:
					AddKutikomi(2);
					break;
				case KIND_REST:
					nowStamina_ += 5;
					break;
				case 26:
				case 27:
				case 28:
				case 29:
					// a sale: word of mouth spreads by its rank
					AddKutikomi(kind_ - 25);
					break;
				case 30:
					nowKutikomi_ = System.Math.Max(0, nowKutikomi_ - 1);
					break;
				case KIND_DROP_1:
				case KIND_DROP_2:
				case KIND_DROP_3:
					rewardEvent_ = CheckRewardTresureEvent(kind_, comeCustomerId_);
					rewardMedal_ = CheckRewardMedalEvent(kind_, comeCustomerId_);
					int slot = (kind_ == KIND_DROP_1) ? 0 : (kind_ == KIND_DROP_2) ? 1 : 2;
					rewardItem_ = MoveSalesCustomer.GetHaveItem(comeCustomerId_)[slot];
					break;
			}
		}

		private void AddCharm(int add)
		{
			nowCharm_ += (int)(add * (1 + SubForm.GetEquipCharmUpMag()));
		}

		private void AddKutikomi(int add)
		{
			nowKutikomi_ += (int)(add * (1 + SubForm.GetEquipKutikomiUpMag()));
		}

		/// <summary>Stamina lost; equipped items that ease the loss lower it.</summary>
		public void SubNowStamina(int damage)
		{
			double reduce = SubForm.GetEquipStaminaReduceMag();
			if (reduce > 0.9)
			{
				reduce = 0.9;
			}
			nowStamina_ -= (int)(damage * (1 - reduce));
		}

		/// <summary>Picks the customer met: one of the place's who shows up at the stage level.</summary>
		public void GetCustomerFromPlan(int placeId)
		{
			int[] all = MoveSalesCustomer.GetPlaceCustomerAll(placeId);
			int amount = 0;
			for (int i = 0; i < all.Length; i++)
			{
				if (all[i] != 0 && MoveSalesCustomer.GetAppearLevel(all[i]) <= stageLv_)
				{
					amount++;
				}
			}
			if (amount == 0)
			{
				return;
			}
			int pick = main.AppData.Random(amount);
			for (int i = 0; i < all.Length; i++)
			{
				if (all[i] != 0 && MoveSalesCustomer.GetAppearLevel(all[i]) <= stageLv_)
				{
					if (pick == 0)
					{
						comeCustomerId_ = all[i];
						return;
					}
					pick--;
				}
			}
		}

		/// <summary>
		/// Acts the entry once its time has come: the sale's save slots take its state, and a met
		/// customer or a drop becomes known.
		/// </summary>
		public void Update()
		{
			if (acted_ || MyFormBase.apdat_ == null || releaseTime_ > MyFormBase.apdat_.GetAppliTime())
			{
				return;
			}
			acted_ = true;
			countLog_++;
			GameForm.SetMoveSalesStamina(nowStamina_);
			GameForm.SetMoveSalesCharm(nowCharm_);
			GameForm.SetMoveSalesKutikomi(nowKutikomi_);
			GameForm.SetMoveSalesUriageSum(nowMoney_);
			if (comeCustomerId_ > 0 && comeCustomerId_ < GameForm.moveSellDiscoverCustomer_.Length)
			{
				if (kind_ == KIND_CUSTOMER)
				{
					GameForm.moveSellDiscoverCustomer_[comeCustomerId_] = true;
				}
				if (kind_ == KIND_DROP_1 || kind_ == KIND_DROP_2 || kind_ == KIND_DROP_3)
				{
					int slot = (kind_ == KIND_DROP_1) ? 0 : (kind_ == KIND_DROP_2) ? 1 : 2;
					GameForm.moveSellDiscoverItem_[comeCustomerId_][slot] = true;
				}
			}
		}

		// ---------------- plan

		/// <summary>
		/// Picks the next regular event (as its textId): a customer (13) half of the time, else a
		/// walk, a smile, a rumour or a rest.
		/// </summary>
		public static int GetPlanOccurEvent(int plan)
		{
			int r = main.AppData.Random(8);
			switch (r)
			{
				case 4: return 26;
				case 5: return 27;
				case 6: return 28;
				case 7: return 29;
				default: return 13;
			}
		}

		/// <summary>{textId, kind} of a regular event.</summary>
		public static int[] GetPlanEventResult(int eventId)
		{
			switch (eventId)
			{
				case 26: return new int[] { 26, KIND_WALK };
				case 27: return new int[] { 27, KIND_SMILE };
				case 28: return new int[] { 28, KIND_RUMOUR };
				case 29: return new int[] { 29, KIND_REST };
				default: return new int[] { 13, KIND_CUSTOMER };
			}
		}

		/// <summary>Stage level (1-5) word of mouth reaches at a place.</summary>
		public static int GetStageLv(int kutikomi, int placeId)
		{
			int[] need = GetKutikomiLvNeed(placeId);
			int lv = 1;
			for (int i = 1; i < need.Length; i++)
			{
				if (kutikomi >= need[i])
				{
					lv = i + 1;
				}
			}
			return lv;
		}

		private static int[] GetKutikomiLvNeed(int placeId)
		{
			switch (placeId)
			{
				case 1: return KUTIKOMI_LV_NEED_2;
				case 2: return KUTIKOMI_LV_NEED_3;
				case 3: return KUTIKOMI_LV_NEED_4;
				case 4: return KUTIKOMI_LV_NEED_5;
				case 5: return KUTIKOMI_LV_NEED_6;
				case 6: return KUTIKOMI_LV_NEED_7;
				case 7: return KUTIKOMI_LV_NEED_8;
				case 8: return KUTIKOMI_LV_NEED_9;
				case 9: return KUTIKOMI_LV_NEED_10;
				case 10: return KUTIKOMI_LV_NEED_11;
				default: return KUTIKOMI_LV_NEED_1;
			}
		}

		public static string GetPlaceName(int placeId)
		{
			if (placeId < 0 || placeId >= PLACE_NAME.Length)
			{
				return string.Empty;
			}
			return PLACE_NAME[placeId];
		}

		public static string GetPlaceCaption(int placeId)
		{
			return GetPlaceName(placeId) + "でお菓子を売ります。口コミが広まるといろいろなお客さんが来ます";
		}

		/// <summary>Name of a treasure event (0-18).</summary>
		public static string GetEventName(int eventId)
		{
			if (eventId < 0 || eventId >= EVENT_NAME.Length)
			{
				return string.Empty;
			}
			return EVENT_NAME[eventId];
		}

		/// <summary>Medals a customer gives with a drop of this kind; 0 none (every third customer gives them).</summary>
		public static int CheckRewardMedalEvent(int kind, int charaId)
		{
			if (charaId <= 0 || charaId % 3 != 0)
			{
				return 0;
			}
			switch (kind)
			{
				case KIND_DROP_1: return 1;
				case KIND_DROP_2: return 3;
				case KIND_DROP_3: return 5;
			}
			return 0;
		}

		/// <summary>
		/// Treasure event a customer gives with a drop of this kind; -1 none (the customers after
		/// a medal giver give them: a shelf bonus of the tier of the rarity, or make points).
		/// </summary>
		public static int CheckRewardTresureEvent(int kind, int charaId)
		{
			if (charaId <= 0 || charaId % 3 != 1)
			{
				return -1;
			}
			int param = (charaId / 3) % 4;
			switch (kind)
			{
				case KIND_DROP_1: return 3 + param * 4;
				case KIND_DROP_2: return 4 + param * 4;
				case KIND_DROP_3: return (param < 2) ? 5 + param * 4 : 2;
			}
			return -1;
		}

		/// <summary>Icon (AppData.resEffect_ sprite 32 frame) of a log entry's kind.</summary>
		public static int GetLogIconIdFromKind(int kind)
		{
			switch (kind)
			{
				case 26: case 27: case 28: case 29: return 1;
				case 30: return 2;
				case KIND_CUSTOMER: return 3;
				case KIND_DROP_1: return 4;
				case KIND_DROP_2: return 5;
				case KIND_DROP_3: return 6;
				case KIND_STAGE_UP: return 7;
				case KIND_END: case KIND_END_FAILED: return 8;
			}
			return 0;
		}

		/// <summary>True for the entries a customer's visit adds (sale, no sale, drops, refusals).</summary>
		public static bool CheckIdTreeWarikomi(int kind)
		{
			switch (kind)
			{
				case 26: case 27: case 28: case 29: case 30:
				case KIND_DROP_1: case KIND_DROP_2: case KIND_DROP_3:
				case 69: case 70: case 71:
					return true;
			}
			return false;
		}

		/// <summary>True for the events that call customers in (the rumour).</summary>
		public static bool CheckYobikomiEvent(int kind)
		{
			return kind == KIND_RUMOUR;
		}

		/// <summary>The log line of an entry; log's first entry holds the trip's sweets names.</summary>
		public string GetTextFromTextId(int textId, java.util.Vector log)
		{
			string sweets = string.Empty;
			if (log != null && log.Size() > 0)
			{
				MoveSellOccurence first = (MoveSellOccurence)log.ElementAt(0);
				switch (buySweetId_)
				{
					case 1: sweets = first.okashiName_1; break;
					case 2: sweets = first.okashiName_2; break;
					case 3: sweets = first.okashiName_3; break;
				}
			}
			string customer = MoveSalesCustomer.GetName(comeCustomerId_);
			switch (kind_)
			{
				case KIND_START: return GetPlaceName(placeID_) + "へ出発しました";
				case KIND_END: return "行商が終わりました";
				case KIND_END_FAILED: return "体力がなくなり行商を終えました";
				case KIND_CUSTOMER: return customer + "がやってきました";
				case 26: case 27: case 28: case 29:
					return customer + "が" + sweets + "を" + buySweetsAmount_ + "個買いました";
				case 30: return customer + "は何も買いませんでした";
				case KIND_DROP_1: case KIND_DROP_2: case KIND_DROP_3:
					return customer + "が落とし物をしました";
				case 69: case 70: case 71: return "荷台がいっぱいで落とし物を拾えませんでした";
				case KIND_STAGE_UP: return "口コミが広まりLv." + stageLv_ + "になりました";
				case KIND_WALK: return "歩き回って少し疲れました";
				case KIND_SMILE: return "笑顔で魅力が上がりました";
				case KIND_RUMOUR: return "うわさが広まりました";
				case KIND_REST: return "ひと休みして体力が戻りました";
			}
			// the plans' own happenings (their texts are not in the first commit)
			return "行商中の出来事がありました";
		}

		// ---------------- save

		/// <summary>
		/// Writes the entry. index is its place in its log and first the log's first release time
		/// (later entries store theirs relative to it); boostChanged says the boosts differ from the
		/// entry before, and only then are they written.
		/// </summary>
		public void Serialize(OutputStream os, int index, long first, bool boostChanged)
		{
			StreamUtil.WriteInt(os, textId_);
			StreamUtil.WriteInt(os, kind_);
			StreamUtil.WriteBoolean(os, interrupt_);
			StreamUtil.WriteBoolean(os, acted_);
			StreamUtil.WriteLong(os, index == 0 ? releaseTime_ : releaseTime_ - first);
			StreamUtil.WriteInt(os, nowStamina_);
			StreamUtil.WriteInt(os, nowCharm_);
			StreamUtil.WriteInt(os, nowKutikomi_);
			StreamUtil.WriteInt(os, nowMoney_);
			StreamUtil.WriteInt(os, nowHaveAmount_);
			StreamUtil.WriteInt(os, haveTresureLimit_);
			StreamUtil.WriteInt(os, comeCustomerId_);
			StreamUtil.WriteInt(os, comeCustomerType_);
			StreamUtil.WriteInt(os, buySweetId_);
			StreamUtil.WriteInt(os, buySweetsAmount_);
			StreamUtil.WriteInt(os, likeSweetsPoint_);
			StreamUtil.WriteInt(os, stageLv_);
			StreamUtil.WriteInt(os, rewardEvent_);
			StreamUtil.WriteInt(os, rewardMedal_);
			StreamUtil.WriteInt(os, rewardItem_);
			StreamUtil.WriteBoolean(os, boostChanged);
			if (boostChanged)
			{
				StreamUtil.WriteInt(os, boostItemDrop_);
				StreamUtil.WriteInt(os, boostTitleCustomer_);
			}
			if (index == 0)
			{
				StreamUtil.WriteInt(os, placeID_);
				StreamUtil.WriteInt(os, sellTime_);
				StreamUtil.WriteInt(os, boostItemDrop_);
				StreamUtil.WriteInt(os, boostTitleCustomer_);
				StreamUtil.WriteInt(os, okashiSellPrice_1);
				StreamUtil.WriteInt(os, okashiSellPrice_2);
				StreamUtil.WriteInt(os, okashiSellPrice_3);
				StreamUtil.WriteInt(os, okashiMainMaterial_1);
				StreamUtil.WriteInt(os, okashiMainMaterial_2);
				StreamUtil.WriteInt(os, okashiMainMaterial_3);
				StreamUtil.WriteString(os, okashiName_1);
				StreamUtil.WriteString(os, okashiName_2);
				StreamUtil.WriteString(os, okashiName_3);
			}
		}

		/// <summary>Reads what Serialize wrote for the entry at index of a log whose first release time is first.</summary>
		public void Deserialize(InputStream @is, int index, long first)
		{
			textId_ = StreamUtil.ReadInt(@is);
			kind_ = StreamUtil.ReadInt(@is);
			interrupt_ = StreamUtil.ReadBoolean(@is);
			acted_ = StreamUtil.ReadBoolean(@is);
			long time = StreamUtil.ReadLong(@is);
			SetReleaseTime(index == 0 ? time : first + time);
			nowStamina_ = StreamUtil.ReadInt(@is);
			nowCharm_ = StreamUtil.ReadInt(@is);
			nowKutikomi_ = StreamUtil.ReadInt(@is);
			nowMoney_ = StreamUtil.ReadInt(@is);
			nowHaveAmount_ = StreamUtil.ReadInt(@is);
			haveTresureLimit_ = StreamUtil.ReadInt(@is);
			comeCustomerId_ = StreamUtil.ReadInt(@is);
			comeCustomerType_ = StreamUtil.ReadInt(@is);
			buySweetId_ = StreamUtil.ReadInt(@is);
			buySweetsAmount_ = StreamUtil.ReadInt(@is);
			likeSweetsPoint_ = StreamUtil.ReadInt(@is);
			stageLv_ = StreamUtil.ReadInt(@is);
			rewardEvent_ = StreamUtil.ReadInt(@is);
			rewardMedal_ = StreamUtil.ReadInt(@is);
			rewardItem_ = StreamUtil.ReadInt(@is);
			if (StreamUtil.ReadBoolean(@is))
			{
				boostItemDrop_ = StreamUtil.ReadInt(@is);
				boostTitleCustomer_ = StreamUtil.ReadInt(@is);
			}
			if (index == 0)
			{
				placeID_ = StreamUtil.ReadInt(@is);
				sellTime_ = StreamUtil.ReadInt(@is);
				boostItemDrop_ = StreamUtil.ReadInt(@is);
				boostTitleCustomer_ = StreamUtil.ReadInt(@is);
				okashiSellPrice_1 = StreamUtil.ReadInt(@is);
				okashiSellPrice_2 = StreamUtil.ReadInt(@is);
				okashiSellPrice_3 = StreamUtil.ReadInt(@is);
				okashiMainMaterial_1 = StreamUtil.ReadInt(@is);
				okashiMainMaterial_2 = StreamUtil.ReadInt(@is);
				okashiMainMaterial_3 = StreamUtil.ReadInt(@is);
				okashiName_1 = StreamUtil.ReadString(@is);
				okashiName_2 = StreamUtil.ReadString(@is);
				okashiName_3 = StreamUtil.ReadString(@is);
			}
		}
	}
}
