using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One deduction line of a payroll detail record, for the payroll reports.
    /// </summary>
    public class PrlDetailDeductRptDHO : TransientDHO
    {
        private int m_lDetId;
        public int lDetId { get { return m_lDetId; } set { m_lDetId = value; } }

        private int m_lDedId;
        public int lDedId { get { return m_lDedId; } set { m_lDedId = value; } }

        private double m_dDedPerPd;
        public double dDedPerPd { get { return m_dDedPerPd; } set { m_dDedPerPd = value; } }
    }
}
