/*
 * Column summary for financial statements that sums data lines but skips the calculated S and T
 * lines. It can hand both its sheet formula and its final total to an assigned
 * FinancialSummaryTotal. When SummaryTotal is null, the inherited sum-summary behaviour applies to
 * both.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class FinancialColSummary : SumSummary
	{
		private FinancialSummaryTotal m_summaryTotal;

		public FinancialSummaryTotal SummaryTotal
		{
			get { return m_summaryTotal; }
			set { m_summaryTotal = value; }
		}
			
		public FinancialColSummary(int colID, ISummaryValue summaryValue)
			: base(colID, summaryValue)
		{
		}

		public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
		{
			if (SummaryTotal != null)
			{
				return SummaryTotal.CreateFormula(viewer, this.ColumnID);
			}
			else
			{
				return base.CreateFormula(startRowID, endRowID, summaryRowID, viewer);
			}
		}

		public override void Accumulate(object obj)
		{
            FinancialStateRptLine line = obj as FinancialStateRptLine;
            // Objects that are not a FinancialStateRptLine are passed to the base unchanged.
            if ((line != null) && ((line.AccountType == "S") || (line.AccountType == "T")))
            {
                // no column total for T or S. they are calculated and not from data
                return;
            }
            base.Accumulate(obj);
		}

		public override double PostAccumulate(List<ColSummary> allSummaries)
		{
			// When a SummaryTotal is set, the accumulated sum is not used for the returned total.
			if (SummaryTotal != null)
			{
				return SummaryTotal.GetTotal(this.ColumnID);
			}
			else
			{
				return base.PostAccumulate(allSummaries);
			}
		}

	}
}
