/*
 * Drives the game's form stack at a 20 fps target by hooking the base class's update and draw
 * cycle through one lazily created shared instance. Before each update it checks the top form, and
 * when that is a SubForm (id 4) it may set a wait or stamp a touch-invalid time, depending on the
 * previous frame's top form. After each update it advances app data and play time. Popping
 * refreshes the soft labels, and a confirmed exit saves the game when form id 2 is on top.
 */
namespace form
{
	using main;
	using system.friend;
	using bririlin.unity.form;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using java.lang;

	public class FormManager : FormManagerBase
	{
		private static form.FormManager instance_;

		/// <summary>
		/// -1 until PreUpdate first records a top form; the type and chara fields change only when
		/// a SubForm is on top.
		/// </summary>
		private int lastTopFormId_;

		private int lastTopFormType_;

		private int lastTopFormChara_;

		public int loopCounter_;

		private int selectKeyWait_;

		public static form.FormManager GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new form.FormManager();
			}
			return instance_;
		}

		internal FormManager()
		{
			SetTargetFps(20);
			lastTopFormId_ = -1;
			lastTopFormType_ = -1;
		}

		public override void Resume()
		{
			base.Resume();
		}

		protected override void PreUpdate()
		{
			base.PreUpdate();
			FormBase formBase = GetTopForm();
			if (formBase.GetId() == 4)
			{
				SubForm subForm = (SubForm)formBase;
				// A type-0 SubForm that stays on top but switches character index gets wait_ set
				// to 5.
				if (formBase.GetId() == lastTopFormId_ && subForm.type_ == 0 && subForm.type_ == lastTopFormType_ && subForm.humanCharaIndex_ != lastTopFormChara_)
				{
					subForm.wait_ = 5;
				}
				// After form id 2, SubForm types 0, 26, 24, 40 and 119 each stamp
				// touchInvalidTime_ with the current milliseconds.
				if (lastTopFormId_ == 2 && subForm.type_ == 0)
				{
					subForm.touchInvalidTime_ = JSystem.CurrentTimeMillis();
				}
				else if (lastTopFormId_ == 2 && subForm.type_ == 26)
				{
					subForm.touchInvalidTime_ = JSystem.CurrentTimeMillis();
				}
				else if (lastTopFormId_ == 2 && subForm.type_ == 24)
				{
					subForm.touchInvalidTime_ = JSystem.CurrentTimeMillis();
				}
				else if (lastTopFormId_ == 2 && subForm.type_ == 40)
				{
					subForm.touchInvalidTime_ = JSystem.CurrentTimeMillis();
				}
				else if (lastTopFormId_ == 2 && subForm.type_ == 119)
				{
					subForm.touchInvalidTime_ = JSystem.CurrentTimeMillis();
				}
				lastTopFormType_ = subForm.type_;
				lastTopFormChara_ = subForm.humanCharaIndex_;
			}
			// Recorded last, so the checks above compare against the previous frame's top form.
			lastTopFormId_ = formBase.GetId();
		}

		protected override void Updated()
		{
			AppData appData = AppData.GetInstance();
			appData.LifeImgSubLife();
			MyFriend myFriend = MyFriend.GetInstance();
			myFriend.UpdatePlayTime();
			if (AppData.culcRealTime_)
			{
				AppData.GetInstance().RealTimeProcess();
			}
			// Wraps to 0 before int.MaxValue, for example 2147483646 + 1 gives 0, so the counter
			// never turns negative.
			loopCounter_ = (loopCounter_ + 1) % 2147483647;
			base.Updated();
		}

		protected override void PreDraw()
		{
			base.PreDraw();
		}

		protected override void Drawn()
		{
			base.Drawn();
		}

		public bool Pop()
		{
			bool result = base.Pop();
			Canvas instance = Canvas.GetInstance();
			instance.UpdateSoftLabel();
			surface.GamePad.GetInstance().UpdateSoftLabelBonasVisible(instance.GetSoftLabelR());
			return result;
		}

		protected override bool DoTerminationDialog()
		{
			Dialog dialog = new Dialog(3, "確認");
			dialog.SetText("ゲームを終了します");
			// Only a Show result of 4 returns true.
			if (dialog.Show() == 4)
			{
				form.FormManager instance = GetInstance();
				FormBase fotmBase = instance.GetTopForm();
				if (fotmBase.GetId() == 2)
				{
					// A failed save is logged and true is still returned.
					try
					{
						AppData.GetInstance().SaveGame();
					}
					catch (System.Exception e)
					{
						Log.Info(e);
					}
				}
				return true;
			}
			return false;
		}
	}
}
