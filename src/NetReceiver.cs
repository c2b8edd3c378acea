/*
 * Handles server responses for login, game-server entry, cloud-save storage, payments, redeem
 * codes and mail. Each handler carries a PacketHandlerAttribute that names an opcode and a
 * response type, casts Packet.m_object to that type, and most branch on its errorCode. Handlers
 * return nothing: they write results into Globals' managers and into static fields on GameDefines,
 * CYReceiver, AppData, MonkeyGameLog, MailManager and OssManager. Several handlers chain further
 * requests through NetSender; for example, entering the game asks for OSS keys, medal state and
 * the first mail page. GetReceiverData is the matching decoder, turning a response stream into the
 * type each handler casts to, so both must agree per opcode.
 */
using System;
using System.IO;
using ProtoBuf;
using UnityEngine;
using main;
using Assets.Scripts.data;
using System.Collections.Generic;
using sg;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;
using Assets.MonkeyScript;
using System.Runtime.CompilerServices;
using bririlin.unity.util;

/// <summary>
/// 封装接收协议的回调函数
/// </summary>
public class NetReceiver : Singleton<NetReceiver>
{
    /// <summary>
    /// Publisher instance created once in the constructor and held for the lifetime of this
    /// singleton.
    /// </summary>
    private NetReceiverPublisher _mPublisher;
    public Packet PlayerInfoChangePacket;
    /// <summary>
    /// Static role id copied from playerRole.roleId when the game-server entry response passes its
    /// checks; it is left unchanged on other codes or a null role.
    /// </summary>
    public static long userID;
    public NetReceiver()
    {
        _mPublisher = new NetReceiverPublisher();
	}
    
	/// <summary>
	/// Heartbeat reply: only errorCode 10000 updates anything, so any other reply leaves the clock
	/// and the net manager's heartbeat state untouched.
	/// </summary>
	[PacketHandlerAttribute(PacketOpcode.C2GS_HEARTBEAT_REQ, typeof(GS2C_Heartbeat_Res))]
    public void ReceiveHeartBeat(Packet pak)
    {
        GS2C_Heartbeat_Res Res = (GS2C_Heartbeat_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            Debug.Log("Receive the heart beat successful.");

            //heart beat update the server time
            Singleton<Globals>.Instance.MOssManager.CurrServerTime = Res.curSerTime;
            // CurrServerTime is written first and then read back, so ClockTime is synced to the
            // value just stored; the heartbeat stores curSerTime unscaled, unlike the enter-game
            // handler.
            ClockTime.SetTime(Singleton<Globals>.Instance.MOssManager.CurrServerTime,10);
            //set the heart beat
            if (Singleton<Globals>.Instance.MGSNetManager)
                Singleton<Globals>.Instance.MGSNetManager.ReceiveHeartBeat();
        }
	}
	
	/// <summary>
	/// Records an analytics event and then hands the whole packet to MGSNetManager without
	/// inspecting errorCode here.
	/// </summary>
	[PacketHandlerAttribute(PacketOpcode.CHANNEL_AND_VERSION_REQ, typeof(LS2C_Channel_And_Version_Res))]
	public void ReceiveCheckChannelAndVersion(Packet pak)
	{
        TalkingDataGA.CY_Event("checkversionsucess");
        Singleton<Globals>.Instance.MGSNetManager.ReceiveCheckChannelAndVersion(pak);
	}
	
	/// <summary>
	/// Session verification: codes 10000 and 10053 are both forwarded to MGSNetManager, with only
	/// 10000 also logging an analytics event; any other code is dropped here without forwarding.
	/// </summary>
	[PacketHandlerAttribute(PacketOpcode.VERIFY_SESSION_REQ, typeof(LS2C_Verify_Session_Res))]
	public void ReceiveTh3PlatformVerifySession(Packet pak)
	{
        LS2C_Verify_Session_Res Res = (LS2C_Verify_Session_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            TalkingDataGA.CY_Event("reqloginsucess");
            
            Singleton<Globals>.Instance.MGSNetManager.ReceiveTh3PlatformVerifySession(pak);
        }
        else if (Res.errorCode == 10053)
        {
            Singleton<Globals>.Instance.MGSNetManager.ReceiveTh3PlatformVerifySession(pak);
        }
        else if (Res.errorCode == 1002)
        {
        }
        else if(Res.errorCode == 10038)
        {
        }
	}
	
	/// <summary>
	/// Login challenge and proof replies are forwarded whole to MGSNetManager after an analytics
	/// event, whatever their errorCode.
	/// </summary>
	[PacketHandlerAttribute(PacketOpcode.LOGIN_CHALLENGE_REQ, typeof(LS2C_Login_Challenge_Res))]
	public void ReceiveLoginChallenge(Packet pak)
	{
        TalkingDataGA.CY_Event("loginsessionone_sucess");
        Singleton<Globals>.Instance.MGSNetManager.ReceiveLoginChallenge(pak);
	}

    [PacketHandlerAttribute(PacketOpcode.LOGIN_PROOF_REQ, typeof(LS2C_Login_Proof_Res))]
    public void ReceiveLoginProof(Packet pak)
    {
        TalkingDataGA.CY_Event("loginsessiontwo_sucess");
        Singleton<Globals>.Instance.MGSNetManager.ReceiveLoginProof(pak);
    }

    /// <summary>
    /// Bulletin reply: notices are queued only on errorCode 10000, but the request to enter the
    /// login server is decided afterwards regardless of that code.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.ALL_GAME_BULLETIN_BOARD, typeof(LS2C_Login_Game_Notify_Res))]
    public void ReceiveLoginAnnouncement(Packet pak)
    {
        LS2C_Login_Game_Notify_Res Res = (LS2C_Login_Game_Notify_Res)pak.m_object;
        Debug.Log("NoticeInfo____" + Res.errorCode);

        if (Res.errorCode == 10000)
        {
            // The queue is taken by reference from the actor data, so enqueuing below adds to the
            // shared notice queue rather than to a copy.
            Queue<NoticeInfo> strQue = Singleton<Globals>.Instance.MGameDataManager.MActorData.NoticeStr;

            for (int i = 0; i < Res.bulletins.Count; ++i)
            {
                NoticeInfo info = new NoticeInfo();
                info.title = Res.bulletins[i].title;
                info.content = Res.bulletins[i].content;
                info.strLink = Res.bulletins[i].linkUrl;
                // linkModelId is cast straight to the enum, so a server id with no matching enum
                // member still produces a value without an exception.
                info.eType = (NoticeInfo.ELinkType)Res.bulletins[i].linkModelId;
                strQue.Enqueue(info);
            }
        }

        // With no activation code needed, "-1" is sent; when one is needed, a request is sent only
        // if ForbidActiveCode is set, using AllPowerfulActiveCode, and otherwise nothing is sent
        // from here.
        if (ThirdPartyPlatform.needActivtionCode == false)
        {
            //find the player server 
            Singleton<Globals>.Instance.MGSNetManager.RequestEnterLoginServer("-1");
        }
        else
        {
            //激活码为真正的Code
            if (ThirdPartyPlatform.ForbidActiveCode)
                Singleton<Globals>.Instance.MGSNetManager.RequestEnterLoginServer(ThirdPartyPlatform.AllPowerfulActiveCode);
        }
    }

    [PacketHandlerAttribute(PacketOpcode.CONFORM_SERVER_REQ, typeof(LS2C_Confirm_Server_Res))]
    public void ReceiveLoginConfirmGameServer(Packet pak)
    {     
        Singleton<Globals>.Instance.MGSNetManager.ReceiveLoginConfirmGameServer(pak);
    }

    /// <summary>
    /// Binding reply: the stored login name and password are cleared only when errorCode is not
    /// 10000; the unbinding handler below clears them on 10000 instead.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.USER_BINDING_REQ, typeof(LS2C_Account_Bind_Res))]
    public void ReceiveUserBinding(Packet pak)
    {
        LS2C_Account_Bind_Res Res = (LS2C_Account_Bind_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
        }
        else
        {
            GameDefines.Setting_LoginName = string.Empty;
            GameDefines.Setting_LoginPass = string.Empty;
        }
    }

    [PacketHandlerAttribute(PacketOpcode.USER_UNBINDING_REQ, typeof(LS2C_Account_Unbind_Res))]
    public void ReceiveUserUnbinding(Packet pak)
    {
        LS2C_Account_Unbind_Res Res = (LS2C_Account_Unbind_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            GameDefines.Setting_LoginName = string.Empty;
            GameDefines.Setting_LoginPass = string.Empty;
        }
    }

    /// <summary>
    /// Reconnect reply: on 10000 encryption is started before the cached request queue is flushed,
    /// so the queued requests are sent after StartCrypt has run; a medal-state request follows.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_RECONNECT_REQ, typeof(GS2C_Reconnection_Res))]
    public void ReceiveReConnectGameServer(Packet pak)
    {
        GS2C_Reconnection_Res Res = (GS2C_Reconnection_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            Singleton<Globals>.Instance.MGSNetManager.StartCrypt();
            Singleton<PacketManager>.Instance.SendCacheRequestQueue();
            Debug.Log("Reconnect the game server successful.");
            NetSender.Instance.RequestGetPlayMedal();
        }
        else if (Res.errorCode == 10002)
        {
            // Code 10002 raises the real-time error flag and sets AppData error code 5 with a
            // message; any other non-10000 code does nothing here.
            CYReceiver.RealTimeError = true;
            AppData.ErrorString = "网络不稳定,请重新连接T T";
            AppData.ErrorCode = 5;
            CYReceiver.RealTimeErrorMsg = "网络不稳定,请重新连接T T";
        }
    }

    [PacketHandlerAttribute(PacketOpcode.Check_Player_Name_Res, typeof(GS2C_Check_Player_Name_Res))]
    public void ReceiveCheckPlayerName(Packet pak)
    {
        GS2C_Check_Player_Name_Res Res = (GS2C_Check_Player_Name_Res)pak.m_object;
    }

    /// <summary>
    /// Role creation: on 10000 with a non-null role the actor data is refreshed from the server
    /// role, and the analytics create-role call then reads the id, name and level back from that
    /// refreshed actor data.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_CREATE_ROLE_REQ, typeof(GS2C_Create_Player_Res))]
    public void ReceiverCreatePlayer(Packet pak)
    {
        GS2C_Create_Player_Res Res = (GS2C_Create_Player_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            // A 10000 reply without a role returns early, leaving the actor data and analytics
            // untouched.
            if (Res.playerRole == null)
                return;

            Singleton<Globals>.Instance.MGameDataManager.MActorData.UpdateFromServerData(Res.playerRole);


            Debug.Log("[NetReceiver]:  Request this player necessary data 0.1");

            long PlayerId = (Int64)Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;

            Debug.Log("[NetReceiver]:  Request this player necessary data 0.2");

            Debug.Log("[NetReceiver]:  Request this player necessary data 0.3");
            long UID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;
            int UserLV = Singleton<Globals>.Instance.MGameDataManager.MActorData.PortID;
            // PlayerID and LevelRole are turned into strings by concatenating with an empty string
            // before being passed on.
            TalkingDataGA.TalkingDataCreatRole(UID + "", Singleton<Globals>.Instance.MGameDataManager.MActorData.BasicData.Name, Singleton<Globals>.Instance.MGameDataManager.MActorData.BasicData.LevelRole + "");
           
        }
        else
        {
            Debug.LogError("reguest error");

        }
    }

    /// <summary>
    /// Game-server entry: on 10000 encryption is started first, then a null role aborts; otherwise
    /// actor data, server time, OSS key, medal and mail requests follow in order. Code 30030 only
    /// sets the login-ban flag.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ, typeof(GS2C_Enter_Game_Res))]
    public void ReceiveEnterGameServer(Packet pak)
    {

        GS2C_Enter_Game_Res Res = (GS2C_Enter_Game_Res)pak.m_object;
        UnityEngine.Debug.LogWarning("激活码输入步骤33333333333333333333333333333333:::::" + Res.errorCode);
        if (Res.errorCode == 10000)
        {
            UnityEngine.Debug.LogWarning("激活码输入步骤33333333333333333333333333333333");
            Singleton<Globals>.Instance.MGSNetManager.StartCrypt();

            bool isFirst = Res.isFirst;

            Debug.Log("[NetReceiver]: Success In ReceiveEnterGameServer");
            if (Res.playerRole == null)
                return;

            // userID is set before UpdateFromServerData, so it holds the new role id even if a
            // later step throws.
            userID = Res.playerRole.roleId;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.UpdateFromServerData(Res.playerRole);
            NetSender.Instance.RequestOssKey(-1);
            NetSender.Instance.RequestGetPlayMedal();
            // currTime is multiplied by the long 1000L, so the product is computed in 64-bit
            // arithmetic; for example, 5 becomes 5000 before being passed to ClockTime.
            Singleton<Globals>.Instance.MOssManager.CurrServerTime = Res.playerRole.currTime * 1000L;
            ClockTime.SetTime(Singleton<Globals>.Instance.MOssManager.CurrServerTime, 10);
            Debug.Log("[NetReceiver]:  Request this player necessary data 0.1");


            // Local pay data is loaded after the server role has been applied, so it loads against
            // the player just received.
            Singleton<Globals>.Instance.MGameDataManager.MActorData.LoadLocalPayData();
             // When kiaroService_init is set, the method returns here and the first mail page is
             // never requested, so the mail paging in ReceiveGetMailList does not start.
             if (form.BootForm.kiaroService_init)
            {
                return;
            }
           
            // Requests the first page (0 to 30); ReceiveGetMailList then pages onward in steps of
            // 30 using mailNumReceived.
            NetSender.Instance.GetMailList(0, 30);

        }
        else if (Res.errorCode == 30030)
        {
            GameDefines.isBeBanedLogin = true;
        }
    }

    /// <summary>
    /// Kick-out notice: errorCode 10000, 30028 and 30029 each set the real-time error flag and map
    /// to AppData error codes 6, 7 and 8 with a message; IsKickOutByServer is set for every code,
    /// including unlisted ones.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_MANAGER_KICK_OUT, typeof(GS2C_Manager_Kick_Out_Res))]
    public void ReceiverManagerKickout(Packet pak)
    {
        GS2C_Manager_Kick_Out_Res Res = (GS2C_Manager_Kick_Out_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            CYReceiver.RealTimeError = true;
            AppData.ErrorString = "已被踢出服务器,请联系客服人员(0)";
            AppData.ErrorCode = 6;
            CYReceiver.RealTimeErrorMsg = "已被踢出服务器,请联系客服人员(0)";
        }
        else if (Res.errorCode == 30028)
        {
            CYReceiver.RealTimeError = true;
            AppData.ErrorString = "已被GM踢出服务器,请联系客服人员(30028)";
            AppData.ErrorCode = 7;
            CYReceiver.RealTimeErrorMsg = "已被GM踢出服务器,请联系客服人员(30028)";
        }
        //被踢的错误码
        else if (Res.errorCode == 30029)
        {
            CYReceiver.RealTimeError = true;
            AppData.ErrorString = "已被踢出服务器,请联系客服人员(30029)";
            AppData.ErrorCode = 8;
            CYReceiver.RealTimeErrorMsg = "已被踢出服务器,请联系客服人员(30029)";
        }
        CYReceiver.IsKickOutByServer = true;
    }

    /// <summary>
    /// OSS key reply: on 10000 the key age counter is reset and the refresh counter incremented,
    /// each record's credentials are routed by keyType (2 to upload, 1 to download, other values
    /// ignored), and the score list is requested afterwards.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_OSS_GET_BUCKET_KEY_REQ, typeof(GS2C_OSS_Get_Bucket_Key_Res))]
    public void ReceiveBucketKey(Packet pak)
    {

        GS2C_OSS_Get_Bucket_Key_Res Res = (GS2C_OSS_Get_Bucket_Key_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            Singleton<Globals>.Instance.MOssManager.fromLastGetKeyTime = 0;
            Singleton<Globals>.Instance.MOssManager.resKeyFreshTime++;
            bool isFirst = false;
            foreach (GS2C_OSS_Get_Bucket_Key_Res.UserBucketKey records in Res.userBucketKeys)
            {
                if (records.keyType == 2)
                {
                    Singleton<Globals>.Instance.MOssManager.UpdateUpLoadOssStru(records.endpoint, records.accessKeyId,records.accessKeySecret,records.securityToken);
                }
                if (records.keyType == 1)
                {
                    Singleton<Globals>.Instance.MOssManager.UpdateDownLoadOssStru(records.endpoint, records.accessKeyId, records.accessKeySecret, records.securityToken);
                }
                // isFirst makes InitOssClient run at most once per reply, with the endpoint of the
                // first record whatever its keyType, and only when UseCsharpOss is false.
                if (!isFirst)
                {
                    isFirst = true;
                    if(!GameDefines.UseCsharpOss)
                    {
                        TalkingDataGA.InitOssClient(records.endpoint);
                    }
                }

            }
            NetSender.Instance.RequestGetScordList();
        }
    }
    /// <summary>
    /// Bucket list reply: on 10000 every bucket is stored in the OSS manager, the first
    /// non-positive save timestamps are filled in, the first-time download of the type-1 record is
    /// started once, and pay info is always requested at the end.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_OSS_GET_BUCKET_REQ, typeof(GS2C_OSS_Get_Bucket_Res))]
    public void ReceiveGetScord(Packet pak)
    {

        GS2C_OSS_Get_Bucket_Res Res = (GS2C_OSS_Get_Bucket_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            if (Res.userBuckets != null && Res.userBuckets.Count > 0)
            {
                foreach (GS2C_OSS_Get_Bucket_Res.UserBucket records in Res.userBuckets)
                {
                    TalkingDataGA.CY_Event("ossgetbucket_" + records.fname + "_" + records.gold);

                    // UpdateScordDic runs for every record before the timestamp checks, so the
                    // dictionary read by GetScordList below already contains this reply's records.
                    Singleton<Globals>.Instance.MOssManager.UpdateScordDic(records.operateId, records.type, records.objKey,records.bucket, records.gold, records.fname, records.saveTime,records.md5);
                    if (records.type == 1)
                    {
                        // Each timestamp is set only while it is still zero or negative, so the
                        // first matching record in this reply wins and later replies cannot
                        // overwrite a positive value.
                        if (OssManager.LastSaveDataTime <= 0)
                            OssManager.LastSaveDataTime = records.updateTime;
                    }
                    else
                    {
                        // For records of any type other than 1, saveTime is a string and is parsed
                        // to a long; a string that cannot be parsed makes ParseLong throw, and the
                        // remaining records, the download step and the pay-info request are then
                        // skipped.
                        if (OssManager.LastSaveGameTime <= 0)
                            OssManager.LastSaveGameTime = java.lang.JLong.ParseLong(records.saveTime);
                    }
                }
                //获取所有的云存储文件信息
                if (!OssManager.FirstDownloadSys)
                {
                    OssManager.FirstDownloadSys = true;
                    Dictionary<int, OssManager.ScordStru> allRecords = Singleton<Globals>.Instance.MOssManager.GetScordList();

                    OssManager.ScordStru data = null;
                    if (allRecords != null && allRecords.Count > 0)
                    {
                        // The loop keeps overwriting data, so the type-1 record reached last in
                        // the dictionary's enumeration order is the one downloaded.
                        foreach (OssManager.ScordStru _data in allRecords.Values)
                        {
                            if (_data._type == 1)
                            {
                                data = _data;
                            }
                        }
                        if (data != null)
                        {

                          
                            // Builds the file name from GAME_ID, the player id and a fixed slot
                            // suffix; for example, GAME_ID "G" and PlayerID 42 give
                            // "G_42_slotNum1001".
                            string fname = GameDefines.GAME_ID + "_" + Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + "_slotNum" + 1001;
                            int operatid = data.operatId;
                            if (!GameDefines.UseCsharpOss)
                            {
                                // The HTTP path through MonkeyData is taken only when UseCsharpOss
                                // is false and the app runs in the Windows editor or
                                // USE_Http_Download_Store is set; every other case downloads by
                                // operatId through the OSS manager.
                                if (Application.platform == RuntimePlatform.WindowsEditor || GameDefines.USE_Http_Download_Store)
                                {
                                    Debug.LogWarning(GameDefines.UseCsharpOss);
                                    Debug.LogWarning(GameDefines.USE_Http_Download_Store);
                                    string _fname = fname;
                                    MonkeyData.DownloadPlayerNetData(_fname);
                                }
                                else
                                    Singleton<Globals>.Instance.MOssManager.DownLoadFromOss(operatid);
                            }
                            else
                                Singleton<Globals>.Instance.MOssManager.DownLoadFromOss(operatid);
                        }
                        else
                        {
                            // No type-1 record among the stored buckets means there is nothing to
                            // download, so login is marked finished here.
                            GameDefines.loginFinish = true;
                        }
                    }
                }
            }
            else
            {
                // An empty or null bucket list finishes login and marks the first download as
                // done, so the download block above is not entered by a later reply.
                GameDefines.loginFinish = true;
                OssManager.FirstDownloadSys = true;
            }
            NetSender.Instance.Get_Player_Pay_Info_Req();
        }

    }
    /// <summary>
    /// Upload and delete replies on 10000 are passed on: the whole response to MonkeyData, or the
    /// operateId to DelOneScore.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_OSS_PUT_BUCKET_REQ, typeof(GS2C_OSS_Put_Bucket_Res))]
    public void ReceivePutBucket(Packet pak)
    {

        GS2C_OSS_Put_Bucket_Res Res = (GS2C_OSS_Put_Bucket_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            MonkeyData.OnOssPutBucketRes(Res);
        }

    }
    [PacketHandlerAttribute(PacketOpcode.C2GS_OSS_DEL_BUCKET_REQ, typeof(GS2C_OSS_Del_Bucket_Res))]
    public void ReceiveDelScordResult(Packet pak)
    {

        GS2C_OSS_Del_Bucket_Res Res = (GS2C_OSS_Del_Bucket_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            Singleton<Globals>.Instance.MOssManager.DelOneScore(Res.operateId);
        }

    }
    [PacketHandlerAttribute(PacketOpcode.C2GS_OSS_NOTIFY_End_REQ, typeof(GS2C_OSS_Notify_End_Res))]
    public void ReceiveSaveCheckResult(Packet pak)
    {

        GS2C_OSS_Notify_End_Res Res = (GS2C_OSS_Notify_End_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {

        }
    }
    [PacketHandlerAttribute(PacketOpcode.C2GS_RECHARGE_ADD_REQ, typeof(Send_Player_Role))]
    public void  Receiveplayerrole(Packet pak)
    {
        Send_Player_Role Res = (Send_Player_Role)pak.m_object;
    }
    [PacketHandlerAttribute(PacketOpcode.C2GS_RECHARGE_UPDATE_STATE_REQ, typeof(Send_Player_Wealth))]
    public void Receiveplayerwealth(Packet pak)
    {
        Send_Player_Wealth Res = (Send_Player_Wealth)pak.m_object;
    }

    /// <summary>
    /// Multiple-login notice: errorCode 10000 sets the static flag; it is never cleared in this
    /// class.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_MULTIPLE_LOGIN, typeof(GS2C_Multiple_Login_Res))]
    public void OnMultiplePlayerLogin(Packet pak)
    {
        GS2C_Multiple_Login_Res Res = (GS2C_Multiple_Login_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            GameDefines.isMultiPlayerLogin = true;
        }
    }

    /// <summary>
    /// Order creation: on 10000 the order id is cast to string and passed with the goods id and
    /// extra data to CYReceiver; any other code sets PayFailed.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.PAY_ADD_ORDER_REQ, typeof(GS2C_Pay_Add_Order_Res))]
    public void ReceivePayAddOrder(Packet pak)
    {
        GS2C_Pay_Add_Order_Res Res = (GS2C_Pay_Add_Order_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            Debug.Log("[GUIVipStore]: ReceivePayAddOrder orderId " + Res.orderId);
            Singleton<Globals>.Instance.MCYReceiver.GetPayOrderIDSucess((string)Res.orderId, Res.goodsId, Res.extra);
        }
        else
        {
            CYReceiver.PayFailed = true;
        }
    }

    /// <summary>
    /// Pay info reply: the total buy count is updated before per-good states, and each good
    /// receives that same total alongside its own buy count.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_Get_Player_Pay_Info_Req, typeof(GS2C_Get_Player_Pay_Info_Res))]
    public void ReceiveGS2C_Get_Player_Pay_Info_Res(Packet pak)
    {
        GS2C_Get_Player_Pay_Info_Res Res = (GS2C_Get_Player_Pay_Info_Res)pak.m_object;

        HandleErrorCode(Res.errorcode);

        if (Res.errorcode == 10000)
        {
            MonkeyPlayerData MActorData = Singleton<Globals>.Instance.MGameDataManager.MActorData;
            MActorData.UpdatePlayerTotalBuyNum(Res.totalBuyTimes);

            foreach (var record in Res.payGoods)
            {
                MActorData.UpdatePlayerShopState(record.goodRegId, record.buyTimes, Res.totalBuyTimes);
            }           
        }
    }
    /// <summary>
    /// Pay status notify: payStatus 2 under errorCode 10000 updates the totals and the good's shop
    /// state; any other status or code sets PayFailed.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.PAY_ND_SEND_STATUS_RES, typeof(GS2C_Pay_Send_Status_Notify_Res))]
    public void ReceivePaySendStatusNotify(Packet pak)
    {
        GS2C_Pay_Send_Status_Notify_Res Res = (GS2C_Pay_Send_Status_Notify_Res)pak.m_object;

        if (Res.errorCode == 10000)
        {
            Debug.Log("[GUIVipStore]: ReceivePaySendStatusNotify orderId " + Res.orderId);

            if (Res.payStatus == 2)
            {
                MonkeyPlayerData MActorData = Singleton<Globals>.Instance.MGameDataManager.MActorData;
                MActorData.UpdatePlayerTotalBuyNum(Res.rechargeTotalTimes);
                MActorData.UpdatePlayerShopState(Res.goodRegId, Res.rechargeTimes, Res.rechargeTotalTimes);

                String payAwardStr = String.Empty;
                if (Res.rechargeTotalTimes == 1)
                {
                    ShopListInfo shopInfo = null;
                    foreach (var info in MActorData.MShopListManager.shopListDictionary.Values)
                    {
                        shopInfo = info;
                        break;
                    }

                    if (shopInfo != null)
                    {
                        payAwardStr += "\n" + shopInfo.game_firstPayReward;
                    }
                }
                if (Res.rechargeTimes == 1)
                {
                    ShopListInfo shopInfo = null;
                    if (MActorData.MShopListManager.shopListDictionary.TryGetValue(Res.goodRegId, out shopInfo))
                    {
                        payAwardStr += "\n" + shopInfo.game_firstPayDesc;
                    }
                }
                
            }
            else
            {
                CYReceiver.PayFailed = true;
            }
        }
        else
        {
            CYReceiver.PayFailed = true;
        }
        //callback the product info
        Debug.LogWarning("PAY_ND_SEND_STATUS_RES  get msg");
        // This check sits outside the errorCode test, so FinishPayOrder runs for status 2 or 3
        // even when errorCode is not 10000.
        if (Res.payStatus == 2 || Res.payStatus == 3)//  pay sucess  or failed
        {
            Singleton<Globals>.Instance.MCYReceiver.FinishPayOrder(Res.orderId);
            Debug.LogWarning("PAY_ND_SEND_STATUS_RES  do get msg  " + Res.orderId);
        }
    }
    /// <summary>
    /// Redeem reply: on 10000 every exchanged good is appended to the static DuihuamaData list and
    /// DuihuanmaGet becomes 1; 30031 sets 2 and any other code sets 5.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_Redeem_CODE_Exchange_REQ, typeof(GS2C_Redeem_Code_Exchange_Res))]
    public void ReceiveDuihuanma(Packet pak)
    {
        GS2C_Redeem_Code_Exchange_Res Res = (GS2C_Redeem_Code_Exchange_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            foreach (var record in Res.exchangeGoods)
            {
                MonkeyGameLog.PlayerDuihuanmaGoods data = new MonkeyGameLog.PlayerDuihuanmaGoods();
                data.goodsID = record.goodsId;
                data.goodsNum = record.goodsNum;
                // The list is appended to and is not cleared in this class, so goods from earlier
                // redeems stay in it.
                MonkeyGameLog.DuihuamaData.Add(data);
            }
            MonkeyGameLog.DuihuanmaGet = 1;
        }
        else if (Res.errorCode == 30031)
        {
            MonkeyGameLog.DuihuanmaGet = 2;
        }
        else
        {
            MonkeyGameLog.DuihuanmaGet = 5;
        }
    }

    /// <summary>
    /// Mail list reply: mailNumReceived counts pages already handled. With 75 mails, page 0 clears
    /// the box and asks for 30–60 (counter 1); page 1 asks for 60–90 (counter 2); page 2 sees 90 ≥
    /// 75 and resets to 0.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_Mail_List_Req, typeof(GS2C_Mail_List_Res))]
    public void ReceiveGetMailList(Packet pak) 
    {
        GS2C_Mail_List_Res Res = (GS2C_Mail_List_Res)pak.m_object;
        int i = Res.totalMailNum;
        if (Res.errorCode == 10000)
        {
            // The box is cleared only on the first page, so later pages add to the mails already
            // loaded.
            if (mailNumReceived == 0)
            {
                Singleton<Globals>.Instance.MMailManager.ClearBoxMail();
            }
            foreach (var eachMail in Res.mail)
            {
                Mail mail = new Mail(eachMail.mailId);

                mail.MailType = eachMail.mailType;
                mail.Name = eachMail.title;
                mail.Avatar = eachMail.admiralAvatar;
                mail.Text = eachMail.context;
                mail.SendTime = eachMail.sendtime;
                mail.IsHaveItem = eachMail.isHaveItem;
                mail.IsRead = eachMail.isRead;

                for (int j = 0; j < eachMail.items.Count; ++j)
                {
                    Mail.MailAwardItem item = new Mail.MailAwardItem();

                    item.nItemAmount = eachMail.items[j].itemNum;
                    item.nLogicID = eachMail.items[j].itemId;

                    mail.MailItemList.Add(item);
                }

                // Listed mails are added with false, unlike pushed mails in RecvMail, which are
                // added with true and also bump NewMailCount.
                Singleton<Globals>.Instance.MMailManager.AddInBoxMail(mail, false);
            }
            if ((mailNumReceived + 1) * 30 < i)
            {
                // The next range starts where the current page ended and spans 30 more, matching
                // the initial GetMailList(0, 30) call.
                NetSender.Instance.GetMailList(((mailNumReceived + 1) * 30), ((mailNumReceived + 2) * 30));
                mailNumReceived++;
                return;
            }
            else
            {
                // Resetting to 0 makes the next listing start again with a cleared box.
                mailNumReceived = 0;
            }
        }
    }
    /// <summary>
    /// Page counter shared across mail list replies; it is an instance field on the singleton, so
    /// one paging sequence runs at a time.
    /// </summary>
    int mailNumReceived;
    [PacketHandlerAttribute(PacketOpcode.C2GS_Mail_Read_Req, typeof(GS2C_Mail_Read_Res))]
    public void ReceiveReadMail(Packet pak) 
    {
        GS2C_Mail_Read_Res Res = (GS2C_Mail_Read_Res)pak.m_object;
        if (Res.errorCode == 10000)
        { 
        }
    }
    [PacketHandlerAttribute(PacketOpcode.C2GS_Mail_Send_Req, typeof(GS2C_Mail_Send_Res))]
    public void ReceiveSendMail(Packet pak) 
    {
        GS2C_Mail_Send_Res Res = (GS2C_Mail_Send_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
        }
        else if (Res.errorCode == 10004)
        {
        }
    }
    /// <summary>
    /// Delete reply: on 10000 the mail with the returned id is removed from the in-box.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_Mail_Delete_Req, typeof(GS2C_Mail_Delete_Res))]
    public void ReceiveDeleteMail(Packet pak) 
    {
        GS2C_Mail_Delete_Res Res = (GS2C_Mail_Delete_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            Singleton<Globals>.Instance.MMailManager.RemoveInBoxMail(Res.mailId);
        }
    }
    /// <summary>
    /// Attachment reply: on 10000 with mailId greater than 0 the items are appended to
    /// MailManager.MailsData and MailsDataGet becomes 1 with GetMailID set; a non-10000 code sets
    /// 2; 10000 with mailId 0 or less changes nothing.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_Mail_Get_Item_Req, typeof(GS2C_Mail_Get_Item_Res))]
    public void ReceiveGetMailItem(Packet pak) 
    {
        GS2C_Mail_Get_Item_Res Res = (GS2C_Mail_Get_Item_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            if (Res.mailId > 0)
            {
                foreach (RewardItem record in Res.items)
                {
                    MailManager.PlayerMailGoods data = new MailManager.PlayerMailGoods();
                    data.goodsID = record.itemId;
                    data.goodsNum = record.itemNum;
                    MailManager.MailsData.Add(data);
                }
                MailManager.MailsDataGet = 1;
                MailManager.GetMailID = Res.mailId;
            }
        }
        else
        {
            MailManager.MailsDataGet = 2;
        }
    }
    /// <summary>
    /// Pushed mail: builds the Mail the same way as the list handler, then adds it with true and
    /// increments NewMailCount by one.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_Mail_Recv_Res, typeof(GS2C_Mail_Recv_Res))]
    public void RecvMail(Packet pak)
    {
        GS2C_Mail_Recv_Res Res = (GS2C_Mail_Recv_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            var eachMail = Res.mail;

            Mail mail = new Mail(Res.mail.mailId);

            mail.MailType = eachMail.mailType;
            mail.Name = eachMail.title;
            mail.Avatar = eachMail.admiralAvatar;
            mail.Text = eachMail.context;
            mail.SendTime = eachMail.sendtime;
            mail.IsHaveItem = eachMail.isHaveItem;
            mail.IsRead = eachMail.isRead;

            for (int j = 0; j < eachMail.items.Count; ++j)
            {
                Mail.MailAwardItem item = new Mail.MailAwardItem();

                item.nItemAmount = eachMail.items[j].itemNum;
                item.nLogicID = eachMail.items[j].itemId;

                mail.MailItemList.Add(item);
            }
            if (Res.mail.mailType == (int)MailManager.EMailType.PAY)
            {
            }
            else if (Res.mail.mailType == (int)MailManager.EMailType.VIP)
            {
            }
            Singleton<Globals>.Instance.MMailManager.AddInBoxMail(mail, true);
            Singleton<Globals>.Instance.MMailManager.NewMailCount += 1;
        }
    }
    /// <summary>
    /// Sets NewMailCount to the server's count, replacing any increments made by RecvMail.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_Mail_Get_New_Num_Req, typeof(GS2C_Mail_Get_New_Num_Res))]
    public void GetMailNum(Packet pak)
    {
        GS2C_Mail_Get_New_Num_Res Res = (GS2C_Mail_Get_New_Num_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            Singleton<Globals>.Instance.MMailManager.NewMailCount = Res.newMailNum;
        }
    }

    /// <summary>
    /// Game data update reply: it is decoded with the redeem-code response type, matching
    /// GetReceiverData, and on 10000 clears the update-waiting flag.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.C2GS_UpdateGameData_REQ, typeof(GS2C_Redeem_Code_Exchange_Res))]
    public void ReceiveGameDataUpdate(Packet pak)
    {
        GS2C_Redeem_Code_Exchange_Res Res = (GS2C_Redeem_Code_Exchange_Res)pak.m_object;
        if (Res.errorCode == 10000)
        {
            Assets.MonkeyScript.MonkeyMC.B_GameUpdateWaiting = false;
        }
        
    }

    /// <summary>
    /// Medal reply: on 10000 the state and time fields are copied; state 99 replaces coinData with
    /// the reply's coins, state 1 appends them, and other states leave coinData as it is.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.PAY_GETMEDAL_REQ, typeof(GS2C_Pay_GetMedal_Res))]
    public void ReceiveGamePayGetMedal(Packet pak)
    {
        GS2C_Pay_GetMedal_Res Res = (GS2C_Pay_GetMedal_Res)pak.m_object;
        UnityEngine.Debug.LogWarning("服务器返回的商品状态：errorCode========" + Res.errorCode);
        if (Res.errorCode == 10000)
        {
            MonkeyGameLog.PlayerPayDataValue.state = Res.state;
            MonkeyGameLog.PlayerPayDataValue.VipTime = Res.viptime;
            MonkeyGameLog.PlayerPayDataValue.AdTime = Res.adtime;
            MonkeyGameLog.PlayerPayDataValue.ServerTime = Res.serTime;
            UnityEngine.Debug.LogWarning("服务器返回的商品状态：========" + Res.state);
            if (Res.state == 99)
            {
                MonkeyGameLog.PlayerPayDataValue.coinData.Clear();
                foreach (var record in Res.coins)
                {
                    MonkeyGameLog.PlayerPayGoods data = new MonkeyGameLog.PlayerPayGoods();
                    Debug.LogWarning(record.id);
                    data.goodsID = record.id;
                    data.goodsNum = record.num;
                    data.payTime = record.payTime;
                    MonkeyGameLog.PlayerPayDataValue.coinData.Add(data);

                }

            }
            else if (Res.state == 1)
            {
                foreach (var record in Res.coins)
                {
                    MonkeyGameLog.PlayerPayGoods data = new MonkeyGameLog.PlayerPayGoods();
                    data.goodsID = record.id;
                    data.goodsNum = record.num;
                    data.payTime = record.payTime;
                    MonkeyGameLog.PlayerPayDataValue.coinData.Add(data);
                    // AddCoinData is reassigned on every pass, so after the loop it holds the last
                    // coin in the reply, or keeps its old value when coins is empty.
                    MonkeyGameLog.PlayerPayDataValue.AddCoinData = data;
                }
               
            }
        }
    }
    /// <summary>
    /// Called by the pay-info handler with the reply's errorcode before the 10000 check.
    /// </summary>
    private void HandleErrorCode(int code)
    { 

        if (code == 34001)
        {
        }

        if (code == 81208)
        {
        }
         if (code == 81208)
        {
        }
         if (code == 81002)
        {
        }
         if (code == 81001)
        {
        }
        if (code == 10001)
        {
        }
         if (code == 10011)
        {
        }
       


    }
    /// <summary>
    /// Decodes a response body with protobuf-net, choosing the type by opcode. The first matching
    /// branch returns, so one message is read per call. OPEN_GAME_REQ, NETWORK_CHECK_CONNECT and
    /// any unlisted opcode return null without reading the stream. Each type must match its
    /// handler's attribute, or that handler's cast of m_object will throw.
    /// </summary>
    public static object GetReceiverData(Stream ms, PacketOpcode pakOpcode)
    {
        if (pakOpcode == PacketOpcode.LOGIN_CHALLENGE_REQ)
        {
            LS2C_Login_Challenge_Res tmp = Serializer.Deserialize<LS2C_Login_Challenge_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.LOGIN_PROOF_REQ)
        {
            LS2C_Login_Proof_Res tmp = Serializer.Deserialize<LS2C_Login_Proof_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.CONFORM_SERVER_REQ)
        {
            LS2C_Confirm_Server_Res tmp = Serializer.Deserialize<LS2C_Confirm_Server_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.USER_BINDING_REQ)
        {
            LS2C_Account_Bind_Res tmp = Serializer.Deserialize<LS2C_Account_Bind_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.USER_UNBINDING_REQ)
        {
            LS2C_Account_Unbind_Res tmp = Serializer.Deserialize<LS2C_Account_Unbind_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.CHANNEL_AND_VERSION_REQ)
        {
            LS2C_Channel_And_Version_Res tmp = Serializer.Deserialize<LS2C_Channel_And_Version_Res>(ms);
            return tmp;
        }
		if (pakOpcode == PacketOpcode.VERIFY_SESSION_REQ)
        {
            LS2C_Verify_Session_Res tmp = Serializer.Deserialize<LS2C_Verify_Session_Res>(ms);
            return tmp;
        }
		
		if (pakOpcode == PacketOpcode.OPEN_GAME_REQ)
        {
            return null;
        }		
        if (pakOpcode == PacketOpcode.ALL_GAME_BULLETIN_BOARD)
        {
            LS2C_Login_Game_Notify_Res tmp = Serializer.Deserialize<LS2C_Login_Game_Notify_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_HEARTBEAT_REQ)
        {
            GS2C_Heartbeat_Res tmp = Serializer.Deserialize<GS2C_Heartbeat_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.NETWORK_CHECK_CONNECT)
        {
            return null;
        }
        if (pakOpcode == PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ)
        {
            GS2C_Enter_Game_Res tmp = Serializer.Deserialize<GS2C_Enter_Game_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_RECONNECT_REQ)
        {
            GS2C_Reconnection_Res tmp = Serializer.Deserialize<GS2C_Reconnection_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.Check_Player_Name_Res)
        {
            GS2C_Check_Player_Name_Res tmp = Serializer.Deserialize<GS2C_Check_Player_Name_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_CREATE_ROLE_REQ)
        {
            GS2C_Create_Player_Res tmp = Serializer.Deserialize<GS2C_Create_Player_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_OSS_GET_BUCKET_KEY_REQ)
        {
            GS2C_OSS_Get_Bucket_Key_Res tmp = Serializer.Deserialize<GS2C_OSS_Get_Bucket_Key_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_OSS_GET_BUCKET_REQ)
        {
            GS2C_OSS_Get_Bucket_Res tmp = Serializer.Deserialize<GS2C_OSS_Get_Bucket_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_OSS_PUT_BUCKET_REQ)
        {
            GS2C_OSS_Put_Bucket_Res tmp = Serializer.Deserialize<GS2C_OSS_Put_Bucket_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_OSS_DEL_BUCKET_REQ)
        {
            GS2C_OSS_Del_Bucket_Res tmp = Serializer.Deserialize<GS2C_OSS_Del_Bucket_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_OSS_NOTIFY_End_REQ)
        {
            GS2C_OSS_Notify_End_Res tmp = Serializer.Deserialize<GS2C_OSS_Notify_End_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.GS2C_MANAGER_KICK_OUT)
        {
            GS2C_Manager_Kick_Out_Res tmp = Serializer.Deserialize<GS2C_Manager_Kick_Out_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_RECHARGE_ADD_REQ)
        {
            Send_Player_Role tmp = Serializer.Deserialize<Send_Player_Role>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.GS2C_MULTIPLE_LOGIN)
        {
            GS2C_Multiple_Login_Res tmp = Serializer.Deserialize<GS2C_Multiple_Login_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_RECHARGE_UPDATE_STATE_REQ)
        {
            Send_Player_Wealth tmp = Serializer.Deserialize<Send_Player_Wealth>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.PAY_ADD_ORDER_REQ)
        {
            GS2C_Pay_Add_Order_Res tmp = Serializer.Deserialize<GS2C_Pay_Add_Order_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.PAY_ND_SEND_STATUS_RES)
        {
            GS2C_Pay_Send_Status_Notify_Res tmp = Serializer.Deserialize<GS2C_Pay_Send_Status_Notify_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Get_Player_Pay_Info_Req)
        {
            GS2C_Get_Player_Pay_Info_Res tmp = Serializer.Deserialize<GS2C_Get_Player_Pay_Info_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Redeem_CODE_Exchange_REQ)
        {
            GS2C_Redeem_Code_Exchange_Res tmp = Serializer.Deserialize<GS2C_Redeem_Code_Exchange_Res>(ms);
            return tmp;
        }
        // This opcode reuses the redeem-code response type, which is the type
        // ReceiveGameDataUpdate casts to.
        if (pakOpcode == PacketOpcode.C2GS_UpdateGameData_REQ)
        {
            GS2C_Redeem_Code_Exchange_Res tmp = Serializer.Deserialize<GS2C_Redeem_Code_Exchange_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Mail_Send_Req)
        {
            GS2C_Mail_Send_Res tmp = Serializer.Deserialize<GS2C_Mail_Send_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Mail_Delete_Req)
        {
            GS2C_Mail_Delete_Res tmp = Serializer.Deserialize<GS2C_Mail_Delete_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Mail_List_Req)
        {
            GS2C_Mail_List_Res tmp = Serializer.Deserialize<GS2C_Mail_List_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Mail_Read_Req)
        {
            GS2C_Mail_Read_Res tmp = Serializer.Deserialize<GS2C_Mail_Read_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Mail_Get_New_Num_Req)
        {
            GS2C_Mail_Get_New_Num_Res tmp = Serializer.Deserialize<GS2C_Mail_Get_New_Num_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.GS2C_Mail_Recv_Res)
        {
            GS2C_Mail_Recv_Res tmp = Serializer.Deserialize<GS2C_Mail_Recv_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.C2GS_Mail_Get_Item_Req)
        {
            GS2C_Mail_Get_Item_Res tmp = Serializer.Deserialize<GS2C_Mail_Get_Item_Res>(ms);
            return tmp;
        }
        if (pakOpcode == PacketOpcode.PAY_GETMEDAL_REQ)
        {
            GS2C_Pay_GetMedal_Res tmp = Serializer.Deserialize<GS2C_Pay_GetMedal_Res>(ms);
            return tmp;
        }
        // Unlisted opcodes fall through to null, leaving the stream unread.
        return null;
    }
}
