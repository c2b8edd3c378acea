/*
 * ITEM.cs
 * Item ids that the code names (ItemData ids).
 * Value worked out from the code: GameForm gives ITEM.CHOU with the message that it raises the
 * number of shelves; ItemData's item 5 is "棚設置数ｱｯﾌﾟ" (more shelves).
 */
namespace data
{
	public enum ITEM
	{
		CHOU = 5,
	}
}
