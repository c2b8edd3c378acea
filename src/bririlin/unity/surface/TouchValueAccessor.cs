/*
 * TouchValueAccessor.cs
 */
namespace bririlin.unity.surface {
using UnityEngine;

public interface TouchValueAccessor {
    /// <summary>
    /// Reads take a type and an index, while SetTouchValue takes only a type, so a set cannot pick
    /// an index.
    /// </summary>
    int GetTouchValue(int type, int index);
    void SetTouchValue(int type, int value);
}
}
