/*
 * Base for summary totals that start with AddTotals set to false; derived totals keep that value
 * unless they change it.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class NetIncomeSummaryTotal : FinancialSummaryTotal
    {
        public NetIncomeSummaryTotal()
            : base()
        {
            this.AddTotals = false;
        }
    }
}
