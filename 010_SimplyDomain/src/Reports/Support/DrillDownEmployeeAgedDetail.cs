/*
 * Describes a drill from a report row to the employee report, opened in detail mode for the single
 * employee whose ID is DrillToID. The date range covers a whole calendar year. IsCurrentYear
 * chooses between this year and last year, and is false unless the caller sets it.
 * CreateReportOptions supplies fresh employee options, which InitializeDrillToWithDrillFrom then
 * fills. CanAccess needs access to the employee list report as well as whatever the base requires.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using DateRange = Simply.Framework.Domain.Reports.CommonLanguageDate.DateRange;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// ID referes to EmpId
    /// </summary>
    [Serializable]
    public class DrillDownEmployeeAgedDetail : DrillDownToReport
    {
        private bool m_thisYear;
        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_AGED_EMP"); }
        }
        public bool IsCurrentYear
        {
            get { return m_thisYear; }
            set { m_thisYear = value; }
        }
        #region [Permissions]
        public override bool CanAccess()
        {
            if (!CheckReportAccess(SIMPLY_BOOK_ID.PR_EMP_LIST))
                return false;
            return base.CanAccess();
        }
        #endregion
        /// <summary>
        /// Replaces the whole employee selection with DrillToID alone. Take current calendar year N
        /// as an example. When IsCurrentYear is true, the range is January 1 to December 31 of N
        /// with THIS_YEAR. When it is false, the range is the same days of N-1 with LAST_YEAR, so
        /// the dates and the common-language range ID match.
        /// </summary>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            EmployeeReportOptions _options = drillTo as EmployeeReportOptions;
            _options.IsSummary = false;
            System.Collections.IList idList = _options.EmployeeSelect.SelectedItemIdList;
            idList.Clear();
            idList.Add(DrillToID);
            int _year = CompOther.Instance.CurrentCalendarYear;
            DateRange _dateRange = DateRange.THIS_YEAR;
            if (!IsCurrentYear)
            {
                _year--;
                _dateRange = DateRange.LAST_YEAR;
            }
            _options.DateRange.StartDate = new DateTime(_year, 1, 1);
            _options.DateRange.EndDate = new DateTime(_year, 12, 31);
            _options.CommonLanguage.DateRangeID = (int)_dateRange;
        }
        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            return new EmployeeReportOptions();
        }
    }
}
