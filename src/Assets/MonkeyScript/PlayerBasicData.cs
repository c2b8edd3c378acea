using System;

namespace Assets.MonkeyScript
{
	/// <summary>Name and level of the player's role.</summary>
	public class PlayerBasicData
	{
		public string Name = string.Empty;
		public int LevelRole;
	}
}
