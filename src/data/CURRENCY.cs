/*
 * CURRENCY.cs
 * The kind of a reward a visiting customer hands over (slot 0 of the pair returned by
 * GameForm.GetRewardFromChara / GetFriendRewardFromChara); GameForm.CheckHumanRequest grants it by
 * this value.
 * Values worked out from the code: CheckHumanRequest handles the kinds -1 (a random bonus whose
 * amount is the bound of the roll), 1 material id, 2 medals, 3 money, 4 investment plan id,
 * 5 shelf kind, 6 contest id, 7 clerk id, 8 item id and 9 recycle points. The reward tables give
 * NONE small amounts (a roll bound), KOKOA material ids (up to 80), RECIEPT counts from 3 to 220
 * (medals), POINT a base of 1000 (money), CACAO ids up to 33 (investAvailable_ has an entry 33,
 * the contests stop at 23), SUGAR 5 to 12 (contests), CHOCO 3 to 9 (clerks), MILK 4 to 7 (shelf
 * kinds) and TICKET one item id again and again (items).
 */
namespace data
{
	public enum CURRENCY
	{
		NONE = -1,
		KOKOA = 1,
		RECIEPT = 2,
		POINT = 3,
		CACAO = 4,
		MILK = 5,
		SUGAR = 6,
		CHOCO = 7,
		TICKET = 8,
	}
}
