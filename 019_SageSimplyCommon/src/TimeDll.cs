using System;
using System.Globalization;

namespace Sage.Simply.Common
{
	/// <summary>
	/// Time helpers of the time and billing reports.
	/// </summary>
	public class TimeDll
	{
		/// <summary>
		/// A number of seconds as elapsed time: hours (not limited to 24), minutes and, when
		/// showSeconds is set, seconds ("h:mm:ss" or "h:mm"). A negative count gets a leading minus.
		/// </summary>
		public static string SecondsToString(long seconds, bool showSeconds)
		{
			string sign = seconds < 0 ? "-" : "";
			long total = Math.Abs(seconds);
			long hours = total / 3600;
			long minutes = (total % 3600) / 60;
			long secs = total % 60;
			if (showSeconds)
				return string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}:{3:00}", sign, hours, minutes, secs);
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}", sign, hours, minutes);
		}

		/// <summary>
		/// A number of seconds as a time slip line keeps its times: time slips store their times
		/// in seconds (the time slip selection copies them unchanged), so the count is kept.
		/// </summary>
		public static int SecondsToTime(int seconds)
		{
			return seconds;
		}
	}
}
