// Stands in for the Tapjoy SDK's scene component (not rebuilt here), which carries the SDK
// settings entered in the editor. No such object is placed in the scene here; a component made
// anyway has empty keys.
using UnityEngine;

namespace TapjoyUnity.Internal
{
	public class TapjoyComponent : MonoBehaviour
	{
		public TapjoySettings settings = new TapjoySettings();
	}
}
