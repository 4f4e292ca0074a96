/*
 * Decides whether a report range lies wholly within the company's current calendar year. Under C#
 * nullable comparison rules, a null start or end makes the result false, which callers treat as a
 * drill-down to last year.
 */
using System;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.PayrollReports
{
    public class RemittanceRptDrillDownUtil
    {
        public static bool DrillDownToThisYearEmployeeReport(DateTime? rptStartDate, DateTime? rptEndDate)
        {
            DateTime startYearDate = new DateTime(CompOther.Instance.CurrentCalendarYear, 1, 1);
            DateTime endingYearDate = new DateTime(CompOther.Instance.CurrentCalendarYear, 12, 31);
            return rptStartDate >= startYearDate && rptEndDate <= endingYearDate;
        }
    }
}
