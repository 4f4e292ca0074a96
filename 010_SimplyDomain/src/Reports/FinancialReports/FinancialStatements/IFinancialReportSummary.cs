/*
 * Lets a report pick the one summary total to use and read the accumulated list.
 */
using System.Collections.Generic;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public interface IFinancialReportSummary
    {
        FinancialSummaryTotal SummaryTotalToUse { get; set; }
        List<FinancialSummaryTotal> AccumulateSummaryTotals { get; }
    }
}
