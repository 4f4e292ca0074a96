/*
 * Keeps a report date range tied to either the current or the previous fiscal year, which is
 * stored as a radio-button flag in the option data. Setting FiscalYear writes that flag, rebuilds
 * the start and end date lists from a ReportHistoryUtil for that year, resets the dates to the
 * start of the year, and updates the common-language date range. When a template loads, the lists
 * are rebuilt first and saved dates outside MinDate and MaxDate are reset. The date lists must be
 * filled before dates are set, because MinDate and EndDate are read from StartDatesList.
 */
using System;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support {
    public class FiscalDateRange :
      ReportDateRange, IFiscYearOptions, ICloneable {

        private bool m_useFiscalStartAsMinDate;

        public FiscalDateRange(ReportOptionsModel option)
          : base(option) {
        }

        /// <summary>
        /// This property exists because VAT Summary Report and Income Tax Report
        /// system but doesn't pass FiscalStart time by the system.
        /// </summary>
        public bool UseFiscalStartAsMinDate {
            get { return m_useFiscalStartAsMinDate; }
            set { m_useFiscalStartAsMinDate = value; }
        }

        public bool IsCurrentYear {
            get { return FiscalYear == ThisFiscalYear; }
        }

        public bool IsLastYear {
            get { return FiscalYear == LastFiscalYear; }
        }

        public virtual int FiscalYear {
            get {
                return FiscalYearInReportData;
            }
            set {
                // An unchanged value skips the notifications and the rebuild of the date lists.
                if(FiscalYear != value) {
                    PrePropertySet("FiscalYear", FiscalYear, value);
                    try {
                        // The flag is written first because InitDateListsForFiscalYear reads
                        // FiscalYear back to build its ReportHistoryUtil.
                        FiscalYearInReportData = value;
                        InitDateListsForFiscalYear();
                        InitDatesForFiscalYear();
                        ClearDatePickerString();
                        if(base.OptionsModel.CommonLanguage != null) {
                            base.OptionsModel.CommonLanguage.CreateCommonLanguageList();
                            //set the reportdate enum here to resolve last fiscal year or this fiscal year to appropriate dates
                            if(value == 1000) {
                                // 1000 and 1001 equal the base ThisFiscalYear and LastFiscalYear
                                // values; any other value marks the range as custom.
                                base.OptionsModel.CommonLanguage.DateRangeID = (short)CommonLanguageDate.DateRange.THISFISCALYEAR;
                            } else if(value == 1001) {
                                base.OptionsModel.CommonLanguage.DateRangeID = (short)CommonLanguageDate.DateRange.LASTFISCALYEAR;
                            } else {
                                base.OptionsModel.CommonLanguage.DateRangeID = (short)CommonLanguageDate.DateRange.CUSTOM;
                            }
                        }
                    }
                    finally {
                        // This runs even when a rebuild step throws, so every PrePropertySet call
                        // is matched.
                        PostPropertySet("FiscalYear", value); //regardless
                    }
                }
            }
        }

        protected virtual int ThisFiscalYear {
            get { return 1000; }
        }

        protected virtual int LastFiscalYear {
            get { return 1001; }
        }

        protected virtual int FiscalYearInReportData {
            get {
                // Any flag value other than 1 (0, 2 and so on) reads as last year, so the getter
                // only ever returns one of the two years.
                if(base.OptionData.RadioBtn1 != 1)
                    return LastFiscalYear;
                return ThisFiscalYear;
            }
            set {
                // Anything other than ThisFiscalYear is stored as 0. Setting 1005, for example,
                // reads back as 1001.
                base.OptionData.RadioBtn1 = (short)(value == ThisFiscalYear ? 1 : 0);
            }
        }

        public override void InitAsDefaultTemplate() {
            base.InitAsDefaultTemplate();
            FiscalYearInReportData = ThisFiscalYear;
            InitDateListsForFiscalYear();
            InitDatesForFiscalYear();
        }

        protected virtual ReportHistoryUtil CreateReportHistoryUtil(int fiscalYear) {
            ReportHistoryUtil util = ReportHistoryUtil.CreateInstance(fiscalYear);
            util.UseFiscalStartAsMinDate = UseFiscalStartAsMinDate;
            return util;
        }

        protected virtual void InitDateListsForFiscalYear() {
            //refresh for fiscal dates in shared mode
            //for new fiscal year
            if (SimplySystem.Instance.SharedMode)
                Sage.Simply.Domain.Entities.CompShared.Instance.Load();

            // In shared mode, the shared company data is reloaded above first, so this utility
            // sees the new year's dates.
            ReportHistoryUtil util = CreateReportHistoryUtil(FiscalYear);
            SimplyAssert.IsTrue(util != null,
              "Internal error! InitDateListsForFiscalYear shouldn't be called " +
              "before FiscalYear property is initialized");

            util.FillReportDates(StartDatesList);
            util.FillReportDates(EndDatesList);

            // The list is assumed to be non-empty; its first entry is the earliest date that can
            // be picked.
            MinDate = StartDatesList[0];
            MaxDate = util.GetMaxDate();
        }

        protected virtual void InitDatesForFiscalYear() {
            StartDate = MinDate;
            // StartDatesList needs at least two entries here; the second one becomes the default
            // end date.
            EndDate = StartDatesList[1]; //one year;
            SetCLAsCUSTOM(); //affects data range lists. set dates must be called before this
        }

        protected override void ReportDate_TemplateLoaded(object sender, EventArgs e) {
            // The lists are rebuilt before the check, since the check compares the saved dates
            // with the refreshed MinDate and MaxDate.
            InitDateListsForFiscalYear();
            CheckDatesOnTemplateLoaded();
            base.ReportDate_TemplateLoaded(sender, e);
        }

        protected virtual void CheckDatesOnTemplateLoaded() {
            // Only the dates are reset here; the fiscal-year flag from the template is kept.
            if(SimplyBaseDate.IsLesserThan(StartDate, MinDate) ||
              SimplyBaseDate.IsGreaterThan(EndDate, MaxDate)) {
                //invalid dates, reset dates/fiscal year
                InitDatesForFiscalYear();
            }
        }
    }
}
