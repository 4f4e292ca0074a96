/*
 * Holds one row with the same six values as OrigInvtLotBYItrecDHO: lot id, inventory item id,
 * location id, quantity, unit cost and an optional journal date. It is a separate type. Equals
 * demands an exact type match, so an instance never equals an OrigInvtLotBYItrecDHO even when
 * every value is the same.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class OrigSerialNumberLotsBYItrecDHO : TransientDHO
    {
        private int m_lId = 0;
        private int m_lInventId = 0;
        private int m_lInvLocId = 0;
        private double m_dQty = 0.0;
        private double m_dUnitCost = 0.0;
        /// <summary>
        /// Null means no journal date, and nothing here replaces it with a default.
        /// </summary>
        private DateTime? m_dtJournal = null;
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }
        public int lInventId
        {
            get { return m_lInventId; }
            set { m_lInventId = value; }
        }
        public int lInvLocId
        {
            get { return m_lInvLocId; }
            set { m_lInvLocId = value; }
        }
        public double dQty
        {
            get { return m_dQty; }
            set { m_dQty = value; }
        }
        public double dUnitCost
        {
            get { return m_dUnitCost; }
            set { m_dUnitCost = value; }
        }
        public DateTime? dtJournal
        {
            get { return m_dtJournal; }
            set { m_dtJournal = value; }
        }
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;

            if (this.GetType() != o.GetType())
                return false;

            OrigSerialNumberLotsBYItrecDHO other = (OrigSerialNumberLotsBYItrecDHO)o;

            // All six fields are compared exactly. A quantity or cost that differs only by
            // rounding, such as 2.0 against 1.9999999999, makes the objects unequal.
            if ((this.m_lId == other.m_lId) && (this.m_lInventId == other.m_lInventId) && (this.m_lInvLocId == other.m_lInvLocId) && (this.m_dQty == other.m_dQty) && (this.m_dUnitCost == other.m_dUnitCost) && (this.m_dtJournal == other.m_dtJournal))
                return true;
            else
                return false;

        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
