using System;
using System.Collections.Generic;

namespace Assets.MonkeyScript
{
	/// <summary>The shop list of the billing SDK, keyed by goods register id.</summary>
	public class ShopListManager
	{
		public Dictionary<string, ShopListInfo> shopListDictionary = new Dictionary<string, ShopListInfo>();
	}
}
