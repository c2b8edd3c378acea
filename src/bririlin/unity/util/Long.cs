/*
 * A boxed long in the style of java.lang.Long, the counterpart of JInteger. The first-commit code
 * names it only in one alias (main/AppData.3.cs: using Long = bririlin.unity.util.Long;).
 */
using System.Globalization;

namespace bririlin.unity.util
{
	public class Long
	{
		private readonly long value_;

		public Long(long value)
		{
			value_ = value;
		}

		public long LongValue()
		{
			return value_;
		}

		public override string ToString()
		{
			return value_.ToString(CultureInfo.InvariantCulture);
		}
	}
}
