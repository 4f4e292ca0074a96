/*
 * Holds one payroll detail row for the employee report as plain get/set properties. Because it
 * derives from PrlDetailForJobCatRptDHO, an instance carries all of that class's fields plus these
 * six, and it can be passed wherever the base type is expected.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// A payroll detail record with the fields only the employee report shows.
    /// </summary>
    public class PrlDetailForEmployeeRptDHO : PrlDetailForJobCatRptDHO
    {
        /// <summary>
        /// Starts as string.Empty rather than null, though the setter still accepts null.
        /// </summary>
        private string m_sSource = string.Empty;
        public string sSource { get { return m_sSource; } set { m_sSource = value; } }

        private double m_dQTSales;
        public double dQTSales { get { return m_dQTSales; } set { m_dQTSales = value; } }

        private double m_dQTAlloc;
        public double dQTAlloc { get { return m_dQTAlloc; } set { m_dQTAlloc = value; } }

        private double m_dQTFTaxtip;
        public double dQTFTaxtip { get { return m_dQTFTaxtip; } set { m_dQTFTaxtip = value; } }

        private double m_dQTTaxtip;
        public double dQTTaxtip { get { return m_dQTTaxtip; } set { m_dQTTaxtip = value; } }

        private short m_nPayPeriod;
        public short nPayPeriod { get { return m_nPayPeriod; } set { m_nPayPeriod = value; } }
    }
}
