using game;
using main;
using System;
using data;
using bririlin;

using SerializableAttribute = System.SerializableAttribute;
using surface;
using System.Security.Cryptography;
using UnityEngine;
using Font = bririlin.unity.ui.Font;
using Color = bririlin.unity.ui.Color;
using UrlOpener = bririlin.unity.ui.UrlOpener;
using java.lang;
using form;

namespace form
{
	/** サブ画面のフォーム処理. */
	public partial class SubForm : MyFormBase, JRunnable
    {

        public void DrawConcourStringOnly(bririlin.unity.ui.Graphics g) {

            int orgX = g.GetOriginX();
            int orgY = g.GetOriginY();

            bool pokemon_battle = false;
            if (GameForm.nowConcourId_ == 23) {
                pokemon_battle = true;
            }

            int origin_y_m = (view_.GetGameHeight() - 240) / 2;
            {
                int origin_y = -30;
                g.SetOrigin(0, origin_y + origin_y_m);
            }


            // コンテストに出す商品の情報
            data.Sweets concour_sweets_ = new data.Sweets();
            GameForm.concour_sweets.CopySweets(concour_sweets_);

            int main_frame = 0;
            int now_frame;

            if (frame_ >= main_frame && frame_ < main_frame + 50) {
                now_frame = frame_ - main_frame;
                if (pokemon_battle) {
                    DrawContestMessage(g, "バトル開始!!");
                }
                else {
                    DrawContestMessage(g, "コンクールにようこそ！");
                }

            }

            main_frame = 50; //50
            if (frame_ >= main_frame &&
                frame_ < main_frame + 50) {
                now_frame = frame_ - main_frame;
                if (now_frame >= 10) {
                    DrawContestMessage(g, LT(RIVAL_SHOP_NAME_1));
                }
            }

            main_frame = 50 + 50; //100
            if (frame_ >= main_frame &&
                frame_ < main_frame + 30 + 100) {
                now_frame = frame_ - main_frame;
                if (pokemon_battle) {
                    DrawContestCommnet(g, Judge_1, rivalDamage_comment_1, now_frame, 65, 95);
                }
                else {
                    DrawContestCommnet(g, Judge_1, ContestRivalComment(rival_1_com_a + rival_1_com_b + rival_1_com_c), now_frame, 65, 95);
                }
            }

            /// 次のコメント。
            main_frame = 50 + 50 + 30 + 100; //230
            if (frame_ >= main_frame && frame_ < main_frame + 50) {
                now_frame = frame_ - main_frame;
                if (now_frame > 10) {
                    DrawContestMessage(g, LT(RIVAL_SHOP_NAME_2));
                }
            }

            main_frame = 50 + 50 + 30 + 100 + 50; //280
            if (frame_ >= main_frame && frame_ < main_frame + 30 + 100) 
            {
                now_frame = frame_ - main_frame;
                if (pokemon_battle) {
                    DrawContestCommnet(g, Judge_1, rivalDamage_comment_2, now_frame, 65, 95);

                }
                else {
                    DrawContestCommnet(g, Judge_2, ContestRivalComment(rival_2_com_a + rival_2_com_b + rival_2_com_c), now_frame, 65, 95);

                }
            }

            main_frame = 50 + 50 + 30 + 100 + 50 + 30 + 100; //410

            if (frame_ >= main_frame && frame_ < main_frame + 50) {
                now_frame = frame_ - main_frame;

                if (now_frame > 10) {
                    DrawContestMessage(g, LT("ｴﾝﾄﾘｰNO.3は<0>です", MyFormBase.apdat_.save_.strs[0]));
                }

            }

            main_frame = 50 + 50 + 30 + 100 + 50 + 30 + 100 + 50; //460
            if (frame_ >= main_frame && frame_ < main_frame + TIME_CHECK_MY) 
            {
                now_frame = frame_ - main_frame;
                if (now_frame >= 0) {
                    DrawContestCommnet(g, Judge_1, ContestMyAppearanceComment(comPoint_A), now_frame, 62, 92);

                    DrawContestCommnet(g, Judge_2, ContestMyTasteComment(comPoint_B), now_frame, 60 + 60 + 36, 60 + 60 + 66);

                    DrawContestCommnet(g, Judge_3, ContestMyFlavorComment(comPoint_C), now_frame, 250, 280);

                }
            }

            main_frame = 50 + 50 + 30 + 100 + 50 + 30 + 100 + 50 + TIME_CHECK_MY; // 790
                                                                                   // コメント
            if (frame_ >= main_frame) {
                now_frame = frame_ - main_frame;
                if (now_frame >= 0 && now_frame < 40) {
                    if (pokemon_battle) {
                        DrawContestMessage(g, "独創性を攻撃力に変換します");
                    }
                    else {
                        DrawContestMessage(g, "独創性の審査に入ります");

                    }

                }
                if (now_frame >= 40 + 5 && now_frame < 85) {
                    if (pokemon_battle) {
                        DrawContestMessage(g, "はたして結果は…");
                    }
                    else {
                        DrawContestMessage(g, "はたして結果は…");

                    }

                }

            }
            if (frame_ > 994 && frame_ < 1030 && LastWin() && GameForm.nowConcourId_ == 23) {
                DrawContestCommnet(g, Judge_2, "ごちそうさまー!!!!", 30, 20, 40);
            }

            if (frame_ >= 1000 &&
                !pokemon_battle) {
                DrawBoldString(g, 120, 60, "最優秀賞");
            }

            if (MyFormBase.apdat_.CheckRivalEmployable()) {
            }

            /// 観客席の前辺りのフキダシ
            if (Judge_1.fukidashi_ != -1 && Judge_1.fukidashiWait_ <= 0) {
                MyFormBase.apdat_.DrawFukidashi(g, (int)(Judge_1.x_), (int)(Judge_1.y_) - 40, Judge_1.fukidashi_);
            }
            if (Judge_2.fukidashi_ != -1 && Judge_2.fukidashiWait_ <= 0) {
                MyFormBase.apdat_.DrawFukidashi(g, (int)(Judge_2.x_), (int)(Judge_2.y_) - 40, Judge_2.fukidashi_);
            }
            if (Judge_3.fukidashi_ != -1 && Judge_3.fukidashiWait_ <= 0) {
                MyFormBase.apdat_.DrawFukidashi(g, (int)(Judge_3.x_), (int)(Judge_3.y_) - 40, Judge_3.fukidashi_);

            }

            if (frame_ >= 915 && frame_ < 935) {
                if (pokemon_battle) {
                    DrawContestMessage(g, "この一撃で…");
                }
                else {
                    DrawContestMessage(g, "発表します");
                }
            }
            if (frame_ >= 955 && frame_ < 985) {
                if (pokemon_battle) {
                    DrawContestMessage(g, "とどめだ!!");

                }
                else {
                    DrawContestMessage(g, "優勝は・・・");

                }
            }
            if (frame_ >= 1050) {
                int sum = 0;
                String store_name = string.Empty;
                if (winnerIs_ == 3) {
                    sum = sum_my_shop;
                    store_name = MyFormBase.apdat_.save_.strs[0];
                }
                if (winnerIs_ == 1) {
                    sum = sum_rival_1;
                    store_name = RIVAL_SHOP_NAME_1;
                }
                if (winnerIs_ == 2) {
                    sum = sum_rival_2;
                    store_name = RIVAL_SHOP_NAME_2;
                }

                if (pokemon_battle) {

                    if (LastWin()) {
                        DrawContestMessage(g, "完全勝利です!!");
                    }
                    else {
                        DrawContestMessage(g, "敗北しました…");

                    }

                }
                else {
                    DrawContestMessage(g, LT("総合<0>点 <1>です！", sum + "\t" + store_name));
                }
            }

            g.SetColor(22, 22, 22);
            String concour_comment = data.Concours.GetName(GameForm.nowConcourId_);
            String lv_str = String.Empty;

            g.DrawString(concour_comment + String.Empty + lv_str, 120, 36, 2);
            g.SetOrigin(orgX, orgY);

        }

        public static void CulcSampling() {
            samplingSweets_.popChild_man_ = gauge1_end;
            samplingSweets_.popChild_woman_ = gauge2_end;
            samplingSweets_.popYoung_man_ = gauge3_end;
            samplingSweets_.popYoung_woman_ = gauge4_end;
            samplingSweets_.popElder_man_ = gauge5_end;
            samplingSweets_.popElder_woman_ = gauge6_end;

            samplingSweets_.CulcSampling();

        }

        /** 棚の選択描画. */
        public void DrawChangeShelf(bririlin.unity.ui.Graphics g) {
            int orgX = g.GetOriginX();
            int orgY = g.GetOriginY();

            int c = GameForm.GetAvailableShelfAmount();	//< 選択棚数.

            //ウインドウ
            String title = LT("棚の選択");
            if (addShelfNow) {
                title = LT("棚を追加する");
            }
            MyFormBase.apdat_.DrawWindow(g, 220, 180,
                10, title + " " + (select_ + 1) + "/" + c);

            //商品
            MyFormBase.apdat_.DrawBox(g, 18,
                TYPE_INTERIOR_SELECT_YANE, 220, 199);

            //着せ替え準備中の商品棚
            data.Shelf tempShelf = new data.Shelf();
            int tempCnt = 0;
            int kind = 0;

            for (int i = 0; i < 10; i++) {
                if (GameForm.availShelfKind_[i]) { //所有している棚かどうか
                    if (tempCnt == select_) kind = i;	//< ほんとの棚ID
                    tempCnt++;
                }
            }

            tempShelf.kind_ = kind;
            tempShelf.SetShelfStatusFromKind();

            tempChangePrepareShelf_ = tempShelf;
            main.AppData.resCom_.DrawSeb(g,
                28, 106, 173);

            main.AppData.resShelf_.DrawSeb(g,
                49f, 121f, 0, tempShelf.kind_);
            //商品名
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(tempShelf.name_, 120, 63, 2);

            int line1 = 89;
            int line2 = 89 + 18;
            int line3 = 89 + 18 + 18;
            int line4 = 89 + 18 + 18 + 18;

            //ステータス
            g.SetColor(AppData.COLOR_TEXT_BLUE);
            Font n = g.GetFont(null);
            int temps = n.GetSize();
            if (!MyFormBase.Jp()) {
                n.SetSize(10, true);
                g.SetFont(n);

            }

            DrawMiddleFrame(g, TYPE_CHARA_MAKE_LOWER,
                line1, 100, 19, 46, "価格");
            DrawMiddleFrame(g, TYPE_CHARA_MAKE_LOWER,
                line2, 100, 19, 46, "収納");
            DrawMiddleFrame(g, TYPE_CHARA_MAKE_LOWER,
                line3, 100, 19, 46, "注目度");
            DrawMiddleFrame(g, TYPE_CHARA_MAKE_LOWER,
                line4, 100, 19, 46, "維持費");
            MyFormBase.apdat_.DrawHasen(g,
                30, 172, 180, 1);

            n.SetSize(temps, true);
            g.SetFont(n);

            int barx = 208;
            int mozix = 4;

            g.SetColor(AppData.COLOR_TEXT_BLACK);
            if (tempShelf.expenseMedal_ > MyFormBase.apdat_.GetMedal()) {
                g.SetColor(AppData.COLOR_TEXT_RED);
            }
            AppData.GetInstance().DrawNumImage(g,
                93, tempShelf.expenseMedal_,
                barx, line1 + mozix, 4);
            AppData.resCombo_.DrawSeb(g,
                barx - 45, line1 - 1 + mozix, 0);

            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(LT("<0>個", tempShelf.maxAmountsOfGoods_),
                barx, line2 + mozix, 4);
            g.DrawString(tempShelf.atract_,
                barx, line3 + mozix, 4);
            g.DrawString(AppData.CommaSeparate(tempShelf.upkeepCost_) + MyFormBase.apdat_.GetCurrncy(),
                barx, line4 + mozix, 4);

            tempShelf.SetExplain(tempShelf.kind_);
            String explain = data.Shelf.explain_;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(explain, 120, 180, 2);

            //選択ボタン  
            bool eriaAvailable = true;
            int availableAmount = 0;
            for (int i = 0; i < 7; i++) {
                data.Shelf tempS = (data.Shelf)GameForm.shelf_.ElementAt(i);
                if (tempS.available_) availableAmount++;
            }
            if (availableAmount >= GameForm.GetKindItem(5) + 2) {
                eriaAvailable = false;
            }
            if (((data.Shelf)GameForm.shelf_.ElementAt(
                GameForm.selectShelf_)).available_) {
                eriaAvailable = true;
            }

            if (eriaAvailable) {
                g.SetColor(AppData.COLOR_SELECT_FILL);
                g.FillRect(75, 202, 90, 14);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString("この棚にする", 120, 202 + 1, 2);
                AppData.resCom_.seb[6].Draw(g, 169, 202 + 7, AppData.resCom_.img,
                    -1);

                int dx = 120;	//< 選択位置の補正.
                int dy = 30;	//< 選択位置の補正.
                surface.GameView.AddTouch(g, 2,
                    TYPE_TAP_JOY - dx,
                    202 + 7 - dy / 2,
                    dx * 2, dy);
            } else {
                g.SetColor(AppData.COLOR_TEXT_GRAY);
                g.DrawString("これ以上追加できません", 120, 203, 2);

                surface.GameView.AddTouch(4);	//< 動作なし.
            }

            g.SetOrigin(orgX, orgY);
            surface.GameView.AddTouch(g, 1,
                TYPE_TAP_JOY - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47,
                AppData.resCom_.seb[16], 3, 16);
            surface.GameView.AddTouch(g, 1,
                TYPE_TAP_JOY + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47,
                AppData.resCom_.seb[16], 2, 18);
        }

        public void DrawContestMessage(bririlin.unity.ui.Graphics g, String arg) {
            int y = 184;
            g.SetColor(255, 255, 255);
            g.DrawString(arg, 120, y, 2);

        }

        public void DrawContestCommnet(bririlin.unity.ui.Graphics g, Human human, String arg, int nowFrame, int startFrame, int endFrame) {
            if (nowFrame < startFrame) {
                return;
            }
            if (nowFrame > endFrame) {
                return;
            }
            int halfMoveY = 7;
            int y_ = 188 - halfMoveY;
            main.AppData.resCom_.DrawSeb(g, 0, y_, 145, 1);
            //窓枠
            int commnetX = 17;
            int y = y_ + 26;
            int com_clip_height_ = 20;

            commentHuman.id_ = human.id_;
            commentHuman.head_ = human.head_;
            commentHuman.bodyUpper_ = human.bodyUpper_;
            commentHuman.bodyLower_ = human.bodyLower_;
            commentHuman.exist_ = true;
            commentHuman.direction_ = 2;

            g.SetClip(0, y - com_clip_height_ - 21 + 12, 100,
                com_clip_height_ + 12 - 12);
            if (commentHuman.head_ == TYPE_LABO_EVENT_CHALLENGE) {
                commentHuman.Draw(g, commnetX - 2, y + 36, 0);
            }
            else if (commentHuman.head_ == TYPE_RECIPE_LABO || commentHuman.head_ == TYPE_GET_DENDOU_TRESURE_RESULT) {
                commentHuman.Draw(g, commnetX - 2, y + 6, 0);
            }
            else {
                commentHuman.Draw(g, commnetX - 2, y, 0);
            }

            g.ClearClip();
            //文章
            g.SetColor(0, 0, 0);
            g.DrawString(arg, 50, 191 - halfMoveY, 1);
        }
        public void DrawConcourSampleOkashi(bririlin.unity.ui.Graphics g, data.Sweets tempSweets, int ofsX, int ofsY) {
            int x = TYPE_EDUCATE_RESULT;
            int y = -35;
            //枠
            g.SetClip(20 + x, 70 + y, 96, 117);
            main.AppData.resCom_.DrawSeb(g,
                20 + x, 70 + y,
                TYPE_MOVE_SALES_PAST_LOG);
            main.AppData.resCom_.DrawSeb(g,
                20 + 1 + x, 70 + y,
                TYPE_MOVE_SALES_PAST_LOG);

            tempSweets.DrawOkashiConcour(g, 6 + x, 7 + y - 30, ofsX, ofsY);
            g.ClearClip();
            g.SetColor(TYPE_LABO_EVENT_NG,
                TYPE_MATERIAL_USE_ITEM_LIST,
                TYPE_INTERIOR_SELECT_TABLE);

        }

        public void DrawTestArrow(bririlin.unity.ui.Graphics g, int x, int y, int frame) {
            g.SetColor(255, 0, 0);
            int ox = frame / 5 % 2;
            ox = 0;
            g.DrawLine(x - 1, y - 1 + ox, x + 5, y + ox - 1, 1);
            g.DrawLine(x, y + ox, x + 4, y + ox, 1);
            g.DrawLine(x + 1, y + 1 + ox, x + 3, y + 1 + ox, 1);
            g.DrawLine(x + 2, y + 2 + ox, x + 2, y + 2 + ox, 1);
        }
        public int CulcPointRole(int nowPoint, int endPoint, int add) {
            if (nowPoint < endPoint) {
                nowPoint += add;
                if (nowPoint > endPoint) {
                    nowPoint = endPoint;
                }
            }
            return nowPoint;
        }
        public int CulcPointRole(int nowPoint, int endPoint) {
            return CulcPointRole(nowPoint, endPoint, 10);
        }

        public String ContestRivalComment(int rival_sum) {
            String ret = String.Empty;
            if (rival_sum >= 300) {
                ret = "極上のスイーツと認定します!!";
            }
            else if (rival_sum >= 260) {
                ret = "素晴らしいです!!";
            }
            else if (rival_sum >= 220) {
                ret = "感動しました";
            }
            else if (rival_sum >= 180) {
                ret = "なかなかの腕前ですね";
            }
            else if (rival_sum >= 140) {
                ret = "可もなく不可もなく";
            }
            else if (rival_sum >= 100) {
                ret = "今後の伸びに期待します";
            }
            else if (rival_sum >= 60) {
                ret = "努力の跡は見られます";
            }
            else if (rival_sum >= 0) {
                ret = "斬新すぎました…";
            }

            return ret;
        }
        public String ContestMyAppearanceComment(int my_app) {
            String ret = String.Empty;
            switch (GameForm.nowConcourId_) {
                case 23:
                    if (my_app >= 100) {
                        ret = "最高すぎてｸﾘﾃｨｶﾙ!!";
                    }
                    else if (my_app >= 80) {
                        ret = "凄くてﾋﾞｯｸﾘして高ﾀﾞﾒｰｼﾞ";
                    }
                    else if (my_app >= 60) {
                        ret = "それなりにﾀﾞﾒｰｼﾞ受けます";
                    }
                    else if (my_app >= 40) {
                        ret = "少しﾀﾞﾒｰｼﾞ受けときます";
                    }
                    else if (my_app >= 20) {
                        ret = "効きませんね";
                    }
                    else if (my_app >= 0) {
                        ret = "・・・？";
                    }
                    if (caloryOver_) {
                        ret = coloryOver_comment_1;
                    }
                    break;
                default:
                    if (my_app >= 100) {
                        ret = "おぉ…これは美味しそう!!";
                    }
                    else if (my_app >= 80) {
                        ret = "食べるのがもったいない!!";
                    }
                    else if (my_app >= 60) {
                        ret = "良いセンスしてますね!!";
                    }
                    else if (my_app >= 40) {
                        ret = "よくある感じですね。";
                    }
                    else if (my_app >= 20) {
                        ret = "中には好きな人がいるかも…";
                    }
                    else if (my_app >= 0) {
                        ret = "個性的ですね…";
                    }
                    if (caloryOver_) {
                        ret = coloryOver_comment_1;
                    }
                    break;
            }

            return ret;

        }

        public String ContestMyTasteComment(int my_tas) {
            String ret = String.Empty;
            switch (GameForm.nowConcourId_) {
                case 23:
                    if (my_tas >= 100) {
                        ret = "この味はｸﾘﾃｨｶﾙな味です!!";
                    }
                    else if (my_tas >= 80) {
                        ret = "ﾀﾝｽの角に小指をぶつけた味";
                    }
                    else if (my_tas >= 60) {
                        ret = "けっこうなﾀﾞﾒｰｼﾞの味";
                    }
                    else if (my_tas >= 40) {
                        ret = "そこそこなﾀﾞﾒｰｼﾞの味";
                    }
                    else if (my_tas >= 20) {
                        ret = "かすり傷のような味です";
                    }
                    else if (my_tas >= 0) {
                        ret = "出直してきなさい";
                    }

                    if (caloryOver_) {
                        ret = coloryOver_comment_2;
                    }
                    break;
                default:

                    if (my_tas >= 100) {
                        ret = "…うーむ。言葉になりません。";
                    }
                    else if (my_tas >= 80) {
                        ret = "幸せが口の中に広がります!!";
                    }
                    else if (my_tas >= 60) {
                        ret = "うん、美味しい!!";
                    }
                    else if (my_tas >= 40) {
                        ret = "とくに特徴がありません。";
                    }
                    else if (my_tas >= 20) {
                        ret = "不思議な味だなぁ…";
                    }
                    else if (my_tas >= 0) {
                        ret = "罰ゲームのようです…";
                    }
                    if (caloryOver_) {
                        ret = coloryOver_comment_2;
                    }
                    break;
            }

            return ret;

        }
        public String ContestMyFlavorComment(int my_fla) {

            String ret = String.Empty;
            switch (GameForm.nowConcourId_) {
                case 23:
                    if (my_fla >= 100) {
                        ret = "伝説の香りでｸﾘﾃｨｶﾙ!!";
                    }
                    else if (my_fla >= 80) {
                        ret = "浄化されそうな香り";
                    }
                    else if (my_fla >= 60) {
                        ret = "いい香り!!ﾀﾞﾒｰｼﾞ受けます";
                    }
                    else if (my_fla >= 40) {
                        ret = "あ、はい。ﾀﾞﾒｰｼﾞ受けます";
                    }
                    else if (my_fla >= 20) {
                        ret = "残念ですがﾀﾞﾒｰｼﾞ小です";

                    }
                    else if (my_fla >= 0) {
                        ret = "この香りでは倒せません";
                    }
                    if (caloryOver_) {
                        ret = coloryOver_comment_3;
                    }
                    break;
                default:
                    if (my_fla >= 100) {
                        ret = "奇跡のフレーバー!!";
                    }
                    else if (my_fla >= 80) {
                        ret = "五感をくすぐられます!!";
                    }
                    else if (my_fla >= 60) {
                        ret = "幸せな気持ちになります";
                    }
                    else if (my_fla >= 40) {
                        ret = "良い香りではあります";
                    }
                    else if (my_fla >= 20) {
                        ret = "チャレンジ精神は買いましょう";
                    }
                    else if (my_fla >= 0) {
                        ret = "うっ…";
                    }
                    if (caloryOver_) {
                        ret = coloryOver_comment_3;
                    }
                    break;

            }
            return ret;


        }

        public static String GetConcourRivalName(int concId, int rivalId) {
            String ret = String.Empty;
            if (rivalId == 1) {
                switch (main.AppData.Random(13)) {
                    case 0: ret = "さわやか製菓"; break;
                    case 1: ret = "ひだまり洋菓子店"; break;
                    case 2: ret = "桃山ﾌﾟﾘﾝSHOP"; break;
                    case 3: ret = "ﾐﾙｷｰﾝｼｮｯﾌﾟ"; break;
                    case 4: ret = "こもれびｹｰｷ店"; break;
                    case 5: ret = "青空ﾊﾟﾃｨｼｴ本舗"; break;
                    case 6: ret = "ﾋﾞｱﾝｶCAKE店"; break;
                    case 7: ret = "本場港町ｹｰｷ店"; break;
                    case 8: ret = "KINGｹｰｷ本舗"; break;
                    case 9: ret = "ｱｰﾓﾝﾄﾞ山梨屋"; break;
                    case 10: ret = "星空ｹｰｷｼｮｯﾌﾟ"; break;
                    case 11: ret = "ﾆｼﾞｲﾛ洋菓子店"; break;
                    case 12: ret = "ｻﾝﾀﾞﾝﾊﾞﾗｹｰｷ"; break;
                    default:
                        break;
                }
            }
            if (rivalId == 2) {
                switch (main.AppData.Random(13)) {
                    case 0: ret = "ﾚ･ﾌﾟﾘﾝｾﾞﾘｰ"; break;
                    case 1: ret = "ﾙﾙ･ｼｭｶﾞｰﾄﾞﾙﾁｪ"; break;
                    case 2: ret = "ｼｬﾄﾙｰｾﾞ直送店"; break;
                    case 3: ret = "小春お菓子店"; break;
                    case 4: ret = "虹色ﾜｰﾙﾄﾞｹｰｷ"; break;
                    case 5: ret = "もちもちSHOP"; break;
                    case 6: ret = "ﾐｯﾁｪﾙｹｰｷSHOP"; break;
                    case 7: ret = "ﾊﾟｯﾃｨｼｮﾝ月見"; break;
                    case 8: ret = "ｿﾖｶｾﾞ洋菓子店"; break;
                    case 9: ret = "iCake銀座店"; break;
                    case 10: ret = "木の下ﾏﾛﾝSHOP"; break;
                    case 11: ret = "ｳｽﾌﾟﾘﾝｽｷｰ屋"; break;
                    case 12: ret = "ﾍﾞｲｸﾄﾞｻﾞｷﾞﾝ"; break;
                    default:
                        break;
                }
            }
            return ret;

        }

    }
}
