/*
 * Income-from-operations total that combines operating-expense rows with the gross margin
 * subtotal, and produces a formula only after that subtotal has arrived.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class IncomeFromOperationsSummaryTotal : NetIncomeSummaryTotal
    {
        private bool m_hasGrossMargin;

        public IncomeFromOperationsSummaryTotal()
            : base()
        {
            m_hasGrossMargin = false;
        }

        /// <summary>
        /// Rows from every group other than operating expenses are ignored.
        /// </summary>
        public override void AccumulateTotals(TabularReportViewer viewer, int rawDataIdx, int exportRow)
        {
            int accountGroup = GetAccountGroup(viewer, rawDataIdx);
            if (accountGroup == (int)AccountRanges.GlAcctGroupEnum.OPEs)
            {
                base.AccumulateTotals(viewer, rawDataIdx, exportRow);
            }
        }

        /// <summary>
        /// Only a GrossMarginSummaryTotal subtotal is accepted, and m_hasGrossMargin is set before
        /// the base records it.
        /// </summary>
        public override void AccumulateTotals(FinancialSummaryTotal subTotals, int exportRow)
        {
            if (subTotals is GrossMarginSummaryTotal)
            {
                m_hasGrossMargin = true;
                base.AccumulateTotals(subTotals, exportRow);
            }
        }

        public override Formula CreateFormula(TabularReportViewer viewer, int columnId)
        {
            if (!m_hasGrossMargin)
            {
                return null;
            }
            return base.CreateFormula(viewer, columnId);
        }

        /// <summary>
        /// Before the gross margin subtotal arrives, the first value seen for a column is stored
        /// with its sign flipped, so 300 becomes -300. Any later value for that column, and every
        /// value after the subtotal arrives, goes to the base.
        /// </summary>
        protected override void AccumulateValue(int columnId, double value)
        {
            if (!m_hasGrossMargin && !Totals.ContainsKey(columnId))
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
