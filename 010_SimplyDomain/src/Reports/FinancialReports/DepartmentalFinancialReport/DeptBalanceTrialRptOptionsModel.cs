/*
 * Holds the as-at date option shared by the departmental trial balance and balance sheet reports.
 * The constructor creates the ReportAsAtDate, bounds it to the company fiscal year and fills its
 * list of preset dates. InitAsDefaultTemplate later resets the chosen date to the session date.
 * InitializeDates runs from this constructor and calls overridable methods, so a subclass override
 * of FillDateList or GetMaxMinDates runs before that subclass's own constructor body.
 */
using System;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public abstract class DeptBalanceTrialRptOptionsModel : DeptFinancialStmtReportOptions
    {
        private ReportAsAtDate m_asAtDate;

        public DeptBalanceTrialRptOptionsModel()
        {
            InitializeDates();
        }

        #region properties
        public ReportAsAtDate AsAtDate
        {
            get
            {
                return m_asAtDate;
            }
        }
        #endregion

        #region DeptFinancialStmtReportOptions

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // The assignment comes after base.InitAsDefaultTemplate, so it is the last word on the
            // as-at date.
            AsAtDate.AsAtDate = CompShared.Instance.SessionDate;
        }

        #endregion

        protected void InitializeDates()
        {
            m_asAtDate = new ReportAsAtDate(this);
            m_asAtDate.DateType = SimplyLanguage.Instance.GetString("Balance", "BALASAT");

            DateTime? maxDate = null;
            DateTime? minDate = null;
            GetMaxMinDates(ref maxDate, ref minDate);

            m_asAtDate.MinDate = minDate;
            m_asAtDate.MaxDate = maxDate;

            FillDateList(m_asAtDate.AsAtDatesList, true);
        }



        #region DeptFinancialStmtReportOptions members implementations

        protected override void FillDateList(BasicList<DateTime?> dates, bool startDate)
        {
            dates.Add(Sage.Simply.Domain.Entities.Company.Instance.FiscalStart);
            dates.Add(CompShared.Instance.SessionDate);
            // The latest transaction date is listed only when it falls after the session date. For
            // example, with the session date before the latest transaction the list has four
            // entries; otherwise it has three. No duplicates are removed, so a session date equal
            // to the fiscal start appears twice.
            if (Sage.Simply.Domain.Entities.Support.SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
            {
                dates.Add(CompShared.Instance.DateLatestTrans);
            }
            dates.Add(Sage.Simply.Domain.Entities.Company.Instance.FiscalEnd);
        }


        protected override void GetMaxMinDates(ref DateTime? maxDate, ref DateTime? minDate)
        {
            minDate = Sage.Simply.Domain.Entities.Company.Instance.FiscalStart;
            maxDate = Sage.Simply.Domain.Entities.Company.Instance.FiscalEnd;
        }

        #endregion



    }
}
