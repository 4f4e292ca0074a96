/*
 * Holds the budgeted revenue and budgeted expense of one project and gives value equality over the
 * project id and both amounts.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    public class ProjectBudgetAmountsDHO : TransientDHO
    {
        private int m_lPrjId;
        private double m_dBudgetedRevenue;
        private double m_dBudgetedExpense;

        public int lPrjId { get { return m_lPrjId; } set { m_lPrjId = value; } }
        public double dBudgetedRevenue { get { return m_dBudgetedRevenue; } set { m_dBudgetedRevenue = value; } }
        public double dBudgetedExpense { get { return m_dBudgetedExpense; } set { m_dBudgetedExpense = value; } }

        /// <summary>
        /// Equal only when the runtime types match and the project id and both amounts are
        /// identical. Each double is compared exactly, so 100.0 and 100.0000001 are not equal.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (o == null)
                return false;
            if (Object.ReferenceEquals(this, o))
                return true;
            // A null argument or one of another type returns false before the cast, so the cast
            // below cannot throw.
            if (this.GetType() != o.GetType())
                return false;

            Sage.Simply.DataAccess.ProjectBudgetAmountsDHO temp = (Sage.Simply.DataAccess.ProjectBudgetAmountsDHO)o;

            if (m_lPrjId != temp.m_lPrjId) { return false; }
            if (m_dBudgetedRevenue != temp.m_dBudgetedRevenue) { return false; }
            if (m_dBudgetedExpense != temp.m_dBudgetedExpense) { return false; }
            return true;
        }
        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
