/*
 * Keeps the ingredient and trend state used by the game form. It rebuilds materialList_ from the
 * flags in availList_ and regroups it by genre_, writes a month's fixed trend values into a Sweets
 * object, and reorders the four available-material vectors by one chosen key. The drawing methods
 * render the selected shelf's profit, sales and price strip, a cost summary, a stock icon grid and
 * money pop-ups. The pop-ups live in three parallel arrays indexed by slot, with int.MaxValue
 * marking a free slot. SetEffect fills a slot, UpdateEffect ages and frees it, and DrawEffect
 * reads it, so a pop-up shows only between SetEffect and its expiry.
 */
using bririlin.unity.ui;
using java.util;
using data;
using bririlin;
using main;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// 利用可能なお菓子リストを調べる
		/// </summary>
		public static void CheckAvailableOkashiList()
		{
			// materialList_ is emptied first so repeated calls do not pile up entries.
			materialList_.RemoveAllElements();
			// Only ids below FLAG_YOBI_17 are checked, so availList_ and materialAll_ must hold at
			// least that many entries; the material added is the materialAll_ entry at the same
			// index i.
			for (int i = 0; i < FLAG_YOBI_17; i++)
			{
				if (availList_[i])
				{
					Material ingot = new Material(i);
					ingot = (Material)materialAll_.ElementAt(i);
					materialList_.AddElement(ingot);
				}
			}
			// SortAvailableOkashiList reads materialList_, so it must run after the list is
			// filled. Its result replaces materialList_, which drops any material whose genre_ is
			// not 4, 3, 1 or 2.
			materialList_ = SortAvailableOkashiList();
		}
		/// <summary>
		/// Works like CheckAvailableOkashiList except that materials with genre_ 4 are skipped, so
		/// the genre-4 group of the regrouped list is always empty.
		/// </summary>
		public static void CheckAvailableOkashiListWithoutDish()
		{
			materialList_.RemoveAllElements();
			for (int i = 0; i < FLAG_YOBI_17; i++)
			{
				if (availList_[i])
				{
					Material ingot = new Material(i);
					ingot = (Material)materialAll_.ElementAt(i);
					if (ingot.genre_ == 4)
					{
						continue;
					}
					materialList_.AddElement(ingot);
				}
			}
			materialList_ = SortAvailableOkashiList();
		}
		/// <summary>
		/// 各グループ
		/// </summary>
		public static Vector SortAvailableOkashiList()
		{
			// Builds a new vector in four passes over materialList_, one per genre_ in the order
			// 4, 3, 1, 2, and within a group entries keep their order from materialList_. Example:
			// genres [1, 4, 2, 3, 1] come out as [4, 3, 1, 1, 2]. materialList_ itself is not
			// changed here; the callers assign the result back.
			Vector vec = new Vector();
			for (int i = 0; i < materialList_.Size(); i++)
			{
				if (((Material)materialList_.ElementAt(i)).genre_ == 4)
				{
					vec.AddElement(materialList_.ElementAt(i));
				}
			}
			for (int i2 = 0; i2 < materialList_.Size(); i2++)
			{
				if (((Material)materialList_.ElementAt(i2)).genre_ == 3)
				{
					vec.AddElement(materialList_.ElementAt(i2));
				}
			}
			for (int i3 = 0; i3 < materialList_.Size(); i3++)
			{
				if (((Material)materialList_.ElementAt(i3)).genre_ == 1)
				{
					vec.AddElement(materialList_.ElementAt(i3));
				}
			}
			for (int i4 = 0; i4 < materialList_.Size(); i4++)
			{
				if (((Material)materialList_.ElementAt(i4)).genre_ == 2)
				{
					vec.AddElement(materialList_.ElementAt(i4));
				}
			}
			return vec;
		}
		/// <summary>
		/// 月からトレンドお菓子
		/// </summary>
		/// <param name="month">1-12月</param>
		public static void SetTrendOkashi(int month)
		{
			// Writes this month's values into the shared trendSweets_ rather than into an object
			// passed in by the caller.
			SetTrendOkashi(month, trendSweets_);
		}
		public static void SetTrendOkashi(int month, Sweets targetSweets)
		{
			// Each month from 1 to 12 sets a fixed group of fields on targetSweets. Any other
			// month matches no case and leaves targetSweets unchanged. Fields a case does not
			// assign keep their earlier value, so taste_, which only the month 4 case sets, is
			// left as it was in every other month.
			switch (month)
			{
				case 1:
					targetSweets.sweet_ = 0;
					targetSweets.tex_ = 3;
					targetSweets.imageColor_ = 7;
					targetSweets.temperature_ = 10;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 4;
					break;
				case 2:
					targetSweets.sweet_ = 3;
					targetSweets.tex_ = 6;
					targetSweets.imageColor_ = 5;
					targetSweets.temperature_ = 10;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 4;
					break;
				case 3:
					targetSweets.sweet_ = 6;
					targetSweets.tex_ = 3;
					targetSweets.imageColor_ = 1;
					targetSweets.temperature_ = 10;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 3;
					break;
				case 4:
					targetSweets.sweet_ = 3;
					targetSweets.tex_ = 0;
					targetSweets.taste_ = 0;
					targetSweets.imageColor_ = 1;
					targetSweets.temperature_ = 10;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 3;
					break;
				case 5:
					targetSweets.sweet_ = 0;
					targetSweets.tex_ = 3;
					targetSweets.imageColor_ = 2;
					targetSweets.temperature_ = 5;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 1;
					break;
				case 6:
					targetSweets.sweet_ = 3;
					targetSweets.tex_ = 6;
					targetSweets.imageColor_ = 3;
					targetSweets.temperature_ = 3;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 1;
					break;
				case 7:
					targetSweets.sweet_ = 6;
					targetSweets.tex_ = 3;
					targetSweets.imageColor_ = 4;
					targetSweets.temperature_ = 1;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 5;
					break;
				case 8:
					targetSweets.sweet_ = 3;
					targetSweets.tex_ = 0;
					targetSweets.imageColor_ = 3;
					targetSweets.temperature_ = 1;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 5;
					break;
				case 9:
					targetSweets.sweet_ = 0;
					targetSweets.tex_ = 3;
					targetSweets.imageColor_ = 4;
					targetSweets.temperature_ = 1;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 0;
					break;
				case 10:
					targetSweets.sweet_ = 3;
					targetSweets.tex_ = 6;
					targetSweets.imageColor_ = 6;
					targetSweets.temperature_ = 10;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 0;
					break;
				case 11:
					targetSweets.sweet_ = 6;
					targetSweets.tex_ = 3;
					targetSweets.imageColor_ = 7;
					targetSweets.temperature_ = 14;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 2;
					break;
				case 12:
					targetSweets.sweet_ = 3;
					targetSweets.tex_ = 0;
					targetSweets.imageColor_ = 1;
					targetSweets.temperature_ = 18;
					targetSweets.fruit_ = 1;
					targetSweets.chocolate_ = 1;
					targetSweets.okashiKind_ = 2;
					break;
			}
		}

		/// <summary>
		/// お菓子トレンド表示
		/// </summary>
		public void DrawTrendOkashi(Graphics g)
		{
			// The three labels sit on one row at fixed x positions 30, 110 and 190 and are tested
			// separately, so any mix of them can appear. SetTrendOkashi never assigns wayou_ or
			// calory_, so those two keep whatever other code last stored in trendSweets_.
			g.SetColor(0, 0, 0);
			if (trendSweets_.sweet_ > 0)
			{
				g.DrawString("甘い", 30, 30);
			}
			if (trendSweets_.wayou_ > 0)
			{
				g.DrawString("和風", 110, 30);
			}
			// Example: calory_ 1799 shows the label and 1800 does not.
			if (trendSweets_.calory_ < 1800)
			{
				g.DrawString("ﾍﾙｼｰ", 190, 30);
			}
		}
		/// <summary>
		/// 売上などの情報を下に表示
		/// </summary>
		/// <param name="g">G.</param>
		public void DrawBottomInfo(Graphics g, int drawZureY)
		{
			// The caller's origin is saved and reset to 0,0 so the strip can use screen
			// coordinates. It is restored at the end, which every path through the method reaches.
			int xSave = g.GetOriginX();
			int ySave = g.GetOriginY();
			g.SetOrigin(0, 0);
			// y is the top of the strip, 41 pixels above the bottom of the game area, and every
			// row below is an offset from it.
			int y = view_.GetGameHeight() - 41;
			if (infoViewNow_)
			{
				DrawResultGameForm(g);
			}
			else
			{
				int time = apdat_.GetTime();
				// Integer division: 7199 gives 1 and 7200 gives 2. Once this reaches 9999, nothing
				// is drawn in the strip.
				int hours = time / 3600;
				if (hours < 9999)
				{
					// Draws only while this form is the top form, so another form opened over it
					// hides the strip.
					if (formMan_.GetTopForm() == this)
					{
						g.SetColor(0, 0, 0);
						// A shelf whose available_ is false gets frame 1 of the background and a
						// notice instead of the goods panel. selectShelf_ must be a valid index
						// into shelf_.
						if (!((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							AppData.resCom_.DrawSeb(g, 0, y, 50, 1);
							string str = "棚が設置されていません";
							g.DrawString(str, 120, y + 9, 2);
						}
						else
						{
							AppData.resCom_.DrawSeb(g, 0, y, 50, 0);
							apdat_.DrawHasen(g, 100, y + 6, FLAG_DENDOU_NEWS, 1);
							apdat_.DrawHasen(g, 100, y + 22, FLAG_DENDOU_NEWS, 1);
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							// Japanese text is drawn as a single string. Other languages go
							// through TextLayout.Draw inside a 135 by 16 box that starts at x 100.
							if (MyFormBase.Jp())
							{
								g.DrawString(string.Empty + ((Shelf)shelf_.ElementAt(selectShelf_)).goods_.name_, 165, y - 7, 2);
							}
							else
							{
								TextLayout.Draw(LF("10"), g, string.Empty + ((Shelf)shelf_.ElementAt(selectShelf_)).goods_.name_, 100, y - 8, 135, 16, g.GetColor(), 0, 34);
							}
							g.SetColor(AppData.COLOR_TEXT_BLUE);
							g.DrawString("利益", 109, y + 9);
							if (((Shelf)shelf_.ElementAt(selectShelf_)).goods_.totalSellMoney_ <0)
							{
								g.SetColor(AppData.COLOR_TEXT_RED);
							}
							// The profit and sales figures come from the allRecipe_ entry at the
							// goods' recipeId_, not from the shelf's goods_ object, so two shelves
							// with the same recipeId_ show the same totals.
							Sweets target = (Sweets)allRecipe_.ElementAt(((Shelf)shelf_.ElementAt(selectShelf_)).goods_.recipeId_);
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							g.DrawString(AppData.CommaSeparate(target.totalSellMoney_) + apdat_.GetCurrncy(), 227, y + 9, 4);
							g.SetColor(AppData.COLOR_TEXT_BLUE);
							g.DrawString("売上", 109, y + 25);
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							g.DrawString(MyFormBase.LT("<0>個", AppData.CommaSeparate(target.totalSellAmount_) + string.Empty), 227, y + 25, 4);
							((Shelf)shelf_.ElementAt(selectShelf_)).goods_.DrawOkashiDetailInfo(g, y);
							// The clip is cleared so the price number image is drawn with no clip
							// region in force.
							g.ClearClip();
							AppData.GetInstance().DrawNehudaNumImage(g, FLAG_ADD_KAIZOU_EX, ((Shelf)shelf_.ElementAt(selectShelf_)).goods_.sellPrice_, DISCOVER_PROG_ROLE, y + 19, 2);
							// The order and new-recipe markers are drawn last, so they sit on top
							// of the panel.
							if (((Shelf)shelf_.ElementAt(selectShelf_)).goods_.haveOrder_ > 0)
							{
								AppData.resCom_.DrawSeb(g, 5, y - 9, 191);
							}
							if (((Shelf)shelf_.ElementAt(selectShelf_)).goods_.CheckNewSweets())
							{
								// frame_ / 8 % 2 switches between frames 0 and 1 every 8 frames:
								// frame_ 0 to 7 gives 0 and 8 to 15 gives 1, so the marker blinks.
								AppData.resCom_.DrawSeb(g, 13, y + 12, 193, frame_ / 8 % 2);
							}
						}
					}
				}
			}
			g.SetOrigin(xSave, ySave);
		}
		/// <summary>
		/// 開店前準備の一部
		/// </summary>
		/// <param name="g">G.</param>
		public void DrawPrepareBottomInfo2(Graphics g)
		{
			// The sum of shelf upkeep, food cost and staff cost, with the staff cost cast to int.
			// The three rows below fetch each part again through separate calls, and the total is
			// drawn on the staff row's line at x 190.
			int money = CulcAllShelfUpkeepCost() + GetAllFoodCost() + (int)apdat_.GetRunningCostHuman();
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			// Rows are 16 pixels apart starting at y 195, with labels at x 10 and amounts at x 80.
			g.DrawString("維持費", 10, 195);
			g.DrawString(AppData.CommaSeparate(CulcAllShelfUpkeepCost()) + apdat_.GetCurrncy(), 80, 195);
			g.DrawString("食材費", 10, 195 + 16);
			g.DrawString(AppData.CommaSeparate(GetAllFoodCost()) + apdat_.GetCurrncy(), 80, 195 + 16);
			g.DrawString("人件費", 10, 195 + 32);
			g.DrawString(AppData.CommaSeparate((long)apdat_.GetRunningCostHuman()) + apdat_.GetCurrncy(), 80, 195 + 32);
			g.DrawString("合計", 140, 195 + 32);
			g.DrawString(AppData.CommaSeparate((long)money) + apdat_.GetCurrncy(), 190, 195 + 32);
		}

		public void DrawFingerShelf(Graphics g)
		{
		}
		/// <summary>
		/// 材料ソート
		/// </summary>
		/// <param name="sort_id">
		/// 0.カロリー 
		/// 1.単価 
		/// 2.和風 
		/// 3.洋風 
		/// 4.温度
		/// </param>
		public static void SortMaterial(int sort_id)
		{
			// The four vectors come from availDecoTurn_, availDishTurn_, availMainTurn_ and
			// availSauceTurn_, and all are reordered by the same key. A sort_id outside 0 to 4
			// matches no case and leaves them as they are.
			Vector deco = availDecoTurn_;
			Vector dish = availDishTurn_;
			Vector main = availMainTurn_;
			Vector sauce = availSauceTurn_;
			// bImg holds the element being moved during each swap.
			Material bImg = new Material();

			switch (sort_id)
			{
				// Bubble sort, ascending by calory_. j walks from the end down to i+1 and swaps
				// neighbours that are out of order, so the smallest remaining value settles at
				// index i. The strict > leaves equal values in their original order. Example:
				// [300, 100, 200] becomes [100, 300, 200] at i=0, j=1, then [100, 200, 300] at
				// i=1, j=2.
				case 0:
					// カロリー
					for (int i = 0; i < dish.Size(); i++)
					{
						for (int j = dish.Size() - 1; j > i; j--)
						{
							if (((Material)dish.ElementAt(j - 1)).calory_ > ((Material)dish.ElementAt(j)).calory_)
							{
								bImg = (Material)dish.ElementAt(j - 1);
								dish.SetElementAt(((Material)dish.ElementAt(j)), j - 1);
								dish.SetElementAt(bImg, j);
							}
						}
					}
					// The same pass repeats for deco, main and sauce, each sorted on its own.
					for (int i = 0; i < deco.Size(); i++)
					{
						for (int j = deco.Size() - 1; j > i; j--)
						{
							if (((Material)deco.ElementAt(j - 1)).calory_ > ((Material)deco.ElementAt(j)).calory_)
							{
								bImg = (Material)deco.ElementAt(j - 1);
								deco.SetElementAt(((Material)deco.ElementAt(j)), j - 1);
								deco.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < main.Size(); i++)
					{
						for (int j = main.Size() - 1; j > i; j--)
						{
							if (((Material)main.ElementAt(j - 1)).calory_ > ((Material)main.ElementAt(j)).calory_)
							{
								bImg = (Material)main.ElementAt(j - 1);
								main.SetElementAt(((Material)main.ElementAt(j)), j - 1);
								main.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < sauce.Size(); i++)
					{
						for (int j = sauce.Size() - 1; j > i; j--)
						{
							if (((Material)sauce.ElementAt(j - 1)).calory_ > ((Material)sauce.ElementAt(j)).calory_)
							{
								bImg = (Material)sauce.ElementAt(j - 1);
								sauce.SetElementAt(((Material)sauce.ElementAt(j)), j - 1);
								sauce.SetElementAt(bImg, j);
							}
						}
					}
					break;
				// The same ascending bubble sort, keyed on price_, so the cheapest materials come
				// first in each vector.
				case 1:
					// 単価
					for (int i = 0; i < dish.Size(); i++)
					{
						for (int j = dish.Size() - 1; j > i; j--)
						{
							if (((Material)dish.ElementAt(j - 1)).price_ > ((Material)dish.ElementAt(j)).price_)
							{
								bImg = (Material)dish.ElementAt(j - 1);
								dish.SetElementAt(((Material)dish.ElementAt(j)), j - 1);
								dish.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < deco.Size(); i++)
					{
						for (int j = deco.Size() - 1; j > i; j--)
						{
							if (((Material)deco.ElementAt(j - 1)).price_ > ((Material)deco.ElementAt(j)).price_)
							{
								bImg = (Material)deco.ElementAt(j - 1);
								deco.SetElementAt(((Material)deco.ElementAt(j)), j - 1);
								deco.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < main.Size(); i++)
					{
						for (int j = main.Size() - 1; j > i; j--)
						{
							if (((Material)main.ElementAt(j - 1)).price_ > ((Material)main.ElementAt(j)).price_)
							{
								bImg = (Material)main.ElementAt(j - 1);
								main.SetElementAt(((Material)main.ElementAt(j)), j - 1);
								main.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < sauce.Size(); i++)
					{
						for (int j = sauce.Size() - 1; j > i; j--)
						{
							if (((Material)sauce.ElementAt(j - 1)).price_ > ((Material)sauce.ElementAt(j)).price_)
							{
								bImg = (Material)sauce.ElementAt(j - 1);
								sauce.SetElementAt(((Material)sauce.ElementAt(j)), j - 1);
								sauce.SetElementAt(bImg, j);
							}
						}
					}
					break;
				// Case 3 sorts ascending by wayou_, so the lowest wayou_ values come first.
				case 3:
					for (int i = 0; i < dish.Size(); i++)
					{
						for (int j = dish.Size() - 1; j > i; j--)
						{
							if (((Material)dish.ElementAt(j - 1)).wayou_ > ((Material)dish.ElementAt(j)).wayou_)
							{
								bImg = (Material)dish.ElementAt(j - 1);
								dish.SetElementAt(((Material)dish.ElementAt(j)), j - 1);
								dish.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < deco.Size(); i++)
					{
						for (int j = deco.Size() - 1; j > i; j--)
						{
							if (((Material)deco.ElementAt(j - 1)).wayou_ > ((Material)deco.ElementAt(j)).wayou_)
							{
								bImg = (Material)deco.ElementAt(j - 1);
								deco.SetElementAt(((Material)deco.ElementAt(j)), j - 1);
								deco.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < main.Size(); i++)
					{
						for (int j = main.Size() - 1; j > i; j--)
						{
							if (((Material)main.ElementAt(j - 1)).wayou_ > ((Material)main.ElementAt(j)).wayou_)
							{
								bImg = (Material)main.ElementAt(j - 1);
								main.SetElementAt(((Material)main.ElementAt(j)), j - 1);
								main.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < sauce.Size(); i++)
					{
						for (int j = sauce.Size() - 1; j > i; j--)
						{
							if (((Material)sauce.ElementAt(j - 1)).wayou_ > ((Material)sauce.ElementAt(j)).wayou_)
							{
								bImg = (Material)sauce.ElementAt(j - 1);
								sauce.SetElementAt(((Material)sauce.ElementAt(j)), j - 1);
								sauce.SetElementAt(bImg, j);
							}
						}
					}
					break;
				// Case 2 compares with < instead of >, which sorts descending by wayou_ so the
				// highest values come first. Ties still keep their order.
				case 2:
					for (int i = 0; i < dish.Size(); i++)
					{
						for (int j = dish.Size() - 1; j > i; j--)
						{
							if (((Material)dish.ElementAt(j - 1)).wayou_ < ((Material)dish.ElementAt(j)).wayou_)
							{
								bImg = (Material)dish.ElementAt(j - 1);
								dish.SetElementAt(((Material)dish.ElementAt(j)), j - 1);
								dish.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < deco.Size(); i++)
					{
						for (int j = deco.Size() - 1; j > i; j--)
						{
							if (((Material)deco.ElementAt(j - 1)).wayou_ < ((Material)deco.ElementAt(j)).wayou_)
							{
								bImg = (Material)deco.ElementAt(j - 1);
								deco.SetElementAt(((Material)deco.ElementAt(j)), j - 1);
								deco.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < main.Size(); i++)
					{
						for (int j = main.Size() - 1; j > i; j--)
						{
							if (((Material)main.ElementAt(j - 1)).wayou_ < ((Material)main.ElementAt(j)).wayou_)
							{
								bImg = (Material)main.ElementAt(j - 1);
								main.SetElementAt(((Material)main.ElementAt(j)), j - 1);
								main.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < sauce.Size(); i++)
					{
						for (int j = sauce.Size() - 1; j > i; j--)
						{
							if (((Material)sauce.ElementAt(j - 1)).wayou_ < ((Material)sauce.ElementAt(j)).wayou_)
							{
								bImg = (Material)sauce.ElementAt(j - 1);
								sauce.SetElementAt(((Material)sauce.ElementAt(j)), j - 1);
								sauce.SetElementAt(bImg, j);
							}
						}
					}
					break;
				// Descending by temperature_, so the highest temperature_ comes first in each
				// vector.
				case 4:
					// 温度
					for (int i = 0; i < dish.Size(); i++)
					{
						for (int j = dish.Size() - 1; j > i; j--)
						{
							if (((Material)dish.ElementAt(j - 1)).temperature_ < ((Material)dish.ElementAt(j)).temperature_)
							{
								bImg = (Material)dish.ElementAt(j - 1);
								dish.SetElementAt(((Material)dish.ElementAt(j)), j - 1);
								dish.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < deco.Size(); i++)
					{
						for (int j = deco.Size() - 1; j > i; j--)
						{
							if (((Material)deco.ElementAt(j - 1)).temperature_ < ((Material)deco.ElementAt(j)).temperature_)
							{
								bImg = (Material)deco.ElementAt(j - 1);
								deco.SetElementAt(((Material)deco.ElementAt(j)), j - 1);
								deco.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < main.Size(); i++)
					{
						for (int j = main.Size() - 1; j > i; j--)
						{
							if (((Material)main.ElementAt(j - 1)).temperature_ < ((Material)main.ElementAt(j)).temperature_)
							{
								bImg = (Material)main.ElementAt(j - 1);
								main.SetElementAt(((Material)main.ElementAt(j)), j - 1);
								main.SetElementAt(bImg, j);
							}
						}
					}
					for (int i = 0; i < sauce.Size(); i++)
					{
						for (int j = sauce.Size() - 1; j > i; j--)
						{
							if (((Material)sauce.ElementAt(j - 1)).temperature_ < ((Material)sauce.ElementAt(j)).temperature_)
							{
								bImg = (Material)sauce.ElementAt(j - 1);
								sauce.SetElementAt(((Material)sauce.ElementAt(j)), j - 1);
								sauce.SetElementAt(bImg, j);
							}
						}
					}
					break;
			}
		}
		/// <summary>
		/// 材料の利用可能化。新規開発なのでnewもtrue
		/// </summary>
		/// <param name="id">Identifier.</param>
		public static void AddAvailMaterial(int id)
		{
			// Marks the id both usable and new. id must be a valid index into availList_ and
			// newList_.
			availList_[id] = true;
			newList_[id] = true;
			SetTempNewMaterial(id);
		}
		/// <summary>
		/// 材料が利用できる？
		/// </summary>
		/// <param name="id">Identifier.</param>
		public static bool getADMaterial(int id)
		{
			// Reads the flag that AddAvailMaterial sets. No range check is made on id.
			return availList_[id];
		}
		public static void AllMaterialNewToFalse()
		{
		}
		public static void UpdateStock()
		{
		}
		/// <summary>
		/// 在庫リスト
		/// </summary>
		/// <param name="g">G.</param>
		public static void DrawStock(Graphics g)
		{
			// Draws one icon per count stored in apdat_.save_.ints[36], filling a two-row grid
			// column by column. i % 2 picks the row, 7 pixels apart, and i / 2 picks the column, 8
			// pixels apart. Example: i = 3 goes to x 192, y 110.
			for (int i = 0; i < apdat_.save_.ints[36]; i++)
			{
				g.DrawImage(AppData.resBox_.img[3], 183 + (i / 2) * 8 + 1, 103 + (i % 2) * 7);
			}
		}
		/// <summary>
		/// 画面上部にトースト表示
		/// </summary>
		public void DrawEffect(Graphics g)
		{
			// Only slots whose effect_ is 0 are drawn. Free slots marked int.MaxValue are skipped.
			for (int i = 0; i < effect_.Length; i++)
			{
				if (effect_[i] == int.MaxValue)
				{
					continue;
				}
				if (effect_[i] == 0)
				{
					// UpdateEffect counts effectFrame_ down, so f counts up from 0 as the pop-up
					// ages. If effectFrame_[i] is TEST_money_frame minus 5, f is 5 and f2[5] sets
					// the vertical position. f must stay within the length of f2.
					int f = TEST_money_frame - effectFrame_[i];
					if (f < 0)
					{
						// A negative f ends the loop, so this slot and every later slot are not
						// drawn this frame.
						break;
					}
					AppData.DrawNumMoneyCommaImage(g, AppData.resCom_, FLAG_ADD_CLERK_16, int.MaxValue, effectValue_[i], int.MaxValue, FLAG_YOBI_20, ((FLAG_ADD_LIMIT_99999 - (f2[f] / 2)) - 4), 0, 2);
				}
			}
		}
		/// <summary>
		/// トーストを削除
		/// </summary>
		public static void ClearEffect()
		{
			// Frees every slot. The three arrays are cleared together because the other effect
			// methods index them in step.
			for (int i = 0; i < effect_.Length; i++)
			{
				effect_[i] = int.MaxValue;
				effectValue_[i] = int.MaxValue;
				effectFrame_[i] = int.MaxValue;
			}
		}
		/// <summary>
		/// トーストを更新
		/// </summary>
		/// <param name="main_loop">メインループ更新？</param>
		public static void UpdateEffect(bool main_loop)
		{
			for (int i = 0; i < effect_.Length; i++)
			{
				// Each occupied slot loses one frame per call and expires when its count drops
				// below zero. A pop-up set with frame 2 goes 1, 0, -1 and expires on the third
				// call.
				if (effect_[i] != int.MaxValue)
				{
					effectFrame_[i]--;
					if (effectFrame_[i] < 0)
					{
						// When main_loop is true, an expiry removes slot 0 by moving every later
						// slot down one place and freeing the last slot. Otherwise only the
						// expired slot is freed, in place.
						if (main_loop)
						{
							for (int j = 0; j + 1 < effect_.Length; j++)
							{
								effect_[j] = effect_[j + 1];
								effectValue_[j] = effectValue_[j + 1];
								effectFrame_[j] = effectFrame_[j + 1];
							}
							effect_[effect_.Length - 1] = int.MaxValue;
							effectValue_[effectValue_.Length - 1] = int.MaxValue;
							effectFrame_[effectFrame_.Length - 1] = int.MaxValue;
						}
						else
						{
							effect_[i] = int.MaxValue;
							effectValue_[i] = int.MaxValue;
							effectFrame_[i] = int.MaxValue;
						}
					}
				}
			}
		}
		/// <summary>
		/// トースト設定
		/// </summary>
		/// <param name="effect">トーストの種類を指定</param>
		/// <param name="value">表示したい値（金額の増加値など）</param>
		/// <param name="frame">トーストの表示フレーム数</param>
		public static void SetEffect(int effect, int value, int frame)
		{
			for (int i = 0; i < effect_.Length; i++)
			{
				// Takes the first slot that is free or holds a negative effect type. If every slot
				// holds a type of 0 or more, the new pop-up is not stored.
				if (effect_[i] == int.MaxValue || effect_[i] < 0)
				{
					effect_[i] = effect;
					effectValue_[i] = value;
					effectFrame_[i] = frame;
					break;
				}
			}
		}

	}
}
