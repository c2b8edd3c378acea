/*
 * Runs part of the main game screen's per-frame logic over shared static state. Shelf cursor input
 * reads key repeats, moves selectShelf_ across two shelf rows, then resets a cursor hide timer and
 * sets the soft-key labels. The conveyor, dough stock and recipe list are lists whose order is
 * also kept in numbers (kagoNo_, nowPos_/endPos_, recipeId_). Inserting or removing an entry
 * therefore also renumbers every other holder of those numbers, including shelf goods and pending
 * ids. Owned items are kept as one ItemData per unit in haveItem_, and shop stock as a count per
 * id in shop_item_stock.
 */
using System;
using bririlin.unity.ui;
using bririlin.unity;
using main;
using data;
using java.util;

namespace form
{
	public partial class GameForm:MyFormBase
	{
		/// <summary>
		/// Moves the shelf cursor while a shelf is being chosen or sweets are being placed, unless
		/// the info view is open. Only the first key whose repeat fires is handled in a call.
		/// </summary>
		public void KeyShelfSelect()
		{
			// The cursor hide countdown at the end still runs when this guard fails, so the timer
			// keeps draining while selection is off.
			if(selectChelfFlag_==true || setSweetsNow_ == true)
			{
				if(infoViewNow_==false)
				{
					// Key 262144 steps forward and wraps within a row: 0→1→2→3→0 on the first row
					// and 4→5→6→4 on the second.
					if((canvas_.CheckKeyRepeat(262144)==true)) {
						switch(selectShelf_)
						{
						case 6:
							selectShelf_ = 4;
							break;
						case 3:
							selectShelf_ = 0;
							break;
						default:
							selectShelf_++;
							break;
						}
						// Each move restarts the 30-call countdown that the last line of this
						// method decrements.
						cursorHideWait_ = 30;
						// The label pair depends on whether the shelf just reached is available,
						// so it is rebuilt after every move.
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
					else if((canvas_.CheckKeyRepeat(65536)==true)) {
						switch(selectShelf_)
						{
						case 4:
							selectShelf_ = 6;
							break;
						case 0:
							selectShelf_ = 3;
							break;
						default:
							selectShelf_--;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
					else if((canvas_.CheckKeyRepeat(524288)==true)) {
						switch(selectShelf_)
						{
						case 0:
							selectShelf_ = 4;
							break;
						case 4:
							selectShelf_ = 0;
							break;
						case 1:
							selectShelf_ = 5;
							break;
						case 5:
							selectShelf_ = 1;
							break;
						case 6:
							selectShelf_ = 2;
							break;
						case 2:
							selectShelf_ = 3;
							break;
						case 3:
							selectShelf_ = 0;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
					else if((canvas_.CheckKeyRepeat(131072)==true)) {
						switch(selectShelf_)
						{
						case 0:
							selectShelf_ = 4;
							break;
						case 4:
							selectShelf_ = 0;
							break;
						case 1:
							selectShelf_ = 5;
							break;
						case 5:
							selectShelf_ = 1;
							break;
						case 6:
							selectShelf_ = 5;
							break;
						case 2:
							selectShelf_ = 6;
							break;
						case 3:
							selectShelf_ = 2;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
				}
			}
			// Runs once per call, counting down by one per call and clamping at 0. For example, 30
			// reaches 0 after 30 calls with no key movement.
			cursorHideWait_ = AppData.ClampMin(cursorHideWait_-1, 0);
		}
		
		
		/// <summary>
		/// Same cursor handling as KeyShelfSelect, except that the two row-switching keys can move
		/// selectShelf_ to 10. Horizontal movement within rows is unchanged.
		/// </summary>
		public void KeyShelfSelectPrepare()
		{
			if(selectChelfFlag_==true || setSweetsNow_ == true)
			{
				if(infoViewNow_==false)
				{
					if((canvas_.CheckKeyRepeat(262144)==true)) {
						switch(selectShelf_)
						{
						case 6:
							selectShelf_ = 4;
							break;
						case 3:
							selectShelf_ = 0;
							break;
						default:
							selectShelf_++;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
					else if((canvas_.CheckKeyRepeat(65536)==true)) {
						switch(selectShelf_)
						{
						case 4:
							selectShelf_ = 6;
							break;
						case 0:
							selectShelf_ = 3;
							break;
						default:
							selectShelf_--;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
					else if((canvas_.CheckKeyRepeat(524288)==true)) {
						// From shelves 0, 1, 2 and 3 this key moves to 10. Only 4, 5 and 6 go back
						// to the first row.
						switch(selectShelf_)
						{
						case 0:
							selectShelf_ = 10;
							break;
						case 4:
							selectShelf_ = 0;
							break;
						case 1:
							selectShelf_ = 10;
							break;
						case 5:
							selectShelf_ = 1;
							break;
						case 6:
							selectShelf_ = 2;
							break;
						case 2:
							selectShelf_ = 10;
							break;
						case 3:
							selectShelf_ = 10;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
					else if((canvas_.CheckKeyRepeat(131072)==true)) {
						// From shelves 4, 5 and 6 this key moves to 10. The first-row shelves move
						// as in KeyShelfSelect.
						switch(selectShelf_)
						{
						case 0:
							selectShelf_ = 4;
							break;
						case 4:
							selectShelf_ = 10;
							break;
						case 1:
							selectShelf_ = 5;
							break;
						case 5:
							selectShelf_ = 10;
							break;
						case 6:
							selectShelf_ = 10;
							break;
						case 2:
							selectShelf_ = 6;
							break;
						case 3:
							selectShelf_ = 2;
							break;
						}
						cursorHideWait_ = 30;
						if(((Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
						}
						else
						{
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
						}
					}
				}
			}
			cursorHideWait_ = AppData.ClampMin(cursorHideWait_-1, 0);
		}
		
		public static void SetOkashiToShelf()
		{
		}
		
		/// <summary>
		/// Draws the detail panel for the shelf under the cursor in absolute coordinates. It saves
		/// the caller's graphics origin and restores it on exit.
		/// </summary>
		public void DrawResultGameForm(bririlin.unity.ui.Graphics g)
		{
			int tempOriginX=g.GetOriginX();
			int tempOriginY=g.GetOriginY();
			g.SetOrigin(0,0);
			g.SetColor(0,0,0);

			// Works on a copy of the shelf's goods, so drawing never touches the shelf's own
			// Sweets.
			Sweets sweets=new Sweets();
			((Shelf)shelf_.ElementAt(selectShelf_)).goods_.CopySweets(sweets);
			sweets.Draw(g);
			AppData.resCom_.DrawSeb(g,125,25,46);


			// The modulo keeps the frame counter from passing int.MaxValue.
			temp_loop = (temp_loop+1)%int.MaxValue;
			g.SetColor(0,0,0);
			// Only categories 0 to 2 get a label. Any other okashi_ value draws no category text.
			if(sweets.okashi_==0)
			{
				g.DrawString("和菓子",184,57);
			}
			if(sweets.okashi_==1)
			{
				g.DrawString("洋菓子",184,57);
			}
			if(sweets.okashi_==2)
			{
				g.DrawString("駄菓子",184,57);
			}
			Font hfont=g.GetFont(null);
			// Centres the product name in a 240-wide area. For example, a 100-wide name starts at
			// x = 70.
			int hlen=hfont.StringWidth(((Shelf)shelf_.ElementAt(selectShelf_)).goods_.name_);
			g.DrawString(((Shelf)shelf_.ElementAt(selectShelf_)).goods_.name_,(240-hlen)/2,7);

			g.DrawString((AppData.CommaSeparate(((Shelf)shelf_.ElementAt(selectShelf_)).goods_.sellPrice_))+apdat_.GetCurrncy(),201,71,2);
			g.DrawString(sweets.calory_+" kcal",201,85,2);


			g.DrawString(sweets.appearance_,196,122,4);
			g.DrawString(sweets.taste_,234,122,4);

			// Boosts are stored as hundredths and shown as integer part, a dot, then the
			// remainder. For example, 125 is shown as 1.25.
			int appbst=sweets.appearanceBoost_;
			g.DrawString((appbst/100)+"."+(appbst - ((appbst/100)*100)).ToString("00"),196,138,4);
			int tstbst=sweets.tasteBoost_;
			g.DrawString((tstbst/100)+"."+(tstbst - ((tstbst/100)*100)).ToString("00"),234,138,4);

			// combo
			int comboCnt=0;
			// Each non-zero combo slot adds 10 hundredths to a 100 base. For example, three combos
			// give 130, which is drawn as 1.30.
			for(int i=0;i<sweets.haveCombo_.Length;i++)
			{
				if(sweets.haveCombo_[i]!=0)
				{
					comboCnt++;
				}
			}
			int comBst=100+comboCnt*10;
			g.DrawString((comBst/100)+"."+(comBst - ((comBst/100)*100)),200,154,2);

			g.DrawString(sweets.finalAppearance_,196,170,4);
			g.DrawString(sweets.finalTaste_,234,170,4);


			// end
			g.SetOrigin(tempOriginX,tempOriginY);
		}
		
		// -- Okashi Conveyor --
		public static void AddOkashiConveyor(int xt, int yt, int okashiKind, bool rare)
		{
			// Appends to the end of the static conveyor list. Nothing here assigns or checks
			// kagoNo_ ordering.
			okashiOnConveyor.AddElement(new TempOkashi(xt,yt,okashiKind, rare));
		}
		
		
		/// <summary>
		/// Advances every conveyor item once and drops the ones that flag themselves for erasure in
		/// the same pass.
		/// </summary>
		public static void UpdateOkashiConveyor()
		{
			for(int i=0;i<okashiOnConveyor.Size();i++)
			{
				((TempOkashi)okashiOnConveyor.ElementAt(i)).Update();
				if(((TempOkashi)okashiOnConveyor.ElementAt(i)).eraseMyself_)
				{
					okashiOnConveyor.RemoveElementAt(i);
					i--;
				}
				
			}
		}
		
		
		public static void DrawOven(bririlin.unity.ui.Graphics g)
		{
			// Draws ovens in list order, so later ovens are painted over earlier ones.
			for(int i=0;i<oven_.Size();i++)
			{
				((Oven)oven_.ElementAt(i)).Draw(g);
			}
		}
		
		/// <summary>
		/// Updates every dough first and then tries to refill. A call both animates and possibly
		/// adds a new dough.
		/// </summary>
		public static void UpdateOkashiStock()
		{
			for(int i=0;i<doughStock_.Size();i++)
			{
				((Dough)doughStock_.ElementAt(i)).Update();
			}
			ChargeDoughStock();
		}
		
		/// <summary>
		/// Removes the frontmost dough, then shifts every remaining dough's target slot one step
		/// forward by decrementing endPos_.
		/// </summary>
		public static void RemoveDough()
		{
			RemoveFirstDough();
			for(int i=0;i<doughStock_.Size();i++)
			{
				((Dough)doughStock_.ElementAt(i)).endPos_--;
			}
		}
		
		/// <summary>
		/// Refills dough stock. While fewer than 9 doughs exist, the gauge rises by one per call.
		/// </summary>
		public static void ChargeDoughStock()
		{
			int stockSize=doughStock_.Size();
			if((stockSize<9))
			{
				doughProductGauge_++;
				if((stockSize<5))
				{
					if(doughProductGauge_>40)
					{
						doughStock_.AddElement(new Dough(25,FLAG_ADD_CLERK_16,8,doughStock_.Size(),false));
						doughProductGauge_=0;
					}
				}
				else if((stockSize<4))
				{
					if(doughProductGauge_>30)
					{
						doughStock_.AddElement(new Dough(25,FLAG_ADD_CLERK_16,8,doughStock_.Size(),false));
						doughProductGauge_=0;
					}
				}
				else if((stockSize<3))
				{
					if(doughProductGauge_>20)
					{
						doughStock_.AddElement(new Dough(25,FLAG_ADD_CLERK_16,8,doughStock_.Size(),false));
						doughProductGauge_=0;
					}
				}
				else if((stockSize<2))
				{
					if(doughProductGauge_>5)
					{	
						doughStock_.AddElement(new Dough(25,FLAG_ADD_CLERK_16,8,doughStock_.Size(),false));
						doughProductGauge_=0;
					}
				}
			}
			
			
			// The gauge passing 50 always adds a dough and resets the gauge, whatever the stock
			// size.
			if((doughProductGauge_>50))
			{
				doughStock_.AddElement(new Dough(25,FLAG_ADD_CLERK_16,8,doughStock_.Size(),false));
				doughProductGauge_=0;
			}
		}
		
		/// <summary>
		/// Scans slot positions 0 to 8 in order and removes the first dough found sitting in the
		/// lowest occupied nowPos_. If no dough has a position in that range, nothing is removed.
		/// </summary>
		public static void RemoveFirstDough()
		{
			for(int i=0;i<9;i++)
			{
				for(int j=0;j<doughStock_.Size();j++)
				{
					if(((Dough)doughStock_.ElementAt(j)).nowPos_==i)
					{
						doughStock_.RemoveElementAt(j);
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Appends nine doughs at positions 0 to 8 to whatever doughStock_ already holds. It does
		/// not clear the list first.
		/// </summary>
		public static void ResetDough()
		{
			doughStock_.AddElement(new Dough(43,FLAG_AWARD_FIRST,0));
			doughStock_.AddElement(new Dough(34,FLAG_AWARD_FIRST,1));
			doughStock_.AddElement(new Dough(25,FLAG_AWARD_FIRST,2));
			doughStock_.AddElement(new Dough(25,62,3));
			doughStock_.AddElement(new Dough(34,62,4));
			doughStock_.AddElement(new Dough(43,62,5));
			doughStock_.AddElement(new Dough(43,FLAG_ADD_CLERK_16,6));
			doughStock_.AddElement(new Dough(34,FLAG_ADD_CLERK_16,7));
			doughStock_.AddElement(new Dough(25,FLAG_ADD_CLERK_16,8));
		}
		
		/// <summary>
		/// Counts conveyor items of one kind that are still marked available.
		/// </summary>
		public static int GetAvailableOkashiKindAmount(int okashiKind)
		{
			int ret=0;
			for(int i=0;i<okashiOnConveyor.Size();i++) {
				if(((TempOkashi)okashiOnConveyor.ElementAt(i)).available_ && ((TempOkashi)okashiOnConveyor.ElementAt(i)).okashiKind_==okashiKind) {
					ret++;
				}
				
			}
			return ret;
		}
		
		// 有効・無効に関わらずおかしの数を返す
		public static int GetExistOkashiKindAmount(int okashiKind)
		{
			int ret=0;
			for(int i=0;i<okashiOnConveyor.Size();i++) {
				if(((TempOkashi)okashiOnConveyor.ElementAt(i)).okashiKind_==okashiKind)
				{
					ret++;
				}
				
			}
			return ret;
		}
		
		/// <summary>
		/// Counts all available conveyor items of any kind.
		/// </summary>
		public static int GetAvailableOkashi()
		{
			int ret=0;
			for(int i=0;i<okashiOnConveyor.Size();i++)
			{
				if(((TempOkashi)okashiOnConveyor.ElementAt(i)).available_)
				{
					ret++;
				}
				
			}
			return ret;
		}
		
		/// <summary>
		/// Removes up to amount available items of a kind, one search per item. It stops having an
		/// effect once none are left.
		/// </summary>
		public static void RemoveConveyorOkashiKind(int okashiKind, int amount)
		{
			for(int i=0;i<amount;i++)
			{
				RemoveConveyorOkashiKind(okashiKind);
			}
		}
		
		/// <summary>
		/// Removes the first available item of the kind and closes the gap in basket numbers. Every
		/// item with a higher kagoNo_ is shifted down by one.
		/// </summary>
		public static void RemoveConveyorOkashiKind(int okashiKind)
		{
			int targetKagoNo=-1;
			int index;
			for(index=0;index<okashiOnConveyor.Size();index++)
			{
				if(((TempOkashi)okashiOnConveyor.ElementAt(index)).okashiKind_==okashiKind && ((TempOkashi)okashiOnConveyor.ElementAt(index)).available_)
				{
					targetKagoNo=((TempOkashi)okashiOnConveyor.ElementAt(index)).kagoNo_;
					break;
				}
			}
			
			// If no matching item was found, targetKagoNo stays -1 and the lookup normally returns
			// the FLAG_ADD_CONCOUR_10 not-found value, so nothing is removed.
			int eleNo=GetKagoNoElement(targetKagoNo);
			if(eleNo!=FLAG_ADD_CONCOUR_10)
			{
				okashiOnConveyor.RemoveElementAt(eleNo);
			
				// Example: removing basket 2 from baskets 0 to 4 renumbers 3 and 4 to 2 and 3,
				// keeping the numbers contiguous.
				int erasedNo=targetKagoNo;
				for(int i=0;i<okashiOnConveyor.Size();i++)
				{
					if(((TempOkashi)okashiOnConveyor.ElementAt(i)).kagoNo_ > erasedNo)
					{
						((TempOkashi)okashiOnConveyor.ElementAt(i)).SubKagoNo();
					}
				}
			}
		}
		
		/// <summary>
		/// Walks basket numbers from 0 up to the available-item count and looks at the first
		/// takeAmount items of the kind. It returns how many of those are rare.
		/// </summary>
		public static int SeekRareOkashiKind(int okashiKind, int takeAmount)
		{
			int ret=0;
			int takeCnt=0;
			for(int i=0;i<GetAvailableOkashi();i++)
			{
				if(takeCnt<takeAmount)
				{
					if(((TempOkashi)okashiOnConveyor.ElementAt(GetKagoNoElement(i))).okashiKind_==okashiKind)
					{
						if(((TempOkashi)okashiOnConveyor.ElementAt(GetKagoNoElement(i))).rare_)
						{
							ret++;
						}
						takeCnt++;
					}
				}
				
			}
			
			
			return ret;
		}
		
				
		/// <summary>
		/// Maps a basket number to the list index of the first available item holding it. It
		/// returns FLAG_ADD_CONCOUR_10 when none matches, and callers compare against that
		/// constant.
		/// </summary>
		public static int GetKagoNoElement(int kagoNo)
		{
			int ret=FLAG_ADD_CONCOUR_10;
			
			for(int i=0;i<okashiOnConveyor.Size();i++)
			{
				if(((TempOkashi)okashiOnConveyor.ElementAt(i)).kagoNo_==kagoNo && ((TempOkashi)okashiOnConveyor.ElementAt(i)).available_)
				{
					return i;
				}
			}
			return ret;
		}
		
		// -- end okashi conveyor --
		
		public static void CheckAndResetChargeTime()
		{
			// Runs per call for the seven shelves. Each shelf that cannot be charged counts up,
			// and passing RESET_TIME makes it chargeable again with a fresh counter.
			for(int i=0;i<7;i++)
			{
				if(chargeAvailableShelf_[i]==false)
				{
					checkShelfNothingTime[i]++;
					if(checkShelfNothingTime[i]>RESET_TIME)
					{
						chargeAvailableShelf_[i]=true;
						checkShelfNothingTime[i]=0;
					}
				}
				else
				{
					checkShelfNothingTime[i]=0;
				}
			}
		}
		
		
		/// <summary>
		/// Inserts a new recipe at the front of allRecipe_. Recipes are moved down one slot and the
		/// new one takes slot 0 with recipeId_ 0.
		/// </summary>
		public static void AddNewRecipe(Sweets addSweets)
		{
			if(GetHaveRecipeAmount()>=GetNowStockRecipeLimit())
			{
				return; // recipe is full
			}

			// Copies from the end backward so that no slot is overwritten before it has been moved
			// on. Ids equal to 106 are not incremented.
			for(int i=FLAG_ACHIEVE_RESIDENTIAL_2;i>0;i--)
			{
				((Sweets)allRecipe_.ElementAt(i-1)).CopySweets((Sweets)allRecipe_.ElementAt(i));
				if(((Sweets)allRecipe_.ElementAt(i)).recipeId_!=106)
				{
					((Sweets)allRecipe_.ElementAt(i)).recipeId_++;
				}
			}
			((Sweets)allRecipe_.ElementAt(0)).recipeAvailable_=false;

			
			// Shelf goods refer to recipes by recipeId_, so their ids are bumped to match the
			// shifted list.
			for(int i=0;i<7;i++)
			{
				if(((Shelf)shelf_.ElementAt(i)).available_)
				{
					if(((Shelf)shelf_.ElementAt(i)).goods_.recipeId_!=106)
					{
						((Shelf)shelf_.ElementAt(i)).goods_.recipeId_++;
					}
				}
			}
			
			// After the shift, slot 0 is the first unavailable slot, so the new recipe always
			// lands there.
			for(int i=0;i<102;i++)
			{
				if(((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_==false)
				{
					addSweets.CopySweets((Sweets)allRecipe_.ElementAt(i));
					((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_=true;
					((Sweets)allRecipe_.ElementAt(i)).recipeId_=0;
					break;
				}
			}
		}
		
		/// <summary>
		/// Same as the full overload with no friend data.
		/// </summary>
		public static void AddNewRecipe(Sweets addSweets, bool culcTrendBoost)
		{
			AddNewRecipe(addSweets,culcTrendBoost,false,String.Empty,String.Empty);
		}
		
		/// <summary>
		/// Front insertion like the one-argument overload. It also bumps every other held recipe id
		/// (the strengthening target, the three move slots and the contest entry) so that each
		/// still points at its recipe.
		/// </summary>
		public static void AddNewRecipe(Sweets addSweets, bool culcTrendBoost, bool friendSweets, String friendName, String friendShopName)
		{
			if(GetHaveRecipeAmount()>=GetNowStockRecipeLimit())
			{
				return; // recipe is full
			}
			
			for(int i=FLAG_ACHIEVE_RESIDENTIAL_2;i>0;i--)
			{
				((Sweets)allRecipe_.ElementAt(i-1)).CopySweets((Sweets)allRecipe_.ElementAt(i));
				if(((Sweets)allRecipe_.ElementAt(i)).recipeId_!=106)
				{
					((Sweets)allRecipe_.ElementAt(i)).recipeId_++;
				}
			}
			((Sweets)allRecipe_.ElementAt(0)).recipeAvailable_=false;
			
			// A value of -1 means no recipe is referenced, so only real ids are shifted.
			if(SubForm.tempKyoukaSweets.recipeId_!=-1)
			{
				SubForm.tempKyoukaSweets.recipeId_++;
			}
			if(moveOkashi1_recipeId!=-1)
			{
				moveOkashi1_recipeId++;
			}
			if(moveOkashi2_recipeId!=-1)
			{
				moveOkashi2_recipeId++;
			}
			if(moveOkashi3_recipeId!=-1)
			{
				moveOkashi3_recipeId++;
			}
			
			for(int i=0;i<7;i++)
			{
				if(((Shelf)shelf_.ElementAt(i)).available_)
				{
					if(((Shelf)shelf_.ElementAt(i)).goods_.recipeId_!=106)
					{
						((Shelf)shelf_.ElementAt(i)).goods_.recipeId_++;
					}
				}
			}
			
			// The contest entry is only shifted when it has more than one material and a real id.
			if((concour_sweets.haveMaterial_.Size()>1)&&(concour_sweets.recipeId_!=-1))
			{
				concour_sweets.recipeId_++;
			}
			
			
			for(int i=0;i<102;i++)
			{
				if(((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_==false)
				{
					addSweets.CopySweets((Sweets)allRecipe_.ElementAt(i));
					((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_=true;
					if(culcTrendBoost)
					{
						((Sweets)allRecipe_.ElementAt(i)).SetTrendBoostYear();
					}
					((Sweets)allRecipe_.ElementAt(i)).recipeId_=0;
					
					((Sweets)allRecipe_.ElementAt(i)).friendSweets_=friendSweets;
					((Sweets)allRecipe_.ElementAt(i)).friendName_=friendName;
					((Sweets)allRecipe_.ElementAt(i)).friendShopName_=friendShopName;
					// A friend's recipe starts with zero sales and bonuses, so copied figures from
					// the other shop are not kept.
					if(friendSweets)
					{
						((Sweets)allRecipe_.ElementAt(i)).totalSellAmount_=0;
						((Sweets)allRecipe_.ElementAt(i)).totalSellMoney_=0;
						((Sweets)allRecipe_.ElementAt(i)).sellingNow_=false;
						((Sweets)allRecipe_.ElementAt(i)).month_ela=0;
						((Sweets)allRecipe_.ElementAt(i)).bonusAppearance_=0;
						((Sweets)allRecipe_.ElementAt(i)).bonusFlavor_=0;
						((Sweets)allRecipe_.ElementAt(i)).bonusPop_=0;
						((Sweets)allRecipe_.ElementAt(i)).bonusSellPrice_=0;
						((Sweets)allRecipe_.ElementAt(i)).bonusTaste_=0;
					}
					
					break;
				}
			}
		}
		
		/// <summary>
		/// Returns the select-th available recipe, counting only available slots. For example, if
		/// slots 0 and 2 are available, select 1 returns slot 2. When there is no match it returns
		/// tempSweets2.
		/// </summary>
		public static Sweets GetSelectRecipe(int select)
		{
			int counter=0;
			for(int i=0;i<102;i++)
			{
				if(((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					if(counter==select)
					{
						return (Sweets)allRecipe_.ElementAt(i);
					}
					counter++;
				}
			}
			
			return tempSweets2;
		}
		
		/// <summary>
		/// Deletes the select-th available recipe. Shelves showing it get id 106, and ids held
		/// elsewhere are lowered when they were above the erased id.
		/// </summary>
		public static void EraseSelectRecipe(int select)
		{
			int counter=0;
			for(int i=0;i<102;i++)
			{
				if(((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					if(counter==select)
					{
						((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_=false;
						for(int j=0;j<7;j++)
						{
							// Shelves are retargeted before any copying, while slot i still holds
							// the erased recipe's id.
							if(((Shelf)shelf_.ElementAt(j)).available_ && ((Shelf)shelf_.ElementAt(j)).goods_.recipeId_==((Sweets)allRecipe_.ElementAt(i)).recipeId_)
							{
								((Shelf)shelf_.ElementAt(j)).goods_.recipeId_=106;
							}
						}
						
						if(SubForm.tempKyoukaSweets.haveMaterial_.Size()>1)
						{
							int resipeErasedNo=((Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if(resipeErasedNo<SubForm.tempKyoukaSweets.recipeId_)
							{
								SubForm.tempKyoukaSweets.recipeId_--;
							}
						}
						
						if(concour_sweets.haveMaterial_.Size()>1)
						{
							int resipeErasedNo=((Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if(resipeErasedNo<concour_sweets.recipeId_)
							{
								concour_sweets.recipeId_--;
							}							
						}
						
						// A move slot pointing at the erased recipe is cleared to -1, and one
						// pointing past it moves down by one.
						if(moveOkashi1_recipeId!=-1)
						{
							int resipeErasedNo=((Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if(resipeErasedNo==moveOkashi1_recipeId)
							{
								moveOkashi1_recipeId=-1;
							}
							else if(resipeErasedNo<moveOkashi1_recipeId)
							{
								moveOkashi1_recipeId--;
							}
						}
						if(moveOkashi2_recipeId!=-1)
						{
							int resipeErasedNo=((Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if(resipeErasedNo==moveOkashi2_recipeId)
							{
								moveOkashi2_recipeId=-1;
							}
							else if(resipeErasedNo<moveOkashi2_recipeId)
							{
								moveOkashi2_recipeId--;
							}
						}
						if(moveOkashi3_recipeId!=-1)
						{
							int resipeErasedNo=((Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if(resipeErasedNo==moveOkashi3_recipeId)
							{
								moveOkashi3_recipeId=-1;
							}
							else if(resipeErasedNo<moveOkashi3_recipeId)
							{
								moveOkashi3_recipeId--;
							}
						}
						

						
						// Copies each later slot up by one and lowers its id. Shelves currently
						// selling the moved recipe are renumbered first, while its old id can
						// still be matched.
						for(int j=counter;j<FLAG_ACHIEVE_RESIDENTIAL_2;j++)
						{
							if(((Sweets)allRecipe_.ElementAt(j+1)).sellingNow_)
							{
								for(int k=0;k<7;k++)
								{
									if(((Shelf)shelf_.ElementAt(k)).available_ && ((Shelf)shelf_.ElementAt(k)).goods_.recipeId_==((Sweets)allRecipe_.ElementAt(j+1)).recipeId_)
									{
										((Shelf)shelf_.ElementAt(k)).goods_.recipeId_--;
									}
								}
							}
							
							((Sweets)allRecipe_.ElementAt(j+1)).CopySweets((Sweets)allRecipe_.ElementAt(j));
							((Sweets)allRecipe_.ElementAt(j)).recipeId_--;
						}
						// If the list was at its limit, the last slot still holds a duplicate
						// after the shift, so it is marked unavailable.
						if(GetHaveRecipeAmount()==GetNowStockRecipeLimit())
						{
							((Sweets)allRecipe_.ElementAt(GetNowStockRecipeLimit()-1)).recipeAvailable_=false;
						}
						return;
					}
					counter++;
				}
			}
		}
		
		/// <summary>
		/// Sums upkeep over available shelves only.
		/// </summary>
		public static int CulcAllShelfUpkeepCost()
		{
			int ret=0;
			for(int i=0;i<shelf_.Size();i++)
			{
				if(((Shelf)shelf_.ElementAt(i)).available_)
				{
					ret+=((Shelf)shelf_.ElementAt(i)).upkeepCost_;
				}
			}
			return ret;
		}
				
		/// <summary>
		/// Counts item ids with at least one unit in shop stock, not the total number of units.
		/// </summary>
		public static int CheckSellKind()
		{
			int ret=0;
			for(int i=0;i<shop_item_stock.Length;i++)
			{
				if(shop_item_stock[i]>0)
				{
					ret++;
				}
			}
			
			return ret;
		}
			
		/// <summary>
		/// Builds an ItemData just to read one property, so each call does a full lookup.
		/// </summary>
		public static string GetName(int id)
		{
			ItemData itd=new ItemData(id);
			return itd.name_;
		}
		
		public static int GetPrice(int id)
		{
			ItemData itd=new ItemData(id);
			return itd.price_;
		}
		
		public static string GetItemExplain(int id)
		{
			ItemData itd=new ItemData(id);
			return itd.explain_;
		}
		
		public static void AddHaveItem(int id)
		{
			AddHaveItem(id,1);
		}
		
		/// <summary>
		/// Adds one entry per unit, so owned items form a multiset of ItemData.
		/// </summary>
		public static void AddHaveItem(int id, int amount)
		{
			for(int i=0;i<amount;i++)
			{
				haveItem_.AddElement(new ItemData(id));
			}
		}
		
		/// <summary>
		/// Removes only the first entry with the id, which means one unit per call.
		/// </summary>
		public static void SubHaveItem(int id)
		{
			if(haveItem_.Size()==0)
			{
				return;
			}
			for(int i=0;i<haveItem_.Size();i++)
			{
				if(((ItemData)haveItem_.ElementAt(i)).id_==id)
				{
					haveItem_.RemoveElementAt(i);
					break;
				}
			}
		}
		
		/// <summary>
		/// Returns whether the purchase went through. Ticket items, medal-priced ids from
		/// FLAG_MAKE_SSS to FLAG_ACHIEVE_OFFICE_TOWN_1 inclusive, and money-priced items follow
		/// separate paths.
		/// </summary>
		public static bool PurchaseItem(int id)
		{
			ItemData itd=new ItemData(id);
			int cost=itd.price_;
			
			// ticket item, and not normal item
			if(ItemData.TicketItem(id)!=-1)
			{
				int USE_TIC=ItemData.TicketItem(id);
				// Ticket id 0 succeeds without any platinum medal check.
				if(id==0)
				{
					return true;
				}
				// Success here only checks the platinum balance and deducts nothing.
				if(apdat_.GetPlatinumMedal()>=AppData.TicketRate(USE_TIC))
				{
					return true; // pay later
				}
			}// normal item
			else if((id>=FLAG_MAKE_SSS)&&(id<=FLAG_ACHIEVE_OFFICE_TOWN_1))
			{
				// Medal items go to the equip counts through AddNewMoveItem, not into haveItem_.
				if(apdat_.GetMedal()>=cost)
				{
					apdat_.SubMedal(cost);
					AddNewMoveItem(ItemData.GetItemEquipKind(id));
					return true; // pay medals
				}
			}
			else
			{
				// Id 1 returns true without adding the item or charging anything.
				if(id == 1)
				{
					return true; // free
				}
				if(apdat_.GetNowMoney()>=cost)
				{
					// Money purchases add the item, charge the money and record the cost in this
					// month's shop spending.
					AddHaveItem(id);
					apdat_.SubMoney(cost);
					apdat_.AddThisMonthShopCost(cost);
					return true; // pay
				}
			}
			
			return false;
		}
	
		/// <summary>
		/// Counts distinct owned ids. For example, owned ids 3, 3 and 5 give 2. Every id must be
		/// below FLAG_TUT_SELECT_MOVE_EQUIP to index the check array.
		/// </summary>
		public static int GetHaveItemKind()
		{
			int ret=0;
			int[] check=new int[FLAG_TUT_SELECT_MOVE_EQUIP];
			for(int i=0;i<haveItem_.Size();i++)
			{
				if(check[((ItemData)haveItem_.ElementAt(i)).id_]==0)
				{
					ret++;
					check[((ItemData)haveItem_.ElementAt(i)).id_]=1;
				}
			}
			
			return ret;
		}
		
		public static int GetKindItem(int id)
		{
			int ret=0;
			for(int i=0;i<haveItem_.Size();i++)
			{
				if(((ItemData)haveItem_.ElementAt(i)).id_==id)
				{
					ret++;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Scans the whole list even after a match. The result is the same as an early exit.
		/// </summary>
		public static bool CheckHaveItem(int id)
		{
			bool ret=false;
			for(int i=0;i<haveItem_.Size();i++)
			{
				if(((ItemData)haveItem_.ElementAt(i)).id_==id)
				{
					ret=true;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Reads shop stock directly by id, with no range check.
		/// </summary>
		public static int GetShopItemAmount(int id)
		{
			return shop_item_stock[id];
		}
		
		/// <summary>
		/// The first stock for an id (count 0 before adding) marks the item as new in the shop, and
		/// this happens even when amount is 0.
		/// </summary>
		public static void AddItemStock(int id,int amount)
		{
			if(shop_item_stock[id]==0)
			{
				SetTempNewShop(id);
				SetUpdateNewFlag();
			}
			shop_item_stock[id]+=amount;
		}
		
		public static void AddItemStock(int id)
		{
			AddItemStock(id,1);
		}
		
		/// <summary>
		/// Takes one unit off shop stock and removes one owned entry with the id, if there is one.
		/// </summary>
		public static void EraseItem(int id)
		{
			shop_item_stock[id]--;
			for(int i=0;i<haveItem_.Size();i++)
			{
				if(((ItemData)haveItem_.ElementAt(i)).id_==id)
				{
					haveItem_.RemoveElementAt(i);
					return;
				}
			}
		}
		
		public static void EraseMoveItem(int id)
		{
			EraseMoveItem(id,1);
		}
		
		/// <summary>
		/// Lowers the equip count by amount, with no floor at zero.
		/// </summary>
		public static void EraseMoveItem(int id, int amount)
		{
			for(int i=0;i<amount;i++)
			{
				haveEquipItemAll_[id]--;
			}
		}
		
		/// <summary>
		/// Applies RoundLimit to the recipe selected in SubForm. An out-of-range selection falls
		/// back to tempSweets2 through GetSelectRecipe.
		/// </summary>
		public static void UseItem(int useItemId)
		{
			int bst=AppData.Random(5)+5;

			GetSelectRecipe(SubForm.nowSelectRecipeNo_).RoundLimit();
		}
	}
	
}
