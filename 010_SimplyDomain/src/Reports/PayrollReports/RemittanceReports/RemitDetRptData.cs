/*
 * Holds one row of the remittance detail report, copied from a RemittanceRptData. The remittance
 * id is stored as its payroll liability tag. Opening-balance rows keep the source balance as
 * given. Other rows compute their balance as amount plus adjustment plus payment, cut to
 * home-currency decimals. Callers can then fold in an earlier balance with AddPrevBalance. Names
 * and the description are looked up on each read, and GetPropertyValue serves all properties by
 * name to the report framework.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    [Serializable]
    public class RemitDetRptData : IPropValLookup
    {
        private int m_payAuthId = 0;
        private int m_remitId = 0;
        /// <summary>
        /// Description shows m_date for opening-balance rows and m_usingDate for period-end rows.
        /// </summary>
        private DateTime? m_date = null;
        private DateTime? m_usingDate = null;
        private int m_chequeId = 0;
        private string m_chequeNum = string.Empty;
        private int m_empId = 0;
        private int m_jobCatId = 0;
        private double m_amt = 0.0;
        private double m_adjAmt = 0.0;
        private double m_payAmt = 0.0;
        private double m_balance = 0.0;
        private int m_itRecId = 0;
        private bool m_openBalanceRow = false;
        /// <summary>
        /// True whenever the source ITRecId is non-zero. The detail viewer uses it to suppress
        /// summary rows for the IsPaymentDataGroup grouping.
        /// </summary>
        private bool m_paymentDataGroup = false;
        /// <summary>
        /// Never read or written by this class itself; only callers use it through BalanceSpecial.
        /// </summary>
        private double m_balanceSpecial = 0.0;

        /// <summary>
        /// Leaves every field at its initial value: zeros, nulls and an empty cheque number.
        /// </summary>
        public RemitDetRptData()
        {
        }
        public RemitDetRptData(RemittanceRptData obj)
        {
            m_payAuthId = obj.PayAuthId;
            // The stored value is the tag, not the raw id. RemitSortingComparable compares it
            // against the tags of Ei and Pension, so both sides must use the same conversion.
            m_remitId = PayrollRemittanceUtil.GetPayLiabTypeTag(obj.RemitId);
            m_date = obj.Date;
            m_usingDate = obj.UsingDate;
            m_chequeId = obj.ChequeId;
            m_chequeNum = obj.ChequeNum;
            m_empId = obj.EmployeeId;
            m_jobCatId = obj.JobCatId;
            m_amt = obj.Amount;
            m_adjAmt = obj.AdjustAmount;
            m_payAmt = obj.PaymentAmount;
            m_itRecId = obj.ITRecId;
            m_openBalanceRow = obj.OpenBalanceRow;
            m_paymentDataGroup = (obj.ITRecId == 0) ? false : true;
            // This must run after m_amt, m_adjAmt and m_payAmt are assigned, because
            // CalculateBalance reads them. For example, amount 500, adjustment -20 and payment
            // -480 give a balance of 0.
            if (obj.OpenBalanceRow == true)
            {
                m_balance = obj.Balance;
            }
            else
            {
                // The balance is fixed here. Setting AdjAmt or PayAmt later does not recompute it.
                m_balance = CalculateBalance();
            }
        }
        public int PayAuthId
        {
            get { return m_payAuthId; }
        }
        public string PayAuthName
        {
            // Resolved through ReportPayrollUtil on every read; nothing is cached.
            get { return ReportPayrollUtil.GetPayrollAuthorityName(m_payAuthId); }
        }
        public int RemitId
        {
            get { return m_remitId; }
        }
        public string RemitName
        {
            get { return ReportPayrollUtil.GetDedExpItemName(m_remitId); }
        }
        public DateTime? Date
        {
            get { return m_date; }
        }
        public string DateFormatString
        {
            get { return ReportMiscUtil.GetReportDateFormat(m_date); }
        }
        public DateTime? UsingDate
        {
            get { return m_usingDate; }
        }
        public int ChequeId
        {
            get { return m_chequeId; }
        }
        public string ChequeNum
        {
            get { return m_chequeNum; }
        }
        public string Description
        {
            get
            {
                // Rows with an employee show that employee's name. Other rows use a resource
                // string as a format whose single argument is the formatted date.
                if (m_empId > 0)
                {
                    return ReportPayrollUtil.GetEmployeeName(m_empId);
                }
                else
                {
                    string strTemp = string.Empty;
                    string strDate = string.Empty;
                    if (m_openBalanceRow == true)
                    {
                        strTemp = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_OPENBAL");
                        strDate = ReportMiscUtil.GetReportDateFormat(m_date);
                    }
                    else
                    {
                        strTemp = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_PERIODEND");
                        strDate = ReportMiscUtil.GetReportDateFormat(m_usingDate);
                    }
                    return string.Format(strTemp, strDate);
                }
            }
        }
        public int EmpId
        {
            get { return m_empId; }
        }
        public int JobCatId
        {
            get { return m_jobCatId; }
        }
        public string JobCatName
        {
            get
            {
                // A job category id of 0 yields an empty string without a lookup.
                if (m_jobCatId == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return ReportPayrollUtil.GetJobCatName(m_jobCatId);
                }
            }
        }
        public double Amt
        {
            get { return m_amt; }
        }
        public double AdjAmt
        {
            get { return m_adjAmt; }
            set { m_adjAmt = value; }
        }
        public double PayAmt
        {
            get { return m_payAmt; }
            set { m_payAmt = value; }
        }
        public double Balance
        {
            get { return m_balance; }
        }
        public int ITRecId
        {
            get { return m_itRecId; }
        }
        public bool OpeningBalanceRow
        {
            get { return m_openBalanceRow; }
        }
        public bool IsPaymentDataGroup
        {
            get { return m_paymentDataGroup; }
        }
        public double BalanceSpecial
        {
            get { return m_balanceSpecial; }
            set { m_balanceSpecial = value; }
        }
        /// <summary>
        /// Returns a new comparable wrapping the remittance tag on each call. This sorts EI ahead
        /// of Pension and all other tags numerically.
        /// </summary>
        public IComparable RemittanceComparable
        {
            get { return new RemitSortingComparable(m_remitId); }
        }

        #region IPropValLookup
        /// <summary>
        /// Unlisted names reach the reflection fallback after the switch.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "PayAuthId": return PayAuthId;
                case "PayAuthName": return PayAuthName;
                case "RemitId": return RemitId;
                case "RemitName": return RemitName;
                case "Date": return Date;
                case "DateFormatString": return DateFormatString;
                case "UsingDate": return UsingDate;
                case "ChequeId": return ChequeId;
                case "ChequeNum": return ChequeNum;
                case "Description": return Description;
                case "EmpId": return EmpId;
                case "JobCatId": return JobCatId;
                case "JobCatName": return JobCatName;
                case "Amt": return Amt;
                case "AdjAmt": return AdjAmt;
                case "PayAmt": return PayAmt;
                case "Balance": return Balance;
                case "ITRecId": return ITRecId;
                case "OpeningBalanceRow": return OpeningBalanceRow;
                case "IsPaymentDataGroup": return IsPaymentDataGroup;
                case "BalanceSpecial": return BalanceSpecial;
                case "RemittanceComparable": return RemittanceComparable;
            }
            return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
        }
        #endregion
       
        /// <summary>
        /// Adds an earlier balance and cuts the result to home-currency decimals: 100.25 plus 50.10
        /// gives 150.35. Each call adds again, so calling it twice counts the previous balance
        /// twice.
        /// </summary>
        public void AddPrevBalance(double prevBal)
        {
            m_balance = MiscDll.DiscardDecs((m_balance + prevBal), Currencies.Instance.GetHomeCurrencyDec());
        }
        /// <summary>
        /// Sums the three amounts and then cuts the total to the home currency's decimal count.
        /// </summary>
        private double CalculateBalance()
        {
            return MiscDll.DiscardDecs((m_amt + m_adjAmt + m_payAmt), Currencies.Instance.GetHomeCurrencyDec());
        }
    }
}
