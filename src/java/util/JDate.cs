/*
 * JDate.cs
 * java.util.Date: a point in time as milliseconds since 1970-01-01 00:00:00 UTC.
 */
namespace java.util {

public class JDate {
	private long time_;

	public JDate() : this(java.lang.JSystem.CurrentTimeMillis()) {
	}

	public JDate(long date) {
		time_ = date;
	}

	public long GetTime() {
		return time_;
	}
}
}
