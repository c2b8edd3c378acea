/*
 * Runs one frame of several list and detail screens, picking the screen from type_: recipe lists,
 * recipe pickers for shelves and moving sales, material lists, material detail with level up,
 * shelf editing, production experience gain, and production contract choice; any other type_ goes
 * to Update6. Most screens follow the same order: advance frame_, read the result_ of a dialog
 * pushed on an earlier frame, then handle keys and soft labels. Grid screens share page_ and
 * select_ and address an entry as page_ * 6 + select_. The bool returned comes from Push, Pop or
 * ChangeCurrentForm, or is true when the form simply stays.
 */
namespace form
{
	using data;
	using form;
	using java.lang;
	using bririlin.unity.util;
	using main;
	using System.Linq;

	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Push and Pop results are returned right away, so at most one form change is reported per
		/// frame; the value returned by Update6 is dropped and true is returned instead.
		/// </summary>
		public bool Update5()
		{
			// These three modes show six recipes per page, so page 2, slot 3 is recipe 15.
			if (type_ == 17 || type_ == TYPE_RECIPE_LABO || type_ == 110)
			{
				// The modulo sends the counter back to 0 one step before int.MaxValue, so the next
				// + 1 cannot overflow.
				frame_ = (frame_ + 1) % int.MaxValue;
				// The flag is cleared before popping, so the deferred close happens only once.
				if (type_ == TYPE_RECIPE_LABO && tempPop_)
				{
					tempPop_ = false;
					return Pop();
				}
				if (type_ == 17)
				{
					// The sell label (27) is only offered while the cursor is on an owned recipe;
					// on an empty slot the left label falls back to entry 0.
					if (page_ * 6 + select_ >= GameForm.GetHaveRecipeAmount())
					{
						SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3]);
					}
					else
					{
						SetSoftLabel(AppData.softLabels_[27], AppData.softLabels_[3]);
					}
				}
				// dialog_ is the dialog pushed on an earlier frame; clearing it after reading
				// result_ means each answer is handled once. eraseNow_ and expandTicketMax_ record
				// which question was asked, and answer 0 is the first choice.
				if (dialog_ != null)
				{
					int num = dialog_.result_;
					dialog_ = null;
					if (eraseNow_)
					{
						if (num == 0)
						{
							// The index is rebuilt from the cursor, so the cursor must not move
							// while the confirmation is open.
							int num2 = page_ * 6 + select_;
							eraseNow_ = false;
							Sweets sweets = (Sweets)GameForm.allRecipe_.ElementAt(num2);
							// Each refusal stores its message in dialog_ while eraseNow_ is
							// already false, so its result later reaches the final branch, which
							// pops the list on 0.
							if (sweets.sellingNow_)
							{
								dialog_ = MakeDialog("陳列中の商品ﾚｼﾋﾟは消せません");
								return Push(dialog_);
							}
							if (sweets.recipeId_ == tempKyoukaSweets.recipeId_)
							{
								dialog_ = MakeDialog("強化中の商品ﾚｼﾋﾟは消せません");
								return Push(dialog_);
							}
							if (sweets.recipeId_ == GameForm.concour_sweets.recipeId_)
							{
								dialog_ = MakeDialog("ｺﾝｸｰﾙに応募中の<br>商品ﾚｼﾋﾟは消せません");
								return Push(dialog_);
							}
							// The points are read from the recipe before EraseSelectRecipe removes
							// it.
							int recyclePoint = sweets.GetRecyclePoint();
							apdat_.AddRecyclePoint(recyclePoint);
							GameForm.EraseSelectRecipe(num2);
							// C# division truncates toward zero: 13 recipes give (13 - 1) / 6 = 2,
							// so pages 0 to 2, and 0 recipes give -1 / 6 = 0. page_ is not changed
							// here; the wrap check below returns it to 0 if it now exceeds the
							// maximum.
							pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
							select_ = 0;
							// The flag in flag_list makes this talk appear only after the first
							// erase.
							if (!GameForm.flag_list[TYPE_TALK_INSTALL_BONUS])
							{
								Push(MakeTalkForm("このｼｭｶﾞｰﾎﾟｲﾝﾄを貯めると<co=0066cc>ﾊﾟﾃｨくじ</co>を引くことができますよ。\tレシピの種類によっては特定の曜日に２倍のSPが手に入ることもあるんです!!"));
								GameForm.flag_list[TYPE_TALK_INSTALL_BONUS] = true;
							}
						}
						else
						{
							eraseNow_ = false;
						}
					}
					else if (expandTicketMax_)
					{
						// The flag is cleared whatever the answer, so a later dialog is not
						// mistaken for this one.
						expandTicketMax_ = false;
						if (num == 0)
						{
							// Expansion is capped at 14 purchases; each costs
							// AppData.TicketRate(2) platinum medals, and nothing is deducted when
							// the balance is short.
							if (GameForm.expandRecipeMaxAmount_ >= 14)
							{
								Push(MakeTalkForm("\u306a\u3093\u3068\u2026\u6700\u5927\u307e\u3067\u62e1\u5f35\u3055\u308c\u3066\u3044\u307e\u3059"));
							}
							else if (apdat_.GetPlatinumMedal() < AppData.TicketRate(2))
							{
								Push(MakeTalkForm("<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>が足りないようです…"));
							}
							else
							{
								apdat_.SubPlatinumMedal(AppData.TicketRate(2));
								GameForm.expandRecipeMaxAmount_++;
								Push(MakeSpecialMiniMakeHealForm("ﾚｼﾋﾟ最大数UP", "所持レシピ最大数が<br>６個増えました"));
							}
						}
					}
					else if (num == 0)
					{
						// A dialog answered 0 with neither flag set closes the list.
						return Pop();
					}
				}
				// recipeZureAmount is a pending cursor shift applied one slot at a time with
				// carry: select_ 4 and amount 3 go 5, 0 on the next page, then 1. The loop below
				// mirrors this, wrapping slot 0 to slot 5 of the previous page. An out-of-range
				// page is corrected by the wrap check further down.
				while (recipeZureAmount > 0)
				{
					select_++;
					recipeZureAmount--;
					if (select_ >= 6)
					{
						select_ = 0;
						page_++;
					}
				}
				while (recipeZureAmount < 0)
				{
					select_--;
					recipeZureAmount++;
					if (select_ < 0)
					{
						select_ = 5;
						page_--;
					}
				}
				// Only mode 17 reacts to key 2048. For non-Japanese text, ReplaceRate is given the
				// same 2 that TicketRate receives when the answer is handled.
				if (type_ == 17 && canvas_.CheckKeyState(2048))
				{
					expandTicketMax_ = true;
					string text = LT("ﾌﾟﾚﾐｱﾁｹｯﾄを２枚消費して<br>ﾚｼﾋﾟ最大数を６個増やします");
					if (!Jp())
					{
						text = AppData.ReplaceRate(text, 2);
					}
					dialog_ = MakeDialog(text, "\u306f\u3044\tいいえ");
					return Push(dialog_);
				}
				if (canvas_.CheckKeyRepeat(65536))
				{
					page_--;
				}
				if (canvas_.CheckKeyRepeat(262144))
				{
					page_++;
				}
				// The pages form a circle: above pageMaxNow_ goes to 0 and below 0 goes to the
				// last page. Running after the shift loops also corrects their carry.
				int num3 = pageMaxNow_;
				if (page_ > num3)
				{
					page_ = 0;
				}
				if (page_ < 0)
				{
					page_ = num3;
				}
				// Counts the recipes flagged recipeAvailable_ among the first TYPE_LABO_EVENT_NG
				// entries. The count for the current page is capped at 6; for example 14 available
				// on page 2 gives 14 - 12 = 2.
				int num4 = 0;
				for (int i = 0; i < TYPE_LABO_EVENT_NG; i++)
				{
					if (((Sweets)GameForm.allRecipe_.ElementAt(i)).recipeAvailable_)
					{
						num4++;
					}
				}
				int num5 = 0;
				num5 = num4 - page_ * 6;
				if (num5 > 6)
				{
					num5 = 6;
				}
				// select_ wraps over all six slots even on a partly filled page; the owned-count
				// check on confirm keeps empty slots from opening anything.
				if (canvas_.CheckKeyRepeat(131072))
				{
					select_--;
					if (select_ < 0)
					{
						select_ = 5;
					}
				}
				if (canvas_.CheckKeyRepeat(524288))
				{
					select_++;
					if (select_ > 5)
					{
						select_ = 0;
					}
				}
				// All three modes check the index against GetHaveRecipeAmount, store it in
				// selected_, and differ only in which window they push for the recipe.
				if (canvas_.CheckKeyPulse(1048576))
				{
					if (type_ == 17)
					{
						if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
						{
							Sweets sweets2 = new Sweets();
							sweets2 = GameForm.GetSelectRecipe(select_ + page_ * 6);
							selected_ = select_ + page_ * 6;
							return Push(MakeOkashiInfoWindow("\u30c0\u30df\u30fc", sweets2));
						}
					}
					else if (type_ == TYPE_RECIPE_LABO)
					{
						if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
						{
							Sweets sweets3 = new Sweets();
							sweets3 = GameForm.GetSelectRecipe(select_ + page_ * 6);
							selected_ = select_ + page_ * 6;
							return Push(MakeRecipeLaboOkashiInfoWindow("\u30c0\u30df\u30fc", sweets3));
						}
					}
					else if (type_ == 110 && select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
					{
						Sweets sweets4 = new Sweets();
						sweets4 = GameForm.GetSelectRecipe(select_ + page_ * 6);
						selected_ = select_ + page_ * 6;
						return Push(MakeSelectOsusumeMyshopDetailWindow("\u30c0\u30df\u30fc", sweets4));
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				// Soft label 23 toggles recipePage_ between 0 and 1.
				if (apdat_.IsPushSoftLabel(23))
				{
					if (recipePage_ == 0)
					{
						recipePage_ = 1;
					}
					else
					{
						recipePage_ = 0;
					}
				}
				// The confirmation shows the recipe name and its recycle points. Setting eraseNow_
				// sends the answer to the erase branch on a later frame.
				if (apdat_.IsPushSoftLabel(27))
				{
					int num6 = page_ * 6 + select_;
					Sweets sweets5 = (Sweets)GameForm.allRecipe_.ElementAt(num6);
					dialog_ = MakeDialog(LT("<0>を<br>売却すると<co=0000FF><1>SP</co>になります", sweets5.name_ + "\t" + sweets5.GetRecyclePoint()), "はい\tいいえ");
					eraseNow_ = true;
					return Push(dialog_);
				}
				return true;
			}
			// Here tempPop_ is checked before frame_ advances. Page keys also reset select_ to 0,
			// unlike the recipe lists above.
			if (type_ == 37 || type_ == TYPE_RECIPE_MOVESALE_SET)
			{
				if (tempPop_)
				{
					tempPop_ = false;
					return Pop();
				}
				frame_ = (frame_ + 1) % int.MaxValue;
				if (dialog_ != null)
				{
					int num7 = dialog_.result_;
					dialog_ = null;
					if (num7 == 0)
					{
						return Pop();
					}
				}
				while (recipeZureAmount > 0)
				{
					select_++;
					recipeZureAmount--;
					if (select_ >= 6)
					{
						select_ = 0;
						page_++;
					}
				}
				while (recipeZureAmount < 0)
				{
					select_--;
					recipeZureAmount++;
					if (select_ < 0)
					{
						select_ = 5;
						page_--;
					}
				}
				if (canvas_.CheckKeyRepeat(65536))
				{
					page_--;
					select_ = 0;
				}
				if (canvas_.CheckKeyRepeat(262144))
				{
					page_++;
					select_ = 0;
				}
				if (page_ > pageMaxNow_)
				{
					page_ = 0;
				}
				if (page_ < 0)
				{
					page_ = pageMaxNow_;
				}
				int num8 = 0;
				for (int j = 0; j < TYPE_LABO_EVENT_NG; j++)
				{
					if (((Sweets)GameForm.allRecipe_.ElementAt(j)).recipeAvailable_)
					{
						num8++;
					}
				}
				int num9 = 0;
				num9 = num8 - page_ * 6;
				if (num9 > 6)
				{
					num9 = 6;
				}
				if (canvas_.CheckKeyRepeat(131072))
				{
					select_--;
					if (select_ < 0)
					{
						select_ = 5;
					}
				}
				if (canvas_.CheckKeyRepeat(524288))
				{
					select_++;
					if (select_ > 5)
					{
						select_ = 0;
					}
				}
				if (type_ == TYPE_RECIPE_MOVESALE_SET)
				{
					// A recipe already held in nowMoveOkashi_1, _2 or _3 is refused with a talk.
					// Otherwise CheckMoveSalesBackBlack is called before the window opens, and it
					// is called again when cancelling.
					if (canvas_.CheckKeyPulse(1048576) && select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
					{
						selected_ = select_ + page_ * 6;
						bool flag = false;
						if (nowMoveOkashi_1 == selected_)
						{
							flag = true;
						}
						if (nowMoveOkashi_2 == selected_)
						{
							flag = true;
						}
						if (nowMoveOkashi_3 == selected_)
						{
							flag = true;
						}
						if (flag)
						{
							return Push(MakeTalkForm("\u305d\u306e\u304a\u83d3\u5b50\u306f\u8a2d\u5b9a\u3055\u308c\u3066\u3044\u307e\u3059\u3002\u4ed6\u306e\u304a\u83d3\u5b50\u3092\u8a2d\u5b9a\u3057\u307e\u3057\u3087\u3046\u3002"));
						}
						GameForm.CheckMoveSalesBackBlack();
						Sweets moveSweets = GameForm.GetSelectRecipe(select_ + page_ * 6);
						return Push(MakeSetMoveSaleOkashiInfoWindow("\u30c0\u30df\u30fc", moveSweets));
					}
					if (apdat_.IsPushSoftLabel(3))
					{
						GameForm.CheckMoveSalesBackBlack();
						return Pop();
					}
				}
				else if (type_ == 37)
				{
					// A recipe that is selling now or matches tempKyoukaSweets is refused with a
					// talk, before selected_ is written.
					if (canvas_.CheckKeyPulse(1048576) && select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
					{
						Sweets sweets6 = new Sweets();
						sweets6 = GameForm.GetSelectRecipe(select_ + page_ * 6);
						if (sweets6.sellingNow_)
						{
							return Push(MakeTalkForm("この商品はすでに店頭に並んでいます。他の商品を選びましょう。"));
						}
						if (sweets6.recipeId_ == tempKyoukaSweets.recipeId_)
						{
							return Push(MakeTalkForm("強化中のお菓子は陳列できません。"));
						}
						selected_ = select_ + page_ * 6;
						Log.Info("selected_ : " + selected_);
						return Push(MakeSetOkashiInfoWindow("\u30c0\u30df\u30fc", sweets6));
					}
					if (apdat_.IsPushSoftLabel(3))
					{
						// Cancelling during shelf placement refunds nowSetShelfCost_ medals, marks
						// shelf nowSetShelfId_ unavailable and zeroes the fields, so the refund is
						// paid once.
						if (nowSetShelf_)
						{
							nowSetShelf_ = false;
							int medal = nowSetShelfCost_;
							apdat_.AddMedal(medal);
							((Shelf)GameForm.shelf_.ElementAt(nowSetShelfId_)).available_ = false;
							nowSetShelf_ = false;
							nowSetShelfCost_ = 0;
							nowSetShelfId_ = 0;
						}
						return Pop();
					}
				}
				if (apdat_.IsPushSoftLabel(23))
				{
					if (recipePage_ == 0)
					{
						recipePage_ = 1;
					}
					else
					{
						recipePage_ = 0;
					}
				}
			}
			else if (type_ == 27 || type_ == TYPE_MATERIAL_USE_ITEM_LIST)
			{
				// Material grids use six per page like the recipe lists, but have no pending-shift
				// loops. The confirm index is checked against GetHaveMaterialAmount. The pushed
				// form's result is not returned, so the frame ends with true.
				frame_ = (frame_ + 1) % int.MaxValue;
				if (dialog_ != null)
				{
					int num10 = dialog_.result_;
					dialog_ = null;
					if (num10 == 0)
					{
						return Pop();
					}
				}
				if (canvas_.CheckKeyRepeat(65536))
				{
					page_--;
				}
				if (canvas_.CheckKeyRepeat(262144))
				{
					page_++;
				}
				if (page_ > pageMaxNow_)
				{
					page_ = 0;
				}
				if (page_ < 0)
				{
					page_ = pageMaxNow_;
				}
				if (canvas_.CheckKeyRepeat(131072))
				{
					select_--;
					if (select_ < 0)
					{
						select_ = 5;
					}
				}
				if (canvas_.CheckKeyRepeat(524288))
				{
					select_++;
					if (select_ >= 6)
					{
						select_ = 0;
					}
				}
				if (canvas_.CheckKeyPulse(1048576))
				{
					selected_ = select_ + page_ * 6;
					if (selected_ < GameForm.GetHaveMaterialAmount())
					{
						if (type_ == TYPE_MATERIAL_USE_ITEM_LIST)
						{
							Push(MakeItemUseForm("", selected_));
						}
						else if (type_ == 27)
						{
							Push(MakeMaterialDetailWindow());
						}
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
			}
			else if (type_ == 35)
			{
				// Both medal frames are set to 70 on every frame of this mode.
				apdat_.SetMedalFrame(70);
				apdat_.SetPlatinumMedalFrame(70);
				frame_ = (frame_ + 1) % int.MaxValue;
				if (dialog_ != null)
				{
					int num11 = dialog_.result_;
					dialog_ = null;
					if (num11 == 0)
					{
						return Pop();
					}
				}
				int size = mateList.Size();
				// The page keys step selected_ through mateList with wrap-around and refresh
				// tempDetailMaterial from the new entry. Both are blocked while materialLvUpTimer_
				// runs, so the entry being levelled cannot change.
				if (canvas_.CheckKeyRepeat(65536) && materialLvUpTimer_ == 0)
				{
					selected_--;
					if (selected_ < 0)
					{
						selected_ = size - 1;
					}
					((Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
				}
				if (canvas_.CheckKeyRepeat(262144) && materialLvUpTimer_ == 0)
				{
					selected_++;
					if (selected_ >= size)
					{
						selected_ = 0;
					}
					((Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
				}
				// page_ wraps within 0 to 3 here.
				int ft = 3;
				if (page_ > ft)
				{
					page_ = 0;
				}
				if (page_ < 0)
				{
					page_ = ft;
				}
				if (type_ == 35)
				{
					if (select_ == 0)
					{
						// The cost is 1 medal plus one per 20 missing exp: need 100 at exp 35
						// costs 1 + 65 / 20 = 4. Level 999 and genre_ 4 are excluded. The timer
						// starts only if SubMedal returns true.
						if (canvas_.CheckKeyPulse(1048576) && materialLvUpTimer_ == 0 && tempDetailMaterial.lv_ < 999)
						{
							if (tempDetailMaterial.genre_ != 4)
							{
								int num12 = 1;
								num12 += (tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_) / 20;
								if (apdat_.SubMedal(num12))
								{
									materialLvUpTimer_ = 70;
									SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0]);
									GameForm.SetAutoSave();
								}
							}
						}
					}
					else if (select_ == 1 && canvas_.CheckKeyPulse(1048576) && materialLvUpTimer_ == 0)
					{
						if (tempDetailMaterial.genre_ != 4)
						{
							// -1 is passed in place of a list index, unlike the material list
							// mode.
							return Push(MakeItemUseForm("", -1));
						}
					}
				}
				// The level up itself is applied when the 70-frame timer reaches zero. exp_ is
				// reset on both the list entry and the copy, the itemMowa_ flags are cleared,
				// labels are restored, and SaveGame(true) runs.
				if (materialLvUpTimer_ > 0)
				{
					materialLvUpTimer_--;
					if (materialLvUpTimer_ <= 0)
					{
						((Material)mateList.ElementAt(selected_)).LevelUp();
						((Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
						tempDetailMaterial.exp_ = 0;
						((Material)mateList.ElementAt(selected_)).exp_ = 0;
						for (int num13 = 0; num13 < itemMowa_.Length; num13++)
						{
							itemMowa_[num13] = false;
						}
						SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3]);
						apdat_.SaveGame(true);
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
			}
			else if (type_ == 31)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				if (dialog_ != null)
				{
					int num14 = dialog_.result_;
					dialog_ = null;
					if (num14 == 0)
					{
						// Counts available shelves among the first seven. Removal is refused when
						// one or fewer remain, so at least one stays.
						int num15 = 0;
						for (int k = 0; k < 7; k++)
						{
							if (((Shelf)GameForm.shelf_.ElementAt(k)).available_)
							{
								num15++;
							}
						}
						if (num15 <= 1)
						{
							Push(MakeTalkForm("棚に商品を置かないとお客さんが来てくれませんよ。"));
						}
						else
						{
							((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_ = false;
							GameForm.EraseAllCustomerRootToShelf(GameForm.selectShelf_);
							// The stock of that goods kind is erased only when LastKindStock
							// reports it for this kind with argument 2.
							if (GameForm.LastKindStock(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_, 2))
							{
								GameForm.EraseAllTargetStock(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_);
							}
							((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).amountsOfGoods_ = 0;
							GameForm.shelfReserve_[GameForm.selectShelf_] = 0;
							// Only the first recipe whose recipeId_ matches the shelf goods is
							// updated: its sellingNow_ is cleared and the shelf's recipeId_
							// becomes TYPE_GATYA.
							for (int l = 0; l < TYPE_LABO_EVENT_NG; l++)
							{
								if (((Sweets)GameForm.allRecipe_.ElementAt(l)).recipeId_ == ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_)
								{
									((Sweets)GameForm.allRecipe_.ElementAt(l)).sellingNow_ = false;
									((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_ = TYPE_GATYA;
									break;
								}
							}
							dialog_ = MakeDialog("\u68da\u3092\u6d88\u53bb\u3057\u307e\u3057\u305f");
							Push(dialog_);
						}
						// Both outcomes push their message and then pop in the same frame.
						return Pop();
					}
				}
				// rightOn_ and leftOn_ count down to 0 and stop there.
				if (rightOn_ > 0)
				{
					rightOn_--;
				}
				if (leftOn_ > 0)
				{
					leftOn_--;
				}
				if (canvas_.CheckKeyRepeat(65536))
				{
					// Either key toggles between the two options 0 and 1. The remove label 26 is
					// shown only when shelf page_ is available.
					select_ = (select_ + 1) % 2;
					if (!((Shelf)GameForm.shelf_.ElementAt(page_)).available_)
					{
						SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3]);
					}
					else
					{
						SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3]);
					}
				}
				if (canvas_.CheckKeyRepeat(262144))
				{
					select_ = (select_ + 1) % 2;
					if (!((Shelf)GameForm.shelf_.ElementAt(page_)).available_)
					{
						SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3]);
					}
					else
					{
						SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3]);
					}
				}
				// page_ wraps within 0 to 6, which matches the seven shelves counted above.
				int num16 = 6;
				if (page_ > num16)
				{
					page_ = 0;
				}
				if (page_ < 0)
				{
					page_ = num16;
				}
				if (canvas_.CheckKeyPulse(1048576))
				{
					// Option 0 pushes a talk and the shelf picker, then pops; option 1 pushes a
					// talk and the recipe picker and stays.
					if (select_ == 0)
					{
						addShelfNow = false;
						Push(MakeTalkForm("\u68da\u3092\u5909\u66f4\u3057\u307e\u3057\u3087\u3046\u3002"));
						Push(MakeSelectShelfForm());
						return Pop();
					}
					if (select_ == 1)
					{
						Push(MakeTalkForm("陳列する商品ﾚｼﾋﾟを選びましょう。"));
						Push(MakeSelectRecipeForm());
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				if (apdat_.IsPushSoftLabel(26))
				{
					dialog_ = MakeDialog("\u3053\u306e\u68da\u3092\u64a4\u53bb\u3057\u307e\u3059\u304b\uff1f", "\u306f\u3044\tいいえ");
					Push(dialog_);
				}
			}
			else if (type_ == TYPE_PRODUCTION_GET_EXP)
			{
				// Nothing happens for the first 69 frames; sound 14 plays exactly at frame 70.
				frame_ = (frame_ + 1) % int.MaxValue;
				if (frame_ < 70)
				{
					return true;
				}
				if (frame_ == 70)
				{
					AppData.GetInstance().PlaySe(14);
				}
				int[] availProductAmountList = GameForm.GetAvailProductAmountList();
				// The production is looked up through GetAvailProductAmountList using
				// save_.ints[38]. A need of int.MaxValue sets flag5, and later every amount is
				// zeroed so no exp is added.
				int num17 = availProductAmountList[AppData.GetInstance().save_.ints[38]];
				bool flag2 = false;
				bool flag3 = false;
				bool flag4 = false;
				bool flag5 = false;
				int productionNeedExp = GameForm.GetProductionNeedExp(num17);
				if (productionNeedExp == int.MaxValue)
				{
					flag5 = true;
				}
				// num18 to num20 are the exp still missing for volume, taste and flavor. Each
				// per-frame amount is capped by its remaining rest and by this gap: per-frame 5,
				// rest 3, gap 10 gives 3.
				int num18 = productionNeedExp - GameForm.productionNeedExpVolume_[num17];
				int num19 = productionNeedExp - GameForm.productionNeedExpTaste_[num17];
				int num20 = productionNeedExp - GameForm.productionNeedExpFlavor_[num17];
				if (productUpExpRest_App_PerFrame > productUpExpRest_App)
				{
					productUpExpRest_App_PerFrame = productUpExpRest_App;
				}
				if (productUpExpRest_Tas_PerFrame > productUpExpRest_Tas)
				{
					productUpExpRest_Tas_PerFrame = productUpExpRest_Tas;
				}
				if (productUpExpRest_Fla_PerFrame > productUpExpRest_Fla)
				{
					productUpExpRest_Fla_PerFrame = productUpExpRest_Fla;
				}
				if (productUpExpRest_App_PerFrame > num18)
				{
					productUpExpRest_App_PerFrame = num18;
				}
				if (productUpExpRest_Tas_PerFrame > num19)
				{
					productUpExpRest_Tas_PerFrame = num19;
				}
				if (productUpExpRest_Fla_PerFrame > num20)
				{
					productUpExpRest_Fla_PerFrame = num20;
				}
				if (flag5)
				{
					productUpExpRest_App_PerFrame = 0;
					productUpExpRest_Tas_PerFrame = 0;
					productUpExpRest_Fla_PerFrame = 0;
					productUpExpRest_App = 0;
					productUpExpRest_Tas = 0;
					productUpExpRest_Fla = 0;
				}
				// The capped amount moves out of the rest and into the running sum, the player's
				// exp, and the production's accumulators.
				productUpExpRest_App -= productUpExpRest_App_PerFrame;
				productUpExpRest_Tas -= productUpExpRest_Tas_PerFrame;
				productUpExpRest_Fla -= productUpExpRest_Fla_PerFrame;
				productUpExpRest_App_TempSum += productUpExpRest_App_PerFrame;
				productUpExpRest_Tas_TempSum += productUpExpRest_Tas_PerFrame;
				productUpExpRest_Fla_TempSum += productUpExpRest_Fla_PerFrame;
				apdat_.AddExpVolume(productUpExpRest_App_PerFrame);
				apdat_.AddExpTaste(productUpExpRest_Tas_PerFrame);
				apdat_.AddExpFlavor(productUpExpRest_Fla_PerFrame);
				GameForm.productionNeedExpVolume_[apdat_.save_.ints[38]] += productUpExpRest_App_PerFrame;
				GameForm.productionNeedExpTaste_[apdat_.save_.ints[38]] += productUpExpRest_Tas_PerFrame;
				GameForm.productionNeedExpFlavor_[apdat_.save_.ints[38]] += productUpExpRest_Fla_PerFrame;
				// The gaps were measured before this frame's addition, and the capping lands a
				// stat exactly on its need. So a stat counts as done on the next frame, when its
				// gap reads 0.
				if (num18 <= 0)
				{
					productUpExpRest_App_TempSum -= productUpExpRest_App_TempSum - num18;
					GameForm.productionNeedExpVolume_[apdat_.save_.ints[38]] -= productUpExpRest_App_TempSum - num18;
					num18 = 0;
					productUpExpRest_App_PerFrame = 0;
					productUpExpRest_App = 0;
					flag2 = true;
				}
				if (num19 <= 0)
				{
					productUpExpRest_Tas_TempSum -= productUpExpRest_Tas_TempSum - num19;
					GameForm.productionNeedExpTaste_[apdat_.save_.ints[38]] -= productUpExpRest_Tas_TempSum - num19;
					num19 = 0;
					productUpExpRest_Tas_PerFrame = 0;
					productUpExpRest_Tas = 0;
					flag3 = true;
				}
				if (num20 <= 0)
				{
					productUpExpRest_Fla_TempSum -= productUpExpRest_Fla_TempSum - num20;
					GameForm.productionNeedExpFlavor_[apdat_.save_.ints[38]] -= productUpExpRest_Fla_TempSum - num20;
					num20 = 0;
					productUpExpRest_Fla_PerFrame = 0;
					productUpExpRest_Fla = 0;
					flag4 = true;
				}
				// The level-up check runs once, when all three stats are done, productionLvUpDone_
				// is still false and the need is not int.MaxValue. A positive result makes the
				// next production available and records it in newProductionMessage_.
				if (flag2 && flag3 && flag4 && !productionLvUpDone_ && !flag5 && GameForm.CheckProductionLevelUp(apdat_.save_.ints[38]))
				{
					GameForm.SetProductionAvail(apdat_.save_.ints[38] + 1);
					GameForm.newProductionMessage_ = apdat_.save_.ints[38] + 1;
				}
				if (flag2 && flag3 && flag4 && !productionLvUpDone_ && !flag5)
				{
					// Setting productionLvUpDone_ makes this run once. The 17-frame counter delays
					// the skill check below.
					productionLvUpDone_ = true;
					productionLvUpSpecialHanabi_ = 17;
					nowQuality_ = GameForm.GetProductionQuality(num17);
					AppData.GetInstance().PlaySe(27);
				}
				if (productionLvUpSpecialHanabi_ > 0)
				{
					productionLvUpSpecialHanabi_--;
					if (productionLvUpSpecialHanabi_ == 0)
					{
						int num21 = 0;
						num21 = GameForm.productionLv_[num17] + 1;
						// A skill window is scheduled 4 frames later only when the next level is
						// 2, 5 or 10 and differs from beforeProductionLv_.
						if ((num21 == 2 || num21 == 5 || num21 == 10) && num21 != beforeProductionLv_)
						{
							santiSkillWait_ = 4;
						}
					}
				}
				if (santiSkillWait_ > 0)
				{
					santiSkillWait_--;
					if (santiSkillWait_ == 0)
					{
						int num22 = 0;
						num22 = GameForm.productionLv_[num17] + 1;
						string productionName = GameForm.GetProductionName(num17);
						string text = string.Empty;
						string text2 = string.Empty;
						// Levels 2, 5 and 10 select skill A, B or C. Any other level leaves both
						// strings empty.
						if (num22 == 2)
						{
							text = GameForm.GetProductionSkill_A(num17);
							text2 = GameForm.GetProductionSkill_A_String(num17);
						}
						else if (num22 == 5)
						{
							text = GameForm.GetProductionSkill_B(num17);
							text2 = GameForm.GetProductionSkill_B_String(num17);
						}
						else if (num22 == 10)
						{
							text = GameForm.GetProductionSkill_C(num17);
							text2 = GameForm.GetProductionSkill_C_String(num17);
						}
						Push(MakeSpecialMiniWindowForm(SPECIAL_TOP_GET_NEW_PRODUCT_SKILL, LT("<0>が<br>産地ｽｷﾙ「<1>」を習得<br><2>", "<co=9EE56F>" + LT(productionName) + "</co>\t" + text2 + "\t<co=FFE17B>" + LT(text) + "</co>")));
					}
				}
				// The screen can only be left after frame 115, with no skill window pending and
				// all three rests used up. It then clears the sums, resumes making, stores
				// nowSelectThisId_, saves, and switches to frmGame_.
				if (canvas_.CheckKeyPulse(1048576) && santiSkillWait_ == 0 && frame_ >= 115 && (productUpExpRest_App <= 0 && productUpExpRest_Tas <= 0 && productUpExpRest_Fla <= 0))
				{
					productUpExpRest_App_TempSum = 0;
					productUpExpRest_Tas_TempSum = 0;
					productUpExpRest_Fla_TempSum = 0;
					GameForm.SetMakingSuspend(false);
					apdat_.SetBeforeSelectDish(nowSelectThisId_);
					apdat_.SaveGame();
					return formMan_.ChangeCurrentForm(apdat_.frmGame_);
				}
				return true;
			}
			else if (type_ == 34)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				if (dialog_ != null)
				{
					int num23 = dialog_.result_;
					dialog_ = null;
					if (num23 == 0)
					{
						// Answer 0 reserves the chosen production through SetReserveProduction,
						// pushes a talk and closes the screen.
						int[] availProductAmountList2 = GameForm.GetAvailProductAmountList();
						apdat_.SetReserveProduction(availProductAmountList2[proSelect_]);
						Push(MakeTalkForm("\u4e86\u89e3\u3057\u307e\u3057\u305f\uff01\u624b\u7d9a\u304d\u3092\u3057\u3066\u304a\u304d\u307e\u3059\u306e\u3067\u6765\u6708\u307e\u3067\u304a\u5f85\u3061\u304f\u3060\u3055\u3044\u3002"));
						return Pop();
					}
				}
				// Only one direction counts per frame. proSelect_ wraps within 0 to
				// GetAvailProductAmount() - 1.
				if (canvas_.CheckKeyRepeat(65536))
				{
					proSelect_--;
				}
				else if (canvas_.CheckKeyRepeat(262144))
				{
					proSelect_++;
				}
				if (proSelect_ < 0)
				{
					proSelect_ = GameForm.GetAvailProductAmount() - 1;
				}
				else if (proSelect_ >= GameForm.GetAvailProductAmount())
				{
					proSelect_ = 0;
				}
				if (canvas_.CheckKeyPulse(1048576))
				{
					int[] availProductAmountList3 = GameForm.GetAvailProductAmountList();
					// Choosing the production already in save_.ints[38] does nothing. The first
					// choice of production 3 adds a one-time talk, remembered in flag_list[138].
					if (apdat_.save_.ints[38] != availProductAmountList3[proSelect_])
					{
						if (availProductAmountList3[proSelect_] == 3 && !GameForm.flag_list[138])
						{
							Push(MakeTalkForm("\u3080\u3080\u3001\u3061\u3087\u3063\u3068\u7dad\u6301\u8cbb\u304c\u9ad8\u3044\u7523\u5730\u3067\u3059\u306d\u3002\u5143\u306b\u623b\u3059\u306e\u3082\u624b\u3067\u3059\u3088\u3002"));
							GameForm.flag_list[138] = true;
						}
						dialog_ = MakeDialog(LT("\u6765\u6708\u304b\u3089<0>\u3068<br>\u5951\u7d04\u3057\u307e\u3059\u304b\uff1f", "<co=0000FF>" + LT(GameForm.GetProductionName(availProductAmountList3[proSelect_])) + "</co>"), "はい\tいいえ");
						return Push(dialog_);
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
			}
			else
			{
				Update6();
			}
			return true;
		}
	}
}
