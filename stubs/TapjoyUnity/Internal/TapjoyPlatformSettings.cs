// Stands in for the Tapjoy SDK's settings of one platform (not rebuilt here): the SDK key and
// the push key, empty here.
namespace TapjoyUnity.Internal
{
	public class TapjoyPlatformSettings
	{
		public string SdkKey = string.Empty;
		public string PushKey = string.Empty;
	}
}
