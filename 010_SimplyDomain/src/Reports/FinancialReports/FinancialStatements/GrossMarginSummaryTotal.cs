/*
 * Gross margin total built from revenue and cost-of-goods-sold rows; it ignores every subtotal and
 * returns no formula until a revenue row has been seen.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class GrossMarginSummaryTotal : NetIncomeSummaryTotal
    {
        private bool m_hasRevenue;

        public GrossMarginSummaryTotal()
            : base()
        {
            m_hasRevenue = false;
        }

        /// <summary>
        /// Only revenue and COGS groups reach the base. For revenue, m_hasRevenue is set before
        /// delegating, so any AccumulateValue call made during that base call already sees the flag
        /// as true.
        /// </summary>
        public override void AccumulateTotals(TabularReportViewer viewer, int rawDataIdx, int exportRow)
        {
            int accountGroup = GetAccountGroup(viewer, rawDataIdx);
            if (accountGroup == (int)AccountRanges.GlAcctGroupEnum.RENVs)
            {
                m_hasRevenue = true;
                base.AccumulateTotals(viewer, rawDataIdx, exportRow);
            }

            if (accountGroup == (int)AccountRanges.GlAcctGroupEnum.COGS)
            {
                base.AccumulateTotals(viewer, rawDataIdx, exportRow);
            }
        }

        public override void AccumulateTotals(FinancialSummaryTotal subTotals, int exportRow)
        {
            return;
        }

        public override Formula CreateFormula(TabularReportViewer viewer, int columnId)
        {
            if (!m_hasRevenue)
            {
                return null;
            }
            return base.CreateFormula(viewer, columnId);
        }

        /// <summary>
        /// Until revenue appears, the first value for a column is stored negated: a COGS-only
        /// column receiving 500 holds -500. Later values for that column, and all values once
        /// revenue was seen, go to the base.
        /// </summary>
        protected override void AccumulateValue(int columnId, double value)
        {
            if (!m_hasRevenue && !Totals.ContainsKey(columnId))
            {
                Totals.Add(columnId, value * -1);
            }
            else
            {
                base.AccumulateValue(columnId, value);
            }
        }
    }
}
