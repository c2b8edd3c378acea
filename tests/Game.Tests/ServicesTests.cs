using System;
using System.Buffers.Binary;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using bririlin.unity.util;
using data;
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
				if (s.Contains("| 戻る |"))
				{
					g.Tap(SOFT_RIGHT_X, SOFT_Y);
				}
				else
				{
					g.Tap(120, 200);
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

		private const int KEY_DOWN = 19;
		private const int KEY_OK = 20;
		private const int KEY_LEFT = 16;
		private const int KEY_RIGHT = 18;

		/// <summary>From the shop screen: system window (soft ｼｽﾃﾑ) → オプション (a first touch picks the row) → the system menu (type 4), settled (it takes no key while it slides in).</summary>
		private static void SystemMenu(GameRun g)
		{
			FromShop(g, () => g.Tap(SOFT_RIGHT_X, SOFT_Y), "SubForm:90");
			for (int i = 0; i < 5; i++)
			{
				g.Tap(70, 165);
				g.Frames(5);
				if (g.Screen().Contains("SubForm:4"))
				{
					g.Frames(30);
					return;
				}
			}
			g.Until("SubForm:4", 1);
		}

		/// <summary>In the settled system menu, moves down n rows and chooses the row.</summary>
		private static void SystemMenuRow(GameRun g, int n)
		{
			for (int i = 0; i < n; i++)
			{
				g.Key(KEY_DOWN);
				g.Frames(10);
			}
			g.Key(KEY_OK);
		}

		/// <summary>
		/// Runs frames until the host prints a dialog or text panel with the text (one shown after a
		/// thread's work, so no other input line may come first) and answers it (a dialog's first
		/// button by default).
		/// </summary>
		private static void AnswerDialog(GameRun g, string text, string answer = "1")
		{
			string printed = string.Empty;
			for (int i = 0; i < 300 && !printed.Contains(text); i++)
			{
				g.Frames(5);
				Thread.Sleep(100);
				printed += g.Output();
			}
			Assert.True(printed.Contains(text), "\"" + text + "\" never printed:\n" + printed + "\nhost log:\n" + g.Log());
			g.Line(answer);
		}

		/// <summary>From the shop screen: フレンド registers the friend name ちよ子; answers the player's friend id.</summary>
		private static string RegisterFriendName(GameRun g)
		{
			SystemMenu(g);
			g.Key(KEY_OK);
			g.Line("ちよ子");
			return Regex.Match(g.Until("FriendForm:2"), @"あなたのID: (\d+)").Groups[1].Value;
		}

		/// <summary>From the friend menu (FriendForm 2): out to the shop, フレンド again, the first request (申請中) approved.</summary>
		private static void ApproveFirstRequest(GameRun g)
		{
			g.Tap(SOFT_LEFT_X, SOFT_Y);
			SystemMenu(g);
			g.Key(KEY_OK);
			g.Until("申請中");
			ApproveRequest(g);
		}

		/// <summary>The request on the chosen row approved, back on the friend menu.</summary>
		private static void ApproveRequest(GameRun g)
		{
			g.Key(KEY_OK);
			g.Until("FriendForm:4");
			g.Key(KEY_OK);
			AnswerDialog(g, "フレンドになりました。");
			g.Tap(SOFT_LEFT_X, SOFT_Y);
			g.Until("FriendForm:2");
		}

		/// <summary>A request to the friend stand-in server, as another player would send it.</summary>
		private static string Friend(GameRun g, string cgi)
		{
			return Site(g, "friend/" + cgi);
		}

		/// <summary>A request to a CGI under the site root of the friend and game-data stand-ins.</summary>
		private static string Site(GameRun g, string cgi)
		{
			Match m = Regex.Match(g.Log(), @"\[friend server\] listening on (\S+)");
			Assert.True(m.Success, "no friend server in the log");
			using (HttpClient client = new HttpClient())
			{
				return client.GetStringAsync(m.Groups[1].Value + cgi).Result;
			}
		}

		/// <summary>
		/// Another player, as its game would act: logs in to the game-data service (a new friend
		/// id), registers its name with the friend service and uploads its shop (record 0 as
		/// MatchForm.Run writes it: its look, its hall-of-fame points, its recommended recipe and its
		/// interior, written with the game's own classes); answers its friend id.
		/// </summary>
		private static string FriendWithAShop(GameRun g, string name, string shop, Sweets recipe)
		{
			string id = Site(g, "service/login.php?gm=91&uid=&regist=1").Split(',')[0];
			Friend(g, "regist_friend.php?uid=" + id + "&name=" + Uri.EscapeDataString(name) + "&m=300");
			java.io.ByteArrayOutputStream look = new java.io.ByteArrayOutputStream();
			StreamUtil.WriteShort(look, 1);
			StreamUtil.WriteShort(look, 1);
			StreamUtil.WriteShort(look, 1);
			StreamUtil.WriteInt(look, 0);
			recipe.Serialize(look);
			for (int i = 0; i < 8; i++)
			{
				StreamUtil.WriteByte(look, 0);
			}
			GameDataRecord record = new GameDataRecord(int.Parse(id), 0, true);
			record.Add("v0", 0L);
			record.Add("s0", shop);
			record.Add("d1", look.ToByteArray());
			record.Add("is_alive", 1L);
			java.io.ByteArrayOutputStream data = new java.io.ByteArrayOutputStream();
			StreamUtil.WriteInt(data, 1);
			record.Write(data, int.Parse(id));
			Site(g, "service/gamedata.php?gm=91&uid=" + id + "&data=" + Uri.EscapeDataString(Convert.ToBase64String(data.ToByteArray())));
			return id;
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
		/// finished, the ticket is granted, and a second view is refused with the cool-down left. The
		/// video for creation points is refused while they are full (a new game's are).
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
				// The video for creation points (touch 39 over an open tab) is refused while they are full.
				FromShop(g, () => TabTap(g, 0, 95, 36), "当前创作力已满");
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
				// three talks first, then the install bonus's own talk, which opens the bonus
				string s = g.Until("ここでは");
				for (int i = 0; i < 20 && !GameRun.Top(s).EndsWith("SubForm:119"); i++)
				{
					g.Frames(20);
					g.Tap(120, 200);
					s = g.Screen();
				}
				s = g.Until("無料のゲーム");
				Assert.EndsWith("SubForm:119", GameRun.Top(s));
				for (int i = 0; i < 20 && !GameRun.Top(s).Contains("InstallForm"); i++)
				{
					g.Frames(20);
					g.Tap(120, 200);
					s = g.Screen();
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
		/// <summary>
		/// Friends (system menu → フレンド): the player registers a friend name and sees its ID; a
		/// player asking to be friends is approved, one asking while the list is open refused; a
		/// player searched by ID is asked; an unknown ID is not found. The other players act through the friend server, as their games would.
		/// </summary>
		[Fact]
		public void FriendsRegisterApproveSearchAndApply()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				string me = RegisterFriendName(g);
				Assert.NotEqual(string.Empty, me);
				Friend(g, "regist_friend.php?uid=700001&name=%E3%81%BF%E3%82%8B%E3%81%8F&m=30");
				Friend(g, "friend_apply.php?uid=700001&friendid=" + me + "&max=30");
				Friend(g, "regist_friend.php?uid=700002&name=%E3%81%93%E3%81%93%E3%81%82&m=10");

				g.Tap(SOFT_LEFT_X, SOFT_Y);
				SystemMenu(g);
				g.Key(KEY_OK);
				string s = g.Until("申請中");
				Assert.Contains("みるく", s);
				// a request that comes while the list is open
				Friend(g, "regist_friend.php?uid=700003&name=%E3%81%B7%E3%82%8A%E3%82%93&m=10");
				Friend(g, "friend_apply.php?uid=700003&friendid=" + me + "&max=30");
				g.Key(KEY_OK);
				Assert.Contains("フレンド申請が来ています", g.Until("FriendForm:4"));
				g.Key(KEY_OK);
				AnswerDialog(g, "フレンドになりました。");
				Assert.StartsWith(me + "|" + Uri.EscapeDataString("ちよ子") + "|3|", Friend(g, "friend_get.php?uid=700001"));

				// back on the list, read again: the new request comes first; refused, it leaves the list
				g.Tap(SOFT_LEFT_X, SOFT_Y);
				Assert.Contains("ぷりん", g.Until("FriendForm:2"));
				g.Key(KEY_OK);
				g.Until("FriendForm:4");
				g.Key(KEY_LEFT);
				AnswerDialog(g, "申請を断りました。");
				Assert.DoesNotContain("ぷりん", g.Until("FriendForm:2"));
				g.Key(KEY_DOWN);
				g.Key(KEY_OK);
				g.Line("700002");
				Assert.Contains("ここあ", g.Until("OK:フレンド申請"));
				g.Key(KEY_OK);
				AnswerDialog(g, "フレンド申請をしました。");
				g.Until("承認を待っています。");
				Assert.StartsWith(me + "|" + Uri.EscapeDataString("ちよ子") + "|1|", Friend(g, "friend_get.php?uid=700002"));

				g.Tap(SOFT_LEFT_X, SOFT_Y);
				g.Until("FriendForm:2");
				g.Key(KEY_OK);
				g.Line("799999");
				AnswerDialog(g, "見つかりませんでした。");
				g.Until("FriendForm:2");
			}
		}
		/// <summary>
		/// Other shops (system menu → 他の店舗, MatchForm 0) uploads the player's shop and lists the
		/// friends' shops (none yet); the high-score ranking (system menu → ハイスコア, RankForm) then
		/// ranks the uploaded shop first.
		/// </summary>
		[Fact]
		public void OtherShopsUploadTheShopAndTheRankingRanksIt()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				SystemMenu(g);
				SystemMenuRow(g, 1);
				Assert.Contains("ﾌﾚﾝﾄﾞ募集中", g.Until("ﾌﾚﾝﾄﾞのお店情報"));
				g.Tap(SOFT_RIGHT_X, SOFT_Y);
				SystemMenu(g);
				SystemMenuRow(g, 5);
				string s = g.Until("位");
				Assert.Contains("RankForm", s);
				Assert.Contains("\"1位\"", s);
				Assert.DoesNotContain("まだ記録がありません", s);
				// the uploaded shop record is of this product, with the money as a number
				Assert.Matches(new Regex(@"record \d+/\d+ of product 91 written:.* s1=\d+,\d+,\d+,\d+ "), g.Log());
			}
		}

		/// <summary>
		/// The version check (type 121) before the friend list of the system window: with the
		/// service's newest version the list opens; with a newer one the game asks to restart, and
		/// "later" opens the list all the same.
		/// </summary>
		[Fact]
		public void VersionCheckOpensTheFriendListOrAsksToRestart()
		{
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				FromShop(g, () => g.Tap(SOFT_RIGHT_X, SOFT_Y), "SubForm:90");
				g.Tap(170, 192);
				g.Tap(170, 192);
				AnswerDialog(g, "[input] フレンド名", "ちよ子");
				g.Until("FriendForm:2");
			}
			using (GameRun g = GameRun.Start(null, "SERVICE_NEWEST_VERSION=99999"))
			{
				NewGame(g);
				FromShop(g, () => g.Tap(SOFT_RIGHT_X, SOFT_Y), "SubForm:90");
				g.Tap(170, 192);
				g.Tap(170, 192);
				Assert.Contains("最新版があります", g.Until("アプリ終了"));
				g.Key(KEY_OK);
				AnswerDialog(g, "[input] フレンド名", "ちよ子");
				g.Until("FriendForm:2");
				Assert.False(g.HasExited(0));
			}
		}

		/// <summary>
		/// The decoration-star video: on a renovation part's picker (the dendou's shop row opens
		/// the shop, whose renovation item starts the renovation) the star banner plays a rewarded
		/// video. The third star delivers that part's decoration and the banner goes; another
		/// part's first star is granted and its next video waits for the cool-down. The save is
		/// prepared: the shop row shown (ints[77], set in year 1 month 8), the renovation item in
		/// stock (bins[21]) and two roof stars (ints[195]).
		/// </summary>
		[Fact]
		public void DecorationStarVideoGrantsStarsAndTheThirdDeliversTheDecoration()
		{
			using (GameRun g = CreationTests.Prepared(p => { p.ints[77] = 1; p.bins[21][4 + 1] = 1; p.ints[195] = 2; }))
			{
				ToShop(g);
				TabTap(g, 4, 200, 310);
				g.Tap(200, 310);
				// the shop's greeting first, then its goods (type 15)
				g.Until("本日は何をお求めですか");
				g.Frames(20);
				g.Key(KEY_OK);
				g.Frames(5);
				string shop = g.Screen();
				Assert.True(GameRun.Top(shop).EndsWith("SubForm:15"), shop);
				g.Tap(100, 167);
				g.Tap(100, 167);
				for (int i = 0; i < 20 && !g.Screen().Contains("soft keys: 改装"); i++)
				{
					g.Tap(120, 200);
					g.Frames(10);
				}
				// the roof: the third star delivers the second roof; no banner after it
				g.Tap(30, 345);
				g.Tap(30, 345);
				Assert.Contains("resCom:400", g.Until("SubForm:78"));
				g.Tap(120, 88);
				g.Until("观看3次视频，装扮收集累计3颗星,");
				g.Tap(120, 240);
				g.Frames(10);
				g.Tap(30, 345);
				g.Tap(30, 345);
				Assert.DoesNotContain("resCom:400", g.Until("屋根 1/2"));
				g.Tap(SOFT_RIGHT_X, SOFT_Y);
				g.Frames(10);
				// the eaves: a first star, then the cool-down
				g.Tap(85, 345);
				g.Tap(85, 345);
				g.Until("SubForm:79");
				g.Tap(120, 88);
				g.Until("观看1次视频，装扮收集累计1颗星");
				g.Tap(120, 240);
				g.Frames(10);
				g.Tap(85, 345);
				g.Tap(85, 345);
				g.Until("SubForm:79");
				g.Tap(120, 88);
				Assert.Matches("剩余刷新时间(9分5\\d|10分0)秒", g.Until("剩余刷新时间"));
			}
		}

		/// <summary>
		/// A friend's recipe bought for medals in other shops (MatchForm 0): a player with a shop
		/// (its recommended recipe a jumbo parfait) and one with none yet ask to be friends and are
		/// approved; other shops shows the first's shop, the second's place waiting for its shop
		/// and then an empty place. The first's recipe is bought: 70 medals paid (10 for the lowest
		/// popularity rank, 60 for the parfait as its main material) of the 100 the prepared save
		/// holds, the recipe in the box with the friend's name. A second purchase, with 30 medals
		/// left, is refused.
		/// </summary>
		[Fact]
		public void FriendsRecipeIsBoughtForMedalsAndRefusedWhenTheyRunShort()
		{
			using (GameRun g = CreationTests.Prepared(p => BinaryPrimitives.WriteInt32BigEndian(p.bins[97].AsSpan(8), 100)))
			{
				ToShop(g);
				string me = RegisterFriendName(g);
				Sweets recipe = new Sweets();
				recipe.name_ = "みるくのジャンボパフェ";
				recipe.haveMaterial_.AddElement(new Material(123));
				recipe.haveMaterial_.AddElement(new Material(53));
				recipe.recipeAvailable_ = true;
				string friend = FriendWithAShop(g, "みるく", "みるく堂", recipe);
				Friend(g, "friend_apply.php?uid=" + friend + "&friendid=" + me + "&max=30");
				// a second friend has no shop yet
				string second = Site(g, "service/login.php?gm=91&uid=&regist=1").Split(',')[0];
				Friend(g, "regist_friend.php?uid=" + second + "&name=" + Uri.EscapeDataString("ここあ") + "&m=10");
				Friend(g, "friend_apply.php?uid=" + second + "&friendid=" + me + "&max=30");
				ApproveFirstRequest(g);
				ApproveRequest(g);
				g.Tap(SOFT_LEFT_X, SOFT_Y);
				SystemMenu(g);
				SystemMenuRow(g, 1);
				string shop = g.Until("みるくのジャンボパフェ");
				// the next page: the friend with no shop yet; then an empty place
				g.Key(KEY_RIGHT);
				string next = g.Until("2/10");
				Assert.Contains("ここあさんのお店", next);
				Assert.Contains("ここにレシピが表示されるよ", next);
				g.Key(KEY_RIGHT);
				Assert.Contains("ﾌﾚﾝﾄﾞ募集中", g.Until("3/10"));
				g.Key(KEY_LEFT);
				g.Key(KEY_LEFT);
				g.Until("1/10");
				Assert.Contains("\"みるく堂\"", shop);
				Assert.Contains("24,308 84x12 #000000 \"　　　　で購入\"", shop);
				g.Tap(60, 313);
				g.Tap(60, 313);
				g.Until("このﾚｼﾋﾟを購入しますか？");
				g.Tap(88, 240);
				g.Until("購入しました!!");
				for (int i = 0; i < 10 && g.Screen().Contains("会話ウィンドウ"); i++)
				{
					g.Tap(120, 200);
					g.Frames(10);
				}
				g.Tap(60, 313);
				g.Tap(60, 313);
				g.Until("満足ﾒﾀﾞﾙが足りません…");
				g.Tap(120, 200);
				g.Frames(10);
				g.Tap(SOFT_RIGHT_X, SOFT_Y);
				ToShop(g);
				g.Tap(24, 370);
				g.Until("soft keys: ｾｰﾌﾞ");
				g.Tap(SOFT_LEFT_X, SOFT_Y);
				g.Until("ゲームセーブ完了");
				ShopTests.Saved saved = ShopTests.Saved.Read(g.DataDir);
				Assert.Equal(30, saved.Medals);
				// bins[10]: the recipe box, each recipe as Sweets.Serialize writes it
				string box = System.Text.Encoding.UTF8.GetString(saved.Bins[10]);
				Assert.Contains("みるくのジャンボパフェ", box);
				Assert.Contains("みるく堂", box);
			}
		}

		/// <summary>
		/// A friend visits the shop: a friend with a shop and a look is approved and read by other
		/// shops into its friend place (customer 75), which then comes as other customers come, in
		/// the friend's look and name. A game saved with the friend in the shop and continued on a
		/// host started again on the same data folder is without it until other shops reads the
		/// friends again, with no ｴﾗｰ dialog; フレンド still lists the friend.
		/// </summary>
		[Fact]
		public void AFriendReadByOtherShopsComesToTheShop()
		{
			string dir;
			using (GameRun g = GameRun.Start())
			{
				NewGame(g);
				// the first customers come (one new-customer window for them all)
				ToShop(g);
				g.Until("新しいお客さんが来るようになり");
				string me = RegisterFriendName(g);
				Sweets recipe = new Sweets();
				recipe.name_ = "みるくのパフェ";
				string friend = FriendWithAShop(g, "みるく", "みるく堂", recipe);
				Friend(g, "friend_apply.php?uid=" + friend + "&friendid=" + me + "&max=30");
				ApproveFirstRequest(g);
				g.Tap(SOFT_LEFT_X, SOFT_Y);
				SystemMenu(g);
				SystemMenuRow(g, 1);
				g.Until("みるく堂");
				g.Tap(SOFT_RIGHT_X, SOFT_Y);
				// the system window, then the talks, closed until the friend's window comes
				string s = g.Screen();
				for (int i = 0; i < 40 && !s.Contains("新しいお客さんが来るようになり"); i++)
				{
					if (s.Contains("form 1:"))
					{
						g.Tap(s.Contains("| 戻る |") ? SOFT_RIGHT_X : 120, s.Contains("| 戻る |") ? SOFT_Y : 200);
					}
					g.Frames(60);
					s = g.Screen();
				}
				// drawn with the friend's look (FriendWithAShop's 1, 1, 1); in the customer list
				// (system window → お客一覧) it is the last page, with its name and the friend mark
				Assert.Contains("resHead:1 ", s);
				FromShop(g, () => g.Tap(SOFT_RIGHT_X, SOFT_Y), "SubForm:90");
				g.Pick(170, 138);
				g.Key(KEY_LEFT);
				s = g.Screen();
				Assert.Contains("\"みるく\"", s);
				Assert.Contains("resCom:265", s);
				Assert.DoesNotContain("ｴﾗｰ", g.Output());
				// saved while the friend walks in the shop and continued: the friend, not read again,
				// has left, and the game runs on
				g.Tap(SOFT_RIGHT_X, SOFT_Y);
				ToShop(g);
				for (int i = 0; i < 40 && !g.Screen().Contains("resHead:1 "); i++)
				{
					g.Frames(10);
				}
				CreationTests.SaveToTheCloud(g);
				dir = g.DataDir;
			}
			using (GameRun g = CreationTests.Continue(dir, DateTimeOffset.UtcNow.ToUnixTimeSeconds()))
			{
				g.Frames(600);
				FromShop(g, () => g.Tap(SOFT_RIGHT_X, SOFT_Y), "SubForm:90");
				g.Pick(170, 138);
				g.Key(KEY_LEFT);
				Assert.DoesNotContain("resCom:265", g.Screen());
				Assert.DoesNotContain("ｴﾗｰ", g.Output());
				// the friend service, started again on the same data folder, still has the friend
				g.Tap(SOFT_RIGHT_X, SOFT_Y);
				SystemMenu(g);
				g.Key(KEY_OK);
				g.Until("みるく");
			}
		}
	}
}
