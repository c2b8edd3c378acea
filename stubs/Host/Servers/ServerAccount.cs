// Stands in for the game's login/game server: one account as the stand-in server keeps it in
// memory (lost when the host ends, but for its save records, which GameServer keeps on disk).
using System.Collections.Generic;

namespace Host.Servers
{
	public class ServerAccount
	{
		public long id;
		public string name;
		public string roleName = string.Empty;
		public string serverId = string.Empty;
		/// <summary>Session key of the last login (hex and bytes); entering and reconnecting need it.</summary>
		public byte[] sessionKey;
		public string sessionKeyHex = string.Empty;
		public bool hasEntered;
		public readonly List<ServerMail> mails = new List<ServerMail>();
		public readonly List<ServerSaveRecord> saves = new List<ServerSaveRecord>();
		public readonly HashSet<string> usedCodes = new HashSet<string>();
		public readonly HashSet<long> deliveredBroadcasts = new HashSet<long>();
	}
}
