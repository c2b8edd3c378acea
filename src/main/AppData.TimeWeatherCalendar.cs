/*
 * Keeps the app's clock, calendar and yearly weather draws in saved state, and provides drawing
 * helpers for menu commands and scaled sprites. RealTimeProcess is called repeatedly and advances
 * appliUnixTime_ and the hour, minute and second fields by whole elapsed seconds. Once server time
 * is known, SetTodayWeek reseeds those fields, the weekday in nowWeek_ and date slots in
 * save_.ints from a calendar, then runs CheckGatyaCampaign. DecideYearWeather draws weather values
 * into save_.ints slots, and GetThisMonthWeather reads one of them back for the current month.
 * Several helpers return shared arrays that the next call overwrites, and BeginTempRender must be
 * paired with EndTempRender.
 */
using System;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.common.cfg;
using java.lang;
using java.util;
using surface;
using form;
using cfg;
namespace main
{
	
	#region << 説明 >>
	/*****
	MyAppliに関するデータを取り扱う
	*****/
	#endregion
	
	public partial class AppData
	{
		/// <summary>
		/// 今のUNIXTIMEを取得する.
		/// </summary>
		/// <returns></returns>
		public long GetNowTime()
		{
			// デバッグコマンドが有効かつ設定ファイルのVALUEに時間が入ってたら実行する.
			if (Config.DEBUG && GameForm.timeChangeEnable_)
			{
				// In debug builds with the time-change switch on, timeChangeValue_ is added to the
				// millisecond clock before the division, so the offset is in milliseconds. A -1
				// from ClockTime is passed through untouched as the "clock unavailable" result.
				long time = bririlin.unity.util.ClockTime.GetTime();
				if (time == -1)
				{
					return -1;
				}
				else
				{
					return (time + GameForm.timeChangeValue_)/1000;
				}
			}
			else
			{
				long time = bririlin.unity.util.ClockTime.GetTime();
				if (time == -1)
				{
					return -1;
				}
				else
				{
					// Integer division truncates toward zero, so 12,345,678 ms becomes 12,345 s.
					return time/1000;
				}
			}
		}

		// ms単位で返す
		public long GetNowTime1000mt()
		{
			// Returns the raw millisecond value without GetNowTime's -1 check or debug offset, so
			// the two methods disagree while the offset is active.
			long time = bririlin.unity.util.ClockTime.GetTime();
			return time;
		}

		/// <summary>
		/// サーバタイムが取得できているかどうか
		/// </summary>
		public bool CheckGetServerTimeIs()
		{
			bool answer = false;
			// A value of -1 in serverUnixTime_ means it has not been obtained yet; any other
			// value, including 0, counts as obtained.
			if (serverUnixTime_ == -1)
			{
				answer = false;
			}
			else
			{
				answer = true;
			}
			return answer;
		}
		
		/// <summary>
		/// 起動した時刻などを取得する
		/// </summary>
		public void RealTimeProcess()
		{
			try
			{
				// After a resume, realTime_ is zeroed so the next step restarts the reference
				// point at the current time. Time spent suspended is therefore not added by this
				// method.
				if (GameForm.resumeNow_)
				{
					GameForm.resumeNow_ = false;
					realTime_ = 0;
				}
				if (realTime_ == 0)
				{
					realTime_ = JSystem.CurrentTimeMillis();
				}
				
				// Only whole seconds are consumed. With 2,500 ms elapsed, delta is 2 and realTime_
				// moves forward 2,000 ms at the end, so the leftover 500 ms carries into the next
				// call instead of being lost.
				int delta = (int)(JSystem.CurrentTimeMillis() - realTime_)/1000;
				if (delta > 0)
				{
					appliUnixTime_ += delta;
					// サーバタイム取得済み
					if (CheckGetServerTimeIs())
					{
						// 始動した時刻から今のHMSを今日の日付を足して計算する.
						appliTimeSecond_ += delta;
						// Overflow carries upward: second 59 plus a delta of 125 gives 184, so the
						// minute gains 3 and the second becomes 4. Hours wrap at 24 without
						// advancing any date field; SetTodayWeek is what refreshes the date.
						if (appliTimeSecond_ >= 60)
						{
							appliTimeMinute_ += appliTimeSecond_ / 60;
							appliTimeSecond_ %= 60;
							if (appliTimeMinute_ >= 60)
							{
								appliTimeHour_ += appliTimeMinute_ / 60;
								appliTimeMinute_ %= 60;
								if (appliTimeHour_ >= 24)
								{
									appliTimeHour_ %= 24;
								}
							}
						}
					}
					// 体力回復
					GameForm.CheckHealMakePointTime(delta);
					realTime_ += delta * 1000L;
				}
			}
			catch (System.Exception ex)
			{
				// Exceptions are logged and not rethrown, so the caller's update loop keeps
				// running.
				Log.Info(ex);
			}
		}

		/// <summary>
		/// 年単位で抽選が必要な条件を決定する.
		/// </summary>
		public void DecideYearWeather()
		{
			// 年単位で抽選が必要な条件

			if (Random(10) <= 3)
			{
				// Each block below writes one save_.ints slot from fresh Random draws.
				// GetThisMonthWeather reads slot 103 for month 1, the SAVEI_WEATHER_MONTH_
				// constants for months 2, 3, 4 and 9, and slots 107 to 114 for the other months.
				// Slots for months 1, 2, 3 and 12 can hold 0, 1 or 2; the rest hold only 0 or 1.
				if (Random(3) <= 1)
				{
					this.save_.ints[(103)] = 2;
				}
				else
				{
					this.save_.ints[(103)] = 1;
				}
			}
			else
			{
				this.save_.ints[(103)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(10) <= 2)
			{
				if (Random(8) <= 1)
				{
					this.save_.ints[(SAVEI_WEATHER_MONTH_2)] = 2;
				}
				else
				{
					this.save_.ints[(SAVEI_WEATHER_MONTH_2)] = 1;
				}
			}
			else
			{
				this.save_.ints[(SAVEI_WEATHER_MONTH_2)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(10) <= 1)
			{
				if (Random(10) <= 1)
				{
					this.save_.ints[(SAVEI_WEATHER_MONTH_3)] = 2;
				}
				else
				{
					this.save_.ints[(SAVEI_WEATHER_MONTH_3)] = 1;
				}
			}
			else
			{
				this.save_.ints[(SAVEI_WEATHER_MONTH_3)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(10) == 0)
			{
				this.save_.ints[(SAVEI_WEATHER_MONTH_4)] = 1;
			}
			else
			{
				this.save_.ints[(SAVEI_WEATHER_MONTH_4)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(20) == 0)
			{
				this.save_.ints[(107)] = 1;
			}
			else
			{
				this.save_.ints[(107)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(5) <= 3)
			{
				this.save_.ints[(108)] = 1;
			}
			else
			{
				this.save_.ints[(108)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(20) == 1)
			{
				this.save_.ints[(109)] = 1;
			}
			else
			{
				this.save_.ints[(109)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(25) == 1)
			{
				this.save_.ints[(110)] = 1;
			}
			else
			{
				this.save_.ints[(110)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(18) == 1)
			{
				this.save_.ints[(SAVEI_WEATHER_MONTH_9)] = 1;
			}
			else
			{
				this.save_.ints[(SAVEI_WEATHER_MONTH_9)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(10) == 1)
			{
				this.save_.ints[(112)] = 1;
			}
			else
			{
				this.save_.ints[(112)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(10) <= 5)
			{
				if (Random(3) <= 1)
				{
					// This branch and the outer else both store 0. The slot becomes 1 only when
					// the outer draw passes and this inner draw fails.
					this.save_.ints[(113)] = 0;
				}
				else
				{
					this.save_.ints[(113)] = 1;
				}
			}
			else
			{
				this.save_.ints[(113)] = 0;
			}

			// 年単位で抽選が必要な条件

			if (Random(10) <= 8)
			{
				if (Random(10) <= 8)
				{
					this.save_.ints[(114)] = 2;
				}
				else
				{
					this.save_.ints[(114)] = 1;
				}
			}
			else
			{
				this.save_.ints[(114)] = 0;
			}
		}

		/// <summary>
		/// 今月の天気を取得する.
		/// </summary>
		/// <returns></returns>
		public int GetThisMonthWeather()
		{
			int weather = 0;
			// save_.ints[2] holds the month counted from zero, so 0 selects month 1 and slot 103.
			// A value outside 0..11 matches no case and yields weather 0.
			int month = this.save_.ints[(2)] + 1;
			switch (month)
			{
				case 1:
				{
					weather = this.save_.ints[(103)];
					break;
				}
				case 2:
				{
					weather = this.save_.ints[(SAVEI_WEATHER_MONTH_2)];
					break;
				}
				case 3:
				{
					weather = this.save_.ints[(SAVEI_WEATHER_MONTH_3)];
					break;
				}
				case 4:
				{
					weather = this.save_.ints[(SAVEI_WEATHER_MONTH_4)];
					break;
				}
				case 5:
				{
					weather = this.save_.ints[(107)];
					break;
				}
				case 6:
				{
					weather = this.save_.ints[(108)];
					break;
				}
				case 7:
				{
					weather = this.save_.ints[(109)];
					break;
				}
				case 8:
				{
					weather = this.save_.ints[(110)];
					break;
				}
				case 9:
				{
					weather = this.save_.ints[(SAVEI_WEATHER_MONTH_9)];
					break;
				}
				case 10:
				{
					weather = this.save_.ints[(112)];
					break;
				}
				case 11:
				{
					weather = this.save_.ints[(113)];
					break;
				}
				case 12:
				{
					weather = this.save_.ints[(114)];
					break;
				}
			}
			return weather;
		}

		/// <summary>
		/// ライバル社が雇用可能かどうか.
		/// </summary>
		/// <returns></returns>
		public bool CheckRivalEmployable()
		{
			// Only a stored value of exactly 1 counts as employable.
			if (this.save_.ints[(115)] == 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// ライバル社が雇用可能な状態にするメソッド.
		/// </summary>
		public  bool SetRivalEmployable()
		{
			// If the flag is already set, this returns false with no side effects. As a result,
			// the clerk unlocks for 18 and 19 run at most once unless slot 115 is cleared
			// elsewhere.
			if (this.save_.ints[(115)] == 1)
			{
				return false;
			}
			// Both clerks are unlocked before the flag is stored.
			GameForm.SetClerkAvailable(18);
			GameForm.SetClerkAvailable(19);
			this.save_.ints[(115)] = 1;
			return true;
		}

		/// <summary>
		/// 待ち時間を表示
		/// </summary>
		/// <param name="g"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void DrawWaitMakingRest(Graphics g, int x, int y)
		{
			// Slot 119 holds the wait in minutes. A value of 135 draws as hour 2 and minute 15,
			// with the minute digits placed 15 pixels to the right of the hour.
			int min = this.save_.ints[(119)];
			int hour = min / 60;
			min = min - hour * 60;
			DrawNumImage(g, 120, hour, x, y, 4);
			DrawNumImage(g, 120, min, x + 15, y, 4);
		}

		/// <summary>
		/// 待ち時間を設定
		/// </summary>
		/// <param name="time"></param>
		public void SetWaitMakingRest(int time)
		{
			// The value is stored as given; zero or a negative value makes CheckMakingAvail report
			// true.
			this.save_.ints[(119)] = time;
		}

		/// <summary>
		/// もう着工できるかどうか
		/// </summary>
		/// <returns></returns>
		public bool CheckMakingAvail()
		{
			if (this.save_.ints[(119)] <= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 時間が経過した際の処理
		/// </summary>
		/// <param name="sub"></param>
		public void SubWaitMakingRest(int sub)
		{
			// Subtraction happens only while the wait is positive, and the result is clamped at 0.
			// Subtracting 30 from 20 leaves 0, not -10.
			if (0 < this.save_.ints[(119)])
			{
				this.save_.ints[(119)] -= sub;
				if (this.save_.ints[(119)] < 0)
				{
					this.save_.ints[(119)] = 0;
				}
			}
		}

		/// <summary>
		/// 今日の曜日を取得する.
		/// </summary>
		/// <returns></returns>
		public int GetNowYoubi()
		{
			// nowWeek_ is refreshed only by SetTodayWeek, so it keeps its previous value until
			// server time has been obtained.
			return nowWeek_;
		}

		/// <summary>
		/// HSVをRGBへ変換してくれるメソッド
		/// </summary>
		/// <param name="h"></param>
		/// <param name="s"></param>
		/// <param name="v"></param>
		/// <returns></returns>
		public double[] HSV2RGB(double h, double s, double v)
		{
			//色相を6で割ったあまりと、各項目の値を得る
			float f;
			// h is in degrees, while s and v are on a 0–255 scale. hi picks one of six 60-degree
			// sectors and f is the position inside it. Example: h 90, s 255, v 200 gives hi 1 and
			// f 0.5, so p is 0, q is 100 and t is 100, and case 1 returns (100, 200, 0).
			int hi, p, q, t;
			
			double[] ans = new double[3];
			// A negative h leaves a negative remainder, which matches no case and leaves all three
			// channels at 0.
			hi = (int)JMath.Floor(h / 60.0) % 6;
			
			f = (float)(h / 60.0) - (float)JMath.Floor(h / 60.0);
			// p, q and t are rounded to integers through Round, but v is copied unrounded into
			// whichever channel takes it.
			p = (int)this.Round(v * (1 - s / 255));
			q = (int)this.Round(v * (1 - s / 255 * f));
			t = (int)this.Round(v * (1 - s / 255 * (1 - f)));
			switch (hi)
			{
				
				case 0:
				{
					ans[0] = v;
					ans[1] = t;
					ans[2] = p;
					break;
				}

				case 1:
				{
					ans[0] = q;
					ans[1] = v;
					ans[2] = p;
					break;
				}

				case 2:
				{
					ans[0] = p;
					ans[1] = v;
					ans[2] = t;
					break;
				}

				case 3:
				{
					ans[0] = p;
					ans[1] = q;
					ans[2] = v;
					break;
				}

				case 4:
				{
					ans[0] = t;
					ans[1] = p;
					ans[2] = v;
					break;
				}

				case 5:
				{
					ans[0] = v;
					ans[1] = p;
					ans[2] = q;
					break;
				}
			}
			
			return ans;
		}
		
		/// <summary>
		/// 四捨五入を行ってくれるメソッド
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public  double Round(double no)
		{
			double no2 = 0;
			// Rounds half up for non-negative input, so 2.5 becomes 3 and 2.49 becomes 2. For
			// negative input the difference is never 0.5 or more, so -1.7 becomes -1, a truncation
			// toward zero.
			if ((no - (int)no) >= 0.5)
			{
				no2 = (int)no + 1;
			}
			else
			{
				no2 = (int)no;
			}
			return no2;
		}
		
		
		
		/*
		 *   Bitmapへの描画を行う場合はこの前にgを差し替えてください.
		 */
		public Graphics BeginTempRender(Graphics g)
		{
			// bakTemporary_ is cleared first so that EndTempRender does nothing when this call
			// returns g directly. That happens when the game width already fits
			// RESCOM_SEB_TASSEIRITU plus both side soft areas.
			bakTemporary_ = null;
			GameView view = GameView.GetInstance();
			int soft = view.GetSideSoftWidth();
			if (view.GetGameWidth() >= RESCOM_SEB_TASSEIRITU+soft*2)
			{
				return g;
			}
			
			// The caller's graphics is kept so EndTempRender can copy the offscreen result back
			// onto it.
			bakTemporary_ = g;
			int width = RESCOM_SEB_TASSEIRITU+soft*2;
			int height = view.GetGameHeight();
			// The offscreen image only grows. When it is too small, the old image and its graphics
			// are disposed and replaced by an image whose sides are the larger of the old and
			// needed sizes.
			if ((imgTemporary_ == null) || (imgTemporary_.GetWidth() < width) || (imgTemporary_.GetHeight() < height))
			{
				int wi;
				int hi;
				wi = 0;
				hi = 0;
				if (imgTemporary_ != null)
				{
					wi = imgTemporary_.GetWidth();
					hi = imgTemporary_.GetHeight();
					imgTemporary_.Dispose();
					graTemporary_.Dispose(false);
				}

				imgTemporary_ = Image.CreateImage((width <= wi ? wi : width), (height <= hi ? hi : height), Image.Format.RGB24, Image.Filter.Default);
				graTemporary_ = imgTemporary_.GetGraphics();
			}
			
			
			UnityEngine.Texture2D tex = (UnityEngine.Texture2D)imgTemporary_.GetImage();
			
			// The temporary graphics takes the caller's color and origin, so drawing code behaves
			// the same on either target.
			graTemporary_.SetColor(g.GetColor());
			graTemporary_.SetOrigin(g.GetOriginX(), g.GetOriginY());
			return graTemporary_;
		}
		
		/// <summary>
		/// Returns g unchanged if BeginTempRender did not switch targets. Otherwise it draws onto
		/// the saved graphics, then returns that graphics and clears it, which ends the pairing.
		/// </summary>
		public Graphics EndTempRender(Graphics g, int height)
		{
			if (bakTemporary_ == null)
			{
				return g;
			}
			
			GameView view = GameView.GetInstance();
			int soft = view.GetSideSoftWidth();
			int width = RESCOM_SEB_TASSEIRITU+soft*2;
			
			int dx = soft - bakTemporary_.GetOriginX();
			// The source region is the bottom height rows, RESCOM_SEB_TASSEIRITU wide, offset by
			// the temporary origin. These rows are drawn squeezed into the game width minus both
			// soft areas, at the same bottom position on screen.
			bakTemporary_.DrawScaledImage(imgTemporary_, dx, view.GetGameHeight() - height, view.GetGameWidth() - soft*2, height, dx + g.GetOriginX(), view.GetGameHeight() - height + g.GetOriginY(), width - soft*2, height);
			
			Graphics result = bakTemporary_;
			bakTemporary_ = null;
			return result;
		}
		
		public int[] GetEvenlyDivisionArea(int left, int right, int padding, int index, int max)
		{
			// Example: left 0, right 100, padding 10 and max 3 give width (100 - 20) / 3 = 26, so
			// index 1 gets [36, 62]. max is the divisor and must not be 0, and the returned array
			// is shared and overwritten by the next call.
			int width = (right - left - padding*(max - 1))/max;
			getEvenlyDivisionArea_tmp_[0] = left + index*(width + padding);
			getEvenlyDivisionArea_tmp_[1] = left + index*(width + padding) + width;
			return getEvenlyDivisionArea_tmp_;
		}
		
		/// <summary>
		/// In each sprite part, part[1] selects the manager image, part[2..5] is the source
		/// rectangle and part[6..7] is the offset from (x, y). Parts with a negative image index
		/// are skipped. A width or height of -1 keeps each part's own source size; any other value
		/// is applied to every part alike.
		/// </summary>
		public void DrawSebScale(Graphics g, int x, int y, Seb seb, int frame, int width, int height)
		{
			ResourceManager manager = seb.GetManager();
			
			foreach (int[] part in seb.GetSprites(frame))
			{
				if (part[1] < 0) continue;
				int w = width;
				int h = height;
				if (w == -1) w = part[4];
				if (h == -1) h = part[5];
				Image image = manager.img[part[1]];
				g.DrawScaledImage(image, x + part[6], y + part[7], w, h, part[2], part[3], part[4], part[5]);
			}
		}
		
		/// <summary>
		/// Reports whether index is a valid position. A null or empty array gives false for any
		/// index.
		/// </summary>
		public static bool CheckLength(System.Object[] ary, int index)
		{
			if (ary == null || ary.Length <= 0)
			{
				return false;
			}
			
			return 0 <= index && index < ary.Length;
		}
		
		public static bool CheckLength(int[] ary, int index)
		{
			if (ary == null || ary.Length <= 0)
			{
				return false;
			}
			
			return 0 <= index && index < ary.Length;
		}
		
		public static bool CheckLength(short[] ary, int index)
		{
			if (ary == null || ary.Length <= 0)
			{
				return false;
			}
			
			return 0 <= index && index < ary.Length;
		}
		
		public static bool CheckLength(byte[] ary, int index)
		{
			if (ary == null || ary.Length <= 0)
			{
				return false;
			}
			
			return 0 <= index && index < ary.Length;
		}
		
		/// <summary>
		/// Only null is checked up front; an empty Vector fails the range test instead.
		/// </summary>
		public static bool CheckLength(java.util.Vector v, int index)
		{
			if (v == null)
			{
				return false;
			}

			return 0 <= index && index < v.Size();
		}

		public static bool CheckInstance()
		{
			return instance_ != null;
		}

		/// <summary>
		/// Returns 0 for a range of 0. Otherwise the absolute remainder lies in 0..|range|-1, so a
		/// negative range still gives a non-negative result.
		/// </summary>
		public static int GetRandInt(int range)
		{
			if (range == 0)
			{
				return 0;
			}
			return JMath.Abs(random.NextInt() % range);
		}

		public static bool CallIntroduction(int mode)
		{
			// Passes a localized title with empty extra text, and returns CallTwitter's result.
			return CallTwitter(MyFormBase.LT("お友達にこのアプリを紹介"), string.Empty, mode);
		}

		/**
	 	* URLの前に準備されたテキストを引数の文字列と結合する.
	 	*/
		public static bool CallTwitter(string title, string text, int mode)
		{			
			// The localized introduction line and MyConfig.URL_FRIEND_SERVER are placed before the
			// given text; the method then returns true in every case.
			text = MyFormBase.LT("無料「お住まい夢物語」 for Android」はココからDLできるよ") + "\n" + MyConfig.URL_FRIEND_SERVER + "\n\n" + text;

			IApplication app = IApplication.GetCurrentApp();
			return true;
		}
		
		// 移設処理中に強制終了した場合の安全処置.
		public void SaveMoveSaleMedal()
		{
			try
			{
				// Exceptions from SaveGame are logged and not rethrown, so callers cannot tell
				// whether the save succeeded.
				SaveGame(true);
			}
			catch (System.Exception except)
			{
				Log.Info(except);
			}
		}
		
		public void AddTicket(int value)
		{
			// Tickets are added through AddPlatinumMedal, the same path as platinum medals.
			AddPlatinumMedal(value);
		}
		
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame)
		{
			// These overloads fill in COLOR_COMMAND_TEXT as the selected-text color and a null
			// TextFormat, and end in the twelve-parameter version.
			return DrawCommand(g, str, x, y, anchor, active, margin, cursor, form, frame, COLOR_COMMAND_TEXT);
		}
		
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			return DrawCommand(null, g, str, x, y, anchor, active, margin, cursor, form, frame, selectTextColor);
		}
		
		public int[] DrawCommand(TextFormat lf, Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			int beforeSize = -1;
			
			Font font = g.GetFont(null);
			// The TextFormat applies only outside Japanese and may override the font size,
			// position and anchor. The old size is saved in beforeSize and restored after drawing,
			// because font is the object in use by g.
			if (!Language.Japanese() && lf != null)
			{
				if (lf.GetFont() != -1 && lf.GetFont() != font.GetSize())
				{
					beforeSize = font.GetSize();
					font.SetSize(lf.GetFont(), true);
					g.SetFont(font);
				}
				
				x = (int)lf.GetX(x);
				y = (int)lf.GetY(y);
				anchor = lf.GetAnchor(anchor);
			}

			int width = font.StringWidth(str);
			int height = font.GetHeight();
			int[] pos = Graphics.GetAnchorPosition(x, y, width, height, anchor);
			int color = g.GetColor();
			
			// The highlight is drawn only when the command is active and its form is on top. Gray
			// text at 128, 128, 128 keeps its gray on the highlight; any other color switches to
			// selectTextColor.
			if (active && IsTopForm(form))
			{
				g.SetColor(COLOR_SELECT_FILL);
				g.FillRect(pos[0] - margin, pos[1] - 1, width + margin*2, height + 2);
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = selectTextColor;
				}
			}
			
			g.SetColor(color);
			g.DrawString(str, pos[0], pos[1]);
			
			if (cursor && IsTopForm(form))
			{
				// The cursor is sprite 6 of resCom_, drawn 7 px right of the highlight edge, with
				// frame wrapped by that sprite's frame count.
				resCom_.DrawSeb(g, pos[0] + width + margin + 7, pos[1] + 6, 6, frame%resCom_.seb[6].GetMaxFrame());
			}
			
			if (beforeSize != -1)
			{
				font.SetSize(beforeSize, true);
				g.SetFont(font);
			}

			// The returned rectangle is 4 px wider on each side and 1 px taller on each side than
			// the fill. Text 40 wide and 12 high at (100, 50) with margin 5 fills (95, 49, 50, 14)
			// and returns [91, 48, 58, 16]. The array is shared by every DrawCommand and
			// DrawCommand2 variant.
			drawCommand_tmp[0] = pos[0] - margin - 4;
			drawCommand_tmp[1] = pos[1] - 1 - 1;
			drawCommand_tmp[2] = width + margin*2 + 8;
			drawCommand_tmp[3] = height + 2 + 2;

			return drawCommand_tmp;
		}
		
		/*
		 * 選択のテキスト名がスペース区切りで複数あるので分割しないことになった.
		 */
		public int[] DrawCommand(Graphics g, string str, int x, int y, int w, int anchor, bool active, bool cursor, FormBase form, int frame)
		{
			// In this fixed-width variant, TextLayout lays out the text left-arranged inside width
			// w. When active, the fill covers (x, y - 1, w, h + 2) even if the form is not on top;
			// only the cursor checks IsTopForm.
			Font font = g.GetFont(null);
			int h = font.GetHeight();
			
			// アンカ位置を反映.
			int left = x;
			int top = y;
			if ((anchor & 2) != 0)
			{
				left += w/2;
			}
			else if ((anchor & 4) != 0)
			{
				left += w;
			}
			
			if ((anchor & 32) != 0)
			{
				top += h/2;
			}
			else if ((anchor & 64) != 0)
			{
				top += h;
			}
			
			int color = g.GetColor();
			
			if (active)
			{
				g.SetColor(COLOR_COMMAND_BG);
				g.FillRect(x, y - 1, w, h + 2);
				
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = COLOR_COMMAND_TEXT;
				}
			}
			
			g.SetColor(color);
			TextLayout.Draw(g, str, x, y, w, 12, color, TextLayout.Arrangement.LEFT, anchor);
			
			if (cursor && IsTopForm(form))
			{
				resCom_.DrawSeb(g, x + w + 7, y + 6, 6, frame%resCom_.seb[6].GetMaxFrame());
			}

			// The returned rectangle equals the fill area, without the extra padding of the
			// anchored variant.
			drawCommand_tmp[0] = x;
			drawCommand_tmp[1] = y - 1;
			drawCommand_tmp[2] = w;
			drawCommand_tmp[3] = h + 2;

			return drawCommand_tmp;
		}



		// 背景変更.
		public int[] DrawCommand2(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame)
		{
			// The DrawCommand2 overloads supply the same defaults as DrawCommand and end in the
			// twelve-parameter DrawCommand2.
			return DrawCommand2(g, str, x, y, anchor, active, margin, cursor, form, frame, COLOR_COMMAND_TEXT);
		}



		// 背景変更.
		public int[] DrawCommand2(TextFormat lf, Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame)
		{
			return DrawCommand2(lf, g, str, x, y, anchor, active, margin, cursor, form, frame, COLOR_COMMAND_TEXT);
		}



		// 背景変更.
		public int[] DrawCommand2(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			return DrawCommand2(null, g, str, x, y, anchor, active, margin, cursor, form, frame, selectTextColor);
		}



		// 背景変更.
		public int[] DrawCommand2(TextFormat lf, Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			int beforeSize = -1;
			
			Font font = g.GetFont(null);
			if (!Language.Japanese() && lf != null)
			{
				if (lf.GetFont() != -1 && lf.GetFont() != font.GetSize())
				{
					beforeSize = font.GetSize();
					font.SetSize(lf.GetFont(), true);
					g.SetFont(font);
				}
				
				x = (int)lf.GetX(x);
				y = (int)lf.GetY(y);
				anchor = lf.GetAnchor(anchor);
			}

			int width = font.StringWidth(str);
			int height = font.GetHeight();
			int[] pos = Graphics.GetAnchorPosition(x, y, width, height, anchor);
			int color = g.GetColor();
			
			if (active && IsTopForm(form))
			{
				// Apart from the highlight fill, the fixed RGB 107, 210, 115 used here instead of
				// COLOR_SELECT_FILL, this variant works like the anchored DrawCommand, including
				// font restore and the returned rectangle.
				g.SetColor(107, 210, 115);
				g.FillRect(pos[0] - margin, pos[1] - 1, width + margin*2, height + 2);
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = selectTextColor;
				}
			}
			// 選んでない場合
			else
			{
				g.SetColor(107, 210, 115);
			}
			
			g.SetColor(color);
			g.DrawString(str, pos[0], pos[1]);
			
			if (cursor && IsTopForm(form))
			{
				resCom_.DrawSeb(g, pos[0] + width + margin + 7, pos[1] + 6, 6, frame%resCom_.seb[6].GetMaxFrame());
			}
			
			if (beforeSize != -1)
			{
				font.SetSize(beforeSize, true);
				g.SetFont(font);
			}

			drawCommand_tmp[0] = pos[0] - margin - 4;
			drawCommand_tmp[1] = pos[1] - 1 - 1;
			drawCommand_tmp[2] = width + margin*2 + 8;
			drawCommand_tmp[3] = height + 2 + 2;

			return drawCommand_tmp;
		}
		
		/*
		 * 選択のテキスト名がスペース区切りで複数あるので分割しないことになった.
		 */
		// 背景変更.
		public int[] DrawCommand2(Graphics g, string str, int x, int y, int w, int anchor, bool active, bool cursor, FormBase form, int frame)
		{
			// This fixed-width variant fills with COLOR_COMMAND_BG, the same color the fixed-width
			// DrawCommand uses.
			Font font = g.GetFont(null);
			int h = font.GetHeight();
			
			// アンカ位置を反映.
			int left = x;
			int top = y;
			if ((anchor & 2) != 0)
			{
				left += w/2;
			}
			else if ((anchor & 4) != 0)
			{
				left += w;
			}
			
			if ((anchor & 32) != 0)
			{
				top += h/2;
			}
			else if ((anchor & 64) != 0)
			{
				top += h;
			}
			
			int color = g.GetColor();
			
			if (active)
			{
				g.SetColor(COLOR_COMMAND_BG);
				g.FillRect(x, y - 1, w, h + 2);
				
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = COLOR_COMMAND_TEXT;
				}
			}
			
			g.SetColor(color);
			TextLayout.Draw(g, str, x, y, w, 12, color, TextLayout.Arrangement.LEFT, anchor);
			
			if (cursor && IsTopForm(form))
			{
				resCom_.DrawSeb(g, x + w + 7, y + 6, 6, frame%resCom_.seb[6].GetMaxFrame());
			}

			drawCommand_tmp[0] = x;
			drawCommand_tmp[1] = y - 1;
			drawCommand_tmp[2] = w;
			drawCommand_tmp[3] = h + 2;

			return drawCommand_tmp;
		}



		// 本日が日曜日か？
		public static bool TodayIsSunday()
		{
			// nowWeek_ uses 0 for Sunday through 6 for Saturday, as set by SetTodayWeek.
			if (nowWeek_ == 0)
			{
				return true;
			}
			return false;
		}



		// 本日が月曜日か？
		public static bool TodayIsMonday()
		{
			if (nowWeek_ == 1)
			{
				return true;
			}
			return false;
		}



		// 本日が火曜日か？
		public static bool TodayIsTuesday()
		{
			if (nowWeek_ == 2)
			{
				return true;
			}
			return false;
		}



		// 本日が水曜日か？
		public static bool TodayIsWednesday()
		{
			if (nowWeek_ == 3)
			{
				return true;
			}
			return false;
		}



		// 本日が木曜日か？
		public static bool TodayIsThursday()
		{
			if (nowWeek_ == 4)
			{
				return true;
			}
			return false;
		}



		// 本日が金曜日か？
		public static bool TodayIsFriday()
		{
			if (nowWeek_ == 5)
			{
				return true;
			}
			return false;
		}



		// 本日が土曜日か？
		public static bool TodayIsSaturday()
		{
			if (nowWeek_ == 6)
			{
				return true;
			}
			return false;
		}



		public bool CheckGatyaCampaignNow()
		{
			// SetTodayWeek caches this flag; it stays false until that method has run with server
			// time.
			return gatyaCampaignNow_;
		}

		public void SetTodayWeek()
		{
			// Without server time, the method returns before touching nowWeek_, the date slots or
			// any appliTime field.
			if (CheckGetServerTimeIs() == false)
			{
				return;
			}

			JCalendar calendar = JCalendar.GetInstance(JTimeZone.GetDefault());
			calendar.SetTime(new JDate());
			
			// The calendar is driven by GetNowTime, so the debug time offset also shifts the
			// weekday, the date and the campaign check.
			calendar.SetTimeInMillis((GetNowTime() * 1000L));
			// Field 7 is the day of week in java.util.Calendar numbering, from 1 for Sunday to 7
			// for Saturday; the switch shifts it to 0..6.
			int weekday = calendar.Get(7);
			switch (weekday)
			{
				case 1:
				{
					nowWeek_ = 0;
					break;
				}
				case 2:
				{
					nowWeek_ = 1;
					break;
				}
				case 3:
				{
					nowWeek_ = 2;
					break;
				}
				case 4:
				{
					nowWeek_ = 3;
					break;
				}
				case 5:
				{
					nowWeek_ = 4;
					break;
				}
				case 6:
				{
					nowWeek_ = 5;
					break;
				}
				case 7:
				{
					nowWeek_ = 6;
					break;
				}
			}

			if (serverUnixTime_ != -1)
			{
				// Slots 172 to 174 receive the year, the month converted to start at 1, and the
				// day. CheckGatyaCampaign reads slot 173 later in this method, so these slots must
				// be written first.
				this.save_.ints[172] = calendar.Get(1);
				this.save_.ints[173] = calendar.Get(2) + 1;
				this.save_.ints[174] = calendar.Get(5);
			}
			
			// 日付および時刻を設定.
			appliTimeHour_ = calendar.Get(11);
			appliTimeMinute_ = calendar.Get(12);
			appliTimeSecond_ = calendar.Get(13);
			appliTimeMonth_ = calendar.Get(2) + 1;
			appliTimeDay_ = calendar.Get(5);

			// 翌日セットアップ.
			calendar.Add(5, 1);
			// The calendar has already moved one day forward here, which handles month ends:
			// January 31 gives next month 2 and next day 1. The calendar stays advanced for the
			// year read afterwards.
			appliTimeNextMonth_ = (calendar.Get(2) + 1);
			appliTimeNextDay_ = calendar.Get(5);

			// キャンペーンかどうか.
			gatyaCampaignNow_ = CheckGatyaCampaign(calendar.Get(1), (int)appliTimeMonth_, (int)appliTimeDay_);
			// When no campaign is running, SetNewGatya(false) runs on every call.
			if (gatyaCampaignNow_ == false)
			{
				// キャンペーン時以外はガチャガチャは新しくならないように設定.
				SetNewGatya(false);
			}
		}

		public bool CheckGatyaCampaign(int y, int m, int d)
		{
			bool camp = false;
			bool isNextMonth = false;

			// The campaign windows are days 13 to 20 and days 28 through 5 of the following month.
			// The day alone decides; the month and year do not.
			if (d == 13 || d == 14 || d == 15 || d == 16 || d == 17 || d == 18 || d == 19 || d == 20)
			{
				camp = true;
			}

			if (d == 28 || d == 29 || d == 30 || d == 31 || d == 1 || d == 2 || d == 3 || d == 4 || d == 5)
			{
				camp = true;
				isNextMonth = true;
			}

			int nenHajimari = this.save_.ints[(169)];
			int monthHajimari = this.save_.ints[(170)];
			int dayHajimari = this.save_.ints[(171)];
			int campNow = this.save_.ints[(172)];
			int monthCampNow = this.save_.ints[(173)];
			int dayCampNow = this.save_.ints[(174)];

			if (isNextMonth)
			{
				// 28～31日ならば翌月
				int month;
				// For days 28 to 31, the end month is the month after slot 173's month, wrapping
				// 12 to 1. For days 1 to 5, the window ends in this month.
				if (d == 28 || d == 29 || d == 30 || d == 31)
				{
					month = monthCampNow % 12 + 1;
				}
				else
				{
					month = monthCampNow;
				}
				SubForm.SetCampEndMonth(month);
				SubForm.SetCampEndDay(5);
			}
			else
			{
				// The end day is 20 here, which also covers days outside any campaign.
				SubForm.SetCampEndMonth(monthCampNow);
				SubForm.SetCampEndDay(20);
			}

			// Both SubForm checks run on every call, after the end date has been set.
			SubForm.CheckCompareWithNowCampaignID_2();

			SubForm.CheckCompareWithNowCampaignID(camp);
			
			return camp;
		}

		//曜日ボーナス！
		public static bool WeeklyBonusNow(int bonusKind)
		{
			// In debug builds with allWeekly_ set, every bonus kind counts as active.
			if (GameForm.allWeekly_ && Config.DEBUG)
			{
				return true;
			}

		     bool isTarget = false;
		     // The pairing is 0 Tuesday, 1 Monday, 2 Wednesday, 3 Thursday, 4 Saturday, 5 Friday
		     // and 6 Sunday. Any other kind returns false.
		     switch (bonusKind)
		     {
		         case 1:
		             isTarget = TodayIsMonday();
		             break;
		         case 0:
		             isTarget = TodayIsTuesday();
		             break;
		         case 2:
		             isTarget = TodayIsWednesday();
		             break;
		         case 3:
		             isTarget = TodayIsThursday();
		             break;
		         case 5:
		             isTarget = TodayIsFriday();
		             break;
		         case 4:
		             isTarget = TodayIsSaturday();
		             break;
		         case 6:
		             isTarget = TodayIsSunday();
		             break;
		     }
		     return isTarget;;
		}

		public int GetYaneImgId(int id)
		{
			int img=0;
			// ids 0 to 8 map to image ids; any other id returns 0.
			switch (id)
			{
			    case 0:
			        img = 8;
			        break;
			    case 1:
			        img = 17;
			        break;
			    case 2:
			        img = 26;
			        break;
			    case 3:
			        img = 35;
			        break;
			    case 4:
			        img = 44;
			        break;
			    case 5:
			        img = 53;
			        break;
			    case 6:
			        img = 62;
			        break;
			    case 7:
			        img = 71;
			        break;
				case 8:
					img = 81;
					break;
			}
			return img;
		}

		public static string GetInteriorNameYane(int id)
		{
			string name = string.Empty;
			// ids 0 to 8 have a name; any other id returns an empty string.
			switch (id)
			{
			    case 0:
			        name = "普通な屋根";
			        break;
			    case 1:
			        name = "モダンな屋根";
			        break;
			    case 2:
			        name = "ポップな屋根";
			        break;
			    case 3:
			        name = "キュートな屋根";
			        break;
			    case 4:
			        name = "シックな屋根";
			        break;
			    case 5:
			        name = "チョコな屋根";
			        break;
			    case 6:
			        name = "グルメな屋根";
			        break;
			    case 7:
			        name = "カントリーな屋根";
			        break;
				case 8:
					name = "古典的屋顶";
					break;
			}
			return name;
		}

		public static string GetInteriorNameHisashi(int id)
		{
			string name = string.Empty;
			// Uses the same ids 0 to 8 as the other name tables; unknown ids give an empty string.
			switch (id)
			{
			    case 0:
			        name = "普通なひさし";
			        break;
			    case 1:
			        name = "モダンなひさし";
			        break;
			    case 2:
			        name = "ポップなひさし";
			        break;
			    case 3:
			        name = "キュートなひさし";
			        break;
			    case 4:
			        name = "シックなひさし";
			        break;
			    case 5:
			        name = "チョコなひさし";
			        break;
			    case 6:
			        name = "グルメなひさし";
			        break;
			    case 7:
			        name = "カントリーなひさし";
			        break;
				case 8:
					name = "古典的房檐";
					break;
			}
			return name;
		}

		public static string GetInteriorNameHashira(int id)
		{
			string name = string.Empty;
			// Uses the same ids 0 to 8; unknown ids give an empty string.
			switch (id)
			{
			    case 0:
			        name = "普通な柱";
			        break;
			    case 1:
			        name = "モダンな柱";
			        break;
			    case 2:
			        name = "ポップな柱";
			        break;
			    case 3:
			        name = "キュートな柱";
			        break;
			    case 4:
			        name = "シックな柱";
			        break;
			    case 5:
			        name = "チョコな柱";
			        break;
			    case 6:
			        name = "グルメな柱";
			        break;
			    case 7:
			        name = "カントリーな柱";
			        break;
				case 8:
					name = "古典的柱子";
					break;
			}
			return name;
		}

		public static string GetInteriorNameGenkan(int id)
		{
			string name = string.Empty;
			// Uses the same ids 0 to 8; unknown ids give an empty string.
			switch (id)
			{
			    case 0:
			        name = "普通な玄関";
			        break;
			    case 1:
			        name = "モダンな玄関";
			        break;
			    case 2:
			        name = "ポップな玄関";
			        break;
			    case 3:
			        name = "キュートな玄関";
			        break;
			    case 4:
			        name = "シックな玄関";
			        break;
			    case 5:
			        name = "チョコな玄関";
			        break;
			    case 6:
			        name = "グルメな玄関";
			        break;
			    case 7:
			        name = "カントリーな玄関";
			        break;
				case 8:
					name = "古典的玄关";
					break;
			}
			return name;
		}

		public static string GetInteriorNameKadan(int id)
		{
			string name = string.Empty;
			// Uses the same ids 0 to 8; unknown ids give an empty string.
			switch (id)
			{
			    case 0:
			        name = "普通な花だん";
			        break;
			    case 1:
			        name = "モダンな花だん";
			        break;
			    case 2:
			        name = "ポップな花だん";
			        break;
			    case 3:
			        name = "キュートな花だん";
			        break;
			    case 4:
			        name = "シックな花だん";
			        break;
			    case 5:
			        name = "チョコな花だん";
			        break;
			    case 6:
			        name = "グルメな花だん";
			        break;
			    case 7:
			        name = "カントリーな花だん";
			        break;
				case 8:
					name = "古典的花坛";
					break;
			}
			return name;
		}

		public static string GetInteriorNameShutter(int id)
		{
			string name = string.Empty;
			// Uses the same ids 0 to 8; unknown ids give an empty string.
			switch (id)
			{
			    case 0:
			        name = "普通なｼｬｯﾀｰ";
			        break;
			    case 1:
			        name = "モダンなｼｬｯﾀｰ";
			        break;
			    case 2:
			        name = "ポップなｼｬｯﾀｰ";
			        break;
			    case 3:
			        name = "キュートなｼｬｯﾀｰ";
			        break;
			    case 4:
			        name = "シックなｼｬｯﾀｰ";
			        break;
			    case 5:
			        name = "チョコなｼｬｯﾀｰ";
			        break;
			    case 6:
			        name = "グルメなｼｬｯﾀｰ";
			        break;
			    case 7:
			        name = "カントリーなｼｬｯﾀｰ";
			        break;
				case 8:
					name = "古典的百叶窗";
					break;
			}
			return name;
		}

		public static string GetInteriorNameTable(int id)
		{
			string str = string.Empty;
			// Uses the same ids 0 to 8; unknown ids give an empty string.
			switch (id)
			{
			    case 0:
			        str = "普通なﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 1:
			        str = "モダンなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 2:
			        str = "ポップなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 3:
			        str = "キュートなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 4:
			        str = "シックなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 5:
			        str = "チョコなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 6:
			        str = "グルメなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
			    case 7:
			        str = "カントリーなﾃｰﾌﾞﾙｾｯﾄ";
			        break;
				case 8:
					str = "古典的桌子组合";
					break;
			}
			return str;
		}
	}
}
