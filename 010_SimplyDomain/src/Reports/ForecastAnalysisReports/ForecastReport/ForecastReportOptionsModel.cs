/*
 * Holds the options of the forecast report and derives the dates the report works from. The
 * reported month range is limited to the fiscal year plus two more years, and StartDate and
 * EndDate repair a reversed range. The base-period choice is kept as an int in
 * ReportOptions.ComboBox1, and together with the as-of trend date it gives ForecastStartDate and
 * ForecastEndDate. FillDatesList expands either span into a list of month-start dates. The
 * department checkbox is gated on the company using departments. The summary and detail variants
 * get separate ReportInfo objects that share one column type.
 */
using System;
using System.Text;

using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportOptionsModel : OptionsModelSummaryDetail
    {
        /// <summary>
        /// Lets the user pick a month range between fiscal start and fiscal end plus two years; the
        /// bounds are set in InitMonthYearRange.
        /// </summary>
        private MonthYearRangeModel m_monthYearRange;
        /// <summary>
        /// The trend date from which the base period is counted back.
        /// </summary>
        private ReportAsAtDate m_asOfTrendDate;
        private DepartmentsCategory m_selectDepts;

        /// <summary>
        /// Created on the first read of ProjectedTrendModel and set back to null by
        /// InitAsDefaultTemplate, so the next read builds a fresh one.
        /// </summary>
        private ForecastProjectedTrendModel m_projTrendModel;

        #region constructors ------------------------------------------------------------
        /// <summary>
        /// Both date sub-models are built here; their getters rebuild them only if they are found
        /// null later.
        /// </summary>
        public ForecastReportOptionsModel()
        {
            InitMonthYearRange();
            InitAsOfTrendDate();
        }
        #endregion

        #region properties --------------------------------------------------------------

        public override string ReportOptionsTitle {
            get { return SimplyLanguage.Instance.GetString("NET_ForecastRpt", "FORECAST_CAPTION_RPTOPTION"); }
        }

        public String ReportTrendTitle {
            get {
                // Picks the summary or the detail title, then places it into the projected-trend
                // caption format.
                String rptTitle = IsSummary ? SimplyLanguage.Instance.GetString("Trial", "FORECAST_TTL") :
                        SimplyLanguage.Instance.GetString("Trial", "FORECAST_DET_TTL");
                String reportTrendTitle = String.Format(SimplyLanguage.Instance.GetString("NET_ForecastRpt", "FORECAST_CAPTION_PROJTREND"), rptTitle);
                return reportTrendTitle;
            }
        }

        public ForecastProjectedTrendModel ProjectedTrendModel {
            get {
                if (m_projTrendModel == null) {
                    m_projTrendModel = new ForecastProjectedTrendModel(this);
                }
                return m_projTrendModel;
            }
        }

        public MonthYearRangeModel MonthYearRange {
            get {
                if (m_monthYearRange == null)
                    InitMonthYearRange();
                return m_monthYearRange;
            }
        }

        public DateTime? StartDate {
            get {
                // A reversed range is repaired instead of rejected. With a start of 1 Jun and an
                // end of 1 Mar, this returns the first day of March and EndDate returns the end of
                // June, so the span becomes March through June.
                if (SimplyBaseDate.IsLesserEqualTo(MonthYearRange.StartDate, MonthYearRange.EndDate))
                    return MonthYearRange.StartDate;
                return SimplyBaseDate.SetDay(MonthYearRange.EndDate, 1);
            }
        }

        public DateTime? EndDate {
            get {
                // Mirrors StartDate: when the end is before the start, the month end of the start
                // month is used instead.
                if (SimplyBaseDate.IsGreaterEqualTo(MonthYearRange.EndDate, MonthYearRange.StartDate))
                    return MonthYearRange.EndDate;
                return SimplyBaseDate.SetEndOfMonth(MonthYearRange.StartDate);
            }
        }
        public int BaseForecastOnValue {
            get {return this.ReportOptions.ComboBox1;}
            set {
                // Only an actual change raises the Pre/PostPropertySet pair. The finally block
                // makes PostPropertySet run even if the assignment throws.
                if (BaseForecastOnValue != value) {
                    this.PrePropertySet("BaseForecastOnValue", BaseForecastOnValue, value);
                    try
                    {
                        ReportOptions.ComboBox1 = value;
                    }
                    finally
                    {
                        this.PostPropertySet("BaseForecastOnValue", value);
                    }                    
                }
            }
        }

        /// <summary>
        /// Stored as ints in ReportOptions.ComboBox1 and cast back by BaseForecastOn. A stored int
        /// outside these members casts to an unnamed enum value, which ForecastStartDate and
        /// ForecastEndDate handle like CurrMonth.
        /// </summary>
        public enum ReportBaseForecastEnum
        {
            CurrMonth = 10,
            PrevMonth = 11,
            Prev2Month = 12,
            Prev3Month = 13,
            Prev6Month = 14,
            SameMonthPrevYr = 15
        }

        public ReportBaseForecastEnum BaseForecastOn {
            get { return (ReportBaseForecastEnum)BaseForecastOnValue; }
            set { BaseForecastOnValue = (int)value; }
        }

        public string BaseForecastOnName {
            get {
                string retString = string.Empty;
                // Any value outside the six members leaves the name as an empty string.
                switch (this.BaseForecastOnValue)
                {
                    case (int)ReportBaseForecastEnum.CurrMonth:
                        retString = SimplyLanguage.Instance.GetString("Trial", "FC_CURRENTMONTH_STR");
                        break;
                    case (int)ReportBaseForecastEnum.PrevMonth:
                        retString = SimplyLanguage.Instance.GetString("Trial", "FC_PREVMONTH_STR");
                        break;
                    case (int)ReportBaseForecastEnum.Prev2Month:
                        retString = SimplyLanguage.Instance.GetString("Trial", "FC_PREV2MONTH_STR");
                        break;
                    case (int)ReportBaseForecastEnum.Prev3Month:
                        retString = SimplyLanguage.Instance.GetString("Trial", "FC_PREV3MONTH_STR");
                        break;
                    case (int)ReportBaseForecastEnum.Prev6Month:
                        retString = SimplyLanguage.Instance.GetString("Trial", "FC_PREV6MONTH_STR");
                        break;
                    case (int)ReportBaseForecastEnum.SameMonthPrevYr:
                        retString = SimplyLanguage.Instance.GetString("Trial", "FC_SAMEMONTH_STR");
                        break;
                }
                return retString;
            }
        }

        public ReportAsAtDate AsOfTrendDate {
            get {
                if (m_asOfTrendDate == null)
                    InitAsOfTrendDate();
                return m_asOfTrendDate;
            }
        }

        public DateTime? ForecastStartDate {
            get {
                // The base period starts on the first day of the trend month and is moved back by
                // the chosen number of months. With Prev3Month and a trend date in mid-March, it
                // becomes the first of December. With SameMonthPrevYr, it becomes the first of
                // March one year earlier. CurrMonth keeps the trend month.
                DateTime? retDate = SimplyBaseDate.SetDay(AsOfTrendDate.AsAtDate, 1);

                switch (BaseForecastOn)
                {
                    case ReportBaseForecastEnum.PrevMonth:
                        retDate = SimplyBaseDate.ChangeMonths(false, retDate, 1);
                        break;
                    case ReportBaseForecastEnum.Prev2Month:
                        retDate = SimplyBaseDate.ChangeMonths(false, retDate, 2);
                        break;
                    case ReportBaseForecastEnum.Prev3Month:
                        retDate = SimplyBaseDate.ChangeMonths(false, retDate, 3);
                        break;
                    case ReportBaseForecastEnum.Prev6Month:
                        retDate = SimplyBaseDate.ChangeMonths(false, retDate, 6);
                        break;
                    case ReportBaseForecastEnum.SameMonthPrevYr:
                        retDate = SimplyBaseDate.ChangeMonths(false, retDate, 12);
                        break;
                    default:
                        break;
                }
                return retDate;
            }
        }

        /// <summary>
        /// End of the base period: the end of the trend month, one month earlier for every
        /// "previous" month choice, or the same month of the year before for SameMonthPrevYr.
        /// With Prev3Month and a trend date of 15 Mar this gives the end of Feb,
        /// so the base covers Dec to Feb, three whole months.
        /// </summary>
        public DateTime? ForecastEndDate {
            get {
                DateTime? retDate = SimplyBaseDate.SetEndOfMonth(AsOfTrendDate.AsAtDate);

                switch (BaseForecastOn)
                {
                    case ReportBaseForecastEnum.PrevMonth:
                    case ReportBaseForecastEnum.Prev2Month:
                    case ReportBaseForecastEnum.Prev3Month:
                    case ReportBaseForecastEnum.Prev6Month:
                        retDate = SimplyBaseDate.ChangeMonths(false, retDate, 1);
                        break;
                    case ReportBaseForecastEnum.SameMonthPrevYr:
                        // End of month is set again after going back twelve months. For example,
                        // the end of February in the year after a leap year goes back to 28
                        // February, and this step moves it to the 29th.
                        retDate = SimplyBaseDate.SetEndOfMonth(SimplyBaseDate.ChangeMonths(false, retDate, 12));
                        break;
                    default:
                        break;
                }
                return retDate;
            }
        }

        public Boolean CanShowDepartments {
            get { return CompOther.Instance.UseDepartments; }
        }

        public DepartmentsCategory SelectDepts {
            get {
                if (m_selectDepts == null)
                    m_selectDepts = new DepartmentsCategory(this);

                return m_selectDepts;
            }
        }

        public bool ShowDepartments {
            get {
                // Shown only when the company uses departments and checkbox option 1 is set. When
                // departments are off, this reads false whatever the checkbox holds.
                return CanShowDepartments && ReportOptions.GetCheckBoxOption(1);
            }
            set {
                // The comparison uses the gated getter. When departments are off, setting true
                // still stores the checkbox, but ShowDepartments stays false, so the default
                // department options are not applied.
                if (ShowDepartments != value) {
                    this.PrePropertySet("ShowDepartments", ShowDepartments, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(1, value);
                        // Department defaults are reset only when the option ends up shown.
                        // Columns are refreshed in both directions.
                        if (ShowDepartments)
                            SelectDepts.SetDefaultDeptOptions();
                        ShowHideColumns();
                    }
                    finally
                    {
                        this.PostPropertySet("ShowDepartments", value);
                    }                    
                }
            }
        }

        public BasicList<DateTime?> PeriodsToReport {
            get {
                // A new list is built on every read, so changes to the range show up in the next
                // read.
                BasicList<DateTime?> dates = new BasicList<DateTime?>();
                this.FillDatesList(dates, StartDate, EndDate);
                return dates;
            }
        }

        public BasicList<DateTime?> ForecastPeriodsToReport {
            get {
                BasicList<DateTime?> dates = new BasicList<DateTime?>();
                // Same month expansion as PeriodsToReport, but over the base period from
                // ForecastStartDate to ForecastEndDate.
                this.FillDatesList(dates, ForecastStartDate, ForecastEndDate);
                return dates;
            }
        }
        #endregion

        #region methods -----------------------------------------------------------------
        public override void InitAsDefaultTemplate() {
            // The order matters. Both sub-models are recreated before their dates are set, and the
            // projected trend model is cleared so it is rebuilt against the reset options. The
            // range is then widened to its full min–max span, and the trend date is set to the
            // session date even if InitAsOfTrendDate found one already.
            base.InitAsDefaultTemplate();
            InitMonthYearRange();
            this.BaseForecastOn = ReportBaseForecastEnum.SameMonthPrevYr;
            InitAsOfTrendDate();
            this.ShowDepartments = false;
            m_projTrendModel = null;
            SetMonthYearRangeDates();
            SetAsOfTrendDate();
        }

        public ListItemCollection CreateReportBaseOnCollection()
        {
            // Items are added in enum order with the same strings as BaseForecastOnName, and each
            // item carries the int that BaseForecastOnValue stores.
            ListItemCollection col = new ListItemCollection();
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "FC_CURRENTMONTH_STR"), (int)ReportBaseForecastEnum.CurrMonth);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "FC_PREVMONTH_STR"), (int)ReportBaseForecastEnum.PrevMonth);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "FC_PREV2MONTH_STR"), (int)ReportBaseForecastEnum.Prev2Month);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "FC_PREV3MONTH_STR"), (int)ReportBaseForecastEnum.Prev3Month);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "FC_PREV6MONTH_STR"), (int)ReportBaseForecastEnum.Prev6Month);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "FC_SAMEMONTH_STR"), (int)ReportBaseForecastEnum.SameMonthPrevYr);
            return col;
        }

        public Boolean IsBaseForecastOnPrevMonthLastYear(ReportBaseForecastEnum value)
        {
            // True only for SameMonthPrevYr.
            return ReportBaseForecastEnum.SameMonthPrevYr == value;
        }
        
        public DateTime? GetEndDateFromStartDate(DateTime? startDate, Boolean checkRange)
        {
            // Goes one month forward and one day back, so a start of 1 April gives 30 April. The
            // .Value throws InvalidOperationException if ChangeMonths returns null. With
            // checkRange set, the result is capped at EndDate.
            DateTime? retDate = SimplyBaseDate.ChangeMonths(true, startDate, 1).Value.AddDays(-1);
            if (checkRange && SimplyBaseDate.IsGreaterThan(retDate, this.EndDate))
                retDate = this.EndDate;
            return retDate;
        }

        public string GetAccountColumnHeaderName()
        {
            // The "as of" text is filled with the formatted trend date and prefixed with the
            // base-period name and a space. For an unknown base value it starts with just the
            // space.
            string headerText = SimplyLanguage.Instance.GetString("Misc", "MISC_ASOF");
            var df = new Sage.Simply.Domain.Entities.Support.DateFormatReport();
            string formatDt = df.FormatDate(this.AsOfTrendDate.AsAtDate);
            headerText = string.Format(headerText, formatDt);
            headerText = this.BaseForecastOnName + " " + headerText;
            return headerText;
        }
        #endregion

        #region override methods --------------------------------------------------------
        override protected int CreateReportTypeID() {
            return 379;
        }

        override protected ReportInfo CreateSummaryReportInfo() {
            // The summary report pairs ForecastSummaryReportBuilder with the shared
            // ForecastReportColumns type. Its number matches CreateReportTypeID.
            return new ForecastReportInfoGeneric<ForecastSummaryReportBuilder, ForecastReportColumns>
                (this, "Expfiles", "FORECAST_FILE", "Trial",
                "FORECAST_TTL", 379);
        }

        override protected ReportInfo CreateDetailReportInfo() {
            // The detail variant swaps in ForecastReportBuilder and its own file and title keys,
            // and keeps the same column type.
            return new ForecastReportInfoGeneric<ForecastReportBuilder, ForecastReportColumns>
                (this, "Expfiles", "FORECASTDET_FILE", "Trial",
                "FORECAST_DET_TTL", 438);
        }

        #endregion

        #region private methods ---------------------------------------------------------
        protected void FillDatesList(BasicList<DateTime?> dates, DateTime? startDate, DateTime? endDate)
        {
            // Clears the caller's list first, so the list holds only this span.
            dates.Clear();

            DateTime? eachMonth = null;
            DateTime? eachMonthEnd = null;

            eachMonth = startDate;
            eachMonthEnd = startDate;

            // A month's start date is added only if the whole month ends by endDate. From the
            // first of January to 31 March this gives three entries. If endDate were 15 March,
            // March would be dropped and only January and February would remain.
            while (SimplyBaseDate.IsLesserThan(eachMonth, endDate))
            {
                eachMonthEnd = GetEndDateFromStartDate(eachMonth, false);
                if (SimplyBaseDate.IsLesserEqualTo(eachMonthEnd, endDate))
                {
                    dates.Add(eachMonth);
                }
                eachMonth = SimplyBaseDate.ChangeMonths(true, eachMonth, 1);
            }

        }

        private void InitMonthYearRange() {
            // The range model is replaced, not reused, so its start and end dates are not carried
            // over. InitAsDefaultTemplate sets them afterwards through SetMonthYearRangeDates.
            m_monthYearRange = new ForecastMonthYearRangeModel(this);
            DateTime? maxDate = null;
            DateTime? minDate = null;
            GetMonthYearRangeMaxMinDates(ref maxDate, ref minDate);
            m_monthYearRange.MinDate = minDate;
            m_monthYearRange.MaxDate = maxDate;
        }

        private void GetMonthYearRangeMaxMinDates(ref DateTime? maxDate, ref DateTime? minDate) {
            minDate = Company.Instance.FiscalStart;
            maxDate = Company.Instance.FiscalEnd;
            // The upper bound is the fiscal year end plus two years. For a January–December fiscal
            // year, the range covers the current year and the two after it.
            maxDate = maxDate.Value.AddYears(2);
        }

        private void SetMonthYearRangeDates()
        {
            MonthYearRange.StartDate = MonthYearRange.MinDate;
            MonthYearRange.EndDate = MonthYearRange.MaxDate;
        }

        private void InitAsOfTrendDate() {
            // The trend date is limited to the current fiscal year, and its date list holds just
            // the fiscal start and end.
            m_asOfTrendDate = new ForecastReportAsAtDate(this);
            m_asOfTrendDate.MinDate = Company.Instance.FiscalStart;
            m_asOfTrendDate.MaxDate = Company.Instance.FiscalEnd;
            FillAsOfTrendDateList(m_asOfTrendDate.AsAtDatesList);
            // The session date is used only when the new model has no date of its own.
            if (m_asOfTrendDate.AsAtDate == null) {
                m_asOfTrendDate.AsAtDate = CompShared.Instance.SessionDate;
            }
        }

        private void FillAsOfTrendDateList(BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(Company.Instance.FiscalStart);
            dates.Add(Company.Instance.FiscalEnd);
        }

        private void SetAsOfTrendDate()
        {
            // Unlike InitAsOfTrendDate, this sets the session date whether or not a date is
            // already there.
            m_asOfTrendDate.AsAtDate = CompShared.Instance.SessionDate;
        }
        #endregion

    }

}
