/*
 * Computes a group summary equal to the sum of one value minus the sum of another, either as a
 * running total over row objects or as a formula over a range of rows. The running total follows a
 * fixed order: PreAccumulate resets it, Accumulate adds one row at a time, and PostAccumulate
 * returns it.
 */
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.ProjectReports
{
	public class DiffSumOfTwoColSummary : ColSummary
	{
		#region Fields
		private double m_total;
		private ISummaryValue m_summaryValue1;
		private ISummaryValue m_summaryValue2;
		#endregion

		#region Constructors
		public DiffSumOfTwoColSummary(int colID, ISummaryValue summaryValue1, ISummaryValue summaryValue2)
			: base(colID)
		{
			this.m_summaryValue1 = summaryValue1;
			this.m_summaryValue2 = summaryValue2;
		}

		public DiffSumOfTwoColSummary(int colID, int colIDUnderline, ISummaryValue summaryValue1, ISummaryValue summaryValue2)
			: base(colID, colIDUnderline)
		{
			this.m_summaryValue1 = summaryValue1;
			this.m_summaryValue2 = summaryValue2;
		}
		#endregion

		#region Properties
		protected double Total
		{
			get { return m_total; }
			set { m_total = value; }
		}
		#endregion

		#region ColSummary Overrides

		/// <summary>
		/// Builds a Subtract composite of two Sum subtotals over startRowID..endRowID, with the
		/// first column first, so argument order sets the sign. Returns null when either summary
		/// value is null or is not a TableColumn.
		/// </summary>
		public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
		{
			TableColumn firstCol = this.m_summaryValue1 as TableColumn;
			TableColumn secondCol = this.m_summaryValue2 as TableColumn;
			if (firstCol != null && secondCol != null)
			{
				List<Formula> subFormulas = new List<Formula>();
				Formula firstFormula = new SubTotalFormula(viewer.FormulaCellMap, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.SubTotalFormula.SubTotals.Sum, startRowID, endRowID, firstCol.ID);
				subFormulas.Add(firstFormula);
				firstFormula = new SubTotalFormula(viewer.FormulaCellMap, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.SubTotalFormula.SubTotals.Sum, startRowID, endRowID, secondCol.ID);
				subFormulas.Add(firstFormula);
				return new OperatorCompositeFormula(viewer.FormulaCellMap, OperatorCompositeFormula.OperatorType.Substract, subFormulas);
			}
			else return null;
		}

		public override void PreAccumulate()
		{
			// Must run before each group's Accumulate calls, or the previous group's total carries
			// over.
			m_total = 0;
		}

		public override void Accumulate(object obj)
		{
			// Adds value1 minus value2 for one row. For example, a row with revenue 500 and
			// expense 200 adds 300.
			m_total = Total + this.m_summaryValue1.GetValue(obj) - this.m_summaryValue2.GetValue(obj);
		}

		public override double PostAccumulate(List<ColSummary> allSummaries)
		{
			// allSummaries is not used; the result is only this instance's own total.
			return m_total;
		}
		#endregion
	}
}
