/*
 * Shows a mail-reading window and starts reward ads with per-kind cooldowns. DrawMailBox marks the
 * mail read and draws its text, plus any attachment summary from AboutAffix. It lays out two
 * touchable buttons and, when the selected one is confirmed, deletes the mail or claims its items,
 * then returns to the mail list view. Each ad method reads a last-watch time in seconds from
 * save_.ints and, while the cooldown runs, shows the remaining time in a dialog. Otherwise it
 * stores the current time and triggers the ad.
 */
using bririlin.unity.util;
using main;
using UnityEngine;
using Debug = UnityEngine.Debug;
using bririlin.unity.ui;

using java.lang;
namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		void DrawMailBox(Graphics g, Mail c, int x, int y, int w, int h)
		{
			// The mail counts as read as soon as its window is drawn, before any button is
			// pressed.
			c.IsRead = true;
			int num = 53;
			int num2 = 179;
			string[] array = new string[]
			{
				"删除",
				"返回"
			};
			MyFormBase.apdat_.DrawWindow(g, 202, 160, 0, "阅览邮件");
			MyFormBase.apdat_.DrawBox(g, 27, 65, 214, 175);
			TextLayout.Draw(g, c.Text, 31f, 78f, 180f, 100f, Graphics.GetColorOfRGB(0, 0, 0), 5, 1);
			if (c.IsHaveItem)
			{
				string s = this.AboutAffix(g, c);
				g.SetColor(Graphics.GetColorOfRGB(111, 12, 201));
				g.DrawString(LF("9,-1,+2"),"附件：" + s, (float)(num + 80), 157f);
			}
			// The left button says claim when the mail has items and delete otherwise, and the
			// action below is chosen by comparing against this label.
			if (c.IsHaveItem)
			{
				array[0] = "获取";
			}
			else
			{
				array[0] = "删除";
			}
			for (int i = 0; i < array.Length; i++)
			{
				// The button index is ORed into the tag, so each button gets its own touch tag.
				int touchTag = 131072 | i;
				int num3 = 95;
				g.SetColor(Graphics.GetColorOfRGB(113, 73, 26));
				g.FillRect((float)(num + num3 * i), (float)num2, 49f, 17f);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
				g.DrawString(array[i], (float)(num + num3 * i + 15), (float)(num2 + 2));
				surface.GameView.AddTouch(g, 11, 65 + num3 * i, 182, 45, 20, touchTag);
				// Only the currently selected button reacts, and only on the frame where key pulse
				// 1048576 is reported.
				if (i == select_ && canvas_.CheckKeyPulse(1048576))
				{
					if (select_ == this.mail_LeftBtn)
					{
						if (array[i] == "删除")
						{
							this.view_id = this.view_MailList;
							NetSender.Instance.DeleteMail(c.MailID);
							Debug.Log("删除");
							Globals.Instance.MMailManager.RemoveInBoxMail(this.mail_clicked);
						}
						else
						{
							NetSender.Instance.GetMailItem(c.MailID, true);
							MailManager.MailsDataGet = -1;
							this.view_id = this.view_MailList;
						}
					}
					else if (select_ == this.mail_RightBtn)
					{
						this.view_id = this.view_MailList;
					}
				}
			}
		}

		
		/// <summary>
		/// Each item adds "label:amount" plus spaces, e.g. items (100,5),(101,20) give "票券:5
		/// 金币:20      ". An ID other than 100 or 101 reuses the previous item's label, or an empty
		/// label if it comes first.
		/// </summary>
		public string AboutAffix(Graphics g, Mail m)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			for (int i = 0; i < m.MailItemList.Count; i++)
			{
				if (m.MailItemList[i].nLogicID == 100)
				{
					text = "票券";
				}
				else if (m.MailItemList[i].nLogicID == 101)
				{
					text = "金币";
				}
				text2 = text2 + text + ":" + m.MailItemList[i].nItemAmount + "      ";
			}
			return text2;
		}

		
		public void F_Ad_RewardMakePoint()
		{
			// Slot 206 holds the count checked against the daily cap. Pop before Push replaces the
			// current form with the message dialog.
			if (AppData.GetInstance().save_.ints[206] >= ThirdPartyPlatform.ADTIMES_MAKEPOINT)
			{
				Pop();
				base.Push(MakeDialog(("今日观看奖励已发放完毕")));
				return;
			}
			if (AppData.GetInstance().secureMakePNow_.Get() >= AppData.GetInstance().secureMakePLimit_.Get())
			{
				Pop();
				base.Push(MakeDialog(("当前创作力已满")));
				return;
			}
            UnityEngine.Debug.LogError("奖励广告 ::                       4                      ");
			long num = AppData.GetInstance().save_.ints[205];
			if (num == 0L)
			{
				// A zero slot is seeded to now minus cooldown minus 100, so the elapsed time is
				// cooldown+100 and the first request always passes the check below.
				num = ClockTime.GetTime() / 1000L - ThirdPartyPlatform.ADCD_MAKEPOINT - 100L;
				AppData.GetInstance().save_.ints[205] = (int)num;
			}
			long num2 = ClockTime.GetTime() / 1000L;
			if (num2 - num < ThirdPartyPlatform.ADCD_MAKEPOINT)
			{
				// If the stored time is in the future, it is reset to one second ago, so the wait
				// shown becomes cooldown minus 1.
				if (num2 - num < 0L)
				{
					num = num2 - 1L;
					AppData.GetInstance().save_.ints[205] = (int)num;
				}
				// Remaining seconds split into minutes and seconds, e.g. cooldown 600 and 75
				// elapsed give 525, shown as 8分45秒. Minutes appear only when at least one is left.
				long num3 = (ThirdPartyPlatform.ADCD_MAKEPOINT - (num2 - num)) / 60L;
				long num4 = (ThirdPartyPlatform.ADCD_MAKEPOINT - (num2 - num)) % 60L;
				string text = string.Empty;
				if (num3 > 0L)
				{
					text = "剩余刷新时间" + num3 + "分" + num4 + "秒";
				}
				else
				{
					text = "剩余刷新时间" + num4 + "秒";
				}
				Pop();
				base.Push(MakeDialog(text));
				return;
			}
			// The current time is written to the stored slot before the ad call, so the cooldown
			// starts even if the ad is not watched.
			PlayerPrefs.SetString("JIFENTIME", num2 + string.Empty);
			AppData.GetInstance().save_.ints[205] = (int)num2;
			TalkingDataGA.F_DoCallAD_MAKEPOINT();
			JThread.Sleep(30L);
			Pop();
		}

		
		public void F_Ad_RewardTicket()
		{
			// A non-zero BTNtime blocks the call. It is set to 2 before the checks, so rejected
			// requests also arm it.
			if (AppData.BTNtime != 0f)
			{
				return;
			}
			AppData.BTNtime = 2f;
			if (AppData.GetInstance().save_.ints[204] >= ThirdPartyPlatform.ADTIMES_TICKET)
			{
				base.Push(MakeDialog(("今日观看奖励已发放完毕")));
				return;
			}
            UnityEngine.Debug.LogError("奖励广告 ::                       3                      ");
			long num = AppData.GetInstance().save_.ints[203];
			if (num == 0L)
			{
				num = ClockTime.GetTime() / 1000L - ThirdPartyPlatform.ADCD_TICKET - 100L;
				AppData.GetInstance().save_.ints[203] = (int)num;
			}
			long num2 = ClockTime.GetTime() / 1000L;
			if (num2 - num < ThirdPartyPlatform.ADCD_TICKET)
			{
				if (num2 - num < 0L)
				{
					num = num2 - 1L;
					AppData.GetInstance().save_.ints[203] = (int)num;
				}
				long num3 = (ThirdPartyPlatform.ADCD_TICKET - (num2 - num)) / 60L;
				long num4 = (ThirdPartyPlatform.ADCD_TICKET - (num2 - num)) % 60L;
				string text = string.Empty;
				if (num3 > 0L)
				{
					text = "剩余刷新时间" + num3 + "分" + num4 + "秒";
				}
				else
				{
					text = "剩余刷新时间" + num4 + "秒";
				}
				base.Push(MakeDialog(text));
				return;
			}
			PlayerPrefs.SetString("JIFENTIME", num2 + string.Empty);
			AppData.GetInstance().save_.ints[203] = (int)num2;
			TalkingDataGA.F_DoCallAD_TICKET();
            JThread.Sleep(30L);
        }
		
		public void F_Ad_DECO(int id)
		{
            UnityEngine.Debug.LogError("奖励广告 ::                       2                      ");
			// IDs 78–87 pass this check, but 82 and 83 still hit the default case and return.
			if (id > 87 || id < 78)
			{
				return;
			}
			int num = 0;
			string text = string.Empty;
			// Each ID picks its own save slot for the last-watch time and the label passed to the
			// ad call.
			switch (id)
			{
			case 78:
				num = 187;
				text = "DECO1";
				break;
			case 79:
				num = 188;
				text = "DECO2";
				break;
			case 80:
				num = 189;
				text = "DECO3";
				break;
			case 81:
				num = 190;
				text = "DECO4";
				break;
			case 84:
				num = 191;
				text = "DECO5";
				break;
			case 85:
				num = 193;
				text = "DECO7";
				break;
			case 86:
				num = 192;
				text = "DECO6";
				break;
			case 87:
				num = 194;
				text = "DECO8";
				break;
			default:
				return;
			}
			long num2 = AppData.GetInstance().save_.ints[num];
			if (num2 == 0L)
			{
				num2 = ClockTime.GetTime() / 1000L - ThirdPartyPlatform.ADCD_DECO - 100L;
				AppData.GetInstance().save_.ints[num] = (int)num2;
			}
			long num3 = ClockTime.GetTime() / 1000L;
			if (num3 - num2 < ThirdPartyPlatform.ADCD_DECO)
			{
				UnityEngine.Debug.LogError("奖励广告 ::CD 中");
				if (num3 - num2 < 0L)
				{
					num2 = num3 - 1L;
					AppData.GetInstance().save_.ints[num] = (int)num2;
				}
				long num4 = (ThirdPartyPlatform.ADCD_DECO - (num3 - num2)) / 60L;
				long num5 = (ThirdPartyPlatform.ADCD_DECO - (num3 - num2)) % 60L;
				string text2 = string.Empty;
				if (num4 > 0L)
				{
					text2 = "剩余刷新时间" + num4 + "分" + num5 + "秒";
				}
				else
				{
					text2 = "剩余刷新时间" + num5 + "秒";
				}
				// In this cooldown branch the dialog is pushed without popping the current form.
				base.Push(MakeDialog(text2));
			}
			else
			{
                UnityEngine.Debug.LogError("奖励广告 ::start");

                PlayerPrefs.SetString("JIFENTIME", num3 + string.Empty);
				AppData.GetInstance().save_.ints[num] = (int)num3;
				TalkingDataGA.F_DoCallAD_DECO(text);
                JThread.Sleep(30L);
				Pop();
                
			}
		}
	}
}
