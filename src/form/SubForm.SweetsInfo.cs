/*
 * Draws two sub-form windows: a sweets information panel with several pages, and a production-area
 * power-up panel. DrawOkashiInfo fills the reusable tempDetSweets buffer from one of two sources,
 * draws the page chosen by scrollValue_, then adds footer buttons, page arrows, badges and a
 * scroll bar chosen by type_. Both methods read static state on SubForm, GameForm and AppData and
 * use frame_ to time blinking and bobbing. Each button's touch area is added through
 * GameView.AddTouch in the same branch that draws the button.
 */
namespace form
{
    using bririlin.unity.ui;
    using main;
    using surface;

    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        public const int TYPE_CLEARPOINT = 58;  // クリア到達点

        public const int TYPE_HOME_MENU = 59;  // メニュー画面

        public const int TYPE_SHOP_RANKING_INVITATION = 62;

        public const int TYPE_SELECT_EQUIP = 63;  // 装備品

        /// <summary>
        /// For this type, DrawOkashiInfo draws the move-order selector before the info window and
        /// offers a sell button in the footer.
        /// </summary>
        public const int TYPE_OKASHI_MOVESALE_INFO_SET = 67; // お菓子情報画面

        public const int TYPE_SELECT_PLACE = 68;  // 場所選択

        public const int TYPE_SELECT_TIME = 69;  // 時刻

        public const int TYPE_MOVE_SALES_PAST_LOG = 72; // 販売売上ログ

        public const int TYPE_INTERIOR_SELECT_YANE = 78;  //屋根

        public const int TYPE_INTERIOR_SELECT_HISASHI = 79; // 庇

        public const int TYPE_INTERIOR_SELECT_TABLE = 86; // 机

        public const int TYPE_INTERIOR_SELECT_INNER_SHOP = 87;  //お店窓

        public const int TYPE_TEST_WAIRO_SHOP = 91;

        public const int TYPE_MATERIAL_USE_ITEM_LIST = 93;

        public const int TYPE_LABO_EVENT_NG = 102;

        public const int TYPE_SPECIAL_WEEKLY_BONUS = 107;  //特別曜日ボーナス

        /// <summary>
        /// For this type, the info window gets a fixed title, no page arrows and a footer button
        /// that changes the recommendation.
        /// </summary>
        public const int TYPE_OKASHI_OSUSUME_INFO = 117; // オススメ詳細

        public const int TYPE_TAP_JOY = 120;

        public const int TYPE_CHECK_VERSION = 121; // バージョン確認

        public const int Type_MailList = 122;

        /// <summary>
        /// Screen mode of this sub-form; DrawOkashiInfo compares it with these constants and also
        /// with bare literals 36, 42, 47, 70, 100 and 111.
        /// </summary>
        public int type_;

        /// <summary>
        /// Animation counter. frame_ / 10 % 2 flips every 10 frames, frame_ / 8 % 2 every 8 frames,
        /// and frame_ % 20 / 5 steps through 0, 1, 2, 3 over 20 frames.
        /// </summary>
        private int frame_;

        /// <summary>
        /// Page index for DrawOkashiInfo: 0 is the summary, 1 the detail list, and 2 or more the
        /// trend-boost page; a negative value matches no page branch, so only the footer part is
        /// drawn.
        /// </summary>
        private int scrollValue_;

        /// <summary>
        /// Reused buffer that CopySweets fills at the start of every DrawOkashiInfo call; every
        /// later drawing step in that method reads this object rather than the source.
        /// </summary>
        internal data.Sweets tempDetSweets = new data.Sweets();

        public const int TIME_CHECK_MY_ORG = 190;

        /// <summary>
        /// Draws the sweets info window for the current type_ and page. For type 67 the move-order
        /// selector is drawn first, so the window is painted over it. The page body comes next,
        /// then the footer (action button, arrows and badges), then the type-36 footer. The font
        /// size is forced to 10 outside Japanese mode and is restored at the end.
        /// </summary>
        public void DrawOkashiInfo(Graphics g)
        {
            if (this.type_ == TYPE_OKASHI_MOVESALE_INFO_SET)
            {
                this.DrawMoveOrderSelect(g, false);
            }

            // flag is true when data.Sweets.infoNow_ is false. The singleton Sweets is then the
            // source and is shown as an in-creation sweet: a fixed caption, a completion button,
            // and no trend, price or pop grade. Otherwise SubForm.infoSweets_ is the source.
            bool flag = !data.Sweets.infoNow_;
            if (flag)
            {
                data.Sweets.GetInstance().CopySweets(this.tempDetSweets);
            }
            else
            {
                SubForm.infoSweets_.CopySweets(this.tempDetSweets);
            }
            // Page 0 is the summary: picture, name, main material, trend gauge, parameters, price,
            // order and popularity grade.
            if (this.scrollValue_ == 0)
            {
                // The title counter depends on type_. Type 47 shows nowAllRecipeSelectId + 1 over
                // the owned recipe count. Type 36 shows the shelf number over 7. flag or type 42
                // shows the page number over 3. Type 70 has no counter, type 117 has a fixed
                // title, and every other type shows nowSelectRecipeNo_ + 1 over the owned count.
                // The values are joined with tabs in placeholder order.
                if (this.type_ == 47)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        SubForm.nowAllRecipeSelectId + 1,
                        "\t",
                        GameForm.GetHaveRecipeAmount()
                    })));
                }
                else if (this.type_ == 36)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("棚の商品情報 <0>/<1>", string.Concat(new object[]
                    {
                        GameForm.selectShelf_ + 1,
                        "\t",
                        7
                    })));
                }
                else if (flag || this.type_ == 42)
                {
                    // Example: on this page scrollValue_ is 0, so the counter reads 1 over 3. The
                    // same branch on page 1 reads 2 over 3.
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        this.scrollValue_ + 1,
                        "\t",
                        3
                    })));
                }
                else if (this.type_ == 70)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報", "商品ﾚｼﾋﾟ"));
                }
                else if (this.type_ == TYPE_OKASHI_OSUSUME_INFO)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "現在のオススメお菓子");
                }
                else
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        SubForm.nowSelectRecipeNo_ + 1,
                        "\t",
                        GameForm.GetHaveRecipeAmount()
                    })));
                }
                MyFormBase.apdat_.DrawBox(g, 18, SubForm.TYPE_INTERIOR_SELECT_YANE, 220, 199);
                // The current size is saved in num so it can be restored after the page. Outside
                // Japanese mode the font is shrunk to 10 so the longer text fits.
                bririlin.unity.ui.Font font = g.GetFont(null);
                int num = font.GetSize();
                bool flag2 = !MyFormBase.Jp();
                if (flag2)
                {
                    font.SetSize(10, true);
                    g.SetFont(font);
                }
                // For the shelf view, the selected entry of GameForm.shelf_ is cast to data.Shelf.
                // If it is not available_, NotAvailDraw replaces the page and the method returns
                // at once, so nothing after this point (footer included) is drawn this frame.
                bool flag3 = this.type_ == 36 && !((data.Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_;
                if (flag3)
                {
                    this.NotAvailDraw(g);
                    return;
                }
                else
                {
                    AppData.GetInstance().DrawHasen(g, 122, 86, 93, 1);
                    AppData.GetInstance().DrawHasen(g, 122, 191, 93, 1);
                    MakingForm.CulcResult();
                    // Offsets that move the picture frame. The border is drawn at (22, 83), size
                    // 95 by 111, and the clip at (24, 75), size 92 by 118.
                    int num2 = 4;
                    int num3 = 15;
                    g.SetColor(231, 172, 121);
                    g.DrawRect((float)(18 + num2), (float)(68 + num3), 95f, 111f);
                    // The graphics origin Y is added to the sweets' draw position (9, 6 + originY)
                    // and passed to DrawParamData, so those two follow a shifted origin.
                    int originY = g.GetOriginY();
                    g.SetClip(20 + num2, 70 + num3 - 10, 92f, 118f);
                    AppData.resCom_.DrawSeb(g, (float)(20 + num2), (float)(70 + num3), 72, 1);
                    this.tempDetSweets.DrawWithoutEffect(g, 5 + num2, 7 + num3 - 16 + originY);
                    // The clip is cleared right after the picture so the text that follows is not
                    // cut to the frame.
                    g.ClearClip();
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    bool flag4 = flag;
                    if (flag4)
                    {
                        g.DrawString("創作中のお菓子", 40f, 63f, 1);
                    }
                    else
                    {
                        // Japanese names are clipped to a 113 by 14 box at x 40. Other languages
                        // go through TextLayout in a 140-wide area starting at x 32.
                        bool flag5 = MyFormBase.Jp();
                        if (flag5)
                        {
                            g.SetClip(40f, 63f, 113f, 14f);
                            g.DrawString(this.tempDetSweets.name_, 40f, 63f, 1);
                            g.ClearClip();
                        }
                        else
                        {
                            TextLayout.Draw(g, this.tempDetSweets.name_, 32f, 63f, 140f, 10f, g.GetColor(), 2, 33);
                        }
                    }
                    // The material icon sits at (25, 65) in Japanese mode and 7 pixels further
                    // left, at (18, 65), otherwise. It is drawn as a frame-4 backdrop, then the
                    // frame that GetShelfMaterialDrawID returns for the main material ID.
                    int num4 = 20;
                    int num5 = 62;
                    bool flag6 = MyFormBase.Jp();
                    if (flag6)
                    {
                        AppData.resBox_.DrawSeb(g, (float)(num4 + 5), (float)(num5 + 3), 4, 0);
                        AppData.resBox_.DrawSeb(g, (float)(num4 + 5), (float)(num5 + 3), 0, data.Sweets.GetShelfMaterialDrawID(this.tempDetSweets.GetMainMaterialID()));
                    }
                    else
                    {
                        AppData.resBox_.DrawSeb(g, (float)(num4 + 5 - 7), (float)(num5 + 3), 4, 0);
                        AppData.resBox_.DrawSeb(g, (float)(num4 + 5 - 7), (float)(num5 + 3), 0, data.Sweets.GetShelfMaterialDrawID(this.tempDetSweets.GetMainMaterialID()));
                    }
                    // The trend label and gauge only appear for a finished sweet. The gauge is fed
                    // GetTrendBoost, and its x position moves from 190 to 198 outside Japanese
                    // mode.
                    bool flag7 = !flag;
                    if (flag7)
                    {
                        g.SetColor(AppData.COLOR_TEXT_BLUE);
                        bool flag8 = MyFormBase.Jp();
                        if (flag8)
                        {
                            g.DrawString("流行", 160f, 63f);
                            GameForm.DrawTrendGauge2(g, 190, 62, this.tempDetSweets.GetTrendBoost());
                        }
                        else
                        {
                            g.DrawString("流行", 174f, 63f);
                            GameForm.DrawTrendGauge2(g, 198, 62, this.tempDetSweets.GetTrendBoost());
                        }
                    }
                    this.DrawParamData(g, this.tempDetSweets, 0, 0 + originY);
                    bool flag9 = !flag;
                    if (flag9)
                    {
                        // The shown price is sellPrice_ plus bonusSellPrice_, widened to long.
                        // Example: 300 plus 50 draws 350.
                        AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)(this.tempDetSweets.sellPrice_ + this.tempDetSweets.bonusSellPrice_), 62, 174, 2);
                    }
                    this.DrawOrder(g, this.tempDetSweets, 26, 87);
                    int num6 = 0;
                    int num7 = -1;
                    // While frame_ / 10 % 2 is 0 (frames 0 to 9, 20 to 29, and so on), a positive
                    // bonus price is drawn offset by (45, 13) at (107, 187); in the other frames
                    // it is hidden, which makes it blink.
                    bool flag10 = this.frame_ / 10 % 2 == 0;
                    if (flag10)
                    {
                        num6 = 45;
                        num7 = 13;
                        bool flag11 = this.tempDetSweets.bonusSellPrice_ > 0;
                        if (flag11)
                        {
                            AppData.GetInstance().DrawNumImage(g, 297, (long)this.tempDetSweets.bonusSellPrice_, 62 + num6, 174 + num7, 4);
                        }
                    }
                    // In-creation sweets get the completion button. Its touch area, for id 2, is x
                    // 0, y 194, 240 by 30, centred on x 120 and y 209.
                    bool flag12 = flag;
                    if (flag12)
                    {
                        g.SetColor(AppData.COLOR_SELECT_FILL);
                        g.FillRect(70f, 201f, 100f, 16f);
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        g.DrawString("これで完成する", 120f, 203f, 2);
                        AppData.resCom_.seb[6].Draw(g, 175f, 210f, AppData.resCom_.img, -1);
                        int num8 = 120;
                        int num9 = 30;
                        GameView.AddTouch(g, 2, 120 - num8, 209 - num9 / 2, num8 * 2, num9);
                    }
                    // num11 is a shared vertical offset for the pop-grade label and its value; at
                    // 0 they sit at y 168 and y 171.
                    int num11 = 0;
                    AppData.resCom_.DrawSeb(g, 127f, (float)(168 + num11), 127);
                    bool flag13 = !flag;
                    if (flag13)
                    {
                        // The six customer-group pop values are summed, and
                        // MakingForm.CheckSamplingPopGrade turns the total into the frame index of
                        // sprite 100. Example: 3+5+0+2+1+4 gives 15.
                        int num12 = 0;
                        num12 += this.tempDetSweets.popChild_man_;
                        num12 += this.tempDetSweets.popChild_woman_;
                        num12 += this.tempDetSweets.popYoung_man_;
                        num12 += this.tempDetSweets.popYoung_woman_;
                        num12 += this.tempDetSweets.popElder_man_;
                        num12 += this.tempDetSweets.popElder_woman_;
                        AppData.resCom_.DrawSeb(g, 198f, (float)(171 + num11), 100, MakingForm.CheckSamplingPopGrade(num12));
                    }
                    else
                    {
                        // Sweets still in creation have no grade yet, so a black "--" is drawn in
                        // its place.
                        g.SetColor(0, 0, 0);
                        g.DrawString("--", 198f, (float)(171 + num11));
                    }
                    // Puts back the font size saved at the start of the page.
                    font.SetSize(num, true);
                    g.SetFont(font);
                }
            }
            else if (this.scrollValue_ == 1)
            {
                if (this.type_ == 47)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        SubForm.nowAllRecipeSelectId + 1,
                        "\t",
                        GameForm.GetHaveRecipeAmount()
                    })));
                }
                else if (this.type_ == 36)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("棚の商品情報 <0>/<1>", string.Concat(new object[]
                    {
                        GameForm.selectShelf_ + 1,
                        "\t",
                        7
                    })));
                }
                else if (flag || this.type_ == 42)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        this.scrollValue_ + 1,
                        "\t",
                        3
                    })));
                }
                else if (this.type_ == 70)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報", "商品ﾚｼﾋﾟ"));
                }
                else if (this.type_ == TYPE_OKASHI_OSUSUME_INFO)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "現在のオススメお菓子");
                }
                else
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        SubForm.nowSelectRecipeNo_ + 1,
                        "\t",
                        GameForm.GetHaveRecipeAmount()
                    })));
                }
                MyFormBase.apdat_.DrawBox(g, 18, SubForm.TYPE_INTERIOR_SELECT_YANE, 220, 199);
                bririlin.unity.ui.Font font2 = g.GetFont(null);
                int num13 = font2.GetSize();
                bool flag14 = !MyFormBase.Jp();
                if (flag14)
                {
                    font2.SetSize(10, true);
                    g.SetFont(font2);
                }
                bool flag15 = this.type_ == 36 && !((data.Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_;
                if (flag15)
                {
                    this.NotAvailDraw(g);
                    return;
                }
                else
                {
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    bool flag16 = flag;
                    if (flag16)
                    {
                        g.DrawString("創作中のお菓子", 40f, 63f, 1);
                    }
                    else
                    {
                        bool flag17 = MyFormBase.Jp();
                        if (flag17)
                        {
                            g.SetClip(40f, 63f, 113f, 14f);
                            g.DrawString(this.tempDetSweets.name_, 40f, 63f, 1);
                            g.ClearClip();
                        }
                        else
                        {
                            TextLayout.Draw(g, this.tempDetSweets.name_, 32f, 63f, 140f, 10f, g.GetColor(), 2, 33);
                        }
                    }
                    // Six dashed separators, 21 pixels apart from y 86 to y 191, mark the rows
                    // that DrawOkashiPop and DrawOkashiMoreDetail fill.
                    AppData.GetInstance().DrawHasen(g, 25, 86, 190, 1);
                    AppData.GetInstance().DrawHasen(g, 25, 107, 190, 1);
                    AppData.GetInstance().DrawHasen(g, 25, 128, 190, 1);
                    AppData.GetInstance().DrawHasen(g, 25, 149, 190, 1);
                    AppData.GetInstance().DrawHasen(g, 25, 170, 190, 1);
                    AppData.GetInstance().DrawHasen(g, 25, 191, 190, 1);
                    int num14 = 20;
                    int num15 = 62;
                    bool flag18 = MyFormBase.Jp();
                    if (flag18)
                    {
                        AppData.resBox_.DrawSeb(g, (float)(num14 + 5), (float)(num15 + 3), 4, 0);
                        AppData.resBox_.DrawSeb(g, (float)(num14 + 5), (float)(num15 + 3), 0, data.Sweets.GetShelfMaterialDrawID(this.tempDetSweets.GetMainMaterialID()));
                    }
                    else
                    {
                        AppData.resBox_.DrawSeb(g, (float)(num14 + 5 - 7), (float)(num15 + 3), 4, 0);
                        AppData.resBox_.DrawSeb(g, (float)(num14 + 5 - 7), (float)(num15 + 3), 0, data.Sweets.GetShelfMaterialDrawID(this.tempDetSweets.GetMainMaterialID()));
                    }
                    // A second, smaller step outside Japanese mode: size 8 while the detail rows
                    // are drawn. num16 holds the size before shrinking, and restoring it returns
                    // to the page size before font2 is restored below.
                    bririlin.unity.ui.Font font3 = g.GetFont(null);
                    int num16 = font3.GetSize();
                    bool flag19 = !MyFormBase.Jp();
                    if (flag19)
                    {
                        font3.SetSize(8, true);
                        g.SetFont(font3);
                    }
                    DrawOkashiPop(g, this.tempDetSweets);
                    this.DrawOkashiMoreDetail(g, this.tempDetSweets);
                    font3.SetSize(num16, true);
                    g.SetFont(font3);
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    g.DrawString("詳細情報", 220f, 63f, 4);
                    bool flag20 = flag;
                    if (flag20)
                    {
                        g.SetColor(AppData.COLOR_SELECT_FILL);
                        g.FillRect(70f, 201f, 100f, 16f);
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        g.DrawString("これで完成する", 120f, 203f, 2);
                        AppData.resCom_.seb[6].Draw(g, 175f, 210f, AppData.resCom_.img, -1);
                        int num17 = 120;
                        int num18 = 30;
                        GameView.AddTouch(g, 2, 120 - num17, 209 - num18 / 2, num17 * 2, num18);
                    }
                    font2.SetSize(num13, true);
                    g.SetFont(font2);
                }
            }
            else if (this.scrollValue_ >= 2)
            {
                if (this.type_ == 47)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        SubForm.nowAllRecipeSelectId + 1,
                        "\t",
                        GameForm.GetHaveRecipeAmount()
                    })));
                }
                else if (this.type_ == 36)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("棚の商品情報 <0>/<1>", string.Concat(new object[]
                    {
                        GameForm.selectShelf_ + 1,
                        "\t",
                        7
                    })));
                }
                else if (flag || this.type_ == 42)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        this.scrollValue_ + 1,
                        "\t",
                        3
                    })));
                }
                else if (this.type_ == 70)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報", "商品ﾚｼﾋﾟ"));
                }
                else if (this.type_ == TYPE_OKASHI_OSUSUME_INFO)
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "現在のオススメお菓子");
                }
                else
                {
                    MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("<0>情報 <1>/<2>", string.Concat(new object[]
                    {
                        "商品ﾚｼﾋﾟ\t",
                        SubForm.nowSelectRecipeNo_ + 1,
                        "\t",
                        GameForm.GetHaveRecipeAmount()
                    })));
                }
                MyFormBase.apdat_.DrawBox(g, 18, SubForm.TYPE_INTERIOR_SELECT_YANE, 220, 199);
                bririlin.unity.ui.Font font4 = g.GetFont(null);
                int num19 = font4.GetSize();
                bool flag21 = !MyFormBase.Jp();
                if (flag21)
                {
                    font4.SetSize(10, true);
                    g.SetFont(font4);
                }
                bool flag22 = this.type_ == 36 && !((data.Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_;
                if (flag22)
                {
                    this.NotAvailDraw(g);
                    return;
                }
                else
                {
                    this.DrawAllTrendBoostWindow(g, this.tempDetSweets);
                    bool flag23 = flag;
                    if (flag23)
                    {
                        g.SetColor(AppData.COLOR_SELECT_FILL);
                        g.FillRect(70f, 201f, 100f, 16f);
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        g.DrawString("これで完成する", 120f, 203f, 2);
                        AppData.resCom_.seb[6].Draw(g, 175f, 210f, AppData.resCom_.img, -1);
                        int num20 = 120;
                        int num21 = 30;
                        GameView.AddTouch(g, 2, 120 - num20, 209 - num21 / 2, num20 * 2, num21);
                    }
                    font4.SetSize(num19, true);
                    g.SetFont(font4);
                }
            }
            // The footer uses its own saved size, so it is unaffected by the page branch that ran.
            bririlin.unity.ui.Font font5 = g.GetFont(null);
            int num22 = font5.GetSize();
            bool flag25 = !MyFormBase.Jp();
            if (flag25)
            {
                font5.SetSize(10, true);
                g.SetFont(font5);
            }
            // The action footer is only for finished sweets outside the shelf view. Shelf view
            // (type 36) draws its own footer further down.
            bool flag26 = !flag && this.type_ != 36;
            if (flag26)
            {
                bool flag27 = this.type_ == 42;
                if (flag27)
                {
                    g.SetColor(AppData.COLOR_SELECT_FILL);
                    g.FillRect(54f, 201f, 132f, 15f);
                    g.SetColor(22, 22, 22);
                    g.DrawString(MyFormBase.LT("この<0>を陳列する", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                    AppData.resCom_.seb[6].Draw(g, 191f, 209f, AppData.resCom_.img, -1);
                    // Footer buttons use a half-width of 160, so the touch area spans x -40 to 280
                    // (320 wide) at y 194 to 224. That is wider than the highlighted bar.
                    int num23 = 160;
                    int num24 = 30;
                    GameView.AddTouch(g, 2, 120 - num23, 209 - num24 / 2, num23 * 2, num24);
                }
                else
                {
                    bool flag28 = this.type_ == 47;
                    if (flag28)
                    {
                        // Friend sweets cannot be used in this mode, so a message replaces the
                        // button and no touch area is added.
                        bool flag29 = this.tempDetSweets.CheckFriendSweets();
                        if (flag29)
                        {
                            g.SetColor(22, 22, 22);
                            g.DrawString(MyFormBase.LT("ﾌﾚﾝﾄﾞの<0>は使用できません", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                        }
                        else
                        {
                            g.SetColor(AppData.COLOR_SELECT_FILL);
                            g.FillRect(47f, 201f, 142f, 15f);
                            g.SetColor(22, 22, 22);
                            g.DrawString(MyFormBase.LT("この<0>で挑戦する", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                            AppData.resCom_.seb[6].Draw(g, 194f, 209f, AppData.resCom_.img, -1);
                            int num25 = 160;
                            int num26 = 30;
                            GameView.AddTouch(g, 2, 120 - num25, 209 - num26 / 2, num25 * 2, num26);
                        }
                    }
                    else
                    {
                        bool flag30 = this.type_ == SubForm.TYPE_OKASHI_MOVESALE_INFO_SET;
                        if (flag30)
                        {
                            g.SetColor(AppData.COLOR_SELECT_FILL);
                            g.FillRect(47f, 201f, 142f, 15f);
                            g.SetColor(22, 22, 22);
                            g.DrawString(MyFormBase.LT("この<0>を販売する", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                            AppData.resCom_.seb[6].Draw(g, 194f, 209f, AppData.resCom_.img, -1);
                            int num27 = 160;
                            int num28 = 30;
                            GameView.AddTouch(g, 2, 120 - num27, 209 - num28 / 2, num27 * 2, num28);
                        }
                        else
                        {
                            bool flag31 = this.type_ == 100;
                            if (flag31)
                            {
                                g.SetColor(AppData.COLOR_SELECT_FILL);
                                g.FillRect(47f, 201f, 142f, 15f);
                                g.SetColor(22, 22, 22);
                                g.DrawString(MyFormBase.LT("この<0>を強化する", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                                AppData.resCom_.seb[6].Draw(g, 194f, 209f, AppData.resCom_.img, -1);
                                int num29 = 160;
                                int num30 = 30;
                                GameView.AddTouch(g, 2, 120 - num29, 209 - num30 / 2, num29 * 2, num30);
                            }
                            else
                            {
                                bool flag32 = this.type_ == SubForm.TYPE_OKASHI_OSUSUME_INFO;
                                if (flag32)
                                {
                                    g.SetColor(AppData.COLOR_SELECT_FILL);
                                    g.FillRect(47f, 201f, 142f, 15f);
                                    g.SetColor(22, 22, 22);
                                    g.DrawString("ｵｽｽﾒお菓子を変更する", 120f, 203f, 2);
                                    AppData.resCom_.seb[6].Draw(g, 194f, 209f, AppData.resCom_.img, -1);
                                    int num31 = 160;
                                    int num32 = 30;
                                    GameView.AddTouch(g, 2, 120 - num31, 209 - num32 / 2, num31 * 2, num32);
                                }
                                else
                                {
                                    bool flag33 = this.type_ == 111;
                                    if (flag33)
                                    {
                                        bool flag34 = this.tempDetSweets.CheckFriendSweets();
                                        if (flag34)
                                        {
                                            g.SetColor(22, 22, 22);
                                            g.DrawString(MyFormBase.LT("ﾌﾚﾝﾄﾞの<0>は設定できません", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                                        }
                                        else
                                        {
                                            g.SetColor(AppData.COLOR_SELECT_FILL);
                                            g.FillRect(60f, 201f, 120f, 15f);
                                            g.SetColor(22, 22, 22);
                                            g.DrawString("ｵｽｽﾒお菓子に設定", 120f, 203f, 2);
                                            AppData.resCom_.seb[6].Draw(g, 184f, 209f, AppData.resCom_.img, -1);
                                            int num33 = 160;
                                            int num34 = 30;
                                            GameView.AddTouch(g, 2, 120 - num33, 209 - num34 / 2, num33 * 2, num34);
                                        }
                                    }
                                    else
                                    {
                                        // The fallback footer on page 0 (except type 70) offers
                                        // renaming for own sweets. For friend sweets it credits
                                        // the friend's shop and name in blue markup.
                                        bool flag35 = this.scrollValue_ == 0 && this.type_ != 70;
                                        if (flag35)
                                        {
                                            bool flag36 = this.tempDetSweets.CheckFriendSweets();
                                            if (flag36)
                                            {
                                                g.SetColor(AppData.COLOR_TEXT_BLACK);
                                                g.DrawString2(MyFormBase.LT("<0> の <1> 作", string.Concat(new string[]
                                                {
                                                    "<co=005AFF>",
                                                    this.tempDetSweets.GetFriendShopName(),
                                                    "</co>\t<co=005AFF>",
                                                    this.tempDetSweets.GetFriendName(),
                                                    "</co>"
                                                })), 120f, 203f, 2);
                                            }
                                            else
                                            {
                                                g.SetColor(AppData.COLOR_SELECT_FILL);
                                                g.FillRect(77f, 201f, 82f, 15f);
                                                g.SetColor(AppData.COLOR_TEXT_BLACK);
                                                g.DrawString2("名前を変える", 120f, 203f, 2);
                                                AppData.resCom_.seb[6].Draw(g, 164f, 209f, AppData.resCom_.img, -1);
                                                int num35 = 160;
                                                int num36 = 30;
                                                GameView.AddTouch(g, 2, 120 - num35, 209 - num36 / 2, num35 * 2, num36);
                                            }
                                        }
                                        else
                                        {
                                            // On other pages, or in type 70, the footer shows
                                            // total units sold and total sales money with the
                                            // currency suffix.
                                            g.DrawString2("<co=1941FF>" + MyFormBase.LT("売上") + "</co>", 33f, 203f);
                                            g.DrawString2("<co=1941FF>" + MyFormBase.LT("利益") + "</co>", 107f, 203f);
                                            g.SetColor(AppData.COLOR_TEXT_BLACK);
                                            g.DrawString(MyFormBase.LT("<0>個", (long)this.tempDetSweets.totalSellAmount_), 96f, 203f, 4);
                                            g.DrawString(AppData.CommaSeparate(this.tempDetSweets.totalSellMoney_) + MyFormBase.apdat_.GetCurrncy(), 207f, 203f, 4);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Page arrows are skipped for types 42, 70 and 117, which show a single sweet.
                bool flag37 = this.type_ == 42 || this.type_ == 70 || this.type_ == TYPE_OKASHI_OSUSUME_INFO;
                if (!flag37)
                {
                    // frame_ % 20 / 5 adds 0 to 3 pixels, pushing each arrow outward. Example: at
                    // frame 13 the left arrow is at 120 - ARROR_WIDTH - 8 and the right at 120 +
                    // ARROR_WIDTH + 5.
                    GameView.AddTouch(g, 1, 120 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, AppData.resCom_.seb[16], 3, 16);
                    GameView.AddTouch(g, 1, 120 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, AppData.resCom_.seb[16], 2, 18);
                }
                // The new-sweets badge on page 0 alternates between frames 0 and 1 of sprite 193
                // every 8 frames.
                bool flag38 = this.tempDetSweets.CheckNewSweets() && this.scrollValue_ == 0;
                if (flag38)
                {
                    AppData.resCom_.DrawSeb(g, 29f, 167f, 193, this.frame_ / 8 % 2);
                }
            }
            // The shelf view skips the footer block above, so its new-sweets badge is drawn here
            // under the same page-0 condition.
            bool flag39 = !flag && this.type_ == 36 && this.tempDetSweets.CheckNewSweets() && this.scrollValue_ == 0;
            if (flag39)
            {
                AppData.resCom_.DrawSeb(g, 29f, 167f, 193, this.frame_ / 8 % 2);
            }
            // Friend sweets get a blinking marker at (22, 62) over the material icon, on every
            // page and type.
            bool flag40 = this.tempDetSweets.CheckFriendSweets();
            if (flag40)
            {
                int num37 = 20;
                int num38 = 62;
                AppData.resCom_.DrawSeb(g, (float)(num37 + 5 - 3), (float)(num38 + 3 - 3), 264, this.frame_ / 10 % 2);
            }
            // The vertical scroll bar is drawn at x 223, from y 79, 120 pixels tall, with
            // scrollPageNow_ as the position and 1 + comboPageAmount_ as the count.
            int nowX = 223;
            int nowY = 79;
            int num39 = 120;
            int maxPage = 4;
            MyFormBase.apdat_.DrawVerticalScroll2(g, nowX, nowY, maxPage, num39, SubForm.scrollPageNow_, 1 + SubForm.comboPageAmount_, 1);
            // The shelf view's own footer: a replace button with a touch area 240 wide, plus the
            // same bobbing page arrows that the main footer skips for this type.
            bool flag41 = this.type_ == 36;
            if (flag41)
            {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.SetColor(AppData.COLOR_SELECT_FILL);
                g.FillRect(65f, 201f, 110f, 15f);
                g.SetColor(22, 22, 22);
                g.DrawString(MyFormBase.LT("<0>の入れ替え", "商品ﾚｼﾋﾟ"), 120f, 203f, 2);
                AppData.resCom_.seb[6].Draw(g, 180f, 209f, AppData.resCom_.img, -1);
                int num40 = 120;
                int num41 = 30;
                GameView.AddTouch(g, 2, 120 - num40, 209 - num41 / 2, num40 * 2, num41);
                GameView.AddTouch(g, 1, 120 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, AppData.resCom_.seb[16], 3, 16);
                GameView.AddTouch(g, 1, 120 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, AppData.resCom_.seb[16], 2, 18);
            }
            // Restores the size saved for the footer, leaving the font as it was on entry.
            font5.SetSize(num22, true);
            g.SetFont(font5);
        }

        /// <summary>
        /// Draws the production-area power-up window for SubForm.nowProExpId_: name, level, and on
        /// page 0 the picture, caption, progress, quality and contract. It then adds level-up
        /// effects and a blinking prompt once every experience and skill counter has reached zero.
        /// </summary>
        public void DrawProductionGetExpWindow(Graphics g)
        {
            MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "産地のﾊﾟﾜｰｱｯﾌﾟ");
            MyFormBase.apdat_.DrawBox(g, 18, SubForm.TYPE_INTERIOR_SELECT_YANE, 220, 199);
            int[] availProductAmountList = GameForm.GetAvailProductAmountList();
            int num = SubForm.nowProExpId_;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(GameForm.GetProductionName(num), 79f, 62f, 2);
            AppData.resCom_.DrawSeb(g, 168f, 65f, 155, 0);
            // Levels are stored from 0 but shown from 1. Example: productionLv_ 3 is drawn as 4.
            AppData.GetInstance().DrawNumImage(g, 120, (long)(GameForm.productionLv_[num] + 1), 220, 63, 4);
            bool flag = this.scrollValue_ == 0;
            if (flag)
            {
                AppData.resCom_.DrawSeb(g, 100f, 98f, 295, 0);
                g.DrawString(GameForm.GetProductionCaption(num), 120f, 183f, 2);
                MyFormBase.apdat_.DrawHasen(g, 30, 178, 180, 1);
                g.SetColor(AppData.COLOR_TEXT_BLUE);
                // Level 9 counts as the top. Level 0 with an ID below 10 gets the next-area text;
                // every other case gets the level-up text.
                bool flag2 = GameForm.productionLv_[num] == 9;
                if (flag2)
                {
                    g.DrawString("最高レベルです", 162f, 84f, 2);
                }
                else
                {
                    bool flag3 = GameForm.productionLv_[num] == 0 && num < 10;
                    if (flag3)
                    {
                        g.DrawString("次の産地まであと", 162f, 84f, 2);
                    }
                    else
                    {
                        g.DrawString("ﾚﾍﾞﾙｱｯﾌﾟまであと", 162f, 84f, 2);
                    }
                }
                g.SetColor(AppData.COLOR_TEXT_BLUE);
                g.DrawString("品質", 28f, 142f);
                int productionQuality = GameForm.GetProductionQuality(num);
                AppData.GetInstance().DrawNumImage(g, 120, (long)productionQuality, 91, 143, 4);
                int productionContract = GameForm.GetProductionContract(num);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString2("<co=0000FF>" + MyFormBase.LT("月間契約金") + "</co>" + AppData.CommaSeparate(productionContract) + MyFormBase.apdat_.GetCurrncy(), 120f, 164f, 2);
                // Below the top level, DrawProductionNeedExp draws the remaining amounts. At the
                // top, three zeros are drawn at the same three rows (y 102, 124, 146).
                bool flag4 = GameForm.productionLv_[num] < 9;
                if (flag4)
                {
                    this.DrawProductionNeedExp(g, num);
                }
                else
                {
                    g.SetColor(AppData.COLOR_TEXT_BLACK);
                    AppData.GetInstance().DrawNumImage(g, 120, 0L, 183, 102, 2);
                    AppData.GetInstance().DrawNumImage(g, 120, 0L, 183, 124, 2);
                    AppData.GetInstance().DrawNumImage(g, 120, 0L, 183, 146, 2);
                }
                // Area IDs 0 to 10 map to background images 14 to 24 (ID plus 14). Any other ID
                // keeps image 0.
                int num3 = 0;
                int num4 = num;
                switch (num4)
                {
                    case 0:
                        num3 = 14;
                        break;
                    case 1:
                        num3 = 15;
                        break;
                    case 2:
                        num3 = 16;
                        break;
                    case 3:
                        num3 = 17;
                        break;
                    case 4:
                        num3 = 18;
                        break;
                    case 5:
                        num3 = 19;
                        break;
                    case 6:
                        num3 = 20;
                        break;
                    case 7:
                        num3 = 21;
                        break;
                    case 8:
                        num3 = 22;
                        break;
                    case 9:
                        num3 = 23;
                        break;
                    case 10:
                        num3 = 24;
                        break;
                }
                g.DrawImage(AppData.resBack_.img[num3], 25f, 88f);
                // The firework effect is drawn first; the blinking highlight below then reads the
                // same productionLvUpSpecialHanabi_ counter.
                this.DrawProductionLvUpSpecialHanabi(g);
                // While the effect counter is positive or a level-up has finished, sprite 59
                // blinks every 10 frames. Its frame is 0 for counter 16 to 17, 1 for 14 to 15, 2
                // for 12 to 13, 1 for 10 to 11, and 0 for anything else, including the finished
                // state.
                bool flag5 = SubForm.productionLvUpSpecialHanabi_ > 0 || SubForm.productionLvUpDone_;
                if (flag5)
                {
                    bool flag6 = this.frame_ / 10 % 2 == 0;
                    if (flag6)
                    {
                        int num5 = 0;
                        bool flag7 = SubForm.productionLvUpSpecialHanabi_ == 17 || SubForm.productionLvUpSpecialHanabi_ == 16;
                        if (flag7)
                        {
                            num5 = 0;
                        }
                        else
                        {
                            bool flag8 = SubForm.productionLvUpSpecialHanabi_ == 15 || SubForm.productionLvUpSpecialHanabi_ == 14;
                            if (flag8)
                            {
                                num5 = 1;
                            }
                            else
                            {
                                bool flag9 = SubForm.productionLvUpSpecialHanabi_ == 13 || SubForm.productionLvUpSpecialHanabi_ == 12;
                                if (flag9)
                                {
                                    num5 = 2;
                                }
                                else
                                {
                                    bool flag10 = SubForm.productionLvUpSpecialHanabi_ == 11 || SubForm.productionLvUpSpecialHanabi_ == 10;
                                    if (flag10)
                                    {
                                        num5 = 1;
                                    }
                                }
                            }
                        }
                        AppData.resCom_.DrawSeb(g, 38f, 101f, 59, num5);
                    }
                }
                // After a level-up, the quality gain blinks below the quality value. Example:
                // beforeQuality_ 40 and nowQuality_ 46 draw 6.
                bool flag11 = SubForm.productionLvUpDone_ && this.frame_ / 10 % 2 == 0;
                if (flag11)
                {
                    int num6 = SubForm.nowQuality_ - SubForm.beforeQuality_;
                    AppData.GetInstance().DrawNumImage(g, 296, (long)num6, 91, 153, 4);
                }
            }
            // The prompt icon appears only from frame 115 on, once santiSkillWait_ and all three
            // productUpExpRest counters are zero, and it blinks every 18 frames.
            bool flag12 = this.frame_ >= 115 && SubForm.santiSkillWait_ == 0 && SubForm.productUpExpRest_App == 0 && SubForm.productUpExpRest_Tas == 0 && SubForm.productUpExpRest_Fla == 0 && this.frame_ / 18 % 2 == 0;
            if (flag12)
            {
                AppData.resCom_.DrawSeb(g, 216f, 207f, 10, 0);
            }
            // While weekly bonus 4 is active, the day info bobs between y 201 and 202 every 10
            // frames.
            bool flag13 = AppData.WeeklyBonusNow(4);
            if (flag13)
            {
                GameForm.DrawYoubiInfo2(g, 58, 203 + this.frame_ / 10 % 2 - 2, 6);
            }
        }
    }
}
