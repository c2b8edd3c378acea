/*
 * Builds the shop record for one item id. The constructor runs Init to set placeholder values,
 * then Load switches on the id to fill name_, price_, explain_ and usable_. For several ids the
 * price depends on the value form.GameForm.GetKindItem returns for that same id, and TicketItem's
 * count does too, so a record loaded at one moment can differ from one loaded later. Recipe ids
 * and coupon ids form parallel ranges that share material numbers, and GetCouponIdFromRecipeId
 * maps one onto the other. Serialize writes only id and price. Deserialize reads them back and
 * rebuilds the name from the static GetName, which covers fewer ids than Load.
 */
using bririlin.unity.util;
namespace data
{
	/// <summary>
	/// Each instance describes one item. The id_ it uses is inherited from BaseData, and only the
	/// constructor, CopyItemData and Deserialize assign it.
	/// </summary>
	public class ItemData : BaseData
	{
		/// <summary>
		/// Ids 0 and 1 are the only ones Load prices at 0, and both leave usable_ false.
		/// </summary>
		public const int SPECIAL_STAMINA_FULL = 0;

		public const int SPECIAL_KUMAX_REFORM = 1;

		/// <summary>
		/// Ids 2 to 10 are upgrades. Load marks only 2, 3 and 4 of them usable_, and gives 2, 4, 5,
		/// 6, 7 and 9 a tiered price read from GetKindItem.
		/// </summary>
		public const int ITEM_STOCK_TOREI = 2;

		public const int ITEM_HIGH_TRANING = 3;

		public const int ITEM_CLERK_EXTEND = 4;

		public const int ITEM_SHELF_EXTEND = 5;

		public const int ITEM_TABLE_SET = 6;

		public const int ITEM_SUPER_OVEN = 7;

		public const int ITEM_SUPER_REGI = 8;

		public const int ITEM_MOCHIMOCHI = 9;

		public const int ITEM_SPEED_CONVEYOR = 10;

		/// <summary>
		/// Recipe ids 11 to 35 pair one-to-one with coupon ids 41 to 65, where each coupon id is
		/// its recipe id plus 30. Load gives both members of a pair the same material number; for
		/// example, 13 and 43 both use material 21.
		/// </summary>
		public const int ITEM_RECIPE_JELLY = 11;

		public const int ITEM_RECIPE_VANILLA_ICE = 12;

		public const int ITEM_RECIPE_ZAHHA = 13;

		public const int ITEM_RECIPE_DONUT = 14;

		public const int ITEM_RECIPE_PDING = 15;

		public const int ITEM_RECIPE_SHORT = 16;

		public const int ITEM_RECIPE_BAUMU = 17;

		public const int ITEM_RECIPE_TIRAMISU = 18;

		public const int ITEM_RECIPE_PANNA = 19;

		public const int ITEM_RECIPE_HUGE_PDING = 20;

		public const int ITEM_RECIPE_BABAROA = 21;

		public const int ITEM_RECIPE_SPONGE_DECO = 22;

		public const int ITEM_RECIPE_WAIRO = 23;

		public const int ITEM_RECIPE_3DAN_HOLE = 24;

		public const int ITEM_RECIPE_NOER = 25;

		public const int ITEM_RECIPE_M_TOWER = 26;

		public const int ITEM_RECIPE_TARTE = 27;

		public const int ITEM_RECIPE_GRANITE = 28;

		public const int ITEM_RECIPE_JUMBO_PAFE = 29;

		public const int ITEM_RECIPE_MILL_FILLE = 30;

		public const int ITEM_RECIPE_ROLE_CAKE = 31;

		public const int ITEM_RECIPE_WAFFLE = 32;

		public const int ITEM_RECIPE_CREEM_PUFF = 33;

		public const int ITEM_RECIPE_CHOCOLAT = 34;

		public const int ITEM_RECIPE_BRIRILIN = 35;

		public const int ITEM_SKILL_BOOST = 36;

		public const int ITEM_MAKE_MAX_UP = 37;

		public const int ITEM_SALES_MANUAL = 38;

		public const int ITEM_KOKOROE = 39;

		public const int ITEM_KANBAN = 40;

		public const int ITEM_COUPON_JELLY = 41;

		public const int ITEM_COUPON_VANILLA_ICE = 42;

		public const int ITEM_COUPON_ZAHHA = 43;

		public const int ITEM_COUPON_DONUT = 44;

		public const int ITEM_COUPON_PDING = 45;

		public const int ITEM_COUPON_SHORT = 46;

		public const int ITEM_COUPON_BAUMU = 47;

		public const int ITEM_COUPON_TIRAMISU = 48;

		public const int ITEM_COUPON_PANNA = 49;

		public const int ITEM_COUPON_HUGE_PDING = 50;

		public const int ITEM_COUPON_BABAROA = 51;

		public const int ITEM_COUPON_SPONGE_DECO = 52;

		public const int ITEM_COUPON_WAIRO = 53;

		public const int ITEM_COUPON_3DAN_HOLE = 54;

		public const int ITEM_COUPON_NOER = 55;

		public const int ITEM_COUPON_M_TOWER = 56;

		public const int ITEM_COUPON_TARTE = 57;

		public const int ITEM_COUPON_GRANITE = 58;

		public const int ITEM_COUPON_JUMBO_PAFE = 59;

		public const int ITEM_COUPON_MILL_FILLE = 60;

		public const int ITEM_COUPON_ROLE_CAKE = 61;

		public const int ITEM_COUPON_WAFFLE = 62;

		public const int ITEM_COUPON_CREEM_PUFF = 63;

		public const int ITEM_COUPON_CHOCOLAT = 64;

		public const int ITEM_COUPON_BRIRILIN = 65;

		public const int ITEM_EXTEND_LIMIT = 66;

		public const int ITEM_MOVE_TRACK = 67;

		public const int ITEM_FRIEND_USE = 68;

		/// <summary>
		/// Ids 69 to 74 have no case in Load, the static GetName, TicketItem or any of the mapping
		/// methods. A record built with one of them keeps the text and price Init set.
		/// </summary>
		public const int ITEM_YOBI_2 = 69;

		public const int ITEM_YOBI_3 = 70;

		public const int ITEM_YOBI_4 = 71;

		public const int ITEM_YOBI_5 = 72;

		public const int ITEM_YOBI_6 = 73;

		public const int ITEM_YOBI_7 = 74;

		/// <summary>
		/// Ids 75 to 94 get their price, name and caption through GetItemEquipPrice and
		/// GetItemEquipKind instead of fixed text.
		/// </summary>
		public const int ITEM_EQUIP_ITEM_1 = 75;

		public const int ITEM_EQUIP_ITEM_2 = 76;

		public const int ITEM_EQUIP_ITEM_3 = 77;

		public const int ITEM_EQUIP_ITEM_4 = 78;

		public const int ITEM_EQUIP_ITEM_5 = 79;

		public const int ITEM_EQUIP_ITEM_6 = 80;

		public const int ITEM_EQUIP_ITEM_7 = 81;

		public const int ITEM_EQUIP_ITEM_8 = 82;

		public const int ITEM_EQUIP_ITEM_9 = 83;

		public const int ITEM_EQUIP_ITEM_10 = 84;

		public const int ITEM_EQUIP_ITEM_11 = 85;

		public const int ITEM_EQUIP_ITEM_12 = 86;

		public const int ITEM_EQUIP_ITEM_13 = 87;

		public const int ITEM_EQUIP_ITEM_14 = 88;

		public const int ITEM_EQUIP_ITEM_15 = 89;

		public const int ITEM_EQUIP_ITEM_16 = 90;

		public const int ITEM_EQUIP_ITEM_17 = 91;

		public const int ITEM_EQUIP_ITEM_18 = 92;

		public const int ITEM_EQUIP_ITEM_19 = 93;

		public const int ITEM_EQUIP_ITEM_20 = 94;

		/// <summary>
		/// Recipe ids 95 to 101 pair with coupon ids 102 to 108. This is an offset of 7, not the 30
		/// used by the earlier range, and each pair shares one material number from 115 to 121.
		/// </summary>
		public const int ITEM_RECIPE_NEW2 = 95;

		public const int ITEM_RECIPE_NEW3 = 96;

		public const int ITEM_RECIPE_NEW4 = 97;

		public const int ITEM_RECIPE_NEW5 = 98;

		public const int ITEM_RECIPE_NEW6 = 99;

		public const int ITEM_RECIPE_NEW7 = 100;

		public const int ITEM_RECIPE_NEW8 = 101;

		public const int ITEM_COUPON_NEW2 = 102;

		public const int ITEM_COUPON_NEW3 = 103;

		public const int ITEM_COUPON_NEW4 = 104;

		public const int ITEM_COUPON_NEW5 = 105;

		public const int ITEM_COUPON_NEW6 = 106;

		public const int ITEM_COUPON_NEW7 = 107;

		public const int ITEM_COUPON_NEW8 = 108;

		/// <summary>
		/// One more than the highest id, 108, so it counts the ids 0 to 108.
		/// </summary>
		public const int AMOUNT_KIND = 109;

		/// <summary>
		/// Set by Load. For recipe and coupon ids it is built around a name from data.Material, so
		/// it depends on that data being ready when Load runs.
		/// </summary>
		public string name_;

		/// <summary>
		/// Only Init and Load write this. CopyItemData and Deserialize leave it untouched.
		/// </summary>
		public string explain_;

		/// <summary>
		/// For tiered ids this holds the price for the GetKindItem value seen when Load ran; it is
		/// not updated when that value changes later.
		/// </summary>
		public int price_;

		public bool new_;

		/// <summary>
		/// Load clears this first and sets it to true only for ids 2, 3, 4, 36, 37, 38 and 68.
		/// </summary>
		public bool usable_;

		public const string couponName_ = "ｾｯﾄ";

		public static main.AppData apdat_;

		/// <summary>
		/// Init has to run before Load because Load does not assign every field in every case. Ids
		/// 69 to 74, ids above 108, and tiers missing from a price table all keep the placeholders
		/// Init sets.
		/// </summary>
		public ItemData(int no)
		{
			this.Init();
			// Load never assigns id_, so it is set here before the lookup.
			this.id_ = no;
			this.Load(this.id_);
		}

		public void Init()
		{
			// These placeholder values mark anything Load has not filled. In particular, the price
			// 999999999 survives whenever a tiered case finds no matching tier.
			this.name_ = "初期化";
			this.price_ = 999999999;
			this.explain_ = "初期化メッセージ";
		}

		/// <summary>
		/// Each case returns as soon as its values are set. Ids 2, 4, 5, 6, 7, 9, 37 and 68 read
		/// their current tier from form.GameForm.GetKindItem, so Load has to run again after that
		/// tier changes for price_ to follow.
		/// </summary>
		public void Load(int id)
		{
			// Cleared up front, so a case only needs to set it when the item is usable.
			this.usable_ = false;
			switch (id)
			{
			case 1:
				this.name_ = "森野工務店";
				this.price_ = 0;
				this.explain_ = "お店のﾘﾌｫｰﾑを依頼します";
				return;
			case 0:
				this.name_ = "ﾊﾟﾃｨﾄﾞﾘﾝｸ";
				this.price_ = 0;
				this.explain_ = "創作ﾎﾟｲﾝﾄが全回復します";
				return;
			case 36:
				this.name_ = "創作ｽｷﾙ効果超ｱｯﾌﾟ";
				this.price_ = 15000000;
				this.explain_ = "店員の創作ｽｷﾙの効果が超ｱｯﾌﾟ";
				this.usable_ = true;
				return;
			case 37:
				this.name_ = "創作ﾎﾟｲﾝﾄ限界ｱｯﾌﾟ";
				// This 5000000 is the fallback kept when GetKindItem(37) returns a value outside 0
				// to 29. For example, 3 gives 100000, 20 gives 11000000 and 29 gives 99999999.
				this.price_ = 5000000;
				switch (form.GameForm.GetKindItem(37))
				{
				case 0:
					this.price_ = 50000;
					break;
				case 1:
					this.price_ = 60000;
					break;
				case 2:
					this.price_ = 80000;
					break;
				case 3:
					this.price_ = 100000;
					break;
				case 4:
					this.price_ = 150000;
					break;
				case 5:
					this.price_ = 200000;
					break;
				case 6:
					this.price_ = 300000;
					break;
				case 7:
					this.price_ = 350000;
					break;
				case 8:
					this.price_ = 400000;
					break;
				case 9:
					this.price_ = 500000;
					break;
				case 10:
					this.price_ = 550000;
					break;
				case 11:
					this.price_ = 600000;
					break;
				case 12:
					this.price_ = 650000;
					break;
				case 13:
					this.price_ = 700000;
					break;
				case 14:
					this.price_ = 750000;
					break;
				case 15:
					this.price_ = 800000;
					break;
				case 16:
					this.price_ = 850000;
					break;
				case 17:
					this.price_ = 900000;
					break;
				case 18:
					this.price_ = 950000;
					break;
				case 19:
					this.price_ = 1000000;
					break;
				case 20:
					this.price_ = 11000000;
					break;
				case 21:
					this.price_ = 12000000;
					break;
				case 22:
					this.price_ = 22500000;
					break;
				case 23:
					this.price_ = 33000000;
					break;
				case 24:
					this.price_ = 45000000;
					break;
				case 25:
					this.price_ = 56000000;
					break;
				case 26:
					this.price_ = 67000000;
					break;
				case 27:
					this.price_ = 78000000;
					break;
				case 28:
					this.price_ = 89000000;
					break;
				case 29:
					this.price_ = 99999999;
					break;
				}
				// The text and usable_ are set after the tier switch, so every tier of this id
				// shares them.
				this.explain_ = "創作ﾎﾟｲﾝﾄの限界が１増えます";
				this.usable_ = true;
				return;
			case 38:
				this.name_ = "営業ｺﾏﾝﾄﾞ追加";
				this.price_ = 3000;
				this.explain_ = "営業ｺﾏﾝﾄﾞが使えるようになる";
				this.usable_ = true;
				return;
			case 39:
				this.name_ = "上級ﾊﾟﾃｨｼｴの心得";
				this.price_ = 270000;
				this.explain_ = "創作で皿にｼﾛｯﾌﾟを使用可能";
				return;
			case 40:
				this.name_ = "店頭看板";
				this.price_ = 5000;
				this.explain_ = "ｵｽｽﾒ菓子を設定可能になります";
				return;
			case 66:
				this.name_ = "限界突破ﾊﾟｽ";
				this.price_ = 5000000;
				this.explain_ = "お菓子のﾊﾟﾗﾒｰﾀ限界が1000ｱｯﾌﾟ";
				return;
			case 67:
				this.name_ = "行商ﾄﾗｯｸ";
				this.price_ = 3000;
				this.explain_ = "行商ができるようになります";
				return;
			case 68:
				this.name_ = "ﾌﾚﾝﾄﾞ菓子許可証";
				// This 3000 is kept when GetKindItem(68) returns a value outside 0 to 6. For
				// example, 4 gives 50000 and 6 gives 5000000.
				this.price_ = 3000;
				switch (form.GameForm.GetKindItem(68))
				{
				case 0:
					this.price_ = 10000;
					break;
				case 1:
					this.price_ = 20000;
					break;
				case 2:
					this.price_ = 30000;
					break;
				case 3:
					this.price_ = 40000;
					break;
				case 4:
					this.price_ = 50000;
					break;
				case 5:
					this.price_ = 1000000;
					break;
				case 6:
					this.price_ = 5000000;
					break;
				}
				// TicketItem reads the same tier for id 68, so this price and that count move
				// together. Tier 3, for example, costs 40000 and gives 15.
				this.explain_ = "ﾌﾚﾝﾄﾞのお菓子の設置限界数UP";
				this.usable_ = true;
				return;
			// All twenty equip ids share one path. The price comes from GetItemEquipPrice, and
			// both name and caption come from data.MoveItem for the kind that GetItemEquipKind
			// returns. For example, id 81 gives kind 33 and price 180.
			case 75:
			case 76:
			case 77:
			case 78:
			case 79:
			case 80:
			case 81:
			case 82:
			case 83:
			case 84:
			case 85:
			case 86:
			case 87:
			case 88:
			case 89:
			case 90:
			case 91:
			case 92:
			case 93:
			case 94:
				this.price_ = data.ItemData.GetItemEquipPrice(id);
				this.name_ = data.MoveItem.GetName(data.ItemData.GetItemEquipKind(id));
				this.explain_ = data.MoveItem.GetCaption(data.ItemData.GetItemEquipKind(id));
				return;
			// No price is set before this switch, so a tier outside 0 to 7 leaves price_ as it
			// was; after the constructor that is Init's 999999999. For example, tier 5 gives
			// 1000000.
			case 2:
				this.name_ = "お菓子ｽﾄｯｸ数ｱｯﾌﾟ";
				switch (form.GameForm.GetKindItem(2))
				{
				case 0:
					this.price_ = 10000;
					break;
				case 1:
					this.price_ = 20000;
					break;
				case 2:
					this.price_ = 30000;
					break;
				case 3:
					this.price_ = 40000;
					break;
				case 4:
					this.price_ = 50000;
					break;
				case 5:
					this.price_ = 1000000;
					break;
				case 6:
					this.price_ = 5000000;
					break;
				case 7:
					this.price_ = 8200000;
					break;
				}
				this.explain_ = "作り置き出来る数が増えます";
				this.usable_ = true;
				return;
			case 3:
				this.name_ = "教育ﾒﾆｭｰ数ｱｯﾌﾟ";
				this.price_ = 800000;
				this.explain_ = "店員の教育ﾒﾆｭｰが増えます";
				this.usable_ = true;
				return;
			case 4:
				this.name_ = "雇用人数ｱｯﾌﾟ";
				// This uses the same fallback as id 2. TicketItem reads this tier too, so tier 1
				// costs 100000 and also gives a count of 5.
				switch (form.GameForm.GetKindItem(4))
				{
				case 0:
					this.price_ = 50000;
					break;
				case 1:
					this.price_ = 100000;
					break;
				case 2:
					this.price_ = 810000;
					break;
				}
				this.explain_ = "店員を雇える数が増えます";
				this.usable_ = true;
				return;
			case 5:
				this.name_ = "棚設置数ｱｯﾌﾟ";
				// Tiers 0 to 4 only, and usable_ stays false. Tier 3, for example, gives 160000.
				switch (form.GameForm.GetKindItem(5))
				{
				case 0:
					this.price_ = 30000;
					break;
				case 1:
					this.price_ = 40000;
					break;
				case 2:
					this.price_ = 50000;
					break;
				case 3:
					this.price_ = 160000;
					break;
				case 4:
					this.price_ = 380000;
					break;
				}
				this.explain_ = "棚を設置できる数が増えます";
				return;
			case 6:
				this.name_ = "座席数ｱｯﾌﾟ";
				// Two tiers. Tier 0 costs 100000 and TicketItem gives 5; tier 1 costs 670000 and
				// gives 8.
				switch (form.GameForm.GetKindItem(6))
				{
				case 0:
					this.price_ = 100000;
					break;
				case 1:
					this.price_ = 670000;
					break;
				}
				this.explain_ = "お店にﾃｰﾌﾞﾙｾｯﾄを追加できます";
				return;
			case 7:
				this.name_ = "生産量ｱｯﾌﾟ";
				// Tiers 0 to 5, rising from 5000 to 6000000. Any other tier keeps the previous
				// price.
				switch (form.GameForm.GetKindItem(7))
				{
				case 0:
					this.price_ = 5000;
					break;
				case 1:
					this.price_ = 50000;
					break;
				case 2:
					this.price_ = 100000;
					break;
				case 3:
					this.price_ = 3200000;
					break;
				case 4:
					this.price_ = 5900000;
					break;
				case 5:
					this.price_ = 6000000;
					break;
				}
				this.explain_ = "ｷｯﾁﾝﾚﾝｼﾞから飛び出る数がｱｯﾌﾟ";
				return;
			case 8:
				this.name_ = "ﾚｼﾞ速度ｱｯﾌﾟ";
				this.price_ = 7500000;
				this.explain_ = "ﾚｼﾞ打ちの速度が早くなります";
				return;
			case 9:
				this.name_ = "すごい生地率ｱｯﾌﾟ";
				// Tiers 0 to 3. Tier 2, for example, jumps to 5000000 from tier 1's 50000.
				switch (form.GameForm.GetKindItem(9))
				{
				case 0:
					this.price_ = 10000;
					break;
				case 1:
					this.price_ = 50000;
					break;
				case 2:
					this.price_ = 5000000;
					break;
				case 3:
					this.price_ = 8000000;
					break;
				}
				this.explain_ = "光るもちもち生地の発生率ｱｯﾌﾟ";
				return;
			case 10:
				this.name_ = "運搬速度ｱｯﾌﾟ";
				this.price_ = 3000000;
				this.explain_ = "棚への補充速度がｱｯﾌﾟ";
				return;
			case 11:
				// Each recipe name is the format string with the material name as its one
				// argument, passed through system.BririlinText.LT. The material number changes per
				// id and matches the one used by the paired coupon case.
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(2)
				});
				this.price_ = 10000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 12:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(1)
				});
				this.price_ = 8000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 13:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(21)
				});
				this.price_ = 75000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 14:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(29)
				});
				this.price_ = 5000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 15:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(30)
				});
				this.price_ = 6000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 16:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(34)
				});
				this.price_ = 5000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 17:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(35)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 18:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(40)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 19:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(41)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 20:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(42)
				});
				this.price_ = 80000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 21:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(43)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 22:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(44)
				});
				this.price_ = 60000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 23:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(45)
				});
				this.price_ = 120000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 24:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(46)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 25:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(47)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 26:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(48)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 27:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(49)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 28:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(50)
				});
				this.price_ = 40000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 29:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(51)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 30:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(52)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 31:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(53)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 32:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(54)
				});
				this.price_ = 20000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 33:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(5)
				});
				this.price_ = 6000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 34:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(6)
				});
				this.price_ = 5000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 35:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(39)
				});
				this.price_ = 250000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 41:
				// Coupon names use a different format around the same material name as the paired
				// recipe. The two prices need not match: recipe 11 costs 10000 while coupon 41
				// costs 80000.
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(2)
				});
				this.price_ = 80000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 42:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(1)
				});
				this.price_ = 8500;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 43:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(21)
				});
				this.price_ = 75000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 44:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(29)
				});
				this.price_ = 8000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 45:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(30)
				});
				this.price_ = 9000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 46:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(34)
				});
				this.price_ = 8500;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 47:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(35)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 48:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(40)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 49:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(41)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 50:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(42)
				});
				this.price_ = 80000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 51:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(43)
				});
				this.price_ = 16000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 52:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(44)
				});
				this.price_ = 60000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 53:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(45)
				});
				this.price_ = 120000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 54:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(46)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 55:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(47)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 56:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(48)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 57:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(49)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 58:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(50)
				});
				this.price_ = 40000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 59:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(51)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 60:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(52)
				});
				this.price_ = 15000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 61:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(53)
				});
				this.price_ = 16000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 62:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(54)
				});
				this.price_ = 18000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 63:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(5)
				});
				this.price_ = 8000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 64:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(6)
				});
				this.price_ = 7500;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 65:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(39)
				});
				this.price_ = 250000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 95:
				// The second recipe range starts here and uses materials 115 to 121 in id order.
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(115)
				});
				this.price_ = 8000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 96:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(116)
				});
				this.price_ = 12000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 97:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(117)
				});
				this.price_ = 20000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 98:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(118)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 99:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(119)
				});
				this.price_ = 80000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 100:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(120)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 101:
				this.name_ = system.BririlinText.LT("ﾚｼﾋﾟ[<0>]", new object[]
				{
					data.Material.GetName(121)
				});
				this.price_ = 200000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 102:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(115)
				});
				this.price_ = 8000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 103:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(116)
				});
				this.price_ = 12000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 104:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(117)
				});
				this.price_ = 20000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 105:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(118)
				});
				this.price_ = 50000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 106:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(119)
				});
				this.price_ = 80000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 107:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(120)
				});
				this.price_ = 100000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			case 108:
				this.name_ = system.BririlinText.LT("｢<0>｣ｾｯﾄ", new object[]
				{
					data.Material.GetName(121)
				});
				this.price_ = 200000;
				this.explain_ = "創作時ベースとして使えます";
				return;
			}
		}

		/// <summary>
		/// Returns the name last set by Load, CopyItemData or Deserialize. This differs from the
		/// static GetName(int), which returns empty text for many ids that Load names.
		/// </summary>
		public string GetName()
		{
			string result = this.name_;
			return result;
		}

		/// <summary>
		/// Returns the stored price. It does not call GetKindItem again, so a tiered price reflects
		/// the tier at load time.
		/// </summary>
		public int GetPrice()
		{
			int result = this.price_;
			return result;
		}

		/// <summary>
		/// Copies only id, price, name and usable_. The explain_ and new_ fields of dst keep
		/// whatever they held, so dst ends up as a partial copy; dst must not be null.
		/// </summary>
		public void CopyItemData(data.ItemData dst)
		{
			dst.id_ = this.id_;
			dst.price_ = this.price_;
			dst.name_ = this.name_;
			dst.usable_ = this.usable_;
		}

		/// <summary>
		/// Gives a name without building a record, using nested switches where each default runs
		/// the next switch. It covers ids 2 to 10, 36 to 40, 66 to 68 and the coupon ids 41 to 65
		/// and 102 to 108. Recipe ids, ids 0 and 1, and equip ids return string.Empty. For example,
		/// 43 gives the coupon name for material 21, while 13 gives empty text.
		/// </summary>
		public static string GetName(int id)
		{
			// This stays empty for any id that none of the nested switches lists.
			string result = string.Empty;
			switch (id)
			{
			case 2:
				result = "お菓子ｽﾄｯｸ数ｱｯﾌﾟ";
				break;
			case 3:
				result = "教育ﾒﾆｭｰ数ｱｯﾌﾟ";
				break;
			case 4:
				result = "雇用人数ｱｯﾌﾟ";
				break;
			case 5:
				result = "棚設置数ｱｯﾌﾟ";
				break;
			case 6:
				result = "座席数ｱｯﾌﾟ";
				break;
			case 7:
				result = "生産量ｱｯﾌﾟ";
				break;
			case 8:
				result = "ﾚｼﾞ速度ｱｯﾌﾟ";
				break;
			case 9:
				result = "すごい生地率ｱｯﾌﾟ";
				break;
			case 10:
				result = "運搬速度ｱｯﾌﾟ";
				break;
			// Ids not matched above fall into the next switch, and each later default repeats this
			// step.
			default:
				switch (id)
				{
				case 36:
					result = "創作ｽｷﾙ効果超ｱｯﾌﾟ";
					break;
				case 37:
					result = "創作ﾎﾟｲﾝﾄ限界ｱｯﾌﾟ";
					break;
				case 38:
					result = "営業ｺﾏﾝﾄﾞ追加";
					break;
				case 39:
					result = "上級ﾊﾟﾃｨｼｴの心得";
					break;
				case 40:
					result = "店頭看板";
					break;
				case 66:
					result = "限界突破ﾊﾟｽ";
					break;
				case 67:
					result = "行商ﾄﾗｯｸ";
					break;
				case 68:
					result = "ﾌﾚﾝﾄﾞ菓子許可証";
					break;
				default:
					switch (id)
					{
					// The coupon formats here are built the same way as in Load, with the same
					// material number for each id.
					case 41:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(2)
						});
						break;
					case 42:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(1)
						});
						break;
					case 43:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(21)
						});
						break;
					case 44:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(29)
						});
						break;
					case 45:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(30)
						});
						break;
					case 46:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(34)
						});
						break;
					case 47:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(35)
						});
						break;
					case 48:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(40)
						});
						break;
					case 49:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(41)
						});
						break;
					case 50:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(42)
						});
						break;
					case 51:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(43)
						});
						break;
					case 52:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(44)
						});
						break;
					case 53:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(45)
						});
						break;
					case 54:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(46)
						});
						break;
					case 55:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(47)
						});
						break;
					case 56:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(48)
						});
						break;
					case 57:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(49)
						});
						break;
					case 58:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(50)
						});
						break;
					case 59:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(51)
						});
						break;
					case 60:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(52)
						});
						break;
					case 61:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(53)
						});
						break;
					case 62:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(54)
						});
						break;
					case 63:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(5)
						});
						break;
					case 64:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(6)
						});
						break;
					case 65:
						result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
						{
							data.Material.GetName(39)
						});
						break;
					default:
						switch (id)
						{
						// The second coupon range, 102 to 108, is reached only after every earlier
						// switch has missed.
						case 102:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(115)
							});
							break;
						case 103:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(116)
							});
							break;
						case 104:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(117)
							});
							break;
						case 105:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(118)
							});
							break;
						case 106:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(119)
							});
							break;
						case 107:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(120)
							});
							break;
						case 108:
							result = system.BririlinText.LT("「<0>」ｾｯﾄ", new object[]
							{
								data.Material.GetName(121)
							});
							break;
						}
						break;
					}
					break;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Writes id_ as one signed byte, then price_ as a short, and Deserialize must read them in
		/// that same order. Ids up to 108 fit in a signed byte. The cast to short keeps only the
		/// low 16 bits of price_, so a price of 50000 is handed to WriteShort as -15536.
		/// </summary>
		public void Serialize(java.io.OutputStream os)
		{
			StreamUtil.WriteByte(os, (sbyte)this.id_);
			StreamUtil.WriteShort(os, (short)this.price_);
		}

		public void Deserialize(java.io.InputStream @is)
		{
			// Reads the fields in the order Serialize wrote them. The explain_ and usable_ fields
			// are not restored, and name_ comes from the static GetName, so it is empty for recipe
			// ids, equip ids and any other id that lookup does not list.
			this.id_ = StreamUtil.ReadByte(@is);
			this.price_ = StreamUtil.ReadShort(@is);
			this.name_ = data.ItemData.GetName(this.id_);
		}

		/// <summary>
		/// Maps equip ids 75 to 94 to the kind number passed to data.MoveItem; any other id gives
		/// 0. The kinds are not in id order: 80 gives 14 but 81 gives 33.
		/// </summary>
		public static int GetItemEquipKind(int id)
		{
			int result = 0;
			switch (id)
			{
			case 75:
				result = 2;
				break;
			case 76:
				result = 7;
				break;
			case 77:
				result = 12;
				break;
			case 78:
				result = 4;
				break;
			case 79:
				result = 9;
				break;
			case 80:
				result = 14;
				break;
			case 81:
				result = 33;
				break;
			case 82:
				result = 38;
				break;
			case 83:
				result = 25;
				break;
			case 84:
				result = 18;
				break;
			case 85:
				result = 41;
				break;
			case 86:
				result = 45;
				break;
			case 87:
				result = 46;
				break;
			case 88:
				result = 50;
				break;
			case 89:
				result = 51;
				break;
			case 90:
				result = 55;
				break;
			case 91:
				result = 56;
				break;
			case 92:
				result = 19;
				break;
			case 93:
				result = 22;
				break;
			case 94:
				result = 23;
				break;
			}
			return result;
		}

		/// <summary>
		/// Gives a price from 30 to 500 for each equip id from 75 to 94; any other id gives 0. Load
		/// uses this as price_ for those ids.
		/// </summary>
		public static int GetItemEquipPrice(int id)
		{
			int result = 0;
			switch (id)
			{
			case 75:
				result = 30;
				break;
			case 76:
				result = 30;
				break;
			case 77:
				result = 30;
				break;
			case 78:
				result = 100;
				break;
			case 79:
				result = 100;
				break;
			case 80:
				result = 100;
				break;
			case 81:
				result = 180;
				break;
			case 82:
				result = 200;
				break;
			case 83:
				result = 160;
				break;
			case 84:
				result = 90;
				break;
			case 85:
				result = 60;
				break;
			case 86:
				result = 140;
				break;
			case 87:
				result = 250;
				break;
			case 88:
				result = 80;
				break;
			case 89:
				result = 160;
				break;
			case 90:
				result = 80;
				break;
			case 91:
				result = 160;
				break;
			case 92:
				result = 100;
				break;
			case 93:
				result = 300;
				break;
			case 94:
				result = 500;
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns the recipe id plus 30 for ids 11 to 35, and plus 7 for ids 95 to 101; the second
		/// switch runs only from the first one's default. Anything else, including a coupon id,
		/// gives 0. For example, 20 gives 50 and 97 gives 104.
		/// </summary>
		public static int GetCouponIdFromRecipeId(int recipeId)
		{
			int result = 0;
			switch (recipeId)
			{
			case 11:
				result = 41;
				break;
			case 12:
				result = 42;
				break;
			case 13:
				result = 43;
				break;
			case 14:
				result = 44;
				break;
			case 15:
				result = 45;
				break;
			case 16:
				result = 46;
				break;
			case 17:
				result = 47;
				break;
			case 18:
				result = 48;
				break;
			case 19:
				result = 49;
				break;
			case 20:
				result = 50;
				break;
			case 21:
				result = 51;
				break;
			case 22:
				result = 52;
				break;
			case 23:
				result = 53;
				break;
			case 24:
				result = 54;
				break;
			case 25:
				result = 55;
				break;
			case 26:
				result = 56;
				break;
			case 27:
				result = 57;
				break;
			case 28:
				result = 58;
				break;
			case 29:
				result = 59;
				break;
			case 30:
				result = 60;
				break;
			case 31:
				result = 61;
				break;
			case 32:
				result = 62;
				break;
			case 33:
				result = 63;
				break;
			case 34:
				result = 64;
				break;
			case 35:
				result = 65;
				break;
			default:
				switch (recipeId)
				{
				case 95:
					result = 102;
					break;
				case 96:
					result = 103;
					break;
				case 97:
					result = 104;
					break;
				case 98:
					result = 105;
					break;
				case 99:
					result = 106;
					break;
				case 100:
					result = 107;
					break;
				case 101:
					result = 108;
					break;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns a count for ids 0, 4, 6, 66 and 68, and -1 for every other id. For ids 4, 6 and
		/// 68 the count depends on GetKindItem for that id, and a tier outside the table also
		/// leaves -1. For example, GetKindItem(68) returning 3 gives 15, while returning 7 gives
		/// -1.
		/// </summary>
		public static int TicketItem(int id)
		{
			int result = -1;
			if (id == 4)
			{
				// These tiers are the ones Load uses for id 4's price, so tier 2 gives a count of
				// 10 and a price of 810000.
				switch (form.GameForm.GetKindItem(4))
				{
				case 0:
					result = 3;
					break;
				case 1:
					result = 5;
					break;
				case 2:
					result = 10;
					break;
				}
			}
			else if (id == 66)
			{
				// Fixed at 2 regardless of tier, unlike ids 4, 6 and 68.
				result = 2;
			}
			else if (id == 68)
			{
				// This table grows faster than Load's price table for the same id: tier 5 gives 40
				// at a price of 1000000.
				switch (form.GameForm.GetKindItem(68))
				{
				case 0:
					result = 1;
					break;
				case 1:
					result = 3;
					break;
				case 2:
					result = 5;
					break;
				case 3:
					result = 15;
					break;
				case 4:
					result = 30;
					break;
				case 5:
					result = 40;
					break;
				case 6:
					result = 50;
					break;
				}
			}
			else if (id == 6)
			{
				switch (form.GameForm.GetKindItem(6))
				{
				case 0:
					result = 5;
					break;
				case 1:
					result = 8;
					break;
				}
			}
			else if (id == 0)
			{
				// Also fixed, at 1, and id 0 is the only item Load prices at 0 that appears here.
				result = 1;
			}
			return result;
		}
	}
}
