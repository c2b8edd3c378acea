/*
 * Scores topping combos on a stacked dessert. Each material in haveMaterial_ that is not yet
 * marked checkedComp_ is compared with the materials below it. Each matching pair rule adds a
 * COMBO_PARA row, scaled by chanceBonus, onto that material's appearanceMag_, tasteMag_ and
 * flavorMag_. Some rules look only at the entry directly below, others at every lower entry, and a
 * repeated image or two adjacent genre 2 entries zero the magnitudes instead. With culkNow_ false
 * the pass also flags the partner's bonus icon, sets haveCombo_ and records the combo in the
 * static GameForm.discoverComboList_; with culkNow_ true it only computes.
 */
namespace data
{

	using GameForm = form.GameForm;

	public partial class Sweets
	{
		// <param name="culkNow_">calcing for dish.</param>
		// <param name="testOutput"> for test command.</param>
		// <returns>combo parameter</returns>
		public int CheckDecolateComp(bool culkNow_, bool testOutput, Material material)
		{
			// Holds the sum of the three magnitudes of the last entry scored in this call. It
			// stays 0 when every entry was already checked, and it is what the method returns.
			int comboMag = 0;
			// These four ids end the call with 0 before any entry is scored or marked, so no
			// magnitudes change and no flags are set. The material argument is used for nothing
			// else in the method.
			if (material.id_ == 31 || material.id_ == 32 || material.id_ == 76 || material.id_ == 33)
			{
				return 0;
			}
		// トッピングのコンポ判定。
			for (int loopB = 0; loopB < haveMaterial_.Size(); loopB++)
			{
				data.Material currentMaterial = (data.Material)haveMaterial_.ElementAt(loopB);
			// コンポの２回目の判定を防ぐため
				if (!currentMaterial.checkedComp_)
				{
					// loopC walks from loopB down to 1. Rules that read loopC - 1 therefore
					// compare the current entry with every lower entry in turn, while rules
					// guarded by loopC == loopB fire only on the first pass, against the entry
					// directly below. For loopB 0 this loop never runs, so the bottom entry is
					// only marked checked. Example: loopB 3 gives passes 3, 2 and 1, pairing with
					// indices 2, 1 and 0.
					for (int loopC = loopB; loopC > 0; loopC--)
					{
						int loopGager = 0;
						// loopGager depends only on loopB, never on loopC, so the two
						// disqualifying checks below give the same answer on every pass. They
						// either fire on the first pass, before any bonus is added, or never.
						loopGager = loopB - 1;
					// 塗りがサイズ「無し」だったらスキップ
						if (((Material)haveMaterial_.ElementAt(loopGager)).size_ == 0)
						{
							// Walks down past entries whose size_ is 0 to the nearest sized entry
							// below. Example: sizes 2, 0, 0 at indices 0 to 2 under the current
							// entry at index 3 leave loopGager at 0.
							while (((Material)haveMaterial_.ElementAt(loopGager)).size_ == 0)
							{
								loopGager--;

								if (loopGager < 0)
								{
									break;
								}
							}
						}
						// A matching imgId_ sets all three magnitudes to 0 rather than reducing
						// them, and break ends the passes so no rule below adds to this entry.
						if (currentMaterial.imgId_ == ((Material)haveMaterial_.ElementAt(loopGager)).imgId_)
						{
							currentMaterial.appearanceMag_ = 0;
							currentMaterial.tasteMag_ = 0;
							currentMaterial.flavorMag_ = 0;
							break;
						}
						else if (currentMaterial.genre_ == 2 && ((Material)haveMaterial_.ElementAt(loopB - 1)).genre_ == 2)
						{
							currentMaterial.appearanceMag_ = 0;
							currentMaterial.tasteMag_ = 0;
							currentMaterial.flavorMag_ = 0;
							break;
						}
						else
						{
							// chanceBonus is a field. When culkNow_ is true it is forced to 1
							// here; otherwise every bonus below is scaled by whatever value it
							// already holds.
							if (culkNow_)
							{
								chanceBonus = 1;
							}
						// 果物×果物
							if (currentMaterial.fruit_ > 0 && ((Material)haveMaterial_.ElementAt(loopC - 1)).fruit_ > 0)
							{
								// Each rule adds the three columns of one COMBO_PARA row, in
								// appearance, taste, flavor order, times chanceBonus. Fruit pairs
								// use loopC - 1, so a fruit on top of three fruits gains this row
								// three times.
								currentMaterial.appearanceMag_ += COMBO_PARA[0][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[0][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[0][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									// haveCombo_ is only set in the non-calc path, and nothing in
									// this method clears it, so the flag stays once any entry
									// earns the combo.
									haveCombo_[0] = 1;
									GameForm.discoverComboList_[0] = true;
								}
							}
						// シロップ×粉
							if (loopC == loopB && currentMaterial.genre_ == 2 && ((Material)haveMaterial_.ElementAt(loopB - 1)).genre_ == 4)
							{
								// First pass only: a genre 2 entry directly on a genre 4 entry.
								currentMaterial.appearanceMag_ += COMBO_PARA[2][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[2][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[2][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[2] = 1;
									GameForm.discoverComboList_[2] = true;
								}
							}
						// 甘い粉×甘い粉
							if (currentMaterial.sweet_ >= 1 && ((Material)haveMaterial_.ElementAt(loopC - 1)).sweet_ >= 1)
							{
								// Needs sweet_ of at least 1 on both sides, and is checked against
								// every lower entry.
								currentMaterial.appearanceMag_ += COMBO_PARA[3][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[3][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[3][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[3] = 1;
									GameForm.discoverComboList_[3] = true;
								}
							}
						// 中×大
							if (loopC == loopB && currentMaterial.size_ == 2 && ((Material)haveMaterial_.ElementAt(loopB - 1)).size_ == 3)
							{
								// First pass only: a size 2 entry directly on a size 3 entry.
								currentMaterial.appearanceMag_ += COMBO_PARA[5][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[5][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[5][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[5] = 1;
									GameForm.discoverComboList_[5] = true;
								}
							}
						// 丸×ケーキ
							if (loopC == loopB && currentMaterial.type_ == 1 && ((Material)haveMaterial_.ElementAt(loopB - 1)).type_ == 0)
							{
								// First pass only: a type_ 1 entry directly on a type_ 0 entry.
								currentMaterial.appearanceMag_ += COMBO_PARA[6][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[6][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[6][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[6] = 1;
									GameForm.discoverComboList_[6] = true;
								}
							}
							// Both temperature_ values must be 9 or less and the lower entry must
							// not be genre 4. Because it is checked against every lower entry,
							// each qualifying one adds row 7 again.
							if (currentMaterial.temperature_ <= 9 && ((Material)haveMaterial_.ElementAt(loopC - 1)).temperature_ <= 9 && ((Material)haveMaterial_.ElementAt(loopC - 1)).genre_ != 4)
							{
								currentMaterial.appearanceMag_ += COMBO_PARA[7][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[7][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[7][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[7] = 1;
									GameForm.discoverComboList_[7] = true;
								}
							}
							// Fires only when the entry directly below is the bottom one at index
							// 0 and is a size 3, genre 4 entry, with the current entry size 3 and
							// not genre 4.
							if (loopC == loopB && currentMaterial.size_ == 3 && currentMaterial.genre_ != 4 && ((Material)haveMaterial_.ElementAt(loopB - 1)).size_ == 3 && ((Material)haveMaterial_.ElementAt(loopB - 1)).genre_ == 4 && loopB - 1 == 0)
							{
								currentMaterial.appearanceMag_ += COMBO_PARA[8][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[8][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[8][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[8] = 1;
									GameForm.discoverComboList_[8] = true;
								}
							}
						// サイズ「小」を積んでいったらコンポ
							bool largeMidle = false;
							// Recomputes the nearest sized entry below, skipping size 0 entries as
							// before, for the small-on-middle-on-large check.
							loopGager = loopB - 1;
						// 塗りがサイズ「無し」だったらスキップ
							if (((Material)haveMaterial_.ElementAt(loopGager)).size_ == 0)
							{
								while (((Material)haveMaterial_.ElementAt(loopGager)).size_ == 0)
								{
									loopGager--;

									if (loopGager < 0)
									{
										break;
									}
								}
							}
							if (loopC == loopB && currentMaterial.size_ == 1 && ((Material)haveMaterial_.ElementAt(loopGager)).size_ == 2)
							{
								// Scans down from that size 2 entry toward index 1; a size 3 entry
								// found before any size 1 entry sets largeMidle. Index 0 is never
								// examined. Example: sizes 3, 2 at indices 0 and 1 under a size 1
								// entry give no bonus, while sizes 2, 3, 2 at indices 0 to 2 do,
								// via index 1.
								for (int combLoop = loopGager; combLoop > 0; combLoop--)
								{
									if (((Material)haveMaterial_.ElementAt(combLoop)).size_ == 3)
									{
										largeMidle = true;
									}
									else if (((Material)haveMaterial_.ElementAt(combLoop)).size_ == 1)
									{
										break;
									}
								}
								if (largeMidle)
								{
									currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][0] * chanceBonus;
									currentMaterial.tasteMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][1] * chanceBonus;
									currentMaterial.flavorMag_ += COMBO_PARA[COMBO_LARGE_MIDDLE_SMALL][2] * chanceBonus;
									if (!culkNow_)
									{
										((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_LARGE_MIDDLE_SMALL] = 1;
										GameForm.discoverComboList_[COMBO_LARGE_MIDDLE_SMALL] = true;
									}
								}
							}
						// 同色コンボ 隣に同じ色の素材を置くとコンポ
							if (loopC == loopB && (currentMaterial.colorR_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorR_ > 0 || currentMaterial.colorG_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorG_ > 0 || currentMaterial.colorB_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorB_ > 0 || currentMaterial.colorY_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorY_ > 0 || currentMaterial.colorP_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorP_ > 0 || currentMaterial.colorK_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorK_ > 0 || currentMaterial.colorW_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorW_ > 0))
							{
								// True when any one of the seven color channels is positive on
								// both this entry and the one directly below. One shared channel
								// is enough, and sharing several still adds the row only once.
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_SAME_COLOR][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_SAME_COLOR][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_SAME_COLOR][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_SAME_COLOR] = 1;
									GameForm.discoverComboList_[COMBO_SAME_COLOR] = true;
								}
							}
						// 発光コンボ
							if (loopC == loopB && currentMaterial.colorR_ > 0 && currentMaterial.colorW_ == 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorW_ > 0)
							{
								// An entry with colorR_ set and no colorW_ earns the accent row on
								// a colorW_ entry. Failing that, it earns the row on a colorK_
								// entry when it has no colorK_ itself. The else-if keeps one pair
								// from earning the row twice.
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_COLOR_ACCENT] = 1;
									GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
								}
							}
						// 発光コンボ(rainbow
							else if (loopC == loopB && currentMaterial.colorR_ > 0 && currentMaterial.colorK_ == 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorK_ > 0)
							{
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_COLOR_ACCENT][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_COLOR_ACCENT] = 1;
									GameForm.discoverComboList_[COMBO_COLOR_ACCENT] = true;
								}
							}
						// 保色コンボ 隣の素材と色相環?の関係がお互い保色なら
							if (loopC == loopB && (currentMaterial.colorR_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorG_ > 0 || currentMaterial.colorY_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorP_ > 0 || currentMaterial.colorB_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorY_ > 0 || currentMaterial.colorG_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorR_ > 0 || currentMaterial.colorP_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorY_ > 0 || currentMaterial.colorY_ > 0 && ((Material)haveMaterial_.ElementAt(loopB - 1)).colorB_ > 0))
							{
								// Pairs checked are colorR_ with colorG_, colorY_ with colorP_,
								// and colorB_ with colorY_, in either order, against the entry
								// directly below. Any one pair adds the row once.
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_COLOR_HOSYOKU][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_COLOR_HOSYOKU] = 1;
									GameForm.discoverComboList_[COMBO_COLOR_HOSYOKU] = true;
								}
							}
						// 和の極み 上下が和なら
							if (currentMaterial.wayou_ < 0 && ((Material)haveMaterial_.ElementAt(loopC - 1)).wayou_ < 0)
							{
								// Negative wayou_ on this entry and on the lower entry adds row
								// 15. Failing that, a negative wayou_ on the bottom entry also
								// counts, on every pass. Example: with entries 3 and 0 negative
								// and entries 1 and 2 not, passes 3, 2 and 1 each add row 15,
								// three times in all.
								currentMaterial.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[15] = 1;
									GameForm.discoverComboList_[15] = true;
								}
							}
							else if (currentMaterial.wayou_ < 0 && ((Material)haveMaterial_.ElementAt(0)).wayou_ < 0)
							{
								currentMaterial.appearanceMag_ += COMBO_PARA[15][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[15][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[15][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(0)).bonusIconDraw_ = 15;
									haveCombo_[15] = 1;
									GameForm.discoverComboList_[15] = true;
								}
							}
						// 贅沢アラモード コンポ 果物とアイスをチェックしてコンポ
							bool alamodeDone = false;
							// alamodeDone stops the reverse-order check below from adding the row
							// a second time when both orders match in the same pass.
							if (currentMaterial.fruit_ > 0)
							{
								if (((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 1 || ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 37 || ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 10 || ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 79 || ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 1)
								{
									currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_ALAMODE][0] * chanceBonus;
									currentMaterial.tasteMag_ += COMBO_PARA[COMBO_ALAMODE][1] * chanceBonus;
									currentMaterial.flavorMag_ += COMBO_PARA[COMBO_ALAMODE][2] * chanceBonus;
									if (!culkNow_)
									{
										((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_ALAMODE] = 1;
										GameForm.discoverComboList_[COMBO_ALAMODE] = true;
									}
									alamodeDone = true;
								}
							}
							if (!alamodeDone && ((Material)haveMaterial_.ElementAt(loopC - 1)).fruit_ > 0)
							{
								if (currentMaterial.id_ == 1 || currentMaterial.id_ == 37 || currentMaterial.id_ == 10 || currentMaterial.id_ == 79 || currentMaterial.id_ == 1)
								{
									currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_ALAMODE][0] * chanceBonus;
									currentMaterial.tasteMag_ += COMBO_PARA[COMBO_ALAMODE][1] * chanceBonus;
									currentMaterial.flavorMag_ += COMBO_PARA[COMBO_ALAMODE][2] * chanceBonus;
									if (!culkNow_)
									{
										((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_ALAMODE] = 1;
										GameForm.discoverComboList_[COMBO_ALAMODE] = true;
									}
								}
							}
						// 黄金コンポ 上下の素材が金アメか金アラザンならコンポ
							bool kintokiDone = false;
							// Pairs id 23 with id 84 or 83, in either order, against every lower
							// entry. kintokiDone plays the same role as alamodeDone.
							if (currentMaterial.id_ == 23)
							{
								if (((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 84 || ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 83)
								{
									currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_KINTOKI][0] * chanceBonus;
									currentMaterial.tasteMag_ += COMBO_PARA[COMBO_KINTOKI][1] * chanceBonus;
									currentMaterial.flavorMag_ += COMBO_PARA[COMBO_KINTOKI][2] * chanceBonus;
									if (!culkNow_)
									{
										((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_KINTOKI] = 1;
										GameForm.discoverComboList_[COMBO_KINTOKI] = true;
									}
									kintokiDone = true;
								}
							}
							if (!kintokiDone && ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 23)
							{
								if (currentMaterial.id_ == 84 || currentMaterial.id_ == 83)
								{
									currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_KINTOKI][0] * chanceBonus;
									currentMaterial.tasteMag_ += COMBO_PARA[COMBO_KINTOKI][1] * chanceBonus;
									currentMaterial.flavorMag_ += COMBO_PARA[COMBO_KINTOKI][2] * chanceBonus;
									if (!culkNow_)
									{
										((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
										haveCombo_[COMBO_KINTOKI] = 1;
										GameForm.discoverComboList_[COMBO_KINTOKI] = true;
									}
								}
							}
						// モンブラン コンポ 栗クリーム上なら
							if (currentMaterial.id_ == 64 && ((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 65)
							{
								// id 64 on id 65, or the reverse via the else-if, adds the row at
								// most once per pass.
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_MONBURAN][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_MONBURAN][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_MONBURAN][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_MONBURAN] = 1;
									GameForm.discoverComboList_[COMBO_MONBURAN] = true;
								}
							}
							else if (((Material)haveMaterial_.ElementAt(loopC - 1)).id_ == 64 && currentMaterial.id_ == 65)
							{
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_MONBURAN][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_MONBURAN][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_MONBURAN][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_MONBURAN] = 1;
									GameForm.discoverComboList_[COMBO_MONBURAN] = true;
								}
							}
						// ダブルソフト 上下のソフトが大サイズなら
							if (currentMaterial.genre_ == 1 && currentMaterial.size_ == 3 && ((Material)haveMaterial_.ElementAt(loopC - 1)).genre_ == 1 && ((Material)haveMaterial_.ElementAt(loopC - 1)).size_ == 3)
							{
								// Both entries must be genre 1 and size 3, and the check runs
								// against every lower entry.
								currentMaterial.appearanceMag_ += COMBO_PARA[20][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[20][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[20][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[20] = 1;
									GameForm.discoverComboList_[20] = true;
								}
							}
						// デコシロ コンポ ソフトの後にシロップで
							if (loopC == loopB && currentMaterial.genre_ == 1 && ((Material)haveMaterial_.ElementAt(loopB - 1)).genre_ == 2)
							{
								// First pass only: a genre 1 entry directly on a genre 2 entry.
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_DECOSIRO][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_DECOSIRO][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_DECOSIRO][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopB - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_DECOSIRO] = 1;
									GameForm.discoverComboList_[COMBO_DECOSIRO] = true;
								}
							}
						// 夢が～ 導入部分を作ったリキュールにクリームをコンボで
							if (currentMaterial.tex_ > 1 && ((Material)haveMaterial_.ElementAt(loopC - 1)).tex_ > 0)
							{
								// The thresholds differ by side: this entry needs tex_ above 1,
								// while the lower one only needs tex_ above 0. The next rule
								// mirrors this for negative tex_.
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_TEX_PLUS][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_TEX_PLUS][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_TEX_PLUS][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_TEX_PLUS] = 1;
									GameForm.discoverComboList_[COMBO_TEX_PLUS] = true;
								}
							}
						// なんかトロトロ
							if (currentMaterial.tex_ < -1 && ((Material)haveMaterial_.ElementAt(loopC - 1)).tex_ < 0)
							{
								currentMaterial.appearanceMag_ += COMBO_PARA[COMBO_JUICY][0] * chanceBonus;
								currentMaterial.tasteMag_ += COMBO_PARA[COMBO_JUICY][1] * chanceBonus;
								currentMaterial.flavorMag_ += COMBO_PARA[COMBO_JUICY][2] * chanceBonus;
								if (!culkNow_)
								{
									((Material)haveMaterial_.ElementAt(loopC - 1)).bonusIconDraw_ = 15;
									haveCombo_[COMBO_JUICY] = 1;
									GameForm.discoverComboList_[COMBO_JUICY] = true;
								}
							}
						}
					}
					// Marking happens after all passes, including after a zeroing break. The entry
					// is never rescored, so its magnitudes are not added to again on a later call.
					currentMaterial.checkedComp_ = true;
					// comboMag is overwritten for each entry scored, so the returned value is this
					// sum for the highest-index unchecked entry, not a total over the stack.
					// Example: if entries 2 and 3 are new, only entry 3's sum is returned.
					comboMag = currentMaterial.appearanceMag_ + currentMaterial.tasteMag_ + currentMaterial.flavorMag_;
				}
			}
			return comboMag;
		}
	}
}
