// Stands in for the Unity engine's bridge to Android Java: a Java class, whose static methods
// are called with CallStatic (see AndroidJavaObject for how the class is found).
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
