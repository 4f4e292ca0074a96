/*
 * Holds the options for the income statement report, whose dates live as fields of one shared
 * ReportOptions record. The constructor builds one single-period fiscal range, a common-language
 * wrapper for it and four comparative ranges, and each range reads and writes its own slots in
 * that record. The report type decides which ranges matter: Statement uses the fiscal range,
 * Comparative uses ranges 1 and 2, and Comparative4 also validates ranges 3 and 4. When the type
 * changes, OnReportTypeChanged syncs the dates of the range that becomes active. The title, the
 * customization flags and the notes check come from company-wide singletons, not from the options
 * record.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Income statement options model; the base class reaches the date objects through the
    /// FiscalYearOptions and CommonLanguage overrides, and those objects are created once in the
    /// constructor.
    /// </summary>
    public class IncomeStatementReportOptionsModel : FinancialStateReportOptionsModel
    {
        /// <summary>
        /// Hold the instance of CommonLangauge Date Ranges
        /// </summary>
        private CommonLanguageDate m_commonLanguage;
        /// <summary>
        /// After InitializeDates this always has exactly four entries, in the order of the four
        /// nested range classes; ComparativeDateRange1 to 4 index it directly, so a shorter array
        /// would throw IndexOutOfRangeException.
        /// </summary>
        private ReportDateRange[] m_comparativeDateRanges;
        /// <summary>
        /// Single-period range used by a plain statement; FiscalYearOptions returns it and the
        /// common-language date wraps it.
        /// </summary>
        private FiscalDateRange m_dateRange;

        /// <summary>
        /// It's a default Constructor
        /// </summary>
        public IncomeStatementReportOptionsModel()
            : base()
        {
            // Without this call the date fields and the comparative array stay null, and every
            // date accessor here would fail.
            InitializeDates();
        }

        public override string ReportOptionsTitle
        {
            get
            {
                // Cash-accounting companies get the cash title key, all others the income
                // statement key; both come from the language resource.
                if (!CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Income", "INCOMESTMT");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHISTITLE");
                }
            }
        }

        /// <summary>
        /// Reads true only for the four-period type; setting false falls back to Statement even
        /// when the type was Comparative, so clearing it does not keep a two-period selection.
        /// </summary>
        [DependsOnAttribute("ReportTypeValue")]
        public bool Comparative4
        {
            get { return ReportType == ReportTypeEnum.Comparative4; }
            set { this.ReportType = value ? ReportTypeEnum.Comparative4 : ReportTypeEnum.Statement; }
        }

        /// <summary>
        /// Typed view of ReportOnValue2; the enum is stored as its integer value.
        /// </summary>
        public ReportOnEnum ReportOn2
        {
            get { return (ReportOnEnum)this.ReportOnValue2; }
            set { this.ReportOnValue2 = (int)value; }
        }

        /// <summary>
        /// Second report-on choice, kept in ComboBox7; writing the current value is skipped, so no
        /// notifications fire, and PostPropertySet sits in finally so each PrePropertySet is paired
        /// even if the assignment throws.
        /// </summary>
        public int ReportOnValue2
        {
            get { return this.ReportOptions.ComboBox7; }
            set
            {
                if (this.ReportOnValue2 != value)
                {
                    PrePropertySet("ReportOnValue2", this.ReportOnValue2, value);
                    try
                    {
                        this.ReportOptions.ComboBox7 = value;
                    }
                    finally
                    {
                        PostPropertySet("ReportOnValue2", value);
                    }
                }
            }
        }
        #region Accessible Components

        public FiscalDateRange FiscalDateRange
        {
            get { return m_dateRange; }
        }

        /// <summary>
        /// Fiscal-year settings come from the single-period range, never from a comparative range.
        /// </summary>
        public override IFiscYearOptions FiscalYearOptions
        {
            get { return this.FiscalDateRange; }
        }

        public override CommonLanguageDate CommonLanguage
        {
            get { return this.m_commonLanguage; }
        }

        public ReportDateRange[] ComparativeDateRanges
        {
            get { return m_comparativeDateRanges; }
        }

        /// <summary>
        /// Indices 0 to 3 match the order in which InitializeDates fills the array.
        /// </summary>
        public ReportDateRange ComparativeDateRange1
        {
            get { return this.ComparativeDateRanges[0]; }
        }


        public ReportDateRange ComparativeDateRange2
        {
            get { return this.ComparativeDateRanges[1]; }
        }


        public ReportDateRange ComparativeDateRange3
        {
            get { return this.ComparativeDateRanges[2]; }
        }


        public ReportDateRange ComparativeDateRange4
        {
            get { return this.ComparativeDateRanges[3]; }
        }

        /// <summary>
        /// Offered only when the accountant edition flag is set; HasCollapseGroupsCustomization
        /// below uses the same flag.
        /// </summary>
        public override bool HasFooterCustomization
        {
            get
            {
                return AccountantEdFactoryDomain.Instance.AccountantEdition;
            }
        }

        public override bool HasCollapseGroupsCustomization
        {
            get
            {
                return AccountantEdFactoryDomain.Instance.AccountantEdition;
            }
        }
        #endregion

        /// <summary>
        /// Base setup runs first so these values win: a two-period comparative shown as
        /// percentages, without departments. Range 1 runs from fiscal start to the session date;
        /// range 2 covers last fiscal year when the company has one, otherwise the whole current
        /// fiscal year.
        /// </summary>
        public override void InitForVerticalReport(string name)
        {
            base.InitForVerticalReport(name);
            this.ReportType = ReportTypeEnum.Comparative;
            this.ReportOn = ReportOnEnum.ShowPercent;
            this.ShowDepartments = false;
            this.ComparativeDateRange1.StartDate = Company.Instance.FiscalStart;
            this.ComparativeDateRange1.EndDate = CompShared.Instance.SessionDate;
            if (CompOther.Instance.HaveLYFiscal)
            {
                this.ComparativeDateRange2.StartDate = Sage.Simply.Domain.Entities.Company.Instance.FiscalStartLY;
                this.ComparativeDateRange2.EndDate = Sage.Simply.Domain.Entities.Company.Instance.FiscalEndLY;
            }
            else
            {
                this.ComparativeDateRange2.StartDate = Company.Instance.FiscalStart;
                this.ComparativeDateRange2.EndDate = Company.Instance.FiscalEnd;
            }
        }

        /// <summary>
        /// After the base defaults each comparative range resets itself; the foreach cast holds
        /// because all four entries are IncomeBudgetComparativeDateRange subclasses. ReportOn2 is
        /// reset last.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            foreach (IncomeBudgetComparativeDateRange dateRange in this.ComparativeDateRanges)
            {
                dateRange.InitAsDefaultTemplate();
            }
            this.ReportOn2 = ReportOnEnum.ShowPercent;
        }

        /// <summary>
        /// Appends items with values 0, 1 and, only when HasComparative4 is true, 4. Both
        /// comparative items join one shared header string with a different suffix string.
        /// </summary>
        public override ListItemCollection CreateReportTypeCollection()
        {
            ListItemCollection collection = base.CreateReportTypeCollection();
            collection.AddOneDataLine(SimplyLanguage.Instance.GetString("Income", "INCREP1"), 0);
            string header = SimplyLanguage.Instance.GetString("Income", "INCREP3");
            string repTypeText = SimplyLanguage.Instance.GetString("Income", "INCREP3_2PER");
            collection.AddOneDataLine(header + repTypeText, 1);
            if (HasComparative4)
            {
                repTypeText = SimplyLanguage.Instance.GetString("Income", "INCREP3_4PER");
                collection.AddOneDataLine(header + repTypeText, 4);
            }

            return collection;
        }

        /// <summary>
        /// Report IDs 417 and 439 switch to the two- and four-period comparative; any other ID
        /// keeps the type the base template set.
        /// </summary>
        public override void InitAsReportCenterTemplate(int reportID)
        {
            base.InitAsReportCenterTemplate(reportID);
            if (reportID == 417)
            {
                this.Comparative = true;
            }
            else if (reportID == 439)
            {
                this.Comparative4 = true;
            }
        }


        #region Private Components and Methods

        /// <summary>
        /// Three choices, values 0 to 2, for the second report-on selector stored through
        /// ReportOnValue2.
        /// </summary>
        public virtual ListItemCollection CreateReportOnCollection2()
        {
            ListItemCollection collection = new ListItemCollection();
            collection.AddOneDataLine(SimplyLanguage.Instance.GetString("Income", "INCREPLY1"), 0);
            collection.AddOneDataLine(SimplyLanguage.Instance.GetString("Income", "INCREPLY2"), 1);
            collection.AddOneDataLine(SimplyLanguage.Instance.GetString("Income", "INCREPLY3"), 2);
            return collection;
        }


        /// <summary>
        /// Builds the single range and its common-language wrapper, then the four comparative
        /// ranges. All four get the same min and max bounds and filled start and end date lists.
        /// The array must be filled before the loop, because the loop walks ComparativeDateRanges.
        /// </summary>
        protected void InitializeDates()
        {
            m_dateRange = new IncomeStatementDateRange(this);
            m_commonLanguage = new IncomeStatementCommonLanguageDate(m_dateRange);

            ReportDateRange comparativeDate1 = new IncomeBudgetComparativeDateRange1(this);
            ReportDateRange comparativeDate2 = new IncomeBudgetComparativeDateRange2(this);
            ReportDateRange comparativeDate3 = new IncomeBudgetComparativeDateRange3(this);
            ReportDateRange comparativeDate4 = new IncomeBudgetComparativeDateRange4(this);

            // Remove the elegant effect during le period comparative report,
            // since the delegate is shared by four date ranges.
            this.BuildReportTitleDelegate = null;

            this.m_comparativeDateRanges = new ReportDateRange[4];
            this.m_comparativeDateRanges[0] = comparativeDate1;
            this.m_comparativeDateRanges[1] = comparativeDate2;
            this.m_comparativeDateRanges[2] = comparativeDate3;
            this.m_comparativeDateRanges[3] = comparativeDate4;

            // Both bounds start null and GetMaxMinDates fills them by ref, so they are computed
            // once and shared by all four ranges.
            DateTime? maxDate = null;
            DateTime? minDate = null;
            GetMaxMinDates(ref maxDate, ref minDate);

            foreach (ReportDateRange dateRange in this.ComparativeDateRanges)
            {
                dateRange.MinDate = minDate;
                dateRange.MaxDate = maxDate;
                // true fills the start-date choices, false the end-date choices.
                FillDateList(dateRange.StartDatesList, true);
                FillDateList(dateRange.EndDatesList, false);
            }
        }


        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new IncomeStatementReportInfo(this);
        }

        /// <summary>
        /// Fixed report type ID returned to the base model for this options class.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 241;
        }

        #region Reports Contents

        /// <summary>
        /// Walks the whole account list and returns true at the first revenue or expense account
        /// with DispNotes set; other account kinds are ignored, and an empty list gives false.
        /// </summary>
        protected override bool HasNotesToDisplay()
        {
            System.Collections.IEnumerator enu = AccountListRecMgr.Instance.ListCollection.GetEnumerator();

            while (enu.MoveNext())
            {
                AccountListRec list = (AccountListRec)enu.Current;
                if (AccountRanges.Instance.IsRevenueAcct(list.AcctNum) ||
                    AccountRanges.Instance.IsExpenseAcct(list.AcctNum))
                {
                    if (list.DispNotes)
                        return true;
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// orgType is the previous type as an int. Switching to Statement reapplies the stored
        /// common-language range to the fiscal range, unless GetRange finds none. Switching from
        /// Statement to a comparative type resets range 1 to this month and refreshes its picker
        /// text. A change between two comparative types changes no dates.
        /// </summary>
        protected override void OnReportTypeChanged(int orgType)
        {
            base.OnReportTypeChanged(orgType);

            if (this.ReportType == ReportTypeEnum.Statement)
            {
                CLDateRange dateRange = CommonLanguageDate.GetRange(
                    (CommonLanguageDate.DateRange)this.CommonLanguage.DateRangeID);
                if (dateRange != null)
                {
                    this.FiscalDateRange.CommonLanguageChanged(dateRange);
                }
            }
            else if (orgType == (int)ReportTypeEnum.Statement)
            {
                // The as-cast succeeds because entry 0 is always an
                // IncomeBudgetComparativeDateRange1.
                IncomeBudgetComparativeDateRange range = this.m_comparativeDateRanges[0] as IncomeBudgetComparativeDateRange;
                range.SetDateRangeFromCLDateRange(new ThisMonthRange());
                this.m_comparativeDateRanges[0].ResetDatePickerString();
            }
        }

        /// <summary>
        /// Format the report to look like four comparative report.
        /// </summary>
        protected virtual bool HasComparative4
        {
            // False here, so CreateReportTypeCollection leaves out the four-period item; a derived
            // model can override it to offer that item.
            get { return false; }
        }

        /// <summary>
        /// Lets the base model use fiscal start as the lower date bound; IncomeStatementDateRange
        /// sets the same flag on itself.
        /// </summary>
        protected override bool CanUseFiscalStartAsMinDate
        {
            get { return true; }
        }

        /// <summary>
        /// Keeps the chosen common-language range in ComboBx16 of the wrapped date base's option
        /// data, as the enum's integer value.
        /// </summary>
        protected class IncomeStatementCommonLanguageDate : CommonLanguageDate
        {
            public IncomeStatementCommonLanguageDate(ReportDateBase dateBase)
                : base(dateBase)
            {
            }

            protected override CommonLanguageDate.DateRange DateRangeInReport
            {
                get
                {
                    return (CommonLanguageDate.DateRange)base.DateBase.OptionData.ComboBx16;
                }
                set
                {
                    base.DateBase.OptionData.ComboBx16 = (int)value;
                }
            }

        }

        /// <summary>
        /// Single-period range; its fiscal year shares ComboBox5 with comparative range 1, so both
        /// read and write one stored year.
        /// </summary>
        protected class IncomeStatementDateRange : FiscalDateRange
        {
            public IncomeStatementDateRange(ReportOptionsModel option)
                : base(option)
            {
                this.UseFiscalStartAsMinDate = true;
            }

            protected override Int32 FiscalYearInReportData
            {
                get { return this.OptionData.ComboBox5; }
                set { this.OptionData.ComboBox5 = value; }
            }

            /// <summary>
            /// The extra checks run only in non-comparative mode; comparative models and models of
            /// another type pass. After base validation, a start date after the fiscal start but
            /// before the earliest transaction raises a stop alert and fails. Example: fiscal start
            /// in month 1, earliest transaction in month 3; a start in month 2 fails, a start in
            /// month 4 passes.
            /// </summary>
            protected override bool ValidateDates()
            {
                FinancialStateReportOptionsModel options = this.OptionsModel
                    as FinancialStateReportOptionsModel;

                if (options != null && options.NotComparative)
                {
                    if (!base.ValidateDates())
                    {
                        return false;
                    }

                    // Supplies the fiscal start and the earliest transaction date for the selected
                    // fiscal year.
                    ReportHistoryUtil util = CreateReportHistoryUtil(this.FiscalYear);

                    if (SimplyBaseDate.IsGreaterThan(this.StartDate, util.FiscalStartDate) &&
                        SimplyBaseDate.IsLesserThan(this.StartDate, util.EarliestTransDate))
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                            SimplyMessageId.GENERAL_ERROR, "Income", "BADINCDATE"));
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Range 1 uses Date1/Date2, RadioBtn1, ComboBox3/ComboBox4 and ComboBox5 for its fiscal
        /// year, the same year slot as the single range.
        /// </summary>
        protected class IncomeBudgetComparativeDateRange1 : IncomeBudgetComparativeDateRange
        {
            public IncomeBudgetComparativeDateRange1(ReportOptionsModel option)
                : base(option)
            {
            }

            protected override short PeriodTypeInReportData
            {
                get { return this.OptionData.RadioBtn1; }
                set { this.OptionData.RadioBtn1 = value; }
            }

            protected override DateTime? StartDateInReportData
            {
                get { return this.OptionData.Date1; }
                set { this.OptionData.Date1 = value; }
            }

            protected override DateTime? EndDateInReportData
            {
                get { return this.OptionData.Date2; }
                set { this.OptionData.Date2 = value; }
            }

            protected override Int32 StartPeriodInReportData
            {
                get { return this.OptionData.ComboBox3; }
                set { this.OptionData.ComboBox3 = value; }
            }

            protected override Int32 EndPeriodInReportData
            {
                get { return this.OptionData.ComboBox4; }
                set { this.OptionData.ComboBox4 = value; }
            }

            protected override Int32 FiscalYearInReportData
            {
                get { return this.OptionData.ComboBox5; }
                set { this.OptionData.ComboBox5 = value; }
            }

            /// <summary>
            /// Default dates come from ThisFiscCalYearRange; range 2 uses the same default.
            /// </summary>
            protected override void InitActualDates()
            {
                SetDateRangeFromCLDateRange(new ThisFiscCalYearRange());
            }

        }

        /// <summary>
        /// Range 2 uses Date3/Date4, RadioBtn2, ComboBox8/ComboBox9 and ComboBox6 for its fiscal
        /// year.
        /// </summary>
        protected class IncomeBudgetComparativeDateRange2 : IncomeBudgetComparativeDateRange
        {
            public IncomeBudgetComparativeDateRange2(ReportOptionsModel option)
                : base(option)
            {
            }

            protected override short PeriodTypeInReportData
            {
                get { return this.OptionData.RadioBtn2; }
                set { this.OptionData.RadioBtn2 = value; }
            }

            protected override DateTime? StartDateInReportData
            {
                get { return this.OptionData.Date3; }
                set { this.OptionData.Date3 = value; }
            }

            protected override DateTime? EndDateInReportData
            {
                get { return this.OptionData.Date4; }
                set { this.OptionData.Date4 = value; }
            }

            protected override Int32 StartPeriodInReportData
            {
                get { return this.OptionData.ComboBox8; }
                set { this.OptionData.ComboBox8 = value; }
            }

            protected override Int32 EndPeriodInReportData
            {
                get { return this.OptionData.ComboBox9; }
                set { this.OptionData.ComboBox9 = value; }
            }

            protected override Int32 FiscalYearInReportData
            {
                get { return this.OptionData.ComboBox6; }
                set { this.OptionData.ComboBox6 = value; }
            }

            protected override void InitActualDates()
            {
                SetDateRangeFromCLDateRange(new ThisFiscCalYearRange());
            }
        }

        /// <summary>
        /// Range 3 uses Date5/Date6, RadioBtn3, ComboBx10/ComboBx11 and ComboBx14 for its fiscal
        /// year, and defaults to this month.
        /// </summary>
        protected class IncomeBudgetComparativeDateRange3 : IncomeBudgetComparativeDateRange
        {
            public IncomeBudgetComparativeDateRange3(ReportOptionsModel option)
                : base(option)
            {
            }

            protected override short PeriodTypeInReportData
            {
                get { return this.OptionData.RadioBtn3; }
                set { this.OptionData.RadioBtn3 = value; }
            }

            protected override DateTime? StartDateInReportData
            {
                get { return this.OptionData.Date5; }
                set { this.OptionData.Date5 = value; }
            }

            protected override DateTime? EndDateInReportData
            {
                get { return this.OptionData.Date6; }
                set { this.OptionData.Date6 = value; }
            }

            protected override Int32 StartPeriodInReportData
            {
                get { return this.OptionData.ComboBx10; }
                set { this.OptionData.ComboBx10 = value; }
            }

            protected override Int32 EndPeriodInReportData
            {
                get { return this.OptionData.ComboBx11; }
                set { this.OptionData.ComboBx11 = value; }
            }

            protected override Int32 FiscalYearInReportData
            {
                get { return this.OptionData.ComboBx14; }
                set { this.OptionData.ComboBx14 = value; }
            }

            protected override void InitActualDates()
            {
                SetDateRangeFromCLDateRange(new ThisMonthRange());
            }

            /// <summary>
            /// Validated only in four-period mode; otherwise it always passes, whatever it holds,
            /// so it cannot block a statement or two-period report.
            /// </summary>
            protected override bool ValidateDates()
            {
                IncomeStatementReportOptionsModel options = this.OptionsModel
                    as IncomeStatementReportOptionsModel;
                if (options != null && options.Comparative4)
                {
                    return base.ValidateDates();
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Range 4 uses Date7/Date8, RadioBtn4, ComboBx12/ComboBx13 and ComboBx15 for its fiscal
        /// year, and defaults to last month.
        /// </summary>
        protected class IncomeBudgetComparativeDateRange4 : IncomeBudgetComparativeDateRange
        {
            public IncomeBudgetComparativeDateRange4(ReportOptionsModel option)
                : base(option)
            {
            }

            protected override short PeriodTypeInReportData
            {
                get { return this.OptionData.RadioBtn4; }
                set { this.OptionData.RadioBtn4 = value; }
            }

            protected override DateTime? StartDateInReportData
            {
                get { return this.OptionData.Date7; }
                set { this.OptionData.Date7 = value; }
            }

            protected override DateTime? EndDateInReportData
            {
                get { return this.OptionData.Date8; }
                set { this.OptionData.Date8 = value; }
            }

            protected override Int32 StartPeriodInReportData
            {
                get { return this.OptionData.ComboBx12; }
                set { this.OptionData.ComboBx12 = value; }
            }

            protected override Int32 EndPeriodInReportData
            {
                get { return this.OptionData.ComboBx13; }
                set { this.OptionData.ComboBx13 = value; }
            }

            protected override Int32 FiscalYearInReportData
            {
                get { return this.OptionData.ComboBx15; }
                set { this.OptionData.ComboBx15 = value; }
            }

            protected override void InitActualDates()
            {
                SetDateRangeFromCLDateRange(new LastMonthRange());
            }

            /// <summary>
            /// Same rule as range 3: base validation only when Comparative4 is set, otherwise true.
            /// </summary>
            protected override bool ValidateDates()
            {
                IncomeStatementReportOptionsModel options = this.OptionsModel
                    as IncomeStatementReportOptionsModel;
                if (options != null && options.Comparative4)
                {
                    return base.ValidateDates();
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion
    }
}
