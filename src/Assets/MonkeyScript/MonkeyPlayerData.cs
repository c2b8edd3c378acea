using System;
using System.Collections.Generic;
using System.Text;
using sg;
using UnityEngine;

namespace Assets.MonkeyScript
{
	/// <summary>
	/// The logged-in player as the network layer knows it: account and role from the login and game
	/// server, the session key, the login notices, the billing shop list and the purchase counts.
	/// The purchase counts are also kept in PlayerPrefs under the player's id, so LoadLocalPayData
	/// has them before the server's pay info arrives.
	/// </summary>
	public class MonkeyPlayerData
	{
		private const string PAY_DATA_KEY = "PayData_";

		public long PlayerID;
		public int PortID;
		public int PresentPlayerIcon;
		public int PresentPlayerLv;
		public string PresentPlayerName = string.Empty;
		public string PresentServerID = string.Empty;
		/// <summary>SRP session key as lower-case hex; sent when entering the game server.</summary>
		public string SessionKey = string.Empty;
		public Queue<NoticeInfo> NoticeStr = new Queue<NoticeInfo>();
		public PlayerBasicData BasicData = new PlayerBasicData();
		public ShopListManager MShopListManager = new ShopListManager();

		private int totalBuyNum_;
		private readonly Dictionary<string, int> goodsBuyTimes_ = new Dictionary<string, int>();

		/// <summary>Takes the role the game server sent (enter game, create role).</summary>
		public void UpdateFromServerData(Player_Role role)
		{
			if (role == null)
			{
				return;
			}
			PlayerID = role.roleId;
			PortID = role.avatar;
			PresentPlayerIcon = role.avatar;
			PresentPlayerLv = role.roleLevel;
			PresentPlayerName = role.roleName;
			PresentServerID = role.serverId;
			BasicData.Name = role.roleName;
			BasicData.LevelRole = role.roleLevel;
		}

		public void UpdatePlayerTotalBuyNum(int totalBuyTimes)
		{
			totalBuyNum_ = totalBuyTimes;
			SaveLocalPayData();
		}

		public void UpdatePlayerShopState(string goodRegId, int buyTimes, int totalBuyTimes)
		{
			goodsBuyTimes_[goodRegId] = buyTimes;
			totalBuyNum_ = totalBuyTimes;
			SaveLocalPayData();
		}

		/// <summary>Adds or replaces one goods of the billing SDK's shop list.</summary>
		public void UpdatePlayerGoodsDataFromBilling(ShopListInfo info)
		{
			MShopListManager.shopListDictionary[info.goods_register_id] = info;
		}

		/// <summary>Reads the purchase counts stored for this player: "total;regId=times;...".</summary>
		public void LoadLocalPayData()
		{
			goodsBuyTimes_.Clear();
			totalBuyNum_ = 0;
			string text = PlayerPrefs.GetString(PAY_DATA_KEY + PlayerID);
			if (text.Length == 0)
			{
				return;
			}
			string[] parts = text.Split(';');
			int total;
			if (int.TryParse(parts[0], out total))
			{
				totalBuyNum_ = total;
			}
			for (int i = 1; i < parts.Length; i++)
			{
				int eq = parts[i].LastIndexOf('=');
				int times;
				if (eq > 0 && int.TryParse(parts[i].Substring(eq + 1), out times))
				{
					goodsBuyTimes_[parts[i].Substring(0, eq)] = times;
				}
			}
		}

		private void SaveLocalPayData()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(totalBuyNum_);
			foreach (KeyValuePair<string, int> pair in goodsBuyTimes_)
			{
				sb.Append(';').Append(pair.Key).Append('=').Append(pair.Value);
			}
			PlayerPrefs.SetString(PAY_DATA_KEY + PlayerID, sb.ToString());
		}
	}
}
