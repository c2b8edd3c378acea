/*
 * Drives the sweets-making screen one frame at a time: it ticks timers and animation counters,
 * consumes any finished dialog, moves the list cursor, places materials on key input and decides
 * when the sweet is finished. Mode 0 is ordinary creation, while modes 1 and 2 are the dendou
 * challenge with a judge character in D_Chara_1, so most branches test mode_ first. State is
 * shared through fields of this partial class and static members of GameForm and the Sweets
 * singleton, so step order matters: mode_ is refreshed before the mode checks, and the dialog
 * result is read before new input. A branch that pushes a sub-form or changes the current form
 * returns at once, which leaves the remaining steps for a later frame.
 */
using data;
using game;
using bririlin;
using main;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		/// <summary>
		/// 更新・毎フレーム呼び出し
		/// </summary>
		public bool _update()
		{
			// BTNtime falls by 0.16 per frame and is clamped at zero so the != 0 test stops it;
			// e.g. 0.5 becomes 0.34, 0.18, 0.02, then -0.14, which is clamped to 0.
			if (this.BTNtime != 0f)
			{
				this.BTNtime -= 0.16f;
				if (this.BTNtime <= 0f)
				{
					this.BTNtime = 0f;
				}
			}
			// dendouSaitenFrame_ is -1 from the dendou first init until the bottom slide near the
			// end of this method sets it to 0, and for that whole span frameSkipMakingForm_ is
			// forced to 1.
			if (this.dendouSaitenFrame_ == -1)
			{
				this.frameSkipMakingForm_ = 1;
			}
			form.GameForm.UpdateShowMakePointTime();
			this.SetListShowAmount();
			if (!this.CantSelectNowIs())
			{
				game.Human.sousouCount_ = 0;
			}
			this.SetDendouSoftLabel();
			// One-shot request: the log camera is placed 23 units per scroll step, e.g.
			// scrollValue_ 3 gives -69, and the flag is cleared so this runs once per request.
			if (adjustLogCamera_)
			{
				logCameraY = (double)(-(double)((float)this.scrollValue_ * 23f));
				adjustLogCamera_ = false;
			}
			// Recomputed every frame from the view, so a change in game size reaches the layout
			// without any extra call.
			this.VIEW_W = this.view_.GetGameWidth() - VIEW_X;
			this.VIEW_H = this.view_.GetGameHeight() - VIEW_Y;
			// Both counters wrap to 0 when they reach int.MaxValue instead of overflowing into
			// negatives; texSweetFrame_ is also set back to 0 when the list cursor moves, which
			// restarts whatever uses it.
			this.frame_ = (this.frame_ + 1) % 2147483647;
			this.texSweetFrame_ = (this.texSweetFrame_ + 1) % 2147483647;
			GameForm.frameSkipEnable_ = true;
			// With the debug config on and key bit 128 held, only every slowStep_-th frame goes
			// on; the others call base.Update and return early, e.g. slowStep_ 4 lets through
			// slowFrame_ 4, 8, 12.
			if (this.canvas_.CheckKeyState(128) && bririlin.common.cfg.Config.DEBUG)
			{
				base.Update();
				GameForm.slowFrame_ = (GameForm.slowFrame_ + 1) % 2147483647;
				if (GameForm.slowFrame_ % GameForm.slowStep_ != 0)
				{
					return true;
				}
			}
			// Everything above runs whatever the mode; every mode test from here reads this
			// refreshed value.
			this.mode_ = GetNowMode();
			this.UpdateUpEffectAll();
			this.UpdateUpHanabiEffectAll();
			// In mode 0, once a result is pending and every Sweets effect has ended, the
			// clerk-selection talk opens and detail view and notUseBigMaterial are cleared.
			if (this.mode_ == 0 && resultNow_ && !okashiSetWaitAdvance_ && Sweets.GetInstance().CheckAllEffectEnd())
			{
				base.Push(SubForm.MakeTalkAndClerkForm("最後に仕上げをする店員さんを選びます、どの創作スキルを使いましょう。"));
				this.show_detail = false;
				notUseBigMaterial = false;
			}
			// effectState starts at 1 and drops to 2 if any placed material has not emitted its
			// effect, a burst effect still exists, a combo is pending, or forceEndWait_ is still
			// above zero, and each such frame spends one count of forceEndWait_. Only a frame that
			// stays at 1 with no new like pending and a result requested finishes the dendou
			// sweet, and resultDendou_ keeps that from repeating.
			if (this.mode_ == 1 || this.mode_ == 2)
			{
				bool waitNewLike = false;
				if (this.D_Chara_1.CheckWaitAddNewLike())
				{
					waitNewLike = true;
				}
				int effectState = 1;
				if (effectState == 1)
				{
					for (int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); i++)
					{
						if (!((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(i)).emitEffect_)
						{
							effectState = 2;
						}
					}
				}
				if (this.D_Chara_1.CheckBurstEffectExist())
				{
					effectState = 2;
				}
				int comboAmount = this.GetComboAmount();
				if (comboAmount > 0)
				{
					effectState = 2;
				}
				if (forceEndWait_ > 0)
				{
					effectState = 2;
					forceEndWait_--;
				}
				if (effectState == 1 && !waitNewLike && resultNow_ && !okashiSetWaitAdvance_ && !this.resultDendou_)
				{
					this.DendouOkashiFinish();
					redFlash_ = false;
					this.D_Chara_1.SetDendouFukidashi(-1, -1, -1);
					this.show_detail = false;
					this.resultDendou_ = true;
				}
			}
			// Counts combo kinds that are active, meaning their slot in NowComboKindAll_ is not
			// -1.
			int comboKindCount = 0;
			for (int j = 0; j < Sweets.GetInstance().NowComboKindAll_.Length; j++)
			{
				if (Sweets.GetInstance().NowComboKindAll_[j] != -1)
				{
					comboKindCount++;
				}
			}
			// Popups are only raised while comboMakeWait_ is 0. Each active kind k clears
			// checkedComp_ on every placed material, gets a popup with a running index so several
			// kinds from one frame stack, has its slot set back to -1 so it is raised once, and
			// restarts the 30-frame wait that holds back later combos.
			if (comboKindCount != 0 && this.comboMakeWait_ == 0)
			{
				int popupIndex = 0;
				for (int k = 0; k < Sweets.GetInstance().NowComboKindAll_.Length; k++)
				{
					if (Sweets.GetInstance().NowComboKindAll_[k] != -1)
					{
						for (int l = 0; l < Sweets.GetInstance().haveMaterial_.Size(); l++)
						{
							((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(l)).checkedComp_ = false;
						}
						Sweets.GetInstance().AddComboPopup(SubForm.GetRecipeCaptionId(k), popupIndex, k);
						Sweets.GetInstance().NowComboKindAll_[k] = -1;
						this.comboMakeWait_ = 30;
						popupIndex++;
					}
				}
			}
			if (this.comboMakeWait_ > 0)
			{
				this.comboMakeWait_--;
			}
			// A delayed sauce lands on the frame nowSauceWaitTime_ reaches 0. The entry at
			// nowSauceElementAt_ in availSauce_ gives an id, which is then used as a position in
			// materialAll_, so that list must be ordered by id; its data is copied into a fresh
			// Material before it is added.
			if (nowSauceWaitTime_ > 0)
			{
				nowSauceWaitTime_--;
				if (nowSauceWaitTime_ == 0)
				{
					data.Material material = new data.Material();
					int id = ((data.Material)form.GameForm.availSauce_.ElementAt(nowSauceElementAt_)).id_;
					((data.Material)form.GameForm.materialAll_.ElementAt(id)).CopyMaterial(material);
					// Ids 31, 32, 33 and 76 are added with -22 and also show sause_water_visible
					// for 4 frames; every other sauce is added with -32. Both paths recompute the
					// price and jump the price-tag change to its end frame.
					if (material.id_ == 31 || material.id_ == 33 || material.id_ == 32 || material.id_ == 76)
					{
						Sweets.GetInstance().AddMaterial(material.id_, material.appearance_, material.taste_, -22);
						this.sause_water_visible = 4;
						Sweets.GetInstance().CulcPrice();
						nehudaChangeFrame_ = MakingForm.NEHUDA_CHANGE_END_FRAME;
					}
					else
					{
						Sweets.GetInstance().AddMaterial(material.id_, material.appearance_, material.taste_, -32);
						Sweets.GetInstance().CulcPrice();
						nehudaChangeFrame_ = MakingForm.NEHUDA_CHANGE_END_FRAME;
					}
					form.GameForm.newList_[material.id_] = false;
				}
				// nowSauceTimeEla_ stays at 1 while the sauce is pending, then counts up each
				// frame until it passes 30 and resets to 0, so it spans about 30 frames after the
				// sauce lands.
				nowSauceTimeEla_ = 1;
			}
			else if (nowSauceTimeEla_ > 0)
			{
				nowSauceTimeEla_++;
				if (nowSauceTimeEla_ > 30)
				{
					nowSauceTimeEla_ = 0;
				}
			}
			// Category 4 is clerk selection: both soft labels become entry 0 and detail view is
			// turned off.
			if (selectCategory_ == 4)
			{
				this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
				this.show_detail = false;
			}
			// Soft labels follow category, detail view and mode: the right label is 3 for
			// categories 0 and 1 and 12 for 2 and 3, and in dendou modes the left label is 39, the
			// label that asks to quit the challenge further down. Input handling further down
			// expects these labels to be set.
			if (selectCategory_ == 0 || selectCategory_ == 1)
			{
				if (this.show_detail)
				{
					if (this.mode_ == 0)
					{
						this.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[3], null, null);
					}
					if (this.mode_ == 1 || this.mode_ == 2)
					{
						this.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[0], null, null);
					}
				}
				if (!this.show_detail)
				{
					if (this.mode_ == 0)
					{
						this.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[3], null, null);
					}
					if (this.mode_ == 1 || this.mode_ == 2)
					{
						this.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[0], null, null);
					}
				}
			}
			if (selectCategory_ == 2 || selectCategory_ == 3)
			{
				if (this.show_detail)
				{
					if (this.mode_ == 0)
					{
						this.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[12], null, null);
					}
					if (this.mode_ == 1 || this.mode_ == 2)
					{
						this.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[12], null, null);
					}
				}
				if (!this.show_detail)
				{
					if (this.mode_ == 0)
					{
						this.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[12], null, null);
					}
					if (this.mode_ == 1 || this.mode_ == 2)
					{
						this.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[12], null, null);
					}
				}
				this.SetDendouSoftLabel();
			}
			if (statusUpDrawTime_ > 0)
			{
				statusUpDrawTime_--;
			}
			if (paramUpTime_ > 0)
			{
				paramUpTime_--;
			}
			// A slot in save_.ints marks the intro talk as shown, so it is pushed only the first
			// time mode 0 runs this with the slot at 0.
			if (GetNowMode() == 0 && MyFormBase.apdat_.save_.ints[17] == 0)
			{
				MyFormBase.apdat_.save_.ints[17] = 1;
				base.Push(SubForm.MakeTalkForm("ここでは新しいお菓子の開発を行います。"));
				base.Push(SubForm.MakeTalkForm("まずは<co=0066cc>お皿</co>を選びますが…<br>あ、このお皿が良さそうです。"));
			}
			// first_init in mode 0 sorts the dishes and opens the dish window once.
			if (this.mode_ == 0 && first_init)
			{
				form.GameForm.SortAvailDish();
				base.Push(SubForm.MakeSetDishWindow("ダミー"));
				first_init = false;
			}
			// Dendou setup: the sweet is reset, material 12 is placed as the base and recorded
			// with SetMakeOrder at turn 0, then play starts at turn 1. costMax_ 9999 is the dendou
			// cost limit used by the finish check further down.
			if ((this.mode_ == 1 || this.mode_ == 2) && first_init)
			{
				selectCategory_ = 0;
				int materialId = 12;
				Sweets.GetInstance().ResetDendouSweets();
				Sweets.GetInstance().AddMaterial(materialId);
				selectCategory_ = 1;
				nowTurn_ = 0;
				SetMakeOrder(materialId);
				nowTurn_ = 1;
				costMax_ = 9999;
				MyFormBase.apdat_.PlayBgm(8);
				// dendouFirstInit_ is separate from first_init, so the full reset of judge, gauge,
				// curtain, slide and camera state can be skipped while the basic dendou setup
				// above still runs.
				if (this.dendouFirstInit_)
				{
					this.D_Chara_1.InitAllLikeFrame();
					this.D_Chara_1.SetDendouFukidashi(-1, -1, -1);
					this.D_Chara_1.InitDendouUpHanabi();
					this.dendouNowBorder_ = 0;
					dendou_manzoku_gauge = 0;
					this.dendouResultNow_ = -1;
					dendou_manzoku_gauge_bure = 0;
					this.dendouShowResult_ = false;
					dendouJudgeNowStage_ = 0;
					this.dendouSaitenFrame_ = -1;
					nunoZureX_ = 0;
					nunoZureAccel_ = 0;
					nunoOpenWait_ = -1;
					nunoCloseWait_ = -1;
					this.dendouJudge1_id = 0;
					this.dendouJudge2_id = 0;
					this.dendouJudge3_id = 0;
					this.dendouJudge4_id = 0;
					this.dendouJudge5_id = 0;
					this.resultDendou_ = false;
					dendouEndWaitCount_ = -1;
					this.slide_x = 0;
					this.slide_accel = 0;
					this.bottom_slide_x = 0;
					this.bottom_slide_accel = 0;
					game.Human.dendou_bonus_amount_ = 0;
					this.InitCameraAll();
					// Clears used_ on every known material so that none carries over from a
					// previous challenge.
					for (int m = 0; m < form.GameForm.materialAll_.Size(); m++)
					{
						((data.Material)form.GameForm.materialAll_.ElementAt(m)).used_ = false;
					}
					// The stage is set to 1 before CulcAllDendouJudgeLike. The chain below maps
					// stage 1 to 5 onto dendouJudge1_id to dendouJudge5_id, and any other stage
					// yields 0; the id then goes through GetCharacterFromDendouId before the
					// Character is built.
					dendouJudgeNowStage_ = 1;
					this.CulcAllDendouJudgeLike();
					int judgeId = 0;
					int judgeStage = dendouJudgeNowStage_;
					if (judgeStage != 1)
					{
						if (judgeStage != 2)
						{
							if (judgeStage != 3)
							{
								if (judgeStage != 4)
								{
									if (judgeStage == 5)
									{
										judgeId = this.dendouJudge5_id;
									}
								}
								else
								{
									judgeId = this.dendouJudge4_id;
								}
							}
							else
							{
								judgeId = this.dendouJudge3_id;
							}
						}
						else
						{
							judgeId = this.dendouJudge2_id;
						}
					}
					else
					{
						judgeId = this.dendouJudge1_id;
					}
					judgeId = this.GetCharacterFromDendouId(judgeId);
					data.Character c = new data.Character(judgeId);
					this.D_Chara_1.SetCharacter(c);
					// The judge is placed and its script rebuilt from empty: two kind-1 entries
					// with 57 and 58, three kind-30 entries carrying the stage-1 like values, then
					// a kind-0 entry. ClearScript comes first so that no entries from an earlier
					// judge remain.
					this.D_Chara_1.x_ = 172f;
					this.D_Chara_1.y_ = (float)(210 + MakingForm.Y_ADJUST[16]);
					this.D_Chara_1.state_ = 16;
					this.D_Chara_1.exist_ = true;
					this.D_Chara_1.eatReaction_ = 0;
					this.D_Chara_1.direction_ = 2;
					int amount = 57;
					this.D_Chara_1.ClearScript();
					this.D_Chara_1.AddScript(1, amount, (int)this.D_Chara_1.y_, 150);
					this.D_Chara_1.AddScript(1, amount + 1, (int)this.D_Chara_1.y_ + 1, 150);
					this.D_Chara_1.AddScript(30, dendouJudge1_like[0]);
					this.D_Chara_1.AddScript(30, dendouJudge1_like[1]);
					this.D_Chara_1.AddScript(30, dendouJudge1_like[2]);
					this.D_Chara_1.AddScript(0);
					this.D_Chara_1.notBeHurry_ = false;
					this.D_Chara_1.frame_ = 0;
					// The curtain opens with a close time from CulcNunoCloseTime(3), and dendou
					// input further down stays blocked until CheckNunoFullOpen reports it fully
					// open.
					SetNunoOpen(this.CulcNunoCloseTime(3));
					this.D_Chara_1.SetDendouEatLimit();
					this.manzokuFrame_ = -1;
					this.CulcAndSetDendouBorder();
					this.daimanzokuFlag_ = false;
					form.GameForm.CheckAvailableDendouOkashi(dendouJudgeMax_, 10);
					this.dendouFirstInit_ = false;
				}
				form.GameForm.drawRealTimeData_ = false;
				first_init = false;
			}
			// gotoWairoShop is a one-shot flag: it is cleared before the shop form is pushed.
			if (this.mode_ == 1 && this.gotoWairoShop)
			{
				this.gotoWairoShop = false;
				return base.Push(SubForm.MakeTestWairoShopForm());
			}
			// The pending dialog is read once: its result and id are copied and the field cleared
			// before acting, so a result is handled on one frame only.
			if (this.dialog_ != null)
			{
				int result = this.dialog_.result_;
				int dialogId_ = this.dialog_.dialogId_;
				this.dialog_ = null;
				if (this.mode_ == 0)
				{
					this.finishDialog_ = false;
					if (result == 0)
					{
						// Id 100 is the return-to-shop dialog built further down. Any other dialog
						// that yields 0 in mode 0 resets the sweet and every turn, chance and
						// price-tag state, which starts the creation over.
						if (dialogId_ == 100)
						{
							form.GameForm.SetMakingSuspend(false);
							MyFormBase.apdat_.SetBeforeSelectDish(SubForm.nowSelectThisId_);
							return this.formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
						}
						resultNow_ = false;
						Sweets.GetInstance().ResetSweets();
						chance_ = 0;
						okashiSetWait_ = false;
						chanceMode_ = false;
						redFlash_ = false;
						selectCategory_ = 0;
						okashiSetWaitAdvance_ = false;
						nehudaTerminal_ = 0;
						nehudaChanging_ = 0;
						nowTurn_ = 0;
						select_ = 0;
						this.endPrepare_ = false;
						this.ResetJudge();
						if (this.state_ != 0)
						{
							this.ChangeState(0);
						}
					}
				}
				if (this.mode_ == 1 || this.mode_ == 2)
				{
					if (result == 0)
					{
						// In dendou modes id 100 with result 0 goes straight back to the game form
						// without touching suspend state.
						if (dialogId_ == 100)
						{
							return this.formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
						}
						// Quitting a challenge takes two confirmations. This is the second one,
						// whether to spend a ticket to keep the earnings. With fewer platinum
						// medals than TicketRate(1) the earnings are dropped and the shop talk
						// opens; otherwise the ticket is subtracted, dropOut_ is set and the
						// treasure result opens.
						if (yameruNow2_)
						{
							if (MyFormBase.apdat_.GetPlatinumMedal() < main.AppData.TicketRate(1))
							{
								yameruNow_ = false;
								yameruNow2_ = false;
								this.InitBurstMedal();
								this.InitBurstBox();
								this.AddGetMedalToHaveMedalFailed();
								form.GameForm.SetDendouSuspend(false);
								return base.Push(SubForm.MakeTalkAndGoShopForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません…。お店に戻ります。"));
							}
							MyFormBase.apdat_.SubPlatinumMedal(main.AppData.TicketRate(1));
							this.InitBurstMedal();
							this.InitBurstBox();
							yameruNow_ = false;
							yameruNow2_ = false;
							dropOut_ = true;
							this.AddGetMedalToHaveMedalSuccess();
							this.CulcNowDendouGetAllTresure();
							return base.Push(SubForm.MakeGetDendouTresureResultForm());
						}
						else
						{
							// First confirmation of quitting: with nothing earned (medals and all
							// three box counts at 0) the challenge ends at once and the game is
							// saved; otherwise the ticket question is asked as a new dialog.
							if (yameruNow_)
							{
								yameruNow2_ = true;
								if (dendouNowGetMedal_ == 0 && dendouNowGetBoxBlond_ == 0 && dendouNowGetBoxSilver_ == 0 && dendouNowGetBoxGold_ == 0)
								{
									yameruNow_ = false;
									yameruNow2_ = false;
									this.InitBurstMedal();
									this.InitBurstBox();
									this.AddGetMedalToHaveMedalFailed();
									form.GameForm.SetMakingSuspend(false);
									form.GameForm.SetDendouSuspend(false);
									MyFormBase.apdat_.SaveGame(true);
									return this.formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
								}
								this.dialog_ = SubForm.MakeDialog("ﾌﾟﾚﾐｱﾁｹｯﾄを使って<br><co=FF0000>獲得ﾒﾀﾞﾙ・宝箱を回収しますか？</co>", "はい\tいいえ");
								return base.Push(this.dialog_);
							}
							else
							{
								// A confirmed dialog with no quit in progress is the serve dialog,
								// so the dendou sweet is finished.
								this.DendouOkashiFinish();
							}
						}
					}
					else if (dialogId_ != 100)
					{
						// Declining the ticket question counts as a failed challenge: earnings are
						// dropped, dendouFailed_ is set, the game is saved and play returns to the
						// game form. Declining the first question only cancels the quit.
						if (yameruNow2_)
						{
							yameruNow2_ = false;
							this.InitBurstMedal();
							this.InitBurstBox();
							yameruNow_ = false;
							this.AddGetMedalToHaveMedalFailed();
							form.GameForm.dendouFailed_ = true;
							form.GameForm.SetMakingSuspend(false);
							form.GameForm.SetDendouSuspend(false);
							MyFormBase.apdat_.SetBeforeSelectDish(SubForm.nowSelectThisId_);
							MyFormBase.apdat_.SaveGame(true);
							return this.formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
						}
						else if (yameruNow_)
						{
							yameruNow_ = false;
						}
					}
				}
			}
			temp_sweets.Update();
			this.CheckChance();
			if (this.sause_water_visible > 0)
			{
				this.sause_water_visible--;
			}
			judgeMan.Update();
			judgeWoman.Update();
			this.judgeChild.Update();
			this.judgeChiyoko.Update();
			// While OverHeight_ is above 0 every later step is skipped; a pulse of key bit 1048576
			// clears it and resets the sweet.
			if (Sweets.GetInstance().OverHeight_ > 0)
			{
				if (this.canvas_.CheckKeyPulse(1048576))
				{
					Sweets.GetInstance().OverHeight_ = 0;
					Sweets.GetInstance().ResetSweets();
				}
				return true;
			}
			// In dendou modes input waits while the judge is eating or the curtain is not fully
			// open.
			bool waitDendou = false;
			if (GetNowMode() == 1 || this.mode_ == 2)
			{
				if (dendou_eat_wait)
				{
					waitDendou = true;
				}
				if (!this.CheckNunoFullOpen())
				{
					waitDendou = true;
				}
			}
			// Tested before the wait check, so a challenge can be quit even while input is
			// blocked.
			if (MyFormBase.apdat_.IsPushSoftLabel(39) && (this.mode_ == 1 || this.mode_ == 2))
			{
				yameruNow_ = true;
				this.dialog_ = SubForm.MakeDialog("ここでﾁｬﾚﾝｼﾞを終了しますか？<br><co=FF0000>獲得ﾒﾀﾞﾙ・宝箱は無くなります</co>", "はい\tいいえ");
				return base.Push(this.dialog_);
			}
			// Selection and placement run only while no result is pending and no dendou wait is
			// active.
			if (!resultNow_ && !waitDendou)
			{
				// Each help countdown pushes its talk when it reaches 1 rather than 0, so it fires
				// once and then runs down to 0; placement stays blocked while either is above 0.
				if (this.waitHelpFirstSet_ > 0)
				{
					this.waitHelpFirstSet_--;
					if (this.waitHelpFirstSet_ == 1)
					{
						base.Push(SubForm.MakeTalkForm("さて次はベースとなる材料を選びますが、まずはスポンジケーキを使ってみましょうか。"));
					}
				}
				if (this.waitHelpFirstSetOther_ > 0)
				{
					this.waitHelpFirstSetOther_--;
					if (this.waitHelpFirstSetOther_ == 1)
					{
						base.Push(SubForm.MakeTalkForm("次にトッピング素材を乗せていきます。"));
						base.Push(SubForm.MakeTalkForm("相性が良いとコンボが発生しておいしく仕上がりますよ。"));
					}
				}
				if (!okashiSetWait_ && !okashiSetWaitAdvance_)
				{
					if (this.mode_ == 0)
					{
						// Tutorial talks fire at one, two and three placed materials in mode 0,
						// each guarded by its own slot in save_.ints so it is shown once.
						if (Sweets.GetInstance().haveMaterial_.Size() == 1 && MyFormBase.apdat_.save_.ints[FALL_Y_ZURE] == 0)
						{
							MyFormBase.apdat_.save_.ints[FALL_Y_ZURE] = 1;
							this.waitHelpFirstSet_ = MakingForm.MAKING_HELP_WAIT;
						}
						if (Sweets.GetInstance().haveMaterial_.Size() == 2 && MyFormBase.apdat_.save_.ints[19] == 0)
						{
							MyFormBase.apdat_.save_.ints[19] = 1;
							this.waitHelpFirstSetOther_ = MakingForm.MAKING_HELP_WAIT;
						}
						if (Sweets.GetInstance().haveMaterial_.Size() == 3 && MyFormBase.apdat_.save_.ints[24] == 0)
						{
							MyFormBase.apdat_.save_.ints[24] = 1;
							base.Push(SubForm.MakeTalkForm("いい感じですね。<br>置いた材料により、右下のカロリーが上昇していきます。"));
							base.Push(SubForm.MakeTalkForm("これで出来上がり、という時は右ソフトキーの｢<co=0066cc>完成</co>｣を押しましょう。"));
						}
					}
					if (selectCategory_ != 4)
					{
						// Placement fires on a pulse of key bit 1048576 or while key bit 2048 is
						// held, and only when the visible index (select_ plus the category's list
						// offset) lies inside that category's list.
						if ((this.canvas_.CheckKeyPulse(1048576) || this.canvas_.CheckKeyState(2048))
							&& this.waitHelpFirstSet_ <= 0 && this.waitHelpFirstSetOther_ <= 0
							&& !this.endPrepare_)
						{
							if (selectCategory_ == 0 && select_ + listDishNow_ < form.GameForm.availDish_.Size())
							{
								this.SetOkashi();
							}
							if (selectCategory_ == 2 && select_ + this.listDecoNow_ < form.GameForm.availDeco_.Size())
							{
								// In mode 0, an item of size 3 on a base of size 2 returns without
								// placing anything.
								if (this.mode_ == 0 && Sweets.GetInstance().haveMaterial_.Size() > 0 && ((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(0)).size_ == 2 && ((data.Material)form.GameForm.availDeco_.ElementAt(select_ + this.listDecoNow_)).size_ == 3)
								{
									return true;
								}
								this.SetOkashi();
							}
							if (selectCategory_ == 1)
							{
								// The main material can be chosen once per sweet, guarded by
								// mainOkashiUse. In mode 0, a material with a coupon id other than
								// -1 uses up that item from the inventory first.
								if (!mainOkashiUse)
								{
									if (select_ + this.listMainNow_ < form.GameForm.availMain_.Size())
									{
										if (this.mode_ == 0)
										{
											if (Sweets.GetInstance().haveMaterial_.Size() > 0 && ((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(0)).size_ == 2 && ((data.Material)form.GameForm.availMain_.ElementAt(select_ + this.listMainNow_)).size_ == 3)
											{
												return true;
											}
											int id = ((data.Material)form.GameForm.availMain_.ElementAt(select_ + this.listMainNow_)).id_;
											int couponIdFromMaterialId = data.Material.GetCouponIdFromMaterialId(id);
											if (couponIdFromMaterialId != -1)
											{
												form.GameForm.SubHaveItem(couponIdFromMaterialId);
											}
										}
										this.SetOkashi();
									}
									// With MAIN_ONLY_FLAG on, choosing the main advances the
									// category from 1 to 2.
									if (MakingForm.MAIN_ONLY_FLAG)
									{
										selectCategory_++;
									}
									mainOkashiUse = true;
								}
							}
							if (selectCategory_ == 3 && select_ + this.listSauceNow_ < form.GameForm.availSauce_.Size())
							{
								this.SetOkashi();
								// If the sweet still holds a single material after the sauce is
								// set, the category moves to main and dishSauce_ is set, which
								// turns off the main/sauce toggle below.
								if (Sweets.GetInstance().haveMaterial_.Size() == 1)
								{
									selectCategory_ = 1;
									dishSauce_ = true;
								}
							}
							// Set whenever the place key fires here, whether or not anything was
							// placed.
							this.turnChangeFrame_ = 20;
						}
					}
				}
				// listMax_ follows the current category, and select_ is clamped to the last row,
				// e.g. 4 items with select_ 5 gives 3; an empty list gives 0.
				if (selectCategory_ == 0)
				{
					this.listMax_ = form.GameForm.availDish_.Size();
				}
				if (selectCategory_ == 2)
				{
					this.listMax_ = form.GameForm.availDeco_.Size();
				}
				if (selectCategory_ == 1)
				{
					this.listMax_ = form.GameForm.availMain_.Size();
				}
				if (selectCategory_ == 3)
				{
					this.listMax_ = form.GameForm.availSauce_.Size();
				}
				if (select_ >= this.listMax_)
				{
					select_ = this.listMax_ - 1;
				}
				if (this.listMax_ == 0)
				{
					select_ = 0;
				}
				// Six rows are visible. Key bit 524288 moves the cursor down until the last
				// visible row, then scrolls the list offset, and wraps to the top when offset plus
				// visible rows exceeds listMax_. With 8 items at select_ 5 and offset 2, the next
				// press gives offset 3, and since 3 + 6 > 8 both go back to 0.
				int listShowMax = 6;
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					if (selectCategory_ == 0)
					{
						int lastRow = form.GameForm.availDish_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == lastRow)
						{
							listDishNow_++;
						}
						else
						{
							select_++;
						}
						int showCount = form.GameForm.availDish_.Size();
						if (showCount > listShowMax)
						{
							showCount = listShowMax;
						}
						if (listDishNow_ + showCount > this.listMax_)
						{
							select_ = 0;
							listDishNow_ = 0;
						}
					}
					else if (selectCategory_ == 2)
					{
						int lastRow = form.GameForm.availDeco_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == lastRow)
						{
							this.listDecoNow_++;
						}
						else
						{
							select_++;
						}
						int showCount = form.GameForm.availDeco_.Size();
						if (showCount > listShowMax)
						{
							showCount = listShowMax;
						}
						if (this.listDecoNow_ + showCount > this.listMax_)
						{
							select_ = 0;
							this.listDecoNow_ = 0;
						}
						this.texSweetFrame_ = 0;
					}
					else if (selectCategory_ == 1)
					{
						int lastRow = form.GameForm.availMain_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == lastRow)
						{
							this.listMainNow_++;
						}
						else
						{
							select_++;
						}
						int showCount = form.GameForm.availMain_.Size();
						if (showCount > listShowMax)
						{
							showCount = listShowMax;
						}
						if (this.listMainNow_ + showCount > this.listMax_)
						{
							select_ = 0;
							this.listMainNow_ = 0;
						}
						this.texSweetFrame_ = 0;
					}
					else if (selectCategory_ == 3)
					{
						int lastRow = form.GameForm.availSauce_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == lastRow)
						{
							this.listSauceNow_++;
						}
						else
						{
							select_++;
						}
						int showCount = form.GameForm.availSauce_.Size();
						if (showCount > listShowMax)
						{
							showCount = listShowMax;
						}
						if (this.listSauceNow_ + showCount > this.listMax_)
						{
							select_ = 0;
							this.listSauceNow_ = 0;
						}
						this.texSweetFrame_ = 0;
					}
				}
				// Key bit 131072 moves the cursor up, scrolling the offset at row 0. When the
				// offset goes negative it wraps to the end: select_ is set to the last visible row
				// and the offset to size minus 6, clamped to 0, e.g. 8 items give offset 2 and
				// select_ 5.
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					if (selectCategory_ == 0)
					{
						int lastRow = form.GameForm.availDish_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == 0)
						{
							listDishNow_--;
						}
						else
						{
							select_--;
						}
						if (listDishNow_ < 0)
						{
							listDishNow_ = 0;
							select_ = lastRow;
							listDishNow_ = form.GameForm.availDish_.Size() - listShowMax;
							if (listDishNow_ < 0)
							{
								listDishNow_ = 0;
							}
						}
					}
					else if (selectCategory_ == 2)
					{
						int lastRow = form.GameForm.availDeco_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == 0)
						{
							this.listDecoNow_--;
						}
						else
						{
							select_--;
						}
						if (this.listDecoNow_ < 0)
						{
							this.listDecoNow_ = 0;
							select_ = lastRow;
							this.listDecoNow_ = form.GameForm.availDeco_.Size() - listShowMax;
							if (this.listDecoNow_ < 0)
							{
								this.listDecoNow_ = 0;
							}
						}
						this.texSweetFrame_ = 0;
					}
					else if (selectCategory_ == 1)
					{
						int lastRow = form.GameForm.availMain_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == 0)
						{
							this.listMainNow_--;
						}
						else
						{
							select_--;
						}
						if (this.listMainNow_ < 0)
						{
							this.listMainNow_ = 0;
							select_ = lastRow;
							this.listMainNow_ = form.GameForm.availMain_.Size() - listShowMax;
							if (this.listMainNow_ < 0)
							{
								this.listMainNow_ = 0;
							}
						}
						this.texSweetFrame_ = 0;
					}
					else if (selectCategory_ == 3)
					{
						int lastRow = form.GameForm.availSauce_.Size() - 1;
						if (lastRow > listShowMax - 1)
						{
							lastRow = listShowMax - 1;
						}
						if (select_ == 0)
						{
							this.listSauceNow_--;
						}
						else
						{
							select_--;
						}
						if (this.listSauceNow_ < 0)
						{
							this.listSauceNow_ = 0;
							select_ = lastRow;
							this.listSauceNow_ = form.GameForm.availSauce_.Size() - listShowMax;
							if (this.listSauceNow_ < 0)
							{
								this.listSauceNow_ = 0;
							}
						}
						this.texSweetFrame_ = 0;
					}
				}
				// When the category changes, all previous and current selections go to -1, so the
				// first highlighted entry after a switch counts as a change.
				if (dendouNow_)
				{
					this.beforeSelectCategory = this.nowSelectCategory;
					this.nowSelectCategory = selectCategory_;
					if (this.beforeSelectCategory != this.nowSelectCategory)
					{
						this.beforeMainSelect = -1;
						this.nowMainSelect = -1;
						this.beforeDecoSelect = -1;
						this.nowDecoSelect = -1;
						this.beforeSauceSelect = -1;
						this.nowSauceSelect = -1;
					}
					// Each time the highlighted absolute index changes and the judge is not
					// waiting to add a new like, the judge comments on how much it likes that
					// material and records its id for the speech bubble.
					if (selectCategory_ == 1)
					{
						this.beforeMainSelect = this.nowMainSelect;
						this.nowMainSelect = this.listMainNow_ + select_;
						if (this.beforeMainSelect != this.nowMainSelect && !this.D_Chara_1.CheckWaitAddNewLike() && form.GameForm.availMain_.Size() > 0 && this.listMainNow_ + select_ < form.GameForm.availMain_.Size())
						{
							int dendouMaterialLike = this.D_Chara_1.CheckDendouMaterialLike((data.Material)form.GameForm.availMain_.ElementAt(this.listMainNow_ + select_));
							this.D_Chara_1.SetDendouLikeComment(dendouMaterialLike);
							this.D_Chara_1.dendouFukidashiMaterialId_ = ((data.Material)form.GameForm.availMain_.ElementAt(this.listMainNow_ + select_)).id_;
						}
					}
					else if (selectCategory_ == 2)
					{
						this.beforeDecoSelect = this.nowDecoSelect;
						this.nowDecoSelect = this.listDecoNow_ + select_;
						if (this.beforeDecoSelect != this.nowDecoSelect && !this.D_Chara_1.CheckWaitAddNewLike() && form.GameForm.availDeco_.Size() > 0 && this.listDecoNow_ + select_ < form.GameForm.availDeco_.Size())
						{
							int dendouMaterialLike2 = this.D_Chara_1.CheckDendouMaterialLike((data.Material)form.GameForm.availDeco_.ElementAt(this.listDecoNow_ + select_));
							this.D_Chara_1.SetDendouLikeComment(dendouMaterialLike2);
							this.D_Chara_1.dendouFukidashiMaterialId_ = ((data.Material)form.GameForm.availDeco_.ElementAt(this.listDecoNow_ + select_)).id_;
						}
					}
					else if (selectCategory_ == 3)
					{
						this.beforeSauceSelect = this.nowSauceSelect;
						this.nowSauceSelect = this.listSauceNow_ + select_;
						if (this.beforeSauceSelect != this.nowSauceSelect && !this.D_Chara_1.CheckWaitAddNewLike() && form.GameForm.availSauce_.Size() > 0 && this.listSauceNow_ + select_ < form.GameForm.availSauce_.Size())
						{
							int dendouMaterialLike3 = this.D_Chara_1.CheckDendouMaterialLike((data.Material)form.GameForm.availSauce_.ElementAt(this.listSauceNow_ + select_));
							this.D_Chara_1.SetDendouLikeComment(dendouMaterialLike3);
							this.D_Chara_1.dendouFukidashiMaterialId_ = ((data.Material)form.GameForm.availSauce_.ElementAt(this.listSauceNow_ + select_)).id_;
						}
					}
				}
				// Category toggles use key bits 262144 and 65536 and need at least one placed
				// material and a category other than 4.
				if (Sweets.GetInstance().haveMaterial_.Size() != 0 && selectCategory_ != 4)
				{
					if (MakingForm.MAIN_ONLY_FLAG)
					{
						// After the main is used, the keys switch between categories 2 and 3, and
						// any other category goes to 3. The cursor, scroll and log camera are
						// reset so the new list starts at its top.
						if (mainOkashiUse)
						{
							if (this.canvas_.CheckKeyRepeat(262144) || this.canvas_.CheckKeyRepeat(65536))
							{
								if (selectCategory_ == 3)
								{
									selectCategory_ = 2;
								}
								else
								{
									selectCategory_ = 3;
								}
								select_ = 0;
								this.scrollValue_ = 0;
								this.texSweetFrame_ = 0;
								logCameraY = 0.0;
							}
						}
						else if (form.GameForm.CheckHaveItem(39) && !dishSauce_ && Sweets.GetInstance().haveMaterial_.Size() <= 1 && (this.canvas_.CheckKeyRepeat(262144) || this.canvas_.CheckKeyRepeat(65536)))
						{
							if (selectCategory_ == 1)
							{
								selectCategory_ = 3;
							}
							else
							{
								selectCategory_ = 1;
							}
						}
					}
				}
				if (MyFormBase.apdat_.IsPushSoftLabel(8))
				{
					return base.Push(SubForm.MakeOkashiInfoWindow("ダミー"));
				}
				// Soft label 12 opens the info window in mode 0 but asks whether to serve in
				// dendou modes; the answer is handled by the dialog code above.
				if (MyFormBase.apdat_.IsPushSoftLabel(12))
				{
					if (this.mode_ == 0)
					{
						return base.Push(SubForm.MakeOkashiInfoWindow("ダミー"));
					}
					if (this.mode_ == 1 || this.mode_ == 2)
					{
						this.dialog_ = SubForm.MakeDialog("このお菓子を提供しますか？", "はい\tいいえ");
						return base.Push(this.dialog_);
					}
				}
				// The return-to-shop dialog is tagged with id 100, which is how the dialog code
				// above tells it apart.
				if ((selectCategory_ == 0 || selectCategory_ == 1) && MyFormBase.apdat_.IsPushSoftLabel(3))
				{
					this.dialog_ = SubForm.MakeDialog("お店に戻りますか？<br><co=FF0000>創作ﾎﾟｲﾝﾄは戻りません</co>", "はい\tいいえ");
					this.dialog_.dialogId_ = 100;
					return base.Push(this.dialog_);
				}
				if (MyFormBase.apdat_.IsPushSoftLabel(14))
				{
					return this.formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
				}
				if (MyFormBase.apdat_.IsPushSoftLabel(15))
				{
					return base.Push(SubForm.MakeSortForm());
				}
				// Labels 19 and 20 turn detail view on and off and swap the left label to the
				// other, keeping the right label that matches the category.
				if (selectCategory_ == 0 || selectCategory_ == 1)
				{
					if (MyFormBase.apdat_.IsPushSoftLabel(19))
					{
						this.show_detail = true;
						this.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[3], null, null);
					}
					if (MyFormBase.apdat_.IsPushSoftLabel(20))
					{
						this.show_detail = false;
						this.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[3], null, null);
					}
				}
				else
				{
					if (MyFormBase.apdat_.IsPushSoftLabel(19))
					{
						this.show_detail = true;
						this.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[12], null, null);
					}
					if (MyFormBase.apdat_.IsPushSoftLabel(20))
					{
						this.show_detail = false;
						this.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[12], null, null);
					}
				}
				this.SetDendouSoftLabel();
			}
			// In category 4 the keys move the clerk cursor with wraparound, but selectClerk_ is
			// then taken from SubForm.clerkSelectNow_, so that value is the one the steps below
			// use.
			if (selectCategory_ == 4)
			{
				if (this.canvas_.CheckKeyRepeat(131072) && !clerkAttackNow_ && useSkillBeforeWait_ == -1)
				{
					this.selectClerk_--;
					if (this.selectClerk_ < 0)
					{
						this.selectClerk_ = form.GameForm.GetNowEmployeeAmount() - 1;
					}
				}
				if (this.canvas_.CheckKeyRepeat(524288) && !clerkAttackNow_ && useSkillBeforeWait_ == -1)
				{
					this.selectClerk_++;
					if (this.selectClerk_ > form.GameForm.GetNowEmployeeAmount() - 1)
					{
						this.selectClerk_ = 0;
					}
				}
				this.selectClerk_ = SubForm.clerkSelectNow_;
				// useSkillBeforeWait_ is -1 when idle, and cursor keys only move while it is -1.
				// While it counts down, the clerk's skill talk is pushed at 22 and the attack
				// starts at 8. clerkManage_ holds 1-based positions into clerk_, hence the -1.
				if (useSkillBeforeWait_ > 0)
				{
					useSkillBeforeWait_--;
					if (useSkillBeforeWait_ == 22)
					{
						game.Human human = (game.Human)form.GameForm.clerk_.ElementAt(form.GameForm.clerkManage_[this.selectClerk_] - 1);
						base.Push(SubForm.MakeTalkForm(human.id_, true, human.UseSkillString()));
					}
					if (useSkillBeforeWait_ == 8)
					{
						this.clerkAttackNow2_ = true;
					}
				}
				if (this.clerkAttackNow2_)
				{
					this.SelectClerkAttack(this.selectClerk_);
				}
			}
			if (form.GameForm.setSweetsNow_)
			{
				form.GameForm.AllMaterialNewToFalse();
				return this.formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
			}
			// When endCount_ reaches 1, any placed material effect with addThisParam_ 1 puts it
			// back to 2, so the check runs again next frame until none remain.
			if (this.endCount_ > 0)
			{
				this.endCount_--;
				if (this.endCount_ == 1)
				{
					int haveIndex = 0;
					while (haveIndex < Sweets.GetInstance().haveMaterial_.Size() && this.endCount_ == 1)
					{
						for (int effectIndex = 0; effectIndex < ((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(haveIndex)).effect_.Size(); effectIndex++)
						{
							global::data.Effect effect = (data.Effect)((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(haveIndex)).effect_.ElementAt(effectIndex);
							if (effect.addThisParam_ == 1)
							{
								this.endCount_ = 2;
							}
						}
						haveIndex++;
					}
				}
				// Once effects have settled, endWaitCount_ goes from -1 to 30 and then counts
				// down, holding endCount_ at 2 each frame. The result fires on the frame it reads
				// 1, about 30 frames later, and it is reset to -1 for the next sweet.
				if (this.endCount_ == 1)
				{
					if (this.endWaitCount_ == -1)
					{
						this.endWaitCount_ = 30;
						this.endCount_ = 2;
					}
					else if (this.endWaitCount_ > 1)
					{
						this.endWaitCount_--;
						this.endCount_ = 2;
					}
					chanceMode_ = false;
					redFlash_ = false;
				}
				if (this.endCount_ == 1)
				{
					this.endWaitCount_ = -1;
					resultNow_ = true;
					selectResult_ = 0;
					Sweets.GetInstance().SetCaloryOverAmount();
					Sweets.GetInstance().SetName(false);
					MyFormBase.apdat_.AddPopup(MyFormBase.LT("<0>をﾚｼﾋﾟに追加", Sweets.GetInstance().name_), 80);
					// Random(5) picks a case from 0 to 4. Each case builds the name line from the
					// sweet's name and pushes it after the end comment, and the tasting form is
					// pushed last. A save slot only marks the first time.
					int commentKind = main.AppData.Random(5);
					string endComment = string.Empty;
					endComment = MyFormBase.LT(this.GetEndComment(Sweets.GetInstance()));
					string nameComment = string.Empty;
					if (MyFormBase.apdat_.save_.ints[23] == 0)
					{
						MyFormBase.apdat_.save_.ints[23] = 1;
						switch (commentKind)
						{
						case 0:
							nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
							base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
							break;
						case 1:
							nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
							base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
							break;
						case 2:
							nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
							base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
							break;
						case 3:
							nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
							base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
							break;
						case 4:
							nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
							base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
							break;
						}
						return base.Push(SubForm.MakeTalkAndSamplingForm("では、試食会を開いてお客さんの<co=0066cc>人気</co>を見てみましょう。<br>緊張のひと時です…"));
					}
					switch (commentKind)
					{
					case 0:
						nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
						base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
						break;
					case 1:
						nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
						base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
						break;
					case 2:
						nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
						base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
						break;
					case 3:
						nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
						base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
						break;
					case 4:
						nameComment = MyFormBase.LT("｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
						base.Push(SubForm.MakeTalkForm(endComment + "<br>" + nameComment));
						break;
					}
					return base.Push(SubForm.MakeTalkAndSamplingForm("では、試食会を開いてお客さんの<co=0066cc>人気</co>を見てみましょう。<br>緊張のひと時です…"));
				}
			}
			// The price-tag offset stays at 20 while nehuda_off_frame is 20 or more, then rises by
			// 2 per frame toward 0, reaching it 10 frames after the frame count drops below 20.
			if (this.nehuda_off_frame < 20)
			{
				this.nehuda_off_y -= 2;
				if (this.nehuda_off_y < 0)
				{
					this.nehuda_off_y = 0;
				}
			}
			else
			{
				this.nehuda_off_y = 20;
			}
			if (this.nehuda_off_frame > 0)
			{
				this.nehuda_off_frame--;
			}
			// Completion: in mode 0 the cost must reach costMax_ exactly, the limit must be
			// nonzero and no clerk step may have started; in mode 1 the cost only has to reach the
			// limit.
			if ((costMax_ == costNow_ && costMax_ != 0 && this.nowSelectCleak == 0) || (this.mode_ == 1 && costNow_ >= costMax_))
			{
				int allEffectState = 1;
				if (allEffectState == 1)
				{
					for (int checkIndex = 0; checkIndex < Sweets.GetInstance().haveMaterial_.Size(); checkIndex++)
					{
						if (!((data.Material)Sweets.GetInstance().haveMaterial_.ElementAt(checkIndex)).emitEffect_)
						{
							allEffectState = 2;
						}
					}
				}
				// With every placed material's effect emitted, endWaitCountAllSet_ goes from 0 to
				// 30 and counts down, and at 1 a result is raised with nowSelectCleak set to 1, so
				// the condition above stops it firing again.
				if (allEffectState == 1)
				{
					if (this.endWaitCountAllSet_ > 0)
					{
						this.endWaitCountAllSet_--;
						if (this.mode_ == 0)
						{
							if (this.endWaitCountAllSet_ == 1)
							{
								this.nowSelectCleak = 1;
								resultNow_ = true;
								selectResult_ = 0;
								Sweets.GetInstance().SetMostHeight();
								this.show_detail = false;
							}
						}
						else if ((this.mode_ == 1 || this.mode_ == 2) && this.endWaitCountAllSet_ == 1)
						{
							this.nowSelectCleak = 1;
							resultNow_ = true;
							selectResult_ = 0;
							Sweets.GetInstance().SetMostHeight();
							this.show_detail = false;
						}
					}
					else if (this.endWaitCountAllSet_ == 0)
					{
						this.endWaitCountAllSet_ = 30;
					}
				}
			}
			this.UpdateEvolvedSmoke();
			this.CheckOkashiWait();
			UpdateSkillUseHuman();
			if (this.setAfterWait_ > 0)
			{
				this.setAfterWait_--;
				if (this.setAfterWait_ < 0)
				{
					this.setAfterWait_ = 0;
				}
			}
			// The trend talk is pushed when the countdown reaches 1, and flag_list[15] keeps it to
			// one time.
			if (this.first_trend_draw > 0)
			{
				this.first_trend_draw--;
				if (this.first_trend_draw == 1 && !form.GameForm.flag_list[15])
				{
					base.Push(SubForm.MakeTalkForm("あ、流行の食材がありますね。今の時期に人気が高まる食材ですよ。"));
					form.GameForm.flag_list[15] = true;
				}
			}
			// slide_x speeds up by 1 per frame, e.g. starting at 1 it adds 1 through 20, 210 in
			// all. Past 20 the bottom slide starts at 11 and slows by 1, moving 66 in total. When
			// it stops, the judge gets script 31 and dendouSaitenFrame_ becomes 0, which ends the
			// forced frame skip at the top of this method.
			if (this.slide_accel > 0)
			{
				this.slide_x += this.slide_accel;
				this.slide_accel++;
				if (this.slide_accel > 20)
				{
					this.slide_accel = 0;
					this.bottom_slide_accel = 11;
				}
			}
			else if (this.bottom_slide_accel > 0)
			{
				this.bottom_slide_x += this.bottom_slide_accel;
				this.bottom_slide_accel--;
				if (this.bottom_slide_accel <= 0)
				{
					this.bottom_slide_accel = 0;
					this.D_Chara_1.ClearScript();
					this.D_Chara_1.AddScript(31);
					this.D_Chara_1.frame_ = 0;
					this.dendouSaitenFrame_ = 0;
				}
			}
			if (this.mode_ == 1 || this.mode_ == 2)
			{
				this.UpdateDendouAll();
			}
			this.SlideLogScroll();
			if (dontShowTiyokoMessage_ > 0)
			{
				dontShowTiyokoMessage_--;
			}
			if (this.invalidDragInTouch > 0)
			{
				this.invalidDragInTouch--;
			}
			// The category-change check runs last, after everything this frame may have set
			// selectCategory_ to.
			this.CheckCategoryChange();
			return true;
		}
	}
}
