/*
 * Abstract drill-down that points an employee report at one record and one full calendar year. The
 * constructors store the record id, a last-year flag and the year. InitializeDrillToWithDrillFrom
 * turns off summary mode, replaces the selection with that single record, and sets the range from
 * January 1 to December 31 of the stored year. Subclasses supply the selection list for their
 * option type.
 */
using System;
using System.Collections.Generic;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using System.Collections;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// drilldown to payroll detail;
    /// </summary>
    [Serializable]
    public abstract class ToPayrollDetailBase : DrillDownToDetail 
    {
        int m_recordID;
        bool m_lastYear;
        int m_calendarYear;

        /// <summary>
        /// When lastYear is true the year is CurrentCalendarYear - 1; otherwise it is the current
        /// calendar year.
        /// </summary>
        public ToPayrollDetailBase(int recordID, bool lastYear)
        {
            m_recordID = recordID;
            m_lastYear = lastYear;
            if (lastYear)
                m_calendarYear = CompOther.Instance.CurrentCalendarYear - 1;
            else
                m_calendarYear = CompOther.Instance.CurrentCalendarYear;
        }
        /// <summary>
        /// lastYear is true only for exactly the previous year. A year two back gives false.
        /// </summary>
        public ToPayrollDetailBase(int recordID, int calendarYear)
        {
            m_recordID = recordID;
            m_lastYear = (calendarYear == CompOther.Instance.CurrentCalendarYear - 1);
            m_calendarYear = calendarYear;
        }

        protected abstract IList GetSelectedItemList(EmployeeOptionBase option);

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            EmployeeOptionBase source = drillTo as EmployeeOptionBase;

            // turn off summary
            source.IsSummary = false;
            // clear and add current employee
            IList ids = GetSelectedItemList(source);
            // The list is cleared first so the new report covers only this record.
            ids.Clear();
            ids.Add(m_recordID);
            // set date
            source.CommonLanguage.DateRangeID = (m_lastYear ? 14 : m_calendarYear == CompOther.Instance.CurrentCalendarYear ? 8 : 0);
            source.DateRange.StartDate = new DateTime(m_calendarYear, 1, 1);
            source.DateRange.EndDate = new DateTime(m_calendarYear,12,31);

        }
    }
}
