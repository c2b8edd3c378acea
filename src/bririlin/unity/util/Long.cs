/*
 * Long.cs
 * java.lang.Long under the name the code gives it: main/AppData.LoadGameRecords.cs names it only in a using
 * alias (bririlin.unity.util.Long) and parses with java.lang.JLong.
 */
namespace bririlin.unity.util {

public sealed class Long {
	private readonly long value_;

	public Long(long value) {
		value_ = value;
	}

	public long LongValue() {
		return value_;
	}
}
}
