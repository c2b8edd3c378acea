using System;

using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.util;
using java.io;

using UnityEngine;
using main;
using data;
using form;



#if !NOPURCHASE
#endif

namespace form {
public partial class GameForm : MyFormBase {


	public static void DrawOkashiStockAndTorei(Graphics g){
		
		
		int amount = 0;
		int choosenColumn = 0;

		//0 - amount　に空いているスロットを算出
		int[] emptySlot = new int[okashiOnConveyor.Size()];
		for (int j = 0; j < okashiOnConveyor.Size(); ++j) {
			TempOkashi o2 = (TempOkashi)okashiOnConveyor.ElementAt(j);
			if (!o2.available_) continue;
			emptySlot[o2.kagoNo_] = j;
			++amount;
		}


		int mcount = 0;
		bool fTorei = true;
		for (int j = 0; j < okashiOnConveyor.Size(); ++j) {
			if (j >= 20) break;
			if (j >= amount) break;
			TempOkashi o2 = (TempOkashi)okashiOnConveyor.ElementAt(emptySlot[j]);
			
			if (!o2.available_) continue;
			if (fTorei) {
				AppData.resCom_.DrawSeb(g, 204, 109 - choosenColumn * 6, 85, 1);
				++choosenColumn;
				fTorei = false;
			}
			o2.Draw(g, o2.x_, o2.y_, o2.frame_);
			++mcount;
			if (mcount % 4 == 0) {
				fTorei = true;
			}
			
		}
	}

	public void UpdateDendouAll(int frame) {
		CheckAndAddNewDendou();
		CheckAllDendouTerm();

	}

	public void CheckAndAddNewDendou() {

		int maxDendouAmount = 0;
		if (GetMakePointLimit() >= 50) {
			maxDendouAmount = 12;
		} else if (GetMakePointLimit() >= 40) {
			maxDendouAmount = 10;
		} else if (GetMakePointLimit() >= 30) {
			maxDendouAmount = 9;
		} else if (GetMakePointLimit() >= 20) {
			maxDendouAmount = 8;
		} else {
			maxDendouAmount = 7;
		}
		if (GetNowAvailDendouAmount() < maxDendouAmount) {
			AddNewDendou();
		}

		//曜日ボーナス
		if (AppData.TodayIsSunday() || AppData.TodayIsWednesday()) {
			if (!CheckDendouWeeklyExist()) {
				AddNewDendouSpecialNothing();
			}
		}
	}

	public void AddNewDendou() {
		int rankID = AppData.Random(5) + 1;
		int needItemAmount = AppData.Random(3) + 3;
		int needMakeP = 0;
		int weeklyBonus = 0;
		long eraseTime = apdat_.GetNowRealTime() + AppData.Random(300) + 6 * 3600;


		switch (rankID) {
		case 1:
			needMakeP = 4;
			break;
		case 2:
			needMakeP = 7;
			break;
		case 3:
			needMakeP = 12;
			break;
		case 4:
			needMakeP = 15;
			break;
		case 5:
			needMakeP = 20;
			break;
		}
		switch (needItemAmount) {
		case 3:
			needMakeP += 0;
			break;
		case 4:
			needMakeP += 2;
			break;
		case 5:
			needMakeP += 4;
			break;
		}

		if (AppData.Random(5) == 1) {
			weeklyBonus = 1;
            eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 1800;
			needMakeP += 1;
		} else if (AppData.Random(20) == 1) {
			weeklyBonus = 2;
            eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 1800;
			needMakeP += 3;
		} else if (AppData.Random(50) == 1) {
			weeklyBonus = 3;			//殿堂ﾁｬﾚﾝｼﾞ再挑戦
            eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 900;
			needMakeP += 10;
		}
		if (AppData.TodayIsSaturday() && AppData.Random(3) == 1) {
			weeklyBonus = 4;			//土曜銀スペシャル
            eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 1800;
			needMakeP = 20;
			needItemAmount = 3;
			rankID = 5;
		} else if (AppData.TodayIsSaturday() && AppData.Random(6) == 1) {
			weeklyBonus = 5;			//土曜金スペシャル
            eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 900;
			needMakeP = 30;
			needItemAmount = 5;
			rankID = 5;
		}
		if (AppData.Random(10) == 1) {
			int rank = AppData.Random(5);
			switch (rank) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
				weeklyBonus = 6;		//選者	プレミアチケット
                eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 1800;
				needMakeP += 4;
				break;
			}
		}

		if (needMakeP > GetMakePointLimit() && CountCantSelectDendou() >= 1) {
			return;
		}

		availDendouAll_.AddElement(new Dendou(
			weeklyBonus, eraseTime, needItemAmount, rankID, needMakeP));
	}

	//曜日ボーナスだけ
	public void AddNewDendouSpecialNothing() {
		int rankID = AppData.Random(5) + 1;
		int needItemAmount = AppData.Random(3) + 3;
		int needMakeP = 0;
		int weeklyBonus = 0;
		long eraseTime = apdat_.GetNowRealTime() + AppData.Random(300) + 6 * 3600;

		
		
		if (AppData.TodayIsSunday() || AppData.TodayIsWednesday() && !CheckDendouWeeklyExist()) {	//曜日ボーナス2
            weeklyBonus = 7;
            eraseTime = apdat_.GetNowRealTime() + AppData.Random(50) + 999999999;
            needMakeP = 20;
            needItemAmount = 5;
            rankID = 3;
        }
		
		availDendouAll_.AddElement(new Dendou(
			weeklyBonus, eraseTime, needItemAmount, rankID, needMakeP));
	}

	public int CountCantSelectDendou() {
		int cantCount = 0;
		for (int i = availDendouAll_.Size() - 1; i >= 0; --i) {
			Dendou d = (Dendou)availDendouAll_.ElementAt(i);
			
			if (d.needMakeP_ > GetMakePointLimit()) {
				++cantCount;
			}
		}
		return cantCount;
	}
	public void CheckAllDendouTerm() {
		
		for (int i = availDendouAll_.Size() - 1; i >= 0; --i) {
			Dendou p = (Dendou)availDendouAll_.ElementAt(i);
			if (p.EraseMySelf(apdat_.GetNowRealTime())) {
				availDendouAll_.RemoveElementAt(i);
				continue;
			}
		}
	}

	public static int GetNowAvailDendouAmount() {
		return availDendouAll_.Size();
	}


    public static bool CheckDendouWeeklyExist() {
        for (int i = availDendouAll_.Size() - 1; i >= 0; --i) {
            Dendou d = (Dendou)availDendouAll_.ElementAt(i);

            if (d.id_ == 7) {
                return true;
            }
        }
        return false;
    }





	public void ShowWeeklyBonus() {
		string title = string.Empty;
		string detail = string.Empty;

		if (AppData.TodayIsSunday()) {
			title = "日曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>殿堂ﾁｬﾚﾝｼﾞ ﾚｱｱｲﾃﾑ率UP<co=0000ff><br></co>" +
				"珍しいｱｲﾃﾑが出やすくなるよ";
		} else if (AppData.TodayIsMonday()) {
			title = "月曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>食材強化経験値UP<co=0000ff><br></co>" +
				"たくさん経験値がもらえるよ";
		} else if (AppData.TodayIsTuesday()) {
			title = "火曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>コンクール挑戦費用 半額<co=0000ff><br></co>" +
					"この機会に挑戦してみよう";
		} else if (AppData.TodayIsWednesday()) {
			title = "水曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>ﾚｼﾋﾟﾗﾎﾞ３周目ｽﾀｰﾄ<co=0000ff><br></co>" +
				"お気に入りのﾚｼﾋﾟを強化してみよう";
		} else if (AppData.TodayIsThursday()) {
			title = "木曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>営業コマンド効果UP<co=0000ff><br></co>" +
				"たくさん売上ちゃおう";
		} else if (AppData.TodayIsFriday()) {
			title = "金曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>行商のレアアイテム率UP<co=0000ff><br></co>" +
				"あんなｱｲﾃﾑが手に入っちゃうかも";
		} else if (AppData.TodayIsSaturday()) {
			title = "土曜ﾎﾞｰﾅｽ";
			detail = "<co=ccffcc>創作経験値1.5倍<co=0000ff><br></co>" +
				"産地を育てるチャンス！";
		}
		Push(SubForm.MakeSpecialMiniWeeklyBonusForm(title, detail));
	}

	public void DrawInnerRealTime(Graphics g){
		
		if (!Config.DEBUG) return;
		if (cfg.MyConfig.SCREENSHOT_TAKE) return;
		
		long time = AppData.GetInstance().GetAppliTime();
		
		JCalendar jc = JCalendar.GetInstance(JTimeZone.GetDefault());
		jc.SetTime(new JDate());
		jc.SetTimeInMillis(time * 1000);
		
		int now_y = jc.Get(JCalendar.YEAR);
		int now_m = jc.Get(JCalendar.MONTH) + 1;
		int now_d = jc.Get(JCalendar.DATE);
		int now_h = jc.Get(JCalendar.HOUR_OF_DAY);
		int now_mi = jc.Get(JCalendar.MINUTE);
		int now_s = jc.Get(JCalendar.SECOND);
		AppData.GetInstance().DrawNumImage(g, FLAG_LOSE_AND_ORG_100, now_h, 208, 1, 4);
		AppData.GetInstance().DrawNumImage(g, FLAG_LOSE_AND_ORG_100, now_mi, 223, 1, 4);
		AppData.GetInstance().DrawNumImage(g, FLAG_LOSE_AND_ORG_100, now_s, 238, 1, 4);
	}
	
	public static int GetNowStockRecipeLimit() {
		int result = 0;
		int add = 0;
		if (AppData.GetInstance().save_ != null && AppData.GetInstance().save_.ints[182] == 1) {
			add = 6;
		}
		result = 12 + expandRecipeMaxAmount_ * 6 + add;
		return result;
	}
	
	public void ShopAddParamLimit() {
		
		
		int costFlagID = FLAG_AWARD_FIRST;
		if (shop_item_stock[costFlagID] >= 1) return;	//購入済なら戻る
		
		
		
		if (apdat_.save_.ints[FLAG_ACHIEVE_UNIVERSITY_2] == 1) {
			
			if (apdat_.GetParamLimit() >= 99999) return;
			
			if (!flag_list[FLAG_ADD_LIMIT_99999]) {	//商品追加時ポップアップ
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, 
					"おはようございます。<br>ここだけの話ですが、すごい新商品を仕入れました。" +
					"\t商品レシピのボリューム・おいしさ・香りのパラメータの限界を増やす商品です。" +
					"\tぜひパンプキン商会へお越しください。"));
				flag_list[FLAG_ADD_LIMIT_99999] = true;
			}
			AddItemStock(costFlagID, 1);
			
		} else if (apdat_.save_.ints[40] == 1) {
			
			if (apdat_.GetParamLimit() >= GameForm.JP_POINT_6) return;
			
			if (!flag_list[FLAG_ADD_LIMIT_9999]) {	//商品追加時ポップアップ
				Push(SubForm.MakeTalkForm(FLAG_MAKE_C, 
					"おはようございます。<br>ここだけの話ですが、すごい新商品を仕入れました。" +
					"\t商品レシピのボリューム・おいしさ・香りのパラメータの限界を増やす商品です。" +
					"\tぜひパンプキン商会へお越しください。"));
				flag_list[FLAG_ADD_LIMIT_9999] = true;
			}
			AddItemStock(costFlagID, 1);
			
		}
		
	}

	public void CheckMoveSaleAchievement() {
		
		int place = 0;
		int percent = 0;
		for (place = 0; place <= 10; ++place) {
			percent = SubForm.CulcMoveSellPlaceAchievement(place);
			if (percent >= 80 && !flag_list[FLAG_ACHIEVE_PARK_1 + place*2]) {
				DoAchieveEvent(1, place);
				flag_list[FLAG_ACHIEVE_PARK_1 + place*2] = true;
				return;
				//80%AWARD その場所
			} else if (percent >= 100 && !flag_list[FLAG_ACHIEVE_PARK_2 + place*2]) {
				DoAchieveEvent(2, place);
				flag_list[FLAG_ACHIEVE_PARK_2 + place*2] = true;
				return;
				//100%AWARD その場所
			}
		}
	}

	public void DoAchieveEvent(int lv, int place) {
		string placeName = data.MoveSellOccurence.GetPlaceName(place);
		string threshold = placeName + "\t" + 80;
		string thresholdAchieve = placeName + "\t" + 100;
		string ticket = "お祝いにﾌﾟﾚﾐｱﾁｹｯﾄを1枚<br>もらいました";
		string ticket2 = "お祝いにﾌﾟﾚﾐｱﾁｹｯﾄを3枚<br>もらいました";
		if (lv == 1) {
			int ticketNum = 1;
			if (!Jp()) {
				ticket = LT(ticket);
				ticket = main.AppData.ReplaceRate(ticket, ticketNum);
				ticketNum = main.AppData.TicketRate(ticketNum);
			}
			Push(SubForm.MakeTalkForm(LT("<0>の達成率が<1>%を超えたのでお祝いの封筒が届いております", threshold)));
			Push(SubForm.MakeEventForm(ticket, false, ticketNum));
		}
		if (lv == 2) {
			int ticketNum = 3;
			if (!Jp()) {
				ticket2 = LT(ticket2);
				ticket2 = main.AppData.ReplaceRate(ticket2, ticketNum);
				ticketNum = main.AppData.TicketRate(ticketNum);
			}
			Push(SubForm.MakeTalkForm(LT("<0>の達成率が<1>%になりましたのでお祝いの封筒が届いております", thresholdAchieve)));
			Push(SubForm.MakeEventForm(ticket2, false, ticketNum));
		}
	}
	public void EnableUseItemMenu() {
		
		if (!flag_list[FLAG_USE_ITEM_AVAILABLE]) {
			
			Push(SubForm.MakeTalkForm("私の方で進めていた調理アイテムの準備が整いました!!" +
				"\tアイテムは食材や店員の成長にご利用頂ける便利な機能なので" +
				"<br>うまく活用していきたいですね。" +
				"\tさっそく画面下の「<co=0066cc>アイテム</co>」からご確認下さい!!"));
			
			AddNewMoveItem(0);
			AddNewMoveItem(5);
			AddNewMoveItem(10);
			
			apdat_.AddPopup("ﾒﾆｭｰ「ｱｲﾃﾑ」が使用可能", 50);
			
			flag_list[FLAG_USE_ITEM_AVAILABLE] = true;
		}
	}
	public static void SetMakingSuspend(bool set) {
		flag_list[FLAG_MAKING_SUSPEND] = set;
	}
	public void CheckMakingSuspend() {
		if (flag_list[FLAG_MAKING_SUSPEND]) {
			try {
				flag_list[FLAG_MAKING_SUSPEND] = false;
				
				apdat_.SaveGame(true);
				
				Push(SubForm.MakeTalkForm("はっ…!!<br>私の電子手帳の記録によると…" +
					"\t前回は新レシピの創作中にゲームが終了してしまったようです…" +
					"\t途中で終了してしまうと創作ポイントだけ消費されてしまいますのでご注意下さい。" +
					"<br>私も陰ながら応援しています。"));
			} catch (Exception e) {
				bririlin.unity.util.Log.Info(e);
			}
		}
	}

	public static void SetDendouSuspend(bool set) {
		flag_list[FLAG_DENDOU_SUSPEND] = set;
	}
	public void CheckDendouSuspend() {
		if (flag_list[FLAG_DENDOU_SUSPEND]) {
			try {
				flag_list[FLAG_DENDOU_SUSPEND] = false;
				
				apdat_.SaveGame(true);
				
				Push(SubForm.MakeTalkForm("はっ…!!<br>私の電子手帳の記録によると…" +
					"\t前回は殿堂ﾁｬﾚﾝｼﾞ挑戦中にゲームが終了してしまったようです…" +
					"\t途中で終了してしまうと創作ポイントだけ消費されてしまいますのでご注意下さい。" +
					"<br>私も陰ながら応援しています。"));
			} catch (Exception e) {
				bririlin.unity.util.Log.Info(e);
			}
		}
	}

	public void CheckSpecialDayEvent() {

		int discoveredNagasaki = apdat_.save_.ints[172];
		int discoveredSouffle = apdat_.save_.ints[173];
		int discoveredSC = apdat_.save_.ints[174];

		if (discoveredSC == 22) {
			string ticket16 = LT("あ、そうそう…" +
				"\t今日はショートケーキの日らしいので…" +
				"\t協会から<co=0066cc>プレミアチケット</co>が" +
				"<br><co=0066cc>3枚</co>到着しました!!美味しいお菓子を作りに活かしましょう。");
			if (!Jp()) {
				ticket16 = main.AppData.ReplaceRate(ticket16, 3);
			}
			Push(SubForm.MakeTalkForm(ticket16));
			apdat_.AddPlatinumMedal(main.AppData.TicketRate(3));
		}
	}

	public void AddSlotEstimateSousakuPointUp() {
		if (apdat_.GetFlagGatyaGetSousakuPointUp()) {
			ExtendMakePointLimit(1);
			apdat_.SetFlagGatyaGetSousakuPointUp(false);
		}
	}

	public void AddSlotEstimateMedal() {
		if (apdat_.GetGetMedalEstimate() > 0) {
			apdat_.AddMedal(apdat_.GetGetMedalEstimate());
			apdat_.SetGetMedalEstimate(0);
		}
	}

	public void AutoHealMakePoint() {
		if (flag_list[FLAG_FIRST_HEAL_MAKEPOINT]) return;
		
		if (GetMakePointNow() <= 3) {
			Push(SubForm.MakeTalkForm("おや…左上に表示されている創作ポイントが少ないですね…" +
				"これでは新しいレシピを創作できません。" +
				"\t時間の経過で自然に回復するので、しばらくお客さんの観察をして売上を稼ぐのも良いかと思います。" +
				"\tなお今回は私が事前に入手してた<co=0066cc>プレミアチケット</co>を使い回復してみましょう!!"));
			
			//自前で回復
			Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
			flag_list[FLAG_FIRST_HEAL_MAKEPOINT] = true;
		}
	}

	public void CheckEnableReform() {
		if (flag_list[FLAG_REFORM_AVAILABLE]) return;
		
		int count = 0;
		count += main.AppData.GetListAvailInterior(80).Length;	//垣根	T編集
		count += main.AppData.GetListAvailInterior(84).Length;	//植木鉢（ピンク）
		count += main.AppData.GetListAvailInterior(FLAG_ITEM_TO_CLERK_AVAILABLE).Length;	//ガーデンテラス
		count += main.AppData.GetListAvailInterior(FLAG_ACHIEVE_SUPER_2).Length;	//滝
		count += main.AppData.GetListAvailInterior(FLAG_ADD_LIMIT_9999).Length;	//噴水
		count += main.AppData.GetListAvailInterior(85).Length;	//さくら
		count += main.AppData.GetListAvailInterior(86).Length;	//池
		count += main.AppData.GetListAvailInterior(FLAG_REFORM_AVAILABLE).Length;	//装飾金魚鉢

		if (count >= 8 && 
		    GetNowMenuList_5()[0] && 
		    !flag_list[FLAG_REFORM_AVAILABLE]) {
			Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "ちわーっす!!" +
				"森野工務店です!!この度、" +
				"巨匠に弟子入り８年のすえ" +
				"店舗の改装サービスを開始しました。" +
				"\t今後インテリアを手に入れたりした際は" +
				"わが工務店をご利用ください。" +
				"\tあなただけのステキな店舗に改装してみせましょう。"));
			apdat_.AddPopup("ﾊﾟﾝﾌﾟｷﾝ商会に「森野工務店」が追加", 70);
			AddItemStock(1, 1);
			flag_list[FLAG_REFORM_AVAILABLE] = true;
		}
		
	}


}

}
