/*
 * Holds one project's actual amount for a report query and gives value equality over the project
 * id and that amount.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;


namespace Sage.Simply.DataAccess
{
    public class ProjectActualAmountsDHO : TransientDHO
    {
        private int m_lPrjId;
        private double m_dActualAmount;

        public int lPrjId { get { return m_lPrjId; } set { m_lPrjId = value; } }
        public double dActualAmount { get { return m_dActualAmount; } set { m_dActualAmount = value; } }

        /// <summary>
        /// Equal only for the same runtime type with the same project id and exactly the same
        /// double amount. A null argument or an object of another type gives false before any cast.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (o == null)
                return false;
            if (Object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            Sage.Simply.DataAccess.ProjectActualAmountsDHO temp = (Sage.Simply.DataAccess.ProjectActualAmountsDHO)o;

            if (m_lPrjId != temp.m_lPrjId) { return false; }
            if (m_dActualAmount != temp.m_dActualAmount) { return false; }
            return true;
        }
        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
