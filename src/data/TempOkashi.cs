/*
 * TempOkashi.cs
 * A sweet made in the shop that rides the conveyor (GameForm.okashiOnConveyor) to the tray. On
 * the way it is not yet available_; on the tray it takes the next free basket (kagoNo_, 0 up,
 * four to a row of the tray at x 204, y 109, rows going up 6 pixels) and can be sold or shelved.
 * A sweet that finds the tray full (20 baskets) goes away (eraseMyself_).
 */
using java.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;

namespace data
{
	public class TempOkashi
	{
		private const int TRAY_X = 204;
		private const int TRAY_Y = 109;
		private const int TRAY_MAX = 20;
		/// <summary>pixels a sweet moves a frame on the conveyor</summary>
		private const int STEP = 2;

		public int x_;
		public int y_;
		public int frame_;
		public int okashiKind_;
		public bool rare_;
		public bool available_;
		public int kagoNo_ = -1;
		public bool eraseMyself_;

		public TempOkashi(int x, int y, int okashiKind, bool rare)
		{
			x_ = x;
			y_ = y;
			okashiKind_ = okashiKind;
			rare_ = rare;
		}

		public void Update()
		{
			frame_ = (frame_ + 1) % int.MaxValue;
			if (available_) {
				return;
			}
			x_ += System.Math.Clamp(TRAY_X - x_, -STEP, STEP);
			y_ += System.Math.Clamp(TRAY_Y - y_, -STEP, STEP);
			if (x_ != TRAY_X || y_ != TRAY_Y) {
				return;
			}
			int n = GameForm.GetAvailableOkashi();
			if (n >= TRAY_MAX) {
				eraseMyself_ = true;
				return;
			}
			kagoNo_ = n;
			available_ = true;
			PutOnTray();
		}

		/// <summary>
		/// 前のかごが空いたので一つ詰める
		/// </summary>
		public void SubKagoNo()
		{
			kagoNo_--;
			PutOnTray();
		}

		private void PutOnTray()
		{
			x_ = TRAY_X - 12 + kagoNo_ % 4 * 8;
			y_ = TRAY_Y - 8 - kagoNo_ / 4 * 6;
		}

		public void Draw(Graphics g, int x, int y, int frame)
		{
			main.AppData.resBox_.DrawSeb(g, x, y, 0, okashiKind_);
			if (rare_) {
				main.AppData.resEffect_.DrawSeb(g, x, y, 10, frame / 3 % 6);
			}
		}

		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteShort(os, (short)x_);
			StreamUtil.WriteShort(os, (short)y_);
			StreamUtil.WriteShort(os, (short)okashiKind_);
			StreamUtil.WriteBoolean(os, rare_);
			StreamUtil.WriteBoolean(os, available_);
			StreamUtil.WriteByte(os, (sbyte)kagoNo_);
		}

		public void Deserialize(InputStream @is)
		{
			x_ = StreamUtil.ReadShort(@is);
			y_ = StreamUtil.ReadShort(@is);
			okashiKind_ = StreamUtil.ReadShort(@is);
			rare_ = StreamUtil.ReadBoolean(@is);
			available_ = StreamUtil.ReadBoolean(@is);
			kagoNo_ = StreamUtil.ReadByte(@is);
			eraseMyself_ = false;
		}
	}
}
