using UnityEngine;

/// <summary>
/// The game's shared services (Singleton&lt;Globals&gt;.Instance, or Globals.Instance): the
/// connection to the login/game server, cloud save, mail box and the channel SDK's receiver, each
/// a component of the "Globals" object that lives for the whole run, plus the player's data.
/// Is_NextFlagRestart asks Main to show the reconnect dialog.
/// </summary>
public class Globals
{
	public GSNetManager MGSNetManager;
	public OssManager MOssManager;
	public MailManager MMailManager;
	public CYReceiver MCYReceiver;
	public GameDataManager MGameDataManager;
	public bool Is_NextFlagRestart;

	public Globals()
	{
		MGameDataManager = new GameDataManager();
		GameObject go = new GameObject("Globals");
		MGSNetManager = go.AddComponent<GSNetManager>();
		MOssManager = go.AddComponent<OssManager>();
		MMailManager = go.AddComponent<MailManager>();
		MCYReceiver = go.AddComponent<CYReceiver>();
		// The channel SDK answers on the receiver from now on, starting with its start-up messages.
		TalkingDataGA.StartSDK(MCYReceiver);
	}

	public static Globals Instance
	{
		get { return Singleton<Globals>.Instance; }
	}
}
