/*
 * Two summary types with the same extra state, one built on ReportSummaryProperty with a display
 * property and one on ReportSummary. Each adds an optional total to use, null until assigned, and
 * a list of totals to accumulate. The list is created in each constructor and has no setter, so it
 * is never null, and callers add to it in place.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class FinancialReportSummaryProperty : ReportSummaryProperty, IFinancialReportSummary
	{
		private FinancialSummaryTotal m_summaryTotals;
		private List<FinancialSummaryTotal> m_accumlateTotals;

		public FinancialReportSummaryProperty(string totalText, List<ColSummary> summaries, string displayProperty)
			: base(totalText, summaries, displayProperty)
		{
			m_accumlateTotals = new List<FinancialSummaryTotal>();
		}

		public FinancialSummaryTotal SummaryTotalToUse
		{
			get { return m_summaryTotals; }
			set { m_summaryTotals = value; }
		}

		public List<FinancialSummaryTotal> AccumulateSummaryTotals
		{
			get { return m_accumlateTotals; }
		}
	}

	public class FinancialReportSummary : ReportSummary, IFinancialReportSummary
	{
		private FinancialSummaryTotal m_summaryTotal;
		private List<FinancialSummaryTotal> m_accumlateTotals;

		public FinancialReportSummary(string totalText, List<ColSummary> summaries)
			: base(totalText, summaries)
		{
			m_accumlateTotals = new List<FinancialSummaryTotal>();
		}

		public FinancialSummaryTotal SummaryTotalToUse
		{
			get { return m_summaryTotal; }
			set { m_summaryTotal = value; }
		}

		public List<FinancialSummaryTotal> AccumulateSummaryTotals
		{
			get { return m_accumlateTotals; }
		}
	}
}
