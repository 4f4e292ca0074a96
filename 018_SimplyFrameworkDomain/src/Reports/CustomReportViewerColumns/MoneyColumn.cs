/*
 * A number column whose rows hold Money values. By default, home-currency rows get no cell and
 * count as 0, while foreign rows get a MoneyCell using the column's format. Summary totals arrive
 * either as plain numbers or as Money, and both become MoneyCells using the total format.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class MoneyColumn : DoubleColumn
    {
        /// <summary>
        /// Both flags default to true, meaning symbols are on and home-currency values are hidden.
        /// </summary>
        private bool m_showSymbol = true;
        private bool m_showOnlyForeign = true;

        public MoneyColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {

        }

        public bool ShowOnlyForeign
        {
            get
            {
                return m_showOnlyForeign;
            }
            set
            {
                m_showOnlyForeign = value;
            }
        }

        /// <summary>
        /// Need to be able to hide the symbol sometimes.
        /// </summary>
        public bool ShowSymbol
        {
            get
            {
                return m_showSymbol;
            }
            set
            {
                m_showSymbol = value;
            }
        }

        public override double GetValue(object obj)
        {
            object val = this.DataValue.DisplayValue(obj);
            Money money = (Money)val;

            // Returns 0 rather than the amount, so hidden home-currency rows add nothing to
            // numeric totals.
            if (money.Currency.ID == Currencies.Instance.GetHomeCurrency().ID &&
                m_showOnlyForeign)
            {
                return 0;
            }

            // Rounded with the row format so the value matches what the cell shows.
            return this.DecFormat.Round(money.Amount);
        }

        /// <summary>
        /// Create the cell only if it's a foreign currency.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override CellComponent CreateCell(object obj)
        {
            object val = this.DataValue.DisplayValue(obj);
            Money money = (Money)val;

            if (money.Currency.ID == Currencies.Instance.GetHomeCurrency().ID && m_showOnlyForeign)
            {
                // Null means this row has an empty cell.
                return null;
            }
            else
            {
                return CreateMoneyCell(money, this.DecFormat);
            }
        }

        public override CellComponent CreateSummaryCell(object value)
        {
            Money money;
            // A plain double comes from numeric summaries; it is rounded and wrapped with the
            // single-argument Money constructor.
            if (value is double)
            {
                money = new Money(this.TotalDecFormat.Round((double)value));
            }
            else
            {
                // Otherwise the value must be Money, as returned by
                // MoneySummary.PostAccumulateDisplay.
                money = (Money)value;
            }
            return CreateMoneyCell(money, this.TotalDecFormat);
        }

        /// <summary>
        /// Overridable hook shared by row and summary cells. The cell itself drops the symbol again
        /// for home-currency amounts.
        /// </summary>
        protected virtual CellComponent CreateMoneyCell(Money money, DecFormat decFormat)
        {
            MoneyCell cell = new MoneyCell(money);
            cell.DecFormat = decFormat;
            cell.ShowSymbol = m_showSymbol;
            return cell;
        }
    }
}
