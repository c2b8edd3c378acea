// Stands in for the Unity engine: a rectangle given by position and size.
namespace UnityEngine
{
	public struct Rect
	{
		private float x_;
		private float y_;
		private float width_;
		private float height_;

		public Rect(float x, float y, float width, float height)
		{
			x_ = x;
			y_ = y;
			width_ = width;
			height_ = height;
		}

		public float x { get { return x_; } set { x_ = value; } }
		public float y { get { return y_; } set { y_ = value; } }
		public float width { get { return width_; } set { width_ = value; } }
		public float height { get { return height_; } set { height_ = value; } }
	}
}
