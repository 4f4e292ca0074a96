/*
 * Builds the consolidated balance-sheet data. It runs the shared consolidated financial-statement
 * balance building, then passes the resulting ReportDataLines to
 * BalanceSheetDataBuilder.RemoveAccounts to prune them.
 */
using Simply.Domain.Reports.Support;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	#region Begin Tech Preview - BalanceSheetDataBuilder
    /// <summary>
    /// Provides the data associated with the consolidated balance sheet report.
    /// </summary>
    public class ConsdBalanceSheetDataBuilder : ConsdFinancialStmtDataBuilder
    {
        public ConsdBalanceSheetDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
            : base(reportTypeUtil, numOfBalances)
        {
        }
        public override void BuildCommonBalances()
        {
            base.BuildCommonBalances();
            // This runs after the base call, so the pruning acts on the lines that call has just
            // produced.
            BalanceSheetDataBuilder.RemoveAccounts(ReportDataLines);
        }
    }
	#endregion End Tech Preview - BalanceSheetDataBuilder
}
