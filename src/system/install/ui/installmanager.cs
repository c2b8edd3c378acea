/*
 * Runs the install-bonus flow and keeps its state. LaunchBonusFlow packs the current state into a
 * byte payload and hands it to an IbHelper. The helper's callback fills ibResult_ and ibBonus_,
 * and the bonus is then capped and recorded through ExecuteApplyBonus and Provisioning.
 * Provisioning moves the receive time forward, moves state_ from STATE_NONE to STATE_RECEIVE and
 * registers the bonus gid in installList_. Write and Load keep the receive flag, receive time,
 * state and install list in one byte slot of a SecureProperty, and both use the same field order.
 * Init must run before the flow or Write, because it creates the state objects and shared
 * references they read.
 */
using System;
using java.io;
using java.lang;
using java.util;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.system;
using bririlin.unity.ui;
using bririlin.unity.util;
using system.install.ui;
using ext.util;

namespace system.install.ui
{
    /// <summary>
    /// GetInstance returns instance_ as it stands, with no lazy creation, so it yields null until
    /// something assigns instance_.
    /// </summary>
    public abstract class InstallManager
    {
        /// <summary>
        /// Passed to the helper as the request code that tags each bonus request.
        /// </summary>
        public const int REQUEST_CODE = 11000;
        public const int LAYOUT_PIRATE_TASTE = 0;
        public const int LAYOUT_SOCIAL_TASTE_FOR_CARD_CHANGE = 1;
        public const int LAYOUT_SOCIAL_TASTE_FOR_SOCIAL = 2;
        public const int LAYOUT_CARD_CHANGE_TASTE = 3;
        /// <summary>
        /// state_ starts at STATE_NONE in Init and changes only in the first matching Provisioning
        /// call; it is sent in the payload and saved.
        /// </summary>
        public const int STATE_NONE = -1;
        public const int STATE_RECEIVE = 0;
        public const int STATE_PROVISION = 1;

    	/// <summary>
    	/// The INSTALLSAVE constants index the SecureProperty arrays; each _END value equals the
    	/// length of the matching default array below.
    	/// </summary>
    	public const int INSTALLSAVEP_END = 0;

    	public const int INSTALLSAVEI_FALG = 0,
    			INSTALLSAVEI_END = 1;

    	public const int INSTALLSAVEL_END = 0;
    	public const int INSTALLSAVES_END = 0;

    	/// <summary>
    	/// Slot in installSave_.bins that holds the packed receive flag, receive time, state and
    	/// install list.
    	/// </summary>
    	public const int INSTALLSAVEB_INSTALL_BONUS = 0,
    			INSTALLSAVEB_END = 1;

        internal static InstallManager instance_;
        internal SecureProperty installSave_;
        internal static IApplication app_;
        internal static FormManagerBase fm_;
        internal static main.AppData apdat_;
        internal ExByte hasReceivedToday_;
        internal ExLong lastReceivedTimeMillis_;
        private IbHelper helper_;
        /// <summary>
        /// Filled by the helper callback in LaunchBonusFlow and cleared before each launch;
        /// SyncIabResult polls ibResult_ until it is non-null.
        /// </summary>
        private IbResult ibResult_;
        private BonusItem ibBonus_;
        private ExInt state_;
        /// <summary>
        /// Provisioning adds a gid only when SearchInstallDataInfo does not find it; the list is
        /// sent in the payload and saved.
        /// </summary>
        private Vector<InstallDataInfo> installList_;

        /// <summary>
        /// Built from the default arrays; Load rebuilds it the same way, so each load starts from
        /// the same base rather than the previous contents.
        /// </summary>
        internal InstallManager()
        {
            installSave_ = new SecureProperty(defInstallSaveP_, defInstallSaveI_,
                    defInstallSaveL_, defInstallSaveS_, defInstallSaveB_);
        }

        internal static int LAYOUT_ID = 0;
        public static string BONUS_NAME = "ﾎﾞｰﾅｽ";
        /// <summary>
        /// Upper bound on a bonus value, enforced in ExecuteApplyBonus and also sent in the
        /// payload.
        /// </summary>
        internal static ExInt BONUS_MAX = new ExInt(100);
        public static readonly SecureProperty[] defInstallSaveP_ = new SecureProperty[]
        {
        };
        public static readonly int[] defInstallSaveI_ = new int[]
        {
            0x00000000,
        };
        public static readonly long[] defInstallSaveL_ = new long[]
        {
        };
        public static readonly string[] defInstallSaveS_ = new string[]
        {
        };
        /// <summary>
        /// Holds one byte-array slot of length zero, which UnpackInstallBonusBinalyData treats as
        /// no saved data.
        /// </summary>
        public static readonly byte[][] defInstallSaveB_ = JTool.
                MakeArray<byte[][]>(new int[]
                {
                        0x00000001,
                        0x00000000,
                });

        /// <summary>
        /// Written to the payload as a two-dimensional int array; subclasses may override it to
        /// send a different table.
        /// </summary>
        internal virtual int[][] GetBonusItemRateTable() {
            return new int[][]{
                new int[]{0, 100},
                new int[]{100, 300}
            };
        }

    	//-------------------------------------------------------
        public virtual void Init()
        {
            // Sets the shared references that WriteSendData and LaunchBonusFlow use, so Init must
            // run before them.
            app_ = IApplication.GetCurrentApp();
    		fm_ = app_.GetFormManager();
    		apdat_ = main.AppData.GetInstance();

    		// The flag starts at 1; in this class it changes only when saved data is loaded.
    		hasReceivedToday_ = new ExByte((sbyte)1);
    		lastReceivedTimeMillis_ = new ExLong();

    		ibResult_ = null;
    		ibBonus_ = null;
    		state_ = new ExInt(STATE_NONE);

    		installList_ = new Vector<InstallDataInfo>();
        }

    	//-------------------------------------------------------
    	public static InstallManager GetInstance()
    	{
    		return instance_;
    	}

    	//-------------------------------------------------------
        private byte[] WriteSendData()
        {
            BririlinService bririlin = BririlinService.GetInstance();

            ByteArrayOutputStream baos = new ByteArrayOutputStream();

            // プロダクト ID
            StreamUtil.WriteInt(baos, Config.PID);

            // パッケージ名
            StreamUtil.WriteString(baos, app_.GetPackageName());

            StreamUtil.WriteDoubleIntArray(baos, GetBonusItemRateTable());

            // ボーナス名
            StreamUtil.WriteString(baos, BONUS_NAME);

            StreamUtil.WriteByte(baos, hasReceivedToday_.Get());
            StreamUtil.WriteLong(baos, lastReceivedTimeMillis_.Get());

            // レイアウト ID
            StreamUtil.WriteInt(baos, LAYOUT_ID);

            // チート
            StreamUtil.WriteByte(baos, bririlin.IsCheater() ? (sbyte)0 : (sbyte)1);
            StreamUtil.WriteInt(baos, state_.Get());
            StreamUtil.WriteInt(baos, BONUS_MAX.Get());

            // Appends a short count, followed by a gid int and a time long for each install entry.
            PackInstallDataInfo(baos);

            return baos.ToByteArray();
        }

    	//-------------------------------------------------------
        public bool LaunchBonusFlow() {
    		// Returns false only when no result has arrived by the time helper.LaunchBonusFlow
    		// returns. A failed result with no bonus rethrows its IOException. The finally block
    		// runs on every path, so the save always happens and reserve saving is always turned
    		// back on.
    		BririlinBase bririlinBase = BririlinBase.GetInstance();
    		IbHelper helper = GetIbHelper();

    		try {
    			bririlinBase.SetReserveSaveEnable(false);// 回線停止時にセーブを走らせないように

    			// ボーナス受け取り開始時に Activity が終了するか
    			if(BririlinClub.FinishActivity()) {
    				// Shows InstallForm(2), draws it, waits one second, marks it closed and pops
    				// it again, all before the bonus flow starts.
    				fm_.Push(new form.InstallForm(2));
    				fm_.DrawAllForms(true);

    				// 保留互換（通知が同時に出力してしまう対応）
    				JThread.Sleep(1000);

    				form.InstallForm.close_ = true;// InstallForm を回線停止直前に close状態 にしておく

    				fm_.Pop();
    			}

    			// Cleared so that a result from an earlier launch can't be taken as this launch's
    			// result.
    			ibResult_ = null;
    			ibBonus_ = null;

    			SecureString sendDataFromSdk = IntentUtil.PackSendData(WriteSendData());

    			// ボーナス起動
    			helper.LaunchBonusFlow(sendDataFromSdk, REQUEST_CODE, delegate(IbResult result, BonusItem bonus) {
    				// The callback stores both values; the null check just after the launch call
    				// sees them only if the callback ran before that call returned.
    				ibResult_ = result;
    				ibBonus_ = bonus;
    			}, null);

    			// 失敗？
    			if(ibResult_ == null) {
    				// The finally block still saves and re-enables reserve saving on this early
    				// return.
    				return false;
    			}

    			// 結果が帰って来る前に回線が切れたらここで悪い例外発生
    			try {
    				// ibResult_ is non-null here, so SyncIabResult returns at once, or throws when
    				// the result is unsuccessful.
    				SyncIabResult();
    			} catch (System.IO.IOException ioe) {
    				if(ibResult_ != null) {
    					int response = ibResult_.GetResponse();
    					// A response of -2 pushes InstallForm(1) before the bonus check below.
    					if(response == -2) {
    						fm_.Push(new form.InstallForm(1));
    					}
    				}
    				// If a bonus arrived despite the failed result, the exception is dropped and
    				// the bonus is applied; otherwise it propagates after the finally block saves.
    				if (ibBonus_ == null) {
    					throw ioe;
    				}
    			}

    			// Provisioning records the bonus only when the item equals ibBonus_, which holds
    			// here because ibBonus_ itself is passed.
    			ExecuteApplyBonus(ibBonus_);
    		}
    		finally
    		{
    			bririlinBase.Save();// 回線停止復帰時のセーブをここで行う
    			bririlinBase.SetReserveSaveEnable(true);
    		}
    		return true;
    	}


        /// <summary>
        /// Caps the bonus at BONUS_MAX before provisioning: with the default cap of 100, a value of
        /// 150 is clamped to 100 and a value of 80 passes unchanged. It always returns true.
        /// </summary>
        public virtual bool ExecuteApplyBonus(BonusItem item) {

    		if(item.GetBonusValue() > BONUS_MAX.Get()) {
    			item.ClampBonusValue(BONUS_MAX.Get());
    		}

            Provisioning(item);

            return true;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose gid matches, or null when none matches or
        /// the list is empty.
        /// </summary>
        private InstallDataInfo SearchInstallDataInfo(int gid) {
            for (int i = 0; i < installList_.Size(); i++) {
                InstallDataInfo data = installList_.ElementAt(i);
                if (data.gid_.Get() == gid) {
                    return data;
                }
            }
            return null;
        }

    	//-------------------------------------------------------
        public virtual void Provisioning(BonusItem item)
    	{
            // 保留互換
            if (ibBonus_ != null && item != null && item.Equals(ibBonus_))
    		{
                // ボーナス受け取り時刻を更新
                if (ibBonus_.GetReceivedTimeMillis() > lastReceivedTimeMillis_.Get()) {
                    // The receive time only moves forward: with 5000 stored, a bonus received at
                    // 4000 leaves 5000, and one received at 6000 raises it to 6000.
                    lastReceivedTimeMillis_.Set(ibBonus_.GetReceivedTimeMillis());
                }

                // 状態更新
                // STATE_NONE なら ボーナス受け取り情報を返したという扱い
                if (state_.Get() == STATE_NONE) {
                    state_.Set(STATE_RECEIVE);
                }

                // この端末のGameがレジストされているか調べる
                InstallDataInfo data = SearchInstallDataInfo(ibBonus_.GetInstallDataGid());
                // An unknown gid adds a new entry; a known gid has its time overwritten
                // unconditionally, even with an earlier time.
                if (data == null) {
                    // レジストされていなかったら、
                    data = new InstallDataInfo(
                            ibBonus_.GetInstallDataGid(),
                            ibBonus_.GetReceivedTimeMillis()
                           );
                    installList_.Add(data);
                }
                else {
                    // レジストされていたら、
                    data.gottenTime_.Set(
                           ibBonus_.GetReceivedTimeMillis()
                    );
                }

                // Cleared so the same bonus can't be recorded twice if Provisioning is called with
                // it again.
                ibBonus_ = null;
            }

    		BririlinBase bririlinBase = BririlinBase.GetInstance();
            // Runs whether or not the item matched, so every call sets the reserve-save flag.
            bririlinBase.SetReserveSave(true);
        }

        /// <summary>
        /// Polls every 10 ms with no timeout until the callback sets ibResult_, ignoring any
        /// exception from sleeping. An unsuccessful result becomes an IOException whose message is
        /// the response and the message joined by a comma: response 3 with message x gives "3,x".
        /// </summary>
        private void SyncIabResult() {
            while(ibResult_ == null) {
                try {
                    JThread.Sleep(10);
                    JThread.Yield();
                }
                catch (Exception) {
                }
            }

            if(!ibResult_.IsSuccess()) {
                throw new System.IO.IOException(ibResult_.GetResponse()+","+ibResult_.GetMessage());
            }
        }

        /// <summary>
        /// Creates the helper once and then reuses it; ibResult_ is cleared only on that first
        /// creation.
        /// </summary>
        private IbHelper GetIbHelper()
        {
            if (helper_ != null)
            {
                return helper_;
            }

            ibResult_ = null;

    		helper_ = new IbHelper();

    		helper_.EnableDebugLogging(Config.PRINT);//デバッグ

            return helper_;
        }

    	//-------------------------------------------------------
    	public void Load(byte[] data) {
    		// Rebuilt from the defaults before loading, so this load starts from the same base and
    		// not from earlier data.
    		installSave_ = new SecureProperty(defInstallSaveP_, defInstallSaveI_,
    				defInstallSaveL_, defInstallSaveS_, defInstallSaveB_);
    		installSave_.Load(data);

            // Copies the bonus slot into the fields; an empty slot leaves them as they were.
            UnpackInstallBonusBinalyData();
    	}

    	//-------------------------------------------------------
        public byte[] Write() {
    		BririlinService bririlin = BririlinService.GetInstance();
    		// Sets service flag 1 if it is not set yet, then packs the current state into the
    		// bonus slot before serializing.
    		if(!bririlin.Check(1)) {
    			bririlin.On(1);
    		}

            PackInstallBinalyData();
    		return installSave_.ToByteArray();
    	}

    	//-------------------------------------------------------
    	public void NewGame(bool take) {

        }

    	//-------------------------------------------------------
        public void LoadGame(byte[] data) {

        }

    	//-------------------------------------------------------
        public byte[] WriteGame() {
    		ByteArrayOutputStream os = null;

    		try {
    			os = new ByteArrayOutputStream();

    			BririlinService bririlin = BririlinService.GetInstance();
    			// Sets service flag 2097152 if it is not set yet; nothing is written to os, so the
    			// result is always an empty array.
    			if(!bririlin.Check(2097152)) {
    				bririlin.On(2097152);
    			}

    			return os.ToByteArray();
    		}
    		finally {
    			if(os != null) {
    				os.Close();
    				os = null;
    			}
    		}
        }

    	//-------------------------------------------------------
        private void PackInstallDataInfo(OutputStream os) {
            // The count is cast to short, so the format carries at most 32767 entries.
            StreamUtil.WriteShort(os, (short)installList_.Size());
            for (int i = 0; i < installList_.Size(); i++) {
                InstallDataInfo data = installList_.ElementAt(i);
                StreamUtil.WriteInt(os, data.gid_.Get());
                StreamUtil.WriteLong(os, data.gottenTime_.Get());
            }
        }

        private void UnpackInstallDataInfo(InputStream @is) {
            // Replaces the list rather than appending to it, and reads fields in the order
            // PackInstallDataInfo writes them.
            installList_ = new Vector<InstallDataInfo>();

            int num = StreamUtil.ReadShort(@is);
            for (int i = 0; i < num; i++) {
                InstallDataInfo data = new InstallDataInfo();
                data.gid_ = new ExInt(StreamUtil.ReadInt(@is));
                data.gottenTime_ = new ExLong(StreamUtil.ReadLong(@is));
                installList_.Add(data);
            }
        }

        /// <summary>
        /// The order here (receive flag, last time, state, list) must match the order
        /// UnpackInstallBonusBinalyData reads.
        /// </summary>
        private void PackInstallBinalyData() {
    		ByteArrayOutputStream os = null;
            try {
                os = new ByteArrayOutputStream();

                StreamUtil.WriteByte(os, hasReceivedToday_.Get());
                StreamUtil.WriteLong(os, lastReceivedTimeMillis_.Get());
                StreamUtil.WriteInt(os, state_.Get());
                PackInstallDataInfo(os);

                installSave_.bins[INSTALLSAVEB_INSTALL_BONUS] = os.ToByteArray();
                os.Close();

    		}
    		finally {
    			if(os != null) {
    				os.Close();
    				os = null;
    			}
    		}
    	}

        private void UnpackInstallBonusBinalyData() {
            ByteArrayInputStream @is = null;
            // Missing or zero-length data, as with the default slot, leaves the values from Init
            // untouched.
            if (installSave_.bins[INSTALLSAVEB_INSTALL_BONUS] == null ||
                    installSave_.bins[INSTALLSAVEB_INSTALL_BONUS].
                    Length == 0) {
                return;
            }
            try {
                @is = new ByteArrayInputStream(
                        installSave_.bins[INSTALLSAVEB_INSTALL_BONUS]);
                if (@is.Available() > 0) {
                    hasReceivedToday_ = new ExByte(StreamUtil.ReadByte(@is));
                    lastReceivedTimeMillis_ = new ExLong(StreamUtil.
                            ReadLong(@is));
                    state_ = new ExInt(StreamUtil.ReadInt(@is));
                    UnpackInstallDataInfo(@is);
                }
                @is.Close();
            }
            finally {

            }
        }

    	//-------------------------------------------------------
        internal void LogDebug(string msg) {
            if (Config.PRINT) {
    			Log.Info("InstallManager: " + msg, null);
    		}
        }

    	//-------------------------------------------------------
        internal void LogError(string msg) {
            if (Config.PRINT) {
    			Log.Error("InstallManager error: " + msg, null);
    		}
        }

        /// <summary>
        /// One registered install: its gid and the time its bonus was received. The no-argument
        /// form starts at zero and is filled in by UnpackInstallDataInfo.
        /// </summary>
        internal class InstallDataInfo {
            public ExInt gid_;
            public ExLong gottenTime_;

            public InstallDataInfo() 
                : this(0, 0L) {
            }

            public InstallDataInfo(int gid, long timeMillis) {
                gid_ = new ExInt(gid);
                gottenTime_ = new ExLong(timeMillis);
            }
        }
    }
}
