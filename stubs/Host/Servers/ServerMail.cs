// Stands in for the game's game server: one mail of a player's in-memory mail box.
using System.Collections.Generic;
using sg;

namespace Host.Servers
{
	public class ServerMail
	{
		public long mailId;
		public int mailType;
		public string title = string.Empty;
		public string text = string.Empty;
		public long sendTime;
		public bool isRead;
		/// <summary>Attachments not yet taken: (item id, amount).</summary>
		public readonly List<KeyValuePair<int, int>> items = new List<KeyValuePair<int, int>>();

		public ServerMail Copy(long newId)
		{
			ServerMail copy = new ServerMail();
			copy.mailId = newId;
			copy.mailType = mailType;
			copy.title = title;
			copy.text = text;
			copy.sendTime = sendTime;
			copy.items.AddRange(items);
			return copy;
		}

		public Mail_Info ToMessage()
		{
			Mail_Info info = new Mail_Info();
			info.mailId = mailId;
			info.mailType = mailType;
			info.title = title;
			info.context = text;
			info.sendtime = sendTime;
			info.isRead = isRead;
			info.isHaveItem = items.Count > 0;
			foreach (KeyValuePair<int, int> item in items)
			{
				info.items.Add(ToRewardItem(item));
			}
			return info;
		}

		public static RewardItem ToRewardItem(KeyValuePair<int, int> item)
		{
			RewardItem reward = new RewardItem();
			reward.itemId = item.Key;
			reward.itemNum = item.Value;
			return reward;
		}
	}
}
