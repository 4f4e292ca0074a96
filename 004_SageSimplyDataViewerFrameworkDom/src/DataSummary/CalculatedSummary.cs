/*
 * Summarises a calculated column by handing both the summary value and the summary formula to the
 * wrapped CalculatedColumn.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
	public sealed class CalculatedSummary : ColSummary
	{
		private CalculatedColumn m_calcCol;

		public CalculatedSummary(int colID, CalculatedColumn col) : base(colID)
		{
			m_calcCol = col;
		}

		public override double PostAccumulate(List<ColSummary> allSummaries)
		{
			return m_calcCol.CalculateSummary(allSummaries);
		}

		public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
		{
			// Only the summary row ID is forwarded; the start and end row IDs are not.
			return m_calcCol.CreateFormula(summaryRowID, viewer);
		}
	}
}
