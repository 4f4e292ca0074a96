/*
 * Describes the departmental balance sheet report to the reporting framework: its export file
 * name, localized title, report ID, and the builder and column set that produce it. Each factory
 * method returns a fresh object on every call. DeptBalanceSheetRptOptionsModel builds this info
 * and passes itself in as the option.
 */
using System.Text;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using CompOther = Sage.Simply.Domain.Entities.CompOther;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceSheetRptInfo : ReportInfo
    {
        #region extended

        public DeptBalanceSheetRptInfo(ReportOptionsModel option) : base(option)
        { }

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "COMPDEPTBS_FILE"); }
        }

        public override string ReportTitle
        {
            get
            {
                // The cash accounting flag is read on every get, so the title follows the current
                // company setting rather than the setting at construction time.
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHDEPTBALSHEET");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Trial", "DEPTBALSHEET");
                }
            }
        }

        public override int CreateReportID()
        {
            return 391;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new DeptBalanceSheetRptBuilder();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumns = new BasicList<ReportColumns>();
            reportColumns.Add(new DeptFinancialStmtReportColumns());
            return reportColumns;
        }
        #endregion

    }
}
