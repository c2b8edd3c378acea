/*
 * Records save data for the application, either immediately under a re-entrant lock or through a
 * background auto-save thread that collects a consistent snapshot while screens keep updating.
 * Manual saves go through SaveGame(auto, immediate) on the UI thread, and can be postponed as
 * reservations that a forced Unlock replays. The auto-save path copies the source Property into a
 * fresh Property, packs each binary slot with caller delegates, and retries until two packs agree
 * or the slots are packed while form updates are locked. A cancel flag and a redo flag, shared
 * between callers and the thread, stop or restart the work.
 */
using bririlin.common.cfg;
using bririlin.unity.native;
using bririlin.unity.system;
using bririlin.unity.util;
using System;
using System.Collections.Generic;
using System.Threading;
using java.lang;
using java.util;

namespace bririlin.unity.ui
{
	/// <summary>
	/// 保存管理クラス
	/// アプリケーションで使われる保存情報データについて、セーブに対処する
	/// </summary>
	public abstract class SaveRecorder
	{
		/// <summary>
		/// インスタンス
		/// </summary>
		protected static SaveRecorder objectInstance_;


		/// <summary>
		/// オートセーブのデータの存在
		/// </summary>
		private bool existAutoSave_;


		/// <summary>
		/// 最後に保存した時間
		/// </summary>
		private long[] lastSaveTime_ = new long[2];


		/// <summary>
		/// セーブ予約
		/// 0 : manual, 1 : auto
		/// </summary>
		private bool[] saveReserve_ = new bool[2];


		/// <summary>
		/// セーブ処理用ロックオブジェクト
		/// </summary>
		private object SaveGame_lock = new object();


		/// <summary>
		/// ロックスレッド
		/// </summary>
		private JThread lockThread_;


		/// <summary>
		/// ロック回数
		/// </summary>
		private int lockThreadCount_;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected SaveRecorder(bool existAutoSave)
		{
			// Each construction overwrites the shared instance, so GetInstance returns the most
			// recently constructed recorder.
			objectInstance_ = this;
			existAutoSave_ = existAutoSave;
		}


		/// <summary>
		/// 唯一のインスタンスを返す
		/// </summary>
		public static SaveRecorder GetInstance()
		{
			return objectInstance_;
		}





		#region セーブ


		/// <summary>
		/// Save処理
		/// </summary>
		public void SaveGame()
		{
			SaveGame(false);
		}



		/// <summary>
		/// Save処理
		/// </summary>
		/// <param name="auto">出力処理の中でオートセーブを取り消すかどうか</param>
		public void SaveGame(bool auto)
		{
			SaveGame(auto, true);
		}



		/// <summary>
		/// Save処理
		/// </summary>
		/// <param name="auto">出力処理の中でオートセーブを取り消すかどうか</param>
		/// <param name="immediate">即時実行するかどうか</param>
		public void SaveGame(bool auto, bool immediate)
		{
			// The body is handed to the current app's RunOnUiThread and runs under SaveGame_lock,
			// which serializes it with SaveSystem.
			IApplication.GetCurrentApp().RunOnUiThread(() =>
			{
				lock (SaveGame_lock)
				{
					if (!immediate)
					{
						// A non-immediate call only sets a flag, index 1 for auto and 0 for
						// manual, so repeated requests of one kind collapse into one save; the
						// flags are acted on only by Unlock(true).
						saveReserve_[auto ? 1 : 0] = true;
						return;
					}

					// Lock is paired with Unlock in the finally block so the lock count returns to
					// its previous value even when OnSaveGame throws.
					Lock();
					BririlinBase bririlin = BririlinBase.GetInstance();
					try
					{
						if (!auto)
						{
							// A manual save first stops any running auto-save thread and waits for
							// it to end, so the two do not write at the same time.
							CancelAutoSave();
						}
						bririlin.OnSaveGameBegin();
						OnSaveGame(auto);
						bririlin.OnSaveGameEnd();
					}
					finally
					{
						Unlock();
					}
				}
			}, true);
		}


		/// <summary>
		/// セーブ処理本体
		/// </summary>
		/// <param name="auto">出力処理の中でオートセーブを取り消すかどうか</param>
		public abstract void OnSaveGame(bool auto);



		/// <summary>
		/// システムデータのセーブ処理本体
		/// </summary>
		public abstract void OnSaveSystem();


		/// <summary>
		/// 保存データの出力
		/// </summary>
		public void SaveSystem()
		{
			IApplication.GetCurrentApp().RunOnUiThread(() =>
			{
				lock (SaveGame_lock)
				{
					OnSaveSystem();
				}

				return;
			}, true);
		}



		/// <summary>
		/// ロックする
		/// </summary>
		public void Lock()
		{
			// Busy-waits in 10 ms steps while another thread holds the count; the owning thread
			// passes straight through, so nested Lock calls on one thread only raise the count.
			JThread thread = JThread.CurrentThread();
			while (lockThreadCount_ > 0 && lockThread_ != thread)
			{
				try
				{
					JThread.Sleep(10);
				}
				catch (ThreadAbortException) { }
			}
			lockThread_ = JThread.CurrentThread();
			lockThreadCount_++;
		}


		/// <summary>
		/// アンロックする
		/// </summary>
		public void Unlock()
		{
			Unlock(false);
		}


		/// <summary>
		/// アンロックする
		/// </summary>
		/// <param name="forced">このメソッドだけで成功するようにロック回数を強制的に減らすかどうか</param>
		public void Unlock(bool forced)
		{
			// A normal unlock drops the count by one and releases ownership at zero; forced resets
			// the count to zero at once, e.g. count 3 with forced true ends at 0 with no owner.
			lockThreadCount_--;
			if (lockThreadCount_ <= 0 || forced)
			{
				lockThreadCount_ = 0;
				lockThread_ = null;
			}

			if (forced)
			{
				// After a forced unlock every pending reservation is run as an immediate save,
				// manual first and then auto.
				for (int i = 0; i < saveReserve_.Length; ++i)
				{
					if (!saveReserve_[i])
					{
						continue;
					}

					try
					{
						// The flag is cleared before the save is started, so a reservation whose
						// save throws is logged and dropped, not retried.
						saveReserve_[i] = false;
						SaveGame(i == 1, true);
					}
					catch (System.Exception e)
					{
						if (Config.PRINT)
						{
							Log.Info(e);
						}
					}
				}
			}
		}
		#endregion セーブ


		#region オートセーブ
		/// <summary>
		/// オートセーブのスレッド
		/// </summary>
		private JThread asThread_;


		/// <summary>
		/// オートセーブを取り消している最中かどうか
		/// </summary>
		private bool asCancel_;


		/// <summary>
		/// オートセーブ中にセーブデータが変更されたかどうか
		/// </summary>
		private bool asRedo_;


		/// <summary>
		/// オートセーブのスレッド管理用ロックオブジェクト
		/// </summary>
		private object asLock_ = new object();


		/// <summary>
		/// オートセーブ時に新規で保存するProperty
		/// </summary>
		private Property asProperty_;
		/// <summary>
		/// The protected overloads pass one of these two as null; the rest of the auto-save code
		/// reads asProperty_ when it is set and otherwise falls back to asPropertyS_.
		/// </summary>
		private SecureProperty asPropertyS_;


		/// <summary>
		/// オートセーブ時に呼び出すメソッド
		/// </summary>
		private PackMethod asPackMethod_;
		/// <summary>
		/// PackMethod returns the bytes for one slot id, PrePackMethod and PostPackMethod run
		/// around each full packing pass, and PreSaveMethod and PostSaveMethod run before
		/// collection and with the final serialized bytes.
		/// </summary>
		private PreSaveMethod asPreSaveMethod_;
		private PostSaveMethod asPostSaveMethod_;
		private PrePackMethod asPrePackMethod_;
		private PostPackMethod asPostPackMethod_;


		/// <summary>
		/// オートセーブのログ
		/// </summary>
		private bool asLog_;


		/// <summary>
		/// Save処理する画面の一覧
		/// </summary>
		private List<bririlin.unity.form.FormBase> asForms_;


		/// <summary>
		/// オートセーブ用フォームをチェックするかどうか
		/// </summary>
		private bool asCheckSaveForm_;


		/// <summary>
		/// オートセーブのメソッドデリゲート
		/// </summary>
		public delegate byte[] PackMethod(int id);

		public delegate void PreSaveMethod();

		public delegate void PostSaveMethod(byte[] save);

		public delegate void PrePackMethod();

		public delegate void PostPackMethod(byte[][] data);


		/// <summary>
		/// ログ情報
		/// </summary>
		private struct AutoSaveLogData
		{
			/// <summary>
			/// LockTotalTime sums every locked-update period in one collection, while LockTime
			/// keeps only the most recent one.
			/// </summary>
			public long LockTotalTime;
			public long LockTime;
			public int TryCount;
			/// <summary>
			/// DataIds and DataMis are the same arrays MakeSaveData reorders, so index i of both
			/// always refers to the same slot.
			/// </summary>
			public int[] DataIds;
			public int[] DataMis;
		}


		/// <summary>
		/// Save処理
		/// </summary>
		protected void SaveGame(bool auto,
		                        Property property, PackMethod packMethod,
		                        PreSaveMethod preSaveMethod, PostSaveMethod postSaveMethod,
		                        PrePackMethod prePackMethod, PostPackMethod postPackMethod,
		                        bool log)
		{
			SaveGame(auto, property, null, packMethod,
			         preSaveMethod, postSaveMethod, prePackMethod, postPackMethod, log);
		}




		/// <summary>
		/// Save処理
		/// </summary>
		protected void SaveGame(bool auto,
		                        SecureProperty property, PackMethod packMethod,
		                        PreSaveMethod preSaveMethod, PostSaveMethod postSaveMethod,
		                        PrePackMethod prePackMethod, PostPackMethod postPackMethod,
		                        bool log)
		{
			SaveGame(auto, null, property, packMethod,
			         preSaveMethod, postSaveMethod, prePackMethod, postPackMethod, log);
		}



		/// <summary>
		/// Save処理
		/// </summary>
		private void SaveGame(bool auto,
		                      Property property, SecureProperty propertyS, PackMethod packMethod, 
		                      PreSaveMethod preSaveMethod, PostSaveMethod postSaveMethod,
		                      PrePackMethod prePackMethod, PostPackMethod postPackMethod,
		                      bool log)
		{
			var app = IApplication.GetCurrentApp();
			// When the app is terminating or the save is manual, the data is packed and written
			// synchronously on the calling thread instead of on the auto-save thread.
			if (app.IsTermination() || !auto)
			{
				CancelAutoSave();

				// 処理メソッドの呼び出し
				if (property == null)
				{
					property = propertyS.Get();
				}
				// Only the slot references are copied here; they are put back after writing so the
				// caller's property keeps its own bins.
				byte[][] oldBin = new byte[property.bins.Length][];
				Array.Copy(property.bins, oldBin, oldBin.Length);

				if (preSaveMethod != null)
				{
					preSaveMethod();
				}
				if (prePackMethod != null)
				{
					prePackMethod();
				}
				for (int id = 0; id < property.bins.Length; ++id)
				{
					property.bins[id] = packMethod(id);
				}
				if (postPackMethod != null)
				{
					postPackMethod(property.bins);
				}

				if (postSaveMethod != null)
				{
					postSaveMethod(property.ToByteArray());
				}
				// Restores the bins captured earlier, undoing the packMethod results written into
				// the caller's property.
				Array.Copy(oldBin, property.bins, oldBin.Length);
				return;
			}


			// Save処理する画面の一覧を取得
			var formManager = IApplication.GetCurrentApp().GetFormManager();
			// The list of screens allowed during the save is rebuilt on every auto call, even when
			// the call only raises the redo flag of a running thread.
			asForms_ = new List<bririlin.unity.form.FormBase>();
			for (int i = 0; i < formManager.GetFormsNum(); ++i)
			{
				var form = formManager.GetForm(i);
				if (form.GetProcessMode() == bririlin.unity.form.FormProcessMode.SKIP
				    || form.GetProcessMode() == bririlin.unity.form.FormProcessMode.DISABLE)
				{
					continue;
				}
				asForms_.Add(form);
			}


			// すでにスレッドがある場合、終了を待たずに全てやり直しにして中断する
			lock (asLock_)
			{
				// A running thread is not restarted here; raising asRedo_ makes IsBreak true, so
				// the thread drops its current pass and starts again.
				if (asThread_ != null)
				{
					asRedo_ = true;
					return;
				}
			}


			// 処理メソッド変数の準備
			asProperty_ = property;
			asPropertyS_ = propertyS;
			asPackMethod_ = packMethod;
			asPreSaveMethod_ = preSaveMethod;
			asPostSaveMethod_ = postSaveMethod;
			asPrePackMethod_ = prePackMethod;
			asPostPackMethod_ = postPackMethod;
			asLog_ = log;

			// スレッドを開始する
			asRedo_ = false;
			// The thread reads the delegates and properties stored just above, so they must be
			// assigned before Start.
			asThread_ = new JThread(AutoSaveRun);
			asThread_.Start();
		}



		/// <summary>
		/// オートセーブのスレッド処理
		/// </summary>
		private void AutoSaveRun()
		{
			var app = IApplication.GetCurrentApp();
			var formManager = app.GetFormManager();
			try
			{
				do
				{
					// asCheckSaveForm_ stays true during collection so IsAutoSaving reports the
					// save while the top screen is still one of the collected forms.
					asRedo_ = false;
					asCheckSaveForm_ = true;

					// 変数の準備
					AutoSaveLogData log;

					// 保存時間の記録を開始
					long startTimeTotal = JSystem.CurrentTimeMillis();

					// saveMethodを事前に実行する
					if (asPreSaveMethod_ != null)
					{
						asPreSaveMethod_();
					}

					// やり直し以外の中断の場合は中止する
					if (asRedo_)
					{
						// A redo raised while the pre-save method ran is discarded, since
						// collection has not started yet.
						asRedo_ = false;
					}
					if (asCancel_)
					{
						return;
					}


					// Porpertyを初期化して、処理メソッドを呼び出す
					long startTimePack = JSystem.CurrentTimeMillis();
					// makedData is null when collection was broken off; the cancel and redo checks
					// below catch the broken-off cases.
					Property makedData = MakeSaveData(asProperty_, asPropertyS_, out log);
					long packTime = JSystem.CurrentTimeMillis() - startTimePack;


					// 保存する画面が終了されていないかチェックする
					if (!CheckSaveForm())
					{
						// Inside a do-while, continue jumps to the while(asRedo_) test, so when no
						// redo is pending the thread ends here without writing anything.
						continue;
					}


					// サスペンドで中止された時や完全なデータではない場合は中止する
					if (asCancel_)
					{
						return;
					}
					if (asRedo_)
					{
						continue;
					}


					// 保存情報の出力
					asCheckSaveForm_ = false;
					if (asPostSaveMethod_ != null)
					{
						asPostSaveMethod_(makedData.ToByteArray());
					}


					// サスペンドで中止された時や、書き込み中にセーブデータが変更された時は中止する
					if (asCancel_)
					{
						return;
					}
					if (asRedo_)
					{
						continue;
					}


					// ログ出力が有効な場合は結果をトーストで表示する
					if (this.asLog_)
					{
						// Builds a comma list of the slot ids that failed comparison at least
						// once, e.g. ids 2 and 0 give "2,0".
						string miss = string.Empty;
						for (int i = 0; i < log.DataIds.Length; ++i)
						{
							if (log.DataMis[i] == 0)
							{
								continue;
							}
							if (miss.Length != 0)
							{
								miss += ",";
							}
							miss += log.DataIds[i];
						}

						string str = "try : " + log.TryCount + "\n" +
						             "pack : " + packTime + " ms" + "\n" +
						             "total : " + (JSystem.CurrentTimeMillis() - startTimeTotal) + " ms";
						if (miss.Length > 0)
						{
							str += "\nmiss : " + miss;
						}
						if (log.LockTotalTime > 0)
						{
							str += "\nlock : " + log.LockTime + " / " + log.LockTotalTime + " ms";
						}
						// The toast shows the pass count, packing time, total time, failed ids
						// and, when updates were locked, the last and total lock time.
						BririlinPlugin.ShowToast(str, 0);
					}
				}
				while (asRedo_);
			}
			catch (System.Exception e)
			{
				if (Config.PRINT)
				{
					Log.Info(e);
				}
				if (this.asLog_)
				{
					BririlinPlugin.ShowToast(e.ToString(), 0);
				}
			}
			finally
			{
				// Clearing asThread_ under asLock_ lets CancelAutoSave see the end of the thread;
				// a redo raised too late for the loop starts a new thread unless a cancel is in
				// progress.
				lock (asLock_)
				{
					asThread_ = null;
					if (asRedo_ && !asCancel_)
					{
						asRedo_ = false;
						asThread_ = new JThread(AutoSaveRun);
						asThread_.Start();
					}
				}
			}
		}



		/// <summary>
		/// 記録データを作成する
		/// </summary>
		private Property MakeSaveData(Property src, SecureProperty secure, out AutoSaveLogData log)
		{
			var app = IApplication.GetCurrentApp();
			var formManager = app.GetFormManager();
			// The result starts as a copy of the source, so its bins can be replaced without
			// touching the caller's Property.
			Property makedData = new Property(src == null ? secure.Get() : src);
			log = new AutoSaveLogData();

			int size = (src == null ? secure.bins.Length : src.bins.Length);
			// Two rows of per-slot byte arrays: two packing results of each slot are kept so they
			// can be compared byte by byte.
			byte[][][] butterflyBuffer = JTool.MakeArray<byte[][][]>(new int[] { 2, size, 0 });
			int[] idArray = new int[size];
			int[] backupArray = new int[size];
			for (int id = 0; id < idArray.Length; ++id)
			{
				idArray[id] = id;
			}
			log.DataIds = idArray;
			log.DataMis = backupArray;

			// Mode 0 tries two unlocked packs; after that mode stays 1 for the remaining passes.
			int mode = 0;
			while (true)
			{
				if (IsBreak())
				{
					return null;
				}

				// ループ回数のカウント
				log.TryCount++;
				// On pass 5 every miss count is raised, so every slot counts as failed and the
				// whole pack is done while updates are locked.
				bool tryCountIsLast = (log.TryCount >= 5);
				if (tryCountIsLast)
				{
					for (int i = 0; i < backupArray.Length; ++i)
					{
						backupArray[i]++;
					}
				}

				switch (mode)
				{
				case 0:
					// Each of the two passes waits for the late update, records the update start
					// time, copies the source values, then packs every slot into its own buffer
					// row.
					for (int loop = 0; loop < 2; ++loop)
					{
						// 書き込みの更新が終わるまで待つ
						if (!formManager.WaitLateUpdate())
						{
							return null;
						}
						WaitSaveForm();
						// If this start time still matches after packing, no full screen update
						// ran in between, so the pass is taken as consistent.
						long beforeLockUpdateTime = formManager.GetUpdateStartTime();


						// シリアライズ処理前に記録する情報を準備する
						if (IsBreak()) { return null; }
						if (asPrePackMethod_ != null)
						{
							asPrePackMethod_();
						}
						if (IsBreak()) { return null; }
						if (src != null)
						{
							CopyProperty(makedData, src);
						}
						else
						{
							CopyProperty(makedData, secure);
						}


						// シリアライズ情報を記録する
						System.Exception lastEx = null;
						for (int i = 0; i < idArray.Length; ++i)
						{
							if (IsBreak()) { return null; }

							try
							{
								butterflyBuffer[loop][idArray[i]] = asPackMethod_(idArray[i]);
							}
							catch (System.Exception e)
							{
								lastEx = e;
								butterflyBuffer[loop][idArray[i]] = null;
							}

							if (IsBreak()) { return null; }
						}
						if (IsBreak()) { return null; }
						if (asPostPackMethod_ != null)
						{
							asPostPackMethod_(butterflyBuffer[loop]);
						}
						if (IsBreak()) { return null; }


						// 記録に成功し、記録中に画面の全体更新がない場合
						if (beforeLockUpdateTime == formManager.GetUpdateStartTime()
						    && lastEx == null)
						{
							// First success path: one unlocked pass that finished without any
							// update and without any exception is used as is.
							return SetBin(makedData, butterflyBuffer[loop]);
						}
					}
					// Both unlocked passes were disturbed; they now fall through to the comparison
					// below, so matching slots still count as good.
					mode++;
					break;

				case 1:
					// 前回に失敗したシリアライズステータスの数をカウント
					int missCount = 0;
					// Counts slots with a miss recorded; after the sort below these occupy the
					// first missCount positions of idArray.
					for (int i = 0; i < backupArray.Length; ++i)
					{
						if (backupArray[i] > 0)
						{
							missCount++;
						}
					}

					// 更新を待機して更新処理をロックする
					if (!formManager.WaitLateUpdate())
					{
						return null;
					}
					WaitSaveForm();
					// Form updates are locked only while the most unstable slots are packed,
					// keeping the locked time short.
					formManager.LockUpdate();
					try
					{
						// シリアライズ処理前に記録する情報を準備する
						if (IsBreak()) { return null; }
						if (asPrePackMethod_ != null)
						{
							asPrePackMethod_();
						}
						if (IsBreak()) { return null; }
						if (src != null)
						{
							CopyProperty(makedData, src);
						}
						else
						{
							CopyProperty(makedData, secure);
						}



						// 失敗したシリアライズ情報をロック中に記録する
						for (int i = 0; i < missCount; ++i)
						{
							if (IsBreak()) { return null; }
							// A slot packed under lock gets the same byte array in both rows, so
							// the comparison passes it unless packing returned null.
							butterflyBuffer[0][idArray[i]] =
								butterflyBuffer[1][idArray[i]] =
									asPackMethod_(idArray[i]);
							if (IsBreak()) { return null; }
						}
					}
					finally
					{
						// UnlockUpdate's return value is recorded as the lock time for the log.
						long lockTime = formManager.UnlockUpdate();
						log.LockTotalTime += lockTime;
						log.LockTime = lockTime;
					}



					// 残りのシリアライズ情報を記録する
					for (int i = missCount; i < idArray.Length; ++i)
					{
						if (IsBreak()) { return null; }
						// The previous result moves to row 0 and a fresh unlocked pack goes to row
						// 1, so each pass compares a slot with its last value.
						butterflyBuffer[0][idArray[i]] = butterflyBuffer[1][idArray[i]];
						butterflyBuffer[1][idArray[i]] = asPackMethod_(idArray[i]);
						if (IsBreak()) { return null; }
					}
					if (IsBreak()) { return null; }
					if (asPostPackMethod_ != null)
					{
						asPostPackMethod_(butterflyBuffer[1]);
					}
					if (IsBreak()) { return null; }
					break;
				}

				if (IsBreak()) { return null; }


				// 失敗情報の記録
				bool matchCheck = true;
				// 成功した記録を比較
				for (int i = 0; i < idArray.Length; ++i)
				{
					int id = idArray[i];
					// A slot matches only when both results are non-null, of equal length and
					// equal in every byte; a pack that threw leaves null and counts as a miss.
					bool isMatch = (butterflyBuffer[0][id] != null && butterflyBuffer[1][id] != null
									&& butterflyBuffer[0][id].Length == butterflyBuffer[1][id].Length);
					if (isMatch)
					{
						for (int j = 0; j < butterflyBuffer[0][id].Length; ++j)
						{
							if (butterflyBuffer[0][id][j] != butterflyBuffer[1][id][j])
							{
								isMatch = false;
								break;
							}
						}
					}

					if (!isMatch)
					{
						// Misses accumulate across passes and drive both the sort order and the
						// set packed under lock next time.
						backupArray[i]++;
						matchCheck = false;
					}
				}
				if (IsBreak()) { return null; }


				//  比較に全て成功している場合は終了
				if (matchCheck)
				{
					// Row 1 holds the newest data for every slot, so it becomes the saved bins.
					return SetBin(makedData, butterflyBuffer[1]);
				}



				// 比較に失敗している場合、失敗回数が多いID順にバブルソートする
				for (int i = 0; i < idArray.Length - 1; ++i)
				{
					// Stable descending sort of ids by miss count, swapping only on a strictly
					// smaller left count; e.g. ids [0,1,2] with counts [0,0,1] become [2,0,1] with
					// [1,0,0].
					for (int j = idArray.Length - 1; j > i; --j)
					{
						if (backupArray[j - 1] < backupArray[j])
						{
							int temp;

							temp = idArray[j];
							idArray[j] = idArray[j - 1];
							idArray[j - 1] = temp;

							temp = backupArray[j];
							backupArray[j] = backupArray[j - 1];
							backupArray[j - 1] = temp;
						}
					}
				}


				// 試行回数が上限になっている場合中断
				if (tryCountIsLast)
				{
					// Reached only when the fifth, fully locked pass still did not match.
					throw new System.Exception("serialize failure (full syncro)");
				}
			}
		}



		/// <summary>
		/// Save処理をする画面が存在するかチェックし、存在しない場合は存在するまで待つ
		/// </summary>
		private void WaitSaveForm()
		{
			// Returns at once when a cancel is raised; the caller's IsBreak check then stops the
			// work.
			while (!asCancel_)
			{
				var formManager = IApplication.GetCurrentApp().GetFormManager();
				if (CheckSaveForm())
				{
					return;
				}

				// With one or no form left, a collected screen cannot come back to the top, so
				// waiting ends in an exception.
				if (formManager.GetFormsNum() <= 1)
				{
					throw new System.Exception("serialize failure (changed form)");
				}

				JThread.Sleep(100);
			}
		}



		/// <summary>
		/// Save処理をする画面が存在するかどうか
		/// 存在しない場合は、オートセーブ処理は失敗する
		/// </summary>
		private bool CheckSaveForm()
		{
			try
			{
				var formManager = IApplication.GetCurrentApp().GetFormManager();
				var topForm = formManager.GetTopForm();
				// Any exception while reading the top form counts as the save screen being absent.
				return asForms_.Contains(topForm);
			}
			catch
			{
				return false;
			}
		}



		/// <summary>
		/// オートセーブした場合、セーブデータがおかしくなるため処理を中止するかどうか
		/// </summary>
		private bool IsBreak()
		{
			// Both cancel and redo make the current collection worthless, so each check point
			// returns null on either flag.
			return (asCancel_ || asRedo_);
		}



		/// <summary>
		/// オートセーブ中かどうか
		/// </summary>
		public bool IsAutoSaving()
		{
			// True only while the thread exists, is still collecting, and the top screen is one of
			// the collected forms.
			return (asThread_ != null && asCheckSaveForm_ && CheckSaveForm());
		}



		/// <summary>
		/// オートセーブスレッドをサスペンドさせて終了を待機させる
		/// </summary>
		public void CancelAutoSave()
		{
			// The flag stops the thread at its next check and also keeps the finally block in
			// AutoSaveRun from starting a new thread.
			asCancel_ = true;

			// 完了まで待つ
			var app = IApplication.GetCurrentApp();
			// Waits through the app's Wait helper until the thread has cleared asThread_.
			app.Wait(() =>
			{
				return asThread_ == null;
			}, 1, 0);

			// Cleared afterwards so later auto-saves can run.
			asCancel_ = false;
		}



		/// <summary>
		/// Property を複製する
		/// </summary>
		private void CopyProperty(Property dst, Property src)
		{
			// Returns early only when both are null.
			if (dst == null && src == null)
			{
				return;
			}


			// ints プロパティ
			if (src.ints == null)
			{
				// Existing destination arrays are reused when lengths match and reallocated
				// otherwise, so an unchanged layout only copies values.
				dst.ints = null;
			}
			else if (dst.ints == null || src.ints.Length != dst.ints.Length)
			{
				dst.ints = new int[src.ints.Length];
			}
			if (src.ints != null)
			{
				Array.Copy(src.ints, dst.ints, src.ints.Length);
			}


			// lngs プロパティ
			if (src.lngs == null)
			{
				dst.lngs = null;
			}
			else if (dst.lngs == null || src.lngs.Length != dst.lngs.Length)
			{
				dst.lngs = new long[src.lngs.Length];
			}
			if (src.lngs != null)
			{
				Array.Copy(src.lngs, dst.lngs, src.lngs.Length);
			}


			// strs プロパティ
			if (src.strs == null)
			{
				dst.strs = null;
			}
			else if (dst.strs == null || src.strs.Length != dst.strs.Length)
			{
				dst.strs = new string[src.strs.Length];
			}
			if (src.strs != null)
			{
				Array.Copy(src.strs, dst.strs, src.strs.Length);
			}


			// pros プロパティ
			if (src.pros != null)
			{
				// Nested properties are copied recursively, creating destination entries where
				// they are missing and nulling those the source lacks.
				for (int i = 0; i < src.pros.Length; ++i)
				{
					if (src.pros[i] == null)
					{
						dst.pros[i] = null;
					}
					else if (dst.pros[i] == null)
					{
						dst.pros[i] = new Property();
					}
					CopyProperty(dst.pros[i], src.pros[i]);
				}
			}
		}



		/// <summary>
		/// Property を複製する
		/// </summary>
		private void CopyProperty(Property dst, SecureProperty src)
		{
			if (dst == null && src == null)
			{
				return;
			}


			// ints プロパティ
			if (src.ints == null)
			{
				dst.ints = null;
			}
			else if (dst.ints == null || src.ints.Length != dst.ints.Length)
			{
				dst.ints = new int[src.ints.Length];
			}
			if (src.ints != null)
			{
				for (int i = 0; i < src.ints.Length; ++i)
				{
					// Each secure element is read through Get, giving plain values in the
					// destination.
					dst.ints[i] = src.ints[i].Get();
				}
			}


			// lngs プロパティ
			if (src.lngs == null)
			{
				dst.lngs = null;
			}
			else if (dst.lngs == null || src.lngs.Length != dst.lngs.Length)
			{
				dst.lngs = new long[src.lngs.Length];
			}
			if (src.lngs != null)
			{
				for (int i = 0; i < src.lngs.Length; ++i)
				{
					dst.lngs[i] = src.lngs[i].Get();
				}
			}


			// strs プロパティ
			if (src.strs == null)
			{
				dst.strs = null;
			}
			else if (dst.strs == null || src.strs.Length != dst.strs.Length)
			{
				dst.strs = new string[src.strs.Length];
			}
			if (src.strs != null)
			{
				for (int i = 0; i < src.strs.Length; ++i)
				{
					dst.strs[i] = src.strs[i].Get();
				}
			}


			// pros プロパティ
			if (src.pros != null)
			{
				for (int i = 0; i < src.pros.Length; ++i)
				{
					if (src.pros[i] == null)
					{
						dst.pros[i] = null;
					}
					else if (dst.pros[i] == null)
					{
						dst.pros[i] = new Property();
					}
					CopyProperty(dst.pros[i], src.pros[i]);
				}
			}
		}


		/// <summary>
		/// データをコピー
		/// </summary>
		private Property SetBin(Property dst, byte[][] src)
		{
			// Copies the byte-array references of src.Length slots into dst.bins.
			Array.Copy(src, dst.bins, src.Length);
			return dst;
		}
		#endregion オートセーブ
	}
}
