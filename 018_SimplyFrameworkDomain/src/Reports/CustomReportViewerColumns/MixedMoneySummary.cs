/*
 * Sums a money column across rows while allowing rows in different currencies. It remembers
 * whether a mix occurred, and if so reports the final total in the home currency.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System.Collections.Generic;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class MixedMoneySummary : MoneySummary
    {
        private bool m_mixed;

        public MixedMoneySummary(int colID, ISummaryValue summaryValue)
            : base(colID, summaryValue)
        {
        }

        public override void PreAccumulate()
        {
            base.PreAccumulate();
            // Cleared on each pass so that a mix from an earlier pass does not carry over.
            m_mixed = false;
        }

        public override void Accumulate(object obj)
        {
            Money money = (Money)((this.SummaryValue as MoneyColumn).DataValue.DisplayValue(obj));

            // A currency ID of 0 is treated as no total yet, so the first row's money becomes the
            // total as it is.
            if (m_moneyTotal.Currency.ID == 0)
            {
                m_moneyTotal = money;
            }
            else if (m_moneyTotal.Currency.ID != money.Currency.ID)
            {
                // The other row's amount is added as a plain number in the total's currency,
                // without conversion; for example, 10 in the total's currency plus 5 in another
                // currency gives 15.
                m_moneyTotal = m_moneyTotal + new Money(money.Amount, m_moneyTotal.Currency.ID);
                m_mixed = true;
            }
            else
            {
                m_moneyTotal = m_moneyTotal + money;
            }
        }

        public override object PostAccumulateDisplay(List<ColSummary> allSummaries)
        {
            if (m_mixed)
            {
                // Keeps the summed amount but labels it with the home currency.
                return new Money(m_moneyTotal.Amount, Currencies.Instance.GetHomeCurrency());
            }
            else
            {
                return m_moneyTotal;
            }
        }
    }
}
