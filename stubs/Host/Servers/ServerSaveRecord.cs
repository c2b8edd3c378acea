// Stands in for the game's game server: one cloud-save record (what was uploaded where); the
// save data itself goes to the cloud-save stand-in.
namespace Host.Servers
{
	public class ServerSaveRecord
	{
		public int operateId;
		public int type;
		public string fname = string.Empty;
		public string objKey = string.Empty;
		public string bucket = string.Empty;
		public long gold;
		public string saveTime = string.Empty;
		public string md5 = string.Empty;
		public long updateTime;
	}
}
