/*
 * Color.cs
 * The framework's colour type. Colours travel as ints (0xAARRGGBB, see Graphics.GetColorOfRGB);
 * the code names this type only in a using alias, so it has no members of its own.
 */
namespace bririlin.unity.ui {
public static class Color {
}
}
