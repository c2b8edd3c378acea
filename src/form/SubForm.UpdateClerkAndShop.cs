/*
 * Runs one frame of input handling for several kinds of sub-screen, choosing the branch by
 * `type_`. The kinds are award registration, clerk item use, clerk hiring, firing, level-up and
 * roles, picking a clerk for a skill, the purchase shop, two menus, a profile page with name
 * editing, and a plan list; any other type is passed on to `Update5`. Questions are asked by
 * storing a dialog in `dialog_` and pushing it. On a later frame the branch reads its `result_`,
 * and fields such as `awardStop_`, `selectClerkFlag_` and `dialogId_` tell it which question was
 * answered. Clerk state lives in the static `GameForm.clerkManage_` slots, where -1 marks an empty
 * slot. `GameForm.availableClerkList_` stores the id of a hired candidate negated, and hiring and
 * firing flip that sign and then compact the slots.
 */
using System;
using System.Linq;
using bririlin.unity;
using bririlin.unity.util;
using bririlin.unity.ui;
using java.lang;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Returns whatever `Push` or `Pop` returns when a branch ends early, and true otherwise,
		/// so callers get a result on every path.
		/// </summary>
		public bool Update4()
		{
			if (this.type_ == TYPE_SHOP_RANKING_INVITATION)
			{
				// The modulo keeps the counter from overflowing: when `frame_` is 2147483646, the
				// next value is 2147483647 % 2147483647 = 0.
				this.frame_ = (this.frame_ + 1) % 2147483647;
				// Two different questions share `dialog_` here. `awardStop_` is true only while
				// the quit confirmation from the soft label is open, so the answer is routed to
				// the quit handling and not to registration.
				if (awardStop_)
				{
					if (this.dialog_ != null)
					{
						// The result is read and `dialog_` is cleared before acting, so the same
						// answer is not handled again next frame; here a result of 0 leads to
						// registration and the other results leave the screen open.
						int dialogResult = this.dialog_.result_;
						this.dialog_ = null;
						if (dialogResult == 0)
						{
							awardStop_ = false;
							return this.Pop();
						}
						// Any other answer dismisses the quit question and stays on the award
						// screen.
						awardStop_ = false;
					}
				}
				else if (this.dialog_ != null)
				{
					int dialogResult = this.dialog_.result_;
					this.dialog_ = null;
					if (dialogResult == 0)
					{
						// Commits the slot index that was chosen when the registration dialog was
						// opened and kept in `tempEntryId`, storing it in the save integers under
						// index `TYPE_LABO_EVENT_NG`.
						MyFormBase.apdat_.save_.ints[TYPE_LABO_EVENT_NG] = tempEntryId;
						this.Push(MakeTalkForm("はい、登録が完了しました。<br>結果は12月の18:00に発表されます。\tいまからドキドキしますね…!!"));
						return this.Pop();
					}
				}
				// `rankingSelect_` cycles through the three rows 0..2: key 65536 steps down with
				// wrap (0 goes to 2), and key 262144 steps up (2 goes to 0).
				if (this.canvas_.CheckKeyPulse(65536))
				{
					rankingSelect_--;
					if (rankingSelect_ < 0)
					{
						rankingSelect_ = 2;
					}
				}
				if (this.canvas_.CheckKeyPulse(262144))
				{
					rankingSelect_++;
					if (rankingSelect_ > 2)
					{
						rankingSelect_ = 0;
					}
				}
				// Setting `awardStop_` before pushing the dialog is what lets the next frames
				// recognise the answer as a quit confirmation.
				if (SubForm.apdat_.IsPushSoftLabel(3))
				{
					awardStop_ = true;
					this.dialog_ = MakeDialog("ｱﾜｰﾄﾞの登録をやめますか？", BUTTONSTR_HAI_IIE);
					return this.Push(this.dialog_);
				}
				// Marks the first unset slot of the selected row as 1. Row 0 walks indices
				// 1,4,7,10, row 1 walks 3,6,9,12 and row 2 walks 2,5,8,11. For example, with
				// `[1]`=1 and `[4]`=0 on row 0, only `[4]` is set; once all four slots of a row
				// are 1, the press changes nothing.
				if (this.canvas_.CheckKeyPulse(131072))
				{
					if (rankingSelect_ == 0)
					{
						if (main.AppData.allAwardResult_[1] != 1)
						{
							main.AppData.allAwardResult_[1] = 1;
						}
						else if (main.AppData.allAwardResult_[4] != 1)
						{
							main.AppData.allAwardResult_[4] = 1;
						}
						else if (main.AppData.allAwardResult_[7] != 1)
						{
							main.AppData.allAwardResult_[7] = 1;
						}
						else if (main.AppData.allAwardResult_[10] != 1)
						{
							main.AppData.allAwardResult_[10] = 1;
						}
					}
					if (rankingSelect_ == 1)
					{
						if (main.AppData.allAwardResult_[3] != 1)
						{
							main.AppData.allAwardResult_[3] = 1;
						}
						else if (main.AppData.allAwardResult_[6] != 1)
						{
							main.AppData.allAwardResult_[6] = 1;
						}
						else if (main.AppData.allAwardResult_[9] != 1)
						{
							main.AppData.allAwardResult_[9] = 1;
						}
						else if (main.AppData.allAwardResult_[12] != 1)
						{
							main.AppData.allAwardResult_[12] = 1;
						}
					}
					if (rankingSelect_ == 2)
					{
						if (main.AppData.allAwardResult_[2] != 1)
						{
							main.AppData.allAwardResult_[2] = 1;
						}
						else if (main.AppData.allAwardResult_[5] != 1)
						{
							main.AppData.allAwardResult_[5] = 1;
						}
						else if (main.AppData.allAwardResult_[8] != 1)
						{
							main.AppData.allAwardResult_[8] = 1;
						}
						else if (main.AppData.allAwardResult_[11] != 1)
						{
							main.AppData.allAwardResult_[11] = 1;
						}
					}
				}
				// Picks the same first unset index of the selected row as `entryId`, keeps it in
				// `tempEntryId` and asks for confirmation. If all four slots of the row are
				// already 1, `entryId` stays 0 and 0 is what gets stored on confirmation.
				if (this.canvas_.CheckKeyPulse(1048576))
				{
					int entryId = 0;
					if (rankingSelect_ == 0)
					{
						if (main.AppData.allAwardResult_[1] != 1)
						{
							entryId = 1;
						}
						else if (main.AppData.allAwardResult_[4] != 1)
						{
							entryId = 4;
						}
						else if (main.AppData.allAwardResult_[7] != 1)
						{
							entryId = 7;
						}
						else if (main.AppData.allAwardResult_[10] != 1)
						{
							entryId = 10;
						}
						this.dialog_ = MakeDialog("このアワードに登録しますか？", BUTTONSTR_HAI_IIE);
						// `tempEntryId` carries the choice across frames until the dialog is
						// answered in the `dialog_` check near the top of this branch.
						tempEntryId = entryId;
						return this.Push(this.dialog_);
					}
					if (rankingSelect_ == 1)
					{
						if (main.AppData.allAwardResult_[3] != 1)
						{
							entryId = 3;
						}
						else if (main.AppData.allAwardResult_[6] != 1)
						{
							entryId = 6;
						}
						else if (main.AppData.allAwardResult_[9] != 1)
						{
							entryId = 9;
						}
						else if (main.AppData.allAwardResult_[12] != 1)
						{
							entryId = 12;
						}
						this.dialog_ = MakeDialog("このアワードに登録しますか？", BUTTONSTR_HAI_IIE);
						tempEntryId = entryId;
						return this.Push(this.dialog_);
					}
					if (rankingSelect_ == 2)
					{
						if (main.AppData.allAwardResult_[2] != 1)
						{
							entryId = 2;
						}
						else if (main.AppData.allAwardResult_[5] != 1)
						{
							entryId = 5;
						}
						else if (main.AppData.allAwardResult_[8] != 1)
						{
							entryId = 8;
						}
						else if (main.AppData.allAwardResult_[11] != 1)
						{
							entryId = 11;
						}
						this.dialog_ = MakeDialog("このアワードに登録しますか？", BUTTONSTR_HAI_IIE);
						tempEntryId = entryId;
						return this.Push(this.dialog_);
					}
					// Reached only when `rankingSelect_` holds a value outside 0..2.
					return this.Pop();
				}
			}
			else if (this.type_ == TYPE_CLERK_USE_ITEM_LIST)
			{
				// The item-use clerk list: the cursor moves over the employed clerks and `page_`
				// switches between two pages.
				this.frame_ = (this.frame_ + 1) % 2147483647;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					clerkSelectNow_--;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					clerkSelectNow_++;
				}
				// The cursor wraps over the employed count, so with 3 clerks, -1 becomes 2 and 3
				// becomes 0.
				if (clerkSelectNow_ < 0)
				{
					clerkSelectNow_ = GameForm.GetEmployeeClerkAmount() - 1;
				}
				if (clerkSelectNow_ >= GameForm.GetEmployeeClerkAmount())
				{
					clerkSelectNow_ = 0;
				}
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_--;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_++;
				}
				// `page_` only takes the values 0 and 1, and each edge wraps to the other.
				int lastPage = 1;
				if (this.page_ > lastPage)
				{
					this.page_ = 0;
				}
				if (this.page_ < 0)
				{
					this.page_ = lastPage;
				}
				// A slot value of -1 means no clerk, so only occupied slots open the item-use
				// form.
				if (this.canvas_.CheckKeyPulse(1048576) && GameForm.clerkManage_[clerkSelectNow_] != -1)
				{
					this.Push(MakeItemUseClerkForm(string.Empty, clerkSelectNow_));
				}
				if (SubForm.apdat_.IsPushSoftLabel(3))
				{
					return this.Pop();
				}
			}
			else
			{
				// Clerk management screen. Its mode is chosen by flags checked in this priority:
				// level-up result, level-up choice, status view, hire selection, then the plain
				// slot list.
				if (this.type_ == 14)
				{
					this.frame_ = (this.frame_ + 1) % 2147483647;
					// A reserved status request is turned into the live flag one frame later.
					if (charaStatusDrawFlagReserve_)
					{
						charaStatusDrawFlagReserve_ = false;
						this.charaStatusDrawFlag_ = true;
					}
					// `selectClerkFlag_` tells the two questions apart: false means the fire
					// confirmation from the status view, and true means the hire confirmation from
					// the candidate list.
					if (this.dialog_ != null)
					{
						int dialogResult = this.dialog_.result_;
						this.dialog_ = null;
						if (!this.selectClerkFlag_)
						{
							if (dialogResult == 0)
							{
								// Firing hides the status view, clears the clerk's speech bubble
								// and marks the clerk as no longer existing before the farewell is
								// shown.
								this.charaStatusDrawFlag_ = false;
								GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).SetFukidashi(-1, -1, -1);
								GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).exist_ = false;
								string farewell = string.Empty;
								// One of five farewell lines is picked by
								// `main.AppData.Random(5)`; any value outside 0..4 would leave the
								// line empty.
								switch (main.AppData.Random(5))
								{
								case 0:
									farewell = "おっと、つまみ食いがバレていたようですね。さようなら。";
									break;
								case 1:
									farewell = "ﾌﾌﾌ、後悔しますよ…って言ってみたかったんですよね!!じゃーねー。";
									break;
								case 2:
									farewell = "え？ドッキリじゃないの？そうですか…お世話になりました。";
									break;
								case 3:
									farewell = "私ですか？明日から頑張ろうと思ってたのに…。バイバイ。";
									break;
								case 4:
									farewell = "これで、心置きなく家業を継げそうです。今までありがとう。";
									break;
								}
								this.Push(MakeTalkForm(GameForm.clerkManage_[clerkSelectNow_], farewell));
								// A hired candidate is stored negated in `availableClerkList_`.
								// Firing finds that negated entry and flips it back, so the
								// candidate can be hired again; for example, -7 becomes 7.
								for (int i = 0; i < GameForm.availableClerkList_.Length; i++)
								{
									if (GameForm.clerkManage_[clerkSelectNow_] == -GameForm.availableClerkList_[i])
									{
										GameForm.availableClerkList_[i] *= -1;
										break;
									}
								}
								// The slot is emptied first so that the compaction below can close
								// the gap.
								GameForm.clerkManage_[clerkSelectNow_] = -1;
								// Bubbles positive ids left past negative slots. Each pass can
								// carry a gap all the way right, and each positive id moves at
								// most one slot left per pass, so five passes move ids up to five
								// slots. For example, [3,-1,-1,5] becomes [3,-1,5,-1] and then
								// [3,5,-1,-1]. An id of 0 is never moved, because the test needs a
								// value above 0.
								for (int j = 0; j < 5; j++)
								{
									for (int k = 0; k < GameForm.clerkManage_.Length - 1; k++)
									{
										if (GameForm.clerkManage_[k + 1] > 0 && GameForm.clerkManage_[k] < 0)
										{
											int swap = GameForm.clerkManage_[k + 1];
											GameForm.clerkManage_[k + 1] = GameForm.clerkManage_[k];
											GameForm.clerkManage_[k] = swap;
										}
									}
								}
								// Runs only after the slots have been compacted, so it sees the
								// packed order.
								GameForm.PrepareClerkSort();
							}
							else
							{
								this.charaStatusDrawFlag_ = true;
							}
						}
						else if (this.selectClerkFlag_ && dialogResult == 0)
						{
							if (this.selectClerkFlag_)
							{
								int employeeClerkAmount = GameForm.GetEmployeeClerkAmount();
								// When the clerk cap is reached, the first refusal shows the
								// longer hint and sets `flag_list[TYPE_GET_SERVER_TIME]`; later
								// refusals show the short message.
								if (employeeClerkAmount >= MyFormBase.apdat_.GetClerkMax())
								{
									if (!GameForm.flag_list[TYPE_GET_SERVER_TIME])
									{
										this.Push(MakeTalkForm("店員がいっぱいです…<br>新規で雇い入れるには、今いる誰かを解雇しなくてはなりません。\tなお雇用できる上限人数は経営を進めていくと増えることがあるみたいですよ!!"));
										GameForm.flag_list[TYPE_GET_SERVER_TIME] = true;
									}
									else
									{
										this.Push(MakeTalkForm("店員がいっぱいです…<br>新規で雇い入れるには、今いる店員さんを解雇しなくてはなりません。"));
									}
									clerkSelectNow_ = 0;
								}
								else if (MyFormBase.apdat_.GetNowMoney() < GameForm.SeekClerkFromId(GameForm.availableClerkList_[this.availableClerkSelect_]).contract_ && GameForm.SeekClerkFromId(GameForm.availableClerkList_[this.availableClerkSelect_]).contract_ > 0)
								{
									this.Push(MakeTalkForm("お金が足りません"));
								}
								else
								{
									// The cost is read back from the slot that was just filled, so
									// this call must come before `SubMoney`. `clerkSelectNow_`
									// points at that slot, either the first free slot set when
									// hire mode was entered by key 2048 or the empty slot
									// confirmed in the list.
									GameForm.EmployeeClerk(clerkSelectNow_, GameForm.availableClerkList_[this.availableClerkSelect_]);
									MyFormBase.apdat_.SubMoney(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).contract_);
									this.selectClerkFlag_ = false;
									string greeting = string.Empty;
									switch (main.AppData.Random(5))
									{
									case 0:
										greeting = "ﾌﾌﾌ…私を選ぶなんてお目が高いですね。<br>試食なら誰にも負けませんよ!!";
										break;
									case 1:
										greeting = "やったー!!<br>1回ﾊﾟﾃｨｼｴになってみたかったんだ。よろしくね。";
										break;
									case 2:
										greeting = "ありがとうございます!!<br>生地をこねるｲﾒﾄﾚなら任せてください!!";
										break;
									case 3:
										greeting = "ありがとうございます!!<br>私が来たからには世界一のお店に導きますよ。";
										break;
									case 4:
										greeting = "あら。<br>ほめられて伸びるタイプなのでよろしくお願いします。";
										break;
									}
									this.Push(MakeTalkForm(GameForm.clerkManage_[clerkSelectNow_], greeting, false, false, true));
									// The inverse of the firing step: the hired candidate's entry
									// is negated, so the candidate list skips it.
									for (int l = 0; l < GameForm.availableClerkList_.Length; l++)
									{
										if (GameForm.availableClerkList_[l] == GameForm.clerkManage_[clerkSelectNow_])
										{
											GameForm.availableClerkList_[l] = -1 * GameForm.clerkManage_[clerkSelectNow_];
											break;
										}
									}
									for (int m = 0; m < 5; m++)
									{
										for (int n = 0; n < GameForm.clerkManage_.Length - 1; n++)
										{
											if (GameForm.clerkManage_[n + 1] > 0 && GameForm.clerkManage_[n] < 0)
											{
												int swap = GameForm.clerkManage_[n + 1];
												GameForm.clerkManage_[n + 1] = GameForm.clerkManage_[n];
												GameForm.clerkManage_[n] = swap;
											}
										}
									}
									GameForm.PrepareClerkSort();
									// Compaction and sorting follow as in the firing path, and the
									// list returns to its first page.
									this.page_ = 0;
								}
							}
						}
					}
					// The result view waits for the confirm key, then shows the clerk's thank-you
					// line and leaves the mode.
					if (this.charaLevelResultFlag_)
					{
						if (this.canvas_.CheckKeyPulse(1048576))
						{
							this.charaLevelResultFlag_ = false;
							this.Push(MakeTalkForm(GameForm.clerkManage_[clerkSelectNow_], "ありがとうございます！嬉しくて能力が上がったので更に頑張ります。"));
						}
					}
					else if (this.charaLevelFlag_)
					{
						// There are two options, so either direction key toggles `levelSelectNow_`
						// between 0 and 1.
						if (this.canvas_.CheckKeyRepeat(65536))
						{
							if (this.levelSelectNow_ == 0)
							{
								this.levelSelectNow_ = 1;
							}
							else
							{
								this.levelSelectNow_ = 0;
							}
						}
						else if (this.canvas_.CheckKeyRepeat(262144))
						{
							if (this.levelSelectNow_ == 0)
							{
								this.levelSelectNow_ = 1;
							}
							else
							{
								this.levelSelectNow_ = 0;
							}
						}
						if (this.canvas_.CheckKeyPulse(1048576))
						{
							// Option 0 buys the level-up. The result flags are set first and
							// undone if money is short, so the result view only follows a paid
							// `LevelUp`. The check is `>=`, so money 500 against a cost of 500
							// pays and leaves 0.
							if (this.levelSelectNow_ == 0)
							{
								this.charaLevelFlag_ = false;
								this.charaLevelResultFlag_ = true;
								if (MyFormBase.apdat_.GetNowMoney() >= GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).lvUpCost_)
								{
									MyFormBase.apdat_.SubMoney(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).lvUpCost_);
									GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).LevelUp();
								}
								else
								{
									this.Push(MakeTalkForm("お金がありませんよ"));
									this.charaLevelFlag_ = true;
									this.charaLevelResultFlag_ = false;
								}
							}
							else
							{
								// Option 1 cancels back to the status view and resets the choice
								// to 0.
								this.charaStatusDrawFlag_ = true;
								this.charaLevelFlag_ = false;
								this.levelSelectNow_ = 0;
							}
						}
					}
					else if (this.charaStatusDrawFlag_)
					{
						if (this.canvas_.CheckKeyPulse(1048576))
						{
							this.charaStatusDrawFlag_ = false;
							// `infoSelectNow_` 0 opens the education form and 1 opens role
							// setting; 2 has no confirm action in this method.
							if (this.infoSelectNow_ == 0)
							{
								// A `humanId_` of -1 means the view was entered from the slot
								// list. Otherwise the slot is looked up from that human with
								// `GetClerkSelectNowFromHumanId`.
								if (humanId_ != -1)
								{
									int clerkSelectNowFromHumanId = GetClerkSelectNowFromHumanId(humanId_);
									this.Push(MakeEducateForm(clerkSelectNowFromHumanId));
								}
								else
								{
									this.Push(MakeEducateForm(clerkSelectNow_));
								}
							}
							if (this.infoSelectNow_ == 1)
							{
								this.charaStatusDrawFlag_ = false;
								if (humanId_ != -1)
								{
									int clerkSelectNowFromHumanId2 = GetClerkSelectNowFromHumanId(humanId_);
									GameForm.clerkSelectNow2_ = clerkSelectNowFromHumanId2;
								}
								else
								{
									GameForm.clerkSelectNow2_ = clerkSelectNow_;
								}
								// The `<0>` placeholder is replaced after `LT` is applied, using
								// the name of either the slot's clerk or the human at `humanId_`
								// in `GameForm.humans_`.
								string roleMessage = "<0>さんの<br>役割を決めましょう。";
								if (humanId_ == -1)
								{
									roleMessage = StringUtil.Replace(MyFormBase.LT(roleMessage), "<0>", MyFormBase.LT(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).name_));
								}
								else
								{
									roleMessage = StringUtil.Replace(MyFormBase.LT(roleMessage), "<0>", MyFormBase.LT(((game.Human)GameForm.humans_.ElementAt(humanId_)).name_));
								}
								this.Push(MakeTalkForm(roleMessage));
								// `flag_list[TYPE_COMMAND_MENU]` makes the role hint show only the
								// first time.
								if (!GameForm.flag_list[TYPE_COMMAND_MENU])
								{
									this.Push(MakeTalkForm("調理能力が高い人はキッチン、品出し能力の高い人はホール向きですよ。\t教育して能力を高めることもできます。"));
									GameForm.flag_list[TYPE_COMMAND_MENU] = true;
								}
								// The role form gets the clerk's `role_` minus one, and it is kept
								// in `dialog_` like the other dialogs.
								this.dialog_ = MakeChangeRoleForm("ダミー文字列", GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).role_ - 1);
								this.Push(this.dialog_);
							}
						}
						// Soft label 18 asks the fire question. Its answer is handled at the top
						// of this branch while `selectClerkFlag_` is false.
						if (MyFormBase.apdat_.IsPushSoftLabel(18))
						{
							string fireMessage = "<0>さんを<br>解雇しますか？";
							if (humanId_ == -1)
							{
								fireMessage = StringUtil.Replace(MyFormBase.LT(fireMessage), "<0>", MyFormBase.LT(GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]).name_));
							}
							else
							{
								fireMessage = StringUtil.Replace(MyFormBase.LT(fireMessage), "<0>", MyFormBase.LT(((game.Human)GameForm.humans_.ElementAt(humanId_)).name_));
							}
							this.dialog_ = MakeDialog(fireMessage, BUTTONSTR_HAI_IIE);
							return this.Push(this.dialog_);
						}
						// Counts the non-negative slots, and the status view's cursor wraps over
						// that count, so it only visits filled slots when they are packed at the
						// front.
						int clerkCount = 0;
						for (int index = 0; index < GameForm.clerkManage_.Length; index++)
						{
							if (GameForm.clerkManage_[index] >= 0)
							{
								clerkCount++;
							}
						}
						if (this.canvas_.CheckKeyRepeat(65536))
						{
							clerkSelectNow_--;
						}
						else if (this.canvas_.CheckKeyRepeat(262144))
						{
							clerkSelectNow_++;
						}
						if (clerkSelectNow_ > clerkCount - 1)
						{
							clerkSelectNow_ = 0;
						}
						if (clerkSelectNow_ < 0)
						{
							clerkSelectNow_ = clerkCount - 1;
						}
						// `infoSelectNow_` cycles over the three actions 0..2 with wrap.
						if (this.canvas_.CheckKeyRepeat(131072))
						{
							this.infoSelectNow_--;
						}
						else if (this.canvas_.CheckKeyRepeat(524288))
						{
							this.infoSelectNow_++;
						}
						if (this.infoSelectNow_ < 0)
						{
							this.infoSelectNow_ = 2;
						}
						if (this.infoSelectNow_ > 2)
						{
							this.infoSelectNow_ = 0;
						}
					}
					else if (this.selectClerkFlag_)
					{
						// `availableClerkSelectNow_` is the position among candidates that are
						// still free (0..count-1), while `availableClerkSelect_` is the raw index
						// into `availableClerkList_`, which skips negated (hired) entries. For
						// example, in [4,-2,9] moving right from raw index 0 lands on 2.
						int availableClerkNum = GameForm.GetAvailableClerkNum();
						if (this.canvas_.CheckKeyRepeat(65536))
						{
							if (this.availableClerkSelectNow_ == 0)
							{
								// Wrapping left starts from the last raw index and walks back past
								// hired entries to the last free candidate.
								this.availableClerkSelectNow_ = availableClerkNum - 1;
								this.availableClerkSelect_ = GameForm.availableClerkList_.Length - 1;
								while (GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
								{
									this.availableClerkSelect_--;
								}
							}
							else
							{
								this.availableClerkSelectNow_--;
								this.availableClerkSelect_--;
								while (GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
								{
									this.availableClerkSelect_--;
								}
							}
						}
						if (this.canvas_.CheckKeyRepeat(262144))
						{
							if (this.availableClerkSelectNow_ == availableClerkNum - 1)
							{
								// Wrapping right resets the raw index to 0 without skipping. A
								// hired entry at index 0 is stopped by the `>= 0` test before
								// confirmation.
								this.availableClerkSelectNow_ = 0;
								this.availableClerkSelect_ = 0;
							}
							else
							{
								this.availableClerkSelectNow_++;
								this.availableClerkSelect_++;
								while (GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
								{
									this.availableClerkSelect_++;
								}
							}
						}
						if (this.canvas_.CheckKeyPulse(1048576) && GameForm.availableClerkList_[this.availableClerkSelect_] >= 0)
						{
							// The candidate's name is placed in the question. The answer is
							// handled at the top of this branch while `selectClerkFlag_` is true.
							this.dialog_ = MakeDialog(MyFormBase.LT("<0>さんを<br>雇用しますか？", GameForm.SeekClerkFromId(GameForm.availableClerkList_[this.availableClerkSelect_]).name_), BUTTONSTR_HAI_IIE);
							return this.Push(this.dialog_);
						}
					}
					else
					{
						// The plain list's cursor covers every slot up to `GetClerkMax()`,
						// including empty ones, and wraps at both ends.
						if (this.canvas_.CheckKeyRepeat(131072))
						{
							clerkSelectNow_--;
						}
						if (this.canvas_.CheckKeyRepeat(524288))
						{
							clerkSelectNow_++;
						}
						if (clerkSelectNow_ < 0)
						{
							clerkSelectNow_ = MyFormBase.apdat_.GetClerkMax() - 1;
						}
						if (clerkSelectNow_ >= MyFormBase.apdat_.GetClerkMax())
						{
							clerkSelectNow_ = 0;
						}
						if (this.canvas_.CheckKeyRepeat(65536))
						{
							this.page_--;
						}
						if (this.canvas_.CheckKeyRepeat(262144))
						{
							this.page_++;
						}
						// `page_` toggles between the two pages 0 and 1.
						int lastPage = 1;
						if (this.page_ > lastPage)
						{
							this.page_ = 0;
						}
						if (this.page_ < 0)
						{
							this.page_ = lastPage;
						}
						// Key 2048 enters hire mode directly. It points `clerkSelectNow_` at the
						// employed count, which after compaction is the index of the first free
						// slot.
						if (this.canvas_.CheckKeyRepeat(2048))
						{
							if (GameForm.GetAvailableClerkNum() == 0)
							{
								this.Push(MakeTalkForm("現在雇用できる人材はいないようです…"));
							}
							else
							{
								this.Push(MakeTalkForm("最高のお菓子作りをしてくれそうな人を見つけましょう！"));
								this.selectClerkFlag_ = true;
								this.availableClerkSelectNow_ = 0;
								this.availableClerkSelect_ = 0;
								clerkSelectNow_ = GameForm.GetEmployeeClerkAmount();
							}
						}
						if (this.canvas_.CheckKeyPulse(1048576))
						{
							// An empty slot enters hire mode and keeps `clerkSelectNow_` on that
							// slot as the hire target; a filled slot opens its status view.
							if (GameForm.clerkManage_[clerkSelectNow_] == -1)
							{
								if (GameForm.GetAvailableClerkNum() == 0)
								{
									this.Push(MakeTalkForm("現在雇用できる人材はいないようです…"));
								}
								else
								{
									this.Push(MakeTalkForm("最高のお菓子作りをしてくれそうな人を見つけましょう！"));
									this.selectClerkFlag_ = true;
									this.availableClerkSelectNow_ = 0;
									this.availableClerkSelect_ = 0;
								}
							}
							else
							{
								this.charaStatusDrawFlag_ = true;
							}
						}
					}
					// Soft label 3 backs out one mode per press, in the same priority order used
					// above.
					if (SubForm.apdat_.IsPushSoftLabel(3))
					{
						if (this.charaLevelResultFlag_)
						{
							this.charaLevelResultFlag_ = false;
						}
						else if (this.charaLevelFlag_)
						{
							this.charaLevelFlag_ = false;
							this.charaStatusDrawFlag_ = true;
						}
						else if (this.charaStatusDrawFlag_)
						{
							// When the screen was opened for a specific human, leaving the status
							// view closes the whole form, but only after `CheckClerkRoleOK`
							// returns 0. Results 1 and 2 each push a message about the role
							// limits, and any other nonzero value does nothing.
							if (humanId_ != -1)
							{
								int roleCheck = this.CheckClerkRoleOK();
								if (roleCheck != 0)
								{
									if (roleCheck == 1)
									{
										return this.Push(MakeTalkForm("ﾎｰﾙとｷｯﾁﾝには最低１人は設定しましょう。"));
									}
									if (roleCheck == 2)
									{
										return this.Push(MakeTalkForm("ﾎｰﾙは４人まで、ｷｯﾁﾝは３人まで設定できますよ。分担しなおしましょう。"));
									}
								}
								else
								{
									return this.Pop();
								}
							}
							else
							{
								this.charaStatusDrawFlag_ = false;
							}
						}
						else if (this.selectClerkFlag_)
						{
							this.selectClerkFlag_ = false;
						}
						else
						{
							// Leaving from the plain list applies the same role check before the
							// form may close.
							this.selectClerkFlag_ = false;
							int roleCheck = this.CheckClerkRoleOK();
							if (roleCheck != 0)
							{
								if (roleCheck == 1)
								{
									return this.Push(MakeTalkForm("ﾎｰﾙとｷｯﾁﾝには最低１人は設定しましょう。"));
								}
								if (roleCheck == 2)
								{
									return this.Push(MakeTalkForm("ﾎｰﾙは４人まで、ｷｯﾁﾝは３人まで設定できますよ。分担しなおしましょう。"));
								}
							}
							else
							{
								return this.Pop();
							}
						}
					}
				}
				else if (this.type_ == TYPE_MAKING_CLERK)
				{
					// Picks a clerk whose skill is used on the making screen. The cursor and the
					// info row wrap the same way as in the status view.
					this.frame_ = (this.frame_ + 1) % 2147483647;
					int clerkCount = 0;
					for (int index = 0; index < GameForm.clerkManage_.Length; index++)
					{
						if (GameForm.clerkManage_[index] >= 0)
						{
							clerkCount++;
						}
					}
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						clerkSelectNow_--;
					}
					else if (this.canvas_.CheckKeyRepeat(262144))
					{
						clerkSelectNow_++;
					}
					if (clerkSelectNow_ > clerkCount - 1)
					{
						clerkSelectNow_ = 0;
					}
					if (clerkSelectNow_ < 0)
					{
						clerkSelectNow_ = clerkCount - 1;
					}
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.infoSelectNow_--;
					}
					else if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.infoSelectNow_++;
					}
					if (this.infoSelectNow_ < 0)
					{
						this.infoSelectNow_ = 2;
					}
					if (this.infoSelectNow_ > 2)
					{
						this.infoSelectNow_ = 0;
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						// Before the skill scene starts, the status increases and the log scroll
						// on `MakingForm` are reset to zero and category 4 is selected.
						MakingForm.statusUpAppearance_ = 0;
						MakingForm.statusUpTaste_ = 0;
						MakingForm.statusUpFlavor_ = 0;
						MakingForm.SetSelectCategory_(4);
						MakingForm.logCameraY = 0.0;
						MakingForm.logTouchScrollSlide_ = 0.0;
						game.Human human = (game.Human)GameForm.clerk_.ElementAt(GameForm.clerkManage_[clerkSelectNow_] - 1);
						// The script is cleared before the chosen clerk is copied in and new
						// script steps are queued. `clerk_` is indexed by the slot's id minus one,
						// so ids in `clerkManage_` are 1-based here.
						MakingForm.useSkillHuman_.ClearScript();
						((game.Human)GameForm.clerk_.ElementAt(GameForm.clerkManage_[clerkSelectNow_] - 1)).CopyHuman(MakingForm.useSkillHuman_);
						MakingForm.useSkillHuman_.direction_ = 2;
						MakingForm.useSkillHuman_.AddScript(1, TYPE_GET_DENDOU_TRESURE_RESULT, 180, 130);
						MakingForm.useSkillHuman_.AddScript(0, 23, 1);
						MakingForm.useSkillHuman_.AddScript(29, 40, 1);
						// Speed, position and `exist_` are set after the copy, so these values
						// override what `CopyHuman` wrote.
						MakingForm.useSkillHuman_.speed_ = 130;
						MakingForm.useSkillHuman_.x_ = 145f;
						MakingForm.useSkillHuman_.y_ = 180f;
						MakingForm.useSkillHuman_.exist_ = true;
						MakingForm.useSkillBeforeWait_ = TYPE_NEW_CUSTOMER;
						// The form pops itself right after setting `clerkAttackNow_`, leaving
						// `MakingForm` to play the prepared scene.
						MakingForm.clerkAttackNow_ = true;
						return this.Pop();
					}
				}
				else if (this.type_ == 15)
				{
					// When `CheckSellKind` reports no kinds left on sale, the shop closes and
					// explains that stock ran out.
					if (GameForm.CheckSellKind() == 0)
					{
						this.Pop();
						return this.Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "おおっと、商品が無くなってしまいました。また仕入れてきますね。"));
					}
					if (this.dialog_ != null)
					{
						// Unlike the other branches, `dialog_` is only cleared once a known answer
						// is handled or the answer is not 0.
						int dialogResult = this.dialog_.result_;
						if (dialogResult == 0)
						{
							// Confirms a purchase paid with tickets. The cost was computed and
							// stored in `tempTicketCost`, and the item in `temptempSelect`, when
							// the dialog was opened.
							if (this.dialogId_ == TYPE_SELECT_KYOUKA_COURSE)
							{
								MyFormBase.apdat_.SubPlatinumMedal(tempTicketCost);
								GameForm.AddHaveItem(temptempSelect);
								string eventMessage = string.Empty;
								switch (temptempSelect)
								{
								case 4:
									eventMessage = "雇用できる人数が<br>増えました";
									break;
								case 6:
									eventMessage = "座席数が増えました";
									break;
								case 66:
									// Item 66 raises the parameter limit by 1000 and then shows
									// the new limit read back from `GetParamLimit`.
									MyFormBase.apdat_.AddParamLimit(1000);
									eventMessage = "商品ﾚｼﾋﾟのｽﾃｰﾀｽ上限が<br><co=0000ff><0></co>になりました";
									eventMessage = StringUtil.Replace(MyFormBase.LT(eventMessage), "<0>", string.Concat(new object[]
									{
										string.Empty,
										MyFormBase.apdat_.GetParamLimit()
									}));
									break;
								case 67:
									break;
								case 68:
									eventMessage = "ﾌﾚﾝﾄﾞお菓子の<br>設置可能数が増えました";
									break;
								}
								// Stock handling: if this was the last unit (stock 1), the kind
								// drops out of the list, so `scrollValue_` steps back one, clamped
								// at 0. For example, 3 becomes 2 and 0 stays 0. `scrollMax_` is
								// recomputed after the decrement.
								scrollPageNow_ = 0;
								bool soldOut = false;
								if (GameForm.shop_item_stock[temptempSelect] == 1)
								{
									soldOut = true;
								}
								GameForm.shop_item_stock[temptempSelect]--;
								scrollMax_ = GameForm.CheckSellKind() - 1;
								this.select_ = 0;
								if (soldOut)
								{
									this.scrollValue_--;
									soldOut = false;
									if (this.scrollValue_ < 0)
									{
										this.scrollValue_ = 0;
									}
								}
								// Item 67 leaves the message empty, so no event form is pushed for
								// it.
								if (eventMessage != string.Empty)
								{
									this.Push(MakeEventForm(eventMessage));
								}
								this.dialog_ = null;
								temptempSelect = 0;
								return this.Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "ありがとうございました。<br>他にも何か購入しますか。"));
							}
							// `dialogId_` 100 is the make-point refill, which costs
							// `TicketRate(1)` tickets.
							if (this.dialogId_ == 100)
							{
								MyFormBase.apdat_.SubPlatinumMedal(main.AppData.TicketRate(1));
								this.Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
								this.dialog_ = null;
								return this.Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "ありがとうございました。<br>他にも何か購入しますか。"));
							}
						}
						else
						{
							this.dialog_ = null;
						}
					}
					this.frame_++;
					main.AppData.resCom_.seb[10].Frame();
					// The cursor index is `scrollPageNow_ + select_`, with `select_` as the row
					// 0..5 inside a six-row window. Moving down past `lastIndex` wraps to the top;
					// for example, with 10 kinds, row 5 on page 4 is index 9 and moves to 0/0.
					int lastIndex = GameForm.CheckSellKind() - 1;
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						if (scrollPageNow_ + this.select_ >= lastIndex)
						{
							this.select_ = 0;
							scrollPageNow_ = 0;
						}
						else if (this.select_ == 5)
						{
							scrollPageNow_++;
						}
						else
						{
							this.select_++;
						}
					}
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						// Moving up from index 0 wraps to the end. With 10 kinds that is row 5 on
						// page 4, index 9; with 3 kinds the row is clamped to 2 and the page to 0.
						if (scrollPageNow_ + this.select_ <= 0)
						{
							this.select_ = 5;
							if (this.select_ > GameForm.CheckSellKind() - 1)
							{
								this.select_ = GameForm.CheckSellKind() - 1;
							}
							scrollPageNow_ = lastIndex - 5;
							if (scrollPageNow_ < 0)
							{
								scrollPageNow_ = 0;
							}
						}
						else if (this.select_ == 0)
						{
							scrollPageNow_--;
						}
						else
						{
							this.select_--;
						}
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						int itemId = 0;
						int[] availShopAmountList = GameForm.GetAvailShopAmountList();
						// The item id comes from the list of items on offer at the cursor
						// position, not from the cursor itself.
						itemId = availShopAmountList[this.select_ + scrollPageNow_];
						// `PurchaseItem` decides whether the item can be paid for. On false,
						// ticket items get the ticket message and all others get the money
						// message.
						if (GameForm.PurchaseItem(itemId))
						{
							int materialId = 0;
							string materialMessage = string.Empty;
							string availableSuffix = "を使えるようになりました!!";
							// Each material item maps to one material id, which is unlocked and
							// named in the message. Item ids without a case leave `materialId` at
							// 0.
							switch (itemId)
							{
							case 11:
								materialMessage = data.Material.GetName(2) + availableSuffix;
								GameForm.AddAvailMaterial(2);
								materialId = 2;
								break;
							case 12:
								materialMessage = data.Material.GetName(1) + availableSuffix;
								GameForm.AddAvailMaterial(1);
								materialId = 1;
								break;
							case 13:
								materialMessage = data.Material.GetName(21) + availableSuffix;
								GameForm.AddAvailMaterial(21);
								materialId = 21;
								break;
							case 14:
								materialMessage = data.Material.GetName(29) + availableSuffix;
								GameForm.AddAvailMaterial(29);
								materialId = 29;
								break;
							case 15:
								materialMessage = data.Material.GetName(30) + availableSuffix;
								GameForm.AddAvailMaterial(30);
								materialId = 30;
								break;
							case 16:
								materialMessage = data.Material.GetName(34) + availableSuffix;
								GameForm.AddAvailMaterial(34);
								materialId = 34;
								break;
							case 17:
								materialMessage = data.Material.GetName(35) + availableSuffix;
								GameForm.AddAvailMaterial(35);
								materialId = 35;
								break;
							case 18:
								materialMessage = data.Material.GetName(40) + availableSuffix;
								GameForm.AddAvailMaterial(40);
								materialId = 40;
								break;
							case 19:
								materialMessage = data.Material.GetName(41) + availableSuffix;
								GameForm.AddAvailMaterial(41);
								materialId = 41;
								break;
							case 20:
								materialMessage = data.Material.GetName(42) + availableSuffix;
								GameForm.AddAvailMaterial(42);
								materialId = 42;
								break;
							case 21:
								materialMessage = data.Material.GetName(43) + availableSuffix;
								GameForm.AddAvailMaterial(43);
								materialId = 43;
								break;
							case 22:
								materialMessage = data.Material.GetName(44) + availableSuffix;
								GameForm.AddAvailMaterial(44);
								materialId = 44;
								break;
							case 23:
								materialMessage = data.Material.GetName(45) + availableSuffix;
								GameForm.AddAvailMaterial(45);
								materialId = 45;
								break;
							case 24:
								materialMessage = data.Material.GetName(46) + availableSuffix;
								GameForm.AddAvailMaterial(46);
								materialId = 46;
								break;
							case 25:
								materialMessage = data.Material.GetName(47) + availableSuffix;
								GameForm.AddAvailMaterial(47);
								materialId = 47;
								break;
							case 26:
								materialMessage = data.Material.GetName(48) + availableSuffix;
								GameForm.AddAvailMaterial(48);
								materialId = 48;
								break;
							case 27:
								materialMessage = data.Material.GetName(49) + availableSuffix;
								GameForm.AddAvailMaterial(49);
								materialId = 49;
								break;
							case 28:
								materialMessage = data.Material.GetName(50) + availableSuffix;
								GameForm.AddAvailMaterial(50);
								materialId = 50;
								break;
							case 29:
								materialMessage = data.Material.GetName(51) + availableSuffix;
								GameForm.AddAvailMaterial(51);
								materialId = 51;
								break;
							case 30:
								materialMessage = data.Material.GetName(TYPE_EDUCATE) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_EDUCATE);
								materialId = TYPE_EDUCATE;
								break;
							case 31:
								materialMessage = data.Material.GetName(TYPE_EDUCATE_RESULT) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_EDUCATE_RESULT);
								materialId = TYPE_EDUCATE_RESULT;
								break;
							case 32:
								materialMessage = data.Material.GetName(TYPE_COMMAND_MENU) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_COMMAND_MENU);
								materialId = TYPE_COMMAND_MENU;
								break;
							case 33:
								materialMessage = data.Material.GetName(5) + availableSuffix;
								GameForm.AddAvailMaterial(5);
								materialId = 5;
								break;
							case 34:
								materialMessage = data.Material.GetName(6) + availableSuffix;
								GameForm.AddAvailMaterial(6);
								materialId = 6;
								break;
							case 35:
								materialMessage = data.Material.GetName(39) + availableSuffix;
								GameForm.AddAvailMaterial(39);
								materialId = 39;
								break;
							case 95:
								materialMessage = data.Material.GetName(115) + availableSuffix;
								GameForm.AddAvailMaterial(115);
								materialId = 115;
								break;
							case 96:
								materialMessage = data.Material.GetName(TYPE_GET_SERVER_TIME) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_GET_SERVER_TIME);
								materialId = TYPE_GET_SERVER_TIME;
								break;
							case 97:
								materialMessage = data.Material.GetName(TYPE_OKASHI_OSUSUME_INFO) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_OKASHI_OSUSUME_INFO);
								materialId = TYPE_OKASHI_OSUSUME_INFO;
								break;
							case 98:
								materialMessage = data.Material.GetName(TYPE_SPECIAL_MINI_WINDOW_GET_TICKET) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_SPECIAL_MINI_WINDOW_GET_TICKET);
								materialId = TYPE_SPECIAL_MINI_WINDOW_GET_TICKET;
								break;
							case 99:
								materialMessage = data.Material.GetName(TYPE_TALK_INSTALL_BONUS) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_TALK_INSTALL_BONUS);
								materialId = TYPE_TALK_INSTALL_BONUS;
								break;
							case 100:
								materialMessage = data.Material.GetName(TYPE_TAP_JOY) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_TAP_JOY);
								materialId = TYPE_TAP_JOY;
								break;
							case 101:
								materialMessage = data.Material.GetName(TYPE_CHECK_VERSION) + availableSuffix;
								GameForm.AddAvailMaterial(TYPE_CHECK_VERSION);
								materialId = TYPE_CHECK_VERSION;
								break;
							}
							// Every item in this list follows the material path: stock decrement,
							// the new-material form and the thank-you line.
							if (itemId == 24 || itemId == 21 || itemId == 17 || itemId == 14 || itemId == 27 || itemId == 28 || itemId == 20 || itemId == 11 || itemId == 29 || itemId == 26 || itemId == 30 || itemId == 25 || itemId == 19 || itemId == 15 || itemId == 31 || itemId == 16 || itemId == 22 || itemId == 18 || itemId == 12 || itemId == 32 || itemId == 23 || itemId == 13 || itemId == 33 || itemId == 34 || itemId == 35 || itemId == TYPE_PRODUCTION_GET_EXP || itemId == 96 || itemId == TYPE_GET_CONCOUR_TRESURE_RESULT || itemId == TYPE_KYOUKA_RECIPE || itemId == TYPE_RECIPE_LABO || itemId == 100 || itemId == TYPE_SELECT_KYOUKA_COURSE)
							{
								scrollPageNow_ = 0;
								bool soldOut = false;
								if (GameForm.shop_item_stock[itemId] == 1)
								{
									soldOut = true;
								}
								GameForm.shop_item_stock[itemId]--;
								scrollMax_ = GameForm.CheckSellKind() - 1;
								this.select_ = 0;
								if (soldOut)
								{
									this.scrollValue_--;
									soldOut = false;
									if (this.scrollValue_ < 0)
									{
										this.scrollValue_ = 0;
									}
								}
								data.Material material = new data.Material(materialId);
								this.Push(MakeGetNewMaterialForm(material));
								return this.Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "ありがとうございました。<br>他にも何か購入しますか。"));
							}
							// The remaining items show an event message keyed by id. Item 37 also
							// raises the make-point cap by one and grants that point.
							string eventMessage = string.Empty;
							switch (itemId)
							{
							case 1:
								eventMessage = "おや…左上に表示されている創作ポイントが少ないですね…これでは新しいレシピを創作できません。\t時間の経過で自然に回復するので、しばらくお客さんの観察をして売上を稼ぐのも良いかと思います。\tなお今回は私が事前に入手してた<co=0066cc>プレミアチケット</co>を使い回復してみましょう!!";
								break;
							case 2:
								eventMessage = "ｽﾄｯｸできるお菓子の数が<br>増えました";
								break;
							case 3:
								eventMessage = "教育できるﾒﾆｭｰ数が<br>増えました";
								break;
							case 4:
								eventMessage = "雇用できる人数が<br>増えました";
								break;
							case 5:
								eventMessage = "同時に店内に置ける棚の<br>最大数が増えました";
								break;
							case 6:
								eventMessage = "座席数が増えました";
								break;
							case 7:
								eventMessage = "お菓子の生産量が増えました";
								break;
							case 8:
								eventMessage = "ﾚｼﾞの速度があがりました";
								break;
							case 9:
								eventMessage = "すごい生地の発生確率が<br>高くなりました";
								break;
							case 10:
								eventMessage = "お菓子を運ぶ速度が<br>あがりました";
								break;
							case 36:
								eventMessage = "店員の創作ｽｷﾙの効果が<br>かなり上がりました";
								break;
							case 37:
								eventMessage = "創作ﾎﾟｲﾝﾄの上限が<br>１ﾎﾟｲﾝﾄ上がりました";
								GameForm.ExtendMakePointLimit(1);
								GameForm.AddMakePoint(1);
								break;
							case 38:
								eventMessage = "営業コマンドが<br>使用可能になりました";
								break;
							case 66:
								eventMessage = "商品ﾚｼﾋﾟのｽﾃｰﾀｽ上限が<br><co=0000ff><0></co>になりました";
								eventMessage = StringUtil.Replace(MyFormBase.LT(eventMessage), "<0>", "1000");
								break;
							case 67:
								eventMessage = "お菓子の行商が<br>できるようになりました";
								break;
							case 68:
								eventMessage = "ﾌﾚﾝﾄﾞお菓子の<br>設置可能数が増えました";
								break;
							}
							// Item 0 is the make-point refill. It needs `TicketRate(1)` tickets
							// and is refused when points are already full; outside Japanese,
							// `ReplaceRate` rewrites the prompt.
							if (itemId == 0)
							{
								if (MyFormBase.apdat_.GetPlatinumMedal() < main.AppData.TicketRate(1))
								{
									return this.Push(MakeDialog("ﾌﾟﾚﾐｱﾁｹｯﾄが足りません…"));
								}
								if (GameForm.GetMakePointNow() == GameForm.GetMakePointLimit())
								{
									return this.Push(MakeTalkForm("創作ﾎﾟｲﾝﾄは満タンです。"));
								}
								string dialogMessage = MyFormBase.LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");
								if (!MyFormBase.Jp())
								{
									dialogMessage = main.AppData.ReplaceRate(dialogMessage, 1);
								}
								this.dialog_ = MakeDialog(dialogMessage, BUTTONSTR_HAI_IIE);
								this.dialogId_ = 100;
								return this.Push(this.dialog_);
							}
							// Ticket items only ask here. Payment, `AddHaveItem` and the stock
							// decrement happen when the `TYPE_SELECT_KYOUKA_COURSE` answer
							// arrives.
							if (data.ItemData.TicketItem(itemId) != -1)
							{
								tempTicketCost = data.ItemData.TicketItem(itemId);
								tempTicketCost = main.AppData.TicketRate(tempTicketCost);
								string dialogMessage = MyFormBase.LT("ﾌﾟﾚﾐｱﾁｹｯﾄ<0>枚で<br>購入しますか？", string.Concat(new object[]
								{
									string.Empty,
									tempTicketCost
								}));
								this.dialog_ = MakeDialog(dialogMessage, BUTTONSTR_HAI_IIE);
								this.dialogId_ = TYPE_SELECT_KYOUKA_COURSE;
								temptempSelect = itemId;
								return this.Push(this.dialog_);
							}
							if (itemId == 1)
							{
								// Item 1 starts a reform unless one is already reserved.
								if (GameForm.CheckReformReservedNow())
								{
									this.Push(MakeTalkForm(TYPE_OKASHI_MOVESALE_INFO_SET, "現在改装の準備中です!!<br>もうしばらくお待ち下さい。"));
								}
								else
								{
									this.Pop();
									this.Push(MakeTalkForm(TYPE_OKASHI_MOVESALE_INFO_SET, "へいらっしゃい!!<br>店舗のリフォームなら俺たち<br>森野工務店にお任せあれ!!"));
									// The reserved interior choices are loaded. When
									// `GetReserveNow()` is 1, every part still at -1 falls back to
									// the current interior, so each part holds a concrete
									// selection before `nowReformMode_` starts.
									tempReserveSelectGenkan_ = MyFormBase.apdat_.GetReserveInteriorGenkan();
									tempReserveSelectHisashi_ = MyFormBase.apdat_.GetReserveInteriorHisashi();
									tempReserveSelectHashira_ = MyFormBase.apdat_.GetReserveInteriorHashira();
									tempReserveSelectInnerShop_ = MyFormBase.apdat_.GetReserveInteriorInnerShop();
									tempReserveSelectYane_ = MyFormBase.apdat_.GetReserveInteriorYane();
									tempReserveSelectShutter_ = MyFormBase.apdat_.GetReserveInteriorShutter();
									tempReserveSelectKadan_ = MyFormBase.apdat_.GetReserveInteriorKadan();
									tempReserveSelectTable_ = MyFormBase.apdat_.GetReserveInteriorTable();
									if (MyFormBase.apdat_.GetReserveNow() == 1)
									{
										if (tempReserveSelectGenkan_ == -1)
										{
											tempReserveSelectGenkan_ = MyFormBase.apdat_.GetInteriorGenkan();
										}
										if (tempReserveSelectHisashi_ == -1)
										{
											tempReserveSelectHisashi_ = MyFormBase.apdat_.GetInteriorHisashi();
										}
										if (tempReserveSelectHashira_ == -1)
										{
											tempReserveSelectHashira_ = MyFormBase.apdat_.GetInteriorHashira();
										}
										if (tempReserveSelectInnerShop_ == -1)
										{
											tempReserveSelectInnerShop_ = MyFormBase.apdat_.GetInteriorInnerShop();
										}
										if (tempReserveSelectYane_ == -1)
										{
											tempReserveSelectYane_ = MyFormBase.apdat_.GetInteriorYane();
										}
										if (tempReserveSelectShutter_ == -1)
										{
											tempReserveSelectShutter_ = MyFormBase.apdat_.GetInteriorShutter();
										}
										if (tempReserveSelectKadan_ == -1)
										{
											tempReserveSelectKadan_ = MyFormBase.apdat_.GetInteriorKadan();
										}
										if (tempReserveSelectTable_ == -1)
										{
											tempReserveSelectTable_ = MyFormBase.apdat_.GetInteriorTable();
										}
									}
									GameForm.nowReformMode_ = true;
									main.AppData.reformSelect_ = -1;
									this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
								}
							}
							else
							{
								// All other items are consumed at once, with the same last-unit
								// scroll adjustment as above.
								scrollPageNow_ = 0;
								bool soldOut = false;
								if (GameForm.shop_item_stock[itemId] == 1)
								{
									soldOut = true;
								}
								GameForm.shop_item_stock[itemId]--;
								scrollMax_ = GameForm.CheckSellKind() - 1;
								this.select_ = 0;
								if (soldOut)
								{
									this.scrollValue_--;
									soldOut = false;
									if (this.scrollValue_ < 0)
									{
										this.scrollValue_ = 0;
									}
								}
								if (eventMessage != string.Empty)
								{
									this.Push(MakeEventForm(eventMessage));
								}
								this.Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "ありがとうございました。<br>他にも何か購入しますか。"));
								// Items for which `CheckGekirareSet` is true push an extra notice
								// that they will not be restocked once sold out.
								if (CheckGekirareSet(itemId))
								{
									this.Push(MakeTalkForm(TYPE_MOVE_SALES_RESULT, "おっと、このセットは仕入れの難しい激レア品ですよ。\t売り切れると今後パンプキン商会には入荷はされませんので大事に使って下さいね。"));
								}
							}
						}
						else
						{
							if (data.ItemData.TicketItem(itemId) != -1)
							{
								return this.Push(MakeDialog("ﾌﾟﾚﾐｱﾁｹｯﾄが足りません…"));
							}
							return this.Push(MakeDialog("お金が足りません…"));
						}
					}
					if (SubForm.apdat_.IsPushSoftLabel(3))
					{
						return this.Pop();
					}
				}
				else if (this.type_ == 60)
				{
					// `FrameMenu` returns null until a choice is made, then an array with the id
					// at [0]. Id 17 opens shop form 15 and id 16 opens form 5, after which this
					// menu pops and every menu form is removed.
					int[] menuResult = this.FrameMenu();
					if (menuResult != null)
					{
						int menuId = menuResult[0];
						int menuParam = menuResult[1];
						if (menuId == 17)
						{
							this.Push(new SubForm(15));
						}
						else if (menuId == 16)
						{
							this.Push(new SubForm(5));
						}
						this.Pop();
						return SubForm.apdat_.RemoveAllMenuForms();
					}
					if (SubForm.apdat_.IsPushSoftLabel(3))
					{
						return this.Pop();
					}
				}
				else if (this.type_ == 16)
				{
					// Same handling as type 60.
					int[] menuResult = this.FrameMenu();
					if (menuResult != null)
					{
						int menuId = menuResult[0];
						int menuParam = menuResult[1];
						if (menuId == 17)
						{
							this.Push(new SubForm(15));
						}
						else if (menuId == 16)
						{
							this.Push(new SubForm(5));
						}
						this.Pop();
						return SubForm.apdat_.RemoveAllMenuForms();
					}
					if (SubForm.apdat_.IsPushSoftLabel(3))
					{
						return this.Pop();
					}
				}
				else if (this.type_ == 49)
				{
					this.frame_ = (this.frame_ + 1) % 2147483647;
					// `page_` cycles over three pages 0..2 in both directions.
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						if (this.page_ == 0)
						{
							this.page_ = 1;
						}
						else if (this.page_ == 1)
						{
							this.page_ = 2;
						}
						else if (this.page_ == 2)
						{
							this.page_ = 0;
						}
					}
					else if (this.canvas_.CheckKeyRepeat(131072))
					{
						if (this.page_ == 2)
						{
							this.page_ = 1;
						}
						else if (this.page_ == 1)
						{
							this.page_ = 0;
						}
						else if (this.page_ == 0)
						{
							this.page_ = 2;
						}
					}
					if (SubForm.apdat_.IsPushSoftLabel(37))
					{
						// The editor starts from the stored name. In the callback, null leaves the
						// name unchanged, a name with a banned word pushes an error dialog and
						// keeps the old name, and any other name is saved into `strs[0]`.
						string currentName = SubForm.apdat_.save_.strs[0];
						try
						{
							panel.MainPanel namePanel = new panel.MainPanel("名前", currentName);
							namePanel.Show(this.canvas_, (string name) =>
							{
								if (name == null)
								{
									return;
								}
								if (data.StreamingData.GetInstance().CheckIfHaveBanWord(name))
								{
									FormManager.GetInstance().Push(MakeDialog("不可使用禁用词，请重试"));
									return;
								}
								MyFormBase.apdat_.save_.strs[0] = name;
							});
						}
						finally
						{
							// The `finally` restores the soft labels even if showing the panel
							// throws.
							this.SetSoftLabel(main.AppData.softLabels_[37], main.AppData.softLabels_[3], null, null);
						}
					}
					if (SubForm.apdat_.IsPushSoftLabel(3))
					{
						return this.Pop();
					}
				}
				else if (this.type_ == 46)
				{
					// With no plans available, the form closes and says so before any input is
					// read.
					if (GameForm.nowInvestAmount_ <= 0)
					{
						this.Pop();
						return this.Push(MakeTalkForm("おっと、現在利用できる経営計画はないようですね…"));
					}
					this.frame_ = (this.frame_ + 1) % 2147483647;
					if (this.dialog_ != null)
					{
						int dialogResult = this.dialog_.result_;
						this.dialog_ = null;
						if (dialogResult == 0)
						{
							return this.Pop();
						}
					}
					// Keys 65536 and 262144 do nothing, but because they come first in this
					// else-if chain they block up and down input on the same frame.
					if (this.canvas_.CheckKeyRepeat(65536))
					{
					}
					else if (this.canvas_.CheckKeyRepeat(262144))
					{
					}
					else if (this.canvas_.CheckKeyRepeat(131072))
					{
						// A six-row window over `nowInvestAmount_` plans. Moving up from the first
						// plan wraps to the last: with 8 plans the page goes to -1, then row 5 and
						// page 8-5-1=2 give index 7; with 3 plans it gives row 2, page 0.
						if (this.select_ > 0)
						{
							this.select_--;
						}
						else
						{
							scrollPageNow_--;
						}
						if (this.select_ == 0 && scrollPageNow_ < 0)
						{
							if (GameForm.nowInvestAmount_ <= 5)
							{
								this.select_ = GameForm.nowInvestAmount_ - 1;
								scrollPageNow_ = 0;
							}
							else
							{
								this.select_ = 5;
								scrollPageNow_ = GameForm.nowInvestAmount_ - 5 - 1;
								if (scrollPageNow_ < 0)
								{
									scrollPageNow_ = 0;
								}
							}
						}
					}
					else if (this.canvas_.CheckKeyRepeat(524288))
					{
						if (this.select_ < 5)
						{
							this.select_++;
						}
						else
						{
							scrollPageNow_++;
						}
						// Moving down past the last plan wraps to row 0, page 0.
						if (this.select_ + scrollPageNow_ >= GameForm.nowInvestAmount_)
						{
							this.select_ = 0;
							scrollPageNow_ = 0;
						}
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						// The plan id is taken from `nowInvestIdOrder_` at the cursor. It runs
						// only if `CheckActCondition` passes; otherwise the press has no visible
						// effect.
						data.Invest invest = new data.Invest(GameForm.nowInvestIdOrder_[this.select_ + scrollPageNow_]);
						if (invest.CheckActCondition())
						{
							invest.Act();
							this.Pop();
							string message = "「<0>」を実行しました、結果が出るまで少々お待ち下さい。";
							message = StringUtil.Replace(MyFormBase.LT(message), "<0>", MyFormBase.LT(invest.name_));
							return this.Push(MakeTalkForm(message));
						}
					}
					if (SubForm.apdat_.IsPushSoftLabel(3))
					{
						return this.Pop();
					}
				}
				else
				{
					// Every type not handled here is passed to `Update5`.
					this.Update5();
				}
			}
			// Reached when no branch returned early during this frame.
			return true;
		}
	}
}
