/*
 * An item for the mobile sale (行商): equipment that raises the track's stamina, charm and word of
 * mouth, and that can also be used on ingredients and clerks, or combined into better ones.
 * Ids 0-62 (GameForm.haveEquipItemAll_ holds 63); their names are TalkString's EQUIP_NAME_* in
 * that order, which gives the series: 0-4 HP_UP, 5-9 CHARM_UP, 10-14 KUTIKOMI_UP, 15-19 RARE_UP
 * (SubForm.MoveSalesLog GetEquipItemBoost names 15-19), 20-24 GROWTH_UP, 25-27 KYAKUSOU_HP_UP, 28-31
 * SUPER_EXP, 32-34 CHANGE_PAT, 35 KYAKU_TITLE, 36-38 AUTO_HEAL, 39 SOHUKO, 40 BRIRILIN, 41-44
 * CARGO_BOOST, 45-47 REDUCE, 48-52 HP_GROWTH, 53-57 CHARM_GROWTH, 58-62 KUTI_GROWTH
 * (ItemData.GetItemEquipKind agrees: shop items 75, 76, 77 are the third HP, charm and word-of-
 * mouth items 2, 7, 12). A cargo item has a negative weight: it adds room (GameForm.TravelSaleParams subtracts
 * the equipped weight from the cargo). The amounts (stamina, charm, weights, rarities, recipes,
 * experience) are plain values that grow with an item's place in its series.
 */
namespace data
{
	public class MoveItem
	{
		public const int AMOUNT = 63;

		/// <summary>First id and length of each series, in id order.</summary>
		private static readonly int[,] SERIES = {
			{ 0, 5 }, { 5, 5 }, { 10, 5 }, { 15, 5 }, { 20, 5 }, { 25, 3 }, { 28, 4 }, { 32, 3 },
			{ 35, 1 }, { 36, 3 }, { 39, 1 }, { 40, 1 }, { 41, 4 }, { 45, 3 }, { 48, 5 }, { 53, 5 },
			{ 58, 5 }
		};

		private static readonly string[] NAME = {
			TalkString.EQUIP_NAME_HP_UP_1, TalkString.EQUIP_NAME_HP_UP_2, TalkString.EQUIP_NAME_HP_UP_3, TalkString.EQUIP_NAME_HP_UP_4, TalkString.EQUIP_NAME_HP_UP_5,
			TalkString.EQUIP_NAME_CHARM_UP_1, TalkString.EQUIP_NAME_CHARM_UP_2, TalkString.EQUIP_NAME_CHARM_UP_3, TalkString.EQUIP_NAME_CHARM_UP_4, TalkString.EQUIP_NAME_CHARM_UP_5,
			TalkString.EQUIP_NAME_KUTIKOMI_UP_1, TalkString.EQUIP_NAME_KUTIKOMI_UP_2, TalkString.EQUIP_NAME_KUTIKOMI_UP_3, TalkString.EQUIP_NAME_KUTIKOMI_UP_4, TalkString.EQUIP_NAME_KUTIKOMI_UP_5,
			TalkString.EQUIP_NAME_RARE_UP_1, TalkString.EQUIP_NAME_RARE_UP_2, TalkString.EQUIP_NAME_RARE_UP_3, TalkString.EQUIP_NAME_RARE_UP_4, TalkString.EQUIP_NAME_RARE_UP_5,
			TalkString.EQUIP_NAME_GROWTH_UP_1, TalkString.EQUIP_NAME_GROWTH_UP_2, TalkString.EQUIP_NAME_GROWTH_UP_3, TalkString.EQUIP_NAME_GROWTH_UP_4, TalkString.EQUIP_NAME_GROWTH_UP_5,
			TalkString.EQUIP_NAME_KYAKUSOU_HP_UP_1, TalkString.EQUIP_NAME_KYAKUSOU_HP_UP_2, TalkString.EQUIP_NAME_KYAKUSOU_HP_UP_3,
			TalkString.EQUIP_NAME_SUPER_EXP_1, TalkString.EQUIP_NAME_SUPER_EXP_2, TalkString.EQUIP_NAME_SUPER_EXP_3, TalkString.EQUIP_NAME_SUPER_EXP_4,
			TalkString.EQUIP_NAME_CHANGE_PAT_1, TalkString.EQUIP_NAME_CHANGE_PAT_2, TalkString.EQUIP_NAME_CHANGE_PAT_3,
			TalkString.EQUIP_NAME_KYAKU_TITLE_1,
			TalkString.EQUIP_NAME_AUTO_HEAL_1, TalkString.EQUIP_NAME_AUTO_HEAL_2, TalkString.EQUIP_NAME_AUTO_HEAL_3,
			TalkString.EQUIP_NAME_SOHUKO,
			TalkString.EQUIP_NAME_BRIRILIN,
			TalkString.EQUIP_NAME_CARGO_BOOST_1, TalkString.EQUIP_NAME_CARGO_BOOST_2, TalkString.EQUIP_NAME_CARGO_BOOST_3, TalkString.EQUIP_NAME_CARGO_BOOST_4,
			TalkString.EQUIP_NAME_REDUCE_1, TalkString.EQUIP_NAME_REDUCE_2, TalkString.EQUIP_NAME_REDUCE_3,
			TalkString.EQUIP_NAME_HP_GROWTH_1, TalkString.EQUIP_NAME_HP_GROWTH_2, TalkString.EQUIP_NAME_HP_GROWTH_3, TalkString.EQUIP_NAME_HP_GROWTH_4, TalkString.EQUIP_NAME_HP_GROWTH_5,
			TalkString.EQUIP_NAME_CHARM_GROWTH_1, TalkString.EQUIP_NAME_CHARM_GROWTH_2, TalkString.EQUIP_NAME_CHARM_GROWTH_3, TalkString.EQUIP_NAME_CHARM_GROWTH_4, TalkString.EQUIP_NAME_CHARM_GROWTH_5,
			TalkString.EQUIP_NAME_KUTI_GROWTH_1, TalkString.EQUIP_NAME_KUTI_GROWTH_2, TalkString.EQUIP_NAME_KUTI_GROWTH_3, TalkString.EQUIP_NAME_KUTI_GROWTH_4, TalkString.EQUIP_NAME_KUTI_GROWTH_5
		};

		/// <summary>What each series does (GetCaption).</summary>
		private static readonly string[] SERIES_CAPTION = {
			"行商の体力が上がる", "行商の魅力が上がる", "行商の口コミが上がる", "お客さんの落とし物が増える",
			"店員に使うと成長する", "客層が変わると体力が回復する", "食材に使うと経験値になる", "食材に使うと性質が変わる",
			"称号つきのお客さんが来やすくなる", "行商中に体力が回復する", "魅力と口コミが上がる", "体力・魅力・口コミが上がる",
			"荷台が広くなる", "体力・魅力・口コミが減りにくくなる", "行商の体力の伸びが上がる", "行商の魅力の伸びが上がる",
			"行商の口コミの伸びが上がる"
		};

		public int id_;
		public string name_;
		/// <summary>How many the player has (callers set it); more of one item strengthens it.</summary>
		public int amount_ = 1;
		public int stamina_;
		public int charm_;
		public int kutikomi_;
		public double staminaUpMag_;
		public double charmUpMag_;
		public double kutikomiUpMag_;
		public double staminaReduceMag_;
		public double charmReduceMag_;
		public double kutikomiReduceMag_;

		public MoveItem(int id)
		{
			id_ = id;
			name_ = GetName(id);
			Update();
		}

		/// <summary>
		/// Equips the item in a slot of the track (SubForm.equipItemNow_). Equipping only points at
		/// an owned item (emptying a slot gives nothing back), so the stock is left as it is.
		/// </summary>
		public void EquipTargetSlot(int slot)
		{
			int[] equip = form.SubForm.equipItemNow_;
			if (slot < 0 || slot >= equip.Length)
			{
				return;
			}
			equip[slot] = id_;
		}

		/// <summary>Series of an id (index into SERIES), -1 outside 0-62.</summary>
		private static int GetSeries(int id)
		{
			for (int s = 0; s < SERIES.GetLength(0); s++)
			{
				if (id >= SERIES[s, 0] && id < SERIES[s, 0] + SERIES[s, 1])
				{
					return s;
				}
			}
			return -1;
		}

		/// <summary>Place of an id in its series, 1 = first.</summary>
		private static int GetStep(int id)
		{
			int s = GetSeries(id);
			return (s < 0) ? 0 : id - SERIES[s, 0] + 1;
		}

		/// <summary>Sets the effects from the id, growing a tenth for each extra one owned.</summary>
		public void Update()
		{
			int s = GetSeries(id_);
			int n = GetStep(id_);
			stamina_ = 0;
			charm_ = 0;
			kutikomi_ = 0;
			staminaUpMag_ = 0;
			charmUpMag_ = 0;
			kutikomiUpMag_ = 0;
			staminaReduceMag_ = 0;
			charmReduceMag_ = 0;
			kutikomiReduceMag_ = 0;
			switch (s)
			{
				case 0: stamina_ = 20 * n; break;
				case 1: charm_ = 10 * n; break;
				case 2: kutikomi_ = 10 * n; break;
				case 5: stamina_ = 30 * n; break;
				case 10: charm_ = 30; kutikomi_ = 30; break;
				case 11: stamina_ = 20; charm_ = 20; kutikomi_ = 20; break;
				case 13:
					staminaReduceMag_ = 0.1 * n;
					charmReduceMag_ = 0.1 * n;
					kutikomiReduceMag_ = 0.1 * n;
					break;
				case 14: staminaUpMag_ = 0.05 * n; break;
				case 15: charmUpMag_ = 0.05 * n; break;
				case 16: kutikomiUpMag_ = 0.05 * n; break;
			}
			if (amount_ > 1)
			{
				stamina_ += stamina_ * (amount_ - 1) / 10;
				charm_ += charm_ * (amount_ - 1) / 10;
				kutikomi_ += kutikomi_ * (amount_ - 1) / 10;
			}
		}

		public static string GetName(int id)
		{
			if (id < 0 || id >= AMOUNT)
			{
				return string.Empty;
			}
			return NAME[id];
		}

		/// <summary>Name of an item in the combining lists (the item's own name).</summary>
		public static string GetCompName(int id)
		{
			return GetName(id);
		}

		public static string GetCaption(int id)
		{
			int s = GetSeries(id);
			return (s < 0) ? string.Empty : SERIES_CAPTION[s];
		}

		/// <summary>Rarity 1-5: the place in a five-step series, one higher for shorter series.</summary>
		public static int GetRare(int id)
		{
			int s = GetSeries(id);
			if (s < 0)
			{
				return 1;
			}
			int rare = GetStep(id) + (5 - SERIES[s, 1]);
			return System.Math.Min(5, rare);
		}

		/// <summary>Rarity of an item made by combining (the same scale).</summary>
		public static int GetRareComp(int id)
		{
			return GetRare(id);
		}

		/// <summary>Weight on the track; cargo items weigh less than nothing (they add room).</summary>
		public static int GetWeight(int id)
		{
			int s = GetSeries(id);
			if (s < 0)
			{
				return 0;
			}
			if (s == 12)
			{
				return -5 * GetStep(id);
			}
			return GetStep(id);
		}

		/// <summary>0: the id is an item that can be equipped (every id of this table is).</summary>
		public static int CheckCompItemKind(int id)
		{
			return (id >= 0 && id < AMOUNT) ? 0 : 1;
		}

		/// <summary>
		/// What combining makes an item: {item, amount, item, amount, item, amount} (-1 / 0 for
		/// an empty slot). Each step of a series is made of three of the step before; a first
		/// step can't be made.
		/// </summary>
		public static int[] GetComposition(int id)
		{
			int[] info = { -1, 0, -1, 0, -1, 0 };
			if (GetStep(id) >= 2)
			{
				info[0] = id - 1;
				info[1] = 3;
			}
			return info;
		}

		/// <summary>
		/// Items the combining screen offers: those that can be made and whose first material
		/// the player has; -1 ends the list.
		/// </summary>
		public static int[] GetCompositionEstimateList()
		{
			int[] list = new int[AMOUNT + 1];
			int n = 0;
			for (int id = 0; id < AMOUNT; id++)
			{
				int[] info = GetComposition(id);
				if (info[0] >= 0 && form.GameForm.haveEquipItemAll_[info[0]] > 0)
				{
					list[n++] = id;
				}
			}
			for (int i = n; i < list.Length; i++)
			{
				list[i] = -1;
			}
			return list;
		}

		public static int GetCompositionEstimateListAmount()
		{
			int n = 0;
			int[] list = GetCompositionEstimateList();
			while (n < list.Length && list[n] != -1)
			{
				n++;
			}
			return n;
		}

		/// <summary>
		/// What using the item on an ingredient does: {sweet, its limit, tex, limit, temperature,
		/// limit, price, limit, calory, limit} (a step per item, up to the limit; a negative limit
		/// lowers). The CHANGE_PAT items change sweetness, texture and temperature; the limits
		/// widen with the ingredient's level. Others do nothing.
		/// </summary>
		public static int[] GetUseItemEffect_Material(int id, int lv)
		{
			int[] eff = new int[10];
			int wide = 1 + lv / 100;
			switch (id)
			{
				case 32:
					eff[0] = 1;
					eff[1] = 2 + wide;
					break;
				case 33:
					eff[2] = 1;
					eff[3] = 1 + wide;
					break;
				case 34:
					eff[4] = -1;
					eff[5] = -wide;
					eff[6] = 10;
					eff[7] = 100 * wide;
					break;
			}
			return eff;
		}

		/// <summary>Experience an ingredient gets from one item: much from the SUPER_EXP items.</summary>
		public static int GetUseItemExp_Material(int id)
		{
			switch (id)
			{
				case 28: return 50;
				case 29: return 150;
				case 30: return 500;
				case 31: return 2000;
			}
			return 5 * GetRare(id);
		}

		/// <summary>
		/// What using the item on a clerk does: {make, its limit, speed, limit, charge, limit};
		/// the GROWTH_UP items raise all three.
		/// </summary>
		public static int[] GetUseItemEffect_Clerk(int id)
		{
			int[] eff = new int[6];
			if (GetSeries(id) == 4)
			{
				int n = GetStep(id);
				for (int i = 0; i < 3; i++)
				{
					eff[i * 2] = n;
					eff[i * 2 + 1] = 10 * n;
				}
			}
			return eff;
		}

		/// <summary>
		/// Rarity of a treasure event (GameForm.DoRewardEvent): 0-2 give 1-3 make points, 3-18
		/// shelf bonuses of 10, 50, 200 or 500 (to appearance, taste, flavor, price).
		/// </summary>
		public static int GetEventRewardRare(int eventId)
		{
			if (eventId >= 0 && eventId <= 2)
			{
				return eventId + 1;
			}
			if (eventId >= 3 && eventId <= 18)
			{
				return (eventId - 3) % 4 + 1;
			}
			return 1;
		}

		/// <summary>Rarity of a medal reward by its number of medals.</summary>
		public static int GetMedalRewardRare(int medal)
		{
			if (medal <= 3)
			{
				return 1;
			}
			if (medal <= 7)
			{
				return 2;
			}
			if (medal <= 12)
			{
				return 3;
			}
			return 4;
		}
	}
}
