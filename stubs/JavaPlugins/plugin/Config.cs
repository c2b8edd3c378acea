// Stands in for the game's Android Java plugin class plugin.Config (called through
// AndroidJavaClass). init takes the settings and the licence key and keeps them; it makes no
// licence decision. finish drops them again.
namespace JavaPlugins.plugin
{
	internal static class Config
	{
		private static int language_;
		private static bool log_;
		private static string licenseKey_;

		private static void init(int language, bool log, string licenseKey)
		{
			language_ = language;
			log_ = log;
			licenseKey_ = licenseKey;
		}

		private static void finish()
		{
			language_ = 0;
			log_ = false;
			licenseKey_ = null;
		}
	}
}
