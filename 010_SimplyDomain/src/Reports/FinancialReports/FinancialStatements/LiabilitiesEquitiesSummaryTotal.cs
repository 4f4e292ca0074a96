/*
 * Adds a row to the total only when its account group is 16 or 32; rows of any other group are
 * skipped.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class LiabilitiesEquitiesSummaryTotal : FinancialSummaryTotal
	{
		public override void AccumulateTotals(TabularReportViewer viewer, int rawDataIdx, int exportRow)
		{
			int accountGroup = base.GetAccountGroup(viewer, rawDataIdx);
			if ((accountGroup == 16) || (accountGroup == 32))
			{
				base.AccumulateTotals(viewer, rawDataIdx, exportRow);
			}
		}
	}


}
