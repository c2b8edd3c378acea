/*
 * FriendForm.cs
 * The friend screens (FriendData.GetCurrentForm): 0 registering the player's friend name (asked
 * with the text panel; the friend service then knows the player), 2 the friend list (friends
 * and the players asking to be friends, the player's own id, a search by id), 4 one player
 * (friend_): a request can be approved or refused, a player found by the search asked to be a
 * friend. Each talk to the service runs on a thread while the connection is shown; a failure is
 * reported and the screen stays.
 */
using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;
using main;
using system.friend.ui;

namespace system.form
{
	/// <summary>
	/// Runs the friend screens chosen by type_. TYPE_REGIST asks for a name during Init and
	/// registers it; TYPE_LIST loads friends and pending requests plus a final search-by-ID row;
	/// TYPE_FRIEND acts on the one player in friend_. Every server call goes through Start, which
	/// runs the work on a JThread (logging in first when needed) and reports through threadState_.
	/// Update polls that state each frame, then runs onSuccess_ on the form's own loop or shows a
	/// failure dialog; while a call runs, input is ignored and Draw overlays the connecting window.
	/// The list pushes TYPE_FRIEND forms and rebuilds its rows when they return.
	/// </summary>
	public class FriendForm : global::form.MyFormBase
	{
		public const int FORMID_FRIEND = 901;

		public const int TYPE_REGIST = 0;
		public const int TYPE_LIST = 2;
		public const int TYPE_FRIEND = 4;

		/// <summary>フレンド名の最大の長さ</summary>
		private const int NAME_MAX = 10;

		private const int THSTATE_NONE = 0;
		private const int THSTATE_RUN = 1;
		private const int THSTATE_SUCCESS = 2;
		private const int THSTATE_FAILURE = 3;

		private const int ROW_HEIGHT = 18;
		/// <summary>
		/// Number of scroll lines in the list window; DrawList shows up to LIST_ROWS + 1 lines, the
		/// search row included.
		/// </summary>
		private const int LIST_ROWS = 6;

		/// <summary>タッチの値の種類: 選んでいる行</summary>
		private const int TOUCH_SELECT = 0x100000;

		public int type_;

		/// <summary>TYPE_FRIEND で見ているプレイヤー (TYPE_REGIST では登録後に見るプレイヤー)</summary>
		public Friend friend_;

		private FriendData friendData_;

		/// <summary>一覧の行: フレンドと申請してきたプレイヤー</summary>
		private Friend[] rows_ = new Friend[0];

		private int select_;

		/// <summary>一人のフォームから戻ったら一覧の行を作り直す(承認や拒否で一覧が変わる)</summary>
		private bool reread_;

		/// <summary>
		/// Written by the worker thread and read by Update; volatile so each frame sees the newest
		/// value. It moves NONE, RUN, then SUCCESS or FAILURE, and Update sets it back to NONE.
		/// </summary>
		private volatile int threadState_;

		/// <summary>スレッドの処理が終わった後にすること</summary>
		private System.Action onSuccess_;

		public FriendForm(int type) : base(FORMID_FRIEND)
		{
			type_ = type;
		}

		public override string ToString()
		{
			return "FriendForm:" + type_;
		}

		public override bool Init()
		{
			base.Init();
			friendData_ = FriendData.GetInstance();
			select_ = 0;
			threadState_ = THSTATE_NONE;
			SetSoftLabel(AppData.softLabels_[3], AppData.softLabels_[0], null, null);
			if (type_ == TYPE_REGIST)
			{
				Regist();
			}
			else if (type_ == TYPE_LIST)
			{
				Refresh();
			}
			return true;
		}

		#region 通信
		/// <summary>
		/// 処理をスレッドで実行し、成功したら onSuccess を実行する
		/// </summary>
		private void Start(System.Action task, System.Action onSuccess)
		{
			// onSuccess_ is stored before the state becomes RUN, so Update finds the right action
			// once SUCCESS appears.
			onSuccess_ = onSuccess;
			threadState_ = THSTATE_RUN;
			new JThread(delegate()
			{
				try
				{
					system.BririlinService service = system.BririlinService.GetInstance();
					// Logs in, making a player when none exists, only while the service is not yet
					// logged in; an exception there fails the call just as one from task does.
					if (!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
					task();
					// SUCCESS is set only after task returns without throwing; onSuccess runs
					// later from Update, so its Push and Pop happen on the form's loop, not on
					// this thread.
					threadState_ = THSTATE_SUCCESS;
				}
				catch (System.Exception e)
				{
					Log.Info(e);
					threadState_ = THSTATE_FAILURE;
				}
			}).Start();
		}

		/// <summary>
		/// フレンド名を聞いて登録する
		/// </summary>
		private void Regist()
		{
			dalviren.panel.MainPanel panel = new dalviren.panel.MainPanel(LT("フレンド名"), friendData_.GetFriendName(), NAME_MAX);
			string name = panel.Show(canvas_);
			if (name != null)
			{
				name = name.Replace("\b", string.Empty);
			}
			// A name IsEffectiveRegistName rejects closes the form without any server call.
			if (!FriendData.IsEffectiveRegistName(name, NAME_MAX))
			{
				Pop();
				return;
			}
			Start(delegate()
			{
				// The name is sent with the player's stored minute value; it is stored and the
				// service saved only after that call returns, so a failed registration keeps the
				// old name.
				friendData_.CgiRegistFriend(name, friendData_.friSave_.ints[FriendData.FRISAVEI_MINUTE_MY].Get());
				friendData_.SetFriendName(name);
				system.BririlinService.GetInstance().Save();
			}, delegate()
			{
				// On success this form is replaced by the form FriendData chooses for friend_.
				Pop();
				Push(friendData_.GetCurrentForm(friend_));
			});
		}

		/// <summary>
		/// フレンドの一覧を読み直す
		/// </summary>
		private void Refresh()
		{
			Start(delegate()
			{
				friendData_.RefreshFriendList();
			}, ReadRows);
		}

		/// <summary>
		/// 一覧の行を FriendData の一覧から作る
		/// </summary>
		private void ReadRows()
		{
			// Requests come first, then friends. rows_ leaves out the search row, which sits at
			// index rows_.Length.
			Friend[] rows = new Friend[friendData_.friendList_.Size() + friendData_.applyList_.Size()];
			int n = 0;
			for (int i = 0; i < friendData_.applyList_.Size(); i++)
			{
				rows[n++] = (Friend)friendData_.applyList_.ElementAt(i);
			}
			for (int i = 0; i < friendData_.friendList_.Size(); i++)
			{
				rows[n++] = (Friend)friendData_.friendList_.ElementAt(i);
			}
			rows_ = rows;
			select_ = 0;
		}

		/// <summary>
		/// ID でプレイヤーを探す
		/// </summary>
		private void Search()
		{
			dalviren.panel.MainPanel panel = new dalviren.panel.MainPanel(LT("フレンドID"), string.Empty, 16);
			string id = panel.Show(canvas_);
			if (id != null)
			{
				// 入力の終わりの印 (\b) を除く
				id = id.Replace("\b", string.Empty);
			}
			if (id == null || id.Trim().Length == 0)
			{
				return;
			}
			// Both delegates share found: the worker sets it, and the success action reads it only
			// after Update has seen SUCCESS.
			Friend found = null;
			Start(delegate()
			{
				// A null answer still counts as success and is reported as not found.
				found = friendData_.CgiSearchFriend(id.Trim());
			}, delegate()
			{
				if (found == null)
				{
					ShowMessage(LT("見つかりませんでした。"));
					return;
				}
				FriendForm f = new FriendForm(TYPE_FRIEND);
				f.friend_ = found;
				Push(f);
			});
		}
		#endregion

		public override bool Update()
		{
			base.Update();
			if (threadState_ == THSTATE_RUN)
			{
				// While a call runs, keys and the back label are ignored, so the form cannot close
				// mid-call.
				return true;
			}
			if (threadState_ == THSTATE_SUCCESS)
			{
				threadState_ = THSTATE_NONE;
				if (onSuccess_ != null)
				{
					onSuccess_();
				}
				return true;
			}
			if (threadState_ == THSTATE_FAILURE)
			{
				threadState_ = THSTATE_NONE;
				ShowMessage(LT("通信に失敗しました"));
				// A failed registration closes the form; the other screens stay so the player can
				// try again.
				if (type_ == TYPE_REGIST)
				{
					return Pop();
				}
				return true;
			}
			if (apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			if (type_ == TYPE_LIST)
			{
				UpdateList();
			}
			else if (type_ == TYPE_FRIEND)
			{
				UpdateFriend();
			}
			return true;
		}

		/// <summary>
		/// 一覧: 行を選ぶとそのプレイヤー、最後の行は ID 検索
		/// </summary>
		private void UpdateList()
		{
			// Set when a TYPE_FRIEND form was pushed; rebuilding here picks up the lists that
			// approving or refusing re-read.
			if (reread_)
			{
				reread_ = false;
				ReadRows();
			}
			// Counts the extra search row: with 2 rows, select_ runs 0 to 2, and 2 means search.
			int num = rows_.Length + 1;
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
			{
				select_ = (select_ - 1 + num) % num;
			}
			else if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
			{
				select_ = (select_ + 1) % num;
			}
			else if (canvas_.CheckKeyPulse(Canvas.KEY_OK))
			{
				if (select_ == rows_.Length)
				{
					Search();
					return;
				}
				FriendForm f = new FriendForm(TYPE_FRIEND);
				f.friend_ = rows_[select_];
				reread_ = true;
				Push(f);
			}
		}

		/// <summary>
		/// 一人: 申請してきたプレイヤーは承認 (OK) か拒否 (左右)、探したプレイヤーには申請 (OK)
		/// </summary>
		private void UpdateFriend()
		{
			if (friend_ == null)
			{
				return;
			}
			int state = friend_.state_.Get();
			// The id is read once, before any thread starts, and the delegates below use that
			// copy.
			string id = SecureString.ToString(friend_.friendId_);
			if (state == Friend.STATE_APPLY)
			{
				if (canvas_.CheckKeyPulse(Canvas.KEY_OK))
				{
					// Approving and re-reading the lists run in one worker; on success the local
					// state becomes FRIEND, so the text and keys change without a reload.
					Start(delegate() { friendData_.CgiApproveFriend(id); friendData_.RefreshFriendList(); }, delegate()
					{
						ShowMessage(LT("フレンドになりました。"));
						friend_.state_ = new SecureInt(Friend.STATE_FRIEND);
					});
				}
				else if (canvas_.CheckKeyPulse(Canvas.KEY_LEFT) || canvas_.CheckKeyPulse(Canvas.KEY_RIGHT))
				{
					Start(delegate() { friendData_.CgiRefuseFriend(id); friendData_.RefreshFriendList(); }, delegate()
					{
						ShowMessage(LT("申請を断りました。"));
						Pop();
					});
				}
			}
			else if (state != Friend.STATE_FRIEND && state != Friend.STATE_APPLY_WAIT && canvas_.CheckKeyPulse(Canvas.KEY_OK))
			{
				Start(delegate() { friendData_.CgiApplyFriend(id); }, delegate()
				{
					ShowMessage(LT("フレンド申請をしました。"));
					friend_.state_ = new SecureInt(Friend.STATE_APPLY_WAIT);
				});
			}
		}

		private void ShowMessage(string text)
		{
			Dialog dialog = new Dialog(Dialog.DIALOG_OK, LT("フレンド"));
			dialog.SetText(text);
			dialog.Show();
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				if (type_ == TYPE_LIST)
				{
					DrawList(g);
				}
				else if (type_ == TYPE_FRIEND)
				{
					DrawFriend(g);
				}
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
			// Drawn after the origin reset, so the overlay centres on the whole game view rather
			// than the window.
			if (threadState_ == THSTATE_RUN)
			{
				ConnectForm.DrawConnect(g);
			}
		}

		private void DrawList(Graphics g)
		{
			// The height 60 + 18 * 7 = 186 fits LIST_ROWS + 1 lines under the ID line.
			int[] w = DrawWindow(g, 214, 60 + ROW_HEIGHT * (LIST_ROWS + 1), LT("フレンド"), 6, 20, 7, WNDFLAG_BOX);
			int x = w[WNDRET_BOX_LEFT];
			int width = w[WNDRET_BOX_RIGHT] - x;
			g.SetColor(77, 62, 56);
			g.DrawString(LT("あなたのID: <0>", friendData_.GetFriendID()), x + 4, w[WNDRET_TOP] + 2);
			int num = rows_.Length + 1;
			int top = select_ < LIST_ROWS ? 0 : select_ - LIST_ROWS + 1;
			for (int i = top; i < num && i < top + LIST_ROWS + 1; i++)
			{
				int y = w[WNDRET_BOX_TOP] + 4 + (i - top) * ROW_HEIGHT;
				if (i == select_)
				{
					g.SetColor(255, 204, 153);
					g.FillRect(x + 2, y, width - 4, ROW_HEIGHT - 2);
				}
				g.SetColor(77, 62, 56);
				if (i == rows_.Length)
				{
					g.DrawString(LT("IDで探す"), x + 6, y + 1);
				}
				else
				{
					Friend f = rows_[i];
					g.DrawString(SecureString.ToString(f.name_).Replace("\b", string.Empty), x + 6, y + 1);
					g.DrawString(LT(f.state_.Get() == Friend.STATE_APPLY ? "申請中" : "フレンド"), x + width - 6, y + 1, Graphics.RIGHT);
				}
				// The touch value carries the row's absolute index i, not its screen position, so
				// a touch selects the right row after scrolling.
				global::surface.GameView.AddTouch(g, 1, x, y, width, ROW_HEIGHT, TOUCH_SELECT | i);
			}
		}

		private void DrawFriend(Graphics g)
		{
			int[] w = DrawWindow(g, 214, 110, LT("フレンド"), 6, 4, 7, WNDFLAG_BOX);
			int x = w[WNDRET_BOX_LEFT] + 6;
			int y = w[WNDRET_BOX_TOP] + 6;
			g.SetColor(77, 62, 56);
			if (friend_ == null)
			{
				return;
			}
			int state = friend_.state_.Get();
			g.DrawString(SecureString.ToString(friend_.name_).Replace("\b", string.Empty), x, y);
			g.DrawString("ID: " + SecureString.ToString(friend_.friendId_), x, y + 18);
			string text;
			if (state == Friend.STATE_APPLY)
			{
				text = "フレンド申請が来ています。\nOK:承認 左右:拒否";
			}
			else if (state == Friend.STATE_APPLY_WAIT)
			{
				text = "承認を待っています。";
			}
			else if (state == Friend.STATE_FRIEND)
			{
				text = "フレンドです。";
			}
			else
			{
				text = "OK:フレンド申請";
			}
			TextLayout.Draw(g, LT(text), x, y + 40, w[WNDRET_BOX_RIGHT] - x - 6, 40, Graphics.GetColorOfRGB(77, 62, 56));
		}

		public override int GetTouchValue(int type, int index)
		{
			// The same kind mask as in BillingForm; the touched row index arrives as value in
			// SetTouchValue.
			if ((type & ~0xFFFF) == TOUCH_SELECT)
			{
				return select_;
			}
			return base.GetTouchValue(type, index);
		}

		public override void SetTouchValue(int type, int value)
		{
			if ((type & ~0xFFFF) == TOUCH_SELECT)
			{
				select_ = value;
				return;
			}
			base.SetTouchValue(type, value);
		}
	}
}
