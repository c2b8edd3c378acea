/*
 * Resets the shared game state, held mostly in static GameForm fields, to the values of a fresh
 * game, and also manages a login-day counter, an estimated medal tally and a stored dish choice.
 * InitializeData empties the old collections, replaces the secure counters, and calls the
 * interior, friend-data and SubForm initializers. It then reallocates or refills the arrays and
 * scalars of the shared state. CheckLoginBonus compares two date triples in save_.ints and, when
 * they differ, adds one to the login counter through AddTotalLoginAmount and copies the current
 * date over the previous one. The remaining methods read or write single save_.ints slots, and one
 * read is limited to a fixed set of ids.
 */
using UnityEngine;
using form;
using main;
using data;
using bririlin;
using bririlin.unity.util;
using java.util;
using java.io;

namespace main
{
	// ゲームデータ
	public partial class AppData
	{
		/// <summary>
		/// ゲームデータの初期化.
		/// </summary>
		public void InitializeData()
		{
			// Shelf_, humans_, clerk_, allRecipe_ and haveItem_ are emptied here and pointed at
			// new Vectors further down, so code still holding the previous instances sees them
			// empty rather than stale; oven_ is only emptied, never replaced.
			GameForm.shelf_.RemoveAllElements();
			GameForm.humans_.RemoveAllElements();
			GameForm.clerk_.RemoveAllElements();
			GameForm.allRecipe_.RemoveAllElements();
			GameForm.haveItem_.RemoveAllElements();

			// Counters are replaced with new SecureInt/SecureLong objects instead of being set,
			// the same way the login methods below update secureTotalLogin_. A fresh game starts
			// at 10 of 10 make points, 5 medals and 30000 money, with the other counters at zero.
			secureMoveExp_ = new SecureInt(0);
			secureMoveLevel_ = new SecureInt(0);
			secureMakePNow_ = new SecureInt(10);
			secureMakePLimit_ = new SecureInt(10);
			secureTicket_ = new SecureInt(0);
			secureMedal_ = new SecureInt(5);
			secureMoney_ = new SecureLong(30000);
			secureTotalLogin_ = new SecureInt(0);
			secureDendouP_ = new SecureInt(0);

			// These initializers run before the GameForm fields are reset, so anything they write
			// into a field that this method assigns later is overwritten by the value below.
			FirstInitInteriorAvail();

            // システムのデータの初期化
            system.friend.ui.FriendData.GetInstance().InitializeData();

			form.SubForm.Initialize();

			GameForm.sugorokuStartRealtime_ = true;
			GameForm.allWeekly_ = false;
			GameForm.sugorokuTimeEla_ = -1;
			GameForm.sugorokuNow_ = false;
			GameForm.sugorokuReserverStart_ = false;
			GameForm.allMenuOpen_ = false;
			GameForm.alphaEnable_ = true;
			GameForm.reservDialogHealMakePoint_ = false;
			GameForm.reservDialogContinue_ = false;
			GameForm.sugorokuGameOverCheck_ = false;
			GameForm.useTicketToHealMakePoint_ = false;
			GameForm.useTicketToHealMakePoint2_ = false;
			GameForm.notDraw_ = false;
			GameForm.ANDROID_Y_ADJUST = -10;
			GameForm.showMakePoint_ = 0;
			GameForm.android_zureY = 0;
			GameForm.drawMenuBlack = true;
			GameForm.nowAddMaterialToReserv_ = false;
			GameForm.padDebugShow_ = false;
			GameForm.showCommandEffect_ = false;
			GameForm.nowReformMode_ = false;
			GameForm.nowBottomInfoMode = 0;
			GameForm.beforeSelectCommand_ = -1;
			GameForm.nowSelectCommand_ = -1;
			GameForm.thisCommandIgnore = false;
			// Each tempInterior choice resets to -1 rather than 0; the matching newFlagInterior
			// and newTempFlagInterior arrays have nine entries, ten for InnerShop.
			GameForm.tempInteriorGenkan_ = -1;
			GameForm.tempInteriorYane_ = -1;
			GameForm.tempInteriorInnerShop_ = -1;
			GameForm.tempInteriorHashira_ = -1;
			GameForm.tempInteriorHisashi_ = -1;
			GameForm.tempInteriorShutter_ = -1;
			GameForm.tempInteriorKadan_ = -1;
			GameForm.tempInteriorTable_ = -1;

			// Each newFlag array has a newTempFlag twin of the same length (52, 109, 24, 162, 11,
			// 86, 86, then the interior sizes), and fresh bool arrays start all false. Changing
			// one count means changing its twin and the other arrays sharing that number, such as
			// the 162-entry material arrays and the 52-entry invest arrays.
			GameForm.newFlagInvest_ = new bool[52];
			GameForm.newFlagShop_ = new bool[109];
			GameForm.newFlagConcour_ = new bool[24];
			GameForm.newFlagMaterial_ = new bool[162];
			GameForm.newFlagProduction_ = new bool[11];
			GameForm.newFlagKyaku_ = new bool[86];
			GameForm.newFlagClerk_ = new bool[86]; ;

			GameForm.newFlagInteriorGenkan_ = new bool[9]; ;
			GameForm.newFlagInteriorHashira_ = new bool[9]; ;
			GameForm.newFlagInteriorHisashi_ = new bool[9]; ;
			GameForm.newFlagInteriorInnerShop_ = new bool[10];
			GameForm.newFlagInteriorKadan_ = new bool[9];
			GameForm.newFlagInteriorShutter_ = new bool[9];
			GameForm.newFlagInteriorTable_ = new bool[9]; 
			GameForm.newFlagInteriorYane_ = new bool[9];
			
			GameForm.newTempFlagInvest_ = new bool[52];
			GameForm.newTempFlagShop_ = new bool[109];
			GameForm.newTempFlagConcour_ = new bool[24];
			GameForm.newTempFlagMaterial_ = new bool[162];
			GameForm.newTempFlagProduction_ = new bool[11];
			GameForm.newTempFlagKyaku_ = new bool[86];
			GameForm.newTempFlagClerk_ = new bool[86]; ;
			GameForm.newTempFlagInteriorGenkan_ = new bool[9]; ;
			GameForm.newTempFlagInteriorHashira_ = new bool[9]; ;
			GameForm.newTempFlagInteriorHisashi_ = new bool[9]; ;
			GameForm.newTempFlagInteriorInnerShop_ = new bool[10];
			GameForm.newTempFlagInteriorKadan_ = new bool[9];
			GameForm.newTempFlagInteriorShutter_ = new bool[9];
			GameForm.newTempFlagInteriorTable_ = new bool[9]; 
			GameForm.newTempFlagInteriorYane_ = new bool[9];

			GameForm.showTresureEventNow_ = false;

			GameForm.newProductionMessage_ = 0;
			GameForm.newProductionMakePointInfo = 0;
			GameForm.showMoveSellInfo_ = false;

			// Fresh int, short and bool arrays start all zero or false, which is the reset value
			// for every array allocated here without a loop; newRecipeDiscover shares the 162
			// length of the material flags.
			GameForm.newRecipeDiscover = new int[162];
			GameForm.delay_time_list = new short[18];
			GameForm.flag_list = new bool[175];
			GameForm.nowConcourId_ = 0;
			GameForm.nowConcourLv_ = 0;

			GameForm.productionLv_ = new int[11];
			GameForm.productionNeedExpVolume_ = new int[11];
			GameForm.productionNeedExpTaste_ = new int[11];
			GameForm.productionNeedExpFlavor_ = new int[11];

			GameForm.effectBurstMedal_ = new Vector ();
			// Shop_item_stock is cleared in place rather than reallocated, so its length stays
			// whatever its declaration gave it; the same holds for clerkManage_,
			// eatTableAvailable, availableClerkList_ and the sugoroku and friend-interior arrays
			// filled below.
			for (int c = 0; c < GameForm.shop_item_stock.Length; c++) {
				GameForm.shop_item_stock[c] = 0;
			}
			// ShelfReserve_, shelfInterest_, checkShelfNothingTime, chargeAvailableShelf_ and the
			// two arrangeShelfSales arrays all use seven entries and should stay the same size.
			GameForm.shelfReserve_ = new int[7];
			GameForm.materialInterest_ = new int[162];
			GameForm.shelfInterest_ = new int[7];
			GameForm.clerkSelectNow2_ = 0;
			GameForm.beforeSelectChelfFlag_ = false;
			GameForm.selectChelfFlag_ = false;
			GameForm.selectChelfRealTime_ = true;
			GameForm.nowMoveStartFrame_ = -1;
			GameForm.now_mail_order = -1;
			GameForm.nowMoveEndFrame_ = -1;
			GameForm.beforeTresureWait_ = 0;
			GameForm.showMailOrderResult_ = 0;
			GameForm.checkShelfNothingTime = new int[7];
			GameForm.RESET_TIME = 200;
			GameForm.trendSweets_ = new Sweets ();
			GameForm.moveSaleSweets_1 = new Sweets ();
			GameForm.moveSaleSweets_2 = new Sweets ();
			GameForm.moveSaleSweets_3 = new Sweets ();
			GameForm.contestNow_ = false;
			GameForm.ExamNow_ = false;
			GameForm.autoDoorOpenFrame_ = 0;
			GameForm.autoDoorOpenFullFrame_ = 0;
			GameForm.doorOpenFlag_ = false;
			GameForm.tempSetSweet_ = new Sweets ();
			GameForm.setSweetsNow_ = false;
			GameForm.contestSweets_ = new Sweets ();
			GameForm.popular_ = 0;
			GameForm.popularBoost_ = 0;
			GameForm.selectShelf_ = 0;
			// MaterialAll_ and the avail and avail Turn Vectors start empty, while availList_,
			// newList_ and showAvailMaterialGet_ share the 162 length of the other material
			// arrays.
			GameForm.materialAll_ = new Vector ();
			GameForm.availDeco_ = new Vector ();
			GameForm.availDish_ = new Vector ();
			GameForm.availMain_ = new Vector ();
			GameForm.availSauce_ = new Vector ();
			GameForm.availDecoTurn_ = new Vector ();
			GameForm.availDishTurn_ = new Vector ();
			GameForm.availMainTurn_ = new Vector ();
			GameForm.availSauceTurn_ = new Vector ();
			GameForm.availList_ = new bool[162];
			GameForm.newList_ = new bool[162];
			GameForm.showAvailMaterialGet_ = new int[162];
			GameForm.materialList_ = new Vector ();
			GameForm.frame_ = 0;
			GameForm.frameDrawNew_ = 0;
			// The loop count is fixed at 6 rather than read from Length, so clerkManage_ must hold
			// at least six entries or this throws IndexOutOfRangeException.
			for (int b = 0; b < 6; b++) {
				GameForm.clerkManage_[b] = -1;
			}
			GameForm.allRecipe_ = new Vector ();
			// Entries 0 and 3 start at 100 and entries 1 and 2 at -1, so eatTableAvailable needs
			// at least four entries.
			GameForm.eatTableAvailable[0] = 100;
			GameForm.eatTableAvailable[1] = -1;
			GameForm.eatTableAvailable[2] = -1;
			GameForm.eatTableAvailable[3] = 100;
			GameForm.doughStock_ = new Vector ();
			GameForm.availConcours_ = new int[24];
			GameForm.prouctionAvailable_ = new bool[11];
			GameForm.checkFirstComeInCustomer_ = new int[86];
			GameForm.discoverComboList_ = new bool[23];
			GameForm.salesAll2_ = new int[12];
			GameForm.salesNow_ = false;
			GameForm.doughProductGauge_ = 0;
			GameForm.chargeAvailableShelf_ = new bool[7];
			GameForm.showHaveItem = new Vector ();
			GameForm.openMenuNow_ = false;
			GameForm.availShelfKind_ = new bool[10];
			GameForm.paperSnowOn_ = 0;
			GameForm.snowOn_ = 0;
			GameForm.rainOn_ = 0;
			GameForm.developAvailableList_ = new bool[25];
			GameForm.concour_sweets = new Sweets ();
			// Runs after concour_sweets has been given a fresh Sweets, so whatever this call does
			// with that field applies to the new instance.
			SubForm.InitConcourSweets ();
			GameForm.shopCustomerLimit_ = 2;
			GameForm.investAvailable_ = new int[52];
			GameForm.shopPopChild_man_ = 0;
			GameForm.shopPopChild_woman_ = 0;
			GameForm.shopPopYoung_man_ = 0;
			GameForm.shopPopYoung_woman_ = 0;
			GameForm.shopPopElder_man_ = 0;
			GameForm.shopPopElder_woman_ = 0;
			GameForm.shopPopChild_man_Boost = 0;
			GameForm.shopPopChild_woman_Boost = 0;
			GameForm.shopPopYoung_man_Boost = 0;
			GameForm.shopPopYoung_woman_Boost = 0;
			GameForm.shopPopElder_man_Boost = 0;
			GameForm.shopPopElder_woman_Boost = 0;
			GameForm.okashiOnConveyor = new Vector ();
			GameForm.haveItem_ = new Vector ();
			GameForm.investAddFlag_ = new int[52];
			GameForm.nowInvestAmount_ = 0;
			GameForm.nowInvestIdOrder_ = new int[52];
			GameForm.sale_concour_ = 0;
			GameForm.sale_halfPrice_ = 0;
			GameForm.coffeeTime_ = 0;
			GameForm.priceUpTime_ = 0;
			GameForm.haveEquipItemTemp_ = new Vector ();
			GameForm.allMoveSellOccurenece_ = new Vector ();
			GameForm.haveEquipItemAll_ = new int[63];
			GameForm.haveStockItemAll_ = new int[63];
			GameForm.getDendouMedal_ = 0;
			GameForm.getTresureMedal_ = 0;
			GameForm.movePastLog1_ = new Vector ();
			GameForm.movePastLog2_ = new Vector ();
			GameForm.movePastLog3_ = new Vector ();
			GameForm.movePastLog4_ = new Vector ();
			GameForm.tresureEventKind_ = new int[50];
			GameForm.tresureEventParam_ = new int[50];
			GameForm.tresureEventActTime_ = new int[50];
			GameForm.tresureEventRare_ = new int[50];
			GameForm.prepareMakeTresureResult_ = 0;
			// MakeArray builds the bool[][] from the dimension list {97, 3}; the first size
			// matches moveSellDiscoverCustomer_ and the temp copy two lines down.
			GameForm.moveSellDiscoverItem_ = JTool.MakeArray<bool[][]> (new int[]{ 97, 3 });
			GameForm.moveSellDiscoverCustomer_ = new bool[97];
			GameForm.moveSellDiscoverItemTemp_ = JTool.MakeArray<bool[][]> (new int[]{ 97, 3 });
			GameForm.moveOkashi1_recipeId = -1;
			GameForm.moveOkashi2_recipeId = -1;
			GameForm.moveOkashi3_recipeId = -1;
			GameForm.availDendouAll_ = new Vector ();
			GameForm.expandRecipeMaxAmount_ = 0;
			GameForm.investAvailableIdOrder_ = new int[52];
			GameForm.shelf_ = new Vector<data.Shelf> ();
			GameForm.clerk_ = new Vector ();
			GameForm.oven_.RemoveAllElements ();
			GameForm.makingSpeedSum_ = 0;
			GameForm.monthNewsFrame_ = 0;
			GameForm.infoViewNow_ = false;
			// Entry i is set to i + 1 for the first four entries and to -(i + 1) for the other
			// sixteen, e.g. index 4 holds -5 and index 19 holds -20; the array needs at least
			// twenty entries.
			GameForm.availableClerkList_[0] = 1;
			GameForm.availableClerkList_[1] = 2;
			GameForm.availableClerkList_[2] = 3;
			GameForm.availableClerkList_[3] = 4;
			GameForm.availableClerkList_[4] = -5;
			GameForm.availableClerkList_[5] = -6;
			GameForm.availableClerkList_[6] = -7;
			GameForm.availableClerkList_[7] = -8;
			GameForm.availableClerkList_[8] = -9;
			GameForm.availableClerkList_[9] = -10;
			GameForm.availableClerkList_[10] = -11;
			GameForm.availableClerkList_[11] = -12;
			GameForm.availableClerkList_[12] = -13;
			GameForm.availableClerkList_[13] = -14;
			GameForm.availableClerkList_[14] = -15;
			GameForm.availableClerkList_[15] = -16;
			GameForm.availableClerkList_[16] = -17;
			GameForm.availableClerkList_[17] = -18;
			GameForm.availableClerkList_[18] = -19;
			GameForm.availableClerkList_[19] = -20;
			GameForm.rankingNow_ = 1000;
			GameForm.humans_ = new Vector<game.Human> ();
			GameForm.charas_ = new Vector<data.Character> ();
			GameForm.forceEnd = false;
			GameForm.dialogNow_ = false;
			GameForm.regularCount_ = 0;
			GameForm.errCode_ = 0;
			GameForm.notTouchShowMainMenu_ = false;
			GameForm.showWeeklyBonus_ = false;
			GameForm.showEigyouInfo = 0;
			GameForm.bottom_command_show = false;
			GameForm.bottom_command_frame = 0;
			GameForm.command_select = 0;
			GameForm.command_off_y = 0;
			GameForm.temp_material_make = new data.Material ();
			// Effect_ is filled with int.MaxValue instead of the 0 default, while the parallel
			// effectValue_ and effectFrame_ arrays of the same length 32 keep zeros.
			GameForm.effect_ = new int[32];
			for (int c = 0; c < GameForm.effect_.Length; c++) {
				GameForm.effect_ [c] = int.MaxValue;
			}
			GameForm.effectValue_ = new int[32];
			GameForm.effectFrame_ = new int[32];
			GameForm.shutter_x = 0;
			GameForm.shutter_y = 0;
			GameForm.popY = 0;
			GameForm.trackX = 0;
			// Sized from eatOkashiPosX.Length, so the four draw arrays follow that array's length.
			GameForm.drawEatOkashiPosX_1 = new int[GameForm.eatOkashiPosX.Length];
			GameForm.drawEatOkashiPosX_2 = new int[GameForm.eatOkashiPosX.Length];
			GameForm.drawEatOkashiPosX_3 = new int[GameForm.eatOkashiPosX.Length];
			GameForm.drawEatOkashiPosX_4 = new int[GameForm.eatOkashiPosX.Length];
			GameForm.drawSalesInfoFlag_ = 0;
			GameForm.drawSalesName_ = "お菓子";
			GameForm.drawSalesAmount_ = 0;
			GameForm.drawSalesPrice_ = 0;
			GameForm.drawSalesKind_ = 0;
			GameForm.drawSalesTrend_ = 0;
			GameForm.doCheckNewCustomer_ = 0;
			GameForm.arrangeShelfSales_result = new int[7];
			GameForm.arrangeShelfSales_tmp = new int[7];
			GameForm.makeCoffeeEffect = 0;
			// The blossom, tyoutyo, varPass and suzume groups, and jpEffect further down, are
			// parallel arrays of 20 or 10 entries per group, so each field in a group must keep
			// the group's length.
			GameForm.blossom_ = new int[20];
			GameForm.blossomX_ = new int[20];
			GameForm.blossomY_ = new int[20];
			GameForm.tyoutyo_ = new int[10];
			GameForm.tyoutyoX_ = new int[10];
			GameForm.tyoutyoY_ = new int[10];
			GameForm.tyoutyoDir_ = new int[10];
			GameForm.tyoutyoColor_ = new int[10];
			GameForm.varPass_ = new int[20];
			GameForm.varPassX_ = new double[20];
			GameForm.varPassY_ = new int[20];
			GameForm.varPassKind_ = new int[20];
			GameForm.varPassSpeed_ = new double[20];
			GameForm.varPassDir_ = new double[20];
			GameForm.suzume_ = new int[20];
			GameForm.suzumeX_ = new double[20];
			GameForm.suzumeY_ = new double[20];
			GameForm.suzumeAct_ = new int[20];
			GameForm.suzumeStayTime_ = new int[20];
			GameForm.suzumeBirthX_ = new int[20];
			GameForm.suzumeBirthY_ = new int[20];
			GameForm.suzumeEndX_ = new int[20];
			GameForm.suzumeEndY_ = new int[20];
			GameForm.suzumeFlyAwayX_ = new int[20];
			GameForm.suzumeFlyAwayY_ = new int[20];
			GameForm.suzumeDir_ = new int[20];
			GameForm.oldPopY = 0;
			GameForm.newPopY = 0;
			GameForm.moveSalesFailed_ = false;
			GameForm.moveSalesSuccessed_ = false;
			GameForm.makeHealMakePointEffect = 0;
			GameForm.touchXNow = 0;
			GameForm.touchYNow = 0;
			GameForm.touchHuman_ = null;
			GameForm.touchHumanTime = 0;
			GameForm.nowTouchSelectIn_ = -1;
			GameForm.nowTouchSelectOut_ = -1;
			GameForm.beforeSelectShelf = -1;
			GameForm.nowSelectShelf = -1;
			GameForm.nowMainMenuTouchIn_ = -1;
			GameForm.nowAndroidMenuSelect_ = -1;
			GameForm.mainMenuOn_ = false;
			GameForm.mainMenuSelect_ = -1;
			GameForm.subMenuSelect_ = -1;
			GameForm.beforeMakeSantiInfo_ = false;
			GameForm.flashShopArea_ = 0;

			// The three sugorokuMapRandomStop arrays are each filled with -1 over their own
			// Length, so they need not share a size.
			for (int e = 0; e < GameForm.sugorokuMapRandomStopFrame_.Length; e++) {
				GameForm.sugorokuMapRandomStopFrame_ [e] = -1;
			}

			for (int e = 0; e < GameForm.sugorokuMapRandomStopColor_.Length; e++) {
				GameForm.sugorokuMapRandomStopColor_ [e] = -1;
			}
			for (int e = 0; e < GameForm.sugorokuMapRandomStopKind_.Length; e++) {
				GameForm.sugorokuMapRandomStopKind_ [e] = -1;
			}

			// Entry i becomes 24 + i, giving 24 through 29 for the first six entries;
			// sugorokuJPMapSafe_ and diceStock_ below also have six.
			GameForm.sugorokuJPMap_[0] = 24;
			GameForm.sugorokuJPMap_[1] = 25;
			GameForm.sugorokuJPMap_[2] = 26;
			GameForm.sugorokuJPMap_[3] = 27;
			GameForm.sugorokuJPMap_[4] = 28;
			GameForm.sugorokuJPMap_[5] = 29;


			GameForm.sugorokuNormaClear_ = false;
			GameForm.sugorokuNeedMakePoint_ = 0;
			GameForm.sugorokuRewardPoint_ = 0;
			GameForm.sugorokuFrame_ = 0;
			GameForm.tiyokoPointNorma_ = 200;
			GameForm.tiyokoHavePoint_ = 0;
			GameForm.nowSugorokuLoop_ = 0;
			GameForm.nowSugorokuMasu_ = 0;
			GameForm.zureMasu_ = 0;
			GameForm.zureFrame_ = -1;
			GameForm.zureMasuScrollAll_ = 0;
			GameForm.beforeZureMasuScrollAll_ = 0;
			GameForm.zureMasuScrollTempSum_ = 0;
			GameForm.sugorokuHatenaAllRandomMag_ = false;
			GameForm.sugorokuHatenaAllRandomPlus_ = false;
			GameForm.sugorokuHatenaAllRandomMinus_ = false;
			GameForm.sugorokuHatenaAllRandomPlusMinus1_ = false;
			GameForm.sugorokuHatenaAllRandomPlusMinus2_ = false;
			GameForm.thisTurnSaikoro_ = 0;
			GameForm.diceStock_ = new int[6];
			GameForm.actWaitDiceCount_ = 0;
			GameForm.sugorokuJpPoint_ = 0;
			GameForm.sugorokuJPMapSafe_ = new bool[6];
			GameForm.zureJPMasuScrollTempSum_ = 0;
			GameForm.zureJPMasuScrollAll_ = 0;
			GameForm.sugorokuJpPointBefore_ = 0;
			GameForm.JPDiceRest_ = 0;
			GameForm.sugorokuHatenaAllRandomJP_ = false;
			GameForm.tempRestMedalDraw_ = 0;
			GameForm.tempRestUpMetal_ = 0;
			GameForm.tempRestUpMetalVal_ = 0;
			GameForm.showBeJPMode_ = 0;

			GameForm.plusAmount = 0;
			GameForm.showPlusAmountFrame_ = 0;

			GameForm.sugorokuLoopExtendEffect_ = 0;

			GameForm.tiyokoJumpFrame_ = 0;
			GameForm.tiyokoSadFrame_ = 0;
			GameForm.effectTrendPoint_ = new Vector ();
			GameForm.sugorokuHealNow_ = false;
			GameForm.tiyokoFrame_ = 0;
			GameForm.tiyokoState_ = 0;

			GameForm.jpEffect_ = new int[20];
			GameForm.jpEffectX_ = new double[20];
			GameForm.jpEffectY_ = new double[20];
			GameForm.jpEffectDir_ = new int[20];
			GameForm.drawUpJPEffect_ = 0;
			GameForm.existRegiClerk_ = false;

			GameForm.checkLogin_ = false;
			
			GameForm.friendSweets_1 = new Sweets ();
			GameForm.friendSweets_2 = new Sweets ();
			GameForm.friendSweets_3 = new Sweets ();
			GameForm.friendSweets_4 = new Sweets ();
			GameForm.friendSweets_5 = new Sweets ();
			GameForm.friendSweets_6 = new Sweets ();
			GameForm.friendSweets_7 = new Sweets ();
			GameForm.friendSweets_8 = new Sweets ();
			GameForm.friendSweets_9 = new Sweets ();
			GameForm.friendSweets_10 = new Sweets ();
			GameForm.myselfSweets = new Sweets ();
			// Each of the ten friend slots and the myself slot resets head, upper and lower to -1,
			// and each friend also resets friendId to -1.
			GameForm.friend1_head = -1;
			GameForm.friend1_upper = -1;
			GameForm.friend1_lower = -1;
			GameForm.friend2_head = -1;
			GameForm.friend2_upper = -1;
			GameForm.friend2_lower = -1;
			GameForm.friend3_head = -1;
			GameForm.friend3_upper = -1;
			GameForm.friend3_lower = -1;
			GameForm.friend4_head = -1;
			GameForm.friend4_upper = -1;
			GameForm.friend4_lower = -1;
			GameForm.friend5_head = -1;
			GameForm.friend5_upper = -1;
			GameForm.friend5_lower = -1;
			GameForm.friend6_head = -1;
			GameForm.friend6_upper = -1;
			GameForm.friend6_lower = -1;
			GameForm.friend7_head = -1;
			GameForm.friend7_upper = -1;
			GameForm.friend7_lower = -1;
			GameForm.friend8_head = -1;
			GameForm.friend8_upper = -1;
			GameForm.friend8_lower = -1;
			GameForm.friend9_head = -1;
			GameForm.friend9_upper = -1;
			GameForm.friend9_lower = -1;
			GameForm.friend10_head = -1;
			GameForm.friend10_upper = -1;
			GameForm.friend10_lower = -1;
			GameForm.friend1_name = "";
			GameForm.friend2_name = "";
			GameForm.friend3_name = "";
			GameForm.friend4_name = "";
			GameForm.friend5_name = "";
			GameForm.friend6_name = "";
			GameForm.friend7_name = "";
			GameForm.friend8_name = "";
			GameForm.friend9_name = "";
			GameForm.friend10_name = "";
			GameForm.friend1_shopName = "";
			GameForm.friend2_shopName = "";
			GameForm.friend3_shopName = "";
			GameForm.friend4_shopName = "";
			GameForm.friend5_shopName = "";
			GameForm.friend6_shopName = "";
			GameForm.friend7_shopName = "";
			GameForm.friend8_shopName = "";
			GameForm.friend9_shopName = "";
			GameForm.friend10_shopName = "";
			GameForm.friend1_friendId = -1;
			GameForm.friend2_friendId = -1;
			GameForm.friend3_friendId = -1;
			GameForm.friend4_friendId = -1;
			GameForm.friend5_friendId = -1;
			GameForm.friend6_friendId = -1;
			GameForm.friend7_friendId = -1;
			GameForm.friend8_friendId = -1;
			GameForm.friend9_friendId = -1;
			GameForm.friend10_friendId = -1;
			GameForm.myself_head = -1;
			GameForm.myself_upper = -1;
			GameForm.myself_lower = -1;
			GameForm.myself_shopName = "";
			GameForm.myselfDendouPoint = 0;
			GameForm.dendouFailed_ = false;

			// The fixed count of 8 means each friend interior array must hold at least eight
			// entries; they are filled in place, not reallocated.
			for (int i = 0; i < 8; i++) {
				GameForm.friend1_interior [i] = -1;
				GameForm.friend2_interior [i] = -1;
				GameForm.friend3_interior [i] = -1;
				GameForm.friend4_interior [i] = -1;
				GameForm.friend5_interior [i] = -1;
				GameForm.friend6_interior [i] = -1;
				GameForm.friend7_interior [i] = -1;
				GameForm.friend8_interior [i] = -1;
				GameForm.friend9_interior [i] = -1;
				GameForm.friend10_interior [i] = -1;
			}

			GameForm.friendDendouPoint_1 = 0;
			GameForm.friendDendouPoint_2 = 0;
			GameForm.friendDendouPoint_3 = 0;
			GameForm.friendDendouPoint_4 = 0;
			GameForm.friendDendouPoint_5 = 0;
			GameForm.friendDendouPoint_6 = 0;
			GameForm.friendDendouPoint_7 = 0;
			GameForm.friendDendouPoint_8 = 0;
			GameForm.friendDendouPoint_9 = 0;
			GameForm.friendDendouPoint_10 = 0;
			GameForm.myselfDendouPoint = 0;

			// The other login check flag was already cleared above; both fields end false when
			// this method returns.
			GameForm.firstInit_ = false;
			GameForm.checkLogin_ = false;
		}

		/// <summary>
		/// 今日のログインボーナスをゲットできるかどうか確認する.
		/// </summary>
		/// <returns>累計ログイン日数</returns>
		public int CheckLoginBonus()
		{
			// Without a server time (serverUnixTime_ equal to -1) the method returns -1 at once,
			// without reading or changing the saved dates or the counter.
			if (serverUnixTime_ == -1)
			{
				return -1;
			}

			int result = -1;

			// Slots 169 to 171 hold the previous year, month and day and 172 to 174 the current
			// ones; the current slots are only read here, so they must be filled before the call.
			int beforeYear = save_.ints[169];
			int beforeMonth = save_.ints[170];
			int beforeDay = save_.ints[171];

			int nowYear = save_.ints[172];
			int nowMonth = save_.ints[173];
			int nowDay = save_.ints[174];

			// Only equality is tested, so any change in year, month or day, forward or backward,
			// counts as a new date.
			if (
                (beforeYear != nowYear)
                || (beforeMonth != nowMonth)
                || (beforeDay != nowDay)
            )
			{
				// ボーナスがもらえる条件になったため，累計ログイン日数を加算
				AddTotalLoginAmount();
				// Copying the current date over the previous one limits the bonus to one per date:
				// a second call with unchanged slots finds all three equal and returns -1.
				// Example: previous day 3, current day 4 and a total of 6 give a total of 7, a
				// return of 7 and a stored previous day of 4.
				save_.ints[169] = save_.ints[172];
				save_.ints[170] = save_.ints[173];
				save_.ints[171] = save_.ints[174];

				result = GetTotalLoginAmount();
			}

			// Result stays -1 when the date is unchanged, so callers get -1 for no bonus and the
			// new total otherwise.
			return result;
		}

		/// <summary>
		/// 累計ログイン日数を指定された数値に変更する.
		/// </summary>
		/// <param name="val">累計ログイン日数.</param>
		public void SetTotalLoginAmount(int val)
		{
			// Any value is accepted, including zero or negative, and replaces the counter object.
			secureTotalLogin_ = new SecureInt(val) ;
		}

        /// <summary>
		/// 累計ログイン日数を1日分加算する.
		/// </summary>
		public void AddTotalLoginAmount()
		{
			// Reads the current count, adds one and stores it in a new SecureInt; CheckLoginBonus
			// calls this once per new date.
			secureTotalLogin_ = new SecureInt(secureTotalLogin_.Get() + 1) ;
		}

		/// <summary>
		/// 累計ログイン日数を取得する.
		/// </summary>
		/// <returns>累計ログイン日数.</returns>
		public int GetTotalLoginAmount()
		{
			return secureTotalLogin_.Get() ;
		}

		/// <summary>
		///■加算
		///獲得推定メダルにメダル分を加算する.
		/// </summary>
		/// <param name="add">メダルの加算数.</param>
		public void AddGetMedalEstimate(int add)
		{
			// Adds to save_.ints[175] with no bound, so a negative add lowers the estimate; the
			// getter and setter below use the same slot, and InitializeData does not touch it.
			save_.ints[175] += add ;
		}

		/// <summary>
		/// 現在の獲得推定メダルの数値を返す.
		/// </summary>
		/// <returns>獲得推定メダルの数値.</returns>
		public int GetGetMedalEstimate()
		{
			return save_.ints[175] ;
		}

		/// <summary>
		/// 今回受け取る予定の獲得推定メダルの数値を指定された数値に上書きする.
		/// </summary>
		/// <param name="amount">獲得推定メダルの数値.</param>
		public void SetGetMedalEstimate(int amount)
		{
			// Replaces rather than adds, e.g. after AddGetMedalEstimate(5) twice the slot holds
			// 10, and SetGetMedalEstimate(0) sets it back to 0.
			save_.ints[175] = amount ;
		}

		/// <summary>
		/// BeforeSelectDishをセット.
		/// </summary>
		/// <param name="id">new Before select dish..</param>
		public void SetBeforeSelectDish(int id)
		{
			// Stores any id unchecked; the id is checked only when it is read back in
			// GetBeforeSelectDish.
			save_.ints[7] = id ;
		}

		/// <summary>
		/// BeforeSelectDishを取得.
		/// </summary>
		/// <returns>Before select dish.</returns>
		public int GetBeforeSelectDish()
		{
			// The saved slot itself is never corrected; only the returned value falls back.
			int result = save_.ints[7] ;
			// Only the ten listed ids pass and any other stored value, including 0, is replaced by
			// 3. Example: a stored 90 returns 90, a stored 50 returns 3.
			if ((result == 3) || (result == 12) || (result == 90) || (result == 74) || (result == 19) || (result == 77) || (result == 15) || (result == 89) || (result == 91) || (result == 55))
			{
				// 問題なし
			}
			else
			{
				result = 3 ;
			}

			return result ;
		}
    }
}
