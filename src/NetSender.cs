using System;
using System.Collections.Generic;
using sg;

/// <summary>
/// Every request the client sends to the login and game server: each method fills the request
/// message and hands it to the PacketManager under its opcode. The answers come back to the
/// NetReceiver handler of the same opcode.
/// </summary>
public class NetSender
{
	private static NetSender instance_;

	public static NetSender Instance
	{
		get
		{
			if (instance_ == null)
			{
				instance_ = new NetSender();
			}
			return instance_;
		}
	}

	private static void Send(PacketOpcode opcode, object message)
	{
		Singleton<PacketManager>.Instance.SendRequest(opcode, message);
	}

	// ---- login server ----

	public void RequestCheckChannelAndVersion(string channel, string version, string sdkVersion)
	{
		C2LS_Channel_And_Version_Req req = new C2LS_Channel_And_Version_Req();
		req.channel = channel ?? string.Empty;
		req.version = version ?? string.Empty;
		req.sdkVersion = sdkVersion ?? string.Empty;
		Send(PacketOpcode.CHANNEL_AND_VERSION_REQ, req);
	}

	/// <summary>bindFlag 1 binds the SDK account to the device's sandbox account.</summary>
	public void RequestTh3PlatformVerifySession(string sessionId, string channelId, string sdkVersion, int bindFlag)
	{
		C2LS_Verify_Session_Req req = new C2LS_Verify_Session_Req();
		req.sessionId = sessionId ?? string.Empty;
		req.channelId = channelId ?? string.Empty;
		req.sdkVersion = sdkVersion ?? string.Empty;
		req.bindFlag = bindFlag;
		Send(PacketOpcode.VERIFY_SESSION_REQ, req);
	}

	public void RequestLoginChallenge(string account, string mac, string channel)
	{
		C2LS_Login_Challenge_Req req = new C2LS_Login_Challenge_Req();
		req.account = account ?? string.Empty;
		req.mac = mac ?? string.Empty;
		req.channel = channel ?? string.Empty;
		Send(PacketOpcode.LOGIN_CHALLENGE_REQ, req);
	}

	/// <summary>The SRP-6 client value A and proof M.</summary>
	public void RequestLoginProof(byte[] A, byte[] M, string sdkVersion, int gameId)
	{
		C2LS_Login_Proof_Req req = new C2LS_Login_Proof_Req();
		req.a = A;
		req.m = M;
		req.sdkVersion = sdkVersion ?? string.Empty;
		req.gameId = gameId;
		Send(PacketOpcode.LOGIN_PROOF_REQ, req);
	}

	/// <summary>Chooses the game server; activationCode "-1" when none is needed.</summary>
	public void RequestLoginConfirmGameServer(long accountID, int serverId, string activationCode)
	{
		C2LS_Confirm_Server_Req req = new C2LS_Confirm_Server_Req();
		req.accountID = accountID;
		req.serverId = serverId;
		req.activationCode = activationCode ?? string.Empty;
		Send(PacketOpcode.CONFORM_SERVER_REQ, req);
	}

	// ---- game server ----

	/// <summary>Enters the game server with the session key (hex) of the login.</summary>
	public void RequestEnterGameServer(long playerId, string sessionKey, string[] versions)
	{
		C2GS_Enter_Game_Req req = new C2GS_Enter_Game_Req();
		req.playerId = playerId;
		req.sessionKey = sessionKey ?? string.Empty;
		if (versions != null)
		{
			req.versions.AddRange(versions);
		}
		Send(PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ, req);
	}

	public void RequestReConnectGameServer(long playerId)
	{
		C2GS_Reconnection_Req req = new C2GS_Reconnection_Req();
		req.playerId = playerId;
		Send(PacketOpcode.C2GS_RECONNECT_REQ, req);
	}

	public void RequestHeartBeat()
	{
		Send(PacketOpcode.C2GS_HEARTBEAT_REQ, new C2GS_Heartbeat_Req());
	}

	// ---- mail ----

	/// <summary>Mails from startIndex up to (not including) endIndex.</summary>
	public void GetMailList(int startIndex, int endIndex)
	{
		C2GS_Mail_List_Req req = new C2GS_Mail_List_Req();
		req.startIndex = startIndex;
		req.endIndex = endIndex;
		Send(PacketOpcode.C2GS_Mail_List_Req, req);
	}

	/// <summary>
	/// isFetch true asks for the mail's attachments to give to the player; false tells the server
	/// they have been given and saved, so it takes them off the mail.
	/// </summary>
	public void GetMailItem(long mailId, bool isFetch)
	{
		C2GS_Mail_Get_Item_Req req = new C2GS_Mail_Get_Item_Req();
		req.mailId = mailId;
		req.isFetch = isFetch;
		Send(PacketOpcode.C2GS_Mail_Get_Item_Req, req);
	}

	public void DeleteMail(long mailId)
	{
		C2GS_Mail_Delete_Req req = new C2GS_Mail_Delete_Req();
		req.mailId = mailId;
		Send(PacketOpcode.C2GS_Mail_Delete_Req, req);
	}

	/// <summary>Redeems an exchange code (兑换码).</summary>
	public void SendDuihuanma(string code)
	{
		C2GS_Redeem_Code_Exchange_Req req = new C2GS_Redeem_Code_Exchange_Req();
		req.code = code ?? string.Empty;
		Send(PacketOpcode.C2GS_Redeem_CODE_Exchange_REQ, req);
	}

	// ---- cloud save ----

	/// <summary>Temporary cloud-save credentials: keyType 1 download, 2 upload, -1 both.</summary>
	public void RequestOssKey(int keyType)
	{
		C2GS_OSS_Get_Bucket_Key_Req req = new C2GS_OSS_Get_Bucket_Key_Req();
		req.keyType = keyType;
		Send(PacketOpcode.C2GS_OSS_GET_BUCKET_KEY_REQ, req);
	}

	/// <summary>The player's cloud-save records.</summary>
	public void RequestGetScordList()
	{
		Send(PacketOpcode.C2GS_OSS_GET_BUCKET_REQ, new C2GS_OSS_Get_Bucket_Req());
	}

	/// <summary>Announces a save upload; index comes back as bufIndex with the bucket to use.</summary>
	public void RequestSaveScord(string fileName, string scordWholeName, long gold, string gameDate, int type, int index)
	{
		C2GS_OSS_Put_Bucket_Req req = new C2GS_OSS_Put_Bucket_Req();
		req.fname = fileName ?? string.Empty;
		req.objName = scordWholeName ?? string.Empty;
		req.gold = gold;
		req.saveTime = gameDate ?? string.Empty;
		req.type = type;
		req.bufIndex = index;
		Send(PacketOpcode.C2GS_OSS_PUT_BUCKET_REQ, req);
	}

	/// <summary>The upload of operateId ended: result 1 ok, 0 failed; md5 of the uploaded object.</summary>
	public void RequestCheckSaveResult(int operateId, int result, string md5)
	{
		C2GS_OSS_Notify_End_Req req = new C2GS_OSS_Notify_End_Req();
		req.operateId = operateId;
		req.result = result;
		req.md5 = md5 ?? string.Empty;
		Send(PacketOpcode.C2GS_OSS_NOTIFY_End_REQ, req);
	}

	// ---- pay ----

	/// <summary>Paid goods waiting for the player.</summary>
	public void RequestGetPlayMedal()
	{
		Send(PacketOpcode.PAY_GETMEDAL_REQ, new C2GS_Pay_GetMedal_Req());
	}

	/// <summary>The player's purchase counts.</summary>
	public void Get_Player_Pay_Info_Req()
	{
		Send(PacketOpcode.C2GS_Get_Player_Pay_Info_Req, new C2GS_Get_Player_Pay_Info_Req());
	}
}
