/*
 * ISerializable.cs
 */
namespace bririlin.unity.util {
using java.io;

public interface ISerializable {
	void Serialize(OutputStream stream);
	/// <summary>
	/// Returns void, so data read from the stream can only end up in the implementing object's own
	/// state.
	/// </summary>
	void Deserialize(InputStream stream);
}
}
