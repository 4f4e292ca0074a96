/*
 * Displays and exports a Money value as a number cell. When the value is not in the home currency,
 * the decimal places come from its currency. A symbol is added only for foreign amounts.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    /// <summary>
    /// a cell that displays currency values according to currency format
    /// </summary>
    public class MoneyCell : DoubleCell
    {
        /// <summary>
        /// Kept alongside the base numeric value so the currency is available when formatting.
        /// </summary>
        private Money m_money;
        private bool m_showSymbol;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="money"></param>
        public MoneyCell(Money money) :
            base(money.Amount)
        {
            m_money = money;
        }

        /// <summary>
        /// whether or not the currency symbol is to be shown
        /// </summary>
        public bool ShowSymbol
        {
            get
            {
                // A requested symbol is dropped for home-currency amounts, so only foreign amounts
                // can show one.
                return (m_showSymbol && m_money.Currency.ID != Currencies.Instance.GetHomeCurrency().ID);
            }
            set
            {
                m_showSymbol = value;
            }
        }

        /// <summary>
        /// the amount of money
        /// </summary>
        public double Amount
        {
            get { return m_money.Amount; }
            set
            {
                // Updates both the stored money and the base value, so the display and numeric
                // reads agree.
                m_money.Amount = value;
                this.Value = value;
            }
        }

        /// <summary>
        /// get display string    
        /// </summary>
        public override string DisplayString
        {
            get
            {
                // When the format defines a zero placeholder, it takes priority over every other
                // format for a zero amount.
                if (m_money.Amount == 0.0 && this.DecFormat.ZeroString != null)
                {
                    return this.DecFormat.ZeroString;
                }              
                if (!this.ShowSymbol)
                {
                    if (m_money.Currency.ID == CompOther.Instance.HomeCurrencyID)
                    {
                        return DecFormat.DoubleToString(m_money.Amount);
                    }
                    // Cloned so that changing the decimals for this currency does not alter the
                    // format shared with other cells.
                    DecFormat decFormat = DecFormat.Clone() as DecFormat;
                    decFormat.NumDecs = m_money.Currency.DecPlace;
                    return decFormat.DoubleToString(m_money.Amount);
                }
                // Reached only for a foreign currency when the symbol is requested.
                return m_money.ToString(4, ShowSymbol);
            }
        }

        public override DecFormat CreateExportDecFormat()
        {
            DecFormat decFormat = base.CreateExportDecFormat();
            // Foreign amounts export with their own currency's decimal places; home amounts keep
            // the base export format.
            if (m_money.Currency.ID != CompOther.Instance.HomeCurrencyID)
            {
                decFormat.NumDecs = m_money.Currency.DecPlace;
            }
            return decFormat;
        }
    }
}
