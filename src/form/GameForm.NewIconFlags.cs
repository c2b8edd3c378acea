/*
 * Handles the main screen's touch and drawing for shelf picking, the bottom button bar, the popup
 * strip and the youbi text, and keeps per-category "new" flags. New flags work in two stages:
 * SetTemp* marks a pending entry, SetUpdateNewFlag arms a swap, and the next SwapAllTempNewFlag
 * call moves pending entries into the live arrays. The Check*Exist methods read only the live
 * arrays, and DrawBottomData turns them into blinking badges. DrawBottomData also resets
 * nowAndroidMenuSelect_ to -1 while a popup form is on top, so DrawMainMenu then draws no open
 * menu.
 */
using System.Linq;
using bririlin.unity.ui;

namespace form
{
	public partial class GameForm : MyFormBase {
		/// <summary>
		/// Picks a shelf from seven 41x39 hit boxes, inclusive of both edges: four across at y_1
		/// and three below at y_3, with sx_5 and sx_6 reusing the first two columns. A touch with
		/// touchType 1 only confirms, and only when its box matches nowTouchSelectIn_. Any other
		/// touchType selects the shelf under the finger. nowTouchSelectIn_ is -1 when no gesture is
		/// recorded, 0..6 for the shelf the gesture started on, and -2 once the selection moved
		/// during the gesture.
		/// </summary>
		private void CheckTouchShelf(int touch_abs_x, int touch_abs_y, 
					int touchType, int touch_screen_x, int touch_screen_y) {

			// While shelves are being chosen, touches in the bottom 53 screen pixels belong to the
			// button bar and are ignored here.
			if(selectChelfFlag_ && touch_screen_y >= view_.GetGameHeight() - 53) {
				return;
			}

			int sx_1 = 20;
			int sx_2 = FLAG_CONCOUR_WIN_51;
			int sx_3 = FLAG_FIRST_STOP_JP;
			int sx_4 = 180;

			int y_1 = FLAG_FIRST_RARE_GATYA;

			int sx_5 = sx_1;
			int sx_6 = sx_2;
			int sx_7 = 100;
			int y_3 = FLAG_USE_ITEM_AVAILABLE;

			// Confirm path: this finds which box the touch ended in, or -1 for none.
			if(selectChelfFlag_ && touchType == 1) {
				if(touch_abs_x >= sx_1 && touch_abs_x <= sx_1 + 40
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					nowTouchSelectOut_ = 0;
				}
				else if(touch_abs_x >= sx_2 && touch_abs_x <= sx_2 + 40
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					nowTouchSelectOut_ = 1;
				}
				else if(touch_abs_x >= sx_3 && touch_abs_x <= sx_3 + 40
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					nowTouchSelectOut_ = 2;
				}
				else if(touch_abs_x >= sx_4 && touch_abs_x <= sx_4 + 40
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					nowTouchSelectOut_ = 3;
				}
				else if(touch_abs_x >= sx_5 && touch_abs_x <= sx_5 + 40
				   && touch_abs_y >= y_3 && touch_abs_y <= y_3 + 38) {
					nowTouchSelectOut_ = 4;
				}
				else if(touch_abs_x >= sx_6 && touch_abs_x <= sx_6 + 40
				   && touch_abs_y >= y_3 && touch_abs_y <= y_3 + 38) {
					nowTouchSelectOut_ = 5;
				}		
				else if(touch_abs_x >= sx_7 && touch_abs_x <= sx_7 + 40
				   && touch_abs_y >= y_3 && touch_abs_y <= y_3 + 38) {
					nowTouchSelectOut_ = 6;
				}						
				else {
					nowTouchSelectOut_ = -1;
				}

				// Fires only when the touch ends on the same box it began on. A -2 start never
				// matches, because the end value is only -1..6 and the start must be at least 0.
				if(nowTouchSelectIn_ == nowTouchSelectOut_ && nowTouchSelectIn_ >= 0) {
					// 強制で決定
					canvas_.KeyClick(1048576);
				}

				// Both markers go back to -1 so the next touch starts a new gesture.
				nowTouchSelectIn_ = -1;
				nowTouchSelectOut_ = -1;
			}
			else if(selectChelfFlag_) {
				if(touch_abs_x >= sx_1 && touch_abs_x <= sx_1 + 40 
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					if (selectShelf_ != 0) {
						selectShelf_ = 0;
						CheckAndChangeSoftShelf(0);
					}
				}
				else if(touch_abs_x >= sx_2 && touch_abs_x <= sx_2 + 40 
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					if (selectShelf_ != 1) {
						selectShelf_ = 1;
						CheckAndChangeSoftShelf(1);
					}
				}
				else if(touch_abs_x >= sx_3 && touch_abs_x <= sx_3 + 40 
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					if (selectShelf_ != 2) {
						selectShelf_ = 2;
						CheckAndChangeSoftShelf(2);
					}
				}
				else if(touch_abs_x >= sx_4 && touch_abs_x <= sx_4 + 40 
				   && touch_abs_y >= y_1 && touch_abs_y <= y_1 + 38) {
					if (selectShelf_ != 3) {
						selectShelf_ = 3;
						CheckAndChangeSoftShelf(3);
					}
				}
				else if(touch_abs_x >= sx_5 && touch_abs_x <= sx_5 + 40 
				   && touch_abs_y >= y_3 && touch_abs_y <= y_3 + 38) {
					if (selectShelf_ != 4) {
						selectShelf_ = 4;
						CheckAndChangeSoftShelf(4);
					}
				}
				else if(touch_abs_x >= sx_6 && touch_abs_x <= sx_6 + 40 
				   && touch_abs_y >= y_3 && touch_abs_y <= y_3 + 38) {
					if (selectShelf_ != 5) {
						selectShelf_ = 5;
						CheckAndChangeSoftShelf(5);
					}
				}
				else if(touch_abs_x >= sx_7 && touch_abs_x <= sx_7 + 40 
				   && touch_abs_y >= y_3 && touch_abs_y <= y_3 + 38) {
					if (selectShelf_ != 6) {
						selectShelf_ = 6;
						CheckAndChangeSoftShelf(6);
					}
				}								
				else {
					// A non-confirm touch outside every box leaves shelf selection and returns to
					// state 0, but only if beforeSelectChelfFlag_ is set. touchType 8 and 1 are
					// excluded here.
					if (touchType == 8
						|| touchType == 1) {
					}
					else {
						if(beforeSelectChelfFlag_) {
							SetSelectChelfFlag(false);
						
							this.ChangeState(0);
						}
					}
				}

				// The first select touch of a gesture records the shelf it started on.
				if(nowTouchSelectIn_ == -1) {
					nowTouchSelectIn_ = selectShelf_;
				}

				// If the selection changed since the previous call, for example from shelf 2 to
				// shelf 4, the gesture is marked -2 so its end cannot confirm shelf 2.
				beforeSelectShelf = nowSelectShelf;
				nowSelectShelf = selectShelf_;
				if(nowSelectShelf != beforeSelectShelf) {
					nowTouchSelectIn_ = -2;
				}
			}
		}

		/// <summary>
		/// True when the top form has id 4 and is not a menu. The cast assumes that any form with
		/// id 4 is a SubForm.
		/// </summary>
		public bool HideBottomInfo() {
			if(formMan_.GetTopForm().GetId() == 4
			   && ((SubForm)formMan_.GetTopForm()).IsMenu() == false) {
				return true;
			}
			return false;
		}

		// ボタン表示
		public void DrawBottomData(Graphics g) {
			if(nowReformMode_) {
				return;
			}

			bool havePopup = false;

			if(HideBottomInfo()) {
				havePopup = true;
				// This closes any open bottom menu while a popup form covers the screen, so
				// DrawMainMenu skips its menu.
				nowAndroidMenuSelect_ = -1;
			}

			if(formMan_.GetTopForm().GetId() == 4 
				&& ((SubForm)formMan_.GetTopForm()).type_ 
				== DISCOVER_PROG_VANILLA) {
				return;
			}

			// 情報表示のときも表示しない
			if(nowBottomInfoMode == 1) {
				return;
			}

			// コンクール情報表示のときも表示しない
			if (nowBottomInfoMode == 2) {
				return;
			}

			int my = view_.GetGameHeight() - 53;

            // 背景描く
            g.SetColor(0, 0, 255);
			g.FillRect(0, my, 240, 53);

			// Button frames are i for normal, i + 5 for the selected button, and i + 10 under a
			// popup, which ignores selection. For example, button 2 selected gives frame 7, and
			// with a popup it gives 12. The sheet is 280 or 248 depending on CheckHaveItem.
			for(int i = 0; i < 5; i++) {
				int sYado = 0;
				if(i == nowAndroidMenuSelect_) {
					sYado = 1 * 5;
				}

				if(havePopup) {
					if(!CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
						main.AppData.resCom_.DrawSeb(g, i * 48, my, 280,
						                             0 + i + 10);

						DrawInvestProgressGauge(g, 48, my, 4, true);
					}
					else {
						main.AppData.resCom_.DrawSeb(g, i * 48, my, 248,
						                             0 + i + 10);

						DrawInvestProgressGauge(g, 48, my, 5, true);
					}
				}
				else {
					if(!CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
						main.AppData.resCom_.DrawSeb(g, i * 48, my, 280,
						                             0 + i + sYado);

						DrawInvestProgressGauge(g, 48, my, 4, false);
					}
					else {
						main.AppData.resCom_.DrawSeb(g, i * 48, my, 248,
						                             0 + i + sYado);

						DrawInvestProgressGauge(g, 48, my, 5, false);
					}
				}

				// Badge sources: button 0 shows material or concour flags, button 1 shows invest,
				// clerk or production flags, and button 4 shows shop or interior flags, or gatya
				// when flag_list[FLAG_GATYA_AVAILABLE] is set. Buttons 2 and 3 never get a badge,
				// and kyaku flags are not shown here.
				bool drawNewFlag = false;
				if(i == 0) {
					if(GameForm.CheckNewMaterialExist()
					   || GameForm.CheckNewConcourExist()) {
						drawNewFlag = true;
					}				
				}
				else if(i == 1) {
					if(GameForm.CheckNewInvestExist()
					   || GameForm.CheckNewClerkExist()
					   || GameForm.CheckNewProductionExist()) {
						drawNewFlag = true;
					}	
				}
				else if(i == 4) {
					if(GameForm.CheckNewShopExist()) {
						drawNewFlag = true;
					}
					if(GameForm.CheckNewInteriorExist()) {
						drawNewFlag = true;
					}
					if(GameForm.CheckNewGatyaExist()
					   && flag_list[FLAG_GATYA_AVAILABLE]) {
						drawNewFlag = true;
					}
				}

				// Under a popup the badge uses static frame 2. Otherwise (frame_ / 10) % 2
				// switches between frames 0 and 1 every 10 frames, so frame_ 25 gives 0 and frame_
				// 35 gives 1.
				if(drawNewFlag) {
					if(!CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
						if(havePopup) {
							main.AppData.resCom_.DrawSeb(g, i * 48 + 3, my + 3, FLAG_FIRST_SP_GATYA, 2);
						}
						else {
							int sf = (frame_ / 10) % 2;
							main.AppData.resCom_.DrawSeb(g, i * 48 + 3, my + 3, FLAG_FIRST_SP_GATYA, sf);
						}
					}
					else {
						if(havePopup) {
							main.AppData.resCom_.DrawSeb(g, i * 48 + 3, my + 3, FLAG_FIRST_SP_GATYA, 2);
						}
						else {
							int sf = (frame_ / 10) % 2;
							main.AppData.resCom_.DrawSeb(g, i * 48 + 3, my + 3, FLAG_FIRST_SP_GATYA, sf);
						}
					}
				}
			}
		}

		/// <summary>
		/// A value of -1 means no bottom menu is open, so DrawMainMenu draws none of its five
		/// menus.
		/// </summary>
		public static void InitAndroidMenuSelect() {
			nowAndroidMenuSelect_ = -1;
		}

		public void DrawFillBlackAlpha(Graphics g) {
			this.DrawScreenBlack(g);
		}

		/// <summary>
		/// Draws the popup buffer clipped to a 22-pixel strip just above the bottom bar. The strip
		/// is raised 18 pixels while the treasure event shows, and nothing is drawn while a main
		/// menu is open, in reform mode, or when another form is on top.
		/// </summary>
		public void DrawPopup(Graphics g) {
			if(mainMenuOn_) {
				return;
			}

			if(nowReformMode_) {
				return;
			}

			if(formMan_.GetTopForm() == this) {
				// During shelf selection the strip is drawn only when selectChelfRealTime_ is set.
				if(selectChelfFlag_ && selectChelfRealTime_ == false) {
				}
				else {
					int my = 17 - command_off_y;

					// The buffer y works out to 188 - command_off_y - treH + android_zureY. For
					// example, with command_off_y 0, no treasure event and android_zureY 0, that
					// is 188.
					int my3 = 182 + my - 53;
					int my4 = view_.GetGameHeight() - 53;

					int treH = 0;
					const int LINE_H = 22;
					if(showTresureEventNow_) {
						treH = 18;
					}


					// For a game height of 480 the clip covers y 405 to 426, or y 387 to 408
					// during the treasure event.
					g.ClipRect(0, my4 - treH - LINE_H, VIEW_W, LINE_H, true);
					apdat_.DrawPopupBuffer(g, 0, my3 + 17 + 25 - treH + android_zureY);
					// The clip pushed above is popped and cleared after drawing, so later drawing
					// is not clipped.
					g.PopClip();
					g.ClearClip();
				}
			}
		}

		/// <summary>
		/// 必要に応じてソフトラベルの表示を切り替える
		/// </summary>
		public void CheckAndChangeSoftShelf(int id) {
			// ElementAt walks shelf_ to position id, and an id outside its count throws. An
			// available shelf gets soft label 26 on the first slot and an unavailable one gets
			// label 0; the second slot is label 3 either way.
			if(((data.Shelf)shelf_.ElementAt(id)).available_) {
				this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
			}
			else {
				this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
			}
		}

		// 交換用
		public static void SwapDiscoverTempItemToDiscoverItem() {
			// Only true temp entries are copied, so an entry already true in moveSellDiscoverItem_
			// is never cleared here. Each copied temp entry is reset so it does not copy again.
			for(int i = 0; i < FLAG_ACHIEVE_UNIVERSITY_2; i++) {
				for(int j = 0; j < 3; j++) {
					if(moveSellDiscoverItemTemp_[i][j]) {
						moveSellDiscoverItem_[i][j] = moveSellDiscoverItemTemp_[i][j];
						moveSellDiscoverItemTemp_[i][j] = false;
					}
				}
			}	
		}

		/// <summary>
		/// Clears only the temp grid. The live moveSellDiscoverItem_ grid keeps its values.
		/// </summary>
		public static void InitDiscoverTempItem() {
			for(int i = 0; i < FLAG_ACHIEVE_UNIVERSITY_2; i++) {
				for(int j = 0; j < 3; j++) {
					moveSellDiscoverItemTemp_[i][j] = false;
				}
			}

		}

        /// <summary>
        /// ここでコマンドをすべて描かないようにして
        /// 終了する
        /// </summary>
        public static bool NotDraw() {
			return notDraw_;
		}


		/// <summary>
		/// ニューフラグを初期化
		/// </summary>
		public static void InitAllNewIcon() {
			for(int i = 0; i < newFlagInvest_.Length; i++) {
				newFlagInvest_[i] = false;
			}

			for(int i = 0; i < newFlagShop_.Length; i++) {
				newFlagShop_[i] = false;
			}

			for(int i = 0; i < newFlagConcour_.Length; i++) {
				newFlagConcour_[i] = false;
			}

			for(int i = 0; i < newFlagMaterial_.Length; i++) {
				newFlagMaterial_[i] = false;
			}

			for(int i = 0; i < newFlagProduction_.Length; i++) {
				newFlagProduction_[i] = false;
			}

			for(int i = 0; i < newFlagKyaku_.Length; i++) {
				newFlagKyaku_[i] = false;
			}

			for(int i = 0; i < newFlagClerk_.Length; i++) {
				newFlagClerk_[i] = false;
			}

			// インテリア
			for(int i = 0; i < newFlagInteriorGenkan_.Length; i++) {
				newFlagInteriorGenkan_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorHashira_.Length; i++) {
				newFlagInteriorHashira_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorHisashi_.Length; i++) {
				newFlagInteriorHisashi_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorInnerShop_.Length; i++) {
				newFlagInteriorInnerShop_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorKadan_.Length; i++) {
				newFlagInteriorKadan_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorShutter_.Length; i++) {
				newFlagInteriorShutter_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorTable_.Length; i++) {
				newFlagInteriorTable_[i] = false;
			}

			for(int i = 0; i < newFlagInteriorYane_.Length; i++) {
				newFlagInteriorYane_[i] = false;
			}

			for(int i = 0; i < newTempFlagInvest_.Length; i++) {
				newTempFlagInvest_[i] = false;
			}

			for(int i = 0; i < newTempFlagShop_.Length; i++) {
				newTempFlagShop_[i] = false;
			}

			for(int i = 0; i < newTempFlagConcour_.Length; i++) {
				newTempFlagConcour_[i] = false;
			}

			for(int i = 0; i < newTempFlagMaterial_.Length; i++) {
				newTempFlagMaterial_[i] = false;
			}

			for(int i = 0; i < newTempFlagProduction_.Length; i++) {
				newTempFlagProduction_[i] = false;
			}

			for(int i = 0; i < newTempFlagKyaku_.Length; i++) {
				newTempFlagKyaku_[i] = false;
			}

			for(int i = 0; i < newTempFlagClerk_.Length; i++) {
				newTempFlagClerk_[i] = false;
			}

			// インテリア
			for(int i = 0; i < newTempFlagInteriorGenkan_.Length; i++) {
				newTempFlagInteriorGenkan_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorHashira_.Length; i++) {
				newTempFlagInteriorHashira_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorHisashi_.Length; i++) {
				newTempFlagInteriorHisashi_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorInnerShop_.Length; i++) {
				newTempFlagInteriorInnerShop_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorKadan_.Length; i++) {
				newTempFlagInteriorKadan_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorShutter_.Length; i++) {
				newTempFlagInteriorShutter_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorTable_.Length; i++) {
				newTempFlagInteriorTable_[i] = false;
			}

			for(int i = 0; i < newTempFlagInteriorYane_.Length; i++) {
				newTempFlagInteriorYane_[i] = false;
			}		
		}

		/// <summary>
		/// Arms the next SwapAllTempNewFlag call. Without it, pending flags stay out of the live
		/// arrays and no badges appear for them.
		/// </summary>
		public static void SetUpdateNewFlag() {
			swapAllNewFlag_ = true;
		}

		/// <summary>
		/// アイコンの表示を取り替え
		/// </summary>
		public static void SwapAllTempNewFlag() {
			if(swapAllNewFlag_) {
				for(int i = 0; i < newTempFlagInvest_.Length; i++) {
					if(newTempFlagInvest_[i]) {
						newTempFlagInvest_[i] = false;
						newFlagInvest_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagShop_.Length; i++) {
					if(newTempFlagShop_[i]) {
						newTempFlagShop_[i] = false;
						newFlagShop_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagConcour_.Length; i++) {
					if(newTempFlagConcour_[i]) {
						newTempFlagConcour_[i] = false;
						newFlagConcour_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagMaterial_.Length; i++) {
					if(newTempFlagMaterial_[i]) {
						newTempFlagMaterial_[i] = false;
						newFlagMaterial_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagProduction_.Length; i++) {
					if(newTempFlagProduction_[i]) {
						newTempFlagProduction_[i] = false;
						newFlagProduction_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagKyaku_.Length; i++) {
					if(newTempFlagKyaku_[i]) {
						newTempFlagKyaku_[i] = false;
						newFlagKyaku_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagClerk_.Length; i++) {
					if(newTempFlagClerk_[i]) {
						newTempFlagClerk_[i] = false;
						newFlagClerk_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorGenkan_.Length; i++) {
					if(newTempFlagInteriorGenkan_[i]) {
						newTempFlagInteriorGenkan_[i] = false;
						newFlagInteriorGenkan_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorHashira_.Length; i++) {
					if(newTempFlagInteriorHashira_[i]) {
						newTempFlagInteriorHashira_[i] = false;
						newFlagInteriorHashira_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorHisashi_.Length; i++) {
					if(newTempFlagInteriorHisashi_[i]) {
						newTempFlagInteriorHisashi_[i] = false;
						newFlagInteriorHisashi_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorInnerShop_.Length; i++) {
					if(newTempFlagInteriorInnerShop_[i]) {
						newTempFlagInteriorInnerShop_[i] = false;
						newFlagInteriorInnerShop_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorKadan_.Length; i++) {
					if(newTempFlagInteriorKadan_[i]) {
						newTempFlagInteriorKadan_[i] = false;
						newFlagInteriorKadan_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorShutter_.Length; i++) {
					if(newTempFlagInteriorShutter_[i]) {
						newTempFlagInteriorShutter_[i] = false;
						newFlagInteriorShutter_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorTable_.Length; i++) {
					if(newTempFlagInteriorTable_[i]) {
						newTempFlagInteriorTable_[i] = false;
						newFlagInteriorTable_[i] = true;
					}
				}

				for(int i = 0; i < newTempFlagInteriorYane_.Length; i++) {
					if(newTempFlagInteriorYane_[i]) {
						newTempFlagInteriorYane_[i] = false;
						newFlagInteriorYane_[i] = true;
					}
				}

				swapAllNewFlag_ = false;
			}
		}

		// 投資 ////////////////////

		/// <summary>
		/// 投資の新しいフラグがあるかどうか
		/// </summary>
		public static bool CheckNewInvestExist() {
			// Returns on the first true entry. An empty array gives false.
			for(int i = 0; i < newFlagInvest_.Length; i++) {
				if(newFlagInvest_[i]) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// id must be inside newFlagInvest_, or the array access throws. The same holds for every
		/// Check*Id, Set* and Delete* method below on its own array.
		/// </summary>
		public static bool CheckNewInvestId(int id) {
			if(newFlagInvest_[id]) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// 新しい投資フラグを追加する
		/// </summary>
		public static void SetTempNewInvest(int id) {
			// This is a pending flag only: it shows after SetUpdateNewFlag and the next
			// SwapAllTempNewFlag.
			newTempFlagInvest_[id] = true;
		}

		public static void SetNewInvest(int id) {
			// Sets the live flag directly, so the badge shows on the next bar draw without a swap.
			newFlagInvest_[id] = true;
		}

		public static void DeleteNewInvest(int id) {
			newFlagInvest_[id] = false;
		}

		// インテリア //////////////

		public static bool CheckNewInteriorExist() {
			// True if any of the eight interior arrays has a true entry. This drives the badge on
			// button 4.
			for(int i = 0; i < newFlagInteriorGenkan_.Length; i++) {
				if(newFlagInteriorGenkan_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorHashira_.Length; i++) {
				if(newFlagInteriorHashira_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorHisashi_.Length; i++) {
				if(newFlagInteriorHisashi_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorInnerShop_.Length; i++) {
				if(newFlagInteriorInnerShop_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorKadan_.Length; i++) {
				if(newFlagInteriorKadan_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorShutter_.Length; i++) {
				if(newFlagInteriorShutter_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorTable_.Length; i++) {
				if(newFlagInteriorTable_[i]) {
					return true;
				}
			}
			for(int i = 0; i < newFlagInteriorYane_.Length; i++) {
				if(newFlagInteriorYane_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorGenkanExist() {
			for(int i = 0; i < newFlagInteriorGenkan_.Length; i++) {
				if(newFlagInteriorGenkan_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorHashiraExist() {
			for(int i = 0; i < newFlagInteriorHashira_.Length; i++) {
				if(newFlagInteriorHashira_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorHisashiExist() {
			for(int i = 0; i < newFlagInteriorHisashi_.Length; i++) {
				if(newFlagInteriorHisashi_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorInnerShopExist() {
			for(int i = 0; i < newFlagInteriorInnerShop_.Length; i++) {
				if(newFlagInteriorInnerShop_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorKadanExist() {
			for(int i = 0; i < newFlagInteriorKadan_.Length; i++) {
				if(newFlagInteriorKadan_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorShutterExist() {
			for(int i = 0; i < newFlagInteriorShutter_.Length; i++) {
				if(newFlagInteriorShutter_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorTableExist() {
			for(int i = 0; i < newFlagInteriorTable_.Length; i++) {
				if(newFlagInteriorTable_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewInteriorYaneExist() {
			for(int i = 0; i < newFlagInteriorYane_.Length; i++) {
				if(newFlagInteriorYane_[i]) {
					return true;
				}
			}
			return false;
		}

		// ショップ ////////////////

		public static bool CheckNewShopExist() {
			for(int i = 0; i < newFlagShop_.Length; i++) {
				if(newFlagShop_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewShopId(int id) {
			if(newFlagShop_[id]) {
				return true;
			}
			return false;
		}

		public static bool CheckNewGatyaExist() {
			// Delegates entirely to main.AppData.CheckNewGatya. DrawBottomData also requires
			// flag_list[FLAG_GATYA_AVAILABLE] before it shows the badge.
			return main.AppData.CheckNewGatya();
		}

		public static void SetTempNewShop(int id) {
			newTempFlagShop_[id] = true;
		}

		public static void SetNewShop(int id) {
			newFlagShop_[id] = true;
		}

		public static void DeleteNewShop(int id) {
			newFlagShop_[id] = false;
		}

		// コンクール //////////////

		public static bool CheckNewConcourExist() {
			for(int i = 0; i < newFlagConcour_.Length; i++) {
				if(newFlagConcour_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewConcourId(int id) {
			if(newFlagConcour_[id]) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// 新しいコンクールフラグを追加する
		/// </summary>
		public static void SetTempNewConcour(int id) {
			// Concour flags reach the live array only through the swap, since this block has no
			// direct setter for them.
			newTempFlagConcour_[id] = true;
		}

		public static void DeleteNewConcour(int id) {
			newFlagConcour_[id] = false;
		}

		// 食材 ////////////////////

		public static bool CheckNewMaterialExist() {
			for(int i = 0; i < newFlagMaterial_.Length; i++) {
				if(newFlagMaterial_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewMaterialId(int id) {
			if(newFlagMaterial_[id]) {
				return true;
			}
			return false;
		}

		public static void SetTempNewMaterial(int id) {
			newTempFlagMaterial_[id] = true;
		}

		public static void SetNewMaterial(int id) {
			newFlagMaterial_[id] = true;
		}

		public static void DeleteNewMaterial(int id) {
			newFlagMaterial_[id] = false;
		}

		// 製作 ////////////////////

		public static bool CheckNewProductionExist() {
			for(int i = 0; i < newFlagProduction_.Length; i++) {
				if(newFlagProduction_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewProductionId(int id) {
			if(newFlagProduction_[id]) {
				return true;
			}
			return false;
		}

		public static void SetTempNewProduction(int id) {
			newTempFlagProduction_[id] = true;
		}

		public static void SetNewProduction(int id) {
			newFlagProduction_[id] = true;
		}

		public static void DeleteNewProduction(int id) {
			newFlagProduction_[id] = false;
		}

		// 客 //////////////////////

		public static bool CheckNewKyakuExist() {
			for(int i = 0; i < newFlagKyaku_.Length; i++) {
				if(newFlagKyaku_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewKyakuId(int id) {
			if(newFlagKyaku_[id]) {
				return true;
			}
			return false;
		}

		public static void SetTempNewKyaku(int id) {
			newTempFlagKyaku_[id] = true;
		}

		public static void SetNewKyaku(int id) {
			newFlagKyaku_[id] = true;
		}

		public static void DeleteNewKyaku(int id) {
			newFlagKyaku_[id] = false;
		}

		// 従業員 //////////////////

		public static bool CheckNewClerkExist() {
			for(int i = 0; i < newFlagClerk_.Length; i++) {
				if(newFlagClerk_[i]) {
					return true;
				}
			}
			return false;
		}

		public static bool CheckNewClerkId(int id) {
			if(newFlagClerk_[id]) {
				return true;
			}
			return false;
		}

		public static void SetTempNewClerk(int id) {
			newTempFlagClerk_[id] = true;
		}

		public static void SetNewClerk(int id) {
			newFlagClerk_[id] = true;
		}

		public static void DeleteNewClerk(int id) {
			newFlagClerk_[id] = false;
		}		

		/// <summary>
		/// Draws the bottom menu picked by nowAndroidMenuSelect_ (0..4 map to DrawMainMenu_1..5)
		/// with its origin at menu_h above the bar. For the same range it adds invest progress and
		/// the youbi overlay, then restores the caller's origin.
		/// </summary>
		public void DrawMainMenu(Graphics g) {
			if(nowReformMode_) {
				return;
			}

            // Outside Jp(), menu_w is overwritten on every draw.
            if (!Jp()) {
                menu_w = FLAG_ACHIEVE_GAMECENTER_1;
            }

			int nOriginX = g.GetOriginX();
			int nOriginY = g.GetOriginY();

			// IPHONE5対応
			int bottom_posy = view_.GetGameHeight() - 53;

			g.SetOrigin(0, bottom_posy - menu_h);

			switch (nowAndroidMenuSelect_) {
				case 0:
					DrawMainMenu_1(g);
					break;
				case 1:
					DrawMainMenu_2(g);
					break;
				case 2:
					DrawMainMenu_3(g);
					break;
				case 3:
					DrawMainMenu_4(g);
					break;
				case 4:
					DrawMainMenu_5(g);
					break;
				default:
					break;
			}
			
			if(nowAndroidMenuSelect_ >= 0 
			   && nowAndroidMenuSelect_ <= 4) {
				this.DrawInvestProgress(g);
			}

			if(nowAndroidMenuSelect_ >= 0 
			   && nowAndroidMenuSelect_ <= 4) {
				int front_x2 = g.GetOriginX();
				int front_y2 = g.GetOriginY();

				// The youbi overlay uses screen coordinates from origin 0,0, and the menu origin
				// is put back afterwards.
				g.SetOrigin(0, 0);
				
				int youbi = apdat_.GetNowYoubi();
				
				if(Jp()) {
					main.AppData.resCom_.DrawSeb(g, 
					                             120 - 49, 49, 359, youbi);
				}
				else {
					main.AppData.resCom_.DrawSeb(g, 
					                             0, 49, 359, youbi);
				}
				// The text is drawn four times in light green at one pixel offsets, x 117 and 119
				// at y 53 and x 118 at y 52 and 54, then once in dark at 118,53, giving an
				// outline.
				string info2 = GetYoubiInfo(youbi);

				int h2 = 15;
				
				g.SetColor(184, 251, 194);
				g.DrawString(LF("9,-6,+2"), info2, 
				             182 - h2 - 50, 53, 2);
				g.DrawString(LF("9,-6,+2"), info2, 
				             184 - h2 - 50, 53, 2);
				g.DrawString(LF("9,-6,+2"), info2, 
				             183 - h2 - 50, 52, 2);
				g.DrawString(LF("9,-6,+2"), info2, 
				             183 - h2 - 50, 54, 2);
				g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
				g.DrawString(LF("9,-6,+2"), info2 ,
				             183 - h2 - 50, 53, 2);

				g.SetOrigin(front_x2, front_y2);
			}

			g.SetOrigin(nOriginX, nOriginY);
		}

		/// <summary>
		/// Maps youbi 0..6 to fixed text. Any other value returns string.Empty.
		/// </summary>
		public static string GetYoubiInfo(int youbi) {
			string info = string.Empty;
			switch(youbi) {
				case 0:
					info = "殿堂ﾚｱｱｲﾃﾑ率UP";
				break;
				case 1:
					info = "食材強化経験値UP";
				break;
				case 2:
					info = "ｺﾝｸｰﾙ費用半額";
				break;
				case 3:
					info = "ﾚｼﾋﾟﾗﾎﾞ3周目ｽﾀｰﾄ";
				break;
				case 4:
					info = "営業ｺﾏﾝﾄﾞ効果UP";
				break;
				case 5:
					info = "行商ﾚｱｱｲﾃﾑ率UP";
				break;
				case 6:
					info = "創作経験値1.5倍";
				break;
			}

			return info;
		}

		/// <summary>
		/// Draws sprite 358 with outlined youbi text at x + 100, y + 3. Outside Jp() the sprite
		/// moves 8 left and the text 6 right.
		/// </summary>
		public static void DrawYoubiInfo2(Graphics g, int x, int y, int youbi) {
			if (Jp()) {
				main.AppData.resCom_.DrawSeb(g, x, y, 358, youbi);
			}
			else {
				main.AppData.resCom_.DrawSeb(g, x - 8, y, 358, youbi);
			}

			// The font is set to size 10 for this drawing and set back to size 0 at the end, so
			// the shared font does not keep size 10.
			bririlin.unity.ui.Font f = g.GetFont((bririlin.unity.ui.Font)null);
			f.SetSize(10, true);

			g.SetFont(f);
			g.SetColor(184, 251, 194);

			if (Jp()) {
				g.DrawString(GetYoubiInfo(youbi), x + 100 - 1, y + 3, 2);
				g.DrawString(GetYoubiInfo(youbi), x + 100 + 1, y + 3, 2);
				g.DrawString(GetYoubiInfo(youbi), x + 100, y - 1 + 3, 2);
				g.DrawString(GetYoubiInfo(youbi), x + 100, y + 1 + 3, 2);
				g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
				g.DrawString(GetYoubiInfo(youbi), x + 100, y + 3, 2);
			}
			else {
				int fontSize = 9;

				// Outside Jp(), youbi 3 uses format size 8 and all other youbi values use 9.
				if (youbi == 3) {
					fontSize = 8;
				}

				g.DrawString(bririlin.unity.ui.TextFormat.Create("" + fontSize), 
				             GetYoubiInfo(youbi), x + 100 - 1 + 6, y + 3, 2);
				g.DrawString(bririlin.unity.ui.TextFormat.Create("" + fontSize), 
				             GetYoubiInfo(youbi), x + 100 + 1 + 6, y + 3, 2);
				g.DrawString(bririlin.unity.ui.TextFormat.Create("" + fontSize), 
				             GetYoubiInfo(youbi), x + 100 + 6, y - 1 + 3, 2);
				g.DrawString(bririlin.unity.ui.TextFormat.Create("" + fontSize), 
				             GetYoubiInfo(youbi), x + 100 + 6, y + 1 + 3, 2);
				g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
				g.DrawString(bririlin.unity.ui.TextFormat.Create("" + fontSize), 
				             GetYoubiInfo(youbi), x + 100 + 6, y + 3, 2);
			}

			f.SetSize(0, true);

			g.SetFont(f);
		}
	}
}
