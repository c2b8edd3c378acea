/*
 * Builds the SubForm dialogs for recipe development, recipe strengthening, recipe research, role
 * change, character making, labo and story events, sorting, gacha, contests, tests, item
 * composition, mail order, sales logs, buying and education. Each static factory sets a type_
 * code, zeroes x_ and y_, sets select_ to 0 or -1 and gives the form a TextLayout of size 172 by
 * 60, speed 0xbb8, color RGB(7,7,7) and line spacing 4. Text-driven forms also split their text on
 * tabs into textAry_, while the layout receives the whole unsplit string. Most factories also
 * write static SubForm or GameForm fields, so opening a form overwrites that shared state for
 * every form of the same kind.
 */
namespace form {
    using System;
    using data;
    using java.io;
    using java.lang;
    using java.util;
    using bririlin.unity;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using main;
    using UnityEngine;

    public partial class SubForm : MyFormBase, JRunnable {
        // 料理開発
        public static SubForm MakeConcourOkashiInfo(string text, Sweets sweets_, int selectId) {
            // Dialog showing one sweet's info; selectId is kept in nowAllRecipeSelectId and the
            // recipe cursor nowSelectRecipeNo_ is moved back to 0.
            SubForm subForm = new SubForm {
                type_ = 47,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            // The shared infoSweets_ is reset and infoNow_ is raised before the caller's sweet is
            // passed to it through CopySweets, and only then are combo pages counted on
            // infoSweets_.
            infoSweets_.ResetSweets();
            Sweets.infoNow_ = true;
            sweets_.CopySweets(infoSweets_);
            CheckComboPageAmount(infoSweets_);
            // textAry_ holds the tab-separated pieces for step-by-step display, starting at index
            // 0, while SetText below gets the full string.
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            // Both selections are static, so they survive until the next form of this kind is
            // made.
            nowAllRecipeSelectId = selectId;
            nowSelectRecipeNo_ = 0;
            return subForm;
        }
        // 教化

        public static SubForm MakeKyoukaRecipeForm(string text) {
            // humanCharaIndex_ is set to -1 here and in several other factories, while the forms
            // built without this initializer keep whatever default the constructor gives.
            SubForm subForm = new SubForm {
                type_ = TYPE_KYOUKA_RECIPE,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                humanCharaIndex_ = -1
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            // Points left to spend start from the sugoroku reward points held on GameForm.
            nowRestKyoukaPoint_ = GameForm.sugorokuRewardPoint_;
            // Takes the six strengthening amounts of tempKyoukaSweets as they stand when the form
            // opens, one static field per parameter.
            firstKyoukaVolume_ = tempKyoukaSweets.kyoukaAmountVolume_;
            firstKyoukaTaste_ = tempKyoukaSweets.kyoukaAmountTaste_;
            firstKyoukaFlavor_ = tempKyoukaSweets.kyoukaAmountFlavor_;
            firstKyoukaSweet_ = tempKyoukaSweets.kyoukaAmountSweet_;
            firstKyoukaTex_ = tempKyoukaSweets.kyoukaAmountTex_;
            firstKyoukaTemper_ = tempKyoukaSweets.kyoukaAmountTemper_;
            // All six gauges and their old_ counterparts, plus old_tempRest, go back to 0 so
            // nothing from an earlier strengthening session carries over.
            recipeKyoukaGaugeVolume_ = 0;
            recipeKyoukaGaugeTaste_ = 0;
            recipeKyoukaGaugeFlavor_ = 0;
            recipeKyoukaGaugeSweet_ = 0;
            recipeKyoukaGaugeTex_ = 0;
            recipeKyoukaGaugeTemper_ = 0;
            old_recipeKyoukaGaugeVolume_ = 0;
            old_recipeKyoukaGaugeTaste_ = 0;
            old_recipeKyoukaGaugeFlavor_ = 0;
            old_recipeKyoukaGaugeSweet_ = 0;
            old_recipeKyoukaGaugeTex_ = 0;
            old_recipeKyoukaGaugeTemper_ = 0;
            old_tempRest = 0;
            return subForm;
        }

        /// <summary>
        /// Course selection starts with select_ at -1 rather than 0; the rank picks a row from two
        /// cost tables, and the number of strengthenings already done on the recipe raises the
        /// cost.
        /// </summary>
        public static SubForm MakeSelectKyoukaRecipeForm(string text, int recipeRank, int kyoukaAmount) {
            SubForm subForm = new SubForm {
                type_ = TYPE_SELECT_KYOUKA_COURSE,
                x_ = 0,
                y_ = 0,
                select_ = -1,
                humanCharaIndex_ = -1
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            kyoukaCourseRank_ = recipeRank;
            kyoukaAmountNowRecipe_ = kyoukaAmount;
            // Each cost table is read in triples by rank, rank r using indices (10 - r) * 3 to (10
            // - r) * 3 + 2; rank 10 uses 0 to 2, rank 7 uses 9 to 11 and rank 0 uses 30 to 32, so
            // both tables need at least 33 entries.
            int[] numArray = KYOUKA_NEED_MAKE_POINT;
            // A rank outside 0 to 10 matches no case, so SetNMP is not called and the values
            // already stored stay in place; the second switch behaves the same for SetNP.
            switch (kyoukaCourseRank_) {
                case 10:
                    SetNMP(numArray[0], numArray[1], numArray[2]);
                    break;

                case 9:
                    SetNMP(numArray[3], numArray[4], numArray[5]);
                    break;

                case 8:
                    SetNMP(numArray[6], numArray[7], numArray[8]);
                    break;

                case 7:
                    SetNMP(numArray[9], numArray[10], numArray[11]);
                    break;

                case 6:
                    SetNMP(numArray[12], numArray[13], numArray[14]);
                    break;

                case 5:
                    SetNMP(numArray[15], numArray[0x10], numArray[0x11]);
                    break;

                case 4:
                    SetNMP(numArray[0x12], numArray[0x13], numArray[20]);
                    break;

                case 3:
                    SetNMP(numArray[0x15], numArray[0x16], numArray[0x17]);
                    break;

                case 2:
                    SetNMP(numArray[0x18], numArray[0x19], numArray[0x1a]);
                    break;

                case 1:
                    SetNMP(numArray[0x1b], numArray[0x1c], numArray[0x1d]);
                    break;

                case 0:
                    SetNMP(numArray[30], numArray[0x1f], numArray[0x20]);
                    break;
            }
            // Same rank-to-triple mapping as above, applied to the second table through SetNP.
            int[] numArray2 = KYOUKA_NEED_RAREMETAL;
            switch (kyoukaCourseRank_) {
                case 10:
                    SetNP(numArray2[0], numArray2[1], numArray2[2]);
                    break;

                case 9:
                    SetNP(numArray2[3], numArray2[4], numArray2[5]);
                    break;

                case 8:
                    SetNP(numArray2[6], numArray2[7], numArray2[8]);
                    break;

                case 7:
                    SetNP(numArray2[9], numArray2[10], numArray2[11]);
                    break;

                case 6:
                    SetNP(numArray2[12], numArray2[13], numArray2[14]);
                    break;

                case 5:
                    SetNP(numArray2[15], numArray2[0x10], numArray2[0x11]);
                    break;

                case 4:
                    SetNP(numArray2[0x12], numArray2[0x13], numArray2[20]);
                    break;

                case 3:
                    SetNP(numArray2[0x15], numArray2[0x16], numArray2[0x17]);
                    break;

                case 2:
                    SetNP(numArray2[0x18], numArray2[0x19], numArray2[0x1a]);
                    break;

                case 1:
                    SetNP(numArray2[0x1b], numArray2[0x1c], numArray2[0x1d]);
                    break;

                case 0:
                    SetNP(numArray2[30], numArray2[0x1f], numArray2[0x20]);
                    break;
            }
            // Each earlier strengthening adds half of the base cost: kyoukaAmount 0 gives 1.0, 1
            // gives 1.5 and 3 gives 2.5, and the cast to int truncates, so a base of 101 at 1.5
            // becomes 151.
            double num = 1.0 + (((double)kyoukaAmount) * 0.5);
            needPoint[0] = (int)(needPoint[0] * num);
            needPoint[1] = (int)(needPoint[1] * num);
            needPoint[2] = (int)(needPoint[2] * num);
            // Each of the three scaled costs is capped at 9999 (0x270f); with base 5000 and
            // kyoukaAmount 2 the product 10000 is cut to 9999.
            if (needPoint[0] > 0x270f) {
                needPoint[0] = 0x270f;
            }
            if (needPoint[1] > 0x270f) {
                needPoint[1] = 0x270f;
            }
            if (needPoint[2] > 0x270f) {
                needPoint[2] = 0x270f;
            }
            return subForm;
        }
        
        // レシピ研究

        public static SubForm MakeRecipeLaboForm(string text) {
            // Recipe research dialog; besides the text setup it only works out how many pages the
            // owned recipes fill.
            SubForm subForm = new SubForm {
                type_ = TYPE_RECIPE_LABO,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                humanCharaIndex_ = -1
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            // Six recipes fit on a page, and pageMaxNow_ is the index of the last page: 6 recipes
            // give 0, 7 give 1 and 13 give 2; with 0 recipes the value (-1) / 6 truncates toward
            // zero and also gives 0.
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            return subForm;
        }

        public static SubForm MakeChangeRoleForm(string text, int roleSelect) {
            SubForm subForm = new SubForm {
                type_ = 0x15,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                humanCharaIndex_ = -1
            };
            // The role choice is stored statically before the text is set up, so it does not
            // depend on the returned instance.
            charaRoleChangeSelect_ = roleSelect;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            return subForm;
        }

        // キャラクターメイク

        public static SubForm MakeCharaMakeUpperForm() {
            // The character-make forms build no textAry_ and set no text; they only prepare the
            // layout and a four-slot eventAnim_ array.
            SubForm subForm = new SubForm {
                type_ = TYPE_CHARA_MAKE_UPPER,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeCharaMakeLowerForm() {
            SubForm subForm = new SubForm {
                type_ = TYPE_CHARA_MAKE_LOWER,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeCharaMakeHeadForm() {
            SubForm subForm = new SubForm {
                type_ = 114,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            // Clears the head, upper and lower choices held on GameForm to -1, so opening the head
            // form discards any parts picked earlier; the upper, lower and menu forms leave these
            // fields alone.
            GameForm.myself_head = -1;
            GameForm.myself_upper = -1;
            GameForm.myself_lower = -1;
            return subForm;
        }

        public static SubForm MakeCharaMakeMenuForm() {
            SubForm subForm = new SubForm {
                type_ = 115,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }
        // イベント関係

        public static SubForm MakeLaboEventNGForm(string text) {
            // The three labo event forms share the same setup and differ in their type_ constant;
            // only the OK form touches extra state.
            SubForm subForm = new SubForm {
                type_ = TYPE_LABO_EVENT_NG,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeLaboEventOKForm(string text) {
            SubForm subForm = new SubForm {
                type_ = TYPE_LABO_EVENT_OK,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            // The OK form also stores a value from AppData.Random(4) in hakaseAction_, so the
            // result varies each time the form opens.
            hakaseAction_ = AppData.Random(4);
            return subForm;
        }

        public static SubForm MakeLaboEventChallengeForm(string text) {
            SubForm subForm = new SubForm {
                type_ = TYPE_LABO_EVENT_CHALLENGE,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        /// <summary>
        /// Happy event with no reward: sets eventHappy_ and notPlaySound, and adds one to
        /// playSoundRest_, which counts up on each call rather than being set.
        /// </summary>
        public static SubForm MakeEventForm(string text) {
            SubForm subForm = new SubForm {
                type_ = 10,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            eventHappy_ = true;
            notPlaySound = true;
            // Two happy events built in a row leave playSoundRest_ two higher than before.
            playSoundRest_++;
            return subForm;
        }

        /// <summary>
        /// Same as the plain event form, but also stores the money amount in addMoney_; the plain
        /// overload leaves addMoney_ and addTicket_ untouched, so earlier values stay there.
        /// </summary>
        public static SubForm MakeEventForm(string text, int addMoney) {
            SubForm subForm = new SubForm {
                type_ = 10,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            eventHappy_ = true;
            addMoney_ = addMoney;
            notPlaySound = true;
            playSoundRest_++;
            return subForm;
        }

        /// <summary>
        /// Same as the plain event form, but stores addTicket in addTicket_; the bool dammy is what
        /// tells this signature apart from the (string, int) overload above.
        /// </summary>
        public static SubForm MakeEventForm(string text, bool dammy, int addTicket) {
            SubForm subForm = new SubForm {
                type_ = 10,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            eventHappy_ = true;
            addTicket_ = addTicket;
            notPlaySound = true;
            playSoundRest_ ++;
            return subForm;
        }

        /// <summary>
        /// Shares type_ 10 with the happy event forms, but clears eventHappy_, sets jingle_ to 10,
        /// and leaves notPlaySound and playSoundRest_ unchanged.
        /// </summary>
        public static SubForm MakeKanasiiEventForm(string text) {
            SubForm subForm = new SubForm {
                type_ = 10,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);
            subForm.eventAnim_ = new int[4];
            eventHappy_ = false;
            jingle_ = 10;
            return subForm;
        }
        // ソート関係

        public static SubForm MakeSortForm() {
            SubForm subForm = new SubForm {
                type_ = 12,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            // Sort, contest, test, composition, mail order, log, buy and educate forms all use
            // this same fixed string for both textAry_ and the layout.
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        // ガチャ関係

        public static SubForm MakeGatyaForm(int mode) {
            SubForm subForm = new SubForm {
                type_ = TYPE_GATYA,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            // The gacha mode is stored statically, so a later MakeGatyaForm call replaces it.
            gatyaMode_ = mode;
            return subForm;
        }

        public static SubForm MakeSelectOsusumeMenuForm() {
            // The recommended-menu form starts with select_ at -1, like the strengthening course
            // form, while the gacha menu form starts at 0.
            SubForm subForm = new SubForm {
                type_ = TYPE_SELECT_OSUSUME_MENU,
                x_ = 0,
                y_ = 0,
                select_ = -1,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeGatyaMenuForm() {
            SubForm subForm = new SubForm {
                type_ = TYPE_GATYA_MENU,
                x_ = 0,
                y_ = 0,
                select_ = 0,
                textIdx_ = 0,
                textLay_ = new TextLayout()
            };
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.eventAnim_ = new int[4];
            return subForm;
        }
        // コンテスト関係

        public static SubForm MakeContestForm() {
            SubForm subForm = new SubForm {
                type_ = 13,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // Raises contestTalkFlag_ each time the contest form is made; nothing here lowers it.
            contestTalkFlag_ = true;
            return subForm;
        }

        

        // テスト関係

        public static SubForm MakeExamForm() {
            SubForm subForm = new SubForm {
                type_ = 0x12,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeItemCompositionForm() {
            SubForm subForm = new SubForm {
                type_ = 0x4b,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            int num = 0;
            int num2 = 0;
            // Rebuilds haveEquipItemTemp_ from scratch: every item id whose count in
            // haveEquipItemAll_ is above 0 becomes a MoveItem carrying that count, and num2 ends
            // as the number of such items.
            GameForm.haveEquipItemTemp_.RemoveAllElements();
            for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++) {
                if (GameForm.haveEquipItemAll_[i] > 0) {
                    GameForm.haveEquipItemTemp_.AddElement(new MoveItem(i));
                    ((MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
                    num2++;
                }
            }
            // num holds the item to refocus; it stays 0 unless equipFocusId_ carries a request.
            equipSelect_ = 0;
            // After use, equipFocusId_ is set to 0 rather than -1; the next call then copies 0
            // into num, which fails the num > 0 test, so no focus is restored twice.
            if (equipFocusId_ != -1) {
                num = equipFocusId_;
                equipFocusId_ = 0;
            }
            // Six rows show at once, so the list can scroll by item count minus six, floored at 0:
            // 10 items give 4 and 4 items give 0.
            scrollMax_ = num2 - 6;
            if (scrollMax_ <= 0) {
                scrollMax_ = 0;
            }
            scrollPageNow_ = 0;
            // A focus of 0 keeps the list at the top with the first row selected.
            if (num > 0) {
                // For a focus of 6 or more the list scrolls so the item is on top; if that passes
                // the scroll limit, tempScrollPageNow_ is clamped and the rest moves into the row
                // index. With 10 items (limit 4) and focus 7, tempScrollPageNow_ becomes 4 and
                // equipSelect_ 3, while scrollPageNow_ stays 7.
                if (num >= 6) {
                    scrollPageNow_ = num;
                    tempScrollPageNow_ = num;
                    equipSelect_ = 0;
                    if (tempScrollPageNow_ > scrollMax_) {
                        equipSelect_ = tempScrollPageNow_ - scrollMax_;
                        tempScrollPageNow_ = scrollMax_;
                    }
                }
                else {
                    // A focus below 6 is reached by moving the cursor within the first page;
                    // tempScrollPageNow_ is not touched on this path.
                    equipSelect_ = num;
                }
            }
            return subForm;
        }

        public static SubForm MakeItemCompositionInfoForm(int id) {
            SubForm subForm = new SubForm {
                type_ = TYPE_ITEM_COMPOTISION_INFO,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // Stores the item id to describe and sets pageAdjust_ to -1 when the info form opens.
            compInfoItemId_ = id;
            pageAdjust_ = -1;
            return subForm;
        }
        
        // 通販関係

        public static SubForm MakeMailOrderResultForm() {
            SubForm subForm = new SubForm {
                type_ = 0x13,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        /// <summary>
        /// Marks every equipment slot empty with -1, the same value the mail order form uses for an
        /// empty slot.
        /// </summary>
        public static void InitEquipItem() {
            for (int i = 0; i < equipItemNow_.Length; i++) {
                equipItemNow_[i] = -1;
            }
        }

        public static SubForm MakeMailOrderSelectForm() {
            SubForm subForm = new SubForm {
                type_ = 0x14,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // Before the mail order selection opens, any filled slot whose item GameForm no longer
            // reports as owned is emptied to -1.
            for (int i = 0; i < equipItemNow_.Length; i++) {
                if (equipItemNow_[i] != -1 && !GameForm.CheckEquipItemHave(equipItemNow_[i])) {
                    equipItemNow_[i] = -1;
                }
            }
            // The place cursor starts on the current place, and the equipment cursor on the first
            // slot.
            thisPlaceIdSelect_ = thisPlaceId_;
            equipItemSelect_ = 0;
            // Finds the first index in planTimeAll equal to the current plan time; if none
            // matches, thisPlanTimeSelectId_ keeps its earlier value.
            for (int j = 0; j < planTimeAll.Length; j++) {
                if (planTimeAll[j] == thisPlanTime_) {
                    thisPlanTimeSelectId_ = j;
                    break;
                }
            }
            // A recipe id at or above the value of TYPE_LABO_EVENT_NG is replaced with 1, 2 or 3
            // for the first, second and third slot; -1 passes through unchanged.
            if (GameForm.moveOkashi1_recipeId >= TYPE_LABO_EVENT_NG) {
                GameForm.moveOkashi1_recipeId = 1;
            }
            if (GameForm.moveOkashi2_recipeId >= TYPE_LABO_EVENT_NG) {
                GameForm.moveOkashi2_recipeId = 2;
            }
            if (GameForm.moveOkashi3_recipeId >= TYPE_LABO_EVENT_NG) {
                GameForm.moveOkashi3_recipeId = 3;
            }
            // For each of the three slots the chosen recipe is copied into its moveSaleSweets_
            // holder, and a slot set to -1 instead has its material list cleared.
            int index = GameForm.moveOkashi1_recipeId;
            int num4 = GameForm.moveOkashi2_recipeId;
            int num5 = GameForm.moveOkashi3_recipeId;
            if (index != -1) {
                ((Sweets)GameForm.allRecipe_.ElementAt(index)).CopySweets(GameForm.moveSaleSweets_1);
            }
            else {
                GameForm.moveSaleSweets_1.haveMaterial_.RemoveAllElements();
            }
            if (num4 != -1) {
                ((Sweets)GameForm.allRecipe_.ElementAt(num4)).CopySweets(GameForm.moveSaleSweets_2);
            }
            else {
                GameForm.moveSaleSweets_2.haveMaterial_.RemoveAllElements();
            }
            if (num5 != -1) {
                ((Sweets)GameForm.allRecipe_.ElementAt(num5)).CopySweets(GameForm.moveSaleSweets_3);
            }
            else {
                GameForm.moveSaleSweets_3.haveMaterial_.RemoveAllElements();
            }

            // The summed move-sale parameters start over here: stamina from GameForm's current
            // default HP, charm and kutikomi from 0.
            ReadyToBlackBack();
            GameForm.moveEquipItemStaminaSum_ = GameForm.GetNowDefaultHp();
            GameForm.moveEquipItemCharmSum_ = 0;
            GameForm.moveEquipItemKutikomiSum_ = 0;
            return subForm;
        }

        public static SubForm MakeMoveSalesLogForm(Vector srcVector) {
            SubForm subForm = new SubForm {
                type_ = 0x41,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // The log form copies the given vector into the shared nowLogVector_ and notes whether
            // the source is the live occurrence list GameForm.allMoveSellOccurenece_ itself.
            thisLogIsNowMove_ = false;
            GameForm.CopyVector(srcVector, nowLogVector_);
            if (srcVector == GameForm.allMoveSellOccurenece_) {
                thisLogIsNowMove_ = true;
            }
            // Scroll positions and log counters restart at 0 each time the form opens.
            scrollLog_ = 0;
            oldScrollLog_ = 0;
            allLogCount_ = 0;
            nowLogAmount = 0;
            // One row of three changes per log entry; row 0 is never written by the loop below,
            // and for an empty or one-entry log the loop does not run at all.
            allParamChange_ = JTool.MakeArray<int[][]>(new int[] { nowLogVector_.Size(), 3 });
            for (int i = 1; i < allParamChange_.Length; i++) {
                MoveSellOccurence element = (MoveSellOccurence)nowLogVector_.ElementAt(i);
                MoveSellOccurence occurence2 = (MoveSellOccurence)nowLogVector_.ElementAt(i - 1);
                // Each row holds the change from the previous entry in stamina, charm and
                // kutikomi: stamina going from 50 to 42 stores -8 in column 0.
                allParamChange_[i][0] = element.nowStamina_ - occurence2.nowStamina_;
                allParamChange_[i][1] = element.nowCharm_ - occurence2.nowCharm_;
                allParamChange_[i][2] = element.nowKutikomi_ - occurence2.nowKutikomi_;
            }
            return subForm;
        }

        public static SubForm MakeMoveSalesPastLogForm() {
            SubForm subForm = new SubForm {
                type_ = TYPE_MOVE_SALES_PAST_LOG,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }
        // 購入関係

        public static SubForm MakeBuyForm() {
            SubForm subForm = new SubForm {
                type_ = 15,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // The buy list scrolls up to one less than the number of sale kinds GameForm reports,
            // so 5 kinds give a scrollMax_ of 4.
            scrollMax_ = GameForm.CheckSellKind() - 1;
            return subForm;
        }

        public static SubForm MakeEducateForm() {
            SubForm subForm = new SubForm {
                type_ = TYPE_EDUCATE,
                x_ = 0,
                y_ = 0,
                select_ = 0
            };
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(0xbb8);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // Picks comment 0 or 1 depending on whether AppData.Random(2) returns 0.
            if (AppData.Random(2) == 0) {
                commentId = 0;
            }
            else {
                commentId = 1;
            }
            return subForm;
        }
    }
}
