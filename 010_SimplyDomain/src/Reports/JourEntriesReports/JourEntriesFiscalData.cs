/*
 * Keeps the date-or-journal-number range for a journal entries report. It extends FiscalDateRange,
 * stores its choices in OptionData, and reads and writes settings on the owning
 * JourEntriesReportOptions. The constructor, a company change and a change to the after-year-end
 * filter each run InitDateListsForFiscalYear. That call loads the lowest and highest journal
 * numbers for the year into MinJNum and MaxJNum and refills the start and finish lists from them.
 * InitDefaultStartFinishJNum then places StartNum and FinishNum inside that range, and
 * ValidateDates checks the chosen range against it. A FiscalYear of 1000 turns the after-year-end
 * filter off entirely.
 */
using System;
using System.Text;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public class JourEntriesFiscalData : FiscalDateRange, IStartEndNumOptions, ICloneable
    {
        #region private members
        /// <summary>
        /// Lowest and highest journal numbers found for the selected year, set by
        /// SetMaxMinJourEntNumber; both start at 1 and fall back to 1 when no usable range is
        /// found.
        /// </summary>
        private int m_minJNum = 1;
        private int m_maxJNum = 1;

        private bool m_noAftYrEndEntry;
        /// <summary>
        /// Holds the ShowCorrections value that was in effect before the after-year-end filter
        /// forced it on, so that switching the filter off can put it back.
        /// </summary>
        private bool m_oldShowCorrections = false;

        //fields
        private ListItemCollection m_startNumberList = new ListItemCollection();
        private ListItemCollection m_finishNumberList = new ListItemCollection();

        /// <summary>
        /// Checkbox option IDs inside OptionData: one for whether FinishNum follows MaxJNum, one
        /// for whether only after-year-end entries are shown.
        /// </summary>
        private const int USEAUTOMAXJNUM_OPTIONID = 120;
        private const int SPECIFYAFTERYEAREND_OPTIONID = 133;

        private bool m_unpaid = false;

        #endregion

        #region constructors
        /// <summary>
        /// Unpaid is copied from the options before InitDateListsForFiscalYear runs, because that
        /// call uses m_unpaid to choose cash history dates.
        /// </summary>
        public JourEntriesFiscalData(ReportOptionsModel option)
            : base(option)
        {
            if ((option as JourEntriesReportOptionsBase).Unpaid)
                m_unpaid = true;
            InitDateListsForFiscalYear();
        }
        #endregion

        #region Properties
        /// <summary>
        /// RadioBtn2 holds 1 for a date range and 2 for a journal number range. Switching mode
        /// re-seeds the dates, which also resets StartNum and FinishNum, and rebuilds the date
        /// picker text.
        /// </summary>
        public bool ByJourDate
        {
            get { return OptionData.RadioBtn2 == 1; }
            set 
            {
                if (ByJourDate != value)
                {
                    // The change sits between PrePropertySet and a finally-guarded
                    // PostPropertySet, as in each notifying setter in this class, so the post
                    // notification fires even if reinitialising throws.
                    PrePropertySet("ByJourDate", ByJourDate, value);
                    try
                    {
                        OptionData.RadioBtn2 = (short)(value ? 1 : 2);
                        InitDatesForFiscalYear();
                        ResetDatePickerString();
                    }
                    finally
                    {
                        PostPropertySet("ByJourDate", value);
                    }
                }
            }
        }

        public int StartNum
        {
            get { return (int)OptionData.MiscOpt1; }
            set 
            {
                if (StartNum != value)
                {
                    // A value of -1 is written straight to MiscOpt1 without the
                    // Pre/PostPropertySet notifications.
                    if (-1 == value)
                    {
                        OptionData.MiscOpt1 = value;
                        return;
                    }
                    PrePropertySet("StartNum", StartNum, value);
                    try
                    {
                        OptionData.MiscOpt1 = value;
                    }
                    finally
                    {
                        PostPropertySet("StartNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Stored as a checkbox option and set without change notification; FinishNum reads it to
        /// decide whether to follow MaxJNum.
        /// </summary>
        public bool UseAutoMaxJNum
        {
            get { return OptionData.GetCheckBoxOption(USEAUTOMAXJNUM_OPTIONID); }
            set { OptionData.SetCheckBoxOption(USEAUTOMAXJNUM_OPTIONID, value); }
        }

        public bool ShowOnlyAftYrEndEntry
        {
            get 
            {
                // For this year the filter always reads as off, whatever the stored checkbox says.
                if (FiscalYear == 1000)//current year
                    return false;
                return OptionData.GetCheckBoxOption(SPECIFYAFTERYEAREND_OPTIONID); 
            }
            set 
            {
                if (ShowOnlyAftYrEndEntry != value)
                {
                    PrePropertySet("ShowOnlyAftYrEndEntry", ShowOnlyAftYrEndEntry, value);
                    try
                    {
                        OptionData.SetCheckBoxOption(SPECIFYAFTERYEAREND_OPTIONID, value);
                        // When the correction checkbox is shown, turning the filter on saves
                        // ShowCorrections and forces it true, and turning it off writes the saved
                        // value back. For example, if ShowCorrections was false, switching on and
                        // then off leaves it false again.
                        if ((OptionsModel as JourEntriesReportOptions).DispCorrectChkBox)
                        {
                            if (value)
                            {
                                m_oldShowCorrections = (OptionsModel as JourEntriesReportOptions).ShowCorrections;
                                (OptionsModel as JourEntriesReportOptions).ShowCorrections = true;
                            }
                            else
                            {
                                (OptionsModel as JourEntriesReportOptions).ShowCorrections = m_oldShowCorrections;
                            }
                        }
                        // The filter changes which journal number range is loaded, so the lists
                        // and the default dates and numbers are rebuilt.
                        InitDataForAfterYearEndChanged();
                    }
                    finally
                    {
                        PostPropertySet("ShowOnlyAftYrEndEntry", value);
                    }
                }
            }
        }

        /// <summary>
        /// Corrections stay enabled when there are no after-year-end entries; otherwise they are
        /// enabled only while the report is not limited to after-year-end entries.
        /// </summary>
        public bool EnableCorrections
        {
            get 
            {
                if (this.NoAftYrEndEntry)
                    return true;
                return !ShowOnlyAftYrEndEntry;
            }
        }

        public int FinishNum
        {
            get 
            {
                // With the auto flag on, the stored MiscOpt2 is ignored and FinishNum tracks
                // MaxJNum, so it follows the maximum after every reload.
                if (UseAutoMaxJNum)
                    return MaxJNum;

                return (int)OptionData.MiscOpt2; 
            }
            set 
            {
                if (FinishNum != value)
                {
                    if (-1 == value)
                    {
                        OptionData.MiscOpt2 = value;
                        return;
                    }
                    PrePropertySet("FinishNum", FinishNum, value);
                    try
                    {
                        OptionData.MiscOpt2 = value;
                        // Choosing exactly the current maximum turns auto-tracking on, and any
                        // other value turns it off. With MaxJNum 57, setting 57 sets the flag and
                        // setting 40 clears it.
                        UseAutoMaxJNum = (value == MaxJNum);
                    }
                    finally
                    {
                        PostPropertySet("FinishNum", value);
                    }
                }
            }
        }

        /// <summary>
        /// For fiscal year 1000 this always reports that there are no after-year-end entries; for
        /// other years it returns the flag that SetMaxMinJourEntNumber stores.
        /// </summary>
        public bool NoAftYrEndEntry
        {
            get
            {
                if (this.FiscalYear == 1000)//current year
                    return true;
                return m_noAftYrEndEntry;
            }
            set 
            {
                if (this.NoAftYrEndEntry != value)
                {
                    PrePropertySet("NoAftYrEndEntry", NoAftYrEndEntry, value);
                    try
                    {
                        m_noAftYrEndEntry = value;
                        // When after-year-end entries become available while the filter is already
                        // on, ShowCorrections is forced on, as the filter setter does.
                        if (!m_noAftYrEndEntry && ShowOnlyAftYrEndEntry)
                        {
                            (OptionsModel as JourEntriesReportOptions).ShowCorrections = true;
                            ShowOnlyAftYrEndEntry = true;
                        }
                    }
                    finally
                    {
                        PostPropertySet("NoAftYrEndEntry", value);
                    }
                }
            }
        }

        /// <summary>
        /// The fiscal year lives on the owning JourEntriesReportOptions, which encodes it in
        /// ComboBox2.
        /// </summary>
        protected override int FiscalYearInReportData
        {
            get { return (OptionsModel as JourEntriesReportOptions).FiscalYear; }
            set { (OptionsModel as JourEntriesReportOptions).FiscalYear = value; }
        }

        protected int MinJNum
        {
            get 
            {
                // An inverted range falls back to 1; for example, m_minJNum 50 with m_maxJNum 10
                // reads as 1.
                if (m_maxJNum < m_minJNum)
                    return 1;
                return m_minJNum; 
            }
            set { m_minJNum = value; }
        }

        protected int MaxJNum
        {
            get { return m_maxJNum; }
            set { m_maxJNum = value; }
        }

        #endregion

        #region Class Overrides
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // The default template reports by journal date; the setter reinitialises only if the
            // mode actually changes.
            ByJourDate = true;
        }


        #endregion

        #region Implementation

        private void InitDefaultStartFinishJNum()
        {
            // Picks a candidate first number: FirstJNum for year 1000, FirstJNumLY for other years
            // when the filter is off, and MinJNum when only after-year-end entries are shown.
            // StartNum then takes the smaller of the candidate and MinJNum: a candidate of 5 with
            // MinJNum 12 gives 5, and a candidate of 20 gives 12.
            int i = 0;
            if (FiscalYear == 1000)
            {
                i = CompShared.Instance.FirstJNum;
            }
            else if (!ShowOnlyAftYrEndEntry)
            {
                i = CompShared.Instance.FirstJNumLY;
            }
            else
            {
                i = MinJNum;
            }

            if (i < MinJNum)
            {
                StartNum = i;
            }
            else
            {
                StartNum = MinJNum;
            }

            // A start of 0 is raised to 1.
            if (StartNum == 0)//compitable with v5.2 data
            {
                StartNum = 1;
            }
            // Writing 0 first makes the next assignment a real change. If auto-tracking was on,
            // FinishNum already equals MaxJNum, so assigning MaxJNum alone would be skipped.
            // Traced with MaxJNum 57: assigning 0 stores MiscOpt2 as 0 and clears the flag, then
            // assigning 57 stores 57 and sets the flag again.
            FinishNum = 0;
            FinishNum = MaxJNum;
        }

        /// <summary>
        /// The lists are rebuilt before the dates are re-seeded, because the default numbers are
        /// taken from the freshly loaded MinJNum and MaxJNum.
        /// </summary>
        public void InitDataForAfterYearEndChanged()
        {
            InitDateListsForFiscalYear();
            InitDatesForFiscalYear();
        }

        /// <summary>
        /// FillJENumberList fills both lists, and each gets two entries: MinJNum and MaxJNum.
        /// </summary>
        public ListItemCollection StartNumList()
        {
            return m_startNumberList;
        }

        public ListItemCollection EndNumList()
        {
            return m_finishNumberList;
        }


        protected void FillJENumberList(ListItemCollection list)
        {
            // StartNum and FinishNum are read before the list is cleared and written back
            // afterwards, so refilling the list leaves the chosen range as it was.
            int startNum = StartNum;
            int finishNum = FinishNum;

            if (list.ListCollection != null)
                list.ListCollection.Clear();
            list.AddOneDataLine(MinJNum.ToString(), MinJNum);
            list.AddOneDataLine(MaxJNum.ToString(), MaxJNum);

            StartNum = startNum;
            FinishNum = finishNum;
        }


        protected override bool ValidateDates()
        {
            // In journal number mode the start must lie in MinJNum..MaxJNum, checked with the
            // after-year-end variant when that filter is on, and the finish must lie in
            // StartNum..MaxJNum. The first failed check returns false. Date mode uses the base
            // date check instead.
            if (!ByJourDate)//By Jour #
            {
                if (ShowOnlyAftYrEndEntry)
                {
                    if (!SmpMisc.CheckBoundsAftYrEnd(StartNum, MinJNum, MaxJNum, 0))
                    {
                        return false;
                    }

                }
                else if (!SmpMisc.CheckBounds(StartNum, MinJNum, MaxJNum, 0, "MISCSTART", "Misc"))
                {
                    return false;
                }

                if (!SmpMisc.CheckBounds(FinishNum, StartNum, MaxJNum, 0, "MISCFINISH", "Misc"))
                {
                    return false;
                }
            }
            else
                return base.ValidateDates();
            return true;
        }

        protected virtual void SetMaxMinJourEntNumber()
        {
            // Works out MinJNum and MaxJNum for FiscalYear; without report history, or without
            // data for that year, both become 1.
            MaxMinJEntNumRptDataList list = new MaxMinJEntNumRptDataList();
            ReportHistoryUtil history = ReportHistoryUtil.CreateInstance(FiscalYear);
            if (history == null || !history.ThisYearHasData)
            {
                MinJNum = 1;
                MaxJNum = 1;
                return;
            }

            if (FiscalYear != 1000)
            {
                // Loads the after-year-end range first. NoAftYrEndEntry becomes true when that
                // range's maximum is 0 or when ShowAfterYearEndInReports returns false.
                list.LoadAfterYearEnd(FiscalYear);
                //only show after year end entry when the last results is not zero
                this.NoAftYrEndEntry = list[0].MaxJNum == 0 ? true : !VersionFactoryDomain.Instance.ShowAfterYearEndInReports();
            }

            // The regular range is loaded unless the report is limited to after-year-end entries
            // that exist; in that case list[0] keeps the after-year-end range. Year 1000 always
            // loads here, because NoAftYrEndEntry is true for it.
            if (this.NoAftYrEndEntry || !this.ShowOnlyAftYrEndEntry)
            {
                list.Load(FiscalYear);
            }

            int intMinJNum = list[0].MinJNum;
            int intMaxJNum = list[0].MaxJNum;

            // Years 1000 and 1001 take their minimum from company settings rather than from the
            // loaded data.
            if (FiscalYear == 1000)
            {
                intMinJNum = CompShared.Instance.FirstJNum;
            }
            else if (FiscalYear == 1001)
            {
                intMinJNum = CompShared.Instance.FirstJNumLY;
            }
            // A zero on either side means there is no usable range, so both fall back to 1; for
            // example, min 0 with max 57 gives 1..1.
            if (intMinJNum != 0 && intMaxJNum != 0)
            {
                MinJNum = intMinJNum;
                MaxJNum = intMaxJNum;
            }
            else
            {
                MinJNum = 1;
                MaxJNum = 1;
            }
        }

        protected override void InitDateListsForFiscalYear()
        {
            base.InitDateListsForFiscalYear();
            //get minDate for unpaid history:

            if (m_unpaid)
            {
                ReportHistoryUtil history = this.CreateReportHistoryUtil(FiscalYear);

                history.FillReportDatesCash(this.StartDatesList);
                history.FillReportDatesCash(this.EndDatesList);

                this.MinDate = history.GetMinDate(true);
            }
            // The range must be loaded before the two number lists are filled, because they are
            // built from MinJNum and MaxJNum.
            SetMaxMinJourEntNumber();
            FillJENumberList(m_startNumberList);
            FillJENumberList(m_finishNumberList);
        }
        public void InitDataListsForCompChange()
        {

            // After a company change the lists are rebuilt, then the start and finish numbers are
            // reset to their defaults.
            InitDateListsForFiscalYear();
            InitDefaultStartFinishJNum();
        }

        /// <summary>
        /// Each date re-seed also resets the journal number range to its defaults.
        /// </summary>
        protected override void InitDatesForFiscalYear()
        {
            base.InitDatesForFiscalYear();
            InitDefaultStartFinishJNum();
        }

        protected override string BuildReportTitleWithDates()
        {
            // In number mode the title shows the journal number range, joined by a localised
            // connecting string, instead of dates.
            if (this.ByJourDate)
                return base.BuildReportTitleWithDates();
            else 
                return GetReportTitle() + " " + ReportJourEntryUtil.GetJourNumDisplayString(StartNum) 
                    + " " + SimplyLanguage.Instance.GetString("Misc", "MISCTO") + " " + ReportJourEntryUtil.GetJourNumDisplayString(FinishNum);
        }
        #endregion

        #region Restore Method
        /// <summary>
        /// if history is not, set init start ,end date
        /// </summary>
        protected override void CheckDatesOnTemplateLoaded()
        {
            //should lt mindate
            if (
                    SimplyBaseDate.IsLesserThan(this.StartDate, this.MinDate) || 
                    SimplyBaseDate.IsGreaterThan(this.EndDate, this.MaxDate)
                )
            {
                    // Calls the base version directly, so InitDefaultStartFinishJNum is not run
                    // here; the journal numbers get their own check below.
                    base.InitDatesForFiscalYear();
            }
            // Numbers from a saved template are reset when the start is below MinJNum, the finish
            // is above MaxJNum, or the start exceeds the finish.
            if (StartNum < MinJNum || FinishNum > MaxJNum || StartNum > FinishNum)
            {
                InitDefaultStartFinishJNum();
            }
        }
        #endregion
    }
}
