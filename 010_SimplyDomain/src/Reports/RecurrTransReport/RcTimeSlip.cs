/*
 * Offers the time-slip recurring-entry type only to users who may edit time-billing journals while
 * time billing is not hidden.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for RecurrTimeSlip.
	/// </summary>
	public class RcTimeSlip : RcJournal
	{
		public override SIMPLY_BOOK_ID BookId => SIMPLY_BOOK_ID.TIM;

		public override bool PermissionToUse
		{
			get
			{
				if (User.Instance.CanEditTimeBillingJournal() &&
					!UserPreference.Instance.HideTIM)
				{
					if (!this.bForReport)
					{
						return !UserPreference.Instance.TodoSJ;
					}
					else
					{
						return User.Instance.CanReportTimeBillingJournal();
					}
				}
				else
					return false;
			}
		}

		protected override string Description => SimplyLanguage.Instance.GetString("Todolist", "TODOTIMESLIP");
	} // RcTimeSlip
} // name space
