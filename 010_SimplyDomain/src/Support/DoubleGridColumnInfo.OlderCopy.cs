using System.Windows.Forms;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Support {
    /// <summary>
    /// Bound Datasource property must be a double/decimal
    /// </summary>
    public class DoubleGridColumnInfo:GridColumnInfo {
        /// <summary>
        /// Two decimal places allowed unless set otherwise.
        /// </summary>
        private int m_decimalPlaces = 2;
        /// <summary>
        /// Zero until set.
        /// </summary>
        private int m_maximumInteger;
        /// <summary>
        /// Default ceiling: ten integer digits with two decimals.
        /// </summary>
        private double m_maximumValue = 9999999999.99;
        private bool m_showZero;
        private GridValidEventHandler m_cellValidating;

        /// <summary>
        /// Constructor
        /// </summary>
        public DoubleGridColumnInfo()
            : base() {
            // Subclasses such as the money column replace this type after this constructor runs.
            GridColumnType = ColumnType.DoubleColumn;
        }

        /// <summary>
        /// Determines how many decimal places allowed in the input
        /// </summary>
        public int DecimalPlaces {
            get {
                return m_decimalPlaces;
            }
            set {
                m_decimalPlaces = value;
            }
        }

        /// <summary>
        /// Determines maximum integer portion of the input (left of decimal)
        /// </summary>
        public int MaximumInteger {
            get {
                return m_maximumInteger;
            }
            set {
                m_maximumInteger = value;
            }
        }

        /// <summary>
        /// Hard maximum value the bound datasource can hold
        /// </summary>
        public double MaximumValue {
            get {
                return m_maximumValue;
            }
            set {
                m_maximumValue = value;
            }
        }

        /// <summary>
        /// Determines whether a zero value is always shown when the user doesn't type a value.
        /// </summary>
        public bool ShowZero {
            get {
                return m_showZero;
            }
            set {
                m_showZero = value;
            }
        }

        /// <summary>
        /// Gets and sets the cell validating event handler to be called before commiting a
        /// value
        /// </summary>
        public GridValidEventHandler CellValidating {
            get {
                return m_cellValidating;
            }
            set {
                m_cellValidating = value;
            }
        }
    }
}
