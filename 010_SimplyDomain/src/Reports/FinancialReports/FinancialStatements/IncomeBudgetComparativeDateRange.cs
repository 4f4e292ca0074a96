/*
 * Holds one date range of an income statement, which covers either actual dates or budget periods,
 * and keeps its values in abstract accessors that subclasses map onto their report data. Changing
 * the period type rebuilds the range. Actual resets the dates through InitActualDates, while a
 * budget type fills the start and end period lists for this year or last year and selects the
 * widest span. The date setters recompute FiscalYear from the date, whereas budget setup stores a
 * fixed constant there instead. Validation runs only for comparative reports: it checks period
 * order for budgets and fiscal-year bounds for actual dates.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using System;

    using Simply.Domain.Reports.Support;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;

    /// <summary>
    /// Common Code for Income Statement components
    /// </summary>
    public abstract class IncomeBudgetComparativeDateRange
        : ReportDateRange
        , IFiscYearOptions
        , ICloneable
    {
        /// <summary>
        /// InitBudgetPeriods stores one of these in FiscalYear in place of a year derived from a
        /// date, and IsCurrentYear tests for the first one.
        /// </summary>
        private const short CurrentYear = 1000;
        private const short LastYear = 1001;

        /// <summary>
        /// Created once in the constructor and never replaced; InitBudgetPeriods clears and refills
        /// the two period lists, while the period type list is filled only once.
        /// </summary>
        private ListItemCollection m_periodTypeList;
        private ListItemCollection m_startPeriodsList;
        private ListItemCollection m_endPeriodsList;

        #region Protected abstract properties

        /// <summary>
        /// Subclasses map these onto their report data, and every public property below reads and
        /// writes through them; the period type is kept as a short.
        /// </summary>
        protected abstract DateTime? StartDateInReportData { get; set; }
        protected abstract DateTime? EndDateInReportData { get; set; }
        protected abstract int StartPeriodInReportData { get; set; }
        protected abstract int EndPeriodInReportData { get; set; }
        protected abstract int FiscalYearInReportData { get; set; }
        protected abstract short PeriodTypeInReportData { get; set; }

        /// <summary>
        /// Initialize to report dates
        /// </summary>
        protected abstract void InitActualDates();

        #endregion

        /// <summary>
        /// The lists must exist before InitPeriodTypes fills the period type list, so that list
        /// reflects the company budget settings at the time of construction.
        /// </summary>
        public IncomeBudgetComparativeDateRange(ReportOptionsModel option)
            : base(option)
        {
            m_periodTypeList = new ListItemCollection();
            m_startPeriodsList = new ListItemCollection();
            m_endPeriodsList = new ListItemCollection();
            InitPeriodTypes();
        }

        [Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes.DependsOnAttribute("PeriodTypeUI")]
        public bool IsBudget
        {
            get
            {
                // True for any period type other than Actual, so both this-year and last-year
                // budget ranges count.
                return PeriodType != ISPeriodTypeEnum.Actual;
            }
        }

        /// <summary>
        /// True if the period type "Current Year Budget" is allowed in UI.
        /// </summary>
        public bool HasBudget
        {
            get
            {
                return CompOther.Instance.BudgetGL;// GL Module controls this, not that FS Module
            }
        }

        public ISPeriodTypeEnum PeriodType
        {
            get
            {
                // The enum view and PeriodTypeUI share one stored short, so setting either one
                // goes through the PeriodTypeUI setter and its rebuild.
                return (ISPeriodTypeEnum)PeriodTypeUI;
            }
            set
            {
                PeriodTypeUI = (int)value;
            }
        }
        public int PeriodTypeUI
        {
            get
            {
                return PeriodTypeInReportData;
            }
            set
            {
                // Only a real change runs the notifications and the rebuild; assigning the current
                // type leaves the dates and period lists untouched.
                if (PeriodTypeInReportData != value)
                {
                    PrePropertySet("PeriodTypeUI", PeriodTypeInReportData, value);
                    // The new type is stored before the rebuild, and PostPropertySet runs only
                    // after the dates or period lists have been reset.
                    PeriodTypeInReportData = (short)value;

                    if (value == (int)ISPeriodTypeEnum.Actual)
                    {
                        InitActualDates();
                    }
                    else
                    {
                        // Only BudgetTY builds this-year periods; any other non-Actual value
                        // builds last-year periods. The selection is then widened to the first
                        // start period and the last end period.
                        InitBudgetPeriods(value == (int)ISPeriodTypeEnum.BudgetTY);
                        SetDefaultBudgetPeriodSelection();
                    }

                    PostPropertySet("PeriodTypeUI", PeriodTypeInReportData);
                }
            }
        }

        /// <summary>
        /// Overwrite to set the month/year UI element.
        /// </summary>
        public override DateTime? StartDate
        {
            get
            {
                return StartDateInReportData;
            }
            set
            {
                StartDateInReportData = value;
                // Setting a date replaces any budget constant in FiscalYear with the fiscal year
                // containing that date; when both dates are set, the one set last decides
                // FiscalYear.
                FiscalYear = Company.Instance.GetFiscalYearFromDate(StartDateInReportData);
            }
        }

        public override DateTime? EndDate
        {
            get
            {
                return EndDateInReportData;
            }
            set
            {
                EndDateInReportData = value;
                FiscalYear = Company.Instance.GetFiscalYearFromDate(EndDateInReportData);
            }
        }

        public int StartPeriod
        {
            get
            {
                return StartPeriodInReportData;
            }
            set
            {
                if (StartPeriodInReportData != value)
                {
                    PrePropertySet("StartPeriod", StartPeriodInReportData, value);
                    // The finally block makes PostPropertySet follow PrePropertySet even if
                    // storing the value throws.
                    try
                    {
                        StartPeriodInReportData = value;
                    }
                    finally
                    {
                        PostPropertySet("StartPeriod", value);
                    }
                }
            }
        }

        public int EndPeriod
        {
            get
            {
                return EndPeriodInReportData;
            }
            set
            {
                if (EndPeriodInReportData != value)
                {
                    PrePropertySet("EndPeriod", EndPeriodInReportData, value);
                    try
                    {
                        EndPeriodInReportData = value;
                    }
                    finally
                    {
                        PostPropertySet("EndPeriod", value);
                    }
                }
            }
        }

        public int FiscalYear
        {
            get
            {
                return FiscalYearInReportData;
            }
            set
            {
                // A plain store with no notification; the date setters and InitBudgetPeriods also
                // write here.
                FiscalYearInReportData = value;
            }
        }

        public bool IsCurrentYear
        {
            // Compares against the CurrentYear constant that InitBudgetPeriods stores for
            // this-year budgets.
            get { return FiscalYear == CurrentYear; }
        }

        public ListItemCollection PeriodTypeList
        {
            get { return m_periodTypeList; }
        }

        public ListItemCollection StartPeriodsList 
        { 
            get { return m_startPeriodsList; }
        }

        public ListItemCollection EndPeriodsList 
        { 
            get { return m_endPeriodsList; }
        }

        protected IncomeStatementReportOptionsModel ISOptionsModel
        {
            get { return (IncomeStatementReportOptionsModel)this.OptionsModel; }
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // If the type was already Actual, the setter skips its rebuild, which is why
            // InitActualDates is also called explicitly below.
            this.PeriodType = ISPeriodTypeEnum.Actual;
            this.StartPeriod = 0;
            this.EndPeriod = 0;
            this.InitActualDates();
        }

        public virtual void Initialize()
        {
            // Rebuilds the period lists for a budget type without changing StartPeriod or
            // EndPeriod; an Actual range is left as it is.
            if(this.PeriodType == ISPeriodTypeEnum.BudgetTY)
                InitBudgetPeriods(true);
            if(this.PeriodType == ISPeriodTypeEnum.BudgetLY)
                InitBudgetPeriods(false);
        }
        /// <summary>
        /// Set <see cref="ReportDateRange.StartDate"/> and <see cref="ReportDateRange.EndDate"/> 
        /// based on given <see cref="CLDateRange"/>.
        /// </summary>
        /// <param name="range"></param>
        public void SetDateRangeFromCLDateRange(CLDateRange range)
        {
            // The start is raised to MinDate if it is earlier. The end is capped at MaxDate, but
            // if the whole range lies before MinDate, both ends collapse onto MinDate. EndDate is
            // set last, so FiscalYear follows the end date.
            this.StartDate = SimplyBaseDate.MaxOf(range.StartDate, this.MinDate);
            if (SimplyBaseDate.IsGreaterThan(this.MinDate, range.EndDate))
            {
                this.EndDate = this.MinDate;
            }
            else
            {
                this.EndDate = SimplyBaseDate.MinOf(range.EndDate, this.MaxDate);
            }
        }

        protected override void ReportDate_TemplateLoaded(object sender, EventArgs e)
        {
            // Keep the selection if possible.
            int oldStart = this.StartPeriod;
            int oldEnd = this.EndPeriod;

            // Rebuilds the budget lists from current company data so that the saved period IDs can
            // be checked against them.
            Initialize();

            // For a budget range, saved period IDs missing from the rebuilt lists fall back to the
            // default budget period selection.
            if (IsBudget && EndPeriodsList.Count > 0
                && (StartPeriodsList.FindById(oldStart) == null || EndPeriodsList.FindById(oldEnd) == null))
            {
                SetDefaultBudgetPeriodSelection();
            }
            else
            {
                // Actual ranges keep their saved periods. So do budget selections still present in
                // the rebuilt lists, and budget ranges whose end list came back empty.
                StartPeriod = oldStart;
                EndPeriod = oldEnd;
            }

            // Base handling runs only after the periods are settled.
            base.ReportDate_TemplateLoaded(sender, e);
        }

        protected virtual ReportHistoryUtil CreateReportHistoryUtil(int fiscalYear)
        {
            // Every instance built here has UseFiscalStartAsMinDate set; ValidateDates reads its
            // fiscal start, fiscal end and earliest transaction date.
            ReportHistoryUtil hist = ReportHistoryUtil.CreateInstance(fiscalYear);
            hist.UseFiscalStartAsMinDate = true;

            return hist;
        }

        /// <summary>
        /// Called by <see cref="UiValidator"/> during validation process.
        /// </summary>
        /// <returns>True if the dates passed the validation. False otherwise.</returns>
        protected override bool ValidateDates()
        {
            // don't do any validation for balance sheet, because the UI allows customized dates.
            FinancialStateReportOptionsModel defaultOptions = this.OptionsModel as FinancialStateReportOptionsModel;
            // A non-comparative range, or options of another type, skips every check below and
            // returns true.
            if (defaultOptions != null && defaultOptions.Comparative)
            {
                if (this.IsBudget)
                {
                    // Start/End Dates for Budgets is the MonthYear
                    if (!(this.StartDateUI.IsValidDateInRange()
                       && this.EndDateUI.IsValidDateInRange()))
                    {
                        // Dates outside the allowed range are replaced rather than rejected, and
                        // validation goes on to the period check.
                        InitActualDates(); // Default back to the actual, valid perod
                    }

                    // For example, a start period of 6 with an end period of 4 raises
                    // BUDGETSTARTBAD and fails; equal periods pass.
                    if (this.EndPeriod < this.StartPeriod)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(
                            new SimplyMessage(
                                SimplyMessageId.ErrorGenericParaMsg,
                                "Error",
                                "BUDGETSTARTBAD"));

                        return false;
                    }
                }
                else
                {
                    if (!base.ValidateDates())
                    {
                        return false;
                    }

                    // The history for this range's fiscal year supplies the bounds that both
                    // checks below use.
                    var _hist = this.CreateReportHistoryUtil(this.FiscalYear);
                    // A start after the fiscal start but before the earliest transaction date
                    // fails with BADINCDATE; a start exactly on the fiscal start is accepted.
                    if (SimplyBaseDate.IsGreaterThan(this.StartDate, _hist.FiscalStartDate)
                     && SimplyBaseDate.IsLesserThan(this.StartDate, _hist.EarliestTransDate))
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(
                            new SimplyMessage(
                                SimplyMessageId.ErrorFormattedMsg1Param, "Income", "BADINCDATE"));

                        return false;
                    }

                    // Both dates must lie inside the one fiscal year from the history util, with
                    // its boundaries included, or NOTINSAMEYR is raised.
                    if (SimplyBaseDate.IsLesserThan(this.StartDate, _hist.FiscalStartDate)
                        || SimplyBaseDate.IsGreaterThan(this.StartDate, _hist.FiscalEndDate)
                        || SimplyBaseDate.IsLesserThan(this.EndDate, _hist.FiscalStartDate)
                        || SimplyBaseDate.IsGreaterThan(this.EndDate, _hist.FiscalEndDate))
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(
                            new SimplyMessage(
                                SimplyMessageId.ErrorFormattedMsg1Param, "Income", "NOTINSAMEYR"));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Initialize the period types.
        /// </summary>
        private void InitPeriodTypes()
        {
            // Actual is always offered. BudgetTY needs HasBudget, and BudgetLY needs both
            // HasBudget and last-year fiscal data, so BudgetLY never appears without BudgetTY.
            bool haveLYFiscal = CompOther.Instance.HaveLYFiscal;
            string _s = SimplyLanguage.Instance.GetString("Income", "INCPEROPT1");
            PeriodTypeList.AddOneDataLine(_s, (int)ISPeriodTypeEnum.Actual);
            // The option 'This year budget' requires budgets, the option 'Last Year Budget' requires last year fiscal
            if (HasBudget)
            {
                _s = SimplyLanguage.Instance.GetString("Income", "INCPEROPT2");
                PeriodTypeList.AddOneDataLine(_s, (int)ISPeriodTypeEnum.BudgetTY);
                if (haveLYFiscal)
                {
                    _s = SimplyLanguage.Instance.GetString("Income", "INCPEROPT3");
                    PeriodTypeList.AddOneDataLine(_s, (int)ISPeriodTypeEnum.BudgetLY);
                }
            }
        }

        private void InitBudgetPeriods(bool isThisYear)
        {
            // FiscalYear receives the CurrentYear or LastYear constant rather than a year derived
            // from a date.
            FiscalYear = (isThisYear ? CurrentYear : LastYear);
            DateTime? fiscStart = (isThisYear ? Company.Instance.FiscalStart : Company.Instance.FiscalStartLY);
            DateTime? accessEnd;
            // In shared mode, the periods run to the fiscal year end; otherwise they run only up
            // to that year's latest transaction or session date.
            if (SimplySystem.Instance.SharedMode)
            {
                accessEnd = (isThisYear ? Company.Instance.FiscalEnd : Company.Instance.FiscalEndLY);
            }
            else
            {
                accessEnd = (isThisYear ? CompShared.Instance.GetLatestOfTransOrSession() : CompShared.Instance.GetLatestOfTransOrSessionLY());
            }
 
            // All three dates are converted with the same fiscal start and the same budget period
            // setting, so the resulting period numbers are comparable.
            short toPeriod = BudgetDateUtil.DateToBudgetPeriod(accessEnd, fiscStart, CompOther.Instance.AcctBudgetPeriod);

            DateTime? convDate = (isThisYear ? Company.Instance.ConversionDate : Company.Instance.CDateLY);
            short fromPeriod = BudgetDateUtil.DateToBudgetPeriod(convDate, fiscStart, CompOther.Instance.AcctBudgetPeriod);
            // fiscDate is the same date as fiscStart, so fiscPeriod is the period in which the
            // fiscal year begins.
            DateTime? fiscDate = (isThisYear ? Company.Instance.FiscalStart : Company.Instance.FiscalStartLY);
            short fiscPeriod = BudgetDateUtil.DateToBudgetPeriod(fiscDate, fiscStart, CompOther.Instance.AcctBudgetPeriod);

            ListItemBase item;
            string _s = string.Empty;

            StartPeriodsList.ListCollection.Clear();
            EndPeriodsList.ListCollection.Clear();
            // If fiscal and conversion dates are different, generate
            // an entry for the fiscal ted
            if (fiscPeriod != fromPeriod )
            {
                _s = CompOther.Instance.GetAccountBudgetPeriodName(fiscPeriod, true, isThisYear);
                item = new ListItemBase(_s, fiscPeriod);
                StartPeriodsList.ListCollection.Add(item);
            }
            // Each item object goes into both lists. If fromPeriod exceeds toPeriod, the loop adds
            // nothing and the end list stays empty.
            for (short period = fromPeriod; period <= toPeriod; period++)
            {
                _s = CompOther.Instance.GetAccountBudgetPeriodName(period, true, isThisYear);
                item = new ListItemBase(_s, period);
                StartPeriodsList.ListCollection.Add(item);
                EndPeriodsList.ListCollection.Add(item);
            }
        }

        private void SetDefaultBudgetPeriodSelection()
        {
            // Selects the widest span, from the first start entry to the last end entry; in the
            // example above, that is 1 to 6.
            this.StartPeriod = ((ListItemBase)StartPeriodsList.ListCollection[0]).ID;
            this.EndPeriod = ((ListItemBase)EndPeriodsList.ListCollection[EndPeriodsList.Count - 1]).ID;
        }
    }
}
