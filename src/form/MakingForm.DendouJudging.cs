/*
 * Runs the per-frame flow of a multi-judge tasting round in MakingForm, along with the drawing
 * helpers and survival-mode timers it uses. CulcAllDendouJudgeLike picks judge ids and their like
 * arrays in advance. UpdateDendouAll then reads these stage by stage and moves through the idle,
 * scoring, result and next-judge phases using dendouSaitenFrame_, dendouResultNow_ and
 * dendouEndWaitCount_, where -1 means inactive. When the gauge passes dendouNowBorder_ or
 * DENDOU_GAUGE_MAX it queues medals and boxes, and UpdateBurstMedal releases and counts them. In
 * mode 2, UpdateSurvivalMode feeds DendouRealTimeProcess, which counts down wall-clock seconds and
 * adds materials.
 */
namespace form {
	using System;
	using java.lang;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using main;
	using main;
	using data;
	using form;

	public partial class MakingForm : MyFormBase {

		/// <summary>
		/// Returns true on an ordinary frame, or the result of Push when a talk, dialog or result
		/// form is opened, which ends the frame early.
		/// </summary>
		public bool UpdateDendouAll () {
			// In mode 2 the survival clock ticks before anything else this frame.
			if (mode_ == 2) {
				UpdateSurvivalMode ();
			}
			dendouNow_=true;
			UpdateBurstMedal ();
			D_Chara_1.Update ();
			D_Chara_1.UpdateDendouLimited ();
			// -1 keeps the scoring counter idle. Any value of 0 or more counts up once per frame
			// and drives the like-slot timing below.
			if (dendouSaitenFrame_ >= 0) dendouSaitenFrame_++;
			UpdateDendouUpEffect ();
			UpdateScreenNuno ();
			UpdateDendouManzokuGauge();
			// Set to 1 when the result phase starts. It then counts up each frame until the
			// 80-frame check below picks it up.
			if (dendouResultNow_>=0) dendouResultNow_++;
			// The four like slots start 61 frames apart, at counter values 40, 101, 162 and 223.
			// Each one starts only while its attack frame is -1, so it starts once per judge.
			if (dendouSaitenFrame_ >= 30) {
				if (dendouSaitenFrame_ >= 40) {
					if (D_Chara_1.like_1_attack_frame == -1) {
						D_Chara_1.like_1_attack_frame = 1;
						D_Chara_1.like_1_frame = 0;
						D_Chara_1.like_1_x = game.Human.LIKE_SLOT_1_X;
						D_Chara_1.like_1_y = game.Human.LIKE_SLOT_1_Y;
					}
				}
				if (dendouSaitenFrame_ >= 101) {
					if (D_Chara_1.like_2_attack_frame == -1) {
						D_Chara_1.like_2_attack_frame = 1;
						D_Chara_1.like_2_frame = 0;
						D_Chara_1.like_2_x = game.Human.LIKE_SLOT_2_X;
						D_Chara_1.like_2_y = game.Human.LIKE_SLOT_2_Y;
					}
				}
				if (dendouSaitenFrame_ >= 162) {
					if (D_Chara_1.like_3_attack_frame == -1) {
						D_Chara_1.like_3_attack_frame = 1;
						D_Chara_1.like_3_frame = 0;
						D_Chara_1.like_3_x = game.Human.LIKE_SLOT_3_X;
						D_Chara_1.like_3_y = game.Human.LIKE_SLOT_3_Y;
					}
				}
				if (dendouSaitenFrame_ >= 223) {
					if (D_Chara_1.like_4_attack_frame == -1) {
						D_Chara_1.like_4_attack_frame = 1;
						D_Chara_1.like_4_frame = 0;
						D_Chara_1.like_4_x = game.Human.LIKE_SLOT_4_X;
						D_Chara_1.like_4_y = game.Human.LIKE_SLOT_4_Y;
					}
				}
				
				// A running slot moves one pixel left per frame. When its attack frame reaches 40,
				// which is 39 updates after starting at 1, it is parked at 0 rather than -1 so the
				// start checks above cannot restart it, and a hanabi is fired.
				if (D_Chara_1.like_1_attack_frame >= 1) {
					D_Chara_1.like_1_attack_frame++;
					D_Chara_1.like_1_x--;
					if (D_Chara_1.like_1_attack_frame >= 40) {
						D_Chara_1.like_1_attack_frame = 0;
						D_Chara_1.like_1_frame = -1;
						D_Chara_1.SetHanabi ();
					}
				}
				if (D_Chara_1.like_2_attack_frame >= 1) {
					D_Chara_1.like_2_attack_frame++;
					D_Chara_1.like_2_x--;
					if (D_Chara_1.like_2_attack_frame >= 40) {
						D_Chara_1.like_2_attack_frame = 0;
						D_Chara_1.like_2_frame = -1;
						D_Chara_1.SetHanabi ();
					}
				}
				if (D_Chara_1.like_3_attack_frame >= 1) {
					D_Chara_1.like_3_attack_frame++;
					D_Chara_1.like_3_x--;
					if (D_Chara_1.like_3_attack_frame >= 40) {
						D_Chara_1.like_3_attack_frame = 0;
						D_Chara_1.like_3_frame = -1;
						D_Chara_1.SetHanabi ();
					}
				}
				if (D_Chara_1.like_4_attack_frame >= 1) {
					D_Chara_1.like_4_attack_frame++;
					D_Chara_1.like_4_x--;
					if (D_Chara_1.like_4_attack_frame >= 40) {
						D_Chara_1.like_4_attack_frame = 0;
						D_Chara_1.like_4_frame = -1;
						D_Chara_1.SetHanabi ();
					}
				}
			}
			
			// dendouResultNow_ steps by one, so it lands in the 80..90 window exactly once and
			// jumps straight to 100. Unless this is the last judge, the character is scripted to
			// walk off to x = -50.
			if (dendouResultNow_ >= 80) {
				if (dendouResultNow_ <= 90) {
					dendouResultNow_ = 100;
					chanceMode_ = false;
					if (dendouJudgeNowStage_ < dendouJudgeMax_) {
						D_Chara_1.ClearScript ();
						D_Chara_1.AddScript (1, -50, (int)D_Chara_1.y_ + 1, 150);
					}
				}
			}
			// Waits until the character is past x = -20, which is off screen on the left, before
			// changing judges.
			if (dendouResultNow_ >= 100) {
				if (D_Chara_1.x_ < -20) {
					dendouResultNow_ = -1;
					//次の 接客
					if (mode_ == 1) {
						// Only mode 1 advances to another judge. Every other case just clears used
						// materials below.
						if (dendouJudgeNowStage_ < dendouJudgeMax_) {
							
							dendouJudgeNowStage_++;
							// A stage outside 1..5 leaves kyakusouId at 0.
							int kyakusouId = 0;
							if (dendouJudgeNowStage_ == 1) {
								kyakusouId = dendouJudge1_id;
							}
							
							if (dendouJudgeNowStage_ == 2) {
								kyakusouId = dendouJudge2_id;
							}
							if (dendouJudgeNowStage_ == 3) {
								kyakusouId = dendouJudge3_id;
							}
							if (dendouJudgeNowStage_ == 4) {
								kyakusouId = dendouJudge4_id;
							}
							if (dendouJudgeNowStage_ == 5) {
								kyakusouId = dendouJudge5_id;
							}
							// Converts the stored judge id to a character index. For example, id 3
							// maps to 37 + 20 = 57.
							kyakusouId = GetCharacterFromDendouId (kyakusouId);
							Character character = new Character (kyakusouId);
							D_Chara_1.SetCharacter (character);
							// The new judge starts at x 172 in state 16 facing direction 2, with
							// its frame and reactions cleared.
							D_Chara_1.x_ = 172;
							D_Chara_1.y_ = 210 + Y_ADJUST [16];
							D_Chara_1.state_ = 16;
							D_Chara_1.exist_ = true;
							D_Chara_1.eatReaction_ = 0;
							D_Chara_1.direction_ = 2;
							D_Chara_1.notBeHurry_ = false;
							D_Chara_1.frame_ = 0;
							resultDendou_ = false;
							manzokuFrame_ = -1;
							
							// Two scripts at eatTime and eatTime + 1 are queued before the like
							// scripts, so the likes play after them.
							int eatTime = 57;
							D_Chara_1.InitDendouUpHanabi ();
							D_Chara_1.InitAllLikeFrame ();
							D_Chara_1.ClearScript ();
							D_Chara_1.AddScript (1, eatTime, (int)D_Chara_1.y_);
							D_Chara_1.AddScript (1, eatTime + 1, (int)D_Chara_1.y_ + 1);
							InitCameraAll ();
							// The number of like scripts queued depends on the stage: 3 at stage
							// 2, 2 at stages 3 and 4, 1 at stage 5, and none at stage 1. The same
							// count sets the nuno close time.
							int likeNum = 0;
							int[] tempLike = dendouJudge1_like;
							if (dendouJudgeNowStage_ == 2) {
								tempLike = dendouJudge2_like;
							} 
							if (dendouJudgeNowStage_ == 3) {
								tempLike = dendouJudge3_like;
							} 
							if (dendouJudgeNowStage_ == 4) {
								tempLike = dendouJudge4_like;
							} 
							if (dendouJudgeNowStage_ == 5) {
								tempLike = dendouJudge5_like;
							} 
							if (dendouJudgeNowStage_ == 2) {
								D_Chara_1.AddScript (30, tempLike [0]);
								D_Chara_1.AddScript (30, tempLike [1]);
								D_Chara_1.AddScript (30, tempLike [2]);
								likeNum = 3;
							}
							if (dendouJudgeNowStage_ == 3) {
								D_Chara_1.AddScript (30, tempLike [0]);
								D_Chara_1.AddScript (30, tempLike [1]);
								likeNum = 2;
							}
							if (dendouJudgeNowStage_ == 4) {
								D_Chara_1.AddScript (30, tempLike [0]);
								D_Chara_1.AddScript (30, tempLike [1]);
								likeNum = 2;
							}
							if (dendouJudgeNowStage_ == 5) {
								D_Chara_1.AddScript (30, tempLike [0]);
								likeNum = 1;
							}
							D_Chara_1.AddScript ();
							D_Chara_1.EraseAura ();
					
							// From here the per-judge state goes back to its starting values: the
							// gauge to 0, daimanzokuFlag_ cleared, the scoring counter to -1, the
							// slides to 0, the bonus to 0. This lets the gauge checks below fire
							// again for the new judge.
							int coutTime = CulcNunoCloseTime (likeNum);
							SetNunoOpen (coutTime);
							CulcAndSetDendouBorder ();
							daimanzokuFlag_ = false;
							dendou_manzoku_gauge = 0;
							dendouSaitenFrame_ = -1;
							slide_x = 0;
							data.Sweets.GetInstance ().ResetDendouSweets ();
							dendou_eat_wait = false;
							dendouShowResult_ = false;
							redFlash_ = false;
							resultNow_ = false;
							resultDendou_ = false;
							slide_x = 0;
							bottom_slide_x=0;
							game.Human.dendou_bonus_amount_ = 0;
							D_Chara_1.SetDendouEatLimit ();
						}
					}
					// Runs whenever the character has left, including the last stage and modes
					// other than 1.
					DeleteUsedMaterial();
				}
			}
			// The full-gauge branch fires once per judge because daimanzokuFlag_ guards it. Mode 2
			// queues no medals here but still plays the sound and jingle and adds
			// dendouManzokuAmount_ * 10 to the score. The border branch is an else-if, so it is
			// skipped on the frame this one fires.
			if (dendou_manzoku_gauge >= DENDOU_GAUGE_MAX && daimanzokuFlag_ == false) {
				if (mode_ == 2) {
				} else {
					addBurstMedal_1 = 0;
					addBurstMedal_2 = GetRewardDendouBigMedal ();
					BurstTresureBoxDaimanzoku ();
				}
				daimanzokuFlag_ = true;
				apdat_.PlaySe (14);
				apdat_.PlayJingle (9);
				AddSurvivalScore (dendouManzokuAmount_ * 10);
				
			} else if (dendou_manzoku_gauge >= dendouNowBorder_ && dendouShowResult_ == false) {

				//満足 チャンス カミカミしてるときだけ
				chanceMode_ = true;
				// manzokuFrame_ at -1 means the border reward for this judge is not yet given. It
				// is reset to -1 when the judge changes. In mode 2 the medal count grows with
				// dendouManzokuAmount_: the third reward gives 3 / 2 + 3 = 4 medals and adds 3 to
				// the survive time.
				if (manzokuFrame_ == -1) {
					
					D_Chara_1.SetSpecialHanabi ();
					manzokuFrame_ = 0;
					if (mode_ == 2) {
						dendouManzokuAmount_++;
						addBurstMedal_1 = dendouManzokuAmount_ / 2 + 3;
						addBurstMedal_2 = 0;
						AddSurviveTime (3);
					} else {
						int[] rewardAmount = GetRewardDendouMedal ();
						addBurstMedal_1 = rewardAmount [0];
						addBurstMedal_2 = rewardAmount [1];
						BurstTresureBoxManzoku ();
					}
					apdat_.PlaySe (27);
					AddSurvivalScore (dendouManzokuAmount_ * 5);
				}
				if (manzokuFrame_ >= 0) {
					// Taking the modulo wraps the counter to 0 at int.MaxValue instead of letting
					// it overflow to a negative value, which would look like -1 again.
					manzokuFrame_ = (manzokuFrame_ + 1) % int.MaxValue;
				}
				bool remainEffect = false;
				if (D_Chara_1.CheckBurstEffectExist () == true) {
					remainEffect = true;
				}
				// The result phase begins only after the character's burst effects are gone. The
				// dendouResultNow_ == -1 check starts it once, and setting it to 1 feeds the
				// 80..90 block above.
				if (remainEffect == false) {
					if (dendouResultNow_ == -1) {
										D_Chara_1.AddNewLikeFrame(-1, 30, 3, true);
										SetNunoClose(40);
										dendouResultNow_ = 1;
										dendouShowResult_ = true;
					}
					eraseDendouSweets_ = true;
				}
			}
			
			// おそぎてぇ～～～～逃亡
			if(mode_ == 1 && D_Chara_1.state_ == 19 && 100 < D_Chara_1.frame_ && CheckEmit() == false) {
				// Timeout path in mode 1, used when the character stays in state 19 past frame 100
				// and CheckEmit is false. The first frame arms a 110-frame countdown, and the
				// decision below runs when it reaches 0, after which it is re-armed to -1.
				if(dendouEndWaitCount_ == -1) {
					dendouEndWaitCount_ = 110;
				} else {
					dendouEndWaitCount_--;
					if(dendouEndWaitCount_ == 0) {
						dendouEndWaitCount_ = -1;
					
						// Below the border means failure. While burst effects are still present
						// nothing is pushed, and the err fields record the values instead.
						if (dendou_manzoku_gauge < dendouNowBorder_) {
							bool okayDendouResultForm = true;
							if (D_Chara_1.effectBurst_.Size () > 0) {
								okayDendouResultForm = false;
							} else {
								dendou_err_type = 3;
								dendou_err_1 = D_Chara_1.effectBurst_.Size ();
								dendou_err_2 = -1;
							}
							if (okayDendouResultForm == true) {
								// With no medal and no box collected, failure ends at once: the
								// bursts are cleared, the failed medals are applied, suspend flags
								// are lifted, the game is saved, and the go-to-shop talk is
								// pushed.
								if (dendouNowGetMedal_ == 0 && dendouNowGetBoxBlond_ == 0 && dendouNowGetBoxSilver_ == 0 && dendouNowGetBoxGold_ == 0) {
									
									// 満足進行中だからNOで寸止めと認定
									InitBurstMedal ();
									InitBurstBox ();
									yameruNow_ = false;
									AddGetMedalToHaveMedalFailed ();
									GameForm.dendouFailed_ = true;
									GameForm.SetMakingSuspend (false);
									GameForm.SetDendouSuspend (false);
									apdat_.SaveGame (true);
									return  Push(SubForm.MakeTalkAndGoShopForm("残念です…このﾚｼﾋﾟではお客さんを満足させることができませんでした…お店に戻ります。"));
									
								}
								// When something was collected, a talk form and a yes/no dialog
								// are pushed instead. The dialog is kept in dialog_, and
								// yameruNow2_ and dendouFailedNow_ mark this state.
								Push(SubForm.MakeTalkForm("残念です…このﾚｼﾋﾟではお客さんを満足させることができませんでした…\tなおここまで獲得した満足ﾒﾀﾞﾙと宝箱はﾌﾟﾚﾐｱﾁｹｯﾄを使うと回収できるみたいですが、どうしましょう。"));
								yameruNow2_ = true;
								dendouFailedNow_=true;
								string msg = MyFormBase.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを 1枚使って<br>ﾒﾀﾞﾙと宝箱を回収しますか？");
								// Outside Japanese, the localized text goes through ReplaceRate
								// with 1.
								if(!MyFormBase.Jp()) {
									msg = main.AppData.ReplaceRate(msg, 1);
								}
								dialog_ = SubForm.MakeDialog(msg, 
									"はい" + '\t' + "いいえ");
								return Push (dialog_);
							}
							dendou_err_type = 4;
							dendou_err_1 = dendou_manzoku_gauge;
							dendou_err_2 = dendouNowBorder_;
						} else if(dendouJudgeNowStage_ == dendouJudgeMax_) {

							bool okayDendouResultForm = true;
							if (D_Chara_1.effectBurst_.Size () > 0) {
								okayDendouResultForm = false;
							} else {
								dendou_err_type = 2;
								dendou_err_1 = D_Chara_1.effectBurst_.Size ();
								dendou_err_2 = -1;
							}
							if (okayDendouResultForm == true) {
								string evestr = "おめでとう!!全員満足です<br>満足ﾒﾀﾞﾙ<0>枚と賞品獲得!!";
								// "<0>" in the localized text is replaced by dendouNowGetMedal_.
								// The event form is pushed first and the treasure result form is
								// pushed on top of it.
								evestr = bririlin.unity.util.StringUtil.Replace (LT (evestr), "<0>", "" + dendouNowGetMedal_);
								Push (SubForm.MakeEventForm (evestr));
								AddGetMedalToHaveMedalSuccess ();
								CulcNowDendouGetAllTresure ();

								return Push (SubForm.MakeGetDendouTresureResultForm ());
							}
						} else {
							// Records stage and max when the border was met before the last stage.
							dendou_err_type = 1;
							dendou_err_1 = dendouJudgeNowStage_;
							dendou_err_2 = dendouJudgeMax_;
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Clears all five like arrays to -1, then picks dendouJudgeMax_ ids in 0..11. Each id
		/// after the first adds a random offset of at least 1 to the previous one, and 12 is
		/// subtracted once at the end. For example, with max 3, temp1 = 10 and offsets 3 and 2 give
		/// 13 and 15, which are stored as 1 and 3. Unused stages keep id -1 and an all -1 like
		/// array.
		/// </summary>
		public void CulcAllDendouJudgeLike () {
			dendouJudge1_like [0] = -1;
			dendouJudge1_like [1] = -1;
			dendouJudge1_like [2] = -1;
			dendouJudge1_like [3] = -1;
			dendouJudge2_like [0] = -1;
			dendouJudge2_like [1] = -1;
			dendouJudge2_like [2] = -1;
			dendouJudge2_like [3] = -1;
			dendouJudge3_like [0] = -1;
			dendouJudge3_like [1] = -1;
			dendouJudge3_like [2] = -1;
			dendouJudge3_like [3] = -1;
			dendouJudge4_like [0] = -1;
			dendouJudge4_like [1] = -1;
			dendouJudge4_like [2] = -1;
			dendouJudge4_like [3] = -1;
			dendouJudge5_like [0] = -1;
			dendouJudge5_like [1] = -1;
			dendouJudge5_like [2] = -1;
			dendouJudge5_like [3] = -1;
			int judgeRange = 12;
			int temp1 = -1;
			int temp2 = -1;
			int temp3 = -1;
			int temp4 = -1;
			int temp5 = -1;

			// The offset spread shrinks as the judge count grows. Even the largest sums stay below
			// 24, so one subtraction of 12 is enough.
			if (dendouJudgeMax_ == 1) {
				temp1 = main.AppData.Random (judgeRange);
				if (temp1 >= judgeRange) {
					temp1 -= judgeRange;
				}
			} else if (dendouJudgeMax_ == 2) {
				temp1 = main.AppData.Random (judgeRange);
				temp2 = temp1 + main.AppData.Random (5) + 1;
				if (temp1 >= judgeRange) {
					temp1 -= judgeRange;
				}
				if (temp2 >= judgeRange) {
					temp2 -= judgeRange;
				}

			} else if (dendouJudgeMax_ == 3) {
				temp1 = main.AppData.Random (judgeRange);
				temp2 = temp1 + main.AppData.Random (4) + 1;
				temp3 = temp2 + main.AppData.Random (4) + 1;
				if (temp1 >= judgeRange) {
					temp1 -= judgeRange;
				}
				if (temp2 >= judgeRange) {
					temp2 -= judgeRange;
				}
				if (temp3 >= judgeRange) {
					temp3 -= judgeRange;
				}
			} else if (dendouJudgeMax_ == 4) {
				temp1 = main.AppData.Random (judgeRange);
				temp2 = temp1 + main.AppData.Random (3) + 1;
				temp3 = temp2 + main.AppData.Random (3) + 1;
				temp4 = temp3 + main.AppData.Random (3) + 1;
				if (temp1 >= judgeRange) {
					temp1 -= judgeRange;
				}
				if (temp2 >= judgeRange) {
					temp2 -= judgeRange;
				}
				if (temp3 >= judgeRange) {
					temp3 -= judgeRange;
				}
				if (temp4 >= judgeRange) {
					temp4 -= judgeRange;
				}
			} else if (dendouJudgeMax_ == 5) {
				temp1 = main.AppData.Random (judgeRange);
				temp2 = temp1 + main.AppData.Random (2) + 1;
				temp3 = temp2 + main.AppData.Random (3) + 1;
				temp4 = temp3 + main.AppData.Random (2) + 1;
				temp5 = temp4 + main.AppData.Random (3) + 1;
				if (temp1 >= judgeRange) {
					temp1 -= judgeRange;
				}
				if (temp2 >= judgeRange) {
					temp2 -= judgeRange;
				}
				if (temp3 >= judgeRange) {
					temp3 -= judgeRange;
				}
				if (temp4 >= judgeRange) {
					temp4 -= judgeRange;
				}
				if (temp5 >= judgeRange) {
					temp5 -= judgeRange;
				}
		}
			if (temp1 != -1) {
			dendouJudge1_like = SetdendouLike (temp1);
		}
		if (temp2 != -1) {
			dendouJudge2_like = SetdendouLike (temp2);
		}
		if (temp3 != -1) {
			dendouJudge3_like = SetdendouLike (temp3);
		}
		if (temp4 != -1) {
			dendouJudge4_like = SetdendouLike (temp4);
		}
		if (temp5 != -1) {
			dendouJudge5_like = SetdendouLike (temp5);
		}

		// The ids are written back after the like arrays. An id of -1 marks a stage that
		// DrawDendouJudgeOrder2 skips.
		dendouJudge1_id = temp1;
		dendouJudge2_id = temp2;
		dendouJudge3_id = temp3;
		dendouJudge4_id = temp4;
		dendouJudge5_id = temp5;
	}

	/// <summary>
	/// Builds a fresh four-entry like array from the table chosen by kyakusouId. The indices are a
	/// random start, start + 1, then two steps of 1 or 2, each wrapped by subtracting 6 once. For
	/// example, a start of 5 with steps 2 and 1 gives indices 5, 0, 2, 3. An id outside 0..11
	/// leaves all four entries at -1.
	/// </summary>
	public int[] SetdendouLike (int kyakusouId) {
		int[] dendouJudge_like = new int[4];
		for (int i=0; i < 4; i++) {
			dendouJudge_like [i] = -1;
		}
		int likeRange = 6;
		int temp1 = main.AppData.Random (likeRange);
		int temp2 = temp1 + 1;
		int temp3 = temp2 + main.AppData.Random (2) + 1;
		int temp4 = temp3 + main.AppData.Random (2) + 1;
		if (temp1 >= likeRange) {
			temp1 -= likeRange;
		}
		if (temp2 >= likeRange) {
			temp2 -= likeRange;
		}
		if (temp3 >= likeRange) {
			temp3 -= likeRange;
		}
		if (temp4 >= likeRange) {
			temp4 -= likeRange;
		}




		switch (kyakusouId) {
		case 0://キング
			SetLikeRet (dendouJudge_like, dendou_10_m_like [temp1],dendou_10_m_like [temp2] ,dendou_10_m_like [temp3] ,dendou_10_m_like [temp4]);

			break;
		case 1://クイン 
			SetLikeRet (dendouJudge_like,  dendou_10_f_like [temp1],dendou_10_f_like [temp2] ,dendou_10_f_like [temp3] ,dendou_10_f_like [temp4] );
			break;
		case 2://マーチャント
			SetLikeRet (dendouJudge_like, dendou_20_m_like [temp1],dendou_20_m_like [temp2] ,dendou_20_m_like [temp3] ,dendou_20_m_like [temp4]);
			break;
		case 3://マーチャントガール
			SetLikeRet (dendouJudge_like, dendou_20_f_like [temp1], dendou_20_f_like [temp2] ,dendou_20_f_like [temp3] ,dendou_20_f_like [temp4]);
			break;
		case 4://ゴースト
			SetLikeRet (dendouJudge_like, dendou_30_m_like [temp1], dendou_30_m_like [temp2] ,dendou_30_m_like [temp3] ,dendou_30_m_like [temp4]);
			break;
		case 5://ゴーストガール
			SetLikeRet (dendouJudge_like,  dendou_30_f_like [temp1], dendou_30_f_like [temp2] ,dendou_30_f_like [temp3] ,dendou_30_f_like [temp4]);
			break;
		case 6://ゾンビ
			SetLikeRet (dendouJudge_like,  dendou_40_m_like [temp1],dendou_40_m_like [temp2] ,dendou_40_m_like [temp3] ,dendou_40_m_like [temp4]);
			break;
		case 7://ゾンビガール
			SetLikeRet (dendouJudge_like, dendou_40_f_like [temp1],dendou_40_f_like [temp2] ,dendou_40_f_like [temp3] ,dendou_40_f_like [temp4]);
			break;
		case 8://門番
			SetLikeRet (dendouJudge_like, dendou_50_m_like [temp1],dendou_50_m_like [temp2] ,dendou_50_m_like [temp3] ,dendou_50_m_like [temp4]);
			break;
		case 9://門番ガール
			SetLikeRet (dendouJudge_like, dendou_50_f_like [temp1],dendou_50_f_like [temp2] ,dendou_50_f_like [temp3] ,dendou_50_f_like [temp4]);
			break;
		case 10://スライム
			SetLikeRet (dendouJudge_like, dendou_60_m_like [temp1],dendou_60_m_like [temp2] ,dendou_60_m_like [temp3] ,dendou_60_m_like [temp4]);
			break;
		case 11://スライムガール
			SetLikeRet (dendouJudge_like,  dendou_60_f_like [temp1],dendou_60_f_like [temp2] ,dendou_60_f_like [temp3] ,dendou_60_f_like [temp4]);
			break;
		}
		
		return dendouJudge_like;
	}
	
	/// <summary>
	/// Writes the four values into the given array in place and returns nothing.
	/// </summary>
	public void SetLikeRet ( int[] likeRet, int a, int b, int c, int d) {
		
		likeRet [0] =a;
		likeRet [1] =b;
		likeRet [2] =c;
		likeRet [3] =d;

	}

	/// <summary>
	/// Resets the four list cursors to 0, then drops used materials from the main, deco and sauce
	/// lists. The loops run backward so that each removal shifts only entries that have already
	/// been checked.
	/// </summary>
	public void DeleteUsedMaterial () {
		listDishNow_ = 0;
		listDecoNow_ = 0;
		listMainNow_ = 0;
		listSauceNow_ = 0;
		for (int i=GameForm.availMain_.Size ()-1; i>=0; i--) {
			if (((Material)GameForm.availMain_.ElementAt (i)).used_ == true) {
				GameForm.availMain_.RemoveElementAt (i);
			}
		}
		for (int i=GameForm.availDeco_.Size ()-1; i>=0; i--) {
			if (((Material)GameForm.availDeco_.ElementAt (i)).used_ == true) {
				GameForm.availDeco_.RemoveElementAt (i);
			}
		}
		for (int i=GameForm.availSauce_.Size ()-1; i>=0; i--) {
			if (((Material)GameForm.availSauce_.ElementAt (i)).used_ == true) {
				GameForm.availSauce_.RemoveElementAt (i);
			}
		}
	}
	
	
	/// <summary>
	/// Static setter for the judge count that CulcAllDendouJudgeLike and the stage checks read.
	/// </summary>
	public static void SetDendouRestJudge (int amount) {
		dendouJudgeMax_ = amount;
	}
	
	public void DrawDendouRestJudge (Graphics g) {
	}
	
	
	public void DrawDendouManzokuAmount (Graphics g) {
	}
	/// <summary>
	/// Skips stages whose id is -1. Only the current stage gets an icon, drawn at frame 68 + id,
	/// and a drawn head, 16 pixels lower than the base position.
	/// </summary>
	public void DrawDendouJudgeOrder2 (Graphics g) {
		int y = 16;
		for (int i=0; i < 5; i++) {
			
			int kyakuId = 0;
			if (i == 0) {
				kyakuId = dendouJudge1_id;
			}
			if (i == 1) {
				kyakuId = dendouJudge2_id;
			}
			if (i == 2) {
				kyakuId = dendouJudge3_id;
			}
			if (i == 3) {
				kyakuId = dendouJudge4_id;
			}
			if (i == 4) {
				kyakuId = dendouJudge5_id;
			}
			if (kyakuId == -1) {
				continue;
			}
			if (i + 1 == dendouJudgeNowStage_) {
				AppData.resEffect_.DrawSeb (g, 159f, (float)(171 + y), 68, 0 + kyakuId);
			} 
			kyakuId = GetCharacterFromDendouId (kyakuId);
			Character target1 = (Character)GameForm.charas_.ElementAt (kyakuId);
			if (i + 1 == dendouJudgeNowStage_) {
				
				target1.DrawHead (g, 120 + 11 + 11, 160 + 36+y, 2, false, 0);
			}
		}
	}
	
	
	/// <summary>
	/// Maps judge ids 0..11 to fixed character indices and adds 20. Any other id gives 0 + 20 = 20.
	/// </summary>
	public int GetCharacterFromDendouId (int tempCharaId) {
		int charaId = 0;
		switch (tempCharaId) {
		case 0:
			charaId = 8;
			break;
		case 1:
			charaId = 43;
			break;
		case 2:
			charaId = 9;
			break;
		case 3:
			charaId = 37;
			break;
		case 4:
			charaId = 10;
			break;
		case 5:
			charaId = 31;
			break;
		case 6:
			charaId = 14;
			break;
		case 7:
			charaId = 38;
			break;
		case 8:
			charaId = 4;
			break;
		case 9:
			charaId = 42;
			break;
		case 10:
			charaId = 16;
			break;
		case 11:
			charaId = 41;
			break;
		}
		charaId +=20;
		return charaId;
	}
	









public static void SetSurvivalMode(bool set){
dendouNowSurvival_ = set;
}

/// <summary>
/// Draws the remaining survival time. When a next material is pending, it also draws a panel with
/// its name, a box icon for genre 1 or 2, and the seconds until it arrives.
/// </summary>
public static void DrawSurvivalTime (Graphics g) {
	AppData.GetInstance ().DrawNumImage (g, 58, dendouSurvivalRestTime_, 80, 220, 4);
	if (nextMaterial.id_ != 0) {
		g.SetColor (254, 254, 254);
		g.FillRect (128, 222, 109, 15);
		string msg = nextMaterial.name_;
		g.SetColor (0, 0, 0);
		g.DrawString (msg, 149, 224);
		if (nextMaterial.genre_ == 1) {
			AppData.resBox_.DrawSeb (g, 133, 226, 1, 1 );
		}
		if (nextMaterial.genre_ == 2) {
			AppData.resBox_.DrawSeb (g, 133, 226, 1, 2 );
		}
		AppData.resCom_.DrawSeb (g, 126, 216, 155, 1);
		AppData.GetInstance ().DrawNumImage (g, 58, nextMaterialAddTime_, 234, 225, 4);
	}
}
	
	/// <summary>
	/// Mode 2 only. Draws a bar that fills as the 20-second material timer runs down. For example,
	/// 15 seconds left gives a ratio of 25 and a width of 104 * 25 / 100 = 26.
	/// </summary>
	public void DrawNextMaterial(Graphics g) {
		
		if(mode_ != 2) return;
		int x = NUNO_OPEN_MAX;
		int y = 242;
		int all_w = 106;
		int h = 4;
		
		int ratio = (20 - nextMaterialAddTime_) * 100 / 20;
		g.SetColor(0,0,0);
		g.FillRect(x,y,all_w,h);
		int new_w = (all_w - 2) * ratio / 100;
		g.SetColor(110,245,142);
		g.FillRect(x + 1,y + 1,new_w,h - 2);
		g.SetColor(43,171,98);
		g.FillRect(x + 1,y + 2,new_w,h - 3);
	}
	/// <summary>
	/// Draws a vertical gauge with its origin shifted down 16, so every early return has to come
	/// before SetOrigin or the origin would be left shifted. The rendered ratio1 fill is clamped to
	/// 0..100. For example, 50 gives a height of 121 * 50 / 100 = 60. Both heights stay 0 until at
	/// least two materials have been emitted.
	/// </summary>
	public void DrawManzokuYosou (Graphics g) {
		
		
		if(mode_ == 0) return;
		if(CheckNunoFullOpen() == false) return;
		if(dendou_eat_wait == true) return;
		bool dont_show_tiyoko = false;
		if(dontShowTiyokoMessage_ > 0) dont_show_tiyoko = true;
		int origin_x = g.GetOriginX();
		int origin_y = g.GetOriginY();
		g.SetOrigin(origin_x,origin_y + 16);
		int drawX=1;
		int drawY=0+44;
		int frame_w=4;
		int frame_h=1+122;
		int ratio1=D_Chara_1.GetAllDendouSaitenPoint(true)*100/DENDOU_GAUGE_MAX;
		int ratio2=D_Chara_1.GetAllDendouSaitenPoint(false)*100/DENDOU_GAUGE_MAX;
		if(ratio1 <= 0) ratio1 = 0;
		if(ratio1 >= 100) ratio1 = 100;
		g.SetColor(47,31,23);
		g.FillRect(drawX,drawY,frame_w,frame_h);
		int new_h = (frame_h - 2) * ratio1 / 100;
		int new_h_2 = (frame_h - 2) * ratio2 / 100;
		if(data.Sweets.GetInstance().GetEmittedMaterialAmount() < 2){
		new_h = 0;
		new_h_2 = 0;
		}
		g.SetColor(255,225,125);
		g.FillRect(drawX + 1,drawY + frame_h - new_h - 1,frame_w - 2,new_h);
		g.SetColor(255,255,255);
		g.FillRect(drawX + 2,drawY + frame_h - new_h - 1,frame_w - 3,new_h);
		// A marker is drawn at the full-gauge line and another at the dendouNowBorder_ line. A
		// third sprite follows new_h_2 and moves one pixel every 10 frames. dontShowTiyokoMessage_
		// above 0 hides all three sprites but not the lines.
		int ratio3 = 100;
		int ratio4 = dendouNowBorder_*100/DENDOU_GAUGE_MAX;
		int temp_y3 = drawY + frame_h - ((frame_h - 2) * ratio3 / 100);
		int temp_y4 = drawY + frame_h - ((frame_h - 2) * ratio4 / 100);
		g.SetColor(255,255,87);
		g.DrawLine(drawX,temp_y3,drawX + frame_w - 1,temp_y3,1);
		if(dont_show_tiyoko == false)AppData.resCom_.DrawSeb(g,drawX + 5,temp_y3 - 4 - 1 - 1,276,0);
		g.SetColor(97,245,142);
		g.DrawLine(drawX,temp_y4,drawX + frame_w - 1,temp_y4,1);
		if(dont_show_tiyoko == false)AppData.resCom_.DrawSeb(g,drawX + 5,temp_y4 - 4 - 1 - 1,276,1);
		if(dont_show_tiyoko == false)AppData.resCom_.DrawSeb(g,(drawX) + 5 - 1 + frame_ / 10 % 2,drawY + frame_h - new_h_2 - 3 - 3 - 1,276,2);
		g.SetOrigin(origin_x,origin_y);
	}
	
	/// <summary>
	/// The survival clock advances only while scoring is idle, nothing is waiting to be eaten, and
	/// the nuno is fully open.
	/// </summary>
	public void UpdateSurvivalMode () {
		if(dendouSaitenFrame_ != -1) return;
		if(dendou_eat_wait == true) return;
		if(CheckNunoFullOpen() == false) return;
		DendouRealTimeProcess();
	}
	
	/// <summary>
	/// nowAddMaterialToReserv_ is set true only around SetAllNeedMaterial and cleared right after.
	/// The material timer starts at 20 seconds.
	/// </summary>
	public static void DendouSurvivalInit () {
		nextMaterialAddTime_ = 20;
		dendouSurvivalRestTime_ = NEXT_SURVIVAL_LIMIT_TIME;
		dendouManzokuAmount_ = 0;
		GameForm.nowAddMaterialToReserv_ = true;
		GameForm.denSimpleNeed_ = 1;
		GameForm.SetAllNeedMaterial();
		GameForm.nowAddMaterialToReserv_ = false;
	}
	
	/// <summary>
	/// Counts whole seconds elapsed since realTime_. A gap of 10 seconds or more resets the base
	/// without spending any time. Otherwise the base moves forward by whole seconds only, so the
	/// remainder carries over: 2500 ms counts as 2 seconds, realTime_ advances by 2000, and 500 ms
	/// stays for the next call.
	/// </summary>
	public void DendouRealTimeProcess () {
		try {
			if(realTime_ == 0) {
				realTime_ = JSystem.CurrentTimeMillis();
			}
			int previous_real_time = (int)(JSystem.CurrentTimeMillis() - realTime_) / 1000;
			if(10 <= previous_real_time) {
				realTime_ = JSystem.CurrentTimeMillis();
				previous_real_time = 0;
			} else if(0 < previous_real_time) {
				realTime_ += previous_real_time * 1000L;
				if(dendouSurvivalRestTime_ > 0 ) {
					dendouSurvivalRestTime_ -= previous_real_time;
				}
				if(nextMaterialAddTime_ > 0) {
					nextMaterialAddTime_ -= previous_real_time;
					// When the timer runs out, a copy of nextMaterial goes to the deco list for
					// genre 1 or the sauce list for genre 2. Its id is then cleared, a new one is
					// requested, and the timer restarts at 20.
					if(nextMaterialAddTime_ <= 0) {
						if(nextMaterial.id_ != 0) {
							Material add_material = new Material();
							nextMaterial.CopyMaterial(add_material);
							
							if(nextMaterial.genre_ == 1) {
								GameForm.availDeco_.AddElement(add_material);
							} else if(nextMaterial.genre_ == 2) {
								GameForm.availSauce_.AddElement(add_material);
							}
							nextMaterial.id_ = 0;
						}
						GameForm.GetDendouSurvivalAddMaterialId();
						nextMaterialAddTime_ = 20;
					}
				}
			}
		} catch (Exception e) {
			// Any exception is logged and the frame continues.
			Log.Info(e);
		}
	}
	

	/// <summary>
	/// Each frame releases at most one medal or box from each queue counter and updates every medal
	/// effect. It then handles only the first landed effect: size 1 or 2 medals of id 3 add that
	/// many to dendouNowGetMedal_, and ids 5, 6 and 7 count blond, silver and gold boxes. The
	/// landed effect is removed and the loop breaks, so only one landing is counted per frame.
	/// </summary>
	public void UpdateBurstMedal () {
		if(drawMedalFrame_ > 0) drawMedalFrame_--;
		if(drawMedalFrameBure_ > 0) drawMedalFrameBure_ = 0;
		if(addBurstMedal_1 > 0) {
			addBurstMedal_1--;
			AddBurstMedal (1);
			}
		if(addBurstMedal_2 > 0) {
			addBurstMedal_2--;
			AddBurstMedal (2);
			}
		if(addBurstBox_blond > 0) {
			addBurstBox_blond--;
			AddBurstBoxBlond();
		}
		if(addBurstBox_silver > 0) {
			addBurstBox_silver--;
			AddBurstBoxSilver();
		}
		if(addBurstBox_gold > 0) {
			addBurstBox_gold--;
			AddBurstBoxGold();
		}
		for(int i = 0;i < effectDendouBurstMedal_.Size();i++) {
			((Effect)effectDendouBurstMedal_.ElementAt(i)).UpdateDendouMedal();
		}
		for(int i = 0;i < effectDendouBurstMedal_.Size();i++) {
			if(((Effect)effectDendouBurstMedal_.ElementAt(i)).y_ >= LAND_Y){
				
				if(((Effect)effectDendouBurstMedal_.ElementAt(i)).id_ == 3){
					if(((Effect)effectDendouBurstMedal_.ElementAt(i)).size_ == 1){
						dendouNowGetMedal_++;
						SetUpEffect(0,1,ATTACK_TIME_ZURE,LAND_Y - 13);
						SetUpHanabiEffect(ATTACK_TIME_ZURE,LAND_Y - 5);
					}
					if(((Effect)effectDendouBurstMedal_.ElementAt(i)).size_ == 2){
						dendouNowGetMedal_+=2;
						SetUpEffect(0,2,ATTACK_TIME_ZURE,LAND_Y - 13);
						SetUpHanabiEffect(ATTACK_TIME_ZURE,LAND_Y - 5);
					}
					drawMedalFrameBure_ = 3;
					effectDendouBurstMedal_.RemoveElementAt(i);
					apdat_.PlaySe(21);
					break;
				}else if(((Effect)effectDendouBurstMedal_.ElementAt(i)).y_ >= LAND_Y && ((Effect)effectDendouBurstMedal_.ElementAt(i)).id_ != 3){
					if(((Effect)effectDendouBurstMedal_.ElementAt(i)).id_ == 5){
						SetUpEffect(1,1,117,LAND_Y - 13);
						SetUpHanabiEffect(117,LAND_Y - 5);
						dendouNowGetBoxBlond_++;
					}
					if(((Effect)effectDendouBurstMedal_.ElementAt(i)).id_ == 6){
						SetUpEffect(2,1,167,LAND_Y - 13);
						SetUpHanabiEffect(167,LAND_Y - 5);
						dendouNowGetBoxSilver_++;
					}
					if(((Effect)effectDendouBurstMedal_.ElementAt(i)).id_ == 7){
						SetUpEffect(3,1,217,LAND_Y - 13);
						SetUpHanabiEffect(217,LAND_Y - 5);
						dendouNowGetBoxGold_++;
					}

					drawMedalFrameBure_ = 3;
					effectDendouBurstMedal_.RemoveElementAt(i);
					apdat_.PlaySe(21);
					break;
				}
			}
		}
	}
}
}
