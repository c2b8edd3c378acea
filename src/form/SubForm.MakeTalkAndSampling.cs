/*
 * Builds SubForm instances through static factory methods, one per kind of dialog. Each factory
 * creates a new SubForm, gives it a type_ code, places it at 0,0, and sets up a TextLayout that
 * shares one size, speed and line spacing. Most factories also write class-level (static) fields
 * such as selectHumanIsClerk_, samplingSweets_, the sampling and contest characters and the
 * contest scores. Because that state belongs to the class and not to the returned instance, each
 * factory call overwrites what the previous one set. The contest factory does most of the work: it
 * scales the player's sweets, computes six point values, applies calorie and order penalties,
 * reads the rival scores and decides the winner before the form is returned.
 */
using data;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;
using System;
using java.lang;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Unlike the talk factories, this one splits no text and calls SetText on nothing, so the
        /// layout starts empty. It also leaves selectHumanIsClerk_ unchanged.
        /// </summary>
        public static SubForm MakeTestWairoShopForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = SubForm.TYPE_TEST_WAIRO_SHOP;
            subForm.x_ = 0;
            subForm.y_ = 0;
            // Starts with select_ at -1 where every other factory here uses 0, and no character
            // index (-1).
            subForm.select_ = -1;
            subForm.humanCharaIndex_ = -1;
            subForm.textIdx_ = 0;
            // The text area is set to 172 by 60 with speed 3000 and line spacing 4, the same
            // values every factory in this file uses; only the RGB colour differs between them.
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            return subForm;
        }

        /// <summary>
        /// Builds a character talk form. When arg is non-null it is merged into text by
        /// StringUtil.Replace before the text is split, so the substitution reaches every
        /// tab-separated segment.
        /// </summary>
        public static SubForm MakeTalkForm(int characterIndex, string text, string arg)
        {
            // A null arg skips substitution entirely and the text is used exactly as passed.
            if (arg != null)
            {
                text = StringUtil.Replace(text, arg);
            }
            SubForm subForm = new SubForm();
            subForm.type_ = 0;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = characterIndex;
            // textAry_ holds the text split at each tab. textIdx_ starts at 0, so the layout below
            // first shows segment 0.
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            // Both arg-taking overloads use colour 37,35,31. All the other text factories use
            // 7,7,7.
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(37, 35, 31));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[subForm.textIdx_]);
            // SetTextCheckSize(-1) is called only by the two overloads that take arg.
            subForm.textLay_.SetTextCheckSize(-1);
            // selectHumanIsClerk_ is static, so this reset also affects any SubForm already built.
            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Same steps as the three-argument overload, plus name stored in insteadName_. Only this
        /// factory sets insteadName_.
        /// </summary>
        public static SubForm MakeTalkForm(int characterIndex, string text, string arg, string name)
        {
            if (arg != null)
            {
                text = StringUtil.Replace(text, arg);
            }
            SubForm subForm = new SubForm();
            subForm.type_ = 0;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = characterIndex;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.insteadName_ = name;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(37, 35, 31));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[subForm.textIdx_]);
            subForm.textLay_.SetTextCheckSize(-1);
            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Narration-style talk: humanCharaIndex_ is -1 and selectHumanIsClerk_ is cleared. The
        /// first tab segment goes into the layout.
        /// </summary>
        public static SubForm MakeTalkForm(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 0;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Only flagClerk is read; the two bool arguments before it take no part in building the
        /// form. selectHumanIsClerk_ is set to whatever flagClerk says.
        /// </summary>
        public static SubForm MakeTalkForm(int humanCharaIndex, string text, bool dummy_1, bool dummy2, bool flagClerk)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 0;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = humanCharaIndex;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            if (flagClerk)
            {
                selectHumanIsClerk_ = true;
            }
            else
            {
                selectHumanIsClerk_ = false;
            }
            return subForm;
        }

        /// <summary>
        /// Same as the five-argument overload called with flagClerk false.
        /// </summary>
        public static SubForm MakeTalkForm(int humanCharaIndex, string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 0;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = humanCharaIndex;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Same as the overload above except that humanIsClerk is copied straight into the static
        /// selectHumanIsClerk_.
        /// </summary>
        public static SubForm MakeTalkForm(int humanCharaIndex, bool humanIsClerk, string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 0;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = humanCharaIndex;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            selectHumanIsClerk_ = humanIsClerk;
            return subForm;
        }



        /// <summary>
        /// Identical to MakeTalkForm(string) except for type_ 24. That code is the only thing
        /// telling the two forms apart.
        /// </summary>
        public static SubForm MakeTalkAndGoShopForm(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 24;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Identical to MakeTalkForm(string) except that type_ is TYPE_TALK_INSTALL_BONUS.
        /// </summary>
        public static SubForm MaketalkInstallBonusform(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = SubForm.TYPE_TALK_INSTALL_BONUS;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Identical to MakeTalkForm(string) except for type_ 40.
        /// </summary>
        public static SubForm MakeTalkAndSamplingForm(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 40;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(subForm.textAry_[0]);
            selectHumanIsClerk_ = false;
            return subForm;
        }


        /// <summary>
        /// Builds the sampling form (type_ 41). It stores the split segments in textAry_ but hands
        /// the whole unsplit text, tabs included, to the layout. It also resets the six static
        /// sampling characters Sam_1 to Sam_6.
        /// </summary>
        public static SubForm MakeSamplingForm(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 41;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);

            // CopySweets links MakingForm.temp_sweets with samplingSweets_. CulcPopGauge and
            // CulcSampling run after it, so they see the sweets as they stand after the copy.
            MakingForm.temp_sweets.CopySweets(samplingSweets_);
            CulcPopGauge();
            CulcSampling();

            // Each Sam_ slot gets its own Character built from a fixed index. Changing an index
            // changes who appears in that slot.
            Character humanCharacter = new Character(28);
            Character humanCharacter2 = new Character(29);
            Character humanCharacter3 = new Character(22);
            Character humanCharacter4 = new Character(36);
            Character humanCharacter5 = new Character(39);
            Character humanCharacter6 = new Character(40);

            Sam_1.SetCharacter(humanCharacter);
            Sam_2.SetCharacter(humanCharacter2);
            Sam_3.SetCharacter(humanCharacter3);
            Sam_4.SetCharacter(humanCharacter4);
            Sam_5.SetCharacter(humanCharacter5);
            Sam_6.SetCharacter(humanCharacter6);


            // Six slots spaced 28 apart, shifted by hosei: 51, 79, 107, 135, 163 and 191.
            int hosei = 1;
            Sam_1.x_ = 50 + hosei;
            Sam_2.x_ = 78 + hosei;
            Sam_3.x_ = 106 + hosei;
            Sam_4.x_ = 134 + hosei;
            Sam_5.x_ = 162 + hosei;
            Sam_6.x_ = 190 + hosei;

            // All six share one row: 115 + 1 = 116.
            int hosei2 = 1;
            Sam_1.y_ = 115 + hosei2;
            Sam_2.y_ = 115 + hosei2;
            Sam_3.y_ = 115 + hosei2;
            Sam_4.y_ = 115 + hosei2;
            Sam_5.y_ = 115 + hosei2;
            Sam_6.y_ = 115 + hosei2;

            // The same state, exist, reaction, direction and judge-flag values go to all six
            // slots, so they all start from one identical pose.
            Sam_1.state_ = 16;
            Sam_2.state_ = 16;
            Sam_3.state_ = 16;
            Sam_4.state_ = 16;
            Sam_5.state_ = 16;
            Sam_6.state_ = 16;

            Sam_1.exist_ = true;
            Sam_2.exist_ = true;
            Sam_3.exist_ = true;
            Sam_4.exist_ = true;
            Sam_5.exist_ = true;
            Sam_6.exist_ = true;

            Sam_1.eatReaction_ = 0;
            Sam_2.eatReaction_ = 0;
            Sam_3.eatReaction_ = 0;
            Sam_4.eatReaction_ = 0;
            Sam_5.eatReaction_ = 0;
            Sam_6.eatReaction_ = 0;

            Sam_1.direction_ = 2;
            Sam_2.direction_ = 2;
            Sam_3.direction_ = 2;
            Sam_4.direction_ = 2;
            Sam_5.direction_ = 2;
            Sam_6.direction_ = 2;

            Sam_1.judgeFlag_ = true;
            Sam_2.judgeFlag_ = true;
            Sam_3.judgeFlag_ = true;
            Sam_4.judgeFlag_ = true;
            Sam_5.judgeFlag_ = true;
            Sam_6.judgeFlag_ = true;

            // Each slot gets its own AppData.Random(5) draw, so the six caloryOver_ values are
            // independent and can differ on every build.
            caloryOver_1 = AppData.Random(5);
            caloryOver_2 = AppData.Random(5);
            caloryOver_3 = AppData.Random(5);
            caloryOver_4 = AppData.Random(5);
            caloryOver_5 = AppData.Random(5);
            caloryOver_6 = AppData.Random(5);
            return subForm;
        }

        /// <summary>
        /// Builds the contest form (type_ 44). It copies the contest sweets and sets up judges,
        /// clerk and rivals by contest id and level. It then computes the player's six point values
        /// and the rivals' totals and stores the winner in winnerIs_. Everything except the
        /// instance fields goes into static state.
        /// </summary>
        public static SubForm MakeConcourSamplingForm(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 44;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);

            // Clears the per-contest flags at the start so nothing is left over from a previous
            // contest.
            concourTurbo_ = false;
            GameForm.concour_sweets.CopySweets(samplingSweets_);
            battleIntroBgm_ = false;


            //かけ算 お菓子
      
            samplingSweets_.finalAppearance_ = (int)(samplingSweets_.finalAppearance_ * GameForm.GetProductMag());
            // The three final stats are scaled first by GetProductMag and then by the sweets' own
            // multipliers, truncating to int after each step. For example, appearance 100 with
            // product 1.5 gives 150, and a 1.2 multiplier then gives 180.
            samplingSweets_.finalTaste_ = (int)(samplingSweets_.finalTaste_ * GameForm.GetProductMag());
            samplingSweets_.finalFlavor_ = (int)(samplingSweets_.finalFlavor_ * GameForm.GetProductMag());

            // Each stat uses its own multiplier: appearance uses the volume one, taste the taste
            // one, flavor the flavor one.
            samplingSweets_.finalAppearance_ = (int)(samplingSweets_.finalAppearance_ * samplingSweets_.GetKyoukaMagVolume());
            samplingSweets_.finalTaste_ = (int)(samplingSweets_.finalTaste_ * samplingSweets_.GetKyoukaMagTaste());
            samplingSweets_.finalFlavor_ = (int)(samplingSweets_.finalFlavor_ * samplingSweets_.GetKyoukaMagFlavor());

            // The running and end values for both rivals and the player restart at 0.
            com_rival_1_now = 0;
            com_rival_2_now = 0;
            com_my_now = 0;

            com_rival_1_end = 0;
            com_rival_2_end = 0;
            com_my_end = 0;

            last_concour_bgm_stop = 0;

            int[] judgeArray = new int[3];
            // judgeArray[0] to [2] must be valid Character indices for this contest. The three
            // Character objects are built from them directly.
            judgeArray = Concours.GetConcoursHuman(GameForm.nowConcourId_);

            Character judgeCharacter1 = new Character(judgeArray[0]);
            Character judgeCharacter2 = new Character(judgeArray[1]);
            Character judgeCharacter3 = new Character(judgeArray[2]);

            // ChangeJudgeGraphic receives each judge's seat number (1 to 3) along with the contest
            // id and level.
            ChangeJudgeGraphic(judgeCharacter1, GameForm.nowConcourId_, 1, GameForm.nowConcourLv_);
            ChangeJudgeGraphic(judgeCharacter2, GameForm.nowConcourId_, 2, GameForm.nowConcourLv_);
            ChangeJudgeGraphic(judgeCharacter3, GameForm.nowConcourId_, 3, GameForm.nowConcourLv_);

            RIVAL_SHOP_NAME_1 = GetConcourRivalName(GameForm.nowConcourId_, 1);
            RIVAL_SHOP_NAME_2 = GetConcourRivalName(GameForm.nowConcourId_, 2);

            // The player's side uses clerkManage_[0] as its character. The two rivals are always
            // Character 17 and 18.
            Character clerkCharacter = new Character(GameForm.clerkManage_[0]);
            Character rivalCharacter1 = new Character(0);
            rivalCharacter1 = new Character(17);
            Character rivalCharacter2 = new Character(0);
            rivalCharacter2 = new Character(18);

            Clerk_1.SetCharacter(clerkCharacter);
            Judge_1.SetCharacter(judgeCharacter1);
            Judge_2.SetCharacter(judgeCharacter2);
            Judge_3.SetCharacter(judgeCharacter3);
            Rival_1.SetCharacter(rivalCharacter1);
            Rival_2.SetCharacter(rivalCharacter2);

            // Fire effects depend on the contest. Id 17 gives all three judges rainbow. Id 23 at
            // level 3 gives rainbow on the outer judges and jumbo on Judge_2. Id 23 at other
            // levels, and any id not listed, clears yellow, red and rainbow.
            if (GameForm.nowConcourId_ == 17)
            {
                Judge_1.fireNowRainbow_ = true;
                Judge_2.fireNowRainbow_ = true;
                Judge_3.fireNowRainbow_ = true;
            }
            else if (GameForm.nowConcourId_ == 23)
            {
                if (GameForm.nowConcourLv_ == 3)
                {
                    Judge_1.fireNowRainbow_ = true;
                    Judge_2.fireNowJumbo_ = true;
                    Judge_3.fireNowRainbow_ = true;
                }
                else
                {
                    Judge_1.fireNowYellow_ = false;
                    Judge_2.fireNowYellow_ = false;
                    Judge_3.fireNowYellow_ = false;
                    Judge_1.fireNowRed_ = false;
                    Judge_2.fireNowRed_ = false;
                    Judge_3.fireNowRed_ = false;
                    Judge_1.fireNowRainbow_ = false;
                    Judge_2.fireNowRainbow_ = false;
                    Judge_3.fireNowRainbow_ = false;
                }
            }
            else if (GameForm.nowConcourId_ == 22)
            {
                // For id 22, only Judge_2 gets an effect, chosen by level: 1 yellow, 2 red, 3
                // rainbow. Any other level sets nothing.
                if (GameForm.nowConcourLv_ == 1)
                {
                    Judge_2.fireNowYellow_ = true;
                }
                if (GameForm.nowConcourLv_ == 2)
                {
                    Judge_2.fireNowRed_ = true;
                }
                if (GameForm.nowConcourLv_ == 3)
                {
                    Judge_2.fireNowRainbow_ = true;
                }
            }
            else
            {
                Judge_1.fireNowYellow_ = false;
                Judge_2.fireNowYellow_ = false;
                Judge_3.fireNowYellow_ = false;
                Judge_1.fireNowRed_ = false;
                Judge_2.fireNowRed_ = false;
                Judge_3.fireNowRed_ = false;
                Judge_1.fireNowRainbow_ = false;
                Judge_2.fireNowRainbow_ = false;
                Judge_3.fireNowRainbow_ = false;
            }

            // Judges stand at 162, 190 and 218, 28 apart, on row 160. Clerk and rivals stand at
            // 27, 51 and 75, 24 apart, on row 167. The direction values further down are 2 for
            // judges and 1 for the others.
            Judge_1.x_ = 162;
            Judge_2.x_ = 190;
            Judge_3.x_ = 218;
            Rival_1.x_ = 75;
            Rival_2.x_ = 51;
            Clerk_1.x_ = 27;
            Judge_1.y_ = 160;
            Judge_2.y_ = 160;
            Judge_3.y_ = 160;
            Clerk_1.y_ = 167;
            Rival_1.y_ = 167;
            Rival_2.y_ = 167;

            Judge_1.state_ = 16;
            Judge_2.state_ = 16;
            Judge_3.state_ = 16;
            Clerk_1.state_ = 16;
            Rival_1.state_ = 16;
            Rival_2.state_ = 16;

            Judge_1.exist_ = true;
            Judge_2.exist_ = true;
            Judge_3.exist_ = true;
            Clerk_1.exist_ = true;
            Rival_1.exist_ = true;
            Rival_2.exist_ = true;

            Judge_1.eatReaction_ = 0;
            Judge_2.eatReaction_ = 0;
            Judge_3.eatReaction_ = 0;
            Clerk_1.eatReaction_ = 0;
            Rival_1.eatReaction_ = 0;
            Rival_2.eatReaction_ = 0;

            Judge_1.direction_ = 2;
            Judge_2.direction_ = 2;
            Judge_3.direction_ = 2;
            Clerk_1.direction_ = 1;
            Rival_1.direction_ = 1;
            Rival_2.direction_ = 1;

            Judge_1.judgeFlag_ = true;
            Judge_2.judgeFlag_ = true;
            Judge_3.judgeFlag_ = true;

            // flagClerk_ is set on the three contestants, and judgeFlag_ on the three judges
            // above.
            Clerk_1.flagClerk_ = true;
            Rival_1.flagClerk_ = true;
            Rival_2.flagClerk_ = true;

            Clerk_1.clapDontSmile_ = false;
            Rival_1.clapDontSmile_ = false;
            Rival_2.clapDontSmile_ = false;

            // All twelve damage flags start false, so no judge begins the contest already marked
            // as hit.
            Judge_1.beated_ = false;
            Judge_2.beated_ = false;
            Judge_3.beated_ = false;

            Judge_1.damaged_rival1_com = false;
            Judge_1.damaged_rival2_com = false;
            Judge_1.damaged_myshop_com = false;
            Judge_1.damaged_org = false;
            Judge_2.damaged_rival1_com = false;
            Judge_2.damaged_rival2_com = false;
            Judge_2.damaged_myshop_com = false;
            Judge_2.damaged_org = false;
            Judge_3.damaged_rival1_com = false;
            Judge_3.damaged_rival2_com = false;
            Judge_3.damaged_myshop_com = false;
            Judge_3.damaged_org = false;

            // Judge HP by level: Judge_2 has the large pool (6000, 6700, 7200) and the outer
            // judges share the smaller one (1700, 1820, 2050). A level outside 1 to 3 leaves hp_
            // as it was.
            if (GameForm.nowConcourLv_ == 1)
            {
                Judge_1.hp_ = 1700;
                Judge_2.hp_ = 6000;
                Judge_3.hp_ = 1700;
            }
            else if (GameForm.nowConcourLv_ == 2)
            {

                Judge_1.hp_ = 1820;
                Judge_2.hp_ = 6700;
                Judge_3.hp_ = 1820;
            }
            else if (GameForm.nowConcourLv_ == 3)
            {

                Judge_1.hp_ = 2050;
                Judge_2.hp_ = 7200;
                Judge_3.hp_ = 2050;
            }

            // The max HP values are taken after the level choice, so they match the HP the contest
            // starts with.
            judge1_maxHp = Judge_1.hp_;
            judge2_maxHp = Judge_2.hp_;
            judge3_maxHp = Judge_3.hp_;


            concourAttackNow_ = false;
            jiglePlayed = false;

            // Each rival's sweets come from the contest tables for this id and level, with the
            // rival number (1 or 2) as the last argument.
            rivalSweets_1 = Concours.GetRivalSweets(GameForm.nowConcourId_, GameForm.nowConcourLv_, 1);
            rivalSweets_2 = Concours.GetRivalSweets(GameForm.nowConcourId_, GameForm.nowConcourLv_, 2);

            // Scans the contest sweets' materials and stops at the first one with genre_ 3, using
            // its draw ID as okashiKind_. If none has genre 3, okashiKind_ is left unchanged.
            for (int m = 0; m < GameForm.concour_sweets.haveMaterial_.Size(); m++)
            {
                if (((Material)GameForm.concour_sweets.haveMaterial_.ElementAt(m)).genre_ == 3)
                {
                    GameForm.concour_sweets.okashiKind_ = Shelf.GetShelfMaterialDrawID(((Material)GameForm.concour_sweets.haveMaterial_.ElementAt(m)).id_);
                    break;
                }
            }

            // The three original and three complete points are computed from the already scaled
            // samplingSweets_. They must come after the multiplications above.
            orgPoint_A = Concours.CulcConcourOriginal_A(GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
            orgPoint_B = Concours.CulcConcourOriginal_B(GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
            orgPoint_C = Concours.CulcConcourOriginal_C(GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);

            comPoint_A = Concours.CulcConcourComplete_A(GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
            comPoint_B = Concours.CulcConcourComplete_B(GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
            comPoint_C = Concours.CulcConcourComplete_C(GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);


            // At most one of these ifs fires, because each checks a different contest id. Ids 2 to
            // 4 double one complete point and ids 5 to 7 double one original point.
            if (GameForm.nowConcourId_ == 4)
            {
                comPoint_A = comPoint_A * 2;
            }
            if (GameForm.nowConcourId_ == 3)
            {
                comPoint_B = comPoint_B * 2;
            }
            if (GameForm.nowConcourId_ == 2)
            {
                comPoint_C = comPoint_C * 2;
            }
            if (GameForm.nowConcourId_ == 7)
            {
                orgPoint_C = orgPoint_C * 2;
            }
            if (GameForm.nowConcourId_ == 6)
            {
                orgPoint_A = orgPoint_A * 2;
            }
            if (GameForm.nowConcourId_ == 5)
            {
                orgPoint_B = orgPoint_B * 2;
            }


            //カロリー超え

            caloryOver_ = false;
            // The calorie multiplier drops as calory_over_amount rises: 1 gives 0.8, 2 gives 0.6,
            // 3 gives 0.4, 4 gives 0.3 and 5 gives 0.2. Any other amount keeps 1.0 and leaves
            // caloryOver_ false.
            double caloryOverMag = 1.0;
            if (samplingSweets_.calory_over_amount == 5)
            {
                caloryOverMag = 0.2;
                caloryOver_ = true;
            }
            else if (samplingSweets_.calory_over_amount == 4)
            {
                caloryOverMag = 0.3;
                caloryOver_ = true;
            }
            else if (samplingSweets_.calory_over_amount == 3)
            {
                caloryOverMag = 0.4;
                caloryOver_ = true;
            }
            else if (samplingSweets_.calory_over_amount == 2)
            {
                caloryOverMag = 0.6;
                caloryOver_ = true;
            }
            else if (samplingSweets_.calory_over_amount == 1)
            {
                caloryOverMag = 0.8;
                caloryOver_ = true;
            }

            // The calorie multiplier hits all six points, truncating each one. For example,
            // orgPoint_A 250 at amount 2 gives 150.
            orgPoint_A = (int)(orgPoint_A * caloryOverMag);
            orgPoint_B = (int)(orgPoint_B * caloryOverMag);
            orgPoint_C = (int)(orgPoint_C * caloryOverMag);

            comPoint_A = (int)(comPoint_A * caloryOverMag);
            comPoint_B = (int)(comPoint_B * caloryOverMag);
            comPoint_C = (int)(comPoint_C * caloryOverMag);

            // The order penalty applies only when haveOrder_ is positive. It touches only the
            // three original points.
            if (samplingSweets_.haveOrder_ > 0)
            {


                double orderMag = 1.0;

                // Level 1 uses the GAUGE_MAG_BONUS_LOW constant. Levels 2 to 4 step down 0.8, 0.6,
                // 0.4, and 5 or more gives 0.2.
                if (samplingSweets_.haveOrder_ == 1)
                {
                    orderMag = GAUGE_MAG_BONUS_LOW;
                }
                else if (samplingSweets_.haveOrder_ == 2)
                {
                    orderMag = 0.8;
                }
                else if (samplingSweets_.haveOrder_ == 3)
                {
                    orderMag = 0.6;
                }
                else if (samplingSweets_.haveOrder_ == 4)
                {
                    orderMag = 0.4;
                }
                else if (samplingSweets_.haveOrder_ >= 5)
                {
                    orderMag = 0.2;
                }

                // This stacks on the calorie cut. For example, 250 becomes 150 after 0.6 for
                // calories and then 90 after 0.6 for order level 3.
                orgPoint_A = (int)(orgPoint_A * orderMag);
                orgPoint_B = (int)(orgPoint_B * orderMag);
                orgPoint_C = (int)(orgPoint_C * orderMag);

            }


            // Each rival's damage comment is one of three fixed strings picked by
            // AppData.Random(3). A result outside 0 to 2 keeps the previous string.
            switch (AppData.Random(3))
            {
                case 0:
                    rivalDamage_comment_1 = "なかなかやりますね";
                    break;
                case 1:
                    rivalDamage_comment_1 = "やられた!!的なおいしさ";
                    break;
                case 2:
                    rivalDamage_comment_1 = "こんなはずでは…!!";
                    break;
                default:

                    break;
            }
            switch (AppData.Random(3))
            {
                case 0:
                    rivalDamage_comment_2 = "凄まじい菓子ｴﾈﾙｷﾞｰ";
                    break;
                case 1:
                    rivalDamage_comment_2 = "うぐっ…おいしい!!";
                    break;
                case 2:
                    rivalDamage_comment_2 = "この味は弱点だーー!!";
                    break;
                default:

                    break;
            }


            // The three calorie comments are drawn independently, and only when caloryOver_ is
            // set. Otherwise the static fields keep what they held before.
            if (caloryOver_)
            {
                switch (AppData.Random(3))
                {
                    case 0:
                        coloryOver_comment_1 = "おいしいが…ｶﾛﾘｰが高いなぁ";
                        break;
                    case 1:
                        coloryOver_comment_1 = "ちょっとｶﾛﾘｰが気になります…";
                        break;
                    case 2:
                        coloryOver_comment_1 = "うまいけど、ｶﾛﾘｰがなぁ…";
                        break;
                    default:

                        break;
                }
            }
            if (caloryOver_)
            {
                switch (AppData.Random(3))
                {
                    case 0:
                        coloryOver_comment_2 = "おいしいが…ｶﾛﾘｰが高いなぁ";
                        break;
                    case 1:
                        coloryOver_comment_2 = "ちょっとｶﾛﾘｰが気になります…";
                        break;
                    case 2:
                        coloryOver_comment_2 = "うまいけど、ｶﾛﾘｰがなぁ…";
                        break;
                    default:

                        break;
                }
            }
            if (caloryOver_)
            {
                switch (AppData.Random(3))
                {
                    case 0:
                        coloryOver_comment_3 = "おいしいが…ｶﾛﾘｰが高いなぁ";
                        break;
                    case 1:
                        coloryOver_comment_3 = "ちょっとｶﾛﾘｰが気になります…";
                        break;
                    case 2:
                        coloryOver_comment_3 = "うまいけど、ｶﾛﾘｰがなぁ…";
                        break;
                    default:

                        break;
                }
            }






            // The player's total is the sum of all six points after every multiplier and penalty.
            sum_my_shop = orgPoint_A + orgPoint_B + orgPoint_C + comPoint_A + comPoint_B + comPoint_C;
            int[] rivalPoint_ary = new int[6];
            // SetRivalPoint returns six values: indices 0 to 2 are the original a, b, c and 3 to 5
            // the complete a, b, c. The array is reused for rival 2 below.
            rivalPoint_ary = Concours.SetRivalPoint(GameForm.nowConcourId_, GameForm.nowConcourLv_, 1);

            rival_1_org_a = rivalPoint_ary[0];
            rival_1_org_b = rivalPoint_ary[1];
            rival_1_org_c = rivalPoint_ary[2];
            rival_1_com_a = rivalPoint_ary[3];
            rival_1_com_b = rivalPoint_ary[4];
            rival_1_com_c = rivalPoint_ary[5];
            rival_1_org_sum = rival_1_org_a + rival_1_org_b + rival_1_org_c;
            rival_1_com_sum = rival_1_com_a + rival_1_com_b + rival_1_com_c;
            sum_rival_1 = rival_1_org_sum + rival_1_com_sum;


            rivalPoint_ary = Concours.SetRivalPoint(GameForm.nowConcourId_, GameForm.nowConcourLv_, 2);

            rival_2_org_a = rivalPoint_ary[0];
            rival_2_org_b = rivalPoint_ary[1];
            rival_2_org_c = rivalPoint_ary[2];
            rival_2_com_a = rivalPoint_ary[3];
            rival_2_com_b = rivalPoint_ary[4];
            rival_2_com_c = rivalPoint_ary[5];
            rival_2_org_sum = rival_2_org_a + rival_2_org_b + rival_2_org_c;
            rival_2_com_sum = rival_2_com_a + rival_2_com_b + rival_2_com_c;
            sum_rival_2 = rival_2_org_sum + rival_2_com_sum;

            // The winner codes are 3 for the player, 1 for rival 1 and 2 for rival 2. A challenger
            // takes the lead only with a strictly higher score, so ties go to the player, then to
            // rival 1. For example, 500, 500 and 520 gives winner 2.
            int winner = 3;
            int winnerScore = sum_my_shop;

            if (winnerScore < sum_rival_1)
            {
                winner = 1;
                winnerScore = sum_rival_1;
            }
            if (winnerScore < sum_rival_2)
            {
                winner = 2;
                winnerScore = sum_rival_2;
            }


            winnerIs_ = winner;
            // When GameForm.winConcourForce_ is set, the player wins whatever the scores are.
            if (GameForm.winConcourForce_)
            {
                winnerIs_ = 3;
            }

            // The contestants who did not win get clapDontSmile_. Everyone starts false from the
            // reset above.
            switch (winnerIs_)
            {
                case 3:
                    Rival_1.clapDontSmile_ = true;
                    Rival_2.clapDontSmile_ = true;
                    break;
                case 1:
                    Clerk_1.clapDontSmile_ = true;
                    Rival_2.clapDontSmile_ = true;
                    break;
                case 2:
                    Rival_1.clapDontSmile_ = true;
                    Clerk_1.clapDontSmile_ = true;
                    break;
                case 4:
                    Clerk_1.clapDontSmile_ = true;
                    Rival_1.clapDontSmile_ = true;
                    Rival_2.clapDontSmile_ = true;
                    break;
            }

            // Starts targetCount at 1, turns on the speech bubbles for judges 1 and 3, and resets
            // the contest smoke before the form is returned.
            targetCount = 1;


            drawFukidashiJudge1_ = true;
            drawFukidashiJudge3_ = true;

            InitSmokeConcAll();

            return subForm;
        }

        /// <summary>
        /// Builds the type_ 26 talk form. Like the sampling forms, it hands the whole unsplit text
        /// to the layout and clears selectHumanIsClerk_.
        /// </summary>
        public static SubForm MakeTalkAndClerkForm(string text)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 26;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText(text);

            selectHumanIsClerk_ = false;
            return subForm;
        }

        /// <summary>
        /// Builds the customer data form (type_ 32). It has no text; the static
        /// nowAvailCustomerList_ is refreshed from GameForm when the form is built.
        /// </summary>
        public static SubForm MakeCustomerDataForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 32;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);

            // The list is fetched once here, so customers that become available later appear only
            // when the form is built again.
            nowAvailCustomerList_ = GameForm.GetAvailableCustomerList();
            return subForm;
        }

        /// <summary>
        /// Builds the ranking invitation form with an empty text layout, then runs SortShowItem so
        /// the shared item order is ready before the form is returned.
        /// </summary>
        public static SubForm MakeShopRankingInvitationForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = SubForm.TYPE_SHOP_RANKING_INVITATION;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textIdx_ = 0;
            subForm.textLay_ = new TextLayout();
            subForm.textLay_.SetSize(172, 60);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            SortShowItem();
            return subForm;
        }
    }
}
