/*
 * A customer met on the mobile sale (行商). Ids 1-88 (0 is "nobody"; GameForm.
 * moveSellDiscoverCustomer_ holds 97): each of the 11 places (0-10) has eight, place p ids
 * p * 8 + 1 to p * 8 + 8, the later ones showing up from higher stage levels. What a customer likes,
 * carries and drops is not in the first commit: plain values that grow with the id.
 */
namespace data
{
	public class MoveSalesCustomer
	{
		public const int PLACE_CUSTOMER = 8;
		public const int AMOUNT = 11 * PLACE_CUSTOMER + 1;

		/// <summary>The sweets the customer likes (thresholds and kinds, GameForm.CheckMoveCustomerLikeSweets).</summary>
		public Sweets likeSweets_;

		private int id_;

		public MoveSalesCustomer(int id)
		{
			id_ = id;
			likeSweets_ = GetLikeSweets(id);
		}

		private static int GetPlace(int id)
		{
			return (id - 1) / PLACE_CUSTOMER;
		}

		/// <summary>Place in its place's list, 0-7.</summary>
		private static int GetIndex(int id)
		{
			return (id - 1) % PLACE_CUSTOMER;
		}

		public static string GetName(int id)
		{
			return "お客さん" + id;
		}

		public static string GetCaption(int id)
		{
			return MoveSellOccurence.GetPlaceName(GetPlace(id)) + "で会えるお客さんです";
		}

		/// <summary>Money the customer carries; a sweets priced above it sells less.</summary>
		public static int GetMoney(int id)
		{
			return 100 + id * 50;
		}

		/// <summary>Most the customer buys at once; charm (thisAppAmount) raises it.</summary>
		public static int GetBuyLimit(int id, int thisAppAmount)
		{
			return 3 + GetIndex(id) + thisAppAmount / 10;
		}

		/// <summary>Fewest the customer buys.</summary>
		public static int GetBuyMinAmount(int id, int thisAppAmount)
		{
			return 1 + thisAppAmount / 20;
		}

		/// <summary>Stamina a sale to this customer costs.</summary>
		public static int GetBuyDamage(int id)
		{
			return 5 + GetPlace(id) + GetIndex(id);
		}

		/// <summary>The sweets kind (0-33, Sweets.okashiKind_) the customer likes best.</summary>
		public static int GetCharaLikeType(int id)
		{
			return id % 34;
		}

		/// <summary>The sweets the customer likes: the values a sweets must reach, and its tastes.</summary>
		public static Sweets GetLikeSweets(int id)
		{
			Sweets sweets = new Sweets();
			int need = 20 + id * 5;
			sweets.finalAppearance_ = need;
			sweets.finalTaste_ = need;
			sweets.finalFlavor_ = need;
			sweets.sweet_ = 1 + id % 3;
			sweets.tex_ = id % 5 - 2;
			sweets.chocolate_ = (id % 4 == 0) ? 1 : 0;
			sweets.fruit_ = (id % 4 == 1) ? 1 : 0;
			sweets.temperature_ = (id % 4 == 2) ? 5 : 20;
			sweets.okashiKind_ = GetCharaLikeType(id);
			return sweets;
		}

		/// <summary>Every customer of a place (0 = no one in that slot).</summary>
		public static int[] GetPlaceCustomerAll(int placeId)
		{
			int[] ids = new int[PLACE_CUSTOMER];
			if (placeId < 0 || placeId > 10)
			{
				return ids;
			}
			for (int i = 0; i < PLACE_CUSTOMER; i++)
			{
				ids[i] = placeId * PLACE_CUSTOMER + i + 1;
			}
			return ids;
		}

		/// <summary>Stage level (1-5) from which the customer shows up at its place.</summary>
		public static int GetAppearLevel(int id)
		{
			return 1 + GetIndex(id) / 2;
		}

		/// <summary>
		/// For the stage levels 1-5 of a place: true where the customer does not show up (below its
		/// level, or not a customer of that place).
		/// </summary>
		public static bool[] GetAppearKutikomiLevel(int placeId, int charaId)
		{
			bool[] notAppear = new bool[5];
			for (int lv = 0; lv < notAppear.Length; lv++)
			{
				notAppear[lv] = GetPlace(charaId) != placeId || lv + 1 < GetAppearLevel(charaId);
			}
			return notAppear;
		}

		/// <summary>
		/// The items (MoveItem ids) the customer may drop, by rarity: 1 (drop kind 36), 2 (39),
		/// 3 (40); -1 none. The rarer ones come from customers met later.
		/// </summary>
		public static int[] GetHaveItem(int id)
		{
			int[] items = { -1, -1, -1 };
			if (id <= 0)
			{
				return items;
			}
			items[0] = (id * 7) % MoveItem.AMOUNT;
			if (GetIndex(id) >= 2)
			{
				items[1] = (id * 11 + 3) % MoveItem.AMOUNT;
			}
			if (GetIndex(id) >= 5)
			{
				items[2] = (id * 13 + 5) % MoveItem.AMOUNT;
			}
			return items;
		}

		/// <summary>
		/// Whether a sale drops something: {drop kind 0-2, item id}, item -1 for none. The chance
		/// (20% and 5% for each step of udaigae, the sale's size) and the equipped drop boost
		/// (SubForm.GetEquipItemBoost, in percent) raise it; rarer kinds come less often.
		/// </summary>
		public int[] GetNowDropItem(int udaigae)
		{
			int[] result = { 0, -1 };
			int chance = 20 + udaigae * 5;
			chance += chance * form.SubForm.GetEquipItemBoost() / 100;
			if (main.AppData.Random(100) >= chance)
			{
				return result;
			}
			int r = main.AppData.Random(10);
			int kind = (r < 6) ? 0 : (r < 9) ? 1 : 2;
			int[] items = GetHaveItem(id_);
			while (kind > 0 && items[kind] == -1)
			{
				kind--;
			}
			result[0] = kind;
			result[1] = items[kind];
			return result;
		}
	}
}
