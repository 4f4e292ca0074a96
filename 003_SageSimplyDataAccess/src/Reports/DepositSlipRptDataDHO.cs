/*
 * Holds one row of the deposit slip report: identity, source, date, currency, cheque, cash and
 * total amounts, and four text fields. DepositSlipRptDataDLO creates it through CreateDHO and sets
 * its eleven properties from the reader in column order. Equals compares all eleven fields by
 * value, so two separate objects loaded from identical columns are equal.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

#region StyleCop With Related Hints
// StyleCop Suppress Hint: This is a C# style file.
#endregion

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// DepositSlipRpt Data Object.
    /// </summary>
    [Serializable()]
    public class DepositSlipRptDataDHO : TransientDHO
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DepositSlipRptDataDHO()
            : base()
        {
        }

        #region Private variables
        private int m_lId;
        /// <summary>
        /// The string fields have no initializer and start as null, while the loader passes
        /// string.Empty as the default for these columns; Equals treats null and empty as
        /// different, so a new object and a loaded one with blank text compare unequal on these
        /// fields.
        /// </summary>
        private string m_sSource;
        /// <summary>
        /// Nullable, read with GetNullableDateTime; in Equals two null dates are equal, since == on
        /// Nullable&lt;DateTime&gt; is true when neither has a value.
        /// </summary>
        private DateTime? m_dtDate;
        private int m_lCurrId;
        /// <summary>
        /// dChqAmt, dCashAmt and dAmount are independent fields: nothing in this class ties dAmount
        /// to the other two, and Equals compares each one exactly.
        /// </summary>
        private double m_dChqAmt;
        private double m_dCashAmt;
        private double m_dAmount;
        private string m_sBrchName;
        private string m_sTranNum;
        private string m_sAcctNum;
        private string m_sComment;
        #endregion

        #region Public properties
        /// <summary>
        /// Deposit ID.
        /// </summary>
        public int lId
        {
            get
            {
                return m_lId;
            }
            set
            {
                m_lId = value;
            }
        }

        /// <summary>
        /// Source/number.
        /// </summary>
        public string sSource
        {
            get
            {
                return m_sSource;
            }
            set
            {
                m_sSource = value;
            }
        }

        /// <summary>
        /// Deposit date.
        /// </summary>
        public DateTime? dtDate
        {
            get
            {
                return m_dtDate;
            }
            set
            {
                m_dtDate = value;
            }
        }

        /// <summary>
        /// Currency.
        /// </summary>
        public int lCurrId
        {
            get
            {
                return m_lCurrId;
            }
            set
            {
                m_lCurrId = value;
            }
        }

        /// <summary>
        /// Cash amount.
        /// </summary>
        public double dCashAmt
        {
            // Declared before dChqAmt, but the loader reads the cheque amount column first; the
            // order of the properties here has no effect, only the order of reads in
            // FillDHOFromReader.
            get
            {
                return m_dCashAmt;
            }
            set
            {
                m_dCashAmt = value;
            }
        }

        /// <summary>
        /// Cheque amount.
        /// </summary>
        public double dChqAmt
        {
            get
            {
                return m_dChqAmt;
            }
            set
            {
                m_dChqAmt = value;
            }
        }

        /// <summary>
        /// Amount.
        /// </summary>
        public double dAmount
        {
            get
            {
                return m_dAmount;
            }
            set
            {
                m_dAmount = value;
            }
        }

        /// <summary>
        /// Branch name.
        /// </summary>
        public string sBrchName
        {
            get
            {
                return m_sBrchName;
            }
            set
            {
                m_sBrchName = value;
            }
        }

        /// <summary>
        /// Deposit receipt number.
        /// </summary>
        public string sTranNum
        {
            get
            {
                return m_sTranNum;
            }
            set
            {
                m_sTranNum = value;
            }
        }

        /// <summary>
        /// Account number.
        /// </summary>
        public string sAcctNum
        {
            get
            {
                return m_sAcctNum;
            }
            set
            {
                m_sAcctNum = value;
            }
        }

        /// <summary>
        /// Comment.
        /// </summary>
        public string sComment
        {
            get
            {
                return m_sComment;
            }
            set
            {
                m_sComment = value;
            }
        }
        #endregion
        
        #region Implementation of IBaseDataObject
        /// <summary>
        /// Compares the contents of two Data Objects to see
        /// if they are equal.
        /// </summary>
        /// <param name="o">Object to compare.</param>
//StyleCop:Disable [Performance:AvoidUncalledPrivateCode reason="Framework override." team="Dev2"]
        public override bool Equals(object o)
//StyleCop:Enable [Performance:AvoidUncalledPrivateCode]
        {
            bool bEquals = false;

            // A null argument is never equal, and returning here keeps GetType below from running
            // on null.
            if (o == null)
            {
                return false;
            }
            // The same instance skips the field comparison.
            if (object.ReferenceEquals(this, o))
            {
                return true;
            }

            // Make sure that we are checking two objects of the same type.
            if (this.GetType() != o.GetType())
            {
                // Runtime types must match exactly, so a derived type's instance is never equal,
                // even with the same field values.
                return false;
            }

            // The type check above makes this cast unable to fail.
            DepositSlipRptDataDHO objectToCompare = (DepositSlipRptDataDHO)o;

            // The order of the checks has no effect on the result; && stops at the first field
            // that differs.
            if (m_lId == objectToCompare.m_lId &&
                m_sSource == objectToCompare.m_sSource &&
                m_dtDate == objectToCompare.m_dtDate &&
                m_lCurrId == objectToCompare.m_lCurrId &&
                m_dChqAmt == objectToCompare.m_dChqAmt &&
                m_dCashAmt == objectToCompare.m_dCashAmt &&
                m_dAmount == objectToCompare.m_dAmount &&
                m_sBrchName == objectToCompare.m_sBrchName &&
                m_sTranNum == objectToCompare.m_sTranNum &&
                m_sAcctNum == objectToCompare.m_sAcctNum &&
                m_sComment == objectToCompare.m_sComment)
            {
                bEquals = true;
            }

            return bEquals;
        }

//StyleCop:Disable [Performance:AvoidUncalledPrivateCode reason="Framework override." team="Dev2"]
        /// <summary>
        /// Get the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
//StyleCop:Enable [Performance:AvoidUncalledPrivateCode]
        {
            int hashCode = 0;
            hashCode = base.GetHashCode();
            return hashCode;
        }
        #endregion
    }
}
