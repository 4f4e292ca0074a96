/*
 * Describes the departmental trial balance report to the framework: its export file name and title
 * from localized resources, report ID 393, the builder that produces it, and a column collection
 * holding a single DeptTrialBalanceReportColumns.
 */
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;
using System.Windows.Forms;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptTrialBalanceRptInfo : TrialBalanceBaseReportInfo
    {
        public DeptTrialBalanceRptInfo(ReportOptionsModel option)
        : base(option)
        {
        }

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "COMPDEPTTB_FILE"); }
        }

        public override string ReportTitle
        {
            get
            {
                // Switches to the cash-accounting caption when the company uses cash accounting;
                // DeptTrialBalanceRptOptionsModel.ReportOptionsTitle makes the same choice.
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHDEPTTRIALBAL");
                }
                return SimplyLanguage.Instance.GetString("Trial", "DEPTTRIALBAL");
            }
        }

        public override int CreateReportID()
        {
            // Same value as DeptTrialBalanceRptOptionsModel.CreateReportTypeID returns.
            return 393;
        }

        public override Simply.Framework.Domain.Reports.ReportBuilder CreateReportBuilder()
        {
            return new DeptTrialBalanceRptBuilder();
        }

        public override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList CreateReportColumnsColl()
        {
            // A new list and column set are created on each call, so every caller gets its own
            // column objects.
            IBasicList reportColumns = new BasicList<ReportColumns>();
            reportColumns.Add(new DeptTrialBalanceReportColumns());
            return reportColumns;
        }
    }
}
