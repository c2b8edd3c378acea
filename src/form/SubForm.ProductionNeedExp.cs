/*
 * Draws, for production id nowId, three remaining-experience numbers and three two-pixel progress
 * bars from GameForm's per-id arrays, with a blinking or flashing phase driven by frame_. It also
 * runs a countdown that, on reaching zero, queues a talk form and a result form. The bubble
 * methods share static fields: SetTresureFukidashi stores an id and frame count, each
 * UpdateTresureFukidashi call lowers the count, and DrawTresureFukidashi draws only while it is
 * positive.
 */
using bririlin.unity.ui;
using main;
using UnityEngine;

namespace form
{
	//新アイテムをゲットした--------------SubForm//
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		public void DrawProductionNeedExp(Graphics g , int nowId)
		{
			int needExp = GameForm.GetProductionNeedExp(nowId);
			// Remaining amount is the requirement minus what has accumulated for each of the three
			// stats; the clamps below make an overshoot display as 0 instead of a negative number.
			int restExpVol = needExp - GameForm.productionNeedExpVolume_[nowId];
			int restExpTas = needExp - GameForm.productionNeedExpTaste_[nowId];
			int restExpFla = needExp - GameForm.productionNeedExpFlavor_[nowId];
			if (restExpVol < 0) restExpVol = 0;
			if (restExpTas < 0) restExpTas = 0;
			if (restExpFla < 0) restExpFla = 0;
			int x = 183;	// 最初
			int y = SubForm.TYPE_LABO_EVENT_NG;
			// In this mode the first 60 frames show the gained amounts (productUpExpRest_*) rather
			// than the remaining ones, and only values above zero are drawn.
			if (type_ == SubForm.TYPE_PRODUCTION_GET_EXP)
			{
				if (frame_ < 60)
				{
					// Frames 31 to 59 show the gains steadily; before that they blink, visible
					// only when (frame_ / 10) is odd, e.g. frames 10 to 19 and frame 30.
					if (frame_ > 30)
					{
						if (productUpExpRest_App > 0) main.AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_App, x, y +( 0 * 22), 2);
						if (productUpExpRest_Tas > 0) main.AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Tas, x, y +( 1 * 22), 2);
						if (productUpExpRest_Fla > 0) main.AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Fla, x, y + (2 * 22), 2);
					}
					else
					{
						if (productUpExpRest_App > 0 && (frame_ / 10) % 2 == 1) main.AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_App, x, y + (0 * 22), 2);
						if (productUpExpRest_Tas > 0 && (frame_ / 10) % 2 == 1) main.AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Tas, x, y + (1 * 22), 2);
						if (productUpExpRest_Fla > 0 && (frame_ / 10) % 2 == 1) main.AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Fla, x, y + (2 * 22), 2);
					}
				}
				else
				{
					// Rows sit 22 px apart starting at y; values of 10000000 or more switch to
					// DrawNumImageTight.
					if (restExpVol >= 10000000) main.AppData.GetInstance().DrawNumImageTight(g, SubForm.TYPE_TAP_JOY, restExpVol, x, y + (0 * 22), 2);
					else main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, restExpVol, x, y + (0 * 22), 2);
					if (restExpTas >= 10000000) main.AppData.GetInstance().DrawNumImageTight(g, SubForm.TYPE_TAP_JOY, restExpTas, x, y + (1 * 22), 2);
					else main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, restExpTas, x, y + (1 * 22), 2);
					if (restExpFla >= 10000000) main.AppData.GetInstance().DrawNumImageTight(g, SubForm.TYPE_TAP_JOY, restExpFla, x, y + (2 * 22), 2);
					else main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, restExpFla, x, y + (2 * 22), 2);
				}
			}
			else
			{
				if (restExpVol >= 10000000) main.AppData.GetInstance().DrawNumImageTight(g, SubForm.TYPE_TAP_JOY, restExpVol, x, y + (0 * 22), 2);
				else main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, restExpVol, x, y + (0 * 22), 2);
				if (restExpTas >= 10000000) main.AppData.GetInstance().DrawNumImageTight(g, SubForm.TYPE_TAP_JOY, restExpTas, x, y + (1 * 22), 2);
				else main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, restExpTas, x, y + (1 * 22), 2);
				if (restExpFla >= 10000000) main.AppData.GetInstance().DrawNumImageTight(g, SubForm.TYPE_TAP_JOY, restExpFla, x, y + (2 * 22), 2);
				else main.AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_TAP_JOY, restExpFla, x, y + (2 * 22), 2);
			}

			//rectで描画
			int x0 = 103;
			int x1 = 103;
			int x2 = 103;
			int y0 = 114;
			int y1 = 136;
			int y2 = 158;
			int len = 108;
			int thick = 2;
			int gLen = 0;	// 緑含めた長さ
			int rLen = 0;	// 緑含めた長さ
			int bLen = 0;	// 緑含めた長さ
			int perG = 0;
			int perR = 0;
			int perB = 0;
			// Each fill is an integer percentage of needExp, capped at 100, scaled to the 108 px
			// bar; e.g. 50 of 200 gives 25%, so 108 * 25 / 100 = 27 px, and any overshoot still
			// gives the full 108 px.
			perG = System.Math.Min(100, GameForm.productionNeedExpVolume_[nowId] * 100 / needExp);
			perR = System.Math.Min(100, GameForm.productionNeedExpTaste_[nowId] * 100 / needExp);
			perB = System.Math.Min(100, GameForm.productionNeedExpFlavor_[nowId] * 100 / needExp);
			gLen = len * perG / 100;
			rLen = len * perR / 100;
			bLen = len * perB / 100;
			// A full bar flashes, switching between two colour pairs every 5 frames; each bar is
			// two 1 px rows drawn at y and y + 1.
			if (perG == 100)
			{
				if ((frame_ / 5) % 2 == 0)
				{
					g.SetColor(255, 217, SubForm.TYPE_RECIPE_LABO);
					g.FillRect(x0, (y0), (gLen), 1);

					g.SetColor(255, 170, 35);
					g.FillRect(x0, (y0 + 1), (gLen), 1);
				}
				else
				{
					g.SetColor(255, 247, 162);
					g.FillRect(x0, (y0), (gLen), 1);

					g.SetColor(255, 217, 83);
					g.FillRect(x0, (y0 + 1), (gLen), 1);
				}
			}
			else
			{
				// A bar below 100% always uses one fixed colour pair.
				g.SetColor(152, 253, SubForm.TYPE_CHARA_MAKE_LOWER);
				g.FillRect(x0, (y0), (gLen), 1);

				g.SetColor(SubForm.TYPE_GIFTBAG, 204, 34);
				g.FillRect(x0, (y0 + 1), (gLen), 1);
			}
			// Same drawing rule as the first bar, applied to the second stat at y1.
			if (perR == 100)
			{
				if ((frame_ / 5) % 2 == 0)
				{
					g.SetColor(255, 217, SubForm.TYPE_RECIPE_LABO);
					g.FillRect(x1, (y1), (rLen), 1);

					g.SetColor(255, 170, 35);
					g.FillRect(x1, (y1 + 1), (rLen), 1);
				}
				else
				{
					g.SetColor(255, 247, 162);
					g.FillRect(x1, (y1), (rLen), 1);

					g.SetColor(255, 217, 83);
					g.FillRect(x1, (y1 + 1), (rLen), 1);
				}
			}
			else
			{
				g.SetColor(152, 253, SubForm.TYPE_CHARA_MAKE_LOWER);
				g.FillRect(x1, (y1), (rLen), 1);

				g.SetColor(SubForm.TYPE_GIFTBAG, 204, 34);
				g.FillRect(x1, (y1 + 1), (rLen), 1);
			}
			// Same drawing rule again for the third stat at y2.
			if (perB == 100)
			{
				if ((frame_ / 5) % 2 == 0)
				{
					g.SetColor(255, 217, SubForm.TYPE_RECIPE_LABO);
					g.FillRect(x2, (y2), (bLen), 1);

					g.SetColor(255, 170, 35);
					g.FillRect(x2, (y2 + 1), (bLen), 1);
				}
				else
				{
					g.SetColor(255, 247, 162);
					g.FillRect(x2, (y2), (bLen), 1);

					g.SetColor(255, 217, 83);
					g.FillRect(x2, (y2 + 1), (bLen), 1);
				}
			}
			else
			{
				g.SetColor(152, 253, SubForm.TYPE_CHARA_MAKE_LOWER);
				g.FillRect(x2, (y2), (bLen), 1);

				g.SetColor(SubForm.TYPE_GIFTBAG, 204, 34);
				g.FillRect(x2, (y2 + 1), (bLen), 1);
			}

		}

		/* 移動販売イベント */
		public bool CheckMakeTresureResultWindow()
		{
			// Must be called once per tick; each call lowers the counter, and only the call that
			// takes it to exactly zero opens the result sequence.
			if (GameForm.prepareMakeTresureResult_ > 0)
			{
				GameForm.prepareMakeTresureResult_--;
				if (GameForm.prepareMakeTresureResult_ == 0)
				{
					GameForm.showTresureEventNow_ = false;
					// Clears the event flag and runs the medal check before the talk form and the
					// item result form are pushed in that order.
					CheckGyousyouGetPointToMedalFirst();
					Push(MakeTalkForm("今回の移動販売で獲得したｱｲﾃﾑは次の通りです。"));
					Push(MakeMoveSalesTresureResultForm());

					// Returns whatever Pop yields after both forms are pushed.
					return Pop();
				}
			}
			// While counting down, or when the counter is already zero, the caller gets true.
			return true;
		}
		//Fukidashi吹き出し
		public static void InitTresureFukidashi()
		{
			// Id -1 with a zero frame count leaves no bubble to draw.
			tresureFukidashi_ = -1;
			tresureFukidashiFrame_ = 0;
		}
		public static void SetTresureFukidashi(int id, int frame)
		{
			tresureFukidashi_ = id;
			tresureFukidashiFrame_ = frame;
		}
		//吹き出し
		public void DrawTresureFukidashi(Graphics g)
		{
			// The position comes from tresureFukidashiX_ and tresureFukidashiY_, which neither
			// setter here changes.
			if (tresureFukidashiFrame_ <= 0) return;
			apdat_.DrawFukidashi(g, tresureFukidashiX_, tresureFukidashiY_, tresureFukidashi_);
		}
		public void UpdateTresureFukidashi()
		{
			// Counts down by one per call and stops at zero, which ends the drawing above.
			if (tresureFukidashiFrame_ > 0)
				tresureFukidashiFrame_--;
		}
	}
}
