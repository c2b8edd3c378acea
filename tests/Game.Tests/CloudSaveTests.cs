using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The cloud save: a save is queued, compressed and uploaded to the OSS stand-in, and the game
	/// server records it with the MD5 of the uploaded object. At the next login the game downloads
	/// the recorded save into the file a load reads (MonkeyData.LoadDataFromLocal in _loadGame).
	/// </summary>
	public class CloudSaveTests
	{
		// MonkeyData compares the server's record with this digest of the uploaded save.
		[Fact]
		public void SaveDigestChangesWithTheBytesAndIsEmptyForNoSave()
		{
			byte[] save = { 1, 2, 3 };
			Assert.Equal("Uonfc331cyb83SJZevsfrA==", DataHelper.GetMD5HashFromByteArry(save));
			Assert.NotEqual(DataHelper.GetMD5HashFromByteArry(save), DataHelper.GetMD5HashFromByteArry(new byte[] { 1, 2, 4 }));
			Assert.Equal(string.Empty, DataHelper.GetMD5HashFromByteArry(null));
		}

		/// <summary>
		/// A new game saved (a redeem code's tickets make the game save) and uploaded; answers the
		/// stored object's file and the MD5 the game server recorded for it.
		/// </summary>
		internal static string[] SaveToTheCloud(string dataDir, params string[] settings)
		{
			using (GameRun g = GameRun.Start(dataDir, new List<string>(settings) { "REDEEM_CODES=GIFT1=100:3" }.ToArray()))
			{
				NetworkTests.OpenSystemWindow(g);
				NetworkTests.TapToInput(g, 170, 167);
				g.Line("GIFT1");
				g.Until(" 票劵 3枚");
				// Each save the game queues (MonkeyData.SaveData logs its slot) is uploaded in turn;
				// once every queued save is stored and recorded, the last record is that of the
				// object in the store.
				MatchCollection recorded = null;
				for (int i = 0; i < 200; i++)
				{
					g.Frames(10);
					Thread.Sleep(50);
					string log = g.Log();
					recorded = Regex.Matches(log, @"save (\S+) recorded, md5 (\S+)");
					int queued = Regex.Matches(log, "【槽位】").Count;
					if (recorded.Count > 0 && recorded.Count == queued && Regex.Matches(log, @"\[oss\] stored ").Count == queued)
					{
						break;
					}
				}
				Assert.True(recorded.Count > 0, g.Log());
				Match last = recorded[recorded.Count - 1];
				string stored = Path.Combine(dataDir, "oss", "sweets-save", last.Groups[1].Value.Replace('/', Path.DirectorySeparatorChar));
				return new string[] { stored, last.Groups[2].Value };
			}
		}

		/// <summary>
		/// Starts the game again on the data folder and waits until the save is downloaded: the
		/// local copy has the stored object's bytes.
		/// </summary>
		internal static GameRun StartAndDownload(string dataDir, string stored, params string[] settings)
		{
			string want = DataHelper.GetMD5HashFromByteArry(File.ReadAllBytes(stored));
			GameRun g = GameRun.Start(dataDir, settings);
			g.Until("つづきから");
			string local = Path.Combine(dataDir, Path.GetFileName(stored));
			Stopwatch clock = Stopwatch.StartNew();
			while (!(File.Exists(local) && DataHelper.GetMD5HashFromByteArry(File.ReadAllBytes(local)) == want) && clock.ElapsedMilliseconds < 20000)
			{
				g.Frames(5);
				Thread.Sleep(100);
			}
			Assert.True(File.Exists(local) && DataHelper.GetMD5HashFromByteArry(File.ReadAllBytes(local)) == want, "no download; host log:\n" + g.Log());
			return g;
		}

		[Fact]
		public void ContinueLoadsTheDownloadedCopyOfTheCloudSave()
		{
			string dir = GameRun.NewDataDir();
			string[] saved = SaveToTheCloud(dir);
			byte[] object_ = File.ReadAllBytes(saved[0]);
			Assert.Equal(DataHelper.GetMD5HashFromByteArry(object_), saved[1]);
			Assert.True(Assets.MonkeyScript.CompressioManager.Instance.DecompressionMemoryData(object_).Length > object_.Length);

			using (GameRun g = StartAndDownload(dir, saved[0]))
			{
				g.Tap(120, 192);
				g.Until("GameForm");
				Assert.DoesNotContain("存档加载出现错误", g.Log());
			}
		}

		/// <summary>
		/// The stored object changed after it was recorded (its MD5 no longer that of the record):
		/// the load cannot read the downloaded copy and the game ends with its save-error dialog.
		/// </summary>
		[Fact]
		public void ContinueWithAChangedCloudObjectEndsWithTheSaveError()
		{
			string dir = GameRun.NewDataDir();
			string[] saved = SaveToTheCloud(dir);
			File.WriteAllBytes(saved[0], new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
			Assert.NotEqual(saved[1], DataHelper.GetMD5HashFromByteArry(File.ReadAllBytes(saved[0])));

			using (GameRun g = StartAndDownload(dir, saved[0]))
			{
				g.Tap(120, 192);
				Assert.True(NetworkTests.WaitPrinted(g, "加载系统存档错误", 10000), g.Log());
				g.Line("1");
				Assert.True(g.HasExited(20000), "the game did not end");
			}
		}
	}
}
