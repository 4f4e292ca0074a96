/*
 * Holds one row of budget data keyed by project, account and department, with an amount and an
 * amount-type code, and gives value equality over all five fields.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    public class ProjectAccountBudgetAmountsDHO : TransientDHO
    {
        private int m_lPrjId;
        private int m_lAcctId;
        private int m_lDptId;
        private double m_dBgtAmt;
        private Int16 m_nAmtType;

        public int lPrjId { get { return m_lPrjId; } set { m_lPrjId = value; } }
        public int lAcctId { get { return m_lAcctId; } set { m_lAcctId = value; } }
        public int lDptId { get { return m_lDptId; } set { m_lDptId = value; } }
        public double dBgtAmt { get { return m_dBgtAmt; } set { m_dBgtAmt = value; } }
        public Int16 nAmtType { get { return m_nAmtType; } set { m_nAmtType = value; } }

        /// <summary>
        /// Two holders are equal only when they have the same runtime type and every field matches.
        /// The amount is compared exactly as a double, so amounts that differ only by rounding are
        /// not equal.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (o == null)
                return false;
            if (Object.ReferenceEquals(this, o))
                return true;
            // Comparing runtime types, rather than testing assignability, means a derived holder
            // never equals a base one, and it lets the cast below succeed.
            if (this.GetType() != o.GetType())
                return false;

            Sage.Simply.DataAccess.ProjectAccountBudgetAmountsDHO temp = (Sage.Simply.DataAccess.ProjectAccountBudgetAmountsDHO)o;
   
            if (m_lPrjId != temp.m_lPrjId) { return false; }
            if (m_lAcctId != temp.m_lAcctId) { return false; }
            if (m_lDptId != temp.m_lDptId) { return false; }
            if (m_dBgtAmt != temp.m_dBgtAmt) { return false; }
            if (m_nAmtType != temp.m_nAmtType) { return false; }
            return true;
        }
        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
