/*
 * Holds the fiscal year and the start and end budget period chosen for a budget report. It keeps
 * none of these values itself: they live in the options model's ReportOptions fields, with a radio
 * button for the year and two combo boxes for the periods. The constructor subscribes to the
 * model's validation and template-loaded events. Validation rejects a start period later than the
 * end period. Loading a template or changing the year rebuilds the two period lists from the
 * company's budget period count. It then either restores the saved range or picks one that runs
 * from period 1 up to the period containing the session date.
 */
using System;
using System.ComponentModel;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.Budget
{
    public class BudgetPeriodRange : ValidatingComponentNonData, IFiscYearOptions, ICloneable
    {
        /// <summary>
        /// THIS_YEAR and LAST_YEAR are only compared against; what is stored is 1 or 0 in
        /// RadioBtn1.
        /// </summary>
        private const int THIS_YEAR = 1000;
        private const int LAST_YEAR = 1001;

        /// <summary>
        /// The options model is the owner of all stored values, and its events call back into this
        /// object.
        /// </summary>
        private ReportOptionsModel m_model;
        private ListItemCollection m_startPeriodsList;
        private ListItemCollection m_endPeriodsList;

        public BudgetPeriodRange(ReportOptionsModel option)
        {
            m_model = option;
            option.ValidatingEvent += new CancelEventHandler(ValidatePeriodRange);
            option.TemplateLoaded += new EventHandler(TemplateLoaded);
            m_startPeriodsList = new ListItemCollection();
            m_endPeriodsList = new ListItemCollection();
        }

        public int StartPeriod
        {
            get
            {
                // A saved period beyond the current number of budget periods falls back to 1. For
                // example, with 12 periods a stored 14 reads as 1.
                if (StartPeriodInReportData <= BudgetPeriod)
                {
                    return StartPeriodInReportData;
                }
                return 1;
            }
            set
            {
                if (StartPeriodInReportData != value)
                {
                    // Pre and post notifications only fire on a real change, and the finally block
                    // makes sure the post notification is sent even if the write throws.
                    PrePropertySet("StartPeriod", StartPeriodInReportData, value);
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
                if (EndPeriodInReportData <= BudgetPeriod)
                {
                    return EndPeriodInReportData;
                }
                // A stale end period falls back to the effective start period, so the range
                // collapses to a single period rather than going out of bounds.
                return StartPeriod;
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

        public ListItemCollection StartPeriodsList
        {
            get { return m_startPeriodsList; }
        }

        public ListItemCollection EndPeriodsList
        {
            get { return m_endPeriodsList; }
        }

        public virtual int FiscalYear
        {
            get { return FiscalYearInReportData; }
            set
            {
                if (FiscalYear != value)
                {
                    PrePropertySet("FiscalYear", FiscalYear, value);
                    FiscalYearInReportData = value;
                    // Period names depend on the year, so the lists are rebuilt and the selection
                    // reset before the change is announced.
                    InitPeriodListsForFiscalYear();
                    InitSelectedPeriodForFiscalYear();
                    PostPropertySet("FiscalYear", value);
                }
            }
        }

        public bool IsCurrentYear
        {
            get { return FiscalYear == THIS_YEAR; }
        }

        public virtual void InitAsDefaultTemplate()
        {
            // Writes the stored value directly, so no property-change notifications are sent while
            // the default template is set up.
            FiscalYearInReportData = THIS_YEAR;
            InitPeriodListsForFiscalYear();
            InitSelectedPeriodForFiscalYear();
        }

        protected virtual int FiscalYearInReportData
        {
            get
            {
                // Any radio value other than 1 is read as last year.
                if (OptionData.RadioBtn1 != 1)
                {
                    return LAST_YEAR;
                }
                return THIS_YEAR;
            }
            set
            {
                OptionData.RadioBtn1 = (short)(value == THIS_YEAR ? 1 : 0);
            }
        }

        protected virtual int StartPeriodInReportData
        {
            get { return OptionData.ComboBox1; }
            set { OptionData.ComboBox1 = value; }
        }

        protected virtual int EndPeriodInReportData
        {
            get { return OptionData.ComboBox2; }
            set { OptionData.ComboBox2 = value; }
        }

        protected ReportOptionsModel OptionsModel
        {
            get { return m_model; }
        }

        protected ReportOptionsData OptionData
        {
            get { return m_model.ReportOptions; }
        }

        protected virtual bool HasBudget
        {
            get { return CompOther.Instance.BudgetGL; }
        }

        protected virtual short BudgetPeriod
        {
            get { return CompOther.Instance.AcctBudgetPeriod; }
        }

        protected virtual bool ValidatePeriods()
        {
            if (StartPeriod > EndPeriod)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                    SimplyMessageId.ALRT_BAD_START_FINISH_PERIOD, "Alert", "ALRT_BAD_START_FINISH_PERIOD"));
                return false;
            }
            return true;
        }

        protected virtual void TemplateLoaded(object sender, EventArgs e)
        {
            // The saved range is read before the lists are rebuilt, because rebuilding and
            // reselecting can overwrite it.
            int startPeriod = StartPeriod;
            int endPeriod = EndPeriod;
            short currentPeriod = BudgetPeriod;

            if (FiscalYear == THIS_YEAR || FiscalYear == LAST_YEAR)
            {
                // For last year both the fiscal start and the reference date switch to the
                // last-year values. This turns the session date into the budget period it falls
                // in; any other year value keeps the full period count.
                DateTime? fiscalStart = FiscalYear == THIS_YEAR ? Company.Instance.FiscalStart : Company.Instance.FiscalStartLY;
                DateTime? sessionDate = FiscalYear == THIS_YEAR ? CompShared.Instance.SessionDate : CompShared.Instance.UDateLY;
                currentPeriod = BudgetDateUtil.DateToBudgetPeriod(sessionDate, fiscalStart, BudgetPeriod);
            }

            // With no budget, or a session date that maps to period 0, the saved range is
            // discarded so that the default selection applies.
            if (!HasBudget || currentPeriod == 0)
            {
                startPeriod = 0;
                endPeriod = 0;
            }

            InitPeriodListsForFiscalYear();

            if (startPeriod <= 0 || endPeriod <= 0)
            {
                InitSelectedPeriodForFiscalYear();
            }
            else if (startPeriod > StartPeriodsList.Count || endPeriod > EndPeriodsList.Count)
            {
                StartPeriod = 1;
                EndPeriod = 1;
            }
            else
            {
                StartPeriod = startPeriod;
                EndPeriod = endPeriod;
            }

            // One notification with an empty property name, sent after the whole selection is
            // settled.
            PostPropertySet("", null);
        }

        protected virtual string GetBudgetPeriodName(short thisPrd, bool isThisYear)
        {
            return CompOther.Instance.GetAccountBudgetPeriodName(thisPrd, true, isThisYear);
        }

        protected virtual void InitPeriodListsForFiscalYear()
        {
            bool isThisYear = FiscalYear == THIS_YEAR;
            short budgetPeriods = BudgetPeriod;

            StartPeriodsList.ListCollection.Clear();
            EndPeriodsList.ListCollection.Clear();

            // A single budget period leaves both lists empty.
            if (1 == budgetPeriods)
            {
                return;
            }

            ListItemBase item;
            string periodName = string.Empty;
            // Periods are numbered from 1 to the budget period count, and the same item object
            // goes into both lists. With 4 periods each list gets 4 items whose values are 1 to 4.
            for (short period = 1; period <= budgetPeriods; period++)
            {
                periodName = GetBudgetPeriodName(period, isThisYear);
                item = new ListItemBase(periodName, period);
                StartPeriodsList.ListCollection.Add(item);
                EndPeriodsList.ListCollection.Add(item);
            }
        }

        private void ValidatePeriodRange(object sender, CancelEventArgs e)
        {
            // An earlier handler's cancel is kept and never cleared.
            if (!e.Cancel)
            {
                e.Cancel = !ValidatePeriods();
            }
        }

        /// <summary>
        /// Default range: from period 1 through the period containing the session date. For
        /// example, a session date in the third period gives start 1 and end 3. With no budget or a
        /// current period of 0, both ends become 0.
        /// </summary>
        private void InitSelectedPeriodForFiscalYear()
        {
            short currentPeriod = BudgetPeriod;

            if (FiscalYear == THIS_YEAR || FiscalYear == LAST_YEAR)
            {
                DateTime? fiscalStart = FiscalYear == THIS_YEAR ? Company.Instance.FiscalStart : Company.Instance.FiscalStartLY;
                DateTime? sessionDate = FiscalYear == THIS_YEAR ? CompShared.Instance.SessionDate : CompShared.Instance.UDateLY;
                currentPeriod = BudgetDateUtil.DateToBudgetPeriod(sessionDate, fiscalStart, BudgetPeriod);
            }

            if (!HasBudget || currentPeriod == 0)
            {
                StartPeriod = 0;
            }
            else
            {
                StartPeriod = 1;
            }
            EndPeriod = currentPeriod;
        }
    }
}
