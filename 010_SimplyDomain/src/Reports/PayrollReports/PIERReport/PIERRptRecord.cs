/*
 * Holds one employee's row for the PIER report: gross pay, counts, pension and EI earnings, and
 * deducted and expected CPPQPP and EI amounts. The two deficiency figures are computed on each
 * read from the deducted and expected-by-earning values, rounded to the home currency's decimal
 * count through MiscDll.DiscardDecs. A stored pension value of -1 acts as a marker:
 * PensionEarnings reports it as 0, while NoPenEarn exposes it. The report framework reads cells by
 * name through GetPropertyValue.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Common;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;

namespace Simply.Domain.Reports.PayrollReports.PIERReport
{
    [Serializable]
    public class PIERRptRecord : IPropValLookup, IPenEarnings
    {
        int m_empId;
        string m_empName;
        double m_grossPay;
        /// <summary>
        /// The counts are held as double even though the report shows them in integer columns.
        /// </summary>
        double m_numPayCheques;
        double m_numPayPeriods;
        /// <summary>
        /// The raw value is kept unmasked so NoPenEarn can still tell the -1 marker apart from a
        /// real zero after the PensionEarnings getter has turned -1 into 0.
        /// </summary>
        double m_pensionEarnings;
        double m_deductedCPPQPP;
        double m_expectedCPPQPPByEarning;
        double m_expectedCPPQPPByGross;
        double m_EIEarnings;
        double m_deductedEI;
        double m_expectedEIByEarning;
        double m_expectedEIByGross;
        string m_notes;
        public int EmpId
        {
            get { return m_empId; }
            set { m_empId = value; }
        }
        public string EmpName
        {
            get { return m_empName; }
            set { m_empName = value; }
        }
        public double GrossPay
        {
            get { return m_grossPay; }
            set { m_grossPay = value; }
        }
        public double NumPayCheques
        {
            get { return m_numPayCheques; }
            set { m_numPayCheques = value; }
        }
        public double NumPayPeriods
        {
            get { return m_numPayPeriods; }
            set { m_numPayPeriods = value; }
        }
        public double PensionEarnings
        {
            get 
            {
                // This field is set to -1 if this employee has no pension plan assigned.
                if (m_pensionEarnings == -1)
                    return 0;
                return m_pensionEarnings; 
            }
            set { m_pensionEarnings = value; }
        }
        public double DeductedCPPQPP
        {
            get { return m_deductedCPPQPP; }
            set { m_deductedCPPQPP = value; }
        }
        public double ExpectedCPPQPPByEarning
        {
            get { return m_expectedCPPQPPByEarning; }
            set { m_expectedCPPQPPByEarning = value; }
        }
        public double ExpectedCPPQPPByGross
        {
            get { return m_expectedCPPQPPByGross; }
            set { m_expectedCPPQPPByGross = value; }
        }
        public double DeficiencyCPPQPP
        {
            // Deducted minus expected-by-earning, so a shortfall comes out negative. For example,
            // deducted 100.00 and expected 120.50 give -20.50. The ByGross figure plays no part.
            get { return MiscDll.DiscardDecs(DeductedCPPQPP - ExpectedCPPQPPByEarning,
                Currencies.Instance.GetHomeCurrencyDec()); }
        }
        public double EIEarnings
        {
            get { return m_EIEarnings; }
            set { m_EIEarnings = value; }
        }
        public double DeductedEI
        {
            get { return m_deductedEI; }
            set { m_deductedEI = value; }
        }
        public double ExpectedEIByEarning
        {
            get { return m_expectedEIByEarning; }
            set { m_expectedEIByEarning = value; }
        }
        public double ExpectedEIByGross
        {
            get { return m_expectedEIByGross; }
            set { m_expectedEIByGross = value; }
        }
        public double DeficiencyEI
        {
            get {
                // Same rule as DeficiencyCPPQPP: deducted 50 and expected 48.25 give 1.75, with
                // decimals cut to the home currency's count.
                return MiscDll.DiscardDecs(DeductedEI - ExpectedEIByEarning,
                    Currencies.Instance.GetHomeCurrencyDec()); 
            }
        }
        public string Notes
        {
            get { return m_notes; }
            set { m_notes = value; }
        }

        /// <summary>
        /// The setter ignores its value. The flag changes only when PensionEarnings is set to or
        /// away from -1.
        /// </summary>
        public bool NoPenEarn
        {
            get
            {
                return m_pensionEarnings == -1;
            }
            set
            {
            }
        }
        /// <summary>
        /// Maps each listed name to its property and returns it boxed. PensionEarnings goes through
        /// its getter, so -1 comes back as 0.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
           switch (property)
           {
               case "EmpId":
                   return EmpId;
               case "EmpName":
                   return EmpName;
               case "GrossPay":
                   return GrossPay;
               case "NumPayCheques":
                   return NumPayCheques;
               case "NumPayPeriods":
                   return NumPayPeriods;
               case "PensionEarnings":
                   return PensionEarnings;
               case "DeductedCPPQPP":
                   return DeductedCPPQPP;
               case "ExpectedCPPQPPByEarning":
                   return ExpectedCPPQPPByEarning;
               case "ExpectedCPPQPPByGross":
                   return ExpectedCPPQPPByGross;
               case "DeficiencyCPPQPP":
                   return DeficiencyCPPQPP;
               case "EIEarnings":
                   return EIEarnings;
               case "DeductedEI":
                   return DeductedEI;
               case "ExpectedEIByEarning":
                   return ExpectedEIByEarning;
               case "ExpectedEIByGross":
                   return ExpectedEIByGross;
               case "DeficiencyEI":
                   return DeficiencyEI;
               case "Notes":
                   return Notes;
               case "NoPenEarn":
                   return NoPenEarn;
               default:
               {
                   // Names not listed above fall back to a reflection lookup in
                   // PropertyValueExceptionHandler.
                   return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
               }
           }
        }
    }
}
