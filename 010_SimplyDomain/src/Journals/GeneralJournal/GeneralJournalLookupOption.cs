/*
 * Supports looking up and adjusting general journal entries. ChecksOut requires a journal number,
 * source or amount before it calls LoadLookupLines. LoadLookupLines fills LookupLines from the
 * this-year and last-year journal entry lists, depending on where the date range falls against the
 * fiscal start, and then sorts them. The journal number in use and FindEntryToAdjust together
 * decide whether the option reports lookup or adjust mode. Sort settings are read from and written
 * to the user preferences, and CleanUp resets the local state after the base cleanup.
 */
using System;
using System.Text;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Journals.GeneralJournal
{
    public class GeneralJournalLookupOption : JournalEntryLookupOption
    {
        public GeneralJournalLookupOption (ILookUpJournal journal) : 
            base(journal)
        {
            m_orgEntryHasCtrlAcct = false;
            m_jourNumInUse = 0;
        }

        public override bool IsInLookup
        {
            // Assigning any value switches to lookup mode by clearing FindEntryToAdjust. The
            // getter is true only once a journal number above zero is in use.
            get { return m_jourNumInUse > 0 && !FindEntryToAdjust; }
            set { FindEntryToAdjust = false; }
        }

        public override bool IsInAdjusting
        {
            // Assigning any value sets FindEntryToAdjust, so lookup and adjust mode exclude each
            // other while a journal number is in use.
            get { return m_jourNumInUse > 0 && FindEntryToAdjust; }
            set { FindEntryToAdjust = true; }
        }

        public bool LastYear
        {
            get { return m_lastYear; }
            set { m_lastYear = value; }
        }

        public override string LookupDialogTitle
        {
            get { return TerminologyBridge.Create().GJLookupDialogTitle; }
        }

        public override SearchModel.SearchType SearchType {
            get { return SearchModel.SearchType.SFL_GJFLDS; }
        }

        public override string SourceTitle
        {
            get { return SimplyLanguage.Instance.GetString("Brec", "CNTBROSTDSRC"); }
        }

        public override string CommentTitle
        {
            get { return SimplyLanguage.Instance.GetString("Brec", "BRCOMMT"); }
        }

        public override string AmountTitle
        {
            get { return SimplyLanguage.Instance.GetString("Containr", "CNTAMOUNT"); }
        }

        public bool OrgEntryHasCtrlAcct
        {
            get { return m_orgEntryHasCtrlAcct; }
            set { m_orgEntryHasCtrlAcct = value; }
        }

        public int JournalNumInUse
        {
            get { return m_jourNumInUse; }
            set { m_jourNumInUse = value; }
        }

        public override MODULES Module
        {
            get { return MODULES.GEN; }
        }

        public override string GroupTitle
        {
            get
            {
                // The title follows the current mode: adjust when FindEntryToAdjust is set, lookup
                // otherwise.
                return FindEntryToAdjust
                    ? TerminologyBridge.Create().AdjustGJEntryGroupTitle
                    : TerminologyBridge.Create().LookupGJEntryGroupTitle;
            }
        }

        protected override bool DefaultSortDescending
        {
            get { return UserPreference.Instance.GJLookupDescending; }
            set { UserPreference.Instance.GJLookupDescending = value; }
        }

        protected override int DefaultSortType
        {
            get { return UserPreference.Instance.GJLookupSortType; }
            // The preference stores the sort type as a short.
            set { UserPreference.Instance.GJLookupSortType = (short)value; }
        }

        public override bool HasMoreThanOneMatch()
        {
            // Returns true whatever lines have been loaded.
            return true;
        }

        public override void CleanUp()
        {
            base.CleanUp();
            m_orgEntryHasCtrlAcct = false;
            m_jourNumInUse = 0;
            m_lastYear = false;
        }

        public override bool ChecksOut()
        {
            // At least one criterion must be given: a positive journal number, a non-empty source
            // or a non-blank amount. When none is given, or nothing matches, a stop alert is shown
            // and false is returned. The alert text key depends on whether the data is
            // consolidation data.
            if (JournalNumber > 0 || Source.Length > 0 || !IsAmountBlank)
            {
                LoadLookupLines();
                if (LookupLines.Count > 0)
                {
                    // Preselects the first matching line so the caller has a current entry.
                    SelectedIndex = 0;
                    return true;
                }
            }

            SimplySystem.Instance.AlertInstance.StopAlert(
                new SimplyMessage(SimplyMessageId.ALRTJESRCNUMNOTFOUND, "Alert",
                    VersionInfo.Instance.IsConsolidationData()
                        ? "ALRTJESRCNUMNOTFOUND_CON" : "ALRTJESRCNUMNOTFOUND"));
            return false;
        }

        public override void LoadLookupLines()
        {
            // The base call runs first, then this year's entries and last year's entries are
            // appended. Sorting runs once after both, so the merged list is ordered as a whole.
            base.LoadLookupLines();

            LoadDataThisYear();
            LoadDataLastYear();

            SortTypeList.SortData();
        }

        protected override SortableListItems CreateSortTypeList()
        {
            SortableListItems sList = base.CreateSortTypeList();
            int index = 0;
            // Sort columns get indices 0 to 4 in this order. The last call passes index without
            // incrementing because no column follows.
            sList.AddOneDataLine(TransactionNumberTitle, index++,
                new CompareByTransNumber(sList.Descending));
            sList.AddOneDataLine(DateTitle, index++,
                new CompareByDate(sList.Descending));
            sList.AddOneDataLine(SourceTitle, index++,
                new CompareBySource(sList.Descending));
            sList.AddOneDataLine(CommentTitle, index++,
                new CompareByComment(sList.Descending));
            sList.AddOneDataLine(AmountTitle, index,
                new CompareByAmount(sList.Descending));
            return sList;
        }

        protected override BasicList<DateTime?> GetLookupDates()
        {
            return GetLookupDatesForPaymentsReceiptsGeneral();
        }

        private void LoadDataThisYear()
        {
            // This year's entries are searched only when the end date is on or after the fiscal
            // start.
            if (!LookupThisYearData()) return;

            LoadData(new JournalEntryTYList());
        }

        private void LoadDataLastYear()
        {
            // Last year's entries are searched only when the effective start is before the fiscal
            // start. A range spanning the fiscal start therefore loads both lists.
            if (!LookupLastYearData()) return;

            LoadData(new JournalEntryLYList());
        }

        private void LoadData(EntityList jourEntries)
        {
            // Filters by module, effective start, end date, source and journal number.
            jourEntries.Load(new JournalEntryFilter((int)Module,
                GetActualStartDate(), EndDate.Date, Source, JournalNumber));

            // The total is passed by reference and overwritten with each accepted entry's total,
            // which becomes the line amount.
            Money total = new Money(0.00);
            foreach (JournalEntry entry in jourEntries)
            {
                if (!ValidJournalEntry(entry, ref total)) continue;

                JournalLookupLine jourLine = new JournalLookupLine();
                jourLine.JournalNumber = entry.ID;
                jourLine.Date = entry.JourDate;
                jourLine.Comment = entry.Comment;
                jourLine.Source = entry.Source;
                jourLine.Amount = total;
                LookupLines.Add(jourLine);
            }
        }

        private bool LookupThisYearData()
        {
            return SimplyBaseDate.IsGreaterEqualTo(
                EndDate.Date, Company.Instance.FiscalStart);
        }

        private bool LookupLastYearData()
        {
            DateTime? startDate = GetActualStartDate();
            DateTime? fiscalStart = Company.Instance.FiscalStart;
            return startDate.HasValue && fiscalStart.HasValue
                && (startDate < fiscalStart);
        }

        private DateTime? GetActualStartDate()
        {
            DateTime? actualStart = StartDate.Date;

            // When the period lock is on and the start falls before the lock date, the search
            // starts at the lock date. This moved start also decides whether last year is
            // searched.
            if (CompOther.Instance.PLok &&
                SimplyBaseDate.IsLesserThan(actualStart, CompOther.Instance.PLok_Date))
                actualStart = CompOther.Instance.PLok_Date;

            return actualStart;
        }

        private bool ValidJournalEntry(JournalEntry entry, ref Money amount)
        {
            // Reversed and reversal entries, and any entry that is not an original, are rejected
            // before the total is computed.
            if (entry.IsReversedOrReversal()) return false;
            if (entry.Type != JOURNALTYPES.TYPE_ORIGINAL) return false;

            amount = entry.GetTotal();
            // A blank amount accepts every remaining entry. Otherwise the entry total must equal
            // the entered amount exactly.
            return IsAmountBlank || amount.Amount == Amount;
        }

        private bool m_orgEntryHasCtrlAcct;
        /// <summary>
        /// Zero means no entry is in use, which makes both IsInLookup and IsInAdjusting false. The
        /// constructor and CleanUp reset it to zero.
        /// </summary>
        private int m_jourNumInUse;
        private bool m_lastYear;
    }
}
