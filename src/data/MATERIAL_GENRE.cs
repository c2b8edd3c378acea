/*
 * MATERIAL_GENRE.cs
 * Material.genre_ values the code names.
 * Value worked out from the code: GameForm files genre 1 into availDeco_ (decorations, the
 * toppings), 2 into availSauce_, 3 into availMain_ and 4 into availDish_.
 */
namespace data
{
	public enum MATERIAL_GENRE
	{
		TOPPING = 1,
	}
}
