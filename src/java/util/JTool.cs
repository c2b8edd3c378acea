/*
 * JTool.cs
 * Java's multi-dimensional "new T[a][b]...": MakeArray<int[][]>(new int[] { a, b }) gives an
 * int[a][b] with every level allocated. Fewer sizes than levels leave the deeper levels null,
 * as "new int[a][]" does.
 */
namespace java.util {

public static class JTool {
	public static T MakeArray<T>(int[] dims) where T : class {
		return (T)(object)Make(typeof(T), dims, 0);
	}

	private static System.Array Make(System.Type arrayType, int[] dims, int level) {
		System.Type elementType = arrayType.GetElementType();
		System.Array array = System.Array.CreateInstance(elementType, dims[level]);
		if (level + 1 < dims.Length && elementType.IsArray) {
			for (int i = 0; i < dims[level]; i++) {
				array.SetValue(Make(elementType, dims, level + 1), i);
			}
		}
		return array;
	}
}
}
