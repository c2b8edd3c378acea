/*
 * Shows a paged view of up to ten friends' shops (type 0) or loads a ranking list (type 1), with
 * all network work done on a JThread. Init calls ThreadStart, which marks threadState_ as running
 * before Run starts. Run logs in, may upload the player's own shop record, then downloads friend
 * or ranking records and sets threadState_ to 2 on success or 3 on failure. Update polls that
 * state each frame: a failure becomes an error dialog followed by a pop, and otherwise Update
 * handles paging, purchase and view-toggle input. Drawing and purchasing map page_ to a friend
 * slot through tempFriendArray_, which SetTempFriendArray builds, and read that slot's data from
 * GameForm's static per-friend fields.
 */
namespace system.form
{
	using System;
	using bririlin.common.cfg;
	using bririlin.unity.form;
	using bririlin.unity.system;
	using bririlin.unity.surface;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using java.io;
	using java.lang;
	using java.util;
	using main;
	using game;
	using data;
	using global::form;
	using global::surface;
	using system.friend.ui;

    /// <summary>
    /// Implements JRunnable so ThreadStart can hand this same instance to JThread. Run then writes
    /// fields that Update and Draw read on the form's side, and threadState_ is the value passed
    /// between them.
    /// </summary>
    public class MatchForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Form id for the base constructor. Both constructors pass the literal 904, which equals
		/// this value.
		/// </summary>
		public const int FORMID_MATCH = 904;

		/// <summary>
		/// Value of type_ that shows friend shops. For it, Init requests an upload of the player's
		/// own data and then loads the friends.
		/// </summary>
		public const int TYPE_MATCHING = 0;

		/// <summary>
		/// Value of type_ that loads the ranking list. For it, _draw adds nothing beyond the
		/// make-point display and the connect overlay.
		/// </summary>
		public const int TYPE_RANKING = 1;

		/// <summary>
		/// Values for threadType_. Run and _update compare threadType_ with the literals 0, 1 and 2
		/// rather than these names, so both must stay in step.
		/// </summary>
		private const int THTYPE_MATCHING = 0;

		private const int THTYPE_RANKING = 1;

		/// <summary>
		/// Download type. On success, _update re-inits the game form and pops this form.
		/// </summary>
		private const int THTYPE_DOWNLOAD = 2;

		/// <summary>
		/// Values for threadState_: 0 idle, 1 running (set by ThreadStart), 2 success and 3 failure
		/// (both set by Run). _update handles 2 or 3 once and then resets the state to 0. The code
		/// compares the literals, not these names.
		/// </summary>
		private const int THSTATE_NONE = 0;

		private const int THSTATE_RUN = 1;

		private const int THSTATE_SUCCESS = 2;

		private const int THSTATE_FAILURE = 3;

		/// <summary>
		/// Friend list singleton, fetched in Run. Its friendList_ decides which friend records are
		/// requested.
		/// </summary>
		private FriendData friendData_;

		/// <summary>
		/// Wrap range for select_. Key repeat cycles select_ over USER_MAX + 1 values, that is 0
		/// through 10.
		/// </summary>
		internal int USER_MAX = 10;

		/// <summary>
		/// Number of ranking rows requested. It is sent to the ranking call as a string.
		/// </summary>
		internal int TOPRANK_MAX = 7;

		/// <summary>
		/// Cursor moved by key repeat in _update and read or written through touch key 131072.
		/// </summary>
		private int select_;

		/// <summary>
		/// Index of the shown page, kept within 0..9 by _update. GetDrawFriendArrayId maps it to a
		/// friend slot.
		/// </summary>
		public int page_;

		/// <summary>
		/// Parameter sub-page of the detail panel, read and written through touch key 262144. Value
		/// 0 also draws the sweets image; every value draws the matching DrawParamData page.
		/// </summary>
		public int scrollPageNow_;

		/// <summary>
		/// Animation counter for the arrow sway and the blinking cap marks. It wraps back to 0
		/// before it can overflow.
		/// </summary>
		public int frame_;

		/// <summary>
		/// TYPE_MATCHING or TYPE_RANKING. It also indexes configData_, so it must be 0 or 1.
		/// </summary>
		public int type_;

		/// <summary>
		/// Chosen action on a shop page: -1 none, 0 buy the recipe, 1 toggle the shop-only view. It
		/// is reset to -1 whenever the page changes.
		/// </summary>
		private int friendSelect_;

		/// <summary>
		/// Eight entries, reset to -1 for each friend in the download thread type.
		/// </summary>
		public int[] tempInterior_ = new int[8];

		public int alpha = 255;

		/// <summary>
		/// True until the first Update. While it is set, _draw shows only the make-point display.
		/// </summary>
		public bool untilActiveHide_;

		/// <summary>
		/// Read and written only through touch key 196608.
		/// </summary>
		private int command_;

		private int x_;

		private int y_;

		/// <summary>
		/// Counter passed to the shared DrawCommand. It wraps the same way frame_ does.
		/// </summary>
		private int loopCounter_;

		/// <summary>
		/// Set once page content has been drawn. Until then, a busy thread shows only the connect
		/// screen; afterwards the page is drawn with the connect overlay on top.
		/// </summary>
		private bool draw_;

		private UserRecord[] userList_ = new UserRecord[0];

		/// <summary>
		/// Two rows, each empty at first. The ranking thread replaces row l with one UserRecord per
		/// record it gets back.
		/// </summary>
		private UserRecord[][] rankList_ = JTool.MakeArray<UserRecord[][]>(new int[]
		{
			2,
			0
		});

		/// <summary>
		/// When set, Run uploads the player's own record before its main request and then clears
		/// the flag.
		/// </summary>
		public bool uploadFlag_;

		/// <summary>
		/// Record whose number_ is used for the requests made by thread type 2.
		/// </summary>
		private UserRecord dlUser_;

		/// <summary>
		/// Last friend Human looked up by DrawFriendCharacter. It keeps its previous value when the
		/// slot lies outside 0..9.
		/// </summary>
		internal Human tempFriendH = new Human();

		/// <summary>
		/// Cache for GetFriendSweets. It is returned unchanged when the slot lies outside 0..9.
		/// </summary>
		internal Sweets tSweets = new Sweets();

		/// <summary>
		/// Sweets last drawn by DrawFriendSweets, read afterwards for the price tag and the order
		/// badge.
		/// </summary>
		internal Sweets tempFriendSweets = new Sweets();

		private int threadType_;

		private int threadState_;

		/// <summary>
		/// Message taken from Http.PopErrorText on failure. _update shows it in a dialog.
		/// </summary>
		private string error_;

		/// <summary>
		/// Worker started by ThreadStart. Run sets it back to null when it ends.
		/// </summary>
		private JThread th_;

		private static byte[] upload_;

		/// <summary>
		/// Static, so the shop-only view carries over to later MatchForm instances. Only the
		/// friendSelect_ 1 toggle or leaving through soft label 3 changes it back.
		/// </summary>
		public static bool drawOnlyShop_ = false;

		/// <summary>
		/// Maps page index 0..9 to a friend slot 0..9. SetTempFriendArray fills it as a permutation
		/// of 0..9.
		/// </summary>
		internal int[] tempFriendArray_ = new int[10];

		/// <summary>
		/// Scratch list of slots not yet assigned, used only inside SetTempFriendArray.
		/// </summary>
		internal int[] tempRestFriendArray_ = new int[10];

		/// <summary>
		/// Horizontal distance of the page arrows from the center x of 120.
		/// </summary>
		internal static readonly int ARROR_WIDTH = 84;

		/// <summary>
		/// One row per type_: [0] and [1] are softLabels_ indices for SetSoftlabel, and [2] is the
		/// y offset Draw adds when the game form is at the bottom of the stack.
		/// </summary>
		private static readonly int[][] configData_ = new int[][]
		{
			new int[] { 0, 3, 13 },
			new int[] { 0, 3, 13 }
		};

		/// <summary>
		/// Leaves type_ at 0. The form stays hidden until its first Update.
		/// </summary>
		public MatchForm()
			: base(904)
		{
			this.untilActiveHide_ = true;
		}

		/// <summary>
		/// type_ chooses both the content and the configData_ row, so it must be 0 or 1.
		/// </summary>
		public MatchForm(int type)
			: base(904)
		{
			this.type_ = type;
			this.select_ = 0;
			this.untilActiveHide_ = true;
			this.friendSelect_ = 0;
		}

		public override string ToString()
		{
			return "MatchForm:" + this.type_;
		}

		/// <summary>
		/// Starts the load for type_ on the worker thread. Type 0 also requests an upload and
		/// clears the shop selection. Soft labels are set after ThreadStart, so they already show
		/// the busy state.
		/// </summary>
		public override bool Init()
		{
			base.Init();
			if (this.type_ == 0)
			{
				this.uploadFlag_ = true;
				this.friendSelect_ = -1;
				this.ThreadStart(0);
			}
			else if (this.type_ == 1)
			{
				this.ThreadStart(1);
			}
			this.SetSoftlabel();
			return true;
		}

		/// <summary>
		/// Places the fixed 240 by 240 layout. Draw first adds configData_[type_][2] when the game
		/// form is the bottom form, then centers the layout on larger screens.
		/// </summary>
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int x = this.x_;
			int num = this.y_;
			if (this.formMan_.GetForm(0) == MyFormBase.apdat_.frmGame_)
			{
				num += MatchForm.configData_[this.type_][2];
			}
			// If either side exceeds 240, both shifts apply. A 320 by 200 screen therefore gives x
			// += 40 and y += -20.
			if (this.view_.GetGameWidth() > 240 || this.view_.GetGameHeight() > 240)
			{
				x += (this.view_.GetGameWidth() - 240) / 2;
				num += (this.view_.GetGameHeight() - 240) / 2;
			}
			// Exceptions from _draw are swallowed. The finally block resets the origin to 0,0 in
			// every case, so later drawing starts from the screen origin.
			g.SetOrigin(x, num);
			try
			{
				this._draw(g);
			}
			catch (Exception)
			{
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}

		private void _draw(Graphics g)
		{
			// Drawn before any visibility check, so it appears even while the form is hidden or
			// covered.
			GameForm.DrawMakePoint(g, 4, 3);
			if (this.untilActiveHide_)
			{
				return;
			}
			// With another form on top, content is drawn only under three conditions. The top form
			// must be a SubForm with id 4. That SubForm must be a menu or share type_. Every form
			// between it and this one must also be a menu SubForm with id 4.
			if (!MyFormBase.apdat_.IsTopForm(this))
			{
				FormBase topForm = this.formMan_.GetTopForm();
				if (topForm.GetId() != 4)
				{
					return;
				}
				SubForm subForm = (SubForm)topForm;
				if (!subForm.IsMenu() && subForm.type_ != this.type_)
				{
					return;
				}
				// Starts one below the top form (index count - 2) and walks down until it reaches
				// this form. Any form in between that is not a menu hides the content.
				for (int i = this.formMan_.GetFormsNum() - 2; i >= 0; i--)
				{
					topForm = this.formMan_.GetForm(i);
					if (topForm == this)
					{
						break;
					}
					if (topForm.GetId() != 4 || !((SubForm)topForm).IsMenu())
					{
						return;
					}
				}
			}
			if (!this.Active())
			{
				return;
			}
			// While the thread is busy and nothing has been drawn yet, only the connect screen is
			// shown.
			if (this.threadState_ != 0 && !this.draw_)
			{
				ConnectForm.DrawConnect(g);
				return;
			}
			this.draw_ = true;
			if (this.type_ == 0)
			{
				// The title shows page_ + 1 out of 10; for example, page_ 0 reads 1/10.
				string text = LT("ﾌﾚﾝﾄﾞのお店情報");
				text = text + " " + (this.page_ + 1) + "/10";
				int originX = g.GetOriginX();
				int originY = g.GetOriginY();
				int gameHeight = (this.view_.GetGameHeight() - 240) / 2;
				MyFormBase.apdat_.DrawWindow(g, 234, 250, -10, text);
				// DrawWindow may move the origin, so the saved origin is restored afterwards.
				g.SetOrigin(originX, originY);
				string friendShopName = this.GetFriendShopName(this.page_);
				g.SetColor(60, 100, 200);
				// Slot whose head value is -2. A placeholder page is drawn, and the early return
				// below leaves out the shop and purchase controls.
				if (this.CheckFriendEmpty(this.page_))
				{
					MyFormBase.apdat_.DrawBox(g, 10, 27, 230, 209);
					int num = -6;
					g.SetClip(31f, (float)(54 + num), 177f, 78f);
					g.DrawImage(AppData.resBack_.img[25], 30f, (float)(54 + num));
					g.ClearClip();
					AppData.resCom_.DrawSeb(g, 58f, (float)(67 + num), 228, 0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("ﾌﾚﾝﾄﾞ募集中", 120f, (float)(72 + num), 2);
					int num2 = 13;
					int num3 = 80;
					int dst_j = 98 + num;
					// Six pieces drawn 13 px apart starting at x 80: 80, 93, 106, 119, 132 and
					// 145.
					AppData.resCom_.DrawSeb(g, (float)(num3 + num2 * 0), (float)dst_j, 233, 5);
					AppData.resCom_.DrawSeb(g, (float)(num3 + num2 * 1), (float)dst_j, 233, 6);
					AppData.resCom_.DrawSeb(g, (float)(num3 + num2 * 2), (float)dst_j, 233, 7);
					AppData.resCom_.DrawSeb(g, (float)(num3 + num2 * 3), (float)dst_j, 233, 8);
					AppData.resCom_.DrawSeb(g, (float)(num3 + num2 * 4), (float)dst_j, 233, 9);
					AppData.resCom_.DrawSeb(g, (float)(num3 + num2 * 5), (float)dst_j, 233, 10);
					g.DrawString("フレンドが増えると", 120f, 149f, 2);
					g.DrawString("ここに表示されるよ", 120f, 167f, 2);
					g.DrawString("ﾒﾆｭｰ｢その他｣→｢フレンド｣を開いてね", 120f, 215f, 2);
					// frame_ % 20 / 5 cycles through 0..3 every 20 frames and pushes the arrows
					// outward. At frame 13 the value is 2, which puts the left arrow at x 28 and
					// the right arrow at x 209.
					GameView.AddTouch(g, 1, 120 - MatchForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 3, 16);
					GameView.AddTouch(g, 1, 120 + MatchForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 2, 18);
					if (this.threadState_ != 0)
					{
						ConnectForm.DrawConnect(g);
					}
					return;
				}
				// Slot whose head value is -1. It uses the same layout with different images and
				// shows the friend's name at the top.
				if (this.CheckFriendNotRegist(this.page_))
				{
					MyFormBase.apdat_.DrawBox(g, 10, 27, 230, 209);
					int num4 = -6;
					g.SetClip(31f, (float)(54 + num4), 180f, 78f);
					AppData.resEvent_.DrawSeb(g, (float)((240 - AppData.resEvent_.img[1].GetWidth()) / 2), (float)(54 + num4), 1, 0);
					g.ClearClip();
					int num5 = 13;
					int num6 = 80;
					int dst_j2 = 98 + num4;
					AppData.resCom_.DrawSeb(g, (float)(num6 + num5 * 0), (float)dst_j2, 233, 5);
					AppData.resCom_.DrawSeb(g, (float)(num6 + num5 * 1), (float)dst_j2, 233, 6);
					AppData.resCom_.DrawSeb(g, (float)(num6 + num5 * 2), (float)dst_j2, 233, 7);
					AppData.resCom_.DrawSeb(g, (float)(num6 + num5 * 3), (float)dst_j2, 233, 8);
					AppData.resCom_.DrawSeb(g, (float)(num6 + num5 * 4), (float)dst_j2, 233, 9);
					AppData.resCom_.DrawSeb(g, (float)(num6 + num5 * 5), (float)dst_j2, 233, 10);
					g.SetClip(31f, (float)(54 + num4), 180f, 78f);
					AppData.resEvent_.DrawSeb(g, (float)((240 - AppData.resEvent_.img[0].GetWidth()) / 2), (float)(54 + num4), 0, 0);
					g.ClearClip();
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("フレンドがゲームを進めると", 120f, 149f, 2);
					g.DrawString("ここにレシピが表示されるよ", 120f, 167f, 2);
					AppData.resCom_.DrawSeb(g, 58f, (float)(67 + num4), 228, 0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("鋭意制作中", 120f, (float)(72 + num4), 2);
					g.DrawString(MyFormBase.LT("<0>さんのお店", this.GetFriendName(this.page_)), 120f, 10f, 2);
					GameView.AddTouch(g, 1, 120 - MatchForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 3, 16);
					GameView.AddTouch(g, 1, 120 + MatchForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 2, 18);
					if (this.threadState_ != 0)
					{
						ConnectForm.DrawConnect(g);
					}
					return;
				}
				g.SetColor(0, 0, 0);
				// Shop-only view. The tutorial talk form is pushed only once, because flag 156 is
				// set right after it.
				if (MatchForm.drawOnlyShop_)
				{
					if (!GameForm.flag_list[156])
					{
						this.Push(SubForm.MakeTalkForm("フレンドのお店が見れます。<br>棚とテーブルは、フレンドの殿堂ﾎﾟｲﾝﾄに連動して豪華になりますよ。\t我が店もどんどんｲﾝﾃﾘｱをﾘｯﾁにしたり殿堂ﾎﾟｲﾝﾄを貯めて…お店を自慢しちゃいましょう!!\t殿堂ﾎﾟｲﾝﾄはｹﾞｰﾑを進めると登場する｢<co=0066cc>殿堂ﾁｬﾚﾝｼﾞ</co>｣という所で獲得できるみたいですよ。"));
						GameForm.flag_list[156] = true;
					}
					this.DrawFriendInterior(g, this.page_);
				}
				else
				{
					MyFormBase.apdat_.DrawBox(g, 10, 27, 230, 209);
				}
				if (!MatchForm.drawOnlyShop_)
				{
					int originX2 = g.GetOriginX();
					int originY2 = g.GetOriginY();
					// The detail panel is drawn 2 px lower. The origin moves again for the
					// character block and once more for the buttons below it.
					g.SetOrigin(originX2, originY2 + 2);
					g.SetColor(255, 251, 239);
					g.FillRect(15f, 88f, 209f, 117f);
					if (this.scrollPageNow_ == 0)
					{
						this.DrawFriendSweetsParam(g, this.page_, this.scrollPageNow_);
					}
					else
					{
						this.DrawFriendSweetsParam(g, this.page_, this.scrollPageNow_);
					}
					if (this.scrollPageNow_ == 0)
					{
						this.DrawFriendSweets(g, this.page_, this.view_.GetGameHeight());
					}
					this.DrawFriendSweetsName(g, this.page_);
					g.SetOrigin(originX2 + 4, originY2 + 1);
					this.DrawFriendCharacter(g, this.page_);
					this.DrawFriendDendouPoint(g, this.page_);
					g.SetOrigin(originX2, originY2 - 1);
					// Two buttons, at x 23 and x 127. Ids 1507328 and 1507329 both mask to 1507328
					// in SetTouchValue, so either one writes friendSelect_.
					GameView.AddTouch(g, 3, 23, 213, 91, 18, 1507328, TouchOption.Create(256));
					GameView.AddTouch(g, 3, 127, 213, 91, 18, 1507329, TouchOption.Create(256));
					int friendSweetsPrice = this.GetFriendSweetsPrice(this.page_);
					// Fills the chosen button and draws the cursor beside it. With friendSelect_
					// at -1, neither button is marked.
					if (this.friendSelect_ == 0)
					{
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(23f, 213f, 91f, 18f);
						AppData.resCom_.seb[6].Draw(g, 116f, 223f, AppData.resCom_.img, -1);
					}
					else if (this.friendSelect_ == 1)
					{
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(127f, 213f, 91f, 18f);
						AppData.resCom_.seb[6].Draw(g, 219f, 223f, AppData.resCom_.img, -1);
					}
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("お店を見る", 172f, 216f, 2);
					int friendSweetsPrice2 = this.GetFriendSweetsPrice(this.page_);
					// Only the text color shows that medals fall short. The purchase path in
					// _update checks the medal count itself.
					if (MyFormBase.apdat_.GetMedal() < friendSweetsPrice2)
					{
						g.SetColor(AppData.COLOR_TEXT_GRAY);
					}
					// The leading full-width spaces leave room for the currency icon and price
					// drawn over them.
					g.DrawString("\u3000\u3000\u3000\u3000で購入", 66f, 216f, 2);
					// The non-Jp layout places the icon and the price 40 px further right.
					if (MyFormBase.Jp())
					{
						AppData.resCombo_.DrawSeb(g, 30f, 215f, 0);
						MyFormBase.apdat_.DrawNumImage(g, 93, friendSweetsPrice2, 58, 216, 2);
					}
					else
					{
						AppData.resCombo_.DrawSeb(g, 70f, 215f, 0);
						MyFormBase.apdat_.DrawNumImage(g, 93, friendSweetsPrice2, 98, 216, 2);
					}
					g.SetOrigin(originX2, originY2);
					int x2 = 222;
					int y_ = 89;
					int h = 118;
					int thumbW = 4;
					// Scroll bar at x 222 with two pages, showing scrollPageNow_.
					MyFormBase.apdat_.DrawVerticalScroll2(g, x2, y_, thumbW, h, this.scrollPageNow_, 2, 1);
				}
				else
				{
					// Shop-only view: a single full-screen touch area with id 1507329, which masks
					// to the friendSelect_ key.
					g.ClearClip();
					GameView.AddTouch(g, 2, 0, 0, this.view_.GetGameWidth(), this.view_.GetGameHeight(), 1507329);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("画面タッチで戻る", 120f, 215f, 2);
				}
				this.DrawFriendShopName(g, this.page_);
				GameView.AddTouch(g, 1, 120 - MatchForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 3, 16);
				GameView.AddTouch(g, 1, 120 + MatchForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 2, 18);
				// While a thread runs again after the first draw, the connect overlay is drawn on
				// top of the page.
				if (this.threadState_ != 0)
				{
					ConnectForm.DrawConnect(g);
					return;
				}
			}
			else
			{
				if (this.type_ != 1)
				{
					return;
				}
			}
		}

		public override bool Finish()
		{
			base.Finish();
			return true;
		}

		public override bool Resume()
		{
			base.Resume();
			return true;
		}

		/// <summary>
		/// Soft labels are refreshed after every update, so they follow changes in threadState_.
		/// </summary>
		public override bool Update()
		{
			base.Update();
			bool result = this._update();
			this.SetSoftlabel();
			return result;
		}

		private bool _update()
		{
			// Cleared on the first update, so _draw shows content from the next draw onward.
			this.untilActiveHide_ = false;
			// (x + 1) % int.MaxValue turns int.MaxValue - 1 into 0, so the counter never
			// overflows.
			this.frame_ = (this.frame_ + 1) % int.MaxValue;
			// While the thread runs, input is ignored. A finished state is handled once and then
			// reset to 0.
			if (this.threadState_ != 0)
			{
				if (this.threadState_ == 1)
				{
					return true;
				}
				if (this.threadState_ == 2)
				{
					this.threadState_ = 0;
					// A successful type 2 thread re-inits the game form and closes this form.
					if (this.threadType_ == 2)
					{
						MyFormBase.apdat_.frmGame_.Init();
						return this.Pop();
					}
				}
				else if (this.threadState_ == 3)
				{
					this.threadState_ = 0;
					if (Config.PRINT)
					{
						Log.Info(this.error_, null);
					}
					// The error dialog is pushed, and then Pop's result is returned for both form
					// types.
					this.Push(SubForm.MakeDialog(this.error_));
					if (this.type_ == 1)
					{
						return this.Pop();
					}
					if (this.type_ == 0)
					{
						return this.Pop();
					}
				}
			}
			this.loopCounter_ = (this.loopCounter_ + 1) % int.MaxValue;
			AppData.resCom_.seb[6].Frame();
			AppData.resCom_.seb[7].Frame();
			if (this.type_ == 0)
			{
				// dialog_ holds the confirmation pushed further below and is read on a later
				// update. Result 0 runs the purchase; any other result just drops the dialog.
				if (this.dialog_ != null)
				{
					int result = this.dialog_.result_;
					int friendSweetsPrice = this.GetFriendSweetsPrice(this.page_);
					if (result == 0)
					{
						// Box capacity is checked only here. The medal count is checked again when
						// the answer is handled.
						if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
						{
							this.Push(SubForm.MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
						}
						else if (MyFormBase.apdat_.GetMedal() < friendSweetsPrice)
						{
							this.Push(SubForm.MakeTalkForm("満足ﾒﾀﾞﾙが足りません…"));
						}
						else
						{
							// Medals are subtracted before the recipe is added.
							MyFormBase.apdat_.SubMedal(friendSweetsPrice);
							this.AddFriendRecipeToHaveRecipe(this.page_);
							this.Push(SubForm.MakeTalkForm("フレンドのオススメお菓子レシピを購入しました!!店内に並べてみましょう。"));
						}
						this.dialog_ = null;
					}
					else
					{
						this.dialog_ = null;
					}
				}
				// select_ wraps over 11 values; for example, 0 minus one step gives (0 - 1 + 11) %
				// 11 = 10.
				int num = this.USER_MAX + 1;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + num) % num;
				}
				else if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1 + num) % num;
				}
				// Changing the page resets friendSelect_, so the new page starts with no button
				// chosen.
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_--;
					this.friendSelect_ = -1;
				}
				else if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_++;
					this.friendSelect_ = -1;
				}
				// The page wraps around: -1 becomes 9 and 10 becomes 0.
				if (this.page_ < 0)
				{
					this.page_ = 9;
				}
				else if (this.page_ > 9)
				{
					this.page_ = 0;
				}
				if (this.canvas_.CheckKeyPulse(1048576))
				{
					if (this.friendSelect_ == 0)
					{
						int friendSweetsPrice2 = this.GetFriendSweetsPrice(this.page_);
						if (MyFormBase.apdat_.GetMedal() < friendSweetsPrice2)
						{
							// If medals fall short, a talk form is shown right away and no
							// confirmation dialog is opened.
							return this.Push(SubForm.MakeTalkForm("満足ﾒﾀﾞﾙが足りません…"));
						}
						string message = "このﾚｼﾋﾟを購入しますか？";
						// The two choices are separated by a tab. dialog_ is kept so that the
						// answer is handled on a later update.
						this.dialog_ = SubForm.MakeDialog(message, "はい\tいいえ");
						return this.Push(this.dialog_);
					}
					else if (this.friendSelect_ == 1)
					{
						// Each confirm while friendSelect_ is 1 flips the shop-only view.
						if (!MatchForm.drawOnlyShop_)
						{
							MatchForm.drawOnlyShop_ = true;
						}
						else
						{
							MatchForm.drawOnlyShop_ = false;
						}
					}
				}
				else if (MyFormBase.apdat_.IsPushSoftLabel(3))
				{
					// Leaving through soft label 3 resets the static flag, so the next instance
					// starts in the detail view.
					MatchForm.drawOnlyShop_ = false;
					return this.Pop();
				}
			}
			else if (this.type_ == 1 && MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
			return true;
		}

		/// <summary>
		/// Forwards to the shared DrawCommand, adding this form and loopCounter_ as the last two
		/// arguments.
		/// </summary>
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor)
		{
			return MyFormBase.apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, this.loopCounter_);
		}

		/// <summary>
		/// Keeps only the upper 16 bits of type, so 1507329 and 1507328 both read friendSelect_.
		/// Keys that match nothing are passed to the base with the masked value.
		/// </summary>
		public override int GetTouchValue(int type, int index)
		{
			type = (int)(type & -65536L);
			long num = (long)type;
			if (num <= 196608L)
			{
				if (num == 131072L)
				{
					return this.select_;
				}
				if (num == 196608L)
				{
					return this.command_;
				}
			}
			else
			{
				if (num == 262144L)
				{
					return this.scrollPageNow_;
				}
				if (num == 1507328L)
				{
					return this.friendSelect_;
				}
			}
			return base.GetTouchValue(type, index);
		}

		/// <summary>
		/// Uses the same upper-16-bit mask as GetTouchValue, so each touch id writes the same field
		/// the getter reads.
		/// </summary>
		public override void SetTouchValue(int type, int value)
		{
			type = (int)(type & -65536L);
			long num = (long)type;
			if (num != 131072L)
			{
				if (num != 196608L)
				{
					if (num != 262144L)
					{
						if (num != 1507328L)
						{
							base.SetTouchValue(type, value);
						}
						else
						{
							this.friendSelect_ = value;
						}
					}
					else
					{
						this.scrollPageNow_ = value;
					}
				}
				else
				{
					this.command_ = value;
				}
			}
			else
			{
				this.select_ = value;
			}
		}

		public override bool CheckMainWindow()
		{
			return false;
		}

		/// <summary>
		/// Both configData_ rows give labels 0 and 3. While the thread state is not idle, both
		/// slots use label 0. _update leaves the form when soft label 3 is pushed.
		/// </summary>
		public void SetSoftlabel()
		{
			int num = MatchForm.configData_[this.type_][0];
			int num2 = MatchForm.configData_[this.type_][1];
			if (this.threadState_ != 0)
			{
				num = (num2 = 0);
			}
			this.SetSoftLabel(AppData.softLabels_[num], AppData.softLabels_[num2], null, null);
		}

		/// <summary>
		/// The state is set to running before Start, so Update never sees idle between this call
		/// and the thread starting.
		/// </summary>
		public void ThreadStart(int type)
		{
			this.threadType_ = type;
			this.threadState_ = 1;
			this.error_ = null;
			this.th_ = new JThread(this);
			this.th_.Start();
		}

		public void Run()
		{
			try
            {
				BririlinService instance = BririlinService.GetInstance();
				// Logs in first when there is no session, so every later request in Run runs while
				// logged in.
				if (!instance.IsLogin())
				{
					instance.ConnectLogin(true, false);
				}
				// The player's record is uploaded before any download when uploadFlag_ is set, and
				// the flag is cleared only after ConnectGameData returns without throwing.
				if (this.uploadFlag_)
				{
					// v joins save ints 1, 2 and 3 with commas. s1 then appends secureMoney_ after
					// one more comma.
					string v = MyFormBase.apdat_.save_.ints[1] + "," + MyFormBase.apdat_.save_.ints[2] + "," + MyFormBase.apdat_.save_.ints[3];
					GameDataRecord gameDataRecord = new GameDataRecord(0, true);
					gameDataRecord.Add("v0", (long)MyFormBase.apdat_.save_.ints[1]);
					gameDataRecord.Add("s0", MyFormBase.apdat_.save_.strs[0]);
					gameDataRecord.Add("s1", v + "," + MyFormBase.apdat_.secureMoney_);
					// d1 is positional: three shorts for head, upper and lower, the dendou point
					// as an int, the serialized sweets, then eight interior bytes in this order.
					// Changing the write order changes the layout of the stored bytes.
					ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
					StreamUtil.WriteShort(byteArrayOutputStream, (short)GameForm.myself_head);
					StreamUtil.WriteShort(byteArrayOutputStream, (short)GameForm.myself_upper);
					StreamUtil.WriteShort(byteArrayOutputStream, (short)GameForm.myself_lower);
					StreamUtil.WriteInt(byteArrayOutputStream, GameForm.myselfDendouPoint);
					GameForm.myselfSweets.Serialize(byteArrayOutputStream);
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorGenkan());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorHashira());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorHisashi());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorInnerShop());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorKadan());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorShutter());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorTable());
					StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)MyFormBase.apdat_.GetInteriorYane());
					gameDataRecord.Add("d1", byteArrayOutputStream.ToByteArray());
					byteArrayOutputStream.Close();
					gameDataRecord.Add("is_alive", 1L);
					instance.ConnectGameData(gameDataRecord);
					MatchForm.upload_ = null;
					this.uploadFlag_ = false;
				}
				if (this.threadType_ == 0)
				{
					this.friendData_ = FriendData.GetInstance();
					int[] array = new int[10];
					int i;
					for (i = 0; i < 10; i++)
					{
						array[i] = -1;
					}
					// One request per friend, each asking for s0, d1 and the user name. The list
					// can hold more than ten friends.
					GameDataRecord[] array2 = new GameDataRecord[this.friendData_.friendList_.Size()];
					for (int j = 0; j < this.friendData_.friendList_.Size(); j++)
					{
						int num = JInteger.ParseInt(((Friend)this.friendData_.friendList_.ElementAt(j)).friendId_.Get());
						GameDataRecord gameDataRecord2 = new GameDataRecord(num, 0, true);
						gameDataRecord2.Add("s0");
						gameDataRecord2.Add("d1");
						gameDataRecord2.Add("t_user.name");
						array2[j] = gameDataRecord2;
						// Puts the id in the first free entry. Once ten ids are placed, later ids
						// are not recorded here.
						for (int k = 0; k < 10; k++)
						{
							if (array[k] == -1)
							{
								array[k] = num;
								break;
							}
						}
					}
					// All requests are sent in one batch, and the returned array replaces the
					// request array.
					array2 = instance.ConnectGameData(array2);
					// Friend data is reset before SetAllFriendCustomer fills it again, and the
					// page map is rebuilt last from the collected ids.
					MyFormBase.apdat_.InitFriendData();
					MyFormBase.apdat_.SetAllFriendCustomer(array2);
					this.SetTempFriendArray(array);
				}
				else
				{
					string str;
					string cond;
					GameDataRecord[][] array3;
					if (this.threadType_ == 1)
					{
						str = "friendid, number, v0, t_user.name, s0";
						cond = "pid=" + Config.PID + ", ban=0, is_alive=1";
						// Requests TOPRANK_MAX rows ranked by v0, with the filter text built from
						// Config.PID. The rows that come back are copied into rankList_ one row at
						// a time.
						array3 = instance.ConnectGameDataRanking(instance.GetFriendId(), str, cond, "v0", JString.ValueOf(this.TOPRANK_MAX), true, null);
						for (int l = 0; l < array3.Length; l++)
						{
							this.rankList_[l] = new UserRecord[array3[l].Length];
							for (int m = 0; m < this.rankList_[l].Length; m++)
							{
								GameDataRecord gameDataRecord3 = array3[l][m];
								UserRecord userRecord = this.rankList_[l][m] = new UserRecord();
								userRecord.friendId_ = gameDataRecord3.GetFriendId();
								userRecord.number_ = gameDataRecord3.GetNumber();
								userRecord.visitor_ = (int)gameDataRecord3.GetValue("v0");
								userRecord.name_ = gameDataRecord3.GetString("t_user.name");
								userRecord.innName_ = gameDataRecord3.GetString("s0");
								userRecord.rank_ = (int)gameDataRecord3.GetValue("_rank");
								// A missing name is shown as --.
								if (userRecord.name_ == null)
								{
									userRecord.name_ = "--";
								}
							}
						}
					}
					else if (this.threadType_ == 2)
					{
						// Loops over at most ten friends and stops early when the list is shorter.
						this.friendData_ = FriendData.GetInstance();
						for (int n = 0; n < 10; n++)
						{
							if (n >= this.friendData_.friendList_.Size())
							{
								break;
							}
							// tempInterior_ is reset to -1 before each friend's request.
							for (int num2 = 0; num2 < this.tempInterior_.Length; num2++)
							{
								this.tempInterior_[num2] = -1;
							}
							int num3 = JInteger.ParseInt(((Friend)this.friendData_.friendList_.ElementAt(n)).friendId_.Get());
							GameDataRecord gameDataRecord4 = new GameDataRecord(num3, this.dlUser_.number_, true);
							gameDataRecord4.Add("v1", "v1+1");
							gameDataRecord4.Add("d1");
							gameDataRecord4.Add("v1");
							gameDataRecord4 = instance.ConnectGameData(gameDataRecord4);
						}
					}
				}
				// Success is reached only when no step above throws.
				this.threadState_ = 2;
			}
			catch (Exception ex)
			{
				Log.Info(ex);
				this.error_ = bririlin.unity.io.Http.PopErrorText();
				this.threadState_ = 3;
				this.th_ = null;
			}
			finally
			{
				this.th_ = null;
			}
		}

		/// <summary>
		/// Draws one of three parameter pages for a sweets at (x, y). The origin is set absolutely
		/// rather than added to the caller's, and it is restored at the end.
		/// </summary>
		public void DrawParamData(Graphics g, Sweets tempSweets, int x, int y, int page)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			g.SetOrigin(x, y);
			if (page == 0)
			{
				// Page 0 is drawn 13 px higher than the other pages.
				g.SetOrigin(x, y - 13);
				g.SetColor(255, 235, 219);
				g.FillRect(119f, 94f, 99f, 68f);
				g.SetColor(250, 232, 212);
				g.DrawRect2(119f, 94f, 99f, 68f);
				g.SetColor(254, 249, 237);
				g.DrawRect(120f, 95f, 96f, 65f);
				int num = 101;
				int num2 = 122;
				int num3 = 143;
				AppData.resEffect_.DrawSeb(g, 121f, (float)num, 4, 0);
				AppData.resEffect_.DrawSeb(g, 121f, (float)num2, 4, 1);
				AppData.resEffect_.DrawSeb(g, 121f, (float)num3, 4, 2);
				AppData.GetInstance().DrawHasen(g, 122, 86, 93, 1);
				AppData.GetInstance().DrawHasen(g, 122, 191, 93, 1);
				AppData.resCom_.DrawSeb(g, 136f, (float)num, 73, 0);
				AppData.resCom_.DrawSeb(g, 136f, (float)num2, 73, 1);
				AppData.resCom_.DrawSeb(g, 136f, (float)num3, 73, 2);
				// Each stat is scaled by GetProductMag and then by its own strengthening factor,
				// truncated to int after each step. For example, 100 with factors 1.5 and 1.2
				// gives 150 and then 180.
				int num4 = tempSweets.finalAppearance_;
				int num5 = tempSweets.finalTaste_;
				int num6 = tempSweets.finalFlavor_;
				num4 = (int)((float)num4 * GameForm.GetProductMag());
				num5 = (int)((float)num5 * GameForm.GetProductMag());
				num6 = (int)((float)num6 * GameForm.GetProductMag());
				num4 = (int)((float)num4 * tempSweets.GetKyoukaMagVolume());
				num5 = (int)((float)num5 * tempSweets.GetKyoukaMagTaste());
				num6 = (int)((float)num6 * tempSweets.GetKyoukaMagFlavor());
				bool flag = false;
				bool flag2 = false;
				bool flag3 = false;
				// A stat at or above the limit is set to the limit, and its flag is raised for the
				// blinking mark below.
				if (num4 >= MyFormBase.apdat_.GetParamLimit())
				{
					num4 = MyFormBase.apdat_.GetParamLimit();
					flag = true;
				}
				if (num5 >= MyFormBase.apdat_.GetParamLimit())
				{
					num5 = MyFormBase.apdat_.GetParamLimit();
					flag2 = true;
				}
				if (num6 >= MyFormBase.apdat_.GetParamLimit())
				{
					num6 = MyFormBase.apdat_.GetParamLimit();
					flag3 = true;
				}
				// Grade icons shift 2 px left when any stat reaches 1000, and 10 px more at 10000.
				// Stats of 500, 12000 and 30 therefore put all three icons at x 163.
				int num7 = 0;
				if (num4 >= 1000 || num5 >= 1000 || num6 >= 1000)
				{
					num7 = -2;
				}
				int num8 = 0;
				if (num4 >= 10000 || num5 >= 10000 || num6 >= 10000)
				{
					num8 = -10;
				}
				AppData.GetInstance().DrawNumImage(g, 58, (long)num4, 215, num, 4);
				AppData.resCom_.DrawSeb(g, (float)(175 + num7 + num8), (float)num, 100, MakingForm.CheckGrade(num4));
				AppData.GetInstance().DrawNumImage(g, 58, (long)num5, 215, num2, 4);
				AppData.resCom_.DrawSeb(g, (float)(175 + num7 + num8), (float)num2, 100, MakingForm.CheckGrade(num5));
				AppData.GetInstance().DrawNumImage(g, 58, (long)num6, 215, num3, 4);
				AppData.resCom_.DrawSeb(g, (float)(175 + num7 + num8), (float)num3, 100, MakingForm.CheckGrade(num6));
				// frame_ / 12 % 2 is 0 for 12 frames and 1 for the next 12, so the cap marks
				// blink.
				if (this.frame_ / 12 % 2 == 0)
				{
					if (flag)
					{
						AppData.resCom_.DrawSeb(g, 188f, (float)num, 368);
					}
					if (flag2)
					{
						AppData.resCom_.DrawSeb(g, 188f, (float)num2, 368);
					}
					if (flag3)
					{
						AppData.resCom_.DrawSeb(g, 188f, (float)num3, 368);
					}
				}
				int num9 = 3;
				int v_num = 0 * num9;
				AppData.resCom_.DrawSeb(g, 127f, (float)(168 + v_num), 127);
				// The six demographic pop values are summed, and the total is graded as one value.
				int num10 = 0;
				num10 += tempSweets.popChild_man_;
				num10 += tempSweets.popChild_woman_;
				num10 += tempSweets.popYoung_man_;
				num10 += tempSweets.popYoung_woman_;
				num10 += tempSweets.popElder_man_;
				num10 += tempSweets.popElder_woman_;
				AppData.resCom_.DrawSeb(g, 198f, (float)(171 + v_num), 100, MakingForm.CheckSamplingPopGrade(num10));
			}
			else
			{
				if (page == 1)
				{
					AppData.GetInstance().DrawHasen(g, 25, 73, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 94, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 115, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 136, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 157, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 178, 190, 1);
					int num11 = 78;
					int num12 = 99;
					int num13 = 120;
					int num14 = 141;
					int num15 = 162;
					int num16 = 123;
					int num17 = 214;
					g.SetColor(255, 210, 174);
					g.DrawString("食材費", (float)num16, (float)(num11 + 1));
					g.DrawString("食感", (float)num16, (float)(num12 + 1));
					g.DrawString("甘さ", (float)num16, (float)(num13 + 1));
					g.DrawString("ｶﾛﾘｰ", (float)num16, (float)(num14 + 1));
					g.DrawString("ﾃｰﾏ色", (float)num16, (float)(num15 + 1));
					g.SetColor(123, 51, 0);
					g.DrawString("食材費", (float)num16, (float)num11);
					g.DrawString("食感", (float)num16, (float)num12);
					g.DrawString("甘さ", (float)num16, (float)num13);
					g.DrawString("ｶﾛﾘｰ", (float)num16, (float)num14);
					g.DrawString("ﾃｰﾏ色", (float)num16, (float)num15);
					g.SetColor(0, 0, 0);
					g.DrawString(AppData.CommaSeparate((long)tempSweets.foodCost_) + MyFormBase.apdat_.GetCurrncy(), (float)num17, (float)num11, 4);
					// Calories are drawn in red when calory_over is set, and the color goes back
					// to black right after.
					if (tempSweets.calory_over)
					{
						g.SetColor(255, 0, 0);
					}
					g.DrawString(tempSweets.calory_ + "kcal", (float)num17, (float)num14, 4);
					g.SetColor(0, 0, 0);
					tempSweets.DrawImageColorSample(g, num17 - 16, num15 - 2);
					int num18 = 215;
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					g.DrawString(Sweets.GetTexInfo(tempSweets.tex_), (float)num18, (float)num12, 4);
					Sweets.DrawTexIcon(g, tempSweets.tex_, num18 - 60, num12);
					g.DrawString(Sweets.GetSweetInfo(tempSweets.sweet_), (float)num18, (float)num13, 4);
					Sweets.DrawSweetIcon(g, tempSweets.sweet_, num18 - 60, num13);
					SubForm.DrawOkashiPop(g, tempSweets, -11);
				}
				// Twelve monthly trend gauges in two columns of six: months 1 to 6 at x 45 and
				// months 7 to 12 at x 141, in rows 18 px apart starting at y 75.
				if (page == 2)
				{
					int monthTrendBoost_ = tempSweets.GetMonthTrendBoost_1();
					int monthTrendBoost_2 = tempSweets.GetMonthTrendBoost_2();
					int monthTrendBoost_3 = tempSweets.GetMonthTrendBoost_3();
					int monthTrendBoost_4 = tempSweets.GetMonthTrendBoost_4();
					int monthTrendBoost_5 = tempSweets.GetMonthTrendBoost_5();
					int monthTrendBoost_6 = tempSweets.GetMonthTrendBoost_6();
					int monthTrendBoost_7 = tempSweets.GetMonthTrendBoost_7();
					int monthTrendBoost_8 = tempSweets.GetMonthTrendBoost_8();
					int monthTrendBoost_9 = tempSweets.GetMonthTrendBoost_9();
					int monthTrendBoost_10 = tempSweets.GetMonthTrendBoost_10();
					int monthTrendBoost_11 = tempSweets.GetMonthTrendBoost_11();
					int monthTrendBoost_12 = tempSweets.GetMonthTrendBoost_12();
					int num19 = 75;
					int num20 = 93;
					int num21 = 111;
					int num22 = 129;
					int num23 = 147;
					int num24 = 165;
					int num25 = 45;
					int num26 = 141;
					int num27 = 32;
					int num28 = 1;
					int num29 = -16;
					int num30 = 15;
					int num31 = 81;
					int num32 = 12;
					int num33 = 0;
					AppData.GetInstance().DrawNumImage(g, 40, 1L, num25 + 10, num19, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 2L, num25 + 10, num20, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 3L, num25 + 10, num21, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 4L, num25 + 10, num22, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 5L, num25 + 10, num23, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 6L, num25 + 10, num24, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 7L, num26 + 10, num19, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 8L, num26 + 10, num20, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 9L, num26 + 10, num21, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 10L, num26 + 10, num22, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 11L, num26 + 10, num23, 4);
					AppData.GetInstance().DrawNumImage(g, 40, 12L, num26 + 10, num24, 4);
					AppData.resCom_.DrawSeb(g, (float)(num25 + num32), (float)(num19 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num25 + num32), (float)(num20 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num25 + num32), (float)(num21 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num25 + num32), (float)(num22 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num25 + num32), (float)(num23 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num25 + num32), (float)(num24 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num26 + num32), (float)(num19 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num26 + num32), (float)(num20 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num26 + num32), (float)(num21 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num26 + num32), (float)(num22 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num26 + num32), (float)(num23 + num33), 40, 11);
					AppData.resCom_.DrawSeb(g, (float)(num26 + num32), (float)(num24 + num33), 40, 11);
					g.SetColor(198, 224, 232);
					g.DrawLine(num25 + num29, num19 + num30, num25 + num29 + num31, num19 + num30, 1f);
					g.DrawLine(num25 + num29, num20 + num30, num25 + num29 + num31, num20 + num30, 1f);
					g.DrawLine(num25 + num29, num21 + num30, num25 + num29 + num31, num21 + num30, 1f);
					g.DrawLine(num25 + num29, num22 + num30, num25 + num29 + num31, num22 + num30, 1f);
					g.DrawLine(num25 + num29, num23 + num30, num25 + num29 + num31, num23 + num30, 1f);
					g.DrawLine(num25 + num29, num24 + num30, num25 + num29 + num31, num24 + num30, 1f);
					g.DrawLine(num26 + num29, num19 + num30, num26 + num29 + num31, num19 + num30, 1f);
					g.DrawLine(num26 + num29, num20 + num30, num26 + num29 + num31, num20 + num30, 1f);
					g.DrawLine(num26 + num29, num21 + num30, num26 + num29 + num31, num21 + num30, 1f);
					g.DrawLine(num26 + num29, num22 + num30, num26 + num29 + num31, num22 + num30, 1f);
					g.DrawLine(num26 + num29, num23 + num30, num26 + num29 + num31, num23 + num30, 1f);
					g.DrawLine(num26 + num29, num24 + num30, num26 + num29 + num31, num24 + num30, 1f);
					GameForm.DrawTrendGauge2(g, num25 + num27, num19 + num28, monthTrendBoost_);
					GameForm.DrawTrendGauge2(g, num25 + num27, num20 + num28, monthTrendBoost_2);
					GameForm.DrawTrendGauge2(g, num25 + num27, num21 + num28, monthTrendBoost_3);
					GameForm.DrawTrendGauge2(g, num25 + num27, num22 + num28, monthTrendBoost_4);
					GameForm.DrawTrendGauge2(g, num25 + num27, num23 + num28, monthTrendBoost_5);
					GameForm.DrawTrendGauge2(g, num25 + num27, num24 + num28, monthTrendBoost_6);
					GameForm.DrawTrendGauge2(g, num26 + num27, num19 + num28, monthTrendBoost_7);
					GameForm.DrawTrendGauge2(g, num26 + num27, num20 + num28, monthTrendBoost_8);
					GameForm.DrawTrendGauge2(g, num26 + num27, num21 + num28, monthTrendBoost_9);
					GameForm.DrawTrendGauge2(g, num26 + num27, num22 + num28, monthTrendBoost_10);
					GameForm.DrawTrendGauge2(g, num26 + num27, num23 + num28, monthTrendBoost_11);
					GameForm.DrawTrendGauge2(g, num26 + num27, num24 + num28, monthTrendBoost_12);
				}
			}
			g.SetOrigin(originX, originY);
		}

		/// <summary>
		/// Returns friendId mod 7 as a value from 0 to 6; for example, 23 gives 2. A negative id
		/// leaves a negative remainder, which matches no case, so the result is 0.
		/// </summary>
		public int GetFriendSaleWeek(int friendId)
		{
			int result = 0;
			switch (friendId % 7)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 1;
				break;
			case 2:
				result = 2;
				break;
			case 3:
				result = 3;
				break;
			case 4:
				result = 4;
				break;
			case 5:
				result = 5;
				break;
			case 6:
				result = 6;
				break;
			}
			return result;
		}

		/// <summary>
		/// humans_ entries 75 through 84 hold the ten friend slots. Returns true if any of them
		/// carries this friendId.
		/// </summary>
		public static bool CheckNowExistFriendList(int friendId)
		{
			bool result = false;
			for (int i = 75; i < 85; i++)
			{
				if (((Human)GameForm.humans_.ElementAt(i)).friendId_ == friendId)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		public void CheckAndEraseHuman()
		{
		}

		/// <summary>
		/// Picks the slot's sweets and draws the given page at y 34 plus half the extra screen
		/// height. A slot outside 0..9 draws nothing.
		/// </summary>
		public void DrawFriendSweetsParam(Graphics g, int id, int page)
		{
			int x = 0;
			int num = (this.view_.GetGameHeight() - 240) / 2;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				this.DrawParamData(g, GameForm.friendSweets_1, x, 34 + num, page);
				return;
			case 1:
				this.DrawParamData(g, GameForm.friendSweets_2, x, 34 + num, page);
				return;
			case 2:
				this.DrawParamData(g, GameForm.friendSweets_3, x, 34 + num, page);
				return;
			case 3:
				this.DrawParamData(g, GameForm.friendSweets_4, x, 34 + num, page);
				return;
			case 4:
				this.DrawParamData(g, GameForm.friendSweets_5, x, 34 + num, page);
				return;
			case 5:
				this.DrawParamData(g, GameForm.friendSweets_6, x, 34 + num, page);
				return;
			case 6:
				this.DrawParamData(g, GameForm.friendSweets_7, x, 34 + num, page);
				return;
			case 7:
				this.DrawParamData(g, GameForm.friendSweets_8, x, 34 + num, page);
				return;
			case 8:
				this.DrawParamData(g, GameForm.friendSweets_9, x, 34 + num, page);
				return;
			case 9:
				this.DrawParamData(g, GameForm.friendSweets_10, x, 34 + num, page);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Shows the stats of the slot's Human (humans_ 75 + slot) and the image of its Character
		/// (charas_ 75 + slot). For a slot outside 0..9, tempFriendH keeps its previous value and
		/// no character is drawn.
		/// </summary>
		public void DrawFriendCharacter(Graphics g, int id)
		{
			int num = 50;
			int num2 = 51;
			g.SetColor(255, 251, 239);
			g.FillRect(19f, 28f, 198f, 41f);
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(75);
				break;
			case 1:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(76);
				break;
			case 2:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(77);
				break;
			case 3:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(78);
				break;
			case 4:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(79);
				break;
			case 5:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(80);
				break;
			case 6:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(81);
				break;
			case 7:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(82);
				break;
			case 8:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(83);
				break;
			case 9:
				this.tempFriendH = (Human)GameForm.humans_.ElementAt(84);
				break;
			}
			int num3 = -58;
			int num4 = -3;
			SubForm.DrawParamWaku(g, 102 + num4, 88 + num3);
			SubForm.DrawParamWaku(g, 102 + num4, 106 + num3);
			AppData.GetInstance().DrawNumImage(g, 58, (long)this.tempFriendH.money_lv_, 167 + num4, 111 + num3, 2);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("所持金", (float)(126 + num4), (float)(92 + num3), 2);
			g.DrawString("満足Lv.", (float)(126 + num4), (float)(110 + num3), 2);
			// Money is the level boost times defaultMoney_, truncated, plus 200 for each level
			// above 1; level 3 adds 400. AppData.RoundNum's result is then added, and the total is
			// capped at 9,999,999.
			int num5 = (int)(this.tempFriendH.GetLevelMoneyBoost() * (float)this.tempFriendH.defaultMoney_);
			num5 += this.tempFriendH.money_lv_ * 200 - 200;
			num5 += AppData.RoundNum(num5);
			if (num5 > 9999999)
			{
				num5 = 9999999;
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(num5 + MyFormBase.apdat_.GetCurrncy(), (float)(209 + num4), (float)(92 + num3), 4);
			// Maps satisfaction_ to a bar of 0 to 26 px. The * 1000 / 1000 step leaves the value
			// unchanged, then * 26 / 1000 scales it; 500 gives 13. The result is clamped to 0..26.
			int num6 = this.tempFriendH.satisfaction_ * 1000 / 1000 * 26 / 1000;
			if (num6 > 26)
			{
				num6 = 26;
			}
			if (num6 < 0)
			{
				num6 = 0;
			}
			int num7 = 30;
			int num8 = 6;
			int num9 = 180;
			int num10 = 108 + num3 + 5;
			g.SetColor(218, 196, 211);
			g.FillRect((float)(num9 - 1 + num4), (float)(num10 - 1), (float)num7, (float)num8);
			g.SetColor(86, 0, 8);
			g.FillRect((float)(num9 + num4), (float)num10, (float)(num7 - 2), (float)(num8 - 2));
			g.SetColor(255, 190, 75);
			g.FillRect((float)(num9 + 1 + num4), (float)(num10 + 1), (float)num6, 1f);
			g.SetColor(255, 73, 48);
			g.FillRect((float)(num9 + 1 + num4), (float)(num10 + 2), (float)num6, 1f);
			// Frame box origin: 50 - 25 = 25 and 51 - 25 = 26, widened by 4 px on each side.
			int num11 = num - 15 - 10;
			int num12 = num2 + 35 - 60;
			int num13 = 61;
			int num14 = 37;
			int num15 = 8;
			g.SetColor(218, 171, 97);
			g.FillRect((float)(num11 - num15 / 2), (float)(num12 + 3), (float)(num13 + 2 + num15), (float)(num14 + 2));
			g.SetClip((float)(num11 + 1 - num15 / 2), (float)(num12 + 1 + 3), (float)(num13 + num15), (float)num14);
			g.DrawImage(AppData.resBack_.img[25], (float)(num11 - 15), (float)(num12 - 28));
			g.ClearClip();
			g.SetColor(189, 101, 49);
			g.DrawRect(num11 - num15 / 2, num12 + 3, num13 + 2 + num15 - 1, num14 + 2 - 1);
			int num16 = 6;
			int num17 = 13;
			// The character is drawn at (56, 64).
			num += num16;
			num2 += num17;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				((Character)GameForm.charas_.ElementAt(75)).Draw(g, num, num2);
				break;
			case 1:
				((Character)GameForm.charas_.ElementAt(76)).Draw(g, num, num2);
				break;
			case 2:
				((Character)GameForm.charas_.ElementAt(77)).Draw(g, num, num2);
				break;
			case 3:
				((Character)GameForm.charas_.ElementAt(78)).Draw(g, num, num2);
				break;
			case 4:
				((Character)GameForm.charas_.ElementAt(79)).Draw(g, num, num2);
				break;
			case 5:
				((Character)GameForm.charas_.ElementAt(80)).Draw(g, num, num2);
				break;
			case 6:
				((Character)GameForm.charas_.ElementAt(81)).Draw(g, num, num2);
				break;
			case 7:
				((Character)GameForm.charas_.ElementAt(82)).Draw(g, num, num2);
				break;
			case 8:
				((Character)GameForm.charas_.ElementAt(83)).Draw(g, num, num2);
				break;
			case 9:
				((Character)GameForm.charas_.ElementAt(84)).Draw(g, num, num2);
				break;
			}
			// Four icons in a 2 by 2 grid. Icon k uses frame 1 when the present count is at least
			// k + 1, so a count of 2 lights the two icons at x 25.
			int giveNowWeek = this.tempFriendH.GetGivePresentAmount();
			for (int k = 0; k < 4; k++)
			{
				int x2 = 0;
				int y_ = 0;
				if (k == 0)
				{
					x2 = 25;
					y_ = 32;
				}
				else if (k == 1)
				{
					x2 = 25;
					y_ = 49;
				}
				else if (k == 2)
				{
					x2 = 71;
					y_ = 32;
				}
				else if (k == 3)
				{
					x2 = 71;
					y_ = 49;
				}
				int n = 0;
				if (giveNowWeek >= k + 1)
				{
					n = 1;
				}
				AppData.resCom_.DrawSeb(g, (float)x2, (float)y_, 181, n);
			}
		}

		/// <summary>
		/// Passes the slot's sweets, interior data, screen height and dendou point to GameForm's
		/// shop drawer. A slot outside 0..9 draws nothing.
		/// </summary>
		public void DrawFriendInterior(Graphics g, int id)
		{
			int x = 50;
			int num = 60;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend1_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_1);
				return;
			case 1:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend2_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_2);
				return;
			case 2:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend3_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_3);
				return;
			case 3:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend4_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_4);
				return;
			case 4:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend5_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_5);
				return;
			case 5:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend6_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_6);
				return;
			case 6:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend7_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_7);
				return;
			case 7:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend8_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_8);
				return;
			case 8:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend9_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_9);
				return;
			case 9:
				GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend10_interior, this.view_.GetGameHeight(), GameForm.friendDendouPoint_10);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// The name stays empty for a slot outside 0..9, so only the label backdrop is drawn.
		/// </summary>
		public void DrawFriendSweetsName(Graphics g, int id)
		{
			int x = 50;
			int num = 72;
			string s = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				s = GameForm.friendSweets_1.name_;
				break;
			case 1:
				s = GameForm.friendSweets_2.name_;
				break;
			case 2:
				s = GameForm.friendSweets_3.name_;
				break;
			case 3:
				s = GameForm.friendSweets_4.name_;
				break;
			case 4:
				s = GameForm.friendSweets_5.name_;
				break;
			case 5:
				s = GameForm.friendSweets_6.name_;
				break;
			case 6:
				s = GameForm.friendSweets_7.name_;
				break;
			case 7:
				s = GameForm.friendSweets_8.name_;
				break;
			case 8:
				s = GameForm.friendSweets_9.name_;
				break;
			case 9:
				s = GameForm.friendSweets_10.name_;
				break;
			}
			AppData.resCom_.DrawSeb(g, 0f, (float)(num - 3), 383);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(s, 120f, (float)num, 2);
		}

		/// <summary>
		/// Stores the pick in tSweets and returns it. A slot outside 0..9 returns whatever tSweets
		/// already held.
		/// </summary>
		public Sweets GetFriendSweets(int id)
		{
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				this.tSweets = GameForm.friendSweets_1;
				break;
			case 1:
				this.tSweets = GameForm.friendSweets_2;
				break;
			case 2:
				this.tSweets = GameForm.friendSweets_3;
				break;
			case 3:
				this.tSweets = GameForm.friendSweets_4;
				break;
			case 4:
				this.tSweets = GameForm.friendSweets_5;
				break;
			case 5:
				this.tSweets = GameForm.friendSweets_6;
				break;
			case 6:
				this.tSweets = GameForm.friendSweets_7;
				break;
			case 7:
				this.tSweets = GameForm.friendSweets_8;
				break;
			case 8:
				this.tSweets = GameForm.friendSweets_9;
				break;
			case 9:
				this.tSweets = GameForm.friendSweets_10;
				break;
			}
			return this.tSweets;
		}

		/// <summary>
		/// Returns an empty string for a slot outside 0..9.
		/// </summary>
		private string GetFriendName(int id)
		{
			string result = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				result = GameForm.friend1_name;
				break;
			case 1:
				result = GameForm.friend2_name;
				break;
			case 2:
				result = GameForm.friend3_name;
				break;
			case 3:
				result = GameForm.friend4_name;
				break;
			case 4:
				result = GameForm.friend5_name;
				break;
			case 5:
				result = GameForm.friend6_name;
				break;
			case 6:
				result = GameForm.friend7_name;
				break;
			case 7:
				result = GameForm.friend8_name;
				break;
			case 8:
				result = GameForm.friend9_name;
				break;
			case 9:
				result = GameForm.friend10_name;
				break;
			}
			return result;
		}

		/// <summary>
		/// Draws the friend's name centered at x 60 and the shop name centered at x 180 on the
		/// title row.
		/// </summary>
		private void DrawFriendShopName(Graphics g, int id)
		{
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			string text = string.Empty;
			string text2 = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				text = GameForm.friend1_name;
				text2 = GameForm.friend1_shopName;
				break;
			case 1:
				text = GameForm.friend2_name;
				text2 = GameForm.friend2_shopName;
				break;
			case 2:
				text = GameForm.friend3_name;
				text2 = GameForm.friend3_shopName;
				break;
			case 3:
				text = GameForm.friend4_name;
				text2 = GameForm.friend4_shopName;
				break;
			case 4:
				text = GameForm.friend5_name;
				text2 = GameForm.friend5_shopName;
				break;
			case 5:
				text = GameForm.friend6_name;
				text2 = GameForm.friend6_shopName;
				break;
			case 6:
				text = GameForm.friend7_name;
				text2 = GameForm.friend7_shopName;
				break;
			case 7:
				text = GameForm.friend8_name;
				text2 = GameForm.friend8_shopName;
				break;
			case 8:
				text = GameForm.friend9_name;
				text2 = GameForm.friend9_shopName;
				break;
			case 9:
				text = GameForm.friend10_name;
				text2 = GameForm.friend10_shopName;
				break;
			}
			g.DrawString(text, 60f, 9f, 2);
			g.DrawString(text2, 180f, 9f, 2);
		}

		/// <summary>
		/// Draws the slot's sweets with its backdrop, price tag, order badge and frame. The
		/// backdrop and frame use an absolute origin of (0, num - 15), where num is 41 plus half
		/// the extra screen height.
		/// </summary>
		public void DrawFriendSweets(Graphics g, int id, int gameHeight)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			int x = 0;
			int num = (gameHeight - 240) / 2;
			x += 5;
			num += 41;
			g.SetOrigin(0, num - 15);
			// The clip set here stays on while the sweets image is drawn and is cleared only after
			// it.
			g.SetClip(x + 12, 79f, 97f, 113f);
			AppData.resCom_.DrawSeb(g, (float)(x + 9 - 8), 79f, 72, 1);
			AppData.resCom_.DrawSeb(g, (float)(x + 10 + 6 + 8), 79f, 72, 1);
			g.SetOrigin(originX, originY);
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				GameForm.friendSweets_1.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_1;
				break;
			case 1:
				GameForm.friendSweets_2.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_2;
				break;
			case 2:
				GameForm.friendSweets_3.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_3;
				break;
			case 3:
				GameForm.friendSweets_4.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_4;
				break;
			case 4:
				GameForm.friendSweets_5.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_5;
				break;
			case 5:
				GameForm.friendSweets_6.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_6;
				break;
			case 6:
				GameForm.friendSweets_7.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_7;
				break;
			case 7:
				GameForm.friendSweets_8.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_8;
				break;
			case 8:
				GameForm.friendSweets_9.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_9;
				break;
			case 9:
				GameForm.friendSweets_10.Draw(g, x, num);
				this.tempFriendSweets = GameForm.friendSweets_10;
				break;
			}
			g.ClearClip();
			// Reads tempFriendSweets, so for a slot outside 0..9 this shows the price of the
			// sweets drawn before.
			AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)this.tempFriendSweets.sellPrice_, 58, 187, 2);
			if (this.tempFriendSweets.haveOrder_ > 0)
			{
				AppData.resCom_.DrawSeb(g, 26f, 87f, 191);
			}
			g.SetOrigin(0, num - 15);
			g.SetColor(255, 229, 192);
			g.DrawRect(x - 2 + 13, 78f, 98f, 114f);
			g.SetColor(189, 101, 49);
			g.DrawRect(x - 3 + 13, 77f, 100f, 116f);
			g.SetOrigin(originX, originY);
		}

		/// <summary>
		/// Price comes from the slot's sweets. A slot outside 0..9 gives 0.
		/// </summary>
		public int GetFriendSweetsPrice(int id)
		{
			int num = 0;
			int num2 = 0;
			int result = 0;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				result = GameForm.friendSweets_1.GetCulcFriendSweetsPrice();
				break;
			case 1:
				result = GameForm.friendSweets_2.GetCulcFriendSweetsPrice();
				break;
			case 2:
				result = GameForm.friendSweets_3.GetCulcFriendSweetsPrice();
				break;
			case 3:
				result = GameForm.friendSweets_4.GetCulcFriendSweetsPrice();
				break;
			case 4:
				result = GameForm.friendSweets_5.GetCulcFriendSweetsPrice();
				break;
			case 5:
				result = GameForm.friendSweets_6.GetCulcFriendSweetsPrice();
				break;
			case 6:
				result = GameForm.friendSweets_7.GetCulcFriendSweetsPrice();
				break;
			case 7:
				result = GameForm.friendSweets_8.GetCulcFriendSweetsPrice();
				break;
			case 8:
				result = GameForm.friendSweets_9.GetCulcFriendSweetsPrice();
				break;
			case 9:
				result = GameForm.friendSweets_10.GetCulcFriendSweetsPrice();
				break;
			}
			return result;
		}

		/// <summary>
		/// num4 counts digits minus one; 1234 gives 3, which puts the icon at x 36, left of the
		/// number centered at 59. Nothing is drawn for a value of 0 or less.
		/// </summary>
		public void DrawFriendDendouPoint(Graphics g, int id)
		{
			int x = 0;
			int num = 0;
			int num2 = 0;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				num2 = GameForm.friendDendouPoint_1;
				break;
			case 1:
				num2 = GameForm.friendDendouPoint_2;
				break;
			case 2:
				num2 = GameForm.friendDendouPoint_3;
				break;
			case 3:
				num2 = GameForm.friendDendouPoint_4;
				break;
			case 4:
				num2 = GameForm.friendDendouPoint_5;
				break;
			case 5:
				num2 = GameForm.friendDendouPoint_6;
				break;
			case 6:
				num2 = GameForm.friendDendouPoint_7;
				break;
			case 7:
				num2 = GameForm.friendDendouPoint_8;
				break;
			case 8:
				num2 = GameForm.friendDendouPoint_9;
				break;
			case 9:
				num2 = GameForm.friendDendouPoint_10;
				break;
			}
			int num3 = num2;
			int num4 = 0;
			while (num3 >= 10)
			{
				num3 /= 10;
				num4++;
			}
			if (num2 > 0)
			{
				MyFormBase.apdat_.DrawNumImage(g, 58, (long)num2, 59, 24, 2);
				AppData.resCom_.DrawSeb(g, (float)(45 - num4 * 4 + 3), 25f, 379);
			}
		}

		/// <summary>
		/// 0 is Sunday through 6 Saturday, followed by the sale suffix. Any other week returns the
		/// suffix alone.
		/// </summary>
		public string GetSaleWeekString(int week)
		{
			string result = string.Empty;
			switch (week)
			{
			case 0:
				result = "日曜日";
				break;
			case 1:
				result = "月曜日";
				break;
			case 2:
				result = "火曜日";
				break;
			case 3:
				result = "水曜日";
				break;
			case 4:
				result = "木曜日";
				break;
			case 5:
				result = "金曜日";
				break;
			case 6:
				result = "土曜日";
				break;
			}
			result += "セール";
			return result;
		}

		/// <summary>
		/// True when the slot's head value is -1. _draw checks this after CheckFriendEmpty.
		/// </summary>
		public bool CheckFriendNotRegist(int id)
		{
			bool result = false;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				if (GameForm.friend1_head == -1)
				{
					result = true;
				}
				break;
			case 1:
				if (GameForm.friend2_head == -1)
				{
					result = true;
				}
				break;
			case 2:
				if (GameForm.friend3_head == -1)
				{
					result = true;
				}
				break;
			case 3:
				if (GameForm.friend4_head == -1)
				{
					result = true;
				}
				break;
			case 4:
				if (GameForm.friend5_head == -1)
				{
					result = true;
				}
				break;
			case 5:
				if (GameForm.friend6_head == -1)
				{
					result = true;
				}
				break;
			case 6:
				if (GameForm.friend7_head == -1)
				{
					result = true;
				}
				break;
			case 7:
				if (GameForm.friend8_head == -1)
				{
					result = true;
				}
				break;
			case 8:
				if (GameForm.friend9_head == -1)
				{
					result = true;
				}
				break;
			case 9:
				if (GameForm.friend10_head == -1)
				{
					result = true;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// True when the slot's head value is -2. _draw checks this first, so a -2 slot never
		/// reaches the -1 check.
		/// </summary>
		public bool CheckFriendEmpty(int id)
		{
			bool result = false;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				if (GameForm.friend1_head == -2)
				{
					result = true;
				}
				break;
			case 1:
				if (GameForm.friend2_head == -2)
				{
					result = true;
				}
				break;
			case 2:
				if (GameForm.friend3_head == -2)
				{
					result = true;
				}
				break;
			case 3:
				if (GameForm.friend4_head == -2)
				{
					result = true;
				}
				break;
			case 4:
				if (GameForm.friend5_head == -2)
				{
					result = true;
				}
				break;
			case 5:
				if (GameForm.friend6_head == -2)
				{
					result = true;
				}
				break;
			case 6:
				if (GameForm.friend7_head == -2)
				{
					result = true;
				}
				break;
			case 7:
				if (GameForm.friend8_head == -2)
				{
					result = true;
				}
				break;
			case 8:
				if (GameForm.friend9_head == -2)
				{
					result = true;
				}
				break;
			case 9:
				if (GameForm.friend10_head == -2)
				{
					result = true;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Adds the slot's sweets as a new recipe, tagged with the friend's name and shop name.
		/// _update calls it after subtracting the medals.
		/// </summary>
		private void AddFriendRecipeToHaveRecipe(int id)
		{
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				GameForm.AddNewRecipe(GameForm.friendSweets_1, true, true, GameForm.friend1_name, GameForm.friend1_shopName);
				return;
			case 1:
				GameForm.AddNewRecipe(GameForm.friendSweets_2, true, true, GameForm.friend2_name, GameForm.friend2_shopName);
				return;
			case 2:
				GameForm.AddNewRecipe(GameForm.friendSweets_3, true, true, GameForm.friend3_name, GameForm.friend3_shopName);
				return;
			case 3:
				GameForm.AddNewRecipe(GameForm.friendSweets_4, true, true, GameForm.friend4_name, GameForm.friend4_shopName);
				return;
			case 4:
				GameForm.AddNewRecipe(GameForm.friendSweets_5, true, true, GameForm.friend5_name, GameForm.friend5_shopName);
				return;
			case 5:
				GameForm.AddNewRecipe(GameForm.friendSweets_6, true, true, GameForm.friend6_name, GameForm.friend6_shopName);
				return;
			case 6:
				GameForm.AddNewRecipe(GameForm.friendSweets_7, true, true, GameForm.friend7_name, GameForm.friend7_shopName);
				return;
			case 7:
				GameForm.AddNewRecipe(GameForm.friendSweets_8, true, true, GameForm.friend8_name, GameForm.friend8_shopName);
				return;
			case 8:
				GameForm.AddNewRecipe(GameForm.friendSweets_9, true, true, GameForm.friend9_name, GameForm.friend9_shopName);
				return;
			case 9:
				GameForm.AddNewRecipe(GameForm.friendSweets_10, true, true, GameForm.friend10_name, GameForm.friend10_shopName);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Returns an empty string for a slot outside 0..9.
		/// </summary>
		public string GetFriendShopName(int id)
		{
			string result = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
			case 0:
				result = GameForm.friend1_shopName;
				break;
			case 1:
				result = GameForm.friend2_shopName;
				break;
			case 2:
				result = GameForm.friend3_shopName;
				break;
			case 3:
				result = GameForm.friend4_shopName;
				break;
			case 4:
				result = GameForm.friend5_shopName;
				break;
			case 5:
				result = GameForm.friend6_shopName;
				break;
			case 6:
				result = GameForm.friend7_shopName;
				break;
			case 7:
				result = GameForm.friend8_shopName;
				break;
			case 8:
				result = GameForm.friend9_shopName;
				break;
			case 9:
				result = GameForm.friend10_shopName;
				break;
			}
			return result;
		}

		/// <summary>
		/// Builds tempFriendArray_ as a permutation of slots 0..9. Slots for the ids in the list
		/// come first, in list order, and unused slots fill the rest in ascending order.
		/// tempFriendIdList must have at least ten entries.
		/// </summary>
		public void SetTempFriendArray(int[] tempFriendIdList)
		{
			int i;
			for (i = 0; i < this.tempFriendArray_.Length; i++)
			{
				this.tempFriendArray_[i] = -1;
				this.tempRestFriendArray_[i] = i;
			}
			int num = 0;
			for (i = 0; i < 10; i++)
			{
				if (tempFriendIdList[i] != -1)
				{
					// SeekThisFriendId turns an id into a slot. For example, ids mapping to 3 and
					// 0 give [3, 0, -1, ...].
					this.tempFriendArray_[num] = AppData.SeekThisFriendId(tempFriendIdList[i]);
					num++;
				}
			}
			for (i = 0; i < 10; i++)
			{
				if (this.tempFriendArray_[i] != -1)
				{
					// Marks each assigned slot as used so that the fill step skips it.
					this.tempRestFriendArray_[this.tempFriendArray_[i]] = -1;
				}
			}
			// Each -1 entry takes the lowest unused slot. Continuing the example, the result is
			// [3, 0, 1, 2, 4, 5, 6, 7, 8, 9].
			for (i = 0; i < 10; i++)
			{
				if (this.tempFriendArray_[i] == -1)
				{
					for (int j = 0; j < 10; j++)
					{
						if (this.tempRestFriendArray_[j] != -1)
						{
							this.tempFriendArray_[i] = this.tempRestFriendArray_[j];
							this.tempRestFriendArray_[j] = -1;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// page must lie within 0..9. _update keeps page_ in that range.
		/// </summary>
		public int GetDrawFriendArrayId(int page)
		{
			return this.tempFriendArray_[page];
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

        /// <summary>
        /// One ranking row. Run fills rank_, friendId_, number_, visitor_ (from v0), name_ and
        /// innName_ (from s0).
        /// </summary>
        private class UserRecord
        {
            public int rank_;
            public int friendId_;
            public int number_;
            public int visitor_;
            public string innName_;
            public int year_, month_, week_;
            public long money_;
            public string country_;
            public string name_;
            public Image image_;
        }
	}
}
