/*
 * Runs a pop-up form in one of two modes chosen by the constructor argument: type 0 shows a reward
 * screen for a positive MyTapjoy balance, and type 1 opens the offer wall and waits for it to
 * finish. AcquireBalance and ShowOfferwall are the entry points, and each scans the FormManager
 * stack so that only one form of its type is pushed. For type 0, Init loads billing.dat into the
 * static resBilling_ and Update advances frame_, which drives the timed animation in Draw. A key
 * press then credits the balance as medals before the form pops, and Finish disposes the shared
 * resources.
 */
using System;
using bririlin.unity.form;
using bririlin.unity.graph;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace system.form
{
	public class TapjoyForm : global::form.MyFormBase
	{
		public const int FORMID_TAPJOY = 907;

		public const int TYPE_GET_TAP_JOY = 0;

		public const int TYPE_OFFERWALL = 1;

		/// <summary>
		/// Same values as the frame thresholds 25 (message reveal starts) and 50 (animation done,
		/// input accepted) that Draw and Update write literally.
		/// </summary>
		private const int MAKET_ITEM_GET_END_FRAME = 25;

		private const int MAKET_ITEM_GET_END_FRAME2 = 50;

		/// <summary>
		/// 0 selects the reward screen and 1 the offer wall; any other value makes Init, Draw and
		/// Update do nothing beyond the base class.
		/// </summary>
		public int type_;

		private system.tapjoy.MyTapjoy tapjoy_;

		/// <summary>
		/// Snapshot read once in Init; the amount shown, credited and subtracted is this value, not
		/// a fresh read.
		/// </summary>
		private int balance_;

		/// <summary>
		/// Animation clock for type 0, incremented once per Update.
		/// </summary>
		private int frame_;

		/// <summary>
		/// Static, so all instances share it; loaded in Init for type 0 and disposed and nulled in
		/// Finish.
		/// </summary>
		internal static ResourceManager resBilling_;

		private static readonly int[][] configData_ = new int[][]
		{
			new int[2],
			new int[2]
		};

		/// <summary>
		/// Indices into resBilling_.seb; this one defaults to 0.
		/// </summary>
		internal static int RESBILLING_OWNER_L;

		internal static int RESBILLING_OWNER_R = 1;

		internal static int RESBILLING_TICKET = 2;

		internal static int RESBILLING_TALK_ASSIST00R = 3;

		internal static int RESBILLING_TALK_ASSIST01R = 4;

		internal static int RESBILLING_FOUNDATION = 5;

		internal static int RESBILLING_JUMP_ASSIST00 = 6;

		internal static int RESBILLING_JUMP_ASSIST01 = 7;

		internal static int RESBILLING_GET = 8;

		internal static int RESBILLING_EFFECT00 = 9;

		public TapjoyForm(int type) : base(907)
		{
			this.type_ = type;
		}

		public override string ToString()
		{
			return "TapjoyForm";
		}

		public override bool Init()
		{
			base.Init();
			this.tapjoy_ = global::system.tapjoy.MyTapjoy.GetInstance();
			if (this.type_ == 0)
			{
				this.balance_ = this.tapjoy_.GetBalance();
				if (this.balance_ <= 0)
				{
					// With nothing to award, the form removes itself at once and Init returns the
					// result of Pop.
					return this.Pop();
				}
				ResourceManager resourceManager = new ResourceManager(null, null, null, null, null, null, null);
				TapjoyForm.resBilling_ = resourceManager.SetRecordNameBits(0);
				TapjoyForm.resBilling_.Load(Storage.Read(3, false, "billing.dat"), 3);
			}
			else if (this.type_ == 1)
			{
				this.tapjoy_.ShowOffers();
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			// Centers a 240x240 area and shifts it down 13; for example, a 320x480 game gives
			// origin (40, 133).
			g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2 + 13);
			try
			{
				if (this.type_ == 0)
				{
					String text = BririlinText.LT("報告");
					int wNDFLAG_BOX = global::form.MyFormBase.WNDFLAG_BOX;
					int[] array = base.DrawWindow(g, 214, 118, text, 6, 4, 7, wNDFLAG_BOX);
					TapjoyForm.resBilling_.DrawSeb(g, array[global::form.MyFormBase.WNDRET_BOX_LEFT] + 4, array[global::form.MyFormBase.WNDRET_BOX_TOP] + 6, TapjoyForm.RESBILLING_FOUNDATION, 0);
					int jumpStartFrame = 20;
					int num = array[global::form.MyFormBase.WNDRET_BOX_LEFT] + 46;
					int num2 = array[global::form.MyFormBase.WNDRET_BOX_TOP] + 70;
					int num3 = 0;
					// The jump sprite stays on frame 0 until frame 20, then loops with frame_
					// modulo its frame count.
					if (this.frame_ >= jumpStartFrame)
					{
						num3 = this.frame_;
					}
					int maxFrame = TapjoyForm.resBilling_.seb[TapjoyForm.RESBILLING_JUMP_ASSIST01].GetMaxFrame();
					TapjoyForm.resBilling_.seb[TapjoyForm.RESBILLING_JUMP_ASSIST01].DrawFrame(g, num, num2, TapjoyForm.resBilling_.img, num3 % maxFrame, -1);
					num = array[global::form.MyFormBase.WNDRET_BOX_LEFT] + 14 + 10;
					num2 = array[global::form.MyFormBase.WNDRET_BOX_TOP] + 15;
					TapjoyForm.resBilling_.DrawSeb(g, num, num2, TapjoyForm.RESBILLING_TICKET);
					TapjoyForm.resBilling_.DrawSeb(g, num + 20, num2 + 3, TapjoyForm.RESBILLING_GET);
					// Frames 4 to 19 play a four-step effect: (frame_-4)/4 gives 0 for frames 4-7
					// up to 3 for frames 16-19, with the sound on its first frame.
					if (this.frame_ >= 4 && this.frame_ < 20)
					{
						num3 = (this.frame_ - 4) / 4;
						TapjoyForm.resBilling_.DrawSeb(g, num + 8, num2 + 8, TapjoyForm.RESBILLING_EFFECT00, num3);
						if (this.frame_ == 4)
						{
							global::form.MyFormBase.apdat_.PlaySe(11);
						}
					}
					int num4 = 0;
					num2 = array[global::form.MyFormBase.WNDRET_BOX_TOP] + 41 - 25;
					g.SetColor(0, 128, 255);
					// During the first 10 frames the ticket count eases in from an offset of -80
					// toward 0; the clip keeps it inside a 100-pixel box.
					if (this.frame_ < 10)
					{
						num4 = Graph.Easing(-80, 0, 10, this.frame_, -80);
					}
					g.SetClip(117f, (float)num2, 100f, 16f);
					g.DrawString(String.Concat(new Object[]
					{
						"ﾁｹｯﾄ ",
						this.balance_,
						"枚"
					}), 167 + num4, num2, 2);
					g.ClearClip();
					// From frame 25 the message is revealed by a clip whose height grows one pixel
					// per frame (frame 35 shows 10 pixels), capped at the space left to the bottom
					// of the screen.
					if (this.frame_ >= 25)
					{
						num2 = array[global::form.MyFormBase.WNDRET_BOX_TOP] + 41;
						int num5 = this.frame_ - 25;
						if (num5 > this.view_.GetGameHeight() - num2)
						{
							num5 = this.view_.GetGameHeight() - num2;
						}
						g.SetClip(0f, (float)num2, (float)this.view_.GetGameWidth(), (float)num5);
						String text2 = BririlinText.LT("アイテムが無事に\n届きました");
						TextLayout.Draw(g, text2, (float)(array[global::form.MyFormBase.WNDRET_BOX_LEFT] + 102 - 4), (float)num2, 100f, 30f, Graphics.GetColorOfRGB(55, 55, 55), 4, 1);
						g.ClearClip();
					}
					// The confirm icon appears once input is accepted; Update advances its
					// animation from the same frame.
					if (this.frame_ >= 50)
					{
						global::main.AppData.resCom_.seb[10].Draw(g, array[global::form.MyFormBase.WNDRET_RIGHT] - 17, array[global::form.MyFormBase.WNDRET_BOTTOM] - 14, global::main.AppData.resCom_.img, -1);
					}
					global::surface.GameView.AddTouch(2);
				}
				else if (this.type_ == 1)
				{
					ConnectForm.DrawConnect(g);
				}
			}
			finally
			{
				// Runs even if drawing throws, so later forms draw with an unshifted origin.
				g.SetOrigin(0, 0);
			}
		}

		public override bool Update()
		{
			base.Update();
			if (this.type_ == 0)
			{
				// Sound on the first update; Draw plays the same sound again at frame 4.
				if (this.frame_ == 0)
				{
					global::form.MyFormBase.apdat_.PlaySe(11);
				}
				// The modulo wraps the counter back to 0 instead of overflowing to a negative
				// value.
				this.frame_ = (this.frame_ + 1) % 2147483647;
				if (this.frame_ >= 50)
				{
					global::main.AppData.resCom_.seb[10].Frame();
				}
				// A first press skips the animation to its end; only a press at frame 50 or later
				// awards the reward.
				if (this.canvas_.CheckKeyPulse(1048576))
				{
					if (this.frame_ < 50)
					{
						this.frame_ = 50;
					}
					else
					{
						// Medals are credited and the save is written before the balance is
						// deducted from MyTapjoy.
						global::form.MyFormBase.apdat_.AddMedal(this.balance_);
						global::form.MyFormBase.apdat_.SaveGame(true);
						this.tapjoy_.SubBalance(this.balance_);
						return this.Pop();
					}
				}
			}
			else if (this.type_ == 1)
			{
				global::system.tapjoy.ui.Tapjoy.OfferState offerState = this.tapjoy_.GetOfferState();
				if (offerState == global::system.tapjoy.ui.Tapjoy.OfferState.Failed)
				{
					// On failure this form is removed and an error dialog takes its place; the
					// return value is that of Push.
					this.Pop();
					return this.Push(global::form.SubForm.MakeDialog(global::form.MyFormBase.LT("通信に失敗しました")));
				}
				if (offerState == global::system.tapjoy.ui.Tapjoy.OfferState.Closed)
				{
					return this.Pop();
				}
			}
			return true;
		}

		public override bool Finish()
		{
			base.Finish();
			// Disposes only if something was loaded, which type 1 never does.
			if (TapjoyForm.resBilling_ != null)
			{
				TapjoyForm.resBilling_.Dispose();
			}
			TapjoyForm.resBilling_ = null;
			return true;
		}

		/// <summary>
		/// Returns false without pushing when the balance is zero or less or a type 0 form is
		/// already on the stack; otherwise pushes one and returns true.
		/// </summary>
		public static bool AcquireBalance()
		{
			global::system.tapjoy.MyTapjoy myTapjoy = global::system.tapjoy.MyTapjoy.GetInstance();
			if (myTapjoy.GetBalance() <= 0)
			{
				return false;
			}
			global::form.FormManager formManager = global::form.FormManager.GetInstance();
			for (int i = 0; i < formManager.GetFormsNum(); i++)
			{
				global::bririlin.unity.form.FormBase form = formManager.GetForm(i);
				if (form is global::system.form.TapjoyForm)
				{
					if (((global::system.form.TapjoyForm)form).type_ == 0)
					{
						return false;
					}
				}
			}
			formManager.Push(new global::system.form.TapjoyForm(0));
			return true;
		}

		/// <summary>
		/// Does nothing if a type 1 form is already on the stack; when the plugin reports the
		/// tracking restriction it shows an explanatory dialog instead of the offer wall.
		/// </summary>
		public static void ShowOfferwall()
		{
			global::system.tapjoy.MyTapjoy myTapjoy = global::system.tapjoy.MyTapjoy.GetInstance();
			global::form.FormManager formManager = global::form.FormManager.GetInstance();
			for (int i = 0; i < formManager.GetFormsNum(); i++)
			{
				global::bririlin.unity.form.FormBase form = formManager.GetForm(i);
				if (form is global::system.form.TapjoyForm)
				{
					if (((global::system.form.TapjoyForm)form).type_ == 1)
					{
						return;
					}
				}
			}
			if (global::bririlin.unity.native.BririlinPlugin.IsTapjoyRestriction())
			{
				formManager.Push(global::form.SubForm.MakeDialog(global::bririlin.unity.util.BririlinText.LT("Tapjoyの機能をご利用する際には\n追跡型広告制限を解除し、アプリを再起動してください。\n設定アプリ > プライバシー > 広告 > 追跡型広告制限")));
				return;
			}
			formManager.Push(new global::system.form.TapjoyForm(1));
		}

		public override bool CheckMainWindow()
		{
			return false;
		}

		/// <summary>
		/// Hides the base Pop with new, so the soft-label refresh happens only for calls made
		/// through a TapjoyForm reference, as Init and Update make.
		/// </summary>
		public new bool Pop()
		{
			bool result = base.Pop();
			Canvas instance = Canvas.GetInstance();
			instance.UpdateSoftLabel();
			global::surface.GamePad.GetInstance().UpdateSoftLabelBonasVisible(instance.GetSoftLabelR());
			return result;
		}
	}
}
