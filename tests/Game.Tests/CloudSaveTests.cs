using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using bririlin.unity.util;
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
		/// A new game saved (a redeem code's tickets make the game save, then the menu twice in a
		/// row) and uploaded, every save recorded; answers the stored object's file and the MD5 the
		/// game server recorded for it.
		/// </summary>
		internal static string[] SaveToTheCloud(string dataDir, params string[] settings)
		{
			using (GameRun g = GameRun.Start(dataDir, new List<string>(settings) { "REDEEM_CODES=GIFT1=100:3" }.ToArray()))
			{
				NetworkTests.OpenSystemWindow(g);
				NetworkTests.TapToInput(g, 170, 167);
				g.Line("GIFT1");
				g.Until(" 票劵 3枚");
				g.Tap(120, 240);
				g.Tap(180, 420);
				g.Frames(10);
				CreationTests.SaveNow(g);
				CreationTests.SaveNow(g);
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
				Assert.True(recorded.Count >= 3, g.Log());
				Assert.Equal(Regex.Matches(g.Log(), "【槽位】").Count, recorded.Count);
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

			// the app's data cleared (a reinstall): the device keeps its id, the servers their records
			foreach (string entry in Directory.GetFileSystemEntries(dir))
			{
				string name = Path.GetFileName(entry);
				if (name != "device_id" && name != "game-server" && name != "oss")
				{
					if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
				}
			}
			using (GameRun g = StartAndDownload(dir, saved[0]))
			{
				g.Tap(120, 192);
				string s = g.Until("GameForm");
				Assert.DoesNotContain("存档加载出现错误", g.Log());
				// the shop of the cloud save (its name, money, tickets and date), saved again
				for (int i = 0; i < 10 && GameRun.Top(s).Contains("SubForm"); i++)
				{
					g.Tap(180, 420);
					s = g.Screen();
				}
				Property save = new Property();
				save.Load(Assets.MonkeyScript.CompressioManager.Instance.DecompressionMemoryData(object_));
				ShopTests.Saved cloud = ShopTests.Saved.Of(save);
				ShopTests.Saved shop = CreationTests.SaveNow(g);
				Assert.Equal(3, cloud.Tickets);
				Assert.Equal((cloud.Name, cloud.Money, cloud.Tickets, cloud.Ints[1], cloud.Ints[2], cloud.Ints[3]), (shop.Name, shop.Money, shop.Tickets, shop.Ints[1], shop.Ints[2], shop.Ints[3]));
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
