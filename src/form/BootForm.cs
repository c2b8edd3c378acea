/*
 * BootForm.cs
 * The first form (Main.OnCreate). Its Init makes what Main reads right after it: the system save
 * (sys_), the resource store (record store 1, filled from the shipped resources where the game
 * would download it: when it was never filled or AppData.ResourceReDownload emptied it), the
 * resource managers, the soft-key labels and the how-to-play pages (record 0, see res/README.md),
 * and the services (billing, the friend/ranking service).
 * Its Update then waits for the online side, showing that it logs in:
 *   - the site root: once the game options name it, MyConfig.Init and the friend/ranking service
 *     logs in (on a thread; a failure is only logged, the screens that use it try again);
 *   - the game-server login: the channel SDK's receiver starts it once the game options are read
 *     (after the login notice check); when a notice is waiting, the notice is shown here and the
 *     login started after it, and when the login server is known but no login has begun
 *     LOGIN_GRACE_MILLIS later (the notice check failed), it is started here;
 *   - the server time (set when the game server is entered), waited for at most
 *     SERVER_WAIT_MILLIS (the main screen copes without it), and within the same time the end of
 *     the login's save download (or its word that there is no save), so that continue finds it;
 * then it makes the other forms where they are missing and opens the title.
 * kiaroService_init is set once this is done: a later entry to the game server (a reconnect)
 * does not ask for the mail list again.
 */
using System;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.common.cfg;
using main;

namespace form
{
	public class BootForm : MyFormBase
	{
		public const int FORMID_BOOT = 0;

		/// <summary>サービスの初期化 (起動時のログイン) が済んだかどうか</summary>
		public static bool kiaroService_init;

		/// <summary>サーバー時刻を待つ最長の時間 (ms)</summary>
		public const long SERVER_WAIT_MILLIS = 15000L;

		/// <summary>ソフトキーラベルの列: 0 日本語 (ラベルの鍵)</summary>
		private const int SOFTKEY_COLUMN = 0;

		/// <summary>ゲームオプションを読んだ後、ログインを待つ時間 (ms)。その間に誰も始めなければここで始める</summary>
		public const long LOGIN_GRACE_MILLIS = 2000L;

		/// <summary>サイトのルートを設定したかどうか</summary>
		private bool siteInit_;

		/// <summary>ここでログインを始めたかどうか</summary>
		private bool loginStarted_;

		/// <summary>ログインサーバーが分かった時刻 (0 = まだ)</summary>
		private long addressKnown_;

		private int frame_;

		/// <summary>サーバー時刻を待ち始めた時刻</summary>
		private long waitBegin_;

		public BootForm() : base(FORMID_BOOT)
		{
		}

		public override string ToString()
		{
			return "BootForm";
		}

		public override bool Init()
		{
			base.Init();
			frame_ = 0;
			waitBegin_ = 0L;
			addressKnown_ = 0L;
			apdat_.LoadSystem();
			LoadResourceStore();
			RecordStore.SetListener(new main.RecordStoreResume());
			LoadResources();
			LoadTexts();
			system.billing.MyBilling.GetInstance();
			system.BririlinService.GetInstance();
			SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
			return true;
		}

		/// <summary>
		/// リソースのレコードストアが無ければダウンロードする (同梱のリソースで満たす)
		/// </summary>
		private void LoadResourceStore()
		{
			if (BitUtil.Check(apdat_.sys_.ints[1], 1) && apdat_.sys_.ints[8] > 0 && RecordStore.ReadRecord(1, 0) != null)
			{
				return;
			}
			int count = ResourceDownloader.Download();
			apdat_.sys_.ints[1] |= 1;
			apdat_.sys_.ints[8] = count;
			apdat_.SaveSystem();
		}

		/// <summary>
		/// リソースマネージャを作る (レコード番号は res/README.md)
		/// </summary>
		private void LoadResources()
		{
			AppData.resCom_ = Load(1, 3);
			AppData.resHead_ = Load(2, 3);
			AppData.resBodyLower_ = Load(3, 3);
			AppData.resBodyUpper_ = Load(4, 3);
			AppData.resBack_ = Load(5, 3);
			AppData.resEffect_ = Load(6, 3);
			AppData.resBox_ = Load(7, 3);
			AppData.resFurniture_ = Load(8, 3);
			AppData.resEvent_ = Load(9, 3);
			AppData.resMaterial_ = Load(10, 3);
			AppData.resCombo_ = Load(12, 3);
			AppData.resShelf_ = Load(13, 3);
			apdat_.resChip_ = Load(14, 3);
			apdat_.resSound_ = Load(15, 4);
		}

		private static ResourceManager Load(int record, int kinds)
		{
			ResourceManager r = new ResourceManager(null, null, null, null, null, null, null);
			r.Load(RecordStore.ReadRecord(1, record), kinds);
			return r;
		}

		/// <summary>
		/// ソフトキーラベルと遊び方のページをレコード 0 から読む
		/// </summary>
		private void LoadTexts()
		{
			JarInflater ji = null;
			try
			{
				ji = new JarInflater(RecordStore.ReadRecord(1, 0));
				string[] s = StringUtil.LoadStringArray(ji, "softkey.txt");
				if (s == null)
				{
					s = new string[0];
				}
				string[] labels = new string[s.Length];
				for (int i = 0; i < s.Length; i++)
				{
					string[] cols = StringUtil.Split(s[i], "\t", false, false, false);
					labels[i] = (cols.Length > SOFTKEY_COLUMN) ? cols[SOFTKEY_COLUMN] : string.Empty;
				}
				AppData.softLabels_ = labels;

				// 遊び方: 一行が一ページ (\n は改行)。無ければ空のページひとつ
				string[] m = StringUtil.LoadStringArray(ji, "manual.txt", true);
				if (m == null || m.Length == 0)
				{
					m = new string[] { string.Empty };
				}
				for (int i = 0; i < m.Length; i++)
				{
					m[i] = StringUtil.Replace(m[i], "\\n", "\n");
				}
				apdat_.manualTexts_ = m;
			}
			finally
			{
				if (ji != null)
				{
					ji.Close();
				}
			}
		}

		public override bool Update()
		{
			base.Update();
			frame_ = (frame_ + 1) % int.MaxValue;
			if (waitBegin_ == 0L)
			{
				waitBegin_ = JavaTime();
			}
			// ゲームオプションがサイトのルートを知らせたら設定し、フレンド等のサービスにログインする
			if (!siteInit_ && GameDefines.URL_SITE != null && GameDefines.URL_SITE.Length > 0)
			{
				InitSite();
			}
			// お知らせがあれば見せてからゲームサーバーにログインする
			if (ThirdPartyPlatform.NoticeContralLoginServer)
			{
				ThirdPartyPlatform.NoticeContralLoginServer = false;
				ShowNotice();
				StartLogin();
			}
			// ログインサーバーが分かってしばらくしても誰もログインを始めていなければ始める
			if (!loginStarted_ && ClockTime.GetTime() == -1 && ThirdPartyPlatform.LoginAdress != null && ThirdPartyPlatform.LoginAdress.Length > 0)
			{
				if (addressKnown_ == 0L)
				{
					addressKnown_ = JavaTime();
				}
				else if (JavaTime() - addressKnown_ >= LOGIN_GRACE_MILLIS && !Singleton<Globals>.Instance.MGSNetManager.IsValidate())
				{
					StartLogin();
				}
			}
			// サーバー時刻と、ログインがセーブのダウンロードを終える (またはセーブがないと知らせる) のを待つ
			if ((ClockTime.GetTime() == -1 || !GameDefines.loginFinish && !Singleton<Globals>.Instance.MOssManager.isDownLoadDataPrepared)
				&& JavaTime() - waitBegin_ <= SERVER_WAIT_MILLIS)
			{
				return true;
			}
			if (!siteInit_)
			{
				InitSite();
			}
			CreateForms();
			kiaroService_init = true;
			return formMan_.ChangeCurrentForm(apdat_.frmTitle_);
		}

		/// <summary>
		/// ゲームサーバーへのログインを始める
		/// </summary>
		private void StartLogin()
		{
			loginStarted_ = true;
			ThirdPartyPlatform.ShowChooseServerPanel();
		}

		/// <summary>
		/// サイトのルートを設定し、分かっていればサービスにログインする
		/// </summary>
		private void InitSite()
		{
			siteInit_ = true;
			cfg.MyConfig.Init(GameDefines.URL_SITE);
			if (GameDefines.URL_SITE != null && GameDefines.URL_SITE.Length > 0)
			{
				LoginService();
			}
		}

		private static long JavaTime()
		{
			return java.lang.JSystem.CurrentTimeMillis();
		}

		/// <summary>
		/// フレンド・ランキングのサービスにログインする (スレッドで。失敗は記録するだけで、使う画面が再び試す)
		/// </summary>
		private void LoginService()
		{
			system.BririlinService service = system.BririlinService.GetInstance();
			new java.lang.JThread(delegate()
			{
				try
				{
					if (!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
				}
				catch (Exception e)
				{
					Log.Info(e);
				}
			}).Start();
		}

		/// <summary>
		/// ログイン前のお知らせを表示する
		/// </summary>
		private void ShowNotice()
		{
			System.Collections.Generic.Queue<Assets.MonkeyScript.NoticeInfo> notices = Singleton<Globals>.Instance.MGameDataManager.MActorData.NoticeStr;
			while (notices.Count > 0)
			{
				Assets.MonkeyScript.NoticeInfo notice = notices.Dequeue();
				Dialog dialog = new Dialog(Dialog.DIALOG_OK, notice.title == null || notice.title.Length == 0 ? LT("お知らせ") : notice.title);
				dialog.SetText(notice.content);
				dialog.Show();
			}
		}

		/// <summary>
		/// 無いフォームを作る
		/// </summary>
		private void CreateForms()
		{
			if (apdat_.frmTitle_ == null)
			{
				apdat_.frmTitle_ = new TitleForm();
			}
			if (apdat_.frmGame_ == null)
			{
				apdat_.frmGame_ = new GameForm();
			}
			if (apdat_.frmMaking_ == null)
			{
				apdat_.frmMaking_ = new MakingForm();
			}
			if (apdat_.frmHome_ == null)
			{
				apdat_.frmHome_ = new HomeForm();
			}
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin(0, 0);
			g.SetColor(0, 0, 0);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
			g.SetColor(255, 255, 255);
			g.DrawString(LT(ClockTime.GetTime() == -1 ? "ログイン中" : "起動中") + new string('.', frame_ / 5 % 4), view_.GetGameWidth() / 2, view_.GetGameHeight() / 2, Graphics.HCENTER | Graphics.VCENTER);
		}
	}
}
