namespace sg
{
	/// <summary>State of the NetManager's connection to the login/game server.</summary>
	public enum ConnectionState
	{
		NotConnect,
		Connecting,
		Connected,
		ConnectFailed
	}
}
