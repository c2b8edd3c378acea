/*
 * Builds SubForm screens through static factories and then prepares and draws them. Each factory
 * creates an instance with the same default text box, sets its type_ code, and sometimes fills
 * static fields such as pageMaxNow_, nowSelectRecipeNo_, mateList or clerkSelectNow_, which every
 * SubForm shares. Init and Draw both branch on the type_ code a factory chose. Init resets
 * per-show flags, sets the soft-key labels from the configData_ row for that type, and then builds
 * menus or computes data for the type. Draw places the drawing origin from the screen size and the
 * same config row, then hands off to _draw.
 */
using System;
using System.Linq;
using bririlin.unity.ui;
using bririlin.unity.form;
using bririlin.unity.util;
using main;
using data;
using Assets.MonkeyScript;
using java.util;
using java.lang;

namespace form
{
    public partial class SubForm : MyFormBase, JRunnable
    {
        /// <summary>
        /// Stores the chosen clerk in the static clerkSelectNow_ rather than on the instance, so a
        /// later call replaces the value for every SubForm.
        /// </summary>
        public static SubForm MakeEducateForm(int selectClerk)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_EDUCATE;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            // The text is split on tabs into segments, and textIdx_ 0 starts at the first segment.
            // Every factory in this file sets up the same 172x60 text box with speed 3000, colour
            // (7,7,7) and line spacing 4.
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            // Four ints for event animation, all starting at 0 as C# arrays do.
            subForm.eventAnim_ = new int[4];

            // Picks one of two comment variants for the screen: a roll of 0 gives commentId 0, and
            // any other result gives 1.
            if (AppData.Random(2) == 0)
            {
                commentId = 0;
            }
            else
            {
                commentId = 1;
            }

            // Assigned without the subForm prefix, so this is a static flag shared by all
            // instances, not a setting of the new form.
            charaStatusDrawFlagReserve_ = true;

            clerkSelectNow_ = selectClerk;
            return subForm;
        }

        public static SubForm MakeEducateResultForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_EDUCATE_RESULT;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeClerkForm()
        {
            SubForm subForm = new SubForm();
            // Type 14 is set as a literal. In Init, that code only clears menus_ and select_.
            subForm.type_ = 14;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeClerkUseItemListForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_CLERK_USE_ITEM_LIST;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeMakingClerkForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_MAKING_CLERK;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeSelectOsusumeMyShopForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 110;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            // Six entries per page, so this is the last page index. For example, 13 recipes give
            // 12/6 = 2 (pages 0 to 2), and 6 recipes give 5/6 = 0. With 0 recipes, -1/6 truncates
            // toward zero and gives 0.
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            return subForm;
        }

        public static SubForm MakeRecipeForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 17;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            return subForm;
        }

        public static SubForm MakeSelectMoveSaleRecipeForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_RECIPE_MOVESALE_SET;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            // Copies the static selected_ into the shared recipe number, so the selection last
            // stored there carries into this form.
            nowSelectRecipeNo_ = selected_;
            return subForm;
        }

        public static SubForm MakeSelectRecipeForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 37;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            // Same six-per-page index as the other recipe lists.
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            nowSelectRecipeNo_ = selected_;
            return subForm;
        }

        public static SubForm MakeSelectShelfForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 43;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        public static SubForm MakeDendouForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 74;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            // When a weekly entry exists, the one with id_ 7 is moved to the front of the list. If
            // it sits at index 3, inserting it at 0 shifts the original to index 4, so index i + 1
            // is removed. The loop then breaks because the indices have changed. Any exception
            // thrown here is caught and dropped, so the form is still returned.
            try {
                if (GameForm.CheckDendouWeeklyExist()) {
                    for (int i = 0; i < GameForm.availDendouAll_.Size(); i++) {
                        Dendou dendou = GameForm.availDendouAll_.ElementAt(i) as Dendou;

                        if (dendou.id_ == 7) {
                            GameForm.availDendouAll_.InsertElementAt(dendou, 0);
                            GameForm.availDendouAll_.RemoveElementAt(i + 1);
                            break;
                        }
                    }
                }
            } catch (System.Exception) {}

            return subForm;
        }

        public static SubForm MakeShelfInfoForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 31;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // The page starts at the index of the currently selected shelf.
            subForm.page_ = GameForm.selectShelf_;
            return subForm;
        }

        public static SubForm MakeItemUseMaterialListForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_MATERIAL_USE_ITEM_LIST;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            // Sorting and the availability check run before mateList takes the shared
            // GameForm.materialList_ reference and before the page count is worked out.
            GameForm.SortOkashiAll();
            GameForm.CheckAvailableOkashiListWithoutDish();
            mateList = GameForm.materialList_;

            // Paging here counts materials without dishes, while the material info form counts all
            // materials. Both use six per page.
            pageMaxNow_ = (GameForm.GetHaveMaterialWithoutDishAmount() - 1) / 6;
            return subForm;
        }

        public static SubForm MakeMaterialInfoForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 27;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];

            // Same order as the use-item list, but this uses the full availability check and the
            // full material count.
            GameForm.SortOkashiAll();
            GameForm.CheckAvailableOkashiList();
            mateList = GameForm.materialList_;

            pageMaxNow_ = (GameForm.GetHaveMaterialAmount() - 1) / 6;
            return subForm;
        }

        /// <summary>
        /// Runs base.Init first, then fetches the shared singletons, and then applies the per-type
        /// setup. It returns true, except for the billing branch, which returns the result of Push
        /// instead.
        /// </summary>
        public override bool Init()
        {
            base.Init();

            MyFormBase.apdat_ = AppData.GetInstance();
            
            canvas_ = Canvas.GetInstance();
            formMan_ = FormManager.GetInstance();
            // Key state is read once here, before any branch runs.
            canvas_.DecideKeyState();
            drawRankNewRecord_ = false;
            // Type 1 keeps the heal-point and confirmation dialog flags as they are. Every other
            // type clears them.
            if (type_ != 1)
            {
                nowHealMakePointDialog_ = false;
                nowHealMakePointDialogGoToShop_ = false;
                nowKakunin_ = false;
            }

            setLogLatest_ = false;
            // Both frame counters restart at 0 each time the form is shown. Some branches below
            // rely on frame_ being 0.
            frame_ = frame2_ = 0;

            // Column 0 and column 1 of the type's config row index softLabels_ for the two soft
            // keys. Draw reads column 2 as a vertical offset.
            int shelf = configData_[type_][0];
            int back = configData_[type_][1];
            SetSoftLabel(AppData.softLabels_[shelf], AppData.softLabels_[back], null, null);
            // A pending making result replaces both labels with softLabels_[0]. Clearing the flag
            // limits this to the first Init after it is set.
            if (MakingForm.resultNow_)
            {
                SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
                MakingForm.resultNow_ = false;
            }
            // The recipe flag swaps the labels to 27 and 3, except for type 70 and the three inner
            // exclusions. The flag is still cleared for those inner exclusions, but not for type
            // 70.
            if (recipeNow_ == true && type_ != 70)
            {
                if (type_ != TYPE_OKASHI_MOVESALE_INFO_SET && type_ != 100 && type_ != 111)
                {
                    SetSoftLabel(AppData.softLabels_[27], AppData.softLabels_[3], null, null);
                }
                recipeNow_ = false;
            }
            // Type 3 starts from an empty menu list. Type 4 below adds its seven entries without
            // clearing menus_ first.
            if (type_ == 3)
            {
                menus_ = null;
                AddMenu(7, 1);
                AddMenu(18, 1);
                AddMenu(12, 1);
                AddMenu(14, 1);
                AddMenu(6, 1);
                AddMenu(0, 1);
            }
            else if (type_ == 4)
            {
                AddMenu(48, 1);
                AddMenu(49, 1);
                AddMenu(1, 1);
                AddMenu(2, 1);
                AddMenu(3, 1);
                AddMenu(4, 1);
                AddMenu(5, 1);
            }
            else if (type_ == 6) {
                // Type 6 replaces the text box with a larger one. Its width depends on Jp(): 146
                // when true, 186 when false. The text is the manual page chosen by page_.
                textLay_ = new TextLayout();
                if (Jp())
                {
                    textLay_.SetSize(146f, 124f);
                }
                else
                {
                    textLay_.SetSize(186f, 124f);
                }
                textLay_.SetLineSpace(6);
                textLay_.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                textLay_.SetText(apdat_.manualTexts_[page_]);
                textLay_.Flush();
            }
            else if (type_ == 5) {
            }
            else if (type_ == 7) {
                // Type 7 opens the saving dialog with an empty second line.
                InitDialog("ゲームセーブ中", string.Empty);
            }
            else if (type_ == 11) {
                menus_ = null;
                select_ = 0;
                AddMenu(8, 1);
                AddMenu(9, 1);
                AddMenu(11, 1);
            }
            else if (type_ == 12) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 13) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 51) {
                AddMenu(30, 1);
                AddMenu(47, 1);
                AddMenu(31, 1);
                // Menu branches such as 51, 25, 30, 59 and 48 start select_ at -1 instead of the 0
                // that the list branches use.
                select_ = -1;
            }
            else if (type_ == 52) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 53) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 14) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == TYPE_MAKING_CLERK)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 15)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 17 || type_ == 37 || type_ == 66 || type_ == 110) {
                menus_ = null;
                select_ = 0;
                // Only for type 37, when the selected shelf holds recipe 106, the shelf index and
                // its medal cost are kept for a later shelf-setting step. The cast assumes shelf_
                // holds Shelf objects.
                if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_ == 106 && type_ == 37)
                {
                    nowSetShelf_ = true;
                    nowSetShelfCost_ = ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).expenseMedal_;
                    nowSetShelfId_ = GameForm.selectShelf_;
                }

            }
            else if (type_ == 46)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 49) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 18) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 19) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 20) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 65) {
                menus_ = null;
                select_ = 0;
                setLogLatest_ = true;
            }
            else if (type_ == 72) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 21) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 22) {
                menus_ = null;
                select_ = 0;
                // Type 22 zeroes the temporary money and make-point stacks, then turns the
                // previously selected dish ID into a MakingForm list position. For example, 90
                // maps to 2, 3 maps to 0 and 55 maps to 7. An ID not listed in either switch
                // leaves MakingForm.select_ unchanged.
                tempStackMoney_ = 0;
                tempStackMakePoint_ = 0;
                int dishID = apdat_.GetBeforeSelectDish();
                switch (dishID) {
                    case 90: MakingForm.select_ = 2; break;
                    case 12: MakingForm.select_ = 3; break;
                    case 15: MakingForm.select_ = 4; break;
                    case 74: MakingForm.select_ = 5; break;
                    case 91: MakingForm.select_ = 6; break;
                    case 77: MakingForm.select_ = 8; break;
                    case 89: MakingForm.select_ = 9; break;
                    default:
                        switch (dishID) {
                            case 3: MakingForm.select_ = 0; break;
                            case 19: MakingForm.select_ = 1; break;
                            case 55: MakingForm.select_ = 7; break;
                        } break;
                }
            }
            else if (type_ == 23 || type_ == 36 || type_ == 70 || type_ == 100 || type_ == 111) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 25) {
                AddMenu(19, 1);
                AddMenu(21, 1);
                AddMenu(24, 1);
                // Menu 26 appears only when item 40 is held.
                if (GameForm.CheckHaveItem(40)) {
                    AddMenu(26, 1);
                }
                select_ = -1;
            }
            else if (type_ == 30) {
                AddMenu(27, 1);
                // Menus 13 and 25 depend on flag 17 and on save value 77 being exactly 1.
                if (GameForm.flag_list[17]) {
                    AddMenu(13, 1);
                }
                AddMenu(46, 1);
                if (apdat_.save_.ints[77] == 1) {
                    AddMenu(25, 1);
                }
                AddMenu(43, 1);
                select_ = -1;
            }
            else if (type_ == 59)
            {
                AddMenu(41, 1);
                AddMenu(35, 1);
                AddMenu(42, 1);
                AddMenu(44, 1);
                select_ = -1;
            }
            else if (type_ == 48) {
                AddMenu(20, 1);
                AddMenu(28, 1);
                AddMenu(29, 1);
                select_ = -1;
            }
            else if (type_ == 45)
            {
                AddMenu(22, 1);
            }
            else if (type_ == 54)
            {
                AddMenu(32, 1);
                AddMenu(33, 1);
            }
            else if (type_ == 60) {
                menus_ = null;
                // Type 60 clears menus_ but does not reset select_.
                AddMenu(36, 1);
                AddMenu(37, 1);
                AddMenu(38, 1);
                AddMenu(39, 1);
                AddMenu(40, 1);
            }
            else if (type_ == 55) {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 71) {
                // Type 71 starts on the second entry and turns on dontShowSoftCheer_.
                select_ = 1;
                dontShowSoftCheer_ = true;
            }
            else if (type_ == 9) {
                // Type 9 flushes its text before pushing the newsletter dialog on top.
                textLay_.Flush();
                Push(MakeDialog("業界新聞｢ｽｲｰﾂ通信｣が<br>発行されました。"));
            }
            else if (type_ == 31) {
                // When the selected shelf is unavailable, the labels become 0 and 3, overriding
                // the config labels.
                if (!((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_) {
                    SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                }
            }
            else if (type_ == TYPE_CLEARPOINT) {
                // Slots 4 and 9 are totals, and nothing is loaded into them. In the loop, their
                // points come from a value of 0, and they are overwritten below.
                long[] value = new long[10];
                edItems_ = new string[10];
                edPoints_ = new long[10];
                edEffectPoints_ = new long[10];
                value[0] = apdat_.GetNowMoney();
                value[1] = apdat_.save_.ints[TYPE_MOVE_SALES_TRESURE_RESULT];
                value[2] = apdat_.save_.ints[74];
                value[3] = apdat_.save_.ints[75];
                value[5] = (long)GameForm.GetAvailableCustomerAmount();
                value[6] = apdat_.save_.ints[TYPE_MOVE_SALES_PAST_LOG];
                value[7] = GameForm.GetHaveMaterialAmount();
                value[8] = apdat_.save_.ints[42];
                for (int i = 0; i < value.Length; i++) {
                    // Each point is its value scaled by POINT_MUL[i] and then truncated to long.
                    edPoints_[i] = (long)(value[i] * POINT_MUL[i]);
                }
                // Slot 4 sums the points of slots 0 to 3. For example, 100, 20, 5 and 0 give 125.
                // That total is then stored as both the value and the points of slot 4.
                value[4] += edPoints_[0];
                value[4] += edPoints_[1];
                value[4] += edPoints_[2];
                value[4] += edPoints_[3];
                edPoints_[4] = value[4];
                // Slot 9 sums the points of slots 4 to 8, so it contains slot 4's subtotal as
                // well.
                value[9] += edPoints_[4];
                value[9] += edPoints_[5];
                value[9] += edPoints_[6];
                value[9] += edPoints_[7];
                value[9] += edPoints_[8];
                edPoints_[9] = value[9];
                for (int i = 0; i < edPoints_.Length; i++) {
                    // Slot 6 displays a rank letter in place of a number: 0 is F, 10 is SSS and 11
                    // is ∞. Any other value leaves rank empty.
                    if (i == 6) {
                        string rank = string.Empty;
                        int x = (int)value[i];
                        switch (x) {
                            case 11: rank = "∞"; break;
                            case 10: rank = "SSS"; break;
                            case 9: rank = "SS"; break;
                            case 8: rank = "S"; break;
                            case 7: rank = "AAA"; break;
                            case 6: rank = "AA"; break;
                            case 5: rank = "A"; break;
                            case 4: rank = "B"; break;
                            case 3: rank = "C"; break;
                            case 2: rank = "D"; break;
                            case 1: rank = "E"; break;
                            case 0: rank = "F"; break;
                        }

                        edItems_[i] = StringUtil.Replace(LT(POINT_STR[i][1]), "<0>", LT(rank));
                    }
                    else {
                        // Every other slot places its raw value, comma-separated, into the <0>
                        // marker of its template. For slots 4 and 9 this equals their points.
                        edItems_[i] = StringUtil.Replace(LT(POINT_STR[i][1]), "<0>", AppData.CommaSeparate(value[i]));
                    }
                }
            }
            else if (type_ == 34) {
                // proSelect_ and select_ both take save value 38. The zero assignment is
                // immediately replaced.
                select_ = apdat_.save_.ints[38];
                proSelect_ = 0;
                int dishID = main.AppData.GetInstance().save_.ints[38];
                proSelect_ = dishID;
            }
            else if (type_ == TYPE_PRODUCTION_GET_EXP) {
                select_ = apdat_.save_.ints[38];
                proSelect_ = 0;
                // Save value 38 indexes the availability list, and the entry found there indexes
                // productionLv_. Because frame_ was reset to 0 above, a level of 9 always jumps
                // the animation to frame 75.
                int[] availR = GameForm.GetAvailProductAmountList();
                int avail = availR[main.AppData.GetInstance().save_.ints[38]];
                if (GameForm.productionLv_[avail] == 9 && frame_ < 75) {
                    frame_ = 75;
                }
            }
            else if (type_ == 74) {
                menus_ = null;
                select_ = 0;
                // Type 74 saves the game as soon as it is shown.
                apdat_.SaveGame(true);
            }
            else if (type_ == TYPE_RECIPE_LABO) {
                menus_ = null;
                select_ = 0;

                // On the first visit, two talk forms are pushed in this order and the flag is set.
                // The flag makes every later visit push only the short greeting.
                if (!GameForm.flag_list[TYPE_INTERIOR_SELECT_GENKAN]) {
                    Push(MakeTalkForm("レアメタル…ですか。<br>ここは私にお任せ下さい!!高校の時はレアメタル採集部に入っていました。\t最初の挑戦ではあまり人気のない商品レシピから試して慣れてみると良さそうですよ。"));
                    Push(MakeTalkForm(130, "あ、初めてのご利用ですね!!<br>お待ちしておりました。\tこちらはレシピロボという最新鋭の設備を置くモダンでエコなグルメ研究所でございます。\tお店のレシピを賭けて<co=0066cc>更なる強化</co>に挑戦頂けますが、失敗すると<co=ff0000>レシピが消滅</co>してしまう危険なチャレンジです。\tなお成功には一定数の大変貴重なレアメタルが必要です。"));
                    GameForm.flag_list[TYPE_INTERIOR_SELECT_GENKAN] = true;
                }
                else
                {
                    Push(MakeTalkForm(130, "レシピラボへようこそ。<br>強化したいレシピを選んでね。"));
                }
            }
            else if (type_ == TYPE_LABO_EVENT_NG) {
                // Both lab event outcomes prepare the same explosion effects.
                InitEffExplodeAll();
            }
            else if (type_ == TYPE_LABO_EVENT_OK) {
                InitEffExplodeAll();
            }
            else if (type_ == TYPE_GATYA) {
                InitGatyaSlot();
            }
            else if (type_ == TYPE_TEST_WAIRO_SHOP) { //☆ワイロテスト
                // This form removes itself and returns the result of pushing the billing form.
                // That skips the shared tail below, so scrollPageNow_ is not reset and
                // SetUpdateNewFlag is not called.
                Pop();
                return Push(new system.form.BillingForm(2));
            }
            else if (type_ == 90) {
                closeMainSystem_ = false;
            }
            else if (type_ == TYPE_SPECIAL_MINI_MAKE_HEAL) {

            }
            else if (type_ == TYPE_SELECT_EQUIP) {
                // A positive focus ID is split into page and row and then put back together. For
                // example, 14 gives page_ 2 and row 2, so equipSelect_ = 2 + 12 = 14. Setting
                // equipFocusId_ to 0 stops the next Init from applying it again.
                if (equipFocusId_ > 0) {
                    int initFocus = 0;
                    if (equipFocusId_ != -1) {
                        initFocus = equipFocusId_;
                        equipFocusId_ = 0;
                    }
                    page_ = initFocus / 6;
                    equipSelect_ = (initFocus % 6);
                    equipSelect_ += page_ * 6;
                }
            }
            else if (type_ == TYPE_GET_SERVER_TIME) {
                InitGetServerTime();
            }

            // Every branch except billing ends here. The scroll page resets, and GameForm
            // refreshes its new-item flags.
            scrollPageNow_ = 0;
            GameForm.SetUpdateNewFlag();
            return true;
        }

        /// <summary>
        /// Draws nothing of its own while either the exchange-code fetch or the mail fetch reports
        /// -1. In that case it shows only the connecting indicator.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if (MonkeyGameLog.DuihuanmaGet == -1)
            {
                system.form.ConnectForm.DrawConnect(g);
                return;
            }
            if (MailManager.MailsDataGet == -1)
            {
                system.form.ConnectForm.DrawConnect(g);
                return;
            }
            // The menu layout is recomputed on every frame for type 3 and for any form that has a
            // submenu parent.
            if (type_ == 3 || submenuParent_ != null)
            {
                UpdateMenuLayout();
            }
            int originX = x_;
            int originY = y_;
            // Column 2 of the config row shifts the form down, but only when the bottom form is
            // the game form.
            if (formMan_.GetForm(0) == MyFormBase.apdat_.frmGame_)
            {
                originY += configData_[type_][2];
            }
            int offsetX = 0;
            // On screens larger than 240 in either direction, the 240x240 layout is centred. For
            // example, a width of 400 adds (400 - 240) / 2 = 80 to x. A menu over form 2 moves up
            // 9 and is not centred.
            if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240)
            {
                bririlin.unity.form.FormBase form = formMan_.GetForm(0);
                if (form.GetId() == 2 && IsMenu())
                {
                    originX += offsetX = 0;
                    originY -= 9;
                }
                else if (type_ == 5)
                {
                    originX += (view_.GetGameWidth() - 240) / 2;
                    originY += (view_.GetGameHeight() - 240) / 2;
                    // If type 5 would reach the bottom edge, y falls back to plain centring and
                    // drops the config offset. For example, with height 320 and offset 50, y is
                    // 90, and 90 + 237 >= 320, so y becomes 40.
                    if (originY + 237 >= view_.GetGameHeight())
                    {
                        originY = (view_.GetGameHeight() - 240) / 2;
                    }
                }
                else
                {
                    originX += (view_.GetGameWidth() - 240) / 2;
                    originY += (view_.GetGameHeight() - 240) / 2 - 12;
                }
            }
            // Sharpness and origin are changed only around _draw. The finally block restores them
            // even if _draw throws, so forms drawn later are not shifted.
            g.SetSharpnessEnable(true, 1, 48, 48);
            bririlin.unity.form.FormBase topForm = formMan_.GetTopForm();
            g.SetOrigin(originX + offsetX, originY);
            try
            {
                _draw(g);
            }
            finally
            {
                g.SetOrigin(0, 0);
                g.SetSharpnessEnable(false);
                // During the 500 ms after touchInvalidTime_, registered touch components are
                // cleared on each frame. A value of 0 turns this off.
                if (touchInvalidTime_ != 0 && JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500L) {
                    surface.GameView.GetInstance().ClearTouchComponent();
                }
            }
            // A running worker thread draws the connecting indicator over the finished form.
            if (threadState_ != 0)
            {
                system.form.ConnectForm.DrawConnect(g);
            }
        }
    }
}
