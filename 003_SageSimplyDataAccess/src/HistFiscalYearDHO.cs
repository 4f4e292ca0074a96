/*
 * Holds one history set row: its id, year description and set number. Two instances are equal only
 * when they are of the exact same type and all three fields match. The hash uses only the id, and
 * equal objects always share an id, so the two stay consistent.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One history set of the company: its id, year description and history set number.
    /// </summary>
    public class HistFiscalYearDHO : TransientDHO
    {
        private int m_lId = 0;
        private string m_sYearDesc = string.Empty;
        private short m_nHistSet = 0;

        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public string sYearDesc
        {
            get { return m_sYearDesc; }
            set { m_sYearDesc = value; }
        }

        public short nHistSet
        {
            get { return m_nHistSet; }
            set { m_nHistSet = value; }
        }

        public override bool Equals(object o)
        {
            // Comparing GetType() rather than using "is" means a subclass instance never equals a
            // base instance, keeping Equals symmetric.
            if (o == null || this.GetType() != o.GetType())
                return false;
            HistFiscalYearDHO other = (HistFiscalYearDHO)o;
            // The string == compares by value, and two null descriptions count as equal.
            return m_lId == other.m_lId
                && m_sYearDesc == other.m_sYearDesc
                && m_nHistSet == other.m_nHistSet;
        }

        public override int GetHashCode()
        {
            return m_lId.GetHashCode();
        }
    }
}
