/*
 * Describes a money column: a numeric column that also carries a currency and flags for showing a
 * symbol, showing a foreign symbol and using foreign decimal places. Its constructor body runs
 * after the base constructors, so the column type ends as MoneyColumn.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Support {
    public class MoneyGridColumnInfo:DoubleGridColumnInfo {
        private CurrencyInfo m_currency;
        /// <summary>
        /// The account grid's balance column sets this to true; the other three fields keep their
        /// defaults of null and false unless set.
        /// </summary>
        private bool m_showSymbol;
        private bool m_showForeignSymbol;
        private bool m_useForeignDecplace;

        public MoneyGridColumnInfo()
            : base() {

                GridColumnType = ColumnType.MoneyColumn;

        }

        public CurrencyInfo Currency {
            get {
                return m_currency;
            }
            set {
                m_currency = value;
            }
        }

        public bool ShowSymbol {
            get {
                return m_showSymbol;
            }
            set {
                m_showSymbol = value;
            }
        }

        public bool ShowForeignSymbol {
            get {
                return m_showForeignSymbol;
            }
            set {
                m_showForeignSymbol = value;
            }
        }

        public bool UseForeignDecplace {
            get {
                return m_useForeignDecplace;
            }
            set {
                m_useForeignDecplace = value;
            }
        }

    }
}
