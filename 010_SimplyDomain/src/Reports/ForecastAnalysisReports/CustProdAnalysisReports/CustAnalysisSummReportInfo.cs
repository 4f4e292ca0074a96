/*
 * Configures the summary customer analysis report on the shared base with report type 364 and the
 * AR book, and also hides one column when the company does not use departments.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustAnalysisSummReportInfo : CustProdAnalysisReportInfoBase<CustAnalysisSummReportBuilder, CustAnalysisSummReportColumns>
    {
        public CustAnalysisSummReportInfo(ReportOptionsModel option): 
            base(option, "AnalysisRpt", "CUSTANALYSISSUM",
            "AnalysisRpt", "CUSTANALYSISSUM",
            364, SIMPLY_BOOK_ID.AR)
        {}

        protected override int LocationColId
        {
            get { return 20; }
        }

        /// <summary>
        /// Base visibility rules run first, then column 12 of the first column set is hidden when
        /// departments are off.
        /// </summary>
        public override void ShowHideColumns()
        {
            base.ShowHideColumns();

            var reportColumns = ReportColumnsColl[0] as ReportColumns;
            reportColumns.HideColumn(12, !CompOther.Instance.UseDepartments);
        }
    }
}
