using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The fiscal year dates of one history set, as the reports read them.
    /// </summary>
    public class FiscYearDatesRptDataDHO : TransientDHO
    {
        private DateTime? m_dtSDate;
        public DateTime? dtSDate { get { return m_dtSDate; } set { m_dtSDate = value; } }

        private DateTime? m_dtCDate;
        public DateTime? dtCDate { get { return m_dtCDate; } set { m_dtCDate = value; } }

        private DateTime? m_dtFDate;
        public DateTime? dtFDate { get { return m_dtFDate; } set { m_dtFDate = value; } }
    }
}
