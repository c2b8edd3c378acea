// Stands in for the game's login server and game server: one client connection, read on its own
// thread. The login runs in order: channel/version, SDK session, SRP-6 challenge, proof (then the
// login bulletins are pushed), server choice, entering the game server (after that answer the
// packet headers are encrypted with sg.PacketCrypt, keyed by the SRP session key). A new
// connection can instead pick up an entered session with a reconnect request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using sg;

namespace Host.Servers
{
	public class GameServerConnection
	{
		private const int HEADER_SIZE = 4;
		private const int OK = 10000;
		private const int FAILED = 10001;
		private const int RECONNECT_NO_SESSION = 10002;
		private const int BAD_SESSION = 10015;
		private const int NEED_LOGIN = 10051;
		private const int REDEEM_INVALID = 30031;

		private readonly GameServer server_;
		private readonly TcpClient client_;
		private readonly NetworkStream stream_;
		private readonly object writeLock_ = new object();
		private Thread thread_;
		private PacketCrypt crypt_;

		private string channel_ = string.Empty;
		private int gameId_;
		private SrpServer srp_;
		private ServerAccount pendingAccount_;
		private byte[] pendingKey_;
		private bool confirmed_;

		public GameServerConnection(GameServer server, TcpClient client)
		{
			server_ = server;
			client_ = client;
			client_.NoDelay = true;
			stream_ = client.GetStream();
		}

		/// <summary>The player whose session this connection carries, once logged in.</summary>
		public ServerAccount Account { get; private set; }

		public bool HasEntered { get; private set; }

		public void Start()
		{
			thread_ = new Thread(Run);
			thread_.IsBackground = true;
			thread_.Name = "game server connection";
			thread_.Start();
		}

		public void Close()
		{
			try
			{
				client_.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>Sends the new mails that are in this connection's player's box.</summary>
		public void PushNewMails(List<ServerMail> mails)
		{
			List<Mail_Info> own = new List<Mail_Info>();
			lock (server_.Lock)
			{
				if (!HasEntered || Account == null)
				{
					return;
				}
				foreach (ServerMail mail in mails)
				{
					if (mail != null && Account.mails.Contains(mail))
					{
						own.Add(mail.ToMessage());
					}
				}
			}
			foreach (Mail_Info info in own)
			{
				GS2C_Mail_Recv_Res res = new GS2C_Mail_Recv_Res();
				res.errorCode = OK;
				res.mail = info;
				Send(PacketOpcode.GS2C_Mail_Recv_Res, res);
			}
		}

		private void Run()
		{
			try
			{
				byte[] header = new byte[HEADER_SIZE];
				while (true)
				{
					if (!ReadExactly(header, HEADER_SIZE))
					{
						break;
					}
					if (crypt_ != null)
					{
						crypt_.Decrypt(header, 0, HEADER_SIZE);
					}
					int length = (header[0] << 8) | header[1];
					PacketOpcode opcode = (PacketOpcode)((header[2] << 8) | header[3]);
					byte[] body = new byte[length];
					if (!ReadExactly(body, length))
					{
						break;
					}
					Handle(opcode, new MemoryStream(body));
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception e)
			{
				GameServer.Log("connection closed on error: " + e);
			}
			finally
			{
				Close();
				server_.Remove(this);
			}
		}

		private bool ReadExactly(byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = stream_.Read(buffer, read, count - read);
				if (n <= 0)
				{
					return false;
				}
				read += n;
			}
			return true;
		}

		private void Send(PacketOpcode opcode, object message)
		{
			MemoryStream body = new MemoryStream();
			Serializer.NonGeneric.Serialize(body, message);
			byte[] packet = new byte[HEADER_SIZE + body.Length];
			packet[0] = (byte)(body.Length >> 8);
			packet[1] = (byte)body.Length;
			packet[2] = (byte)((int)opcode >> 8);
			packet[3] = (byte)opcode;
			Buffer.BlockCopy(body.GetBuffer(), 0, packet, HEADER_SIZE, (int)body.Length);
			lock (writeLock_)
			{
				if (crypt_ != null)
				{
					crypt_.Encrypt(packet, 0, HEADER_SIZE);
				}
				try
				{
					stream_.Write(packet, 0, packet.Length);
				}
				catch (Exception e)
				{
					GameServer.Log("send " + opcode + " failed: " + e.Message);
				}
			}
		}

		private void Handle(PacketOpcode opcode, Stream body)
		{
			switch (opcode)
			{
				case PacketOpcode.CHANNEL_AND_VERSION_REQ:
					ChannelAndVersion(Serializer.Deserialize<C2LS_Channel_And_Version_Req>(body));
					break;
				case PacketOpcode.VERIFY_SESSION_REQ:
					VerifySession(Serializer.Deserialize<C2LS_Verify_Session_Req>(body));
					break;
				case PacketOpcode.LOGIN_CHALLENGE_REQ:
					LoginChallenge(Serializer.Deserialize<C2LS_Login_Challenge_Req>(body));
					break;
				case PacketOpcode.LOGIN_PROOF_REQ:
					LoginProof(Serializer.Deserialize<C2LS_Login_Proof_Req>(body));
					break;
				case PacketOpcode.CONFORM_SERVER_REQ:
					ConfirmServer(Serializer.Deserialize<C2LS_Confirm_Server_Req>(body));
					break;
				case PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ:
					EnterGame(Serializer.Deserialize<C2GS_Enter_Game_Req>(body));
					break;
				case PacketOpcode.C2GS_RECONNECT_REQ:
					Reconnect(Serializer.Deserialize<C2GS_Reconnection_Req>(body));
					break;
				case PacketOpcode.C2GS_HEARTBEAT_REQ:
					Heartbeat();
					break;
				case PacketOpcode.C2GS_Mail_List_Req:
					MailList(Serializer.Deserialize<C2GS_Mail_List_Req>(body));
					break;
				case PacketOpcode.C2GS_Mail_Read_Req:
					MailRead(Serializer.Deserialize<C2GS_Mail_Read_Req>(body));
					break;
				case PacketOpcode.C2GS_Mail_Get_Item_Req:
					MailGetItem(Serializer.Deserialize<C2GS_Mail_Get_Item_Req>(body));
					break;
				case PacketOpcode.C2GS_Mail_Delete_Req:
					MailDelete(Serializer.Deserialize<C2GS_Mail_Delete_Req>(body));
					break;
				case PacketOpcode.C2GS_Redeem_CODE_Exchange_REQ:
					Redeem(Serializer.Deserialize<C2GS_Redeem_Code_Exchange_Req>(body));
					break;
				case PacketOpcode.C2GS_OSS_GET_BUCKET_KEY_REQ:
					BucketKeys(Serializer.Deserialize<C2GS_OSS_Get_Bucket_Key_Req>(body));
					break;
				case PacketOpcode.C2GS_OSS_GET_BUCKET_REQ:
					BucketList();
					break;
				case PacketOpcode.C2GS_OSS_PUT_BUCKET_REQ:
					PutBucket(Serializer.Deserialize<C2GS_OSS_Put_Bucket_Req>(body));
					break;
				case PacketOpcode.C2GS_OSS_NOTIFY_End_REQ:
					NotifyEnd(Serializer.Deserialize<C2GS_OSS_Notify_End_Req>(body));
					break;
				case PacketOpcode.PAY_GETMEDAL_REQ:
					PayGetMedal();
					break;
				case PacketOpcode.C2GS_Get_Player_Pay_Info_Req:
					PayInfo();
					break;
				default:
					GameServer.Log("no answer for opcode " + (int)opcode);
					break;
			}
		}

		// ---- login ----

		private void ChannelAndVersion(C2LS_Channel_And_Version_Req req)
		{
			channel_ = req.channel;
			LS2C_Channel_And_Version_Res res = new LS2C_Channel_And_Version_Res();
			res.errorCode = OK;
			Send(PacketOpcode.CHANNEL_AND_VERSION_REQ, res);
		}

		/// <summary>
		/// The SDK session is taken as given (there is no channel SDK server here); the channel user
		/// id (cuid) is a stable number made from the channel and session.
		/// </summary>
		private void VerifySession(C2LS_Verify_Session_Req req)
		{
			LS2C_Verify_Session_Res res = new LS2C_Verify_Session_Res();
			res.errorCode = OK;
			res.cuid = GameServer.IdOf("session:" + req.channelId + ":" + req.sessionId);
			res.sessionId = req.sessionId;
			res.dTypeId = req.channelId;
			res.bindFlag = 0;
			Send(PacketOpcode.VERIFY_SESSION_REQ, res);
		}

		/// <summary>
		/// The account's password is derived from the device id and the sand key, as the client
		/// does: MD5(mac + key + mac[1..3]); the SRP user name is the account in upper case.
		/// </summary>
		private void LoginChallenge(C2LS_Login_Challenge_Req req)
		{
			LS2C_Login_Challenge_Res res = new LS2C_Login_Challenge_Res();
			if (string.IsNullOrEmpty(req.account) || req.mac == null || req.mac.Length < 4)
			{
				res.errorCode = NEED_LOGIN;
				Send(PacketOpcode.LOGIN_CHALLENGE_REQ, res);
				return;
			}
			string userName = req.account.ToUpper();
			string password = HashUtilities.CalculateMD5Hash(req.mac + GameServer.SandHashKey + req.mac.Substring(1, 3));
			lock (server_.Lock)
			{
				pendingAccount_ = server_.GetOrCreateAccount(userName);
			}
			srp_ = new SrpServer(userName, password);
			res.errorCode = OK;
			res.b = srp_.BBytes;
			res.salt = srp_.SaltBytes;
			Send(PacketOpcode.LOGIN_CHALLENGE_REQ, res);
		}

		private void LoginProof(C2LS_Login_Proof_Req req)
		{
			LS2C_Login_Proof_Res res = new LS2C_Login_Proof_Res();
			byte[] key;
			byte[] serverProof;
			if (srp_ == null || !srp_.Verify(req.a, req.m, out key, out serverProof))
			{
				srp_ = null;
				res.errorCode = NEED_LOGIN;
				Send(PacketOpcode.LOGIN_PROOF_REQ, res);
				return;
			}
			srp_ = null;
			gameId_ = req.gameId;
			pendingKey_ = key;
			confirmed_ = false;
			lock (server_.Lock)
			{
				res.accountID = pendingAccount_.id;
				res.playerName = pendingAccount_.roleName;
			}
			res.errorCode = OK;
			res.m2 = serverProof;
			res.isNeedActivation = false;
			res.playerDegree = 1;
			Send(PacketOpcode.LOGIN_PROOF_REQ, res);

			LS2C_Login_Game_Notify_Res notices = new LS2C_Login_Game_Notify_Res();
			notices.errorCode = OK;
			Send(PacketOpcode.ALL_GAME_BULLETIN_BOARD, notices);
		}

		private void ConfirmServer(C2LS_Confirm_Server_Req req)
		{
			LS2C_Confirm_Server_Res res = new LS2C_Confirm_Server_Res();
			if (pendingAccount_ == null || pendingKey_ == null || req.accountID != pendingAccount_.id)
			{
				res.errorCode = BAD_SESSION;
				Send(PacketOpcode.CONFORM_SERVER_REQ, res);
				return;
			}
			lock (server_.Lock)
			{
				pendingAccount_.serverId = req.serverId.ToString();
				pendingAccount_.sessionKey = pendingKey_;
				pendingAccount_.sessionKeyHex = HashUtilities.ArrayToString(pendingKey_);
			}
			confirmed_ = true;
			res.errorCode = OK;
			Send(PacketOpcode.CONFORM_SERVER_REQ, res);
		}

		private void EnterGame(C2GS_Enter_Game_Req req)
		{
			GS2C_Enter_Game_Res res = new GS2C_Enter_Game_Res();
			ServerAccount account;
			bool first;
			List<GameServerConnection> others;
			lock (server_.Lock)
			{
				account = server_.FindAccount(req.playerId);
				if (!confirmed_ || account == null || account != pendingAccount_ || account.sessionKeyHex != req.sessionKey)
				{
					res.errorCode = BAD_SESSION;
					Send(PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ, res);
					return;
				}
				first = !account.hasEntered;
				account.hasEntered = true;
				res.playerRole = RoleOf(account);
				others = server_.OtherConnectionsOf(account, this);
			}
			res.errorCode = OK;
			res.isFirst = first;
			Send(PacketOpcode.C2GS_LOGIN_GAME_SERVER_REQ, res);
			EnterSession(account);
			TellMultipleLogin(others);
		}

		private void Reconnect(C2GS_Reconnection_Req req)
		{
			GS2C_Reconnection_Res res = new GS2C_Reconnection_Res();
			ServerAccount account;
			List<GameServerConnection> others;
			lock (server_.Lock)
			{
				account = server_.FindAccount(req.playerId);
				if (account == null || !account.hasEntered || account.sessionKey == null)
				{
					res.errorCode = RECONNECT_NO_SESSION;
					Send(PacketOpcode.C2GS_RECONNECT_REQ, res);
					return;
				}
				others = server_.OtherConnectionsOf(account, this);
			}
			res.errorCode = OK;
			Send(PacketOpcode.C2GS_RECONNECT_REQ, res);
			EnterSession(account);
			foreach (GameServerConnection other in others)
			{
				other.Close();
			}
		}

		/// <summary>From here on the headers both ways are encrypted with the session key.</summary>
		private void EnterSession(ServerAccount account)
		{
			lock (writeLock_)
			{
				crypt_ = new PacketCrypt(account.sessionKey);
			}
			lock (server_.Lock)
			{
				Account = account;
				HasEntered = true;
			}
		}

		private void TellMultipleLogin(List<GameServerConnection> others)
		{
			foreach (GameServerConnection other in others)
			{
				GS2C_Multiple_Login_Res res = new GS2C_Multiple_Login_Res();
				res.errorCode = OK;
				other.Send(PacketOpcode.GS2C_MULTIPLE_LOGIN, res);
			}
		}

		private static Player_Role RoleOf(ServerAccount account)
		{
			Player_Role role = new Player_Role();
			role.roleId = account.id;
			role.roleName = account.roleName;
			role.roleLevel = 1;
			role.serverId = account.serverId;
			role.currTime = GameServer.NowMillis() / 1000L;
			return role;
		}

		/// <summary>The game-server requests need an entered session; without one they are dropped.</summary>
		private bool InGame(PacketOpcode opcode)
		{
			if (HasEntered)
			{
				return true;
			}
			GameServer.Log(opcode + " before entering the game server; dropped");
			return false;
		}

		private void Heartbeat()
		{
			if (!InGame(PacketOpcode.C2GS_HEARTBEAT_REQ))
			{
				return;
			}
			string fault;
			lock (server_.Lock)
			{
				fault = server_.CountHeartbeat();
			}
			if (fault == "kick")
			{
				GameServer.Log("player " + Account.id + " kicked out");
				GS2C_Manager_Kick_Out_Res kick = new GS2C_Manager_Kick_Out_Res();
				kick.errorCode = OK;
				Send(PacketOpcode.GS2C_MANAGER_KICK_OUT, kick);
				return;
			}
			if (fault == "mute")
			{
				return;
			}
			if (fault == "down")
			{
				GameServer.Log("going down");
				server_.Stop();
				return;
			}
			GS2C_Heartbeat_Res res = new GS2C_Heartbeat_Res();
			res.errorCode = OK;
			res.curSerTime = GameServer.NowMillis();
			Send(PacketOpcode.C2GS_HEARTBEAT_REQ, res);
		}

		// ---- mail ----

		/// <summary>Newest mail first; mails from startIndex up to endIndex.</summary>
		private void MailList(C2GS_Mail_List_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_Mail_List_Req))
			{
				return;
			}
			GS2C_Mail_List_Res res = new GS2C_Mail_List_Res();
			lock (server_.Lock)
			{
				List<ServerMail> mails = new List<ServerMail>(Account.mails);
				mails.Reverse();
				res.totalMailNum = mails.Count;
				int start = Math.Max(0, req.startIndex);
				int end = Math.Min(mails.Count, req.endIndex);
				for (int i = start; i < end; i++)
				{
					res.mail.Add(mails[i].ToMessage());
				}
			}
			res.errorCode = OK;
			Send(PacketOpcode.C2GS_Mail_List_Req, res);
		}

		private void MailRead(C2GS_Mail_Read_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_Mail_Read_Req))
			{
				return;
			}
			GS2C_Mail_Read_Res res = new GS2C_Mail_Read_Res();
			lock (server_.Lock)
			{
				ServerMail mail = FindMail(req.mailId);
				res.errorCode = mail == null ? FAILED : OK;
				if (mail != null)
				{
					mail.isRead = true;
				}
			}
			Send(PacketOpcode.C2GS_Mail_Read_Req, res);
		}

		/// <summary>
		/// isFetch: answers the attachments to give (the mail keeps them until confirmed).
		/// Otherwise the client confirms it gave and saved them: they are taken off the mail, and
		/// the answer carries mailId 0 (nothing more to give).
		/// </summary>
		private void MailGetItem(C2GS_Mail_Get_Item_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_Mail_Get_Item_Req))
			{
				return;
			}
			GS2C_Mail_Get_Item_Res res = new GS2C_Mail_Get_Item_Res();
			lock (server_.Lock)
			{
				ServerMail mail = FindMail(req.mailId);
				if (mail == null || mail.items.Count == 0)
				{
					res.errorCode = FAILED;
				}
				else if (req.isFetch)
				{
					res.errorCode = OK;
					res.mailId = mail.mailId;
					mail.isRead = true;
					foreach (KeyValuePair<int, int> item in mail.items)
					{
						res.items.Add(ServerMail.ToRewardItem(item));
					}
				}
				else
				{
					res.errorCode = OK;
					res.mailId = 0;
					mail.items.Clear();
					GameServer.Log("mail " + mail.mailId + ": attachments taken");
				}
			}
			Send(PacketOpcode.C2GS_Mail_Get_Item_Req, res);
		}

		private void MailDelete(C2GS_Mail_Delete_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_Mail_Delete_Req))
			{
				return;
			}
			GS2C_Mail_Delete_Res res = new GS2C_Mail_Delete_Res();
			lock (server_.Lock)
			{
				ServerMail mail = FindMail(req.mailId);
				res.errorCode = mail == null ? FAILED : OK;
				res.mailId = req.mailId;
				if (mail != null)
				{
					Account.mails.Remove(mail);
				}
			}
			Send(PacketOpcode.C2GS_Mail_Delete_Req, res);
		}

		private ServerMail FindMail(long mailId)
		{
			foreach (ServerMail mail in Account.mails)
			{
				if (mail.mailId == mailId)
				{
					return mail;
				}
			}
			return null;
		}

		private void Redeem(C2GS_Redeem_Code_Exchange_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_Redeem_CODE_Exchange_REQ))
			{
				return;
			}
			GS2C_Redeem_Code_Exchange_Res res = new GS2C_Redeem_Code_Exchange_Res();
			string code = (req.code ?? string.Empty).Trim();
			lock (server_.Lock)
			{
				List<KeyValuePair<int, int>> goods = server_.FindRedeemCode(code);
				if (goods == null || Account.usedCodes.Contains(code))
				{
					res.errorCode = REDEEM_INVALID;
				}
				else
				{
					Account.usedCodes.Add(code);
					res.errorCode = OK;
					foreach (KeyValuePair<int, int> item in goods)
					{
						GS2C_Redeem_Code_Exchange_Res.ExchangeGoods g = new GS2C_Redeem_Code_Exchange_Res.ExchangeGoods();
						g.goodsId = item.Key;
						g.goodsNum = item.Value;
						res.exchangeGoods.Add(g);
					}
				}
			}
			GameServer.Log("redeem code \"" + code + "\": " + res.errorCode);
			Send(PacketOpcode.C2GS_Redeem_CODE_Exchange_REQ, res);
		}

		// ---- cloud save ----

		/// <summary>Temporary credentials for the cloud-save stand-in: keyType 1 download, 2 upload, -1 both.</summary>
		private void BucketKeys(C2GS_OSS_Get_Bucket_Key_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_OSS_GET_BUCKET_KEY_REQ))
			{
				return;
			}
			GS2C_OSS_Get_Bucket_Key_Res res = new GS2C_OSS_Get_Bucket_Key_Res();
			res.errorCode = OK;
			for (int keyType = 1; keyType <= 2; keyType++)
			{
				if (req.keyType != -1 && req.keyType != keyType)
				{
					continue;
				}
				GS2C_OSS_Get_Bucket_Key_Res.UserBucketKey key = new GS2C_OSS_Get_Bucket_Key_Res.UserBucketKey();
				key.keyType = keyType;
				key.endpoint = server_.OssEndpoint;
				key.accessKeyId = RandomText(16);
				key.accessKeySecret = RandomText(30);
				key.securityToken = RandomText(40);
				res.userBucketKeys.Add(key);
			}
			Send(PacketOpcode.C2GS_OSS_GET_BUCKET_KEY_REQ, res);
		}

		private void BucketList()
		{
			if (!InGame(PacketOpcode.C2GS_OSS_GET_BUCKET_REQ))
			{
				return;
			}
			GS2C_OSS_Get_Bucket_Res res = new GS2C_OSS_Get_Bucket_Res();
			lock (server_.Lock)
			{
				foreach (ServerSaveRecord record in Account.saves)
				{
					if (record.md5.Length == 0)
					{
						continue;
					}
					GS2C_OSS_Get_Bucket_Res.UserBucket bucket = new GS2C_OSS_Get_Bucket_Res.UserBucket();
					bucket.operateId = record.operateId;
					bucket.type = record.type;
					bucket.objKey = record.objKey;
					bucket.bucket = record.bucket;
					bucket.gold = record.gold;
					bucket.fname = record.fname;
					bucket.saveTime = record.saveTime;
					bucket.md5 = record.md5;
					bucket.updateTime = record.updateTime;
					res.userBuckets.Add(bucket);
				}
			}
			res.errorCode = OK;
			Send(PacketOpcode.C2GS_OSS_GET_BUCKET_REQ, res);
		}

		/// <summary>
		/// A save upload starts: the record waits (no md5 yet) until the upload is reported; the
		/// object key is channel/player/game/save name.
		/// </summary>
		private void PutBucket(C2GS_OSS_Put_Bucket_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_OSS_PUT_BUCKET_REQ))
			{
				return;
			}
			GS2C_OSS_Put_Bucket_Res res = new GS2C_OSS_Put_Bucket_Res();
			lock (server_.Lock)
			{
				ServerSaveRecord record = new ServerSaveRecord();
				record.operateId = server_.NextOperateId();
				record.type = req.type;
				record.fname = req.fname;
				record.gold = req.gold;
				record.saveTime = req.saveTime;
				record.bucket = server_.OssBucket;
				record.objKey = channel_ + "/" + Account.id + "/" + gameId_ + "/" + req.objName;
				Account.saves.Add(record);
				res.bufIndex = req.bufIndex;
				res.operateId = record.operateId;
				res.bucket = record.bucket;
				res.objKey = record.objKey;
			}
			res.errorCode = OK;
			Send(PacketOpcode.C2GS_OSS_PUT_BUCKET_REQ, res);
		}

		/// <summary>
		/// The upload of a record ended: on success it replaces the older record of the same type
		/// and name; on failure it is dropped.
		/// </summary>
		private void NotifyEnd(C2GS_OSS_Notify_End_Req req)
		{
			if (!InGame(PacketOpcode.C2GS_OSS_NOTIFY_End_REQ))
			{
				return;
			}
			GS2C_OSS_Notify_End_Res res = new GS2C_OSS_Notify_End_Res();
			lock (server_.Lock)
			{
				ServerSaveRecord record = null;
				foreach (ServerSaveRecord r in Account.saves)
				{
					if (r.operateId == req.operateId)
					{
						record = r;
					}
				}
				if (record == null)
				{
					res.errorCode = FAILED;
				}
				else if (req.result != 1)
				{
					Account.saves.Remove(record);
					res.errorCode = OK;
				}
				else
				{
					record.md5 = string.IsNullOrEmpty(req.md5) ? "-" : req.md5;
					record.updateTime = GameServer.NowMillis();
					GameServer.Log("save " + record.objKey + " recorded, md5 " + record.md5);
					Account.saves.RemoveAll(r => r != record && r.type == record.type && r.fname == record.fname && r.md5.Length > 0);
					server_.StoreSaves(Account);
					res.errorCode = OK;
				}
			}
			Send(PacketOpcode.C2GS_OSS_NOTIFY_End_REQ, res);
		}

		// ---- pay: nothing is ever paid here ----

		private void PayGetMedal()
		{
			if (!InGame(PacketOpcode.PAY_GETMEDAL_REQ))
			{
				return;
			}
			GS2C_Pay_GetMedal_Res res = new GS2C_Pay_GetMedal_Res();
			res.errorCode = OK;
			res.state = 0;
			res.serTime = GameServer.NowMillis();
			Send(PacketOpcode.PAY_GETMEDAL_REQ, res);
		}

		private void PayInfo()
		{
			if (!InGame(PacketOpcode.C2GS_Get_Player_Pay_Info_Req))
			{
				return;
			}
			GS2C_Get_Player_Pay_Info_Res res = new GS2C_Get_Player_Pay_Info_Res();
			res.errorcode = OK;
			res.totalBuyTimes = 0;
			Send(PacketOpcode.C2GS_Get_Player_Pay_Info_Req, res);
		}

		private static string RandomText(int length)
		{
			const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			byte[] bytes = System.Security.Cryptography.RandomNumberGenerator.GetBytes(length);
			char[] text = new char[length];
			for (int i = 0; i < length; i++)
			{
				text[i] = chars[bytes[i] % chars.Length];
			}
			return new string(text);
		}
	}
}
