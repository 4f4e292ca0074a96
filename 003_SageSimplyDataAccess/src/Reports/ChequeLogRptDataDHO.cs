/*
 * Carries one row of the cheque log report as plain properties over private fields, with no logic
 * beyond equality. ChequeLogRptDataDLO creates it through CreateDHO and sets each property from
 * the reader in column order, lChqId first and sUser last, so the property set mirrors the query's
 * column list. Equals compares all fourteen fields by value, so two separate objects loaded from
 * identical columns are equal.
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
    /// ChequeLogRpt Data Object.
    /// </summary>
    public class ChequeLogRptDataDHO : TransientDHO
    {
        #region Private variables
        /// <summary>
        /// The three string fields start as string.Empty rather than null, and the loader passes
        /// string.Empty as the default for these columns, so a new object and a loaded one with
        /// empty text compare equal on them.
        /// </summary>
        private string m_sSource = string.Empty;
        private string m_sName = string.Empty;
        private int m_lChqId;
        private int m_lVenCusId;
        private int m_lPmtType;
        private int m_lCurrId;
        /// <summary>
        /// Nullable because the loader reads it with GetNullableDateTime; in Equals two null dates
        /// are equal, since == on Nullable&lt;DateTime&gt; is true when neither has a value.
        /// </summary>
        private DateTime? m_dtDate;
        private int m_lBankAcct;
        /// <summary>
        /// Compared with exact == in Equals, so amounts that differ by any rounding residue make
        /// two rows unequal.
        /// </summary>
        private double m_dAmount;
        /// <summary>
        /// Held as short to match the loader's GetInt16 read, unlike the two bool flags below,
        /// which the loader reads with GetBooleanByte.
        /// </summary>
        private short m_nPrinted;
        private bool m_bEntered;
        private bool m_bReversed;
        private int m_lJEntId;
        private string m_sUser = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ChequeLogRptDataDHO()
            : base()
        {
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Cheque ID.
        /// </summary>
        public int lChqId
        {
            get
            {
                return m_lChqId;
            }
            set
            {
                m_lChqId = value;
            }
        }

        /// <summary>
        /// Vendor/Customer ID.
        /// </summary>
        public int lVenCusId
        {
            get
            {
                return m_lVenCusId;
            }
            set
            {
                m_lVenCusId = value;
            }
        }

        /// <summary>
        /// Payment type.
        /// </summary>
        public int lPmtType
        {
            get
            {
                return m_lPmtType;
            }
            set
            {
                m_lPmtType = value;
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
        /// Date.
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
        /// Source/number.
        /// </summary>
        public string sSource
        {
            get
            {
                return m_sSource;
            }
            // The setter accepts null even though the field starts as string.Empty; Equals still
            // works then, because == on strings handles null on either side.
            set
            {
                m_sSource = value;
            }
        }

        /// <summary>
        /// Payee.
        /// </summary>
        public string sName
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        /// <summary>
        /// Bank account.
        /// </summary>
        public int lBankAcct
        {
            get
            {
                return m_lBankAcct;
            }
            set
            {
                m_lBankAcct = value;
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
        /// Printed flag.
        /// </summary>
        public short nPrinted
        {
            get
            {
                return m_nPrinted;
            }
            set
            {
                m_nPrinted = value;
            }
        }

        /// <summary>
        /// Entered flag.
        /// </summary>
        public bool bEntered
        {
            get
            {
                return m_bEntered;
            }
            set
            {
                m_bEntered = value;
            }
        }

        /// <summary>
        /// Reversed flag.
        /// </summary>
        public bool bReversed
        {
            get
            {
                return m_bReversed;
            }
            set
            {
                m_bReversed = value;
            }
        }

        /// <summary>
        /// Journal entry.
        /// </summary>
        public int lJEntId
        {
            get
            {
                return m_lJEntId;
            }
            set
            {
                m_lJEntId = value;
            }
        }

        /// <summary>
        /// User.
        /// </summary>
        public string sUser
        {
            get
            {
                return m_sUser;
            }
            set
            {
                m_sUser = value;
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

            // A null argument is never equal, and returning here keeps the GetType call below from
            // running on null.
            if (o == null)
            {
                return false;
            }
            // The same instance skips the field-by-field comparison.
            if (object.ReferenceEquals(this, o))
            {
                return true;
            }

            // Make sure that we are checking two objects of the same type.
            if (this.GetType() != o.GetType())
            {
                // Runtime types must match exactly, so an instance of a derived type never equals
                // a ChequeLogRptDataDHO, even with identical field values.
                return false;
            }

            // This cast cannot fail, because the type check above guarantees the same runtime
            // type.
            ChequeLogRptDataDHO objectToCompare = (ChequeLogRptDataDHO)o;

            // Reads the other object's private fields directly, which C# allows within the same
            // class; strings compare by characters, so two distinct string instances with the same
            // text match.
            if (m_lChqId == objectToCompare.m_lChqId &&
                m_lVenCusId == objectToCompare.m_lVenCusId &&
                m_lPmtType == objectToCompare.m_lPmtType &&
                m_lCurrId == objectToCompare.m_lCurrId &&
                m_dtDate == objectToCompare.m_dtDate &&
                m_sSource == objectToCompare.m_sSource &&
                m_sName == objectToCompare.m_sName &&
                m_lBankAcct == objectToCompare.m_lBankAcct &&
                m_dAmount == objectToCompare.m_dAmount &&
                m_nPrinted == objectToCompare.m_nPrinted &&
                m_bEntered == objectToCompare.m_bEntered &&
                m_bReversed == objectToCompare.m_bReversed &&
                m_lJEntId == objectToCompare.m_lJEntId &&
                m_sUser == objectToCompare.m_sUser)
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
