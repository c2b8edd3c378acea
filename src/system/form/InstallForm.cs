/*
 * InstallForm.cs
 * The install-bonus screens: 0 runs the bonus flow (MyInstall.LaunchBonusFlow, on a thread,
 * showing the connection while it runs) and then shows the bonus, or says it could not be had;
 * 1 says the partner app was not found (the install manager shows it when the bonus intent finds
 * no activity, IbHelper.IBHELPER_ACTIVITY_NOT_FOUND_EXCEPTION);
 * 2 says the partner app is being opened (the install manager shows it, sets close_ and takes
 * it away just before the line stops; once close_ is set it draws nothing more).
 */
using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;
using main;

namespace system.form
{
	public class InstallForm : global::form.MyFormBase, JRunnable
	{
		public const int FORMID_INSTALL = 903;

		public const int TYPE_BONUS = 0;
		public const int TYPE_NOT_FOUND = 1;
		public const int TYPE_LEAVE = 2;

		private const int THSTATE_NONE = 0;
		private const int THSTATE_RUN = 1;
		private const int THSTATE_SUCCESS = 2;
		private const int THSTATE_FAILURE = 3;

		/// <summary>回線が止まる直前で、もう描かない</summary>
		public static bool close_;

		public int type_;

		private volatile int threadState_;

		private JThread th_;

		public InstallForm(int type) : base(FORMID_INSTALL)
		{
			type_ = type;
		}

		public override string ToString()
		{
			return "InstallForm:" + type_;
		}

		public override bool Init()
		{
			base.Init();
			close_ = false;
			if (type_ == TYPE_BONUS)
			{
				threadState_ = THSTATE_RUN;
				th_ = new JThread(this);
				th_.Start();
				SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
			}
			else
			{
				SetSoftLabel(AppData.softLabels_[20], AppData.softLabels_[0], null, null);
			}
			return true;
		}

		/// <summary>
		/// ボーナスの流れを実行する (スレッド)
		/// </summary>
		public void Run()
		{
			try
			{
				threadState_ = system.install.MyInstall.GetInstance().LaunchBonusFlow() ? THSTATE_SUCCESS : THSTATE_FAILURE;
			}
			catch (System.Exception e)
			{
				Log.Info(e);
				threadState_ = THSTATE_FAILURE;
			}
			finally
			{
				th_ = null;
			}
		}

		public override bool Update()
		{
			base.Update();
			if (type_ == TYPE_BONUS)
			{
				if (threadState_ == THSTATE_RUN)
				{
					return true;
				}
				Pop();
				if (threadState_ == THSTATE_SUCCESS)
				{
					system.install.MyInstall.GetInstance().PushBonusForm();
				}
				else if (!(formMan_.GetTopForm() is InstallForm))
				{
					// アプリが見つからないときは、インストールマネージャが 1 の画面で知らせている
					Dialog dialog = new Dialog(Dialog.DIALOG_OK, LT("確認"));
					dialog.SetText(LT("ボーナスを受け取れませんでした。"));
					dialog.Show();
				}
				return true;
			}
			if (apdat_.IsPushSoftLabel(20, Canvas.KEY_OK))
			{
				return Pop();
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			if (close_)
			{
				return;
			}
			if (type_ == TYPE_BONUS)
			{
				ConnectForm.DrawConnect(g);
				return;
			}
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				string text = type_ == TYPE_NOT_FOUND
					? "ボーナスのアプリが見つかりませんでした。"
					: "ボーナスのアプリを開きます。";
				int[] w = DrawWindow(g, 214, 90, LT("ﾎﾞｰﾅｽ"), 6, 4, 7, WNDFLAG_BOX);
				TextLayout.Draw(g, LT(text), w[WNDRET_BOX_LEFT] + 6, w[WNDRET_BOX_TOP] + 6, w[WNDRET_BOX_RIGHT] - w[WNDRET_BOX_LEFT] - 12, w[WNDRET_BOX_BOTTOM] - w[WNDRET_BOX_TOP] - 12, Graphics.GetColorOfRGB(77, 62, 56));
				if (type_ == TYPE_NOT_FOUND)
				{
					global::surface.GameView.AddTouch(2);
				}
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}

		public override bool CheckMainWindow()
		{
			return false;
		}
	}
}
