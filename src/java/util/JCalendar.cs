/*
 * JCalendar.cs
 * java.util.Calendar (Gregorian): a time in milliseconds read as calendar fields in a time zone.
 * Field numbers and values are Java's: MONTH counts from 0, DAY_OF_WEEK is 1 for Sunday.
 */
namespace java.util {

public class JCalendar {
	public const int YEAR = 1;
	public const int MONTH = 2;
	public const int DATE = 5;
	public const int DAY_OF_MONTH = 5;
	public const int DAY_OF_WEEK = 7;
	public const int HOUR_OF_DAY = 11;
	public const int MINUTE = 12;
	public const int SECOND = 13;
	public const int MILLISECOND = 14;

	private long time_;
	private readonly JTimeZone zone_;

	private JCalendar(JTimeZone zone) {
		zone_ = zone;
		time_ = java.lang.JSystem.CurrentTimeMillis();
	}

	// the current time in the default time zone
	public static JCalendar GetInstance() {
		return new JCalendar(JTimeZone.GetDefault());
	}

	public static JCalendar GetInstance(JTimeZone zone) {
		return new JCalendar(zone);
	}

	public void SetTime(JDate date) {
		time_ = date.GetTime();
	}

	public void SetTimeInMillis(long millis) {
		time_ = millis;
	}

	private System.DateTime Local() {
		System.DateTimeOffset utc = System.DateTimeOffset.FromUnixTimeMilliseconds(time_);
		return System.TimeZoneInfo.ConvertTime(utc, zone_.GetZoneInfo()).DateTime;
	}

	private void SetLocal(System.DateTime local) {
		local = System.DateTime.SpecifyKind(local, System.DateTimeKind.Unspecified);
		System.TimeSpan offset = zone_.GetZoneInfo().GetUtcOffset(local);
		time_ = new System.DateTimeOffset(local, offset).ToUnixTimeMilliseconds();
	}

	public int Get(int field) {
		System.DateTime t = Local();
		switch (field) {
		case YEAR:
			return t.Year;
		case MONTH:
			return t.Month - 1;
		case DATE:
			return t.Day;
		case DAY_OF_WEEK:
			return (int)t.DayOfWeek + 1;
		case HOUR_OF_DAY:
			return t.Hour;
		case MINUTE:
			return t.Minute;
		case SECOND:
			return t.Second;
		case MILLISECOND:
			return t.Millisecond;
		default:
			throw new System.ArgumentException("field " + field);
		}
	}

	// date fields move the wall-clock date in the zone (keeping the time of day); time fields
	// move the instant
	public void Add(int field, int amount) {
		switch (field) {
		case YEAR:
			SetLocal(Local().AddYears(amount));
			break;
		case MONTH:
			SetLocal(Local().AddMonths(amount));
			break;
		case DATE:
		case DAY_OF_WEEK:
			SetLocal(Local().AddDays(amount));
			break;
		case HOUR_OF_DAY:
			time_ += amount * 3600000L;
			break;
		case MINUTE:
			time_ += amount * 60000L;
			break;
		case SECOND:
			time_ += amount * 1000L;
			break;
		case MILLISECOND:
			time_ += amount;
			break;
		default:
			throw new System.ArgumentException("field " + field);
		}
	}
}
}
