using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// SimplyDate interacts with the Simply database for validating data entered on screen. This object inherits all of its db
	/// interaction from SimplyBaseDate.
	/// </summary>
	public class SimplyDate : SimplyBaseDate
	{
		#region constructors
		/// <summary>
		/// Constructor using no parameters.
		/// </summary>
		public SimplyDate()
		{
			Date = CompShared.Instance.SessionDate;
		}

		/// <summary>
		/// Constructor using the start and end dates.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		public SimplyDate(DateTime? start, DateTime? end) : base(start, end)
		{
			Date = CompShared.Instance.SessionDate;
		}

		/// <summary>
		/// Constructor using a month, day, and year as integers.
		/// </summary>
		/// <param name="month"></param>
		/// <param name="day"></param>
		/// <param name="year"></param>
		public SimplyDate(int month, int day, int year) : this(new DateTime(year, month, day))
		{
		}

		/// <summary>
		/// Constructor using a date.
		/// </summary>
		/// <param name="date"></param>
		public SimplyDate(DateTime? date) : this()
		{
			// Overrides the session date set by this(); a null argument is stored as null here,
			// unlike the (date, start, end) constructor, which falls back to the session date.
			Date = date;
		}

		/// <summary>
		/// Constructor using the start and end dates and a date.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		public SimplyDate(DateTime? date, DateTime? start, DateTime? end) : base(start, end)
		{
			// A null date falls back to the session date, so the object always starts with a value
			// unless SessionDate itself is null.
			if (!date.HasValue)
				Date = CompShared.Instance.SessionDate;
			else
				Date = date;
		}

		/// <summary>
		/// Constructor using a Simply uint.
		/// </summary>
		/// <param name="smpdate"></param>
		public SimplyDate(uint smpdate) : base(smpdate)
		{
		}

		/// <summary>
		///	DefaultDate for the SimplyDate is company session date or current date
		/// </summary>
		public override DateTime? DefaultDate
		{
			get
			{
				return CompShared.Instance.SessionDate;
			}
		}
		#endregion

		#region methods
		#region database interaction
		/// <summary>
		/// Checks a date for a valid date field and a valid date type field by comparing it with a range of early / late dates
		/// or a LY early / late date pair. Issues alerts.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <returns></returns>
		public static bool IsDateInRangeLY(string dateType, DateTime? earliest, DateTime? latest, DateTime? earliestLY, DateTime? latestLY, DateTime? theDate)
		{
			DateTime? dateFuture = new DateTime?();
			// Computed first because both the range test and the messages use latestUsed; with
			// PostFuture on, the caller's latest is ignored and the year end from the date utility
			// becomes the upper bound.
			DateTime? latestUsed = GetLatestDate(latest, ref dateFuture);

			// is it in normal range or LY range?
			if((IsGreaterEqualTo(theDate, earliest) == false || IsLesserEqualTo(theDate, latestUsed) == false) &&
				(IsGreaterEqualTo(theDate, earliestLY) == false || IsLesserEqualTo(theDate, latestLY) == false))
			{
				string start = new DateFormatScreen().FormatDate(earliest);
				string finish = new DateFormatScreen().FormatDate(latestUsed);
				string msg = "";
				// Dates on or after the fiscal start get the future or new-year message; earlier
				// ones are reported against the last-year range instead.
				if (IsGreaterEqualTo(theDate, Company.Instance.FiscalStart))
				{
					// The future message applies only when future posting is off and the date lies
					// after latestUsed but no later than the year end in dateFuture.
					if ((CompOther.Instance.PostFuture == false) && (IsGreaterThan(theDate, latestUsed)) && (IsLesserEqualTo(theDate, dateFuture)))
					{
						msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDATEFUTURE");
					}
					else 	if (IsGreaterEqualTo(theDate, latestUsed))
					{
						msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDATENEWYEAR");
					}
					// If neither branch matched, msg is still empty and formatting it yields an
					// empty alert text.
					msg = string.Format(msg, start, finish);
				}
				else
				{
					// dataEntryLY
					msg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
					start = new DateFormatScreen().FormatDate(earliestLY);
					finish = new DateFormatScreen().FormatDate(latestLY);
					msg = string.Format(msg, dateType, start, finish);
				}
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyError, msg));
				return false;//bad date
			}
			// The period lock is checked only after the range test passes, so a date can raise at
			// most one alert from this method.
			return BeforePeriodLock(theDate);
		}
		/// <summary>
		/// Checks a date for a valid date field and a valid date type field by comparing it with a range of early / late dates
		/// or a TY early / late date pair.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <returns></returns>
		public static bool IsDateInRangeTY(string dateType, DateTime? earliest, DateTime? latest, DateTime? theDate, bool adjusting)
		{
			return IsDateInRangeTY(dateType, earliest, latest, theDate, adjusting, false);
		}

		/// <summary>
		/// Checks the date against the history date restriction.
		/// 
		/// This is used for entering historical transactions. The file may have a last reconciled date, and we should only be entering dates
		/// before the last reconciliation (from the Bank Reconciliation screen.)
		/// In this case, provide the last reconciled date as the argument named 'historical'.  A message specific to the rule will be
		/// displayed.  Note, though, that the generic message for invalid date range will also be invoked.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <param name="adjusting"></param>
		/// <param name="historical">True when we are bound by some historical date restriction.</param>
		/// <returns></returns>
		public static bool IsDateInRangeTY(string dateType, DateTime? earliest, DateTime? latest, DateTime? theDate, bool adjusting, bool historical)
		{
			DateTime? dateFuture = new DateTime?();
			DateTime? latestUsed = GetLatestDate(latest, ref dateFuture);

			// A null theDate or bound is handled by the comparison helpers; whatever they return
			// decides whether the alert path runs.
			if(IsGreaterEqualTo(theDate, earliest) == false || IsLesserEqualTo(theDate, latestUsed) == false)
			{
				string start = new DateFormatScreen().FormatDate(earliest);
				string finish = new DateFormatScreen().FormatDate(latestUsed);
				string msg = "";
				// if have LY fiscal =
				// we can be after current fiscal start
				// after ly fiscal end date - previous current
				// but before the ly prime date
				if(CompOther.Instance.HaveLYFiscal && ((CompOther.Instance.PeriodLockAllowPostLY()==false)
					&& IsGreaterEqualTo(theDate, Company.Instance.CDateLY) && IsLesserThan(theDate, earliest)))
				{
					// When adjusting, a date inside the last-year fiscal gets the generic
					// wrong-date message instead of the last-year prompt.
					if (IsLesserEqualTo(theDate, Company.Instance.FiscalEndLY) && !adjusting)
					//Prompt for posting to LY fiscal from UI, Approved Payroll Time Verification
					//should not prompt when posting to LY fiscal period
					{
						msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDATELASTYEAR");
						msg = string.Format(msg, start, finish);
					}
					else
					{
						msg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
						msg = string.Format(msg, dateType, start, finish);
					}

				}
				else if ((CompOther.Instance.PostFuture == false) && (IsGreaterThan(theDate, latestUsed)) && (IsLesserEqualTo(theDate, dateFuture)))
				{
					msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDATEFUTURE"); // Date is greater than fiscal end, in new year
					msg = string.Format(msg, start, finish);
				}
				else 	if (IsGreaterEqualTo(theDate, latestUsed))
				{
					msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDATENEWYEAR");
					msg = string.Format(msg, start, finish);
				}
				//History check only when the earlier checks have passed
				else if (historical == true)
				{
					msg = SimplyLanguage.Instance.GetString("Alert", "ALRTHISTTRANS");
				}
				else
				{
					msg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
					msg = string.Format(msg, dateType, start, finish);
				}
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyError, msg));
				return false; //bad date
			}
			// Range failures return before this line, so the period-lock alert is shown only for
			// dates that are otherwise in range.
			return BeforePeriodLock(theDate);
		}
		/// <summary>
		/// Checks the date string to see it is valid, and then checks to see if it is in the correct range.  The DateString, date, start and end dates
		/// are all POST processing .  DateType is used for text in alert boxes.
		/// </summary>
		/// <param name="dateString"></param>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <param name="theDate"></param>
		/// <returns></returns>
		public static bool GetDateTY(string dateString, string dateType, DateTime? earliest, DateTime? latest, ref DateTime? theDate, bool adjusting)
		{
			return GetDateTY(dateString, dateType, earliest, latest, ref theDate, adjusting, false);
		}

		/// <summary>
		/// Checks the date string to see it is valid, and then checks to see if it is in the correct range.  The DateString, date, start and end dates
		/// are all POST processing . DateType is used for text in alert boxes.
		/// </summary>
		/// <param name="dateString"></param>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <param name="theDate"></param>
		/// <param name="historical">True when some historical date restriction should be enforced.</param>
		/// <returns></returns>
		public static bool GetDateTY(string dateString, string dateType, DateTime? earliest, DateTime? latest, ref DateTime? theDate, bool adjusting, bool historical)
		{
			DateTime? myDate = new DateTime?();
			// A parse failure has already raised its own alert inside ValidDate, so the caller
			// just returns false.
			bool dateValid = ValidDate(dateString, dateType, ref myDate);
			if (dateValid == false)
			{
				return false; //bad date
			}
			if (IsDateInRangeTY(dateType, earliest, latest, myDate, adjusting, historical) == false)
			{
				return false; //bad date
			}
			// theDate is written only on full success; on failure the caller's value is left as it
			// was.
			theDate = myDate;
			return true;
		}

		/// <summary>
		/// Checks the VInterface Date for a valid date field and a valid date type field by comparing it with a range of early / late dates
		/// or a TY early / late date pair. Changes the onscreen Date property if date is in the range.  It is used the entity.Link functions.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <returns></returns>
		public bool GetDateTY(string dateType, DateTime? earliest, DateTime? latest)
		{
			return GetDateTY(dateType, earliest, latest, false, false);
		}

		/// <summary>
		/// Checks the VInterface Date for a valid date field and a valid date type field by comparing it with a range of early / late dates
		/// or a TY early / late date pair. Changes the onscreen Date property if date is in the range.  It is used the entity.Link functions.
		/// In most cases, this call is to validate a post or pending into a period, so use Historical = false.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <param name="isAdjusting">True if this is called by adjustments of historical pending transactions.</param>
		/// <param name="historical">True if we only want to apply the historical date restriction instead of the wider range of dates.</param>
		/// <returns></returns>
		public bool GetDateTY(string dateType, DateTime? earliest, DateTime? latest, bool isAdjusting, bool historical)
		{
			// temp pre and post variables are used so that the pre & post values of date & datestring
			// aren't affected by the 'post' GetDateTY called
			DateTime? theDate = Date;
			// DateString is saved and restored around the static call so that validation leaves
			// the text typed on screen unchanged; only Date can change, and only on success.
			string theDateString = DateString;
			bool returnValue = GetDateTY(DateString, dateType, earliest, latest, ref theDate, isAdjusting, historical);
			Date = theDate;
			DateString = theDateString;
			return returnValue;
		}

		/// <summary>
		/// Checks the datestring for a date valid by comparing it with a range of early / late dates
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <param name="earliestLY"></param>
		/// <param name="latestLY"></param>
		/// <param name="postLY"></param>
		/// <returns></returns>
		public bool GetDateLY(string dateType, DateTime? earliest, DateTime? latest, DateTime? earliestLY, DateTime? latestLY, ref bool postLY)
		{
			// Reset up front so every false return leaves postLY false.
			postLY = false;
			DateTime? myDate= new DateTime?();
			bool dateValid = ValidDate(DateString, dateType, ref myDate);
			if (dateValid == false)
			{
				return false; //bad date
			}
			if(IsDateInRangeLY(dateType, earliest, latest, earliestLY, latestLY, myDate) == false)
			{
				return false;// bad date
			}
			// postLY is set from the last-year range alone; a date lying in both ranges is still
			// flagged as last year.
			if(IsGreaterEqualTo(myDate, earliestLY) && IsLesserEqualTo(myDate, latestLY))
			{
				postLY = true;
			}
			Date = myDate;
			return true;
		}

		/// <summary>
		/// Validates and converts a date to USA format.  Requires dateType to use with validation fail messages.
		/// Limits the date between earliest and latest. Changes the onscreen
		/// Date property if date is in the range. It is used by Entity.Link.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <returns></returns>
		public bool GetDateMP(string dateType, DateTime? earliest, DateTime? latest)//DateTime in year 0001 are used to prevent windows
		{
			//invalid statement variables
			DateTime? myDate = new DateTime?(DateTime.MinValue);
			bool dateValid = ValidDate(DateString, dateType, ref myDate);
			if (dateValid == false)
			{
				return false; //bad date
			}
			if (IsGreaterEqualTo(myDate, earliest) == false ||
				IsLesserEqualTo(myDate, latest) == false)
			{
				// Month names index the ID array by Month - 1, e.g. March gives index 2; earliest
				// and latest must both have values here or .Value throws.
				string[] strID = SimplyBaseDate.GetMonthStringIDs();

				// Shows month and year only, e.g. "March 2024", since this range works at month
				// level.
				string month1 = SimplyLanguage.Instance.GetString("Months", strID[earliest.Value.Month - 1]);
				month1 = month1 + " " + earliest.Value.Year.ToString();

				string month2 = SimplyLanguage.Instance.GetString("Months", strID[latest.Value.Month - 1]);
				month2 = month2 + " " + latest.Value.Year.ToString();

				string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
				msg = string.Format(msg, dateType, month1, month2);
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyError, msg));
				return false;//bad date
			}
			Date = myDate;
			return true;
		}

		/// <summary>
		/// Sets the current SimplyDate by validating the DateString, which comes from updateing input fields with data, and, putting the DateString in
		/// the appropriate MM/DD/YYYY foramt.
		/// </summary>
		/// <returns></returns>
		public bool GetDate()
		{
			// Blank dateType and the widest allowed bounds, so only parse errors and the period of
			// the base limits can fail.
			return GetDate("", SimplyBaseDate.MinimumDate, SimplyBaseDate.MaximumDate);
		}

		/// <summary>
		/// Overloaded Function: Sets the current SimplyDate by validating the DateString, which comes from updateing input fields with data, and, putting the DateString in
		/// the appropriate MM/DD/YYYY foramt, and applies the date restriction to it.
		/// </summary>
		/// <param name="dateType"></param>
		/// <param name="earliest"></param>
		/// <param name="latest"></param>
		/// <returns></returns>
		public override bool GetDate(string dateType, DateTime? earliest, DateTime? latest)
		{
			DateTime? myDate = new DateTime?(DateTime.MinValue);
			bool dateValid = ValidDate(DateString, dateType, ref myDate);
			if (dateValid == false)
			{
				return false; //bad date
			}
			if (IsGreaterEqualTo(myDate, earliest) == false ||
				IsLesserEqualTo(myDate, latest) == false)
			{
				DateFormat df = new DateFormatScreen();
				string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
				msg = string.Format(msg, dateType, df.FormatDate(earliest), df.FormatDate(latest));
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyError, msg));
				return false;//bad date
			}
			Date = myDate;
			return true;
		}
		#endregion

		#region functions for getting data from window
		/// <summary>
		/// Change the dateString in this object.
		/// Required for VTables, which stuff directly into other VTables instead of using the entity pattern
		/// </summary>
		/// <param name="dateString"></param>
		public SimplyDate ChangeDateString(string dateString)
		{
			// Returns a new object and leaves this one untouched; the constructor substitutes the
			// session date if Date is null.
			SimplyDate newDate = new SimplyDate(Date, StartDate, EndDate);
			newDate.DateString = dateString;
			return newDate;
		}
		/// <summary>
		/// Change the date in this object.
		/// Required for VTables, which stuff directly into other VTables instead of using the entity pattern
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public SimplyDate ChangeDate(DateTime? date)
		{
			// A null date becomes the session date through the three-argument constructor.
			return new SimplyDate(date, StartDate, EndDate);
		}
		#endregion
		public override object Clone()
		{
			// The parameterless constructor seeds the session date, which CopyTo then overwrites
			// with this object's values.
			SimplyDate dateClone = new SimplyDate();
			CopyTo(dateClone);
			return dateClone;
		}
		#region helper functions
		/// <summary>
		/// Return formatted string for specified date
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public override string GetDateString(DateTime? date)
		{
			return new DateFormatScreen().FormatDate(date);
		}

		/// <summary>
		/// This is used to get the actual fiscal end date.  Note, if PostFuture is true or the
		/// fiscal end date was set to the system max, this date will not be the latest that can be entered.
		/// 'dateFuture' will be the end of the current year.
		/// </summary>
		/// <param name="latest"></param>
		/// <param name="dateFuture"></param>
		/// <returns></returns>
		private static DateTime? GetLatestDate(DateTime? latest, ref DateTime? dateFuture)
		{
			// dateFuture is always set, even when PostFuture is off, because callers use it as the
			// upper limit of the future-posting message.
			dateFuture = VersionFactoryDomainData.Instance.CreateDateUtil().GetYearEndDate();
			if (CompOther.Instance.PostFuture)
			{
				return dateFuture;
			}
			else
			{
				return latest;
			}
		}

		/// <summary>
		/// Rejects the date if it is before the PLok date
		/// </summary>
		/// <param name="theDate"></param>
		/// <returns></returns>
		private static bool BeforePeriodLock(DateTime? theDate)
		{
			// Dates on the lock date itself are accepted; only strictly earlier dates are
			// rejected, and only when the lock is switched on.
			if (CompOther.Instance.PLok && IsLesserThan(theDate, CompOther.Instance.PLok_Date))
			{
				DateFormatScreen df = new DateFormatScreen();
				//a PLOK has been set and date is before it
				string msg = SimplyLanguage.Instance.GetString("Misc", "MISC_BADDATEPLOK");
				msg = string.Format(msg, df.FormatDate(CompOther.Instance.PLok_Date));
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyError, msg));
				return false;
			}
			return true;
		}
		/// <summary>
		/// Used when validating the date is in fromat MM/DD/YYYY.
		/// </summary>
		/// <param name="dateString"></param>
		/// <param name="dateType"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		private static bool ValidDate(string dateString, string dateType, ref DateTime? date)
		{
			bool validDate = false;
			// Both the flag and a non-null result are required; either failing raises the bad-date
			// alert.
			date = DateFormat.IsValidDate(dateString, ref validDate);
			if (validDate == false || date.HasValue==false)
			{
				string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTBADDATE");
				msg = string.Format(msg, dateType);
				// The alert carries the extra number 8460 alongside the message.
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyError, msg, 8460));//date needs to be filled in properly for further processing
				return false; //bad date
			}
			return true;
		}
		#endregion
		#endregion methods
	}
}
