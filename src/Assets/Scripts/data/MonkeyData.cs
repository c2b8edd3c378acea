/*
 * Static save-data helpers built around the record store, files under PathKit.RESROOT and an
 * upload queue. SaveData names a slot and queues it in OssUpdateListDic under a rising index.
 * OnOssUpdateSend is called repeatedly: it first gets a bucket name through NetSender, then
 * compresses and uploads one unsent item per call. Shared OssManager flags block a second upload
 * until OnOperateIDUpdateExit clears them. Other helpers serialize record store 0, export text
 * tables from a jar, read and delete local copies, compare MD5s with the server list and load
 * bundled base data.
 */


using bririlin.unity.io;
using bririlin.unity.native;
using Assets.MonkeyScript;
using main;
using sg;
using bririlin.unity.util;
using bririlin.common.cfg;
using java.lang;
using java.io;
using bririlin.unity;

using LitJson;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using System.Text;
using System;
using System.IO;
using UnityEngine;
using Debug = UnityEngine.Debug;
using System.Linq;
using Assets.Scripts;

namespace Assets.Scripts.data
{
    /// <summary>
    /// Every member is static except the constructor and LoadBaseGameData, so GetInstance is needed
    /// only to run that coroutine.
    /// </summary>
    class MonkeyData
    {
        private static ISubscriber _serverAllowSaveToOss;

        public MonkeyData()
        {
        }

        public static string UserId = "1000";
        /// <summary>
        /// Base address for HTTP posts; callers append file, index and date query parameters after
        /// its trailing question mark.
        /// </summary>
        public static string SendGaojiZhangHaoUrl = "http://devhost.example/welmelia/developer/saveGaojiZhangHao/api/upload.php?";

        /// <summary>
        /// Filled by DownloadPlayerNetData with a whole file's bytes, and stays null until a
        /// non-empty file has been read.
        /// </summary>
        public static byte[] TestDownloadNetPlayerData = null;

        /// <summary>
        /// Filled the same way by DownloadPlayerNetData_Save.
        /// </summary>
        public static byte[] TestDownloadNetPlayerData_Save = null;

        /// <summary>
        /// Upload queue shared by SaveDataToOss, OnOssUpdateSend, OnOssPutBucketRes and
        /// OnOperateIDUpdateExit; each key equals the item's index field.
        /// </summary>
        public static Dictionary<int, MonkeyData.OssUpdateDataBucketItem> OssUpdateListDic = new Dictionary<int, MonkeyData.OssUpdateDataBucketItem>();

        /// <summary>
        /// Incremented before each use, so the first queued item gets index 1 and 0 never names a
        /// queued item.
        /// </summary>
        public static int GI_OssUpdateIndex = 0;

        /// <summary>
        /// 定义 保存有array的列表
        /// </summary>
        public class OssUpdateDataBucketItem
        {
            /// <summary>
            /// Same value as the dictionary key. It is passed to RequestSaveScord and UpLoadToOss,
            /// and responses are matched back to it through bufIndex.
            /// </summary>
            public int index;
            public int _type;
            /// <summary>
            /// Uncompressed save bytes; compression happens only when the item is sent.
            /// </summary>
            public byte[] _data;
            public string scordWholeName;
            public long gold;
            public string gameDate;
            public string fileName;
            /// <summary>
            /// Set once the save request and upload for this item have started, so later
            /// OnOssUpdateSend calls skip it.
            /// </summary>
            public bool isSend;
            /// <summary>
            /// Copied from the put-bucket response; until one arrives it keeps the int default of
            /// 0.
            /// </summary>
            public int operateId;
        }


        private static MonkeyData instance = null;

        /// <summary>
        /// 获取MonkeyData的实例。
        /// </summary>
        /// <returns>MonkeyData的实例。</returns>
        public static MonkeyData GetInstance()
        {
            // Created on the first call; later calls return the same object.
            if (instance == null)
            {
                instance = new MonkeyData();
            }
            return instance;
        }

        //保存本地
        private static void SaveData(string saveLocalPayStorge)
        {
            // A single fixed PlayerPrefs key is used, so each call replaces the previously stored
            // string, and ReadData returns whatever was stored last.
            PlayerPrefs.SetString("MonkeyStoreData", saveLocalPayStorge);
        }

        //读取本地
        private static string ReadData()
        {
            return PlayerPrefs.GetString("MonkeyStoreData");
        }


        /// <summary>
        /// 保存脚本版数据
        /// </summary>
        private static void SaveSingleTxt(InputStream stream, JarInflater jar, string _name)
        {
            // The stream argument only serves as a holder. It is replaced by the jar entry's
            // stream, and the finally block closes it even when reading or writing throws. Because
            // C# passes the reference by value, the caller's variable never changes.
            try
            {
                stream = jar.GetInputStream(_name);
                byte[] scrData = StreamUtil.Read(stream);
                SaveDataLocalByName(scrData, _name);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
                stream = null;
            }
        }

        public static void SaveSkiXLS()
        {
            //读取系统数据流
            int size = 0;
            // Record 0 of record store 1 is read as one block and handed to JarInflater, so it
            // must hold a complete jar package; the store is closed as soon as the bytes are in
            // memory.
            RecordStore systemRecord = RecordStore.OpenRecordStore(1);
            byte[] result = systemRecord.ReadRecord(0);

            systemRecord.CloseRecordStore();
            size++;

            //从SystemData中构造jar脚本包结构
            JarInflater jar = null;
            jar = new JarInflater(result);

            //线性读取输入流
            InputStream stream = null;
            try
            {
                // The entry scr.inf is read as a list of entry names, and each named entry is
                // written to a file of the same name under RESROOT.
                string[] n = StringUtil.LoadStringArray(jar, "scr.inf", true);
                foreach (string _name in n)
                {
                    SaveSingleTxt(stream, jar, _name);
                }
            }
            finally
            {
                if (jar != null)
                {
                    jar.Close();
                }
                jar = null;
            }
        }

        /// <summary>
        /// 保存数据表
        /// </summary>
        public static void SavefukuyaXLS()
        {

            //读取系统数据流
            int size = 0;
            // Same record-store read and jar construction as SaveSkiXLS.
            RecordStore systemRecord = RecordStore.OpenRecordStore(1);
            byte[] result = systemRecord.ReadRecord(0);

            systemRecord.CloseRecordStore();
            size++;

            //从SystemData中构造jar脚本包结构
            JarInflater jar = null;
            jar = new JarInflater(result);

            //线性读取输入流
            InputStream stream = null;

            // Exports a fixed list of table files from the same jar, one after another; an
            // exception on one file stops the sequence, and the files after it are not written.
            try
            {
                SaveSingleTxt(stream, jar, "manual.txt");
                SaveSingleTxt(stream, jar, "talk.txt");
                SaveSingleTxt(stream, jar, "news.txt");
                SaveSingleTxt(stream, jar, "strtbl.txt");
                SaveSingleTxt(stream, jar, "events.txt");
                SaveSingleTxt(stream, jar, "request.txt");
                SaveSingleTxt(stream, jar, "ranking.txt");
                SaveSingleTxt(stream, jar, "stage.txt");
                SaveSingleTxt(stream, jar, "maker.txt");
                SaveSingleTxt(stream, jar, "job.txt");
                SaveSingleTxt(stream, jar, "coordinate.txt");
                SaveSingleTxt(stream, jar, "trophy.txt");
                SaveSingleTxt(stream, jar, "shop_event.txt");
                SaveSingleTxt(stream, jar, "floor.txt");
                SaveSingleTxt(stream, jar, "item.txt");
                SaveSingleTxt(stream, jar, "talent.txt");
                SaveSingleTxt(stream, jar, "character.txt");
                SaveSingleTxt(stream, jar, "clothes.txt");
                SaveSingleTxt(stream, jar, "combination.txt");
                SaveSingleTxt(stream, jar, "chips.txt");
                SaveSingleTxt(stream, jar, "evtmsgs.txt");
            }
            finally
            {
                if (jar != null)
                {
                    jar.Close();
                }
                jar = null;
            }
        }

        /// <summary>
        /// 保存数据到本地文件
        /// </summary>
        /// <param name="bytes">byte[].</param>
        public static void SaveDataLocalByName(byte[] bytes, string _name)
        {
            // RESROOT and the name are joined with no separator added. The Flush on the new writer
            // has nothing to write, and the Seek to 0 makes the bytes start at the beginning of
            // the file. BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, and
            // closing the writer also closes the FileStream.
            string path = PathKit.RESROOT + _name;
            //实例化文件流，并指定路径文件名和类型
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);

            //实例化二进制，并制定文件流。
            BinaryWriter writer = new BinaryWriter(fs);
            //刷新
            writer.Flush();

            //移动文件流的位置
            writer.BaseStream.Seek(0, SeekOrigin.Begin);
            //写入
            writer.Write(bytes);

            //关闭文件流
            writer.Close();
        }

        public static byte[] GetPlayerNetData()
        {
            // systemSlot is fixed at -1, so both slot checks below are true and the whole of
            // record store 0 is always serialized.
            int systemSlot = -1;

            //----------------  获取保存数据  ------------------ 
            bririlin.unity.io.ByteListOutputStream bo = new bririlin.unity.io.ByteListOutputStream();
            //版本
            AppData appData = AppData.GetInstance();
            string versionData = "dev=" + appData.platform_ + "\nver" + 100 + "\n";

            if (systemSlot == -1)
            {
                versionData = versionData + "system";
            }

            // Output layout: a fixed five-byte marker, one byte of Config.APPLI_TYPE, one byte
            // holding -1 as the slot, then every record of store 0 in index order, each written by
            // StreamUtil.Write with its flag set to true.
            StreamUtil.WriteByte(bo, 115);
            StreamUtil.WriteByte(bo, 97);
            StreamUtil.WriteByte(bo, 118);
            StreamUtil.WriteByte(bo, 101);
            StreamUtil.WriteByte(bo, 48);
            StreamUtil.WriteByte(bo, (sbyte)Config.APPLI_TYPE);
            if (systemSlot == -1)
            {
                StreamUtil.WriteByte(bo, (sbyte)systemSlot);
                RecordStore store = null;

                try
                {
                    store = RecordStore.OpenRecordStore(0);
                    int rsn = (int)(store.GetNumRecords());
                    // Records are read by position from 0 to the record count minus one, so their
                    // order in the output matches their order in the store.
                    for (int i = 0; i < rsn; i++)
                    {
                        byte[] raw = store.ReadRecord(i);
                        StreamUtil.Write(bo, raw, true);
                    }
                }
                finally
                {
                    // The store is closed in the finally block, so it is released even when a
                    // record read throws; the exception still reaches the caller.
                    if (store != null)
                    {
                        store.CloseRecordStore();
                    }
                    store = null;
                }
            }
            return bo.ToByteArray();
        }

        public static void DownloadPlayerNetData(string fileName)
        {
            // The file name is joined to a fixed network-share folder.
            string path = "\\\\devhost.example\\update\\" + fileName;
            if (File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                // An empty file returns early, so isDownLoadDataPrepared stays unset. If the file
                // does not exist, the read is skipped but the flag is still set, and
                // TestDownloadNetPlayerData keeps its earlier value.
                if (fs.Length == 0 || fs == null)
                {
                    fs.Close();
                    return;
                }
                else
                {
                    // The buffer is sized from the file length, and the whole file is requested in
                    // one Read call.
                    TestDownloadNetPlayerData = new byte[fs.Length];
                    fs.Read(TestDownloadNetPlayerData, 0, (int)fs.Length);
                    fs.Close();
                }
            }

            // Signals the OSS manager that the download step is over.
            Singleton<Globals>.Instance.MOssManager.isDownLoadDataPrepared = true;
        }

        public static void DownloadPlayerNetData_Save(string fileName)
        {
            // Same lookup as DownloadPlayerNetData, but it fills TestDownloadNetPlayerData_Save
            // and never sets the prepared flag.
            string path = "\\\\devhost.example\\update\\" + fileName;
            if (File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                if (fs.Length == 0 || fs == null)
                {
                    fs.Close();
                    return;
                }
                else
                {
                    TestDownloadNetPlayerData_Save = new byte[fs.Length];
                    fs.Read(TestDownloadNetPlayerData_Save, 0, (int)fs.Length);
                    fs.Close();
                }
            }
        }

        //如果加载到数据了，应该会被回收才对
        public IEnumerator LoadBaseGameData()
        {
            // Coroutine that loads each buffer only while it is still null, so running it again
            // after a successful load does nothing. Only the Windows editor and Android branches
            // load anything; other platforms leave both buffers null.
            if (MonkeyMC.LastSystemData == null)
                {
                    // The slot files come from the StreamingAssets path that PathKit builds for
                    // the given name with an empty extension.
                    string path = PathKit.GetStreamingPathByExt("100_slotNum1", string.Empty); ;

                    //多平台兼容性考虑
                    if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        // In the Windows editor the file is read directly with FileStream; if it
                        // does not exist, the buffer is left unassigned before decompression.
                        if (File.Exists(path))
                        {
                            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                            MonkeyMC.LastSystemData = new byte[fs.Length];
                            fs.Read(MonkeyMC.LastSystemData, 0, (int)fs.Length);
                            fs.Close();
                        }
                        MonkeyMC.LastSystemData = CompressioManager.Instance.DecompressionMemoryData(MonkeyMC.LastSystemData);
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        // On Android, StreamingAssets files sit inside the APK and cannot be
                        // opened with File APIs, so WWW loads them and the coroutine yields until
                        // the request finishes.
                        WWW www = null;
                        www = new WWW(path);
                        yield return www;
                        // The loaded bytes go straight to DecompressionMemoryData, so the stored
                        // files must be in the format CompressioManager decompresses.
                        MonkeyMC.LastSystemData = www.bytes;
                        MonkeyMC.LastSystemData = CompressioManager.Instance.DecompressionMemoryData(MonkeyMC.LastSystemData);
                    }
                }

                // Same steps as the system data above, for the second slot file.
                if (MonkeyMC.LastGameData == null)
                {
                    string path = PathKit.GetStreamingPathByExt("100_slotNum2", string.Empty);

                    //多平台兼容性考虑
                    if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        if (File.Exists(path))
                        {
                            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                            MonkeyMC.LastGameData = new byte[fs.Length];
                            fs.Read(MonkeyMC.LastGameData, 0, (int)fs.Length);
                            fs.Close();
                        }
                        MonkeyMC.LastGameData = CompressioManager.Instance.DecompressionMemoryData(MonkeyMC.LastGameData);
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        WWW www = null;
                        www = new WWW(path);
                        yield return www;
                        MonkeyMC.LastGameData = www.bytes;
                        MonkeyMC.LastGameData = CompressioManager.Instance.DecompressionMemoryData(MonkeyMC.LastGameData);
                    }
                }
            yield break;
        }

        //增加菜单Tag(类型） 这是的成长存档只有两类 一个是system另外一个是slote中的data
        //保存菜单，和存档分开
        public static void SaveData(byte[] p_bytes, int p_slotNum, long p_gold, string p_gameDate, string p_fileName, int p_type = 2)
        {
            Debug.Log("【槽位】****************》" + p_slotNum);
            Debug.Log("【 ID 】****************》" + Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID);
            // Slot numbers are zero-based here and one-based in the name. For example, p_slotNum 0
            // with PlayerID 42 gives GAME_ID followed by "_42_slotNum1".
            string scordWholeName = GameDefines.GAME_ID + "_" + Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + "_slotNum" + (p_slotNum + 1);
            // Strips backspace characters from the display file name before it is queued.
            p_fileName = p_fileName.Replace("\b", string.Empty);
            // Only queuing happens here; the upload runs later in OnOssUpdateSend. An exception
            // while queuing, such as Dictionary.Add meeting an existing key, is reported through
            // SendGameError and not rethrown.
            try
            {
                SaveDataToOss(p_bytes, scordWholeName, p_gold, p_gameDate, p_fileName, p_type);
            }
            catch (System.Exception ex)
            {
                MonkeyGameLog.SendGameError("SaveData sendMsg error " + (ex == null ? string.Empty : ex.Message));
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private static void SaveDataToLocal(byte[] content, string saveFileName)
        {
            // Same write sequence as SaveDataLocalByName: RESROOT plus the name, writing from the
            // start of the file and closing the stream through the writer.
            string path = PathKit.RESROOT + saveFileName;
            //实例化文件流，并指定路径文件名和类型
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);

            //实例化二进制，并制定文件流。
            BinaryWriter writer = new BinaryWriter(fs);
            //刷新
            writer.Flush();

            //移动文件流的位置
            writer.BaseStream.Seek(0, SeekOrigin.Begin);
            //写入
            writer.Write(content);

            //关闭文件流
            writer.Close();
        }

        /// <summary>
        /// Serializes record store 0 in the same layout as GetPlayerNetData, splits the bytes into
        /// parts, and posts the first part to SendGaojiZhangHaoUrl. The post uses a key built from
        /// a RESROOT folder name and the current date.
        /// </summary>
        private static void SaveBinByteToLocalServer()
        {
            //----------------  获取保存数据  ------------------ 
            int systemSlot = -1;

            //将保存的数据发到服务器
            bririlin.unity.io.ByteListOutputStream bo = new bririlin.unity.io.ByteListOutputStream();
            //版本
            AppData appData = AppData.GetInstance();
            string versionData = "dev=" + appData.platform_ + "\nver" + 100 + "\n";

            if (systemSlot == -1)
            {
                versionData = versionData + "system";
            }

            StreamUtil.WriteByte(bo, 115);
            StreamUtil.WriteByte(bo, 97);
            StreamUtil.WriteByte(bo, 118);
            StreamUtil.WriteByte(bo, 101);
            StreamUtil.WriteByte(bo, 48);
            StreamUtil.WriteByte(bo, (sbyte)Config.APPLI_TYPE);
            if (systemSlot == -1)
            {
                StreamUtil.WriteByte(bo, (sbyte)systemSlot);
                RecordStore store = null;

                try
                {
                    store = RecordStore.OpenRecordStore(0);
                    int rsn = (int)(store.GetNumRecords());
                    for (int i = 0; i < rsn; i++)
                    {
                        byte[] raw = store.ReadRecord(i);
                        StreamUtil.Write(bo, raw, true);
                    }
                }
                finally
                {
                    if (store != null)
                    {
                        store.CloseRecordStore();
                    }
                    store = null;
                }
            }

            //定义BUFFER大小:20M
            int defBuffAmount = 20 * 1048576;

            java.util.Vector mtRecord = new java.util.Vector();
            int mtPosArrId = 0;
            int mtIndex = 0;
            int curLength = 0;

            // Each part is at most 20 * 1048576 = 20971520 bytes. For example, a 50000000-byte
            // stream gives parts starting at 0, 20971520 and 41943040, with lengths 20971520,
            // 20971520 and 8056960 and indices 0, 1 and 2.
            while (mtPosArrId < bo.Size())
            {
                curLength = bo.Size() - mtPosArrId;
                if (curLength > defBuffAmount)
                {
                    curLength = defBuffAmount;
                }
                // Each part is stored as bytes, the word "save" and its index as a string; element
                // 2 later becomes the index query parameter.
                mtRecord.Add(new object[] { bo.ToByteArray(mtPosArrId, curLength), "save", JString.ValueOf(mtIndex) });

                mtPosArrId = mtPosArrId + defBuffAmount;
                mtIndex++;
            }

            int Count = mtRecord.Size();

            string date = getDate();

            // RESROOT is split on '/'. If it ends with '/', the last element is empty, so Length -
            // 2 picks the final folder name and Android's Length - 3 picks the folder above it.
            string[] RESROOTPath = PathKit.RESROOT.Split('/');
            //客户端作为统一判定准则
            string roleKey = string.Empty;
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                roleKey = RESROOTPath[RESROOTPath.Length - 2] + "_" + date;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                roleKey = RESROOTPath[RESROOTPath.Length - 3] + "_" + date;
            }
            else if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                roleKey = RESROOTPath[RESROOTPath.Length - 2] + "_" + date;
            }
            else
            {
                roleKey = RESROOTPath[RESROOTPath.Length - 2] + "_" + date;
            }
            // Dots become underscores, including those between the date's year, month and day.
            roleKey = roleKey.Replace('.', '_');

            // bo always holds at least the seven header bytes, so part 0 always exists; only that
            // part is posted.
            object[] arrayData = (object[])mtRecord.ElementAt(0);
            try
            {
                // Any exception from the post is caught and dropped, so a failed post leaves no
                // trace.
                Http.Connect(SendGaojiZhangHaoUrl + "file=" + roleKey + "&index=" + arrayData[2] + "&date=(" + date + ")", (byte[])arrayData[0], true);
            }
            catch (System.Exception)
            {
            }

            // Clearing the array slot and removing the element drop this method's references to
            // the part's bytes.
            arrayData[0] = null;
            mtRecord.RemoveElementAt(0);
        }

        public static string getDate()
        {
            string scriptDate = string.Empty;
            java.util.JCalendar calendar_ = java.util.JCalendar.GetInstance();
            calendar_.SetTime(new java.util.JDate(JSystem.CurrentTimeMillis()));
            string year = string.Empty + calendar_.Get(1);
            // The calendar value read for the month is increased by one before use.
            string month = string.Empty + (calendar_.Get(2) + 1);
            // Single-digit values get a leading zero; for example, month 3 becomes "03" and hour 9
            // becomes "09".
            if (StringEx.Length(month) == 1)
            {
                month = "0" + month;
            }
            string day = string.Empty + calendar_.Get(5);
            if (StringEx.Length(day) == 1)
            {
                day = "0" + day;
            }
            string hour = string.Empty + calendar_.Get(11);
            if (StringEx.Length(hour) == 1)
            {
                hour = "0" + hour;
            }
            string minute = string.Empty + calendar_.Get(12);
            if (StringEx.Length(minute) == 1)
            {
                minute = "0" + minute;
            }
            string second = string.Empty + calendar_.Get(13);
            if (StringEx.Length(second) == 1)
            {
                second = "0" + second;
            }

            // The result is year.month.day_hour, so for a given year Y, month 3, day 7 and hour 9
            // it is "Y.03.07_09". All calls within the same hour return the same string.
            scriptDate = string.Empty + year + "." + month + "." + day + "_" + hour;
            return scriptDate;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="content">数据.</param>
        public static void SaveDataToAndroidExternDir(byte[] content)
        {
            //保存至服务器SaveGaojiZhangHao.php
            SaveBinByteToLocalServer();
        }

        //保存文件到SD卡  [PC客户端模拟器模式下可直接存档到文件夹]
        private static void SaveDataToAndroidExternDir_2(byte[] content)
        {
            string[] RESROOTPath = PathKit.RESROOT.Split('/');
            // The file name is the second-to-last '/' segment of RESROOT with dots replaced by
            // underscores.
            string fileName = RESROOTPath[RESROOTPath.Length - 2];
            fileName = fileName.Replace('.', '_');
            //WINDOWS平台
            string path = string.Empty;
            // On Windows the bytes are written to the network-share folder under that name, using
            // the same write sequence as SaveDataToLocal.
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                path = "\\\\devhost.example\\update\\" + fileName;

                //实例化文件流，并指定路径文件名和类型
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);

                //实例化二进制，并制定文件流。
                BinaryWriter writer = new BinaryWriter(fs);
                //刷新
                writer.Flush();

                //移动文件流的位置
                writer.BaseStream.Seek(0, SeekOrigin.Begin);
                //写入
                writer.Write(content);

                //关闭文件流
                writer.Close();
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                //外部存储目录
                path = Application.persistentDataPath;

                //先获取到外部存储目录,然后对获取结果进行字符串截取

                path = path.Substring(0, path.IndexOf("/Android"));

                // Before this, persistentDataPath is cut at its first "/Android", which requires
                // that segment to be present; IndexOf returning -1 would make Substring throw.
                path = path + "/welmelia/";

                string targetPath = path + fileName;

                string outPath = string.Empty;
                fileName = fileName + ".save";
                // The native call gets only the name with ".save" appended and the bytes, and
                // reports the path it used through outPath.
                BririlinPlugin.SaveToSd(fileName, content, out outPath);
            }
            else if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path = "\\\\devhost.example\\update\\" + fileName;
            }
        }

        /// <summary>
        /// 保存数据到自建服务器oss
        /// </summary>
        /// <param name="content">数据.</param>
        private static void SaveDataToOss(byte[] content, string scordWholeName, long gold, string gameDate, string fileName, int type)
        {
            // Only queues the item; nothing is sent here. The counter is incremented first, so
            // indices start at 1.
            GI_OssUpdateIndex++;
            MonkeyData.OssUpdateDataBucketItem OssUpdateDataBucketItem_ = new MonkeyData.OssUpdateDataBucketItem();
            OssUpdateDataBucketItem_.index = GI_OssUpdateIndex;
            OssUpdateDataBucketItem_._type = type;
            OssUpdateDataBucketItem_._data = content;
            OssUpdateDataBucketItem_.fileName = fileName;
            OssUpdateDataBucketItem_.scordWholeName = scordWholeName;
            OssUpdateDataBucketItem_.gold = gold;
            OssUpdateDataBucketItem_.gameDate = gameDate;
            OssUpdateDataBucketItem_.isSend = false;
            // Dictionary.Add throws if the key already exists; SaveData catches and logs that.
            OssUpdateListDic.Add(GI_OssUpdateIndex, OssUpdateDataBucketItem_);
        }

        public static int getOperateIDFromItem(int index)
        {
            OssUpdateDataBucketItem OssUpdateDataBucketItem_ = null;
            // Returns 0 both when the index is not queued and when no operate id has arrived yet.
            if (OssUpdateListDic.TryGetValue(index, out OssUpdateDataBucketItem_))
            {
                return OssUpdateDataBucketItem_.operateId;
            }
            return 0;
        }

        public static void OnOperateIDUpdateExit(int index)
        {
            // Clearing OssSaveBucketIng lets the next OnOssUpdateSend call start another upload.
            OssManager.OssSaveBucketIng = false;
            //更新完将消息从Dic中删除
            OssUpdateListDic.Remove(index);
        }

        public static void OnOssUpdateSend()
        {
            // Handles at most one step per call. It needs an open connection, no upload in flight
            // and no key request pending, and otherwise returns without doing anything.
            if(Singleton<Globals>.Instance.MGSNetManager.Connected == true)
            {
                if (OssManager.OssSaveBucketIng == false && OssManager.GetKeyIng == false)
                {
                    foreach (MonkeyData.OssUpdateDataBucketItem item in OssUpdateListDic.Values)
                    {
                        //首先获取桶名
                        if (OssManager.OssSaveBucketName.Length <= 0)
                        {
                            //如果没有请求过就进行请求
                            if(OssManager.OssGetBucketName == false)
                            {
                                // With no bucket name yet, only the first queued item sends a save
                                // request, and the name arrives later through OnOssPutBucketRes.
                                // OssGetBucketName is then set, so later items and later calls do
                                // not repeat the request.
                                NetSender.Instance.RequestSaveScord(item.fileName, item.scordWholeName, item.gold, item.gameDate, item._type, item.index);
                            }
                            OssManager.OssGetBucketName = true;
                        }
                        else
                        {
                            //如果有桶名且是没有发送过的消息则发送
                            if (item.isSend == false)
                            {
                                // With a bucket name, the first unsent item gets its save request,
                                // then its data is compressed and uploaded.
                                NetSender.Instance.RequestSaveScord(item.fileName, item.scordWholeName, item.gold, item.gameDate, item._type, item.index);
                                // The item is marked sent before compression and upload, so a
                                // later failure never resends it; failed items are removed from
                                // the queue instead.
                                item.isSend = true;

                                byte[] reqValue = null;

                                //压缩传入的byte[]
                                try
                                {
                                    reqValue = CompressioManager.Instance.CompressionMemoryData(item._data);
                                }
                                catch (System.Exception ex)
                                {
                                    MonkeyGameLog.SendGameError("SaveData CompressionMemoryData error " + (ex == null ? string.Empty : ex.Message));
                                    OssUpdateListDic.Remove(item.index);
                                    // The loop is left immediately after removing an item, because
                                    // changing a Dictionary during foreach invalidates its
                                    // enumerator.
                                    break;
                                }
                                //上传至OSS
                                try
                                {
                                    string path = Singleton<Globals>.Instance.MOssManager.getOssPathByType(item._type);
                                    if (path == string.Empty)
                                    {
                                        // Used when the type has no configured path; the key has
                                        // the form ChannelId/PlayerID/GAME_ID/scordWholeName.
                                        path = ThirdPartyPlatform.ChannelId + "/" + Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + "/" + GameDefines.GAME_ID + "/" + item.scordWholeName;
                                    }
                                    if (Singleton<Globals>.Instance.MOssManager.UpLoadToOss(item.index, 0, OssManager.OssSaveBucketName, path, reqValue) == true)
                                    {
                                        // While this is true, OnOssUpdateSend does nothing until
                                        // OnOperateIDUpdateExit clears it; OnOssPutBucketRes also
                                        // clears it in its Windows editor branch.
                                        OssManager.OssSaveBucketIng = true;
                                    }
                                    else
                                    {
                                        // A rejected upload drops the item without a retry.
                                        OssUpdateListDic.Remove(item.index);
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    OssManager.OssSaveBucketIng = false;
                                    OssUpdateListDic.Remove(item.index);
                                    MonkeyGameLog.SendGameError("SaveData UpLoadToOss error " + (ex == null ? string.Empty : ex.Message));
                                }
                                // Ends the loop after a started upload too, so at most one upload
                                // begins per call.
                                break;
                            }
                        }
                    }
                }
            }
        }

        public static void OnOssPutBucketRes(sg.GS2C_OSS_Put_Bucket_Res res)
        {
            OssUpdateDataBucketItem OssUpdateDataBucketItem_ = null;
            // Responses for indices that are no longer queued are ignored.
            if (OssUpdateListDic.TryGetValue(res.bufIndex,out OssUpdateDataBucketItem_) == false)
            {
                return;
            }

            // The first bucket name received is kept, and later responses do not replace it.
            if (OssManager.OssSaveBucketName.Length <= 0)
            {
                OssManager.OssSaveBucketName = res.bucket;
            }

            OssUpdateDataBucketItem_.operateId = res.operateId;

            // The data is compressed again here from _data, separately from the copy
            // OnOssUpdateSend uploads.
            byte[] reqValue = CompressioManager.Instance.CompressionMemoryData(OssUpdateDataBucketItem_._data);

            // This branch runs only in the Windows editor with GameDefines.UseCsharpOss off;
            // elsewhere the method only records the bucket name and operate id.
            if (Application.platform == RuntimePlatform.WindowsEditor && !GameDefines.UseCsharpOss)
            {
                //当为PC客户端模式的时候，向服务器发送此消息
                String[] objKeyTemp = res.objKey.Split('/');
                // The file name is the fourth '/'-separated part of objKey, so objKey needs at
                // least four parts or indexing throws.
                String fileName = objKeyTemp[3];
                String date = getDate();

                int operateId = res.operateId;

                try
                {
                    // The index parameter is always 1 here, and any exception from the post is
                    // dropped.
                    Http.Connect(SendGaojiZhangHaoUrl + "file=" + fileName + "&index=" + 1 + "&date=(" + date + ")", reqValue, true);
                }
                catch (System.Exception)
                {
                }

                // The item leaves the queue before the check request is sent, so a later response
                // with the same bufIndex is ignored.
                OssUpdateListDic.Remove(res.bufIndex);

                //发送校验收到的请求
                NetSender.Instance.RequestCheckSaveResult(operateId, 1, "1234567890abcdefg0" + "WindowsTest");

                //如果存在邮件则检测邮件
                if (MailManager.GetMailID > 0)
                {
                    // A mail id above zero asks the mail manager to check mail on its next pass.
                    MailManager.NeedCheckMail = true;
                }
                // Clears the in-flight flag so OnOssUpdateSend can move to the next queued item.
                OssManager.OssSaveBucketIng = false;
            }
        }

        /// <summary>
        /// 根据指定的名字加载数据
        /// </summary>
        /// <returns>The data from local.</returns>
        public static byte[] LoadDataFromLocal(string fileName)
        {
            try
            {
                string path = PathKit.RESROOT + fileName;
                // Returns null when the file does not exist or when any exception occurs while
                // reading; the exception message is logged.
                if (!File.Exists(path))
                {
                    return null;
                }
                FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read);
                byte[] bytedata = new byte[fs.Length];
                fs.Read(bytedata, 0, (int)fs.Length);
                fs.Close();
                return bytedata;
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex.Message);
                return null;
            }
        }

        public static int CheckMD5(string fileName, byte[] data)
        {
            //获取数据的MD5
            string md5 = DataHelper.GetMD5HashFromByteArry(data);
            // Returns -1 when the server list is null or empty or no entry has this file name.
            // Returns 0 when the first entry with that name has the same MD5, and otherwise that
            // entry's operatId. Only the first name match decides the result.
            Dictionary<int, OssManager.ScordStru> scordDic = Singleton<Globals>.Instance.MOssManager.GetScordList();

            //如果服务器存档列表为空则返回-1
            if (scordDic == null || scordDic.Count() < 1)
            {
                return -1;
            }

            foreach (OssManager.ScordStru scord in scordDic.Values)
            {
                if (scord.scordFileName.Equals(fileName))
                {
                    //如果存在服务器上同名的存档则比较MD5
                    if (scord.md5.Equals(md5))
                    {
                        return 0;
                    }
                    else
                    {
                        return scord.operatId;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 根据指定的名字删除本地数据
        /// </summary>
        public static void DelScordFromLocal(string fileName)
        {
            try
            {
                string path = PathKit.RESROOT + fileName;
                // Does nothing when the file does not exist; a delete failure is logged, not
                // thrown.
                if (!File.Exists(path))
                {
                    return;
                }
                File.Delete(path);
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }
    }
}
