/*
 * Column set for the multi-period trial balance report: it always shows an account number and
 * takes its account column header from the localized string table.
 */
using System;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
	public class MPTrialBalanceReportColumns : MPFinancialStmtReportColumns
	{
		public MPTrialBalanceReportColumns()
			: base()
		{
		}

		protected override bool HasAccountNumber
		{
			get
			{
				return true;
			}
		}

		protected override string AccountColumnHeaderName
		{
			get
			{
                return SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
			}
		}

		#region ICloneable Members

		public override object Clone()
		{
			MPTrialBalanceReportColumns mpTBReportColumns = new MPTrialBalanceReportColumns();
			// CopyTo carries this object's column settings onto the fresh instance, so the clone
			// keeps the current state.
			CopyTo(mpTBReportColumns);
			return mpTBReportColumns;
		}
		#endregion
	}
}
