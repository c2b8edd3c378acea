/*
 * Vector.cs
 * java.util.Vector (raw type): a Vector of objects; callers cast what ElementAt returns.
 */
namespace java.util {

public class Vector : Vector<object> {
	public Vector() {
	}
}
}
