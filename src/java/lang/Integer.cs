/*
 * Integer.cs
 * java.lang.Integer under its Java name; the code names it only in a using alias
 * (form/SubForm.DevelopWindow.cs) and works with JInteger.
 */
namespace java.lang {

public sealed class Integer {
	private readonly int value_;

	public Integer(int value) {
		value_ = value;
	}

	public int IntValue() {
		return value_;
	}
}
}
