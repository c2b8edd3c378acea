/*
 * Receives string callbacks and writes the parsed results into static state on GameDefines,
 * ThirdPartyPlatform and AppData, which the rest of the game reads. The callbacks cover save
 * uploads, login, server-list gating, ad rewards, the shop list and payments. Pay orders are kept
 * in M_PayDataDIC, keyed by order id, and move through status 1 (order id received), 2 (client
 * payment confirmed) and 3 (finished). Update drives the timed work: the pay retry timer, a
 * clock-drift check built on the G_ time fields, and the game-options request. That request starts
 * once CheckGameHttpOptionsCall sets its flag, and then chains the notice and FCM requests.
 */
using System;
using System.Collections.Generic;
using Assets.MonkeyScript;
using Assets.Scripts.data;
using bririlin.unity.ui;
using LitJson;
using main;
using UnityEngine;

public class CYReceiver : MonoBehaviour
{
	/// <summary>
	/// Order record. status is set to 1 by GetPayOrderIDSucess, to 2 by ClientPaySucess and
	/// IfGetOrderFinish, and to 3 by FinishPayOrder. appflag is 1 on the Android pay path and 2 on
	/// the iOS pay path.
	/// </summary>
	public class PayStruct
	{
		public string orderID = string.Empty;

		public string roleID = string.Empty;

		public string productID = string.Empty;

		public string serverID = string.Empty;

		public int status;

		public string channelId = string.Empty;

		public string gPackageName = string.Empty;

		public string gPurchaseToken = string.Empty;

		public string gSignature = string.Empty;

		public string appReceipt = string.Empty;

		public int appflag;

		public PayStruct()
		{
		}
	}

	public readonly string AliPay = "10";

	public readonly string vChatPay = "11";

	public readonly string GooglePay = "12";

	public readonly string ApplePay = "13";

	public static string RealTimeErrorMsg = string.Empty;

	/// <summary>
	/// Baseline and latest pairs of time readings. Each pair holds a wall-clock value in
	/// milliseconds (DateTime ticks / 10000) and a value reported through CY_RealTimeSinceStartup.
	/// Update compares how far each has advanced.
	/// </summary>
	public static long G_StartTime;

	public static long G_MechineStartTime;

	public static long G_NowTime;

	public static long G_NowStartTime;

	public static bool RealTimeDetla;

	public static bool RealTimeError;

	private string uploadAccesskeyId = string.Empty;

	public static bool IsKickOutByServer;

	private bool isStartGetGameOptions;

	public static bool PayFailed = false;

	private bool _BSDKApplicationQuit;

	public static string ADchannelStr = "adchannel";

	private static bool is_Event_open_game;

	/// <summary>
	/// Seconds of accumulated Time.deltaTime before Update calls RetryToGetPayItem.
	/// RetryToGetPayItem resets the counter to zero, so the call repeats about every 18 seconds.
	/// </summary>
	private static float WaitTimeToGetMoney = 18f;

	private static float WaitTimeToGetTime = 3f;

	private float m_waitTimeGetMoney;

	private float m_waitTimeGetTime;

	/// <summary>
	/// Pay orders keyed by orderID. Entries are added or merged only through updatePayOrderData, or
	/// loaded by InitPayOrderDataFromLocalStorage.
	/// </summary>
	private Dictionary<string, PayStruct> M_PayDataDIC = new Dictionary<string, PayStruct>();

	/// <summary>
	/// Delimiters used by CYGoodsListSuccessed. They are split with ToCharArray, so
	/// "&amp;&amp;&amp;" splits on every '&amp;' and the empty pieces between adjacent ampersands
	/// are skipped there.
	/// </summary>
	private string majorDelimiter = "&&&";

	private string assignDelimiter1 = "\n";

	private string assignDelimiter2 = ":";

	private void Start()
	{
		// Only in the Windows editor, a fixed string is fed in. CheckGameHttpOptionsCall parses
		// "91|1000" to GAME_ID 91 and ChannelId "1000", and sets the flag that makes Update start
		// the options request.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			CheckGameHttpOptionsCall("91|1000");
		}
	}

	/// <summary>
	/// Expects '|' fields: [0] result ("1" success, "2" client error, anything else a server error
	/// code), [1] operate id, [2] save path, [3] upload index, [4] an optional message. At least
	/// four fields must be present, and the failure branches also read [4].
	/// </summary>
	private void CY_SaveScordCallBack(string backStr)
	{
		string[] array = backStr.Split('|');
		int result = 0;
		if (!int.TryParse(array[1], out result))
		{
			return;
		}
		if (array[2] == null)
		{
			return;
		}
		string scordPath = array[2];
		int result2 = 0;
		// When the index parses, the operate id from field 1 is replaced by the one MonkeyData
		// maps to that index. Field 1 is kept only if the index is not numeric.
		if (array[3] != null && int.TryParse(array[3], out result2))
		{
			result = MonkeyData.getOperateIDFromItem(result2);
			MonkeyData.OnOperateIDUpdateExit(result2);
		}
		UnityEngine.Debug.LogWarning("已经收到存档回调。operateId==========" + result);
		if ("1".Equals(array[0]))
		{
			UnityEngine.Debug.LogWarning("operateId发送给服务器+++++++++++++++++" + result);
			NetSender.Instance.RequestCheckSaveResult(result, 1, scordPath);
			if (MailManager.GetMailID > 0L)
			{
				MailManager.NeedCheckMail = true;
			}
			// On success the pending upload object at this index is dropped from the OSS manager.
			Singleton<Globals>.Instance.MOssManager.RemoveBackObjByIndex(result2);
		}
		else
		{
			UnityEngine.Debug.LogWarning("operateId发送给服务器-----------------------" + result);
			NetSender.Instance.RequestCheckSaveResult(result, 0, scordPath);
			string uploadKeyExpirationByIndex = Singleton<Globals>.Instance.MOssManager.GetUploadKeyExpirationByIndex(result2);
			if ("2".Equals(array[0]))
			{
				if (array[4] != null)
				{
					MonkeyGameLog.SendGameError("SaveData oss client error 2_msg=" + array[4] + "_expiration=" + uploadKeyExpirationByIndex);
				}
				else
				{
					MonkeyGameLog.SendGameError("SaveData oss client error 2_expiration=" + uploadKeyExpirationByIndex);
				}
			}
			else if (array[0] != null)
			{
				if (array[4] != null)
				{
					MonkeyGameLog.SendGameError("SaveData oss server error 2_errcode=" + array[0] + "_msg=" + array[4] + "_expiration=" + uploadKeyExpirationByIndex);
				}
				else
				{
					MonkeyGameLog.SendGameError("SaveData oss server error 2_errcode=" + array[0] + "_expiration=" + uploadKeyExpirationByIndex);
				}
				string uploadAccessKeyIdByIndex = Singleton<Globals>.Instance.MOssManager.GetUploadAccessKeyIdByIndex(result2);
				// A new key is requested only for the two credential error codes, and only once
				// per distinct access key id. uploadAccesskeyId remembers the last failing key, so
				// repeated failures with the same key do not re-request. The remembered id is
				// updated even when the network is disconnected and no request is sent.
				if (!uploadAccesskeyId.Equals(uploadAccessKeyIdByIndex) && ("InvalidAccessKeyId".Equals(array[0]) || "SecurityTokenExpired".Equals(array[0])))
				{
					if (Singleton<Globals>.Instance.MGSNetManager.Connected)
					{
						Singleton<Globals>.Instance.MOssManager.RemoveBackObjByIndex(result2);
						NetSender.Instance.RequestOssKey(-1);
					}
					uploadAccesskeyId = uploadAccessKeyIdByIndex;
				}
				if (OssManager.logError)
				{
					Dialog dialog = new Dialog(0, "SaveData");
					dialog.SetText("oss， " + array[0]);
					dialog.Show();
				}
			}
		}
	}

	/// <summary>
	/// The first call records the baseline pair, and every call refreshes the latest pair.
	/// Convert.ToInt64 throws on non-numeric input. For example, if the wall clock moves 10,000 ms
	/// while the reported time moves 3,000 ms, Update sees a 7,000 ms gap and raises the time
	/// error.
	/// </summary>
	private void CY_RealTimeSinceStartup(string realTime)
	{
		if (!RealTimeDetla)
		{
			G_StartTime = DateTime.Now.Ticks / 10000;
			G_MechineStartTime = Convert.ToInt64(realTime);
			RealTimeDetla = true;
		}
		G_NowTime = DateTime.Now.Ticks / 10000;
		G_NowStartTime = Convert.ToInt64(realTime);
	}

	private void CY_GetScordCallBack(string backStr)
	{
		// "2" is logged as a local client error; any other value is logged as a service exception.
		if ("2".Equals(backStr))
		{
			MonkeyGameLog.SendGameError("CY_GetScordCallBack oss client error 2|expiration=" + Singleton<Globals>.Instance.MOssManager.GetDownloadKeyExpiration());
			Debug.LogError("oss save faild as 本地异常，请检查网络");
		}
		else
		{
			MonkeyGameLog.SendGameError("CY_GetScordCallBack oss client error :|expiration=" + Singleton<Globals>.Instance.MOssManager.GetDownloadKeyExpiration());
			Debug.LogError("oss save service Exception");
		}
	}

	private void CY_GetScordSuccess(string scordPath)
	{
		// Only marks the download as prepared; the path argument is not read.
		Singleton<Globals>.Instance.MOssManager.isDownLoadDataPrepared = true;
	}

	private void SetServerChanelVersion(string ver)
	{
		GameDefines.GameVersion = ver;
	}

	private void SetGameShowVersion(string verint)
	{
		GameDefines.GameShowVersion = StrParser.ParseDecInt(verint, 100);
	}

	/// <summary>
	/// Requests the options JSON for this channel and game. On an HTTP error it records error code
	/// 9. On success it copies the site URL and name, setting isOpenSite only when "success" is
	/// "1". The follow-up requests below run in both cases, using whatever PHP_Server_Name holds at
	/// that point.
	/// </summary>
	private System.Collections.IEnumerator CheckGameHttpOptions(string gameid, string channelid)
	{
		WWW www_instance = new WWW(GameDefines.URL_GetGameOptions + "?chid=" + channelid + "&gid=" + gameid);
		yield return www_instance;
		if (www_instance.error != null)
		{
			RealTimeError = true;
			AppData.ErrorString = www_instance.error;
			AppData.ErrorCode = 9;
			RealTimeErrorMsg = "获得回调地址失败(30019)\n    " + www_instance.error;
		}
		else
		{
			string text = www_instance.text;
			JsonData jsonData = JsonMapper.ToObject(text);
			string pName = jsonData["name"].ToString();
			_ = jsonData["gid"].ToString();
			_ = jsonData["chid"].ToString();
			string text2 = jsonData["success"].ToString();
			string pUrl = jsonData["weburl"].ToString();
			string text3 = jsonData["php_s_addr"].ToString();
			string text4 = jsonData["java_s_addr"].ToString();
			if (text2 == "1")
			{
				GameDefines.isOpenSite = true;
				GameDefines.URL_SITE = pUrl;
				GameDefines.webName = pName;
				AppData.softLabels_[11] = pName;
			}
			else
			{
				GameDefines.isOpenSite = false;
				GameDefines.URL_SITE = pUrl;
				GameDefines.webName = pName;
				AppData.softLabels_[11] = pName;
			}
			// A non-empty php_s_addr replaces the PHP host and marks it as changed before the
			// follow-up requests use it.
			if (text3 != null && text3.Length > 0)
			{
				GameDefines.PHP_Server_Name = text3;
				GameDefines.PHP_Server_Url_Change = true;
			}
			if (text4 != null && text4.Length > 0)
			{
				// java_s_addr is "host:port". For "srv:9000", LoginAdress becomes "srv" and Port
				// becomes 9000. A value without ':' leaves both unchanged.
				string[] array = text4.Split(':');
				if (array.Length > 1)
				{
					ThirdPartyPlatform.LoginAdress = array[0];
					ThirdPartyPlatform.Port = StrParser.ParseDecInt(array[1], 8000);
				}
			}
		}
		// The three requests are started 0.2 s apart, and each of them waits one more frame before
		// sending.
		StartCoroutine(GetNotify(GameDefines.PHP_Server_Name));
		yield return new WaitForSeconds(0.2f);
		StartCoroutine(GetFCM(GameDefines.PHP_Server_Name));
		yield return new WaitForSeconds(0.2f);
		StartCoroutine(GetFCMJJR(GameDefines.PHP_Server_Name));
		yield return new WaitForSeconds(0.2f);
	}

	/// <summary>
	/// Only a response of exactly "true" or "false" changes AppData.isNeedFCM. An HTTP error, empty
	/// text or any other text leaves it as it was.
	/// </summary>
	private System.Collections.IEnumerator GetFCM(string host)
	{
		yield return null;
		string url = "http://" + host + "/android/gm" + GameDefines.GAME_ID + "/cgi/GetFCM.php?ChannelID=" + ThirdPartyPlatform.ChannelId;
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			yield break;
		}
		string fCM = string.Empty;
		try
		{
			Debug.Log("Notify info:" + www.text);
			fCM = www.text;
		}
		catch (Exception)
		{
			yield break;
		}
		if (!(string.IsNullOrEmpty(fCM) || fCM.Trim().Length <= 0))
		{
			if (fCM.Equals("true"))
			{
				AppData.isNeedFCM = true;
			}
			else if (fCM.Equals("false"))
			{
				AppData.isNeedFCM = false;
			}
		}
	}

	/// <summary>
	/// Same pattern as GetFCM, with today's month and day in the query. Only an exact "true" or
	/// "false" changes AppData.isJJR.
	/// </summary>
	private System.Collections.IEnumerator GetFCMJJR(string host)
	{
		yield return null;
		string url = "http://" + host + "/android/gm" + GameDefines.GAME_ID + "/cgi/GetFCMJJR.php?mouth=" + AppData.TodayM + "&day=" + AppData.TodayD;
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			yield break;
		}
		string fCM = string.Empty;
		try
		{
			Debug.Log("Notify info:" + www.text);
			fCM = www.text;
		}
		catch (Exception)
		{
			yield break;
		}
		if (!(string.IsNullOrEmpty(fCM) || fCM.Trim().Length <= 0))
		{
			if (fCM.Equals("true"))
			{
				AppData.isJJR = true;
			}
			else if (fCM.Equals("false"))
			{
				AppData.isJJR = false;
			}
		}
	}

	/// <summary>
	/// After an HTTP error this returns without starting login and without queuing a notice.
	/// </summary>
	private System.Collections.IEnumerator GetNotify(string host)
	{
		yield return null;
		string url = "http://" + host + "/android/gm" + GameDefines.GAME_ID + "/cgi/get_server_notify.php?pid=" + GameDefines.GAME_ID;
		UnityEngine.Debug.LogError("www host------------>公告" + url);
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			UnityEngine.Debug.Log(url);
			UnityEngine.Debug.LogError("www 返回错误------------>公告" + www.error);
			yield break;
		}
		string text = string.Empty;
		try
		{
			// The notice is the second '|' field. A response without '|' throws here, the
			// exception is swallowed, and text stays empty.
			text = www.text.Split('|')[1];
		}
		catch (Exception)
		{
		}
		// With no notice, login starts here: through TalkingDataGA when SDK login is on, otherwise
		// through AtlanticLogin.
		if (string.IsNullOrEmpty(text) || text.Trim().Length <= 0)
		{
			if (ThirdPartyPlatform.useSDKLogin)
			{
				TalkingDataGA.Login();
			}
			else
			{
				ThirdPartyPlatform.AtlanticLogin();
			}
			yield break;
		}
		// With a notice, it is queued for the actor and NoticeContralLoginServer is set instead of
		// starting login here.
		Queue<NoticeInfo> noticeStr = Singleton<Globals>.Instance.MGameDataManager.MActorData.NoticeStr;
		NoticeInfo item = new NoticeInfo
		{
			title = string.Empty,
			content = text,
			strLink = string.Empty,
			eType = NoticeInfo.ELinkType.NoLink
		};
		noticeStr.Enqueue(item);
		ThirdPartyPlatform.NoticeContralLoginServer = true;
	}

	/// <summary>
	/// Format is "gameId|channelId[|optionsUrl[|billing]]". Billing is on only for the exact string
	/// "true". This method only sets the flag, and Update starts the coroutine on its next frame
	/// and clears the flag.
	/// </summary>
	private void CheckGameHttpOptionsCall(string resStr)
	{
		string[] array = resStr.Split('|');
		GameDefines.GAME_ID = StrParser.ParseDecInt(array[0], -1);
		ThirdPartyPlatform.ChannelId = array[1];
		if (array.Length > 2)
		{
			GameDefines.URL_GetGameOptions = array[2];
		}
		if (array.Length > 3)
		{
			GameDefines.ISOpenBilling = array[3].Equals("true");
		}
		isStartGetGameOptions = true;
	}

	private void CY_InitFinished(string str)
	{
		ThirdPartyPlatform.initSDKOK = true;
		Debug.LogWarning("CY_InitFinished");
	}

	private void CY_SetPayChannelID(string str)
	{
		ThirdPartyPlatform.PayChannelID = str;
	}

	private void CY_SetShowTapJoy(string str)
	{
		if (str.Equals("true"))
		{
			ThirdPartyPlatform.isUseTapJoyMovie = true;
		}
		else if (str.Equals("false"))
		{
			ThirdPartyPlatform.isUseTapJoyMovie = false;
		}
	}

	public void CY_UserMovieAD(string str)
	{
		if ("true".Equals(str))
		{
			GameDefines.IS_SHOW_JIFEN = true;
		}
		else if ("false".Equals(str))
		{
			GameDefines.IS_SHOW_JIFEN = false;
		}
	}

	public void CY_MovieAdOK()
	{
	}

	/// <summary>
	/// Stores a status 1 order for the current player and server, with val kept as gPurchaseToken.
	/// The payment start is reported to TalkingDataGA only if goods_id is in the current shop list.
	/// </summary>
	public void GetPayOrderIDSucess(string orderID, string goods_id, string val)
	{
		PayStruct data = new PayStruct
		{
			roleID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + string.Empty,
			orderID = orderID,
			productID = goods_id,
			serverID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentServerID,
			status = 1,
			channelId = ThirdPartyPlatform.PayChannelID,
			gPurchaseToken = val
		};
		updatePayOrderData(data);
		ShopListInfo value = null;
		MonkeyPlayerData mActorData = Singleton<Globals>.Instance.MGameDataManager.MActorData;
		if (Singleton<Globals>.Instance.MGameDataManager.MActorData.MShopListManager.shopListDictionary.TryGetValue(goods_id, out value))
		{
			TalkingDataGA.CY_StartPayment(value.goods_id, value.goods_name, value.goods_price, value.goods_number, orderID, Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID.ToString(), Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentServerID, val);
		}
	}

	/// <summary>
	/// Takes the first stored order with this product and the current player, whatever its status.
	/// It fills in the store receipt fields, moves the order to status 2 and returns its order id,
	/// or an empty string if none match. updatePayOrderData finds the existing key and edits it in
	/// place, and the loop returns at once, so the enumeration is not disturbed.
	/// </summary>
	private string ClientPaySucess(string goods_id, string packageName, string purchaseToken, string appSignature, string appReceipt, int appflag)
	{
		foreach (PayStruct value in M_PayDataDIC.Values)
		{
			if (value.productID == goods_id && value.roleID == Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + string.Empty)
			{
				Debug.LogWarning("ClientPaySucess  " + packageName + "   proID   " + value.productID);
				value.gPackageName = packageName;
				value.gPurchaseToken = purchaseToken;
				value.gSignature = appSignature;
				value.appReceipt = appReceipt;
				value.appflag = appflag;
				value.status = 2;
				updatePayOrderData(value);
				return value.orderID;
			}
		}
		return string.Empty;
	}

	public void PayFailedOrder()
	{
		Debug.LogWarning("payFailOrder");
		PayFailed = true;
	}

	/// <summary>
	/// The passed record carries only orderID and status 3. updatePayOrderData copies every field
	/// except the ids, so an existing entry gets an empty product, channel and receipts and appflag
	/// 0, while roleID and serverID are kept. An unknown order id is added as a new entry.
	/// </summary>
	public void FinishPayOrder(string orderID)
	{
		PayStruct data = new PayStruct
		{
			orderID = orderID,
			status = 3
		};
		updatePayOrderData(data);
	}

	/// <summary>
	/// Claims the first status 1 order for goodsID by moving it to 2. A second call for the same
	/// order therefore no longer matches it.
	/// </summary>
	public bool IfGetOrderFinish(string goodsID, out string orderID)
	{
		orderID = string.Empty;
		PayStruct payStruct = null;
		foreach (PayStruct value in M_PayDataDIC.Values)
		{
			if (value.productID.Equals(goodsID) && value.status == 1)
			{
				orderID = value.orderID;
				value.status = 2;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true only when the order exists and has status 3. Unknown ids return false.
	/// </summary>
	public bool IfPayOrderFinish(string orderID)
	{
		PayStruct payStruct = null;
		foreach (PayStruct value in M_PayDataDIC.Values)
		{
			if (value.orderID.Equals(orderID))
			{
				if (value.status == 3)
				{
					return true;
				}
				return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Merges a record into an existing order or inserts it. On merge, orderID, roleID and serverID
	/// keep their first stored values. Because TryGetValue is checked first, Add never sees a
	/// duplicate key.
	/// </summary>
	private void updatePayOrderData(PayStruct psData)
	{
		PayStruct value = null;
		if (M_PayDataDIC.TryGetValue(psData.orderID, out value))
		{
			value.productID = psData.productID;
			value.status = psData.status;
			value.channelId = psData.channelId;
			value.gPackageName = psData.gPackageName;
			value.gPurchaseToken = psData.gPurchaseToken;
			value.gSignature = psData.gSignature;
			value.appReceipt = psData.appReceipt;
			value.appflag = psData.appflag;
			Debug.LogWarning("updatePayOrderData  " + psData.productID + "   " + psData.channelId + "   status   " + value.status);
		}
		else
		{
			M_PayDataDIC.Add(psData.orderID, psData);
		}
		ReFlashPayLocalStorage();
	}

	private void ReFlashPayLocalStorage()
	{
	}

	/// <summary>
	/// Reads PlayerPrefs "PayStoreData", which is empty when the key is absent. Each line must hold
	/// eleven tab-separated fields in the order assigned below. Finished (status 3) orders are not
	/// loaded, and a repeated order id makes Add throw.
	/// </summary>
	private void InitPayOrderDataFromLocalStorage()
	{
		string @string = PlayerPrefs.GetString("PayStoreData");
		if (@string.Length > 0)
		{
			string separator = "\n";
			string[] array = @string.Split(separator.ToCharArray());
			foreach (string text in array)
			{
				string[] array2 = text.Split('\t');
				PayStruct payStruct = new PayStruct
				{
					orderID = array2[0],
					productID = array2[1],
					status = StrParser.ParseDecInt(array2[2], 0),
					channelId = array2[3],
					gPackageName = array2[4],
					gPurchaseToken = array2[5],
					gSignature = array2[6],
					appReceipt = array2[7],
					appflag = StrParser.ParseDecInt(array2[8], 0),
					roleID = array2[9],
					serverID = array2[10]
				};
				if (payStruct.status != 3)
				{
					M_PayDataDIC.Add(payStruct.orderID, payStruct);
				}
			}
		}
		ReFlashPayLocalStorage();
	}

	/// <summary>
	/// Resets the retry timer, then logs the first status 2 order that belongs to the current
	/// player and server.
	/// </summary>
	private void RetryToGetPayItem()
	{
		m_waitTimeGetMoney = 0f;
		foreach (PayStruct value in M_PayDataDIC.Values)
		{
			if (value.status == 2 && value.roleID == Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + string.Empty && value.serverID == Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentServerID)
			{
				Debug.LogWarning("RetryToGetPayItem  " + value.orderID + "   proID   " + value.productID);
				break;
			}
		}
	}

	private void CY_SDKNoPlayerMovie(string str)
	{
		ThirdPartyPlatform.isSDKNeedPlayedMoving = false;
	}

	/// <summary>
	/// Sets both the server-list channel and the general ChannelId to the same value.
	/// </summary>
	private void CY_SetServerListChannelID(string strChannelID)
	{
		Debug.LogWarning("CY_SetServerListChannelID_" + strChannelID);
		ThirdPartyPlatform.ServerListChannelID = strChannelID;
		ThirdPartyPlatform.ChannelId = strChannelID;
	}

	/// <summary>
	/// Parses "key=value|..." pairs, skipping any pair that does not split into exactly two parts.
	/// "status=1" allows login and uses host as the server-list URL. "-1" blocks login and shows
	/// desp. Any other non-empty input blocks login with "no open", and an empty string allows
	/// login. isSDKSetAdressOK is set in every case.
	/// </summary>
	private void CY_SetServerListURLStr(string resStr)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		string[] array = resStr.Split('|');
		foreach (string obj in array)
		{
			string[] array2 = obj.Split('=');
			if (array2.Length != 2)
			{
				continue;
			}
			string text6 = array2[0];
			if (text6 != null)
			{
				switch (text6)
				{
				case "host":
					text = array2[1];
					break;
				case "port":
					text2 = array2[1];
					break;
				case "desp":
					text3 = array2[1];
					break;
				case "resource_url":
					text4 = array2[1];
					break;
				case "status":
					text5 = array2[1];
					break;
				}
			}
		}
		if (text5 == "1")
		{
			GameDefines.ServerListURL = text;
			ThirdPartyPlatform.isCYAllowLogin = true;
			TalkingDataGA.CY_Event("gatewayok");
		}
		else if (text5 == "-1")
		{
			ThirdPartyPlatform.isCYAllowLogin = false;
			ThirdPartyPlatform.CYLoginWarningStr = text3;
		}
		else if (resStr.Length > 0)
		{
			ThirdPartyPlatform.isCYAllowLogin = false;
			ThirdPartyPlatform.CYLoginWarningStr = "no open";
		}
		else
		{
			ThirdPartyPlatform.isCYAllowLogin = true;
		}
		ThirdPartyPlatform.isSDKSetAdressOK = true;
	}

	/// <summary>
	/// Format is "mscript_admob[_adHeight[_leftTime]]" split on '_', and at least two parts are
	/// required. This can only turn SDK login off, never on.
	/// </summary>
	private void CY_IfUseSDKLogin(string use)
	{
		string[] array = use.Split('_');
		GameDefines.SetUseMScript(array[0].Equals("true"));
		GameDefines.sdkHasTellUseMScript = true;
		if (!GameDefines.useMScript)
		{
			ThirdPartyPlatform.useSDKLogin = false;
		}
		GameDefines.ADMOB_ENABLE = array[1].Equals("true");
		if (array.Length > 2)
		{
			int adPxHeight = StrParser.ParseDecInt(array[2], 150);
			GameDefines.SetAdHeight(adPxHeight);
		}
		if (array.Length > 3)
		{
			ThirdPartyPlatform.JifenLeftTime = StrParser.ParseDecInt(array[3], 180);
		}
	}

	private void MrN_OnOssNotExit(string str)
	{
		// Acts only when the string contains "1001": it clears the first-download flag, marks
		// login finished and saves the system data.
		if (str.Contains("1001"))
		{
			OssManager.FirstDownloadSys = false;
			GameDefines.loginFinish = true;
			AppData.GetInstance().SaveSystem();
		}
	}

	private void CY_ADReward(string str)
	{
		// The two fixed tokens grant their rewards. Any other string is passed on as a decoration
		// id to unlock.
		if (str.Equals("CY_ADMAKEPOINT"))
		{
			AppData.MrNRewardMakePoint();
		}
		else if (str.Equals("CY_ADTICKET"))
		{
			AppData.MrNRewardTicket();
		}
		else
		{
			AppData.MrNUnlockDECO(str);
		}
	}

	private void CY_ADMAKEPOINT()
	{
		Debug.LogWarning("CY_ADMAKEPOINT");
		AppData.MrNRewardMakePoint();
	}

	private void CY_ADTICKET()
	{
		Debug.LogWarning("CY_ADTICKET");
		AppData.MrNRewardTicket();
	}

	private void CY_Login(string str)
	{
		Debug.LogWarning("loginnnnnnnnnnnnnn");
		AndroidLogin(str);
	}

	private void CY_StartUmeng(string channel_id)
	{
	}

	/// <summary>
	/// The login event is sent before parsing. The JSON needs state_code and a data object with
	/// validateInfo, channel_id, opcode, verifyId and platformname. Only codes "300" and "600"
	/// count as success; any other code clears the session and reports a failed login.
	/// </summary>
	public static void AndroidLogin(string jsonstr)
	{
		TalkingDataGA.CY_Event("sdkloginsucess");
		JsonData jsonData = JsonMapper.ToObject(jsonstr);
		string text = jsonData["state_code"].ToString();
		JsonData jsonData2 = jsonData["data"];
		string text2 = jsonData2["validateInfo"].ToString();
		string text3 = jsonData2["channel_id"].ToString();
		_ = jsonData2["opcode"].ToString();
		string text4 = jsonData2["verifyId"].ToString();
		string text5 = jsonData2["platformname"].ToString();
		Debug.LogWarning("MiSdk: " + text);
		if (text == "300" || text == "600")
		{
			ThirdPartyPlatform.SessionId = text2;
			ThirdPartyPlatform.ChannelId = text3;
			ThirdPartyPlatform.verifyId = text4;
			ThirdPartyPlatform.PlatformName = text5;
			ThirdPartyPlatform.OnLogin(success: true);
		}
		else
		{
			ThirdPartyPlatform.SessionId = string.Empty;
			ThirdPartyPlatform.OnLogin(success: false);
		}
	}

	/// <summary>
	/// Reports success unconditionally, with the channel id taken from the top level rather than
	/// from data.
	/// </summary>
	private void IOSLogin(string jsonstr)
	{
		TalkingDataGA.CY_Event("sdkloginsucess");
		JsonData jsonData = JsonMapper.ToObject(jsonstr);
		string text = jsonData["channelid"].ToString();
		Debug.Log("MSG_CY_       " + text);
		JsonData jsonData2 = jsonData["data"];
		string text2 = jsonData2["validateInfo"].ToString();
		ThirdPartyPlatform.SessionId = text2;
		ThirdPartyPlatform.ChannelId = text;
		ThirdPartyPlatform.OnLogin(success: true);
	}

	private void CY_Logout(string str)
	{
		Singleton<Globals>.Instance.Is_NextFlagRestart = true;
	}

	/// <summary>
	/// A null or empty version turns SDK login off. Otherwise SDK login is turned on and the
	/// version is stored.
	/// </summary>
	private void SetSDKVerison(string version)
	{
		if (string.IsNullOrEmpty(version))
		{
			ThirdPartyPlatform.useSDKLogin = false;
			return;
		}
		ThirdPartyPlatform.useSDKLogin = true;
		ThirdPartyPlatform.SDKVersion = version;
		Debug.LogError("SDK_Version  = " + version);
	}

	private void ShowWeiChatShare(string share)
	{
		if (share == "1")
		{
			ThirdPartyPlatform.ShowWeiChatShare = true;
		}
		else if (share == "0")
		{
			ThirdPartyPlatform.ShowWeiChatShare = false;
		}
	}

	private void SetPlatformName(string name)
	{
		ThirdPartyPlatform.PlatformName = name;
	}

	private void CYErrorLog(string str)
	{
	}

	private void IOS_setGameSetting(string deviceName)
	{
		Debug.LogWarning("IOS_setGameSetting   start" + deviceName);
		// The input is lowercased and split on '_', and at least four parts are needed. Part [2]
		// "1", "2" or "3" selects 20, 25 or 30 fps with the matching quality level; other values
		// leave both unchanged. Part [3] becomes SDKDelay.
		string[] array = deviceName.ToLower().Split('_');
		if (array[2] == "1")
		{
			Application.targetFrameRate = 20;
			ThirdPartyPlatform.SetGameQuality(ThirdPartyPlatform.GameQuality.LOW);
		}
		else if (array[2] == "2")
		{
			Application.targetFrameRate = 25;
			ThirdPartyPlatform.SetGameQuality(ThirdPartyPlatform.GameQuality.NORMAL);
		}
		else if (array[2] == "3")
		{
			Application.targetFrameRate = 30;
			ThirdPartyPlatform.SetGameQuality(ThirdPartyPlatform.GameQuality.PERFECT);
		}
		ThirdPartyPlatform.SDKDelay = float.Parse(array[3]);
		Debug.Log(Application.targetFrameRate + "targetFrameRate");
	}

	private void AppEnterBackground()
	{
		Singleton<Globals>.Instance.MGSNetManager.Disconnect();
	}

	private void SetDeviceToken(string token)
	{
		ThirdPartyPlatform.DeviceToken = token;
	}

	private void ShowUrlLink(string str)
	{
		ThirdPartyPlatform.UseLink = true;
	}

	private void ShowPlayerCenter(string str)
	{
		ThirdPartyPlatform.ShowPlayerCenter = true;
	}

	private void ShowCustomerService(string str)
	{
		ThirdPartyPlatform.ShowCustomerService = true;
	}

	private void ShowForun(string str)
	{
		if (!string.IsNullOrEmpty(str))
		{
			ThirdPartyPlatform.ShowForum = true;
			ThirdPartyPlatform.ForumUrl = str;
		}
	}

	/// <summary>
	/// "start-end" sets the server id range. Input without '-' is ignored, and non-numeric parts
	/// make int.Parse throw.
	/// </summary>
	private void SetGameServersRange(string str)
	{
		if (str.Contains("-"))
		{
			string[] array = str.Split('-');
			ThirdPartyPlatform.GameServerStartID = int.Parse(array[0]);
			ThirdPartyPlatform.GameServerEndID = int.Parse(array[1]);
		}
	}

	private void ForbidActiveCode(string str)
	{
		ThirdPartyPlatform.ForbidActiveCode = true;
	}

	private void SetChannelPayParam(string str)
	{
		ThirdPartyPlatform.ChannelPayParam = str;
	}

	private void SetChannelIDLong(string str)
	{
		ThirdPartyPlatform.ChannelID_Long = str;
	}

	/// <summary>
	/// Only sets a flag. Update calls Application.Quit on each frame once it is set.
	/// </summary>
	private void DoApplicationQuit()
	{
		_BSDKApplicationQuit = true;
	}

	private void NeedCallSDKQuit()
	{
		GameDefines.B_NeedCallSDKQuit = true;
	}

	private void DoSDKCallQuit()
	{
		Main.GetInstance().Terminate();
	}

	private void BackButtonBack(string str)
	{
	}

	private void CYpaymentSuccessed(string resData)
	{
		Debug.LogWarning(resData);
	}

	private void CYpaymentFailed(string resData)
	{
		Debug.LogWarning(resData);
	}

	/// <summary>
	/// Tab-separated fields: [1] product id, [2] package name, [3] purchase token, [4] signature;
	/// [0] is only logged. When an order matches, the retry runs at once, which also restarts its
	/// 18-second timer.
	/// </summary>
	private void ZJ_AndroidPaySucess(string payResult)
	{
		string[] array = payResult.Split('\t');
		string goods_id = array[0];
		string text = array[1];
		string packageName = array[2];
		string text2 = array[3];
		string appSignature = array[4];
		int appflag = 1;
		string text3 = string.Empty;
		Debug.LogWarning("GooglepayOK channelID " + goods_id + " _productID  " + text + " _packageName " + packageName);
		string text4 = ClientPaySucess(text, packageName, text2, appSignature, string.Empty, appflag);
		if (text4.Length > 0)
		{
			RetryToGetPayItem();
		}
	}

	/// <summary>
	/// '['-separated fields: [0] is the product id and [2] the receipt, so at least three fields
	/// are required. The order is marked with appflag 2.
	/// </summary>
	private void ZJ_IOSPaySucess(string payResult)
	{
		string[] array = payResult.Split('[');
		string text = array[0];
		string text2 = array[1];
		string text3 = array[2];
		int appflag = 2;
		string content = string.Empty;
		string text4 = string.Empty;
		Debug.LogWarning("ApplepayOK channelID " + ThirdPartyPlatform.PayChannelID + " _productID  " + text);
		string text5 = ClientPaySucess(text, string.Empty, string.Empty, string.Empty, text3, appflag);
		if (text5.Length > 0)
		{
			RetryToGetPayItem();
		}
	}

	/// <summary>
	/// Clears the shop list, then builds one ShopListInfo per non-empty block. Each block holds
	/// "key:value" lines, and unknown keys are ignored. A line whose value contains ':' splits into
	/// more than two parts and is skipped.
	/// </summary>
	private void CYGoodsListSuccessed(string argvs)
	{
		MonkeyPlayerData mActorData = Singleton<Globals>.Instance.MGameDataManager.MActorData;
		mActorData.MShopListManager.shopListDictionary.Clear();
		string[] array = argvs.Split(majorDelimiter.ToCharArray());
		foreach (string obj in array)
		{
			if (!(obj == string.Empty))
			{
				ShopListInfo shopListInfo = new ShopListInfo();
				Debug.Log("[ParseReceiveParams]: the argvs is " + argvs);
				string[] array2 = obj.Split(assignDelimiter1.ToCharArray());
				foreach (string obj2 in array2)
				{
					string[] array3 = obj2.Split(assignDelimiter2.ToCharArray());
					if (array3.Length != 2)
					{
						Debug.Log("[U3d2NdReceiver]: The parameters has some invalid data,early break.");
						continue;
					}
					string text = array3[0];
					if (text != null)
					{
						switch (text)
						{
						case "type":
							shopListInfo.type = array3[1];
							break;
						case "goods_register_id":
							shopListInfo.goods_register_id = array3[1];
							break;
						case "goods_price":
							shopListInfo.goods_price = array3[1];
							break;
						case "goods_number":
							shopListInfo.goods_number = array3[1];
							break;
						case "goods_describe":
							shopListInfo.goods_describe = array3[1];
							break;
						case "goods_id":
							shopListInfo.goods_id = array3[1];
							break;
						case "goods_icon":
							shopListInfo.goods_icon = array3[1];
							break;
						case "goods_name":
							shopListInfo.goods_name = array3[1];
							break;
						case "goods_danwei":
							shopListInfo.goods_DanWei = array3[1];
							break;
						}
					}
				}
				mActorData.UpdatePlayerGoodsDataFromBilling(shopListInfo);
			}
		}
		Debug.LogWarning(argvs);
	}

	private void Update()
	{
		m_waitTimeGetMoney += Time.deltaTime;
		if (m_waitTimeGetMoney > WaitTimeToGetMoney)
		{
			RetryToGetPayItem();
		}
		m_waitTimeGetTime += Time.deltaTime;
		// Every 3 seconds this requests a fresh time reading, then checks the latest stored pair.
		// For example, a baseline of (0, 0) and a latest pair of (6,000, 500) gives |6,000 − 500|
		// = 5,500 > 5,000, which raises error code 10. Before any callback all values are zero, so
		// no error is raised.
		if (m_waitTimeGetTime > WaitTimeToGetTime)
		{
			m_waitTimeGetTime = 0f;
			TalkingDataGA.GetRealTimeSinceStartup();
			if (Mathf.Abs((float)(G_NowTime - G_StartTime - (G_NowStartTime - G_MechineStartTime))) > 5000f)
			{
				RealTimeError = true;
				AppData.ErrorString = "本地时间异常(30022)";
				AppData.ErrorCode = 10;
				RealTimeErrorMsg = "本地时间异常(30022)";
			}
			else if (G_NowTime - G_StartTime > 300000)
			{
				G_StartTime = G_NowTime;
				G_MechineStartTime = G_NowStartTime;
			}
		}
		if (_BSDKApplicationQuit)
		{
			Application.Quit();
		}
		// The field is static, so the "opengame" event fires once per process after SDK init.
		if (!is_Event_open_game && ThirdPartyPlatform.initSDKOK)
		{
			is_Event_open_game = true;
			TalkingDataGA.CY_Event("opengame");
		}
		if (isStartGetGameOptions)
		{
			StartCoroutine(CheckGameHttpOptions(GameDefines.GAME_ID + string.Empty, ThirdPartyPlatform.ChannelId));
			isStartGetGameOptions = false;
		}
	}

	private void SetIsNeedFCM(string isneedstr)
	{
		// Unlike GetFCM, any value other than "true" sets this to false.
		if (isneedstr.Equals("true"))
		{
			AppData.isNeedFCM = true;
		}
		else
		{
			AppData.isNeedFCM = false;
		}
	}

	private void HWChancelLogin(string str)
	{
		AppData.IsShowLoginBTN = true;
	}

	private void ChangeAcount()
	{
		AppData.isChangeAcount = true;
	}

	private void SetPlayerAge(string age)
	{
		// Maps "CN", "18", "16" and "8" to levels 0 to 3. Any other value leaves FCMLV unchanged.
		if (age.Equals("CN"))
		{
			AppData.FCMLV = 0;
		}
		else if (age.Equals("18"))
		{
			AppData.FCMLV = 1;
		}
		else if (age.Equals("16"))
		{
			AppData.FCMLV = 2;
		}
		else if (age.Equals("8"))
		{
			AppData.FCMLV = 3;
		}
	}
}
