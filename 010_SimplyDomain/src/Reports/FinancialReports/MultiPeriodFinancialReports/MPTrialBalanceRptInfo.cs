/*
 * Describes the multi-period trial balance report: its export file name, its title, its report ID,
 * its builder and a single column set. The title switches to the cash accounting wording when the
 * company uses cash accounting. ShowHideColumns works on the column set that
 * CreateReportColumnsColl places at index 0.
 */
using System.Collections;

using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
	public class MPTrialBalanceRptInfo : TrialBalanceBaseReportInfo
	{
		#region Constructor
		public MPTrialBalanceRptInfo(ReportOptionsModel option)
			: base(option) { }
		#endregion
		#region Public properties and methods
        public override string ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "MPTRIALBAL_FILE");
            }
        }

		public override string ReportTitle
		{
			get
			{
				if (CompOther.Instance.IsCashAccounting)			
					return SimplyLanguage.Instance.GetString("Cash", "CASHMPTRIALBAL");
				else
					return SimplyLanguage.Instance.GetString("Trial", "MPTRIALBAL");
			}
		}

		public override int CreateReportID()
		{
			// Must stay equal to the ID that MPTrialBalanceRptOptionsModel.CreateReportTypeID
			// returns.
			return 299;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new MPTrialBalanceRptBuilder();
		}

		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList listRC = new BasicList<ReportColumns>();
			listRC.Add(new MPTrialBalanceReportColumns());

			return listRC;
		}

		public override void ShowHideColumns()
		{
			ReportColumns mpRc = ReportColumnsColl[0] as ReportColumns;
		    // The negation of the company's AcctInRpt setting is passed as the flag for column 4.
		    // The null check skips this step when the first entry is not a ReportColumns.
		    if (mpRc != null) mpRc.HideColumn(4, !CompOther.Instance.AcctInRpt);
		}
		#endregion
	}
}
