/*
 * Extends the account list record with eight double sums: plain and For variants of Ytc and Yts,
 * each with and without LY. Equality adds these sums to the base comparison, while the hash stays
 * the base hash.
 */
using System;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// An account list record of a consolidated company: the account's own columns plus the
    /// balances summed over the consolidated companies.
    /// </summary>
    public class AcctListRecConsdDHO : AcctListRecDHO
    {
        private double m_sumOfdYtc;
        private double m_sumOfdYtcLY;
        private double m_sumOfdForYtc;
        private double m_sumOfdForYtcLY;
        private double m_sumOfdYts;
        private double m_sumOfdYtsLY;
        private double m_sumOfdForYts;
        private double m_sumOfdForYtsLY;

        public double SumOfdYtc
        {
            get { return m_sumOfdYtc; }
            set { m_sumOfdYtc = value; }
        }

        public double SumOfdYtcLY
        {
            get { return m_sumOfdYtcLY; }
            set { m_sumOfdYtcLY = value; }
        }

        public double SumOfdForYtc
        {
            get { return m_sumOfdForYtc; }
            set { m_sumOfdForYtc = value; }
        }

        public double SumOfdForYtcLY
        {
            get { return m_sumOfdForYtcLY; }
            set { m_sumOfdForYtcLY = value; }
        }

        public double SumOfdYts
        {
            get { return m_sumOfdYts; }
            set { m_sumOfdYts = value; }
        }

        public double SumOfdYtsLY
        {
            get { return m_sumOfdYtsLY; }
            set { m_sumOfdYtsLY = value; }
        }

        public double SumOfdForYts
        {
            get { return m_sumOfdForYts; }
            set { m_sumOfdForYts = value; }
        }

        public double SumOfdForYtsLY
        {
            get { return m_sumOfdForYtsLY; }
            set { m_sumOfdForYtsLY = value; }
        }

        public override bool Equals(object o)
        {
            // The cast below runs only after base.Equals has returned true for o.
            if (!base.Equals(o))
                return false;
            AcctListRecConsdDHO other = (AcctListRecConsdDHO)o;
            // The sums are compared exactly with ==, with no tolerance, so two records whose sums
            // differ only in the last bit are unequal.
            return m_sumOfdYtc == other.m_sumOfdYtc && m_sumOfdYtcLY == other.m_sumOfdYtcLY && m_sumOfdForYtc == other.m_sumOfdForYtc && m_sumOfdForYtcLY == other.m_sumOfdForYtcLY && m_sumOfdYts == other.m_sumOfdYts && m_sumOfdYtsLY == other.m_sumOfdYtsLY && m_sumOfdForYts == other.m_sumOfdForYts && m_sumOfdForYtsLY == other.m_sumOfdForYtsLY;
        }

        public override int GetHashCode()
        {
            // Objects equal here are also equal under base.Equals, so they get the same base hash;
            // the sums simply take no part in hashing.
            return base.GetHashCode();
        }
    }
}
