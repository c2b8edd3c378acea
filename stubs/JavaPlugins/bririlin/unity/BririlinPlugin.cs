// Stands in for the framework's Android Java plugin class bririlin.unity.BririlinPlugin, as far
// as BririlinBase calls it through AndroidJavaClass (the framework's C# side of that plugin is
// the stand-in bririlin.unity.native.BririlinPlugin). The host is no rooted phone.
namespace JavaPlugins.bririlin.unity
{
	internal static class BririlinPlugin
	{
		private static bool isRooted()
		{
			return false;
		}
	}
}
