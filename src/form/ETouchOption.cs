/*
 * ETouchOption.cs
 * Flags for bririlin.unity.surface.TouchOption.Create.
 */
namespace form {

public static class ETouchOption {
	/// <summary>The component does not repeat while it is held down.</summary>
	public const int NO_REPEAT = bririlin.unity.surface.TouchOption.NO_REPEAT;
}
}
