/*
 * Lets a nullable DateTime or a SimplyBaseDate call SimplyBaseDate's static comparisons and month
 * and day steps as if they were its own methods; each one passes the date on as the first argument
 * and returns SimplyBaseDate's result unchanged.
 */
using System;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// SimplyBaseDate's comparisons and steps called on the date itself.
	/// </summary>
	public static class SimplyDateExtensions
	{
		public static bool IsEqualTo(this DateTime? date, DateTime? other)
		{
			return SimplyBaseDate.IsEqualTo(date, other);
		}

		/// <summary>
		/// A null date is passed on as it is, so SimplyBaseDate decides what a null date yields.
		/// </summary>
		public static DateTime? DecreaseMonths(this DateTime? date, int months)
		{
			return SimplyBaseDate.DecreaseMonths(date, months);
		}

		public static DateTime? SetDay(this DateTime? date, int day)
		{
			return SimplyBaseDate.SetDay(date, day);
		}

		/// <summary>SimplyBaseDate.IsGreaterThan with the date's own value as the first operand.</summary>
		public static bool IsGreaterThan(this SimplyBaseDate date, DateTime? other)
		{
			return SimplyBaseDate.IsGreaterThan(date.Date, other);
		}

		/// <summary>
		/// Only the wrapped Date value reaches the comparison, not the SimplyBaseDate object.
		/// </summary>
		public static bool IsGreaterEqualTo(this SimplyBaseDate date, DateTime? other)
		{
			return SimplyBaseDate.IsGreaterEqualTo(date.Date, other);
		}

		public static bool IsLesserThan(this SimplyBaseDate date, DateTime? other)
		{
			return SimplyBaseDate.IsLesserThan(date.Date, other);
		}
	}
}
