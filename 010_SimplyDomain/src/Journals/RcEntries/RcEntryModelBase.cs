using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Simply.Domain.General;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals.RcEntries
{
	/// <summary>
	/// Dialog model for keeping, recalling, sorting and deleting recurring entries of one journal;
	/// sort choices come from and go back to user preferences.
	/// </summary>
	public abstract class RcEntryModelBase : GenericDialogModel
	{
		/// <summary>
		/// Order matters: the sort list must exist before headers are filled and sorted, and
		/// headers must be filled before a default selection is picked.
		/// </summary>
		public RcEntryModelBase(JournalModel journal)
		{
			m_journal = journal;
			CreateSortTypeList();
			FillRcEntries();
			SetDefaultSelectedHeader(); 			
		}

        public SortableListItems SortTypeList
        {
            get { return m_sortTypeList; }
        }

        public IBasicList Headers 
		{
			get { return m_sortTypeList.ListToSort; }
            set { m_sortTypeList.ListToSort = value; }
		}

        public bool SortDescending
        {
            get { return m_sortTypeList.Descending; }
            // Setting either sort option re-sorts the headers at once; FillRcEntries relies on
            // this re-sort only when the options differ from the user preferences.
            set 
			{ 
				m_sortTypeList.Descending = value;
                SortRcEntries();
			}
        }

		public RC_SORT_METHOD SortMethod
		{
			get { return (RC_SORT_METHOD)m_sortTypeList.SortingType; }
			set 
			{ 
				m_sortTypeList.SortingType = (int)value;
				SortRcEntries();
			}
		}

        /// <summary>
        /// Whether some recurr entries in the database can be recalled.
        /// </summary>
        public bool Recallable
        {
            get
            {
                // In shared mode the list may be stale because other users can add entries, so
                // recall is always offered and the real check happens in ShowRecallDialog.
                if (SimplySystem.Instance.SharedMode)
                    return true;
                else
                    return Headers.Count > 0;
            }
        }

		/// <summary>
		/// Gets or sets the current selected recurring entry from the rc entry list.
		/// </summary>
		public RcEntryHeader SelectedHeader
		{
			set { m_selectedHeader = value; }
			get { return m_selectedHeader; }
		}

		/// <summary>
		/// Gets the current recurring entry which is loaded in the journal.
		/// </summary>
		public RcEntryHeader CurrentRcEntry
		{
			get { return m_currentLoaded; }
			set { m_currentLoaded = value; }
		}

		public IRecurringJournal Journal
		{
			get { return (IRecurringJournal)m_journal; }
		}

		/// <summary>
		/// Whether a recurring entry has been loaded into the journal.
		/// </summary>
		public bool RCLoaded
		{
			get { return (m_currentLoaded != null); }
		}

		/// <summary>
		/// Whether to update UI out of the dialog
		/// </summary>
		public bool UpdateUI
		{
			get { return m_updateUI; }
		}

		/// <summary>
		/// Reset the loaded variables of the RC entry. RCloaded property to false
		/// </summary>
		/// <param name="afterPost">Whether it is reset after posting</param>
		public void ResetRcLoaded(bool afterPost)
		{
            // The list is reloaded only when an entry was loaded and then posted, since posting
            // changes its dates and hence the sort order by date.
            bool reloadRcEntries = (this.CurrentRcEntry != null) && afterPost;
			CurrentRcEntry = null;
            if (reloadRcEntries)
            {
                ReloadRcEntries();
            }
		}

        /// <summary>
        /// To check the recallable and show the recall dialog
        /// </summary>
        public bool ShowRecallDialog()
        {
            if (SimplySystem.Instance.SharedMode)
            {
                // Shared mode refreshes the list first so that entries added or removed by other
                // users are seen before deciding.
                this.FillRcEntries();
                if (this.Headers.Count == 0)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                        SimplyMessageId.WarningReadFromDB,
                        "Journal",
                        "JOURNORC"));
                    return false;
                }
            }
            return this.Headers.Count > 0;
        }

        /// <summary>
        /// Find the RC entry record for the specified record name.
        /// </summary>
        /// <param name="name">The record name of RC entry want to search.</param>
        /// <returns>The rc entry header.</returns>
        public RcEntryHeader FindRcEntryByName(string name)
        {
            foreach(RcEntryHeader header in Headers)
            {
                // Names are compared with ordinal equality, so the match is case sensitive; the
                // first header with that name wins.
                if(header.RcEntryName == name)
                    return header;
            }
            return null;
        }

		/// <summary>
		/// Reload RC Entries list and sort.
		/// </summary>
		public void ReloadRcEntries()
		{
			LoadRcEntries();
			SortRcEntries();
		}

        /// <summary>
        /// Fill the headers.
        /// </summary>
        public void FillRcEntries()
        {
            // A full reload also copies sort options from user preferences because the new list
            // arrives unsorted; otherwise only a change in the saved options forces a re-sort.
            if (NeedToReload())
            {
                //If replace the entire list of headers,
                //then store the new list and copy sorting options from user pref.
                LoadRcEntries();
                CopySortOptionsFromUserPref();
                SortRcEntries();
            }
            else if (SortOptionsDiff())
            {
                //If sorting options are updated, then copy sorting options from user pref and sort list.
                CopySortOptionsFromUserPref();
                SortRcEntries();
            }
        }

        /// <summary>
        /// Get the collection of sorting methods.
        /// </summary>
        public ListItemCollection GetSortMethodsCollection()
        {
            ListItemCollection collection = new ListItemCollection();

            collection.AddOneDataLine(
                SimplyLanguage.Instance.GetString("Rcentry", "RCSORTBYTRANSNAME"),
                (int)RC_SORT_METHOD.TransactionName);

            collection.AddOneDataLine(
                SimplyLanguage.Instance.GetString("Rcentry", "RCSORTBYFREQ"),
                (int)RC_SORT_METHOD.Frequency);

            collection.AddOneDataLine(
                TerminologyBridge.Create().RcEntrySortByPostString,
                (int)RC_SORT_METHOD.DateProcessed);

            collection.AddOneDataLine(
                SimplyLanguage.Instance.GetString("Rcentry", "RCSORTBYDUEDATE"),
                (int)RC_SORT_METHOD.DueDate);

            return collection;
        }

        /// <summary>
        /// Save sorting options into user preferences.
        /// </summary>
        public void SaveSortingOptions()
        {
            // Writing preferences runs in a transaction, so it is skipped when nothing changed.
            if (!SortOptionsDiff())
            {
                //If are no changes, do nothing.
                return;
            }

            SimplySystem.Instance.TransactionManager.DoTransaction(
                new BoolTransactionMethod(CopySortOptionsToUserPref));
        }

        /// <summary>
        /// Remove selected RcEntry from database
        /// </summary>
        /// <returns>bool - True if remove RcEntry success; False if cancel or it fail</returns>
        public bool RemoveSelectedEntry()
        {
            if (this.SelectedHeader == null)
            {
                return false;
            }

            string message = SimplyLanguage.Instance.GetString(
                "Rcentry", "RCWANTDELETE");
            message = string.Format(message, this.SelectedHeader.RcEntryName);

            if (AlertResult.No == SimplySystem.Instance.AlertInstance.AskAlert(
                new SimplyMessage(SimplyMessageId.ConfirmationDanger, message)))
            {
                return false;
            }

            // Deletion is confirmed first; a "No" answer returns false without touching the
            // database.
            bool result = SimplySystem.Instance.TransactionManager.DoTransaction(
                new BoolTransactionMethod(DeleteSelectedEntry));

            if (result)
            {
                // Observers are told before the header is removed, so they still get the deleted
                // header; the selection then moves to the first remaining entry, or null when the
                // list is empty.
                ListObserver.Instance.RcEntryChanged(this.SelectedHeader);
                Headers.Remove(SelectedHeader);
                SetDefaultSelectedHeader();
            }
            else
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                    SimplyMessageId.ErrorGeneric, "Rcentry", "ALRTRCNODELETE"));
            }
            return result;
        }

        /// <summary>
        /// OK is clicked when user select a Recurring Entry, add values and
        /// load the selected recurring entry into journal
        /// </summary>
        public override void OnOKClicked(
            object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            // UpdateUI stays false unless the entry is fully loaded into the journal, so callers
            // refresh the journal only on success.
            m_updateUI = false;
            // A dirty journal would be overwritten, so the user must agree first; refusing cancels
            // the dialog close.
            if ( m_journal.IsDirty &&
                SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(
                SimplyMessageId.ConfirmationDanger, "Rcentry", "RCUNDOJOURNAL") )
                == AlertResult.No)
            {
                e.Cancel = true;
                return;
            }

            //create the record to loaded the recurring entry
            m_currentLoaded = CreateRcEntryBlockRecord();
            // SelectedHeader must be non-null here; a null selection throws before the try block.
            m_currentLoaded.ID = m_selectedHeader.ID;

            //load the recurring entry from database
            try
            {
                m_currentLoaded.LoadWithAllChildren();
                IRecurringJournal journal = m_journal as IRecurringJournal;
                if (journal.LoadRecurringEntry())
                {
                    SetRecurrJourWindowTitle();
                    m_updateUI = true;
                }
                else
                {
                    m_currentLoaded = null;
                }
            }
            catch
            {
                m_currentLoaded = null;
            }
        }

        /// <summary>
        /// Ask the alert box if the recurring entry information has been changed.
        /// </summary>
        /// <returns>AlertResult</returns>
        public bool AskAlertEntryChanged()
        {
            string message = SimplyLanguage.Instance.GetString(
                "Rcentry", "RCENTRYCHGED");
            // Only valid while an entry is loaded; with none loaded the name lookup throws.
            message = string.Format(message, m_currentLoaded.RcEntryName);
            return (AlertResult.Yes == SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(
                                    SimplyMessageId.ConfirmationDanger, message)));
        }

        /// <summary>
        /// Set the journal's window title as a recurring journal mode
        /// </summary>
        public void SetRecurrJourWindowTitle()
        {
            //title string is "Cash Receipts (Recurring Entry: WaterService) - JOUR0"
            string recurringModeText = SimplyLanguage.Instance.GetString("Rcentry", "RCENTRYMODE");
            recurringModeText = string.Format(recurringModeText, m_currentLoaded.RcEntryName);
            m_journal.JournalWindowTitle = m_journal.DefaultJournalName + " - " + recurringModeText;
        }

        /// <summary>
        /// Uodate dates for loaded recurring entry.
        /// </summary>
        public void UpdateRcEntryNextDue(DateTime? postedDate)
        {
            // Posting a journal that was not recalled from an entry leaves every recurring entry
            // unchanged.
            if (false == RCLoaded)
            {
                return;
            }

            // A fresh header is loaded from the database rather than reusing CurrentRcEntry, so
            // the saved dates build on stored values, not on edits made in the journal.
            RcEntryHeader saveRcEntry = CreateRcEntryHeader();
            saveRcEntry.ID = CurrentRcEntry.ID;
            saveRcEntry.LoadWithAllChildren();
            saveRcEntry.UpdateDates(postedDate);
            saveRcEntry.SaveRcEntry();
        }

		/// <summary>
		/// Create a record to save rc entry.
		/// </summary>
		public abstract RcEntryHeader CreateRcEntryBlockRecord();
		protected abstract RcEntryHeader CreateRcEntryHeader();
		protected abstract EntityList CreateRcEntryHeaderList();

        /// <summary>
        /// Delete selected RcEntry in database
        /// </summary>
        /// <returns>True if Delete success; False if fail</returns>
        protected virtual bool DeleteSelectedEntry()
        {
            RcEntryHeader saveRcEntry = CreateRcEntryBlockRecord();
            saveRcEntry.ID = this.SelectedHeader.ID;

            saveRcEntry.DeleteRcEntry();

            return true;
        }

		protected virtual void LoadRcEntries()
		{
            // Replacing Headers hands the new list to the sort list, which drops the previous
            // order; callers sort afterwards.
            Headers = CreateRcEntryHeaderList();
			((DataList)Headers).LoadAll();
		}

        private void CreateSortTypeList()
        {
            // Sort options are read from preferences before the comparers are added, so each
            // comparer starts in the saved direction.
            m_sortTypeList = new SortableListItems(null);

            CopySortOptionsFromUserPref();

            m_sortTypeList.AddOneDataLine(
                SimplyLanguage.Instance.GetString("Rcentry", "RCSORTBYTRANSNAME"),
                (int)RC_SORT_METHOD.TransactionName,
                new NameComparer(m_sortTypeList.Descending));

            m_sortTypeList.AddOneDataLine(
                SimplyLanguage.Instance.GetString("Rcentry", "RCSORTBYFREQ"),
                (int)RC_SORT_METHOD.Frequency,
                new FrequencyComparer(m_sortTypeList.Descending));
            
            m_sortTypeList.AddOneDataLine(
                TerminologyBridge.Create().RcEntrySortByPostString,
                (int)RC_SORT_METHOD.DateProcessed,
                new DateProcessedComparer(m_sortTypeList.Descending));
            
            m_sortTypeList.AddOneDataLine(
                SimplyLanguage.Instance.GetString("Rcentry", "RCSORTBYDUEDATE"),
                (int)RC_SORT_METHOD.DueDate,
                new DateDueComparer(m_sortTypeList.Descending));
        }

        private void CopySortOptionsFromUserPref()
        {
            m_sortTypeList.Descending = UserPreference.Instance.RcEntryDescending;
            m_sortTypeList.SortingType = (int)UserPreference.Instance.RcEntrySortMethod;
        }

        private bool NeedToReload()
        {
            // A null list means nothing has been loaded yet; in shared mode a status change by
            // another user also forces a reload.
            if (null == Headers)
            {
                return true;
            }
            else if (SimplySystem.Instance.SharedMode)
            {
                RcEntryHeader checkForUpdates = CreateRcEntryHeader();
                return checkForUpdates.IsStatusChanged();
            }
            else
            {
                //not shared mode and list is not null, so no need to reload.
                return false;
            }
        }

        private void SortRcEntries()
        {
            // An unknown sort method gives a null comparer from the factory.
            Headers.Sort(
                RcEntryComparerBase.CreateRcEntryComparer(SortMethod, SortDescending));
        }

        private bool SortOptionsDiff()
        {
        	return (SortDescending != UserPreference.Instance.RcEntryDescending 
        		|| (SortMethod != UserPreference.Instance.RcEntrySortMethod));
        }

        private bool CopySortOptionsToUserPref()
        {
            UserPreference.Instance.RcEntryDescending = SortDescending;
            UserPreference.Instance.RcEntrySortMethod = SortMethod;

            return true;
        }

        private void SetDefaultSelectedHeader()
        {
            if (Headers.Count > 0)
            {
                m_selectedHeader = (RcEntryHeader)Headers[0];
            }
            else
            {
                m_selectedHeader = null;
            }
        }

        /// <summary>
        /// Comparers for sorting headers; each is built with a direction, and every one except
        /// NameComparer breaks ties by name.
        /// </summary>
        private abstract class RcEntryComparerBase : ComparerBase
        {
            protected RcEntryComparerBase(bool descending)
                : base(descending)
            { }

            protected abstract int CompareHeaders(
                RcEntryHeader first, RcEntryHeader second);

            // The list sorts plain objects; each one is a header.
            protected override int CompareInAscending(object x, object y)
            {
                return CompareHeaders((RcEntryHeader)x, (RcEntryHeader)y);
            }

            public static RcEntryComparerBase CreateRcEntryComparer(
                RC_SORT_METHOD method, bool descending)
            {
                switch (method)
                {
                    case (RC_SORT_METHOD.TransactionName):
                        return new NameComparer(descending);
                    case (RC_SORT_METHOD.Frequency):
                        return new FrequencyComparer(descending);
                    case (RC_SORT_METHOD.DateProcessed):
                        return new DateProcessedComparer(descending);
                    case (RC_SORT_METHOD.DueDate):
                        return new DateDueComparer(descending);
                    default:
                        // Any method outside the four known values yields null instead of a
                        // comparer.
                        return null;
                }

            }
        }

        private class NameComparer : RcEntryComparerBase
        {
            public NameComparer(bool descending)
                : base(descending)
            { }

            protected override int CompareHeaders(
                RcEntryHeader first, RcEntryHeader second)
            {
                    // Ordering by name uses String.CompareTo, which is culture-aware; a null name
                    // on the first header throws.
                    return  (first.RcEntryName.CompareTo(second.RcEntryName));
            }
        }

        private class FrequencyComparer : NameComparer
        {
            public FrequencyComparer(bool descending)
                : base(descending)
            { }

            protected override int CompareHeaders(
                RcEntryHeader first, RcEntryHeader second)
            {
                if (first.Frequency == second.Frequency)
                {
                    return base.CompareHeaders(first, second);
                }
                else if ((int)first.Frequency < (int)second.Frequency)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        private class DateProcessedComparer : NameComparer
        {
            public DateProcessedComparer(bool descending)
                : base(descending)
            { }

            protected override int CompareHeaders(
                RcEntryHeader first, RcEntryHeader second)
            {
                if ((first.LastPosted == second.LastPosted)
                    || ((false == first.LastPosted.HasValue)
                    && (false == second.LastPosted.HasValue)))
                {
                    //Entries are in the same posted date, lets order them by name
                    return base.CompareHeaders(first, second);
                }
                else if ((false == first.LastPosted.HasValue) || (second.LastPosted.HasValue
                    && (first.LastPosted.Value < second.LastPosted.Value)))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        private class DateDueComparer : NameComparer
        {
            public DateDueComparer(bool descending)
                : base(descending)
            { }

            protected override int CompareHeaders(
                RcEntryHeader first, RcEntryHeader second)
            {
                if ((first.NextDue == second.NextDue)
                    || ((false == first.NextDue.HasValue)
                    && (false == second.NextDue.HasValue)))
                {
                    //Entries are in the same next due date, lets order them by name
                    return base.CompareHeaders(first, second);
                }
                else if ((false == first.NextDue.HasValue) || (second.NextDue.HasValue
                    && (first.NextDue.Value < second.NextDue.Value)))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

		private JournalModel m_journal;
		private SortableListItems m_sortTypeList;
		private RcEntryHeader m_selectedHeader;
		private RcEntryHeader m_currentLoaded;
		private bool m_updateUI;
	}
}
