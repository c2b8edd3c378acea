/*
 * Oven.cs
 * One of the four ovens on the kitchen wall of the shop screen (GameForm.oven_), at a fixed
 * place; its fire flickers as the frames pass.
 */
using bririlin.unity.ui;

namespace data
{
	public class Oven
	{
		public int x_;
		public int y_;
		public int frame_;

		public Oven(int x, int y)
		{
			x_ = x;
			y_ = y;
		}

		public void Update()
		{
			frame_ = (frame_ + 1) % int.MaxValue;
		}

		public void Draw(Graphics g)
		{
			main.AppData.resFurniture_.DrawSeb(g, x_, y_, 3, frame_ / 6 % 2);
		}
	}
}
