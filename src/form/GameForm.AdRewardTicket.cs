/*
 * Gates a rewarded ticket ad behind a tap cooldown, a daily count in save slot 204 and a wait
 * measured from the last ad time in slot 203, either starting the ad or showing the remaining
 * wait.
 */
using System;
using bririlin.unity;
using UnityEngine;

namespace form{
	public partial class GameForm : MyFormBase {

		public void F_Ad_RewardTicket(){
			// Any nonzero cooldown ignores the tap, and the cooldown is set before any other
			// check.
			if (main.AppData.BTNtime != 0){
				return;
			}else{
				//点击播放按钮
				main.AppData.BTNtime = 2.0f;
			}

			int count=main.AppData.GetInstance().save_.ints[204];
			if(count>=ThirdPartyPlatform.ADTIMES_TICKET){
				this.Push(SubForm.MakeDialog("今日观看奖励已发放完毕"));
				return;
			}

			Debug.LogError("奖励广告 ::                       3                      ");
			long timeValue=main.AppData.GetInstance().save_.ints[203];
			// Zero means no ad yet, so the stored time is seeded 100 seconds beyond the cooldown:
			// with cooldown 300 and now 1000, it stores 600 and the request passes.
			if(timeValue==0){
				timeValue=bririlin.unity.util.ClockTime.GetTime()/1000-ThirdPartyPlatform.ADCD_TICKET-100;
				main.AppData.GetInstance().save_.ints[203]=(int)timeValue;
			}
			long dqTime=bririlin.unity.util.ClockTime.GetTime()/1000;



			if(dqTime-(timeValue)>=ThirdPartyPlatform.ADCD_TICKET){
				PlayerPrefs.SetString("JIFENTIME",dqTime+String.Empty);
				 main.AppData.GetInstance().save_.ints[203]=(int)dqTime;
				 TalkingDataGA.F_DoCallAD_TICKET();
				 java.lang.JThread.Sleep(30);
			}else{
				// Negative elapsed time means the clock went backwards, and resetting to one
				// second ago keeps the remaining wait within the cooldown.
				if((dqTime-timeValue)<0){
					timeValue=dqTime-1;
					main.AppData.GetInstance().save_.ints[203]=(int)timeValue;
				}
				
				// With cooldown 300 and 175 seconds elapsed, 125 seconds remain, shown as 2
				// minutes 5 seconds.
				long t_mm=(ThirdPartyPlatform.ADCD_TICKET-(dqTime-timeValue))/60;
				long t_ss=(ThirdPartyPlatform.ADCD_TICKET-(dqTime-timeValue))%60;
				
				string timeShow=String.Empty;
				if(t_mm>0){
						timeShow="剩余刷新时间"+ t_mm +"分"+t_ss+"秒";
					
				}else{
						timeShow="剩余刷新时间"+t_ss+"秒";
				}
				this.Push(SubForm.MakeDialog(timeShow));
			}
		}
	}
}
