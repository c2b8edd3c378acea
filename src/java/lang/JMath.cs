/*
 * JMath.cs
 * java.lang.Math.
 */
namespace java.lang {

public static class JMath {
	// as Java: the absolute value of int.MinValue is int.MinValue (no overflow exception)
	public static int Abs(int a) {
		return (a < 0) ? unchecked(-a) : a;
	}

	public static double Floor(double a) {
		return System.Math.Floor(a);
	}
}
}
