// Stands in for the Tapjoy SDK's settings (not rebuilt here): the keys per platform.
namespace TapjoyUnity.Internal
{
	public class TapjoySettings
	{
		public TapjoyPlatformSettings AndroidSettings = new TapjoyPlatformSettings();
	}
}
