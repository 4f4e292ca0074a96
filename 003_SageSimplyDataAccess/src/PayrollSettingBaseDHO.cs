/*
 * Abstract base for payroll settings that holds an id, a name, two linked-account ids and a
 * system-generated flag. Equality chains to SimplyDHO and then compares all five values. Hashing
 * and cloning come from the base.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.Common;


namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public abstract class PayrollSettingBaseDHO : SimplyDHO
    {
        int m_id;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string m_name = string.Empty;
        int m_lnkAcAcc;
        int m_lnkAcDpt;
        bool m_system;
        public PayrollSettingBaseDHO()
        {
        }

       #region DHO Implementation

        public int ID { get { return m_id; } set { m_id = value; } }        
        public int LinkedAcctNumAsID { get { return m_lnkAcAcc; } set { m_lnkAcAcc = value; } }
        public int LinkedAcctDeptID { get { return m_lnkAcDpt; } set { m_lnkAcDpt = value; } }
        public string Name { get { return m_name; } set { m_name = value; } }
        public Boolean IsSystemGenerated { get { return m_system; } set { m_system = value; } }

        /// <summary>
        /// Creates a new KeyInfo of 0 on every read, so the key does not reflect ID.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<UInt32>(0);
            }
        }
       
        /// <summary>
        /// The cast runs only once base.Equals has accepted o. object.Equals compares the names by
        /// string value and treats two null names as equal.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (!base.Equals(o))
                return false;

            PayrollSettingBaseDHO other = (PayrollSettingBaseDHO)o;
            if (!object.Equals(m_id, other.m_id) ||
             !object.Equals(m_lnkAcAcc, other.m_lnkAcAcc) ||
             !object.Equals(m_lnkAcDpt, other.m_lnkAcDpt) ||
             !object.Equals(m_name, other.m_name) ||
             !object.Equals(m_system, other.m_system))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ignores the five fields, so objects equal here still get the base's matching hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            PayrollSettingBaseDHO record = (PayrollSettingBaseDHO)base.Clone();

            return record;
        }

        #endregion
    }
}
