/*
 * A financial report summary that also carries a list of column ids and creates
 * DeptBalanceTrialTotalTableRowInfo rows for its totals, passing itself to each row it creates.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceTrialReportSummary : FinancialReportSummary
    {
        /// <summary>
        /// Null until a caller sets it. DeptBalanceSheetDataViewer removes these column ids from
        /// adjustment rows and grand total rows.
        /// </summary>
        private List<int> m_columnsToDoubleUnderline;

        public DeptBalanceTrialReportSummary(string totalText, List<ColSummary> summaries)
            : base(totalText, summaries)
        {
        }

        public List<int> ColumnsToDoubleUnderline
        {
           get { return m_columnsToDoubleUnderline;  }
           set { m_columnsToDoubleUnderline = value; }
        }

        public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
        {
            return new DeptBalanceTrialTotalTableRowInfo(viewer, totals, this);
        }
    }
}
