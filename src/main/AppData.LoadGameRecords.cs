/*
 * Rebuilds the running game's state from a saved record. It resets the character lists, fetches a
 * compressed byte buffer from either a download field or a local file, decompresses it, and loads
 * it into a Property whose bins array holds one byte section per Save index. Each section is then
 * read through a fresh ByteArrayInputStream with StreamUtil, mostly as an int count followed by
 * that many values written into static arrays and collections on GameForm, SubForm and AppData.
 * The streams carry no field tags, so every read order here must match the order the writer used.
 * After the sections it hands one bin to BririlinService, derives offline time from the server
 * clock, snapshots shelf stock, enables or disables linear filtering and marks the game as
 * started.
 */
using System;
using Assets.MonkeyScript;
using form;
using game;
using java.io;
using java.lang;
using bririlin.common.cfg;
using bririlin.unity;
using bririlin.unity.io;
using bririlin.unity.util;
using system;
using UnityEngine;
using Assets.Scripts.data;
using data;
using Long = bririlin.unity.util.Long;
using Debug = UnityEngine.Debug;

namespace main
{
    public partial class AppData
    {
        /// <summary>
        /// Fills save_ and the statics shared with GameForm and SubForm, in a fixed order. A
        /// decompression failure sets the error fields and returns early, and the finally block
        /// still runs. Any other exception thrown while reading sections, such as a saved count
        /// larger than a target array, propagates after the finally block. In both cases the linear
        /// filter and isGameStart lines at the end are not reached.
        /// </summary>
        private void _loadGame(int slot)
        {
            RecordStore recordStore = null;
            // Declared outside the try block so that the finally block can close whichever stream
            // was assigned last, even when a section read throws.
            ByteArrayInputStream @in = null;
            try
            {
                // Progress markers are set in increasing order, from 1 up to 69, each placed ahead
                // of the group of sections it precedes; the value set last tells which group the
                // method had reached.
                TitleForm.SetErrorId(1);

                // The three collections are emptied and then character data is reinitialised and
                // recreated before any section is read. The HUMAN and CLERK sections further down
                // deserialize into existing entries by position with ElementAt, so these
                // collections must hold at least the saved counts by then.
                GameForm.humans_.RemoveAllElements();
                GameForm.charas_.RemoveAllElements();
                GameForm.clerk_.RemoveAllElements();
                data.Character.InitCharacter();
                GameForm.CreateAllCharaData();
                GameForm.CreateAllClerkData();

                TitleForm.SetErrorId(1);
                // レコードのロード
                byte[] buf = null;
                // Receives the decompressed bytes. If buf is null it stays null and is passed as
                // null to save_.Load.
                byte[] temp = null;

                // In the Windows editor, or when either the HTTP download store flag or the C# OSS
                // flag is on, the save comes from MonkeyData.TestDownloadNetPlayerData_Save
                // instead of local storage.
                if (Application.platform == RuntimePlatform.WindowsEditor || GameDefines.USE_Http_Download_Store ||
                    GameDefines.UseCsharpOss)
                {
                    buf = MonkeyData.TestDownloadNetPlayerData_Save;
                }
                else
                {
                    // The name joins GAME_ID, an underscore, the player id, "_slotNum" and the
                    // literal 1; for example a GAME_ID of "G" and a PlayerID of 42 give
                    // "G_42_slotNum1".
                    string fileName = GameDefines.GAME_ID + "_" +
                                      Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID + "_slotNum" +
                                      1;
                    buf = MonkeyData.LoadDataFromLocal(fileName);
                }

                // Only decompression has its own catch; errors from the section reads below are
                // not caught inside this method.
                try
                {
                    // A null buf skips decompression entirely, so no error is raised at this point
                    // for a missing save.
                    if (buf != null)
                        temp = CompressioManager.Instance.DecompressionMemoryData(buf);
                }
                catch (System.Exception ee)
                {
                    Debug.LogError("11存档加载出现错误");
                    // The message sent to the game log gets the exception text appended, or an
                    // empty string when ee is null.
                    MonkeyGameLog.SendGameError("LoadSystem DecompressionMemoryData error " + ((ee == null)
                                                    ? string.Empty
                                                    : ee.Message));
                    // These four fields carry the failure out of the method: the real-time error
                    // flag, the raw message in ErrorString, ErrorCode set to 12, and the
                    // user-facing text with the exception message on its second line.
                    CYReceiver.RealTimeError = true;
                    ErrorString = ((ee == null) ? string.Empty : ee.Message);
                    ErrorCode = 12;
                    CYReceiver.RealTimeErrorMsg = "加载系统存档错误,请联系客服(30020)\n  " + ((ee == null)
                                                      ? string.Empty
                                                      : ee.Message);
                    // Returning here still runs the finally block, but skips the linear filter
                    // setup and leaves isGameStart unchanged. save_ has not been replaced yet, so
                    // it still holds whatever it held before the call.
                    return;
                }

                // プロパティの生成＆ロード
                save_ = new Property(
                    defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);

                // The Property is built from the default arrays and then filled from the
                // decompressed bytes. Every section below reads from save_.bins at a Save index,
                // so the index order and content must match what the save side wrote.
                save_.Load(temp);

                // SMALL_SAVE has no count prefix. It is a fixed record: one long for money, then
                // eight ints for medals, tickets, make points now and limit, move level and
                // experience, total logins and dendou points, read in exactly that order.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.SMALL_SAVE]);

                // Each restored value is wrapped in a new Secure object rather than assigned to a
                // plain field.
                secureMoney_ = new SecureLong(StreamUtil.ReadLong(@in));
                secureMedal_ = new SecureInt(StreamUtil.ReadInt(@in));
                secureTicket_ = new SecureInt(StreamUtil.ReadInt(@in));

                secureMakePNow_ = new SecureInt(StreamUtil.ReadInt(@in));
                secureMakePLimit_ = new SecureInt(StreamUtil.ReadInt(@in));
                secureMoveLevel_ = new SecureInt(StreamUtil.ReadInt(@in));
                secureMoveExp_ = new SecureInt(StreamUtil.ReadInt(@in));
                secureTotalLogin_ = new SecureInt(StreamUtil.ReadInt(@in));
                secureDendouP_ = new SecureInt(StreamUtil.ReadInt(@in));

                TitleForm.SetErrorId(2);
                // インストールデータ
                if (save_.bins[(int) Save.C_INSTALL_DATA] != null && 0 < save_.bins[(int) Save.C_INSTALL_DATA].Length)
                {
                    // Install data is the only section guarded against a null or empty bin; all
                    // other sections are opened without that check.
                    @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.C_INSTALL_DATA]);
                    // Each entry loads itself from the stream, so installList_ must already hold
                    // at least installCount entries.
                    int installCount = StreamUtil.ReadInt(@in);
                    for (int i = 0; i < installCount; ++i)
                    {
                        instance_.installList_[i].Load(@in);
                    }
                }

                // 陳列中のイス
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.CHAIR]);
                // The chair section is an int count followed by one serialized Shelf per entry.
                // Shelves are not created here; the existing objects in shelf_ are overwritten by
                // position.
                int count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    ((Shelf) GameForm.shelf_.ElementAt(n)).Deserialize(@in);
                }

                // Closes the chair stream; every later section opens its own stream over a
                // different bin.
                @in.Close();

                TitleForm.SetErrorId(3);
                // 陳列可能フラグ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.AVAILABLE_LIST]);
                // Typical flag section: an int count, then that many booleans stored by index. A
                // saved count larger than availList_ throws IndexOutOfRangeException; a smaller
                // one leaves the tail entries with their previous values.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.availList_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(4);
                // コンボディスカバーリスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.COMBO_DISCOVER_LIST]);
                // Same layout as the previous section, filling the combo discovery flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.discoverComboList_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(5);
                // 陳列可能イス
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.AVAILABLE_SHELF]);
                // Same count-then-booleans layout, filling the shelf availability flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.chargeAvailableShelf_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(6);
                // 店員の状態
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.CLERK_MANAGE]);
                // Clerk state uses the same count prefix but stores an int per entry instead of a
                // boolean.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.clerkManage_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(7);
                // 雇用可能な店員
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.CLERK_AVAILABLE_LIST]);
                // Same count-then-ints layout, filling the list of hireable clerks.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.availableClerkList_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(8);
                // 客
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.HUMAN]);
                // Customers are deserialized in place into the Human objects already held by
                // humans_, one per saved entry.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    ((Human) GameForm.humans_.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(9);
                // 店員
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.CLERK]);
                // Clerks are also read as Human objects, in place, from the existing clerk_
                // collection.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    ((Human) GameForm.clerk_.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(10);
                // 実際にある麩菓子
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRESENT_SWEETS]);
                // The count is read to step past its four bytes, but the loop runs exactly once
                // whatever it holds, so trendSweets_ is read a single time.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; ++n)
                {
                    GameForm.trendSweets_.Deserialize(@in);
                }

                // myselfSweets follows trendSweets_ in the same PRESENT_SWEETS bin, so it must
                // stay after that read.
                GameForm.myselfSweets.Deserialize(@in);

                TitleForm.SetErrorId(11);
                //#2243 搬入先の展示物を見てお菓子を置くのも置かないのも控える場合、店品目欄の菓子の在庫が2重に補充される。
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRESENT_SWEETS_BEFORE]);
                // After the skipped count, the three move-sale sweets are read in the order 1, 2,
                // 3 from one bin; swapping them would give each slot another slot's data.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; ++n)
                {
                    GameForm.moveSaleSweets_1.Deserialize(@in);
                    GameForm.moveSaleSweets_2.Deserialize(@in);
                    GameForm.moveSaleSweets_3.Deserialize(@in);
                }

                TitleForm.SetErrorId(12);
                // ドロドロ化してガタンゴトンするフラグの復元
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.FLAG_MOVE_SELL_SALES_CUSTOMER]);
                // Count-prefixed booleans for the customer discovery flags of move sales.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; n++)
                {
                    GameForm.moveSellDiscoverCustomer_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(13);
                // This bin has no count prefix: exactly 97 times 3, that is 291, booleans are read
                // row by row with m varying fastest. Entry n, m is boolean number n*3+m, so n=2,
                // m=1 is the eighth boolean, at zero-based position 7.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.FLAG_MOVE_SELL_SALES_MESSAGE]);
                for (int n = 0; n < 97; n++)
                {
                    for (int m = 0; m < 3; m++)
                    {
                        GameForm.moveSellDiscoverItem_[n][m] = StreamUtil.ReadBoolean(@in);
                    }
                }

                TitleForm.SetErrorId(14);
                // Same fixed 97 by 3 layout as the previous section, filling the temporary copy of
                // the item flags.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.FLAG_MOVE_SELL_SALES_MESSAGE_TEMP]);
                for (int n = 0; n < 97; n++)
                {
                    for (int m = 0; m < 3; m++)
                    {
                        GameForm.moveSellDiscoverItemTemp_[n][m] = StreamUtil.ReadBoolean(@in);
                    }
                }

                TitleForm.SetErrorId(15);
                // 素材リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.MATERIAL]);
                // Materials are deserialized in place into the existing objects in materialAll_,
                // in list order.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    ((data.Material) GameForm.materialAll_.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(16);
                // レシピ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.RECIPE]);
                // Recipes are deserialized in place into the existing Sweets objects in
                // allRecipe_, in list order.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    ((Sweets) GameForm.allRecipe_.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(17);
                // 販売中のイベント情報
                if (GameForm.allMoveSellOccurenece_.Size() > 0)
                    GameForm.allMoveSellOccurenece_.RemoveAllElements();

                // Unlike the in-place sections, the occurrence list is rebuilt. Each entry is
                // appended as a blank MoveSellOccurence and then deserialized with its index.
                // Entry 0 gets 0 as its base time. Every later entry gets entry 0's releaseTime_
                // and afterwards copies entry 0's placeID_. For example, if entry 0 reads a
                // releaseTime_ of 1000, entries 1, 2 and so on all receive 1000.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.OCCURENCE_DATA]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.allMoveSellOccurenece_.AddElement(new MoveSellOccurence(0, 0, 0));
                    if (n == 0)
                        ((MoveSellOccurence) GameForm.allMoveSellOccurenece_.ElementAt(n)).Deserialize(@in, n, 0);
                    else
                    {
                        // Entry 0 is always deserialized before this line runs, so its
                        // releaseTime_ holds the loaded value rather than the placeholder's.
                        long first = ((MoveSellOccurence) GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_;
                        ((MoveSellOccurence) GameForm.allMoveSellOccurenece_.ElementAt(n)).Deserialize(@in, n, first);
                        ((MoveSellOccurence) GameForm.allMoveSellOccurenece_.ElementAt(n)).placeID_ =
                            ((MoveSellOccurence) GameForm.allMoveSellOccurenece_.ElementAt(0)).placeID_;
                    }
                }

                TitleForm.SetErrorId(18);
                // 中大路・西大路・南本町・奈良市ログ
                if (GameForm.movePastLog1_.Size() > 0)
                    GameForm.movePastLog1_.RemoveAllElements();

                // The four past logs repeat the occurrence layout: each collection is cleared,
                // then rebuilt so that later entries take their base time and place from entry 0.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.OCCURENCE_DATA_MOVE_SALE_PAST_1]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.movePastLog1_.AddElement(new MoveSellOccurence(0, 0, 0));
                    if (n == 0)
                        ((MoveSellOccurence) GameForm.movePastLog1_.ElementAt(n)).Deserialize(@in, n, 0);
                    else
                    {
                        long first = ((MoveSellOccurence) GameForm.movePastLog1_.ElementAt(0)).releaseTime_;
                        ((MoveSellOccurence) GameForm.movePastLog1_.ElementAt(n)).Deserialize(@in, n, first);
                        ((MoveSellOccurence) GameForm.movePastLog1_.ElementAt(n)).placeID_ =
                            ((MoveSellOccurence) GameForm.movePastLog1_.ElementAt(0)).placeID_;
                    }
                }

                // Second past log, with the same clear and rebuild steps as the first.
                if (GameForm.movePastLog2_.Size() > 0)
                    GameForm.movePastLog2_.RemoveAllElements();

                // Reads the second past-log bin, using the same count and base-time rules.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.OCCURENCE_DATA_MOVE_SALE_PAST_2]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.movePastLog2_.AddElement(new MoveSellOccurence(0, 0, 0));
                    if (n == 0)
                        ((MoveSellOccurence) GameForm.movePastLog2_.ElementAt(n)).Deserialize(@in, n, 0);
                    else
                    {
                        long first = ((MoveSellOccurence) GameForm.movePastLog2_.ElementAt(0)).releaseTime_;
                        ((MoveSellOccurence) GameForm.movePastLog2_.ElementAt(n)).Deserialize(@in, n, first);
                        ((MoveSellOccurence) GameForm.movePastLog2_.ElementAt(n)).placeID_ =
                            ((MoveSellOccurence) GameForm.movePastLog2_.ElementAt(0)).placeID_;
                    }
                }

                // Third past log, cleared before its bin is read.
                if (GameForm.movePastLog3_.Size() > 0)
                    GameForm.movePastLog3_.RemoveAllElements();

                // Reads the third past-log bin with the same layout.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.OCCURENCE_DATA_MOVE_SALE_PAST_3]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.movePastLog3_.AddElement(new MoveSellOccurence(0, 0, 0));
                    if (n == 0)
                        ((MoveSellOccurence) GameForm.movePastLog3_.ElementAt(n)).Deserialize(@in, n, 0);
                    else
                    {
                        long first = ((MoveSellOccurence) GameForm.movePastLog3_.ElementAt(0)).releaseTime_;
                        ((MoveSellOccurence) GameForm.movePastLog3_.ElementAt(n)).Deserialize(@in, n, first);
                        ((MoveSellOccurence) GameForm.movePastLog3_.ElementAt(n)).placeID_ =
                            ((MoveSellOccurence) GameForm.movePastLog3_.ElementAt(0)).placeID_;
                    }
                }

                // Fourth and last past log, cleared before its bin is read.
                if (GameForm.movePastLog4_.Size() > 0)
                    GameForm.movePastLog4_.RemoveAllElements();

                // Reads the fourth past-log bin with the same layout.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.OCCURENCE_DATA_MOVE_SALE_PAST_4]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.movePastLog4_.AddElement(new MoveSellOccurence(0, 0, 0));
                    if (n == 0)
                        ((MoveSellOccurence) GameForm.movePastLog4_.ElementAt(n)).Deserialize(@in, n, 0);
                    else
                    {
                        long first = ((MoveSellOccurence) GameForm.movePastLog4_.ElementAt(0)).releaseTime_;
                        ((MoveSellOccurence) GameForm.movePastLog4_.ElementAt(n)).Deserialize(@in, n, first);
                        ((MoveSellOccurence) GameForm.movePastLog4_.ElementAt(n)).placeID_ =
                            ((MoveSellOccurence) GameForm.movePastLog4_.ElementAt(0)).placeID_;
                    }
                }


                TitleForm.SetErrorId(19);
                // 仕込紹介メッセージ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_PRODUCTION_MESSAGE]);
                // Count skipped; the section holds a single byte for the production message state.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; ++n)
                {
                    GameForm.newProductionMessage_ = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(20);
                // 外出セット
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.EQUIP_ITEM_NOW]);
                // Count-prefixed ints for the currently equipped outing items, stored on SubForm.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    SubForm.equipItemNow_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(21);
                // お菓子作りフォーム情報退避
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.BACKUP_MAKE_CONTENTS]);
                // After the skipped count this bin is a fixed record of seven reads: a byte, a
                // byte, a short, a byte, then three recipe id bytes. Their order must not change.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; ++n)
                {
                    GameForm.prepareMakeTresureResult_ = StreamUtil.ReadByte(@in);
                    // This place id is overwritten later by the NOW_SEND_PLACE section whenever
                    // that section's count is above zero.
                    SubForm.thisPlaceId_ = StreamUtil.ReadByte(@in);
                    SubForm.thisPlanTime_ = StreamUtil.ReadShort(@in);
                    // Only the first element of planNow_ is restored from this record.
                    SubForm.planNow_[0] = StreamUtil.ReadByte(@in);


                    GameForm.moveOkashi1_recipeId = StreamUtil.ReadByte(@in);
                    GameForm.moveOkashi2_recipeId = StreamUtil.ReadByte(@in);
                    GameForm.moveOkashi3_recipeId = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(22);
                // 販売拡張状況
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.EXPAND_RECIPE_MAX_AMOUNT]);
                // Count skipped; one int for the expanded recipe maximum amount.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; n++)
                {
                    GameForm.expandRecipeMaxAmount_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(23);

                //注文状態
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NOW_MAIL_ORDER]);
                // Count skipped; one int for the current mail order.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; n++)
                {
                    GameForm.now_mail_order = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(24);
                //先生終了時間
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NOW_MOVE_DONETIME]);
                // Count skipped; one int for the move end frame.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; n++)
                {
                    GameForm.nowMoveEndFrame_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(25);
                //先生出発前ウエイト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NOW_MOVE_WAIT]);
                // Count skipped; one int for the wait before departure.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; n++)
                {
                    GameForm.beforeTresureWait_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(26);
                ////取引ステトシー
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.TORIHIKI_ST]);
                // Count skipped; two booleans follow, success first and then failure.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; n++)
                {
                    GameForm.moveSalesSuccessed_ = StreamUtil.ReadBoolean(@in);
                    GameForm.moveSalesFailed_ = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(27);
                // レイアウトに関する情報
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.SHELF_KIND_AVAIL]);
                // Count-prefixed booleans saying which shelf kinds are available.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.availShelfKind_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(28);
                // 投資可能リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INVEST_AVAIL]);
                // Count-prefixed bytes for the investment availability list.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.investAvailable_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(29);
                // イートテーブル
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.EAT_TABLE_AVAIL]);
                // Count-prefixed bytes for eat table availability.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.eatTableAvailable[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(30);
                // 生地ストック
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.DOUGH_STOCK]);
                // The count is read before the list is cleared. Dough stock is rebuilt, and each
                // Dough is created with its position n as its third argument before it
                // deserializes itself.
                count = StreamUtil.ReadInt(@in);
                if (GameForm.doughStock_.Size() > 0)
                    GameForm.doughStock_.RemoveAllElements();
                for (int n = 0; n < count; ++n)
                {
                    GameForm.doughStock_.AddElement(new Dough(0, 0, n));
                    ((Dough) GameForm.doughStock_.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(31);
                // ベルトコンベア
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.OKASHI_ON_CONVEYOR]);
                // Conveyor contents are rebuilt the same way, as blank TempOkashi entries that
                // then read their own data.
                count = StreamUtil.ReadInt(@in);
                if (GameForm.okashiOnConveyor.Size() > 0)
                    GameForm.okashiOnConveyor.RemoveAllElements();

                for (int n = 0; n < count; ++n)
                {
                    GameForm.okashiOnConveyor.AddElement(new TempOkashi(0, 0, 0, false));
                    ((TempOkashi) GameForm.okashiOnConveyor.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(32);
                // イベントブースリスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.AVAIL_CONCOURS]);
                // Count-prefixed bytes for the event booth availability list.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.availConcours_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(33);
                // 持ち物リスト
                if (GameForm.haveItem_.Size() > 0)
                    GameForm.haveItem_.RemoveAllElements();

                // The item list was cleared just above. Each saved item is appended as a blank
                // ItemData and then deserialized, so the list ends with exactly count items.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.HAVE_ITEM]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.haveItem_.AddElement(new ItemData(0));
                    ((ItemData) GameForm.haveItem_.ElementAt(n)).Deserialize(@in);
                }

                TitleForm.SetErrorId(34);

                // 大銅鉄道イベント
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.TRESURE_EV_KIND]);
                // The four TRESURE_EV bins that follow each hold their own count and shorts,
                // filling kind, parameter, act time and rarity arrays by index.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.tresureEventKind_[n] = StreamUtil.ReadShort(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.TRESURE_EV_PARAM]);
                // Parameter shorts, with the same count-prefixed layout as the kind array.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.tresureEventParam_[n] = StreamUtil.ReadShort(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.TRESURE_EV_ACT]);
                // Act-time shorts, with the same count-prefixed layout.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.tresureEventActTime_[n] = StreamUtil.ReadShort(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.TRESURE_EV_RARE]);
                // Rarity shorts, with the same count-prefixed layout.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.tresureEventRare_[n] = StreamUtil.ReadShort(@in);
                }

                TitleForm.SetErrorId(35);
                // 仕込み可能リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRODUCTION_AVAIL]);
                // Count-prefixed booleans for the production availability list.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.prouctionAvailable_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(36);
                //新作可能リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.DEVELOP_AVAIL]);
                // Count-prefixed booleans for the list of recipes available to develop.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.developAvailableList_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(37);
                // shop_item_stock
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.SHOP_ITEM_STOCK]);
                // Count-prefixed bytes for shop item stock.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.shop_item_stock[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(38);
                // recover_equip_item
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.EQUIP_ITEM_ALL]);
                // Count-prefixed bytes for all equipment items held.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.haveEquipItemAll_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(39);
                // recover_stock_item
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.ITEM_STOCK_ALL]);
                // Count-prefixed bytes for all stock items held.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.haveStockItemAll_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(40);
                // 大銅回収記憶
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.GET_TRESUR_MEDAL]);
                // Each pass writes the same two fields, so with several entries the last pair
                // wins, and a count of 0 leaves both fields at their previous values.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.getTresureMedal_ = StreamUtil.ReadInt(@in);
                    GameForm.getDendouMedal_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(41);
                // フラグ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.FLAG_LIST]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.flag_list[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(42);
                // 受賞結果リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.START_AWARD_LIST]);
                // Each award entry is two ints, the result and then its score, interleaved in the
                // stream; both arrays must be at least count long.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    allAwardResult_[n] = StreamUtil.ReadInt(@in);
                    allAwardResultScore_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(43);

                // 遅延リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.DELAY_LIST]);
                // Count-prefixed shorts for the delay time list.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.delay_time_list[n] = StreamUtil.ReadShort(@in);
                }

                TitleForm.SetErrorId(44);
                // 初回入店リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.FIRST_DISCOVER_LIST]);
                // Count-prefixed bytes marking the first visit of each customer.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.checkFirstComeInCustomer_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(45);
                // 累計相場リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.SALES_ALL_2]);
                // No count prefix here: exactly 12 ints are read, so the bin must hold at least 48
                // bytes.
                for (int n = 0; n < 12; ++n)
                {
                    GameForm.salesAll2_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(46);
                // 仕込LVリスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRODUTION_LV]);
                // Count-prefixed bytes for production levels.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.productionLv_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(47);
                // 仕込Experienceリスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRODUCTION_EXPERIENCE_VOLUME]);
                // Count-prefixed ints for the volume experience each production needs.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.productionNeedExpVolume_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(48);
                // 仕込ExperienceTasteリスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRODUCTION_EXPERIENCE_TASTE]);
                // Count-prefixed ints for the taste experience each production needs.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.productionNeedExpTaste_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(49);
                // 仕込ExperienceFlavorリスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.PRODUCTION_EXPERIENCE_FLAVOR]);
                // Count-prefixed ints for the flavor experience each production needs.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.productionNeedExpFlavor_[n] = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(50);
                // 新レシピ発見リスト
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.RECIPE_COUNT_NEW]);
                // Count-prefixed bytes for the new recipe discovery list.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newRecipeDiscover[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(51);
                // 投資QuestAddFlag
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INVEST_QUEST_FLAG]);
                // Count-prefixed bytes for the investment quest add flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.investAddFlag_[n] = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(52);

                // 長期リザーブ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.CONCOUR_SWEETS]);
                // Count skipped; a single deserialize fills concour_sweets.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; ++n)
                {
                    GameForm.concour_sweets.Deserialize(@in);
                }

                TitleForm.SetErrorId(53);

                // 共通用リザーブ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.TEMP_KYOUKA_SWEETS]);
                // Count skipped; a single deserialize fills the shared temporary sweets on
                // SubForm.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; ++n)
                {
                    SubForm.tempKyoukaSweets.Deserialize(@in);
                }

                TitleForm.SetErrorId(54);

                // 現在ブースID
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NOW_CONCOURS_ID]);
                // Same repeated-write pattern as the medal section: each of the count bytes
                // replaces nowConcourId_, so the last one wins.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.nowConcourId_ = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(55);

                // 現在ブースＬｖ
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NOW_CONCOURS_ID_LV]);
                // The booth level also keeps only the last of its count bytes.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.nowConcourLv_ = StreamUtil.ReadByte(@in);
                }

                TitleForm.SetErrorId(56);

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.SALES_CONCOUR_3]);
                // The concour sale value keeps only the last of its count ints.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.sale_concour_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(57);
                // 先生出発地
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NOW_SEND_PLACE]);
                // Read as an int and assigned to SubForm.thisPlaceId_, replacing the byte restored
                // from BACKUP_MAKE_CONTENTS whenever count is above zero.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    SubForm.thisPlaceId_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(58);
                //AnimationGuide用
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_INVEST]);
                // Count-prefixed booleans for the guide's new-investment flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInvest_[n] = StreamUtil.ReadBoolean(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_SHOP]);
                // Count-prefixed booleans for the new-shop flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagShop_[n] = StreamUtil.ReadBoolean(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_CONCOUR]);
                // Count-prefixed booleans for the new-concour flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagConcour_[n] = StreamUtil.ReadBoolean(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_MATERIAL]);
                // Count-prefixed booleans for the new-material flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagMaterial_[n] = StreamUtil.ReadBoolean(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_PRODUCTION]);
                // Count-prefixed booleans for the new-production flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagProduction_[n] = StreamUtil.ReadBoolean(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_KYAKU]);
                // Count-prefixed booleans for the new-customer flags.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagKyaku_[n] = StreamUtil.ReadBoolean(@in);
                }

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_FLAG_CLERK]);
                // The clerk flags open the NEW_FLAG_CLERK bin, and the eight interior flag runs
                // below keep reading from that same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagClerk_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(59);


                // No new stream is opened: these runs continue in the NEW_FLAG_CLERK bin, each
                // with its own count, in the order Genkan, Hashira, Hisashi, InnerShop, Kadan,
                // Shutter, Table, Yane. Reordering them would shift every following run.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorGenkan_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Hashira run, read right after Genkan from the same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorHashira_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Hisashi run, read from the same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorHisashi_[n] = StreamUtil.ReadBoolean(@in);
                }

                // InnerShop run, read from the same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorInnerShop_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Kadan run, read from the same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorKadan_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Shutter run, read from the same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorShutter_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Table run, read from the same stream.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorTable_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Yane run; it is the last data read from the NEW_FLAG_CLERK bin.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newFlagInteriorYane_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(60);
                //AnimationGuide用
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_INVEST]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInvest_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Temporary shop flags.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_SHOP]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagShop_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Temporary concour flags.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_CONCOUR]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagConcour_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Temporary material flags.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_MATERIAL]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagMaterial_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Temporary production flags.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_PRODUCTION]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagProduction_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Temporary customer flags.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_KYAKU]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagKyaku_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Temporary clerk flags. The temporary interior runs that follow are read from
                // this same bin.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.NEW_TEMP_FLAG_CLERK]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagClerk_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(61);

                // As with the permanent flags, the eight temporary interior runs continue in the
                // NEW_TEMP_FLAG_CLERK stream, in the same category order.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorGenkan_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorHashira_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorHisashi_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorInnerShop_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorKadan_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorShutter_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorTable_[n] = StreamUtil.ReadBoolean(@in);
                }

                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.newTempFlagInteriorYane_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(62);
                //INTERIOR
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_YANE]);
                // Interior availability is stored in AppData's own arrays. Each category has its
                // own bin, opened in the order Yane, Hisashi, Hashira, Genkan, Kadan, Shutter,
                // Table, InnerShop; because the bins are separate, this order does not affect what
                // is read.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailYane_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Hisashi availability, from its own bin.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_HISASHI]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailHisashi_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Hashira availability.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_HASHIRA]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailHashira_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Genkan availability.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_GENKAN]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailGenkan_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Kadan availability.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_KADAN]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailKadan_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Shutter availability.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_SHUTTER]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailShutter_[n] = StreamUtil.ReadBoolean(@in);
                }

                // Table availability.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_TABLE]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailTable_[n] = StreamUtil.ReadBoolean(@in);
                }

                // InnerShop availability, the last interior bin.
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.INTERIOR_AVAIL_INNERSHOP]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    interiorAvailInnerShop_[n] = StreamUtil.ReadBoolean(@in);
                }

                TitleForm.SetErrorId(63);
                //스고로꾸系
                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.SUGOROKU_INFO]);
                // After the skipped count, this bin is one long fixed record of mixed booleans,
                // ints and bytes. Every read below must keep its position and width, or all later
                // fields shift.
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < 1; n++)
                {
                    GameForm.sugorokuNow_ = StreamUtil.ReadBoolean(@in);
                    GameForm.sugorokuNormaClear_ = StreamUtil.ReadBoolean(@in);
                    GameForm.sugorokuFrame_ = StreamUtil.ReadInt(@in);
                    GameForm.tiyokoPointNorma_ = StreamUtil.ReadInt(@in);
                    GameForm.tiyokoHavePoint_ = StreamUtil.ReadInt(@in);

                    GameForm.nowSugorokuLoop_ = StreamUtil.ReadInt(@in);
                    GameForm.nowSugorokuMasu_ = StreamUtil.ReadByte(@in);

                    GameForm.zureMasu_ = StreamUtil.ReadInt(@in);
                    GameForm.zureFrame_ = StreamUtil.ReadInt(@in);
                    GameForm.zureMasuScrollAll_ = StreamUtil.ReadInt(@in);
                    GameForm.beforeZureMasuScrollAll_ = StreamUtil.ReadInt(@in);
                    GameForm.zureMasuScrollTempSum_ = StreamUtil.ReadInt(@in);

                    GameForm.sugorokuHatenaAllRandomMag_ = StreamUtil.ReadBoolean(@in);
                    GameForm.sugorokuHatenaAllRandomPlus_ = StreamUtil.ReadBoolean(@in);
                    GameForm.sugorokuHatenaAllRandomMinus_ = StreamUtil.ReadBoolean(@in);
                    GameForm.sugorokuHatenaAllRandomPlusMinus1_ = StreamUtil.ReadBoolean(@in);
                    GameForm.sugorokuHatenaAllRandomPlusMinus2_ = StreamUtil.ReadBoolean(@in);

                    GameForm.thisTurnSaikoro_ = StreamUtil.ReadByte(@in);

                    GameForm.sugorokuRewardPoint_ = StreamUtil.ReadByte(@in);
                    GameForm.sugorokuNeedMakePoint_ = StreamUtil.ReadByte(@in);

                    GameForm.sugorokuTimeEla_ = StreamUtil.ReadInt(@in);
                    GameForm.sugorokuReserverStart_ = StreamUtil.ReadBoolean(@in);

                    // The number of dice bytes read comes from the current length of diceStock_,
                    // not from the stream, so that array must already have the length used when
                    // the data was written.
                    for (int i = 0; i < GameForm.diceStock_.Length; i++)
                        GameForm.diceStock_[i] = StreamUtil.ReadByte(@in);

                    // The wait count for the dice follows the dice bytes.
                    GameForm.actWaitDiceCount_ = StreamUtil.ReadInt(@in);

                    GameForm.sugorokuJpPoint_ = StreamUtil.ReadByte(@in);

                    // The same applies here: sugorokuJPMapSafe_'s existing length fixes how many
                    // booleans are consumed.
                    for (int i = 0; i < GameForm.sugorokuJPMapSafe_.Length; i++)
                        GameForm.sugorokuJPMapSafe_[i] = StreamUtil.ReadBoolean(@in);

                    GameForm.zureJPMasuScrollTempSum_ = StreamUtil.ReadInt(@in);
                    GameForm.zureJPMasuScrollAll_ = StreamUtil.ReadInt(@in);
                    GameForm.sugorokuJpPointBefore_ = StreamUtil.ReadInt(@in);


                    // Remaining JP dice and the JP random flag come after the JP point values.
                    GameForm.JPDiceRest_ = StreamUtil.ReadByte(@in);
                    GameForm.sugorokuHatenaAllRandomJP_ = StreamUtil.ReadBoolean(@in);

                    // The three temporary medal values close the record.
                    GameForm.tempRestMedalDraw_ = StreamUtil.ReadInt(@in);
                    GameForm.tempRestUpMetal_ = StreamUtil.ReadInt(@in);
                    GameForm.tempRestUpMetalVal_ = StreamUtil.ReadInt(@in);
                }

                TitleForm.SetErrorId(64);
                // The dendou list is cleared and then rebuilt, with each entry appended as a new
                // Dendou that deserializes itself.
                if (GameForm.availDendouAll_.Size() > 0)
                    GameForm.availDendouAll_.RemoveAllElements();

                @in = new ByteArrayInputStream(GetInstance().save_.bins[(int) Save.AVAIL_DENDOU_LIST]);
                count = StreamUtil.ReadInt(@in);
                for (int n = 0; n < count; ++n)
                {
                    GameForm.availDendouAll_.AddElement(new Dendou());
                    ((Dendou) GameForm.availDendouAll_.ElementAt(n)).Deserialize(@in);
                }


                TitleForm.SetErrorId(65);
                // キロ
                BririlinService service = BririlinService.GetInstance();
                // The BRIRILIN bin is passed whole to the service, which parses it itself rather
                // than through a stream opened here.
                service.LoadGame(save_.bins[(int) Save.BRIRILIN]);

                TitleForm.SetErrorId(66);
                // Closes the last stream opened, the one over AVAIL_DENDOU_LIST.
                @in.Close();


                // The avatar head, upper and lower parts are fetched only after all sections have
                // been restored.
                GameForm.myself_head = GetMyselfHead();
                GameForm.myself_upper = GetMyselfUpper();
                GameForm.myself_lower = GetMyselfLower();

                TitleForm.SetErrorId(67);
                try
                {
                    // The whole time block has its own catch, so a failure here does not abort the
                    // load. A result of -1 means offline time and the week are left unchanged.
                    serverUnixTime_ = GetInstance().GetNowTime();
                    if (serverUnixTime_ == -1)
                    {
                        serverUnixTime_ = -1;
                    }
                    else
                    {
                        // A last boot time of -1 gives zero offline time. Otherwise the difference
                        // is used: a server time of 5000 with a last boot at 4400 gives 600.
                        if (GetInstance().GetLastBootTime() == -1)
                        {
                            offlineAppliTime = 0;
                        }
                        else
                        {
                            offlineAppliTime = serverUnixTime_ - GetInstance().GetLastBootTime();
                        }

                        // Sets the current week before the make-point check runs.
                        SetTodayWeek();

                        // The computed offline time is passed on so make points can be checked
                        // against the time spent away.
                        GameForm.CheckHealMakePointTimeOffLineTime(offlineAppliTime);
                    }
                }
                catch (System.Exception e)
                {
                    // The exception is logged only when Config.DEBUG is on. Either way the server
                    // time is reset to -1 and loading continues.
                    if (Config.DEBUG)
                        Log.Info(e);
                    serverUnixTime_ = -1;
                }

                TitleForm.SetErrorId(68);

                //陳列の対象物の本数をリザーブに格納して、2重価値化を防止
                for (int n = 0; n < 7; ++n)
                {
                    // Only the first seven shelves are handled, so shelf_ must hold at least seven
                    // entries. Each shelf's current goods count is copied into the reserve before
                    // its trend boost is recalculated.
                    GameForm.shelfReserve_[n] = ((Shelf) GameForm.shelf_.ElementAt(n)).amountsOfGoods_;
                    ((Shelf) GameForm.shelf_.ElementAt(n)).CulcTrendBoost();
                }

                TitleForm.SetErrorId(69);

            }
            finally
            {
                // Runs on success, on the early return and on an escaping exception. It closes the
                // last assigned stream and the record store if either is set.
                if (@in != null)
                    @in.Close();
                @in = null;

                if (recordStore != null)
                    recordStore.CloseRecordStore();
                recordStore = null;
            }

            // Reached only when the try block completes normally. Filtering is enabled when the
            // ENABLE_LINEAR_FILTER int equals 1; any other value, including 0, disables it.
            canvas_.SetLinearFilterEnable(save_.ints[(int) Save.ENABLE_LINEAR_FILTER] == 1);

            // Set last, so it becomes true only after every section, the time check and the filter
            // setup have finished without an exception.
            isGameStart = true;
        }

    }
}
