/*
 * Scores the stacking combos of the materials held in haveMaterial_, testing only the one combo
 * rule that targetComp selects. Each material not yet flagged checkedComp_ is compared with the
 * materials beneath it: some rules look only at the nearest one, others at every earlier one. Each
 * match adds one COMBO_PARA row, times the chanceBonus field, to the material's appearance, taste
 * and flavor magnitudes, and sets flash_ on it and, for most rules, on its partner. When culkNow_
 * is false a match is also recorded in haveCombo_, form.GameForm.discoverComboList_ and the
 * partner's bonusIconDraw_.
 */
using UnityEngine;

namespace data
{
	//お菓子
	public partial class Sweets
	{
		//同席ボーナスのチェック
		public int CheckTargetDecolateComp(bool culkNow_, bool testOutput, data.Material material, int targetComp)
		{
			// Holds the magnitude sum of the material processed last in this call, not a running
			// total; it stays 0 when every material was already flagged.
			int totalBonusnum = 0;
			// These four material ids end the check at once with 0, before any magnitude is
			// cleared or any material is flagged.
			if (material.id_ == 31 || material.id_ == 32 || material.id_ == 76 || material.id_ == 33)
			{
				return 0;
			}
			// Index 0 never enters the partner loop below because k starts at 0 and the loop needs
			// k > 0, so the bottom material always ends with zero magnitudes.
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				data.Material ms = (data.Material)haveMaterial_.ElementAt(i);
				// The three magnitudes are cleared for every entry, including ones already flagged
				// checkedComp_, which are then not scored again in this call.
				ms.appearanceMag_ = 0;
				ms.tasteMag_ = 0;
				ms.flavorMag_ = 0;
				if (ms.checkedComp_ == false)
				{
					// k runs from i down to 1, so k - 1 visits every earlier index down to 0.
					// Rules guarded by k == i only compare with index i - 1 and can add once. The
					// other rules add once per matching earlier material, so with fruit at indices
					// 0, 1 and 2, material 2 gets COMBO_PARA[0] twice.
					for (int k = i; k > 0; k--)
					{
						int behindIndex = 0;
						// behindIndex is taken from i - 1 rather than k - 1, so this lookup and
						// the two guards after it give the same answer on every pass of k, and any
						// break they cause happens on the first pass.
						behindIndex = i - 1;
						if ((((data.Material)haveMaterial_.ElementAt(behindIndex)).size_ == 0))
						{
							// Steps down past entries whose size_ is 0 so the comparison is made
							// with the nearest sized material below.
							while ((((data.Material)haveMaterial_.ElementAt(behindIndex)).size_ == 0))
							{
								behindIndex--;
								if (behindIndex < 0)
								{
									break;
								}
							}
						}
						// A material with the same imgId_ as the one found below it gets no combo
						// at all; the break leaves the partner loop with the magnitudes at zero.
						if (ms.imgId_ == ((data.Material)haveMaterial_.ElementAt(behindIndex)).imgId_)
						{
							ms.appearanceMag_ = 0;
							ms.tasteMag_ = 0;
							ms.flavorMag_ = 0;
							break;
						}
						if (ms.genre_ == 2 && ((data.Material)haveMaterial_.ElementAt(i - 1)).genre_ == 2)
						{
							//クレクレの重複防止用の分岐
							ms.appearanceMag_ = 0;
							ms.tasteMag_ = 0;
							ms.flavorMag_ = 0;
							break;
						}
						// On a culkNow_ pass the multiplier is forced to 1; otherwise whatever
						// value the chanceBonus field already holds scales every bonus below.
						if (culkNow_)
						{
							chanceBonus = 1;
						}
						// Stacking rule; it sets flash_ only on the current material, while the
						// partner only gets its bonusIconDraw_ mark.
						if (targetComp == 0 && ms.fruit_ > 0 && ((data.Material)haveMaterial_.ElementAt(k - 1)).fruit_ > 0)
						{
							//連続果物ボーナス
							ms.appearanceMag_ += COMBO_PARA[0][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[0][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[0][2] * chanceBonus;
							ms.flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
								haveCombo_[0] = 1;
								form.GameForm.discoverComboList_[0] = true;
							}
						}
						// Adjacent-only rule: a genre 2 material placed directly on a genre 4 one.
						if (k == i && targetComp == 2 && ms.genre_ == 2 && ((data.Material)haveMaterial_.ElementAt(i - 1)).genre_ == 4)
						{
							//層ボーナス
							ms.appearanceMag_ += COMBO_PARA[2][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[2][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[2][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[2] = 1;
								form.GameForm.discoverComboList_[2] = true;
							}
						}
						// Stacking rule: both the current material and the compared one need
						// sweet_ of at least 1.
						if (targetComp == 3 && ms.sweet_ >= 1 && ((data.Material)haveMaterial_.ElementAt(k - 1)).sweet_ >= 1)
						{
							//甘く連続
							ms.appearanceMag_ += COMBO_PARA[3][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[3][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[3][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
								haveCombo_[3] = 1;
								form.GameForm.discoverComboList_[3] = true;
							}
						}
						// Adjacent-only rule: size_ 2 placed directly on size_ 3.
						if (k == i && targetComp == 5 && ms.size_ == 2 && ((data.Material)haveMaterial_.ElementAt(i - 1)).size_ == 3)
						{
							//大小セット
							ms.appearanceMag_ += COMBO_PARA[5][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[5][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[5][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[5] = 1;
								form.GameForm.discoverComboList_[5] = true;
							}
						}
						// Adjacent-only rule: type_ 1 placed directly on type_ 0.
						if (k == i && targetComp == 6 && ms.type_ == 1 && ((data.Material)haveMaterial_.ElementAt(i - 1)).type_ == 0)
						{
							//豆乳ボーナス
							ms.appearanceMag_ += COMBO_PARA[6][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[6][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[6][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[6] = 1;
								form.GameForm.discoverComboList_[6] = true;
							}
						}
						// Stacking rule: both temperatures must be 9 or less, and a genre 4
						// material below never counts as a partner.
						if (targetComp == 7 && ms.temperature_ <= 9 && ((data.Material)haveMaterial_.ElementAt(k - 1)).temperature_ <= 9 && ((data.Material)haveMaterial_.ElementAt(k - 1)).genre_ != 4)
						{
							//温度低
							ms.appearanceMag_ += COMBO_PARA[7][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[7][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[7][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
								haveCombo_[7] = 1;
								form.GameForm.discoverComboList_[7] = true;
							}
						}
						// The i - 1 == 0 test limits this rule to the material at index 1 sitting
						// on the bottom entry, which must be genre 4 with size_ 3.
						if (k == i && targetComp == 8 && ms.size_ == 3 && ms.genre_ != 4 && ((data.Material)haveMaterial_.ElementAt(i - 1)).size_ == 3 && ((data.Material)haveMaterial_.ElementAt(i - 1)).genre_ == 4 && i - 1 == 0)
						{
							//器
							ms.appearanceMag_ += COMBO_PARA[8][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[8][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[8][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[8] = 1;
								form.GameForm.discoverComboList_[8] = true;
							}
						}
						bool check;
						// Uses its own size_-skipping lookup from i - 1, so the size_ 2 partner is
						// the nearest sized material below, not necessarily index i - 1.
						if (k == i && targetComp == COMBO_LARGE_MIDDLE_SMALL)
						{
							//大中小
							behindIndex = i - 1;
							if ((((data.Material)haveMaterial_.ElementAt(behindIndex)).size_ == 0))
							{
								while ((((data.Material)haveMaterial_.ElementAt(behindIndex)).size_ == 0))
								{
									behindIndex--;
									if (behindIndex < 0)
									{
										break;
									}
								}
							}
							check = false;
							if (ms.size_ == 1 && ((data.Material)haveMaterial_.ElementAt(behindIndex)).size_ == 2)
							{
								// Scans downward from the size_ 2 partner and sets check when a
								// size_ 3 entry comes before any size_ 1 entry. Index 0 is never
								// examined because the loop needs n > 0: sizes 9,3,2,1 at indices
								// 0 to 3 match through index 1, but sizes 3,2,1 do not.
								for (int n = behindIndex; n > 0; n--)
								{
									if (((data.Material)haveMaterial_.ElementAt(n)).size_ == 3)
									{
										check = true;
									}
									else if (((data.Material)haveMaterial_.ElementAt(n)).size_ == 1)
									{
										break;
									}
								}
								if (check)
								{
									ms.appearanceMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][0] * chanceBonus;
									ms.tasteMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][1] * chanceBonus;
									ms.flavorMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][2] * chanceBonus;
									// Only the current material flashes for this rule.
									ms.flash_ = 20;
									// The icon mark goes to index i - 1 even when the size_ 2
									// partner was found further down.
									if (culkNow_ == false)
									{
										((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_LARGE_MIDDLE_SMALL] = 1;
										form.GameForm.discoverComboList_[COMBO_LARGE_MIDDLE_SMALL] = true;
									}
								}
							}
						}
						// Adjacent-only rule: matches when any of the seven color channels is
						// positive in both the current material and the one at i - 1.
						if (k == i && targetComp == COMBO_SAME_COLOR)
						{
							//同系色重ね
							if (ms.colorR_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorR_ > 0 || ms.colorG_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorG_ > 0 || ms.colorB_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorB_ > 0 || ms.colorY_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorY_ > 0 || ms.colorP_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorP_ > 0 || ms.colorK_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorK_ > 0 || ms.colorW_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorW_ > 0)
							{
								ms.appearanceMag_ += COMBO_PARA[COMBO_SAME_COLOR][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[COMBO_SAME_COLOR][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[COMBO_SAME_COLOR][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_SAME_COLOR] = 1;
									form.GameForm.discoverComboList_[COMBO_SAME_COLOR] = true;
								}
							}
						}
						// Adjacent-only rule: a red material with no white placed on a white one,
						// or else a red material with no black placed on a black one. Because of
						// the else-if, the bonus is added at most once.
						if (k == i && targetComp == COMBO_COLOR_ACCENT)
						{
							//見た目アクセント
							if (ms.colorR_ > 0 && ms.colorW_ == 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorW_ > 0)
							{
								ms.appearanceMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_COLOR_ACCENT] = 1;
									form.GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
								}
							}
							else if (ms.colorR_ > 0 && ms.colorK_ == 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorK_ > 0)
							{
								ms.appearanceMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_COLOR_ACCENT] = 1;
									form.GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
								}
							}
						}
						// Adjacent-only rule over the color pairs red/green, yellow/purple and
						// blue/yellow, in either order between the current material and the one
						// below.
						if (k == i && targetComp == COMBO_COLOR_HOSYOKU)
						{
							//補色
							if (ms.colorR_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorG_ > 0 || ms.colorY_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorP_ > 0 || ms.colorB_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorY_ > 0 || ms.colorG_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorR_ > 0 || ms.colorP_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorY_ > 0 || ms.colorY_ > 0 && ((data.Material)haveMaterial_.ElementAt(i - 1)).colorB_ > 0)
							{
								ms.appearanceMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_COLOR_HOSYOKU] = 1;
									form.GameForm.discoverComboList_[COMBO_COLOR_HOSYOKU] = true;
								}
							}
						}
						// Stacking rule. When the compared material does not match, the bottom
						// entry at index 0 is tested instead, so this can add on every pass of k.
						// For a negative wayou_ at index 3 and index 0 with positive values at 1
						// and 2, passes k = 3, 2 and 1 each add, giving three times
						// COMBO_PARA[15].
						if (targetComp == 15)
						{
							//和洋コンボ
							if (ms.wayou_ < 0 && ((data.Material)haveMaterial_.ElementAt(k - 1)).wayou_ < 0)
							{
								ms.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
									haveCombo_[15] = 1;
									form.GameForm.discoverComboList_[15] = true;
								}
							}
							//土台（おもわなかった効果）
							else if (ms.wayou_ < 0 && ((data.Material)haveMaterial_.ElementAt(0)).wayou_ < 0)
							{
								ms.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(0)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(0)).bonusIconDraw_ = 15;
									haveCombo_[15] = 1;
									form.GameForm.discoverComboList_[15] = true;
								}
							}
						}
						// Stacking rule: a fruit together with a material whose id_ is in the
						// listed set, with either one on top.
						if (targetComp == COMBO_ALAMODE)
						{
							//アラモード
							bool matched = false;
							// This branch handles the case where the current material is the
							// fruit.
							if (ms.fruit_ > 0)
							{
								if (((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 1 || ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 37 || ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == COMBO_LARGE_MIDDLE_SMALL || ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 79 || ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 1)
								{
									ms.appearanceMag_ += COMBO_PARA[COMBO_ALAMODE][0] * chanceBonus;
									ms.tasteMag_ += COMBO_PARA[COMBO_ALAMODE][1] * chanceBonus;
									ms.flavorMag_ += COMBO_PARA[COMBO_ALAMODE][2] * chanceBonus;
									ms.flash_ = 20;
									((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
									if (culkNow_ == false)
									{
										((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_ALAMODE] = 1;
										form.GameForm.discoverComboList_[COMBO_ALAMODE] = true;
									}
									matched = true;
								}
							}
							// matched stops the reversed test from adding a second time on the
							// same pass of k.
							if (matched == false && ((data.Material)haveMaterial_.ElementAt(k - 1)).fruit_ > 0)
							{
								if (ms.id_ == 1 || ms.id_ == 37 || ms.id_ == COMBO_LARGE_MIDDLE_SMALL || ms.id_ == 79 || ms.id_ == 1)
								{
									ms.appearanceMag_ += COMBO_PARA[COMBO_ALAMODE][0] * chanceBonus;
									ms.tasteMag_ += COMBO_PARA[COMBO_ALAMODE][1] * chanceBonus;
									ms.flavorMag_ += COMBO_PARA[COMBO_ALAMODE][2] * chanceBonus;
									ms.flash_ = 20;
									((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
									if (culkNow_ == false)
									{
										((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_ALAMODE] = 1;
										form.GameForm.discoverComboList_[COMBO_ALAMODE] = true;
									}
								}
							}
						}
						// Stacking rule pairing id_ equal to COMBO_ALL with id_ 83 or 84, in
						// either order; matched prevents a double add within one pass.
						if (targetComp == COMBO_KINTOKI)
						{
							//きんとき
							bool matched = false;
							if (ms.id_ == COMBO_ALL)
							{
								if (((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 84 || ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 83)
								{
									ms.appearanceMag_ += COMBO_PARA[COMBO_KINTOKI][0] * chanceBonus;
									ms.tasteMag_ += COMBO_PARA[COMBO_KINTOKI][1] * chanceBonus;
									ms.flavorMag_ += COMBO_PARA[COMBO_KINTOKI][2] * chanceBonus;
									ms.flash_ = 20;
									((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
									if (culkNow_ == false)
									{
										((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_KINTOKI] = 1;
										form.GameForm.discoverComboList_[COMBO_KINTOKI] = true;
									}
									matched = true;
								}
							}
							if (matched == false && ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == COMBO_ALL)
							{
								if (ms.id_ == 84 || ms.id_ == 83)
								{
									ms.appearanceMag_ += COMBO_PARA[COMBO_KINTOKI][0] * chanceBonus;
									ms.tasteMag_ += COMBO_PARA[COMBO_KINTOKI][1] * chanceBonus;
									ms.flavorMag_ += COMBO_PARA[COMBO_KINTOKI][2] * chanceBonus;
									ms.flash_ = 20;
									((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
									if (culkNow_ == false)
									{
										((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_KINTOKI] = 1;
										form.GameForm.discoverComboList_[COMBO_KINTOKI] = true;
									}
								}
							}
						}
						// Stacking rule pairing ids 64 and 65 in either order; the else-if means
						// at most one add per pass.
						if (targetComp == COMBO_MONBURAN)
						{
							//モンブラン
							if (ms.id_ == 64 && ((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 65)
							{
								ms.appearanceMag_ += COMBO_PARA[COMBO_MONBURAN][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[COMBO_MONBURAN][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[COMBO_MONBURAN][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_MONBURAN] = 1;
									form.GameForm.discoverComboList_[COMBO_MONBURAN] = true;
								}
							}
							else if ((((data.Material)haveMaterial_.ElementAt(k - 1)).id_ == 64 && ms.id_ == 65))
							{
								ms.appearanceMag_ += COMBO_PARA[COMBO_MONBURAN][0] * chanceBonus;
								ms.tasteMag_ += COMBO_PARA[COMBO_MONBURAN][1] * chanceBonus;
								ms.flavorMag_ += COMBO_PARA[COMBO_MONBURAN][2] * chanceBonus;
								ms.flash_ = 20;
								((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
								if (culkNow_ == false)
								{
									((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_MONBURAN] = 1;
									form.GameForm.discoverComboList_[COMBO_MONBURAN] = true;
								}
							}
						}
						// Stacking rule: both materials must be genre_ 1 with size_ 3.
						if (targetComp == 20 && ms.genre_ == 1 && ms.size_ == 3 && ((data.Material)haveMaterial_.ElementAt(k - 1)).genre_ == 1 && ((data.Material)haveMaterial_.ElementAt(k - 1)).size_ == 3)
						{
							//フルコンデコ
							ms.appearanceMag_ += COMBO_PARA[20][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[20][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[20][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
								haveCombo_[20] = 1;
								form.GameForm.discoverComboList_[20] = true;
							}
						}
						// Adjacent-only rule: a genre 1 material placed directly on a genre 2 one.
						if (k == i && targetComp == COMBO_DECOSIRO && ms.genre_ == 1 && ((data.Material)haveMaterial_.ElementAt(i - 1)).genre_ == 2)
						{
							//デコシロ
							ms.appearanceMag_ += COMBO_PARA[COMBO_DECOSIRO][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[COMBO_DECOSIRO][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[COMBO_DECOSIRO][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(i - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(i - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_DECOSIRO] = 1;
								form.GameForm.discoverComboList_[COMBO_DECOSIRO] = true;
							}
						}
						// Stacking rule: the current material needs tex_ above 1, while the
						// compared one only needs tex_ above 0.
						if (targetComp == COMBO_TEX_PLUS && ms.tex_ > 1 && ((data.Material)haveMaterial_.ElementAt(k - 1)).tex_ > 0)
						{
							//もっちり食感
							ms.appearanceMag_ += COMBO_PARA[COMBO_TEX_PLUS][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[COMBO_TEX_PLUS][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[COMBO_TEX_PLUS][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_TEX_PLUS] = 1;
								form.GameForm.discoverComboList_[COMBO_TEX_PLUS] = true;
							}
						}
						// Stacking rule mirroring the one above on the negative side: tex_ below
						// -1 on top and below 0 for the compared material.
						if (targetComp == COMBO_JUICY && ms.tex_ < -1 && ((data.Material)haveMaterial_.ElementAt(k - 1)).tex_ < 0)
						{
							ms.appearanceMag_ += COMBO_PARA[COMBO_JUICY][0] * chanceBonus;
							ms.tasteMag_ += COMBO_PARA[COMBO_JUICY][1] * chanceBonus;
							ms.flavorMag_ += COMBO_PARA[COMBO_JUICY][2] * chanceBonus;
							ms.flash_ = 20;
							((data.Material)haveMaterial_.ElementAt(k - 1)).flash_ = 20;
							if (culkNow_ == false)
							{
								((data.Material)haveMaterial_.ElementAt(k - 1)).bonusIconDraw_ = 15;
								haveCombo_[COMBO_JUICY] = 1;
								form.GameForm.discoverComboList_[COMBO_JUICY] = true;
							}
						}
					}
					// The flag is set even when a guard broke out early, so later calls leave this
					// material's result at zero instead of retrying.
					ms.checkedComp_ = true;
					// Overwrites the total rather than adding to it, so only the last material
					// processed decides the return value.
					totalBonusnum = ms.appearanceMag_ + ms.tasteMag_ + ms.flavorMag_;
				}
			}
			// Returns 0 when every material was already flagged or the haveMaterial_ list is
			// empty.
			return totalBonusnum;
		}
	}
}
