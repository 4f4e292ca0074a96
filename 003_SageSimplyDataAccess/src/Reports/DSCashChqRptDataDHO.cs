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
    /// DSCashChqRpt Data Object.
    /// </summary>
    [Serializable()]
    public class DSCashChqRptDataDHO : TransientDHO
    {
        #region Private variables
        /// <summary>
        /// One type holds both cash and cheque lines. The loader fills the count only for cash and
        /// the date and number only for cheques.
        /// </summary>
        private int m_lId;
        private int m_nCount;
        private DateTime? m_dtDate;
        private string m_sChqNum;
        private string m_sDesc;
        private int m_lCurrId;
        private double m_dAmtHome;
        private double m_dAmtForgn;
        private double m_dAmtExch;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public DSCashChqRptDataDHO()
            : base()
        {
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Cash or cheque ID.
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
        /// Count.
        /// </summary>
        public int nCount
        {
            // For cheque lines this is always 0, set by the loader rather than read.
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Cheque date.
        /// </summary>
        public DateTime? dtDate
        {
            // For cash lines this is always null.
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
        /// Cheque number.
        /// </summary>
        public string sChqNum
        {
            // For cash lines this is always empty text.
            get
            {
                return m_sChqNum;
            }
            set
            {
                m_sChqNum = value;
            }
        }

        /// <summary>
        /// Description.
        /// </summary>
        public string sDesc
        {
            get
            {
                return m_sDesc;
            }
            set
            {
                m_sDesc = value;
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
        /// Amount (home).
        /// </summary>
        public double dAmtHome
        {
            get
            {
                return m_dAmtHome;
            }
            set
            {
                m_dAmtHome = value;
            }
        }

        /// <summary>
        /// Amount (foreign).
        /// </summary>
        public double dAmtForgn
        {
            get
            {
                return m_dAmtForgn;
            }
            set
            {
                m_dAmtForgn = value;
            }
        }

        /// <summary>
        /// Amount (foreign - exchange adjusted).
        /// </summary>
        public double dAmtExch
        {
            get
            {
                return m_dAmtExch;
            }
            set
            {
                m_dAmtExch = value;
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

            // Null never equals an instance, and a reference to itself always does.
            if (o == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, o))
            {
                return true;
            }

            // Make sure that we are checking two objects of the same type.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            DSCashChqRptDataDHO objectToCompare = (DSCashChqRptDataDHO)o;

            // The count, date and number are forced to fixed values on the unused side, so cash
            // and cheque lines are compared without stray values. The three amounts are compared
            // exactly as doubles.
            if (m_lId == objectToCompare.m_lId &&
                m_nCount == objectToCompare.m_nCount &&
                m_dtDate == objectToCompare.m_dtDate &&
                m_sChqNum == objectToCompare.m_sChqNum &&
                m_sDesc == objectToCompare.m_sDesc &&
                m_lCurrId == objectToCompare.m_lCurrId &&
                m_dAmtHome == objectToCompare.m_dAmtHome &&
                m_dAmtForgn == objectToCompare.m_dAmtForgn &&
                m_dAmtExch == objectToCompare.m_dAmtExch)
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
            // The hash comes from the base class, so equal objects may hash differently.
            int hashCode = 0;
            hashCode = base.GetHashCode();
            return hashCode;
        }
        #endregion
    }
}
