using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The connection to the game server, played at the title (the login and the heartbeats run
	/// under every form): the stand-in server misbehaves after the heartbeats its GAME_SERVER_FAULT
	/// setting names, and the game answers with its own dialogs.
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
				g.Tap(70, 144);
				g.Until(" 票券 5张");
				// The game gives the tickets, saves, and tells the server so: the mail loses them.
				for (int i = 0; i < 50 && !g.Log().Contains("attachments taken"); i++)
				{
					g.Frames(10);
					Thread.Sleep(50);
				}
				Assert.Matches(@"\[game server\] mail \d+: attachments taken", g.Log());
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
