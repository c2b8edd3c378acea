// Stands in for the Unity engine: a coroutine that yields this resumes once the given game time
// has passed.
namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float seconds_;

		public WaitForSeconds(float seconds)
		{
			seconds_ = seconds;
		}
	}
}
