/*
 * Holds one row of three values, the int lProjId and the doubles dBillAmt and dPercent, and
 * defines value equality over them. A new instance has all three at zero, so two fresh instances
 * compare equal.
 */
using System;

namespace Sage.Simply.DataAccess
{
    public class SalesJournalProjectAllocationsDHO : Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO
    {
        private int m_lProjId;
        private double m_dBillAmt;
        private double m_dPercent;

        public int lProjId
        {
            get { return m_lProjId; }
            set { m_lProjId = value; }
        }

        public double dBillAmt
        {
            get { return m_dBillAmt; }
            set { m_dBillAmt = value; }
        }

        public double dPercent
        {
            get { return m_dPercent; }
            set { m_dPercent = value; }
        }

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
            // The runtime types must match exactly, so an instance of a derived class never equals
            // an instance of this class, even when the fields match.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            SalesJournalProjectAllocationsDHO dho = (SalesJournalProjectAllocationsDHO)o;
            // The doubles are compared by exact value, so 0.1+0.2 and 0.3 count as different here.
            // A NaN in either double makes two distinct instances unequal.
            if (m_lProjId != dho.m_lProjId ||
                m_dBillAmt != dho.m_dBillAmt ||
                m_dPercent != dho.m_dPercent )
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
