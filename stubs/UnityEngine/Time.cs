// Stands in for the Unity engine: game time, advanced by the frame loop (Internal/PlayerLoop).
namespace UnityEngine
{
	public static class Time
	{
		private static float time_;
		private static float deltaTime_;
		private static float fixedDeltaTime_ = 0.02f;
		private static int frameCount_;

		/// <summary>Seconds since the game started, at the start of this frame (of this fixed step in FixedUpdate).</summary>
		public static float time
		{
			get { return time_; }
			internal set { time_ = value; }
		}

		/// <summary>Seconds the last frame took (the fixed step in FixedUpdate).</summary>
		public static float deltaTime
		{
			get { return deltaTime_; }
			internal set { deltaTime_ = value; }
		}

		/// <summary>Seconds between two FixedUpdate calls.</summary>
		public static float fixedDeltaTime
		{
			get { return fixedDeltaTime_; }
			set { fixedDeltaTime_ = value; }
		}

		/// <summary>Frames run so far.</summary>
		public static int frameCount
		{
			get { return frameCount_; }
			internal set { frameCount_ = value; }
		}
	}
}
