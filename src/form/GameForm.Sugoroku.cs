/*
 * Runs and draws the dice-board mining mini-game, whose state lives in static and instance fields
 * of GameForm. UpdateSugoroku runs once per frame while sugorokuNow_ is set. It steps the metal
 * counter, checks the point target, ticks the effect timers, and commits a finished scroll to a
 * landed square, firing that square's event. It then picks the character's animation state and
 * recomputes the scroll position. DrawSugorokuMap renders from that position: the board strip, the
 * visible squares through DrawMasuInfo, the character, pop-up amounts, lap and jackpot effects,
 * and the countdown gauge. SugorokuInit resets the shared state and runs again as soon as the
 * point target is met.
 */
namespace form {
    using bririlin;
    using bririlin.unity.graph;
    using bririlin.unity.ui;
    using main;

    public partial class GameForm : MyFormBase {
        /// <summary>
        /// Draws the icon or amount for one square kind at (x, y). Kinds 4–6 and 7–9 show plus
        /// amounts 1–3 and minus amounts 1–3. Kinds 15, 17, 18, 19, 20 and 30 cycle between options
        /// every 12 frames. A drawMasuFrame of -1 uses the shared sugorokuFrame_; any other value
        /// uses the frame the caller passes. Kind 0 and kinds with no case draw nothing.
        /// </summary>
        public static void DrawMasuInfo(Graphics g, int kind, int x, int y, int drawMasuFrame) {
            string str = string.Empty;
            switch (kind) {
                case 0:
                    str = "なし";
                    break;

                case 1:
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 1);
                    break;

                case 2:
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 2);
                    break;

                case 4:
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount1(), 7 + x, y, 2);
                    break;

                case 5:
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount2(), 7 + x, y, 2);
                    break;

                case 6:
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount3(), 7 + x, y, 2);
                    break;

                case 7:
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    // Minus amounts are negated before drawing, so a negative value goes to the
                    // 0x14a number set. DrawSugorokuMap uses the same set for a negative
                    // plusAmount.
                    apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount1()), 7 + x, y, 2);
                    break;

                case 8:
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount2()), 7 + x, y, 2);
                    break;

                case 9:
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount3()), 7 + x, y, 2);
                    break;

                case 10:
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 5);
                    break;

                case 11:
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 4);
                    break;

                case 12:
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 3);
                    break;

                case 15:
                    // Three 12-frame phases, each choosing one plus amount. For example, frame 30
                    // gives 30/12=2 and 2%3=2, so plus amount 3 is shown; frame 40 gives 3%3=0, so
                    // plus amount 1 is shown.
                    if (drawMasuFrame == -1) {
                        if (((sugorokuFrame_ / 12) % 3) == 0) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount1(), 7 + x, y, 2);
                        } else if (((sugorokuFrame_ / 12) % 3) == 1) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount2(), 7 + x, y, 2);
                        } else {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount3(), 7 + x, y, 2);
                        }
                        break;
                    }
                    // Same three-phase choice as above, driven by the frame the caller passes
                    // instead of the shared counter.
                    if (((drawMasuFrame / 12) % 3) != 0) {
                        if (((drawMasuFrame / 12) % 3) != 1) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount3(), 7 + x, y, 2);
                            break;
                        }
                        AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                        apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount2(), 7 + x, y, 2);
                        break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount1(), 7 + x, y, 2);
                    break;

                case 17:
                    // Mirrors kind 15 but cycles through minus amounts 1, 2 and 3.
                    if (drawMasuFrame == -1) {
                        if (((sugorokuFrame_ / 12) % 3) == 0) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount1()), 7 + x, y, 2);
                        } else if (((sugorokuFrame_ / 12) % 3) == 1) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount2()), 7 + x, y, 2);
                        } else {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount3()), 7 + x, y, 2);
                        }
                        break;
                    }
                    if (((drawMasuFrame / 12) % 3) != 0) {
                        if (((drawMasuFrame / 12) % 3) != 1) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount3()), 7 + x, y, 2);
                            break;
                        }
                        AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                        apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount2()), 7 + x, y, 2);
                        break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount1()), 7 + x, y, 2);
                    break;

                case 18:
                    // Two 12-frame phases alternate icon frames 2 and 3, which are the frames
                    // kinds 2 and 12 show on their own.
                    if (drawMasuFrame == -1) {
                        if (((sugorokuFrame_ / 12) % 2) == 0) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 2);
                        } else {
                            AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 3);
                        }
                        break;
                    }
                    if (((drawMasuFrame / 12) % 2) != 0) {
                        AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 3);
                        break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 2);
                    break;

                case 0x13:
                    // Alternates every 12 frames between plus amount 2 and minus amount 2, the
                    // same values kinds 5 and 8 show.
                    if (drawMasuFrame == -1) {
                        if (((sugorokuFrame_ / 12) % 2) == 0) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount2(), 7 + x, y, 2);
                        } else {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount2()), 7 + x, y, 2);
                        }
                        break;
                    }
                    if (((drawMasuFrame / 12) % 2) != 0) {
                        AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                        apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount2()), 7 + x, y, 2);
                        break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount2(), 7 + x, y, 2);
                    break;

                case 20:
                    // Alternates between plus amount 3 and minus amount 3, the same values kinds 6
                    // and 9 show.
                    if (drawMasuFrame == -1) {
                        if (((sugorokuFrame_ / 12) % 2) == 0) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount3(), 7 + x, y, 2);
                        } else {
                            AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                            apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount3()), 7 + x, y, 2);
                        }
                        break;
                    }
                    if (((drawMasuFrame / 12) % 2) != 0) {
                        AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                        apdat_.DrawNumImage(g, 0x14a, (long) (-1 * GetSugorokuMinusAmount3()), 7 + x, y, 2);
                        break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) (x - 14), (float) (y + 1), 0x14c);
                    apdat_.DrawNumImage(g, 0x14b, (long) GetSugorokuPlusAmount3(), 7 + x, y, 2);
                    break;

                case 21:
                    str = "JP+1";
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 0);
                    break;

                case 22:
                    str = "JP+2";
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 6);
                    break;

                case 23:
                    str = "JP+3";
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 7);
                    break;

                case 30:
                    // Cycles icon frames 0, 6 and 7, the frames kinds 21, 22 and 23 use. Phase 2
                    // draws 7, phase 1 draws 6, phase 0 draws 0.
                    if (drawMasuFrame == -1) {
                        if ((((sugorokuFrame_ / 12) % 3) != 0) && (((sugorokuFrame_ / 12) % 3) != 1)) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 7);
                        } else if (((sugorokuFrame_ / 12) % 3) != 0) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 6);
                        } else {
                            AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 0);
                        }
                        break;
                    }
                    if (((drawMasuFrame / 12) % 3) != 0) {
                        if (((drawMasuFrame / 12) % 3) != 1) {
                            AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 7);
                            break;
                        }
                        AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 6);
                        break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) (x - 11), (float) y, 0x14e, 0);
                    break;
            }
        }

        /// <summary>
        /// Puts every board, timer, jackpot and effect field back to its starting value.
        /// tiyokoState_, tiyokoFrame_, sugorokuJpPointBefore_, showBeJPMode_, drawUpJPEffect_ and
        /// sugorokuRewardPoint_ are not touched here and keep their values.
        /// </summary>
        public static void SugorokuInit() {
            sugorokuNow_ = false;
            // DrawSugorokuHpAndPoint counts the gauge down from this elapsed value.
            sugorokuTimeEla_ = -1;
            sugorokuNormaClear_ = false;
            sugorokuFrame_ = 0;
            effectTrendPoint_.RemoveAllElements();
            // CheckSugorokuNormaClear compares tiyokoHavePoint_ against this target.
            tiyokoPointNorma_ = 200;
            tiyokoHavePoint_ = 0;
            nowSugorokuLoop_ = 0;
            sugorokuLoopExtendEffect_ = 0;
            nowSugorokuMasu_ = 0;
            zureMasu_ = 0;
            // -1 marks that no scroll move is running. UpdateSugoroku only advances zureFrame_ and
            // commits a landing while it is not -1.
            zureFrame_ = -1;
            zureMasuScrollAll_ = 0;
            beforeZureMasuScrollAll_ = 0;
            zureMasuScrollTempSum_ = 0;
            tiyokoJumpFrame_ = 0;
            tiyokoSadFrame_ = 0;
            sugorokuHatenaAllRandomMag_ = false;
            sugorokuHatenaAllRandomPlus_ = false;
            sugorokuHatenaAllRandomMinus_ = false;
            sugorokuHatenaAllRandomPlusMinus1_ = false;
            sugorokuHatenaAllRandomPlusMinus2_ = false;
            sugorokuHatenaAllRandomJP_ = false;
            sugorokuHealNow_ = false;
            zureJPMasuScrollTempSum_ = 0;
            zureJPMasuScrollAll_ = 0;
            // A value of 0 marks an empty dice slot. DiceStockAllTurn leaves empty slots alone.
            for (int i = 0; i < diceStock_.Length; i++) {
                diceStock_[i] = 0;
            }
            actWaitDiceCount_ = 0;
            showPlusAmountFrame_ = 0;
            plusAmount = 0;
            sugorokuJpPoint_ = 0;
            JPDiceRest_ = 0;
            for (int j = 0; j < sugorokuJPMapSafe_.Length; j++) {
                sugorokuJPMapSafe_[j] = true;
            }
            tempRestMedalDraw_ = 0;
            tempRestUpMetal_ = 0;
            tempRestUpMetalVal_ = 0;
            // -1 in these three arrays means no stop has been recorded for that square.
            for (int k = 0; k < sugorokuMapRandomStopFrame_.Length; k++) {
                sugorokuMapRandomStopFrame_[k] = -1;
            }
            for (int m = 0; m < sugorokuMapRandomStopColor_.Length; m++) {
                sugorokuMapRandomStopColor_[m] = -1;
            }
            for (int n = 0; n < sugorokuMapRandomStopKind_.Length; n++) {
                sugorokuMapRandomStopKind_[n] = -1;
            }
        }

        /// <summary>
        /// Draws the countdown gauge and the target and metal counters. The bar width is rebuilt
        /// from the time left, split into units of 14400 ticks and sub-units of 240 ticks (60 per
        /// unit). The sub-units are rounded down to tens before scaling.
        /// </summary>
        public void DrawSugorokuHpAndPoint(Graphics g) {
            // Time left. SugorokuInit sets the elapsed value to -1, which gives 345601 here: 24
            // full units with 1 tick left over.
            int num = 0x54600 - sugorokuTimeEla_;
            int num2 = num / 0x3840;
            num -= num2 * 0x3840;
            int num3 = num / 240;
            // Truncates the sub-unit count to a multiple of ten, so the bar changes in steps of
            // ten sub-units.
            num3 /= 10;
            num3 *= 10;
            int num4 = 0x5a0;
            int num5 = (num2 * 60) + num3;
            int num6 = 0, num7 = 17, num8 = 30, num9 = 0x21, num10 = 3;
            // Scales to a bar at most 33 pixels wide against the full 1440 sub-units. Full time
            // gives 1440 and width 33. Half time (172800 left) gives 720 and width 16. 20000 left
            // gives 60+20=80 and width 1.
            num6 = ((num9 * num5) * 100) / num4 / 100;
            g.SetColor(0, 250, 200);
            // A little time left that still rounds to width 0 is shown as one pixel. For example,
            // num5=10 gives 330000/1440/100=0, which becomes 1.
            if ((num6 == 0) && (num5 > 0)) {
                num6 = 1;
            }
            // Widths of 16 or more use frame 0. Widths of 5 to 15 use frame 1. Below 5, frames 2
            // and 3 alternate every 8 frames to make a blink.
            int num11 = 0;
            if (num6 >= 0x10) {
                num11 = 0;
            } else if (num6 >= 5) {
                num11 = 1;
            } else if (((frame_ / 8) % 2) == 0) {
                num11 = 2;
            } else {
                num11 = 3;
            }
            AppData.resCom_.DrawSeb(g, 1f, 28f, 0x146, num11);
            // The point target and the animated metal total tempRestMedalDraw_ are drawn under the
            // gauge.
            apdat_.DrawNumImage(g, 0x78, (long) tiyokoPointNorma_, 0x2f, 40, 4);
            apdat_.DrawNumImage(g, 0x3a, (long) tempRestMedalDraw_, 0x2f, 0x33, 4);
            // The bar is three one-pixel rows in three shades: reddish while blinking, yellowish
            // in the middle band, bluish when full enough.
            if ((num11 == 2) || (num11 == 3)) {
                g.SetColor(0xff, 0xb6, 0xaa);
                g.FillRect((float) num7, (float) num8, (float) num6, 1f);
                g.SetColor(0xff, 0x8a, 0x7f);
                g.FillRect((float) num7, (float) (num8 + 1), (float) num6, 1f);
                g.SetColor(0xff, 0x4a, 0x32);
                g.FillRect((float) num7, (float) (num8 + 2), (float) num6, 1f);
            } else if (num11 == 1) {
                g.SetColor(0xff, 0xf7, 0x98);
                g.FillRect((float) num7, (float) num8, (float) num6, 1f);
                g.SetColor(0xff, 0xe0, 0x73);
                g.FillRect((float) num7, (float) (num8 + 1), (float) num6, 1f);
                g.SetColor(0xff, 0xc3, 0x44);
                g.FillRect((float) num7, (float) (num8 + 2), (float) num6, 1f);
            } else if (num11 == 0) {
                g.SetColor(160, 0xf3, 0xff);
                g.FillRect((float) num7, (float) num8, (float) num6, 1f);
                g.SetColor(0x7d, 0xdf, 0xff);
                g.FillRect((float) num7, (float) (num8 + 1), (float) num6, 1f);
                g.SetColor(0x72, 0xc6, 0xff);
                g.FillRect((float) num7, (float) (num8 + 2), (float) num6, 1f);
            }
        }

        /// <summary>
        /// Runs only while the character is in state 0. When held points reach the target, it marks
        /// the clear, resets the board and queues the success talk dialogs, then the recipe upgrade
        /// form.
        /// </summary>
        public void CheckSugorokuNormaClear() {
            if (tiyokoState_ == 0) {
                if (tiyokoHavePoint_ >= tiyokoPointNorma_) {
                    sugorokuNormaClear_ = true;
                    // The reset happens before the dialogs are pushed. It clears sugorokuNow_, but
                    // the rest of the current UpdateSugoroku call still runs on the fresh state.
                    SugorokuInit();
                    base.Push(SubForm.MakeTalkForm("レシピラボに必要なレアメタル採掘に成功しました!!"));
                    base.Push(SubForm.MakeTalkForm(0x82, "ひぃ、ふー、みぃ…<br>これだけあれば十分です。<br>いよいよ完成レシピを改造できます…"));
                    string text = string.Empty;
                    // The closing line depends on the reward course. Only 1, 3 and 5 have text;
                    // any other value leaves text empty.
                    switch (sugorokuRewardPoint_) {
                        case 1:
                            text = "今回は１ポイントコースですので、最良の一手を考えて割り振って下さい。どうぞ!!";
                            break;

                        case 3:
                            text = "今回は３ポイントコースですので、バランス良く割り振れると良いですね。どうぞ!!";
                            break;

                        case 5:
                            text = "今回はたっぷり５ポイントコースですので、お好きな部分にご利用下さい。どうぞ!!";
                            break;
                    }
                    base.Push(SubForm.MakeTalkForm(0x82, text));
                    base.Push(SubForm.MakeKyoukaRecipeForm(string.Empty));
                    sugorokuNow_ = false;
                }
            }
        }

        /// <summary>
        /// Per-frame update. The order matters: the metal counter and clear check come first, then
        /// timers, then the landing commit, then the character state, and last the scroll position
        /// that DrawSugorokuMap reads.
        /// </summary>
        public void UpdateSugoroku() {
            if (sugorokuNow_) {
                // Moves tempRestUpMetal_ into tempRestMedalDraw_ one step per frame. The step is
                // clamped so it never overshoots the remainder, in either sign.
                if (tempRestUpMetal_ != 0) {
                    if (tempRestUpMetalVal_ > 0) {
                        if (tempRestUpMetal_ < tempRestUpMetalVal_) {
                            tempRestUpMetalVal_ = tempRestUpMetal_;
                        }
                    } else if ((tempRestUpMetalVal_ < 0) && (tempRestUpMetal_ > tempRestUpMetalVal_)) {
                        tempRestUpMetalVal_ = tempRestUpMetal_;
                    }
                    // For example, with a remainder of 7 and a step of 5, this frame adds 5 and
                    // leaves 2. Next frame the step is clamped to 2, adds 2 and leaves 0. The
                    // clamped step stays stored.
                    tempRestMedalDraw_ += tempRestUpMetalVal_;
                    tempRestUpMetal_ -= tempRestUpMetalVal_;
                }
                CheckSugorokuNormaClear();
                // Wraps below int.MaxValue so the frame counter cannot overflow into negatives.
                sugorokuFrame_ = (sugorokuFrame_ + 1) % 0x7fffffff;
                DiceStockAllTurn();
                if (zureFrame_ != -1) {
                    zureFrame_++;
                }
                if (sugorokuLoopExtendEffect_ > 0) {
                    sugorokuLoopExtendEffect_--;
                }
                if (tiyokoJumpFrame_ > 0) {
                    tiyokoJumpFrame_--;
                }
                if (tiyokoSadFrame_ > 0) {
                    tiyokoSadFrame_--;
                }
                if (drawUpJPEffect_ > 0) {
                    drawUpJPEffect_--;
                }
                if (showPlusAmountFrame_ > 0) {
                    showPlusAmountFrame_--;
                    if (showPlusAmountFrame_ == 0) {
                        plusAmount = 0;
                    }
                }
                // Fires only on the frame the jackpot points first become 5. It starts a 24-frame
                // banner and gives 6 jackpot dice.
                if ((sugorokuJpPoint_ == 5) && (sugorokuJpPointBefore_ != 5)) {
                    showBeJPMode_ = 0x18;
                    JPDiceRest_ = 6;
                }
                sugorokuJpPointBefore_ = sugorokuJpPoint_;
                if (showBeJPMode_ > 0) {
                    showBeJPMode_--;
                }
                // num is the in-progress scroll offset of the current move, computed by
                // Graph.Easing from zureMasu_ and zureFrame_. It is added to the committed sum
                // further down.
                int num = Graph.Easing(0, zureMasu_, 0x19, zureFrame_, 0x50);
                if (CheckJpModeNowIs()) {
                    // After 25 frames the move is folded into the committed sum and ended. This
                    // threshold matches the 0x19 passed to Easing above.
                    if (zureFrame_ > 0x19) {
                        zureJPMasuScrollTempSum_ += zureMasu_;
                        zureMasu_ = 0;
                        zureFrame_ = -1;
                        // Each square is 40 units wide. The landed square is one past the
                        // scrolled-square count, wrapped by the jackpot map length.
                        int e = ((zureJPMasuScrollTempSum_ / 40) + 1) % sugorokuJPMap_.Length;
                        DoSugorokuJPEvent(sugorokuJPMap_[e]);
                    }
                } else if (zureFrame_ > 0x19) {
                    // Normal board: commit the move the same way, on the normal map and its own
                    // sum.
                    zureMasuScrollTempSum_ += zureMasu_;
                    zureMasu_ = 0;
                    zureFrame_ = -1;
                    // For example, a sum of 120 on a 20-square map gives 120/40+1=4, so square 4's
                    // event fires and its stop frame is recorded. DoSugorokuEvent also receives
                    // the index.
                    int key = ((zureMasuScrollTempSum_ / 40) + 1) % sugorokuMap_.Length;
                    DoSugorokuEvent(sugorokuMap_[key], key);
                    // DrawMasuInfo's random-stop logic can read this frame per square.
                    sugorokuMapRandomStopFrame_[key] = sugorokuFrame_;
                    // The ten squares after the landed one are passed to InitRandomStopMasu, each
                    // wrapped by the map length. For key 18 on 20 squares that means 19, then 0
                    // through 8.
                    int masuBase = key + 1;
                    int n = key + 2;
                    int num5 = key + 3;
                    int num6 = key + 4;
                    int num7 = key + 5;
                    int num8 = key + 6;
                    int num9 = key + 7;
                    int num10 = key + 8;
                    int num11 = key + 9;
                    int num12 = key + 10;
                    masuBase %= sugorokuMap_.Length;
                    n %= sugorokuMap_.Length;
                    num5 %= sugorokuMap_.Length;
                    num6 %= sugorokuMap_.Length;
                    num7 %= sugorokuMap_.Length;
                    num8 %= sugorokuMap_.Length;
                    num9 %= sugorokuMap_.Length;
                    num10 %= sugorokuMap_.Length;
                    num11 %= sugorokuMap_.Length;
                    num12 %= sugorokuMap_.Length;
                    InitRandomStopMasu(masuBase);
                    InitRandomStopMasu(n);
                    InitRandomStopMasu(num5);
                    InitRandomStopMasu(num6);
                    InitRandomStopMasu(num7);
                    InitRandomStopMasu(num8);
                    InitRandomStopMasu(num9);
                    InitRandomStopMasu(num10);
                    InitRandomStopMasu(num11);
                    InitRandomStopMasu(num12);
                }
                // Character state by priority. Any state except 4 held over 200 frames becomes 4.
                // Otherwise the order is moving (1) while a scroll runs, sad (3), jump (2), then
                // idle (0). State 4 stays until moving, sad or jump takes over.
                tiyokoFrame_ = (tiyokoFrame_ + 1) % 0x7fffffff;
                if ((tiyokoFrame_ > 200) && (tiyokoState_ != 4)) {
                    ChangeTiyokoState(4);
                } else if (zureFrame_ != -1) {
                    ChangeTiyokoState(1);
                } else if (tiyokoSadFrame_ > 0) {
                    ChangeTiyokoState(3);
                } else if (tiyokoJumpFrame_ > 0) {
                    ChangeTiyokoState(2);
                } else if (tiyokoState_ != 4) {
                    ChangeTiyokoState(0);
                }
                ActWaitDice();
                // When no move is running, its offset has already been committed, so it must not
                // be added again.
                if (zureFrame_ == -1) {
                    num = 0;
                }
                if (CheckJpModeNowIs()) {
                    zureJPMasuScrollAll_ = num + zureJPMasuScrollTempSum_;
                } else {
                    // A lap is detected when the position inside one lap (40 × squares) goes down.
                    // For example, on 20 squares a lap is 800, and going from 790 to 810 gives 790
                    // > 10, which calls SugorokuLoopExtend.
                    beforeZureMasuScrollAll_ = zureMasuScrollAll_;
                    zureMasuScrollAll_ = num + zureMasuScrollTempSum_;
                    if ((beforeZureMasuScrollAll_ % (40 * sugorokuMap_.Length)) > (zureMasuScrollAll_ % (40 * sugorokuMap_.Length))) {
                        SugorokuLoopExtend();
                    }
                }
            }
        }

        /// <summary>
        /// In jackpot mode, every 9 frames each stocked die steps its face 1→2→…→6→1. Outside
        /// jackpot mode the faces stay put.
        /// </summary>
        public void DiceStockAllTurn() {
            if (CheckJpModeNowIs()) {
                if ((sugorokuFrame_ % 9) == 0) {
                    for (int i = 0; i < diceStock_.Length; i++) {
                        if (diceStock_[i] != 0) {
                            diceStock_[i]++;
                            if (diceStock_[i] > 6) {
                                diceStock_[i] = 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the board only while the mini-game is active, no menu or reform mode is open, this
        /// form is on top, and shelf selection is off or real-time. The graphics origin is moved
        /// for the board and restored at the end.
        /// </summary>
        public void DrawSugorokuMap(Graphics g) {
            if (CheckNowSugorokuIs()) {
                if (!mainMenuOn_) {
                    if (!nowReformMode_) {
                        if (formMan_.GetTopForm() == this) {
                            if (!selectChelfFlag_ || selectChelfRealTime_) {
                                int originX = g.GetOriginX();
                                int originY = g.GetOriginY();
                                int num3 = 0;
                                // While pop-ups are queued, the board follows the first pop-up's
                                // y_ shifted down by 2 and capped at 0. If the last offset was -20
                                // and more than one pop-up is waiting, it holds at -20.
                                if (apdat_.popupBuffer_.Size() > 0) {
                                    popY = ((AppData.Popup) apdat_.popupBuffer_.ElementAt(0)).y_;
                                    newPopY = popY;
                                    popY += 2;
                                    if (popY > 0) {
                                        popY = 0;
                                    }
                                    if ((oldPopY == -20) && (apdat_.popupBuffer_.Size() > 1)) {
                                        newPopY = -20;
                                        popY = -20;
                                    }
                                    num3 = popY;
                                    oldPopY = popY;
                                }
                                // The board's top edge sits 119 pixels above the bottom of the
                                // game area, plus the pop-up offset. For example, a height of 240
                                // gives 121.
                                int num4 = ((view_.GetGameHeight() - 0x35) - 0x12) + num3;
                                num4 -= 0x30;
                                g.SetOrigin(0, num4);
                                int num5 = 0;
                                // In jackpot mode the strip alternates frames 1 and 2 every 8
                                // frames; otherwise it uses frame 0.
                                if (CheckJpModeNowIs()) {
                                    num5 = 1 + ((frame_ / 8) % 2);
                                }
                                AppData.resCom_.DrawSeb(g, 0f, 18f, 0x130, num5);
                                DrawJpEffect(g);
                                int num6 = 0;
                                int num7 = 0;
                                int num8 = 0;
                                if (CheckJpModeNowIs()) {
                                    // num6 is the first scrolled square and num7 the pixel offset
                                    // within a 40-pixel square. Jackpot mode reads its own scroll
                                    // sum.
                                    num6 = zureJPMasuScrollAll_ / 40;
                                    num8 = (num6 + 2) + 4;
                                    num7 = zureJPMasuScrollAll_ % 40;
                                } else {
                                    num6 = zureMasuScrollAll_ / 40;
                                    num8 = (num6 + 2) + 4;
                                    num7 = zureMasuScrollAll_ % 40;
                                }
                                if (num6 < 0) {
                                    num6 = 0;
                                }
                                int num9 = 50;
                                int num10 = -1;
                                // Draws nine squares, from num6-1 to num6+7, 40 pixels apart. The
                                // x works out to slot×40+17-num7, so with num7=0 the slots land at
                                // -23, 17, 57, 97 and so on, sliding left as num7 grows.
                                for (int k = num6 - 1; k <= (num6 + 7); k++) {
                                    DrawSugorokuMasu(g, (((num10 * 40) - 30) - num7) + 9 + 0x12 + 9 + 4 + 7, num9 + 2, k);
                                    num10++;
                                }
                                int x = 0x43;
                                int y = ((num9 + 2) - 0x20) + 3 - 4;
                                // Animation frame per state: moving steps 8 frames every 2 ticks,
                                // jump 8 frames every tick, idle alternates 2 frames every 10
                                // ticks, sad is a fixed frame, and state 4 runs 60 frames every 3
                                // ticks.
                                if (tiyokoState_ == 1) {
                                    AppData.resCom_.DrawSeb(g, (float) x, (float) y, 0x133, (tiyokoFrame_ / 2) % 8);
                                } else if (tiyokoState_ == 2) {
                                    AppData.resCom_.DrawSeb(g, (float) x, (float) y, 0x132, (tiyokoFrame_ / 1) % 8);
                                } else if (tiyokoState_ == 0) {
                                    AppData.resCom_.DrawSeb(g, (float) x, (float) y, 0x131, (tiyokoFrame_ / 10) % 2);
                                } else if (tiyokoState_ == 3) {
                                    AppData.resCom_.DrawSeb(g, (float) x, (float) y, 0x134, 1);
                                } else if (tiyokoState_ == 4) {
                                    int num12 = (tiyokoFrame_ / 3) % 60;
                                    AppData.resCom_.DrawSeb(g, (float) x, (float) y, 310, num12);
                                }
                                DrawJPRest(g);
                                // The gained or lost amount shows until showPlusAmountFrame_ runs
                                // out and UpdateSugoroku clears plusAmount.
                                if (plusAmount != 0) {
                                    int num13 = 14;
                                    int num14 = -6;
                                    int num15 = 0;
                                    // Four-digit amounts use the second backing frame, and the
                                    // number is moved 3 pixels left.
                                    if ((plusAmount >= 1000) || (plusAmount <= -1000)) {
                                        num15 = -3;
                                        AppData.resCom_.DrawSeb(g, (float) (80 + num13), (float) (0x27 + num14), 0x14d, 1);
                                    } else {
                                        AppData.resCom_.DrawSeb(g, (float) (80 + num13), (float) (0x27 + num14), 0x14d, 0);
                                    }
                                    if (plusAmount > 0) {
                                        apdat_.DrawNumImage(g, 0x14b, (long) plusAmount, (0x69 + num13) + num15, 0x2a + num14, 2);
                                    } else {
                                        apdat_.DrawNumImage(g, 0x14a, (long) plusAmount, (0x69 + num13) + num15, 0x2a + num14, 2);
                                    }
                                }
                                // Zero means there is no roll to show. Otherwise the roll minus
                                // one is drawn, using the jackpot number set while jackpot mode is
                                // on.
                                if (thisTurnSaikoro_ > 0) {
                                    if (CheckJpModeNowIs()) {
                                        apdat_.DrawNumImage(g, 0x14f, (long) (thisTurnSaikoro_ - 1), 100, 0x23, 2);
                                    } else {
                                        apdat_.DrawNumImage(g, 0x12e, (long) (thisTurnSaikoro_ - 1), 100, 0x23, 2);
                                    }
                                }
                                // While the lap effect runs, it shows the lap count
                                // nowSugorokuLoop_+1. It shifts 5 pixels right at two digits and
                                // 10 at three.
                                if (sugorokuLoopExtendEffect_ > 0) {
                                    int num16 = 0x40;
                                    int num17 = 0x12;
                                    int num18 = nowSugorokuLoop_ + 1;
                                    int num19 = 0;
                                    if (num18 >= 10) {
                                        num19 = 5;
                                    }
                                    if (num18 >= 100) {
                                        num19 = 10;
                                    }
                                    AppData.resCom_.DrawSeb(g, (float) ((num16 + 9) + num19), (float) num17, 0x15a);
                                    apdat_.DrawNumImage(g, 0xa8, (long) num18, (num16 + 9) + num19, num17, 4);
                                    // An extra badge appears when weekly bonus 2 is active and the
                                    // loop counter is exactly 2.
                                    if (AppData.WeeklyBonusNow(2) && (nowSugorokuLoop_ == 2)) {
                                        AppData.resCom_.DrawSeb(g, (float) (((num16 + 9) + num19) - 9) - 9f, (float) (num17 - 12), 0x166, 3);
                                    }
                                }
                                DrawTrendPointEffect(g);
                                if (CheckSugorokuClear()) {
                                    AppData.resCom_.DrawSeb(g, 84f, (float) ((20 + ((sugorokuFrame_ / 10) % 2)) + 8), 0x137);
                                }
                                DrawWaitDice(g);
                                // The countdown gauge is drawn only once the real-time run has
                                // started.
                                if (sugorokuStartRealtime_) {
                                    DrawSugorokuHpAndPoint(g);
                                }
                                DrawSugorokuJpGauge(g);
                                DrawEffectJPUp(g);
                                if (showBeJPMode_ > 0) {
                                    AppData.resCom_.DrawSeb(g, 91f, 35f, 0x152, (showBeJPMode_ / 2) % 4);
                                }
                                // Restores the caller's origin so the drawing that follows is not
                                // offset by the board position.
                                g.SetOrigin(originX, originY);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the animation frame only on a real change. Setting the same state each frame
        /// therefore keeps the frame counter running, which the 200-frame switch to state 4 relies
        /// on.
        /// </summary>
        public void ChangeTiyokoState(int state) {
            if (tiyokoState_ != state) {
                tiyokoFrame_ = 0;
                tiyokoState_ = state;
            }
        }
    }
}
