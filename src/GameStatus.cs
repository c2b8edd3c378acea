using System;

/// <summary>
/// One stage of the game's life (login, main scene). A status is set up with Initialize, stepped
/// with Update while it is current, and can be paused, resumed and released.
/// </summary>
public abstract class GameStatus
{
	protected string _gameStatusName = string.Empty;
	protected Type _gameStatusType;

	public abstract void Initialize();

	public abstract void Release();

	public abstract void Pause();

	public abstract void Resume();

	public abstract void Update();
}
