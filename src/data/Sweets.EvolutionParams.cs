/*
 * Holds the rule tables and checks for one sweet built from its held material list, haveMaterial_.
 * Switch tables map a target id to an evolution requirement, to three parameter values and to
 * price increments. GetEvolvedPattern writes a five-slot requirement into the shared evoPat_
 * array: slot 0 is a required main material id and slots 1 to 4 are material categories, with -1
 * meaning nothing is required. CheckFulfillEvoled and CheckFulfillEvoledNoAffect copy such an
 * array into the shared checkMate array, strike out each slot a held material satisfies
 * (categories come from GetCategoryFrom), and succeed only when every slot is -1. The calorie,
 * bonus and price methods read index 0 of haveMaterial_ as the dish and the first genre 3 entry as
 * the main material.
 */
using java.lang;
using java.util;
using bririlin;
using bririlin.unity.ui;
using main;
using form;

namespace data
{
    public partial class Sweets
    {
        /// <summary>
        /// Fills the instance array evoPat_ in place and returns that same array, so every caller
        /// holds one shared buffer that the next call overwrites. An id with no case falls to
        /// default, which writes nothing, so the array still holds whatever the previous call left
        /// in it. Slot 0 may name another id that has its own case here, so requirements chain. For
        /// example, 35 needs 29 in slot 0, and 29 in turn needs 0 plus one cream and one water
        /// category.
        /// </summary>
        public int[] GetEvolvedPattern(int id)
        {
            switch (id)
            {
                // Only two category slots are used here. Slots 3 and 4 are -1, which the check
                // methods treat as already satisfied.
                case 34: /* ムース */
                    {
                        evoPat_[0] = 0;       // ※０にあたるのはスイーツ以外のタルト土台とかゼリー土台とかマドレーヌとかの専用の土台のみです。
                        evoPat_[1] = CATEGORY_STRAWBERRY;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                // Three identical CHOCO entries mean three separate chocolate-category materials
                // are needed. Each held material clears at most one slot, so one chocolate
                // material cannot satisfy all three.
                case 21: /* チョコレートケーキ */
                    {
                        evoPat_[0] = 6;       // ※６にあたるのはケーキスポンジ土台のみです。
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CHOCO;
                        evoPat_[3] = CATEGORY_CHOCO;
                        evoPat_[4] = -1;
                        break;
                    }
                // All five slots are filled, so this id needs a main material matching 46 plus
                // four category matches, two of them cream.
                case 48: /* クレームダンジュ */
                    {
                        evoPat_[0] = 46;       // ※46にあたるのはフルーツタルトのみです。
                        evoPat_[1] = CATEGORY_CASTARD;
                        evoPat_[2] = CATEGORY_KONPEITOU;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = CATEGORY_CREAM;
                        break;
                    }
                case 49: /* パンナコッタ */
                    {
                        evoPat_[0] = 41;       // ※41にあたるのはセレクションのデコレーション前のみです。
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_WATER;
                        evoPat_[4] = -1;
                        break;
                    }
                case 54: /* ババロワ */
                    {
                        evoPat_[0] = 0;
                        evoPat_[1] = CATEGORY_CASTARD;
                        evoPat_[2] = CATEGORY_WATER;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 47: /* オペラ */
                    {
                        evoPat_[0] = 53;      // ※53にあたるのはショートケーキのみです。
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CHOCO;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = -1;
                        break;
                    }
                case 53: /* ショートケーキ */
                    {
                        evoPat_[0] = 54;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 35: /* トロピカルゼリー */
                    {
                        evoPat_[0] = 29;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_WATER;
                        evoPat_[4] = CATEGORY_CASTARD;
                        break;
                    }
                case 29: /* ゼリー土台 */
                    {
                        evoPat_[0] = 0;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_WATER;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 46: /* フルーツタルト */
                    {
                        evoPat_[0] = 44;      // ※44にあたるのはタルト台のみです。
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = CATEGORY_OTHER_FRUITS;
                        break;
                    }
                case 44: /* タルト台 */
                    {
                        evoPat_[0] = 49;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_CASTARD;
                        evoPat_[4] = -1;
                        break;
                    }
                case 52: /* トロピカルマドレ−？−ヌ */
                    {
                        evoPat_[0] = 5;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CASTARD;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 45: /* ショコラミルフィーユ */
                    {
                        evoPat_[0] = 21;
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CHOCO;
                        evoPat_[3] = CATEGORY_CHOCO;
                        evoPat_[4] = CATEGORY_CASTARD;
                        break;
                    }
                case 50: /* ベリーパフェ */
                    {
                        evoPat_[0] = 1;
                        evoPat_[1] = CATEGORY_STRAWBERRY;
                        evoPat_[2] = CATEGORY_WATER;
                        evoPat_[3] = CATEGORY_WATER;
                        evoPat_[4] = -1;
                        break;
                    }
                case 30: /* クレーム・バニラ */
                    {
                        evoPat_[0] = 2;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CASTARD;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 43: /* フィ−ユ・ド・ミルフィーユ */
                    {
                        evoPat_[0] = 2;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_OTHER_FRUITS;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 41: /* パンナコッタ・セレクション */
                    {
                        evoPat_[0] = 2;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_WATER;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 40: /* ミルフィーユ・ショコラ */
                    {
                        evoPat_[0] = 43;
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CHOCO;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = -1;
                        break;
                    }
                case 51: /* フルーツムース */
                    {
                        evoPat_[0] = 1;
                        evoPat_[1] = CATEGORY_STRAWBERRY;
                        evoPat_[2] = CATEGORY_OTHER_FRUITS;
                        evoPat_[3] = CATEGORY_OTHER_FRUITS;
                        evoPat_[4] = CATEGORY_CREAM;
                        break;
                    }
                case 42: /* パフェ・アルモンド */
                    {
                        evoPat_[0] = 30;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = CATEGORY_CASTARD;
                        break;
                    }
                // The three POTETO categories are distinct constants, so each slot needs a
                // material whose id GetCategoryFrom maps to that exact category.
                case 39: /* デコ・シロップ */
                    {
                        evoPat_[0] = 42;
                        evoPat_[1] = CATEGORY_POTETO_1;
                        evoPat_[2] = CATEGORY_POTETO_2;
                        evoPat_[3] = CATEGORY_POTETO_3;
                        evoPat_[4] = CATEGORY_CASTARD;
                        break;
                    }

                // Ids 115 to 121 form their own chain. 115, 116 and 117 need 114 as the main
                // material. 118 needs 115, 119 needs 117, 120 needs 116, and 121 needs 118.
                case 115: /* モンブラン */
                    {
                        evoPat_[0] = 114;/* 焼き目付けクレープ */
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 116: /* カスタードクレープ */
                    {
                        evoPat_[0] = 114;/* 焼き目付けクレープ */
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CASTARD;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 117: /* ふわふわプレーンクレープ */
                    {
                        evoPat_[0] = 114;/* 焼き目付けクレープ */
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 118: /* クレープシュゼット */
                    {
                        evoPat_[0] = 115;/* モンブラン */
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CHOCO;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = -1;
                        break;
                    }
                case 119: /* クレープ・シュゼット */
                    {
                        evoPat_[0] = 117;/* ふわふわプレーンクレープ */
                        evoPat_[1] = CATEGORY_CASTARD;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_CASTARD;
                        evoPat_[4] = CATEGORY_CREAM;
                        break;
                    }
                case 120: /* トロピカルパフェクレープ */
                    {
                        evoPat_[0] = 116; /* カスタードクレープ */
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = CATEGORY_OTHER_FRUITS;
                        evoPat_[4] = CATEGORY_OTHER_FRUITS;
                        break;
                    }
                case 121: /* ケーキポップ */
                    {
                        evoPat_[0] = 118;/* クレープシュゼット */
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_OTHER_FRUITS;
                        evoPat_[3] = CATEGORY_CREAM;
                        evoPat_[4] = CATEGORY_CHOCO;

                        break;
                    }
                case 6: /* チョコレートケーキ */
                    {
                        evoPat_[0] = 0;
                        evoPat_[1] = CATEGORY_CHOCO;
                        evoPat_[2] = CATEGORY_CHOCO;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 5: /* タルト */
                    {
                        evoPat_[0] = 54;
                        evoPat_[1] = CATEGORY_CASTARD;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }
                case 1: /* ストロベリーケーキ */
                    {
                        evoPat_[0] = 2;
                        evoPat_[1] = CATEGORY_CREAM;
                        evoPat_[2] = CATEGORY_CREAM;
                        evoPat_[3] = -1;
                        evoPat_[4] = -1;
                        break;
                    }

                // Leaves evoPat_ untouched rather than resetting it to -1, so the returned
                // contents depend on earlier calls.
                default:
                    {
                        break;
                    }
            }
            // The reference to the field is returned, not a copy. A caller that keeps it will see
            // later changes.
            return this.evoPat_;
        }

        /// <summary>
        /// Maps a material id to one of the CATEGORY_ constants. Any id not listed gives -1. The
        /// check methods compare the result against requirement slots, and since cleared slots
        /// already hold -1, an unmapped id can only match a slot that is already done, so it never
        /// satisfies a requirement.
        /// </summary>
        public int GetCategoryFrom(int id)
        {
            int ret = -1;

            switch (id)
            {
                case 9:// ストロベリークレープ
                case 59:// ストロベリータルト
                // Some labels are named constants rather than literals. C# rejects duplicate case
                // labels, so these constants cannot equal any literal listed in this switch.
                case COMBO_ALAMODE:
                case 4:// ショートケーキ
                    {
                        ret = CATEGORY_STRAWBERRY;
                        break;
                    }

                case 37:// カスタードプリン
                // Several ids fall through to one block, so every label in the group yields the
                // same category.
                case COMBO_KINTOKI:// スーパーミルクプリン
                case 79:// イチゴプリン
                case 73:// ホイップ・ミルフィーユ（カスタードクリーム使用のミルフィーユ）
                case COMBO_LARGE_MIDDLE_SMALL:// おかし・ラボーラトリ（真ん中クリーム）
                case 98:// ロイヤル・クレープ
                case 107:// アレキサンドル・クレープ
                    {
                        ret = CATEGORY_CREAM;
                        break;
                    }

                case 24:// いちご・タルト
                case 36:// ティラミス
                case 92:// サチ・デコレ
                case 82:// うぱパフェ
                case 11:// チョコ・クレープ
                case 86:// クレープ・ブラマー
                case 66:// アトラクシオン
                case 93:// マロン・クレープ
                case 94:// チョコ・クレープ
                case 95:// トルテ・クレープg
                case 102:// ヌーブ・クレープ
                case 104:// ショコラ・クレープ
                case 105:// トルテ・バニーユクレープ
                case 110:// クレープ・ファエリー
                case 108:// ディアボール・クレープ
                case 67:// チョコレート・プリン；
                    {
                        ret = CATEGORY_CHOCO;
                        break;
                    }
                case 70:// スダーダスト
                case 78:// キャラメル・プリン
                case GAUGE_END_COMMENT_RANK_B:// マメットプリン
                case 72:// ロイヤルプリン
                case 97:// ドミニク・クレープ
                case 101:// カスタード・クレープ
                    {
                        ret = CATEGORY_CASTARD;
                        break;
                    }

                // Each POTETO category has exactly one id that maps to it: 64, 65 or 80.
                case 64:// ポテトチップ 
                    {
                        ret = CATEGORY_POTETO_1;
                        break;
                    }

                case 65:// コンソメフレーバー
                    {
                        ret = CATEGORY_POTETO_2;
                        break;
                    }
                    
                case 80:// フライドポテト
                    {
                        ret = CATEGORY_POTETO_3;
                        break;
                    }

                case 33:// みずべ・タルト
                case 31:// エヌレクション・デコ
                case 76:// トロピカル・田舎パイ
                case 32:// トロピカル・マドレーヌ！
                case 106:// マロン・クレープ
                    {
                        ret = CATEGORY_WATER;
                        break;
                    }

                case COMBO_COLOR_HOSYOKU:// ピトゾッコ・キャンディ・プリン
                case 100:// トリニティ・クレープ
                    {
                        ret = CATEGORY_KONPEITOU;
                        break;
                    }

                case 62:// ミックスベリーのタルト
                case GAUGE_END_COMMENT_RANK_C:// バナナのデザート
                case 88:// 紅茶のプリン
                case 58:// バナナのマドレーヌ
                case 87:// まにまにプリン
                case 81:// ゆず&グレープフルーツプリン
                case 57:// グレープフルーツのミックスマドレーヌ
                case 61:// 夏旬のフルーツ・タルト
                case 63:// ミックスベリーのマドレーヌ
                case 68:// ココット・ロワイヤルS
                case 103:// 赤い実検・クレープ
                case 111:// ビタミン・クレープ
                case 112:// バナナ・クレープ
                case 113:// オレンジ・クレープ
                    {
                        ret = CATEGORY_OTHER_FRUITS;
                        break;
                    }
                // An unknown id leaves ret at -1.
                default:
                    break;
            }
            return ret;
        }

        // 配列を渡される前提のメソッド
        public bool CheckFulfillEvoled(int[] check)
        {
            // ゲーム空間上の配列からデータを引っ張る→上に持ってきた「データの書かれた」配列のcheckにコピー委譲
            for (int i = 0; i < 5; i++)
            {
                // Copies exactly five entries, so check must have at least five elements or
                // indexing throws. checkMate is an instance field that is overwritten on each call
                // and shared with CheckFulfillEvoledNoAffect, so the two checks must not run
                // interleaved on one object.
                checkMate[i] = check[i];
            }

            // 現在持ってるスイーツを順に見る
            for (int i = 1; i < haveMaterial_.Size(); i++ )
            {
                // The loop starts at 1, so index 0, the entry GetDishMaterialId reads, never
                // satisfies a requirement.
                var mtrl = (Material)haveMaterial_.ElementAt(i);

                int id = -1;
                // Only a material whose emitEffect_ is set contributes its id. Otherwise id stays
                // -1, and -1 can only match slots that are already cleared.
                if (mtrl.emitEffect_) { id = mtrl.id_; }

                // メイン素材が2個先行で乗ってるときはスキップ切り捨て。
                if ((i == 1) && (mtrl.genre_ == 2))
                {
                    // A genre 2 material at index 1 is skipped entirely: it neither clears slot 0
                    // nor counts toward a category.
                    continue;
                }

                // メイン素材以外を見てるときはちゃんと、リザルトのほうで他に2個目目のメイン素材が入ってるか判定。
                int skip_index = 0;
                // A genre 3 material at index 1 or 2 can clear slot 0 when its id equals the
                // required id. For example, with the pattern for 53 and a main material of id 54
                // at index 1, slot 0 becomes -1.
                if ((i == 1) && (mtrl.genre_ == 3))
                {
                    if (checkMate[0] == id) {
                        checkMate[0] = -1;
                    }
                }
                else if ((i == 2) && (mtrl.genre_ == 3))
                {
                    if (checkMate[0] == id) {
                        checkMate[0] = -1;
                    }
                    // skip_index is reset to 0 on every pass, so it only affects this iteration.
                    // It keeps a main material at index 2 from also being counted as a category
                    // material below.
                    skip_index = 1;
                }

                // サブくらいはチェック
                if (((Material)haveMaterial_.ElementAt(i)).genre_ != 2 && ((Material)haveMaterial_.ElementAt(i)).exist_
                    || ((Material)haveMaterial_.ElementAt(i)).genre_ == 2 && !((Material)haveMaterial_.ElementAt(i)).CheckNothingColor())
                {

                    //デザート連の保持材料のカテゴリ列挙
                    if (i >= 2 + skip_index)
                    {
                        // Category matching starts at slot 1 because slot 0 holds an id, not a
                        // category.
                        for (int j = 1; j < checkMate.Length; j++)
                        {
                            // GetCategoryFrom(id) is called again for each j. After the first
                            // match id becomes -1, so one material clears at most one slot.
                            // Example: two CREAM slots need two separate cream-category materials.
                            if (checkMate[j] == GetCategoryFrom(id))
                            {
                                checkMate[j] = -1;
                                id = -1;
                            }
                        }
                        //デザート連の保持材料消し終わり
                    }
                }
            }

            //保持材料のカテゴリ列挙かんりょー

            bool cleared = true;

            // Success requires all five slots at -1, including slot 0. A pattern such as the one
            // for 53, [54, CREAM, CREAM, -1, -1], passes with main 54 at index 1 and cream
            // materials at indexes 2 and 3.
            for (int i = 0; i < checkMate.Length; i++)
            {
                if (checkMate[i] != -1)
                {
                    cleared = false;
                    break;
                }
            }

            // The method reads haveMaterial_ and writes only checkMate. It does not change the
            // materials themselves.
            return cleared;
        }


        /// <summary>
        /// Works like CheckFulfillEvoled, but additionally lets one extra material, passed in but
        /// not in haveMaterial_, fill one category slot. This answers whether adding that material
        /// would complete the pattern without adding it to the list.
        /// </summary>
        public bool CheckFulfillEvoledNoAffect(int[] check, Material material)
        {

            // ゲーム空間上の配列からデータを引っ張る→上に持ってきた「データの書かれた」配列のcheckにコピー委譲
            for (int i = 0; i < 5; i++)
            {
                // Overwrites the same shared checkMate buffer that CheckFulfillEvoled uses.
                checkMate[i] = check[i];
            }

            // A local copy is taken so the extra material can be marked used (set to -1) after it
            // fills a slot, without touching material.id_.
            int material_id_ = material.id_;

            // 現在持ってるスイーツを順に見る
            for (int i = 1; i < haveMaterial_.Size(); i++)
            {

                // The extra material is counted whatever its emitEffect_ says. The held materials
                // still contribute an id only when emitEffect_ is set.
                int id = -1;
                if (((Material)haveMaterial_.ElementAt(i)).emitEffect_)
                {
                    id = ((Material)haveMaterial_.ElementAt(i)).id_;
                }

                var mtrl = (Material)haveMaterial_.ElementAt(i);

                // メイン素材が2個先行で乗ってるときはスキップ切り捨て。
                if ((i == 1) && (mtrl.genre_ == 2))
                {
                    // This continue also skips the extra-material loop below for this pass. That
                    // loop still runs on any later pass.
                    continue;
                }


                // メイン素材以外を見てるときはちゃんと、リザルトのほうで他に2個目目のメイン素材が入ってるか判定。
                int skip_index = 0;
                if ((i == 1) && (mtrl.genre_ == 3))
                {
                    if (checkMate[0] == id) {
                        checkMate[0] = -1;
                    }
                }
                else if ((i == 2) && (mtrl.genre_ == 3))
                {
                    if (checkMate[0] == id) {
                        checkMate[0] = -1;
                    }
                    // As in CheckFulfillEvoled, a main material at index 2 is excluded from the
                    // category match on this pass only.
                    skip_index = 1;
                }

                // サブくらいはチェック
                if (((Material)haveMaterial_.ElementAt(i)).genre_ != 2 && ((Material)haveMaterial_.ElementAt(i)).exist_
                    || ((Material)haveMaterial_.ElementAt(i)).genre_ == 2 && !((Material)haveMaterial_.ElementAt(i)).CheckNothingColor())
                {

                    //デザート連の保持材料のカテゴリ列挙
                    if (i >= 2 + skip_index)
                    {
                        // Held materials are matched before the extra material on each pass, so a
                        // held material gets a matching slot first.
                        for (int j = 1; j < checkMate.Length; j++)
                        {
                            if (checkMate[j] == GetCategoryFrom(id))
                            {
                                checkMate[j] = -1;
                                id = -1;
                            }
                        }
                        //デザート連の保持材料消し終わり
                    }
                }


                //引かれるかもしれないやつ
                for (int j = 1; j < checkMate.Length; j++)
                {
                    // Sits inside the outer loop, so it runs once per pass that is not skipped.
                    // After the first match material_id_ is -1, so the extra material fills at
                    // most one slot overall. If haveMaterial_ has one entry or fewer, or every
                    // pass is skipped, this loop never runs.
                    if (checkMate[j] == GetCategoryFrom(material_id_))
                    {
                        checkMate[j] = -1;
                        material_id_ = -1;
                    }
                }

            }

            //保持材料のカテゴリ列挙かんりょー

            bool cleared = true;

            // Same all-slots test as CheckFulfillEvoled, now counting the extra material's slot.
            for (int i = 0; i < checkMate.Length; i++)
            {
                if (checkMate[i] != -1)
                {
                    cleared = false;
                    break;
                }
            }

            return cleared;
        }

        // 進化用をパラメータを配列の形で返す                         
        public int[] GetEvolutedParam(int id)
        {

            // Resets the three entries of the shared evoParam array on every call. The array is
            // returned by reference, so a caller sees later overwrites.
            for (int i = 0; i < 3; i++)
            {
                this.evoParam[i] = 0;
            }

            // In mode 1 or 2 the method returns all zeros immediately, before the id table and
            // before the boost multiplier.
            if (MakingForm.GetNowMode() == 1)
            {
                return this.evoParam;
            }
            else if (MakingForm.GetNowMode() == 2)
            {
                return this.evoParam;
            }

            // Ids without a case keep the three zeros, so the boost below still yields zeros.
            switch (id)
            {
                case 34: /* ムース */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;
                        break;
                    }
                case 21: /* チョコレートケーキ */
                    {
                        this.evoParam[0] = 120;
                        this.evoParam[1] = 120;
                        this.evoParam[2] = 120;

                        break;
                    }
                case 30: /* クレーム・バニラ */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                case 42: /* パフェ・アルモンド */
                    {
                        this.evoParam[0] = 140;
                        this.evoParam[1] = 140;
                        this.evoParam[2] = 140;

                        break;
                    }
                case 39: /* デコ・シロップ */
                    {
                        this.evoParam[0] = 200;
                        this.evoParam[1] = 200;
                        this.evoParam[2] = 200;

                        break;
                    }
                case 48: /* クレーム・ダンジュ */
                    {
                        this.evoParam[0] = 160;
                        this.evoParam[1] = 160;
                        this.evoParam[2] = 160;

                        break;
                    }
                case 49: /* パンナコッタ */
                    {
                        this.evoParam[0] = 100;
                        this.evoParam[1] = 100;
                        this.evoParam[2] = 100;

                        break;
                    }
                case 54: /* ババロワ */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                case 47: /* オペラ */
                    {
                        this.evoParam[0] = 140;
                        this.evoParam[1] = 140;
                        this.evoParam[2] = 140;

                        break;
                    }
                case 53: /* ショートケーキ */
                    {
                        this.evoParam[0] = 40;
                        this.evoParam[1] = 40;
                        this.evoParam[2] = 40;

                        break;
                    }
                case 35: /* トロピカルゼリー */
                    {
                        this.evoParam[0] = 120;
                        this.evoParam[1] = 120;
                        this.evoParam[2] = 120;

                        break;
                    }
                case 29: /* ゼリー土台 */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                case 46: /* フルーツタルト */
                    {
                        this.evoParam[0] = 120;
                        this.evoParam[1] = 120;
                        this.evoParam[2] = 120;

                        break;
                    }
                case 44: /* タルト台 */
                    {
                        this.evoParam[0] = 120;
                        this.evoParam[1] = 120;
                        this.evoParam[2] = 120;

                        break;
                    }
                case 52: /* Can you マミル」ーヌ */
                    {
                        this.evoParam[0] = 40;
                        this.evoParam[1] = 40;
                        this.evoParam[2] = 40;

                        break;
                    }
                case 45: /* ショコラミルフィーユ */
                    {
                        this.evoParam[0] = 160;
                        this.evoParam[1] = 160;
                        this.evoParam[2] = 160;

                        break;
                    }
                case 50: /* ベリーパフェ */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                case 43: /* フィ−ユ・ド・ミルフィーユ */
                    {
                        this.evoParam[0] = 40;
                        this.evoParam[1] = 40;
                        this.evoParam[2] = 40;

                        break;
                    }
                case 41: /* パンナコッタ・セレクション */
                    {
                        this.evoParam[0] = 40;
                        this.evoParam[1] = 40;
                        this.evoParam[2] = 40;

                        break;
                    }
                case 40: /* ミルフィーユ・ショコラ */
                    {
                        this.evoParam[0] = 40;
                        this.evoParam[1] = 40; ;
                        this.evoParam[2] = 40;

                        break;
                    }
                case 51: /* フルーツムース */
                    {
                        this.evoParam[0] = 140;
                        this.evoParam[1] = 140;
                        this.evoParam[2] = 140;

                        break;
                    }
                // Unlike most entries, whose three values are equal, this one and the cases for
                // 117, 120 and 121 use different values per index.
                case 115: /* モンブラン */
                    {
                        this.evoParam[0] = 50;
                        this.evoParam[1] = 60;
                        this.evoParam[2] = 60;

                        break;
                    }
                case 116: /* カスタードクレープ */
                    {
                        this.evoParam[0] = 60;
                        this.evoParam[1] = 60;
                        this.evoParam[2] = 60;

                        break;
                    }
                case 117: /* ふわふわプレーンクレープ */
                    {
                        this.evoParam[0] = 60;
                        this.evoParam[1] = 80;
                        this.evoParam[2] = 60;

                        break;
                    }
                case 118: /* クレープシュゼット */
                    {
                        this.evoParam[0] = 140;
                        this.evoParam[1] = 140;
                        this.evoParam[2] = 140;

                        break;
                    }
                case 119: /* クレープ・シュゼット */
                    {
                        this.evoParam[0] = 160;
                        this.evoParam[1] = 160;
                        this.evoParam[2] = 160;

                        break;
                    }
                case 120: /* トロピカルパフェクレープ */
                    {
                        this.evoParam[0] = 180;
                        this.evoParam[1] = 140;
                        this.evoParam[2] = 160;

                        break;
                    }
                case 121: /* ケーキポップ */
                    {
                        this.evoParam[0] = 200;
                        this.evoParam[1] = 255;
                        this.evoParam[2] = 220;

                        break;
                    }
                case 6: /* チョコレートケーキ */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                case 5: /* タルト */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                case 1: /* ストロベリーケーキ */
                    {
                        this.evoParam[0] = 20;
                        this.evoParam[1] = 20;
                        this.evoParam[2] = 20;

                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            // The multiplier comes from one value in the save data, so every id is scaled by the
            // same factor.
            double param_mag = GameForm.GetProductionBoostParam(AppData.GetInstance().save_.ints[38]);
            // The cast truncates toward zero. Example: 50 with a factor of 1.25 gives 62.5, which
            // is stored as 62. 120 with 1.5 gives 180.
            this.evoParam[0] = (int)(this.evoParam[0] * param_mag);
            this.evoParam[1] = (int)(this.evoParam[1] * param_mag);
            this.evoParam[2] = (int)(this.evoParam[2] * param_mag);

            return this.evoParam;
        }

        /// <summary>
        /// Picks the calorie limit of the main material. If index 1 is genre 3 its limit is used.
        /// Otherwise index 2 is used when present, whatever its genre. With fewer than two entries
        /// the limit is 0.
        /// </summary>
        public int GetCaloryLimit()
        {
            if (this.haveMaterial_.Size() < 2)
            {
                return 0;
            }

            int a = 0;
            // Index 0 is not considered, so a genre 3 entry at index 0 never supplies the limit.
            if (((Material)this.haveMaterial_.ElementAt(1)).genre_ != 3)
            {
                if (this.haveMaterial_.Size() >= 3)
                {
                    a = ((Material)this.haveMaterial_.ElementAt(2)).caloryLimit_;
                }
                else
                {
                    // Two entries with index 1 not genre 3 give a limit of 0, so all of calory_
                    // counts as over in GetOverCaloryAmount.
                    a = 0;
                }
            }
            else
            {
                a = ((Material)this.haveMaterial_.ElementAt(1)).caloryLimit_;
            }
            return a;
        }

        /// <summary>
        /// Returns how far calory_ exceeds GetCaloryLimit, never negative. Example: calory_ 750 and
        /// limit 500 give 250. Calory 400 and limit 500 give 0.
        /// </summary>
        public int GetOverCaloryAmount()
        {
            int a = 0;
            a = this.calory_ - this.GetCaloryLimit();
            if (a < 0)
            {
                a = 0;
            }
            return a;
        }

        /// <summary>
        /// Scans from index 0 and returns the id of the first genre 3 entry, or -1 when there is
        /// none. GetCulcFriendSweetsPrice and NowBonusRecyclePoint both key their tables off this
        /// value.
        /// </summary>
        public int GetMainMaterialId()
        {
            for (int i = 0; i < this.haveMaterial_.Size(); i++)
            {
                Material material = (Material)this.haveMaterial_.ElementAt(i);
                if (material.genre_ == 3)
                {
                    return material.id_;
                }
            }
            return -1;
        }

        public int GetDishMaterialId()
        {
            // Assumes haveMaterial_ has at least one entry. Index 0 is read unconditionally.
            Material material = (Material)this.haveMaterial_.ElementAt(0);
            return material.id_;
        }

        // リトライレシピ選択モードの時に表示するミニアイコンの描画方法
        public void DrawMiniIcon(Graphics g, int x, int y, bool dishOnly)
        {
            // Passes the main id (possibly -1) and the dish id to the shared drawing routine.
            // dishOnly is forwarded unchanged.
            main.AppData.DrawOkashiMiniIcon(g, x, y, GetMainMaterialId(), GetDishMaterialId(), dishOnly);
            return;
        }

        // リトライレシピ選択モードの時に表示するミニアイコンを描画させるために必要
        public void DrawMiniIcon(Graphics g, int x, int y)
        {
            // The three-argument form always draws with dishOnly false.
            this.DrawMiniIcon(g, x, y, false);
        }

        /// <summary>
        /// True while month_ela is 0, 1 or 2, and for any negative value. False from 3 upward.
        /// </summary>
        public bool CheckNewSweets()
        {
            if (month_ela < 3)
            {
                return true;
            }

            return false;
        }

        // 素材配列からお菓子のカロリーを合計
        public int CulcLevel1Calory()
        {
            // Sums the calorie value of every entry, including index 0, by looking each id up
            // through Material.GetOkashiCalory rather than reading a field on the material.
            int a = 0;

            for (int i = 0; i < this.haveMaterial_.Size(); i++)
            {
                Material material = (Material)this.haveMaterial_.ElementAt(i);
                a += Material.GetOkashiCalory(material.id_);
            }
            return a;
        }

        /// <summary>
        /// Counts entries with emitEffect_ set across the whole list, index 0 included, unlike the
        /// check methods, which start at index 1.
        /// </summary>
        public int GetEmittedMaterialAmount()
        {
            int a = 0;
            for (int i = 0; i < this.haveMaterial_.Size(); i++)
            {
                if (((Material)this.haveMaterial_.ElementAt(i)).emitEffect_)
                {
                    a++;
                }
            }
            return a;
        }

        // GetOverCaloryAmountをありがたく使わせていただく
        public void SetCaloryOverAmount()
        {
            // Buckets the excess into 0 to 5. Each bound is exclusive, so 250 gives 2, exactly 200
            // gives 1, exactly 800 gives 4, and 801 gives 5. GetOverCaloryAmount is recomputed for
            // each test but returns the same value each time.
            if (this.GetOverCaloryAmount() > 800)
            {
                this.calory_over_amount = 5;
            }
            else if (this.GetOverCaloryAmount() > 600)
            {
                this.calory_over_amount = 4;
            }
            else if (this.GetOverCaloryAmount() > 400)
            {
                this.calory_over_amount = 3;
            }
            else if (this.GetOverCaloryAmount() > 200)
            {
                this.calory_over_amount = 2;
            }
            else if (this.GetOverCaloryAmount() > 0)
            {
                this.calory_over_amount = 1;
            }
            else
            {
                this.calory_over_amount = 0;
            }
            // calory_over is derived only from the bucket, so it is true exactly when the excess
            // is above 0.
            if (this.calory_over_amount == 0)
            {
                this.calory_over = false;
            }
            else
            {
                this.calory_over = true;
            }
        }

        /// <summary>
        /// kyoukaAmount_ is a separate field from the three per-stat amounts that the magnifier
        /// methods below read.
        /// </summary>
        public int GetKyoukaAmount()
        {
            return this.kyoukaAmount_;
        }

        public void SetKyoukaAmount(int val)
        {
            this.kyoukaAmount_ = val;
        }

        /// <summary>
        /// Adds without a bound, so a negative add lowers the amount.
        /// </summary>
        public void AddKyoukaAmount(int add)
        {
            this.kyoukaAmount_ = this.kyoukaAmount_ + add;
        }

        /// <summary>
        /// Each unit adds 3 percent to a base of 1. Example: kyoukaAmountVolume_ 10 gives 1 + 0.3 =
        /// 1.3, and 0 gives 1.0.
        /// </summary>
        public double GetKyoukaMagVolume()
        {
            double a = 0.0;
            a = 1 + 0.03 * this.kyoukaAmountVolume_;
            return a;
        }

        /// <summary>
        /// Same 3 percent per unit, applied to kyoukaAmountTaste_.
        /// </summary>
        public double GetKyoukaMagTaste()
        {
            double a = 0.0;
            a = 1 + 0.03 * this.kyoukaAmountTaste_;
            return a;
        }

        /// <summary>
        /// Same 3 percent per unit, applied to kyoukaAmountFlavor_.
        /// </summary>
        public double GetKyoukaMagFlavor()
        {
            double a = 0.0;
            a = 1 + 0.03 * this.kyoukaAmountFlavor_;
            return a;
        }

        /// <summary>
        /// Multiplies the entry count by the constant COMBO_LARGE_MIDDLE_SMALL, then by the day
        /// bonus of 1 or 2, truncating to an int. Every entry counts, including index 0.
        /// </summary>
        public int GetRecyclePoint()
        {
            int a = 0;

            a = this.haveMaterial_.Size() * COMBO_LARGE_MIDDLE_SMALL;
            a = (int)(a * (this.NowBonusRecyclePoint()));
            return a;
        }

        /// <summary>
        /// NowBonusRecyclePoint only returns 1 or 2, so this is true exactly when the doubled value
        /// applies.
        /// </summary>
        public bool CheckNowSellBonus()
        {
            if (this.NowBonusRecyclePoint() > 1)
            {
                return true;
            }
            return false;
        }

        /* 売却ボーナスを曜日ごとにまとめるメソッド */
        public double NowBonusRecyclePoint()
        {
            // Starts at 1, and each branch can only raise it to 2, so the result is always 1 or 2.
            double d = 1;

            // Values of nowWeek_ outside 0 to 6 match no branch and keep the factor at 1.
            int nowweek = AppData.nowWeek_;
            int mtrlid = this.GetMainMaterialId();
            // The comparisons use the shelf draw id mapped from the main material id, not the
            // material id itself. With no main material, -1 is what gets mapped.
            int drawid = Shelf.GetShelfMaterialDrawID(mtrlid);

            if (nowweek == 1)
            {
                if (drawid == Sweets.COMBO_MONBURAN || drawid == Sweets.COMBO_MITUMAME || drawid == 4 /* ショートケーキ */|| drawid == 24 /* いちごタルト */)
                {
                    d = 2;
                }
            }
            else if (nowweek == 2)
            {
                if (drawid == Sweets.COMBO_COLOR_ACCENT || drawid == Sweets.COMBO_TEX_PLUS || drawid == 3 /* マーブルチョコ */ || drawid == Sweets.COMBO_SAME_COLOR || drawid == 9 /* クレープ */)
                {
                    d = 2;
                }
            }
            else if (nowweek == 3)
            {
                if (drawid == 14 /* りっかプリン */|| drawid == 16 /* アラモード */|| drawid == 1 /* ストロベリーケーキ */|| drawid == Sweets.COMBO_JUICY)
                {
                    d = 2;
                }
            }
            else if (nowweek == 4)
            {
                if (drawid == 8 /* シュークリーム */|| drawid == 17 /* スペシャルマドレーヌ */|| drawid == 0 /* マドレーヌ */|| drawid == Sweets.COMBO_ALL)
                {
                    d = 2;
                }
            }
            else if (nowweek == 5)
            {
                if (drawid == 7 /* グントーヌ */|| drawid == 15 /* アイスクリームケーキ */|| drawid == 2 /* メレンゲクッキー */|| drawid == Sweets.COMBO_LARGE_MIDDLE_SMALL)
                {
                    d = 2;
                }
            }
            else if (nowweek == 6)
            {
                if (drawid == 20 /* ピコ */|| drawid == Sweets.COMBO_DECOSIRO|| drawid == 5 /* タルト */|| drawid == 6 /* チョコレートケーキ */)
                {
                    d = 2; // 当たれば2倍
                }
            }
            else if (nowweek == 0)
            {
                // Branch 0 lists two draw ids, while branches 1 to 6 each list four or five.
                if (drawid == 9 /* クレープ */|| drawid == 15 /* アイスクリームケーキ */)
                {
                    d = 2;
                }

            }
            return d;
        }

        /// <summary>
        /// Adds the six population fields and lets MakingForm.CheckSamplingPopGrade turn the total
        /// into a grade. GetCulcFriendSweetsPrice expects that grade in the range 0 to 11.
        /// </summary>
        public int GetSougouRank()
        {
            int a = 0;
            int b = 0;
            b += popChild_man_;
            b += popChild_woman_;
            b += popYoung_man_;
            b += popYoung_woman_;
            b += popElder_man_;
            b += popElder_woman_;
            a = MakingForm.CheckSamplingPopGrade(b);
            return a;
        }

        /// <summary>
        /// The price is the sum of two independent lookups: one by the grade from GetSougouRank and
        /// one by GetMainMaterialId. Example: grade 8 adds 120 and main id 49 adds 120, giving 240.
        /// A grade or id outside the tables adds nothing.
        /// </summary>
        public int GetCulcFriendSweetsPrice()
        {
            int price = 0;

            int sougourank = GetSougouRank();

            switch (sougourank)
            {
                // Grades 11 and 10 both add 200, so the top two grades price the same.
                case 11:
                    {
                        price += 200;
                        break;
                    }

                case 10:
                    {
                        price += 200;
                        break;
                    }

                case 9:
                    {
                        price += 150;
                        break;
                    }

                case 8:
                    {
                        price += 120;
                        break;
                    }

                case 7:
                    {
                        // Grades 7, 2 and 0 add named constants instead of literals, so their
                        // amounts follow those constants.
                        price += GAUGE_END_COMMENT_RANK_A;
                        break;
                    }

                case 6:
                    {
                        price += 80;
                        break;
                    }

                case 5:
                    {
                        price += 65;
                        break;
                    }

                case 4:
                    {
                        price += 50;
                        break;
                    }

                case 3:
                    {
                        price += 40;
                        break;
                    }

                case 2:
                    {
                        price += GAUGE_END_COMMENT_RANK_E;
                        break;
                    }

                case 1:
                    {
                        price += 20;
                        break;
                    }

                case 0:
                    {
                        price += COMBO_LARGE_MIDDLE_SMALL;
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            // 主素材

            int material_id = GetMainMaterialId();

            // The lookup uses the main material's id, not the evolved target. A missing main
            // material (-1) matches no case and adds nothing, and there is no default branch.
            switch (material_id)
            {
                case 30://  クレーム・バニラ				
                    {
                        price += 40;
                        break;
                    }

                case 34:// ムース				
                    {
                        price += 40;
                        break;
                    }

                case 54:// ババロワ				
                    {
                        price += 40;
                        break;
                    }

                case 29:// ゼリー土台				
                    {
                        price += 40;
                        break;
                    }

                case 50:// ベリーパフェ				
                    {
                        price += 40;
                        break;
                    }

                case 41:// パンナコッタ・セレクション	
                    {
                        price += 60;
                        break;
                    }

                case 43:// フィ−ユ・ド・ミルフィーユ			
                    {
                        price += 60;
                        break;
                    }

                case 40:// ミルフィーユ・ショコラ				
                    {
                        price += 60;
                        break;
                    }

                case 52:// Can you マミル」ーヌ				
                    {
                        price += 60;
                        break;
                    }

                case 53:// ショートケーキ				
                    {
                        price += 60;
                        break;
                    }

                case 49:// パンナコッタ				
                    {
                        price += 120;
                        break;
                    }

                case 44:// タルト台				
                    {
                        price += 180;
                        break;
                    }

                case 46:// フルーツタルト				
                    {
                        price += 180;
                        break;
                    }

                case 35:// トロピカルゼリー				
                    {
                        price += 180;
                        break;
                    }
                case 21:// チョコレートケーキ				
                    {
                        price += 180;
                        break;
                    }

                case 47:// オペラ				
                    {
                        price += 220;
                        break;
                    }

                case 51:// フルーツムース				
                    {
                        price += 220;
                        break;
                    }

                case 42:// パフェ・アルモンド				
                    {
                        price += 220;
                        break;
                    }

                case 48:// クレーム・ダンジュ				
                    {
                        price += 260;
                        break;
                    }

                case 45:// ショコラミルフィーユ				
                    {
                        price += 280;
                        break;
                    }

                case 39:// デコ・シロップ				
                    {
                        price += 300;
                        break;
                    }

                case 114:// 焼き目付けクレープ				
                    {
                        price += 20;
                        break;
                    }

                case 115:// モンブラン				
                    {
                        price += 40;
                        break;
                    }

                case 116:// カスタードクレープ				
                    {
                        price += 40;
                        break;
                    }

                case 117:// ふわふわプレーンクレープ				
                    {
                        price += 60;
                        break;
                    }

                case 118:// クレープシュゼット				
                    {
                        price += 180;
                        break;
                    }

                case 119:// クレープ・シュゼット				
                    {
                        price += 220;
                        break;
                    }

                case 120:// トロピカルパフェクレープ				
                    {
                        price += 220;
                        break;
                    }

                case 121://ケーキポップ				
                    {
                        price += 300;
                        break;
                    }


                // Ids 0 to 6 share numbers with the evolution ids above, but here they are matched
                // as main material ids.
                case 0: //  マドレーヌ				
                    {
                        price += 20;
                        break;
                    }

                case 2: // メレンゲクッキー				
                    {
                        price += 20;
                        break;
                    }

                case 6:// チョコレートケーキ				
                    {
                        price += 40;
                        break;
                    }

                case 5:// タルト			
                    {
                        price += 40;
                        break;
                    }

                case 1:// ストロベリーケーキ				
                    {
                        price += 60;
                        break;
                    }
            }

            // Nothing caps the result. It is simply the grade part plus the material part.
            return price;
        }

        /// <summary>
        /// Equivalent to returning friendSweets_ directly.
        /// </summary>
        public bool CheckFriendSweets()
        {
            if (this.friendSweets_)
            {
                return true;
            }
            return false;
        }

        public string GetFriendName()
        {
            return this.friendName_;
        }

        public string GetFriendShopName()
        {
            return this.friendShopName_;
        }
    }
}
