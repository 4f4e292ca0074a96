/*
 * Abstract base for numeric column summaries that adds a value per row. The value comes from an
 * injected ISummaryValue and is kept in a running double total. PreAccumulate zeroes the total,
 * Accumulate adds the value for each row object, and PostAccumulate returns the total, so each
 * group must go through those three steps in that order. The total is exposed as the protected
 * Total property so subclasses can replace the arithmetic. CreateFormula builds an export subtotal
 * over the row range only when the summary value is also a TableColumn, choosing the function
 * through the SubTotalType each subclass supplies.
 */
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
    /// <summary>
    /// Adds GetValue over every accumulated row; subclasses change the export function and the
    /// final value, and MaxSummary keeps the largest value instead.
    /// </summary>
    public abstract class SimpleSummary : ColSummary
    {
        double m_total;
        ISummaryValue m_summaryValue;

        public SimpleSummary(int colID, ISummaryValue summaryValue)
            : base(colID)
        {
            m_summaryValue = summaryValue;
        }

        public SimpleSummary(int colID, int colIDUnderline, ISummaryValue summaryValue)
            : base(colID, colIDUnderline)
        {
            m_summaryValue = summaryValue;
        }



        /// <summary>
        /// Each subclass returns its export function here; CreateFormula casts it into the
        /// SubTotalFormula it builds.
        /// </summary>
        protected abstract SubTotalFormula.SubTotals SubTotalType
        {
            get;
        }

        /// <summary>
        /// Exposed so subclasses such as MaxSummary can overwrite the running value instead of only
        /// adding to it.
        /// </summary>
        protected double Total
        {
            get { return m_total; }
            set { m_total = value; }
        }

        public ISummaryValue SummaryValue
        {
            get { return m_summaryValue; }
        }

        public override Formula CreateFormula(int startRowID, int endRowID,
                                                int summaryRowID,
                                                TabularReportViewer viewer)
        {
            // Only a summary value that is itself a TableColumn yields a formula, because the
            // formula needs that column's ID; any other ISummaryValue gives null.
            TableColumn col = m_summaryValue as TableColumn;
            if (col != null)
                return new SubTotalFormula(viewer.FormulaCellMap, SubTotalType, startRowID, endRowID, col.ID);
            return null;
        }


        public override void PreAccumulate()
        {
            // Without this reset, totals would carry over from the previous group into the next
            // one.
            m_total = 0;
        }

        public override void Accumulate(object obj)
        {
            m_total += m_summaryValue.GetValue(obj);
        }

        public override double PostAccumulate(List<ColSummary> allSummaries)
        {
            // The list of all summaries is not used here; the result is the plain running total.
            return m_total;
        }
    }
}
