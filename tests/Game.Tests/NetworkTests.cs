using System.Diagnostics;
using System.Text;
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
