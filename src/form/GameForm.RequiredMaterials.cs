/*
 * Fills each outstanding den…Need_ quota by picking materials from materialAll_ and appending them
 * to availDeco_ or availSauce_, or by handing them to MakingForm.nextMaterial when
 * nowAddMaterialToReserv_ is set. The passes run in a fixed order, from chocolate to color. They
 * all share one idForCheck array, seeded from both lists, so a material already recorded there is
 * skipped. A shared addTurn counter cycles 0, 1, 2 across passes and across calls, sending two
 * picks of every three to decoration and the third to seasoning. When a pass's random scan leaves
 * its counter above zero, a decoration-only fallback draw that ignores the property tops it up.
 */
using data;
using main;
using UnityEngine;

namespace form {
    /// <summary>
    /// The method below returns nothing. Its results are the static members it changes: the
    /// den…Need_ counters, availDeco_, availSauce_, addTurn and MakingForm.nextMaterial.
    /// </summary>
    public partial class GameForm : MyFormBase {
        // ======================================================
        //-------- 必要素材を設定 -------
        // ======================================================
        public static void SetAllNeedMaterial() {
            // i and j are shared by every main scan: j is the random start offset, and i counts
            // steps from it. Each pass reassigns both in its for header.
            int i = 0, j = 0;
            // materialNum bounds the start offset and the wrap of every main scan. If materialAll_
            // is empty it is zero, the for condition fails at once, and each pass goes straight to
            // its fallback.
            int materialNum = materialAll_.Size();

            // 必要素材を 重複禁止のチェック配列に格納
            int[] idForCheck = new int[FLAG_YOBI_17];
            // The clearing must come before seeding, because the seeding and recording loops treat
            // only -1 as a free slot.
            for (i = 0; i < idForCheck.Length; i++) {
                idForCheck[i] = -1;
            }

            // 既に登場したことのある装飾素材と調合素材を idForCheck に格納
            for (i = 0; i < availDeco_.Size(); i++) {
                // For each material already in availDeco_, this loop writes its id into the first
                // -1 slot. With three decoration materials, slots 0, 1 and 2 are filled and the
                // rest stay -1.
                for (j = 0; j < idForCheck.Length; j++) {
                    if (idForCheck[j] == -1) {
                        // Seeded entries are id_ values, while every later entry and every
                        // comparison in the passes uses a material's index in materialAll_.
                        idForCheck[j] = ((data.Material)availDeco_.ElementAt(i)).id_;
                        break;
                    }
                }
            }
            // Seasoning ids go after the decoration ids in the same array, so both lists feed the
            // duplicate test. The break after each write means each material fills exactly one
            // slot.
            for (i = 0; i < availSauce_.Size(); i++) {
                for (j = 0; j < idForCheck.Length; j++) {
                    if (idForCheck[j] == -1) {
                        idForCheck[j] = ((data.Material)availSauce_.ElementAt(i)).id_;
                        break;
                    }
                }
            }


            // ==========================================
            // ディフォルトの素材から 必要素材 を順に設定していく

            // チョコ必要素材設定
            while (denChocoNeed_ > 0) {
                // Each main scan starts at a random offset j and walks i steps through
                // materialAll_. With materialNum 10 and j 7, it visits 7, 8, 9 and then 0 through
                // 6. A pick resets i, so a scan that makes picks can take more than materialNum
                // steps in all. The scan ends when its counter reaches zero or when i runs out.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    // materialSelect can reach j + materialNum - 1. The single subtraction below
                    // brings that back under materialNum, provided j itself is below materialNum.
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    // genreTemp is worked out afresh on every step from addTurn. Once a pick moves
                    // the turn, the same scan starts looking for the other genre.
                    int genreTemp = 1;  // 増える側

                    // addTurn values 0 and 1 ask for genre 1, and value 2 asks for genre 2.
                    // Starting from 0, three picks go decoration, decoration, seasoning, and the
                    // turn is back at 0.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // One subtraction is enough because materialSelect stays below twice
                        // materialNum. With materialNum 10, index 16 becomes 6.
                        materialSelect -= materialNum;
                    }

                    // A candidate must pass GetOkashiDendouAvailable for its index and have the
                    // wanted genre_. Anything else is stepped over without touching the counter or
                    // addTurn.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // A linear search over all FLAG_YOBI_17 slots for this index. Any match
                        // rules the candidate out, whether the entry was seeded or recorded by
                        // this pass or an earlier one.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).chocolate_ >= 1) {   // チョコ素材の処理
                            // Only an unrecorded material with chocolate_ of at least 1 gets here.
                            // Writing its index into the first -1 slot before anything else makes
                            // every later step and pass skip it.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // With nowAddMaterialToReserv_ set, CopyMaterial is called with
                            // MakingForm.nextMaterial as its argument, and neither list grows.
                            // Every further pick in that mode, in any pass, calls CopyMaterial
                            // with the same argument again.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                // genreTemp can be 2 only on an addTurn-2 step, so seasoning
                                // receives at most one out of every three main-scan picks.
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                // Genre-1 picks land in availDeco_. availDeco_ was read only while
                                // seeding idForCheck, so adding here does not change the duplicate
                                // test; the recording step above does that.
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // The wrap keeps addTurn within 0..2. This method never resets it, so
                            // the cycle carries from this pass into the next one and on into the
                            // next call.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The for step turns the reset i into 1, so after a pick the scan
                            // resumes at j + 1. Candidates passed over earlier for the wrong genre
                            // get another look under the new turn.
                            denChocoNeed_--;       // 必要素材を減らす
                            // Leaving at zero ends the scan at once. If i instead runs out while
                            // the counter is still positive, control reaches the fallback below.
                            if (denChocoNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denChocoNeed_ > 0) {
                    // The fallback start is drawn over FLAG_YOBI_17, the length of idForCheck, not
                    // over materialNum. The walk then covers materialAll_.Size() steps from that
                    // start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    // forceAddCounter caps at FLAG_YOBI_17 the number of qualifying candidates the
                    // fallback may look at, whether picked or not.
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        // The wrap subtracts from matNo itself. A start of FLAG_YOBI_17 - 2 visits
                        // the last two indexes and then 0, 1 and on. After a wrap, the bound is
                        // tested against the smaller value, and the walk then ends through the
                        // breaks on the counter or on forceAddCounter.
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback accepts only available genre-1 materials and checks no
                        // chocolate_ value, so any unrecorded decoration material can fill the
                        // need.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            // This is the same duplicate test as in the main scan, run against the
                            // indexes gathered so far by every pass.
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // Fallback picks are recorded as well, so later passes keep
                                // skipping them.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // Unlike the main scan, the fallback never sends a pick to
                                // availSauce_ and leaves addTurn untouched.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                // Each fallback pick lowers the need by one. At zero, the inner
                                // break leaves the for loop, and the break after that loop ends
                                // the fallback.
                                denChocoNeed_--;       // 必要素材を減らす
                                if (denChocoNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This count also grows on duplicates, because it sits outside the
                            // unrecorded test. A pick that brings the need to zero leaves before
                            // reaching it.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // This break makes the fallback while run once, like an if. If forceAddCounter
                    // ended the walk, denChocoNeed_ is still above zero when the method returns.
                    break;
                }
                // The outer while also runs once: each pass gets one scan and at most one fallback
                // before the next pass starts.
                break;
            }

            // ぶどう必要素材設定
            while (denFruitNeed_ > 0) {
                // The fruit pass uses the same scan as the chocolate pass, now accepting fruit_ of
                // at least 1. idForCheck already holds the chocolate picks, so a material with
                // both chocolate_ and fruit_ that was taken there cannot count here.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // addTurn carries over from the chocolate pass. If that pass left it at 2, the
                    // first fruit pick is a seasoning material.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // With materialNum 12 and j 11, step 3 gives 14, which wraps to 2.
                        materialSelect -= materialNum;
                    }

                    // Availability and genre are checked before the duplicate search, so that
                    // search runs only for candidates of the current genre.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // The flag stays false when the index appears nowhere in idForCheck,
                        // including when the array is full of other entries.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).fruit_ >= 1) {   // ぶどう素材の処理
                            // If no -1 slot is left, this loop ends without writing. The pick is
                            // still made, but later passes cannot see it.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the chocolate pass: reserve mode is tested
                            // first, then genreTemp chooses between availSauce_ and availDeco_.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // The turn moves on only after a real pick, never on a skipped
                            // candidate.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // Example: denFruitNeed_ is 2 and addTurn is 1 on entry. The first
                            // pick is genre 1, goes into availDeco_ and turns addTurn to 2. The
                            // next wanted genre is then 2, that pick goes to availSauce_, and
                            // addTurn returns to 0.
                            denFruitNeed_--;       // 必要素材を減らす
                            if (denFruitNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denFruitNeed_ > 0) {
                    // The fallback takes a fresh random start, independent of the j the main scan
                    // used just before.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    // The walk length comes from materialAll_.Size(), while the wrap uses
                    // FLAG_YOBI_17. A wrap happens only when the start plus that size exceeds
                    // FLAG_YOBI_17.
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // Genre is fixed to 1 here, whatever addTurn says, and fruit_ is not
                        // checked.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The fallback uses the same first-free-slot rule as the main
                                // scan.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // In reserve mode this again calls CopyMaterial with
                                // MakingForm.nextMaterial instead of touching availDeco_.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                // Example: a need of 3 that the main scan cut to 1 is finished by
                                // the first unrecorded decoration material the fallback reaches.
                                denFruitNeed_--;       // 必要素材を減らす
                                if (denFruitNeed_ <= 0) {
                                    break;
                                }
                            }

                            // The candidate is counted whether or not it was picked.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback gets one round only; any denFruitNeed_ still left stays in the
                    // field.
                    break;
                }
                // This ends the fruit pass; the hard-texture pass follows with the same
                // idForCheck.
                break;
            }

            // トロトロ必要素材設定
            while (denTexHardNeed_ > 0) {
                // The hard-texture pass uses the same scan, accepting tex_ of at least 1.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // From here on, addTurn reflects every pick made by the chocolate and fruit
                    // passes.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // With materialNum 8, j 5 and i 6, the index 11 wraps to 3.
                        materialSelect -= materialNum;
                    }

                    // Only index-level availability and genre decide candidacy here; the texture
                    // test comes after the duplicate search.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // The search stops at the first equal entry. -1 slots never match, because
                        // materialSelect is never negative.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).tex_ >= 1) {   // 固形食感素材の処理
                            // tex_ of 1 or more qualifies here. The soft pass below takes tex_ of
                            // 0 or less, so the two passes draw from opposite sides of the same
                            // field.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Reserve-mode picks enter neither list, yet they still use up need,
                            // an addTurn step and an idForCheck slot.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the same 0..2 wrap as in the earlier passes.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The counter decrement comes last, after the material has been stored
                            // and addTurn moved.
                            denTexHardNeed_--;       // 必要素材を減らす
                            if (denTexHardNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denTexHardNeed_ > 0) {
                    // In the hard-texture fallback, a decoration material with any tex_ value can
                    // fill the need.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    // The end bound, start plus materialAll_.Size(), is fixed when the loop
                    // begins; only matNo changes.
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // This uses the same filter as the other fallbacks: availability and genre
                        // 1.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded before routing, as in the main scan.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // availDeco_ is the only list a fallback ever grows.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                // The need drops by one for each accepted material.
                                denTexHardNeed_--;       // 必要素材を減らす
                                if (denTexHardNeed_ <= 0) {
                                    break;
                                }
                            }

                            // At FLAG_YOBI_17 counted candidates the walk stops, even if
                            // denTexHardNeed_ is still positive.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs a single round.
                    break;
                }
                // This ends the hard-texture pass.
                break;
            }

            // フワトロ必要素材設定
            while (denTexSoftNeed_ > 0) {
                // The soft-texture pass uses the same scan, accepting tex_ of 0 or below.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // The genre choice follows whatever turn the previous passes left.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range as in every main scan.
                        materialSelect -= materialNum;
                    }

                    // This is the same availability and genre gate as in the earlier passes.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // Hard-texture picks are already in idForCheck, but none of them could
                        // qualify here anyway, since they had tex_ of 1 or more.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  非対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).tex_ <= 0) {   // フワトロ食感素材の処理
                            // A tex_ of exactly 0 qualifies, as does any negative value.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing tests reserve mode first, then genreTemp.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // addTurn stays within 0..2.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The soft need drops by one per accepted material.
                            denTexSoftNeed_--;       // 必要素材を減らす
                            if (denTexSoftNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denTexSoftNeed_ > 0) {
                    // The soft-texture fallback start is drawn over FLAG_YOBI_17.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback has no tex_ check, so a material with tex_ of 1 or more can
                        // fill the soft need here.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The fallback pick is recorded in the first free slot.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // Reserve mode calls CopyMaterial instead of adding to availDeco_.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denTexSoftNeed_--;       // 必要素材を減らす
                                if (denTexSoftNeed_ <= 0) {
                                    break;
                                }
                            }

                            // forceAddCounter limits how many candidates the fallback examines.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback leaves after one round.
                    break;
                }
                // This ends the soft-texture pass.
                break;
            }

            // ワーフールー必要素材設定
            while (denWahuuNeed_ > 0) {
                // The pass for denWahuuNeed_ uses the same scan, accepting a wayou_ below 0.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // The genre choice again follows addTurn.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // A single wrap brings the offset into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search over idForCheck.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).wayou_ < 0) {   // ワフ食感素材の処理
                            // wayou_ must be strictly negative. A value of 0 does not qualify,
                            // unlike the soft pass, where 0 did.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the earlier passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // Example: denWahuuNeed_ is 1 on entry. The first unrecorded material
                            // with the right genre and a negative wayou_ is taken, the counter
                            // reaches 0, and the scan leaves at once.
                            denWahuuNeed_--;       // 必要素材を減らす
                            if (denWahuuNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denWahuuNeed_ > 0) {
                    // This is the fallback start for this pass.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback does not check wayou_.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The fallback pick is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration, never to
                                // seasoning.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denWahuuNeed_--;       // 必要素材を減らす
                                if (denWahuuNeed_ <= 0) {
                                    break;
                                }
                            }

                            // The candidate count stops a fallback that keeps meeting only
                            // recorded materials.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round only.
                    break;
                }
                // This ends the pass.
                break;
            }

            // 甘味一極食感必要素材設定
            while (denSweetNeed_ > 0) {
                // The sweet pass uses the same scan, accepting sweet_ of at least 1.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    // The default is genre 1, replaced on an addTurn-2 step.
                    int genreTemp = 1;  // 増える側
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).sweet_ >= 1) {   // 甘味素材の処理
                            // sweet_ of 1 or more qualifies here. The bitter pass later takes
                            // sweet_ of 0 or less, splitting that field the same way the texture
                            // passes split tex_.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the earlier passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The sweet need drops by one.
                            denSweetNeed_--;       // 必要素材を減らす
                            if (denSweetNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denSweetNeed_ > 0) {
                    // This is the sweet fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback does not test sweet_, so it can fill the sweet need with a
                        // material whose sweet_ is 0 or below, one the bitter pass could otherwise
                        // have taken.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denSweetNeed_--;       // 必要素材を減らす
                                if (denSweetNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the sweet pass.
                break;
            }

            // 背高必要素材設定
            while (denHeightNeed_ > 0) {
                // The height pass never reads or changes addTurn, unlike the others. Its picks are
                // always genre 1, and the turn left by the sweet pass reaches the bitter pass
                // unchanged.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ   横各に限定
                    // genreTemp stays at 1 for this whole pass.
                    int genreTemp = 1;  // 増える側

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre-1 gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // The image height is looked up for every gated candidate, recorded or
                        // not, through resMaterial_.img indexed by the material's imgId_.
                        int matHeight = 0;
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材の画像の高さを取得
                        matHeight = main.AppData.resMaterial_.img[((data.Material)materialAll_.ElementAt(materialSelect)).imgId_].GetHeight();

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && matHeight >= 24 && ((data.Material)materialAll_.ElementAt(materialSelect)).imgDepth_ == 1) {   // 背高食感素材の処理
                            // An unrecorded material qualifies only if its image is at least 24
                            // high and its imgDepth_ equals 1; both image conditions must hold.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // Routing here has no seasoning branch: the pick goes to reserve mode
                            // or to availDeco_.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // In this pass the i reset comes before storing rather than after,
                            // which changes nothing, since i is not read in between.
                            denHeightNeed_--;       // 必要素材を減らす
                            if (denHeightNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denHeightNeed_ > 0) {
                    // This is the height fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback neither measures images nor checks imgDepth_.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denHeightNeed_--;       // 必要素材を減らす
                                if (denHeightNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the height pass.
                break;
            }

            // 苦味必要素材設定
            while (denBitterNeed_ > 0) {
                // The bitter pass uses the same scan, accepting sweet_ of 0 or below.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // addTurn here is the value the sweet pass left, because the height pass did
                    // not change it.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // Sweet-pass picks are already in idForCheck, but none of them could match
                        // here anyway.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  非対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).sweet_ <= 0) {   // 苦味素材の処理
                            // A sweet_ of exactly 0 qualifies, as does any negative value.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the other addTurn passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The bitter need drops by one.
                            denBitterNeed_--;       // 必要素材を減らす
                            if (denBitterNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denBitterNeed_ > 0) {
                    // This is the bitter fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback has no sweet_ test, so a sweet material can fill the bitter
                        // need here.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denBitterNeed_--;       // 必要素材を減らす
                                if (denBitterNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the bitter pass.
                break;
            }

            // クリーム必要素材設定
            while (denCreamNeed_ > 0) {
                // The cream pass uses the same scan, accepting cream_ of at least 1.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側
                    if (addTurn == 2) {
                        // Only an addTurn-2 step asks for a seasoning material.
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // With materialNum 20, j 19 and i 1, the index 20 wraps to 0.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).cream_ >= 1) {   // クリーム素材の処理
                            // A cream_ value of 0 or below never qualifies in the main scan.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the earlier passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The cream need drops by one.
                            denCreamNeed_--;       // 必要素材を減らす
                            if (denCreamNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denCreamNeed_ > 0) {
                    // This is the cream fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback does not test cream_.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denCreamNeed_--;       // 必要素材を減らす
                                if (denCreamNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the cream pass.
                break;
            }

            // ホット系必要素材設定
            while (denHotNeed_ > 0) {
                // The hot pass uses the same scan, accepting temperature_ of at least 13.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側
                    if (addTurn == 2) {
                        // The genre choice follows addTurn.
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).temperature_ >= 13) {   // ホット系素材の処理
                            // The bound 13 is inclusive. The cold pass takes 9 and below, so a
                            // value between them, such as 11, qualifies for neither and can enter
                            // only through a fallback.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the earlier passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The hot need drops by one.
                            denHotNeed_--;       // 必要素材を減らす
                            if (denHotNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denHotNeed_ > 0) {
                    // This is the hot fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback does not test temperature_, so any temperature can fill the
                        // hot need here.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denHotNeed_--;       // 必要素材を減らす
                                if (denHotNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the hot pass.
                break;
            }

            // コールド系必要素材設定
            while (denColdNeed_ > 0) {
                // The cold pass uses the same scan, accepting temperature_ of 9 or below.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // The genre choice follows addTurn.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search; hot-pass picks found here could not have
                        // qualified anyway.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).temperature_ <= 9) {   // コールド系素材の処理
                            // The bound 9 is inclusive, so a temperature_ of exactly 9 counts as
                            // cold.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the earlier passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The cold need drops by one.
                            denColdNeed_--;       // 必要素材を減らす
                            if (denColdNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denColdNeed_ > 0) {
                    // This is the cold fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback does not test temperature_.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denColdNeed_--;       // 必要素材を減らす
                                if (denColdNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the cold pass.
                break;
            }

            // リッチ系食感必要素材設定
            while (denRichNeed_ > 0) {
                // The rich pass uses the same scan, accepting calory_ at or above
                // FLAG_FIRST_OPEN_GYOUSYOU.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // The genre choice follows addTurn.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック と  対象要素を持っているかチェック
                        if (!flagSelectMatchToNeed && ((data.Material)materialAll_.ElementAt(materialSelect)).calory_ >= FLAG_FIRST_OPEN_GYOUSYOU) {   // リッチ系食感素材の処理
                            // The threshold is the constant FLAG_FIRST_OPEN_GYOUSYOU itself,
                            // compared inclusively against calory_.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the earlier passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The rich need drops by one.
                            denRichNeed_--;       // 必要素材を減らす
                            if (denRichNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denRichNeed_ > 0) {
                    // This is the rich fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback does not test calory_.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denRichNeed_--;       // 必要素材を減らす
                                if (denRichNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the rich pass.
                break;
            }

            // ゴージャス状態変化必要素材設定
            while (denGorgeousNeed_ > 0) {
                // The gorgeous pass makes no property test, and genreTemp is fixed at 1, yet
                // addTurn still advances with each pick.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    // There is no addTurn check here, so genreTemp never becomes 2, and the
                    // availSauce_ branch below is never taken in this pass.
                    int genreTemp = 1;  // 増える側

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre-1 gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック
                        if (!flagSelectMatchToNeed) {   // ゴージャス系素材の処理
                            // Any available, unrecorded genre-1 material qualifies, so the main
                            // scan comes up short only when no such material is left within reach.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // A pick goes to reserve mode or, in practice, availDeco_.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // Each pick still moves addTurn, which shifts which simple and color
                            // picks go to seasoning. For example, two gorgeous picks starting from
                            // addTurn 0 leave it at 2, so the first simple pick is a seasoning
                            // material.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The gorgeous need drops by one.
                            denGorgeousNeed_--;       // 必要素材を減らす
                            if (denGorgeousNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denGorgeousNeed_ > 0) {
                    // This is the gorgeous fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback accepts the same materials as the main scan, availability
                        // and genre 1, but picks from a new random start.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denGorgeousNeed_--;       // 必要素材を減らす
                                if (denGorgeousNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the gorgeous pass.
                break;
            }

            // シンプル状態変化必要素材設定
            while (denSimpleNeed_ > 0) {
                // The simple pass makes no property test but follows addTurn, so its picks
                // alternate between genres like the property passes.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側
                    // An addTurn-2 step asks for a seasoning material.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // This is the duplicate search.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック
                        if (!flagSelectMatchToNeed) {   // シンプル系素材の処理
                            // Any unrecorded material of the wanted genre qualifies.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the property passes.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The simple need drops by one.
                            denSimpleNeed_--;       // 必要素材を減らす
                            if (denSimpleNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }
                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denSimpleNeed_ > 0) {
                    // This is the simple fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback is limited to genre 1, so here the simple need can be
                        // filled only by decoration materials.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denSimpleNeed_--;       // 必要素材を減らす
                                if (denSimpleNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the simple pass.
                break;
            }

            // 色変化必要素材設定
            while (denColorNeed_ > 0) {
                // The color pass is the last one. Like the simple pass, it makes no property test
                // and follows addTurn.
                for (i = 0, j = main.AppData.Random(materialNum); i < materialNum; i++) {
                    int materialSelect = j + i;     // ランダムな素材を選ぶ
                    int genreTemp = 1;  // 増える側

                    // An addTurn-2 step asks for a seasoning material.
                    if (addTurn == 2) {
                        genreTemp = 2;  // 今増やすのは 調合素材
                    }

                    // 出現番号が配列の長さを超えないように調整
                    if (materialSelect >= materialNum) {
                        // The start offset wraps into range.
                        materialSelect -= materialNum;
                    }

                    // This is the availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(materialSelect) && ((data.Material)materialAll_.ElementAt(materialSelect)).genre_ == genreTemp) {
                        // その番号の素材が既に必要素材かどうか調べるフラグ
                        bool flagSelectMatchToNeed = false;
                        // The duplicate search now covers the picks of every earlier pass, so this
                        // scan has the fewest candidates left.
                        for (int s = 0; s < idForCheck.Length; s++) {
                            if (idForCheck[s] == materialSelect) {
                                flagSelectMatchToNeed = true;
                                break;
                            }
                        }

                        // その素材が既に必要素材かチェック
                        if (!flagSelectMatchToNeed) {   // 色変化系素材の処理
                            // Any unrecorded material of the wanted genre qualifies.
                            for (int s = 0; s < idForCheck.Length; s++) {
                                if (idForCheck[s] == -1) {
                                    idForCheck[s] = materialSelect;
                                    break;
                                }
                            }

                            // Routing is the same as in the simple pass.
                            if (nowAddMaterialToReserv_) {
                                ((data.Material)materialAll_.ElementAt(materialSelect)).CopyMaterial(MakingForm.nextMaterial);
                            } else if (genreTemp == 2) {
                                availSauce_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            } else {
                                availDeco_.AddElement((data.Material)materialAll_.ElementAt(materialSelect));
                            }

                            // 見境なく必要素材を増やしてしまう不具合を調整
                            i = 0;

                            // 増やす役を変更
                            addTurn++;
                            // This is the turn wrap; the value left here is where the next call
                            // starts.
                            if (addTurn >= 3) {
                                addTurn = 0;
                            }

                            // The color need drops by one.
                            denColorNeed_--;       // 必要素材を減らす
                            if (denColorNeed_ <= 0) {
                                break;
                            }
                        }
                    }
                }

                // もし該当する素材が使われている中になかったら（無限ループを回避するためのスペシャル抽選）
                while (denColorNeed_ > 0) {
                    // This is the color fallback start.
                    int materialSelect = main.AppData.Random(FLAG_YOBI_17);     // ランダムな素材を選ぶ
                    int forceAddCounter = 0;
                    for (int matNo = materialSelect; matNo < materialSelect + materialAll_.Size(); matNo++) {
                        if (matNo >= FLAG_YOBI_17) {
                            matNo -= FLAG_YOBI_17;
                        }

                        // The fallback is limited to genre 1.
                        if (data.Material.GetOkashiDendouAvailable(matNo) && ((data.Material)materialAll_.ElementAt(matNo)).genre_ == 1) {
                            // その番号の素材が既に必要素材かどうか調べるフラグ
                            bool flagSelectMatchToNeed = false;
                            for (int k = 0; k < idForCheck.Length; k++) {
                                if (idForCheck[k] == matNo) {
                                    flagSelectMatchToNeed = true;
                                    break;
                                }
                            }

                            // その素材が既に必要素材かチェック
                            if (!flagSelectMatchToNeed) {   // スペシャル抽選では 増やし役は不問 装飾に限定する
                                // The index is recorded.
                                for (int k = 0; k < idForCheck.Length; k++) {
                                    if (idForCheck[k] == -1) {
                                        idForCheck[k] = matNo;
                                        break;
                                    }
                                }

                                // A fallback pick goes to reserve or decoration.
                                if (nowAddMaterialToReserv_) {
                                    ((data.Material)materialAll_.ElementAt(matNo)).CopyMaterial(MakingForm.nextMaterial);
                                } else {
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(matNo));
                                }

                                denColorNeed_--;       // 必要素材を減らす
                                if (denColorNeed_ <= 0) {
                                    break;
                                }
                            }

                            // This caps the fallback.
                            forceAddCounter++;
                            if (forceAddCounter >= FLAG_YOBI_17) {
                                // 使われている素材から それなら そのまま 終了
                                break;
                            }
                        }
                    }
                    // The fallback runs one round.
                    break;
                }
                // This ends the last pass. idForCheck is local, so the next call rebuilds
                // duplicate tracking from availDeco_ and availSauce_ alone, and reserve-mode picks
                // are not part of it.
                break;
            }



        }

    }
}
