using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

// ProjectSumAmountDHO Description:
// ProjectSumAmountDHO used to package information to be used with Project reports in the data access layer.

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// A total for one account and department, where ID is an account or a department ID depending
    /// on which loader filled it.
    /// </summary>
    public class ProjectSumAmountDHO : TransientDHO
    {
        private int m_ID;
        private int m_AcctNum;
        private int m_deptID;
        private double m_Total;

        // returns Account ID
        public int ID {
            get { return m_ID; }
            set { m_ID = value; }
        }

        // returns Account Number
        public int AcctNum {
            get { return m_AcctNum; }
            set { m_AcctNum = value; }
        }

        //    returns Department ID
        public int DeptID {
            get { return m_deptID; }
            set { m_deptID = value; }
        }

        //    returns Total amount for the account and department for a certain period
        public double Total {
            get { return m_Total; }
            set { m_Total = value; }
        }

        public override Boolean Equals(object o)
        {
            if (o == null)
                return false;
            if (Object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            Sage.Simply.DataAccess.ProjectSumAmountDHO temp = (Sage.Simply.DataAccess.ProjectSumAmountDHO)o;
            if (m_ID != temp.m_ID) { return false; }
            if (m_AcctNum != temp.m_AcctNum) { return false; }
            if (m_deptID != temp.m_deptID) { return false; }
            // Exact double comparison on the total.
            if (m_Total != temp.m_Total) { return false; }
            return true;
        }
        public override Int32 GetHashCode()
        {
            // Base hash is kept while Equals compares fields.
            return base.GetHashCode();
        }
    }
}
