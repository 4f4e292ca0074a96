/*
 * Carries one payroll detail row for the job category and employee reports as private fields
 * behind plain get/set properties, with no checks or computed values. No property is linked to
 * another: a total such as dGross is stored as given and is not summed from the Earned or Released
 * pairs. PrlDetailForEmployeeRptDHO extends this class, so a field added here also appears on
 * every employee-report row.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One payroll detail record (a pay) of an employee or job category, for the payroll reports.
    /// </summary>
    public class PrlDetailForJobCatRptDHO : TransientDHO
    {
        /// <summary>
        /// RecordID and RecordName are kept apart from lId, and the class never copies one into the
        /// other.
        /// </summary>
        private int m_RecordID;
        public int RecordID { get { return m_RecordID; } set { m_RecordID = value; } }

        private string m_RecordName = string.Empty;
        public string RecordName { get { return m_RecordName; } set { m_RecordName = value; } }

        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }

        /// <summary>
        /// Nullable, so a row without a pay date keeps null rather than DateTime.MinValue; dtPrdEnd
        /// below works the same way.
        /// </summary>
        private DateTime? m_dtPayDate;
        public DateTime? dtPayDate { get { return m_dtPayDate; } set { m_dtPayDate = value; } }

        private DateTime? m_dtPrdEnd;
        public DateTime? dtPrdEnd { get { return m_dtPrdEnd; } set { m_dtPrdEnd = value; } }

        private double m_dGross;
        public double dGross { get { return m_dGross; } set { m_dGross = value; } }

        private double m_dEIInsEarn;
        public double dEIInsEarn { get { return m_dEIInsEarn; } set { m_dEIInsEarn = value; } }

        private double m_dQTFrSales;
        public double dQTFrSales { get { return m_dQTFrSales; } set { m_dQTFrSales = value; } }

        private double m_dQTOther;
        public double dQTOther { get { return m_dQTOther; } set { m_dQTOther = value; } }

        private double m_dEIEarn;
        public double dEIEarn { get { return m_dEIEarn; } set { m_dEIEarn = value; } }

        private double m_dHrsWorked;
        public double dHrsWorked { get { return m_dHrsWorked; } set { m_dHrsWorked = value; } }

        /// <summary>
        /// Five Earned/Released pairs, A to E, each an independent double that starts at 0 and
        /// changes only through its own setter.
        /// </summary>
        private double m_dEarnedA;
        public double dEarnedA { get { return m_dEarnedA; } set { m_dEarnedA = value; } }

        private double m_dReleasedA;
        public double dReleasedA { get { return m_dReleasedA; } set { m_dReleasedA = value; } }

        private double m_dEarnedB;
        public double dEarnedB { get { return m_dEarnedB; } set { m_dEarnedB = value; } }

        private double m_dReleasedB;
        public double dReleasedB { get { return m_dReleasedB; } set { m_dReleasedB = value; } }

        private double m_dEarnedC;
        public double dEarnedC { get { return m_dEarnedC; } set { m_dEarnedC = value; } }

        private double m_dReleasedC;
        public double dReleasedC { get { return m_dReleasedC; } set { m_dReleasedC = value; } }

        private double m_dEarnedD;
        public double dEarnedD { get { return m_dEarnedD; } set { m_dEarnedD = value; } }

        private double m_dReleasedD;
        public double dReleasedD { get { return m_dReleasedD; } set { m_dReleasedD = value; } }

        private double m_dEarnedE;
        public double dEarnedE { get { return m_dEarnedE; } set { m_dEarnedE = value; } }

        private double m_dReleasedE;
        public double dReleasedE { get { return m_dReleasedE; } set { m_dReleasedE = value; } }

        /// <summary>
        /// dPenEarn and dPenEarn1 are two separate amounts, and bNoPenEarn is a separate flag:
        /// setting the flag leaves both amounts unchanged.
        /// </summary>
        private double m_dPenEarn;
        public double dPenEarn { get { return m_dPenEarn; } set { m_dPenEarn = value; } }

        private double m_dPenEarn1;
        public double dPenEarn1 { get { return m_dPenEarn1; } set { m_dPenEarn1 = value; } }

        private bool m_bNoPenEarn;
        public bool bNoPenEarn { get { return m_bNoPenEarn; } set { m_bNoPenEarn = value; } }

        private double m_dQpipEarn;
        public double dQpipEarn { get { return m_dQpipEarn; } set { m_dQpipEarn = value; } }

        private double m_dQPIPExp;
        public double dQPIPExp { get { return m_dQPIPExp; } set { m_dQPIPExp = value; } }

        /// <summary>
        /// The only field without a type prefix; it is a bool that starts false, like the other
        /// flags.
        /// </summary>
        private bool m_NoRetainVacation;
        public bool NoRetainVacation { get { return m_NoRetainVacation; } set { m_NoRetainVacation = value; } }
    }
}
