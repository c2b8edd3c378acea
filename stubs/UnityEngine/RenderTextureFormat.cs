// Stands in for the Unity engine: pixel formats of a render texture.
namespace UnityEngine
{
	public enum RenderTextureFormat
	{
		RGB565 = 4,
	}
}
