/*
 * Dough.cs
 * A lump of dough in the stock lane of the shop screen (GameForm.doughStock_). The lane has nine
 * places, 0 at its front; a new dough comes in at place 8 and moves forward place by place to its
 * end place (endPos_), which GameForm.RemoveDough moves one forward whenever the front dough is
 * used. A rare ("すごい") dough flashes when it appears (frashEffectTime_ counts 9 down to 1).
 * The places are where GameForm.ResetDough puts the nine doughs: x 43, 34, 25 / 25, 34, 43 /
 * 43, 34, 25 along three rows at y GameForm.FLAG_AWARD_FIRST, 62 and GameForm.FLAG_ADD_CLERK_16.
 */
using java.io;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace data
{
	public class Dough
	{
		private static readonly int[] PLACE_X = { 43, 34, 25, 25, 34, 43, 43, 34, 25 };
		private static readonly int[] PLACE_Y = {
			form.GameForm.FLAG_AWARD_FIRST, form.GameForm.FLAG_AWARD_FIRST, form.GameForm.FLAG_AWARD_FIRST,
			62, 62, 62,
			form.GameForm.FLAG_ADD_CLERK_16, form.GameForm.FLAG_ADD_CLERK_16, form.GameForm.FLAG_ADD_CLERK_16 };
		private const int PLACES = 9;
		/// <summary>pixels a dough moves a frame</summary>
		private const int STEP = 3;
		private const int FLASH_TIME = 9;

		public int x_;
		public int y_;
		public int nowPos_;
		public int endPos_;
		public bool rare_;
		public int frashEffectTime_;
		/// <summary>true when it came out of the oven (rolls in), false when it was put straight there</summary>
		public bool baked_;

		/// <summary>
		/// 置いたままの生地
		/// </summary>
		public Dough(int x, int y, int pos)
		{
			x_ = x;
			y_ = y;
			nowPos_ = pos;
			endPos_ = pos;
		}

		/// <summary>
		/// place 8 から endPos へ進む生地
		/// </summary>
		public Dough(int x, int y, int pos, int endPos, bool baked) : this(x, y, pos)
		{
			endPos_ = endPos;
			baked_ = baked;
		}

		public Dough(int x, int y, int pos, int endPos, bool baked, bool rare, bool flash) : this(x, y, pos, endPos, baked)
		{
			rare_ = rare;
			if (flash) {
				frashEffectTime_ = FLASH_TIME;
			}
		}

		public void Update()
		{
			if (frashEffectTime_ > 0) {
				frashEffectTime_--;
			}
			if (nowPos_ <= endPos_ || nowPos_ <= 0) {
				return;
			}
			int next = nowPos_ - 1;
			int tx = PLACE_X[next];
			int ty = PLACE_Y[next];
			x_ += System.Math.Clamp(tx - x_, -STEP, STEP);
			y_ += System.Math.Clamp(ty - y_, -STEP, STEP);
			if (x_ == tx && y_ == ty) {
				nowPos_ = next;
			}
		}

		public void Draw(Graphics g, int x, int y)
		{
			main.AppData.resEffect_.DrawSeb(g, x, y, 9, rare_ ? 1 : 0);
		}

		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteShort(os, (short)x_);
			StreamUtil.WriteShort(os, (short)y_);
			StreamUtil.WriteByte(os, (sbyte)nowPos_);
			StreamUtil.WriteByte(os, (sbyte)endPos_);
			StreamUtil.WriteBoolean(os, rare_);
			StreamUtil.WriteBoolean(os, baked_);
		}

		public void Deserialize(InputStream @is)
		{
			x_ = StreamUtil.ReadShort(@is);
			y_ = StreamUtil.ReadShort(@is);
			nowPos_ = StreamUtil.ReadByte(@is);
			endPos_ = StreamUtil.ReadByte(@is);
			rare_ = StreamUtil.ReadBoolean(@is);
			baked_ = StreamUtil.ReadBoolean(@is);
			frashEffectTime_ = 0;
		}
	}
}
