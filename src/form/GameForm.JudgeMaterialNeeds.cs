/*
 * Builds the per-genre lists of ingredients a player may use, and for the judged contest picks
 * ingredients to match what the judges like. CheckAvailableOkashi_Dish fills availDeco_,
 * availSauce_, availMain_ and availDish_ from materialAll_ according to availList_, and
 * SortAvailDish then orders the dish list. For the contest, CulcDendouNeedParamAll zeroes the
 * fifteen den…Need_ counters and adds each judge's liked codes to them through
 * CulcDendouNeedParam. CheckAvailableDendouOkashi then draws random main ingredients, while
 * GetDendouSurvivalAddMaterialId narrows the counters to a single wanted trait. Both finish with
 * SetAllNeedMaterial, which works from those shared counters.
 */
using System;
using main;
using data;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Bubble sort of availDish_ into ascending GetDishMakePoint order. Each pass walks from
		/// the end toward i and swaps neighbours where the earlier one scores higher, so after pass
		/// i the smallest remaining point sits at index i. Equal points are never swapped, so they
		/// keep their relative order. The static temp_material_make holds one element during the
		/// swap.
		/// </summary>
		public static void SortAvailDish()
		{
			for (int i = 0; i < availDish_.Size(); i++)
			{
				for (int j = availDish_.Size() - 1; j > i; j--)
				{
					int pointPre = Material.GetDishMakePoint(((data.Material)availDish_.ElementAt(j - 1)).id_);
					int pointPos = Material.GetDishMakePoint(((data.Material)availDish_.ElementAt(j)).id_);

					if (pointPre > pointPos)
					{
						temp_material_make = (data.Material)availDish_.ElementAt(j - 1);
						availDish_.SetElementAt((data.Material)availDish_.ElementAt(j), j - 1);
						availDish_.SetElementAt(temp_material_make, j);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds all four lists from scratch, so their earlier contents are lost. Each material
		/// flagged in availList_ goes to one list by genre_ (1 deco, 2 sauce, 3 main, 4 dish), and
		/// any other genre is dropped. Only indices below FLAG_YOBI_17 are checked, and availList_
		/// and materialAll_ are read at the same index.
		/// </summary>
		public static void CheckAvailableOkashi_Dish(int dishSize)
		{
			availDeco_.RemoveAllElements();
			availSauce_.RemoveAllElements();
			availMain_.RemoveAllElements();
			availDish_.RemoveAllElements();

			if (dishSize == 3)
			{
				for (int i = 0; i < FLAG_YOBI_17; i++)
				{
					if (availList_[i] == true)
					{
						data.Material tempMaterial = new Material(i);
						tempMaterial = (data.Material)materialAll_.ElementAt(i);
						if (tempMaterial.genre_ == 1)
						{
							availDeco_.AddElement(tempMaterial);
						}
						else if (tempMaterial.genre_ == 2)
						{
							availSauce_.AddElement(tempMaterial);
						}
						else if (tempMaterial.genre_ == 3)
						{
							availMain_.AddElement(tempMaterial);
						}
						else if (tempMaterial.genre_ == 4)
						{
							availDish_.AddElement(tempMaterial);
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < FLAG_YOBI_17; i++)
				{
					if (availList_[i] == true)
					{
						data.Material tempMaterial = new Material(i);
						tempMaterial = (data.Material)materialAll_.ElementAt(i);
						// For any dish size other than 3, sauces and dishes whose size_ is 3 are
						// left out; decorations and mains of size 3 still pass.
						if ((tempMaterial.size_ == 3) && ((tempMaterial.genre_ == 2) || (tempMaterial.genre_ == 4)))
						{
							continue;
						}
						if (tempMaterial.genre_ == 1)
						{
							availDeco_.AddElement(tempMaterial);
						}
						else if (tempMaterial.genre_ == 2)
						{
							availSauce_.AddElement(tempMaterial);
						}
						else if (tempMaterial.genre_ == 3)
						{
							availMain_.AddElement(tempMaterial);
						}
						else if (tempMaterial.genre_ == 4)
						{
							availDish_.AddElement(tempMaterial);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the lists and recomputes the judges' counters. It then fills availMain_ with main
		/// + 2 distinct genre-3 materials picked at random, while availDeco_, availSauce_ and
		/// availDish_ stay empty.
		/// </summary>
		public static void CheckAvailableDendouOkashi(int main, int deco_sauce)
		{
			availDeco_.RemoveAllElements();
			availSauce_.RemoveAllElements();
			availMain_.RemoveAllElements();
			availDish_.RemoveAllElements();

			Material tempMaterial = new Material(0);


			CulcDendouNeedParamAll();

			int num_avail = 0;
			int counter = 0;
			int rnd = 0;
			int materialSize = materialAll_.Size();
			// Holds the materialAll_ indices already picked, so that no material is added twice;
			// -1 marks a free slot.
			int[] flag = new int[10];
			for (int i = 0; i < flag.Length; i++)
			{
				flag[i] = -1;
			}

			rnd = AppData.Random(materialSize);
			// Each pick scans materialAll_ cyclically from a random offset and takes the first
			// eligible entry. Afterwards counter returns to 0 and a fresh offset is drawn. With
			// materialSize 20, rnd 17 and counter 5, tempRnd is 22 and wraps to 2.
			while (num_avail < (main + 2))
			{
				for (; counter < materialSize; counter++)
				{
					int tempRnd = rnd + counter;
					if (tempRnd >= materialSize)
					{
						tempRnd = tempRnd - materialSize;
					}


					if (((data.Material)materialAll_.ElementAt(tempRnd)).genre_ == 3)
					{
						// Entries with id_ 0 or an empty name_ are never picked.
						if (((data.Material)materialAll_.ElementAt(tempRnd)).id_ == 0)
						{
							continue;
						}
						if (((data.Material)materialAll_.ElementAt(tempRnd)).name_ == string.Empty)
						{
							continue;
						}

						bool flagExist = false;
						for (int i = 0; i < flag.Length; i++)
						{
							if (flag[i] == tempRnd)
							{
								flagExist = true;
								break;
							}
						}

						if (flagExist == true)
						{
							continue;
						}
						else
						{
							for (int i = 0; i < flag.Length; i++)
							{
								if (flag[i] == -1)
								{
									flag[i] = tempRnd;
									break;
								}
							}
						}


						availMain_.AddElement((data.Material)materialAll_.ElementAt(tempRnd));

						num_avail++;
						counter = 0;
						rnd = AppData.Random(materialSize);
						break;
					}

				}
			}

			// Runs with nowAddMaterialToReserv_ left as it is, unlike the survival path, which
			// sets it to true for this call.
			SetAllNeedMaterial();
		}

		/// <summary>
		/// Zeroes the counters, then adds the liked codes of judges 1 through dendouJudgeMax_. With
		/// a judge count outside 1 to 5, every counter stays 0.
		/// </summary>
		public static void CulcDendouNeedParamAll()
		{
			GameForm.InitDendouNeedParam();
			if (MakingForm.dendouJudgeMax_ == 1)
			{
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge1_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 2)
			{
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge2_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 3)
			{
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge2_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge3_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 4)
			{
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge2_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge3_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge4_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 5)
			{
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge2_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge3_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge4_like);
				GameForm.CulcDendouNeedParam(MakingForm.dendouJudge5_like);
			}
		}

		/// <summary>
		/// Picks one trait the first judge likes and reserves material for that trait alone.
		/// </summary>
		public static int GetDendouSurvivalAddMaterialId()
		{
			int rtn = 0;
			int i = 0;

			for (i = 0; i < survivalSeekNow_.Length; i++)
			{
				survivalSeekNow_[i] = 0;
			}
			// Adds judge 1's likes on top of whatever the counters already hold, since
			// InitDendouNeedParam is not called here.
			GameForm.CulcDendouNeedParam(MakingForm.dendouJudge1_like);
			int startPosition = main.AppData.Random(15);
			survivalSeekNow_[0] = GameForm.denChocoNeed_;
			survivalSeekNow_[1] = GameForm.denFruitNeed_;
			survivalSeekNow_[2] = GameForm.denHeightNeed_;
			survivalSeekNow_[3] = GameForm.denWahuuNeed_;
			survivalSeekNow_[4] = GameForm.denSweetNeed_;
			survivalSeekNow_[5] = GameForm.denTexHardNeed_;
			survivalSeekNow_[6] = GameForm.denTexSoftNeed_;
			survivalSeekNow_[7] = GameForm.denColorNeed_;
			survivalSeekNow_[8] = GameForm.denBitterNeed_;
			survivalSeekNow_[9] = GameForm.denCreamNeed_;
			survivalSeekNow_[10] = GameForm.denHotNeed_;
			survivalSeekNow_[11] = GameForm.denColdNeed_;
			survivalSeekNow_[12] = GameForm.denRichNeed_;
			survivalSeekNow_[13] = GameForm.denGorgeousNeed_;
			survivalSeekNow_[14] = GameForm.denSimpleNeed_;

			int flag = 0;

			// Scans cyclically from the random start for the first positive count. If the start is
			// 13 and only index 4 is positive, pos runs 13, 14, 0 and on up to 4, and flag becomes
			// 4. When no count is positive, flag stays 0.
			for (i = 0; i < survivalSeekNow_.Length; i++)
			{
				int pos = startPosition + i;
				if (pos >= 15)
				{
					pos -= 15;
				}
				if (survivalSeekNow_[pos] > 0)
				{
					flag = pos;
					break;
				}
			}

			// Clears every count except the chosen one, which keeps its value.
			for (i = 0; i < survivalSeekNow_.Length; i++)
			{
				if (flag == i)
				{
					continue;
				}
				survivalSeekNow_[i] = 0;
			}

			SetTempAddMaterial(survivalSeekNow_);
			// The flag is raised only for this SetAllNeedMaterial call and lowered right after.
			nowAddMaterialToReserv_ = true;
			SetAllNeedMaterial();
			nowAddMaterialToReserv_ = false;


			// rtn is never assigned after its declaration, so the result is always 0.
			return rtn;
		}

		/// <summary>
		/// Copies survivalSeekNow_ back into the counters, index by index, in the same order
		/// GetDendouSurvivalAddMaterialId used to fill it.
		/// </summary>
		public static void SetTempAddMaterial(int[] tempAdd)
		{
			GameForm.denChocoNeed_ = survivalSeekNow_[0];
			GameForm.denFruitNeed_ = survivalSeekNow_[1];
			GameForm.denHeightNeed_ = survivalSeekNow_[2];
			GameForm.denWahuuNeed_ = survivalSeekNow_[3];
			GameForm.denSweetNeed_ = survivalSeekNow_[4];
			GameForm.denTexHardNeed_ = survivalSeekNow_[5];
			GameForm.denTexSoftNeed_ = survivalSeekNow_[6];
			GameForm.denColorNeed_ = survivalSeekNow_[7];
			GameForm.denBitterNeed_ = survivalSeekNow_[8];
			GameForm.denCreamNeed_ = survivalSeekNow_[9];
			GameForm.denHotNeed_ = survivalSeekNow_[10];
			GameForm.denColdNeed_ = survivalSeekNow_[11];
			GameForm.denRichNeed_ = survivalSeekNow_[12];
			GameForm.denGorgeousNeed_ = survivalSeekNow_[13];
			GameForm.denSimpleNeed_ = survivalSeekNow_[14];
		}

		/// <summary>
		/// Counts only the first four entries of need, so the array must hold at least four. Each
		/// code adds one to its counter. Codes 7 and 15 both raise denSimpleNeed_, and any code
		/// outside 0 to 15 is ignored. Counts accumulate across calls until InitDendouNeedParam
		/// resets them.
		/// </summary>
		public static void CulcDendouNeedParam(int[] need)
		{
			for (int i = 0; i < 4; i++)
			{
				if (need[i] == 1)
				{
					GameForm.denChocoNeed_++;
				}
				else if (need[i] == 3)
				{
					GameForm.denTexHardNeed_++;
				}
				else if (need[i] == 2)
				{
					GameForm.denTexSoftNeed_++;
				}
				else if (need[i] == 0)
				{
					GameForm.denSweetNeed_++;
				}
				else if (need[i] == 4)
				{
					GameForm.denWahuuNeed_++;
				}
				else if (need[i] == 5)
				{
					GameForm.denHeightNeed_++;
				}
				else if (need[i] == 6)
				{
					GameForm.denFruitNeed_++;
				}
				else if (need[i] == 8)
				{
					GameForm.denBitterNeed_++;
				}
				else if (need[i] == 9)
				{
					GameForm.denCreamNeed_++;
				}
				else if (need[i] == 10)
				{
					GameForm.denHotNeed_++;
				}
				else if (need[i] == 11)
				{
					GameForm.denColdNeed_++;
				}
				else if (need[i] == 12)
				{
					GameForm.denRichNeed_++;
				}
				else if (need[i] == 13)
				{
					GameForm.denColorNeed_++;
				}
				else if (need[i] == 14)
				{
					GameForm.denGorgeousNeed_++;
				}
				else if (need[i] == 15)
				{
					GameForm.denSimpleNeed_++;
				}
                else if (need[i] == 7)
                {
                    GameForm.denSimpleNeed_++;
                }
			}
		}

		/// <summary>
		/// Zeroes all fifteen counters; CulcDendouNeedParamAll calls this before adding any judge's
		/// likes.
		/// </summary>
		public static void InitDendouNeedParam()
		{
			GameForm.denChocoNeed_ = 0;
			GameForm.denFruitNeed_ = 0;
			GameForm.denHeightNeed_ = 0;
			GameForm.denWahuuNeed_ = 0;
			GameForm.denSweetNeed_ = 0;
			GameForm.denTexHardNeed_ = 0;
			GameForm.denColorNeed_ = 0;
			GameForm.denBitterNeed_ = 0;
			GameForm.denCreamNeed_ = 0;
			GameForm.denHotNeed_ = 0;
			GameForm.denColdNeed_ = 0;
			GameForm.denRichNeed_ = 0;
			GameForm.denGorgeousNeed_ = 0;
			GameForm.denSimpleNeed_ = 0;
			GameForm.denTexSoftNeed_ = 0;
		}
	}
}
