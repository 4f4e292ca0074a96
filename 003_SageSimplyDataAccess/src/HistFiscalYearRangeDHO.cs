/*
 * Holds the fiscal start and end dates of one history set plus its set number. Either date may be
 * null. Equality needs the exact same type and all three fields equal. The hash uses only the set
 * number.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The fiscal start and end dates of one history set.
    /// </summary>
    public class HistFiscalYearRangeDHO : TransientDHO
    {
        private DateTime? m_dtSDate = null;
        private DateTime? m_dtFDate = null;
        private short m_nHistSet = 0;

        public DateTime? dtSDate
        {
            get { return m_dtSDate; }
            set { m_dtSDate = value; }
        }

        public DateTime? dtFDate
        {
            get { return m_dtFDate; }
            set { m_dtFDate = value; }
        }

        public short nHistSet
        {
            get { return m_nHistSet; }
            set { m_nHistSet = value; }
        }

        public override bool Equals(object o)
        {
            if (o == null || this.GetType() != o.GetType())
                return false;
            HistFiscalYearRangeDHO other = (HistFiscalYearRangeDHO)o;
            // Comparing the nullable dates with == treats two nulls as equal and a null against a
            // date as unequal.
            return m_dtSDate == other.m_dtSDate && m_dtFDate == other.m_dtFDate && m_nHistSet == other.m_nHistSet;
        }

        /// <summary>
        /// Hashing only nHistSet stays consistent with Equals, since equal objects always share it.
        /// Ranges of the same set collide, which is allowed.
        /// </summary>
        public override int GetHashCode()
        {
            return m_nHistSet.GetHashCode();
        }
    }
}
