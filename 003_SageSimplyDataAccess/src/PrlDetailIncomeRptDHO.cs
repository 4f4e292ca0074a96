/*
 * Holds one income line of a payroll detail record as plain get/set properties. lDetId and lIncId
 * are stored ids only, with no lookup or check here.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One income line of a payroll detail record, for the payroll reports.
    /// </summary>
    public class PrlDetailIncomeRptDHO : TransientDHO
    {
        private int m_lDetId;
        public int lDetId { get { return m_lDetId; } set { m_lDetId = value; } }

        private int m_lIncId;
        public int lIncId { get { return m_lIncId; } set { m_lIncId = value; } }

        private short m_nType;
        public short nType { get { return m_nType; } set { m_nType = value; } }

        private double m_dAmtPrUnit;
        public double dAmtPrUnit { get { return m_dAmtPrUnit; } set { m_dAmtPrUnit = value; } }

        private double m_dUnitsPrPd;
        public double dUnitsPrPd { get { return m_dUnitsPrPd; } set { m_dUnitsPrPd = value; } }

        private double m_dPeriodHrs;
        public double dPeriodHrs { get { return m_dPeriodHrs; } set { m_dPeriodHrs = value; } }

        /// <summary>
        /// Stored as given: nothing here recomputes it from dAmtPrUnit, dUnitsPrPd or dPeriodHrs,
        /// so those values and this one can disagree if they are set separately.
        /// </summary>
        private double m_dAmtPerPd;
        public double dAmtPerPd { get { return m_dAmtPerPd; } set { m_dAmtPerPd = value; } }
    }
}
