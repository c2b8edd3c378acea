/*
 * MenuList.cs
 * The main menu lists of the shop screen. GameForm.23.cs names this class in a using alias
 * (menu = game.MenuList) and reaches none of its members; the menu rows themselves are GameForm's
 * (GetNowMenuList_n / GetMenuText_n).
 */
namespace game
{
	public static class MenuList
	{
	}
}
