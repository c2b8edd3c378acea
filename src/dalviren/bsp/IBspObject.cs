/*
 * IBspObject.cs
 */
namespace dalviren.bsp {
using UnityEngine;

public interface IBspObject {
	/// <summary>
	/// C# requires an out parameter to be assigned before a normal return, so rect is always set
	/// when this method returns a bool.
	/// </summary>
	bool				GetBspRect(out Rect rect);
	BspKey				GetBspKey();
	/// <summary>
	/// Paired with GetBspKey; the interface leaves storing the key to the implementer.
	/// </summary>
	void				SetBspKey(BspKey key);
}
}
