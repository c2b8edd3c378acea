using System;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The online and paid services, played from the title on a new game: billing (always unpaid),
	/// the rewarded videos (the channel SDK reports a finished view), the install bonus, the WeChat
	/// picture, friends, other shops, the ranking and the version check.
	/// </summary>
	public class ServicesTests
	{
		private const int SOFT_LEFT_X = 60;
		private const int SOFT_RIGHT_X = 180;
		private const int SOFT_Y = 420;

		/// <summary>Title → new game; taps through the intro talks up to the weekly-bonus window.</summary>
		private static string NewGame(GameRun g)
		{
			g.Until("TitleForm");
			g.Tap(120, 160);
			for (int i = 0; i < 200; i++)
			{
				g.Frames(5);
				string s = g.Screen();
				if (s.Contains("SubForm:107"))
				{
					return s;
				}
				if (s.Contains("form 1:"))
				{
					g.Tap(120, 200);
				}
				Thread.Sleep(50);
			}
			throw new Xunit.Sdk.XunitException("no weekly bonus window; host log:\n" + g.Log());
		}

		/// <summary>Closes what stands over the shop screen (talks, events, menus) until it is alone.</summary>
		private static void ToShop(GameRun g)
		{
			for (int i = 0; i < 60; i++)
			{
				g.Frames(5);
				string s = g.Screen();
				if (!s.Contains("form 1:") && s.Contains("| ｼｽﾃﾑ |"))
				{
					return;
				}
				if (s.Contains("form 1:") && !s.Contains("SubForm:107"))
				{
					g.Tap(120, 200);
				}
				else
				{
					g.Tap(SOFT_RIGHT_X, SOFT_Y);
				}
			}
			throw new Xunit.Sdk.XunitException("the shop screen never came back; host log:\n" + g.Log());
		}

		/// <summary>From the bare shop screen runs the action until the screen shows expect (an event may take a tap).</summary>
		private static string FromShop(GameRun g, Action action, string expect)
		{
			string s = string.Empty;
			for (int i = 0; i < 5; i++)
			{
				ToShop(g);
				action();
				g.Frames(5);
				s = g.Screen();
				if (s.Contains(expect))
				{
					return s;
				}
			}
			throw new Xunit.Sdk.XunitException("\"" + expect + "\" never shown; last screen:\n" + s + "\nhost log:\n" + g.Log());
		}

		/// <summary>Opens the bottom tab (0-4) and taps a point of it.</summary>
		private static void TabTap(GameRun g, int tab, int x, int y)
		{
			g.Tap(tab * 48 + 24, 370);
			g.Frames(20);
			g.Tap(x, y);
		}

		/// <summary>Number of digits the ticket counter shows (with a bottom tab open; right-aligned at x 179).</summary>
		private static int TicketDigits(string screen)
		{
			return Regex.Matches(screen, @"^image 1[0-7]\d,30 16x16 resCom:93 ", RegexOptions.Multiline).Count;
		}

		/// <summary>
		/// The ticket shop (bottom tab 4, type 91 → BillingForm 2), the gift bags (touch 41 → type 123
		/// page 0, the value pack → BillingForm 3) and the VIP membership (the crown, touch 45 → type
		/// 123 page 1 → BillingForm 3): each purchase is asked of billing, answered unpaid and
		/// reported; no ticket comes in.
		/// </summary>
		[Fact]
		public void TicketShopGiftBagAndVipEndUnpaid()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				FromShop(g, () => { TabTap(g, 4, 200, 333); g.Tap(200, 333); }, "BillingForm:2");
				g.Tap(100, 163);
				Assert.Contains("購入できませんでした。", g.Until("BillingForm:2"));
				g.Tap(SOFT_LEFT_X, SOFT_Y);

				Assert.Contains("六元礼包", FromShop(g, () => TabTap(g, 4, 200, 70), "SubForm:123"));
				g.Tap(120, 260);
				Assert.Contains("超值礼包", g.Until("BillingForm:3"));
				g.Tap(100, 213);
				Assert.Contains("購入できませんでした。", g.Until("BillingForm:3"));
				g.Tap(SOFT_LEFT_X, SOFT_Y);
				Assert.Contains("黄金会员", FromShop(g, () => g.Tap(132, 8), "SubForm:123"));
				g.Tap(120, 260);
				Assert.Contains("黄金会员", g.Until("BillingForm:3"));
				g.Tap(100, 213);
				Assert.Contains("購入できませんでした。", g.Until("BillingForm:3"));
				g.Tap(SOFT_LEFT_X, SOFT_Y);

				Assert.Equal(1, TicketDigits(FromShop(g, () => g.Tap(216, 370), "resCom:93")));
				string log = g.Log();
				Assert.Contains("billing: ticket_10_case0 not paid", log);
				Assert.Contains("billing: cz_off_case0 not paid", log);
				Assert.Contains("billing: vip not paid", log);
			}
		}

		/// <summary>
		/// The rewarded video for a ticket (the shop screen's left soft key): the SDK reports the view
		/// finished, the ticket is granted, and a second view is refused with the cool-down left.
		/// </summary>
		[Fact]
		public void RewardedVideoForATicketGrantsItAndStartsItsCoolDown()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				FromShop(g, () => g.Tap(SOFT_LEFT_X, SOFT_Y), "获得奖励 票券 + 1 ！");
				string again = FromShop(g, () => g.Tap(SOFT_LEFT_X, SOFT_Y), "剩余刷新时间");
				Assert.Matches("剩余刷新时间(9分5\\d|10分0)秒", again);
			}
		}

		/// <summary>
		/// The install bonus from the weekly-bonus window: the assistant explains it, the bonus flow
		/// runs, the partner app is absent and the game says so.
		/// </summary>
		[Fact]
		public void InstallBonusFromTheWeeklyWindowFindsNoPartnerApp()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				g.Tap(SOFT_LEFT_X, SOFT_Y);
				string s = g.Until("SubForm:119");
				Assert.Contains("無料のゲーム", s);
				for (int i = 0; i < 20 && !s.Contains("InstallForm:1"); i++)
				{
					g.Tap(120, 200);
					s = g.Until("form 5:");
				}
				Assert.Contains("ボーナスのアプリが見つかりませ", g.Until("InstallForm:1"));
			}
		}

		/// <summary>The WeChat button of the shop screen (touch 40) shows the picture; a touch on it closes it.</summary>
		[Fact]
		public void WeChatPictureShowsAndCloses()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				FromShop(g, () => TabTap(g, 0, 207, 121), "shown: WeiXinBg");
				g.Tap(120, 200);
				g.Frames(10);
				string s = g.Screen();
				Assert.DoesNotContain("shown: WeiXinBg", s);
				Assert.Contains("form 0: GameForm", s);
			}
		}
	}
}
