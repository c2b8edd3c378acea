/*
 * Holds cloud-storage credentials for upload and download, save-slot records keyed by operate ID,
 * and a storage path per type, and moves save files to and from storage. Each transfer takes one
 * of two paths chosen by GameDefines.UseCsharpOss: either the request is queued in fields that the
 * next FixedUpdate turns into a coroutine, or it goes straight to TalkingDataGA with the stored
 * credentials. FixedUpdate also raises GetKeyIng every keyFreshTime seconds while connected. It
 * clears that flag after 10 seconds and OssSaveBucketIng after 30. Arriving upload credentials
 * clear GetKeyIng early. Upload results go back through NetSender.RequestCheckSaveResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Assets.MonkeyScript;
using Assets.Scripts.data;
using bririlin.unity.ui;
public class OssManager : MonoBehaviour
{
	/// <summary>
	/// The numeric values double as keys in ossObjDic: 1 is download and 2 is upload, and the
	/// getters below look up those literals.
	/// </summary>
	private enum ossType
	{
		download = 1,
		upload
	}
	/// <summary>
	/// One set of storage credentials; type keeps the ossType as an int, and the shorter
	/// constructor leaves expiration null.
	/// </summary>
	private class OssStru
	{
		public int type;
		public string endpoint;
		public string accessKeyId;
		public string accessKeySecret;
		public string token;
		public string expiration;
		public OssStru(OssManager.ossType type, string _endpoint, string accessKeyId, string accessKeySecret, string token)
		{
			this.endpoint = _endpoint;
			this.type = (int)type;
			this.accessKeyId = accessKeyId;
			this.accessKeySecret = accessKeySecret;
			this.token = token;
		}
		public OssStru(OssManager.ossType type, string _endpoint, string accessKeyId, string accessKeySecret, string token, string expiration)
		{
			this.endpoint = _endpoint;
			this.type = (int)type;
			this.accessKeyId = accessKeyId;
			this.accessKeySecret = accessKeySecret;
			this.token = token;
			this.expiration = expiration;
		}
	}
	/// <summary>
	/// Record of one save slot for an operate ID: its storage location as bucket name and key, plus
	/// gold, name, game time and md5 values kept as given.
	/// </summary>
	public class ScordStru
	{
		public int operatId;
		public int _type;
		public string bucketName;
		public string bucketKey;
		public long gold;
		public string name;
		public string gameTime;
		public string md5;
		/// <summary>
		/// The last slash-separated segment of bucketKey; e.g. "a/b/save03" gives "save03", and a
		/// key with no slash gives the whole key. A null bucketKey throws.
		/// </summary>
		public string scordFileName
		{
			get
			{
				int num = this.bucketKey.Split(new char[]
				{
					'/'
				}).Length;
				return this.bucketKey.Split(new char[]
				{
					'/'
				})[num - 1];
			}
		}
		public int slotSite
		{
			get
			{
				int num = this.scordFileName.Length;
				string s = this.scordFileName.Substring(num - 2, 2);
				int num2 = -1;
				if (!int.TryParse(s, out num2))
				{
					string s2 = this.scordFileName.Substring(num - 1, 1);
					int result = -1;
					int.TryParse(s2, out result);
					return result;
				}
				return num2;
			}
		}
		public ScordStru(int operatId, int type, string bucketName, string bucketKey, long gold, string name, string gameTime, string md5)
		{
			this._type = type;
			this.operatId = operatId;
			this.bucketName = bucketName;
			this.bucketKey = bucketKey;
			int num = bucketKey.Split(new char[]
			{
				'/'
			}).Length;
			this.gold = gold;
			this.name = name;
			this.gameTime = gameTime;
			this.md5 = md5;
		}
	}
	public static bool FirstDownloadSys = false;
	public static bool OssSaveBucketIng = false;
	public static bool OssGetBucketName = false;
	public static long LastSaveDataTime = 0L;
	public static long LastSaveGameTime = 0L;
	public static string OssSaveBucketName = string.Empty;
	public static int MaxOssVerifyMinute = 2;
	public long CurrServerTime;
	public static bool IsUseOss = false;
	/// <summary>
	/// Changed only by SetCurrentScord and clearCurrentScord.
	/// </summary>
	private OssManager.ScordStru currentScord = null;
	/// <summary>
	/// Maps an ossType value to the last bucketKey that UpdateScordDic recorded for it.
	/// </summary>
	private Dictionary<int, string> ossNamePathDic = new Dictionary<int, string>();
	/// <summary>
	/// Active credentials: key 1 holds download credentials and key 2 holds upload credentials.
	/// </summary>
	private Dictionary<int, OssManager.OssStru> ossObjDic = new Dictionary<int, OssManager.OssStru>(2);
	private Dictionary<int, OssManager.ScordStru> scordDic = new Dictionary<int, OssManager.ScordStru>();
	/// <summary>
	/// Upload credentials captured per index ID when an upload goes through TalkingDataGA, so the
	/// index-based getters can read them later. Entries stay until RemoveBackObjByIndex, and
	/// reusing an index before then makes the Add in UpLoadToOss throw.
	/// </summary>
	private Dictionary<int, OssManager.OssStru> ossBackObjDic = new Dictionary<int, OssManager.OssStru>();
	public float fromLastGetKeyTime = 0f;
	private byte[] testContent = new byte[20];
	public static bool logError = false;
	public int getKeyFreshTime = 0;
	/// <summary>
	/// Seconds between key refreshes, i.e. 20 minutes, counted in fixed-step time only while
	/// connected.
	/// </summary>
	private float keyFreshTime = 1200f;
	public int resKeyFreshTime = 0;
	public static bool GetKeyIng = false;
	public float getKeyTime = 0f;
	/// <summary>
	/// -1 means no upload is queued; UpLoadToOss sets it and FixedUpdate consumes it. The other
	/// oss_upload fields hold that request's data, and a second call before the next FixedUpdate
	/// overwrites them.
	/// </summary>
	private int oss_uploadOperateID = -1;
	private string oss_uploadBucketName = string.Empty;
	private string oss_uploadBucketKey = string.Empty;
	private byte[] oss_uploadByte;
	private int oss_zhixingid;
	/// <summary>
	/// Queues downloads the same way oss_uploadOperateID queues uploads.
	/// </summary>
	private int oss_downloadOperateID = -1;
	public float saveBucketTime = 0f;
	private AutoResetEvent _getevent = new AutoResetEvent(false);
	private AutoResetEvent _putevent = new AutoResetEvent(false);
	private bool _isDownLoadDataPrepared;
	private bool _isDownLoadDataPrepared_Save;
	private bool _isDownLoadDataFriendPrepared;
	public bool isDownLoadDataPrepared
	{
		get
		{
			return this._isDownLoadDataPrepared;
		}
		set
		{
			this._isDownLoadDataPrepared = value;
		}
	}
	public bool isDownLoadDataPrepared_Save
	{
		get
		{
			return this._isDownLoadDataPrepared_Save;
		}
		set
		{
			this._isDownLoadDataPrepared_Save = value;
		}
	}
	public bool isDownLoadDataFriendPrepared
	{
		get
		{
			return this._isDownLoadDataFriendPrepared;
		}
		set
		{
			this._isDownLoadDataFriendPrepared = value;
		}
	}
	/// <summary>
	/// Returns an empty string, never null, when the type has no recorded path.
	/// </summary>
	public string getOssPathByType(int ossType)
	{
		string result = null;
		if (this.ossNamePathDic.TryGetValue(ossType, out result))
		{
			return result;
		}
		return string.Empty;
	}
	public void setOssNamePathDic(int ossType, string ossPath)
	{
		if (this.ossNamePathDic.ContainsKey(ossType))
		{
			this.ossNamePathDic[ossType] = ossPath;
		}
		else
		{
			this.ossNamePathDic.Add(ossType, ossPath);
		}
	}
	public void clearCurrentScord()
	{
		this.currentScord = null;
	}
	public bool SetCurrentScord(int operateId)
	{
		// On a miss TryGetValue writes null into currentScord, so a failed lookup also clears the
		// current slot.
		return this.scordDic.TryGetValue(operateId, out this.currentScord);
	}
	/// <summary>
	/// Returns a new dictionary holding the same ScordStru objects. Callers can add or remove
	/// entries without touching scordDic, but editing a record changes the stored one.
	/// </summary>
	public Dictionary<int, OssManager.ScordStru> GetScordList()
	{
		Dictionary<int, OssManager.ScordStru> dictionary = new Dictionary<int, OssManager.ScordStru>();
		foreach (int current in this.scordDic.Keys)
		{
			dictionary.Add(current, this.scordDic[current]);
		}
		return dictionary;
	}
	/// <summary>
	/// Creates the record if it is missing, then overwrites every field except type and operatId.
	/// Optional arguments default to 0 or empty, so omitting one resets the stored value. It also
	/// sets the static save bucket name and maps type to bucketKey in ossNamePathDic.
	/// </summary>
	public void UpdateScordDic(int operateId, int type, string bucketKey, string bucketName, long gold = 0L, string name = "", string gameTime = "", string md5 = "")
	{
		OssManager.ScordStru scordStru = null;
		if (!this.scordDic.TryGetValue(operateId, out scordStru))
		{
			scordStru = new OssManager.ScordStru(operateId, type, bucketName, bucketKey, gold, name, gameTime, md5);
			this.scordDic.Add(operateId, scordStru);
		}
		OssManager.OssSaveBucketName = bucketName;
		scordStru.bucketKey = bucketKey;
		scordStru.bucketName = bucketName;
		scordStru.gold = gold;
		scordStru.name = name;
		scordStru.gameTime = gameTime;
		scordStru.md5 = md5;
		this.setOssNamePathDic(type, bucketKey);
	}
	/// <summary>
	/// Deletes the slot's local file, found by its file name, through MonkeyData before dropping
	/// the record; an unknown ID does nothing.
	/// </summary>
	public void DelOneScore(int operateId)
	{
		OssManager.ScordStru scordStru = null;
		if (this.scordDic.TryGetValue(operateId, out scordStru))
		{
			string scordFileName = scordStru.scordFileName;
			MonkeyData.DelScordFromLocal(scordFileName);
			this.scordDic.Remove(operateId);
		}
	}
	private void Awake()
	{
		this.testContent[0] = 2;
		this.testContent[3] = 1;
		this.testContent[4] = 6;
	}
	private void FixedUpdate()
	{
		if (Singleton<Globals>.Instance.MGSNetManager.Connected)
		{
			this.fromLastGetKeyTime += Time.fixedDeltaTime;
			// A refresh starts only when no bucket save and no key fetch is in progress; it resets
			// the counter and starts the 10-second timer below.
			if (this.fromLastGetKeyTime >= this.keyFreshTime && !OssManager.OssSaveBucketIng && !OssManager.GetKeyIng)
			{
				this.getKeyFreshTime++;
				this.fromLastGetKeyTime = 0f;
				OssManager.GetKeyIng = true;
				this.getKeyTime = 0f;
			}
		}
		// Queued transfers start here on the main thread, and each marker is reset at once, so
		// every queued request starts exactly one coroutine.
		if (this.oss_uploadOperateID >= 0)
		{
			base.StartCoroutine(this.IE_UploadOssFile(this.oss_uploadOperateID));
			this.oss_uploadOperateID = -1;
		}
		if (this.oss_downloadOperateID >= 0)
		{
			base.StartCoroutine(this.IE_DownloadOssFile(this.oss_downloadOperateID));
			this.oss_downloadOperateID = -1;
		}
		// When a key fetch and a bucket save are both flagged, both flags are cleared in the same
		// step.
		if (OssManager.GetKeyIng && OssManager.OssSaveBucketIng)
		{
			OssManager.OssSaveBucketIng = false;
			OssManager.GetKeyIng = false;
		}
		if (OssManager.GetKeyIng)
		{
			this.getKeyTime += Time.fixedDeltaTime;
			// After 10 seconds with no upload credentials arriving, the flag is dropped and a new
			// key request is sent with -1; the dialog appears only when logError is set.
			if (this.getKeyTime > 10f)
			{
				this.getKeyTime = 0f;
				OssManager.GetKeyIng = false;
				NetSender.Instance.RequestOssKey(-1);
				if (OssManager.logError)
				{
					Dialog dialog = new Dialog(0, "超时处理");
					dialog.SetText("超时处理， GetKeyIng");
					dialog.Show();
				}
			}
		}
		if (OssManager.OssSaveBucketIng)
		{
			this.saveBucketTime += Time.fixedDeltaTime;
			// A bucket save still flagged after 30 seconds of accumulated fixed-step time is
			// dropped; the dialog appears only when logError is set.
			if (this.saveBucketTime > 30f)
			{
				this.saveBucketTime = 0f;
				OssManager.OssSaveBucketIng = false;
				if (OssManager.logError)
				{
					Dialog dialog2 = new Dialog(0, "超时处理");
					dialog2.SetText("超时处理， saveBucketTime");
					dialog2.Show();
				}
			}
		}
		// Runs on every fixed step, whatever the state above.
		MonkeyData.OnOssUpdateSend();
	}
	public string GetUploadKeyExpiration()
	{
		OssManager.OssStru ossStru = null;
		// Key 2 holds upload credentials; an empty string comes back when none have arrived.
		if (!this.ossObjDic.TryGetValue(2, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.expiration;
	}
	public string GetDownloadKeyExpiration()
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(1, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.expiration;
	}
	/// <summary>
	/// The index-based upload and download getters both read ossBackObjDic, whose entries are the
	/// upload credentials captured in UpLoadToOss.
	/// </summary>
	public string GetUploadKeyExpirationByIndex(int indexId)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossBackObjDic.TryGetValue(indexId, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.expiration;
	}
	public string GetDownloadKeyExpirationByIndex(int indexId)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossBackObjDic.TryGetValue(indexId, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.expiration;
	}
	public string GetUploadAccessKeyIdby()
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(2, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.accessKeyId;
	}
	public string GetDownloadAccessKeyId()
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(1, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.accessKeyId;
	}
	public string GetUploadAccessKeyIdByIndex(int index)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossBackObjDic.TryGetValue(index, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.accessKeyId;
	}
	public string GetDownloadAccessKeyIdByIndex(int index)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossBackObjDic.TryGetValue(index, out ossStru))
		{
			return string.Empty;
		}
		return ossStru.accessKeyId;
	}
	public void RemoveBackObjByIndex(int index)
	{
		this.ossBackObjDic.Remove(index);
	}
	/// <summary>
	/// Creates the upload entry on first use, then overwrites its fields. Receiving upload
	/// credentials ends the pending key fetch and its 10-second timer. This overload leaves
	/// expiration as it was.
	/// </summary>
	public void UpdateUpLoadOssStru(string endpoint, string accessKeyId, string accessKeySecret, string token)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(2, out ossStru))
		{
			ossStru = new OssManager.OssStru(OssManager.ossType.upload, endpoint, accessKeyId, accessKeySecret, token);
			this.ossObjDic.Add(2, ossStru);
		}
		ossStru.endpoint = endpoint;
		ossStru.accessKeyId = accessKeyId;
		ossStru.accessKeySecret = accessKeySecret;
		ossStru.token = token;
		OssManager.GetKeyIng = false;
	}
	public void UpdateUpLoadOssStru(string endpoint, string accessKeyId, string accessKeySecret, string token, string expiration)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(2, out ossStru))
		{
			ossStru = new OssManager.OssStru(OssManager.ossType.upload, endpoint, accessKeyId, accessKeySecret, token, expiration);
			this.ossObjDic.Add(2, ossStru);
		}
		ossStru.endpoint = endpoint;
		ossStru.accessKeyId = accessKeyId;
		ossStru.accessKeySecret = accessKeySecret;
		ossStru.token = token;
		ossStru.expiration = expiration;
		OssManager.GetKeyIng = false;
	}
	/// <summary>
	/// Unlike the upload setters, the download setters leave GetKeyIng unchanged.
	/// </summary>
	public void UpdateDownLoadOssStru(string endpoint, string accessKeyId, string accessKeySecret, string token)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(1, out ossStru))
		{
			ossStru = new OssManager.OssStru(OssManager.ossType.download, endpoint, accessKeyId, accessKeySecret, token);
			this.ossObjDic.Add(1, ossStru);
		}
		ossStru.endpoint = endpoint;
		ossStru.accessKeyId = accessKeyId;
		ossStru.accessKeySecret = accessKeySecret;
		ossStru.token = token;
	}
	public void UpdateDownLoadOssStru(string endpoint, string accessKeyId, string accessKeySecret, string token, string expiration)
	{
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(1, out ossStru))
		{
			ossStru = new OssManager.OssStru(OssManager.ossType.download, endpoint, accessKeyId, accessKeySecret, token, expiration);
			this.ossObjDic.Add(1, ossStru);
		}
		ossStru.endpoint = endpoint;
		ossStru.accessKeyId = accessKeyId;
		ossStru.accessKeySecret = accessKeySecret;
		ossStru.token = token;
		ossStru.expiration = expiration;
	}
	/// <summary>
	/// With UseCsharpOss the request is queued for the next FixedUpdate and true returns at once.
	/// Otherwise upload credentials must exist: without them an error is logged and false returned.
	/// With them, the credentials are stored in ossBackObjDic under indexID and passed to
	/// TalkingDataGA.UpLoadScord.
	/// </summary>
	public bool UpLoadToOss(int indexID, int operateId, string bucketName, string bucketKey, byte[] contentByte)
	{
		if (GameDefines.UseCsharpOss)
		{
			this.oss_uploadByte = contentByte;
			this.oss_uploadOperateID = operateId;
			this.oss_zhixingid = indexID;
			this.oss_uploadBucketName = bucketName;
			this.oss_uploadBucketKey = bucketKey;
			return true;
		}
		OssManager.OssStru ossStru = null;
		if (!this.ossObjDic.TryGetValue(2, out ossStru))
		{
			MonkeyGameLog.SendGameError(" UpLoadToOss error no ossObjDic ");
			return false;
		}
		this.ossBackObjDic.Add(indexID, ossStru);
		TalkingDataGA.UpLoadScord(indexID.ToString(), ossStru.accessKeyId, ossStru.accessKeySecret, ossStru.token, bucketName, bucketKey, operateId.ToString(), contentByte);
		return true;
	}
	/// <summary>
	/// Either queues the download for FixedUpdate, or looks up the slot record and the download
	/// credentials and hands both to TalkingDataGA.DownLoadScord, targeting PathKit.RESROOT. A
	/// missing record or missing credentials end the call silently.
	/// </summary>
	public void DownLoadFromOss(int operatId)
	{
		if (GameDefines.UseCsharpOss)
		{
			this.oss_downloadOperateID = operatId;
		}
		else
		{
			OssManager.ScordStru scordStru = null;
			if (!this.scordDic.TryGetValue(operatId, out scordStru))
			{
				return;
			}
			string bucketName = scordStru.bucketName;
			string bucketKey = scordStru.bucketKey;
			OssManager.OssStru ossStru = null;
			if (!this.ossObjDic.TryGetValue(1, out ossStru))
			{
				return;
			}
			string localDownLoadPath = PathKit.RESROOT + string.Empty;
			TalkingDataGA.DownLoadScord(ossStru.accessKeyId, ossStru.accessKeySecret, ossStru.token, bucketName, bucketKey, localDownLoadPath);
		}
	}
	/// <summary>
	/// Reads the queued bucket fields when the coroutine starts. A non-empty md5 counts as success:
	/// it removes the oss_zhixingid entry from MonkeyData.OssUpdateListDic and reports result 1
	/// with the md5. An empty md5 reports result 0.
	/// </summary>
	private IEnumerator IE_UploadOssFile(int operatId)
	{
		string bucketName = this.oss_uploadBucketName;
		string bucketKey = this.oss_uploadBucketKey;
		int zhixingid = this.oss_zhixingid;
		MemoryStream inStream = new MemoryStream(this.oss_uploadByte);
		yield return null;
		string md5 = string.Empty;
		md5 = this.PutObjectWithMd5(inStream, bucketKey, bucketName);
		yield return null;
		if (md5.Length > 0)
		{
			MonkeyData.OssUpdateListDic.Remove(zhixingid);
			NetSender.Instance.RequestCheckSaveResult(operatId, 1, md5);
		}
		else
		{
			NetSender.Instance.RequestCheckSaveResult(operatId, 0, md5);
		}
		yield return null;
		yield break;
	}
	/// <summary>
	/// Copies the whole returned stream into MonkeyData.TestDownloadNetPlayerData and sets
	/// isDownLoadDataPrepared on the global OssManager. An unknown ID or a null stream leaves both
	/// untouched.
	/// </summary>
	private IEnumerator IE_DownloadOssFile(int operatId)
	{
		OssManager.ScordStru _scordObj = null;
		if (this.scordDic.TryGetValue(operatId, out _scordObj))
		{
			yield return null;
			string bucketName = _scordObj.bucketName;
			string bucketKey = _scordObj.bucketKey;
			Stream resStream = this.GetObject(bucketKey, bucketName);
			if (resStream != null)
			{
				int resLen = (int)resStream.Length;
				MonkeyData.TestDownloadNetPlayerData = new byte[resLen];
				resStream.Seek(0L, SeekOrigin.Begin);
				resStream.Read(MonkeyData.TestDownloadNetPlayerData, 0, (int)resStream.Length);
				resStream.Close();
				Singleton<Globals>.Instance.MOssManager.isDownLoadDataPrepared = true;
			}
		}
		yield return null;
		yield break;
	}
	public Stream GetObject(string key, string bucketName)
	{
		return null;
	}
	public void AsyncGetObject(string key, string bucketName)
	{
	}
	private void GetObjectCallback(IAsyncResult ar)
	{
	}
	public string PutObjectWithMd5(Stream content, string key, string bucketName)
	{
		return string.Empty;
	}
	public void AsyncPutObject(Stream fs, string key, string bucketName)
	{
	}
	private void PutObjectCallback(IAsyncResult ar)
	{
	}
}
