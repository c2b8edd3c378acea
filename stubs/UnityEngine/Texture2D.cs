// Stands in for the Unity engine: a texture. No pixels are kept; only its size.
namespace UnityEngine
{
	public class Texture2D : Object
	{
		private readonly int width_;
		private readonly int height_;

		public Texture2D(int width, int height)
		{
			width_ = width;
			height_ = height;
		}

		public int width { get { return width_; } }
		public int height { get { return height_; } }
	}
}
