/*
 * Works out what a stack of materials in haveMaterial_ adds up to as a sweet: which neighbour
 * combos it forms, its aggregate sweetness, temperature, calories, price and strength score, plus
 * the reset, copy and combo-effect handling around those numbers. GetNowComboKind compares each
 * not-yet-checked material with the ones below it and records hits in nowComboAll_. On a
 * non-calculation pass it also records them in haveCombo_ and GameForm.discoverComboList_.
 * DrawComboIcon then turns fresh haveCombo_ hits into medals and effects, which ActEffect and
 * DrawEffect advance and draw. The aggregate methods rebuild their totals from zero on each call,
 * and several treat index 0 differently from the materials stacked on it.
 */
using UnityEngine;
using bririlin.unity.ui;
using form;

namespace data
{
	//--------------------------------------------
	// Sweetsクラス
	//--------------------------------------------
	public partial class Sweets
	{
		/// <summary>
		/// Fills and returns the same nowComboAll_ array on every call, so a caller holding an
		/// earlier result sees it overwritten. A slot is 1 when that combo was found and -1
		/// otherwise. comboCount counts each matching pair, so it can exceed the number of slots
		/// set. When culkNow_ is true, only nowComboAll_ and comboCount change. When it is false,
		/// haveCombo_, GameForm.discoverComboList_ and the partner's bonusIconDraw_ are also
		/// written, and those writes persist across calls.
		/// </summary>
		public int[] GetNowComboKind (bool culkNow_, bool testOutput, Material material)
		{
			// Both the counter and every slot start fresh, so a result only reflects the materials
			// evaluated in this call.
			comboCount = 0;
			
			for (int i = 0; i < nowComboAll_.Length; i++) {
				nowComboAll_ [i] = -1;
			}


			// For these four material ids nothing is evaluated and the caller gets all -1 with
			// comboCount 0.
			if (material.id_ == 31
				|| material.id_ == 32
				|| material.id_ == 76
				|| material.id_ == 33)
			{
				// 類似アイテム禁止
				return nowComboAll_;
			}

			// Materials already marked checkedComp_ are skipped, so repeated calls only report
			// combos for materials added since the previous call.
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				Material current = (Material)haveMaterial_.ElementAt (i);
			
				// The j loop runs from i down to 1 and compares current with the material at j -
				// 1. Rules gated on j == i fire only for the directly lower neighbour i - 1. The
				// other rules can match any lower material. For example, i = 3 compares against
				// indices 2, 1 and 0. Index 0 itself never runs the loop.
				if (!current.checkedComp_)
				{
					//絞り込み条件
				
					for(int j = i;j > 0;j--)
					{
						// actCount1 steps down from i - 1 past materials whose size_ is 0, to
						// reach the nearest sized material below current. It depends only on i, so
						// every j iteration repeats the same search.
						int actCount1 = 0;
						actCount1 = i - 1;
						
						if(((Material)haveMaterial_.ElementAt(actCount1)).size_ == 0) {
							while (((Material)haveMaterial_.ElementAt(actCount1)).size_ == 0) {
								actCount1--;
								if(actCount1 < 0) {
									break;
								}
							}
						}
											
						//類似アイテム禁止
						if(current.imgId_ == ((Material)haveMaterial_.ElementAt(actCount1)).imgId_)
						{
							// A matching image zeroes current's three magnifiers and leaves the j
							// loop, so this material earns no combos. It is still marked checked
							// at the end.
							current.appearanceMag_ = 0;
							current.tasteMag_ = 0;
							current.flavorMag_ = 0;
							break;
						}
					
						//生地２つ禁止
						if(current.genre_ == 2 && (((Material)haveMaterial_.ElementAt(i - 1)).genre_ == 2))
						{
							// Two stacked genre 2 materials get the same penalty and the same
							// early exit as the similar-image rule.
							current.appearanceMag_ = 0;
							current.tasteMag_ = 0;
							current.flavorMag_ = 0;
							break;
						}

						// Runs on each iteration that passes both bans, but only on calculation
						// passes.
						if(culkNow_)
							chanceBonus = 1;

						// フルーツ＋フルーツ系
						if(current.fruit_ > 0 && ((Material)haveMaterial_.ElementAt(j - 1)).fruit_ > 0) {
							// Only a real pass leaves visible state behind. haveCombo_[0] = 1 is
							// what makes DrawComboIcon spawn an effect, and discoverComboList_ is
							// static game-wide.
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15; // MakingFormで描画
								haveCombo_[0] = 1;
								GameForm.discoverComboList_[0] = true;
							}
							nowComboAll_[0] = 1;
							comboCount++;
						}
				
						// 生地＋クリーム系
						if(j == i && current.genre_ == 2 && ((Material)haveMaterial_.ElementAt(i - 1)).genre_ == 4) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[2] = 1;
								GameForm.discoverComboList_[2] = true;
							}
							nowComboAll_[2] = 1;
							comboCount++;
						}
					
						// 甘露系
						if(current.sweet_ >= 1 && ((Material)haveMaterial_.ElementAt(j - 1)).sweet_ >= 1) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[3] = 1;
								GameForm.discoverComboList_[3] = true;
							}
							nowComboAll_[3] = 1;
							comboCount++;
						}

						// 大＆特大系
						if(j == i && current.size_ == 2 && ((Material)haveMaterial_.ElementAt(i - 1)).size_ == 3) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[5] = 1;
								GameForm.discoverComboList_[5] = true;
							}
							nowComboAll_[5] = 1;
							comboCount++;
						}
				
						// ダークショコラ系
						if(j == i && current.type_ == 1 && ((Material)haveMaterial_.ElementAt(i - 1)).type_ == 0) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[6] = 1;
								GameForm.discoverComboList_[6] = true;
							}
							nowComboAll_[6] = 1;
							comboCount++;
						}

						// 冷たい系
						if(current.temperature_ <= 9 && ((Material)haveMaterial_.ElementAt(j - 1)).temperature_ <= 9 && ((Material)haveMaterial_.ElementAt(j - 1)).genre_ != 4) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[7] = 1;
								GameForm.discoverComboList_[7] = true;
							}
							nowComboAll_[7] = 1;
							comboCount++;
						}

						//１００連装
						if(j == i && current.size_ == 3 && current.genre_ != 4 && ((Material)haveMaterial_.ElementAt(i - 1)).size_ == 3 && ((Material)haveMaterial_.ElementAt(i - 1)).genre_ == 4 && i - 1 == 0) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[8] = 1;
								GameForm.discoverComboList_[8] = true;
							}
							nowComboAll_[8] = 1;
							comboCount++;
						}
					
						//大中小
						bool existMiddle = false;
						// Like actCount1, j_ is the nearest lower material with a non-zero size_.
						int j_ = 0;

						j_ = i - 1;

						if(((Material)haveMaterial_.ElementAt(j_)).size_ == 0) {
							while (((Material)haveMaterial_.ElementAt(j_)).size_ == 0) {
								j_--;
								if(j_ < 0) {
									break;
								}
							}
						}
					
						// A size 1 item on a size 2 item scores only if a size 3 item lies further
						// down before another size 1 interrupts. Example with sizes [s0, 3, 2, 0,
						// 1] and i = 4: j_ skips index 3 and lands on 2. The k scan visits 2, then
						// 1, finds size 3 and scores. Index 0 is never scanned because k stays
						// above 0.
						if(j == i && current.size_ == 1 && ((Material)haveMaterial_.ElementAt(j_)).size_ == 2) {
							for(int k = j_;k > 0;k--)
							{
								bool break_ = false;

								if(((Material)haveMaterial_.ElementAt(k)).size_ == 3)
								{
									existMiddle = true;
								} else if(((Material)haveMaterial_.ElementAt(k)).size_ == 1) {
									break_ = true;
								}
								
								if(break_)
									break;
							}

							if(existMiddle)
							{
								if(!culkNow_) 
								{
									((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
			                        haveCombo_[COMBO_LARGE_MIDDLE_SMALL] = 1;
			                        GameForm.discoverComboList_[COMBO_LARGE_MIDDLE_SMALL] = true;
			                    }
								nowComboAll_[COMBO_LARGE_MIDDLE_SMALL] = 1;
								comboCount++;
							}
						}
						
						//同色
						if(j == i && ((current.colorR_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorR_ > 0)
						   ||(current.colorG_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorG_ > 0)
						   ||(current.colorB_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorB_ > 0)
						   ||(current.colorY_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorY_ > 0)
						   ||(current.colorP_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorP_ > 0)
						   ||(current.colorK_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorK_ > 0)
						   ||(current.colorW_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorW_ > 0))) {

						    if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_SAME_COLOR] = 1;
								GameForm.discoverComboList_[COMBO_SAME_COLOR] = true;
							}
							nowComboAll_[COMBO_SAME_COLOR] = 1;
							comboCount++;
						}
					
						//白×赤　黒×赤
						if(j == i && current.colorR_ > 0 && current.colorW_ == 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorW_ > 0)
						{
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_COLOR_ACCENT] = 1;
								GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
							}
							nowComboAll_[COMBO_COLOR_ACCENT] = 1;
							comboCount++;
						}
						else if(j == i && current.colorR_ > 0 && current.colorK_ == 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorK_ > 0)
						{
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_COLOR_ACCENT] = 1;
								GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
							}
							nowComboAll_[COMBO_COLOR_ACCENT] = 1;
							comboCount++;
						}
						
						//保色
						if(j == i && ((current.colorR_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorG_ > 0)||
							(current.colorY_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorP_ > 0)||
							(current.colorB_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorY_ > 0)||
							(current.colorG_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorR_ > 0)||
							(current.colorP_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorY_ > 0)||
							(current.colorY_ > 0 && ((Material)haveMaterial_.ElementAt(i - 1)).colorB_ > 0))){
							
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_COLOR_HOSYOKU] = 1;
								GameForm.discoverComboList_[COMBO_COLOR_HOSYOKU] = true;
							}
							nowComboAll_[COMBO_COLOR_HOSYOKU] = 1;
							comboCount++;
						}
						
						//我の強い系 
	       				if(current.wayou_ < 0 && ((Material)haveMaterial_.ElementAt(j - 1)).wayou_ < 0) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
			                    haveCombo_[15] = 1;
			                    GameForm.discoverComboList_[15] = true;
			                }
							nowComboAll_[15] = 1;
							comboCount++;
						} else if(current.wayou_ < 0 && ((Material)haveMaterial_.ElementAt(0)).wayou_ < 0) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(0)).bonusIconDraw_ = 15;
			                    haveCombo_[15] = 1;
			                    GameForm.discoverComboList_[15] = true;
			                }
							nowComboAll_[15] = 1;
							comboCount++;
						}
						
						//アラモード
	       				if(current.fruit_ > 0 &&
							(((Material)haveMaterial_.ElementAt(j - 1)).id_ == 1 ||
								((Material)haveMaterial_.ElementAt(j - 1)).id_ == 37 ||
								((Material)haveMaterial_.ElementAt(j - 1)).id_ == COMBO_LARGE_MIDDLE_SMALL ||
								((Material)haveMaterial_.ElementAt(j - 1)).id_ == 79 ||
								((Material)haveMaterial_.ElementAt(j - 1)).id_ ==  1))
						{
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
			                    haveCombo_[COMBO_ALAMODE] = 1;
			                    GameForm.discoverComboList_[COMBO_ALAMODE] = true;
			                }
							nowComboAll_[COMBO_ALAMODE] = 1;
							comboCount++;
						}
						else if(((Material)haveMaterial_.ElementAt(j - 1)).fruit_ > 0 &&
							(current.id_ == 1 ||
								current.id_ == 37 ||
								current.id_ == COMBO_LARGE_MIDDLE_SMALL ||
								current.id_ == 79 ||
								current.id_ ==  1))
						{
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
			                    haveCombo_[COMBO_ALAMODE] = 1;
			                    GameForm.discoverComboList_[COMBO_ALAMODE] = true;
			                }
							nowComboAll_[COMBO_ALAMODE] = 1;
							comboCount++;
						}

	       				// Either order of the COMBO_ALL id with id 84 or 83 sets COMBO_KINTOKI.
	       				if(current.id_ == COMBO_ALL &&
							(((Material)haveMaterial_.ElementAt(j - 1)).id_ == 84 ||
								((Material)haveMaterial_.ElementAt(j - 1)).id_ == 83 ))
						{
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
			                    haveCombo_[COMBO_KINTOKI] = 1;
			                    GameForm.discoverComboList_[COMBO_KINTOKI] = true;
			                }
							nowComboAll_[COMBO_KINTOKI] = 1;
							comboCount++;
						}
						else if(((Material)haveMaterial_.ElementAt(j - 1)).id_ == COMBO_ALL &&
							(current.id_ == 84 ||
								current.id_ == 83))
						{
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
			                    haveCombo_[COMBO_KINTOKI] = 1;
			                    GameForm.discoverComboList_[COMBO_KINTOKI] = true;
			                }
							nowComboAll_[COMBO_KINTOKI] = 1;
							comboCount++;
						}

	       				// Ids 64 and 65 in either order set COMBO_MONBURAN.
	       				if(current.id_ == 64 && ((Material)haveMaterial_.ElementAt(j - 1)).id_ == 65) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_MONBURAN] = 1;
								GameForm.discoverComboList_[COMBO_MONBURAN] = true;
							}
							nowComboAll_[COMBO_MONBURAN] = 1;
							comboCount++;
						} else if(((Material)haveMaterial_.ElementAt(j - 1)).id_ == 64 && current.id_ == 65) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_MONBURAN] = 1;
								GameForm.discoverComboList_[COMBO_MONBURAN] = true;
							}
							nowComboAll_[COMBO_MONBURAN] = 1;
							comboCount++;
						}
						
						//ポテ重ね
	       				if((current.genre_ == 1 && current.size_ == 3) && (((Material)haveMaterial_.ElementAt(j - 1)).genre_ == 1 && ((Material)haveMaterial_.ElementAt(j - 1)).size_ == 3)) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[20] = 1;
								GameForm.discoverComboList_[20] = true;
							}
							nowComboAll_[20] = 1;
							comboCount++;
						}
						
						//デコ挟み焼き
	       				if(j == i && current.genre_ == 1 && (((Material)haveMaterial_.ElementAt(i - 1)).genre_ == 2)) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_DECOSIRO] = 1;
								GameForm.discoverComboList_[COMBO_DECOSIRO] = true;
							}
							nowComboAll_[COMBO_DECOSIRO] = 1;
							comboCount++;
						}
						
						// 食感重ね
	       				if(current.tex_ > 1 && ((Material)haveMaterial_.ElementAt(j - 1)).tex_ > 0) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_TEX_PLUS] = 1;
								GameForm.discoverComboList_[COMBO_TEX_PLUS] = true;
							}
							nowComboAll_[COMBO_TEX_PLUS] = 1;
							comboCount++;
						}
						
						// 食感崩し
	       				if(current.tex_ < -1 && ((Material)haveMaterial_.ElementAt(j - 1)).tex_ < 0) {
							if(!culkNow_)
							{
								((Material)haveMaterial_.ElementAt(j - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_JUICY] = 1;
								GameForm.discoverComboList_[COMBO_JUICY] = true;
							}
							nowComboAll_[COMBO_JUICY] = 1;
							comboCount++;
						}
					}

					// Set after all j iterations, including the ban exits, so this material is
					// never re-evaluated until the list is rebuilt.
					current.checkedComp_ = true;
				}
			}
			
			return nowComboAll_;
		}
		// コンボアイコン
		internal void DrawComboIcon(bririlin.unity.ui.Graphics g)
		{
			// Each haveCombo_ entry equal to 1, a fresh hit, adds a medal and an effect 50 px
			// right of and 32 px above the last material. The next step pushes that entry past 1,
			// so each hit spawns exactly once. The entry then keeps counting up each call until it
			// reaches GAUGE_END_COMMENT_RANK_E.
			for(int i = 0;i < haveCombo_.Length;i++)
			{
				if(haveCombo_[i] == 1) {
					// Uses the chance mode stored on the previous call, because beforeChanceMode_
					// is only updated after this loop.
					if(beforeChanceMode_) {
						MakingForm.AddMedal();
						effectCombo_.AddElement(new Effect(2, i, 2, (int)((Material)GetInstance().haveMaterial_.LastElement()).x_ + 50, (int)((Material)GetInstance().haveMaterial_.LastElement()).y_ - 32));
					} else {
						MakingForm.AddMedal();
						effectCombo_.AddElement(new Effect(2, i, 1, (int)((Material)GetInstance().haveMaterial_.LastElement()).x_ + 50, (int)((Material)GetInstance().haveMaterial_.LastElement()).y_ - 32));
					}
				}
				
				// コンボ表示用
				if(haveCombo_[i] < GAUGE_END_COMMENT_RANK_E && haveCombo_[i] > 0) { 
					// Entries at 0 stay idle. Entries at or above GAUGE_END_COMMENT_RANK_E stop
					// growing.
					haveCombo_[i]++;
				}

				// The value read here becomes beforeChanceMode_ once the loop ends, which gives a
				// one-call lag.
				beforeChanceMode2_ = form.MakingForm.chanceMode_;
			}

			// 表示重ね
			for (int i = 0; i < comboPop_.Size(); i++) {
				((ComboPopup)comboPop_.ElementAt(i)).maxDrawFrame_ = comboPop_.Size() * 20 + COMBO_LARGE_MIDDLE_SMALL;
			}

			//前の状態を記憶
			beforeChanceMode_ = beforeChanceMode2_;

			
			//コンボエフェクト表示
			DrawEffect(g);
		}
		
		/// <summary>
		/// Only draws. ActEffect must be called separately to advance the effects.
		/// </summary>
		public void DrawEffect(bririlin.unity.ui.Graphics g)
		{
			for(int i = 0;i < effectCombo_.Size();i++) {
				((Effect)effectCombo_.ElementAt(i)).Draw(g);
			}
		}
		
		/// <summary>
		/// Advances every combo effect one step. It draws nothing and removes no effect.
		/// </summary>
		public void ActEffect()
		{
			for(int i = 0;i < effectCombo_.Size();i++) {
				((Effect)effectCombo_.ElementAt(i)).Update();
			}
		}
		
		public bool CheckAllEffectEnd()
		{
			// Checks the materials' own effects, not effectCombo_. It returns true for an empty
			// list and stops at the first unfinished effect.
			bool allEndEffect = true;
			for(int i = 0;i < haveMaterial_.Size();i++) {
				if(!((Material)haveMaterial_.ElementAt(i)).CheckEndEffect()) {
					allEndEffect = false;
					break;
				}
			}
		
			return allEndEffect;
		}
		
		// 我の強弱
		public void CheckWayou()
		{
			// Sums the materials' wayou_ values. A material with 0 instead pulls the running total
			// toward zero by COMBO_LARGE_MIDDLE_SMALL, which can carry it past zero when the total
			// is smaller than that amount.
			wayou_ = 0;

			for(int i = 0;i < haveMaterial_.Size();i++) {
				Material material = (Material)haveMaterial_.ElementAt(i);

				if(material.wayou_ == 0) {
					if(wayou_ > 0) {
						wayou_ -= COMBO_LARGE_MIDDLE_SMALL;
					} else if(wayou_ < 0) {
						wayou_ += COMBO_LARGE_MIDDLE_SMALL;
					}
				} else {
					wayou_ += material.wayou_;
				}
			}
			
			// Clamps the total to the range -100 to 100 before it is bucketed.
			if(wayou_ <= -100) {
				wayou_ = -100; 
			}
			
			if(wayou_ >= 100) {
				wayou_ = 100;
			} 

			//お菓子
			if(wayou_ >= -100 && wayou_ < -30)
				okashi_ = 0; 
			else if(wayou_ >= -30 && wayou_ <= GAUGE_END_COMMENT_RANK_E)
				okashi_ = 2;
			else if(wayou_ > GAUGE_END_COMMENT_RANK_E && wayou_ <= 100)
				okashi_ = 1;
		}
	
		// お値段
		public void CulcPrice()
		{
			// Index 0 is skipped, so only the materials stacked on it are priced. Each one adds
			// its original material's price_ plus production skill 2.
			defaultPrice_ = 0;

			for(int i = 1;i < haveMaterial_.Size();i++) {
				Material material = (Material)haveMaterial_.ElementAt(i);
				
				defaultPrice_ += material.OriginMaterial().price_;
				int value = MakingForm.GetProductionSkillAffect(2); //工程スキルによる加算
				defaultPrice_ += value;

				//ネヅダ処理
				MakingForm.nehudaTerminal_ = defaultPrice_;
				MakingForm.nehudaPlusAmount_ = ( (MakingForm.nehudaTerminal_ - (float)MakingForm.nehudaChanging_)/(float)MakingForm.NEHUDA_CHANGE_END_FRAME);
			}
			// UpdatePrice runs once, after the full total is known.
			UpdatePrice ();
		}
		
		//ネヅダ処理
		public void ChangeNehuda()
		{
			// Called once per frame. It does nothing once the frame counter is 0, which is the
			// state the resets leave it in.
			if(MakingForm.nehudaChangeFrame_ > 0)
			{
				MakingForm.nehudaChangeFrame_--;
				MakingForm.nehudaChanging_ += MakingForm.nehudaPlusAmount_;

				if (MakingForm.nehudaChangeFrame_ == 0)
				{
					// On the last frame the shown value snaps to defaultPrice_, so float step
					// error cannot leave it off target.
					MakingForm.nehudaChanging_ = defaultPrice_;
				}
			}
		}

		// 摂取カロリー
		public void CulcCalory ()
		{
			// Applies production skills, because firstBoot is false.
			CulcCalory (false);
		}
		
		public void CulcCalory (bool firstBoot)
		{
			// Index 0 always adds its raw calory_. Every later material adds calory_ plus
			// production skill 4, floored at COMBO_LARGE_MIDDLE_SMALL, unless firstBoot is set, in
			// which case the raw value is used.
			calory_ = 0;

			for(int i = 0;i < haveMaterial_.Size();i++) {
				Material material = (Material)haveMaterial_.ElementAt(i);

				//カロリー
				if(i > 0)
				{
					if(firstBoot) //工程スキルを認識しない用
					{
						calory_ += material.calory_;
					} else {
						int final_calory = material.calory_ + MakingForm.GetProductionSkillAffect(4);
						if(final_calory < COMBO_LARGE_MIDDLE_SMALL) {
							final_calory = COMBO_LARGE_MIDDLE_SMALL;
						}
						calory_ += final_calory;
					}
				 }
				else
					calory_ += material.calory_;
			}
		}
		
		// おデンドーカロリー(完成後のお菓子に含まれるアレ)
		public int GetDendouCalory ()
		{
			// Sums the per-id value from Material.GetOkashiCalory over every material, including
			// index 0. It returns 0 for an empty list.
			int denCalory = 0;

			for(int i = 0;i < haveMaterial_.Size();i++) {
				Material material = (Material)haveMaterial_.ElementAt(i);
				denCalory += Material.GetOkashiCalory(material.id_);
			}
			
			return denCalory;
		}
		
		// カロリー制限
		public bool CheckCaloryLimit (int id)
		{
			// Returns true for every id.
			return true;
		}
		
		// リセット
		public void  ResetSweets ()
		{
			// Clears the static huttobiNow_ flag, then empties the material list.
			if (haveMaterial_.Size() > 0) {
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material.huttobiNow_ = false;
				}
			}
			haveMaterial_.RemoveAllElements ();

			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if(i == 0) {
					haveMaterial_.AddElement(new Material(3));
				} else {
					haveMaterial_.AddElement(new Material(random_.NextInt(7)));
				}
			}
			
			//統計
			GetInstance().appearance_ = 0;
			GetInstance().taste_ = 0;
			GetInstance().flavor_ = 0;
			
			GetInstance().appearanceMag_ = 0;
			GetInstance().tasteMag_ = 0;
			GetInstance().flavorMag_ = 0;
			
			GetInstance().finalAppearance_ = 0;
			GetInstance().finalTaste_ = 0;
			GetInstance().finalFlavor_ = 0;
			
			//エフェクト
			effectCombo_.RemoveAllElements();
			
			//食材原価
			foodCost_ = 0;
			
			//さらとかメダルとか
			for(int i = 0;i < NowComboKindAll_.Length; i++)
			{
				// -1 is the same unset marker that GetNowComboKind uses.
				NowComboKindAll_[i] = -1;
			}
			
			//コンボ表示
			for(int i = 0;i < haveCombo_.Length;i++) {
				// Zeroed entries make DrawComboIcon spawn nothing until a new combo is found.
				haveCombo_[i] = 0;
			}

			// The MakingForm values below are static, so this reset also returns the shared making
			// screen to its starting state. That includes the price tween, which ChangeNehuda then
			// leaves idle.
			OverHeight_ = 0;

			//チャンスモード0
			MakingForm.chance_ = 0;
			MakingForm.chanceMode_ = false;
			MakingForm.redFlash_ = false;
			MakingForm.okashiSetWait_ = false;
			MakingForm.okashiSetWaitAdvance_ = false;
			MakingForm.selectCategory_ = 0;
			MakingForm.first_init = true;

			infoNow_ = false;
			MakingForm.costNow_ = 0;

			huttobiflag_ = true;
			MakingForm.mainOkashiUse = false;
			MakingForm.listDishNow_ = 0;
			MakingForm.select_ = 0;

			MakingForm.statusUpDrawTime_ = 0;

			MakingForm.nehudaTerminal_ = 0;
			MakingForm.nehudaChanging_ = 0;
			MakingForm.nehudaPlusAmount_ = 0;
			MakingForm.nehudaChangeFrame_ = 0;

			MakingForm.nowSauceWaitTime_ = 0;
			MakingForm.nowDrawSauceBox_ = false;
			MakingForm.nowSauceTimeEla_ = 0;
			
			MakingForm.newRecord_app = false;
			MakingForm.newRecord_tas = false;
			MakingForm.newRecord_fla = false;
			
			// Only the full reset turns real-time data drawing back on.
			GameForm.drawRealTimeData_ = true;
		}
		
		// リセット(デンドー君用の簡易リセット)
		public void  ResetDendouSweets ()
		{
			// Matches ResetSweets, except that it also clears MakingForm.eraseDendouSweets_ and
			// leaves GameForm.drawRealTimeData_ untouched.
			if (haveMaterial_.Size() > 0) {
				for (int i = 0; i < haveMaterial_.Size(); i++) {
					Material.huttobiNow_ = false;
				}
			}
			haveMaterial_.RemoveAllElements ();
			
			for (int i = 0; i < haveMaterial_.Size(); i++) {
				if(i == 0) {
					haveMaterial_.AddElement(new Material(3));
				} else {
					haveMaterial_.AddElement(new Material(random_.NextInt(7)));
				}
			}
			
			//統計
			GetInstance().appearance_ = 0;
			GetInstance().taste_ = 0;
			GetInstance().flavor_ = 0;
			
			GetInstance().appearanceMag_ = 0;
			GetInstance().tasteMag_ = 0;
			GetInstance().flavorMag_ = 0;
			
			GetInstance().finalAppearance_ = 0;
			GetInstance().finalTaste_ = 0;
			GetInstance().finalFlavor_ = 0;
			
			//デンドー君が消すフラグを建てたらtrue
			MakingForm.eraseDendouSweets_ = false;
			
			//食材原価
			foodCost_ = 0;
			
			//さらとかメダルとか
			for(int i = 0;i < NowComboKindAll_.Length; i++)
			{
				NowComboKindAll_[i] = -1;
			}
			
			//コンボ表示
			for(int i = 0;i < haveCombo_.Length;i++) {
				haveCombo_[i] = 0;
			}
			
			OverHeight_ = 0;
			
			//チャンスモード0
			MakingForm.chance_ = 0;
			MakingForm.chanceMode_ = false;
			MakingForm.redFlash_ = false;
			MakingForm.okashiSetWait_ = false;
			MakingForm.okashiSetWaitAdvance_ = false;
			MakingForm.selectCategory_ = 0;
			MakingForm.first_init = true;

			infoNow_ = false;
			MakingForm.costNow_ = 0;
			
			huttobiflag_ = true;
			MakingForm.mainOkashiUse = false;
			MakingForm.listDishNow_ = 0;
			MakingForm.select_ = 0;
			
			MakingForm.statusUpDrawTime_ = 0;
			
			MakingForm.nehudaTerminal_ = 0;
			MakingForm.nehudaChanging_ = 0;
			MakingForm.nehudaPlusAmount_ = 0;
			MakingForm.nehudaChangeFrame_ = 0;
			
			MakingForm.nowSauceWaitTime_ = 0;
			MakingForm.nowDrawSauceBox_ = false;
			MakingForm.nowSauceTimeEla_ = 0;
			
			MakingForm.newRecord_app = false;
			MakingForm.newRecord_tas = false;
			MakingForm.newRecord_fla = false;
		}

		// コピー
		public void  CopySweets (Sweets target)
		{
			// Overwrites target's scalar fields with this object's values. Reference fields such
			// as friendSweets_ and haveOrder_ are assigned, not rebuilt.
			target.name_ = name_;
			target.sweet_ = sweet_;
			target.appearance_ = appearance_;
			target.taste_ = taste_;
			target.appearanceBoost_ = appearanceBoost_;
			target.tasteBoost_ = tasteBoost_;
			target.flavorBoost_ = flavorBoost_;
			target.finalAppearance_ = finalAppearance_;
			target.finalTaste_ = finalTaste_;
			target.finalFlavor_ = finalFlavor_;
			
			target.defaultPrice_ = defaultPrice_;
			target.calory_ = calory_;
			target.okashi_ = okashi_;
			target.temperature_ = temperature_;
			target.imageColor_ = imageColor_;
			
			target.sellPrice_ = sellPrice_;
			target.okashiKind_ = okashiKind_;
			target.foodCost_ = foodCost_;
			
			target.flavor_ = flavor_;
			target.tex_ = tex_;
			target.recipeAvailable_ = recipeAvailable_;

			target.colorR_ = colorR_;
			target.colorG_ = colorG_;
			target.colorB_ = colorB_;
			target.colorY_ = colorY_;
			target.colorP_ = colorP_;
			target.colorK_ = colorK_;
			target.colorW_ = colorW_;
			
			target.fruit_ = fruit_;
			target.chocolate_ = chocolate_;
			target.cream_ = cream_;
			target.sellingNow_ = sellingNow_; 
			target.recipeId_ = recipeId_;

			target.trendBoostMonth_1 = trendBoostMonth_1;
			target.trendBoostMonth_2 = trendBoostMonth_2;
			target.trendBoostMonth_3 = trendBoostMonth_3;
			target.trendBoostMonth_4 = trendBoostMonth_4;
			target.trendBoostMonth_5 = trendBoostMonth_5;
			target.trendBoostMonth_6 = trendBoostMonth_6;
			target.trendBoostMonth_7 = trendBoostMonth_7;
			target.trendBoostMonth_8 = trendBoostMonth_8;
			target.trendBoostMonth_9 = trendBoostMonth_9;
			target.trendBoostMonth_10 = trendBoostMonth_10;
			target.trendBoostMonth_11 = trendBoostMonth_11;
			target.trendBoostMonth_12 = trendBoostMonth_12;
			
			target.popChild_man_ = popChild_man_;
			target.popChild_woman_ = popChild_woman_;
			target.popYoung_man_ = popYoung_man_;
			target.popYoung_woman_ = popYoung_woman_;
			target.popElder_man_ = popElder_man_;
			target.popElder_woman_ = popElder_woman_;
			
			target.mostHeight_ = mostHeight_;
			target.bonusAppearance_ = bonusAppearance_;
			target.bonusTaste_ = bonusTaste_;
			target.bonusSellPrice_ = bonusSellPrice_;
			target.bonusFlavor_ = bonusFlavor_;
			target.bonusPop_ = bonusPop_;
			target.totalSellAmount_ = totalSellAmount_;
			target.totalSellMoney_ = totalSellMoney_;
			target.month_ela = month_ela;
			target.calory_over = calory_over;
			target.calory_over_amount = calory_over_amount;
			target.kyoukaAmount_ = kyoukaAmount_;
			target.kyoukaAmountVolume_ = kyoukaAmountVolume_;
			target.kyoukaAmountTaste_ = kyoukaAmountTaste_;
			target.kyoukaAmountFlavor_ = kyoukaAmountFlavor_;
			target.kyoukaAmountSweet_ = kyoukaAmountSweet_;
			target.kyoukaAmountTex_ = kyoukaAmountTex_;
			target.kyoukaAmountTemper_ = kyoukaAmountTemper_;
						
			target.friendSweets_ = friendSweets_;
			target.friendName_ = friendName_;
			target.friendShopName_ = friendShopName_;
			
			target.haveOrder_ = haveOrder_;

			// Each material is copied through CopyMaterial into a new Material, so the two lists
			// do not share Material objects.
			target.haveMaterial_.RemoveAllElements();
			
			for(int i = 0;i < haveMaterial_.Size();i++) {
				Material material = new Material();
				((Material)haveMaterial_.ElementAt(i)).CopyMaterial(material);				
				target.haveMaterial_.AddElement(material);
			}
			
			for(int i = 0;i < haveCombo_.Length;i++) {
				// Only non-zero entries are copied. A target entry stays as it was wherever this
				// object holds 0, so the result is a merge. target.haveCombo_ must be at least as
				// long as this array.
				if(haveCombo_[i] != 0) {
					target.haveCombo_[i] = haveCombo_[i];
				}
			}
		}
		
		// 重力MAX
		public void GravityMax()
		{
			// Moves every material 9999 down in y_.
			for(int i = 0;i < haveMaterial_.Size();i++) {
				((Material)haveMaterial_.ElementAt(i)).y_ += 9999; 
			}
		}

		// 甘さ
		public void CulcSweet ()
		{
			// Applies production skill 0, because firstBoot is false.
			CulcSweet(false);
		}
		
		public void CulcSweet (bool firstBoot)
		{
			// Sums sweet_ over all materials and adds skill 0 once per material after index 0.
			// Example: sweet_ values 2, 3 and 1 with a skill of +1 give 6 + 2 = 8.
			sweet_ = 0;

			for(int i = 0;i < haveMaterial_.Size();i++) {
				Material material = (Material)haveMaterial_.ElementAt(i);

				sweet_ += material.sweet_;
				if(!firstBoot)
				{
					if(i > 0) //工程スキルを認識(コア以外がデコ)
					{
						sweet_ += MakingForm.GetProductionSkillAffect(0);
					}
				}

			}
		}
		
		// 温度
		public void CulcTemperature ()
		{
			// Applies production skill 3, because firstBoot is false.
			CulcTemperature (false);
		}
		
		public void CulcTemperature (bool firstBoot)
		{
			// Genre 4 materials add no temperature_, yet after index 0 each material, genre 4
			// included, still adds skill 3.
			temperature_ = 0;

			for(int i = 0;i < haveMaterial_.Size();i++) {
				Material material = (Material)haveMaterial_.ElementAt(i);

				//デザートじゃない場合
				if(material.genre_ != 4)
					temperature_ += material.temperature_;

				if(!firstBoot){
					if(i > 0) //工程スキルを認識(コア以外がデコ
					{
						temperature_ += MakingForm.GetProductionSkillAffect(3);
					}
				}
			}
			
			// With zero or one material the result is 0. Otherwise the integer sum is divided by
			// the count minus one. Example: temperatures 0, 10 and 5 with no skill give 15 / 2 =
			// 7.
			if(haveMaterial_.Size() - 1 <= 0) {
				temperature_ = 0;
			} else {
				//デザートが増えると温度が下がってしまうから下での取得
				temperature_ /= haveMaterial_.Size() - 1; 
			}
		}
		
		public void  CulcFoodCost ()
		{
		}
		
		// 食感
		public void  CulcTex ()
		{
			// Forwards to the bool overload with firstBoot false, like the other parameterless
			// overloads.
			CulcTex (false);
		}
	}
}
