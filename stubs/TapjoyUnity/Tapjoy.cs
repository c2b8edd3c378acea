// Stands in for the Tapjoy SDK (offer wall and virtual currency, not rebuilt here). There is no
// Tapjoy account here, so the currency balance is always 0 and a spend is refused.
using System;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		/// <summary>Spends amount of the player's Tapjoy currency; with no balance nothing is spent.</summary>
		public static void SpendCurrency(int amount)
		{
			Console.Error.WriteLine("tapjoy: spend " + amount + " refused, balance 0");
		}
	}
}
