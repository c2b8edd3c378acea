/*
 * Partial GameForm logic that reads and updates the shared static shop state (availability arrays,
 * timers, the humans_ and shelf_ lists and the apdat_ save data) and queues talk dialogues with
 * base.Push. CheckAddNewConcour unlocks contests in stages from the values in availConcours_. The
 * Get* helpers turn availability arrays into counts, or into index lists padded with -1.
 * ActMedalActAllShelf checks a shop command, charges its medal cost and then runs its effect.
 * UpdateCommandTime counts down the sale and effect timers that those commands and sales set.
 * Customer first-visit talk is driven by checkFirstComeInCustomer_ states, with the text from
 * FirstComeComment.
 */
namespace form
{
    using game;
    using bririlin.common.cfg;
    using bririlin.unity.ui;
    using main;
    using System;
    using java.util;
    using data;

    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Counts the true entries in availList_, so an all-false or empty list gives 0.
        /// </summary>
        public int GetAvailableMaterialAmount()
        {
            int amo = 0;
            for (int i = 0; i < availList_.Length; i++)
            {
                if (availList_[i])
                {
                    amo++;
                }
            }
            return amo;
        }

        /// <summary>
        /// A negative entry in availableClerkList_ is flipped positive, so -7 becomes 7, and a
        /// positive entry is kept as it is. The popup and SetTempNewClerk run on every call, even
        /// when the clerk was already positive.
        /// </summary>
        public static void SetClerkAvailable(int id)
        {
            if (availableClerkList_[id] < 0)
            {
                availableClerkList_[id] *= -1;
            }
            apdat_.AddPopup("店員候補が追加されました", 40);
            SetTempNewClerk(availableClerkList_[id]);
        }

        /// <summary>
        /// Each stage unlocks a contest only while its slot in availConcours_ is still 0, and then
        /// pushes its invitation talk before calling AddAvailConcour. Earlier stages need a value
        /// of at least 3, while the later all-contests checks need every slot to exceed 3, which
        /// means at least 4.
        /// </summary>
        public void CheckAddNewConcour()
        {
            // Slot 12 opens once slots 2, 3, 4, 8 and 9 have all reached 3 or more.
            if ((availConcours_[2] >= 3) && ((availConcours_[3] >= 3) && ((availConcours_[4] >= 3) && ((availConcours_[8] >= 3) && ((availConcours_[9] >= 3) && (availConcours_[12] == 0))))))
            {
                base.Push(SubForm.MakeTalkForm("店長！私たちの功績が、認められ・・・"));
                base.Push(SubForm.MakeTalkForm("日本随一のｺﾝｸｰﾙから招待状が届きました！"));
                AddAvailConcour(12);
            }
            // Slot 13 opens once slots 5, 6, 7, 10 and 11 have all reached 3 or more.
            if ((availConcours_[5] >= 3) && ((availConcours_[6] >= 3) && ((availConcours_[7] >= 3) && ((availConcours_[10] >= 3) && ((availConcours_[11] >= 3) && (availConcours_[13] == 0))))))
            {
                base.Push(SubForm.MakeTalkForm("店長！私たちの功績が、認められ・・・"));
                base.Push(SubForm.MakeTalkForm("ついにお菓子の本場ﾌﾗﾝｽからｺﾝｸｰﾙの招待状が届きました!!"));
                AddAvailConcour(13);
            }
            if ((availConcours_[12] >= 3) && ((availConcours_[13] >= 3) && (availConcours_[14] == 0)))
            {
                base.Push(SubForm.MakeTalkForm("店長！"));
                base.Push(SubForm.MakeTalkForm("うちのお菓子の評判を聞きつけた石油王からｺﾝｸｰﾙの招待状が送られてきました!!"));
                AddAvailConcour(14);
            }
            // Slot 15 needs every slot from 0 to 14 above 3, so a single slot at exactly 3 clears
            // the flag and blocks it.
            bool flag = true;
            for (int i = 0; i < 15; i++)
            {
                if (availConcours_[i] <= 3)
                {
                    flag = false;
                    break;
                }
            }
            if (flag && (availConcours_[15] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！ｶｲﾛ島の住民からｺﾝｸｰﾙの招待状が届きました。"));
                base.Push(SubForm.MakeTalkForm("ただ食べたいだけじゃないかというウワサもありますよ。"));
                AddAvailConcour(15);
            }
            // From here the chain needs at least 4 in the previous slot: 15 opens 16, and 16 opens
            // 17.
            if ((availConcours_[15] >= 4) && (availConcours_[0x10] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！なんと動物園からｺﾝｸｰﾙの招待状が届きました!!"));
                base.Push(SubForm.MakeTalkForm("なかなかのグルメ揃いらしいので、気を引き締めていきましょう!!"));
                AddAvailConcour(0x10);
            }
            if ((availConcours_[0x10] >= 4) && (availConcours_[0x11] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！なんと天国から招待状が届きました!?"));
                base.Push(SubForm.MakeTalkForm("いったい誰が審査をするのでしょうか…"));
                AddAvailConcour(0x11);
            }
            // When slot 17 is at 4 or more, slots 18 and 19 are unlocked as a pair, each guarded
            // on its own, but only slot 18 pushes talk.
            if (availConcours_[0x11] >= 4)
            {
                if (availConcours_[0x12] == 0)
                {
                    base.Push(SubForm.MakeTalkForm("店長！全コンクールを制覇して喜んでる所ですみませんが、見るからに怪しげな手紙が届きました!!"));
                    base.Push(SubForm.MakeTalkForm("なんと他の惑星の住民を対象とした裏コンクールが開催されるようです!!満足させられるでしょうか…"));
                    AddAvailConcour(0x12);
                }
                if (availConcours_[0x13] == 0)
                {
                    AddAvailConcour(0x13);
                }
            }
            // The same all-above-3 test is repeated over slots 0 to 19 and decides whether slots
            // 20 and 21 open. The slots unlocked just above in this call are counted too.
            flag = true;
            for (int j = 0; j < 20; j++)
            {
                if (availConcours_[j] <= 3)
                {
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                if (availConcours_[20] == 0)
                {
                    base.Push(SubForm.MakeTalkForm("店長！"));
                    base.Push(SubForm.MakeTalkForm("他の惑星から新たな刺客が送り込まれてきたようです。コンクールを開催して満足させてやりましょう！"));
                    AddAvailConcour(20);
                }
                if (availConcours_[0x15] == 0)
                {
                    AddAvailConcour(0x15);
                }
            }
            // The last stage needs slots 0 to 21 all above 3 before slot 22 opens.
            flag = true;
            for (int k = 0; k < 0x16; k++)
            {
                if (availConcours_[k] <= 3)
                {
                    flag = false;
                    break;
                }
            }
            if (flag && (availConcours_[0x16] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！"));
                base.Push(SubForm.MakeTalkForm("全宇宙を統率するモチポン博士がついにコンクールに乗り出しくるそうです!!"));
                AddAvailConcour(0x16);
            }
        }

        /// <summary>
        /// Returns an array as long as shop_item_stock, holding the indices of items with stock of
        /// 1 or more packed at the front and -1 after them. For example, stock {0,2,0,5} gives
        /// {1,3,-1,-1}.
        /// </summary>
        public static int[] GetAvailShopAmountList()
        {
            int[] retval = new int[shop_item_stock.Length];
            int j = 0;
            while (j < shop_item_stock.Length)
            {
                retval[j] = -1;
                j++;
            }
            int no = 0;
            for (int i = 0; i < shop_item_stock.Length; i++)
            {
                if (shop_item_stock[i] >= 1)
                {
                    retval[no] = i;
                    no++;
                }
            }
            return retval;
        }

        /// <summary>
        /// Builds the same packed list as the shop helper, but an investment is counted only when
        /// its investAvailable_ value is exactly 1, so any other value leaves it out.
        /// </summary>
        public static int[] GetAvailInvestAmountList()
        {
            int[] retval = new int[investAvailable_.Length];
            int j = 0;
            while (j < investAvailable_.Length)
            {
                retval[j] = -1;
                j++;
            }
            int no = 0;
            for (int i = 0; i < investAvailable_.Length; i++)
            {
                if (investAvailable_[i] == 1)
                {
                    retval[no] = i;
                    no++;
                }
            }
            return retval;
        }

        public void CheckAddShopMochiMochi()
        {
        }

        public void DebugAllClapDraw(Graphics g)
        {
        }

        /// <summary>
        /// Only humans_ entries 21 to 84 (0x15 to 0x54) are treated as customers, and one counts
        /// when its comeAmountLimit_ is above 0.
        /// </summary>
        public static int GetAvailableCustomerAmount()
        {
            int num = 0;
            for (int i = 0x15; i < 0x55; i++)
            {
                Human human = (Human) humans_.ElementAt(i);
                if (human.comeAmountLimit_ > 0)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Fills and returns the shared static retGetAvail array rather than a new one, so each
        /// call overwrites what earlier callers still hold. Its 64 slots cover exactly the 64
        /// indices from 21 to 84, with -1 padding after the packed ids.
        /// </summary>
        public static int[] GetAvailableCustomerList()
        {
            for (int j = 0; j < 0x40; j++)
            {
                retGetAvail[j] = -1;
            }
            int no = 0;
            for (int i = 0x15; i < 0x55; i++)
            {
                Human human = (Human) humans_.ElementAt(i);
                if (human.comeAmountLimit_ > 0)
                {
                    // Stores the customer's id_ and not its list index.
                    retGetAvail[no] = human.id_;
                    no++;
                }
            }
            return retGetAvail;
        }

        /// <summary>
        /// Runs only when Config.DEBUG is set and draws the two rivals returned by
        /// Concours.GetRivalSweets for one selection.
        /// </summary>
        public void DebugDrawRival(Graphics g)
        {
            if (Config.DEBUG)
            {
                Sweets res0 = new Sweets();
                Sweets res1 = new Sweets();
                int t_id = 0;
                int t_lv = 0;
                int j = debugDrawRivalSweetsSelect_;
                // Selection values 0 to 68 map to t_id 1 to 23 and t_lv 1 to 3, so j = 7 gives
                // t_id 3 and t_lv 2. Values outside that range leave both at 0.
                if ((j >= 0) && (j <= 0x44))
                {
                    t_id = (j / 3) + 1;
                    t_lv = (j % 3) + 1;
                }
                // Each label is drawn in white at four one-pixel offsets and then in red at the
                // centre, which gives outlined text.
                g.SetColor(0xff, 0xff, 0xff);
                g.DrawString("t_id : " + t_id, 9f, 30f);
                g.DrawString("t_id : " + t_id, 11f, 30f);
                g.DrawString("t_id : " + t_id, 10f, 29f);
                g.DrawString("t_id : " + t_id, 10f, 31f);
                g.DrawString("t_lv : " + t_lv, 9f, 50f);
                g.DrawString("t_lv : " + t_lv, 11f, 50f);
                g.DrawString("t_lv : " + t_lv, 10f, 49f);
                g.DrawString("t_lv : " + t_lv, 10f, 51f);
                g.SetColor(0xff, 0, 0);
                g.DrawString("t_id : " + t_id, 10f, 30f);
                g.DrawString("t_lv : " + t_lv, 10f, 50f);
                // The first rival label's x coordinate comes from FLAG_MAKE_SSS, and the second
                // rival's sweets are drawn at FLAG_FIRST_STOP_JP.
                int x2 = FLAG_MAKE_SSS;
                int y = 0xe4;
                int x0 = 0xb6;
                int y1 = 0xe4;
                g.SetColor(0xff, 0xff, 0xff);
                g.DrawString("ﾗｲﾊﾞﾙ1", x2 - 1, (float) y);
                g.DrawString("ﾗｲﾊﾞﾙ1", x2 + 1, (float) y);
                g.DrawString("ﾗｲﾊﾞﾙ1", (float) x2, (float) (y - 1));
                g.DrawString("ﾗｲﾊﾞﾙ1", (float) x2, (float) (y + 1));
                g.SetColor(0xff, 0, 0);
                g.DrawString("ﾗｲﾊﾞﾙ1", (float) x2, (float) y);
                g.SetColor(0xff, 0xff, 0xff);
                g.DrawString("ﾗｲﾊﾞﾙ2", x0 - 1, (float) y1);
                g.DrawString("ﾗｲﾊﾞﾙ2", x0 + 1, (float) y1);
                g.DrawString("ﾗｲﾊﾞﾙ2", (float) x0, (float) (y1 - 1));
                g.DrawString("ﾗｲﾊﾞﾙ2", (float) x0, (float) (y1 + 1));
                g.SetColor(0xff, 0, 0);
                g.DrawString("ﾗｲﾊﾞﾙ2", (float) x0, (float) y1);
                // The last argument picks rival 1 or rival 2 for the same id and level.
                res0 = Concours.GetRivalSweets(t_id, t_lv, 1);
                res1 = Concours.GetRivalSweets(t_id, t_lv, 2);
                res0.DrawWithoutEffect(g, 30, 50);
                res1.DrawWithoutEffect(g, FLAG_FIRST_STOP_JP, 50);
            }
        }

        /// <summary>
        /// Acts only when the time divided by 3600 falls between 9 and 17, so 18 and 8 are both
        /// excluded.
        /// </summary>
        public void CheckSuddenEvent()
        {
            int time = apdat_.GetTime();
            int hour = time / 0xe10;
            if (hour < 18 && hour > 8)
            {
                // A random amount is taken off this month's sales. The event charge is
                // re-initialised whenever save slot 0x34 is at or below zero after that.
                int r = AppData.Random(5);
                apdat_.SubThisMonthSellAmount(r);
                if (apdat_.save_.ints[0x34] <= 0)
                {
                    apdat_.InitNowEventCharge();
                }
            }
        }

        /// <summary>
        /// Ids 0, 4 and every id other than 3 just return true. Id 3 copies a random recipe into a
        /// new Sweets and returns the result of pushing dialog_.
        /// </summary>
        public bool ActSuddenEvent(int id)
        {
            if (id != 0)
            {
                if (id == 3)
                {
                    int amo = GetHaveRecipeAmount();
                    // The random index is limited by GetHaveRecipeAmount and is then used to index
                    // allRecipe_.
                    int no = AppData.Random(amo);
                    Sweets sweets = new Sweets();
                    ((Sweets)allRecipe_.ElementAt(no)).CopySweets(sweets);
                    return base.Push(this.dialog_);
                }
                if (id == 4)
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Same as the two-argument overload with noMedal false, so the command is charged
        /// normally.
        /// </summary>
        public void ActMedalActAllShelf(int commandSelect)
        {
            this.ActMedalActAllShelf(commandSelect, false);
        }

        /// <summary>
        /// Maps the selection to a command code, works out its medal cost, checks the command's
        /// preconditions and then runs the command only if SubMedal accepts the cost. Selections 4
        /// and 5 map to 100 and 101, and any value outside 0 to 5 leaves the code at 0, which is
        /// the rare-mochi command.
        /// </summary>
        public void ActMedalActAllShelf(int commandSelect, bool noMedal)
        {
            int c_style;
            int command = 0;
            if (commandSelect == 0)
            {
                command = 0;
            }
            if (commandSelect == 1)
            {
                command = 1;
            }
            if (commandSelect == 2)
            {
                command = 2;
            }
            if (commandSelect == 3)
            {
                command = 3;
            }
            if (commandSelect == 4)
            {
                command = 100;
            }
            if (commandSelect == 5)
            {
                command = 0x65;
            }
            // The cost starts from save slot 0x33 and is kept only for codes 100 and 101, which
            // have no case in the switch.
            int num2 = apdat_.save_.ints[0x33];
            switch (command)
            {
                case 0:
                    num2 = 1;
                    break;

                case 1:
                    num2 = 1;
                    break;

                // The charge command costs medals by the number of available shelves among the
                // first seven: 1 or 2 shelves cost 1, 3 or 4 cost 2, and 5 to 7 cost 3. For
                // example, 5 shelves cost 3 medals, and no shelves cost 0.
                case 2:
                {
                    c_style = 0;
                    int i = 0;
                    while (i < 7)
                    {
                        if (((Shelf)shelf_.ElementAt(i)).available_)
                        {
                            c_style++;
                        }
                        i++;
                    }
                    num2 = 0;
                    if (c_style == 1)
                    {
                        num2 = 1;
                    }
                    if (c_style == 2)
                    {
                        num2 = 1;
                    }
                    if (c_style == 3)
                    {
                        num2 = 2;
                    }
                    if (c_style == 4)
                    {
                        num2 = 2;
                    }
                    if (c_style == 5)
                    {
                        num2 = 3;
                    }
                    if (c_style == 6)
                    {
                        num2 = 3;
                    }
                    if (c_style == 7)
                    {
                        num2 = 3;
                    }
                    break;
                }
                case 3:
                    num2 = 5;
                    break;
            }
            // With noMedal the cost becomes 0, but every check below except the jump-time test
            // still applies.
            if (noMedal)
            {
                num2 = 0;
            }
            // A paid charge is refused while any available shelf has jumpTime_ above 0.
            if ((command == 2) && !noMedal)
            {
                int num4 = 0;
                for (int i = 0; i < 7; i++)
                {
                    if (((Shelf)shelf_.ElementAt(i)).available_ && (((Shelf)shelf_.ElementAt(i)).jumpTime_ > 0))
                    {
                        num4++;
                    }
                }
                if (num4 > 0)
                {
                    return;
                }
            }
            // A charge is also refused when every available shelf is already full, since there
            // would be nothing to fill.
            if (command == 2)
            {
                bool hasRoom = false;
                for (int k = 0; k < 7; k++)
                {
                    Shelf shelf = (Shelf)shelf_.ElementAt(k);
                    if (shelf.available_ && (shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_))
                    {
                        hasRoom = true;
                    }
                }
                if (!hasRoom)
                {
                    return;
                }
            }
            // Coffee is refused once the stock reaches 999 (0x3e7).
            if (command == 3)
            {
                c_style = apdat_.GetCoffeeStockAmount();
                if (c_style >= 0x3e7)
                {
                    return;
                }
            }
            if ((command == 1) && this.CantUseCommandYobikomi())
            {
                return;
            }
            // The effect, the sound and showCommandEffect_ only follow when SubMedal returns true.
            // Codes 100 and 101 get the sound and the effect flag but no command action.
            if (apdat_.SubMedal(num2))
            {
                switch (command)
                {
                    case 0:
                        // Each command clears all four pushCommand_ counters and then sets its own
                        // to 20, so only one counter is non-zero after a command.
                        DoCommandAddRareMochi();
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Mochi = 20;
                        break;

                    case 1:
                        this.DoCommandYobikomi(noMedal);
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Customer = 20;
                        break;

                    case 2:
                        this.DoCommandCharge();
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Charge = 20;
                        break;

                    case 3:
                        this.DoCommandCoffee();
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Coffee = 20;
                        // Coffee also starts makeCoffeeEffect at 10.
                        makeCoffeeEffect = 10;
                        break;
                }
                AppData.GetInstance().PlaySe(0x15);
                showCommandEffect_ = true;
            }
        }

        public void CheckAddConcour234()
        {
        }

        public void CheckCookAndEnableShelf()
        {
        }

        /// <summary>
        /// Returns how many of the two sale timers are running, from 0 to 2.
        /// </summary>
        public static int GetNowSales()
        {
            int num = 0;
            if (sale_concour_ > 0)
            {
                num++;
            }
            if (sale_halfPrice_ > 0)
            {
                num++;
            }
            return num;
        }

        /// <summary>
        /// Each call lowers every running timer by one. paperSnowOn_ is set to 2 on each call while
        /// a sale runs and is then lowered in the same call, so it stays at 1 during a sale and
        /// reaches 0 one call after the sale ends. For example, with sale_concour_ at 1, the sale
        /// goes to 0 and paperSnowOn_ ends at 1, and on the next call paperSnowOn_ goes to 0.
        /// </summary>
        public void UpdateCommandTime()
        {
            if (sale_concour_ > 0)
            {
                sale_concour_--;
                paperSnowOn_ = 2;
            }
            if (sale_halfPrice_ > 0)
            {
                sale_halfPrice_--;
                paperSnowOn_ = 2;
            }
            if (paperSnowOn_ > 0)
            {
                paperSnowOn_--;
            }
            if (coffeeTime_ > 0)
            {
                coffeeTime_--;
            }
            if (priceUpTime_ > 0)
            {
                priceUpTime_--;
            }
        }

        /// <summary>
        /// Shows its talk only once: flag_list[10] is set after the first time item 9 is owned.
        /// </summary>
        public void CheckHaveMochiMaker()
        {
            if (!flag_list[10] && CheckHaveItem(9))
            {
                base.Push(SubForm.MakeTalkForm("たまにピカピカに光るすごい生地ができることがあります。"));
                base.Push(SubForm.MakeTalkForm("すごい生地からできたお菓子が棚に陳列されると様々な効果が期待できますよ。"));
                flag_list[10] = true;
            }
        }

        /// <summary>
        /// Checks the first four eatTableAvailable entries, and any value other than 100 counts as
        /// a table.
        /// </summary>
        public static int GetHaveTableAmount()
        {
            int amo = 0;
            for (int i = 0; i < 4; i++)
            {
                if (eatTableAvailable[i] != 100)
                {
                    amo++;
                }
            }
            return amo;
        }

        public void ShowCustomerLikeTut()
        {
        }

        /// <summary>
        /// Ids 0 to 85 are scanned, and ids 21, 22, 23, 44, 45 and 46 are always skipped. A state
        /// of 1 shows the talk and moves it to 2, so each customer's first-visit talk appears only
        /// once.
        /// </summary>
        public void CheckFirstComeInShopAndTalk()
        {
            for (int i = 0; i < 0x56; i++)
            {
                if (((((i != 0x15) && (i != 0x16)) && ((i != 0x17) && (i != 0x2c))) && ((i != 0x2d) && (i != 0x2e))) && (checkFirstComeInCustomer_[i] == 1))
                {
                    // The customer id goes to MakeTalkForm together with the text.
                    base.Push(SubForm.MakeTalkForm(i, FirstComeComment(i)));
                    checkFirstComeInCustomer_[i] = 2;
                }
            }
        }

        /// <summary>
        /// Ids with no case, such as 0 to 20 and 75 and above, return an empty string.
        /// </summary>
        public static string FirstComeComment(int id)
        {
            string retval = string.Empty;
            switch (id)
            {
                case 0x15:
                    retval = "おいしそうなお店！1";
                    break;

                case 0x16:
                    retval = "おいしそうなお店！2";
                    break;

                case 0x17:
                    retval = "おいしそうなお店！3";
                    break;

                case 0x18:
                    // The texts contain "<br>" and tab characters, which are returned unchanged.
                    retval = "はじめまして。<br>こんな近くにお菓子屋さんができていたのですね。\tこれから利用させてもらいますよ。";
                    break;

                case 0x19:
                    retval = "フフフ、どうも甘党のマフィアです。カレーも甘口派だけど、評価は辛口だぜ。よろしく。";
                    break;

                case 0x1a:
                    retval = "はじめまして。<br>近所のケーキ屋さんで検索したらこちらを見つけました!!\tどんなお菓子があるか楽しみです。";
                    break;

                case 0x1b:
                    retval = "はじめまして。<br>9回裏の攻撃中ですが、集中力を高めるために糖分を補給しに来ました。\tこれでホームランが打てそうです!!";
                    break;

                case 0x1c:
                    retval = "こんにちわ。<br>ボクはこの近辺の甘味処をくまなく調査している園児です。\tはたしてボクのお眼鏡にかなうお菓子はあるかな？";
                    break;

                case 0x1d:
                    retval = "はじめまして。<br>この辺なら人目を気にせずケーキをほお張れそうです。\t甘党男子って流行りますかね？";
                    break;

                case 0x1e:
                    retval = "はじめまして。<br>ここのお菓子は美味しいって職場で話題になってますよ。\tお土産に1つ買って帰ろうかな。";
                    break;

                case 0x1f:
                    retval = "はじめまして。<br>仕事中いつもアフロの中に隠したアメを食べていましたが飽きてしまいました…\tこれからはこちらのお菓子を隠したいと思います。";
                    break;

                case 0x20:
                    retval = "はじめまして。<br>バースデーケーキを買いに来ましたが…これはおいしそうですね。\tまずは味見といきましょうか。じゅるり。";
                    break;

                case 0x21:
                    retval = "こ、これは。<br>サブレの甘みと焼き魚の香りが見事に融合されています!!\tこれで魚好きのチビッコが増やせそうです!!これから利用させてもらいますよ。";
                    break;

                case 0x22:
                    retval = "はじめまして。<br>甘い香りに誘われて猛ダッシュでやってきました。\t途中カツラを落としてしまいましたが、もはや気にしません。";
                    break;

                case 0x23:
                    retval = "はじめまして。政治家をやってます。いつも袖の下にはおまんじゅうを使ってますが…\tたまには違うものを使って、有権者のハートを掴もうと思います。";
                    break;

                case 0x24:
                    retval = "はじめまして。<br>お菓子好きが高じて、いつも口のまわりに生クリームをつけています。ぺろぺろ。\tこれからよろしくね。";
                    break;

                case 0x25:
                    retval = "はじめまして。<br>最近虫歯の患者さんが減ってきたので、待合いにお菓子を置いておこうと思います。\tご利用お待ちしております。";
                    break;

                case 0x26:
                    retval = "ごっつぁんです。ちゃんこだけでは物足りないので、稽古しながらこっそりお菓子を食べようと思います。てへへ。";
                    break;

                case 0x27:
                    retval = "こんにちふぁ。<br>甘い香りに誘ふぁれて、猛ダッヒュでやってきまふぃた。\t途中入れ歯を落としまふぃたが、もはや気にひまふぇん。";
                    break;

                case 40:
                    retval = "くんくん、特ダネのにおいがこの辺りでしていたのですが…いつの間にかお菓子のにおいに釣られていました。\tせっかくだから寄っていこうかしら。";
                    break;

                case 0x29:
                    retval = "はじめまして。<br>孫がこちらのお菓子が大好きなんですよ。今日は孫のために買いに来ただけです。\tでも、まあ…ちょっとだけいただくかもしれませんがね。";
                    break;

                case 0x2a:
                    retval = "はじめまして。<br>いつもいただいていたおまんじゅうが、こちらのお菓子に代わっていました。\t美味しかったので、私も利用させてもらいますね。";
                    break;

                case 0x2b:
                    retval = "はじめまして。今日から拙者が考案した、お菓子を限界まで食べないといけない厳しい修業をしようと思います…\tるんるん。";
                    break;

                case 0x2c:
                    retval = "おいしそうなお店！W1";
                    break;

                case 0x2d:
                    retval = "おいしそうなお店！w2";
                    break;

                case 0x2e:
                    retval = "おいしそうなお店！W3";
                    break;

                case 0x2f:
                    retval = "はじめまして。<br>おいしそうなお店ですね。甘いものには目がないんですよー。\tさっそく利用させてもらいますね。";
                    break;

                case 0x30:
                    retval = "はじめまして。<br>パン食い競争のアンパンを買うように頼まれましたが、ケーキもありですね!!\tつるすのは大変ですが、運動会が楽しみです!!";
                    break;

                case 0x31:
                    retval = "はじめまして。<br>待ち合わせの時間に遅れそうなので、お菓子をﾌﾟﾚｾﾞﾝﾄして謝ろうと思います。\t…おいしそうなので、ついでに食べてから行こうと思います!!";
                    break;

                case 50:
                    retval = "はじめまして。<br>ダイエットにストレスは天敵なので、大好きなお菓子を食べて発散させようと思います。\tこれでダイエット成功間違いなしですね。";
                    break;

                case 0x33:
                    retval = "はじめまして。<br>雑誌のスイーツの特集に載せるお店を探していましたが…これはおいしそうですね!!\t人に教えたくないのでこちらは載せないことにします。";
                    break;

                case 0x34:
                    retval = "ごきげんよう。<br>私は３つ星ﾚｽﾄﾗﾝのｽｲｰﾂしか口にしたことがないのですが…この香りは、ｺﾞｸﾘ。\tいいでしょう。私をうならすことができるかしら？";
                    break;

                case 0x35:
                    retval = "はじめまして。<br>今日は息を切らさずに階段を昇れた自分へのごほうびにお菓子を買いに来ました。\t明日もごほうびが買えるようになるべく短い階段を探します!!";
                    break;

                case 0x36:
                    retval = "はじめまして。<br>最近お菓子も量より質を求めるようになり、今ではホールケーキ４個が限界です。\t大人になった証拠かな？これから利用させてもらいます。";
                    break;

                case 0x37:
                    retval = "はじめまして。<br>先日もらったバースデーケーキがなぜか食べかけでした。\t途中犬にかじられたと言ってましたが…とりあえずちゃんと食べてみたいのでお邪魔します。";
                    break;

                case 0x38:
                    retval = "はじめまして。次の総選挙でセンターを射止めるために、メンバーに毎日差し入れして太らせようと思います。ウヒヒ。\tその前に味見を…ペロリ";
                    break;

                case 0x39:
                    retval = "ハーイ。<br>日本のお菓子はとても美味しいデスネー。気に入ったので、祖国の母にケーキを送りました。\t届くの２週間後デス。<br>母喜びマス。サンキューサンガリアーヌ。";
                    break;

                case 0x3a:
                    retval = "はじめまして。<br>こちらのお菓子が美味しいと職場で評判ですよ。\t最近はみんなナースコールがあっても、完食してから行くようになっちゃいました。ｴﾍﾍ。";
                    break;

                case 0x3b:
                    retval = "むむ、次の漫画のアイデアが浮かびました。お菓子を主役にしたラブロマンスでいきます!!\tまずはお菓子の気持ちになるために、〆切を忘れてたくさん食べちゃおうと思います。";
                    break;

                case 60:
                    retval = "はじめまして。<br>お腹が空きましたが、パンがないのでショコラを食べたいと思います。おほほほほ…";
                    break;

                case 0x3d:
                    retval = "はじめまして。冥土の土産にとこちらのお菓子を食べたら、もう一度食べたくてすっかり元気になっちゃいました。\tいっぱい食べよーっと。<br>ひゃっほー!!";
                    break;

                case 0x3e:
                    retval = "はじめまして。<br>甘い香りに誘われて猛ダッシュでやってきました。\t途中陸上選手の孫を振り切ってやって来てしまいましたが、もはや気にしません。";
                    break;

                case 0x3f:
                    retval = "こんにちわ。<br>先日パン食い競争で食べた生クリームの味が忘れられません。\t先生にこちらのお菓子だと聞いてやってきました。楽しみです!!";
                    break;

                case 0x40:
                    retval = "はじめまして。<br>経費でお客様にお出しするケーキを買いに来ました。\tどのお菓子が喜ばれるか、まずは片っ端から食べてみようと思います。領収書もお願いします。";
                    break;

                case 0x41:
                    retval = "はじめまして。<br>長年のウェディングケーキ探しの旅で、ドレスがパンパンになってしまいました…\tしかしようやく最高のケーキに出会えました。あとは結婚相手を探すだけです!!";
                    break;

                case 0x42:
                    retval = "はじめまして。<br>行きつけの歯医者に置いてあるこちらのお菓子の大ファンです!!\tおかげでちょっと虫歯が…治療しながらこちらに通おうと思います!!";
                    break;

                case 0x43:
                    retval = "はじめまして。<br>森で動物たちと仲良く暮らしていたのですが、温暖化の影響等により町に来ました。\tそこの奥にある、すこやか荘というアパートに住んでますので良かったらダウンロードして遊んで下さいネ。";
                    break;

                case 0x44:
                    retval = "どうもこんにちは。<br>わたしはとあるおもちゃ会社のマスコットをしているロボットです。\t家賃が値上げされるので今日はこのあたりでアルバイトをしてるのですが…甘いものが食べたくなりました。\t体はさびても心はいつまでもフレッシュでいたいな、と思う今日この頃で…す、、、";
                    break;

                case 0x45:
                    retval = "どうもこんにちは。<br>最近普通のバナナでは満たされない体になってしまい、頭に乗せたりして楽しんでいます。\tそこでバナナ農園の経営をひらめいたのですが、どうもやる気が起きなくてこまってます!!<br>このお店で糖分補給だ!!";
                    break;

                case 70:
                    retval = "どうもこんにちは。こちらの味を家で再現してほしいと知人にお願いしたのですが、\tお話にならずビンタしておきました。これからプロの味を楽しもうと思います。どすこい。";
                    break;

                case 0x47:
                    retval = "どうもこんにちは。<br>毎度お世話になっております。\tお陰様で私のお店も大きくなりました。余裕ができましたのでそちらに買い物に行こうと思います。";
                    break;

                case 0x48:
                    retval = "こんにちは。密かに宇宙征服を狙っていたのですがこちらのお菓子を食べた途端にどうでもよくなりました。\tじっくりと時間をかけて全お菓子を征服しにいこうと思います。皿・・・じゃなくて首を洗って待っていなさい。";
                    break;

                case 0x49:
                    retval = "どうもこんにちは。ｺﾝｸｰﾙではうちの父が失礼しました。\tもっと失礼したいと言っていたのでここのお菓子をいっぱい買って黙らせようと思います。";
                    break;

                case 0x4a:
                    retval = "こんにちは、お招きして頂きありがとうございます。\t色々なゲームでアドバイスをしてきて疲れたので、美味しいケーキを食べて癒されたいです。";
                    break;
            }
            return retval;
        }
    }
}
