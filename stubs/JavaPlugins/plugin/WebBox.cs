// Stands in for the game's Android Java plugin class plugin.WebBox (called through
// AndroidJavaClass), a web view laid over the game. There is no web view here: it keeps its state
// and prints the address it would open to standard error.
using System;

namespace JavaPlugins.plugin
{
	internal static class WebBox
	{
		private static bool created_;
		private static bool visible_;
		private static int x_;
		private static int y_;
		private static int width_;
		private static int height_;

		private static void create()
		{
			created_ = true;
			visible_ = true;
		}

		private static void setViewRect(int x, int y, int width, int height)
		{
			x_ = x;
			y_ = y;
			width_ = width;
			height_ = height;
		}

		private static void loadUrl(string url)
		{
			Console.Error.WriteLine("web view: would open " + url + " at " + x_ + "," + y_ + " size " + width_ + "x" + height_);
		}

		private static void dispose()
		{
			created_ = false;
			visible_ = false;
		}

		private static bool visible()
		{
			return created_ && visible_;
		}

		private static void setVisible(bool visible)
		{
			visible_ = visible;
		}
	}
}
