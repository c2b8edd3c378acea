using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The game server: its clock is the shop's; its mail box and redeem codes, from the shop's
	/// system window; and the connection, at the title (the heartbeats run under every form), where
	/// the stand-in misbehaves after the heartbeats its GAME_SERVER_FAULT setting names and the game
	/// answers with its own dialogs.
	/// </summary>
	public class NetworkTests
	{
		/// <summary>Runs frames until the host has printed the text (a dialog); returns all it printed.</summary>
		private static string UntilPrinted(GameRun g, string text, int seconds = 60)
		{
			StringBuilder printed = new StringBuilder();
			Stopwatch clock = Stopwatch.StartNew();
			while (clock.Elapsed.TotalSeconds < seconds && !g.HasExited(0))
			{
				g.Frames(20);
				Thread.Sleep(50);
				printed.Append(g.Output()).Append('\n');
				if (printed.ToString().Contains(text))
				{
					return printed.ToString();
				}
			}
			printed.Append(g.Output());
			Assert.True(printed.ToString().Contains(text), "\"" + text + "\" never printed:\n" + printed + "\nhost log:\n" + g.Log());
			return printed.ToString();
		}

		/// <summary>New game, through the intro talks, to the shop; then the system window (soft key ｼｽﾃﾑ).</summary>
		internal static void OpenSystemWindow(GameRun g)
		{
			g.Until("はじめから");
			g.Tap(120, 162);
			string screen = g.Until("GameForm");
			for (int i = 0; i < 40 && !screen.Contains("ｼｽﾃﾑ"); i++)
			{
				g.Key(1048576);
				screen = g.Screen();
			}
			g.Tap(180, 420);
			g.Until("SubForm:90");
		}

		/// <summary>Waits, sending nothing, until the host has printed the text (a dialog or the text panel waits for its line).</summary>
		internal static bool WaitPrinted(GameRun g, string text, int ms = 3000)
		{
			StringBuilder printed = new StringBuilder();
			Stopwatch clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < ms)
			{
				printed.Append(g.Output());
				if (printed.ToString().Contains(text))
				{
					return true;
				}
				Thread.Sleep(50);
			}
			return false;
		}

		/// <summary>Taps until the text-input panel asks for its line (the next line sent is the text).</summary>
		internal static void TapToInput(GameRun g, int x, int y)
		{
			for (int tries = 0; tries < 4; tries++)
			{
				g.Tap(x, y);
				if (WaitPrinted(g, "[input]"))
				{
					return;
				}
			}
			Assert.Fail("no text input:\n" + g.Screen());
		}

		/// <summary>
		/// The shop's days are the server's: a game saved on one server day and continued on the
		/// next (this machine's clock the same) gets the login bonus of its second day.
		/// </summary>
		[Fact]
		public void ServerClockDecidesTheLoginDay()
		{
			const long day1 = 1893844800L; // 2030-01-05 12:00 UTC
			string dir = GameRun.NewDataDir();
			string[] saved = CloudSaveTests.SaveToTheCloud(dir, "GAME_SERVER_CLOCK=" + day1);
			using (GameRun g = CloudSaveTests.StartAndDownload(dir, saved[0], "GAME_SERVER_CLOCK=" + (day1 + 86400L)))
			{
				g.Tap(120, 192);
				string screen = g.Until("GameForm");
				for (int i = 0; i < 30 && !screen.Contains("通算"); i++)
				{
					g.Key(1048576);
					screen = g.Screen();
				}
				Assert.Contains("通算2日目", screen);
			}
		}

		/// <summary>
		/// ClockTime takes the server time of each heartbeat, but re-bases only when the running
		/// clock is off by more than the allowance, so heartbeats do not make it jump back.
		/// </summary>
		[Fact]
		public void ClockFollowsTheServerBeyondTheAllowance()
		{
			const long t = 1893844800000L;
			bririlin.unity.util.ClockTime.SetTime(t, 10);
			Assert.InRange(bririlin.unity.util.ClockTime.GetTime(), t, t + 5000);
			bririlin.unity.util.ClockTime.SetTime(t - 8000, 10);
			Assert.InRange(bririlin.unity.util.ClockTime.GetTime(), t, t + 5000);
			bririlin.unity.util.ClockTime.SetTime(t + 60000, 10);
			Assert.InRange(bririlin.unity.util.ClockTime.GetTime(), t + 60000, t + 65000);
		}

		/// <summary>A mail in the box (the stand-in puts it there at the start) gives its tickets, once.</summary>
		[Fact]
		public void MailAttachmentGivesTicketsOnce()
		{
			using (GameRun g = GameRun.Start(null, "GAME_SERVER_MAIL=お詫び|チケットをどうぞ|100:5"))
			{
				OpenSystemWindow(g);
				g.Tap(70, 251);
				g.Tap(70, 251);
				string box = g.Until("SubForm:122");
				Assert.Contains("お詫び", box);
				Assert.Contains("票券:5", box);
				int tickets = ShopTests.Saved.Read(g.DataDir).Tickets;
				g.Tap(70, 144);
				g.Until(" 票券 5张");
				// The game gives the tickets, saves, and tells the server so: the mail loses them.
				for (int i = 0; i < 50 && !g.Log().Contains("attachments taken"); i++)
				{
					g.Frames(10);
					Thread.Sleep(50);
				}
				Assert.Matches(@"\[game server\] mail \d+: attachments taken", g.Log());
				g.Frames(20);
				Assert.Equal(tickets + 5, ShopTests.Saved.Read(g.DataDir).Tickets);
				// 了解 closes the dialog onto the mail list: the tap does not open the mail again.
				g.Tap(120, 240);
				for (int i = 0; i < 10; i++)
				{
					g.Frames(10);
					Thread.Sleep(50);
				}
				string list = g.Screen();
				Assert.Equal("form 2: SubForm:122", GameRun.Top(list));
				Assert.DoesNotContain("领取附件失败", list);
			}
		}

		/// <summary>
		/// A code the server knows gives its tickets once; used again the server refuses it. An
		/// empty code is not sent: the panel asks for one.
		/// </summary>
		[Fact]
		public void RedeemCodeGivesTicketsOnce()
		{
			using (GameRun g = GameRun.Start(null, "REDEEM_CODES=GIFT1=100:3"))
			{
				OpenSystemWindow(g);
				TapToInput(g, 170, 167);
				g.Line("GIFT1");
				g.Until(" 票劵 3枚");
				g.Tap(120, 240);
				TapToInput(g, 170, 167);
				g.Line("");
				Assert.True(WaitPrinted(g, "入力して下さい"), g.Log());
				g.Line("1");
				Assert.True(WaitPrinted(g, "[input]"), g.Log());
				g.Line("GIFT1");
				g.Until("无效兑换码");
				MatchCollection asked = Regex.Matches(g.Log(), @"\[game server\] redeem code ""(.*)"": (\d+)");
				Assert.Equal(2, asked.Count);
				Assert.Equal("GIFT1", asked[1].Groups[1].Value);
				Assert.Equal("30031", asked[1].Groups[2].Value);
			}
		}

		[Fact]
		public void ServerGoneShowsTheNetworkDialogAndTheReconnectForm()
		{
			using (GameRun g = GameRun.Start(null, "GAME_SERVER_FAULT=down@1"))
			{
				g.Until("TitleForm");
				UntilPrinted(g, "网络链接断开");
				g.Line("1");
				string screen = g.Until("SubForm:124");
				Assert.Contains("通信中", screen);
				Assert.Contains("[Reconnect:]The connect request is failed.", g.Log());
				Assert.DoesNotContain("DivideByZeroException", g.Log());
			}
		}

		[Fact]
		public void KickOutEndsTheGameWithItsDialog()
		{
			using (GameRun g = GameRun.Start(null, "GAME_SERVER_FAULT=kick@1"))
			{
				g.Until("TitleForm");
				UntilPrinted(g, "已被踢出服务器");
				g.Line("1");
				Assert.True(g.HasExited(20000), "the game did not end");
			}
		}

		/// <summary>
		/// Heartbeats unanswered: the game reconnects after three of them, and when the answers still
		/// do not come it ends with the wait-time-out dialog.
		/// </summary>
		[Fact]
		public void HeartbeatLossReconnectsThenEndsTheGame()
		{
			using (GameRun g = GameRun.Start(null, "GAME_SERVER_FAULT=mute@1"))
			{
				g.Until("TitleForm");
				UntilPrinted(g, "等待时间超时");
				g.Line("1");
				Assert.True(g.HasExited(20000), "the game did not end");
				Assert.Contains("Reconnect the game server successful.", g.Log());
			}
		}
	}
}
