/*
 * SubForm.ListWindows.cs
 * The drawing part of SubForm's main part: _draw4 and _draw5 (the types _draw, _draw2 and _draw3 leave,
 * in turn handing the rest on to _draw6) and the window drawings the split files call but nobody had:
 * the list windows (recipes, materials, shop items, business plans), the system window, the mini
 * windows, the clear points, the item composition and the award results.
 * Each screen draws the state its update code (SubForm.UpdateDialogsAndMenus-17) keeps: select_ is the row, page_ the
 * page of six rows, scrollPageNow_ the first row shown; a row registers a touch area whose value
 * 0x20000 | row makes it the chosen row (a second tap is the OK key).
 */
namespace form
{
	using bririlin.unity.surface;
	using bririlin.unity.ui;
	using data;
	using game;
	using main;
	using surface;

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/** the touch value type that chooses a row (see SetTouchValue) */
		private const int TOUCH_SELECT = 131072;
		/** rows a list page shows */
		private const int LIST_ROWS = 6;
		/// <summary>
		/// Row i of a list page is drawn at y = 84 + 19 * i, so the sixth row sits at 179.
		/// </summary>
		private const int LIST_TOP = 84;
		private const int LIST_ROW_H = 19;

		#region _draw4 / _draw5
		/// <summary>
		/// The window is chosen by type_. Types not listed here fall through to _draw5, and from
		/// there to _draw6.
		/// </summary>
		void _draw4(Graphics g)
		{
			switch (type_)
			{
				case 10:
					DrawEventWindow(g);
					break;
				case 11:
					// 完成 / 作り直す / お店: the bar of the making screen
					DrawMenu(g, 0);
					break;
				case 12:
					DrawSortWindow(g);
					break;
				case 13:
					DrawConcours(g);
					break;
				case 14:
					// Type 14 has several screens, and the flags are tested in this order. A level
					// result therefore wins over the others, and the plain clerk window shows only
					// when no flag is set.
					if (charaLevelResultFlag_)
					{
						DrawClerkDataWindow(g);
						DrawClerkLevelResultWindow(g);
					}
					else if (charaLevelFlag_)
					{
						DrawClerkLevelWindow(g);
					}
					else if (selectClerkFlag_)
					{
						DrawClerkSelectWindow(g);
					}
					else if (charaStatusDrawFlag_)
					{
						DrawClerkDataWindow(g);
					}
					else
					{
						DrawClerkWindow(g);
					}
					break;
				case 15:
					DrawShopWindow(g);
					break;
				case 16:
					// the old equipment menu: Init gives it no rows
					if (menus_ != null)
					{
						DrawMenu(g, 1);
					}
					break;
				case 17:
					// pageMaxNow_ + 1 is passed as the page count. The title also shows the owned
					// recipes against the stock limit.
					DrawRecipeListWindow(g, LT("商品ﾚｼﾋﾟ") + "(" + GameForm.GetHaveRecipeAmount() + "/" + GameForm.GetNowStockRecipeLimit() + ")", pageMaxNow_ + 1);
					break;
				case 18:
					DrawExamWindow(g);
					break;
				case 19:
					DrawMailOrderResult(g);
					break;
				case 20:
					DrawMoveOrderSelect(g, true);
					break;
				case TYPE_SELECT_CLERK_ROLE_CHANGE:
					DrawRoleChangeWindow(g);
					break;
				case 37:
					DrawRecipeListWindow(g, LT("陳列する商品ﾚｼﾋﾟ"), pageMaxNow_ + 1);
					break;
				case 46:
					DrawInvestWindow(g);
					break;
				case 49:
					DrawShopInfoWindow(g);
					break;
				default:
					_draw5(g);
					break;
			}
		}

		void _draw5(Graphics g)
		{
			switch (type_)
			{
				case TYPE_EDUCATE:
					DrawEducateWindow(g);
					break;
				case TYPE_EDUCATE_RESULT:
					DrawEducateResultWindow(g);
					break;
				case TYPE_MAKING_CLERK:
					DrawClerkDataWindow(g);
					break;
				case TYPE_RECIPE_MOVESALE_SET:
					// Both windows are drawn in turn, with the recipe list drawn over the move
					// order screen.
					DrawMoveOrderSelect(g, false);
					DrawRecipeListWindow(g, LT("行商で売るお菓子"), pageMaxNow_ + 1);
					break;
				case TYPE_MOVE_SALES_PAST_LOG:
					DrawMoveSalesPastLog(g);
					break;
				case TYPE_CLERK_USE_ITEM_LIST:
					DrawClerkWindow(g);
					break;
				case TYPE_KYOUKA_RECIPE:
					DrawKyoukaRecipe(g);
					break;
				case TYPE_RECIPE_LABO:
					DrawRecipeLabo(g);
					// The recipe rows of page_ are drawn over the labo screen.
					DrawRecipeRows(g);
					break;
				case TYPE_GATYA:
					DrawGatya(g);
					break;
				case 110:
					DrawRecipeListWindow(g, LT("当店のｵｽｽﾒ"), pageMaxNow_ + 1);
					break;
				case TYPE_GET_SERVER_TIME:
					DrawGetServerTime(g);
					break;
				case TYPE_CHECK_VERSION:
					DrawCheckVersion(g);
					break;
				default:
					_draw6(g);
					break;
			}
		}
		#endregion

		#region 共通
		/** a row of a list: the highlight of the chosen row and its touch area */
		private void DrawListRow(Graphics g, int row, int y, bool chosen)
		{
			// Only the chosen row gets the fill and the arrow, but every row gets a touch area.
			// Its value carries the row: row 3 gives 0x20003.
			if (chosen)
			{
				g.SetColor(AppData.COLOR_SELECT_FILL);
				g.FillRect(22, y - 2, 196, LIST_ROW_H - 1);
				AppData.resCom_.seb[6].Draw(g, 213, y + 6, AppData.resCom_.img, -1);
			}
			GameView.AddTouch(g, 11, 22, y - 2, 196, LIST_ROW_H - 1, TOUCH_SELECT | row);
		}

		/** the arrows at both ends of the title of a window of several pages */
		private void DrawPageArrows(Graphics g, int y)
		{
			// frame_ % 20 / 5 runs from 0 to 3, moving the arrows out one pixel every five frames.
			// The left and right arrows register touch values 16 and 18.
			int step = frame_ % 20 / 5;
			GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - step, y, AppData.resCom_.seb[16], 3, 16);
			GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + step, y, AppData.resCom_.seb[16], 2, 18);
		}

		private static string PageTitle(string title, int page, int pages)
		{
			// One page or none keeps the bare title. Since page counts from zero, page 1 of 3
			// gives "title 2/3".
			if (pages <= 1)
			{
				return title;
			}
			return title + " " + (page + 1) + "/" + pages;
		}
		#endregion

		#region レシピ一覧 (17, 33, 37, 66, 99, 110)
		public void DrawRecipeListWindow(Graphics g, string title, int pages)
		{
			apdat_.DrawWindow(g, 220, 180, 10, PageTitle(title, page_, pages));
			if (pages > 1)
			{
				DrawPageArrows(g, 37);
			}
			apdat_.DrawBox(g, 18, 78, 220, 199);
			DrawRecipeRows(g);
		}

		/** the six recipes of page_; with recipePage_ 1 the selling price is shown instead of the sugar points */
		private void DrawRecipeRows(Graphics g)
		{
			int amount = GameForm.GetHaveRecipeAmount();
			for (int i = 0; i < LIST_ROWS; i++)
			{
				// Row i of page_ shows recipe page_ * 6 + i, so row 4 of page 2 is recipe 16.
				// DrawListRow runs before the amount check, so rows past the owned recipes still
				// get a touch area and show dashes.
				int index = page_ * LIST_ROWS + i;
				int y = LIST_TOP + i * LIST_ROW_H;
				DrawListRow(g, i, y, i == select_);
				if (index >= amount)
				{
					g.SetColor(AppData.COLOR_TEXT_GRAY);
					g.DrawString("－－－－", 60, y);
					continue;
				}
				Sweets sweets = GameForm.GetSelectRecipe(index);
				sweets.DrawMiniIcon(g, 26, y - 2);
				// Recipes now on sale are written in blue.
				g.SetColor(sweets.sellingNow_ ? AppData.COLOR_TEXT_BLUE : AppData.COLOR_TEXT_BLACK);
				g.DrawString(sweets.name_, 50, y);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				// A recipePage_ of 0 shows the recycle points; any other value shows the selling
				// price.
				if (recipePage_ == 0)
				{
					g.DrawString(sweets.GetRecyclePoint() + "SP", 206, y, 4);
				}
				else
				{
					g.DrawString(AppData.CommaSeparate(sweets.sellPrice_) + apdat_.GetCurrncy(), 206, y, 4);
				}
			}
		}

		/** 33: the recipe to send to the contest */
		public void DrawAllOkashiWindow(Graphics g)
		{
			DrawRecipeListWindow(g, LT("出品するお菓子"), pageMaxNow_ + 1);
		}
		#endregion

		#region 食材一覧 (27, 93)
		public void DrawMaterialInfo(Graphics g)
		{
			int pages = pageMaxNow_ + 1;
			string title = type_ == TYPE_MATERIAL_USE_ITEM_LIST ? LT("ｱｲﾃﾑを使う食材") : LT("食材強化");
			apdat_.DrawWindow(g, 220, 180, 10, PageTitle(title, page_, pages));
			if (pages > 1)
			{
				DrawPageArrows(g, 37);
			}
			apdat_.DrawBox(g, 18, 78, 220, 199);
			for (int i = 0; i < LIST_ROWS; i++)
			{
				int index = page_ * LIST_ROWS + i;
				int y = LIST_TOP + i * LIST_ROW_H;
				DrawListRow(g, i, y, i == select_);
				// Rows past the material list stay blank but keep the touch area DrawListRow gave
				// them.
				if (index >= mateList.Size())
				{
					continue;
				}
				Material material = (Material)mateList.ElementAt(index);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(material.name_, 30, y);
				g.DrawString("Lv." + material.lv_, 206, y, 4);
				// When CheckNewMaterialId holds, the new mark is drawn at the left of the row.
				if (GameForm.CheckNewMaterialId(material.id_))
				{
					DrawNewImg(g, 22, y - 4);
				}
			}
		}
		#endregion

		#region ショップ (15)
		public void DrawShopWindow(Graphics g)
		{
			int[] items = GameForm.GetAvailShopAmountList();
			int amount = GameForm.CheckSellKind();
			apdat_.DrawWindow(g, 220, 180, 10, LT("ショップ"));
			apdat_.DrawBox(g, 18, 78, 220, 199);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("商品"), 30, 62);
			g.DrawString(LT("価格"), 206, 62, 4);
			for (int i = 0; i < LIST_ROWS; i++)
			{
				// The shop scrolls by rows, with scrollPageNow_ as the first item shown, so
				// select_ 2 with scrollPageNow_ 4 is item 6. The loop stops at the first missing
				// item, so empty rows get no touch area.
				int index = scrollPageNow_ + i;
				if (index >= amount || index >= items.Length)
				{
					break;
				}
				int y = LIST_TOP + i * LIST_ROW_H;
				DrawListRow(g, i, y, i == select_);
				int itemId = items[index];
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				ItemData item = new ItemData(itemId);
				g.DrawString(item.name_, 30, y);
				// An item with a ticket count of 0 or more is priced in tickets; other items are
				// priced in the currency.
				int tickets = ItemData.TicketItem(itemId);
				if (tickets >= 0)
				{
					g.DrawString(LT("<0>枚", string.Empty + tickets), 206, y, 4);
				}
				else
				{
					g.DrawString(AppData.CommaSeparate(item.GetPrice()) + apdat_.GetCurrncy(), 206, y, 4);
				}
			}
			// The scroll bar is drawn only when there are more than six items.
			if (amount > LIST_ROWS)
			{
				apdat_.DrawVerticalScroll(g, 216, 80, 3, 116, scrollPageNow_, amount - 1, LIST_ROWS);
			}
		}
		#endregion

		#region 経営計画 (46)
		public void DrawInvestWindow(Graphics g)
		{
			int amount = GameForm.nowInvestAmount_;
			apdat_.DrawWindow(g, 220, 180, 10, LT("経営計画"));
			apdat_.DrawBox(g, 18, 78, 220, 170);
			for (int i = 0; i < LIST_ROWS; i++)
			{
				int index = scrollPageNow_ + i;
				if (index >= amount)
				{
					break;
				}
				// These rows sit 4 pixels higher than other lists, and the box ends at 170,
				// leaving the space below for the caption.
				int y = LIST_TOP + i * LIST_ROW_H - 4;
				DrawListRow(g, i, y, i == select_);
				int id = GameForm.nowInvestIdOrder_[index];
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT(Invest.GetName(id)), 30, y);
				g.DrawString(AppData.CommaSeparate(Invest.GetCost(id)) + apdat_.GetCurrncy(), 206, y, 4);
			}
			// The caption is for the plan at select_ + scrollPageNow_. Nothing is drawn when that
			// index is past the plans.
			if (select_ + scrollPageNow_ < amount)
			{
				int id = GameForm.nowInvestIdOrder_[select_ + scrollPageNow_];
				TextLayout.Draw(g, LT(Invest.GetCaption(id)), 22, 176, 196, 40, Graphics.GetColorOfRGB(30, 30, 30), 4, 0);
			}
		}
		#endregion

		#region 並べ替え (12)
		private static readonly string[] SORT_NAMES = { "カロリー順", "単価順", "和風順", "洋風順", "温度順" };

		public void DrawSortWindow(Graphics g)
		{
			apdat_.DrawWindow(g, 160, 150, 0, LT("並べ替え"));
			apdat_.DrawBox(g, 50, 76, 190, 184);
			for (int i = 0; i < SORT_NAMES.Length; i++)
			{
				int y = 82 + i * 20;
				// The highlight follows sortSelectNow_, not select_, and this window registers no
				// touch areas.
				if (i == sortSelectNow_)
				{
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(54, y - 2, 132, 18);
				}
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT(SORT_NAMES[i]), 120, y, 2);
			}
		}
		#endregion

		#region 役割変更 (21)
		public void DrawRoleChangeWindow(Graphics g)
		{
			apdat_.DrawWindow(g, 200, 110, 0, LT("担当の変更"));
			apdat_.DrawBox(g, 26, 90, 213, 148);
			string[] names = { LT("ｷｯﾁﾝ"), LT("ﾎｰﾙ") };
			for (int i = 0; i < names.Length; i++)
			{
				int x = 70 + i * 100;
				// Index 0 is the kitchen at x 70 and index 1 the hall at x 170. Each registers a
				// touch value with its index in the low bits.
				if (i == charaRoleChangeSelect_)
				{
					g.SetColor(249, 145, 156);
					g.FillRect(x - 34, 108, 68, 18);
				}
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(names[i], x, 110, 2);
				GameView.AddTouch(g, 11, x - 34, 108, 68, 18, 1507328 | i);
			}
		}
		#endregion

		#region イベント (10) / 試験 (18)
		public void DrawEventWindow(Graphics g)
		{
			// The window grows with frame_, from 60 pixels at frame 0 to 130 from frame 10. Its
			// contents appear only once it is fully open, and the marker from frame 35.
			int open = System.Math.Min(frame_, 10);
			int height = 60 + open * 7;
			apdat_.DrawWindow(g, 204, height, 0, eventHappy_ ? LT("おめでとう!!") : LT("お知らせ"));
			if (open < 10)
			{
				return;
			}
			apdat_.DrawBox(g, 26, 81, 213, 158);
			textLay_.Draw(g, 36.0f, 90.0f);
			if (frame_ >= 35)
			{
				AppData.resCom_.seb[10].Draw(g, 201, 151, AppData.resCom_.img);
			}
			GameView.AddTouch(2);
		}

		public void DrawExamWindow(Graphics g)
		{
			apdat_.DrawWindow(g, 204, 132, 0, LT("試験"));
			apdat_.DrawBox(g, 26, 81, 213, 158);
			textLay_.Draw(g, 36.0f, 90.0f);
		}
		#endregion

		#region システムウィンドウ (90)
		/** the rows of the system window (4 has no command; 10 only with the offer wall) */
		private static readonly string[] SYSTEM_ROWS = { "店舗情報", "お客一覧", "オプション", "兑换码", null, "商品一覧", "フレンド", "設定変更", "セーブして終了", "邮箱", "無料ﾁｹｯﾄ" };

		public void DrawSystemWindow(Graphics g)
		{
			int[] r = DrawWindow(g, 220, 200, LT("システム"), 8, 8, 8, WNDFLAG_BOX);
			int top = r[WNDRET_BOX_TOP] + 8;
			int n = 0;
			for (int i = 0; i < SYSTEM_ROWS.Length; i++)
			{
				// Null entries are skipped, and so is entry 10 when TAPJOY_ENABLE is off. n counts
				// only the entries drawn, so the two columns pack without gaps.
				if (SYSTEM_ROWS[i] == null || (i == 10 && !cfg.MyConfig.TAPJOY_ENABLE))
				{
					continue;
				}
				// Entry 5 is the fifth one drawn (n 4), so it lands at x 70, y top + 56. The
				// highlight and the touch value use the array index i, so select_ holds i, not n.
				int x = n % 2 == 0 ? 70 : 170;
				int y = top + n / 2 * 28;
				int[] c = DrawCommand(g, LT(SYSTEM_ROWS[i]), x, y, 2, true, 6, i == select_);
				GameView.AddTouch(g, 11, c[0], c[1], c[2], c[3], TOUCH_SELECT | i);
				n++;
			}
		}
		#endregion

		#region チケットショップ (91)
		private static readonly int[] WAIRO_TICKETS = { 5, 12, 25, 50, 1 };

		public void DrawTestWairoShop(Graphics g)
		{
			apdat_.DrawWindow(g, 220, 180, 10, LT("ﾌﾟﾚﾐｱﾁｹｯﾄ"));
			apdat_.DrawBox(g, 18, 78, 220, 199);
			for (int i = 0; i < WAIRO_TICKETS.Length; i++)
			{
				// Ticket rows are 22 pixels apart, not the 19 of other lists.
				int y = LIST_TOP + i * 22;
				DrawListRow(g, i, y, i == select_);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT("ﾌﾟﾚﾐｱﾁｹｯﾄ <0>枚", string.Empty + WAIRO_TICKETS[i]), 30, y);
			}
		}
		#endregion

		#region ミニウィンドウ (39, 88, 92, 96, 107, 118)
		public void DrawMiniWindow(Graphics g)
		{
			// The window grows 10 pixels a frame, from 40 to 100 at frame 6, and only then does
			// the text appear.
			int open = System.Math.Min(frame_, 6);
			int height = 40 + open * 10;
			apdat_.DrawWindow(g, 200, height, 0, header_ != null ? LT(header_) : string.Empty);
			if (open < 6)
			{
				return;
			}
			apdat_.DrawBox(g, 30, 104, 210, 160);
			if (text_ != null)
			{
				TextLayout.Draw(g, LT(text_), 36, 112, 168, 44, Graphics.GetColorOfRGB(6, 6, 6), 6, 34);
			}
			// Only the ticket mini window with a positive tempGetTicket shows the tickets gained.
			if (type_ == TYPE_SPECIAL_MINI_WINDOW_GET_TICKET && tempGetTicket > 0)
			{
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString(LT("ﾌﾟﾚﾐｱﾁｹｯﾄ +<0>", string.Empty + tempGetTicket), 120, 164, 2);
			}
		}
		#endregion

		#region クリア到達点 (58)
		public void DrawClearPoint(Graphics g)
		{
			// Page 0 covers points 0 up to POINT_PAGE[0]. Other pages start at POINT_PAGE[0] and
			// end at the POINT_PAGE entry for page_, capped at the last entry.
			int first = page_ == 0 ? 0 : POINT_PAGE[0];
			int last = POINT_PAGE[System.Math.Min(page_, POINT_PAGE.Length - 1)];
			apdat_.DrawWindow(g, 220, 180, 10, PageTitle(LT("クリア到達点"), page_, POINT_PAGE.Length));
			apdat_.DrawBox(g, 18, 78, 220, 199);
			int y = 84;
			// Only points up to select_ are drawn, so raising select_ reveals the next point.
			for (int i = first; i < last && i <= select_; i++)
			{
				// Points 4 and 9 are totals: they are drawn red, end in "P !!" and are followed by
				// a 22 pixel gap instead of 19.
				bool total = i == 4 || i == 9;
				g.SetColor(total ? AppData.COLOR_TEXT_RED : AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT(POINT_STR[i][0]), 26, y);
				// A point of two lines first writes its item, then moves y down 17 for the points.
				if (POINT_LINES[i] == 2)
				{
					g.DrawString(edItems_[i], 212, y, 4);
					y += 17;
				}
				g.DrawString(AppData.CommaSeparate(edEffectPoints_[i]) + (total ? "P !!" : "P"), 212, y, 4);
				y += total ? 22 : 19;
			}
			// Once select_ reaches the end of the page, the marker is drawn and a touch area is
			// added.
			if (select_ >= last)
			{
				AppData.resCom_.seb[6].Draw(g, 201, 208, AppData.resCom_.img, -1);
				GameView.AddTouch(2);
			}
		}
		#endregion

		#region ｱｲﾃﾑ合成の情報 (76)
		public void DrawCompositionInfoWindow(Graphics g)
		{
			int[] list = MoveItem.GetCompositionEstimateList();
			int amount = MoveItem.GetCompositionEstimateListAmount();
			int id = compInfoItemId_;
			// equipSelect_ serves as the page, with one estimate per page.
			apdat_.DrawWindow(g, 220, 180, 10, PageTitle(LT("ｱｲﾃﾑ合成"), equipSelect_, amount));
			if (amount > 1)
			{
				DrawPageArrows(g, 37);
			}
			apdat_.DrawBox(g, 18, 78, 220, 199);
			if (id < 0 || list.Length == 0)
			{
				return;
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(MoveItem.GetCompName(id), 120, 62, 2);
			DrawRareGauge(g, MoveItem.GetRareComp(id), 28, 84);
			g.DrawString(LT("所持数 <0>", string.Empty + GetEquipHaveAmount(id)), 212, 84, 4);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString(LT("必要な素材"), 26, 108);
			int[] info = MoveItem.GetComposition(id);
			int y = 126;
			// info holds pairs of an item id and a needed count, and pairs with a negative id or a
			// count of 0 or less are skipped. A pair 3, 2 writes have/2 for item 3, in gray when
			// fewer than two are owned.
			for (int i = 0; i + 1 < info.Length; i += 2)
			{
				if (info[i] < 0 || info[i + 1] <= 0)
				{
					continue;
				}
				int have = GameForm.haveEquipItemAll_[info[i]];
				g.SetColor(have >= info[i + 1] ? AppData.COLOR_TEXT_BLACK : AppData.COLOR_TEXT_GRAY);
				g.DrawString(MoveItem.GetName(info[i]), 30, y);
				g.DrawString(have + "/" + info[i + 1], 212, y, 4);
				y += 19;
			}
			// The button is gray and gets no touch area unless CheckCompositable allows the
			// composition.
			bool ok = CheckCompositable(id);
			g.SetColor(ok ? AppData.COLOR_SELECT_FILL : Graphics.GetColorOfRGB(200, 200, 200));
			g.FillRect(80, 184, 80, 14);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("合成する"), 120, 185, 2);
			if (ok)
			{
				GameView.AddTouch(g, 2, 80, 184, 80, 14, 0);
			}
		}
		#endregion

		#region お菓子情報の部品
		/**
		 * the orders (勲章) a sweets wears, at x, y: a sweets with orders has lost its novelty (the contest
		 * cuts its originality, the sale gains charm), so the info window marks them
		 */
		public void DrawOrder(Graphics g, Sweets sweets, int x, int y)
		{
			// Nothing is drawn for a sweets with no orders.
			if (sweets.haveOrder_ <= 0)
			{
				return;
			}
			int w = 46;
			g.SetColor(255, 236, 150);
			g.FillRect(x, y, w, 14);
			g.SetColor(190, 140, 20);
			g.DrawRect(x, y, w, 14);
			g.SetColor(120, 80, 0);
			g.DrawString(LT("勲章×<0>", string.Empty + sweets.haveOrder_), x + w / 2, y + 1, 2);
		}

		/** the third page of the shop information: the place won in each award (1 = the award) */
		public void DrawShopAwardInfo(Graphics g)
		{
			string[] tiers = { "地方", "全国", "世界", "銀河" };
			string[] kinds = { "店員", "満足", "食材" };
			// the award ids of (kind, tier): clerk 1/4/7/10, satisfaction 3/6/9/12, material 2/5/8/11
			int[] firstId = { 1, 3, 2 };
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString(LT("ｱﾜｰﾄﾞ"), 26, 84);
			for (int t = 0; t < tiers.Length; t++)
			{
				g.DrawString(LT(tiers[t]), 90 + t * 38, 84, 2);
			}
			for (int k = 0; k < kinds.Length; k++)
			{
				int y = 104 + k * 22;
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT(kinds[k]), 26, y);
				for (int t = 0; t < tiers.Length; t++)
				{
					// The award id is firstId[k] + t * 3, so satisfaction (k 1) at the world tier
					// (t 2) is 3 + 6 = 9. A place of 1 is drawn red, and 0 or less shows a dash.
					int rank = AppData.allAwardResult_[firstId[k] + t * 3];
					g.SetColor(rank == 1 ? AppData.COLOR_TEXT_RED : AppData.COLOR_TEXT_BLACK);
					g.DrawString(rank > 0 ? LT("<0>位", string.Empty + rank) : "-", 90 + t * 38, y, 2);
				}
			}
		}
		#endregion
	}
}
