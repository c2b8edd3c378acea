/*
 * Works out what a travelling-sales level unlocks, and turns touches on the shop screen into
 * selections and actions. Two level tables give the hour and plan tiers, and MoveSellCheckNewEvent
 * compares tiers at the current and next level to record the coming unlock in addEvent_.
 * OnTouchEvent routes buttons by component id and sends component 17 to OnTouchCamera.
 * OnTouchCamera runs a small state machine across touch types: type 0 and type 8 record which
 * person, bottom tab or command is under the finger, and type 1 acts on it. The static fields it
 * writes keep that state between calls, so the same touch must arrive through each type in turn.
 */
using data;
using game;
using bririlin;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.surface;
using main;
using System.Runtime.CompilerServices;

namespace form
{
	// Token: 0x02000090 RID: 144
	public partial class GameForm : MyFormBase
	{
		// Token: 0x06000476 RID: 1142 RVA: 0x0004681E File Offset: 0x00044C1E
		public static int GetMoveAvailTimeAmount(int lv)
		{
			// Returns the hour tier for a level, counted from the top threshold down so the first
			// match wins; for example lv 12 gives 4 and lv 18 also gives 4, while any lv below 1
			// gives 0.
			if (lv >= 19)
			{
				return 5;
			}
			if (lv >= 12)
			{
				return 4;
			}
			if (lv >= 6)
			{
				return 3;
			}
			if (lv >= 2)
			{
				return 2;
			}
			if (lv >= 1)
			{
				return 1;
			}
			return 0;
		}

		// Token: 0x06000477 RID: 1143 RVA: 0x00046834 File Offset: 0x00044C34
		public static int GetMoveAvailPlanAmount(int lv)
		{
			// Checked in the same top-down way as the hour tiers; for example lv 23 and lv 29 both
			// give 5, and a lv below 1 gives 0.
			if (lv >= 46)
			{
				return 8;
			}
			if (lv >= 38)
			{
				return 7;
			}
			if (lv >= 30)
			{
				return 6;
			}
			if (lv >= 23)
			{
				return 5;
			}
			if (lv >= 17)
			{
				return 4;
			}
			if (lv >= 10)
			{
				return 3;
			}
			if (lv >= 4)
			{
				return 2;
			}
			if (lv >= 1)
			{
				return 1;
			}
			return 0;
		}

		// Token: 0x06000478 RID: 1144 RVA: 0x0004687C File Offset: 0x00044C7C
		public static void MoveSellCheckNewEvent()
		{
			// Both slots are reset to -1 first, so a level that unlocks nothing leaves
			// addEvent_[0] at -1, which the text step below checks for.
			GameForm.addEvent_[0] = -1;
			GameForm.addEvent_[1] = -1;
			// nextLv is read separately from nowLv so that each tier can be compared between the
			// two levels; only a rise in a tier counts as a new unlock.
			int nextLv = GameForm.GetMoveSaleLv() + 1;
			int nowLv = GameForm.GetMoveSaleLv();
			if (GameForm.GetMoveAvailPlaceAmount(nextLv) > GameForm.GetMoveAvailPlaceAmount(nowLv))
			{
				// place starts at 0 and keeps that value when nextLv is not one of the listed
				// levels; for example nextLv 9 gives place 4.
				int place = 0;
				if (nextLv == 3)
				{
					place = 2;
				}
				if (nextLv == 5)
				{
					place = 3;
				}
				if (nextLv == 9)
				{
					place = 4;
				}
				if (nextLv == 16)
				{
					place = 5;
				}
				if (nextLv == 21)
				{
					place = 6;
				}
				if (nextLv == 25)
				{
					place = 7;
				}
				if (nextLv == 29)
				{
					place = 8;
				}
				if (nextLv == 36)
				{
					place = 9;
				}
				if (nextLv == 41)
				{
					place = 10;
				}
				if (nextLv == 48)
				{
					place = 11;
				}
				// Slot 0 holds the kind of unlock (0 place, 1 hours, 2 plan) and slot 1 holds the
				// value; the later checks write to the same slots, so if several kinds rose at one
				// level the plan check would win over hours, and hours over place.
				GameForm.addEvent_[0] = 0;
				GameForm.addEvent_[1] = place;
			}
			if (GameForm.GetMoveAvailTimeAmount(nextLv) > GameForm.GetMoveAvailTimeAmount(nowLv))
			{
				// Each listed level matches a threshold in GetMoveAvailTimeAmount, so hours equals
				// the new tier; for example nextLv 6 gives 3, the same as
				// GetMoveAvailTimeAmount(6).
				int hours = 0;
				if (nextLv == 2)
				{
					hours = 2;
				}
				if (nextLv == 6)
				{
					hours = 3;
				}
				if (nextLv == 12)
				{
					hours = 4;
				}
				if (nextLv == 19)
				{
					hours = 5;
				}
				GameForm.addEvent_[0] = 1;
				GameForm.addEvent_[1] = hours;
			}
			if (GameForm.GetMoveAvailPlanAmount(nextLv) > GameForm.GetMoveAvailPlanAmount(nowLv))
			{
				// Same pattern as the hours: each listed level is a threshold of
				// GetMoveAvailPlanAmount, so for example nextLv 30 gives plan 6.
				int plan = 0;
				if (nextLv == 4)
				{
					plan = 2;
				}
				if (nextLv == 10)
				{
					plan = 3;
				}
				if (nextLv == 17)
				{
					plan = 4;
				}
				if (nextLv == 23)
				{
					plan = 5;
				}
				if (nextLv == 30)
				{
					plan = 6;
				}
				if (nextLv == 38)
				{
					plan = 7;
				}
				if (nextLv == 46)
				{
					plan = 8;
				}
				GameForm.addEvent_[0] = 2;
				GameForm.addEvent_[1] = plan;
			}
			string text = string.Empty;
			// Builds the notice text from addEvent_, with a prefix that depends on the value and a
			// fixed suffix for each kind.
			if (GameForm.addEvent_[0] != -1)
			{
				if (GameForm.addEvent_[0] == 0)
				{
					// A place value N is named with GetPlaceName(N - 1); for example place 4 (from
					// nextLv 9) uses GetPlaceName(3).
					if (GameForm.addEvent_[1] == 2)
					{
						text = MoveSellOccurence.GetPlaceName(1);
					}
					if (GameForm.addEvent_[1] == 3)
					{
						text = MoveSellOccurence.GetPlaceName(2);
					}
					if (GameForm.addEvent_[1] == 4)
					{
						text = MoveSellOccurence.GetPlaceName(3);
					}
					if (GameForm.addEvent_[1] == 5)
					{
						text = MoveSellOccurence.GetPlaceName(4);
					}
					if (GameForm.addEvent_[1] == 6)
					{
						text = MoveSellOccurence.GetPlaceName(5);
					}
					if (GameForm.addEvent_[1] == 7)
					{
						text = MoveSellOccurence.GetPlaceName(6);
					}
					if (GameForm.addEvent_[1] == 8)
					{
						text = MoveSellOccurence.GetPlaceName(7);
					}
					if (GameForm.addEvent_[1] == 9)
					{
						text = MoveSellOccurence.GetPlaceName(8);
					}
					if (GameForm.addEvent_[1] == 10)
					{
						text = MoveSellOccurence.GetPlaceName(9);
					}
					if (GameForm.addEvent_[1] == 11)
					{
						text = MoveSellOccurence.GetPlaceName(10);
					}
					text += "に販売でいけるようになりました";
				}
				if (GameForm.addEvent_[0] == 1)
				{
					// Each hour tier from 2 to 5 selects its own fixed label before the suffix is
					// added.
					if (GameForm.addEvent_[1] == 2)
					{
						text = "１時間";
					}
					if (GameForm.addEvent_[1] == 3)
					{
						text = "２時間";
					}
					if (GameForm.addEvent_[1] == 4)
					{
						text = "４時間";
					}
					if (GameForm.addEvent_[1] == 5)
					{
						text = "８時間";
					}
					text += "の営業が可能になりました";
				}
				if (GameForm.addEvent_[0] == 2)
				{
					if (GameForm.addEvent_[1] == 2)
					{
						text = "ﾌﾟﾗﾝ2";
					}
					if (GameForm.addEvent_[1] == 3)
					{
						text = "ﾌﾟﾗﾝ3";
					}
					if (GameForm.addEvent_[1] == 4)
					{
						text = "ﾌﾟﾗﾝ4";
					}
					if (GameForm.addEvent_[1] == 5)
					{
						text = "ﾌﾟﾗﾝ5";
					}
					if (GameForm.addEvent_[1] == 6)
					{
						text = "ﾌﾟﾗﾝ6";
					}
					if (GameForm.addEvent_[1] == 7)
					{
						text = "ﾌﾟﾗﾝ7";
					}
					if (GameForm.addEvent_[1] == 8)
					{
						text = "ﾌﾟﾗﾝ8";
					}
					text += "が使用可能になりました";
				}
			}
		}

		// Token: 0x0600047B RID: 1147 RVA: 0x00046C17 File Offset: 0x00045017
		public int GetGameWidth()
		{
			// Width comes straight from the view, while the height getter below is reduced.
			return this.view_.GetGameWidth();
		}

		// Token: 0x0600047C RID: 1148 RVA: 0x00046C24 File Offset: 0x00045024
		public int GetGameHeight()
		{
			// 24 pixels are taken off the view height; OnTouchCamera's baseY uses the same 24 when
			// it converts touch positions.
			return this.view_.GetGameHeight() - 24;
		}

		// Token: 0x0600047D RID: 1149 RVA: 0x00046C3C File Offset: 0x0004503C
		internal static void CheckMoveSalesBackBlack()
		{
			// Only a value of 2 is changed, to 1; every other value of back_black is left as it
			// is.
			if (SubForm.back_black == 2)
			{
				SubForm.back_black = 1;
			}
		}

		// Token: 0x06000483 RID: 1155 RVA: 0x00046C54 File Offset: 0x00045054
		public override int GetTouchValue(int type, int index)
		{
			// Masking with -65536 (0xFFFF0000) keeps only the upper 16 bits, so all indexes of one
			// touch kind share a key; for example 0x1B0007 becomes 0x1B0000 (1769472) and returns
			// mainMenuSelect_.
			type = (type & -65536);
			int key = type;
			if (key <= 1835008)
			{
				if (key == 1769472)
				{
					return GameForm.mainMenuSelect_;
				}
				if (key == 1835008)
				{
					return GameForm.subMenuSelect_;
				}
			}
			else
			{
				if (key == 1966080)
				{
					return AppData.reformSelect_;
				}
			}
			// Keys not handled here go to the base class, which gets the masked type rather than
			// the raw one.
			return base.GetTouchValue(type, index);
		}

		// Token: 0x06000484 RID: 1156 RVA: 0x00046CBC File Offset: 0x000450BC
		public override void SetTouchValue(int type, int value)
		{
			// Uses the same masked keys as GetTouchValue, so a value written here for 1769472,
			// 1835008 or 1966080 is the one read back there.
			type = (type & -65536);
			int key = type;
			if (key <= 1835008)
			{
				if (key == 1769472)
				{
					GameForm.mainMenuSelect_ = value;
					return;
				}
				if (key == 1835008)
				{
					GameForm.subMenuSelect_ = value;
					return;
				}
			}
			else
			{
				if (key == 1966080)
				{
					AppData.reformSelect_ = value;
					return;
				}
			}
			// Other keys are passed on to the base class with the masked type.
			base.SetTouchValue(type, value);
		}

		// Token: 0x06000491 RID: 1169 RVA: 0x00046D24 File Offset: 0x00045124
		public static void DrawYohaku(Graphics g, int game_h)
		{
			// The current origin is saved because the bands are drawn in absolute coordinates and
			// the origin is put back at the end.
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			int height = game_h;
			// Screens shorter than 330 have no margin to fill, and returning here skips both the
			// fill and the origin change.
			if (height < 330)
			{
				return;
			}
			g.SetOrigin(0, 0);
			// The spare height is split evenly; for example game_h 400 gives margin 35, so the top
			// band covers 0 to 35 and the bottom band starts at 400 - 35 - 53 = 312, above the
			// 53-pixel menu strip.
			int margin = (height - 330) / 2;
			g.SetColor(22, 22, 22);
			g.FillRect(0f, 0f, 240f, (float)margin);
			g.SetColor(125, 119, 116);
			g.FillRect(0f, (float)(game_h - margin - 53), 240f, (float)margin);
			g.SetOrigin(originX, originY);
		}

		// Token: 0x06000496 RID: 1174 RVA: 0x00046DDC File Offset: 0x000451DC
		public override bool OnTouchEvent(TouchEvent e)
		{
			// Each button below acts only while AppData.BTNtime is 0 and then sets it to 2, so
			// further touches are ignored until BTNtime is back at 0; false means the touch was
			// handled, true lets it go on.
			TouchComponent component = e.component;
			if (component.id == 39)
			{
				if (AppData.BTNtime == 0f)
				{
					AppData.BTNtime = 2f;
					this.F_Ad_RewardMakePoint();
					return false;
				}
			}
			else if (component.id == 45)
			{
				// This button also requires touch type 1; when isHuangJinDaHuiYuan is set it shows
				// a fixed dialog instead of opening form 123 on page 1.
				if (e.type == 1 && AppData.BTNtime == 0f)
				{
					AppData.BTNtime = 2f;
					if (GameDefines.isHuangJinDaHuiYuan)
					{
						this.Push(SubForm.MakeDialog(" 获得特殊蛋糕主体“奶酪”！<br>创作力冷却时间永久减半！<br>每日赠送20枚票劵！"));
						return false;
					}
					SubForm subForm = new SubForm(123);
					subForm.page_ = 1;
					this.Push(subForm);
					return false;
				}
			}
			else if (component.id == 40)
			{
				if (AppData.BTNtime == 0f)
				{
					AppData.BTNtime = 2f;
					GameDefines.isShowWeixin = 1;
					return false;
				}
			}
			else if (component.id == 41)
			{
				if (AppData.BTNtime == 0f)
				{
					AppData.BTNtime = 2f;
					this.Push(new SubForm(123));
					return false;
				}
			}
			else if (e.component.id == 17)
			{
				// The shop area itself is component 17; all of its touch types go to
				// OnTouchCamera.
				this.OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			return true;
		}

		// Token: 0x06000498 RID: 1176 RVA: 0x00047068 File Offset: 0x00045468
		public void OnTouchCamera(int type, int v, TouchEvent e)
		{
			TouchComponent component = e.component;
			float dx = e.dx;
			float dy = e.dy;
			int x = e.x;
			int y = e.y;
			// The hour is the time divided by 3600; for example a time of 82800 gives hour 23,
			// which counts as night, as do hours 0 to 7.
			int time = GameForm.apdat_.GetTime();
			int hour = time / 3600;
			bool night = false;
			if (hour >= 22 || hour <= 7)
			{
				night = true;
			}
			// baseY sets where the shop picture starts on screen; for example a view height of 400
			// with ANDROID_Y_ADJUST 0 gives (400 - 24 - 330) / 2 + 24 + 17 - 5 = 59, so touchY = y
			// - 59 + 30 = y - 29.
			int baseY = (this.view_.GetGameHeight() - 24 - 330) / 2 + 24 + 17 - 5 + GameForm.ANDROID_Y_ADJUST;
			int touchX = x;
			int touchY = y - baseY + 30;
			switch (type)
			{
			case 0:
				// Between hours 0 and 5, and only when sugorokuNow_ is false, slot 4 of the save
				// ints is raised to at least 60290; a larger value is left as it is.
				if (!GameForm.sugorokuNow_ && hour >= 0 && hour <= 5 && GameForm.apdat_.save_.ints[4] < 60290)
				{
					GameForm.apdat_.save_.ints[4] = 60290;
				}
				{
					// Only touches above the 53-pixel bottom strip can pick a person or start
					// shelf selection.
					int gameBottom = this.view_.GetGameHeight() - 53;
					if (y >= 0 && y <= gameBottom)
					{
						GameForm.touchHuman_ = this.GetHuman(x, touchY);
						// A person whose position is inside the shutter area, widened by
						// SHUTTER_TOUCH_EXPAND_W and SHUTTER_TOUCH_EXPAND_H, cannot be picked;
						// clearing touchHuman_ here also sends the touch into the shelf branch
						// below.
						if (GameForm.touchHuman_ != null && GameForm.shutter_x + this.SHUTTER_TOUCH_EXPAND_W > (int)GameForm.touchHuman_.x_ && GameForm.shutter_y + this.SHUTTER_TOUCH_EXPAND_H > (int)GameForm.touchHuman_.y_)
						{
							GameForm.touchHuman_ = null;
						}
						if (GameForm.touchHuman_ != null)
						{
							// Outside shelf selection any person can be picked; the effect,
							// touchHumanTime of 12 and nowTouchSelectIn_ of -2 mark the pick that
							// a type 1 touch later opens.
							if (!GameForm.selectChelfFlag_)
							{
								TouchEffect touchEffect = this.view_.AddEffect(2, 0, 0, -1, null);
								touchEffect.arg_ = GameForm.touchHuman_;
								GameForm.touchHumanTime = 12;
								GameForm.nowTouchSelectIn_ = -2;
								SetNotTouchShowMainMenu(true);
								break;
							}
							// While shelves are being selected, a person is kept only in certain
							// areas: touchY above 180; above 144 with touchX from 100 to 140;
							// below 144 with touchX above 140; or below 114. For example touchY
							// 150 with touchX 60 matches none, and the person is dropped.
							if (touchY > 180)
							{
								TouchEffect touchEffect2 = this.view_.AddEffect(2, 0, 0, -1, null);
								touchEffect2.arg_ = GameForm.touchHuman_;
								GameForm.touchHumanTime = 12;
								GameForm.nowTouchSelectIn_ = -2;
								SetNotTouchShowMainMenu(true);
								break;
							}
							if (touchY > 144 && touchX >= 100 && touchX <= 140)
							{
								TouchEffect touchEffect3 = this.view_.AddEffect(2, 0, 0, -1, null);
								touchEffect3.arg_ = GameForm.touchHuman_;
								GameForm.touchHumanTime = 12;
								GameForm.nowTouchSelectIn_ = -2;
								SetNotTouchShowMainMenu(true);
								break;
							}
							if (touchY < 144 && touchX > 140)
							{
								TouchEffect touchEffect4 = this.view_.AddEffect(2, 0, 0, -1, null);
								touchEffect4.arg_ = GameForm.touchHuman_;
								GameForm.touchHumanTime = 12;
								GameForm.nowTouchSelectIn_ = -2;
								SetNotTouchShowMainMenu(true);
								break;
							}
							if (touchY < 114)
							{
								TouchEffect touchEffect5 = this.view_.AddEffect(2, 0, 0, -1, null);
								touchEffect5.arg_ = GameForm.touchHuman_;
								GameForm.touchHumanTime = 12;
								GameForm.nowTouchSelectIn_ = -2;
								SetNotTouchShowMainMenu(true);
								break;
							}
							GameForm.touchHuman_ = null;
						}
						else if (!GameForm.selectChelfFlag_)
						{
							// With no person picked, a touch turns on shelf selection and moves to
							// state 3 unless selectChelfRealTime_ is set; the soft label depends
							// on whether the selected shelf is available.
							SetSelectChelfFlag(true);
							if (!GameForm.selectChelfRealTime_)
							{
								this.ChangeState(3);
							}
							if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
							{
								this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
							}
							else
							{
								this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
							}
							this.SetFlashShopArea();
						}
					}
					// Shelf touches are checked on every type 0 touch, whether or not a person was
					// picked.
					this.CheckTouchShelf(touchX, touchY, 0, x, y);
					if (GameForm.nowBottomInfoMode == 0)
					{
						if (!GameForm.selectChelfFlag_)
						{
							// On this touch type the bottom tabs are always five slots 48 wide,
							// and slot 2 counts only when item 67 is owned; for example touchX 100
							// falls in slot 2.
							int menuW = 48;
							int menuY = this.view_.GetGameHeight() - 53;
							if (y >= menuY && y < menuY + 53)
							{
								if (touchX >= menuW * 0 && touchX < menuW * 1)
								{
									// Moving to another tab clears subMenuSelect_; pressing the
									// tab that is already open sets nowMainMenuTouchIn_ to it, so
									// that releasing on it closes the menu.
									if (GameForm.nowAndroidMenuSelect_ != 0)
									{
										GameForm.subMenuSelect_ = -1;
									}
									if (GameForm.nowAndroidMenuSelect_ == 0)
									{
										GameForm.nowMainMenuTouchIn_ = 0;
									}
									GameForm.nowAndroidMenuSelect_ = 0;
									GameForm.mainMenuOn_ = true;
								}
								if (touchX >= menuW * 1 && touchX < menuW * 2)
								{
									if (GameForm.nowAndroidMenuSelect_ != 1)
									{
										GameForm.subMenuSelect_ = -1;
									}
									if (GameForm.nowAndroidMenuSelect_ == 1)
									{
										GameForm.nowMainMenuTouchIn_ = 1;
									}
									GameForm.nowAndroidMenuSelect_ = 1;
									GameForm.mainMenuOn_ = true;
								}
								if (touchX >= menuW * 2 && touchX < menuW * 3 && CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
								{
									if (GameForm.nowAndroidMenuSelect_ != 2)
									{
										GameForm.subMenuSelect_ = -1;
									}
									if (GameForm.nowAndroidMenuSelect_ == 2)
									{
										GameForm.nowMainMenuTouchIn_ = 2;
									}
									GameForm.nowAndroidMenuSelect_ = 2;
									GameForm.mainMenuOn_ = true;
								}
								if (touchX >= menuW * 3 && touchX < menuW * 4)
								{
									if (GameForm.nowAndroidMenuSelect_ != 3)
									{
										GameForm.subMenuSelect_ = -1;
									}
									if (GameForm.nowAndroidMenuSelect_ == 3)
									{
										GameForm.nowMainMenuTouchIn_ = 3;
									}
									GameForm.nowAndroidMenuSelect_ = 3;
									GameForm.mainMenuOn_ = true;
								}
								if (touchX >= menuW * 4 && touchX < menuW * 5)
								{
									if (GameForm.nowAndroidMenuSelect_ != 4)
									{
										GameForm.subMenuSelect_ = -1;
									}
									if (GameForm.nowAndroidMenuSelect_ == 4)
									{
										GameForm.nowMainMenuTouchIn_ = 4;
									}
									GameForm.nowAndroidMenuSelect_ = 4;
									GameForm.mainMenuOn_ = true;
								}
							}
						}
					}
					// The four medal commands take 60-pixel slots and can be touched from 25
					// pixels above the bottom strip; they work only in state 0, outside shelf
					// selection, in bottom mode 1 and not at night.
					if (this.state_ == 0 && !GameForm.selectChelfFlag_ && GameForm.nowBottomInfoMode == 1 && !night)
					{
						int cmdW = 60;
						int cmdY = this.view_.GetGameHeight() - 53;
						if (y >= cmdY - 25 && y < cmdY + 53)
						{
							if (touchX >= cmdW * 0 && touchX < cmdW * 1)
							{
								// The first press on a new command only selects it and sets
								// thisCommandIgnore, so the release that follows does not run it;
								// a press on the command already selected arms it for the release.
								if (GameForm.command_select != 0)
								{
									GameForm.command_select = 0;
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = true;
								}
								else
								{
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = false;
								}
							}
							if (touchX >= cmdW * 1 && touchX < cmdW * 2)
							{
								if (GameForm.command_select != 1)
								{
									GameForm.command_select = 1;
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = true;
								}
								else
								{
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = false;
								}
							}
							if (touchX >= cmdW * 2 && touchX < cmdW * 3)
							{
								if (GameForm.command_select != 2)
								{
									GameForm.command_select = 2;
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = true;
								}
								else
								{
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = false;
								}
							}
							if (touchX >= cmdW * 3 && touchX < cmdW * 4)
							{
								if (GameForm.command_select != 3)
								{
									GameForm.command_select = 3;
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = true;
								}
								else
								{
									GameForm.beforeSelectCommand_ = GameForm.command_select;
									GameForm.thisCommandIgnore = false;
								}
							}
						}
					}
				}
				break;
			case 8:
			{
				long dist = 0L;
				// The distance moved is the square root of dx² + dy²; for example dx 4 and dy 4
				// gives 32, whose root is above 5, which cancels a person pick still inside its
				// 12-tick window.
				dist = (long)(dx * dx + dy * dy);
				dist = BririlinMath.Sqrt(dist);
				if (dist > 5L && GameForm.touchHumanTime > 0)
				{
					GameForm.touchHuman_ = null;
				}
				if (GameForm.nowBottomInfoMode == 0 && !GameForm.selectChelfFlag_)
				{
					// The tabs are five slots 48 wide, as drawn; without item 67 slot 2 does
					// nothing, and with it menu 2 is the middle one.
					int menuW = 48;
					int menuY = this.view_.GetGameHeight() - 53;
					if (y >= menuY && y < menuY + 53)
					{
						if (touchX >= menuW * 0 && touchX < menuW * 1)
						{
							// Dragging onto another tab selects it but sets
							// nowMainMenuTouchIn_ to -1, so the release will not close the
							// menu.
							if (GameForm.nowAndroidMenuSelect_ != 0)
							{
								GameForm.nowMainMenuTouchIn_ = -1;
								GameForm.subMenuSelect_ = -1;
							}
							GameForm.nowAndroidMenuSelect_ = 0;
						}
						if (touchX >= menuW * 1 && touchX < menuW * 2)
						{
							if (GameForm.nowAndroidMenuSelect_ != 1)
							{
								GameForm.nowMainMenuTouchIn_ = -1;
								GameForm.subMenuSelect_ = -1;
							}
							GameForm.nowAndroidMenuSelect_ = 1;
						}
						if (touchX >= menuW * 2 && touchX < menuW * 3 && CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
						{
							if (GameForm.nowAndroidMenuSelect_ != 2)
							{
								GameForm.nowMainMenuTouchIn_ = -1;
								GameForm.subMenuSelect_ = -1;
							}
							GameForm.nowAndroidMenuSelect_ = 2;
						}
						if (touchX >= menuW * 3 && touchX < menuW * 4)
						{
							if (GameForm.nowAndroidMenuSelect_ != 3)
							{
								GameForm.nowMainMenuTouchIn_ = -1;
								GameForm.subMenuSelect_ = -1;
							}
							GameForm.nowAndroidMenuSelect_ = 3;
						}
						if (touchX >= menuW * 4 && touchX < menuW * 5)
						{
							if (GameForm.nowAndroidMenuSelect_ != 4)
							{
								GameForm.nowMainMenuTouchIn_ = -1;
								GameForm.subMenuSelect_ = -1;
							}
							GameForm.nowAndroidMenuSelect_ = 4;
						}
					}
				}
				if (this.state_ == 0 && !GameForm.selectChelfFlag_ && GameForm.nowBottomInfoMode == 1 && !night)
				{
					int cmdW = 60;
					int cmdY = this.view_.GetGameHeight() - 53;
					if (y >= cmdY - 25 && y < cmdY + 53)
					{
						if (touchX >= cmdW * 0 && touchX < cmdW * 1)
						{
							// Dragging onto a different command selects it but clears
							// beforeSelectCommand_, so the release there does not run anything.
							if (GameForm.command_select != 0)
							{
								GameForm.beforeSelectCommand_ = -1;
								GameForm.thisCommandIgnore = true;
							}
							GameForm.command_select = 0;
						}
						if (touchX >= cmdW * 1 && touchX < cmdW * 2)
						{
							if (GameForm.command_select != 1)
							{
								GameForm.beforeSelectCommand_ = -1;
								GameForm.thisCommandIgnore = true;
							}
							GameForm.command_select = 1;
						}
						if (touchX >= cmdW * 2 && touchX < cmdW * 3)
						{
							if (GameForm.command_select != 2)
							{
								GameForm.beforeSelectCommand_ = -1;
								GameForm.thisCommandIgnore = true;
							}
							GameForm.command_select = 2;
						}
						if (touchX >= cmdW * 3 && touchX < cmdW * 4)
						{
							if (GameForm.command_select != 3)
							{
								GameForm.beforeSelectCommand_ = -1;
								GameForm.thisCommandIgnore = true;
							}
							GameForm.command_select = 3;
						}
					}
				}
				this.CheckTouchShelf(touchX, touchY, 8, x, y);
				break;
			}
			case 3:
				// Types 3, 6 and 10 clear the tab press, so a later release cannot close the menu;
				// type 10 also clears thisCommandIgnore.
				GameForm.nowMainMenuTouchIn_ = -1;
				break;
			case 6:
				GameForm.nowMainMenuTouchIn_ = -1;
				break;
			case 10:
				GameForm.nowMainMenuTouchIn_ = -1;
				GameForm.thisCommandIgnore = false;
				break;
			case 1:
			{
				// A customer opens form 32 and a clerk opens form 14 with its status view; the
				// clerk is checked against the shutter area again before the form opens.
				SetNotTouchShowMainMenu(false);
				if (GameForm.touchHuman_ != null)
				{
					if (!GameForm.touchHuman_.flagClerk_)
					{
						SubForm subForm = new SubForm(32);
						SubForm.humanId_ = GameForm.touchHuman_.id_;
						this.Push(subForm);
					}
					else
					{
						if (GameForm.shutter_x + this.SHUTTER_TOUCH_EXPAND_W > (int)GameForm.touchHuman_.x_ && GameForm.shutter_y + this.SHUTTER_TOUCH_EXPAND_H > (int)GameForm.touchHuman_.y_)
						{
							GameForm.touchHuman_ = null;
						}
						else
						{
							SubForm subForm2 = new SubForm(14);
							SubForm.humanId_ = GameForm.touchHuman_.id_;
							subForm2.charaStatusDrawFlag_ = true;
							SubForm.clerkSelectNow_ = SubForm.GetClerkSelectNowFromHumanId(GameForm.touchHuman_.id_);
							this.Push(subForm2);
							GameForm.touchHuman_ = null;
						}
					}
				}
				this.CheckTouchShelf(touchX, touchY, 1, x, y);
				if (this.state_ == 0 && !GameForm.selectChelfFlag_ && GameForm.nowBottomInfoMode == 1 && !night)
				{
					int cmdW = 60;
					int cmdY = this.view_.GetGameHeight() - 53;
					if (y >= cmdY - 25 && y < cmdY + 53)
					{
						// cmd stays 100 when touchX is right of the four slots, and 100 never
						// matches beforeSelectCommand_, so nothing runs.
						int cmd = 100;
						if (touchX >= cmdW * 0 && touchX < cmdW * 1)
						{
							cmd = 0;
						}
						if (touchX >= cmdW * 1 && touchX < cmdW * 2)
						{
							cmd = 1;
						}
						if (touchX >= cmdW * 2 && touchX < cmdW * 3)
						{
							cmd = 2;
						}
						if (touchX >= cmdW * 3 && touchX < cmdW * 4)
						{
							cmd = 3;
						}
						// A release that ends a first select or a drag onto a new command only
						// clears the flags, so only a second tap on the same command runs it.
						if (GameForm.thisCommandIgnore)
						{
							GameForm.thisCommandIgnore = false;
							GameForm.beforeSelectCommand_ = -1;
						}
						if (GameForm.beforeSelectCommand_ == cmd)
						{
							int cost = 0;
							switch (cmd)
							{
							// Commands 0 and 1 need 1 medal and command 3 needs 5; when
							// WeeklyBonusNow(3) is true the action runs a second time with the
							// extra flag.
							case 0:
								cost = 1;
								if (apdat_.GetMedal() >= cost)
								{
									this.ActMedalActAllShelf(0);
									if (main.AppData.WeeklyBonusNow(3))
									{
										this.ActMedalActAllShelf(0, true);
									}
								}
								break;
							case 1:
								cost = 1;
								if (apdat_.GetMedal() >= cost)
								{
									this.ActMedalActAllShelf(1);
									if (main.AppData.WeeklyBonusNow(3))
									{
										this.ActMedalActAllShelf(1, true);
									}
								}
								break;
							case 2:
							{
								// The cost for command 2 grows with the number of available
								// shelves among the first seven: 1 or 2 shelves cost 1, 3 or 4
								// cost 2, 5 to 7 cost 3; with none the cost is 0, so the medal
								// check always passes.
								int shelfCount = 0;
								for (int i = 0; i < 7; i++)
								{
									if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
									{
										shelfCount++;
									}
								}
								cost = 0;
								if (shelfCount == 1) cost = 1;
								if (shelfCount == 2) cost = 1;
								if (shelfCount == 3) cost = 2;
								if (shelfCount == 4) cost = 2;
								if (shelfCount == 5) cost = 3;
								if (shelfCount == 6) cost = 3;
								if (shelfCount == 7) cost = 3;
								if (apdat_.GetMedal() >= cost)
								{
									this.ActMedalActAllShelf(2);
								}
								break;
							}
							case 3:
								cost = 5;
								if (apdat_.GetMedal() >= cost)
								{
									this.ActMedalActAllShelf(3);
									if (main.AppData.WeeklyBonusNow(3))
									{
										this.ActMedalActAllShelf(3, true);
									}
								}
								break;
							}
							// The command is disarmed after every attempt, even one without enough
							// medals, so running it again needs a new press and release.
							GameForm.beforeSelectCommand_ = -1;
							if (GameForm.showCommandEffect_)
							{
								// The effect is placed at the left edge of the command's slot (cmd
								// × 60) and shown only while showCommandEffect_ is set, which is
								// then cleared.
								int effectX = 0;
								if (cmd == 0)
								{
									effectX = 0;
								}
								else if (cmd == 1)
								{
									effectX = 60;
								}
								else if (cmd == 2)
								{
									effectX = 120;
								}
								else if (cmd == 3)
								{
									effectX = 180;
								}
								TouchEffect touchEffect = this.view_.AddEffectCommand(1, effectX, cmdY + 2, component.paintFrame, component);
								GameForm.showCommandEffect_ = false;
							}
						}
					}
				}
				if (GameForm.nowBottomInfoMode == 0 && !GameForm.selectChelfFlag_)
				{
					// Releasing on the tab that the press marked in nowMainMenuTouchIn_ closes the
					// main and sub menus, using the same slot layout as the press and move handling.
					int menuW = 48;
					int menuY = this.view_.GetGameHeight() - 53;
					if (y >= menuY && y < menuY + 53)
					{
						if (touchX >= menuW * 0 && touchX < menuW * 1 && GameForm.nowAndroidMenuSelect_ == 0 && GameForm.nowMainMenuTouchIn_ == 0)
						{
							CloseMainAndSubMenu();
						}
						if (touchX >= menuW * 1 && touchX < menuW * 2 && GameForm.nowAndroidMenuSelect_ == 1 && GameForm.nowMainMenuTouchIn_ == 1)
						{
							CloseMainAndSubMenu();
						}
						if (touchX >= menuW * 2 && touchX < menuW * 3 && CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL) && GameForm.nowAndroidMenuSelect_ == 2 && GameForm.nowMainMenuTouchIn_ == 2)
						{
							CloseMainAndSubMenu();
						}
						if (touchX >= menuW * 3 && touchX < menuW * 4 && GameForm.nowAndroidMenuSelect_ == 3 && GameForm.nowMainMenuTouchIn_ == 3)
						{
							CloseMainAndSubMenu();
						}
						if (touchX >= menuW * 4 && touchX < menuW * 5 && GameForm.nowAndroidMenuSelect_ == 4 && GameForm.nowMainMenuTouchIn_ == 4)
						{
							CloseMainAndSubMenu();
						}
					}
				}
				SetNotTouchShowMainMenu(false);
				break;
			}
			}
			// The shelf selection flag is stored after every touch type, so the next call can
			// compare it with the value it had before.
			GameForm.beforeSelectChelfFlag_ = GameForm.selectChelfFlag_;
		}
	}
}
