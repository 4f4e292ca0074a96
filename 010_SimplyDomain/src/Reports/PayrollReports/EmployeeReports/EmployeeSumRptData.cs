/*
 * Serializable per-employee payroll data for the employee summary report, extending
 * JobCategorySummaryData with tax, claim, insurance, rate and Quebec fields. Most members are
 * plain fields behind get/set properties. The income and deduction lists and the income rate map
 * are created with the object and have no setters, so they are filled in place. GetPropertyValue
 * maps each property name to its value so the data viewer can read fields by string.
 * GetIncomeRateString returns an empty string for incomes with no stored rate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    [Serializable]
    public class EmployeeSumRptData : JobCategorySummaryData
    {
        String m_sinNumber;
        string m_taxTable;
        DateTime? m_birthDate;
        double m_federalClaim;
        double m_provincialClaim;
        double m_WCBRate;
        bool m_insurable;
        bool m_pensionable;
        double m_EIFactor;
        double m_vacationRate;
        bool m_vacationOnVacation;
        double m_regRate;
        double m_overtimeRate;
        double m_overtime2Rate;

        /// <summary>
        /// Created with the object and never replaced, so it is never null; there is no setter, so
        /// whoever loads the data adds IDs through the reference.
        /// </summary>
        List<int> m_incomeShows = new List<int>();
        List<int> m_deductShows = new List<int>();
        
        /// <summary>
        /// Maps an income ID to its rate already formatted as text; lookups should go through
        /// GetIncomeRateString, which handles IDs that are not present.
        /// </summary>
        Dictionary<int, string> m_incomeRates =
            new Dictionary<int, string>();
        String m_addtionalTaxRate;
        String m_rppRegNo;
        String m_additionalQuebecTax;
        bool m_showQpip;

        public String SinNumber
        {
            get { return m_sinNumber; }
            set { m_sinNumber = value; }
        }

        public String TaxTable
        {
            get { return m_taxTable; }
            set { m_taxTable = value; }
        }

        public DateTime? BirthDate
        {
            get { return m_birthDate; }
            set { m_birthDate = value; }
        }

        public double FederalClaim
        {
            get { return m_federalClaim; }
            set { m_federalClaim = value; }
        }

        public double ProvincialClaim
        {
            get { return m_provincialClaim; }
            set { m_provincialClaim = value; }
        }

        public double WCBRate
        {
            get { return m_WCBRate; }
            set { m_WCBRate = value; }
        }

        public bool Insurable
        {
            get { return m_insurable; }
            set { m_insurable = value; }
        }

        public bool Pensionable
        {
            get { return m_pensionable; }
            set { m_pensionable = value; }
        }

        public double EIFactor
        {
            get { return m_EIFactor; }
            set { m_EIFactor = value; }
        }

        /// <summary>
        /// The lower-case names (vacationRate, overtimeRate, overtime2Rate) are also the exact
        /// strings GetPropertyValue matches, so renaming one of them means updating the switch too.
        /// </summary>
        public double vacationRate
        {
            get { return m_vacationRate; }
            set { m_vacationRate = value; }
        }

        public bool VacationOnVacation
        {
            get { return m_vacationOnVacation; }
            set { m_vacationOnVacation = value; }
        }

        public double RegRate
        {
            get { return m_regRate; }
            set { m_regRate = value; }
        }

        public double overtimeRate
        {
            get { return m_overtimeRate; }
            set { m_overtimeRate = value; }
        }

        public double overtime2Rate
        {
            get { return m_overtime2Rate; }
            set { m_overtime2Rate = value; }
        }

        public Dictionary<int, string> IncomeRates
        {
            get { return m_incomeRates; }
        }

        public List<int> IncomesShows
        {
            get { return m_incomeShows; }
        }

        public List<int> DeductShows
        {
            get { return m_deductShows; }
        }

        public string AddtionalTaxRate
        {
            get { return m_addtionalTaxRate; }
            set { m_addtionalTaxRate = value; }
        }

        /// <summary>
        /// Computed on each read from the base PayPeriod plus a localized per-year suffix, so it is
        /// not stored in a field; a PayPeriod of 26, for example, gives "26" followed by that
        /// suffix.
        /// </summary>
        public string PayPeriodPerYear
        {
            get { return PayPeriod.ToString() + SimplyLanguage.Instance.GetString(Simply.Domain.Utility.SimplyLanguage.CDMENREP_STRING_SET, 
                Simply.Domain.Utility.SimplyLanguage.CDMPERYEAR); }
        }

        /// <summary>
        /// Overrides the base ShowQPip with a plain backing field, so it returns whatever was last
        /// set and false until then.
        /// </summary>
        public override bool ShowQPip
        {
            get
            {
                return m_showQpip;
            }
            set
            {
                m_showQpip = value;
            }
        }

        public String RPPRegNo
        {
            get
            {
                return m_rppRegNo;
            }
            set
            {
                m_rppRegNo = value;
            }
        }

        public String AdditionalQuebecTax
        {
            get
            {
                return m_additionalQuebecTax;
            }
            set
            {
                m_additionalQuebecTax = value;
            }
        }

        /// <summary>
        /// Names are matched case-sensitively. An unknown or misspelled name is passed to the base
        /// class rather than handled here.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "SinNumber":
                    return SinNumber;
                case "TaxTable":
                    return TaxTable;
                case "BirthDate":
                    return BirthDate;
                case "FederalClaim":
                    return FederalClaim;
                case "ProvincialClaim":
                    return ProvincialClaim;
                case "WCBRate":
                    return WCBRate;
                case "Insurable":
                    return Insurable;
                case "Pensionable":
                    return Pensionable;
                case "EIFactor":
                    return EIFactor;
                case "vacationRate":
                    return vacationRate;
                case "VacationOnVacation":
                    return VacationOnVacation;
                case "RegRate":
                    return RegRate;
                case "overtimeRate":
                    return overtimeRate;
                case "overtime2Rate":
                    return overtime2Rate;
                case "IncomeRates":
                    return IncomeRates;
                // The key is spelt "IncomesShows", the same as the property, not "IncomeShows".
                case "IncomesShows":
                    return IncomesShows;
                case "DeductShows":
                    return DeductShows;
                case "AddtionalTaxRate":
                    return AddtionalTaxRate;
                case "PayPeriodPerYear":
                    return PayPeriodPerYear;
                case "ShowQPip":
                    return ShowQPip;
                case "RPPRegNo":
                    return RPPRegNo;
                case "AdditionalQuebecTax":
                    return AdditionalQuebecTax;
                default:
                    return base.GetPropertyValue(property);
            }
        }

        /// <summary>
        /// An ID that is not present returns an empty string instead of throwing
        /// KeyNotFoundException, so callers can print the result directly.
        /// </summary>
        public string GetIncomeRateString(int incomeID)
        {
            if (m_incomeRates.ContainsKey(incomeID))
            {
                return m_incomeRates[incomeID];
            }
            else
            {
                return "";
            }
        }
    }
}
