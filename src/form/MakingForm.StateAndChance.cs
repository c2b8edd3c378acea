/*
 * Runs the sweets-making screen: it changes state, places the material under the cursor, tracks
 * the chance bonus and clerk attack, turns raw numbers into grades and draws parts of the screen.
 * ChangeState swaps the state and its soft labels. SetOkashi finds the selected material by
 * category, checks it with CheckCost, adds it to the shared data.Sweets instance and then starts
 * the wait, price and combo timers that per-frame code reads. Most of this state sits in static
 * fields of MakingForm, so the static helpers and the instance methods all read and write the same
 * values. CulcResult builds the final stats and CheckStatusLimit caps them, so they must run in
 * that order. The Check...Grade methods map a raw value to a tier from 0 to 11.
 */
namespace form 
{
    using System;
    using bririlin.unity.ui;
    using bririlin.unity.surface;
    using UnityEngine;
    
    public partial class MakingForm : MyFormBase
    {
        /// <summary>
        /// Lets the base form resume, then always reports success.
        /// </summary>
        public override bool Resume()
        {
            base.Resume();
            return true;
        }
        
        /// <summary>
        /// Releases the off-game screen and clears the dendou flag and frame, so a later screen
        /// starts with dendouNow_ false and dendouSaitenFrame_ at -1. It reports success without
        /// calling the base Finish.
        /// </summary>
        public override bool Finish()
        {
            // offGameScreen_ is disposed first and then set to null, so nothing else can use the
            // disposed object through this field.
            this.offGameScreen_.Dispose();
            this.offGameScreen_ = null;
            form.MakingForm.dendouNow_ = false;
            this.dendouSaitenFrame_ = -1;
            return true;
        }
        
        /// <summary>
        /// Looks up the left and right soft-label indices for a state in the static softLabels_
        /// table. A null entry leaves the current labels alone.
        /// </summary>
        public void SetStateSoftLabel(int state)
        {
            int[] label = form.MakingForm.softLabels_[state];
            if (label != null)
            {
                // Any exception thrown while the base form is cycled or the labels are set is
                // swallowed, so a bad table entry leaves the old labels on screen and does not
                // stop the state change.
                try
                {
                    // Calling the base Finish and then Resume resets the base form before the new
                    // labels are applied.
                    base.Finish();
                    base.Resume();
                    // Each table entry holds two indices into AppData.softLabels_: the first is
                    // the left label and the second the right.
                    int l = label[0];
                    int r = label[1];
                    this.SetSoftLabel(main.AppData.softLabels_[l], main.AppData.softLabels_[r], null, null);
                }
                catch (System.Exception )
                {
                }
            }
        }
        
        /// <summary>
        /// The labels are set before the state fields change. frame_ is reset so per-state
        /// animation counts from zero, and any open dialog reference is dropped.
        /// </summary>
        public void ChangeState(int state)
        {
            this.SetStateSoftLabel(state);
            this.frame_ = 0;
            this.dialog_ = null;
            this.state_ = state;
        }
        
        /// <summary>
        /// Returns the static instance_, so static code can reach the live form.
        /// </summary>
        public static form.MakingForm GetInstance()
        {
            return form.MakingForm.instance_;
        }
        
        /// <summary>
        /// Places the material under the cursor in the current category: 0 is dish, 1 main, 2
        /// decoration and 3 sauce. The cursor row is select_ plus the list's scroll offset.
        /// Categories 1 to 3 copy the master entry from materialAll_ by id, so the stats added are
        /// the master values. Any early return skips the shared tail at the end of the method.
        /// </summary>
        public void SetOkashi()
        {
            // The nehuda display timer is restarted on every call, even one that then returns
            // early.
            this.nehuda_off_frame = form.MakingForm.NEHUDA_FRAME;
            // While a sauce is still pending (its wait timer is above zero), no further material
            // can be set.
            if (form.MakingForm.nowSauceWaitTime_ > 0) return;
            // The dish branch checks no cost and uses only the material id, so the dish takes no
            // cost from the topping budget.
            if (form.MakingForm.selectCategory_ == 0)
            {
                // An entry already marked used cannot be placed again.
                var m = ((data.Material)GameForm.availDish_.ElementAt((form.MakingForm.select_ + form.MakingForm.listDishNow_))).used_;
                if (m)
                    return ;
                if (((form.MakingForm.select_ + form.MakingForm.listDishNow_) >= GameForm.availDish_.Size()))
                    return ;
                data.Sweets.GetInstance().AddMaterial(((data.Material)GameForm.availDish_.ElementAt((form.MakingForm.select_ + form.MakingForm.listDishNow_))).id_);
                // Clears the entry's new flag, so it is no longer shown as new.
                GameForm.newList_[((data.Material)GameForm.availDish_.ElementAt((form.MakingForm.select_ + form.MakingForm.listDishNow_))).id_] = false;
                form.MakingForm.SetDontShowTiyokoMessage(0);
            }
            // The category checks run as separate ifs in the order 0, 2, 1, 3. selectCategory_ is
            // not changed inside them, so at most one branch runs.
            if (form.MakingForm.selectCategory_ == 2)
            {
                // Reads the list entry's id and copies the matching materialAll_ entry into a
                // fresh Material. Later steps use that copy's cost, appearance and taste.
                var temp_Material = new data.Material();
                var temp1 = ((data.Material)GameForm.availDeco_.ElementAt((form.MakingForm.select_ + this.listDecoNow_))).id_;
                ((data.Material)GameForm.materialAll_.ElementAt(temp1)).CopyMaterial(temp_Material);
                var m = ((data.Material)GameForm.availDeco_.ElementAt((form.MakingForm.select_ + this.listDecoNow_))).used_;
                if (m)
                    return ;
                // If the cost would go past costMax_, a talk form with a fixed message is pushed
                // and nothing is added.
                if (!this.CheckCost(temp_Material.cost_))
                {
                    this.Push(SubForm.MakeTalkForm("トッピング数の限界を迎えました。"));
                    return ;
                }
                // Adds the material's cost to the running total that later CheckCost calls compare
                // against costMax_.
                form.MakingForm.costNow_ += temp_Material.cost_;
                if (((form.MakingForm.select_ + this.listDecoNow_) >= GameForm.availDeco_.Size()))
                    return ;
                data.Sweets.GetInstance().AddMaterial(temp_Material.id_, temp_Material.appearance_, temp_Material.taste_);
                GameForm.newList_[temp_Material.id_] = false;
                // calory_frame is reset and the calorie value is saved before the change so the
                // calorie display can count from its old value.
                form.MakingForm.calory_frame = 0;
                form.MakingForm.before_calory = data.Sweets.GetInstance().calory_;
                // In modes 1 and 2 the entry is marked used so it cannot be picked again, and
                // D_Chara_1 gets a reaction frame whose talk id depends on the material.
                if ((((this.mode_ == 1) 
                            || (this.mode_ == 2)) 
                            == true))
                {
                    ((data.Material)GameForm.availDeco_.ElementAt((form.MakingForm.select_ + this.listDecoNow_))).SetUsed(true);
                    var x = this.D_Chara_1.GetDendouTalkId(((data.Material)GameForm.availDeco_.ElementAt((form.MakingForm.select_ + this.listDecoNow_))));
                    this.D_Chara_1.AddNewLikeFrame(-1, 40, x, false, 30);
                }
                form.MakingForm.SetDontShowTiyokoMessage(0);
                // forceEndWait_ is set to 40 and Sweets is told to extend its end frame, so the
                // ending waits after a main, decoration or sauce is placed.
                form.MakingForm.forceEndWait_ = 40;
                data.Sweets.dendouEndFrameExtend_ = true;
            }
            // The main branch works like the decoration branch, and also sets first_trend_draw to
            // 0.
            if (form.MakingForm.selectCategory_ == 1)
            {
                var temp_Material = new data.Material();
                var temp2 = ((data.Material)GameForm.availMain_.ElementAt((form.MakingForm.select_ + this.listMainNow_))).id_;
                ((data.Material)GameForm.materialAll_.ElementAt(temp2)).CopyMaterial(temp_Material);
                var m = ((data.Material)GameForm.availMain_.ElementAt((form.MakingForm.select_ + this.listMainNow_))).used_;
                if (m)
                    return ;
                if (!this.CheckCost(temp_Material.cost_))
                {
                    this.Push(SubForm.MakeTalkForm("トッピング数の限界を迎えました。"));
                    return ;
                }
                form.MakingForm.costNow_ += temp_Material.cost_;
                if (((form.MakingForm.select_ + this.listMainNow_) >= GameForm.availMain_.Size()))
                    return ;
                data.Sweets.GetInstance().AddMaterial(temp_Material.id_, temp_Material.appearance_, temp_Material.taste_);
                GameForm.newList_[temp_Material.id_] = false;
                this.first_trend_draw = 0;
                form.MakingForm.calory_frame = 0;
                form.MakingForm.before_calory = data.Sweets.GetInstance().calory_;
                if ((((this.mode_ == 1) 
                            || (this.mode_ == 2)) 
                            == true))
                {
                    ((data.Material)GameForm.availMain_.ElementAt((form.MakingForm.select_ + this.listMainNow_))).SetUsed(true);
                    var x = this.D_Chara_1.GetDendouTalkId(((data.Material)GameForm.availMain_.ElementAt((form.MakingForm.select_ + this.listMainNow_))));
                    this.D_Chara_1.AddNewLikeFrame(-1, 40, x, false, 30);
                }
                form.MakingForm.SetDontShowTiyokoMessage(0);
                form.MakingForm.forceEndWait_ = 40;
                data.Sweets.dendouEndFrameExtend_ = true;
            }
            // A sauce is not added to Sweets here. Its list index and id are stored and a 3-frame
            // wait starts, and nowDrawSauceBox_ shows the sauce box. The wait also blocks other
            // placements through the check at the top.
            if ((form.MakingForm.selectCategory_ == 3))
            {
                var temp_Material = new data.Material();
                var temp3 = ((data.Material)GameForm.availSauce_.ElementAt((form.MakingForm.select_ + this.listSauceNow_))).id_;
                ((data.Material)GameForm.materialAll_.ElementAt(temp3)).CopyMaterial(temp_Material);
                var m = ((data.Material)GameForm.availSauce_.ElementAt((form.MakingForm.select_ + this.listSauceNow_))).used_;
                if (m)
                    return ;
                if ((this.CheckCost(temp_Material.cost_) == false))
                {
                    this.Push(SubForm.MakeTalkForm("トッピング数の限界を迎えました。"));
                    return ;
                }
                form.MakingForm.costNow_ += temp_Material.cost_;
                // The cost is taken now, when the sauce is chosen, not when the pending sauce is
                // later applied.
                form.MakingForm.nowSauceWaitTime_ = 3;
                form.MakingForm.nowSauceElementAt_ = (form.MakingForm.select_ + this.listSauceNow_);
                form.MakingForm.nowSauceId_ = temp3;
                form.MakingForm.nowDrawSauceBox_ = true;
                form.MakingForm.calory_frame = 0;
                form.MakingForm.before_calory = data.Sweets.GetInstance().calory_;
                if ((((this.mode_ == 1) 
                            || (this.mode_ == 2)) 
                            == true))
                {
                    ((data.Material)GameForm.availSauce_.ElementAt((form.MakingForm.select_ + this.listSauceNow_))).SetUsed(true);
                    var x = this.D_Chara_1.GetDendouTalkId(((data.Material)GameForm.availSauce_.ElementAt((form.MakingForm.select_ + this.listSauceNow_))));
                    this.D_Chara_1.AddNewLikeFrame(-1, 40, x, false, 30);
                }
                form.MakingForm.SetDontShowTiyokoMessage(0);
                form.MakingForm.forceEndWait_ = 40;
                data.Sweets.dendouEndFrameExtend_ = true;
            }
            // This tail runs whenever no branch returned early, including when selectCategory_
            // matched none of 0 to 3. It recomputes the price, asks for a full combo recount,
            // clears combo popups and starts the set-wait and after-set timers.
            data.Sweets.GetInstance().CulcPrice();
            form.MakingForm.nehudaChangeFrame_ = form.MakingForm.NEHUDA_CHANGE_END_FRAME;
            data.Sweets.culcComboAll_ = true;
            form.MakingForm.okashiSetWait_ = true;
            form.MakingForm.statusUpDrawTime_ = 0;
            data.Sweets.GetInstance().ClearComboPopup();
            this.setAfterWait_ = form.MakingForm.SET_AFTER_WAIT_TIME;
            // If the detail panel was open, it is closed and the soft labels are set back to
            // entries 19 and 8.
            if(this.show_detail) {
                this.show_detail = false;
                SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[8], null, null);                  
            }
        }
        
        public void CheckChance()
        {
        }
        
        /// <summary>
        /// Gives the chance multiplier for one use: 5 when chance mode is on, otherwise 1. Using
        /// the bonus clears chance_ and turns chance mode off, so 5 is returned only once for each
        /// time chanceMode_ is set.
        /// </summary>
        public static int CulcChance()
        {
            if (form.MakingForm.chanceMode_)
            {
                form.MakingForm.chance_ = 0;
                form.MakingForm.chanceMode_ = false;
                return 5;
            }
            else
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Adds to chance_ with no upper bound. A negative value lowers it.
        /// </summary>
        public static void AddChance(int add)
        {
            form.MakingForm.chance_ += add;
        }
        
        /// <summary>
        /// Each final stat is its base value plus its boost. For example, taste 120 with tasteBoost
        /// 30 gives finalTaste 150. This overwrites the final values, so a cap from
        /// CheckStatusLimit applied earlier is lost; cap after this call.
        /// </summary>
        public static void CulcResult()
        {
            data.Sweets.GetInstance().finalAppearance_ = (data.Sweets.GetInstance().appearance_ + data.Sweets.GetInstance().appearanceBoost_);
            data.Sweets.GetInstance().finalTaste_ = (data.Sweets.GetInstance().taste_ + data.Sweets.GetInstance().tasteBoost_);
            data.Sweets.GetInstance().finalFlavor_ = (data.Sweets.GetInstance().flavor_ + data.Sweets.GetInstance().flavorBoost_);
        }
        
        /// <summary>
        /// Resets both judges.
        /// </summary>
        public void ResetJudge()
        {
            form.MakingForm.judgeMan.Reset();
            form.MakingForm.judgeWoman.Reset();
        }
        
        /// <summary>
        /// Sets the turn label for categories 1, 2 and 3. Any other category leaves the previous
        /// string unchanged.
        /// </summary>
        public static void SetNowTurnStringInfo()
        {
            if ((form.MakingForm.selectCategory_ == 1))
            {
                form.MakingForm.nowTurnInfoString_ = "ﾒｲﾝ";
            }
            else
            {
                if ((form.MakingForm.selectCategory_ == 2))
                {
                    form.MakingForm.nowTurnInfoString_ = "ﾃﾞｺﾚｰｼｮﾝ";
                }
                else
                {
                    if ((form.MakingForm.selectCategory_ == 3))
                    {
                        form.MakingForm.nowTurnInfoString_ = "シロップ";
                    }
                }
            }
        }
        
        /// <summary>
        /// Fills makeOrder_ with a fixed sequence for ids 12, 15 and 3, and with a default sequence
        /// for any other id. Only the listed indices are written: id 15 writes 0 to 5 and id 3
        /// writes 0 to 6, so later slots keep whatever an earlier call left there.
        /// </summary>
        public static void SetMakeOrder(int id)
        {
            switch (id)
            {
                case 12:
                {
                    form.MakingForm.makeOrder_[0] = 3;
                    form.MakingForm.makeOrder_[1] = 5;
                    form.MakingForm.makeOrder_[2] = 7;
                    form.MakingForm.makeOrder_[3] = 2;
                    form.MakingForm.makeOrder_[4] = 5;
                    form.MakingForm.makeOrder_[5] = 7;
                    form.MakingForm.makeOrder_[6] = 4;
                    form.MakingForm.makeOrder_[7] = 7;
                    form.MakingForm.makeOrder_[8] = 0;
                    break;
                }
                case 15:
                {
                    form.MakingForm.makeOrder_[0] = 2;
                    form.MakingForm.makeOrder_[1] = 7;
                    form.MakingForm.makeOrder_[2] = 5;
                    form.MakingForm.makeOrder_[3] = 4;
                    form.MakingForm.makeOrder_[4] = 7;
                    form.MakingForm.makeOrder_[5] = 0;
                    break;
                }
                case 3:
                {
                    form.MakingForm.makeOrder_[0] = 2;
                    form.MakingForm.makeOrder_[1] = 5;
                    form.MakingForm.makeOrder_[2] = 5;
                    form.MakingForm.makeOrder_[3] = 5;
                    form.MakingForm.makeOrder_[4] = 4;
                    form.MakingForm.makeOrder_[5] = 7;
                    form.MakingForm.makeOrder_[6] = 8;
                    break;
                }
                default:
                {
                    form.MakingForm.makeOrder_[0] = 0;
                    form.MakingForm.makeOrder_[1] = 0;
                    form.MakingForm.makeOrder_[2] = 0;
                    form.MakingForm.makeOrder_[3] = 5;
                    form.MakingForm.makeOrder_[4] = 7;
                    form.MakingForm.makeOrder_[5] = 4;
                    form.MakingForm.makeOrder_[6] = 7;
                    form.MakingForm.makeOrder_[7] = 0;
                    form.MakingForm.makeOrder_[8] = 0;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Draws the detail panel of a material beside its list row. lineHead is the cursor row on
        /// screen (select_ minus scrollValue_), and each row is 23 pixels tall. For example,
        /// select_ 5 with scrollValue_ 3 gives row 2, whose panel starts at y 3 + 46 = 49 before
        /// offsetY.
        /// </summary>
        public void ShowOkashiDetail(bririlin.unity.ui.Graphics g, data.Material tempMate)
        {
            int space = 23;
            int lineHead = (form.MakingForm.select_ - this.scrollValue_);
            int offsetY = ((int)(form.MakingForm.logCameraY - ((int)(form.MakingForm.logCameraY) / space * space)));
            offsetY = 3;
            main.AppData.resCom_.DrawSeb(g, 4f, (float)((3 + (lineHead * space)) + offsetY), 90);
            main.AppData.resCom_.DrawSeb(g, 12f, (float)(((3 + (lineHead * space)) + 7) - 10 + offsetY), 71);
            main.AppData.GetInstance().DrawNumImage(g, 58, (long)(tempMate.lv_), 34, (((3 + (lineHead * space)) + 7) - 10 + offsetY), 1);            
            // The three stat rows sit 24, 40 and 56 pixels below the row top (26-4+2, 42-5+3,
            // 58-6+4), so they are 16 pixels apart. offsetY is added to each.
            int volumeY = (((3 + (lineHead * space)) + 26) - 4 + 2);
            int tasteY = (((3 + (lineHead * space)) + 42) - 5 + 3);
            int flavorY = (((3 + (lineHead * space)) + 58) - 6 + 4);                
            volumeY += offsetY;            
            tasteY += offsetY;            
            flavorY += offsetY;
            // The displayed stats are the material's raw values times the current production rates
            // from GameForm.
            double volumeRate = GameForm.GetNowProductionAppearance();
            double tasteRate = GameForm.GetNowProductionTaste();
            double flavorRate = GameForm.GetNowProductionFlavor();
            g.SetColor(0, 0, 0);
            g.DrawString("価格", 9f, (float)(3 + (lineHead * space)) + 7 + 2 + offsetY);
            g.DrawString("ﾎﾞﾘｭｰﾑ", 25f, (float)(3 + (lineHead * space)) + 7 + 16 + 2 + offsetY);
            g.DrawString("おいしさ", 25f, (float)(3 + (lineHead * space)) + 7 + 32 + 2 + offsetY);
            g.DrawString("香り", 25f, (float)(3 + (lineHead * space)) + 7 + 48 + 2 + offsetY);
            main.AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)(tempMate.price_), 98, ((3 + (lineHead * space)) + 10 - 6 + 2)  + offsetY, 4);
            // The int casts drop the fraction. For example, appearance 40 at rate 1.5 shows 60,
            // and at rate 0.33 shows 13.
            int vol = (int)((tempMate.appearance_ * volumeRate));
            int tas = (int)((tempMate.taste_ * tasteRate));
            int fla = (int)((tempMate.flavor_ * flavorRate));
            main.AppData.GetInstance().DrawNumImage(g, 168, vol, 111, volumeY, 4);
            main.AppData.GetInstance().DrawNumImage(g, 168, tas, 111, tasteY, 4);
            main.AppData.GetInstance().DrawNumImage(g, 168, fla, 111, flavorY, 4);
            // Icon frames 0, 1 and 2 of sheet 4 mark the volume, taste and flavor rows.
            main.AppData.resEffect_.DrawSeb(g, 9f, (float)volumeY, 4, 0);
            main.AppData.resEffect_.DrawSeb(g, 9f, (float)tasteY, 4, 1);
            main.AppData.resEffect_.DrawSeb(g, 9f, (float)flavorY, 4, 2);            
            main.AppData.GetInstance().DrawNumImage(g, 168, (int)((tempMate.flavor_ * flavorRate)), (int)111, (int)flavorY, (int)4);
        }
        
        public void DrawComboInfo(bririlin.unity.ui.Graphics g, int combo, int x, int y)
        {
        }
        
        /// <summary>
        /// Draws a marker 7 pixels left of and 3 pixels below the given point only when Sweets
        /// reports the material through CheckEvolveNoAffect.
        /// </summary>
        public void DrawEvolveInfo(bririlin.unity.ui.Graphics g, data.Material material, int x, int y)
        {
            if (data.Sweets.GetInstance().CheckEvolveNoAffect(material))
            {
                main.AppData.resEffect_.DrawSeb(g, (float)(x - 7), (float)(y + 3), 6, 1);
            }
        }
        
        /// <summary>
        /// Moves one step of the clerk attack for the counter cleckAttackTurn[id]. Once that
        /// counter is past 30 the method does nothing. The counter is checked before it is
        /// increased, so chance mode turns on from the fourth call, when the counter is 3.
        /// </summary>
        public void SelectClerkAttack(int id)
        {
            if ((this.cleckAttackTurn[id] <= 30))
            {
                if ((this.cleckAttackTurn[id] > 2))
                {
                    form.MakingForm.chanceMode_ = true;
                }
                // On the first call the selected clerk is copied into attackClerk. The clerk list
                // is indexed with clerkManage_[selectClerk_] - 1, so clerkManage_ holds one-based
                // positions. The clerk is placed at (100, 200) facing direction 1, then uses its
                // skill on every held material, and sound 14 plays.
                if ((this.cleckAttackTurn[id] == 0))
                {
                    var clerk = ((game.Human)GameForm.clerk_.ElementAt((GameForm.clerkManage_[this.selectClerk_] - 1)));
                    this.attackClerk.id_ = clerk.id_;
                    this.attackClerk.makingSpeed_ = clerk.makingSpeed_;
                    this.attackClerk.head_ = clerk.head_;
                    this.attackClerk.bodyUpper_ = clerk.bodyUpper_;
                    this.attackClerk.bodyLower_ = clerk.bodyLower_;
                    this.attackClerk.exist_ = true;
                    this.attackClerk.flagClerk_ = true;
                    this.attackClerk.male_ = clerk.male_;
                    this.attackClerk.direction_ = 1;
                    this.attackClerk.x_ = 100;
                    this.attackClerk.y_ = 200;
                    this.ClerkAttackMaterialAppearance(this.attackClerk);
                    main.AppData.GetInstance().PlaySe(14);
                }
                this.cleckAttackTurn[id]++;
                // On every step each held material plays an effect 20 pixels right of and 29
                // pixels above its position. Its state becomes 2 if any of its three multipliers
                // is positive, and 0 if none is.
                for (int i = 0; (i < data.Sweets.GetInstance().haveMaterial_.Size()); i++)
                {
                    var temp_Material = ((data.Material)data.Sweets.GetInstance().haveMaterial_.ElementAt(i));
                    temp_Material.MakeEffect((((int)(temp_Material.x_)) + 20), ((((int)(temp_Material.y_)) - 40) + 11));
                    if (((temp_Material.appearanceMag_ > 0) 
                                || ((temp_Material.tasteMag_ > 0) 
                                || (temp_Material.flavorMag_ > 0))))
                    {
                        temp_Material.state_ = 2;
                    }
                    else
                    {
                        temp_Material.state_ = 0;
                    }
                }
                // When the counter reaches 30, the skill user goes back to state 0 and the end
                // sequence is set up with a count of 30.
                if ((this.cleckAttackTurn[id] == 30))
                {
                    form.MakingForm.useSkillHuman_.state_ = 0;
                    this.endCount_ = 30;
                    this.endPrepare_ = true;
                }
            }
        }
        
        /// <summary>
        /// Calls UseSkill of the given clerk once for each material Sweets holds, in list order.
        /// </summary>
        public void ClerkAttackMaterialAppearance(game.Human attackCleark)
        {
            int l = 0;
            for (int i = 0; i < data.Sweets.GetInstance().haveMaterial_.Size(); i++)
            {
                var temp_Material = ((data.Material)data.Sweets.GetInstance().haveMaterial_.ElementAt(i));
                attackCleark.UseSkill(temp_Material);
            }
        }
        
        public static void SetSelectCategory_(int category)
        {
            form.MakingForm.selectCategory_ = category;
        }
        
        /// <summary>
        /// Adds one medal.
        /// </summary>
        public static void AddMedal()
        {
            form.MakingForm.medalAmount_ = (int)(form.MakingForm.medalAmount_ + 1);
        }
        
        /// <summary>
        /// Adds amount medals, one at a time. A zero or negative amount adds none.
        /// </summary>
        public static void AddMedal(int amount)
        {
            for (int i = 0; (i < amount); i++)
            {
                form.MakingForm.medalAmount_ = (int)(form.MakingForm.medalAmount_ + 1);
            }
        }
        
        /// <summary>
        /// Draws the rising red bonus numbers for appearance, taste and flavor. Nothing is drawn in
        /// modes 1 and 2 or once statusUpDrawTime_ is zero or less. The float offset comes from
        /// paramFuwa at index 20 - paramUpTime_, and index 19 is used when that difference is
        /// negative. For example, paramUpTime_ 5 gives index 15, and paramUpTime_ 25 gives index
        /// 19.
        /// </summary>
        public void DrawUpAppearance(bririlin.unity.ui.Graphics g, int upAppearance)
        {
            if ((this.mode_ == 1))
            {
                return ;
            }
            if ((this.mode_ == 2))
            {
                return ;
            }
            if ((form.MakingForm.statusUpDrawTime_ <= 0))
            {
                return ;
            }
            g.SetColor(255, 0, 0);
            form.MakingForm.statusDrawY_ = 80;
            int test = 0;
            if (((20 - form.MakingForm.paramUpTime_) < 0))
            {
                test = 19;
            }
            else
            {
                test = (20 - form.MakingForm.paramUpTime_);
            }
            int adjust = form.MakingForm.Y_ADJUST[16];
            form.MakingForm.paramUpOffY_ = form.MakingForm.paramFuwa[test];
            // When a bonus value differs from last frame's, its timer is set to 2. On later frames
            // the timer counts down and stops at 0. While the timer is above 0, that row is drawn
            // 1 pixel higher, so a change lifts the number for two frames.
            if ((form.MakingForm.old_statusUpAppearance_ != form.MakingForm.statusUpAppearance_))
            {
                form.MakingForm.param1_y_zure_time = 2;
            }
            else
            {
                form.MakingForm.param1_y_zure_time = (form.MakingForm.param1_y_zure_time - 1);
                if ((form.MakingForm.param1_y_zure_time < 0))
                {
                    form.MakingForm.param1_y_zure_time = 0;
                }
            }
            if ((form.MakingForm.old_statusUpTaste_ != form.MakingForm.statusUpTaste_))
            {
                form.MakingForm.param2_y_zure_time = 2;
            }
            else
            {
                form.MakingForm.param2_y_zure_time = (form.MakingForm.param2_y_zure_time - 1);
                if ((form.MakingForm.param2_y_zure_time < 0))
                {
                    form.MakingForm.param2_y_zure_time = 0;
                }
            }
            if ((form.MakingForm.old_statusUpFlavor_ != form.MakingForm.statusUpFlavor_))
            {
                form.MakingForm.param3_y_zure_time = 2;
            }
            else
            {
                form.MakingForm.param3_y_zure_time = (form.MakingForm.param3_y_zure_time - 1);
                if ((form.MakingForm.param3_y_zure_time < 0))
                {
                    form.MakingForm.param3_y_zure_time = 0;
                }
            }
            if ((form.MakingForm.param1_y_zure_time > 0))
            {
                form.MakingForm.param1_y_zure = -1;
            }
            else
            {
                form.MakingForm.param1_y_zure = 0;
            }
            if ((form.MakingForm.param2_y_zure_time > 0))
            {
                form.MakingForm.param2_y_zure = -1;
            }
            else
            {
                form.MakingForm.param2_y_zure = 0;
            }
            if ((form.MakingForm.param3_y_zure_time > 0))
            {
                form.MakingForm.param3_y_zure = -1;
            }
            else
            {
                form.MakingForm.param3_y_zure = 0;
            }
            // The current values are saved only after the comparisons above, so the next frame
            // compares against this frame.
            form.MakingForm.old_statusUpAppearance_ = form.MakingForm.statusUpAppearance_;
            form.MakingForm.old_statusUpTaste_ = form.MakingForm.statusUpTaste_;
            form.MakingForm.old_statusUpFlavor_ = form.MakingForm.statusUpFlavor_;
            // The three rows are 15 pixels apart at base y 194, 209 and 224, adjusted by the
            // one-pixel lift. The shared float offset is subtracted and Y_ADJUST[16] is added.
            int tempY1 = ((193 + form.MakingForm.param1_y_zure) + 1);
            int tempY2 = ((208 + form.MakingForm.param2_y_zure) + 1);
            int tempY3 = ((223 + form.MakingForm.param3_y_zure) + 1);
            int paramX = 118;
            // Only positive bonuses are drawn. Each one gets a plate sprite at paramX and its
            // number 10 pixels to the right.
            if ((form.MakingForm.statusUpAppearance_ > 0))
            {
                int keta = 0;
                if ((form.MakingForm.statusUpAppearance_ >= 100))
                {
                    keta = -32;
                }
                else
                {
                    if ((form.MakingForm.statusUpAppearance_ >= 10))
                    {
                        keta = -24;
                    }
                    else
                    {
                        keta = -16;
                    }
                }
                main.AppData.resCom_.DrawSeb(g, (float)paramX, (float)((tempY1 - form.MakingForm.paramUpOffY_) + adjust), 192, 10);
                main.AppData.GetInstance().DrawNumImage(g, 192, (long)(form.MakingForm.statusUpAppearance_), (paramX + 10), ((tempY1 - form.MakingForm.paramUpOffY_) + adjust), 1);
            }
            if ((form.MakingForm.statusUpTaste_ > 0))
            {
                int keta1 = 0;
                if ((form.MakingForm.statusUpTaste_ >= 100))
                {
                    keta1 = -32;
                }
                else
                {
                    if ((form.MakingForm.statusUpTaste_ >= 10))
                    {
                        keta1 = -24;
                    }
                    else
                    {
                        keta1 = -16;
                    }
                }
                main.AppData.resCom_.DrawSeb(g, (float)paramX, (float)((tempY2 - form.MakingForm.paramUpOffY_) + adjust), 192, 10);
                main.AppData.GetInstance().DrawNumImage(g, 192, (long)(form.MakingForm.statusUpTaste_), (paramX + 10), ((tempY2 - form.MakingForm.paramUpOffY_) + adjust), 1);
            }
            if ((form.MakingForm.statusUpFlavor_ > 0))
            {
                int keta2 = 0;
                if ((form.MakingForm.statusUpFlavor_ >= 100))
                {
                    keta2 = -32;
                }
                else
                {
                    if ((form.MakingForm.statusUpFlavor_ >= 10))
                    {
                        keta2 = -24;
                    }
                    else
                    {
                        keta2 = -16;
                    }
                }
                main.AppData.resCom_.DrawSeb(g, (float)paramX, (float)((tempY3 - form.MakingForm.paramUpOffY_) + adjust), 192, 10);
                main.AppData.GetInstance().DrawNumImage(g, 192, (long)(form.MakingForm.statusUpFlavor_), (paramX + 10), ((tempY3 - form.MakingForm.paramUpOffY_) + adjust), 1);
            }
        }
        
        /// <summary>
        /// Draws the text white at four one-pixel offsets (right, left, down, up), then red on top
        /// at the exact position, which leaves a white outline around red text. The colour is left
        /// as red afterward.
        /// </summary>
        public static void DrawBoldString(bririlin.unity.ui.Graphics g, string str, int x, int y)
        {
            g.SetColor(255, 255, 255);
            g.DrawString(str, (float)(x + 1), (float)y);
            g.DrawString(str, (float)(x - 1), (float)y);
            g.DrawString(str, (float)x, (float)(y + 1));
            g.DrawString(str, (float)x, (float)(y - 1));
            g.SetColor(255, 0, 0);
            g.DrawString(str, (float)x, (float)y);
        }
        
        /// <summary>
        /// Maps a parameter to a grade using strict lower bounds. Above 9999 gives 11, above 2999
        /// gives 8, above 800 gives 5, then 4, 3, 2 and 1 above 550, 320, 150 and 60. Anything at
        /// or below 60 gives 0, and so does a negative value, which keeps the starting 0. Only 0 to
        /// 5, 8 and 11 can be returned. For example, 600 gives 4.
        /// </summary>
        public static int CheckGrade(int param)
        {
            int grade = 0;
            if ((param > 9999))
            {
                grade = 11;
            }
            else
            {
                if ((param > 2999))
                {
                    grade = 8;
                }
                else
                {
                    if ((param > 800))
                    {
                        grade = 5;
                    }
                    else
                    {
                        if ((param > 550))
                        {
                            grade = 4;
                        }
                        else
                        {
                            if ((param > 320))
                            {
                                grade = 3;
                            }
                            else
                            {
                                if ((param > 150))
                                {
                                    grade = 2;
                                }
                                else
                                {
                                    if ((param > 60))
                                    {
                                        grade = 1;
                                    }
                                    else
                                    {
                                        if ((param > 20))
                                        {
                                            grade = 0;
                                        }
                                        else
                                        {
                                            if ((param >= 0))
                                            {
                                                grade = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // When save slot 40 holds 0, grades 8 and 11 are lowered to 5, so 5000 then gives 5
            // instead of 8.
            if ((main.AppData.GetInstance().save_.ints[40] == 0))
            {
                if (((grade == 11) 
                            || (grade == 8)))
                {
                    grade = 5;
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Maps a parameter to 0 to 11 with strict lower bounds: above 999 gives 11, above 520
        /// gives 10, and so on down to above 40 giving 1. Values of 40 or below give 0. The grade 4
        /// and grade 3 cut-offs use the constants SKILL_USE_Y and NEXT_SURVIVAL_LIMIT_TIME instead
        /// of literals, so those two tiers follow those constants. For example, 460 gives 9.
        /// </summary>
        public static int CheckSamplingPopGrade(int param)
        {
            int grade = 0;
            if ((param > 999))
            {
                grade = 11;
            }
            else
            {
                if ((param > 520))
                {
                    grade = 10;
                }
                else
                {
                    if ((param > 450))
                    {
                        grade = 9;
                    }
                    else
                    {
                        if ((param > 400))
                        {
                            grade = 8;
                        }
                        else
                        {
                            if ((param > 350))
                            {
                                grade = 7;
                            }
                            else
                            {
                                if ((param > 300))
                                {
                                    grade = 6;
                                }
                                else
                                {
                                    if ((param > 240))
                                    {
                                        grade = 5;
                                    }
                                    else
                                    {
                                        if ((param > form.MakingForm.SKILL_USE_Y))
                                        {
                                            grade = 4;
                                        }
                                        else
                                        {
                                            if ((param > form.MakingForm.NEXT_SURVIVAL_LIMIT_TIME))
                                            {
                                                grade = 3;
                                            }
                                            else
                                            {
                                                if ((param > 80))
                                                {
                                                    grade = 2;
                                                }
                                                else
                                                {
                                                    if ((param > 40))
                                                    {
                                                        grade = 1;
                                                    }
                                                    else
                                                    {
                                                        if ((param > 10))
                                                        {
                                                            grade = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Maps a monthly count to a grade with strict lower bounds: above 150 gives 11, above 100
        /// gives 10, above 80 gives 9, above NEHUDA_FRAME gives 8, then 5 down to 1 above 40, 30,
        /// 20, 10 and 5. Grades 6 and 7 are never returned, and 5 or below, negative values
        /// included, gives 0. For example, 35 gives 4.
        /// </summary>
        public static int CheckMonthlyComeAmountGrade(int param)
        {
            int grade = 0;
            if ((param > 150))
            {
                grade = 11;
            }
            else
            {
                if ((param > 100))
                {
                    grade = 10;
                }
                else
                {
                    if ((param > 80))
                    {
                        grade = 9;
                    }
                    else
                    {
                        if ((param > form.MakingForm.NEHUDA_FRAME))
                        {
                            grade = 8;
                        }
                        else
                        {
                            if ((param > 40))
                            {
                                grade = 5;
                            }
                            else
                            {
                                if ((param > 30))
                                {
                                    grade = 4;
                                }
                                else
                                {
                                    if ((param > 20))
                                    {
                                        grade = 3;
                                    }
                                    else
                                    {
                                        if ((param > 10))
                                        {
                                            grade = 2;
                                        }
                                        else
                                        {
                                            if ((param > 5))
                                            {
                                                grade = 1;
                                            }
                                            else
                                            {
                                                if ((param >= 0))
                                                {
                                                    grade = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Maps a monthly sales count to a grade. Above 300 gives 11, above 250 gives 10, above 200
        /// gives 9, above 150 gives 8, above NEXT_SURVIVAL_LIMIT_TIME gives 5, then 4 down to 1
        /// above 100, 60, 30 and 10. Grades 6 and 7 are skipped, and 10 or below gives 0. For
        /// example, 70 gives 3.
        /// </summary>
        public static int CheckMonthlySalesAmountGrade(int param)
        {
            int grade = 0;
            if ((param > 300))
            {
                grade = 11;
            }
            else
            {
                if ((param > 250))
                {
                    grade = 10;
                }
                else
                {
                    if ((param > 200))
                    {
                        grade = 9;
                    }
                    else
                    {
                        if ((param > 150))
                        {
                            grade = 8;
                        }
                        else
                        {
                            if ((param > form.MakingForm.NEXT_SURVIVAL_LIMIT_TIME))
                            {
                                grade = 5;
                            }
                            else
                            {
                                if ((param > 100))
                                {
                                    grade = 4;
                                }
                                else
                                {
                                    if ((param > 60))
                                    {
                                        grade = 3;
                                    }
                                    else
                                    {
                                        if ((param > 30))
                                        {
                                            grade = 2;
                                        }
                                        else
                                        {
                                            if ((param > 10))
                                            {
                                                grade = 1;
                                            }
                                            else
                                            {
                                                if ((param >= 0))
                                                {
                                                    grade = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Maps monthly sales money to a grade. Above 2,000,000 gives 11, above 1,000,000 gives 10,
        /// above 500,000 gives 9, above 200,000 gives 8, then 5 down to 1 above 50,000, 30,000,
        /// 15,000, 5,000 and 2,000. 2,000 or below gives 0. For example, 40,000 gives 4.
        /// </summary>
        public static int CheckMonthlySalesMoneyGrade(int param)
        {
            int grade = 0;
            if ((param > 2000000))
            {
                grade = 11;
            }
            else
            {
                if ((param > 1000000))
                {
                    grade = 10;
                }
                else
                {
                    if ((param > 500000))
                    {
                        grade = 9;
                    }
                    else
                    {
                        if ((param > 200000))
                        {
                            grade = 8;
                        }
                        else
                        {
                            if ((param > 50000))
                            {
                                grade = 5;
                            }
                            else
                            {
                                if ((param > 30000))
                                {
                                    grade = 4;
                                }
                                else
                                {
                                    if ((param > 15000))
                                    {
                                        grade = 3;
                                    }
                                    else
                                    {
                                        if ((param > 5000))
                                        {
                                            grade = 2;
                                        }
                                        else
                                        {
                                            if ((param > 2000))
                                            {
                                                grade = 1;
                                            }
                                            else
                                            {
                                                if ((param >= 0))
                                                {
                                                    grade = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Unlike the other grade maps, this one uses inclusive bounds (&gt;=) and can return every
        /// grade from 0 to 11: 33 or more gives 11, 28 gives 10, 24 gives 9, 20 gives 8, 16 gives
        /// 7, 14 gives 6, 12 gives 5, 9 gives 4, 7 gives 3, 5 gives 2, and 3 gives 1. For example,
        /// 13 gives 5 and 2 gives 0.
        /// </summary>
        public static int CheckMonthlyTotlaGrade(int param)
        {
            int grade = 0;
            if ((param >= 33))
            {
                grade = 11;
            }
            else
            {
                if ((param >= 28))
                {
                    grade = 10;
                }
                else
                {
                    if ((param >= 24))
                    {
                        grade = 9;
                    }
                    else
                    {
                        if ((param >= 20))
                        {
                            grade = 8;
                        }
                        else
                        {
                            if ((param >= 16))
                            {
                                grade = 7;
                            }
                            else
                            {
                                if ((param >= 14))
                                {
                                    grade = 6;
                                }
                                else
                                {
                                    if ((param >= 12))
                                    {
                                        grade = 5;
                                    }
                                    else
                                    {
                                        if ((param >= 9))
                                        {
                                            grade = 4;
                                        }
                                        else
                                        {
                                            if ((param >= 7))
                                            {
                                                grade = 3;
                                            }
                                            else
                                            {
                                                if ((param >= 5))
                                                {
                                                    grade = 2;
                                                }
                                                else
                                                {
                                                    if ((param >= 3))
                                                    {
                                                        grade = 1;
                                                    }
                                                    else
                                                    {
                                                        if ((param >= 0))
                                                        {
                                                            grade = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Returns true when adding cost keeps the total at or under costMax_. Reaching the cap
        /// exactly is allowed: costNow_ 8 plus cost 2 with max 10 passes, and plus 3 fails. It only
        /// checks and does not change costNow_.
        /// </summary>
        public bool CheckCost(int cost)
        {
            bool ok = true;
            if (((form.MakingForm.costNow_ + cost) 
                        > form.MakingForm.costMax_))
            {
                ok = false;
            }
            return ok;
        }
        
        /// <summary>
        /// Draws the category tabs at the top and registers the two arrow touch areas, but only
        /// when MAIN_ONLY_FLAG is set. The left arrow is at 130 minus (frame_ / 4 % 3) and the
        /// right at 227 plus the same value, so they bob apart in a 12-frame loop. At frame_ 8 the
        /// value is 2, giving x 128 and 229.
        /// </summary>
        public void DrawSetKind(bririlin.unity.ui.Graphics g)
        {
            int _y = form.MakingForm.Y_ADJUST[6];
            if ((MAIN_ONLY_FLAG == true))
            {
                // With a main sweet in use, both tab sprites are drawn and then the decoration or
                // sauce tab is highlighted. When selection is blocked, the plain frames 4 and 5
                // are drawn again on top, which covers the highlight.
                if ((form.MakingForm.mainOkashiUse == true))
                {
                    main.AppData.resCom_.DrawSeb(g, (float)141, (float)(0 + _y), 91, 4);
                    main.AppData.resCom_.DrawSeb(g, (float)180, (float)(0 + _y), 91, 5);
                    if (((form.MakingForm.dendou_eat_wait == false) 
                                && (this.CheckNunoFullOpen() == true)))
                    {
                        if ((form.MakingForm.selectCategory_ == 2))
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)141, (float)(0 + _y), 91, 1);
                        }
                        if ((form.MakingForm.selectCategory_ == 3))
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)180, (float)(0 + _y), 91, 2);
                        }
                    }
                    if ((this.CantSelectNowIs() == true))
                    {
                        main.AppData.resCom_.DrawSeb(g, (float)141, (float)(0 + _y), 91, 4);
                        main.AppData.resCom_.DrawSeb(g, (float)180, (float)(0 + _y), 91, 5);
                    }
                    // In category 4 no arrow touches are registered. The arrows also need the
                    // cloth fully open, no dendou eat wait and selection allowed.
                    if ((form.MakingForm.selectCategory_ == 4))
                    {
                        return ;
                    }
                    else
                    {
                        if (((form.MakingForm.dendou_eat_wait == false) 
                                    && ((this.CheckNunoFullOpen() == true) 
                                    && (this.CantSelectNowIs() == false))))
                        {
                            surface.GameView.AddScaledTouch(this.GetNowScale(), g, 1, ((130 - (((this.frame_ / 4) % (3)))) - 3 + 3), (14 + _y), main.AppData.resCom_.seb[16], 3, 16, bririlin.unity.surface.TouchOption.Create(4).Margin(50, 50, form.MakingForm.NEHUDA_FRAME, 10));
                            surface.GameView.AddScaledTouch(this.GetNowScale(), g, 1, (230 + (((this.frame_ / 4) % (3)))) - 3, (14 + _y), main.AppData.resCom_.seb[16], 2, form.MakingForm.FALL_Y_ZURE, bririlin.unity.surface.TouchOption.Create(4).Margin(50, 50, form.MakingForm.NEHUDA_FRAME, 10));
                        }
                    }
                }
                else
                {
                    // Without a main sweet, a single tab sprite at x 162 is drawn when item 39 is
                    // not held, when two or more materials are held, or when a main sweet or dish
                    // sauce is used. Only otherwise can the main and sauce tabs be switched with
                    // the arrows.
                    if (((GameForm.CheckHaveItem(39) == false) 
                                || ((data.Sweets.GetInstance().haveMaterial_.Size() >= 2) 
                                || ((form.MakingForm.mainOkashiUse == true) || (form.MakingForm.dishSauce_ == true)))))
                    {
                        main.AppData.resCom_.DrawSeb(g, (float)162, (float)(0 + _y), 91, 0);
                    }
                    else
                    {
                        if ((this.CantSelectNowIs() == false))
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)141, (float)(0 + _y), 91, 3);
                            main.AppData.resCom_.DrawSeb(g, (float)180, (float)(0 + _y), 91, 5);
                            if ((form.MakingForm.selectCategory_ == 1))
                            {
                                main.AppData.resCom_.DrawSeb(g, (float)141, (float)(0 + _y), 91, 0);
                            }
                            if ((form.MakingForm.selectCategory_ == 3))
                            {
                                main.AppData.resCom_.DrawSeb(g, (float)180, (float)(0 + _y), 91, 2);
                            }
                            surface.GameView.AddScaledTouch(this.GetNowScale(), g, 1, ((130 - (((this.frame_ / 4) % (3)))) - 3 + 3), (14 + _y), main.AppData.resCom_.seb[16], 3, 16, bririlin.unity.surface.TouchOption.Create(4).Margin(50, 50, form.MakingForm.NEHUDA_FRAME, 10));
                            surface.GameView.AddScaledTouch(this.GetNowScale(), g, 1, (230 + (((this.frame_ / 4) % (3)))) - 3, (14 + _y), main.AppData.resCom_.seb[16], 2, form.MakingForm.FALL_Y_ZURE, bririlin.unity.surface.TouchOption.Create(4).Margin(50, 50, form.MakingForm.NEHUDA_FRAME, 10));
                        }
                        else
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)141, (float)(0 + _y), 91, 3);
                            main.AppData.resCom_.DrawSeb(g, (float)180, (float)(0 + _y), 91, 5);
                        }
                    }
                }
            }
            else
            {
                return ;
            }
        }
        
        /// <summary>
        /// Draws the sweet and tex gauges, clamped to 0 to 10, and a blinking preview of how the
        /// selected material would change them. The preview blinks 12 frames on and 12 off using
        /// texSweetFrame_ / 12 % 2, and is shown only while no set wait is running, the category is
        /// not 4, there is no eat wait and the cloth is fully open.
        /// </summary>
        public void DrawSweetTex(bririlin.unity.ui.Graphics g)
        {
            g.SetColor(255, 202, 230);
            g.FillRect(0f, 0f, 124f, 40f);
            int count = data.Sweets.GetInstance().sweet_;
            int tex = data.Sweets.GetInstance().tex_;
            int nextSweet = data.Sweets.GetInstance().sweet_;
            int nextTex = data.Sweets.GetInstance().tex_;
            int fuwaNow = (0 + form.MakingForm.Y_ADJUST[4]);
            int fuwaNow2 = (14 + form.MakingForm.Y_ADJUST[7]);
            // The sweet and tex values used as sprite frames are clamped to 0 to 10. For example,
            // a sweet of 13 shows frame 10 and -2 shows frame 0.
            if ((count > 10))
            {
                count = 10;
            }
            if ((count < 0))
            {
                count = 0;
            }
            if ((tex > 10))
            {
                tex = 10;
            }
            if ((tex < 0))
            {
                tex = 0;
            }
            main.AppData.resCom_.DrawSeb(g, (float)0, (float)fuwaNow, 163, count);
            main.AppData.resCom_.DrawSeb(g, (float)3, (float)(1 + form.MakingForm.Y_ADJUST[4]), 163, 11);
            main.AppData.resCom_.DrawSeb(g, (float)0, (float)fuwaNow2, 163, tex);
            main.AppData.resCom_.DrawSeb(g, (float)2, (float)(15 + form.MakingForm.Y_ADJUST[7]), 163, 12);
            if ((((form.MakingForm.okashiSetWait_ == false) 
                        && ((form.MakingForm.selectCategory_ != 4) 
                        && ((form.MakingForm.dendou_eat_wait == false) 
                        && (this.CheckNunoFullOpen() == true)))) 
                        == true))
            {
                nextSweet += this.nowSelectMaterialSweet_;
                nextTex += this.nowSelectMaterialTex_;
                int img_s = 1;
                int img_t = 1;
                bool flag_s = false;
                bool flag_t = false;
                if ((this.nowSelectMaterialSweet_ < 0))
                {
                    flag_s = true;
                }
                if ((this.nowSelectMaterialTex_ < 0))
                {
                    flag_t = true;
                }
                // Each gauge cell is 9 pixels wide, starting at x 30. A gain draws cells with
                // image 1 after the current level. A loss moves the start back by the loss and
                // draws image 0 over the cells that would be removed. For example, sweet 4 with -2
                // starts at 48 and marks cells at 48 and 57, and sweet 4 with +3 marks 66, 75 and
                // 84.
                int tempX = (30 + (count * 9));
                int tempY = (30 + (tex * 9));
                if ((flag_s == true))
                {
                    tempX += (this.nowSelectMaterialSweet_ * 9);
                    img_s = 0;
                }
                if ((flag_t == true))
                {
                    tempY += (this.nowSelectMaterialTex_ * 9);
                    img_t = 0;
                }
                if ((((this.texSweetFrame_ / 12) % (2)) == 0))
                {
                    if ((this.nowSelectMaterialSweet_ != 0))
                    {
                        // The clip keeps preview cells inside the 89-pixel gauge, so a gain past
                        // the top is cut off at the edge.
                        g.SetClip(30, (4 + form.MakingForm.Y_ADJUST[4]), 89, 7);
                        int nowSelect_s = this.nowSelectMaterialSweet_;
                        if ((flag_s == true))
                        {
                            nowSelect_s *= -1;
                        }
                        if ((nowSelect_s < 0))
                        {
                            nowSelect_s = 0;
                        }
                        for (int i = 0; (i < nowSelect_s); i++)
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)(tempX + (9 * i)), (float)(fuwaNow + 4), 187, img_s);
                        }
                        g.ClearClip();
                    }
                    // The tex row works like the sweet row, drawn at the tex gauge height. Its
                    // start position is tempY.
                    if ((this.nowSelectMaterialTex_ != 0))
                    {
                        g.SetClip(30, (form.MakingForm.FALL_Y_ZURE + form.MakingForm.Y_ADJUST[7]), 89, 7);
                        int nowSelect_t = this.nowSelectMaterialTex_;
                        if ((flag_t == true))
                        {
                            nowSelect_t *= -1;
                        }
                        if ((nowSelect_t < 0))
                        {
                            nowSelect_t = 0;
                        }
                        for (int j = 0; (j < nowSelect_t); j++)
                        {
                            main.AppData.resCom_.DrawSeb(g, (float)(tempY + (9 * j)), (float)(fuwaNow2 + 4), 187, img_t);
                        }
                        g.ClearClip();
                    }
                }
            }
        }
        
        /// <summary>
        /// Caps each final stat at the limit from apdat_. Values at or below the limit are left
        /// unchanged. Call this after CulcResult, which overwrites the final values.
        /// </summary>
        public void CheckStatusLimit()
        {
            if ((data.Sweets.GetInstance().finalAppearance_ > MyFormBase.apdat_.GetParamLimit()))
            {
                data.Sweets.GetInstance().finalAppearance_ = MyFormBase.apdat_.GetParamLimit();
            }
            if ((data.Sweets.GetInstance().finalTaste_ > MyFormBase.apdat_.GetParamLimit()))
            {
                data.Sweets.GetInstance().finalTaste_ = MyFormBase.apdat_.GetParamLimit();
            }
            if ((data.Sweets.GetInstance().finalFlavor_ > MyFormBase.apdat_.GetParamLimit()))
            {
                data.Sweets.GetInstance().finalFlavor_ = MyFormBase.apdat_.GetParamLimit();
            }
        }
        
        /// <summary>
        /// Shows the large-dish label over the list when notUseBigMaterial is set, the detail panel
        /// is closed, the category is not 4 and NoRestTopping returns false. SetRenderMode draws a
        /// blended white box under the text and is then reset, so later drawing is not blended.
        /// </summary>
        public void DrawUseLargeDishOnly(bririlin.unity.ui.Graphics g)
        {
            if (((form.MakingForm.notUseBigMaterial == true) 
                        && ((this.show_detail == false) 
                        && ((form.MakingForm.selectCategory_ != 4) 
                        && (this.NoRestTopping() == false)))))
            {
                g.SetRenderMode(1, 210, 45);
                g.SetColor(255, 255, 255);
                g.FillRect(20, 58, 80, 18);
                g.SetRenderMode();
                string str = "大皿向け";
                g.SetColor(43, 156, 91);
                g.DrawString(str, 60, 62, 2);
            }
        }
        
        /// <summary>
        /// Sets the static dontShowTiyokoMessage_ flag. SetOkashi sets it to 0 after each material
        /// it places.
        /// </summary>
        public static void SetDontShowTiyokoMessage(int val)
        {
            form.MakingForm.dontShowTiyokoMessage_ = val;
        }
    }
}
