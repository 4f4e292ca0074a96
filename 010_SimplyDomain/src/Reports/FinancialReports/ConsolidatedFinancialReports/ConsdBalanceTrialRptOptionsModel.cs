/*
 * Holds the as-at date setting shared by the consolidated balance and trial reports. The
 * constructor builds a ReportAsAtDate, bounds it with the dates from GetMaxMinDates, and fills its
 * list of preset dates. InitAsDefaultTemplate later resets the selected date to the session date.
 */
using System;

using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
    public abstract class ConsdBalanceTrialRptOptionsModel : ConsdFinancialStmtReportOptions
    {
        #region Fields

        private ReportAsAtDate m_asAtDate;

        #endregion

        #region Constructors and Initializer

        public ConsdBalanceTrialRptOptionsModel()
            : base()
        {
            // Runs during construction, so AsAtDate is never null afterwards; the FillDateList
            // call inside dispatches to the most-derived override even though derived constructor
            // bodies have not run yet.
            InitializeDates();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     The As At Date Component for this report options model
        /// </summary>
        public ReportAsAtDate AsAtDate
        {
            get { return m_asAtDate; }
        }

        #endregion

        #region ReportOptionsModel Override

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // Runs after the base reset, so a default template always starts at the current
            // session date.
            this.AsAtDate.AsAtDate = CompShared.Instance.SessionDate;
        }

        #endregion

        #region Protected Methods

        protected void InitializeDates()
        {
            m_asAtDate = new ReportAsAtDate(this);
            m_asAtDate.DateType = SimplyLanguage.Instance.GetString("Balance", "BALASAT");

            DateTime? maxDate;
            DateTime? minDate;
            maxDate = null;
            minDate = null;
            // Both bounds start as null and remain null if GetMaxMinDates does not set them.
            GetMaxMinDates(ref maxDate, ref minDate);

            m_asAtDate.MinDate = minDate;
            m_asAtDate.MaxDate = maxDate;

            this.FillDateList(m_asAtDate.AsAtDatesList, true);
        }
        
        /// <summary>
        /// Adds fiscal start, then session date, then the latest transaction date only when
        /// IsGreaterThan reports it later than the session date, so an equal date is not listed
        /// twice; fiscal end is added only in shared mode, giving two to four entries.
        /// </summary>
        protected override void FillDateList(BasicList<DateTime?> dates, bool startDate)
        {
            dates.Add(Company.Instance.FiscalStart);
            dates.Add(CompShared.Instance.SessionDate);
            if (Sage.Simply.Domain.Entities.Support.SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
                dates.Add(CompShared.Instance.DateLatestTrans);

            if (SimplySystem.Instance.SharedMode)
                dates.Add(Company.Instance.FiscalEnd);
        }

        #endregion
    }
}
