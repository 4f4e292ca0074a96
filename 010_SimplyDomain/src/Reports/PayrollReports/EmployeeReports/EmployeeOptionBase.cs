/*
 * Base options model for employee reports that switch between summary and detail. The year choice
 * and the summary flag live in RadioBtn1 and RadioBtn2 of ReportOptions (1 means true, 2 means
 * false), and the history option lives in checkbox 2. The date range and its CommonLanguageDate
 * are created lazily on first read. The date toolbar shows only in detail mode, and date checks
 * are skipped in summary mode.
 */
using System.Collections.Generic;
using System.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public abstract class EmployeeOptionBase : OptionsModelSummaryDetail
    {
        #region Fields
        private ReportDateRange m_dateRange = null;
        private CommonLanguageDate m_commonLanguageDate = null;
        #endregion Fields

        #region Override Properties

        /// <summary>
        /// The first read creates an EmployeeSumDetDateRange, whose constructor loads limits and
        /// pick lists from company settings.
        /// </summary>
        public ReportDateRange DateRange
        {
            get
            {
                if (m_dateRange == null)
                    m_dateRange = new EmployeeSumDetDateRange(this);
                return m_dateRange;
            }
        }
        /// <summary>
        /// Reading this also forces DateRange to be created.
        /// </summary>
        public override CommonLanguageDate CommonLanguage
        {
            get
            {
                if (m_commonLanguageDate == null)
                    m_commonLanguageDate = new CommonLanguageDate(DateRange);
                return m_commonLanguageDate;
            }

        }
        public override bool ShowDateRangeToolBar
        {
            get
            {
                return !IsSummary;
            }
        }

        public bool IsThisYear
        {
            get
            {
                // Any stored value other than 1, such as 0, reads as false.
                return ReportOptions.RadioBtn1 == 1;
            }
            set
            {
                ReportOptions.RadioBtn1 = (short)(value ? 1 : 2);
            }
        }
        public bool IncludeHistDiff
        {
            get
            {
                return this.ReportOptions.GetCheckBoxOption(2);
            }
            set
            {
                this.ReportOptions.SetCheckBoxOption(2, value);
            }
        }

        public bool HideHistDiff
        {
            get
            {
                return Sage.Simply.Domain.Entities.Company.Instance.ReadyMEN;
            }
        }

        #endregion Override Properities

        #region Business Rule
        /// <summary>
        /// The OK button is enabled only when at least one item is selected.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                return SelectedItems.Count > 0;
            }
        }

        [DependsOn("IsSummary")]
        public bool CanSelectYear
        {
            get
            {
                // True only when a last-year calendar exists and summary mode is on.
                return (Sage.Simply.Domain.Entities.CompOther.Instance.HaveLYCalendar && IsSummary);
            }
        }
        #endregion Business Rule

        #region Protected Properties
        protected abstract IList SelectedItems
        {
            get;
        }

        protected override bool IsSummaryToSave
        {
            get
            {
                return ReportOptions.RadioBtn2 == 1;
            }
            set
            {
                ReportOptions.RadioBtn2 = (short)(value ? 1 : 2);
            }
        }

        #endregion Protect Variables and Methods

        /// <summary>
        /// Order matters: touching CommonLanguage creates m_dateRange before it is used directly
        /// below. DateRangeID 8 is the same id ToPayrollDetailBase uses for the current calendar
        /// year. Both dates are cut to midnight.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            CommonLanguage.DateRangeID = 8;
            m_dateRange.StartDate = m_dateRange.StartDateUI.Date;
            m_dateRange.EndDate = m_dateRange.EndDateUI.Date;
            this.IsThisYear = true;
        }

        


        # region class EmployeeTransactionDateRange
        class EmployeeSumDetDateRange : EmployeeDateRange
        {
            public EmployeeSumDetDateRange(ReportOptionsModel option)
                : base(option)
            {
            }
            /// <summary>
            /// Summary mode accepts any dates. Detail mode uses the base checks.
            /// </summary>
            protected override bool ValidateDates()
            {
                if ((this.OptionsModel as EmployeeOptionBase).IsSummary)
                    return true;
                return base.ValidateDates();
            }
        }
        #endregion class RemDateRange
    }
}
