/*
 * Recomputes a sweet's totals from its material list, writes and reads the sweet as a fixed
 * sequence of binary fields, builds a random name from its materials, draws its color and icon
 * indicators, and scores it against a trend sweet. Deserialize reads the fields in the same order
 * Serialize writes them. It then rebuilds the color, fruit, chocolate and cream totals from the
 * restored materials, since those totals are not in the stream. The two-argument GetTrendBoost
 * turns sweetness and texture bands, image color, okashi kind and a month condition into a score
 * from 1 to 5. Several helpers share one banding: 6 and above, 3 to 5, and below 3.
 */
using System;

namespace data
{
	/// <summary>
	/// 型オブジェクト
	/// </summary>
	public partial class Sweets
	{
		/// <summary>
		/// Starts from a base of 3 and adds each material's tex_. When firstBoot is false, every
		/// material after the first also adds GetProductionSkillAffect(1). Example: materials with
		/// tex 1, 2, 0 and a skill value of 1 give 3+1+(2+1)+(0+1) = 8. With firstBoot true the
		/// result is 6, and an empty list leaves 3.
		/// </summary>
		public void CulcTex(bool firstBoot)
		{
			tex_ = 3;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material nowMaterial = (Material)haveMaterial_.ElementAt(i);
				tex_ += nowMaterial.tex_;
				// タイルチョコやクリームチョコでテクスチャーが変わるように
				if (!firstBoot && i > 0)
				{
					tex_ += form.MakingForm.GetProductionSkillAffect(1);
				}
			}     
		}
		public void CulcFlavor()
		{
		}
		/// <summary>
		/// Resets fruit_ and then sums it over all materials, so an empty list gives 0. Deserialize
		/// calls this because fruit_ is not stored in the stream. CulcChocolate and CulcCream below
		/// follow the same pattern for their own fields.
		/// </summary>
		public void CulcFruit()
		{
			// fruit_
			fruit_ = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material nowMaterial = (Material)haveMaterial_.ElementAt(i);
				fruit_ += nowMaterial.fruit_;
			}
		}
		public void CulcChocolate()
		{
			// chocolate_
			chocolate_ = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material nowMaterial = (Material)haveMaterial_.ElementAt(i);
				chocolate_ += nowMaterial.chocolate_;
			}     
		}
		public void CulcCream()
		{
			// cream_
			cream_ = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material nowMaterial = (Material)haveMaterial_.ElementAt(i);
				cream_ += nowMaterial.cream_;
			}
		}
		/// <summary>
		/// All seven channels are reset before summing, so repeated calls do not accumulate. The
		/// closing call to CulcImageColor keeps imageColor_ in step with the new totals.
		/// </summary>
		public void CulcColor()
		{
			colorR_ = 0;
			colorG_ = 0;
			colorB_ = 0;
			colorY_ = 0;
			colorP_ = 0;
			colorK_ = 0;
			colorW_ = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				Material nowMaterial = (Material)haveMaterial_.ElementAt(i);
				colorR_ += nowMaterial.colorR_;
				colorG_ += nowMaterial.colorG_;
				colorB_ += nowMaterial.colorB_;
				colorY_ += nowMaterial.colorY_;
				colorP_ += nowMaterial.colorP_;
				colorK_ += nowMaterial.colorK_;
				colorW_ += nowMaterial.colorW_;
			}
			CulcImageColor();
		}

		/// <summary>
		/// Each field is written at a fixed position and width, and Deserialize must read it back
		/// at the same position and width. Any field added here must be added at the same place
		/// there. Each value must fit the cast it is written with. For example, a tex_ of 130
		/// written as SByte comes back as -126.
		/// </summary>
		public void Serialize(java.io.OutputStream os)
		{
			bririlin.unity.util.StreamUtil.WriteString(os, name_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)wayou_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)okashi_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)sweet_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)appearance_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)taste_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)appearanceMag_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)tasteMag_);
			bririlin.unity.util.StreamUtil.WriteInt(os, finalAppearance_);
			bririlin.unity.util.StreamUtil.WriteInt(os, finalTaste_);
			bririlin.unity.util.StreamUtil.WriteInt(os, defaultPrice_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)calory_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)temperature_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)appearanceBoost_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)tasteBoost_);
			bririlin.unity.util.StreamUtil.WriteInt(os, finalFlavor_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)flavor_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)tex_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)useItemAmount_);
			bririlin.unity.util.StreamUtil.WriteInt(os, sellPrice_);
			// The twelve monthly trend bytes are written in month order, 1 through 12, and are
			// read back in that same order.
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_1);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_2);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_3);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_4);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_5);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_6);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_7);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_8);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_9);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_10);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_11);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)trendBoostMonth_12);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)foodCost_);
			bririlin.unity.util.StreamUtil.WriteInt(os, totalSellMoney_);
			bririlin.unity.util.StreamUtil.WriteInt(os, totalSellAmount_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)okashiKind_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)recipeId_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)haveOrder_);
			bririlin.unity.util.StreamUtil.WriteBoolean(os, recipeAvailable_);
			bririlin.unity.util.StreamUtil.WriteBoolean(os, sellingNow_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)bonusAppearance_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)bonusTaste_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)bonusSellPrice_);
			bririlin.unity.util.StreamUtil.WriteShort(os, (System.Int16)bonusFlavor_);

			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)bonusPop_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)popChild_man_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)popChild_woman_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)popYoung_man_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)popYoung_woman_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)popElder_man_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)popElder_woman_);
			
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)month_ela);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmount_);			
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmountVolume_);	
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmountTaste_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmountFlavor_);
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmountSweet_);			
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmountTex_);			
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)kyoukaAmountTemper_);
			
						
			// The flag decides whether two strings follow. A reader has to check it before reading
			// the friend name and shop name.
			bririlin.unity.util.StreamUtil.WriteBoolean(os, friendSweets_);
			if(friendSweets_){
				bririlin.unity.util.StreamUtil.WriteString(os, friendName_);
				bririlin.unity.util.StreamUtil.WriteString(os, friendShopName_);
			}
			// The combo count is a single byte followed by one byte per entry. The reader stores
			// these entries into the existing haveCombo_ array, so that array must already be at
			// least this long.
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)haveCombo_.Length);
            for (int i = 0; i < haveCombo_.Length; i++)
            {
				bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)haveCombo_[i]);
			}
			// The material count is a single byte. Each material then serializes itself, and
			// Deserialize reads them back in the same order.
			bririlin.unity.util.StreamUtil.WriteByte(os, (System.SByte)haveMaterial_.Size());
			for( int i = 0 ; i < haveMaterial_.Size() ; i++ )
			{
				Material nowMaterial = (Material)haveMaterial_.ElementAt(i);
				nowMaterial.Serialize(os);
			}
		}
		/// <summary>
		/// Fills this existing object from the stream. Materials are appended to haveMaterial_, so
		/// any materials already in the list stay in front of the restored ones. Fields that are
		/// never written, such as the color sums and fruit_, are recomputed at the end.
		/// </summary>
		public void Deserialize(java.io.InputStream @is)
		{
			name_ = main.AppData.ReadStringA(@is);
			wayou_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			okashi_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			sweet_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			appearance_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			taste_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			appearanceMag_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			tasteMag_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			finalAppearance_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			finalTaste_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			defaultPrice_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			calory_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			temperature_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			appearanceBoost_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			tasteBoost_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			finalFlavor_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			flavor_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			tex_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			useItemAmount_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			sellPrice_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			trendBoostMonth_1 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_2 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_3 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_4 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_5 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_6 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_7 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_8 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_9 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_10 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_11 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			trendBoostMonth_12 = bririlin.unity.util.StreamUtil.ReadByte(@is);
			foodCost_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			totalSellMoney_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			totalSellAmount_ = bririlin.unity.util.StreamUtil.ReadInt(@is);
			okashiKind_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			recipeId_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			haveOrder_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			recipeAvailable_ = bririlin.unity.util.StreamUtil.ReadBoolean(@is);
			sellingNow_ = bririlin.unity.util.StreamUtil.ReadBoolean(@is);
			bonusAppearance_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			bonusTaste_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			bonusSellPrice_ = bririlin.unity.util.StreamUtil.ReadShort(@is);
			bonusFlavor_ = bririlin.unity.util.StreamUtil.ReadShort(@is);

			bonusPop_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			popChild_man_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			popChild_woman_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			popYoung_man_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			popYoung_woman_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			popElder_man_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			popElder_woman_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			
			month_ela = bririlin.unity.util.StreamUtil.ReadByte(@is);			
			kyoukaAmount_ = bririlin.unity.util.StreamUtil.ReadByte(@is);			
			kyoukaAmountVolume_ = bririlin.unity.util.StreamUtil.ReadByte(@is);	
			kyoukaAmountTaste_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			kyoukaAmountFlavor_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			kyoukaAmountSweet_ = bririlin.unity.util.StreamUtil.ReadByte(@is);			
			kyoukaAmountTex_ = bririlin.unity.util.StreamUtil.ReadByte(@is);			
			kyoukaAmountTemper_ = bririlin.unity.util.StreamUtil.ReadByte(@is);
			
			friendSweets_ = bririlin.unity.util.StreamUtil.ReadBoolean(@is);
			if(friendSweets_){
				friendName_ = main.AppData.ReadStringA(@is);
				friendShopName_ = main.AppData.ReadStringA(@is);
			}
			// The count byte drives how many combo entries are read. Entries are written by index
			// into the existing haveCombo_ array, which is not resized here.
			int num = 0;
			num = bririlin.unity.util.StreamUtil.ReadByte(@is);
            for (int i = 0; i < num; i++)
            {
                haveCombo_[i] = bririlin.unity.util.StreamUtil.ReadByte(@is);
            }
			num = bririlin.unity.util.StreamUtil.ReadByte(@is);
            for (int i = 0; i < num; i++)
            {
				// Each material is created fresh and then reads its own fields from the same
				// stream.
				Material nowMaterial = new Material();
				nowMaterial.Deserialize(@is);
				haveMaterial_.AddElement(nowMaterial);
			}

			CulcColor();		// 色の計算（シールサンプルは色が合わないから描画のみ回す
			CulcImageColor();	// 高さでの色の計算
			CulcFruit();
			CulcChocolate();
			CulcCream();
			// These calls run after the material-based totals above are rebuilt.
			SetMostHeight();
			SetCaloryOverAmount();
			// Any nonzero calory_over_amount sets the flag, so a negative amount counts as over as
			// well.
			if ( calory_over_amount == 0 )
			{
				calory_over = false;
			}
			else
			{
				calory_over = true;
			}
		}

		// 高さが足りていないか
		public bool CheckOverHeight()
		{
			// Modes 1 and 2 of the making form never report an overflow. In other modes the result
			// is true only when the last material's groundNow_ is at most 40. For example, 35
			// gives true and 41 gives false. An empty material list gives false.
			if (form.MakingForm.GetNowMode() == 1)
			{
				return false;
			}
			if (form.MakingForm.GetNowMode() == 2)
			{
				return false;
			}
			int line = 40;
			if (
				haveMaterial_.Size() > 0 &&
				((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).groundNow_ <= line
				)
			{
				return true;
			}
			return false;
		}
		// 名前をセットする
		public void SetName(bool inputName)
		{
			// ランダムにつける
			if (!inputName)
			{
				// The random name is built from up to three words: a genre 2 word, then one or two
				// genre 1 words, then a genre 3 word. Each word is a localized prefix or suffix
				// chosen by coin flip. The search direction, from the front or from the back, is
				// also random, so the first or last matching material supplies the word.
				string returnString = string.Empty;
				// 和洋ランダム
				int wayouRandom = main.AppData.Random(2);
				// 和洋どっちを選択する
				if (wayouRandom == 1)
				{
					// 前から探す
					for (int i = 0; i < haveMaterial_.Size(); i++)
					{
						// さとうが見つかったら
						if (((Material)haveMaterial_.ElementAt(i)).genre_ == 2)
						{
							// 名前後ろにつけるなら
							if (main.AppData.Random(2) == 1)
							{
								returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
							}
							else
							{
								returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
							}
							break;
						}
					}
				}
				else
				{
					// 後ろから探す
					for (int i = haveMaterial_.Size() - 1; i >= 0; i--)
					{
						// さとうが見つかったら
						if (((Material)haveMaterial_.ElementAt(i)).genre_ == 2)
						{
							// 名前後ろにつけるなら
							if (main.AppData.Random(2) == 1)
							{
								returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
							}
							else
							{
								returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
							}
							break;
						}
					}
				}
				// ↑さとう処理終了
				//------------------------------------------------------------------
				if (returnString == string.Empty)
				{
					// 個性
					int indexTmp = 0;
					// If the front search finds nothing, backward stays true and the later search
					// finds nothing either. When a word was found, the second search runs in the
					// other direction and adds a suffix only if it lands on a different material.
					// Example: genre 1 at indices 1 and 4. The back search takes the prefix of 4,
					// then the front search adds the suffix of 1. With only one genre 1 material,
					// both searches hit it and no suffix is added.
					bool backward = true;
					// 個性ランダムに選ぶ
					// 前から探す
					if (main.AppData.Random(2) == 1)
					{
						// 前から探す
						for (int i = 0; i < haveMaterial_.Size(); i++)
						{
							// 個性が見つかったら
							if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
							{
								// 個性のprefix
								returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
								indexTmp = i;
								backward = false;
								break;
							}
						}
					}
					else
					{
						// 後ろから探す
						for (int i = haveMaterial_.Size() - 1; i >= 0; i--)
						{
							// 個性が見つかったら
							if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
							{
								// 個性のprefix
								returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
								indexTmp = i;
								backward = true;
								break;
							}
						}
					}
					if (backward)
					{
						// 前から探す
						for (int i = 0; i < haveMaterial_.Size(); i++)
						{
							// 個性が見つかったら
							if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
							{
								if (i != indexTmp)
								{
									// 個性のsuffix
									returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
								}
								break;
							}
						}
					}
					else
					{
						// 後ろから探す
						for (int i = haveMaterial_.Size() - 1; i >= 0; i--)
						{
							// 個性が見つかったら
							if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
							{
								if (i != indexTmp)
								{
									// 個性のsuffix
									returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
								}
								break;
							}
						}
					}
				}
				else
				{
					// 個性があるかないか
					if (main.AppData.Random(2) == 1)
					{
						// 前から探す
						for (int i = 0; i < haveMaterial_.Size(); i++)
						{
							// 個性が見つかったら
							if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
							{
								// ランダムで
								if (main.AppData.Random(2) == 1)
								{
									// 個性のprefix
									returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
								}
								else
								{
									// 個性のsuffix
									returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
								}
								break;
							}
						}
					}
					else
					{
						// 後ろから探す
						for (int i = haveMaterial_.Size() - 1; i >= 0; i--)
						{
							// 個性が見つかったら
							if (((Material)haveMaterial_.ElementAt(i)).genre_ == 1)
							{
								// ランダムで
								if (main.AppData.Random(2) == 1)
								{
									// 個性のprefix
									returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
								}
								else
								{
									// 個性のsuffix
									returnString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
								}
								break;
							}
						}
					}
				}
				
				// ↑↑↑↑↑↑↑↑ 個性ここまで
				//--------------------------------------------------------------
				int fruitID = 0;
				// The loop stops at the first genre 3 material, so at most one fruit word is used.
				// If there is no fruit, both strings stay empty and nothing is added.
				int fruitCount = 0;
				string fruitString = string.Empty;
				string fruitSuffix = string.Empty;
				//---------------------------------------------------------------
				// フルーツ処理
				for (int i = 0; i < haveMaterial_.Size(); i++)
				{
					// フルーツが見つかったら
					if (((Material)haveMaterial_.ElementAt(i)).genre_ == 3)
					{
						// フルーツのprefix. suffix
						fruitString += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).namePrefix_);
						fruitSuffix += system.BririlinText.LT(((Material)haveMaterial_.ElementAt(i)).nameSuffix_);
						fruitID = i;
						fruitCount++;
						break;
					}
				}
				if (main.AppData.Random(2) == 1)
				{
					returnString += fruitSuffix;
				}
				else
				{
					returnString += fruitString;
				}
				// ↑↑↑↑↑↑ フルーツここまで

                if (!bririlin.unity.util.Language.Japanese()) // japanese language 対応
                {
                    // For languages other than Japanese, trailing spaces are removed one at a
                    // time. For example, "Berry  " becomes "Berry". An empty string does not end
                    // with a space, so the loop exits at once.
                    for (; ; )
                    {
                        if (!returnString.EndsWith(" "))
                        {
                            break;
                        }
                        returnString = java.lang.StringEx.SubstringJ(returnString, 0, returnString.Length - 1);
                    }
                }
                // name_ changes here only on the random path. The input path changes it later,
                // inside the callback.
                name_ = returnString;
			}
			else
			{
                // MOD START newName==null then return
				if (inputName)
				{
                    // The dialog opens with the current name. The callback runs with the entered
                    // text: null leaves both names unchanged, and a text with a banned word shows
                    // a message and also leaves them unchanged. Otherwise it sets this sweet's
                    // name and the name of the currently selected recipe.
                    panel.MainPanel pa = new panel.MainPanel("名前", name_, COMBO_MITUMAME);
                    pa.Show(canvas_, delegate(System.String newName)
                    {
						if(newName==null) return;
					  StreamingData streamingData = StreamingData.GetInstance();
					  if (streamingData.CheckIfHaveBanWord(newName)) {
						  form.FormManager.GetInstance().Push(form.SubForm.MakeDialog("不可使用禁用词，请重试"));
						  return;
					  }
                        name_ = newName;
                        form.GameForm.GetSelectRecipe(form.SubForm.nowSelectRecipeNo_).name_ = newName;
                    }
                    );
                }
		// MOD END
			}
		}

		/// <summary>
		/// imageColor_ runs from 1 to 7 and is shifted down by one, so the frame index runs from 0
		/// to 6.
		/// </summary>
		public void DrawImageColorSample(bririlin.unity.ui.Graphics g, int x, int y)
		{
			// 色を表示
			main.AppData.resCom_.DrawSeb(g, x, y, 133, imageColor_ - 1);
		}
		/// <summary>
		/// A black rectangle one pixel larger on each side is drawn first, leaving a one-pixel
		/// black border. For example, w=10 gives a black fill 12 wide starting at x-1. Any
		/// imageColor_ outside 1 to 7 leaves only the black block.
		/// </summary>
		public void DrawImageColorSquare(bririlin.unity.ui.Graphics g, int x, int y, int w, int h)
		{
			g.SetColor(0, 0, 0);
			g.FillRect(x - 1, y - 1, w + 2, h + 2);
			// 色を表示

			switch (imageColor_)
			{
				case 1:
					{
						g.SetColor(255, 0, 0);
						g.FillRect(x, y, w, h);
						break;
					}
				case 2:
					{
						g.SetColor(0, 255, 0);
						g.FillRect(x, y, w, h);
						break;
					}
				case 3:
					{
						g.SetColor(0, 0, 255);
						g.FillRect(x, y, w, h);
						break;
					}
				case 4:
					{
						g.SetColor(255, 255, 0);
						g.FillRect(x, y, w, h);
						break;
					}
				case 5:
					{
						g.SetColor(255, 0, 255);
						g.FillRect(x, y, w, h);
						break;
					}
				case 6:
					{
                        g.SetColor(0, 0, 0);
                        g.FillRect(x, y, w, h);
                        break;
					}
				case 7:
					{
						g.SetColor(255, 255, 255);
						g.FillRect(x, y, w, h);
						break;
					}
			}
		}
		/// <summary>
		/// Picks the channel with the largest sum, numbered 1 to 7 in the order R, G, B, Y, P, K,
		/// W. The strict &lt; comparison gives ties to the earlier channel. For example, R=3, G=5,
		/// B=5 gives 2, and all channels at zero give 1.
		/// </summary>
		public void CulcImageColor()
		{
			int indexTmp = 1;
			int lastScore = colorR_;
			if (lastScore < colorG_)
			{
				indexTmp = 2;
				lastScore = colorG_;
			}
			if (lastScore < colorB_)
			{
				indexTmp = 3;
				lastScore = colorB_;
			}
			if (lastScore < colorY_)
			{
				indexTmp = 4;
				lastScore = colorY_;
			}
			if (lastScore < colorP_)
			{
				indexTmp = 5;
				lastScore = colorP_;
			}
			if (lastScore < colorK_)
			{
				indexTmp = 6;
				lastScore = colorK_;
			}
			if (lastScore < colorW_)
			{
				indexTmp = 7;
				lastScore = colorW_;
			}
			imageColor_ = indexTmp;
		}
		public void CulcFinalStatus()
		{
		}
		
		/// <summary>
		/// Returns the sweetness band label for sweet_, using the static overload below.
		/// </summary>
		public string GetSweetInfo()
		{
			string returnString = string.Empty;
			returnString = GetSweetInfo(sweet_);
			return returnString;
		}
		/// <summary>
		/// Returns the id_ of the first genre 3 material, or 0 when there is none. The trend
		/// scoring below uses it to derive okashiKind_.
		/// </summary>
		public int GetMainMaterialID()
		{
			int returnInt = 0;
			// マテリアルを見る
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				if (((Material)haveMaterial_.ElementAt(i)).genre_ == 3)
				{
					returnInt = ((Material)haveMaterial_.ElementAt(i)).id_;
					break;
				}
			}
			return returnInt;
		}
		// 素材のID -> 実際に描画する棚検素材（安全策）
		public static int GetShelfMaterialDrawID(int id)
		{
			return Shelf.GetShelfMaterialDrawID(id);
		}

		// そのおかしがそのトレンドかどうか返す
		public static bool CheckTrendOkashiKind(int okashiKind)
		{
			// Compares against the current trend sweet held in form.GameForm.trendSweets_.
			return CheckTrendOkashiKind(okashiKind, form.GameForm.trendSweets_);
		}
		public static bool CheckTrendOkashiKind(int okashiKind, Sweets nowTrendSweets) {
			bool is_trend_kind = false;
			
			{ // MOD START 20110225
				// Each trend kind from 0 to 5 accepts its own value plus a fixed group of other
				// kinds. For example, a trend of 5 accepts 20, COMBO_DECOSIRO, 5 and 6. A trend
				// okashiKind_ outside 0 to 5 matches nothing and returns false.
				int switch_this = nowTrendSweets.okashiKind_;
				
				if (switch_this == 4) {
	
					if (okashiKind == COMBO_MONBURAN || okashiKind == COMBO_MITUMAME || 4 == okashiKind ||24 == okashiKind) {
						is_trend_kind = true;
					}
				}
				else if (switch_this == 3) {
	
					if (okashiKind == COMBO_COLOR_ACCENT || okashiKind == COMBO_TEX_PLUS || 3 == okashiKind || okashiKind == COMBO_SAME_COLOR ||9 == okashiKind) {
						is_trend_kind = true;
					}
				}
				else if (switch_this == 1) {
					
					if (okashiKind == 14 ||okashiKind == 16 ||1 == okashiKind || okashiKind == COMBO_JUICY) {
						is_trend_kind = true;
					}
				}
				else if (switch_this == 0) {
				
					if (okashiKind == 8 ||okashiKind == 17 ||0 == okashiKind || okashiKind == COMBO_ALL) {
						is_trend_kind = true;
					}
				}
				else if (switch_this == 2) {
				
					if (okashiKind == 7 ||okashiKind == 15 ||2 == okashiKind || okashiKind == COMBO_LARGE_MIDDLE_SMALL) {
						is_trend_kind = true;
					}
				}
				else if (switch_this == 5) {
	
					if (okashiKind == 20 ||okashiKind == COMBO_DECOSIRO ||okashiKind == 5 ||6 == okashiKind) {
						is_trend_kind = true;
					}
				}
			} // MOD END 20110225
			
			return is_trend_kind;
		}
		/// <summary>
		/// Returns the texture band label for tex_, using the same thresholds as the sweetness
		/// label.
		/// </summary>
		public string GetTexInfoString()
		{
			string returnString = string.Empty;
			returnString = GetTexInfo(tex_);
			return returnString;
		}
		public int CheckDisInterstAmount()
		{
			// Adds 1 for each material whose interest is 0 or below and subtracts 1 for each whose
			// interest reaches GAUGE_END_COMMENT_RANK_A. A material listed twice is counted twice.
			// Example: interests 0, 50 and rank A give 1 + 0 - 1 = 0, and the result can be
			// negative.
			int returnInt = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				int matID = ((Material)haveMaterial_.ElementAt(i)).id_;
				// 興味値が低いものを探す
				if (
					form.GameForm.materialInterest_[matID] <= 0
					)
				{
					returnInt++;
				}
				// 高興味値素材なら +
				if (
					form.GameForm.materialInterest_[matID] >= GAUGE_END_COMMENT_RANK_A
					)
				{
					returnInt--;
				}
			}
			return returnInt;
		}
		public void CulcSampling()
		{
			// エラー回避
			GetInstance().popChild_man_		= popChild_man_;	// 子供男
			// Copies this sweet's six popularity bytes onto the object returned by GetInstance().
			GetInstance().popChild_woman_	= popChild_woman_;	// 子供女
			GetInstance().popYoung_man_ 	= popYoung_man_;	// 若者男
			GetInstance().popYoung_woman_ 	= popYoung_woman_;	// 若者女
			GetInstance().popElder_man_ 	= popElder_man_;	// 大人男
			GetInstance().popElder_woman_ 	= popElder_woman_;	// 大人女
		}

		public int GetTrendBoost()
		{
			int returnInt = 0;
			// 月取得
			int month = main.AppData.GetInstance().save_.ints[2] + 1; // 1 to 12

			// MOD START
			switch (month)
			{
			case 1:
				returnInt = GetMonthTrendBoost_1();
				break;
			case 2:
				returnInt = GetMonthTrendBoost_2();
				break;
			case 3:
				returnInt = GetMonthTrendBoost_3();
				break;
			case 4:
				returnInt = GetMonthTrendBoost_4();
				break;
			case 5:
				returnInt = GetMonthTrendBoost_5();
				break;
			case 6:
				returnInt = GetMonthTrendBoost_6();
				break;
			case 7:
				returnInt = GetMonthTrendBoost_7();
				break;
			case 8:
				returnInt = GetMonthTrendBoost_8();
				break;
			case 9:
				returnInt = GetMonthTrendBoost_9();
				break;
			case 10:
				returnInt = GetMonthTrendBoost_10();
				break;
			case 11:
				returnInt = GetMonthTrendBoost_11();
				break;
			case 12:
				returnInt = GetMonthTrendBoost_12();
				break;
			}
			// MOD END
			
			return returnInt;
		}
		/// <summary>
		/// Starts at 1. It adds 1 when the sweetness band matches the trend's, 1 when the texture
		/// band matches, 2 for the same image color and 3 for a matching kind, plus a month
		/// condition, then caps the result at 5. Example: trend sweet_ 7 and tex_ 4, this sweet_ 6
		/// and tex_ 4, same color, kind not matching, month 2 with chocolate_ 3. That gives
		/// 1+1+1+2+2 = 7, capped to 5.
		/// </summary>
		public int GetTrendBoost(Sweets nowTrendSweets, int month)
		{
			// 渡されたお菓子でブーストする
			int returnInt = 1;	// 基本ブーストは１。
			// さとう
			if (nowTrendSweets.sweet_ >= 6)
			{
				if (sweet_ >= 6)
				{
					returnInt++;
				}
			}
			else if (nowTrendSweets.sweet_ >= 3)
			{
				if (sweet_ >= 3 && sweet_ < 6)
				{
					returnInt++;
				}
			}
			else if (nowTrendSweets.sweet_ >= 0)
			{
				if (sweet_ >= 0 && sweet_ < 3)
				{
					returnInt++;
				}
			}
			// てくすちゃー
			if (nowTrendSweets.tex_ >= 6)
			{
				if (tex_ >= 6)
				{
					returnInt++;
				}
			}
			else if (nowTrendSweets.tex_ >= 3)
			{
				if (tex_ >= 3 && tex_ < 6)
				{
					returnInt++;
				}
			}
			else if (nowTrendSweets.tex_ >= 0)
			{
				if (tex_ >= 0 && tex_ < 3)
				{
					returnInt++;
				}
			}
			// 色
			if (imageColor_ == nowTrendSweets.imageColor_)
			{
				returnInt += 2;
			}
			// しゅるい
			okashiKind_ = GetShelfMaterialDrawID(GetMainMaterialID());
			if (CheckTrendOkashiKind(okashiKind_, nowTrendSweets))
			{
				returnInt += 3;
			}

			// MOD START
			switch (month)
			{
			// Month bonuses: 1, 11 and 12 add 1 when temperature_ is at least
			// COMBO_LARGE_MIDDLE_SMALL. Month 2 adds 2 when chocolate_ is at least 2. Months 3 to
			// 5 add 1 when fruit_ is above 3. Month 6 adds 1 when temperature_ is negative. Months
			// 7 to 9 add 1 when temperature_ is at most 9, and month 8 also adds the fruit bonus.
			// Month 10 adds 1 when calory_ is above 1000. Any other month adds nothing.
			case 1:
				// つめたいは+1;
				if (temperature_ >= COMBO_LARGE_MIDDLE_SMALL)
				{
					returnInt++;
				}
				break;
			case 2:
				// 土地柄に合わせて基－礎 ＋２にするぜ！
				if (chocolate_ >= 2)
				{
					returnInt += 2;
				}
				break;
			case 3:
				// くだものがあれば土地柄でブーストする。
				if (fruit_ > 3)
				{
					returnInt += 1;
				}
				break;
			case 4:
				// くだものがあれば土地柄でブーストする。
				if (fruit_ > 3)
				{
					returnInt += 1;
				}
				break;
			case 5:
				// くだものがあれば土地柄でブーストする。
				if (fruit_ > 3)
				{
					returnInt += 1;
				}
				break;
			case 6:
				// あたたかいは１足す
				if (temperature_ < 0)
				{
					returnInt++;
				}
				break;
			case 7:
				// MOD START 20110308
				if (temperature_ <= 9) {
					returnInt++;
				}
				break;
			case 8:
				// MOD START 20110308
				if (temperature_ <= 9) {
					returnInt++;
				}
				// くだものがあれば土地柄でブーストする。
				if (fruit_ > 3)
				{
					returnInt += 1;
				}
				break;
			case 9:
				// MOD START 20110308               
				if (temperature_ <= 9) {
					returnInt++;
				}
				break;
			case 10:
				// icレベル高いほどなので、積算の幅は広くても一点でいいでしょう
				if (calory_ > 1000)
				{
					returnInt++;
				}
				break;
			case 11:
				// つめたいは+1;
				if (temperature_ >= COMBO_LARGE_MIDDLE_SMALL)
				{
					returnInt++;
				}
				break;
			case 12:
				// つめたいは+1;
				if (temperature_ >= COMBO_LARGE_MIDDLE_SMALL)
				{
					returnInt++;
				}
				break;
			}
			// MOD END
			// 5 max
			if (returnInt > 5)
			{
				returnInt = 5;
			}
			return returnInt;
		}
		// コンボポップアップを追加
		public void AddComboPopup(string arg, int id, int iconId)
		{
			// Popups accumulate until ClearComboPopup empties the list. They are drawn in the
			// order they were added.
			comboPop_.AddElement(new ComboPopup(arg, id, iconId));
		}
		// 同じく削除
		public void ClearComboPopup()
		{
			comboPop_.RemoveAllElements();
		}

		// 描画
		public void DrawComboPopup(bririlin.unity.ui.Graphics g, int off_y)
		{
			// 描画
			for (int i = 0; i < comboPop_.Size(); i++)
			{
				((ComboPopup)comboPop_.ElementAt(i)).Draw(g, off_y);
			}
		}
		// 全てのCombo描画
		public void DrawComboEffectAll(bririlin.unity.ui.Graphics g)
		{
			// 詳細表示状態
			if (form.GameForm.infoViewNow_)
			{
				// Nothing is drawn while the detail view is open, neither the material effects nor
				// the combo icons.
				return;
			}
			// ここにDrawComboのループを
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				// Each material draws its own effect, and the combo icons are drawn after all of
				// them.
				Material matTmp = (Material)haveMaterial_.ElementAt(i);
				matTmp.DrawEffect(g);
			}
			// ComboアイコンのDraw
			DrawComboIcon(g);
		}
		/// <summary>
		/// Values of 6 and above, 3 to 5, and anything lower map to three labels. The last band
		/// includes negative values.
		/// </summary>
		public static string GetSweetInfo(int param)
		{
			string returnString = string.Empty;
			// 安を６等分
			if (param >= 6)
			{
				returnString = "激あま";
			}
			else if (param >= 3)
			{
				returnString = "あまい";
			}
			else
			{
				returnString = "ひかえめ";
			}
			return returnString;
		}
		/// <summary>
		/// Uses the same bands as GetSweetInfo but returns frame indices in reverse order of the
		/// value: 6 and above gives 0, 3 to 5 gives 1, lower gives 2.
		/// </summary>
		public static int GetSweetSeb(int param)
		{
			int returnInt = 0;
			// 安を６等分
			if (param >= 6)
			{
				returnInt = 0;
			}
			else if (param >= 3)
			{
				returnInt = 1;
			}
			else
			{
				returnInt = 2;
			}
			return returnInt;
		}
		public static string GetTexInfo(int param)
		{
			string returnString = string.Empty;
			// 安を６等分
			if (param >= 6)
			{
				returnString = "さっくり";
			}
			else if (param >= 3)
			{
				returnString = "しっとり";
			}
			else
			{
				returnString = "なめらか";
			}
			return returnString;
		}
		public static int GetTexSeb(int param)
		{
			int returnInt = 0;
			// 安を６等分
			if (param >= 6)
			{
				returnInt = 0;
			}
			else if (param >= 3)
			{
				returnInt = 1;
			}
			else
			{
				returnInt = 2;
			}
			return returnInt;
		}
		/// <summary>
		/// Maps kinds 1, 3, 2, 5, 4 and 0 to frames 0 through 5. Any other value falls through to
		/// 0, the same frame as kind 1.
		/// </summary>
		public static int GetKindSeb(int param)
		{
			int returnInt = 0;
			if (param == 1)
			{
				returnInt = 0;
			}
			else if (param == 3)
			{
				returnInt = 1;
			}
			else if (param == 2)
			{
				returnInt = 2;
			}
			else if (param == 5)
			{
				returnInt = 3;
			}
			else if (param == 4)
			{
				returnInt = 4;
			}
			else if (param == 0)
			{
				returnInt = 5;
			}
			return returnInt;
		}

		/// <summary>
		/// Frame 0 is drawn first as the frame, then a band frame on top: 3 for 6 and above, 2 for
		/// 3 to 5, 1 for lower values. DrawSweetIcon below does the same with its own image.
		/// </summary>
		public static void DrawTexIcon(bririlin.unity.ui.Graphics g, int tex, int x, int y)
		{
			// てくすちゃー
			// 枠
			main.AppData.resCom_.DrawSeb(g, x + icon_zure_x, y + icon_zure_y, 114, 0);
			int sebTmp = 0;
			if (tex >= 6)
			{
				sebTmp = 3;
			}
			else if (tex >= 3)
			{
				sebTmp = 2;
			}
			else
			{
				sebTmp = 1;
			}
			main.AppData.resCom_.DrawSeb(g, x + icon_zure_x, y + icon_zure_y, 114, sebTmp);
		}

		public static void DrawSweetIcon(bririlin.unity.ui.Graphics g, int sweet, int x, int y)
		{
			// さとう
			// 枠
			main.AppData.resCom_.DrawSeb(g, x + icon_zure_x, y + icon_zure_y, 113, 0);

			int sebTmp = 0;
			if (sweet >= 6)
			{
				sebTmp = 3;
			}
			else if (sweet >= 3)
			{
				sebTmp = 2;
			}
			else
			{
				sebTmp = 1;
			}

			main.AppData.resCom_.DrawSeb(g, x + icon_zure_x, y + icon_zure_y, 113, sebTmp);
		}
	}
}
