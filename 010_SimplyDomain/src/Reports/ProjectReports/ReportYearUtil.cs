/*
 * Turns a report's start and end dates into fiscal year indexes through the company and asserts
 * both are valid. Year stepping is delegated to a data-layer helper built from those indexes. The
 * original dates are kept for callers, while the year index, current year and year count come from
 * the helper.
 */
namespace Simply.Domain.Reports.ProjectReports
{
    using System;

    using Sage.Simply.Common;
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.DataAccess.TransientObjects.Reports;

    class ReportYearUtil
    {
        DALReportYearUtil m_DALYearUtil;
        DateTime? m_startDate;
        DateTime? m_endDate;
        
        public ReportYearUtil(DateTime? startDate, DateTime? endDate)
        {
            m_startDate = startDate;
            m_endDate = endDate;
            // Each date is mapped on its own, and the nullable dates are passed through unchanged.
            int startYearIndex = Company.Instance.GetFiscalYearFromDate(startDate);
            int endYearIndex = Company.Instance.GetFiscalYearFromDate(endDate);
            SimplyAssert.IsValidReportYearIndex(startYearIndex);
            SimplyAssert.IsValidReportYearIndex(endYearIndex);
            // The helper is built only after both indexes pass the assertion.
            m_DALYearUtil = new DALReportYearUtil(startYearIndex, endYearIndex);
        }

        public DateTime? StartDate
        {
            get { return m_startDate; }
        }

        public DateTime? EndDate
        {
            get { return m_endDate; }
        }

        public int StartYearIndex
        {
            get { return m_DALYearUtil.StartYearIndex; }
        }

        public int EndYearIndex
        {
            get { return m_DALYearUtil.EndYearIndex; }
        }

        public int CurrentYear
        {
            get { return m_DALYearUtil.CurrentYear; }
        }

        public int NumYears
        {
            get { return m_DALYearUtil.NumYears; }
        }

        /// <summary>
        /// Advances the helper's current year and returns the helper's answer.
        /// </summary>
        public bool ProceedToNextYear()
        {
            return m_DALYearUtil.ProceedToNextYear();
        }
    }
}
