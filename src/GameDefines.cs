/*
 * Global switches and values of the online layer. The channel SDK's callbacks (CYReceiver), the
 * login/game server handlers (GSNetManager, NetReceiver) and the game-options web service set
 * them; Main.OnUpdate turns the error flags into quit dialogs, and the forms read the pay state.
 * The login settings (Setting_*) are kept in a config file in the save folder, read when this
 * class is first used and written by WriteConfigFile.
 */
using System;
using System.IO;
using System.Text;
using Assets.MonkeyScript;

public class GameDefines
{
	private const string CONFIG_FILE_NAME = "GameConfig.txt";

	/// <summary>Game id of this title; the channel SDK may replace it (CheckGameHttpOptionsCall).</summary>
	public static int GAME_ID = 91;

	/// <summary>Client version reported by the channel SDK.</summary>
	public static string GameVersion = string.Empty;

	/// <summary>Version number shown to the player, reported by the channel SDK.</summary>
	public static int GameShowVersion = 100;

	/// <summary>
	/// Address of the game-options web service (site name/url, PHP host, login server). Setting
	/// GAME_OPTIONS_URL; the channel SDK may replace it.
	/// </summary>
	public static string URL_GetGameOptions = GetSetting("GAME_OPTIONS_URL", "http://127.0.0.1:8080/GetGameOptions.php");

	/// <summary>Host of the PHP endpoints (notice, FCM), taken from the game options.</summary>
	public static string PHP_Server_Name = string.Empty;

	/// <summary>True once the game options have named a PHP host.</summary>
	public static bool PHP_Server_Url_Change = false;

	/// <summary>Server-list address reported by the channel SDK when login is open.</summary>
	public static string ServerListURL = string.Empty;

	/// <summary>Whether the game's web site is open, its address and its name (game options).</summary>
	public static bool isOpenSite = false;
	public static string URL_SITE = string.Empty;
	public static string webName = string.Empty;

	/// <summary>Whether billing is open on this channel (channel SDK).</summary>
	public static bool ISOpenBilling = true;

	/// <summary>
	/// True while ads are shown, i.e. the ad-free pack has not been bought; the channel SDK
	/// reports it.
	/// </summary>
	public static bool ADMOB_ENABLE = true;

	/// <summary>Whether the offer-wall points (jifen) are shown (channel SDK).</summary>
	public static bool IS_SHOW_JIFEN = false;

	/// <summary>0 normal drawing, 1 show the WeChat picture, 2 it is shown.</summary>
	public static int isShowWeixin = 0;

	/// <summary>Set when the login server answers that the client must be upgraded; Main opens it and quits.</summary>
	public static string DownloadSkipToUrl = string.Empty;

	/// <summary>Error flags from the servers; Main shows a dialog and quits.</summary>
	public static bool isMultiPlayerLogin = false;
	public static bool isServerFull = false;
	public static bool isBeBanedLogin = false;

	/// <summary>Set once the cloud save list has been handled after login.</summary>
	public static bool loginFinish = false;

	/// <summary>Set when the channel SDK asks the game to call its quit flow.</summary>
	public static bool B_NeedCallSDKQuit = false;

	/// <summary>Set once the channel SDK has said whether the online scripts are used.</summary>
	public static bool sdkHasTellUseMScript = false;

	/// <summary>
	/// Cloud saves go through the C# OSS client in OssManager when true, through the native
	/// plugin (TalkingDataGA) when false.
	/// </summary>
	public static bool UseCsharpOss = false;

	/// <summary>Saves are fetched from the developers' HTTP store instead of OSS.</summary>
	public static bool USE_Http_Download_Store = false;

	/// <summary>Whether the newer enter-game-server request may be used.</summary>
	public static bool UpgradCanBeUse = false;

	/// <summary>Account name and password for the login server, kept in the config file.</summary>
	public static string Setting_LoginName = string.Empty;
	public static string Setting_LoginPass = string.Empty;

	/// <summary>Chosen game server id (a number), kept in the config file.</summary>
	public static string Setting_GameServerID = "1";

	/// <summary>Screen quality level, kept in the config file.</summary>
	public static int Setting_ScreenQuality = 1;

	private static bool useMScript_ = true;

	private static int adHeight_ = 0;

	static GameDefines()
	{
		ReadConfigFile();
	}

	/// <summary>Whether the online (Monkey) scripts are used; the channel SDK may turn them off.</summary>
	public static bool useMScript
	{
		get { return useMScript_; }
	}

	public static void SetUseMScript(bool use)
	{
		useMScript_ = use;
	}

	/// <summary>Height in pixels of the ad banner, reported by the channel SDK.</summary>
	public static void SetAdHeight(int px)
	{
		adHeight_ = px;
	}

	/// <summary>
	/// Gold member (VIP): the VIP end time the server last reported lies after the server time
	/// it reported with it.
	/// </summary>
	public static bool isHuangJinDaHuiYuan
	{
		get { return MonkeyGameLog.PlayerPayDataValue.VipTime > MonkeyGameLog.PlayerPayDataValue.ServerTime; }
	}

	/// <summary>Ads removed: likewise for the ad-removal end time.</summary>
	public static bool IsADRemove
	{
		get { return MonkeyGameLog.PlayerPayDataValue.AdTime > MonkeyGameLog.PlayerPayDataValue.ServerTime; }
	}

	/// <summary>Writes the Setting_* values to the config file in the save folder.</summary>
	public static void WriteConfigFile()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("LoginName=").Append(Setting_LoginName).Append('\n');
		sb.Append("LoginPass=").Append(Setting_LoginPass).Append('\n');
		sb.Append("GameServerID=").Append(Setting_GameServerID).Append('\n');
		sb.Append("ScreenQuality=").Append(Setting_ScreenQuality).Append('\n');
		File.WriteAllText(PathKit.RESROOT + CONFIG_FILE_NAME, sb.ToString(), Encoding.UTF8);
	}

	private static void ReadConfigFile()
	{
		string path = PathKit.RESROOT + CONFIG_FILE_NAME;
		if (!File.Exists(path))
		{
			return;
		}
		foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
		{
			int eq = line.IndexOf('=');
			if (eq < 0)
			{
				continue;
			}
			string key = line.Substring(0, eq);
			string value = line.Substring(eq + 1);
			switch (key)
			{
				case "LoginName":
					Setting_LoginName = value;
					break;
				case "LoginPass":
					Setting_LoginPass = value;
					break;
				case "GameServerID":
					Setting_GameServerID = value;
					break;
				case "ScreenQuality":
					int quality;
					if (int.TryParse(value, out quality))
					{
						Setting_ScreenQuality = quality;
					}
					break;
			}
		}
	}

	private static string GetSetting(string name, string defaultValue)
	{
		string value = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(value) ? defaultValue : value;
	}
}
