using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.Budget
{
    /// <summary>
    /// Report info of the budget report: its title, dynamic period columns and builder.
    /// </summary>
    public class BudgetReportInfo : ReportInfo
    {
        public BudgetReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "BUDGET_FILE"); }
        }

        public override string ReportTitle
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "STR_BUDGET"); }
        }

        /// <summary>
        /// This must match BudgetReportOptionsModel.CreateReportTypeID, which also returns 383.
        /// </summary>
        public override int CreateReportID()
        {
            return 383;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new BudgetReportBuilder();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            // The period columns are added later by AddDynamicColumns.
            IBasicList reportColumns = new BasicList<ReportColumns>();
            reportColumns.Add(new BudgetReportColumns());
            return reportColumns;
        }
    }
}
