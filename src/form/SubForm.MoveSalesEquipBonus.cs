using System;
using data;
using form;
using bririlin.unity.ui;
using main;
using surface;

namespace form {
	public partial class SubForm : MyFormBase, java.lang.JRunnable {
		public static double GetEquipStaminaUpMag() {
			double thisMag = 0;
			for (int loop = 0; loop < GameForm.GetNowItemSlotAmount(); loop++) {
				if (equipItemNow_[loop] == -1) {
					continue;
				}
				MoveItem item = new MoveItem(equipItemNow_[loop]);
				thisMag += item.staminaUpMag_;
			}
			return thisMag;
		}

		public static double GetEquipCharmUpMag() {
			double thisMag = 0;
			for (int loop = 0; loop < GameForm.GetNowItemSlotAmount(); loop++) {
				if (equipItemNow_[loop] == -1) {
					continue;
				}
				MoveItem item = new MoveItem(equipItemNow_[loop]);
				thisMag += item.charmUpMag_;
			}
			return thisMag;
		}

		public static double GetEquipKutikomiUpMag() {
			double thisMag = 0;
			for (int loop = 0; loop < GameForm.GetNowItemSlotAmount(); loop++) {
				if (equipItemNow_[loop] == -1) {
					continue;
				}
				MoveItem item = new MoveItem(equipItemNow_[loop]);
				thisMag += item.kutikomiUpMag_;
			}
			return thisMag;
		}

		public static double GetEquipStaminaReduceMag() {
			double thisMag = 0;
			for (int loop = 0; loop < GameForm.GetNowItemSlotAmount(); loop++) {
				if (equipItemNow_[loop] == -1) {
					continue;
				}
				MoveItem item = new MoveItem(equipItemNow_[loop]);
				thisMag += item.staminaReduceMag_;
			}
			return thisMag;
		}

		public static double GetEquipCharmReduceMag() {
			double thisMag = 0;
			for (int loop = 0; loop < GameForm.GetNowItemSlotAmount(); loop++) {
				if (equipItemNow_[loop] == -1) {
					continue;
				}
				MoveItem item = new MoveItem(equipItemNow_[loop]);
				thisMag += item.charmReduceMag_;
			}
			return thisMag;
		}

		public static double GetEquipKutikomiReduceMag() {
			double thisMag = 0;
			for (int loop = 0; loop < GameForm.GetNowItemSlotAmount(); loop++) {
				if (equipItemNow_[loop] == -1) {
					continue;
				}
				MoveItem item = new MoveItem(equipItemNow_[loop]);
				thisMag += item.kutikomiReduceMag_;
			}
			return thisMag;
		}

		public static int GetEquipTresure() {
			int tresure = 0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++) {
				if (equipItemNow_[i] == -1) {
				}
			}
			return tresure;
		}

		public static int GetBonusCharm() {
			int add = 0;
			int luckKind = 0;
			if (GameForm.moveSaleSweets_1.haveOrder_ > 0) {
				luckKind++;
			}
			if (GameForm.moveSaleSweets_2.haveOrder_ > 0) {
				luckKind++;
			}
			if (GameForm.moveSaleSweets_3.haveOrder_ > 0) {
				luckKind++;
			}
			add += luckKind * 5;
			int newKind = 0;
			if (GameForm.moveSaleSweets_1.CheckNewSweets()) {
				newKind++;
			}
			if (GameForm.moveSaleSweets_2.CheckNewSweets()) {
				newKind++;
			}
			if (GameForm.moveSaleSweets_3.CheckNewSweets()) {
				newKind++;
			}
			add += newKind * 5;
			int add2 = 0;
			int add1 = 0;
			int grade1;
			if (GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0) {
				add2 += GameForm.moveSaleSweets_1.popChild_man_;
				add2 += GameForm.moveSaleSweets_1.popChild_woman_;
				add2 += GameForm.moveSaleSweets_1.popYoung_man_;
				add2 += GameForm.moveSaleSweets_1.popYoung_woman_;
				add2 += GameForm.moveSaleSweets_1.popElder_man_;
				add2 += GameForm.moveSaleSweets_1.popElder_woman_;
				grade1 = MakingForm.CheckSamplingPopGrade(add2);
				if (grade1 > 10) {
					grade1 = 10;
				}
				add2 = grade1;
			}
			int grade2;
			if (GameForm.moveSaleSweets_2.haveMaterial_.Size() != 0) {
				add1 += GameForm.moveSaleSweets_2.popChild_man_;
				add1 += GameForm.moveSaleSweets_2.popChild_woman_;
				add1 += GameForm.moveSaleSweets_2.popYoung_man_;
				add1 += GameForm.moveSaleSweets_2.popYoung_woman_;
				add1 += GameForm.moveSaleSweets_2.popElder_man_;
				add1 += GameForm.moveSaleSweets_2.popElder_woman_;
				grade2 = MakingForm.CheckSamplingPopGrade(add1);
				if (grade2 > 10) {
					grade2 = 10;
				}
				add1 = grade2;
			}
			int add3 = 0;
			int grade3;
			if (GameForm.moveSaleSweets_3.haveMaterial_.Size() != 0) {
				add3 += GameForm.moveSaleSweets_3.popChild_man_;
				add3 += GameForm.moveSaleSweets_3.popChild_woman_;
				add3 += GameForm.moveSaleSweets_3.popYoung_man_;
				add3 += GameForm.moveSaleSweets_3.popYoung_woman_;
				add3 += GameForm.moveSaleSweets_3.popElder_man_;
				add3 += GameForm.moveSaleSweets_3.popElder_woman_;
				grade3 = MakingForm.CheckSamplingPopGrade(add3);
				if (grade3 > 10) {
					grade3 = 10;
				}
				add3 = grade3;
			}
			add += add2 + add1 + add3;
			return add;
		}

		public static int GetEquipHaveAmount(int id) {
			int amount = 0;
			amount = GameForm.haveEquipItemAll_[id];
			return amount;
		}

		public static int GetBonusKutikomi() {
			int add = 0;
			int luckKind = 0;
			if (GameForm.moveSaleSweets_1.haveOrder_ > 0) {
				luckKind++;
			}
			if (GameForm.moveSaleSweets_2.haveOrder_ > 0) {
				luckKind++;
			}
			if (GameForm.moveSaleSweets_3.haveOrder_ > 0) {
				luckKind++;
			}
			add += luckKind * 5;
			int newKind = 0;
			if (GameForm.moveSaleSweets_1.CheckNewSweets()) {
				newKind++;
			}
			if (GameForm.moveSaleSweets_2.CheckNewSweets()) {
				newKind++;
			}
			if (GameForm.moveSaleSweets_3.CheckNewSweets()) {
				newKind++;
			}
			add += newKind * 5;
			int sellBonus1 = 0;
			int sellBonus2 = 0;
			int sellBonus3 = 0;
			sellBonus1 += GameForm.moveSaleSweets_1.totalSellAmount_ / 50;
			sellBonus2 += GameForm.moveSaleSweets_2.totalSellAmount_ / 50;
			sellBonus3 += GameForm.moveSaleSweets_3.totalSellAmount_ / 50;
			if (sellBonus1 > 10) {
				sellBonus1 = 10;
			}
			if (sellBonus2 > 10) {
				sellBonus2 = 10;
			}
			if (sellBonus3 > 10) {
				sellBonus3 = 10;
			}
			add += sellBonus1 + sellBonus2 + sellBonus3;
			return add;
		}

		public void SetLogScrollLatest() {
			if (moveMenuNow_) {
				return;
			}
			logCameraY = GameForm.GetNowLogReleasedEvent() * 35 - GetLogViewHeight();
			int logAmount = GameForm.GetNowLogReleasedEvent();
			if (logAmount < LOG_SHOW_MAX) {
				scrollLog_ = 0;
				return;
			}
			scrollLog_ = logAmount - LOG_SHOW_MAX;
			logTouchScroll_ = 0;
		}

		public void UpdateLogScroll() {
			int prevLogAmount = nowLogAmount;
			nowLogAmount = GameForm.GetNowLogReleasedEvent();
			int addLog = nowLogAmount - prevLogAmount;
			if (addLog > 0) {
				scrollLog_ += addLog;
				addLog = 0;
			}
		}

		public static void AddDropBoost(int add) {
			itemDropBoost_ += add;
			if (itemDropBoost_ > 700) {
				itemDropBoost_ = 700;
			}
		}
		
		public static void InitMoveSellOkashi(Sweets okashi) {
			okashi.haveMaterial_.RemoveAllElements();
			okashi.month_ela = 100;
			okashi.totalSellAmount_ = 0;
			okashi.haveOrder_ = 0;
			okashi.popChild_man_ = 0;
			okashi.popChild_woman_ = 0;
			okashi.popYoung_man_ = 0;
			okashi.popYoung_woman_ = 0;
			okashi.popElder_man_ = 0;
			okashi.popElder_woman_ = 0;
		}

		public static bool CheckItemEquip(int id) {
			bool jokyo = false;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++) {
				if (equipItemNow_[i] == id) {
					jokyo = true;
					break;
				}
			}
			return jokyo;
		}

		public String GetMoveSellAdvice() {
			string message = string.Empty;
			int baseStamina = 0;
			int thisPlanTime = thisPlanTime_;
			switch (thisPlaceId_) {
				case 0: {
						baseStamina = 40;
						break;
					}
				case 1: {
						baseStamina = TYPE_INTERIOR_SELECT_GENKAN;
						break;
					}
				case 2: {
						baseStamina = TYPE_TAP_JOY;
						break;
					}
				case 3: {
						baseStamina = 160;
						break;
					}
				case 4: {
						baseStamina = 240;
						break;
					}
				case 5: {
						baseStamina = 260;
						break;
					}
				case 6: {
						baseStamina = 280;
						break;
					}
				case 7: {
						baseStamina = 320;
						break;
					}
				case 8: {
						baseStamina = 360;
						break;
					}
				case 9: {
						baseStamina = 450;
						break;
					}
				case 10: {
						baseStamina = 500;
						break;
					}
			}
			int needStamina = (baseStamina * thisPlanTime) / 30;
			int myStamina = GameForm.GetNowDefaultHp() + GetEquipStamina();
			int satisfyPercent = (myStamina * 100) / needStamina;
			if (satisfyPercent >= 100) {
				message = "十分な体力がありますね。<br>ぶじに行商を成功させてくれること間違いなし、な予感です。";
			}
			else if (satisfyPercent >= TYPE_INTERIOR_SELECT_GENKAN) {
				message = "体力も十分にあり安心できる行商計画ですね。念のため販売ログをたまに見て様子を見ると良さそうです。";
			}
			else if (satisfyPercent >= 60) {
				message = "運が良ければ無事に帰還できそうですがちょっと体力に心配がある計画かもしれません…";
			}
			else if (satisfyPercent >= 40) {
				message = "この計画ではかなり体力に不安があります…営業時間や装備ｱｲﾃﾑを見直しても良いかもしれません。";
			}
			else {
				message = "この計画では体力的に非常に厳しいと思います…出発してから応援をすれば成功するかもしれませんね。";
			}
			return message;
		}

		public void DrawDendouWindow(Graphics g) {
			SubForm.apdat_.DrawWindow(g, 220, 180, 10, LT("お菓子の殿堂ﾁｬﾚﾝｼﾞ <0>/<1>", (select_ + 1) + "\t" + GameForm.GetNowAvailDendouAmount()));
			SubForm.apdat_.DrawBox(g, 18, TYPE_INTERIOR_SELECT_YANE, 220, 199);
			Dendou dt = (Dendou)GameForm.availDendouAll_.ElementAt(select_);
			int judgeAmount = dt.GetJudgeAmount();
			int restJudge = dt.GetDiff();
			int addUp = -19;
			main.AppData.resCom_.DrawSeb(g, 37, TYPE_LABO_EVENT_NG + addUp, 341);
			main.AppData.resCom_.DrawSeb(g, 26, 144, 342);
			SubForm.apdat_.DrawNumImage(g, 168, (long)judgeAmount, TYPE_INTERIOR_SELECT_TABLE, TYPE_GATYA + addUp);
			int judge = 0;
			while (judge < judgeAmount) {
				main.AppData.resCom_.DrawSeb(g, 48 + judge * 12, TYPE_GIFTBAG + addUp, 343, 0);
				judge++;
			}
			SubForm.apdat_.DrawNumImage(g, 168, (long)restJudge, 175, TYPE_GATYA + addUp);
			int k = 0;
			while (k < restJudge) {
				main.AppData.resCom_.DrawSeb(g, 132 + k * 12, 125 + addUp, 343, 1);
				k++;
			}
			int bx = 96;
			int by = 128;
			DrawItemRankGaugeSitazi(g, bx, by);
			switch (restJudge) {
				case 1: {
					DrawItemRankGauge(g, bx, by, 1);
					DrawItemRankGauge(g, bx, by, 2);
					DrawItemRankGauge(g, bx, by, 3);
					break;
				}
				case 2: {
					DrawItemRankGauge(g, bx, by, 1);
					DrawItemRankGauge(g, bx, by, 2);
					DrawItemRankGauge(g, bx, by, 3);
					DrawItemRankGauge(g, bx, by, 4);
					break;
				}
				case 3: {
					DrawItemRankGauge(g, bx, by, 1);
					DrawItemRankGauge(g, bx, by, 2);
					DrawItemRankGauge(g, bx, by, 3);
					DrawItemRankGauge(g, bx, by, 4);
					DrawItemRankGauge(g, bx, by, 5);
					break;
				}
				case 4: {
					DrawItemRankGauge(g, bx, by, 2);
					DrawItemRankGauge(g, bx, by, 3);
					DrawItemRankGauge(g, bx, by, 4);
					DrawItemRankGauge(g, bx, by, 5);
					DrawItemRankGauge(g, bx, by, 6);
					DrawItemRankGauge(g, bx, by, 7);
					break;
				}
				case 5: {
					DrawItemRankGauge(g, bx, by, 3);
					DrawItemRankGauge(g, bx, by, 4);
					DrawItemRankGauge(g, bx, by, 5);
					DrawItemRankGauge(g, bx, by, 6);
					DrawItemRankGauge(g, bx, by, 7);
					DrawItemRankGauge(g, bx, by, 8);
					break;
				}
			}
			if (dt.id_ == 4 || dt.id_ == 5) {
				DrawItemRankGauge(g, bx, by, 1);
				DrawItemRankGauge(g, bx, by, 2);
				DrawItemRankGauge(g, bx, by, 3);
				DrawItemRankGauge(g, bx, by, 4);
				DrawItemRankGauge(g, bx, by, 5);
				DrawItemRankGauge(g, bx, by, 6);
				DrawItemRankGauge(g, bx, by, 7);
				DrawItemRankGauge(g, bx, by, 8);
			}
			main.AppData.resCom_.DrawSeb(g, 24, by - 1, 345);
			string goaiteLine = "が宝箱に入っているかも";
			if (dt.id_ == 7) {
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString2("全員ｸﾘｱで<co=0547FF>満足ﾒﾀﾞﾙ100枚</co>", 120, 149, 2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString2("を高確率でGETのﾁｬﾝｽ!!", 120, 164, 2);
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(0, 140, TYPE_INTERIOR_SELECT_GENKAN);
				}
				else {
					g.SetColor(26, 164, TYPE_INTERIOR_SELECT_INNER_SHOP);
				}
				g.DrawString2("日曜・水曜限定ﾁｬﾚﾝｼﾞ", 223, 62, 4);
			}
			else {
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString2(dt.GetCaption(), 120, 149, 2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(goaiteLine, 120, 164, 2);
				if (dt.CheckTimeOver(SubForm.apdat_.GetNowRealTime())) {
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString2("<co=FF0000>" + LT("残り時間 : 時間切れ") + "</co>", 223, 62, 4);
				}
				else {
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString2(LT("あと <0>", dt.GetRestTime(SubForm.apdat_.GetNowRealTime())), 223, 62, 4);
				}
			}
			if (dt.GetNeedMakeP() > GameForm.GetMakePointLimit()) {
				g.SetColor(TIME_CHECK_MY_ORG, TIME_CHECK_MY_ORG, TIME_CHECK_MY_ORG);
				g.FillRect(45, 201, 150, 15);
			}
			else {
				g.SetColor(249, 145, 156);
				g.FillRect(45, 201, 150, 15);
				main.AppData.resCom_.seb[6].Draw(g, 201, 209, main.AppData.resCom_.img, -1);
				int w = TYPE_TAP_JOY;
				int h = 30;
				GameView.AddTouch(g, 2, TYPE_TAP_JOY - w, 209 - h / 2, w * 2, h);
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString2(LT("創作ﾎﾟｲﾝﾄ <co=0035FF><0>P</co>で挑戦する", (long)dt.GetNeedMakeP()), 120, 203, 2);
			if (dt.id_ == 7) {
				main.AppData.resCom_.DrawSeb(g, 34, 196, 386);
			}
			if (main.AppData.WeeklyBonusNow(6)) {
				int space = 10;
				int spaceH = 10;
				if (frame_ / 14 % 2 == 0) {
					g.SetColor(255, 198, 65);
				}
				else {
					g.SetColor(255, 253, 150);
				}
				g.FillRect(46 - space, 233 - spaceH, 147 + space * 2, 19F);
				GameForm.DrawYoubiInfo2(g, 46, 225, 0);
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			GameView.AddTouch(g, 1, TYPE_TAP_JOY - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
			GameView.AddTouch(g, 1, TYPE_TAP_JOY + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
			int startIconX = 15;
			int startIconY = TYPE_HOME_MENU;
			main.AppData.resEffect_.DrawSeb(g, startIconX, startIconY, TYPE_GET_NEW_MATERIAL, 0);
			int lojiNeedTate = dt.GetNeedMakeP();
			main.AppData.GetInstance().DrawNumImage(g, 214, (long)lojiNeedTate, startIconX + TYPE_MAKING_CLERK, startIconY + 4, 2);
			int needPX = TYPE_TAP_JOY;
			int needPYSelect = 183;
			string needLine = string.Empty;
			if (dt.id_ == 1) {
				needLine = "宝箱ﾚｱ度２倍 何度でも挑戦可能";
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 2) {
				needLine = "宝箱ﾚｱ度３倍 何度でも挑戦可能";
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 3) {
				needLine = "宝箱ﾚｱ度５倍 何度でも挑戦可能";
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 4) {
				needLine = "ｱｲﾃﾑﾗﾝｸUP 一度だけ挑戦可能";
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 5) {
				needLine = "ｱｲﾃﾑﾗﾝｸ超UP 一度だけ挑戦可能";
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 6) {
				needLine = "上記賞品確率UP GETしたら終了";
				if (frame_ / 6 % 2 == 0) {
					g.SetColor(255, 0, 0);
				}
				else {
					g.SetColor(184, 0, 0);
				}
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 7) {
				needLine = "何度でも挑戦可能";
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
			else if (dt.id_ == 0) {
				needLine = "何度でも挑戦可能";
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(needLine, needPX, needPYSelect, 2);
			}
		}

		public void DrawAppearCustomerInfo(Graphics g, int placeId, int charaId) {
			string charaNameLine = MoveSalesCustomer.GetName(charaId);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			if (GameForm.moveSellDiscoverCustomer_[charaId]) {
				g.DrawString(charaNameLine, 122, 85, 2);
				main.AppData.resEffect_.DrawSeb(g, 33, 100, TYPE_ITEM_COMPOTISION_INFO, 0);
				bool[] isGameOver = MoveSalesCustomer.GetAppearKutikomiLevel(placeId, charaId);
				for (int loop = 0; loop < 5; loop++) {
					if (isGameOver[loop] == false) {
						main.AppData.resEffect_.DrawSeb(g, TYPE_MATERIAL_USE_ITEM_LIST + loop * 22, 101, TYPE_ITEM_COMPOTISION_INFO, loop + 1);
					}
				}
				main.AppData.resCom_.DrawSeb(g, 57, 78, 233, charaId);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				string caption = MoveSalesCustomer.GetCaption(charaId);
				g.DrawString(LF("10"), caption, 120, 203, 2);
			}
			else {
				charaNameLine = "？？？？";
				g.DrawString(LF("10"), charaNameLine, 122, 85, 2);
				main.AppData.resCom_.DrawSeb(g, 57, 78, 233, 0);
				main.AppData.resEffect_.DrawSeb(g, 33, 100, TYPE_ITEM_COMPOTISION_INFO, 0);
				bool[] isGameOver = MoveSalesCustomer.GetAppearKutikomiLevel(placeId, charaId);
				for (int loop = 0; loop < 5; loop++) {
					if (!isGameOver[loop]) {
						main.AppData.resEffect_.DrawSeb(g, TYPE_MATERIAL_USE_ITEM_LIST + loop * 22, 101, TYPE_ITEM_COMPOTISION_INFO, loop + 1);
					}
				}
			}
			main.AppData.resCom_.DrawSeb(g, 0, 165, 361);
			Sweets likeSweets = MoveSalesCustomer.GetLikeSweets(charaId);
			int charaBoxType = MoveSalesCustomer.GetCharaLikeType(charaId);
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			Sweets.DrawSweetIcon(g, likeSweets.sweet_, TYPE_PRODUCTION_GET_EXP, 182);
			Sweets.DrawTexIcon(g, likeSweets.tex_, 159, 182);
			bririlin.unity.ui.Font drawFont = g.GetFont(null);
			drawFont.SetSize(10, true);
			g.SetFont(drawFont);
			string charaBoxName = Character.GetNameFromKind(charaBoxType);
			g.SetColor(42, 37, 33);
			if (SubForm.Jp()) {
				g.DrawString(charaBoxName, 64, 182, 2);
				main.AppData.resBox_.DrawSeb(g, 30, 184, 0, charaBoxType);
			}
			else {
				g.SetColor(42, 37, 33);
				TextLayout.Draw(LF("8"), g, charaBoxName, 40, 179, 50, 16, g.GetColor(), 0, 34);
				main.AppData.resBox_.DrawSeb(g, 30, 184, 0, charaBoxType);
			}
			g.DrawString(LF("8"), Sweets.GetSweetInfo(likeSweets.sweet_), 128, 182, 2);
			g.DrawString(LF("8"), Sweets.GetTexInfo(likeSweets.tex_), 192, 182, 2);
			drawFont.SetSize(0, true);
			g.SetFont(drawFont);
			main.AppData.GetInstance().DrawHasen(g, 25, TYPE_CHARA_MAKE_UPPER, 189, 1);
			main.AppData.GetInstance().DrawHasen(g, 25, 164, 189, 1);
			int itemId1 = -1;
			int itemId2 = -1;
			int itemId3 = -1;
			int lojiEventId1 = -1;
			int lojiEventId2 = -1;
			int lojiEventId3 = -1;
			int drawKind1 = -1;
			int drawKind2 = -1;
			int drawKind3 = -1;
			int medalReward1 = data.MoveSellOccurence.CheckRewardMedalEvent(36, charaId);
			int medalReward2 = data.MoveSellOccurence.CheckRewardMedalEvent(39, charaId);
			int medalReward3 = data.MoveSellOccurence.CheckRewardMedalEvent(40, charaId);
			if (medalReward1 > 0) {
				drawKind1 = 2;
				lojiEventId1 = medalReward1;
			}
			if (medalReward2 > 0) {
				drawKind2 = 2;
				lojiEventId2 = medalReward2;
			}
			if (medalReward3 > 0) {
				drawKind3 = 2;
				lojiEventId3 = medalReward3;
			}
			int eventId1;
			if (drawKind1 == -1) {
				eventId1 = data.MoveSellOccurence.CheckRewardTresureEvent(36, charaId);
				if (eventId1 >= 0) {
					drawKind1 = 1;
				}
				lojiEventId1 = eventId1;
			}
			int eventId2;
			if (drawKind2 == -1) {
				eventId2 = data.MoveSellOccurence.CheckRewardTresureEvent(39, charaId);
				if (eventId2 >= 0) {
					drawKind2 = 1;
				}
				lojiEventId2 = eventId2;
			}
			int eventId3;
			if (drawKind3 == -1) {
				eventId3 = data.MoveSellOccurence.CheckRewardTresureEvent(40, charaId);
				if (eventId3 >= 0) {
					drawKind3 = 1;
				}
				lojiEventId3 = eventId3;
			}
			int[] haveItem = data.MoveSalesCustomer.GetHaveItem(charaId);
			if (haveItem[0] != -1 && drawKind1 == -1) {
				itemId1 = haveItem[0];
				drawKind1 = 0;
			}
			if (haveItem[1] != -1 && drawKind2 == -1) {
				itemId2 = haveItem[1];
				drawKind2 = 0;
			}
			if (haveItem[2] != -1 && drawKind3 == -1) {
				itemId3 = haveItem[2];
				drawKind3 = 0;
			}
			int appearPX = TYPE_CHARA_MAKE_UPPER;
			int appearPX2 = TYPE_INTERIOR_SELECT_YANE;
			int appearPY = 114;
			int appearPY2 = HUMAN_ID_MYSELF;
			int appearPY3 = 148;
			int lojiCharaIdTate = 20;
			int lojiCharaIdYoko = 2;
			bririlin.unity.ui.Font lojiFont = g.GetFont(null);
			int lojiFontSize = lojiFont.GetSize();
			if (!SubForm.Jp()) {
				lojiFont.SetSize(10, true);
				g.SetFont(lojiFont);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][0]) {
				charaNameLine = "？？？？";
				g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY + lojiCharaIdYoko, 2);
			}
			else {
				if (drawKind1 == 1) {
					main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY, TYPE_EDUCATE, 1);
					charaNameLine = data.MoveSellOccurence.GetEventName(lojiEventId1);
					g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY + lojiCharaIdYoko, 2);
				}
				else {
					if (drawKind1 == 2) {
						main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY, TYPE_EDUCATE, 2);
						charaNameLine = MyFormBase.LT("", (long)lojiEventId1);
						g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY + lojiCharaIdYoko, 2);
					}
					else {
						if (drawKind1 == 0) {
							main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY, TYPE_EDUCATE, 0);
							charaNameLine = MoveItem.GetName(itemId1);
							g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY + lojiCharaIdYoko, 2);
						}
					}
				}
				main.AppData.resCom_.DrawSeb(g, 170, 116, 221, 0);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][1]) {
				charaNameLine = "？？？？";
				g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY2 + lojiCharaIdYoko, 2);
			}
			else {
				if (drawKind2 == 1) {
					main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY2, TYPE_EDUCATE, 1);
					charaNameLine = data.MoveSellOccurence.GetEventName(lojiEventId2);
					g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY2 + lojiCharaIdYoko, 2);
				}
				else {
					if (drawKind2 == 2) {
						main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY2, TYPE_EDUCATE, 2);
						charaNameLine = MyFormBase.LT("", (long)lojiEventId2);
						g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY2 + lojiCharaIdYoko, 2);
					}
					else {
						if (drawKind2 == 0) {
							main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY2, TYPE_EDUCATE, 0);
							charaNameLine = MoveItem.GetName(itemId2);
							g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY2 + lojiCharaIdYoko, 2);
						}
					}
				}
				main.AppData.resCom_.DrawSeb(g, 170, 134, 221, 0);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][2]) {
				charaNameLine = "？？？？";
				g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY3 + lojiCharaIdYoko, 2);
			}
			else {
				if (drawKind3 == 1) {
					main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY3, TYPE_EDUCATE, 1);
					charaNameLine = data.MoveSellOccurence.GetEventName(lojiEventId3);
					g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY3 + lojiCharaIdYoko, 2);
				}
				else {
					if (drawKind3 == 2) {
						main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY3, TYPE_EDUCATE, 2);
						charaNameLine = MyFormBase.LT("", (long)lojiEventId3);
						g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY3 + lojiCharaIdYoko, 2);
					}
					else {
						if (drawKind3 == 0) {
							main.AppData.resEffect_.DrawSeb(g, appearPX2, appearPY3, TYPE_EDUCATE, 0);
							charaNameLine = MoveItem.GetName(itemId3);
							g.DrawString(charaNameLine, appearPX + lojiCharaIdTate, appearPY3 + lojiCharaIdYoko, 2);
						}
					}
				}
				main.AppData.resCom_.DrawSeb(g, 170, 152, 221, 0);
			}
			main.AppData.resCom_.DrawSeb(g, 56, 114, 218, 0);
			main.AppData.resCom_.DrawSeb(g, 56, 131, 218, 1);
			main.AppData.resCom_.DrawSeb(g, 56, 148, 218, 2);
			lojiFont.SetSize(lojiFontSize, true);
			g.SetFont(lojiFont);
		}

		public static int CulcMoveSellPlaceAchievement(int placeId) {
			int completeAll = 0;
			int[] thisPlaceCustomer = MoveSalesCustomer.GetPlaceCustomerAll(placeId);
			int customerAll = 0;
			for (int loop = 0; loop < thisPlaceCustomer.Length; loop++) {
				if (thisPlaceCustomer[loop] != 0) {
					customerAll++;
				}
			}
			int target = customerAll * 4;
			int complete = 0;
			complete = CulcTargetPlaceAchievement(thisPlaceCustomer);
			completeAll = (complete * 100) / target;
			return completeAll;
		}

		public static int CulcTargetPlaceAchievement(int[] thisPlaceCustomer) {
			int complete = 0;
			for (int loop = 0; loop < thisPlaceCustomer.Length; loop++) {
				if (thisPlaceCustomer[loop] != 0) {
					int id = loop;
					if (GameForm.moveSellDiscoverCustomer_[id]) {
						complete++;
					}
					if (GameForm.moveSellDiscoverItem_[id][0]) {
						complete++;
					}
					if (GameForm.moveSellDiscoverItem_[id][1]) {
						complete++;
					}
					if (GameForm.moveSellDiscoverItem_[id][2]) {
						complete++;
					}
				}
			}
			return complete;
		}

		public override int GetTouchValue(int type, int index) {
			type = (int)((long)type & 4294901760);
			switch (type) {
				case 131072: {
						return select_;
					}
				case 262144: {
						return scrollValue_;
					}
				case 786432: {
						return equipItemSelect_;
					}
				case 851968: {
						return moveSellSweetsSelect_;
					}
				case 917504: {
						return clerkSelectNow_;
					}
				case 983040: {
						return equipSelect_;
					}
				case 1245184: {
						return select_;
					}
				case 1441792: {
						return infoSelectNow_;
					}
				case 1507328: {
						return charaRoleChangeSelect_;
					}
				case 1572864: {
						return planSelect_;
					}
				case 1900544: {
						return thisPlanTimeSelectId_;
					}
			}
			return base.GetTouchValue(type, index);
		}
	}
}
