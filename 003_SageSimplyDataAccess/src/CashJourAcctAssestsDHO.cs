/*
 * Holds one CashJourAcctAssests row as nine plain fields, each behind a get/set property that
 * stores the value with no checks or conversion. CashJourAcctAssestsDLO creates the holder and
 * sets every property from one database record, so the setters are how loaded data gets in. Equals
 * compares all nine fields by value, so two different holder objects read from identical rows
 * count as equal.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for the CashJourAcctAssests TransientDHO
    /// </summary>
    public class CashJourAcctAssestsDHO : TransientDHO
    {
        #region Private variables
        private int m_lJEntId = 0;
        private int m_lAcctId = 0;
        private int m_lPerPaid = 0;  
        /// <summary>
        /// Starts as string.Empty rather than null, so two new holders compare equal here and
        /// szComment returns a non-null string until something assigns null.
        /// </summary>
        private string m_szComment = string.Empty;
        private double m_dAmount = 0;
        private double m_dAmountFor = 0;
        /// <summary>
        /// A short, matching the Int16 read the DLO uses for this column, so it holds only -32768
        /// to 32767.
        /// </summary>
        private short m_nLineNum = 0;
        private int m_lAcctDptId = 0;  
        private int m_lCompId = 0;
        #endregion

        #region Public Properties
        public int lJEntId
        {
            get
            {
                return this.m_lJEntId;
            }
            set
            {
                this.m_lJEntId = value;
            }
        }
        public short nLineNum
        {
            get
            {
                return this.m_nLineNum;
            }
            set
            {
                this.m_nLineNum = value;
            }
        }
        public int lAcctId
        {
            get
            {
                return this.m_lAcctId;
            }
            set
            {
                this.m_lAcctId = value;
            }
        }
        public int lPerPaid
        {
            get
            {
                return this.m_lPerPaid;
            }
            set
            {
                this.m_lPerPaid = value;
            }
        }
        public double dAmount
        {
            get
            {
                return this.m_dAmount;
            }
            set
            {
                this.m_dAmount = value;
            }
        }
        public double dAmountFor
        {
            get
            {
                return this.m_dAmountFor;
            }
            set
            {
                this.m_dAmountFor = value;
            }
        }
        public string szComment
        {
            get
            {
                return this.m_szComment;
            }
            set
            {
                this.m_szComment = value;
            }
        }
        public int lAcctDptId
        {
            get
            {
                return this.m_lAcctDptId;
            }
            set
            {
                this.m_lAcctDptId = value;
            }
        }
        public int lCompId
        {
            get
            {
                return this.m_lCompId;
            }
            set
            {
                this.m_lCompId = value;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Rejects null, accepts the same reference at once, then requires the exact same runtime
        /// type, so a subclass instance never equals a plain CashJourAcctAssestsDHO; only after
        /// that are the fields compared, returning false at the first one that differs.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (object.ReferenceEquals(this, o)) return true;

            if (this.GetType() != o.GetType()) return false;

            //Cast to class
            CashJourAcctAssestsDHO dho = (CashJourAcctAssestsDHO)o;

                if (this.m_lJEntId != dho.m_lJEntId) return false;  
                if (this.m_nLineNum != dho.m_nLineNum) return false;
                if (this.m_lAcctId != dho.m_lAcctId) return false;
                if (this.m_lPerPaid != dho.m_lPerPaid) return false;
                // String != compares contents ordinally and case-sensitively, so 'Paid' and 'paid'
                // differ, and null does not equal an empty comment.
                if (this.m_szComment != dho.m_szComment) return false;
                // Amounts are compared exactly with no tolerance: 0.1 + 0.2 and 0.3 differ, 0.0
                // equals -0.0, and a NaN amount makes two separate holders unequal.
                if (m_dAmount != dho.m_dAmount) return false;
                if (m_dAmountFor != dho.m_dAmountFor) return false;
                if (this.m_lAcctDptId != dho.m_lAcctDptId) return false;
                if (this.m_lCompId != dho.m_lCompId) return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
