using Assets.MonkeyScript;

/// <summary>Game data held for the network layer (Globals.MGameDataManager): the logged-in player.</summary>
public class GameDataManager
{
	private readonly MonkeyPlayerData mActorData_ = new MonkeyPlayerData();

	public MonkeyPlayerData MActorData
	{
		get { return mActorData_; }
	}
}
