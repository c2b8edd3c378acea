/*
 * Runs the shop's main play screen: Init prepares shared character graphics, the first-run shop
 * layout, the off-screen game buffer and one-time grants, and then settles purchased premium
 * tickets against a stored total. The offscreen buffer calls GameScreenLayout for its size,
 * StaticRender to clear the depth-sorted object list, and RenderGameScreen to queue shelves,
 * customers, clerks and effects into that list, sort them, draw them and then draw weather and
 * overlays on top. Update holds the save lock around _update, which enforces the minors' play-time
 * limit, checks server time, handles login and weekly bonuses, queues hint dialogs and runs one,
 * two or fifty game steps per frame. State is shared through fields of this partial class and
 * through the AppData singleton and its save slots.
 */
using System;
using System.Linq;
using bririlin.common.cfg;
using bririlin.unity.io;
using bririlin.unity.util;
using bririlin.unity.ui;
using form;
using main;
using data;
using game;
using cfg;
using surface;
using java.lang;
using static MonkeyGameLog;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		public override string ToString ()
		{
			// Shows the current screen state so logs and debuggers can tell which mode the form is
			// in.
			return "GameForm:" + state_;
		}

		public override bool Init ()
        {
            // The base form is set up first because the dialogs pushed below depend on it.
            base.Init();

            // A pending settlement form is pushed before any loading, so it sits above this
            // screen.
            if (system.billing.MyBilling.ExistFundSettlement())
            {
                Push(new ext.billing.form.FundSettlementForm());
            }

            try
            {
                // Any earlier managers are disposed before being replaced, so calling Init again
                // does not keep two copies of the character graphics loaded.
                if (AppData.resHead_ != null)
                {
                    AppData.resHead_.Dispose();
                }
                AppData.resHead_ = new ResourceManager();
                AppData.resHead_.Load(RecordStore.ReadRecord(1, 2), 3);

                if (AppData.resBodyUpper_ != null)
                {
                    AppData.resBodyUpper_.Dispose();
                }
                AppData.resBodyUpper_ = new ResourceManager();
                AppData.resBodyUpper_.Load(RecordStore.ReadRecord(1, 4), 3);
            }
            catch (Exception e)
            {
                if (Config.DEBUG)
                {
                    Dialog dialog5 = new Dialog(0, "ｴﾗｰ");
                    dialog5.SetText("GameForm.init():リソース読込失敗");
                    dialog5.Show();
                }
                throw new Exception("GameForm.init():リソース読込失敗");
            }

            // The offscreen owns the three callbacks: layout gives its size, StaticRender clears
            // the sort list, and RenderGameScreen fills it.
            offGameScreen_ = Offscreen.CreateOffscreen(this.RenderGameScreen, this.StaticRender, this.GameScreenLayout, 0);
            
            if (setSweetsNow_)
            {
                ChangeState(1);
            } else
            {
                ChangeState(0);
            }
            // Runs only once per form instance and lays out the starting shop; later calls keep
            // the shop as it stands.
            if (!firstInit_)
            {
                canvas_.DecideKeyState();
                menu_ = new SubForm(3, 5, 80);
                ResetTopBar();
                for (int i = 0; i < effect_.Length; i++)
                {
                    // Every effect slot starts at int.MaxValue rather than zero.
                    effect_[i] = int.MaxValue;
                }
                // Four ovens are placed 32 pixels apart in one row at y 62.
                oven_.AddElement(new data.Oven(59, 62));
                oven_.AddElement(new data.Oven(91, 62));
                oven_.AddElement(new data.Oven(123, 62));
                oven_.AddElement(new data.Oven(155, 62));
                developAvailableList_[5] = true;
                developAvailableList_[17] = true;
                for (int j = 0; j < FLAG_YOBI_17; j++)
                {
                    materialInterest_[j] = 100;
                }
                for (int k = 0; k < chargeAvailableShelf_.Length; k++)
                {
                    chargeAvailableShelf_[k] = true;
                }
                CheckAndDestroyMissFriendAll();
                CheckEquipAmountLimit();
                firstInit_ = true;
            }
            // These per-scene effect lists are rebuilt on every Init, unlike the one-time setup
            // above.
            InitBlossomAll();
            InitTyoutyoAll();
            InitVarPassAll();
            InitSuzumeAll();
            InitJpEffectAll();
            // This save flag overrides the state chosen above, so state 4 wins over both 0 and 1.
            if (apdat_.save_.ints[30] == 1)
            {
                ChangeState(4);
            }

            ADIsNewDay();

            //★★★补单处理★★★
            if (AppData.isFirstBudan)
            {
                AppData.isFirstBudan = false;

                int purchaseDataCount = PlayerPayDataValue.coinData.Count;
                int payMuValue = 0;

                for (int m = 0; m < purchaseDataCount; m++)
                {
                    PlayerPayGoods goods = PlayerPayDataValue.coinData.ElementAt(m);

                    if (goods.goodsID.Equals("cz_off_case0"))
                    {
                        AppData.GetInstance().save_.ints[182] = 1;
                        payMuValue += 10;
                    }
                    else
                    {
                        payMuValue += goods.goodsNum;
                    }
                }

                int savedValue = AppData.GetInstance().save_.ints[181];
                int lastValue = payMuValue - savedValue;

                // The stored total is overwritten even when nothing is owed, so a smaller
                // recomputed total also lowers slot 181.
                if (lastValue <= 0)
                {
                    AppData.GetInstance().save_.ints[181] = payMuValue;
                    UnityEngine.Debug.LogError("不补单");
                }
                else
                {
                    AppData.GetInstance().save_.ints[181] = payMuValue;
                    AppData.GetInstance().AddPlatinumMedal(lastValue);
                    UnityEngine.Debug.LogError("hh补单了" + lastValue);
                }

            }
            //=========THE END=========

            if (!GameDefines.ADMOB_ENABLE && !getADMaterial(100))
            {
                AddAvailMaterial(100);
            }
            if (GameDefines.isHuangJinDaHuiYuan)
            {
                SendDayReward();
                if (!availList_[FLAG_SELECT_MAKE_FIRST])
                {
                    availList_[FLAG_SELECT_MAKE_FIRST] = true;
                }
            }
            if (GameDefines.IsADRemove)
            {
                AppData.GetInstance().save_.ints[179] = 1;
            }
            // Slot 208 marks the grant as done, so the extra make-point limit, the make points and
            // material 100 are given only once after slot 179 becomes 1.
            if (AppData.GetInstance().save_.ints[179] == 1 && AppData.GetInstance().save_.ints[208] == 0)
            {
                ExtendMakePointLimit(5);
                AddMakePoint(5);
                AddAvailMaterial(100);
                AppData.GetInstance().save_.ints[208] = 1;
            }
            AppData.isOnGame = true;
            return true;
		}

        public void GameScreenLayout(out int width, out int height, out Image.Format format, out Image.Filter filterMode)
        {
            // Integer division truncates, and adding one pixel keeps the buffer from coming out
            // smaller than the scaled game area.
            width = (view_.GetGameWidth() * 100 / FLAG_CONCOUR_WIN_51) + 1;
            height = (view_.GetGameHeight() * 100 / FLAG_CONCOUR_WIN_51) + 1;
            format = Image.Format.ARGB32;
            filterMode = Image.Filter.Point;
        }

        public bool StaticRender(Graphics g, Offscreen offscreen)
        {
            apdat_.ClearZSortObjects();
            resetOffscreen_ = false;
            return true;
        }
        
		/// <summary>
		/// Builds one frame: every object is queued with a z value, sorted and drawn, then gauges,
		/// bubbles, effects, weather and overlays are drawn without sorting, in code order.
		/// </summary>
		public bool RenderGameScreen (Graphics g, Offscreen offscreen)
		{
			Graphics graphics = g;
			// VIEW_W and VIEW_H are swapped to the game size only while this method runs; the
			// finally block restores them even if drawing throws.
			int w = VIEW_W;
			int h = VIEW_H;
			try {
				VIEW_W = GetGameWidth ();
				VIEW_H = GetGameHeight ();
				// Centres a 330-pixel play area between a 24-pixel top and a 53-pixel bottom, then
				// shifts it down 51 pixels plus the platform adjustment; for a game height of 480
				// this gives (480 − 407) / 2 + 51 = 87 before the adjustment.
				int yAd = (view_.GetGameHeight () - 24 - 53 - 330) / 2 + 24 + 17 - 5 + 15 + ANDROID_Y_ADJUST;
				g.SetOrigin (0, yAd);
				apdat_.ClearZSortObjects ();
				// Only states 0 to 4 draw anything; any other state leaves the buffer untouched.
				if (state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1) {
					int i;
					for (i = 0; i < shelf_.Size (); i++) {
						data.Shelf shelf2 = (data.Shelf)shelf_.ElementAt (i);
						int sortZ2 = 0;
						sortZ2 = shelf2.y_ - 2;
						// Each shelf is queued at its own y − 2 as kind 9 and one step higher as
						// kind 22; when save slot 30 is not 0, the selection highlight sorts one
						// step above kind 22 instead of sharing its z.
						if (apdat_.save_.ints [30] == 0) {
							apdat_.InsertGameObject (22, i, sortZ2 + 1, 0, shelf2.frame_, shelf2.x_, shelf2.y_ - 2);
							if (selectShelf_ == i) {
								apdat_.InsertGameObject (DISCOVER_PROG_BAUMU, i, sortZ2 + 1, 0, shelf2.frame_, shelf2.x_, shelf2.y_ - 2);
							}
						} else {
							apdat_.InsertGameObject (22, i, sortZ2 + 1, 0, shelf2.frame_, shelf2.x_, shelf2.y_ - 2);
							if (selectShelf_ == i) {
								apdat_.InsertGameObject (DISCOVER_PROG_BAUMU, i, sortZ2 + 2, 0, shelf2.frame_, shelf2.x_, shelf2.y_ - 2);
							}
						}
						apdat_.InsertGameObject (9, i, sortZ2, 0, shelf2.frame_, shelf2.x_, shelf2.y_ - 2);
					}
					errCode_ = 100;
					apdat_.InsertGameObject (DISCOVER_PROG_J_PAFE, 0, FLAG_FIRST_MOVE_SELL_MENU, 0, 0, 100, 100);
					apdat_.InsertGameObject (10, 0, FLAG_YOBI_19, 0, 0, 100, 100);
					apdat_.InsertGameObject (13, 0, FLAG_YOBI_20, 0, 0, 0, 0);
					apdat_.InsertGameObject (46, 0, FLAG_GYOUSYOU_GET_POINT_TO_MEDAL, 0, 0, 0, 0);
					apdat_.InsertGameObject (DISCOVER_PROG_ROLE, 0, FLAG_YOBI_21, 0, 0, 0, 0);
					apdat_.InsertGameObject (DISCOVER_PROG_VANILLA, 0, 400, 0, 0, 0, 0);
					apdat_.InsertGameObject (17, 0, FLAG_TUT_SELECT_MOVE_SWEETS, 0, 0, 0, 0);
					apdat_.InsertGameObject (14, 0, 25, 0, 0, 20, 50);
					apdat_.InsertGameObject (28, 0, FLAG_ACHIEVE_SPACE_2, 0, 0, 20, 50);
					apdat_.InsertGameObject (18, 0, FLAG_FIRST_DECIDE_OSUSUME, 0, 0, 0, 0);
					apdat_.InsertGameObject (16, 0, FLAG_FIRST_GATYA_RANKUP, 0, 0, 0, 0);
					apdat_.InsertGameObject (26, 0, FLAG_ACHIEVE_MALL_1, 0, 0, 0, 0);
					apdat_.InsertGameObject (DISCOVER_PROG_TIRAMISU, 0, FLAG_FIRST_MOVE_SELL_MENU, 0, 0, 0, 0);
					int temp = 0;
					// The animation counter moves only while idle in state 0 with no placement or
					// info view open; otherwise these sprites stay on frame 0.
					if (state_ == 0 && !setSweetsNow_ && !infoViewNow_ && apdat_.save_.ints [30] != 1) {
						temp = frame_;
					}
					int msa = 0;
					if (CheckHaveItem (10)) {
						msa = 2;
					}
					// Item 10 shortens the step from 5 to 3 updates per frame of a three-frame
					// loop; at frame_ 14 this gives frame 2 without the item and frame 1 with it.
					apdat_.InsertGameObject (25, 0, 26, 0, temp / (5 - msa) % 3, 0, 0);
					apdat_.InsertGameObject (DISCOVER_PROG_B_PDING, 0, 26, 0, temp / (5 - msa) % 3, 0, 0);
					apdat_.InsertGameObject (27, 0, 26, 0, 0, 0, 0);
					if (CheckHaveItem (40)) {
						apdat_.InsertGameObject (35, 0, 186, 0, 0, 0, 0);
					}
					apdat_.InsertGameObject (33, 0, 185, 0, 0, 0, 0);
					apdat_.InsertGameObject (DISCOVER_PROG_BABAROA, 0, 177, 0, 0, 0, 0);
					apdat_.InsertGameObject (38, 0, 187, 0, 0, 0, 0);
					apdat_.InsertGameObject (40, 0, 185, 0, 0, 100, 100);
					apdat_.InsertGameObject (23, 0, FLAG_YOBI_21, 0, 0, 0, 0);
					int j;
					for (j = 0; j < varPass_.Length; j++) {
						if (varPass_ [j] > 0) {
							int sortZ = 0;
							sortZ = varPassY_ [j];
							apdat_.InsertGameObject (41, varPassKind_ [j], sortZ, 0, varPass_ [j], (int)varPassX_ [j], varPassY_ [j] + TEMP_ZURE_Y);
						}
					}
					apdat_.InsertGameObject (DISCOVER_PROG_WAFFLE, 0, 186, 0, 0, 100, 100);
					for (i = 0; i < humans_.Size (); i++) {
						game.Human human = (game.Human)humans_.ElementAt (i);
						if (human.exist_) {
							int sortZ2 = 0;
							sortZ2 = (int)human.y_ + TEMP_ZURE_Y;
							// Each burst effect goes one z step further behind the customer, so
							// later bursts layer beneath earlier ones.
							for (int k = 0; k < ((game.Human)humans_.ElementAt (i)).effectBurst_.Size (); k++) {
								apdat_.InsertGameObject (19, i, sortZ2 - 1 - k, 0, human.frame_, (int)human.x_, (int)human.y_ + TEMP_ZURE_Y);
							}
							// Customers at y 300 or lower are not drawn, though their bursts still
							// are.
							if (human.y_ < 300f) {
								apdat_.InsertGameObject (1, i, sortZ2, 0, human.frame_, (int)human.x_, (int)human.y_ + TEMP_ZURE_Y);
							}
						}
					}
					apdat_.InsertGameObject (29, 0, 30, 0, 0, 0, 0);
					for (i = 0; i < clerk_.Size (); i++) {
						game.Human human2 = (game.Human)clerk_.ElementAt (i);
						if (human2.exist_) {
							int sortZ2 = 0;
							sortZ2 = (int)human2.y_ + TEMP_ZURE_Y - 1;
							// Clerks in state 5 get a fixed z of 106 instead of one based on their
							// position.
							if (human2.state_ == 5) {
								sortZ2 = 106;
							}
							if (human2.y_ < 210f) {
								apdat_.InsertGameObject (12, i, sortZ2, 0, human2.frame_, (int)human2.x_, (int)human2.y_ + TEMP_ZURE_Y);
							}
							// A clerk's bubble appears only after its wait has run out, and is
							// sorted 130 above the clerk so it covers nearby figures.
							if (human2.fukidashi_ != -1 && human2.fukidashiWait_ <= 0) {
								apdat_.InsertGameObject (0, human2.fukidashi_, (int)human2.y_ + 30 + 100, int.MaxValue, human2.fukidashi_, (int)human2.x_, (int)human2.y_ - 40);
							}
						}
					}
					// errCode_ is set at stages through the frame, so after a failure its value
					// shows the last stage reached.
					errCode_ = FLAG_TUT_SELECT_MOVE_SWEETS;
					// Everything queued must be sorted before drawing; the gauges, bubbles and
					// effects that follow are drawn over the sorted scene.
					apdat_.Zsort ();
					apdat_.DrawZSortObjects (g);
					DrawOkashiOnTableAllGauge (g);
					errCode_ = FLAG_FIRST_MONEY_MINUS_2;
					DrawAllFukidashi (g);
					DrawEffect (g);
					int time = apdat_.GetTime ();
					// GetTime is divided by 3600 to give the hour; from hour 19 on, six copies of
					// one sprite are drawn along the top of the shop.
					int h2 = time / 3600;
					if (h2 >= 19) {
						int fireX = 10;
						main.AppData.resCom_.seb [DISCOVER_PROG_WAFFLE].Draw (g, 0 + fireX, 10, main.AppData.resCom_.img);
						main.AppData.resCom_.seb [DISCOVER_PROG_WAFFLE].Draw (g, FLAG_CONCOUR_WIN_51 + fireX - 1, 10, main.AppData.resCom_.img);
						main.AppData.resCom_.seb [DISCOVER_PROG_WAFFLE].Draw (g, FLAG_FIRST_MOVE_SELL_MENU + fireX - 1, 10, main.AppData.resCom_.img);
						main.AppData.resCom_.seb [DISCOVER_PROG_WAFFLE].Draw (g, 180 + fireX, 10, main.AppData.resCom_.img);
						main.AppData.resCom_.seb [DISCOVER_PROG_WAFFLE].Draw (g, -14, 65, main.AppData.resCom_.img);
						main.AppData.resCom_.seb [DISCOVER_PROG_WAFFLE].Draw (g, 215, 65, main.AppData.resCom_.img);
					}
					int totalMin = apdat_.GetTime ();
					int currHour = totalMin / 3600;
					int sectMin = totalMin / FLAG_CONCOUR_WIN_51 % FLAG_CONCOUR_WIN_51;
					// Minutes are rounded down to tens, so the trend gauge shows from 9:00 through
					// 9:39.
					int currMin = sectMin / 10 * 10;
					if (currHour == 9 && currMin <= 30) {
						DrawAllTrendGauge (g);
					}
					if (selectChelfFlag_) {
						if (apdat_.save_.ints [30] == 0) {
							DrawAllTrendGauge (g);
						}
					}
					int eeye = 0;
					DrawRareMochiEffect (g, eeye);
					DrawCustomerForcedEffect (g, eeye);
					DrawMakeCoffeeEffect (g, eeye);
					// Weather and later overlays are drawn from the buffer's top-left corner, not
					// the shifted play area.
					g.SetOrigin (0, 0);
					// The paper-snow effect takes priority over both monthly weather types; each
					// effect draws two layers 20 frames apart, so at frame_ 5 the snow uses frames
					// 1 and 6.
					if (paperSnowOn_ > 0) {
						main.AppData.resCom_.DrawSeb (g, 0f, 20f, FLAG_ACHIEVE_RESIDENTIAL_2, frame_ / 4);
						int img2 = (frame_ + 20 + 40) % 40;
						main.AppData.resCom_.DrawSeb (g, 0f, 20f, FLAG_ACHIEVE_RESIDENTIAL_2, img2 / 4);
					} else if (apdat_.GetThisMonthWeather () == 2) {
						main.AppData.resCom_.DrawSeb (g, 0f, -10f, 196, frame_ / 6);
						int img2 = (frame_ + 20 + 40) % 40;
						main.AppData.resCom_.DrawSeb (g, 0f, -10f, 196, img2 / 6);
					} else if (apdat_.GetThisMonthWeather () == 1) {
						main.AppData.resCom_.DrawSeb (g, 0f, -10f, 197, frame_ / 6);
						int img2 = (frame_ + 20 + 40) % 40;
						main.AppData.resCom_.DrawSeb (g, 0f, -10f, 197, img2 / 6);
					}
					if (apdat_.save_.ints [30] == 1) {
						if (selectChelfFlag_) {
							DrawAllTrendGauge (g);
							if (CheckMailOrderNow ()) {
								// During a mail order the bottom info is raised 17 pixels.
								g.SetOrigin (0, -17);
								DrawBottomInfo (g, g.GetOriginY ());
								g.SetOrigin (0, 0);
							} else {
								DrawBottomInfo (g, g.GetOriginY ());
							}
						} else {
							DrawAllTrendGauge (g);
						}
					}
					DrawBlossom (g);
					errCode_ = FLAG_FIRST_STOP_JP;
					android_zureY = view_.GetGameHeight () - 240;
					g.SetOrigin (0, 0);
					g.SetColor (0, 0, 0);
					errCode_ = FLAG_FIRST_OPEN_GYOUSYOU;
					errCode_ = DISCOVER_PROG_CHEESECAKE_NEW4;
					errCode_ = 180;
					errCode_ = JP_POINT_3;
					if (debugDrawRivalSweets_ && Config.DEBUG) {
						DebugDrawRival (g);
					}
					errCode_ = 210;
					DrawSugorokuMap (g);
					// The moving-sales and mail-order overlays are drawn only while no other form
					// sits above this one.
					if (formMan_.GetTopForm () == this) {
						if (showMoveSellInfo_) {
							int y = GetGameHeight () + 8;
							DrawMiniMoveSalesParam (g, y, false);
						}
						long diffMin2 = GetMoveSalesEndTime () - apdat_.GetAppliTime ();
						// A negative gap means the moving sale has passed its end time, and the
						// parameters are drawn with the true flag.
						if (diffMin2 < 0) {
							int oneLineChar2 = GetGameHeight () + 8;
							DrawMiniMoveSalesParam (g, oneLineChar2, true);
						}
					}
					if (formMan_.GetTopForm () == this) {
						DrawMailOrderProgress (g, view_.GetGameHeight ());
					}
					DrawMonthlyNews (g, true);
					// The screen is dimmed when form 4 is on top or the main menu is open, but
					// only if drawMenuBlack is set.
					if (formMan_.GetTopForm ().GetId () == 4 || mainMenuOn_) {
						if (drawMenuBlack) {
							DrawFillBlackAlpha (g);
						}
					}
					DrawBottomData (g);
					DrawCommandWindowWithoutString (g);
				}
				
			} finally {
				VIEW_W = w;
				VIEW_H = h;
			}
			return true;
		}

		public override bool Update ()
		{
            // The debug flag is re-read from AppData every frame, so changing it takes effect at
            // once.
            bririlin.common.cfg.Config.DEBUG = AppData.isdebug;

            // The save lock covers the whole game step and is released in finally even when
            // _update throws.
            apdat_.LockSave();
			bool ret;
			try
            {
				ret = _update();
			} finally
            {
				apdat_.UnlockSave();
			}
			return ret;
		}
		
		/// <summary>
		/// Runs once per frame; any early return true ends the frame so a queued dialog can show
		/// before the game moves on.
		/// </summary>
		private bool _update()
		{
			// In state 0 a frame counter checks the clock every 300 updates and adds the elapsed
			// seconds to save slot 210; reaching FCMTimeLimitMax moves to state 1, and
			// FCMisTimeToQuit moves to state 2.
			if (AppData.isNeedFCM && AppData.FCMLV != 0)
			{
				if (AppData.FCMPlayGameState == 0)
				{
					FCMdtForLimit++;
					if (FCMdtForLimit >= 60 * 5)
					{
						FCMdtForLimit = 0;
						//当前时间秒
						long time = ClockTime.GetTime() / 1000L;
						// The first clock check only records a starting point, so time before it
						// is not counted.
						if (AppData.LastLimittime == 0)
						{
							AppData.LastLimittime = time;
						}
						else
						{
							//计算与上次间隔时间 秒
							long time2 = time - AppData.LastLimittime;
							AppData.LastLimittime = time;
							AppData.GetInstance().save_.ints[210] += (int)time2;
							if (AppData.GetInstance().save_.ints[210] >= AppData.FCMTimeLimitMax)
							{
								AppData.FCMPlayGameState = 1;
							}
						}//FCM状态2 休息一切娱乐活动状态
						if (AppData.FCMisTimeToQuit())
						{
							AppData.FCMPlayGameState = 2;
						}
					}
				}
				else
				{
					// The counter was just zeroed, so the warning runs on the very next update;
					// after that the state is set to 4 and the clock is checked every 300 updates
					// until 300 seconds have passed since the warning, when all forms are removed.
					FCMdtForLimit--;
					if (FCMdtForLimit <= 0)
					{
						FCMdtForLimit = 60 * 5;
						//当前时间秒
						long time = ClockTime.GetTime() / 1000L;
						if (AppData.FCMPlayGameState == 1)
						{
							AppData.LastTimeForQuite = time;
							AppData.FCMLimitTimeTC("游戏会在五分钟后自动退出，请手动保存游戏，以防因自动退出对您的存档造成不便。");
							AppData.FCMLimitTimeTC("请您适度游戏，合理安排时间，谨防沉迷游戏！");
							AppData.FCMLimitTimeTC("应国家政策要求，对未成年用户游戏时间进行限制，您的游戏时间已到达限制。");
							apdat_.SaveGame(false);
						}
						else if (AppData.FCMPlayGameState == 2)
						{
							AppData.LastTimeForQuite = time;
							AppData.FCMLimitTimeTC("游戏会在五分钟后自动退出，请手动保存游戏，以防因自动退出对您的存档造成不便。");
							AppData.FCMLimitTimeTC("请您适度游戏，合理安排时间，谨防沉迷游戏！");
							AppData.FCMLimitTimeTC("应国家政策要求，对未成年用户游戏时间进行限制，在每日22时至次日8时禁止登陆游戏。");
							apdat_.SaveGame(false);
						}
						AppData.FCMPlayGameState = 4;
						//计算与上次间隔时间 秒
						long time2 = time - AppData.LastTimeForQuite;
						if (time2 >= 60 * 5)
						{
							formMan_.RemoveAllForms();
						}
					}
				}
			}
			
			if (AppData.BTNtime != 0)
			{
				// The button cooldown falls by 0.16 per update and stops at zero.
				AppData.BTNtime -= 0.08f * 2;
				if (AppData.BTNtime <= 0)
				{
					AppData.BTNtime = 0;
				}
			}

			// Set when server time could not be read, so the screen closes on the update after the
			// message was queued.
			if (forceEnd)
			{
				return FormManager.GetInstance ().RemoveAllForms ();
			}
			if (!apdat_.CheckGetServerTimeIs ()) {
				if (Jp ()) {
					Push (SubForm.MakeTalkForm ("時刻が取得できていません。再度通信状態の良い場所で起動して下さいね。"));
					forceEnd = true;
					return true;
				} else {
					try {
						long serverND = AppData.GetInstance ().GetNowTime ();
						// A result of −1 leaves the stored server time as it was; an exception
						// sets it to −1 instead.
						if (serverND != -1) {
							apdat_.serverUnixTime_ = serverND;
							apdat_.SetTodayWeek ();
						}
					} catch (Exception ex) {
						if (Config.DEBUG) {
							Log.Info (ex);
						}
						apdat_.serverUnixTime_ = -1;
					}
				}
			}
			// These per-frame checks run before the login check, so they are not skipped by its
			// early return.
			AddSlotEstimateMedal ();
			AddSlotEstimateSousakuPointUp ();
			CheckMakingSuspend ();
			CheckDendouSuspend ();
			debugCheckCount = 1;
			CheckMakePointLimit ();
			if (!checkLogin_) {
				apdat_.SetTodayWeek ();
				// A login bonus grants 10 tickets, or 20 on every tenth login day; for example,
				// day 20 gives 20 and day 7 gives 10 plus a hint about day 10, while days 15 to 19
				// get a hint about day 20.
				if (apdat_.CheckLoginBonus () != -1) {
					int n = apdat_.GetTotalLoginAmount ();
					if (n >= 2) {
						string str = "店長!!<br>本日もログインありがとうございます、通算<co=0000ff><0>日目</co>ですね。";
						str = bririlin.unity.util.StringUtil.Replace (LT (str), "<0>", "" + n);
						int plusMedal = 10;
						if (n % 10 == 0) {
							plusMedal = 20;
						}
						Push (SubForm.MakeTalkForm (str));
						string str2 = "ﾊﾟﾃｨｼｴ協会からログイン回数記念品が届いています。<br>今回は<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ<0>枚</co>です!!";
						str2 = bririlin.unity.util.StringUtil.Replace (LT (str2), "<0>", "" + plusMedal);
						Push (SubForm.MakeTalkForm (str2));
						apdat_.AddPlatinumMedal (plusMedal);
						if (6 <= n && n <= 9) {
							Push (SubForm.MakeTalkForm ("なお、ログイン10日目にはステキな<co=0066cc>新機能</co>が登場する可能性がありますよ、お楽しみに。"));
						}
						if (15 <= n && n <= 15 + 4) {
							Push (SubForm.MakeTalkForm ("さて関係者への取材によると…実は20日目にも何かステキな<co=0066cc>新機能</co>が登場するらしいです!!<br>お楽しみにね♪"));
						}
						CheckSpecialDayEvent ();
					}
					CheckLoginAmount ();
					// The bonus is saved at once and the frame ends, so the game step does not run
					// on the login frame.
					apdat_.SaveGame (true);
					return true;
				}
			}
			base.Update ();
			CulcAndSetAndroidYAdjust ();
			// The weekly bonus waits for server time and shows once per form instance.
			if (apdat_.save_.ints [16] == 1 && !showWeeklyBonus_ && apdat_.CheckGetServerTimeIs ()) {
				ShowWeeklyBonus ();
				showWeeklyBonus_ = true;
				return true;
			}
			// A fund settlement is checked only once per form instance here, apart from the check
			// in Init.
			if (!checkExistItem_) {
                checkExistItem_ = true;
				if (system.billing.MyBilling.ExistFundSettlement()) {
					return Push (new ext.billing.form.FundSettlementForm ());
				}
			}
			// Unlike dendouFailed_ below, this value is not cleared here, and the frame ends after
			// the message is queued.
			if (moveSalesFailedBefore_ == 1) {
				Push (SubForm.MakeTalkForm (FLAG_ADD_CONCOUR_9, "すみません、行商中に体力不足に陥ってしまいました。<br>残念ですが帰還致します!!"));
				return true;
			}
			if (dendouFailed_) {
				dendouFailed_ = false;
				Push (SubForm.MakeTalkForm ("惜しかったですね…<br>食材を強化しておくと殿堂ﾁｬﾚﾝｼﾞの食材にも影響があるみたいなので、\tまた成長してから再挑戦しましょう!!"));
			}
			if (reformFlash_ > 0) {
				// The reform runs when the countdown passes 20; a countdown set to 30 runs it on
				// the 11th update.
				if (reformFlash_ == 20) {
					ExeReform ();
				}
				reformFlash_--;
			}
			AppearBandCustomer ();
			frameSkipEnable_ = false;
			CheckNewProductionMakePoint ();
			CheckNewProduction ();
			if (apdat_.CheckGetServerTimeIs ()) {
				UpdateDendouAll (frame_);
			}
			if (GetAvailProductAmount () == 11 && apdat_.save_.ints [FLAG_ACHIEVE_EVENTSITE_1] == 0) {
				apdat_.save_.ints [FLAG_ACHIEVE_EVENTSITE_1] = 1;
			}
			DoTresureMedal ();
			DoDendouMedal ();
			AutoHealMakePoint ();
			// Item kind 6 at level 1 opens eating table 0, and level 2 also opens table 3; only
			// slots still at 100 change to −1.
			if (GetKindItem (6) == 1 && eatTableAvailable [0] == 100) {
				eatTableAvailable [0] = -1;
			}
			if (GetKindItem (6) == 2) {
				if (eatTableAvailable [0] == 100) {
					eatTableAvailable [0] = -1;
				}
				if (eatTableAvailable [3] == 100) {
					eatTableAvailable [3] = -1;
				}
			}
			if (!flag_list [7]) {
				int shopRank = apdat_.save_.ints [1];
				int salesPeriod = apdat_.save_.ints [2];
				// The staff hint needs shop rank 1 or more, or rank 0 after at least 4 sales
				// periods, plus a free clerk place and a customer at the register.
				if ((shopRank >= 0 && salesPeriod >= 4) || shopRank >= 1) {
					if (CheckAddClerkOK () && GetCustomerRegiAmount () >= 1) {
						// The first of the six managed clerks with role 2 says the hint; if none
						// has it, only the general hint is shown.
						for (int i = 0; i < 6; i++) {
							if (SeekClerkFromId (clerkManage_ [i]).role_ == 2) {
								game.Human hum = SeekClerkFromId (clerkManage_ [i]);
								Push (SubForm.MakeTalkForm (hum.id_, "店長!!お客さんが増えてレジが忙しくなってきました…!!", false, false, true));
								break;
							}
						}
						Push (SubForm.MakeTalkForm (-1, "だいぶ盛況のようですね。<br>画面下の｢<co=0066cc>経営｣-｢店員教育｣</co>から新しい店員を雇うこともできますよ。", false, false, true));
						flag_list [7] = true;
					}
				}
			}
			if (!flag_list [19] && CheckHaveItem (38)) {
				Push (SubForm.MakeTalkForm ("店長!!<br>営業コマンドが使えるようになりましたよ!!\tさっそく画面左下の「切替」ボタンを押してみましょう。"));
				flag_list [19] = true;
			}
			if (!flag_list [FLAG_FIRST_HAVE_MOVE_TRACK] && CheckHaveItem (FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
				flag_list [FLAG_FIRST_HAVE_MOVE_TRACK] = true;
			}
			// When save slot 30 is 1, frame skipping is cancelled.
			if (apdat_.save_.ints [30] == 1) {
				frameSkipNow_ = false;
			}
			bool ret = false;
			long ts = 0;
			if (Config.DEBUG && Config.COUNT_ENABLE) {
				ts = JSystem.CurrentTimeMillis ();
			}
			DrawNewCustomerWindow ();
			GameView.beforeAndroidMenu = GameView.nowAndroidMenu;
			GameView.nowAndroidMenu = nowAndroidMenuSelect_;
			// A menu change is flagged only between two valid selections, never when either is −1;
			// the flag is not cleared here.
			if (GameView.beforeAndroidMenu != GameView.nowAndroidMenu && GameView.beforeAndroidMenu != -1 && GameView.nowAndroidMenu != -1) {
				GameView.changeAndroidMenu = true;
			}
			// Skipping runs 50 game steps in one frame, autosaves if asked and clears the flag, so
			// each request skips only once; ret comes from the last step.
			if (frameSkipNow_) {
				int sk = 50;
				for (int i = 0; i < sk; i++) {
					ret = _update (i);
				}
				if (Config.DEBUG && Config.COUNT_ENABLE) {
					MyConfig.updateTime_ = JSystem.CurrentTimeMillis () - ts;
				}
				if (autoSave_) {
					apdat_.SaveGame (true);
					autoSave_ = false;
				}
				frameSkipNow_ = false;
				return ret;
			}
			int loop = 1;
			// Double speed runs two steps per frame, but only in states 0 and 4.
			if (apdat_.save_.ints [SHOP_ADD_RECIPE] == 1) {
				loop = 2;
			}
			if (state_ != 0 && state_ != 4) {
				loop = 1;
			}
			for (int i = 0; i < loop; i++) {
				ret = _update (i);
			}
            if (Config.DEBUG && Config.COUNT_ENABLE) {
                MyConfig.updateTime_ = JSystem.CurrentTimeMillis () - ts;
            }
            // The pending Tapjoy amount is cleared and saved before the frame ends, so the same
            // bonus is not offered again after a restart.
            if (MyConfig.TAPJOY_ENABLE && 0 < apdat_.sys_.ints [13]) {
                int money = apdat_.sys_.ints [13];
                Push (SubForm.CreateGetTapJoyBonus (money));
                apdat_.sys_.ints [13] = 0;
                apdat_.SaveGame (true);
                return true;
            }
            // Autosave runs after the game steps, so the saved state includes this frame's
            // changes.
            if (autoSave_) {
                apdat_.SaveGame (true);
                autoSave_ = false;
            }
            return ret;
        }
    }
}
