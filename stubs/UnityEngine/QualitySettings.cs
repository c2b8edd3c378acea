// Stands in for the Unity engine: quality settings. Frames are not tied to a display, so the
// vertical sync count is only kept.
namespace UnityEngine
{
	public static class QualitySettings
	{
		private static int vSyncCount_ = 1;

		public static int vSyncCount
		{
			get { return vSyncCount_; }
			set { vSyncCount_ = value; }
		}
	}
}
