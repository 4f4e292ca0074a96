using System;
using System.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Class which holds report helper methods
    /// </summary>
    public class ReportMiscUtil
    {
        /// <summary>
        /// Returns the displayed name of the vendor or customer.
        /// </summary>
        public static string GetVendCustDisplayName(APARListRec vendCustListRec, bool showForeignTran)
        {
            string name = vendCustListRec.Name;  //start with the name in the AP or AR record

            // An ID of zero or less marks a one-time ledger, whose name comes from the one-time
            // record instead of Name.
            if (vendCustListRec.ID <= 0)
                name = vendCustListRec.GetOneTimeLedgerRecName();

            if (showForeignTran)
                name = ConcatNameWithCurrencyDesc(name, vendCustListRec.CurrncyId);

            return name;
        }

        /// <summary>
        /// This routine concats the name with the currency desc.
        /// This routine appends the currency code (which has to be 
        /// maintained in horizonal only) with the VENDCUST's name. This routine
        /// is only used in reports. To conform with the original implementation
        /// of the report generator this is a displayed only property, which if
        /// present will change without user consent. 
        /// </summary>
        /// <param name="name">string which holds the name of AP,AR or Customer</param>
        /// <param name="currID">int value being the foreign currency id</param>
        /// <returns>Concatenated name of the Vendor,AR,Customer with foreign currency ID</returns>
        public static string ConcatNameWithCurrencyDesc(string name, int currID)
        {
            // The currency description is placed into the localized format string. For example,
            // with the name "Acme" and a format "({0})" for a currency described as "US Dollars",
            // the result is "Acme (US Dollars)".
            string curDesc = Currencies.Instance.GetCurrency(currID).Description;
            string currCode = SimplyLanguage.Instance.GetString("Vencenag", "VENCENFORAMTS");
            string curDescFinal = string.Format(currCode, curDesc);
            curDescFinal = name + " " + curDescFinal;
            return curDescFinal;
        }

        /// <summary>
        /// Returns the localized character for the function characters H, L, R, S, T and X. All other characters remain unchanged
        /// </summary>
        /// <param name="theChar">Input char</param>
        /// <returns></returns>
        public static char GetFuncChar(char theChar)
        {
            // The localized string must hold at least six characters, in the order H, L, R, S, T,
            // X. A shorter string throws IndexOutOfRangeException.
            string charsHLRSTX = SimplyLanguage.Instance.GetString("Ledlists", "CHARTSEC");
            switch (theChar)
            {
                case 'H':
                    return charsHLRSTX[0];

                case 'L':
                    return charsHLRSTX[1];

                case 'R':
                    return charsHLRSTX[2];

                case 'S':
                    return charsHLRSTX[3];

                case 'T':
                    return charsHLRSTX[4];

                case 'X':
                    return charsHLRSTX[5];

                default:
                    return (theChar);
            }
        }

        /// <summary>
        /// Returns the display string from No and Desc
        /// </summary>
        /// <param name="deptCode">String used for Report department no</param>
        /// <param name="deptDesc">String used for Report department Desc</param>
        /// <param name="showNum">Boolean used to decide whether have viewBy as No Desc or Desc</param>
        /// <returns>String for Report department No and Desc</returns>
        public static string RptDeptDispString(string deptCode, string deptDesc, bool showNum)
        {
            // An empty description gives an empty string even when a code is present.
            if (deptDesc.Length == 0)
                return ("");

            if (showNum)
                return deptCode + " " + deptDesc;

            return deptDesc;
        }

        /// <summary>
        /// Returns max date for report calendar controls.
        /// </summary>
        public static DateTime? ITRptMaxDate()
        {
            DateTime? max;
            // In shared mode, other users may post later, so the maximum is the fiscal end. In
            // single-user mode it is the later of the latest transaction date and the session
            // date.
            if (SimplySystem.Instance.SharedMode)
            {
                max = Company.Instance.FiscalEnd;
            }
            else
            {
                max = SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
            }
            return max;
        }

        /// <summary>
        /// Returns date drop down items.
        /// </summary>
        public static BasicList<DateTime?> ITRptStartEndDateList(DateTime? startDate)
        {
            BasicList<DateTime?> dateList = new BasicList<DateTime?>();

            ITRptFillDateList(startDate, dateList);

            return dateList;
        }

        /// <summary>
        /// Initialize date range for standard reports.
        /// </summary>
        public static void ITRptInitializeDateRange(ReportDateRange dateRange)
        {
            dateRange.MinDate = Company.Instance.ITLstClr;
            dateRange.MaxDate = ITRptMaxDate();

            // Dates are defaulted only for options that have not been saved, meaning their ID is
            // zero or less. Saved options keep their own dates.
            if (dateRange.OptionData.ReportOptionsID <= 0)
            {
                ITRptInitializeStartEndDates(dateRange);
            }

            ITRptFillDateList(dateRange.StartDatesList);
            ITRptFillDateList(dateRange.EndDatesList);
        }

        /// <summary>
        /// Initialize start and end date to this fiscal calendar year,
        /// used by report generator with close type journal.
        /// </summary>
        public static void ITRptInitializeStartEndDates(ReportDateRange dateRange)
        {
            // Two separate ranges are created, one for the start date and one for the end date.
            dateRange.StartDate = new ThisFiscCalYearRange().StartDate;
            dateRange.EndDate = new ThisFiscCalYearRange().EndDate;
            dateRange.ClearDatePickerString();
        }

        /// <summary>
        /// Calls ITRptFillDateList(DateTime? startDate, BasicList<DateTime?> listDate) with last close as start date.
        /// </summary>
        public static void ITRptFillDateList(BasicList<DateTime?> dates)
        {
            ITRptFillDateList(Company.Instance.ITLstClr, dates);
        }

        /// <summary>
        /// Returns date drop down items for standard reports.
        /// </summary>
        public static void ITRptFillDateList(DateTime? startDate, BasicList<DateTime?> dates)
        {
            // The list always begins with the start date. Fiscal start and session date are added
            // only when they are after it. The latest transaction date is added only when it is
            // after both the session date and the start date. Fiscal end is added only in shared
            // mode. Duplicates are possible, for example when fiscal start equals the session
            // date.
            dates.Clear();
            dates.Add(startDate);

            if (SimplyBaseDate.IsLesserThan(startDate, Company.Instance.FiscalStart))
            {
                dates.Add(Company.Instance.FiscalStart);
            }
            if (SimplyBaseDate.IsLesserThan(startDate, CompShared.Instance.SessionDate))
            {
                dates.Add(CompShared.Instance.SessionDate);
            }
            if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate) &&
                SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, startDate))
            {
                dates.Add(CompShared.Instance.DateLatestTrans);
            }
            if (SimplySystem.Instance.SharedMode)
            {
                dates.Add(Company.Instance.FiscalEnd);
            }
        }

        /// <summary>
        /// Gets the date format string to display.
        /// </summary>
        public static string GetReportDateFormat(DateTime? date)
        {
            if (date == null)
            {
                return "";
            }
            else
            {
                DateFormat reportFormat = new DateFormatReport();
                return reportFormat.FormatDate(date);
            }
        }

        /// <summary>
        /// Used for HR reports and checks form If Employee File Count > 0
        /// </summary>
        public static bool HaveEmployeeOnFile()
        {
            // When there are no employees, a stop alert is shown before returning false.
            if (Employee.CountAll() > 0)
                return true;

            string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPTY");
            msg = string.Format(msg, SimplyLanguage.Instance.GetString("Alert", "ALRTEMP"));
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRTEMPTY, msg));
            return false;
        }
    }
}
