using System;
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Partial class to add all the methods to facilitate working with Equals.
    /// </summary>
    public partial class HistoricalDatesDHO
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
            if (!base.Equals(o))
            {
                return false;
            }

            HistoricalDatesDHO dho = (HistoricalDatesDHO)o;

            // The four dates are nullable, so two records are equal only when they match in value
            // and in being null. Version is compared as well, so the same row read before and
            // after a change counts as unequal.
            if (!object.Equals(m_id, dho.m_id) ||
                !object.Equals(m_sDate, dho.m_sDate) ||
                !object.Equals(m_cDate, dho.m_cDate) ||
                !object.Equals(m_fDate, dho.m_fDate) ||
                !object.Equals(m_ltstTran, dho.m_ltstTran) ||
                !object.Equals(m_yearDesc, dho.m_yearDesc) ||
                !object.Equals(m_histSet, dho.m_histSet) ||
                !object.Equals(m_nVersion, dho.m_nVersion))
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
            // The hash is taken from the base class alone, so the date and version fields compared
            // in Equals do not affect it.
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
            HistoricalDatesDHO dhoClone;
            dhoClone = (HistoricalDatesDHO)base.Clone();
            return dhoClone;
        }

        public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
        {
            // This DHO gets a fresh AuditStampRevision as its revision object, rather than one
            // taken from the base class.
            return new AuditStampRevision();
        }
    }
}
