using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data Holder Object used by the Journal Entry Audit Trail Report (tjourent + tjourac).
    /// </summary>
    public class JourEntAcctRptDataDHO : TransientDHO
    {
        /// <summary>
        /// database key of the journal entry record in table tJourEn.
        /// </summary>
        private int m_lJEntId;
        /// <summary>
        /// Getter/setter of the m_lJEntId.
        /// </summary>
        public int lJEntId { get { return m_lJEntId; } set { m_lJEntId = value; } }

        /// <summary>
        /// database key of the journal entry record in table tJourAc.
        /// </summary>
        private short m_nLineNum;
        /// <summary>
        /// Getter/setter of the m_nLineNum.
        /// </summary>
        public short nLineNum { get { return m_nLineNum; } set { m_nLineNum = value; } }

        /// <summary>
        /// database key of the journal entry accounting ID in table tJourAc.
        /// </summary>
        private int m_lAcctId;
        /// <summary>
        /// Getter/setter of the m_lAcctId.
        /// </summary>
        public int lAcctId { get { return m_lAcctId; } set { m_lAcctId = value; } }

        /// <summary>
        /// Amount of the accounting activity in base currency in table tJourAc.
        /// </summary>
        private double m_dAmount;
        /// <summary>
        /// Getter/setter of the m_dAmount.
        /// </summary>
        public double dAmount { get { return m_dAmount; } set { m_dAmount = value; } }

        /// <summary>
        /// Amount of the accounting activity in foreign currency in table tJourAc.
        /// </summary>
        private double m_dAmountFor;
        /// <summary>
        /// Getter/setter of the m_dAmountFor.
        /// </summary>
        public double dAmountFor { get { return m_dAmountFor; } set { m_dAmountFor = value; } }

        /// <summary>
        /// Comment for the accounting activity in table tJourAc.
        /// </summary>
        private string m_szComment = String.Empty;
        /// <summary>
        /// Getter/setter of the m_szComment.
        /// </summary>
        public string szComment { get { return m_szComment; } set { m_szComment = value; } }

        /// <summary>
        /// database key of the account department in tJourAc table.
        /// </summary>
        private int m_lAcctDptId;
        /// <summary>
        /// Getter/setter of the m_lAcctDptId.
        /// </summary>
        public int lAcctDptId { get { return m_lAcctDptId; } set { m_lAcctDptId = value; } }

        private int m_lCompId;
        public int lCompId { get { return m_lCompId; } set { m_lCompId = value; } }

        /// <summary>
        /// Overriden method which tells if two objects are equal.  This method is mostly used for
        /// testing puposes.
        /// </summary>
        /// <param name="o">the object to compare with.</param>
        /// <returns>true or false.</returns>
        public override bool Equals(object o)
        {
            // A null argument is never equal.
            if (o == null)
                return false;
            // The same instance is equal to itself, so the field-by-field comparison is skipped.
            if (System.Object.ReferenceEquals(this, o))
                return true;
            // The types must match exactly, so a subclass instance never equals a base instance.
            if (this.GetType() != o.GetType())
                return false;

            JourEntAcctRptDataDHO jAcctData = (JourEntAcctRptDataDHO)o;
            // The amounts are compared as doubles with exact equality, so values that differ only
            // by rounding are unequal.
            if (m_lJEntId != jAcctData.m_lJEntId || m_nLineNum != jAcctData.m_nLineNum || 
                m_lAcctId != jAcctData.m_lAcctId || m_dAmount != jAcctData.m_dAmount || 
                m_dAmountFor != jAcctData.m_dAmountFor || m_szComment != jAcctData.m_szComment ||
                m_lAcctDptId != jAcctData.m_lAcctDptId || m_lCompId != jAcctData.m_lCompId)
                return false;

            return true;
        }

        /// <summary>
        /// Override method that provides a hashcode for this object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from the base class and ignores the fields, so two objects that are
            // Equals may hash differently.
            return base.GetHashCode();
        }
    }
} 
