/*
 * Options model for the multi-period trial balance report: it uses the same cash-aware title logic
 * as MPTrialBalanceRptInfo and creates that info object bound to itself.
 */
using Sage.Simply.Domain.Entities;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
	public class MPTrialBalanceRptOptionsModel : MPBalanceTrialReportOptionsModel
	{
		public MPTrialBalanceRptOptionsModel()
			: base()
		{}

		public override string ReportOptionsTitle
		{
			get
			{
				if (CompOther.Instance.IsCashAccounting)
					return SimplyLanguage.Instance.GetString("Cash", "CASHMPTRIALBAL");
				else
					return SimplyLanguage.Instance.GetString("Trial", "MPTRIALBAL");
			}
		}

		protected override ReportInfo CreateDefaultReportInfo()
		{
			return new MPTrialBalanceRptInfo(this);
		}

		protected override int CreateReportTypeID()
		{
            // Kept equal to MPTrialBalanceRptInfo.CreateReportID.
            return 299;
		}
	}
}
