/*
 * SpForm.cs
 * The crash report (Main, after an error the player agreed to report). It shows the error and
 * sends the report by the device's mailer: the error log kept in the system save (sys_.strs[6],
 * AppData.AddErrorLog) and the error itself. OK sends, back closes the game.
 */
using System;
using bririlin.unity.ui;
using main;

namespace form
{
	public class SpForm : MyFormBase
	{
		public const int FORMID_SP = 909;

		/// <summary>報告の件名</summary>
		private const string SUBJECT = "エラー報告";

		/// <summary>報告するエラー</summary>
		private Exception error_;

		public SpForm(Exception error) : base(FORMID_SP)
		{
			error_ = error;
		}

		public override string ToString()
		{
			return "SpForm";
		}

		/// <summary>
		/// エラーの報告をメーラーで送る。clearLog ならシステムセーブのエラーログを消す。
		/// </summary>
		public static void Show(Exception error, bool clearLog)
		{
			AppData apdat = AppData.GetInstance();
			string log = (apdat.sys_ == null || apdat.sys_.strs[6] == null) ? string.Empty : apdat.sys_.strs[6];
			native.AppPlugin.LaunchMailer(LT(SUBJECT), log + "\n" + error);
			if (clearLog && apdat.sys_ != null)
			{
				apdat.sys_.strs[6] = string.Empty;
				try
				{
					apdat.SaveSystem();
				}
				catch (Exception)
				{
				}
			}
		}

		public override bool Init()
		{
			base.Init();
			SetSoftLabel(AppData.softLabels_[2], AppData.softLabels_[0], null, null);
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (canvas_.CheckKeyPulse(Canvas.KEY_OK))
			{
				Show(error_, true);
				return Close();
			}
			if (apdat_.IsPushSoftLabel(2))
			{
				return Close();
			}
			return true;
		}

		private bool Close()
		{
			formMan_.RemoveAllForms();
			app_.Terminate();
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin(0, 0);
			g.SetColor(255, 255, 255);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
			TextLayout.Draw(g, LT("エラー情報を送信します。\nOKで送信、終了で閉じます。") + "\n\n" + error_, 8f, 8f, view_.GetGameWidth() - 16, view_.GetGameHeight() - 16, Graphics.GetColorOfRGB(0, 0, 0));
			global::surface.GameView.AddTouch(2);
		}
	}
}
