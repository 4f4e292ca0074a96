/*
 * Holds one project's name, a second name field NameF, and its revenue and expense start balances
 * for this year and last year, with value equality over most of those fields.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class ProjectStartBalanceDataDHO : TransientDHO
    {
        private int m_ProjectId;
        /// <summary>
        /// Both names start as empty strings, so a holder that has not been filled returns an empty
        /// string rather than null for Name and NameF.
        /// </summary>
        private string m_Name = string.Empty;
        private string m_NameF = string.Empty;
        private double m_StartRevBalance;
        private double m_StartExpBalance;
        private double m_StartRevBalanceLY;
        private double m_StartExpBalanceLY;
        
        public int ProjectId { get { return m_ProjectId;} set { m_ProjectId = value;}}
        public string Name { get { return m_Name;} set { m_Name= value;}}
        public string NameF { get { return m_NameF; } set { m_NameF = value; } }
        public double StartRevBalance { get { return m_StartRevBalance; } set { m_StartRevBalance = value; } }
        public double StartExpBalance { get { return m_StartExpBalance; } set { m_StartExpBalance = value; } }
        public double StartRevBalanceLY { get { return m_StartRevBalanceLY; } set { m_StartRevBalanceLY = value; } }
        public double StartExpBalanceLY { get { return m_StartExpBalanceLY; } set { m_StartExpBalanceLY = value; } }

        /// <summary>
        /// Equality needs the same runtime type, project id, Name and all four balances. NameF is
        /// not compared, so two holders that differ only in NameF are equal.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (o == null)
                return false;
            if (Object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            Sage.Simply.DataAccess.ProjectStartBalanceDataDHO temp = (Sage.Simply.DataAccess.ProjectStartBalanceDataDHO)o;
            if (m_ProjectId != temp.m_ProjectId) { return false; }
            // String != compares contents, so equal names held in different string instances still
            // match.
            if (m_Name != temp.m_Name) { return false; }
            // The balances are compared exactly as doubles, with no rounding tolerance.
            if (m_StartRevBalance != temp.m_StartRevBalance) { return false; }
            if (m_StartExpBalance != temp.m_StartExpBalance) { return false; }
            if (m_StartRevBalanceLY != temp.m_StartRevBalanceLY) { return false; }
            if (m_StartExpBalanceLY != temp.m_StartExpBalanceLY) { return false; }
            return true;
        }
        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
