/*
 * Holds one row of the back-ordered items report: an order id, an inventory id, part code and
 * description, ordered and remaining quantities, and a unit label with its type. Each property is
 * a plain get/set over a private field that starts at zero or an empty string, so an unfilled
 * instance has no null strings unless a caller assigns null. Equals compares all eight fields by
 * value, and GetHashCode mixes the six non-double ones, so equal instances hash alike.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class BackOrderedRptDataDHO : TransientDHO
    {
        public BackOrderedRptDataDHO() { }
        #region Properties

        private int m_lSOId = 0;
        public int lSOId
        {
            get { return m_lSOId; }
            set { m_lSOId = value; }
        }

        private int m_lInventId = 0;
        public int lInventId
        {
            get { return m_lInventId; }
            set { m_lInventId = value; }
        }

        private string m_sPartCode = String.Empty;
        public string sPartCode
        {
            get { return m_sPartCode; }
            set { m_sPartCode = value; }
        }

        private string m_sDesc = String.Empty;
        public string sDesc
        {
            get { return m_sDesc; }
            set { m_sDesc = value; }
        }

        private double m_dOrdered = 0;
        public double dOrdered
        {
            get { return m_dOrdered; }
            set { m_dOrdered = value; }
        }

        private double m_dRemaining = 0;
        public double dRemaining
        {
            get { return m_dRemaining; }
            set { m_dRemaining = value; }
        }

        private string m_sUnits = String.Empty;
        public string sUnits
        {
            get { return m_sUnits; }
            set { m_sUnits = value; }
        }

        private short m_nUnitType = 0;
        public short nUnitType
        {
            get { return m_nUnitType; }
            set { m_nUnitType = value; }
        }
        #endregion

        #region Equality Members

        /// <summary>
        /// Returns true if the DHOs are equal.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }

            // The test needs an exact type match rather than an is test, so an instance of a
            // derived class never equals a base instance, even with identical fields.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            BackOrderedRptDataDHO other = (BackOrderedRptDataDHO)o;

            // Strings compare by value, and doubles compare exactly, so quantities 2.0 and
            // 1.9999999 differ. A NaN quantity makes the record unequal to every other instance,
            // because for NaN only the reference check above returns true.
            if (m_lSOId != other.m_lSOId
                || m_lInventId != other.m_lInventId
                || m_sPartCode != other.m_sPartCode
                || m_sDesc != other.m_sDesc
                || m_dOrdered != other.m_dOrdered
                || m_dRemaining != other.m_dRemaining
                || m_sUnits != other.m_sUnits
                || m_nUnitType != other.m_nUnitType
                )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the hash from the non-double fields compared in Equals, so equal records
        /// hash alike in hashed collections.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing in a
            // checked build. For example, with lSOId 5 the hash goes 17*31+5=532, and then with
            // lInventId 2 it goes 532*31+2=16494.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + m_lSOId;
                hash = hash * 31 + m_lInventId;
                hash = hash * 31 + (m_sPartCode == null ? 0 : m_sPartCode.GetHashCode());
                hash = hash * 31 + (m_sDesc == null ? 0 : m_sDesc.GetHashCode());
                hash = hash * 31 + (m_sUnits == null ? 0 : m_sUnits.GetHashCode());
                hash = hash * 31 + m_nUnitType;
                return hash;
            }
        }
        #endregion
    }

}
