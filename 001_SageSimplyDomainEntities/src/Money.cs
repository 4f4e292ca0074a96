/*
 * Wraps a currency amount with its currency and company IDs, and keeps the amount cut to that
 * currency's decimal places on every read and write. The currency is looked up again on each
 * access, either from the home currency table or, for company IDs above 1, from the consolidated
 * table. Arithmetic operators work on the stored amounts and build a new Money, so results are cut
 * to the currency's places again; the relational operators assert that both sides share a currency
 * first. MoneyForDisplay wraps a Money so list columns sort by numeric amount and show an optional
 * currency symbol.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This class is used to display money in Transaction lists. 
    /// </summary>
    public class MoneyForDisplay : IComparable
    {
        /// <summary>
        /// The wrapped value; both sorting and display read it.
        /// </summary>
        private Money m_money;
        private bool m_showSymbol;

        public MoneyForDisplay(Money money, bool showSymbol) {
            m_money = money;
            m_showSymbol = showSymbol;
        }

        /// <summary>
        /// Orders by the cut Amount only and ignores currency, so a list column sorts by number
        /// rather than by formatted text; obj must be a MoneyForDisplay or the cast throws.
        /// </summary>
        public int CompareTo(object obj) {
            MoneyForDisplay moneyForDisplay = (MoneyForDisplay)obj;

            if (m_money.Amount < moneyForDisplay.m_money.Amount)
                return -1;
            else if (m_money.Amount > moneyForDisplay.m_money.Amount)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// With a symbol this goes through the per-currency formatter; without one it uses the
        /// plain form with the currency's decimals.
        /// </summary>
        public override string ToString() {
            if (m_showSymbol)
                return m_money.ToString(4u, true);
            else
                return m_money.ToString();
        }
    }

    /// <summary>
    /// This struct represents money, with both monetary amount and currency ID.
    /// An amount is always rounded to the currency decimal places
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{m_amount} ({Currencies.Instance.GetCurrency(m_currencyID).CurrCode})")]
    [TypeConverter(typeof(MoneyTypeConverter))]
    public struct Money : IComparable
    {
        /// <summary>
        /// Kept after DiscardDecs with Decimals; the arithmetic operators read this field directly
        /// instead of Amount.
        /// </summary>
        private double m_amount;
        private int m_currencyID;
        /// <summary>
        /// A value of 1 or less selects the home Currencies table, a larger value the
        /// ConsdCurrencies table keyed by both IDs; every shorter constructor passes 1.
        /// </summary>
        private int m_compID;

        /// <summary>
        /// Creates the Money with home currency and the given amount
        /// </summary>
        public Money(double amount)
            : this(amount, Currencies.Instance.GetHomeCurrency()) {
        }

        public Money(double amount, CurrencyInfo currency)
            : this(amount, currency.ID) {
        }

        public Money(CurrencyInfo currency)
            : this(0, currency.ID) {
        }

        public Money(double amount, int currencyID)
            : this(amount, currencyID, 1) {
        }

        /// <summary>
        /// The fields must be set before the Amount setter runs, because the setter reads Decimals,
        /// which resolves Currency from m_currencyID and m_compID; the raw amount is then
        /// overwritten by the processed one.
        /// </summary>
        public Money(double amount, int currencyID, int compID) {
            m_currencyID = currencyID;
            m_amount = amount;
            m_compID = compID;

            this.Amount = amount;
        }
        
        public double Amount {
            // Processed again on each read, so if Currency is later changed, reads follow the new
            // currency's places.
            get { return MiscDll.DiscardDecs(m_amount, Decimals); }
            set { m_amount = MiscDll.DiscardDecs(value, Decimals); }
        }

        public short Decimals {
            get {
                // Falls back to 2 places when no currency resolves or its DecPlace is negative.
                if (Currency != null && Currency.DecPlace >= 0)
                    return Currency.DecPlace;
                
                return 2;
            }
        }

        public CurrencyInfo Currency {
            get {
                if (m_compID <= 1)
                    return Currencies.Instance.GetCurrency(m_currencyID);
                else
                    return ConsdCurrencies.Instance.GetConsdCurrency(m_currencyID, m_compID).CreateCurrency();
            }
            // Only the ID changes; m_compID and the stored amount are kept as they are.
            set {
                m_currencyID = value.ID;
            }
        }

        /// <summary>
        /// Unlike the operators below, this makes no currency check; obj must be a boxed Money.
        /// </summary>
        public int CompareTo(object obj) {
            Money money = (Money)obj;

            if (this.Amount < money.Amount)
                return -1;
            else if (this.Amount > money.Amount)
                return 1;
            else
                return 0;
        }

        public static bool operator <(Money money1, Money money2) {
            // Each relational operator asserts that the currency IDs match, then compares the cut
            // amounts.
            SimplyAssert.IsTrue(money1.Currency.ID == money2.Currency.ID, "Cannot compare money in different currency");
            return money1.Amount < money2.Amount;
        }

        public static bool operator <=(Money money1, Money money2) {
            SimplyAssert.IsTrue(money1.Currency.ID == money2.Currency.ID, "Cannot compare money in different currency");
            return money1.Amount <= money2.Amount;
        }

        public static bool operator >(Money money1, Money money2) {
            SimplyAssert.IsTrue(money1.Currency.ID == money2.Currency.ID, "Cannot compare money in different currency");
            return money1.Amount > money2.Amount;
        }

        public static bool operator >=(Money money1, Money money2) {
            SimplyAssert.IsTrue(money1.Currency.ID == money2.Currency.ID, "Cannot compare money in different currency");
            return money1.Amount >= money2.Amount;
        }

        public static bool operator ==(Money money1, Money money2) {
            // Equals falls through to ValueType.Equals, which compares all three fields, so equal
            // amounts in one currency but under different company IDs are unequal.
            return money1.Equals(money2);  
        }
        
        public static bool operator !=(Money money1, Money money2) {
            return !money1.Equals(money2);
        }

        public static Money	operator + (Money obj1, Money obj2) {
            SimplyAssert.Precondition(obj1.Currency.ID == obj2.Currency.ID, "Money with different currencies cannot be added together.");
		    // Adds the stored amounts, then the constructor cuts the sum again; the result takes
		    // obj1's currency with company ID 1.
		    return new Money(obj1.m_amount + obj2.m_amount, obj1.Currency);
        }

        public static Money operator +(Money obj1, double amount) {
            return new Money(obj1.m_amount + amount, obj1.Currency);
        }

        public static Money	operator - (Money obj1, Money obj2) {
            SimplyAssert.Precondition(obj1.Currency.ID == obj2.Currency.ID, "Money with different currencies cannot do minus operation.");
            return new Money(obj1.m_amount - obj2.m_amount, obj1.Currency);
	    }

        public static Money operator -(Money obj1, double amount) {
            return new Money(obj1.m_amount - amount, obj1.Currency);
        }

	    public static Money	operator * (Money obj1, double timeWith) {
            return new Money(obj1.m_amount * timeWith, obj1.Currency);
	    }

	    public static Money	operator / (Money obj1, double divideWith) {
            return new Money(obj1.m_amount / divideWith, obj1.Currency);
	    }

        /// <summary>
        /// Returns a plain ratio, not Money; a zero divisor gives infinity or NaN under double
        /// arithmetic.
        /// </summary>
        public static double operator /(Money obj1, Money divideWith) {
            return obj1.m_amount / divideWith.m_amount;
        }

        public static Money CreateMoneyInHome() {
            return new Money(0, Currencies.Instance.GetHomeCurrency());
        }

        /// <summary>
        /// Splits this into factor equal parts plus a leftover, so that the parts plus the
        /// remainder add back to this; for example, if 10.00 / 3 comes back as 3.33, temp sums to
        /// 9.99 and remainder gets 0.01. Only remainder's Amount is set, so it keeps its own
        /// currency.
        /// </summary>
        public Money DivideWithRemainder(int factor, ref Money remainder) {
            Money divideResult = this / factor;

            Money temp = new Money(0, divideResult.Currency);
            for (int i = 0; i < factor; ++i) {
                temp = temp + divideResult;
            }
            remainder.Amount = (this - temp).Amount;
            return divideResult;
        }

        public override bool Equals(object obj) {
            return base.Equals(obj);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override string ToString() {
            return SimplyFormat.FormatNegFloat(Amount, Decimals, 4u);
        }

        public Money ConvertToHomeAmount(double exchRate) {
            // Struct assignment copies, so this is untouched; only the amount is multiplied, the
            // currency ID stays, and the cut uses the original currency's Decimals.
            Money hmAmount = this;
            if (!Currency.IsHome)
                hmAmount.Amount *= exchRate;

            return hmAmount;
        }

        public string ToString(uint ctrl, bool showSymbol) {
            return ToString(ctrl, showSymbol, false);
        }

        public string ToString(uint ctrl, bool showSymbol, bool useForeignDecPlace) {
            string s;
            if (Currency.IsHome || useForeignDecPlace)
                s = SimplyFormat.FormatFloat(Amount, Currency.DecPlace, ctrl);
            else {
                #region format per currency
                char thouSep = Currency.ThouSep;

                // Works on the absolute value; the minus sign is added at the end.
                double temp = MiscDll.Fabs(Amount);
                if (Currency.DecPlace > 0) {
                    // Scales to whole minor units, e.g. 1234.5 with 2 places becomes 123450, and
                    // FormatFloatStr later inserts the currency's separators into that digit
                    // string.
                    temp *= Math.Pow(10, Currency.DecPlace);
                }
                else {
                    temp = MiscDll.DiscardDecs(temp, Currency.DecPlace);
                }

                // Invariant culture keeps the digit string free of local separators before the
                // currency's own are applied.
                s = Math.Round(temp, MidpointRounding.AwayFromZero).ToString("F0", System.Globalization.CultureInfo.InvariantCulture);
                SimplyFormat.FormatFloatStr(ref s, Currency.DecPlace, ctrl, thouSep, Currency.DecSep);
                #endregion
            }

            if (showSymbol) {
                if (Currency.IsSymbolBeforeNumber())
                    s = Currency.Symbol + s;
                else
                    s += Currency.Symbol;
            }

            // The sign is added after the symbol, so a leading symbol ends up after the minus.
            if (Amount < 0)
                s = "-" + s;

            return s;
        }

        #region helper methods
        public bool Zero() {
            // Exact comparison of the cut amount against zero.
            return this.Amount == 0;
        }

        public bool NotZero() {
            return this.Amount != 0;
        }

        public void SetToZero() {
            this.Amount = 0;
        }

        public bool IsNegative() {
            return this.Amount < 0;
        }

        public bool IsPositive() {
            return this.Amount > 0;
        }

        public Money SetAmount(double amount) {
            // Returns a new value in the same currency; the company ID is reset to 1 by the
            // constructor chain.
            return new Money(amount, this.Currency);
        }
        #endregion
    }
}
