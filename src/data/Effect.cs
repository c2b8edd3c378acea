/*
 * Effect.cs
 * A small flying effect: a combo icon that pops up over the last material (id 2), a medal (id 3)
 * or a treasure box (5 bronze, 6 silver, 7 gold) that bursts out and falls to the counter, and the
 * effects a material sends off during making (Material.effect_, addThisParam_ 1 while it still has
 * to add its parameters).
 */
using bririlin.unity.ui;

namespace data
{
	public class Effect
	{
		/// <summary>frames a popping effect lives</summary>
		private const int POP_LIFE = 30;
		/// <summary>frames a bursting medal or box lives at most</summary>
		private const int BURST_LIFE = 120;

		public int id_;
		/// <summary>combo: the combo index; medal: 1 small, 2 large</summary>
		public int size_;
		/// <summary>combo: 2 during a chance, 1 otherwise; burst: the strength it flies off with</summary>
		public int param_;
		public float x_;
		public float y_;
		public float vx_;
		public float vy_;
		public int frame_;
		public int addThisParam_;
		private bool end_;

		public Effect(int id, int size, int param, int x, int y)
		{
			id_ = id;
			size_ = size;
			param_ = param;
			x_ = x;
			y_ = y;
		}

		/// <summary>
		/// 吹き飛ぶ演出。down: 上に飛ばずにすぐ落ちる, vx: 横の速さ
		/// </summary>
		public Effect(int id, int size, int param, int x, int y, bool down, int vx) : this(id, size, param, x, y)
		{
			vx_ = vx;
			vy_ = down ? 0f : -param / 6f;
		}

		public bool IsEnd()
		{
			return end_;
		}

		public void Update()
		{
			frame_++;
			y_ -= 1f;
			if (frame_ >= POP_LIFE) {
				end_ = true;
				addThisParam_ = 0;
			}
		}

		public void Draw(Graphics g)
		{
			if (end_) {
				return;
			}
			if (id_ == 2) {
				main.AppData.resCombo_.DrawSeb(g, (int)x_, (int)y_, 0, size_);
				if (param_ == 2) {
					main.AppData.resEffect_.DrawSeb(g, (int)x_, (int)y_, 28, frame_ / 5 % 2);
				}
			} else {
				main.AppData.resEffect_.DrawSeb(g, (int)x_, (int)y_, 8, frame_ / 3 % 2);
			}
		}

		/// <summary>
		/// メダル・宝箱：飛んで落ちる
		/// </summary>
		public void UpdateDendouMedal()
		{
			frame_++;
			x_ += vx_;
			y_ += vy_;
			vy_ += 1f;
			if (frame_ >= BURST_LIFE) {
				end_ = true;
			}
		}

		public void DrawDendouMedal(Graphics g)
		{
			int frame = id_ == 3 ? size_ - 1 : id_ - 3;
			main.AppData.resEffect_.DrawSeb(g, (int)x_, (int)y_, 8, frame);
		}
	}
}
