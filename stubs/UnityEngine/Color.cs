// Stands in for the Unity engine: a colour of four float channels.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
	}
}
