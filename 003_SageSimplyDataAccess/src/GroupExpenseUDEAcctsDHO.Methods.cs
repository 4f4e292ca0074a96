using System;
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Partial class to add all the methods to facilitate working with Equals.
    /// </summary>
    partial class GroupExpenseUDEAcctsDHO
    {
        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="o">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object o)
        {
            // A false result from the base comparison ends the check here, before the cast below
            // runs.
            if (!base.Equals(o))
            {
                return false;
            }

            // The cast relies on the base comparison having rejected objects of another type; if
            // it did not, this line throws InvalidCastException.
            GroupExpenseUDEAcctsDHO gpp = (GroupExpenseUDEAcctsDHO)o;
            // Every field takes part, so records that share a GrpExpId but differ in one account
            // or department id are not equal.
            if (!object.Equals(m_grpExpId, gpp.m_grpExpId) ||
                !(object.Equals(m_uDAEAcId, gpp.m_uDAEAcId)) ||
                !(object.Equals(m_uDAEDpId, gpp.m_uDAEDpId)) ||
                !(object.Equals(m_uDBEAcId, gpp.m_uDBEAcId)) ||
                !(object.Equals(m_uDBEDpId, gpp.m_uDBEDpId)) ||
                !(object.Equals(m_uDCEAcId, gpp.m_uDCEAcId)) ||
                !(object.Equals(m_uDCEDpId, gpp.m_uDCEDpId)) ||
                !(object.Equals(m_uDDEAcId, gpp.m_uDDEAcId)) ||
                !(object.Equals(m_uDDEDpId, gpp.m_uDDEDpId)) ||
                !(object.Equals(m_uDEEAcId, gpp.m_uDEEAcId)) ||
                !(object.Equals(m_uDEEDpId, gpp.m_uDEEDpId)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method will be overridden to match the equals method.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the base class alone, so the extra fields compared in Equals
            // never change it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones the object and returns a new DHO.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            GroupExpenseUDEAcctsDHO dhoClone;
            // Only the base clone is used; every field here is an int, so a shallow copy carries
            // all of them.
            dhoClone = (GroupExpenseUDEAcctsDHO)base.Clone();
            return dhoClone;
        }
    }
}
