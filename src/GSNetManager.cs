/*
 * Runs the client's login handshake with the login server and then keeps the game-server
 * connection alive with heartbeats. Login goes in order: the channel and version check, then
 * session verification, then the SRP challenge and proof, then confirming the chosen server, then
 * entering the game server. The session key from a successful proof is kept for StartCrypt, which
 * switches on header encryption. Once the server confirm succeeds, FixedUpdate sends a heartbeat
 * every 10 seconds and starts a reconnect after 3 unanswered ones. ReconnectServer and
 * ReconnectDoneProc reset the crypto and heartbeat state and count failed reconnects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using sg;
public class GSNetManager : NetManager
{
    public enum GSLoginState
    {
        LatestLogin = 1,
        OnceLogin,
        NeverLogin
    }

    public enum GSRecommendState
    {
        Recommend = 1,
        NotRecommend
    }

    private const string sandHashKey = "SAND_HASH_KEY_PLACEHOLDER";//沙河key
    public static readonly int RECONNECT_FAIL_LIMIT = 2; //重连最大的失败的次数
    public static readonly int HB_SEND_FAIL_LIMIT    = 3; //心跳最大的失败的次数
    /// <summary>
    /// Seconds between heartbeats. The reply timeout in FixedUpdate is also built from it: 10 ×
    /// HB_SEND_FAIL_LIMIT (3) × 2 = 60 seconds.
    /// </summary>
    public static readonly float HB_SEND_INTERVAL    = 10f;
    public static readonly float HB_C2GS_OVER_TIME   = 5f;   //心跳等待时间
    
    private long hbSendTime              = 0;        //心跳发送时间
    private long hbReceiveTime           = 0;        //心跳接收时间
    private float hbIntervalTimer          = 0f;    //心跳测试间隔时间的计时器
    /// <summary>
    /// Heartbeats sent without a reply. RequestHeartBeat raises it, ReceiveHeartBeat sets it back
    /// to zero, and at HB_SEND_FAIL_LIMIT a reconnect starts.
    /// </summary>
    private int  hbSendCount             = 0;        //心跳检测连接的计数器
    private float hbConnectTimer           = 0;        //首次发送心跳包并没有返回记时
	/// <summary>
	/// Time.time of the last heartbeat reply. While it is zero (no reply yet), FixedUpdate skips
	/// the reply-timeout check.
	/// </summary>
	private float hbWaitTime               = 0f;
    public static float backWaitTime			 = 0f;       // 每次接收到服务器数据时的时间
    
    /// <summary>
    /// Set only when the server confirm succeeds. Until then FixedUpdate runs only the base update,
    /// with no heartbeat or timeout checks.
    /// </summary>
    private bool m_hasLogined                           = false;
    /// <summary>
    /// One-shot flag. ReceiveCheckChannelAndVersion clears it the first time it sends a session
    /// verify with bind value 1.
    /// </summary>
    private bool m_needBind                             = false;
    public static sg.LS2C_Confirm_Server_Res G_confirmLoginGameServer = null;

    private bool hbIsWaitTime = true;   //是否进行等待超时检测

    public GSNetManager():base()
    {
        m_state          = ConnectionState.NotConnect;
        m_sequencePacket = true;

        this.reconnectCount    = 0;
        this.reconnectInterval = 0f;

        this.hbSendTime    = 0;
        this.hbReceiveTime = 0;
        this.hbIntervalTimer = 0f;
        this.hbSendCount   = 0;
        this.hbConnectTimer = 0f;

        this.HasEnterGS = false;
        this.isEncryptProtol = false;
    }

    public bool HasEnterGS 
	{ 
		get; 
		set; 
	}

    private bool canGetNextMessage = true;
    //控制是否能接受下一个操作
    public override bool BeCanGetNextMessage()
    {
        return canGetNextMessage;
    }

    /// <summary>
    /// send heart beat every 10 seconds     
    /// </summary>
    public void RequestHeartBeat()
    {
        // hbIntervalTimer is just past 10 when FixedUpdate calls this, so the truncated division
        // normally adds 1. For example, with 2 unanswered sends and a timer of 10.02, the count
        // becomes 3 and the reconnect branch runs.
        hbSendCount += (int)(this.hbIntervalTimer / HB_SEND_INTERVAL);
        // Being kicked by the server or a multi-login blocks the reconnect. In that case the count
        // keeps growing while heartbeats go on.
        if (this.hbSendCount >= HB_SEND_FAIL_LIMIT && !CYReceiver.IsKickOutByServer &&!GameDefines.isMultiPlayerLogin) 
		{
            this.ReconnectServer();
            Debug.Log("[HeartBeat:]The net connect is lost. will try reconnect the net.");
            return ;
        }

        // After a failed connect nothing is sent, but the count above has still been raised, so
        // the reconnect threshold is still reached.
        if (this.m_state != ConnectionState.ConnectFailed)
        {
            NetSender.Instance.RequestHeartBeat();
        }
    }

    /// <summary>
    /// show net waiting panel
    /// </summary>
    /// <param name="code"></param>
    public void ShowNetWait(int code)
    {
    }

    /// <summary>
    /// hide net waiting panel
    /// </summary>
    /// <param name="code"></param>
    public void HideNetWait(int code)
    {
    }
    
    public void ReceiveHeartBeat()
    {
        // Setting this also arms the 60-second reply-timeout check in FixedUpdate.
        this.hbWaitTime = Time.time;
        this.hbSendCount = 0;
    }

    protected override void ReconnectServer()
    {
        base.ReconnectServer();
        //init some value
        this.hbSendCount   = 0;
        this.HasEnterGS    = false;
        this.isEncryptProtol = false;
        this.packetCrypt   = null;
    }

    protected override void ReconnectDoneProc(ConnectionState state)
    {
        if (state == ConnectionState.Connected)
        {
            // A successful reconnect restarts the failure count, then asks the game server to
            // resume the same player by ID.
            this.reconnectCount = 0;
            Int64 playerID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;
            NetSender.Instance.RequestReConnectGameServer(playerID);
            Debug.Log("[Reconnect:]Try reconnect game server is successful.");
            if (main.AppData.ConnectErrorState == 1)
            {
                main.AppData.ConnectErrorState = 2;
            }
        }
        else if (state == ConnectionState.ConnectFailed || state == ConnectionState.NotConnect)
        {
            this.reconnectCount++;
            // With a limit of 2, every second consecutive failure (2, 4, 6 and so on) sets the
            // restart flag. The count itself is not cleared here.
            if ((this.reconnectCount % RECONNECT_FAIL_LIMIT) == 0)
            {
                Debug.Log("[Reconnect:]The connect time is too long. please quit game.");
                Singleton<Globals>.Instance.Is_NextFlagRestart = true;
            }

            Debug.Log("[Reconnect:]The connect request is failed.");
        }
        Debug.Log("[Reconnect:]Try reconnect game server count is " + this.reconnectCount);
    }
    /// <summary>
    /// 打印key
    /// </summary>
    /// <param name="ar"></param>
    public void printKey(Byte[]  ar)
    
    {
        // Writes each byte as two lowercase hex digits, so {0x0A, 0xFF} logs "0aff".
        string key = string.Empty;
         for (int i = 0; i < ar.Length; i++)
        {
            key += ar[i].ToString("x2");    
        } 
         Debug.Log(key);
    }

    public void StartCrypt()
    {
        this.HasEnterGS = true;
        this.isEncryptProtol = true;
        canGetNextMessage = true;
        // The cipher is built only once, from the sessionKey set in ReceiveLoginProof, so that
        // proof must come first. After a ReconnectServer it is null again and is rebuilt here.
        if (this.packetCrypt == null)
        {
            this.packetCrypt = new PacketCrypt(this.sessionKey);
        }
    }

    /// <summary>
    /// if network encrypt is enable, encrypt data packet before sending. only encrypt the packet header.
    /// </summary>
    /// <param name="data"></param>
    public override void OnEncrypt(byte[] data)
    {
        if (!this.isEncryptProtol)
        {
            return;
        }

        // Only bytes 0 to 3 (the header) are transformed. A non-null packetCrypt is needed here,
        // and StartCrypt sets the flag and the cipher together.
        this.packetCrypt.Encrypt(data, 0, 4);
    }

    /// <summary>
    /// if network decrypt is enable, decrypt data packet after receiving. only decrypt the packet header.
    /// </summary>
    /// <param name="data"></param>
    public override void OnDecrypt(byte[] data)
    {
        if (!this.isEncryptProtol)
        {
            return;
        }

        // Mirror of OnEncrypt: only the first four bytes are decrypted, and the rest of the packet
        // is left as received.
        this.packetCrypt.Decrypt(data, 0, 4);
    }

    /// <summary>
    /// FixedUpdate is called when this component is active and enabled.
    /// </summary>
    public override void FixedUpdate()
    {
        if (!this.m_hasLogined)
        {
            base.FixedUpdate();
            return;
        }

        if (IsValidate())
        {
            //1. check heart beat
            if (this.m_state == ConnectionState.Connected && this.HasEnterGS)
            {
                // The timer is reset only after a send, so each heartbeat goes out on the first
                // tick once 10 seconds have built up.
                if (this.hbIntervalTimer >= HB_SEND_INTERVAL)
                {
                    this.RequestHeartBeat();
                    this.hbIntervalTimer = 0f;
                }
                else
                {
                    this.hbIntervalTimer += Time.deltaTime;
                }
              
            }
            if(hbIsWaitTime && hbWaitTime!=0f)
            {
                // If no reply arrives for more than 60 seconds after the last one, the real-time
                // error flags are set. They are set again on every tick until a reply moves
                // hbWaitTime.
                if(Time.time - hbWaitTime > HB_SEND_INTERVAL * HB_SEND_FAIL_LIMIT * 2)
                 {
                   CYReceiver.RealTimeError = true;
                   main.AppData.ErrorString = "等待时间超时";
                   main.AppData.ErrorCode = 1;
                   CYReceiver.RealTimeErrorMsg = "等待时间超时";
                }
            }
        }

        base.FixedUpdate();
    }
    /// <summary>
    /// dispatch packet
    /// </summary>
    /// <param name="pak"></param>
    protected override void OnPacket(Packet pak)
    {
        base.OnPacket(pak);
    }

    private void Start()
    {
    }

    //当前mac号

    private string m_udid = string.Empty;
    public string M_udid
    {
        get
        {
            return m_udid;
        }
    }

    public bool IsUserVerify
    {
        get;
        internal set;
    }

    public string SrpSessionKey()
    {
        // Returns null until RequestLoginChallenge has created the SRP object.
        if (this.srpProtocol != null)
        {
            return HashUtilities.ArrayToString(this.srpProtocol.SessionKeyRaw.getBytes());
        }
        return null;
    }

    /// <summary>
    ///  current game server
    /// </summary>
    public LS2C_Login_Proof_Res.LoginGameServer CurrGameServer
    {
        get;
        set;
    }

    /// <summary>
    /// all game servers
    /// </summary>
    public List<LS2C_Login_Proof_Res.LoginGameServer> AllGameServers
    {
        get;
        set;
    }

    public void SetUserMacDerivce(string userUDID)
    {
         m_udid = userUDID;
    }

    public string GetUserMacDevice()
    {
        // If no id has been set, the device's unique identifier is used and kept, so later calls
        // return the same value.
        if (m_udid.Length < 1)
        {
            m_udid = SystemInfo.deviceUniqueIdentifier;
        }
        return this.m_udid;
    }

    public void RequestCheckChannelAndVersion(string channel,string version,string sdkVersion)
    {
        //由客户端发送startgame请求获得channel channel + version + sdkVersion
        NetSender.Instance.RequestCheckChannelAndVersion(channel, version,sdkVersion);
    }

    public void ReceiveCheckChannelAndVersion(Packet pak)
    {
        LS2C_Channel_And_Version_Res checkChannel_R = (LS2C_Channel_And_Version_Res)pak.m_object;

        // Code 10000 leads on to session verification. With SDK login it sends bind value 1 once
        // when m_needBind is set, otherwise 0. Without SDK login it always uses the fixed sandbox
        // channel string.
        if (checkChannel_R.errorCode == 10000)
        {
            Debug.LogWarning("ReceiveCheckChannelAndVersion---" + checkChannel_R.errorCode);
            if (ThirdPartyPlatform.useSDKLogin)
            {
                if (m_needBind)
                {
                    m_needBind = false;
                    NetSender.Instance.RequestTh3PlatformVerifySession(ThirdPartyPlatform.SessionId, ThirdPartyPlatform.ChannelId, ThirdPartyPlatform.SDKVersion, 1);
                }
                else
                {
                    NetSender.Instance.RequestTh3PlatformVerifySession(ThirdPartyPlatform.SessionId, ThirdPartyPlatform.ChannelId, ThirdPartyPlatform.SDKVersion, 0);
                }
            }
            else//使用沙盒
            {
                NetSender.Instance.RequestTh3PlatformVerifySession(ThirdPartyPlatform.SessionId, "lordalix_in", ThirdPartyPlatform.SDKVersion, 0);
            }
        }
        else if (checkChannel_R.errorCode == 10037 )
        {
            // For code 10037, the download URL is stored only when the upgrade is marked as
            // enforced.
            if (checkChannel_R.isEnforceUpgrade)
                GameDefines.DownloadSkipToUrl = checkChannel_R.versionDownload;
        }
    }


    public void ReceiveTh3PlatformVerifySession(Packet pak)
    {

        LS2C_Verify_Session_Res verifySession_R = (LS2C_Verify_Session_Res)pak.m_object;

        // On code 10000 the returned cuid becomes the login name used for the SRP challenge. Any
        // other code, including 10053, does nothing here.
        if (verifySession_R.errorCode == 10000)
        {
            if (verifySession_R.bindFlag == 0)
            {
                GameDefines.Setting_LoginName = verifySession_R.cuid.ToString();
                ThirdPartyPlatform.UserUniqId = verifySession_R.cuid;
                Debug.LogWarning("SendUserID+" + verifySession_R.cuid);
                
                // bindFlag 0 with an empty sessionId: the challenge is skipped only when dPlayerId
                // is set and dTypeId matches neither of the two fixed channel strings.
                if (verifySession_R.sessionId.Length <= 0)
                {
                    if (verifySession_R.dPlayerId.Length > 0 && verifySession_R.dTypeId != "lordalix_in" && verifySession_R.dTypeId != "lordalix")
                    {
                    }
                    else if (verifySession_R.dPlayerId.Length > 0)
                    {
						RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);
                    }
                    else
                    {
						RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);
					}
                }
                else
                {
                    // bindFlag 0 with a sessionId: the challenge is skipped only when fPlayerId is
                    // empty, dPlayerId is set and dTypeId is the fixed sandbox channel.
                    if (verifySession_R.fPlayerId.Length <= 0 && verifySession_R.dPlayerId.Length > 0 && verifySession_R.dTypeId == "lordalix_in")
                    {
                    }
                    else
                    {
                        RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass); 
                    }
                }
            }
            else
            {
				// Any non-zero bindFlag always goes on to the challenge.
				GameDefines.Setting_LoginName = verifySession_R.cuid.ToString();
				ThirdPartyPlatform.UserUniqId = verifySession_R.cuid;
				Debug.LogWarning("SendUserID+" + verifySession_R.cuid);
 				RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);
            }
        }
        else if (verifySession_R.errorCode == 10053)
        { 
        }
    }

    public void RequestLoginChallenge(string account, string password)
    {

        string acc = account;
        string psw = password;
        string mac = this.m_udid;

        //get mac device ID to supersede user password
        if (mac.Length < 1)
        {
            this.m_udid = SystemInfo.deviceUniqueIdentifier;
            mac = SystemInfo.deviceUniqueIdentifier;
        }
        string channel = "lordalix_in";

        Debug.LogWarning("request challenge " + mac);
         
        // With mac "a1b2c3d4", dxactName is "1b2" and psw is mac + sandHashKey + "1b2". The SDK
        // path keeps the given account, while the sandbox path uses the digits of mac, here
        // "1234".
        if (ThirdPartyPlatform.useSDKLogin)//使用SDK登录
        {
            string dxactName = mac.Substring(1, 3);// 为了避免同一个账号登录不同的区
            psw = mac + sandHashKey + dxactName;
            channel = ThirdPartyPlatform.PlatformName;
        }
        else
        {
            acc = ParseNumberString(mac) ;
            string dxactName = mac.Substring(1, 3);// 为了避免同一个账号登录不同的区
            psw = mac + sandHashKey + dxactName;
        }
        string md5Pass = HashUtilities.CalculateMD5Hash(psw);
        // The SRP verifier uses the upper-cased account, while the request below sends acc as it
        // is.
        this.srpProtocol = new SecureRemotePassword(acc.ToUpper(), md5Pass);

        NetSender.Instance.RequestLoginChallenge(acc, mac, channel);
    }

    private  string ParseNumberString(string deviceUniqueId)
    {
        

        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        // 遍历字符串中的每个字符
        for (int i = 0; i < deviceUniqueId.Length; i++)
        {
            char c = deviceUniqueId[i];
            if (char.IsDigit(c))
            {
                sb.Append(c);
                if (sb.Length > 8)
                {
                    break;
                }
            }
        }

        // 如果没有找到数字，返回默认值
        if (sb.Length == 0)
        {
            // A device id with no digits maps to this fixed account string.
            return "188888";
        }

        return sb.ToString();
   }

    public void ReceiveLoginChallenge(Packet pak)
    {
        LS2C_Login_Challenge_Res login_Challenge_R = (LS2C_Login_Challenge_Res)pak.m_object;

        if (login_Challenge_R.errorCode == 10000)
        {
            //加0补齐
           
           Debug.LogWarning(" receiveLoginChallenge ");
            // B and the salt are assigned before A and M are read, because under SRP the client
            // proof M depends on both.
            this.srpProtocol.PublicEphemeralValueB = new BigInteger(HashUtilities.AddZeroFirst(login_Challenge_R.b));
            this.srpProtocol.Salt = new BigInteger(HashUtilities.AddZeroFirst(login_Challenge_R.salt));

            byte[] A = this.srpProtocol.PublicEphemeralValueA.getBytes();
            byte[] M = this.srpProtocol.ClientSessionKeyProof_M.getBytes();

            NetSender.Instance.RequestLoginProof(A, M, ThirdPartyPlatform.SDKVersion, GameDefines.GAME_ID);
        }
        else if (login_Challenge_R.errorCode == 10051)
        {
            // Any failed challenge clears the stored password; code 10051 is handled the same way
            // as the others.
            GameDefines.Setting_LoginPass = string.Empty;
            Debug.Log("[LSNetManager]: " + login_Challenge_R.errorCode + " In ReceiveLoginChallenge");
        }
        else
        {
            GameDefines.Setting_LoginPass = string.Empty;
            Debug.Log("[LSNetManager]: " + login_Challenge_R.errorCode + " In ReceiveLoginChallenge");
        }
    }

    public void ReceiveLoginProof(Packet pak)
    {
        LS2C_Login_Proof_Res login_Proof = (LS2C_Login_Proof_Res)pak.m_object;

        if (login_Proof.errorCode == 10000)
        {
			ThirdPartyPlatform.needActivtionCode = login_Proof.isNeedActivation;

            this.srpProtocol.ServerProof = new BigInteger(HashUtilities.AddZeroFirst(login_Proof.m2));
            this.IsUserVerify            = true;

            // This session key feeds StartCrypt's cipher. Its hex form is stored below as
            // ActorData.SessionKey, which RequestEnterGameServer sends.
            Singleton<Globals>.Instance.MGSNetManager.sessionKey = this.srpProtocol.SessionKeyRaw.getBytes();

            Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID         = login_Proof.accountID;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentPlayerIcon = login_Proof.playerAvatar;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentPlayerLv   = login_Proof.playerDegree;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentPlayerName = login_Proof.playerName;

            // The same two-digit lowercase hex encoding as printKey, so a 40-byte key gives an
            // 80-character string.
            System.Text.StringBuilder key = new System.Text.StringBuilder();
            for (int i = 0; i < Singleton<Globals>.Instance.MGSNetManager.sessionKey.Length; i++)
            {
                key.Append(Singleton<Globals>.Instance.MGSNetManager.sessionKey[i].ToString("x2"));
            }
            Singleton<Globals>.Instance.MGameDataManager.MActorData.SessionKey = key.ToString();
        }
        else if (login_Proof.errorCode == 30041)
        {
            GameDefines.isServerFull = true;
        }
        else
        {
            this.IsUserVerify = false;
            GameDefines.Setting_LoginPass = string.Empty;

            Debug.Log("[LSNetManager]: " + login_Proof.errorCode + " In ReceiveLoginProof");
        }
    }

    public void RequestEnterLoginServer(string actCode = "-1")
    {
        //send confirm login game server
        long accountID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;

        // Setting_GameServerID must hold a valid integer, or int.Parse throws before anything is
        // sent.
        int selectedSID = int.Parse(GameDefines.Setting_GameServerID);

        NetSender.Instance.RequestLoginConfirmGameServer(accountID, selectedSID, actCode);

        GameDefines.Setting_ScreenQuality = 1;    //切换账号时画质恢复为1
        GameDefines.WriteConfigFile();
    }

    public void ReceiveLoginConfirmGameServer(Packet pak)
    {
        sg.LS2C_Confirm_Server_Res confirmLoginGameServerResult = null;
        if (pak != null)
        {
            confirmLoginGameServerResult = (sg.LS2C_Confirm_Server_Res)pak.m_object;
        }
        else
        { 
            return;
        }
        
        bool isErrorMsg = false;
        if (confirmLoginGameServerResult.errorCode == 10000)
        {
            UnityEngine.Debug.LogWarning("激活码输入步骤22222222222222222222222222222222222");
            // Setting this turns on the heartbeat and timeout logic in FixedUpdate.
            this.m_hasLogined = true;
            Debug.Log("[LSNetManager]: before request enter ReceiveLoginConfirmGameServer");
            this.RequestEnterGameServer(ThirdPartyPlatform.LoginAdress);
            Debug.Log("[LSNetManager]: Success In ReceiveLoginConfirmGameServer");
			ThirdPartyPlatform.needActivtionCode = false;
        }
        else if (confirmLoginGameServerResult.errorCode == 10050
            || confirmLoginGameServerResult.errorCode == 10041)
        {
        }
        else
        {
            // Codes 10050 and 10041 are not treated as errors. Every other code except 10000 is
            // marked as an error here, and the checks below may clear that mark.
            isErrorMsg = true;
        }

        // 10040 and 10015 take the error branch above and are then cleared here. For example,
        // 10040 ends with isErrorMsg false and nothing logged, while 10015 logs only in its own
        // branch.
        if (confirmLoginGameServerResult.errorCode == 10040)
        {        
            isErrorMsg = false;
        }
        else if (confirmLoginGameServerResult.errorCode == 10015)
        {
            isErrorMsg = false;
            Debug.Log("[LSNetManager]: " + confirmLoginGameServerResult.errorCode + " In ReceiveLoginConfirmGameServer");
        }

        if (isErrorMsg)
        {
            // If activation was required, the activation-input flag is reset on error.
            if (ThirdPartyPlatform.needActivtionCode)
            {
                ThirdPartyPlatform.IsInputActivtionCode = false;
            }
            Debug.Log("[LSNetManager]: " + confirmLoginGameServerResult.errorCode + " In ReceiveLoginConfirmGameServer");
        }
    }

    public void RequestEnterGameServer(string ip)
    {
		if (GameDefines.UpgradCanBeUse)
        {
			string[] newVersion = {"1.0.0.10" , "1.0.0.1" , "0"};
			// Sends the player ID and the hex session key set by ReceiveLoginProof, together with
			// the fixed version array. The ip argument is not used.
			NetSender.Instance.RequestEnterGameServer(Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID
				, Singleton<Globals>.Instance.MGameDataManager.MActorData.SessionKey, newVersion);
		}
		else
        {
			string[] newVersion = {"1.0.0.10" , "1.0.0.1" , "0"};
			NetSender.Instance.RequestEnterGameServer(Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID
				, Singleton<Globals>.Instance.MGameDataManager.MActorData.SessionKey, newVersion);
		}
		

    }

    /// <summary>
    /// Created fresh by each RequestLoginChallenge. The challenge and proof handlers then fill it
    /// in, so they need it to be non-null.
    /// </summary>
    private SecureRemotePassword srpProtocol = null;
    
}//end of class
