/*
 * Abstract payroll setting that adds a second name, NameF, on top of PayrollSettingBaseDHO.
 * Equality checks the whole base chain before comparing NameF; the key, hash and clone behave as
 * in the base.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.Common;


namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public abstract class PayrollSettingDHO : PayrollSettingBaseDHO
    {
        /// <summary>
        /// Starts empty rather than null, like the base Name.
        /// </summary>
        string m_nameF = string.Empty;
        public PayrollSettingDHO()
        {
        }

       #region DHO Implementation

        public string NameF { get { return m_nameF; } set { m_nameF = value; } }

        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<UInt32>(0);
            }
        }
       
        /// <summary>
        /// PayrollSettingBaseDHO.Equals has already compared the inherited fields, so only NameF is
        /// left to check here.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (!base.Equals(o))
                return false;

            PayrollSettingDHO other = (PayrollSettingDHO)o;
            if (!object.Equals(m_nameF, other.m_nameF))
            {
                return false;
            }
            return true;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            PayrollSettingDHO record = (PayrollSettingDHO)base.Clone();

            return record;
        }

        #endregion
    }
}
