// Stands in for the Unity engine: UnityEngine.Object, the base of the engine's objects.
namespace UnityEngine
{
	public class Object
	{
		private string name_;

		public string name
		{
			get { return name_; }
			set { name_ = value; }
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}
	}
}
