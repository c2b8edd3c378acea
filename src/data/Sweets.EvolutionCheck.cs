/*
 * Scores, caps and evolves one made sweet, working on the stacked materials in haveMaterial_ and
 * on state shared through GameForm, MakingForm and AppData. Price and parameter clamps,
 * bonus-point growth and decay, colour counting and topmost-height search read or adjust this
 * instance's own fields. The twelve monthly trend boosts are computed together into one cached
 * field per month and looked up through the month stored in the save data. CheckEvolve tests a
 * fixed list of recipe ids against the materials; on a match it sets a shared flag, turns one
 * material into the evolved one, clears the materials above it, and triggers effects, price
 * recalculation and first-discovery rewards. CheckEvolveNoAffect repeats the same search against a
 * given material but only accepts ids whose flag CheckEvolve has already set, and it changes no
 * material or flag.
 */
using form;
using main;
using System.Linq;
using UnityEngine;

namespace data
{
    public partial class Sweets
    {
        /// <summary>
        /// Recomputes sellPrice_ from defaultPrice_ alone, discarding any earlier value;
        /// multiplying by 100 and dividing by 100 in integer arithmetic gives back defaultPrice_ as
        /// long as defaultPrice_ * 100 fits in an int.
        /// </summary>
        public void UpdatePrice()
        {
            //素材が被った時の仕様変更でこちらも変更
            sellPrice_ = defaultPrice_ * 100 / 100;
            // The RoundNum result is added on top of the base price rather than replacing it, so
            // the final price is base plus whatever RoundNum returns for that base.
            sellPrice_ += AppData.RoundNum(sellPrice_);
        }
        /// <summary>
        /// Applies upper caps only; negative values in any of these fields pass through unchanged.
        /// </summary>
        public void RoundLimit()
        {
            // sellPrice_ is held to at most 99999, while sweet_ and tex_ below are held to at most
            // 999.
            if (sellPrice_ > 99999)
            {
                sellPrice_ = 99999;
            }
            if (sweet_ > 999)
            {
                sweet_ = 999;
            }
            if (tex_ > 999)
            {
                tex_ = 999;
            }
            // The three final parameters share one limit taken from AppData.GetParamLimit, which
            // is read again for each comparison and each assignment rather than cached.
            if (finalTaste_ > AppData.GetInstance().GetParamLimit())
            {
                finalTaste_ = AppData.GetInstance().GetParamLimit();
            }
            if (finalAppearance_ > AppData.GetInstance().GetParamLimit())
            {
                finalAppearance_ = AppData.GetInstance().GetParamLimit();
            }
            if (finalFlavor_ > AppData.GetInstance().GetParamLimit())
            {
                finalFlavor_ = AppData.GetInstance().GetParamLimit();
            }
        }
        /// <summary>
        /// Unlike the other AddBonus methods, no upper clamp is applied to bonusAppearance_ here.
        /// </summary>
        public void AddBonusAppearance(int add)
        {
            bonusAppearance_ += add;
        }
        /// <summary>
        /// A positive add is clamped to at most 999; a negative add lowers the value with no lower
        /// bound.
        /// </summary>
        public void AddBonusTaste(int add)
        {
            bonusTaste_ += add;
            if (bonusTaste_ > 999)
            {
                bonusTaste_ = 999;
            }
        }
        /// <summary>
        /// The sell-price bonus is capped at 10000, much higher than the 999 caps on taste and
        /// flavor.
        /// </summary>
        public void AddBonusSellPrice(int add)
        {
            bonusSellPrice_ += add;
            if (bonusSellPrice_ > 10000)
            {
                bonusSellPrice_ = 10000;
            }
        }
        /// <summary>
        /// Same rule as taste: clamped to at most 999, with no lower bound.
        /// </summary>
        public void AddBonusFlavor(int add)
        {
            bonusFlavor_ += add;
            if (bonusFlavor_ > 999)
            {
                bonusFlavor_ = 999;
            }
        }
        /// <summary>
        /// The pop bonus has the smallest cap, 100.
        /// </summary>
        public void AddBonusPop(int add)
        {
            bonusPop_ += add;
            if (bonusPop_ > 100)
            {
                bonusPop_ = 100;
            }
        }
        /// <summary>
        /// Sets all five bonus fields back to zero.
        /// </summary>
        public void InitBonusPoint()
        {
            bonusAppearance_ = 0;
            bonusTaste_ = 0;
			bonusSellPrice_ = 0;
			bonusFlavor_ = 0;
			bonusPop_ = 0;
        }
        /// <summary>
        /// Decays the bonuses rather than clearing them; appearance, taste and flavor keep 70
        /// percent and pop keeps 80 percent, each truncated toward zero by the int cast, while the
        /// sell-price bonus drops by a flat 100 and stops at zero.
        /// </summary>
        public void ReduceBonusPoint()
        {
            // Example: bonusTaste_ 999 becomes (int)699.3 = 699; a value of 1 becomes 0, so small
            // bonuses vanish after a single decay.
            bonusAppearance_ = (int)(bonusAppearance_ * 0.7);
            bonusTaste_ = (int)(bonusTaste_ * 0.7);
            bonusFlavor_ = (int)(bonusFlavor_ * 0.7);
            // Example: a bonusSellPrice_ of 50 becomes -50 here and is then raised back to 0.
            bonusSellPrice_  -= 100;
            if(bonusSellPrice_ < 0)
            {
                bonusSellPrice_ = 0;
            }
            // Example: bonusPop_ 100 becomes 80, and after another call 64.
            bonusPop_ = (int)(bonusPop_ * 0.8);
        }
        /// <summary>
        /// Counts how many of the seven colour channels (R, G, B, Y, P, K, W) hold a positive
        /// value, so the result is between 0 and 7; zero or negative channels are not counted.
        /// </summary>
        public int GetColorAmount()
        {
            int colorAmount = 0;
            if(colorR_ > 0)
            {
                colorAmount++;
            }
            if(colorG_ > 0)
            {
                colorAmount++;
            }
            if(colorB_ > 0)
            {
                colorAmount++;
            }
            if(colorY_ > 0)
            {
                colorAmount++;
            }
            if(colorP_ > 0)
            {
                colorAmount++;
            }
            if(colorK_ > 0)
            {
                colorAmount++;
            }
            if(colorW_ > 0)
            {
                colorAmount++;
            }
            return colorAmount;
        }
        /// <summary>
        /// Returns 255 when there are fewer than two materials; otherwise it starts from the first
        /// material's draw height and keeps the smallest value of y_ minus image height over the
        /// remaining materials.
        /// </summary>
        public int GetMostHeight()
        {
            // With zero or one material, the loop below is skipped entirely and the fixed value
            // 255 is returned.
            if (haveMaterial_.Size() < 2)
            {
                return 255;
            }
            int most = 255;
            // The initial 255 is overwritten at once, so the first material contributes its
            // GetDrawHeight result and not a y_-based value.
            most = ((Material)haveMaterial_.ElementAt(0)).GetDrawHeight();
            for (int i = 1; i < haveMaterial_.Size(); i++)
            {
                int id = ((Material)haveMaterial_.ElementAt(i)).id_;
                int height = 0;
                // Ids outside 0..161 get no image lookup and count with height 0, so only their y_
                // is compared.
                if (id >= 0 && id < 162)
                {
                    height = AppData.resMaterial_.img[Material.GetImgId(((Material)haveMaterial_.ElementAt(i)).id_)].GetHeight();
                }
                // Example: if the first draw height is 200 and a later material has y_ 180 with an
                // image height of 40, then 180 - 40 = 140 becomes the new minimum.
                if (most > (int)((Material)haveMaterial_.ElementAt(i)).y_ - height)
                {
                    most = (int)((Material)haveMaterial_.ElementAt(i)).y_ - height;
                }
            }
            return most;
        }
        /// <summary>
        /// Same search as GetMostHeight, but materials after the first count only when emitEffect_
        /// is true. The first material still sets the starting value whether or not it emits an
        /// effect.
        /// </summary>
        public int GetMostHeightDendou()
        {
            if (haveMaterial_.Size() < 2)
            {
                return 255;
            }
            int most = 255;
            // The first material's draw height is taken regardless of its emitEffect_ flag.
            most = ((Material)haveMaterial_.ElementAt(0)).GetDrawHeight();
            for (int i = 1; i < haveMaterial_.Size(); i++)
            {
                // Here the image height is looked up for every material, with no id range check,
                // and the lookup happens before emitEffect_ is tested.
                int height = AppData.resMaterial_.img[Material.GetImgId(((Material)haveMaterial_.ElementAt(i)).id_)].GetHeight();
                if (((Material)haveMaterial_.ElementAt(i)).emitEffect_)
                {
                    if (most > (int)((Material)haveMaterial_.ElementAt(i)).y_ - height)
                    {
                        most = (int)((Material)haveMaterial_.ElementAt(i)).y_ - height;
                    }
                }
            }
            return most;
        }
        /// <summary>
        /// Caches the current GetMostHeight result in mostHeight_; the cache goes stale if
        /// materials change afterward and this method is not called again.
        /// </summary>
        public void SetMostHeight()
        {
            mostHeight_ = GetMostHeight();
        }
        /// <summary>
        /// Counts the entries in haveCombo_ that equal GAUGE_END_COMMENT_RANK_E; an empty array
        /// gives 0.
        /// </summary>
        public int GetHaveComboAmount()
        {
            int amount = 0;
            for (int i = 0; i < haveCombo_.Length; i++)
            {
                if (haveCombo_[i] == GAUGE_END_COMMENT_RANK_E)
                {
                    amount++;
                }
            }
            return amount;
        }
        /// <summary>
        /// Returns true only for ids 84, 56, 86, 78, 8 and 92, and false for every other id.
        /// </summary>
        public bool CheckFallToMain(int id)
        {
            switch (id)
            {
                case 84://ソースなし
                case 56://ソースなし
                case 86://ソースなし
                case 78://ソースなし
                case 8://箸
                case 92://シャケ箸
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Limits use-item calls to nine: below 9 it increments useItemAmount_ and returns true,
        /// and at 9 or above it returns false without changing anything.
        /// </summary>
        public bool AddUseItemAmount()
        {
            bool could = true;
            // The check uses >= 9, so a count already pushed past 9 by other code also refuses
            // further increments.
            if (useItemAmount_ >= 9)
            {
                return false;
            }
            else
            {
                useItemAmount_++;
            }
            return could;
        }
        /// <summary>
        /// Returns 9 minus the used count, so the value goes from 9 down to 0 while the count is
        /// only raised through AddUseItemAmount.
        /// </summary>
        public int GetRestUseItemAmount()
        {
            int amount = 0;
            amount = 9 - useItemAmount_;
            return amount;
        }
        /// <summary>
        /// Fills all twelve monthly boost fields in one pass. For each month,
        /// GameForm.SetTrendOkashi fills a scratch Sweets and GetTrendBoost then reads it, so each
        /// Set call must come right before its matching Get.
        /// </summary>
        public void SetTrendBoostYear()
        {
            // One scratch instance is reused for all twelve months; each month's SetTrendOkashi
            // call overwrites what the previous month left in it.
            Sweets monthTrendManager = new Sweets();
            GameForm.SetTrendOkashi(1,monthTrendManager);
            trendBoostMonth_1 = GetTrendBoost(monthTrendManager, 1);
            GameForm.SetTrendOkashi(2,monthTrendManager);
            trendBoostMonth_2 = GetTrendBoost(monthTrendManager, 2);
            GameForm.SetTrendOkashi(3,monthTrendManager);
            trendBoostMonth_3 = GetTrendBoost(monthTrendManager, 3);
            GameForm.SetTrendOkashi(4,monthTrendManager);
            trendBoostMonth_4 = GetTrendBoost(monthTrendManager, 4);
            GameForm.SetTrendOkashi(5,monthTrendManager);
            trendBoostMonth_5 = GetTrendBoost(monthTrendManager, 5);
            GameForm.SetTrendOkashi(6,monthTrendManager);
            trendBoostMonth_6 = GetTrendBoost(monthTrendManager, 6);
            GameForm.SetTrendOkashi(7, monthTrendManager);
            trendBoostMonth_7 = GetTrendBoost(monthTrendManager, 7);
            GameForm.SetTrendOkashi(8, monthTrendManager);
            trendBoostMonth_8 = GetTrendBoost(monthTrendManager, 8);
            GameForm.SetTrendOkashi(9, monthTrendManager);
            trendBoostMonth_9 = GetTrendBoost(monthTrendManager, 9);
            GameForm.SetTrendOkashi(10, monthTrendManager);
            trendBoostMonth_10 = GetTrendBoost(monthTrendManager, 10);
            GameForm.SetTrendOkashi(11, monthTrendManager);
            trendBoostMonth_11 = GetTrendBoost(monthTrendManager, 11);
            GameForm.SetTrendOkashi(12, monthTrendManager);
            trendBoostMonth_12 = GetTrendBoost(monthTrendManager, 12);
        }
        /// <summary>
        /// These twelve accessors return the cached values as they are; after ResetTrendBoost they
        /// return -1 until SetTrendBoostYear runs again.
        /// </summary>
        public int GetMonthTrendBoost_1()
        {
            return trendBoostMonth_1;
        }
        public int GetMonthTrendBoost_2()
        {
            return trendBoostMonth_2;
        }
        public int GetMonthTrendBoost_3()
        {
            return trendBoostMonth_3;
        }
        public int GetMonthTrendBoost_4()
        {
            return trendBoostMonth_4;
        }
        public int GetMonthTrendBoost_5()
        {
            return trendBoostMonth_5;
        }
        public int GetMonthTrendBoost_6()
        {
            return trendBoostMonth_6;
        }
        public int GetMonthTrendBoost_7()
        {
            return trendBoostMonth_7;
        }
        public int GetMonthTrendBoost_8()
        {
            return trendBoostMonth_8;
        }
        public int GetMonthTrendBoost_9()
        {
            return trendBoostMonth_9;
        }
        public int GetMonthTrendBoost_10()
        {
            return trendBoostMonth_10;
        }
        public int GetMonthTrendBoost_11()
        {
            return trendBoostMonth_11;
        }
        public int GetMonthTrendBoost_12()
        {
            return trendBoostMonth_12;
        }
        /// <summary>
        /// Looks up the cached boost for the current month. Any month outside 1..12 falls to the
        /// default branch and gives 0.
        /// </summary>
        public int GetNowMonthTrendBoost()
        {
            int boostMag = 0;
            // The save slot stores the month zero-based, so adding 1 maps it to 1..12. Example: a
            // stored value of 0 selects trendBoostMonth_1, and 11 selects trendBoostMonth_12.
            int month = AppData.GetInstance().save_.ints[2] + 1;

            switch (month)
            {
                case 1:
                    boostMag = GetMonthTrendBoost_1();
                    break;
                case 2:
                    boostMag = GetMonthTrendBoost_2();
                    break;
                case 3:
                    boostMag = GetMonthTrendBoost_3();
                    break;
                case 4:
                    boostMag = GetMonthTrendBoost_4();
                    break;
                case 5:
                    boostMag = GetMonthTrendBoost_5();
                    break;
                case 6:
                    boostMag = GetMonthTrendBoost_6();
                    break;
                case 7:
                    boostMag = GetMonthTrendBoost_7();
                    break;
                case 8:
                    boostMag = GetMonthTrendBoost_8();
                    break;
                case 9:
                    boostMag = GetMonthTrendBoost_9();
                    break;
                case 10:
                    boostMag = GetMonthTrendBoost_10();
                    break;
                case 11:
                    boostMag = GetMonthTrendBoost_11();
                    break;
                case 12:
                    boostMag = GetMonthTrendBoost_12();
                    break;
                // An out-of-range month leaves boostMag at its starting value of 0.
                default:
                    break;
            }
            return boostMag;
        }
        /// <summary>
        /// Sets every month to -1, which stays distinct from any zero boost until SetTrendBoostYear
        /// recomputes the values.
        /// </summary>
        public void ResetTrendBoost()
        {
            trendBoostMonth_1 = -1;
            trendBoostMonth_2 = -1;
            trendBoostMonth_3 = -1;
            trendBoostMonth_4 = -1;
            trendBoostMonth_5 = -1;
            trendBoostMonth_6 = -1;
            trendBoostMonth_7 = -1;
            trendBoostMonth_8 = -1;
            trendBoostMonth_9 = -1;
            trendBoostMonth_10 = -1;
            trendBoostMonth_11 = -1;
            trendBoostMonth_12 = -1;
        }
        /// <summary>
        /// Gives every material in haveMaterial_ the same flash_ value; with no materials the loop
        /// does nothing.
        /// </summary>
        public void Flush(int time)
        {
            for (int i = 0; i < haveMaterial_.Size(); i++)
            {
                ((Material)haveMaterial_.ElementAt(i)).flash_ = time;
            }
        }
        /// <summary>
        /// Only stores the id; nothing else here is recalculated from it.
        /// </summary>
        public void SetRecipeId(int id)
        {
            recipeId_ = id;
        }

        /// <summary>
        /// Runs the evolution search and, on a match, applies it to the materials. It leaves
        /// evolved_id at -1 when nothing matches or when there are two or fewer materials, and
        /// otherwise at the last matching id, even if the size rule below later suppresses the
        /// evolution.
        /// </summary>
        public void CheckEvolve()
        {
            // In making modes 1 and 2, the method returns before evolved_id is reset, so the
            // previous value is kept.
            if (MakingForm.GetNowMode() == 1||
               MakingForm.GetNowMode() == 2)
            {
                return;
            }
            bool setEvolveFlag = false;
            // evolved_id is reset on every call past the mode check, so a value left from an
            // earlier evolution cannot carry over into this one.
            evolved_id = -1;
            int id = -1;
            // Patterns are tested only with three or more materials; because setEvolveFlag is set
            // only inside this block, everything applied below also requires more than two
            // materials.
            if (haveMaterial_.Size() > 2)
            {
                need_material[0] = -1;
                need_material[1] = -1;
                need_material[2] = -1;
                need_material[3] = -1;
                need_material[4] = -1;
				// Every matching id overwrites evolved_id, so when several patterns match, the one
				// tested last wins. Example: if both 34 and 121 match, the result is 121.
				id = 34;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
				id = 6;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 44;//素材制覇
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 21;//ギプロチ菓
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 50;//青紫水球
                // Only ids 50 and 47 store their pattern into need_material, so after the search
                // the field refers to the pattern returned for 47.
                need_material = GetEvolvedPattern(id);
                if (CheckFulfillEvoled(need_material))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 47;//ロリポップ
                need_material = GetEvolvedPattern(id);
                if (CheckFulfillEvoled(need_material))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 30;//虹色アイス
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 46;//モンブラン
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 5;//96色
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 42;//いちごダイフク
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 39;//緑センボン
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 41;//ブルータワー
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 43;//青森水月
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 52;//パステルチョコ
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 29;//流れ星
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 35;//花火
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 45;//ダレカ最前線
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 51;//てくてくチョコ
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 48;//いちごロリポップ
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 49;//オルフェウスの黄泉
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 54;//色水彩美
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 53;//月シロップ
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 1;//サイフォンコーヒー
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 40;//パラダイス
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 115;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 116;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 117;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 118;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 119;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 120;
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 121;//カラーヨーク
                if (CheckFulfillEvoled(GetEvolvedPattern(id)))
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
            }
            if (setEvolveFlag)
            {
                //派生先が凝ってる場合は誤爆しない
                bool dokodemoIkko = false;
                // Target materials of size 3 are applied only when the base material at index 0
                // also has size 3; otherwise nothing below runs, though evolved_id keeps the
                // matched id.
                if (((Material)GameForm.materialAll_.ElementAt(evolved_id)).size_ == 3)
                {
                    if (((Material)haveMaterial_.ElementAt(0)).size_ != 3)
                    {
                        dokodemoIkko = true;
                    }
                }
                // Sets the shared flag for the evolved id. Ids 34 and 6 use the named constants,
                // the ids from 44 through 40 use indexes 24 to 45, and 115 to 121 use 168 to 174.
                // CheckEvolveNoAffect later reads these same indexes to decide which evolutions it
                // may report.
                if (!dokodemoIkko)
                {
                    //フラグ確認
                    switch (evolved_id)
                    {
                        // Every id tested in the search has a case here, so the default branch is
                        // never reached with a matched id.
                        case 34://果汁爆弾
                            GameForm.flag_list[COMBO_JUICY] = true;
                            break;
                        case 44:
                            GameForm.flag_list[24] = true;
                            break;
                        case 21://ギプロチ菓
                            GameForm.flag_list[25] = true;
                            break;
                        case 50://青紫水球
                            GameForm.flag_list[26] = true;
                            break;
                        case 47://ロリポップ
                            GameForm.flag_list[27] = true;
                            break;
                        case 30://虹色アイス
                            GameForm.flag_list[28] = true;
                            break;
                        case 46://モンブラン
                            GameForm.flag_list[29] = true;
                            break;
                        case 6:
                            GameForm.flag_list[COMBO_ALL] = true;
                            break;
                        case 5://96色
                            GameForm.flag_list[30] = true;
                            break;
                        case 42://いちごダイフク
                            GameForm.flag_list[31] = true;
                            break;
                        case 39://緑センボン
                            GameForm.flag_list[32] = true;
                            break;
                        case 41://ブルータワー
                            GameForm.flag_list[33] = true;
                            break;
                        case 43://青森水月
                            GameForm.flag_list[34] = true;
                            break;
                        case 52://パステルチョコ
                            GameForm.flag_list[35] = true;
                            break;
                        case 29://流れ星
                            GameForm.flag_list[36] = true;
                            break;
                        case 35://花火
                            GameForm.flag_list[37] = true;
                            break;
                        case 45://ダレカ最前線
                            GameForm.flag_list[38] = true;
                            break;
                        case 51://てくてくチョコ
                            GameForm.flag_list[39] = true;
                            break;
                        case 48://いちごロリポップ
                            GameForm.flag_list[40] = true;
                            break;
                        case 49://オルフェウスの黄泉
                            GameForm.flag_list[41] = true;
                            break;
                        case 54://色水彩美
                            GameForm.flag_list[42] = true;
                            break;
                        case 53://月シロップ
                            GameForm.flag_list[43] = true;
                            break;
                        case 1://サイフォンコーヒー
                            GameForm.flag_list[44] = true;
                            break;
                        case 40://パラダイス
                            GameForm.flag_list[45] = true;
                            break;
                        case 115:
                            GameForm.flag_list[168] = true;
                            break;
                        case 116:
                            GameForm.flag_list[169] = true;
                            break;
                        case 117:
                            GameForm.flag_list[170] = true;
                            break;
                        case 118:
                            GameForm.flag_list[171] = true;
                            break;
                        case 119:
                            GameForm.flag_list[172] = true;
                            break;
                        case 120:
                            GameForm.flag_list[173] = true;
                            break;
                        case 121://カラーヨーク
                            GameForm.flag_list[174] = true;
                            break;
                        default:
                            break;
                    }
                    //素材選定
                    int materialId = 0;
                    // Picks which material becomes the evolved one: index 1 when its genre_ is 3,
                    // otherwise index 2. Its sauce is cleared, the catalog entry for evolved_id is
                    // copied onto it through CopyMaterial, its original y_ is put back afterward,
                    // and the three multipliers from GetEvolutedParam are written into it. Since
                    // this point needs more than two materials, the check always passes and
                    // materialId ends up as 1 or 2.
                    if (haveMaterial_.Size() > 2)
                    {
                        //1個目が飲み物
                        if (((Material)haveMaterial_.ElementAt(1)).genre_ == 3)
                        {
                            // With index 1 chosen, material 2 and everything above it are cleared
                            // below, even though index 2 was not checked.
                            materialId = 1;
                            ((Material)haveMaterial_.ElementAt(materialId)).sauce_ = 0;
                        }
                        else
                        {
                            // Index 2 is used whenever material 1 is not genre 3, and it exists
                            // because more than two materials are guaranteed here.
                            materialId = 2;
                            ((Material)haveMaterial_.ElementAt(materialId)).sauce_ = 0;
                        }
                    }
                    //派生制作
                    int yPos = (int)((Material)haveMaterial_.ElementAt(materialId)).y_;
                    ((Material)GameForm.materialAll_.ElementAt(evolved_id)).CopyMaterial(((Material)haveMaterial_.ElementAt(materialId)));
                    ((Material)haveMaterial_.ElementAt(materialId)).y_ = yPos;//派生したせいでY位置が上がらないよう修正
                    ((Material)haveMaterial_.ElementAt(materialId)).sauce_ = 0;//さらにソースがある某の場合だけ飲み物の派生が行えるよう補正
                    //倍率を足す
                    int[] magArray = GetEvolutedParam(evolved_id);
                    ((Material)haveMaterial_.ElementAt(materialId)).appearanceMag_ = magArray[0];
                    ((Material)haveMaterial_.ElementAt(materialId)).tasteMag_ = magArray[1];
                    ((Material)haveMaterial_.ElementAt(materialId)).flavorMag_ = magArray[2];
                    //使った素材を存在しないことにする
                    int removeMaterialId = 0;
                    // Removal starts one above the evolved material: index 2 when materialId is 1,
                    // and index 3 when it is 2.
                    if (materialId == 1)
                    {
                        removeMaterialId = 2;
                    }
                    if (materialId == 2)
                    {
                        removeMaterialId = 3;
                    }
                    // Example: with five materials and materialId 2, materials 3 and 4 are marked
                    // as not existing, with height, sauce and all seven colours zeroed, while
                    // materials 0 to 2 stay.
                    for (int i = removeMaterialId; i < haveMaterial_.Size(); i++)
                    {
                        ((Material)haveMaterial_.ElementAt(i)).exist_ = false;
                        ((Material)haveMaterial_.ElementAt(i)).height_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).sauce_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorB_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorG_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorK_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorP_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorR_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorW_ = 0;
                        ((Material)haveMaterial_.ElementAt(i)).colorY_ = 0;
                    }
                    // The smoke counter is set to 20 right after the reset call.
                    MakingForm.ResetEvolvedSmoke();
                    MakingForm.drawEvolvedSmoke_ = 20;
                    // Plays the evolution sound effect using the COMBO_COLOR_HOSYOKU id.
                    AppData.GetInstance().PlaySe(COMBO_COLOR_HOSYOKU);
                    // The price is recalculated only after the material rewrite and the removals,
                    // so it is based on the evolved stack.
                    CulcPrice();
           
                    // Setting the price-tag frame counter to its end value here moves that
                    // animation straight to its final frame.
                    MakingForm.nehudaChangeFrame_ = MakingForm.NEHUDA_CHANGE_END_FRAME;

                    // The first-discovery reward happens once per recipe: a 0 entry becomes 7 and
                    // two evolve tickets are added, while later evolutions into the same id find a
                    // nonzero value and skip both.
                    if (GameForm.newRecipeDiscover[evolved_id] == 0)
                    {
                        GameForm.newRecipeDiscover[evolved_id] = 7;
                        AppData.GetInstance().AddEvolveGetTicket(2);
                    }
                    // Only ids 45 and 39 queue a delayed line, with a value of 50, at delay slots
                    // COMBO_LARGE_MIDDLE_SMALL and 9 respectively.
                    switch (evolved_id)
                    {
                        case 45://ダレカ作成時セリフ
                            GameForm.delay_time_list[COMBO_LARGE_MIDDLE_SMALL] = 50;
                            break;
                        case 39://緑センボン作成時セリフ
                            GameForm.delay_time_list[9] = 50;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Answers whether the given material would trigger an evolution that has already been
        /// unlocked, without touching materials, flags, sound or price. It does still overwrite the
        /// evolved_id and need_material fields.
        /// </summary>
        public bool CheckEvolveNoAffect(Material material)
        {
            // Returns false in making modes 1 and 2 without resetting evolved_id.
            if (MakingForm.GetNowMode() == 1||
                MakingForm.GetNowMode() == 2)
            {
                return false;
            }
            bool setEvolveFlag = false;
            evolved_id = -1;
            int id = -1;
            // Two or fewer materials leave setEvolveFlag false, so the method returns false.
            if (haveMaterial_.Size() > 2)
            {
                need_material[0] = -1;
                need_material[1] = -1;
                need_material[2] = -1;
                need_material[3] = -1;
                need_material[4] = -1;
                // Each candidate needs both the pattern match and its flag_list entry, which
                // CheckEvolve sets on a real evolution, so evolutions not yet achieved are never
                // reported. As in CheckEvolve, the last passing id wins.
                id = 34;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[COMBO_JUICY])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 6;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[COMBO_ALL])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 44;//素材制覇
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[24])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 21;//ギプロチ菓
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[25])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 50;//青紫水球
                need_material = GetEvolvedPattern(id);
                if (CheckFulfillEvoledNoAffect(need_material, material)
                    && GameForm.flag_list[26])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 47;//ロリポップ
                need_material = GetEvolvedPattern(id);
                if (CheckFulfillEvoledNoAffect(need_material, material)
                    && GameForm.flag_list[27])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 30;//虹色アイス
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[28])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 46;//モンブラン
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[29])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 5;//96色
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[30])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 42;//いちごダイフク
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[31])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 39;//緑センボン
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[32])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 41;//ブルータワー
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[33])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 43;//青森水月
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[34])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 52;//パステルチョコ
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[35])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 29;//流れ星
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[36])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 35;//花火
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[37])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 45;//ダレカ最前線
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[38])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 51;//てくてくチョコ
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[39])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 48;//いちごロリポップ
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[40])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 49;//オルフェウスの黄泉
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[41])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 54;//色水彩美
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[42])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 53;//月シロップ
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[43])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 1;//サイフォンコーヒー
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[44])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 40;//パラダイス
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[45])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 115;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[168])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 116;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[169])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 117;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[170])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 118;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[171])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 119;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[172])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 120;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[173])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
                id = 121;
                if (CheckFulfillEvoledNoAffect(GetEvolvedPattern(id), material)
                    && GameForm.flag_list[174])
                {
                    evolved_id = id;
                    setEvolveFlag = true;
                }
            }
            //派生先が凝ってる場合は誤爆しない
            if (evolved_id != -1
                && ((Material)GameForm.materialAll_.ElementAt(evolved_id)).size_ == 3
                && ((Material)haveMaterial_.ElementAt(0)).size_ != 3)
            {
                // This applies the same size-3 rule as CheckEvolve, but only to the last passing
                // id. The evolved_id != -1 test keeps the catalog lookup away from index -1 when
                // nothing matched.
                setEvolveFlag = false;
            }
            // This is the same as returning setEvolveFlag.
            if (setEvolveFlag)
            {
                return true;
            }
            return false;
        }
    }
}
