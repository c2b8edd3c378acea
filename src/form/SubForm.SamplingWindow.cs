/*
 * Draws one frame of the 試食会 tasting window, with every stage keyed to the frame_ counter, so
 * repeated calls with a rising frame_ play a timed sequence. Six tasters, Sam_1 to Sam_6, take
 * turns 21 frames apart, starting at frames 18, 39, 60, 81, 102 and 123. On each turn the taster's
 * sweet lifts off its plate and vanishes. Its gauge then fills toward gauge1_end to gauge6_end, a
 * score pop-up bounces above the taster, and a speech line is chosen from the score or from
 * caloryOver_. After the sixth turn the six scores are summed into a grade, which can unlock a
 * clerk, queue tutorial delays and record a new best. Besides drawing, the method changes
 * apdat_.save_.ints, GameForm.flag_list and delay_time_list, drawRankNewRecord_ and the touch
 * registration at the end.
 */
using System.Linq;
using UnityEngine;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        // 試食会
        private void DrawSamplingWindow(bririlin.unity.ui.Graphics g)
        {    
            apdat_.DrawWindow(g, 220, 180, 10, "試食会");
            apdat_.DrawBox(g, 18, 63, 220, 213);
            // A fresh Sweets is filled from samplingSweets_, so the okashiKind_ assignment on the
            // next line changes only this separate display object, not samplingSweets_ itself.
            data.Sweets displaySweetsData = new data.Sweets();
            samplingSweets_.CopySweets(displaySweetsData);
            // The plate sprite comes from the material at index 1 of haveMaterial_, mapped through
            // Shelf.GetShelfMaterialDrawID. ElementAt throws when the copied sweets holds fewer
            // than two materials, so this window needs at least two.
            displaySweetsData.okashiKind_=data.Shelf.GetShelfMaterialDrawID(((data.Material)displaySweetsData.haveMaterial_.ElementAt(1)).id_);
    
            main.AppData.resCom_.DrawSeb(g, 27f, 69f, 126, 0);
    
            // White panel behind the row labels and gauges. The outline starts one pixel lower
            // than the fill and is one pixel shorter, so both bottom edges meet at y 209 (142 + 67
            // and 143 + 66).
            g.SetColor(255, 255, 255);
            g.FillRect(46f, 142f, 147f, 67f);
            g.SetColor(180, 222, 254);
            g.DrawRect(46f, 143f, 147f, 66f);
            g.SetColor(0x36, 0x81, 0xf4);
            // The labels sit at y 151, 171 and 191, matching the gauge rows at 151, 172 and 193
            // used below. Gauges 1 and 2 therefore share the 子供 row, 3 and 4 the 大人 row, and 5 and
            // 6 the 年配 row.
            g.DrawString(LF("8"), "子供", 54f, 151f);
            g.DrawString(LF("8"), "大人", 54f, 171f);
            g.DrawString(LF("8"), "年配", 54f, 191f);
            // Each taster is drawn at its own stored position and animation frame. The same x_
            // values later place the score pop-ups and the speech balloons above each taster.
            Sam_1.Draw(g, (int)Sam_1.x_, (int)Sam_1.y_, Sam_1.frame_);
            Sam_2.Draw(g, (int)Sam_2.x_, (int)Sam_2.y_, Sam_2.frame_);
            Sam_3.Draw(g, (int)Sam_3.x_, (int)Sam_3.y_, Sam_3.frame_);
            Sam_4.Draw(g, (int)Sam_4.x_, (int)Sam_4.y_, Sam_4.frame_);
            Sam_5.Draw(g, (int)Sam_5.x_, (int)Sam_5.y_, Sam_5.frame_);
            Sam_6.Draw(g, (int)Sam_6.x_, (int)Sam_6.y_, Sam_6.frame_);
    
            // The clip limits the next sprite to an 11-pixel-high strip starting at y 109.
            // ClearClip must follow, or every later draw in this frame would be cut to that strip.
            g.SetClip(32f, 109f, 248f, 11f);
            main.AppData.resCom_.DrawSeb(g, 34f, 109f, 132, 1);
            g.ClearClip();
    
            // Six plate slots 28 pixels apart. After the -8 shift they sit at x = 42, 70, 98, 126,
            // 154 and 182, and after the -20 shift all sit at y = 85. The output and plate
            // coordinates start identical, and only the output ones are nudged below.
            int shift = -8;
            int outputX0 = 50 + shift;
            int outputX1 = 78 + shift;
            int outputX2 = 106 + shift;
            int outputX3 = 134 + shift;
            int outputX4 = 162 + shift;
            int outputX5 = 190 + shift;
            int shift1 = -20;
            int outputY10 = 105 + shift1;
            int outputY11 = 105 + shift1;
            int outputY12 = 105 + shift1;
            int outputY13 = 105 + shift1;
            int outputY14 = 105 + shift1;
            int outputY15 = 105 + shift1;
            int shift2 = -8;
            int plateX0 = 50 + shift2;
            int plateX1 = 78 + shift2;
            int plateX2 = 106 + shift2;
            int plateX3 = 134 + shift2;
            int plateX4 = 162 + shift2;
            int plateX5 = 190 + shift2;
            int shift3 = -20;
            int plateY0 = 105 + shift3;
            int plateY1 = 105 + shift3;
            int plateY2 = 105 + shift3;
            int plateY3 = 105 + shift3;
            int plateY4 = 105 + shift3;
            int plateY5 = 105 + shift3;
            // In the ten frames before each turn (frames 8 to 17 for taster 1, then every 21
            // frames), the sweet is offset by +1 in x and -2 in y to show it being lifted. The
            // offset is fixed over those frames; it does not grow.
            if (frame_ >= 8 && frame_ < 18)
            {
                outputX0+=1;
                outputY10-=2;
            }
            if (frame_ >= 29 && frame_ < 39)
            {
                outputX1+=1;
                outputY11-=2;
            }
            if (frame_ >= 50 && frame_ < 60)
            {
                outputX2+=1;
                outputY12-=2;
            }
            if (frame_ >= 71 && frame_ < 81)
            {
                outputX3+=1;
                outputY13-=2;
            }
            if (frame_ >= 92 && frame_ < 102)
            {
                outputX4+=1;
                outputY14-=2;
            }
            if (frame_ >= 113 && frame_ < 123)
            {
                outputX5+=1;
                outputY15-=2;
            }
    
    
            // Each plate is drawn 2 left of and 22 below its slot. The sweet on it is drawn only
            // until that taster's turn begins at frame 18, 39, 60, 81, 102 or 123, so from that
            // frame on the plate shows empty.
            main.AppData.resCom_.DrawSeb(g, plateX0 - 2, plateY0 + 22, 95, 0);
            if (frame_ < 18)
            {
                main.AppData.resBox_.DrawSeb(g, outputX0, outputY10 + 20, 0, displaySweetsData.okashiKind_);
            }
            main.AppData.resCom_.DrawSeb(g, plateX1 - 2, plateY1 + 22, 95, 0);
            if (frame_ < 39)
            {
                main.AppData.resBox_.DrawSeb(g, outputX1, outputY11 + 20, 0, displaySweetsData.okashiKind_);
            }
            main.AppData.resCom_.DrawSeb(g, plateX2 - 2, plateY2 + 22, 95, 0);
            if (frame_ < 60)
            {
                main.AppData.resBox_.DrawSeb(g, outputX2, outputY12 + 20, 0, displaySweetsData.okashiKind_);
            }
            main.AppData.resCom_.DrawSeb(g, plateX3 - 2, plateY3 + 22, 95, 0);
            if (frame_ < 81)
            {
                main.AppData.resBox_.DrawSeb(g, outputX3, outputY13 + 20, 0, displaySweetsData.okashiKind_);
            }
            main.AppData.resCom_.DrawSeb(g, plateX4 - 2, plateY4 + 22, 95, 0);
            if (frame_ < 102)
            {
                main.AppData.resBox_.DrawSeb(g, outputX4, outputY14 + 20, 0, displaySweetsData.okashiKind_);
            }
            main.AppData.resCom_.DrawSeb(g, plateX5 - 2, plateY5 + 22, 95, 0);
            if (frame_ < 123)
            {
                main.AppData.resBox_.DrawSeb(g, outputX5, outputY15 + 20, 0, displaySweetsData.okashiKind_);
            }
    
            // Two tinted column backgrounds for the gauges, at x 100 and 157, each 59 pixels tall
            // to span all three rows.
            g.SetColor(210, 243, 255);
            g.FillRect(100f, 147f, 32f, 59f);
            g.SetColor(255, 219, 225);
            g.FillRect(157f, 147f, 32f, 59f);
            // Gauge n belongs to taster Sam_n. Odd-numbered gauges form the left column at x 102
            // and even-numbered ones the right column at x 159.
            int gaugeX1 = 102;
            int gaugeX2 = 159;
            int gaugeX3 = 102;
            int gaugeX4 = 159;
            int gaugeX5 = 102;
            int gaugeX6 = 159;
            int gaugeY1 = 151;
            int gaugeY2 = 151;
            int gaugeY3 = 172;
            int gaugeY4 = 172;
            int gaugeY5 = 193;
            int gaugeY6 = 193;
            // Per-frame fill step, computed with integer division; for gauge1_end = 75 the step is
            // 12, and for 50 it is 8.
            int sa1 = gauge1_end / 6;
            int sa2 = gauge2_end / 6;
            int sa3 = gauge3_end / 6;
            int sa4 = gauge4_end / 6;
            int sa5 = gauge5_end / 6;
            int sa6 = gauge6_end / 6;
            int diff1 = 0;
            int diff2 = 0;
            int diff3 = 0;
            int diff4 = 0;
            int diff5 = 0;
            int diff6 = 0;
    
            // Start frames of the six turns, 21 apart. The same values gate the gauge fill, score
            // numbers, pop-ups and speech lines below.
            int x1 = 18;
            int x2 = 39;
            int x3 = 60;
            int x4 = 81;
            int x5 = 102;
            int x6 = 123;
            // Before its turn a gauge shows 0. From frame x to x + 6 it grows by sa per frame, and
            // after that it is set to the exact end value. With gauge1_end = 75, frames 18 to 24
            // give 0, 12, 24, 36, 48, 60 and 72, and frame 25 gives 75, which makes up for the
            // truncated step.
            if (frame_ >= x1 && frame_ <= x1 + 6)
            {
                diff1 = sa1 * (frame_ - x1);
            }
            else if (frame_ > x1 + 6)
            {
                diff1 = gauge1_end;
            }
            if (frame_ >= x2 && frame_ <= x2 + 6)
            {
                diff2 = sa2 * (frame_ - x2);
            }
            else if (frame_ > x2 + 6)
            {
                diff2 = gauge2_end;
            }
            if (frame_ >= x3 && frame_ <= x3 + 6)
            {
                diff3 = sa3 * (frame_ - x3);
            }
            else if (frame_ > x3 + 6)
            {
                diff3 = gauge3_end;
            }
            if (frame_ >= x4 && frame_ <= x4 + 6)
            {
                diff4 = sa4 * (frame_ - x4);
            }
            else if (frame_ > x4 + 6)
            {
                diff4 = gauge4_end;
            }
            if (frame_ >= x5 && frame_ <= x5 + 6)
            {
                diff5 = sa5 * (frame_ - x5);
            }
            else if (frame_ > x5 + 6)
            {
                diff5 = gauge5_end;
            }
            if (frame_ >= x6 && frame_ <= x6 + 6)
            {
                diff6 = sa6 * (frame_ - x6);
            }
            else if (frame_ > x6 + 6)
            {
                diff6 = gauge6_end;
            }
            // All six gauges are drawn every frame with their current fill, which is 0 until the
            // gauge's turn starts.
            GameForm.DrawPopGauge(g, gaugeX1, gaugeY1, diff1);
            GameForm.DrawPopGauge(g, gaugeX2, gaugeY2, diff2);
            GameForm.DrawPopGauge(g, gaugeX3, gaugeY3, diff3);
            GameForm.DrawPopGauge(g, gaugeX4, gaugeY4, diff4);
            GameForm.DrawPopGauge(g, gaugeX5, gaugeY5, diff5);
            GameForm.DrawPopGauge(g, gaugeX6, gaugeY6, diff6);
            int posX = 14;
            int posY = 8;
            // The final score number appears beside each gauge from the first frame of its turn
            // and stays there, even while the gauge is still filling toward it.
            if (frame_ >= x1)
            {
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge1_end, gaugeX1 + posX, gaugeY1 + posY, 2);
            }
            if (frame_ >= x2)
            {
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge2_end, gaugeX2 + posX, gaugeY2 + posY, 2);
            }
            if (frame_ >= x3)
            {
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge3_end, gaugeX3 + posX, gaugeY3 + posY, 2);
            }
            if (frame_ >= x4)
            {
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge4_end, gaugeX4 + posX, gaugeY4 + posY, 2);
            }
            if (frame_ >= x5)
            {
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge5_end, gaugeX5 + posX, gaugeY5 + posY, 2);
            }
            if (frame_ >= x6)
            {
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge6_end, gaugeX6 + posX, gaugeY6 + posY, 2);
            }
            // Each taster's character is looked up in GameForm.charas_ by Sam_n.id_, and its head
            // is drawn 14 left of and 24 below the matching gauge. An id beyond the end of charas_
            // makes ElementAt throw.
            int charaId = 0;
            data.Character chara = new data.Character(0);
            int xx = -14;
            int yy = 24;
            charaId=Sam_1.id_;
            chara=(data.Character)GameForm.charas_.ElementAt(charaId);
            chara.DrawHead(g, gaugeX1 + xx, gaugeY1 + yy, 2, false, 0);
            charaId=Sam_2.id_;
            chara=(data.Character)GameForm.charas_.ElementAt(charaId);
            chara.DrawHead(g, gaugeX2 + xx, gaugeY2 + yy, 2, false, 0);
            charaId=Sam_3.id_;
            chara=(data.Character)GameForm.charas_.ElementAt(charaId);
            chara.DrawHead(g, gaugeX3 + xx, gaugeY3 + yy, 2, false, 0);
            charaId=Sam_4.id_;
            chara=(data.Character)GameForm.charas_.ElementAt(charaId);
            chara.DrawHead(g, gaugeX4 + xx, gaugeY4 + yy, 2, false, 0);
            charaId=Sam_5.id_;
            chara=(data.Character)GameForm.charas_.ElementAt(charaId);
            chara.DrawHead(g, gaugeX5 + xx, gaugeY5 + yy, 2, false, 0);
            charaId=Sam_6.id_;
            chara=(data.Character)GameForm.charas_.ElementAt(charaId);
            chara.DrawHead(g, gaugeX6 + xx, gaugeY6 + yy, 2, false, 0);
            // Score pop-up for taster 1. Its y is 80 on the first frame of the turn, then 78, 77
            // and 76, and it settles at 75 from the fifth frame on, which gives a small bounce.
            // The frame tests are exclusive, so at most one increment applies per frame.
            int ry1 = 75;
            if (frame_ == x1 + 0)
            {
                ry1 += 5;
            }
            if (frame_ == x1 + 1)
            {
                ry1 += 3;
            }
            if (frame_ == x1 + 2)
            {
                ry1 += 2;
            }
            if (frame_ == x1 + 3)
            {
                ry1 += 1;
            }
            // The pop-up backdrop and score stay up for 23 frames, x1 to x1 + 22 inclusive. That
            // is two frames longer than the speech window below.
            if (frame_ >= x1 && frame_ <= x1 + 22)
            {
                main.AppData.resCom_.DrawSeb(g, (int)Sam_1.x_ - 14, ry1 - 2, 124);
                // Same DrawNumImage arguments as the gauge label, placed 12 pixels right of the
                // pop-up backdrop's x.
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge1_end, (int)Sam_1.x_ - 2, ry1, 2);
            }
            // Taster 2 uses the same bounce and 23-frame display as taster 1, shifted by 21
            // frames; tasters 3 to 6 repeat the pattern.
            int ry2 = 75;
            if (frame_ == x2 + 0)
            {
                ry2 += 5;
            }
            if (frame_ == x2 + 1)
            {
                ry2 += 3;
            }
            if (frame_ == x2 + 2)
            {
                ry2 += 2;
            }
            if (frame_ == x2 + 3)
            {
                ry2 += 1;
            }
            if (frame_ >= x2 && frame_ <= x2 + 22)
            {
                main.AppData.resCom_.DrawSeb(g, (int)Sam_2.x_ - 14, ry2 - 2, 124);
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge2_end, (int)Sam_2.x_ - 2, ry2, 2);
            }
            int ry3 = 75;
            if (frame_ == x3 + 0)
            {
                ry3 += 5;
            }
            if (frame_ == x3 + 1)
            {
                ry3 += 3;
            }
            if (frame_ == x3 + 2)
            {
                ry3 += 2;
            }
            if (frame_ == x3 + 3)
            {
                ry3 += 1;
            }
            if (frame_ >= x3 && frame_ <= x3 + 22)
            {
                main.AppData.resCom_.DrawSeb(g, (int)Sam_3.x_ - 14, ry3 - 2, 124);
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge3_end, (int)Sam_3.x_ - 2, ry3, 2);
            }
            int ry4 = 75;
            if (frame_ == x4 + 0)
            {
                ry4 += 5;
            }
            if (frame_ == x4 + 1)
            {
                ry4 += 3;
            }
            if (frame_ == x4 + 2)
            {
                ry4 += 2;
            }
            if (frame_ == x4 + 3)
            {
                ry4 += 1;
            }
            if (frame_ >= x4 && frame_ <= x4 + 22)
            {
                main.AppData.resCom_.DrawSeb(g, (int)Sam_4.x_ - 14, ry4 - 2, 124);
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge4_end, (int)Sam_4.x_ - 2, ry4, 2);
            }
            int ry5 = 75;
            if (frame_ == x5 + 0)
            {
                ry5 += 5;
            }
            if (frame_ == x5 + 1)
            {
                ry5 += 3;
            }
            if (frame_ == x5 + 2)
            {
                ry5 += 2;
            }
            if (frame_ == x5 + 3)
            {
                ry5 += 1;
            }
            if (frame_ >= x5 && frame_ <= x5 + 22)
            {
                main.AppData.resCom_.DrawSeb(g, (int)Sam_5.x_ - 14, ry5 - 2, 124);
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge5_end, (int)Sam_5.x_ - 2, ry5, 2);
            }
            int ry6 = 75;
            if (frame_ == x6 + 0)
            {
                ry6 += 5;
            }
            if (frame_ == x6 + 1)
            {
                ry6 += 3;
            }
            if (frame_ == x6 + 2)
            {
                ry6 += 2;
            }
            if (frame_ == x6 + 3)
            {
                ry6 += 1;
            }
            if (frame_ >= x6 && frame_ <= x6 + 22)
            {
                main.AppData.resCom_.DrawSeb(g, (int)Sam_6.x_ - 14, ry6 - 2, 124);
                main.AppData.GetInstance().DrawNumImage(g, 58, gauge6_end, (int)Sam_6.x_ - 2, ry6, 2);
            }
            g.SetColor(55, 55, 55);
            // Speech panel backdrop, drawn every frame. Frame 1 of the same set 125 is drawn later
            // at a taster's x while that taster speaks.
            main.AppData.resCom_.DrawSeb(g, 36f, 122f, 125, 0);
    
            // Starts empty and stays empty on frames outside every speech window. That covers
            // frames 0 to 17 and frames 144 to 173, after the last window ends and before the
            // closing line.
            string comment = string.Empty;
            // Horizontal offset from a taster's x_ at which the speech balloon sprite is drawn.
            int yakiResY = -6;
            
            // Taster 1 speaks on frames x1 to x1 + 20, which is 21 frames, ending exactly where
            // taster 2's window starts, so only one taster speaks per frame. The line comes from
            // descending thresholds on gauge1_end: 90, 75, 60, 45, 30 and 0. A score of 62 picks
            // the 60 tier, and a negative score matches none and leaves the comment empty.
            if (frame_ >= x1 && frame_ < x1 + 10 + 1 + 10)
            {
                if (gauge1_end >= 90)
                {
                    comment = "人生観が変わりました";
                }
                else if (gauge1_end >= 75)
                {
                    comment = "ちょー満足です!!";
                }
                else if (gauge1_end >= 60)
                {
                    comment = "校長先生に教えます!!";
                }
                else if (gauge1_end >= 45)
                {
                    comment = "学級新聞に載せます";
                }
                else if (gauge1_end >= 30)
                {
                    comment = "僕は好きですよ";
                }
                else if (gauge1_end >= 0)
                {
                    comment = "まぁ、いいかも";
                }
                if (frame_ <= x1 + 20)
                {
                    // Balloon drawn 6 left of the speaking taster's x, at y 118.
                    main.AppData.resCom_.DrawSeb(g, (int)Sam_1.x_ + yakiResY, 118f, 125, 1);
                }
                // When caloryOver_ is set, the taste line is replaced by a remark prefixed with
                // the <co=ff0000> tag, chosen by caloryOver_1 from 0 to 4. Any other value keeps
                // the taste line. All six tasters share this remark table, each with its own index
                // field.
                if (caloryOver_)
                {
                    if (caloryOver_1 == 0)
                    {
                        comment = "<co=ff0000>おいしいんだけど…";
                    }
                    else if (caloryOver_1 == 1)
                    {
                        comment = "<co=ff0000>太っちゃう…";
                    }
                    else if (caloryOver_1 == 2)
                    {
                        comment = "<co=ff0000>濃厚すぎるかも…";
                    }
                    else if (caloryOver_1 == 3)
                    {
                        comment = "<co=ff0000>体に悪そうですね…";
                    }
                    else if (caloryOver_1 == 4)
                    {
                        comment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
                    }
                }
            }
            // Taster 2 follows the same window length and thresholds, with its own phrases and
            // caloryOver_2.
            if (frame_ >= x2 && frame_ < x2 + 10 + 1 + 10)
            {
                if (gauge2_end >= 90)
                {
                    comment = "お店にダッシュします";
                }
                else if (gauge2_end >= 75)
                {
                    comment = "度肝が抜かれました";
                }
                else if (gauge2_end >= 60)
                {
                    comment = "ほっぺ落ちちゃった";
                }
                else if (gauge2_end >= 45)
                {
                    comment = "感動しかけました";
                }
                else if (gauge2_end >= 30)
                {
                    comment = "よい出来だと思います";
                }
                else if (gauge2_end >= 0)
                {
                    comment = "そこそこかな…";
                }
                if (frame_ <= x2 + 20)
                {
                    main.AppData.resCom_.DrawSeb(g, (int)Sam_2.x_ + yakiResY, 118f, 125, 1);
                }
                if (caloryOver_)
                {
                    if (caloryOver_2 == 0)
                    {
                        comment = "<co=ff0000>おいしいんだけど…";
                    }
                    else if (caloryOver_2 == 1)
                    {
                        comment = "<co=ff0000>太っちゃう…";
                    }
                    else if (caloryOver_2 == 2)
                    {
                        comment = "<co=ff0000>濃厚すぎるかも…";
                    }
                    else if (caloryOver_2 == 3)
                    {
                        comment = "<co=ff0000>体に悪そうですね…";
                    }
                    else if (caloryOver_2 == 4)
                    {
                        comment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
                    }
                }
            }
            // Taster 3 speaks on frames 60 to 80, with the same score tiers and caloryOver_3
            // override.
            if (frame_ >= x3 && frame_ < x3 + 10 + 1 + 10)
            {
                if (gauge3_end >= 90)
                {
                    comment = "まるで味のコンビニだ";
                }
                else if (gauge3_end >= 75)
                {
                    comment = "う、うますぎるー!!";
                }
                else if (gauge3_end >= 60)
                {
                    comment = "た、たまらんばい!!";
                }
                else if (gauge3_end >= 45)
                {
                    comment = "おかわり!!";
                }
                else if (gauge3_end >= 30)
                {
                    comment = "まあまあですね";
                }
                else if (gauge3_end >= 0)
                {
                    comment = "見た目は悪くない";
                }
                if (frame_ <= x3 + 20)
                {
                    main.AppData.resCom_.DrawSeb(g, (int)Sam_3.x_ + yakiResY, 118f, 125, 1);
                }
                if (caloryOver_)
                {
                    if (caloryOver_3 == 0)
                    {
                        comment = "<co=ff0000>おいしいんだけど…";
                    }
                    else if (caloryOver_3 == 1)
                    {
                        comment = "<co=ff0000>太っちゃう…";
                    }
                    else if (caloryOver_3 == 2)
                    {
                        comment = "<co=ff0000>濃厚すぎるかも…";
                    }
                    else if (caloryOver_3 == 3)
                    {
                        comment = "<co=ff0000>体に悪そうですね…";
                    }
                    else if (caloryOver_3 == 4)
                    {
                        comment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
                    }
                }
            }
            // Taster 4 speaks on frames 81 to 101, with the same score tiers and caloryOver_4
            // override.
            if (frame_ >= x4 && frame_ < x4 + 10 + 1 + 10)
            {
                if (gauge4_end >= 90)
                {
                    comment = "ずっと食べてたい…";
                }
                else if (gauge4_end >= 75)
                {
                    comment = "感動で震えました";
                }
                else if (gauge4_end >= 60)
                {
                    comment = "ﾃﾝｼｮﾝ上がりました";
                }
                else if (gauge4_end >= 45)
                {
                    comment = "もっと食べたい";
                }
                else if (gauge4_end >= 30)
                {
                    comment = "食べやすいかも";
                }
                else if (gauge4_end >= 0)
                {
                    comment = "そうでもないですね";
                }
                if (frame_ <= x4 + 20)
                {
                    main.AppData.resCom_.DrawSeb(g, (int)Sam_4.x_ + yakiResY, 118f, 125, 1);
                }
                if (caloryOver_)
                {
                    if (caloryOver_4 == 0)
                    {
                        comment = "<co=ff0000>おいしいんだけど…";
                    }
                    else if (caloryOver_4 == 1)
                    {
                        comment = "<co=ff0000>太っちゃう…";
                    }
                    else if (caloryOver_4 == 2)
                    {
                        comment = "<co=ff0000>濃厚すぎるかも…";
                    }
                    else if (caloryOver_4 == 3)
                    {
                        comment = "<co=ff0000>体に悪そうですね…";
                    }
                    else if (caloryOver_4 == 4)
                    {
                        comment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
                    }
                }
            }
            // Taster 5 speaks on frames 102 to 122. Its lowest tier is written as a nested if
            // inside else, which still selects only for scores from 0 to 29.
            if (frame_ >= x5 && frame_ < x5 + 10 + 1 + 10)
            {
                if (gauge5_end >= 90)
                {
                    comment = "冥土の土産にﾋﾟｯﾀﾘ";
                }
                else if (gauge5_end >= 75)
                {
                    comment = "生きててよかった";
                }
                else if (gauge5_end >= 60)
                {
                    comment = "文句なしに美味しい";
                }
                else if (gauge5_end >= 45)
                {
                    comment = "味わい深いですな";
                }
                else if (gauge5_end >= 30)
                {
                    comment = "けっこうイケる";
                }
                else
                {
                    if (gauge5_end >= 0)
                    {
                        comment = "もう少しｲﾝﾊﾟｸﾄが欲しい";
                    }
                }
                if (frame_ <= x5 + 20)
                {
                    main.AppData.resCom_.DrawSeb(g, (int)Sam_5.x_ + yakiResY, 118f, 125, 1);
                }
                if (caloryOver_)
                {
                    if (caloryOver_5 == 0)
                    {
                        comment = "<co=ff0000>おいしいんだけど…";
                    }
                    else if (caloryOver_5 == 1)
                    {
                        comment = "<co=ff0000>太っちゃう…";
                    }
                    else if (caloryOver_5 == 2)
                    {
                        comment = "<co=ff0000>濃厚すぎるかも…";
                    }
                    else if (caloryOver_5 == 3)
                    {
                        comment = "<co=ff0000>体に悪そうですね…";
                    }
                    else if (caloryOver_5 == 4)
                    {
                        comment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
                    }
                }
            }
            // The last taster speaks on frames 123 to 143, and the same score tiers apply.
            if (frame_ >= x6 && frame_ < x6 + 10 + 1 + 10)
            {
                if (gauge6_end >= 90)
                {
                    comment = "天にも昇る気持ちです!!";
                }
                else if (gauge6_end >= 75)
                {
                    comment = "これより上はないかも";
                }
                else if (gauge6_end >= 60)
                {
                    comment = "ありがたやー!!";
                }
                else if (gauge6_end >= 45)
                {
                    comment = "Good Job!!";
                }
                else if (gauge6_end >= 30)
                {
                    comment = "優しいお味ですねぇ";
                }
                else if (gauge6_end >= 0)
                {
                    comment = "おいしいねぇ…とっても";
                }
                if (frame_ <= x6 + 20)
                {
                    main.AppData.resCom_.DrawSeb(g, (int)Sam_6.x_ + yakiResY, 118f, 125, 1);
                }
                if (caloryOver_)
                {
                    if (caloryOver_6 == 0)
                    {
                        comment = "<co=ff0000>おいしいんだけど…";
                    }
                    else if (caloryOver_6 == 1)
                    {
                        comment = "<co=ff0000>太っちゃう…";
                    }
                    else if (caloryOver_6 == 2)
                    {
                        comment = "<co=ff0000>濃厚すぎるかも…";
                    }
                    else if (caloryOver_6 == 3)
                    {
                        comment = "<co=ff0000>体に悪そうですね…";
                    }
                    else if (caloryOver_6 == 4)
                    {
                        comment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
                    }
                }
            }
            // From frame 174 (x6 + 51), thirty frames after the last speech window ends, the
            // closing line replaces the comment and balloons are drawn over all six tasters at
            // once.
            if (frame_ >= x6 + 10 + 1 + 10 + 30)
            {
                comment = "ごちそうさまでした";
                main.AppData.resCom_.DrawSeb(g, (int)Sam_1.x_ + yakiResY, 118f, 125, 1);
                main.AppData.resCom_.DrawSeb(g, (int)Sam_2.x_ + yakiResY, 118f, 125, 1);
                main.AppData.resCom_.DrawSeb(g, (int)Sam_3.x_ + yakiResY, 118f, 125, 1);
                main.AppData.resCom_.DrawSeb(g, (int)Sam_4.x_ + yakiResY, 118f, 125, 1);
                main.AppData.resCom_.DrawSeb(g, (int)Sam_5.x_ + yakiResY, 118f, 125, 1);
                main.AppData.resCom_.DrawSeb(g, (int)Sam_6.x_ + yakiResY, 118f, 125, 1);
            }
            // The text colour is set just before the speech line so the earlier gauge and sprite
            // draws don't change it. DrawString2 runs every frame, also with an empty comment, and
            // receives any tag prefix unchanged.
            g.SetColor( main.AppData.COLOR_TEXT_BLACK );
            g.DrawString2(comment, 120f, 126f, 2);
    
            // Horizontal shift applied to the grade reveal effect drawn near the end of this
            // method.
            int xx2 = 3;
            // From frame 143 (x6 + 20), the last frame of the sixth speech window, the result
            // panel sprites appear and stay for every later frame.
            if (frame_ >= x6 + 10 + 1 + 9)
            {
                main.AppData.resCom_.DrawSeb(g, 69, 66, 170, 0);
                main.AppData.resCom_.DrawSeb(g, 77, 69, 127);
            }
            // From frame 163 (x6 + 40), the six end scores are summed and mapped to a grade. This
            // block runs on every frame after that, so each lasting change below is guarded to
            // happen once. For example, scores 60, 70, 80, 50, 40 and 90 give a sum of 390.
            if (frame_ >= x6 + 10 + 30)
            {
                int temp = 0;
                temp += gauge1_end;
                temp += gauge2_end;
                temp += gauge3_end;
                temp += gauge4_end;
                temp += gauge5_end;
                temp += gauge6_end;
                // The grade is passed as the last DrawSeb argument, so the image drawn with set
                // 100 varies with the grade.
                main.AppData.resCom_.DrawSeb(g, 138, 71, 100, MakingForm.CheckSamplingPopGrade((int)temp));
                // The grade is computed again from the same sum, so it equals the value just
                // drawn.
                int grade=MakingForm.CheckSamplingPopGrade((int)temp);
                // Save slot 43 marks whether clerk 14 has been unlocked. The first grade of 8 or
                // more unlocks it, and setting the slot to 1 stops the unlock from repeating on
                // later frames or later tastings.
                if(apdat_.save_.ints[43]==0 && grade>=8)
                {
                    GameForm.SetClerkAvailable(14);
                    apdat_.save_.ints[43]=1;//「あーん店員出現」チェック
                }
                //チュートリアル突入判定
                if (!GameForm.flag_list[71])
                {
                    // Tutorial flags 71 to 75 pair with grade thresholds 3, 5, 7, 8 and 10 and
                    // with delay slots 13 to 17, each set to 120. The checks are independent, so a
                    // grade of 8 fires flags 71 to 74 on the same frame. Each set flag keeps its
                    // check from firing again.
                    if (grade >= 3)
                    {
                        GameForm.delay_time_list[13] = 120;
                        GameForm.flag_list[71] = true;
                    }
                }
                if (!GameForm.flag_list[72])
                {
                    if (grade >= 5)
                    {
                        GameForm.delay_time_list[14] = 120;
                        GameForm.flag_list[72] = true;
                    }
                }
                if (!GameForm.flag_list[73])
                {
                    if (grade >= 7)
                    {
                        GameForm.delay_time_list[15] = 120;
                        GameForm.flag_list[73] = true;
                    }
                }
                if (!GameForm.flag_list[74])
                {
                    if (grade >= 8)
                    {
                        GameForm.delay_time_list[16] = 120;
                        GameForm.flag_list[74] = true;
                    }
                }
                if (!GameForm.flag_list[75])
                {
                    if (grade >= 10)
                    {
                        GameForm.delay_time_list[17] = 120;
                        GameForm.flag_list[75] = true;
                    }
                }
    
    
                // Save slot 58 holds the best grade so far, and a higher grade replaces it and
                // raises drawRankNewRecord_. Once the slot equals the grade, the comparison fails
                // on later frames. This method does not clear the field, so the new-record banner
                // keeps drawing every frame.
                if (grade > apdat_.save_.ints[58])
                {
                    apdat_.save_.ints[58] = grade;
                    drawRankNewRecord_ = true;
                }
                if (drawRankNewRecord_)
                {
                    // DrawNewRecord receives frame_, so its animation follows the same counter as
                    // the rest of the window.
                    MakingForm.DrawNewRecord(g, 128, 57, frame_);
                }
            }
            // A six-frame effect on frames 163 to 168, where num runs from 0 to 5 and the sprite
            // sits at x 144, y 79.
            if (frame_ >= x6 + 10 + 30 && frame_ < x6 + 10 + 36)
            {
                int num = (frame_ - (x6 + 10 + 30)) % 6;
                main.AppData.resEffect_.DrawSeb(g, 150 + xx2 - 9, 79, 10, num);
            }
    
            // From frame 195, an extra sprite, seb[10] of resCom_, is drawn at 201, 151 with
            // resCom_'s image and -1 as its last argument.
            if (frame_ >= 195)
            {
                main.AppData.resCom_.seb[10].Draw(g, 201f, 151f, main.AppData.resCom_.img, -1);
            }
            // AddTouch(4) is called at the end of every frame, whatever the value of frame_.
            surface.GameView.AddTouch(4);
        }
    }
}
