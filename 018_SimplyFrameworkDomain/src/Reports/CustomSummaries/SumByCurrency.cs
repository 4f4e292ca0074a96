/*
 * Sums a column only over rows in one currency. Rows in other currencies and rows that carry no
 * currency are ignored.
 */
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Framework.Domain.Reports.CustomSummaries
{
    public class SumByCurrency : SumSummary
    {
        private int m_currencyID;

        public SumByCurrency(int colID, ISummaryValue summaryValue, int currencyID)
            : base(colID, summaryValue)
        {
            m_currencyID = currencyID;
        }

        public override void Accumulate(object obj)
        {
            ICurrencyRow currencyRow = obj as ICurrencyRow;
            // Rows that do not implement ICurrencyRow add nothing to the total.
            if (currencyRow != null)
            {
                if (currencyRow.CurrencyID == m_currencyID)
                {
                    this.Total += SummaryValue.GetValue(obj);
                }
            }
        }

        public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer viewer)
        {
            // No formula is built, so the per-currency total is offered only as a value.
            return null;
        }
    }
}
