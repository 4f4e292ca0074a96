/*
 * Totals a money column over the rows of one pass. PreAccumulate resets the total, Accumulate adds
 * each row's Money, and PostAccumulateDisplay hands the Money total to the column's summary cell.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System.Collections.Generic;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class MoneySummary : SumSummary
    {
        /// <summary>
        /// Protected so that subclasses such as MixedMoneySummary can apply their own accumulation
        /// rules to the same total.
        /// </summary>
        protected Money m_moneyTotal;

        public MoneySummary(int colID, ISummaryValue summaryValue)
            : base(colID, summaryValue)
        {
        }

        public MoneySummary(int colID, int colIDUnderline, ISummaryValue summaryValue)
            : base(colID, colIDUnderline, summaryValue)
        {
        }

        public override void PreAccumulate()
        {
            base.PreAccumulate();
            m_moneyTotal = new Money();
        }

        /// <summary>
        /// a currency different from the running total's currency restarts the total 
        /// with that amount
        /// </summary>
        /// <param name="obj"></param>
        public override void Accumulate(object obj)
        {
            // The summary value must be a MoneyColumn, because its DataValue supplies the Money
            // for each row.
            Money money = (Money)((SummaryValue as MoneyColumn).DataValue.DisplayValue(obj));

            if (m_moneyTotal.Currency.ID != money.Currency.ID)
            {
                // For example, 10 and 5 in one currency give 15, and a following 3 in another
                // currency leaves the total at 3.
                m_moneyTotal = money;
            }
            else
            {
                m_moneyTotal = m_moneyTotal + money;
            }
        }

        public override object PostAccumulateDisplay(List<ColSummary> allSummaries)
        {
            return m_moneyTotal;
        }
    }
}
