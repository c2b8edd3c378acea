/*
 * Draws one SubForm screen per value of type_ and hands every other value on to _draw4. Each case
 * draws a window frame and box, then text and sprites, and registers touch regions with
 * GameView.AddTouch. Animation is computed from frame_ (and frame2_ in one case) on every call
 * rather than stored, so the same frame_ always gives the same picture. Page, selection and text
 * state come from fields such as page_, select_ and textLay_ that other SubForm code maintains.
 * Only two cases change state here: case 9 resets the soft labels, and case 0x6d may push a talk
 * form once.
 */
namespace form
{
    using data;
    using game;
    using java.lang;
    using bririlin.unity.surface;
    using bririlin.unity.ui;
    using main;
    using surface;
    using System.Linq;

    public partial class SubForm : MyFormBase, JRunnable
    {
        /// <summary>
        /// Called once per redraw. Switches on type_ and draws that screen; the result depends only
        /// on the current field values, chiefly frame_.
        /// </summary>
        private void _draw3(Graphics g)
        {
            // This font is only used again in case 0x6c, which fetches it anew before changing its
            // size.
            Font font = g.GetFont(null);
            switch (this.type_)
            {
                case 6:
                {
                    // Jp() chooses the layout. When it is true the window uses 180 as its first
                    // size argument and the box and text sit further right; otherwise 220 is used,
                    // with a wider box and text starting at x 28.
                    if (Jp())
                    {
                        // The page number is shown one-based. With page_ 0 and five manual texts
                        // the two values are 1 and 5, joined into one argument string with a tab
                        // between them.
                        apdat_.DrawWindow(g, 180, 180, 0, LT("遊び方 <0>/<1>", ((this.page_ + 1) + "\t") + apdat_.manualTexts_.Length));
                    }
                    else
                    {
                        apdat_.DrawWindow(g, 220, 180, 0, LT("遊び方 <0>/<1>", ((this.page_ + 1) + "\t") + apdat_.manualTexts_.Length));
                    }
                    // (frame_ % 20) / 5 steps through 0..3, changing every 5 frames, so the arrows
                    // bob outward and back. At frame_ 7 the offset is 1, which moves the left
                    // arrow 1 px left. The added 0x19 and the subtracted 0x19 on the next line
                    // pull both arrows 25 px toward the centre.
                    GameView.AddTouch(g, 1, (((120 - ARROR_WIDTH) - 6) - ((this.frame_ % 20) / 5)) + 0x19, 0x25, main.AppData.resCom_.seb[0x10], 3, 0x10);
                    GameView.AddTouch(g, 1, ((120 + ARROR_WIDTH) + 3) + (((this.frame_ % 20) / 5) - 0x19), 0x25, main.AppData.resCom_.seb[0x10], 2, 0x12);
                    if (Jp())
                    {
                        apdat_.DrawBox(g, 0x25, 0x37, 0xcb, 0xca);
                    }
                    else
                    {
                        apdat_.DrawBox(g, 0x11, 0x37, 0xdf, 0xca);
                    }
                    // On the last manual page, fixed heading, animation and credit lines replace
                    // the text layout.
                    if (this.page_ == (apdat_.manualTexts_.Length - 1))
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        g.DrawString("このゲームについて", 120f, 66f, 2);
                        // Uses frame2_ rather than frame_. Halving it and taking the result modulo
                        // 46 loops 46 animation frames at half speed; for example, frame2_ 100
                        // gives 50 % 46 = 4.
                        int animFrame = (this.frame2_ / 2) % 0x2e;
                        main.AppData.resEvent_.DrawSeb(g, 39f, 84f, 3, animFrame);
                        g.DrawString("創作♪ﾊﾟﾃｨｼｴ部", 120f, 168f, 2);
                        g.DrawString("(C)callelin", 120f, 184f, 2);
                    }
                    else if (Jp())
                    {
                        // textLay_ holds the current page's text. Its x offset tracks the box
                        // position chosen above for each layout.
                        this.textLay_.Draw(g, (float) 0x30, (float) 70);
                    }
                    else
                    {
                        this.textLay_.Draw(g, (float) 0x1c, (float) 70);
                    }
                    break;
                }
                // Type 8 draws nothing here.
                case 8:
                    break;

                case 9:
                {
                    // The soft labels are set again on every draw while this screen is showing.
                    this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
                    // Title reads as the localized label, then "page/total", with page_ shown
                    // one-based against pagesNum_.
                    apdat_.DrawWindow(g, 0xc2, 180, 7, (LT("ｽｲｰﾂ通信") + " " + (this.page_ + 1) + "/") + this.pagesNum_);
                    apdat_.DrawBox(g, 0x1f, 0x58, 0xcf, 0xd0);
                    // The third argument moves 108 per page, so page_ 2 draws from offset 216 of
                    // the laid-out text.
                    this.textLay_.Draw(g, (float) 0x29, (float) 0x61, this.page_ * 0x6c);
                    main.AppData.resEffect_.DrawSeb(g, 30f, 59f, 0x13, 0);
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    // The topic line is drawn centred at x 120, in the format given by LF("11").
                    g.DrawString(LF("11"), tempNewsTopic, 120f, 67f, 2);
                    // Same bobbing arrows as the manual screen, but pulled in by 10 px instead of
                    // 25 and placed at y 45 instead of 37.
                    int arrowOffset = 10;
                    GameView.AddTouch(g, 1, (((120 - ARROR_WIDTH) - 6) - ((this.frame_ % 20) / 5)) + arrowOffset, 0x2d, main.AppData.resCom_.seb[0x10], 3, 0x10);
                    GameView.AddTouch(g, 1, ((120 + ARROR_WIDTH) + 3) + (((this.frame_ % 20) / 5) - arrowOffset), 0x2d, main.AppData.resCom_.seb[0x10], 2, 0x12);
                    GameView.AddTouch(4, TouchOption.Create(2));
                    break;
                }
                case 0x38:
                {
                    apdat_.DrawWindow(g, 0xcc, 0xac, 10, "新しいお客");
                    apdat_.DrawBox(g, 0x1a, 0x3f, 0xd5, 0xbe);
                    // The clip limits the background image to a 178 x 78 area inside the box.
                    g.SetClip(31f, 70f, 178f, 78f);
                    g.DrawImage(main.AppData.resBack_.img[0x19], 31f, 70f);
                    g.ClearClip();
                    int width = main.AppData.resBack_.img[0x1a].GetWidth();
                    // Centres the second image on the 240 px width. An image 100 px wide lands at
                    // x 70.
                    g.DrawImage(main.AppData.resBack_.img[0x1a], (float) ((240 - width) / 2), 76f);
                    nowNewCustomer_.Draw(g, 0x77, 0x76, 0);
                    // The continue marker and its touch region appear only after textLay_ reports
                    // it has finished.
                    if (this.textLay_.IsEnd())
                    {
                        main.AppData.resCom_.seb[10].Draw(g, 201f, 208f, main.AppData.resCom_.img, -1);
                        GameView.AddTouch(2);
                    }
                    // The clip starts at y 105 and its height grows by 1 px per frame, while the
                    // text area runs from y 145 to 189. At frame_ 0 only its top 4 rows show, and
                    // it is fully revealed at frame_ 40.
                    g.SetClip(28f, 105f, 182f, 44 + this.frame_);
                    TextLayout.Draw(g, this.textLay_.GetText(), 28f, 145f, 182f, 44f, Graphics.GetColorOfRGB(0x25, 0x23, 0x36), 4, 0x22);
                    g.ClearClip();
                    break;
                }
                case 0x68:
                {
                    apdat_.DrawWindow(g, 0xcc, 0xac, 10, "レシピ強化に挑戦");
                    apdat_.DrawBox(g, 0x1a, 0x3f, 0xd5, 0xbe);
                    // Delayed reveal: subtracting 60 and clamping at 0 keeps the text hidden until
                    // the clip bottom passes y 145. That first happens at frame_ 57, and the text
                    // is fully shown once clipHeight reaches 84 at frame_ 100.
                    int clipHeight = 0x2c + (this.frame_ - 60);
                    if (clipHeight < 0)
                    {
                        clipHeight = 0;
                    }
                    g.SetClip(28f, 105f, 182f, clipHeight);
                    TextLayout.Draw(g, this.textLay_.GetText(), 28f, 145f, 182f, 44f, Graphics.GetColorOfRGB(0x25, 0x23, 0x36), 4, 0x22);
                    g.ClearClip();
                    main.AppData.resCom_.DrawSeb(g, 0f, 66f, 320, 0);
                    main.AppData.resCom_.DrawSeb(g, 0f, 114f, 0x141, 0);
                    tempKyoukaSweets.DrawMiniIcon(g, 0x70, 0x6a);
                    // The lid falls 3 px per frame from -50 and stops at 60. At frame_ 36 it is at
                    // 58, and from frame_ 37 it is capped at 60. The clip below hides any part
                    // above y 68.
                    int lidY = (this.frame_ * 3) - 50;
                    if (lidY > 60)
                    {
                        lidY = 60;
                    }
                    g.SetClip(0f, 68f, 240f, 100f);
                    main.AppData.resCom_.DrawSeb(g, 0f, (float) lidY, 0x143, 0);
                    g.ClearClip();
                    // Blink timing: the sprite shows during frames 45–54 and 65–74, then stays on
                    // from frame 85.
                    int blinkStart = 0x2d;
                    int interval = 10;
                    if ((this.frame_ >= (blinkStart + (interval * 0))) && (this.frame_ < (blinkStart + (interval * 1))))
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 0);
                    }
                    if ((this.frame_ >= (blinkStart + (interval * 2))) && (this.frame_ < (blinkStart + (interval * 3))))
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 0);
                    }
                    if (this.frame_ >= (blinkStart + (interval * 4)))
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 0);
                    }
                    // The continue marker needs both the end frame passed and the text finished.
                    // The touch region below is registered on every frame regardless.
                    if ((this.frame_ > this.LABO_CHALLENGE_END_FRAME) && this.textLay_.IsEnd())
                    {
                        main.AppData.resCom_.seb[10].Draw(g, 201f, 180f, main.AppData.resCom_.img, -1);
                    }
                    GameView.AddTouch(2);
                    break;
                }
                case 0x67:
                {
                    apdat_.DrawWindow(g, 0xcc, 0xac, 10, "レシピ強化成功!!");
                    apdat_.DrawBox(g, 0x1a, 0x3f, 0xd5, 0xbe);
                    // Same delayed text reveal as the challenge screen: hidden until frame_ 57,
                    // fully shown at frame_ 100.
                    int clipHeight = 0x2c + (this.frame_ - 60);
                    if (clipHeight < 0)
                    {
                        clipHeight = 0;
                    }
                    g.SetClip(28f, 105f, 182f, clipHeight);
                    TextLayout.Draw(g, this.textLay_.GetText(), 28f, 145f, 182f, 44f, Graphics.GetColorOfRGB(0x25, 0x23, 0x36), 4, 0x22);
                    g.ClearClip();
                    main.AppData.resCom_.DrawSeb(g, 0f, 66f, 320, 0);
                    // From frame 80 a sprite chosen by hakaseAction_ replaces the sprite drawn
                    // before then. Action 0 cycles 4 frames, changing every 4 ticks. Action 1
                    // alternates 2 frames every 2 ticks. Action 2 holds frame 0 until frame_
                    // passes 100, then frame 1. Action 3 cycles 12 frames every 3 ticks. Any other
                    // value draws nothing.
                    if (this.frame_ >= 80)
                    {
                        int doctorFrame = 0;
                        switch (hakaseAction_)
                        {
                            case 0:
                                main.AppData.resCom_.DrawSeb(g, 151f, 113f, 350, (this.frame_ / 4) % 4);
                                break;

                            case 1:
                                main.AppData.resCom_.DrawSeb(g, 151f, 113f, 0x15f, (this.frame_ / 2) % 2);
                                break;

                            case 2:
                                if (this.frame_ > 100)
                                {
                                    doctorFrame = 1;
                                }
                                main.AppData.resCom_.DrawSeb(g, 151f, 113f, 0x161, doctorFrame);
                                break;

                            case 3:
                                main.AppData.resCom_.DrawSeb(g, 153f, 113f, 0x162, (this.frame_ / 3) % 12);
                                break;
                        }
                    }
                    else
                    {
                        main.AppData.resCom_.DrawSeb(g, 0f, 113f, 0x141, 0);
                    }
                    int effectX = 0x60;
                    int effectY = 0x5e;
                    int effectStart = 0x42;
                    // srcFrame stays -1 outside frames 66–90. Inside that range each 5-frame step
                    // advances it by one: frames 66–70 give 0, 71–75 give 1, and so on up to
                    // 86–90, which give 4.
                    int srcFrame = -1;
                    if ((this.frame_ >= effectStart) && (this.frame_ < (effectStart + 5)))
                    {
                        srcFrame = 0;
                    }
                    if ((this.frame_ >= (effectStart + 5)) && (this.frame_ < (effectStart + 10)))
                    {
                        srcFrame = 1;
                    }
                    if ((this.frame_ >= (effectStart + 10)) && (this.frame_ < (effectStart + 15)))
                    {
                        srcFrame = 2;
                    }
                    if ((this.frame_ >= (effectStart + 15)) && (this.frame_ < (effectStart + 20)))
                    {
                        srcFrame = 3;
                    }
                    if ((this.frame_ >= (effectStart + 20)) && (this.frame_ < (effectStart + 0x19)))
                    {
                        srcFrame = 4;
                    }
                    // The effect is drawn in two layers with the same srcFrame: sprite 0x67 here,
                    // below the lid, and sprite 0x66 after the lid. Together they sandwich the
                    // lid.
                    if (srcFrame != -1)
                    {
                        main.AppData.resEffect_.DrawSeb(g, (float) effectX, (float) effectY, 0x67, srcFrame);
                    }
                    // The blink starts earlier than in the challenge: visible in frames 10–19 and
                    // 30–39, then steady from frame 50, using variant 2.
                    int blinkStart = 10;
                    int interval = 10;
                    if ((this.frame_ >= (blinkStart + (interval * 0))) && (this.frame_ < (blinkStart + (interval * 1))))
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 2);
                    }
                    if ((this.frame_ >= (blinkStart + (interval * 2))) && (this.frame_ < (blinkStart + (interval * 3))))
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 2);
                    }
                    if (this.frame_ >= (blinkStart + (interval * 4)))
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 2);
                    }
                    DrawEffExplodeAll(g);
                    tempKyoukaSweets.DrawMiniIcon(g, 0x70, 0x6a);
                    // The lid stays at 60 up to frame 67 and at 58 for frames 68–77. It then rises
                    // 3 px per frame, so frame 87 gives 58 − 30 = 28. The clip hides the part
                    // above y 68.
                    int lidY = 0x3a - ((this.frame_ - 0x4d) * 3);
                    if (this.frame_ <= 0x43)
                    {
                        lidY = 60;
                    }
                    else if (this.frame_ <= 0x4d)
                    {
                        lidY = 0x3a;
                    }
                    g.SetClip(0f, 68f, 240f, 100f);
                    main.AppData.resCom_.DrawSeb(g, 0f, (float) lidY, 0x143, 0);
                    g.ClearClip();
                    if (srcFrame != -1)
                    {
                        main.AppData.resEffect_.DrawSeb(g, (float) effectX, (float) effectY, 0x66, srcFrame);
                    }
                    // Same continue-marker rule as the challenge screen, using the success end
                    // frame.
                    if ((this.frame_ > this.LABO_OK_END_FRAME) && this.textLay_.IsEnd())
                    {
                        main.AppData.resCom_.seb[10].Draw(g, 201f, 180f, main.AppData.resCom_.img, -1);
                    }
                    GameView.AddTouch(2);
                    break;
                }
                case 0x66:
                {
                    apdat_.DrawWindow(g, 0xcc, 0xac, 10, "レシピ強化失敗");
                    apdat_.DrawBox(g, 0x1a, 0x3f, 0xd5, 0xbe);
                    // Same delayed text reveal as the other two result screens.
                    int clipHeight = 0x2c + (this.frame_ - 60);
                    if (clipHeight < 0)
                    {
                        clipHeight = 0;
                    }
                    g.SetClip(28f, 105f, 182f, clipHeight);
                    TextLayout.Draw(g, this.textLay_.GetText(), 28f, 145f, 182f, 44f, Graphics.GetColorOfRGB(0x25, 0x23, 0x36), 4, 0x22);
                    g.ClearClip();
                    // Frame lookup in steps of two ticks. Ticks 0–7 give 1, 8–11 give 2, 12–15
                    // give 3, 16–19 give 4; this repeats for ticks 20–39. Ticks 40–47 give 1, and
                    // ticks 48–55 step through 5, 6, 7, 8. From tick 56 the value stays -1 and the
                    // sprite is skipped.
                    int frame = -1;
                    switch ((this.frame_ / 2))
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            frame = 1;
                            break;

                        case 4:
                        case 5:
                            frame = 2;
                            break;

                        case 6:
                        case 7:
                            frame = 3;
                            break;

                        case 8:
                        case 9:
                            frame = 4;
                            break;

                        case 10:
                        case 11:
                        case 12:
                        case 13:
                            frame = 1;
                            break;

                        case 14:
                        case 15:
                            frame = 2;
                            break;

                        case 0x10:
                        case 0x11:
                            frame = 3;
                            break;

                        case 0x12:
                        case 0x13:
                            frame = 4;
                            break;

                        case 20:
                        case 0x15:
                        case 0x16:
                        case 0x17:
                            frame = 1;
                            break;

                        case 0x18:
                            frame = 5;
                            break;

                        case 0x19:
                            frame = 6;
                            break;

                        case 0x1a:
                            frame = 7;
                            break;

                        case 0x1b:
                            frame = 8;
                            break;
                    }
                    main.AppData.resCom_.DrawSeb(g, 0f, 66f, 320, 0);
                    // Switches the lower sprite to variant 1 at frame 56, the same frame at which
                    // the lookup above stops drawing sprite 0x142.
                    if (this.frame_ >= 0x38)
                    {
                        main.AppData.resCom_.DrawSeb(g, 0f, 114f, 0x141, 1);
                    }
                    else
                    {
                        main.AppData.resCom_.DrawSeb(g, 0f, 114f, 0x141, 0);
                    }
                    // The upper sprite changes to variant 1 after frame 50.
                    if (this.frame_ <= 50)
                    {
                        main.AppData.resCom_.DrawSeb(g, 118f, 68f, 0x15d, 0);
                    }
                    else
                    {
                        main.AppData.resCom_.DrawSeb(g, 118f, 68f, 0x15d, 1);
                    }
                    // The smoke runs from frame 50 to frame 106. It holds frame 0 through frame
                    // 94, then steps 1 to 4, each for 3 frames: 95–97, 98–100, 101–103 and
                    // 104–106.
                    if ((this.frame_ >= 50) && (this.frame_ < 0x6b))
                    {
                        int smokeFrame = 0;
                        if ((this.frame_ >= 50) && (this.frame_ < 0x5f))
                        {
                            smokeFrame = 0;
                        }
                        else if ((this.frame_ >= 0x5f) && (this.frame_ < 0x62))
                        {
                            smokeFrame = 1;
                        }
                        else if ((this.frame_ >= 0x62) && (this.frame_ < 0x65))
                        {
                            smokeFrame = 2;
                        }
                        else if ((this.frame_ >= 0x65) && (this.frame_ < 0x68))
                        {
                            smokeFrame = 3;
                        }
                        else if ((this.frame_ >= 0x68) && (this.frame_ < 0x6b))
                        {
                            smokeFrame = 4;
                        }
                        main.AppData.resCom_.DrawSeb(g, 107f, 111f, 0x15c, smokeFrame);
                    }
                    if (frame != -1)
                    {
                        main.AppData.resCom_.DrawSeb(g, 1f, 95f, 0x142, frame);
                    }
                    // Blinks every 10 frames: on for frames 0–9, off for 10–19, and so on.
                    if (((this.frame_ / 10) % 2) == 0)
                    {
                        main.AppData.resCom_.DrawSeb(g, 117f, 127f, 0x15b, 1);
                    }
                    if ((this.frame_ > this.LABO_NG_END_FRAME) && this.textLay_.IsEnd())
                    {
                        main.AppData.resCom_.seb[10].Draw(g, 201f, 180f, main.AppData.resCom_.img, -1);
                    }
                    // Drawn after the continue marker here, so explosions overlap it. On the
                    // success screen they are drawn before the icon and lid.
                    DrawEffExplodeAll(g);
                    GameView.AddTouch(2);
                    break;
                }
                case 0x6d:
                    {
                        // The explanatory talk form is pushed only the first time, while flag 0x9a
                        // is still false; setting the flag straight away stops it from being
                        // pushed again on later frames.
                        if (!GameForm.flag_list[0x9a])
                        {
                            this.Push(MakeTalkForm("ここからフレンドのお店を見たり、オススメお菓子レシピを購入できます。\t広い世の中にはどんなレシピが発明されてるのか…ドキドキしちゃいますね。\tフレンドから見た時の、自分のお店のオススメお菓子も設定できますよ。"));
                            GameForm.flag_list[0x9a] = true;
                        }
                        int[] textLayout = this.DrawWindow(g, 0xde, 0x95, "当店のオススメ", 8, 0x18, 0x15, 0);
                        // Two panels, each 98 x 84, sit at x 19 and x 122. Each is drawn as three
                        // nested rectangles, inset 1 px at each step: two border tones, then a
                        // white fill.
                        int x = 19;
                        int rightX = 0x7a;
                        int y = 0x58;
                        int width = 0x62;
                        int height = 0x54;
                        g.SetColor(0xff, 0xec, 0xd6);
                        g.FillRect(x, y, width, height);
                        g.SetColor(0xff, 0xfb, 0xef);
                        g.FillRect(x + 1, y + 1, width - 2, height - 2);
                        g.SetColor(0xff, 0xff, 0xff);
                        g.FillRect(x + 2, y + 2, width - 4, height - 4);
                        g.SetColor(0xff, 0xec, 0xd6);
                        g.FillRect(rightX, y, width, height);
                        g.SetColor(0xff, 0xfb, 0xef);
                        g.FillRect(rightX + 1, y + 1, width - 2, height - 2);
                        g.SetColor(0xff, 0xff, 0xff);
                        g.FillRect(rightX + 2, y + 2, width - 4, height - 4);
                        g.SetColor(0xfe, 0x34, 90);
                        g.DrawString("他店を見に行く", 69f, 71f, 2);
                        g.SetColor(0x17, 0x52, 0xfb);
                        g.DrawString("現在の設定", 170f, 71f, 2);
                        // With backX at -10, the clip at x 21 and width 94 shows a slice of the
                        // background inside the left panel. The right clip starts 103 px further
                        // along, at x 124.
                        int backX = -10;
                        int backY = 90;
                        g.SetClip(backX + 0x1f, backY, 94, 80);
                        g.DrawImage(main.AppData.resBack_.img[0x19], (float) backX, (float) backY);
                        g.ClearClip();
                        g.SetClip((backX + 0x1f) + 0x67, backY, 94, 80);
                        // The origin is read here and set back after the shop scene, so whatever
                        // origin the scene drawing leaves does not affect the sprites drawn later.
                        int originX = g.GetOriginX();
                        int originY = g.GetOriginY();
                        int offsetY = 30;
                        g.DrawImage(main.AppData.resBack_.img[1], 18f, (float) (0x2e + offsetY));
                        int bias = 9;
                        // Seventeen tiles, 9 px apart, starting at x 49.
                        for (int i = 0; i < 0x11; i++)
                        {
                            main.AppData.resCom_.seb[0x40].DrawFrame(g, (0x36 + (i * bias)) - 5, 0x51 + offsetY, main.AppData.resCom_.img, 0, -1);
                        }
                        bias = 6;
                        // Five sprites placed diagonally, each 2 px right and 6 px lower than the
                        // last, starting at x 199.
                        for (int j = 0; j < 5; j++)
                        {
                            main.AppData.resCom_.seb[0x58].DrawFrame(g, (0xcc + (j * 2)) - 5, (0x51 + (j * bias)) + offsetY, main.AppData.resCom_.img, 0, -1);
                        }
                        // Four sprites 32 px apart, all at y 92 (79 + 30 − 18 + 1).
                        main.AppData.resCom_.DrawSeb(g, 59f, (float) (((0x4f + offsetY) - 0x12) + 1), 0x4f, 0);
                        main.AppData.resCom_.DrawSeb(g, 91f, (float) (((0x4f + offsetY) - 0x12) + 1), 0x4f, 0);
                        main.AppData.resCom_.DrawSeb(g, 123f, (float) (((0x4f + offsetY) - 0x12) + 1), 0x4f, 0);
                        main.AppData.resCom_.DrawSeb(g, 155f, (float) (((0x4f + offsetY) - 0x12) + 1), 0x4f, 0);
                        g.DrawImage(main.AppData.resBack_.img[8], 59f, (float) (0x5b + offsetY));
                        main.AppData.resFurniture_.DrawSeb(g, 0f, (float) (offsetY - 0x12), 12, apdat_.GetInteriorInnerShop());
                        main.AppData.resBack_.DrawSeb(g, 0f, (float) ((0x6d + offsetY) - 1), 10);
                        g.DrawImage(main.AppData.resBack_.img[7], 146f, (float) ((0x7e + offsetY) - 1));
                        g.DrawImage(main.AppData.resBack_.img[2], 147f, (float) ((0x6b + offsetY) - 1));
                        // ElementAt(5) and ElementAt(6) need shelf_ to hold at least seven items;
                        // otherwise LINQ throws ArgumentOutOfRangeException.
                        Shelf shelf = (Shelf) GameForm.shelf_.ElementAt(5);
                        shelf.Draw(g, 60, (0x80 + offsetY) - 3, 0);
                        shelf = (Shelf) GameForm.shelf_.ElementAt(6);
                        shelf.Draw(g, 100, (0x80 + offsetY) - 3, 0);
                        g.SetOrigin(originX, originY);
                        g.ClearClip();
                        // Only male_ is taken from the first managed clerk. The drawn figure is
                        // built from the myself_ body and head parts and faces direction 2.
                        Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[0]);
                        Human human2 = new Human {
                            bodyUpper_ = GameForm.myself_upper,
                            bodyLower_ = GameForm.myself_lower,
                            male_ = human.male_,
                            head_ = GameForm.myself_head,
                            exist_ = true,
                            flagClerk_ = false,
                            direction_ = 2,
                            state_ = 0
                        };
                        // The figure walks only while select_ is 1; for 0 or -1 it is drawn on
                        // frame 0.
                        int walkFrame = this.frame_;
                        if ((this.select_ == 0) || (this.select_ == -1))
                        {
                            walkFrame = 0;
                        }
                        human2.Draw(g, 0xcc, 0xa5, walkFrame, true, true);
                        // The left-panel sprite loops 8 frames every 2 ticks, and only while
                        // select_ is 0.
                        int leftFrame = (this.frame_ / 2) % 8;
                        if ((this.select_ == 1) || (this.select_ == -1))
                        {
                            leftFrame = 0;
                        }
                        main.AppData.resCom_.DrawSeb(g, 25f, 131f, 0x133, leftFrame);
                        // The unselected panel is dimmed with black at alpha 60, which gives
                        // render-mode weights 60 and 195. When select_ is -1 neither panel is
                        // dimmed.
                        int alpha = 60;
                        if (this.select_ == 1)
                        {
                            g.SetRenderMode(1, alpha, 0xff - alpha);
                            g.SetColor(0, 0, 0);
                            g.FillRect(x, y, width, height);
                            g.SetRenderMode();
                        }
                        else if (this.select_ == 0)
                        {
                            g.SetRenderMode(1, alpha, 0xff - alpha);
                            g.SetColor(0, 0, 0);
                            g.FillRect(rightX, y, width, height);
                            g.SetRenderMode();
                        }
                        // The cursor sprite sits above whichever panel select_ names.
                        if (this.select_ == 0)
                        {
                            main.AppData.resCom_.seb[6].Draw(g, 118f, 77f, main.AppData.resCom_.img, -1);
                        }
                        if (this.select_ == 1)
                        {
                            main.AppData.resCom_.seb[6].Draw(g, 211f, 77f, main.AppData.resCom_.img, -1);
                        }
                        g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                        // A select_ value other than 0, 1 or -1 leaves the hint line empty.
                        string text = string.Empty;
                        if (this.select_ == 0)
                        {
                            text = "ﾌﾚﾝﾄﾞのお菓子を見れちゃいます";
                        }
                        if (this.select_ == 1)
                        {
                            text = "ｵｽｽﾒお菓子を友人に宣伝しよう";
                        }
                        if (this.select_ == -1)
                        {
                            text = "どちらにしましょう？";
                        }
                        g.DrawString(text, 120f, 176f, 2);
                        // These touch regions cover exactly the two panel rectangles. The left one
                        // uses id 0x20000 and the right one 0x20001.
                        GameView.AddTouch(g, 2, x, y, width, height, 0x20000);
                        GameView.AddTouch(g, 2, rightX, y, width, height, 0x20001);
                        break;
                    }
                case 0x6c:
                    {
                        MyFormBase.apdat_.DrawWindow(g, 0xcc, 210, 0x12, "パティくじ選択");
                        main.AppData.resCom_.DrawSeb(g, 1f, 58f, 0x174);
                        // dy (91) is the vertical spacing between the two entries. Every y in the
                        // second entry is the first entry's y plus dy.
                        int dy = 0x5b;
                        // The font is fetched again and enlarged to 18 for the two headings.
                        font = g.GetFont(null);
                        font.SetSize(0x12, true);
                        g.SetFont(font);
                        // Draws an outline: each heading is drawn four times, shifted 1 px left,
                        // right, down and up in a light colour. The foreground colour is then
                        // drawn centred over it further down.
                        g.SetColor(0xff, 0xf5, 0x5b);
                        g.DrawString("レアパティくじ", 121f, 62f, 2);
                        g.DrawString("レアパティくじ", 119f, 62f, 2);
                        g.DrawString("レアパティくじ", 120f, 63f, 2);
                        g.DrawString("レアパティくじ", 120f, 61f, 2);
                        g.SetColor(0xe1, 0xf8, 0xff);
                        g.DrawString("SPパティくじ", 121f, (float) ((0x3a + dy) + 4), 2);
                        g.DrawString("SPパティくじ", 119f, (float) ((0x3a + dy) + 4), 2);
                        g.DrawString("SPパティくじ", 120f, (float) (((0x3a + dy) + 4) + 1), 2);
                        g.DrawString("SPパティくじ", 120f, (float) (((0x3a + dy) + 4) - 1), 2);
                        g.SetColor(0xfe, 0x34, 90);
                        g.DrawString("レアパティくじ", 120f, 62f, 2);
                        g.SetColor(0x17, 0x52, 0xfb);
                        g.DrawString("SPパティくじ", 120f, (float) ((0x3a + dy) + 4), 2);
                        // Sets the size back to 0 before the smaller description lines.
                        font.SetSize(0, true);
                        g.SetFont(font);
                        g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                        // The description lines for the first entry sit at y 87 (58 + 3 + 23 + 3)
                        // and 101. Those for the second entry sit 91 px lower, at 178 and 192.
                        g.DrawString("ﾌﾟﾚﾐｱﾁｹｯﾄで豪華賞品ｹﾞｯﾄ!!", 120f, (float) (((0x3a + (dy * 0)) + 3) + 0x17 + 3), 2);
                        g.DrawString("高ﾗﾝｸで限定ｲﾝﾃﾘｱや高級ｾｯﾄも!?", 120f, (float) (((0x3a + (dy * 0)) + 3) + 0x17 + 14 + 3), 2);
                        g.DrawString("ﾚｼﾋﾟを売却して得られる", 120f, (float) (((0x3a + (dy * 1)) + 3) + 0x17 + 3), 2);
                        g.DrawString("ｼｭｶﾞｰﾎﾟｲﾝﾄ(SP)で賞品ｹﾞｯﾄ!!", 120f, (float) (((0x3a + (dy * 1)) + 3) + 0x17 + 14 + 3), 2);
                        g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                        // The price text is localized with LT. When Jp() is false it also goes
                        // through ReplaceRate with 3.
                        string priceText = LT("１回\u3000\u3000３枚");
                        if (!Jp())
                        {
                            priceText = main.AppData.ReplaceRate(priceText, 3);
                        }
                        // Price lines sit at y 123 (58 + 3 + 23 + 14 + 25) and at 214 for the
                        // second entry.
                        g.DrawString(LF("10,+5,+2"), priceText, 120f, (float) ((((0x3a + (dy * 0)) + 3) + 0x17 + 14) + 0x19), 2);
                        g.DrawString(LF("10,,+2"), "１回 200SP", 120f, (float) ((((0x3a + (dy * 1)) + 3) + 0x17 + 14) + 0x19), 2);
                        int touchWidth = 0xbf;
                        int touchHeight = 0x55;
                        // The top entry's touch region uses id 0x20001 and the bottom entry's uses
                        // 0x20000. Each region is 191 x 85, starting at x 25.
                        GameView.AddTouch(g, 2, 0x19, 0x3a, touchWidth, touchHeight, 0x20001);
                        GameView.AddTouch(g, 2, 0x19, 0x3a + dy, touchWidth, touchHeight, 0x20000);
                        // The campaign frame is drawn over the list only while
                        // CheckGatyaCampaignNow() is true.
                        if (MyFormBase.apdat_.CheckGatyaCampaignNow())
                        {
                            this.DrawCampaignFrame(g, 120, 30, this.frame_);
                        }
                        break;
                    }
                // Any type_ not handled above is drawn by _draw4.
                default:
                    this._draw4(g);
                    break;
            }
        }
    }
}
