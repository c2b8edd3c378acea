/*
 * Runs the prize slot screen and a pooled explosion particle effect that draws over it. Explosion
 * effects live in parallel static arrays of 30 entries, where -1 marks an entry free to claim.
 * SetEffExplode claims the first free entry, UpdateEffExplode advances it once per call and passes
 * it to InitEffExplode when its lifetime ends, and DrawEffExplodeAll draws every active entry.
 * InitGatyaSlot resets the slot state and refills the five item rows. DrawGatya then renders the
 * window, the start or stop button, the scrolling reel and the result animation, all driven by
 * slotScroll_ and slotResultFrame_.
 */
using System;
using data;
using form;
using java.lang;
using bririlin;
using bririlin.unity.ui;
using main;
using surface;

namespace form {
	/// <remarks>
	/// サブフォーム一般用クラスです。
	/// MyFormBaseから派生しています。
	/// </remarks>
	public partial class SubForm : MyFormBase, JRunnable {
		
		/// <summary>
		/// Kind 0 moves up one unit per call and ends after 12 frames. Kind 1 steps along one of
		/// twelve directions set by effExplodeDir_ and ends after 15 frames. Direction 0 is +Y, 3
		/// is +X, 6 is -Y and 9 is -X; the directions between them mix HALF with ROOT_3 / 2.
		/// Entries of any other kind, including free ones, are left untouched.
		/// </summary>
		public static void UpdateEffExplode(int id)
		{
			if (SubForm.effExplode_[id] == 0)
			{
				SubForm.effExplodeFrame_[id]++;
				// Clearing the sign bit keeps the counter non-negative even if it wraps past
				// int.MaxValue.
				SubForm.effExplodeFrame_[id] &= 2147483647;
				SubForm.effExplodeY_[id] -= 1.0;
				// Twelve frames give DrawEffExplodeAll's frame / 4 % 3 exactly images 0, 1 and 2
				// for four frames each.
				if (SubForm.effExplodeFrame_[id] >= 12)
				{
					SubForm.InitEffExplode(id);
				}
			}
			else if (SubForm.effExplode_[id] == 1)
			{
				SubForm.effExplodeFrame_[id]++;
				SubForm.effExplodeFrame_[id] &= 2147483647;
				if (SubForm.effExplodeDir_[id] == 0)
				{
					SubForm.effExplodeY_[id] += SubForm.ONE;
				}
				if (SubForm.effExplodeDir_[id] == 1)
				{
					SubForm.effExplodeX_[id] += SubForm.HALF;
					SubForm.effExplodeY_[id] += SubForm.ROOT_3 / 2.0;
				}
				if (SubForm.effExplodeDir_[id] == 2)
				{
					SubForm.effExplodeX_[id] += SubForm.ROOT_3 / 2.0;
					SubForm.effExplodeY_[id] += SubForm.HALF;
				}
				if (SubForm.effExplodeDir_[id] == 3)
				{
					SubForm.effExplodeX_[id] += SubForm.ONE;
				}
				if (SubForm.effExplodeDir_[id] == 4)
				{
					SubForm.effExplodeX_[id] += SubForm.ROOT_3 / 2.0;
					SubForm.effExplodeY_[id] -= SubForm.HALF;
				}
				if (SubForm.effExplodeDir_[id] == 5)
				{
					SubForm.effExplodeX_[id] += SubForm.HALF;
					SubForm.effExplodeY_[id] -= SubForm.ROOT_3 / 2.0;
				}
				if (SubForm.effExplodeDir_[id] == 6)
				{
					SubForm.effExplodeY_[id] -= SubForm.ONE;
				}
				if (SubForm.effExplodeDir_[id] == 7)
				{
					SubForm.effExplodeX_[id] -= SubForm.HALF;
					SubForm.effExplodeY_[id] -= SubForm.ROOT_3 / 2.0;
				}
				if (SubForm.effExplodeDir_[id] == 8)
				{
					SubForm.effExplodeX_[id] -= SubForm.ROOT_3 / 2.0;
					SubForm.effExplodeY_[id] -= SubForm.HALF;
				}
				if (SubForm.effExplodeDir_[id] == 9)
				{
					SubForm.effExplodeX_[id] -= SubForm.ONE;
				}
				if (SubForm.effExplodeDir_[id] == 10)
				{
					SubForm.effExplodeX_[id] -= SubForm.ROOT_3 / 2.0;
					SubForm.effExplodeY_[id] += SubForm.HALF;
				}
				if (SubForm.effExplodeDir_[id] == 11)
				{
					SubForm.effExplodeX_[id] -= SubForm.HALF;
					SubForm.effExplodeY_[id] += SubForm.ROOT_3 / 2.0;
				}
				// For kind 1, frame / 4 % 2 gives image 0 for frames 0–3, 1 for 4–7, 0 for 8–11
				// and 1 for 12–14 before the reset.
				if (SubForm.effExplodeFrame_[id] >= 15)
				{
					SubForm.InitEffExplode(id);
				}
			}
		}
		
		/// <summary>
		/// Claims the first free entry at a fixed position: (96, 86) for kind 0 or (116, 113) for
		/// kind 1. If all 30 entries are busy, or the kind is neither 0 nor 1, nothing is added.
		/// Kind 1 takes a direction from AppData.Random(12), and UpdateEffExplode moves it only for
		/// values 0 to 11.
		/// </summary>
		public static void SetEffExplode(int kind)
		{
			if (kind == 0)
			{
				for (int i = 0; i < 30; i++)
				{
					if (SubForm.effExplode_[i] == -1)
					{
						SubForm.effExplode_[i] = kind;
						SubForm.effExplodeFrame_[i] = 0;
						SubForm.effExplodeX_[i] = (double)96;
						SubForm.effExplodeY_[i] = (double)86;
						break;
					}
				}
			}
			if (kind == 1)
			{
				for (int i = 0; i < 30; i++)
				{
					if (SubForm.effExplode_[i] == -1)
					{
						SubForm.effExplode_[i] = kind;
						SubForm.effExplodeFrame_[i] = 0;
						SubForm.effExplodeX_[i] = (double)116;
						SubForm.effExplodeY_[i] = (double)113;
						SubForm.effExplodeDir_[i] = main.AppData.Random(12);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Same as the other overload, but places the effect at the caller's x and y.
		/// </summary>
		public static void SetEffExplode(int kind, int x, int y)
		{
			if (kind == 0)
			{
				for (int i = 0; i < 30; i++)
				{
					if (SubForm.effExplode_[i] == -1)
					{
						SubForm.effExplode_[i] = kind;
						SubForm.effExplodeFrame_[i] = 0;
						SubForm.effExplodeX_[i] = (double)x;
						SubForm.effExplodeY_[i] = (double)y;
						break;
					}
				}
			}
			if (kind == 1)
			{
				for (int i = 0; i < 30; i++)
				{
					if (SubForm.effExplode_[i] == -1)
					{
						SubForm.effExplode_[i] = kind;
						SubForm.effExplodeFrame_[i] = 0;
						SubForm.effExplodeX_[i] = (double)x;
						SubForm.effExplodeY_[i] = (double)y;
						SubForm.effExplodeDir_[i] = main.AppData.Random(12);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Positions are truncated to int before drawing, so fractional diagonal steps snap to
		/// whole pixels. Kind 0 uses sprite set 100 and kind 1 uses set 101.
		/// </summary>
		public static void DrawEffExplodeAll(bririlin.unity.ui.Graphics g)
		{
			for (int i = 0; i < 30; i++)
			{
				if (SubForm.effExplode_[i] == 0)
				{
					int num = SubForm.effExplodeFrame_[i] / 4 % 3;
					main.AppData.resEffect_.DrawSeb(g, (float)((int)SubForm.effExplodeX_[i]), (float)((int)SubForm.effExplodeY_[i]), 100, num);
				}
				else if (SubForm.effExplode_[i] == 1)
				{
					int num = SubForm.effExplodeFrame_[i] / 4 % 2;
					main.AppData.resEffect_.DrawSeb(g, (float)((int)SubForm.effExplodeX_[i]), (float)((int)SubForm.effExplodeY_[i]), 101, num);
				}
			}
		}
		
		/// <summary>
		/// Puts the screen into its ready-to-start state: the start button is enabled, stop is
		/// disabled, and the scroll is set to 111. slotResultFrame_ becomes -1, which turns off
		/// every result-animation branch in DrawGatya because they all need a value of 0 or more.
		/// </summary>
		public void InitGatyaSlot()
		{
			SubForm.slotStop_ = true;
			SubForm.slotStartFrame_ = 0;
			SubForm.slotStopFrame_ = 0;
			this.slotStopTimeSpeed_ = 0.0;
			SubForm.slotStopPlus_ = false;
			SubForm.slotStopMinus_ = false;
			this.slotScroll_ = 111;
			this.slotPrepare_ = true;
			this.slotResultNow_ = false;
			for (int i = 0; i < 5; i++)
			{
				this.slotRankUp_[i] = false;
			}
			this.InitSlotEffect();
			SubForm.slotStopAvailbale_ = false;
			SubForm.slotStartAvailbale_ = true;
			SubForm.slotStopType_ = 0;
			SubForm.slotRank_ = 0;
			SubForm.dontRankUpCount = 0;
			// InitSlotItem blanks the current arrays first, then SetAllSlotItem replaces each
			// row's array reference with a fresh one from GetNewSlotItem.
			this.InitSlotItem();
			this.SetAllSlotItem();
			SubForm.slotResultFrame_ = -1;
			this.slotSpeed_ = 0.0;
			SubForm.adjustEstimateScroll_ = true;
			SubForm.thisSlotGetInteriorName_ = string.Empty;
		}
		
		/// <summary>
		/// Writes -1 only into entries 0 to 2 of each row; entry 3, the item id, is not touched.
		/// </summary>
		public void InitSlotItem()
		{
			for (int i = 0; i < 3; i++)
			{
				SubForm.slotItem1_[i] = -1;
				SubForm.slotItem2_[i] = -1;
				SubForm.slotItem3_[i] = -1;
				SubForm.slotItem4_[i] = -1;
				SubForm.slotItem5_[i] = -1;
			}
		}
		
		public void SetAllSlotItem()
		{
			for (int i = 0; i < 5; i++)
			{
				this.SetSlotItem(i);
			}
		}
		
		/// <summary>
		/// Replaces the whole array for one row. Any slotId outside 0–4 does nothing. Drawing reads
		/// entry 0 for the effect image, entry 2 for the rank badge and entry 3 for the item id.
		/// </summary>
		public void SetSlotItem(int slotId)
		{
			switch (slotId)
			{
			case 0:
				SubForm.slotItem1_ = this.GetNewSlotItem(0);
				break;
			case 1:
				SubForm.slotItem2_ = this.GetNewSlotItem(1);
				break;
			case 2:
				SubForm.slotItem3_ = this.GetNewSlotItem(2);
				break;
			case 3:
				SubForm.slotItem4_ = this.GetNewSlotItem(3);
				break;
			case 4:
				SubForm.slotItem5_ = this.GetNewSlotItem(4);
				break;
			}
		}
		
		/// <summary>
		/// Returns false as soon as any of the five rows holds item id 49 to 53 in entry 3, and
		/// true otherwise. Every row array needs at least four entries.
		/// </summary>
		public static bool CheckAddSlotInterior()
		{
			bool flag = true;
			if (SubForm.slotItem1_[3] == 49)
			{
				flag = false;
			}
			if (SubForm.slotItem1_[3] == 50)
			{
				flag = false;
			}
			if (SubForm.slotItem1_[3] == 51)
			{
				flag = false;
			}
			if (SubForm.slotItem1_[3] == 52)
			{
				flag = false;
			}
			if (SubForm.slotItem1_[3] == 53)
			{
				flag = false;
			}
			if (SubForm.slotItem2_[3] == 49)
			{
				flag = false;
			}
			if (SubForm.slotItem2_[3] == 50)
			{
				flag = false;
			}
			if (SubForm.slotItem2_[3] == 51)
			{
				flag = false;
			}
			if (SubForm.slotItem2_[3] == 52)
			{
				flag = false;
			}
			if (SubForm.slotItem2_[3] == 53)
			{
				flag = false;
			}
			if (SubForm.slotItem3_[3] == 49)
			{
				flag = false;
			}
			if (SubForm.slotItem3_[3] == 50)
			{
				flag = false;
			}
			if (SubForm.slotItem3_[3] == 51)
			{
				flag = false;
			}
			if (SubForm.slotItem3_[3] == 52)
			{
				flag = false;
			}
			if (SubForm.slotItem3_[3] == 53)
			{
				flag = false;
			}
			if (SubForm.slotItem4_[3] == 49)
			{
				flag = false;
			}
			if (SubForm.slotItem4_[3] == 50)
			{
				flag = false;
			}
			if (SubForm.slotItem4_[3] == 51)
			{
				flag = false;
			}
			if (SubForm.slotItem4_[3] == 52)
			{
				flag = false;
			}
			if (SubForm.slotItem4_[3] == 53)
			{
				flag = false;
			}
			if (SubForm.slotItem5_[3] == 49)
			{
				flag = false;
			}
			if (SubForm.slotItem5_[3] == 50)
			{
				flag = false;
			}
			if (SubForm.slotItem5_[3] == 51)
			{
				flag = false;
			}
			if (SubForm.slotItem5_[3] == 52)
			{
				flag = false;
			}
			if (SubForm.slotItem5_[3] == 53)
			{
				flag = false;
			}
			return flag;
		}
		
		/// <summary>
		/// Returns false if any row's entry 3 is item id 54, and true otherwise.
		/// </summary>
		public static bool CheckAddSlotSousakuMaxUp()
		{
			bool flag = true;
			if (SubForm.slotItem1_[3] == 54)
			{
				flag = false;
			}
			if (SubForm.slotItem2_[3] == 54)
			{
				flag = false;
			}
			if (SubForm.slotItem3_[3] == 54)
			{
				flag = false;
			}
			if (SubForm.slotItem4_[3] == 54)
			{
				flag = false;
			}
			if (SubForm.slotItem5_[3] == 54)
			{
				flag = false;
			}
			return flag;
		}
		
		/// <summary>
		/// Each mode shows its introduction talk form once, guarded by flags 147 and 148. The
		/// origin shift below comes to originY - slotStep - 5 vertically and 2 pixels left, and is
		/// undone at the end.
		/// </summary>
		public void DrawGatya(bririlin.unity.ui.Graphics g)
		{
			string text = string.Empty;
			if (SubForm.gatyaMode_ == 1)
			{
				text = "レアパティくじ";
				if (!GameForm.flag_list[147])
				{
					this.Push(MakeTalkForm("ここでは<co=0066cc>プレミアムチケット</co>を使って大変レアなアイテムが当たります。\t最初の一回はタダでできるみたいなので、さっそく引いてみましょう!!"));
					GameForm.flag_list[147] = true;
				}
			}
			else
			{
				text = "SPパティくじ";
				if (!GameForm.flag_list[148])
				{
					this.Push(MakeTalkForm("こちらは<co=0066cc>SP</co>(シュガーポイント)を使って引くことができるくじになっています。\t<co=0066cc>SP</co>(シュガーポイント)はレシピを売却して得ることができますよ。"));
					GameForm.flag_list[148] = true;
				}
			}
			MyFormBase.apdat_.DrawWindow(g, 204, 210, 18, text);
			main.AppData.resCom_.DrawSeb(g, 0f, 54f, 367, 0);
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			g.SetOrigin(originX - 2, originY + 6 - this.slotStep - 6 - 5);
			this.DrawSlotRank(g);
			// Only screen type 106 in SP mode shows the panel with the player's current SP
			// balance.
			if (this.type_ == 106)
			{
				int num = 2;
				int num2 = -17;
				if (SubForm.gatyaMode_ == 0)
				{
					g.SetColor(255, 196, 59);
					g.FillRect((float)(169 + num), (float)(261 + num2), 46f, 27f);
					g.SetColor(255, 247, 178);
					g.FillRect((float)(170 + num), (float)(262 + num2), 44f, 25f);
					bririlin.unity.ui.Font font = g.GetFont(null);
					font.SetSize(10, true);
					g.SetFont(font);
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString(this.LF("9,,,"), "所持SP", (float)(192 + num), (float)(264 + num2), 2);
					font.SetSize(0, true);
					g.SetFont(font);
					MyFormBase.apdat_.DrawNumImage(g, 120, (long)MyFormBase.apdat_.GetRecyclePoint(), 192 + num, 276 + num2, 2);
				}
			}
			// While a spin is running, the STOP button appears only once stopping is allowed.
			// Otherwise the start button depends on the mode: mode 1 shows a free first spin until
			// flag 142 is set, then the ticket cost, greyed when platinum medals are below
			// TicketRate(3). Mode 0 is greyed below 200 recycle points. frame_ / 10 % 2 swaps the
			// button colour every 10 frames.
			if (!SubForm.slotStartAvailbale_)
			{
				if (SubForm.slotStopAvailbale_)
				{
					if (this.frame_ / 10 % 2 == 0)
					{
						g.SetColor(255, 86, 48);
					}
					else
					{
						g.SetColor(255, 40, 40);
					}
					g.FillRect(77f, 244f, 92f, 27f);
					g.SetColor(main.AppData.COLOR_TEXT_WHITE);
					g.DrawString("ＳＴＯＰ", 122f, 251f, 2);
				}
			}
			else if (SubForm.gatyaMode_ == 1)
			{
				if (SubForm.slotStartAvailbale_)
				{
					bririlin.unity.ui.Font font = g.GetFont(null);
					font.SetSize(10, true);
					g.SetFont(font);
					if (!GameForm.flag_list[142])
					{
						if (this.frame_ / 10 % 2 == 0)
						{
							g.SetColor(255, 255, 168);
						}
						else
						{
							g.SetColor(255, 237, 75);
						}
						g.FillRect(77f, 244f, 92f, 27f);
						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
						g.DrawString("初回無料!!", 122f, 247f, 2);
						g.DrawString("スロットを回す", 124f, 260f, 2);
					}
					else
					{
						if (this.frame_ / 10 % 2 == 0)
						{
							g.SetColor(255, 255, 168);
						}
						else
						{
							g.SetColor(255, 237, 75);
						}
						if (MyFormBase.apdat_.GetPlatinumMedal() < main.AppData.TicketRate(3))
						{
							g.SetColor(160, 160, 160);
						}
						g.FillRect(77f, 244f, 92f, 27f);
						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
						string text2 = MyFormBase.LT("    を３枚消費して");
						if (!MyFormBase.Jp())
						{
							text2 = main.AppData.ReplaceRate(text2, 3);
						}
						g.DrawString(this.LF(",+3"), text2, 123f, 247f, 2);
						g.DrawString(this.LF(",+3"), "スロットを回す", 124f, 260f, 2);
						main.AppData.resCom_.DrawSeb(g, 78f, 243f, 215);
					}
					font.SetSize(0, true);
					g.SetFont(font);
					main.AppData.resCom_.seb[6].Draw(g, 172f, 258f, main.AppData.resCom_.img, -1);
				}
			}
			else if (SubForm.gatyaMode_ == 0 && SubForm.slotStartAvailbale_)
			{
				bririlin.unity.ui.Font font = g.GetFont(null);
				font.SetSize(10, true);
				g.SetFont(font);
				if (this.frame_ / 10 % 2 == 0)
				{
					g.SetColor(255, 255, 168);
				}
				else
				{
					g.SetColor(255, 237, 75);
				}
				if (MyFormBase.apdat_.GetRecyclePoint() < 200)
				{
					g.SetColor(160, 160, 160);
				}
				g.FillRect(77f, 244f, 92f, 27f);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("200 SPで", 124f, 247f, 2);
				g.DrawString("スロットを回す", 124f, 260f, 2);
				font.SetSize(0, true);
				g.SetFont(font);
				main.AppData.resCom_.seb[6].Draw(g, 172f, 258f, main.AppData.resCom_.img, -1);
			}
			// Ten rows draw the five items twice, so the reel wraps without a gap; i % 5 selects
			// the item row.
			for (int i = 0; i < 10; i++)
			{
				g.SetClip(27f, (float)(this.slotStep * 3), 186f, (float)(this.slotStep * 5));
				int num3 = 0;
				int num4 = 0;
				// Result animation for the focused row. Frames 0–23 slide it right by f² / 3, so
				// frame 12 gives 48 and frame 23 gives 176.
				if (SubForm.slotResultFrame_ >= 0 && i % 5 == this.GetGatyaSlotFocusId())
				{
					num3 = SubForm.slotResultFrame_ * SubForm.slotResultFrame_ / 3;
				}
				// Frames 24–81 slide it back by 600 - f² / 3, so frame 24 gives 408 and frame 43
				// gives -16. From frame 44 the offset clamps at -20. num4 = 93 drops the row into
				// a larger clip area.
				if (SubForm.slotResultFrame_ >= 24 && i % 5 == this.GetGatyaSlotFocusId() && SubForm.slotResultFrame_ < 82)
				{
					num3 = 600 - SubForm.slotResultFrame_ * SubForm.slotResultFrame_ / 3;
					num4 = 93;
					if (num3 <= -20)
					{
						num3 = -20;
					}
					g.SetClip(23f, (float)(this.slotStep * 6), 196f, (float)(this.slotStep * 10 - 1));
				}
				// From frame 89 the row enters from the left, the offset halving each frame from
				// -128 to 0. Frames past 98 stay at 0.
				if (SubForm.slotResultFrame_ >= 89 && i % 5 == this.GetGatyaSlotFocusId())
				{
					int num5 = SubForm.slotResultFrame_ - 89;
					num3 = 0;
					int num6 = num5;
					switch (num6)
					{
					case 0:
						num3 = -128;
						break;
					case 1:
						num3 = -128;
						break;
					case 2:
						num3 = -64;
						break;
					case 3:
						num3 = -32;
						break;
					case 4:
						num3 = -16;
						break;
					case 5:
						num3 = -8;
						break;
					case 6:
						num3 = -4;
						break;
					case 7:
						num3 = -2;
						break;
					case 8:
						num3 = -1;
						break;
					case 9:
						num3 = 0;
						break;
					}
					if (num3 >= 0)
					{
						num3 = 0;
					}
				}
				// The row's y comes from the scroll position modulo ten rows, plus 40. For
				// example, with slotStep 30 and slotScroll_ 111, row 0 gives (111 - 60) % 300 + 40
				// = 91. Any y of 280 or more is moved to 600, off screen.
				int num2 = this.slotScroll_ + i * this.slotStep - this.slotStep * 2;
				num2 = num2 % (this.slotStep * 10) + 40;
				if (num2 >= 280)
				{
					num2 = 600;
				}
				// A blue bar marks the focused row during frames 24–88.
				if (SubForm.slotResultFrame_ >= 24 && SubForm.slotResultFrame_ <= 88 && i % 5 == this.GetGatyaSlotFocusId())
				{
					g.SetColor(57, 160, 255);
					g.FillRect((float)(49 + num3 - 5), (float)(num2 + num4 - 2), 240f, 31f);
				}
				main.AppData.resCom_.DrawSeb(g, (float)(49 + num3), (float)(num2 + num4), 363, i % 5);
				switch (i % 5)
				{
				case 0:
					this.tempSlotItem = SubForm.slotItem1_;
					break;
				case 1:
					this.tempSlotItem = SubForm.slotItem2_;
					break;
				case 2:
					this.tempSlotItem = SubForm.slotItem3_;
					break;
				case 3:
					this.tempSlotItem = SubForm.slotItem4_;
					break;
				case 4:
					this.tempSlotItem = SubForm.slotItem5_;
					break;
				}
				if (num4 > 0)
				{
					g.SetColor(255, 255, 255);
					g.DrawString("獲得!!", (float)(200 + num3), (float)(num2 + 7 + num4));
				}
				// Maps entry 0 to a frame of effect sprite 52; any value outside 0–4 draws
				// nothing.
				switch (this.tempSlotItem[0])
				{
				case 0:
					main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num2 + 6 + num4), 52, 2);
					break;
				case 1:
					main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num2 + 6 + num4), 52, 0);
					break;
				case 2:
					main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num2 + 6 + num4), 52, 3);
					break;
				case 3:
					main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num2 + 6 + num4), 52, 4);
					break;
				case 4:
					main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num2 + 6 + num4), 52, 1);
					break;
				}
				// Entry 2 picks the frame of badge 218, and value 2 also adds overlay 386 just
				// above it.
				switch (this.tempSlotItem[2])
				{
				case 0:
					main.AppData.resCom_.DrawSeb(g, (float)(53 + num3), (float)(num2 + 7 + num4), 218, 0);
					break;
				case 1:
					main.AppData.resCom_.DrawSeb(g, (float)(53 + num3), (float)(num2 + 7 + num4), 218, 1);
					break;
				case 2:
					main.AppData.resCom_.DrawSeb(g, (float)(53 + num3), (float)(num2 + 7 + num4), 218, 2);
					main.AppData.resCom_.DrawSeb(g, (float)(53 + num3 + 1), (float)(num2 + 7 + num4 - 6), 386);
					break;
				}
				bririlin.unity.ui.Font font = g.GetFont(null);
				font.SetSize(10, true);
				g.SetFont(font);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				string name = data.GatyaItem.GetName(this.tempSlotItem[3]);
				// Outside Japanese, the name wraps inside a 75×25 box; in Japanese it is drawn as
				// a single line.
				if (!MyFormBase.Jp())
				{
					TextLayout.Draw(this.LF("8"), g, name, (float)(32 + num3 + 53 + 2 + 1 + 10), (float)(num2 + 9 + num4 - 8), 75f, 25f, main.AppData.COLOR_TEXT_BLACK, 0, 34);
				}
				else
				{
					g.DrawString2(this.LF("8"), name, (float)(81 + num3 + 53 + 2 + 1), (float)(num2 + 9 + num4), 2);
				}
				font.SetSize(0, true);
				g.SetFont(font);
				// The rank-up marker is hidden once slotRank_ reaches 9.
				if (this.slotRankUp_[i % 5] && SubForm.slotRank_ < 9)
				{
					main.AppData.resCom_.DrawSeb(g, (float)(47 + num3), (float)(num2 - 2 + 1 + num4), 365, 0);
				}
				// Effect counters start at 1, so the image index is (frame - 1) / 3; for example,
				// a counter of 7 shows image 2.
				if (this.slotEffectFrame_[i % 5] > 0)
				{
					int num7 = this.slotEffectFrame_[i % 5] - 1;
					main.AppData.resEffect_.DrawSeb(g, 55f, (float)(num2 - 2 + 4), 3, num7 / 3);
				}
			}
			g.ClearClip();
			// Once preparation ends, overlay 366 fades in by 14 per start frame, capped at 157
			// from frame 12 on. Render mode 0 is restored right after so later drawing is
			// unaffected.
			if (!this.slotPrepare_)
			{
				int num2 = SubForm.slotStartFrame_ * 14;
				if (num2 >= 157)
				{
					num2 = 157;
				}
				g.SetRenderMode(1, num2, 255 - num2);
				main.AppData.resCom_.DrawSeb(g, 49f, 90f, 366, 0);
				g.SetRenderMode(0, 255, 0);
			}
			// While a result is showing, frame_ / 8 % 2 alternates the marker between images 6 and
			// 7 every 8 frames.
			if (!SubForm.slotStartAvailbale_)
			{
				if (this.slotResultNow_)
				{
					int num8 = this.frame_ / 8 % 2;
					main.AppData.resCom_.DrawSeb(g, 49f, (float)(this.slotStep * 5 + 1), 363, 6 + num8);
				}
				else
				{
					main.AppData.resCom_.DrawSeb(g, 49f, (float)(this.slotStep * 5 + 1), 363, 6);
				}
			}
			GameView.AddTouch(2);
			// Restores the origin saved before the shift, so later drawing is unaffected.
			g.SetOrigin(originX, originY);
		}
		
		/// <summary>
		/// Converts the scroll position to the row under the result window. The index runs
		/// backwards because rows move down as the scroll grows. For example, with slotStep 30 and
		/// slotScroll_ 111: 119 / 30 = 3, then 4 - 3 = 1, then 1 + 1 = 2, and 2 % 5 = 2.
		/// </summary>
		public int GetGatyaSlotFocusId()
		{
			int num = 0;
			num = (this.slotScroll_ + 8) / this.slotStep % 5;
			num = 4 - num;
			num++;
			num %= 5;
			return num;
		}
		
		/// <summary>
		/// Clearing all five counters stops DrawGatya from drawing any row effect.
		/// </summary>
		public void InitSlotEffect()
		{
			for (int i = 0; i < 5; i++)
			{
				this.slotEffectFrame_[i] = 0;
			}
		}
	}
}
