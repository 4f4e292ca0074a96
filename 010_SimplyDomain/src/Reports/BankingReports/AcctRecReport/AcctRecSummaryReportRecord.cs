/*
 * Defines one row of the reconciliation summary report. It adds a Description chosen from the
 * row's entry, account, section and amount types and looked up as a localized string in the Brec
 * group.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    [Serializable()]
	public class AcctRecSummaryReportRecord : AcctRecSummaryReportRecordBase
    {
		public AcctRecSummaryReportRecord(AcctRecSumInfoRptData acctrecsuminfoRptData, int currencyId)
			: base(acctrecsuminfoRptData, currencyId)
		{
		}

		#region Properties

		public string Description
		{
			get
			{
				// Entry type 2 rows are income or expense, whatever their account type or section.
				if (this.EntryType == 2)
					return SimplyLanguage.Instance.GetString("Brec", this.AmtType == 0 ? "BR_INCOME" : "BR_EXPENSE");

				// Bank rows (AcctType 0) with entry 0 pick a label by section, and the
				// after-statement section inserts the formatted StatEnd date into its text.
				if (this.AcctType == 0)
				{
					if (this.SectionType == 0 && this.EntryType == 0)
						return SimplyLanguage.Instance.GetString("Brec",
							this.AmtType == 0 ? "BRDEPOSITS_RECORDED" : "BRWITHDRAWALS_RECORDED");
					else if (this.SectionType == 1 && this.EntryType == 0)
						return SimplyLanguage.Instance.GetString("Brec",
							this.AmtType == 0 ? "BROSTDDEPOSITS" : "BROSTDWITHDRAWALS");
					else if (this.SectionType == 2 && this.EntryType == 0)
						return String.Format(SimplyLanguage.Instance.GetString("Brec",
							this.AmtType == 0 ? "BROSTDDEPOSITSAFTER" : "BROSTDWITHDRAWALSAFTER"), Simply.Domain.Reports.Support.ReportMiscUtil.GetReportDateFormat(this.StatEnd));
				}
				else
				{
					if (this.EntryType == 0)
						return SimplyLanguage.Instance.GetString("Brec",
							this.AmtType == 0 ? "BRDEBITS_RECORDED" : "BRCREDITS_RECORDED");
				}
				// Every other combination, such as the zero-amount entry-1 ledger row or the
				// adjustment rows, gets an empty description.
				return "";
			}
		}

		#endregion

		/// <summary>
		/// Serves Description by name for the Description column and leaves every other property to
		/// the base record.
		/// </summary>
		public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Description":
                    return Description;
                default:
                    return base.GetPropertyValue(property);
            }
		}
    }
}
