/*
 * JTimeZone.cs
 * java.util.TimeZone: the zone a JCalendar reads its fields in; the default one is the
 * machine's local zone.
 */
namespace java.util {

public class JTimeZone {
	private readonly System.TimeZoneInfo zone_;

	private JTimeZone(System.TimeZoneInfo zone) {
		zone_ = zone;
	}

	public static JTimeZone GetDefault() {
		return new JTimeZone(System.TimeZoneInfo.Local);
	}

	internal System.TimeZoneInfo GetZoneInfo() {
		return zone_;
	}
}
}
