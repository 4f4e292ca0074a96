using System;
using System.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;

using Simply.Domain.LedgersUtil;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Shared lookup for IT and APAR invoice journals. It searches by ledger, date range, source,
    /// journal number and amount.
    /// </summary>
    public abstract class ITJournalLookupOption : JournalEntryLookupOption
    {
        public ITJournalLookupOption(ILookUpJournal journal)
            : base(journal)
        {
            // The ledger list is built in the constructor, so it calls a virtual method before a
            // subclass constructor has run. Overrides must not depend on subclass fields.
            CreateLedgerList();
            m_vcRecordAuditStamp = new AuditStamp();
        }
		/// <summary>
		/// This is called to load all lookup lines for IT journal or APAR journal.
		/// </summary>
        public override void LoadLookupLines()
        {
            base.LoadLookupLines();
			LoadData();
			// Sorting runs after LoadData, so the lines added here are included in the sort.
			SortTypeList.SortData();
		}
		/// <summary>
		/// public call all to see if the search would have a match
		/// </summary>
		/// <returns>true = has match</returns>
        public override bool ChecksOut()
        {
            string source;
            int journalNumber;
			ITRec lookupRec = new ITRec();

            if (SelectedIndex >= 0)
            {
                // A selected grid line overrides the typed source and journal number.
                journalNumber = ((ITJournalLookupOption.ITJournalLookupLine)LookupLines[SelectedIndex]).JournalNumber;
                source = ((ITJournalLookupOption.ITJournalLookupLine)LookupLines[SelectedIndex]).Source;

            }
            else
            {
                journalNumber = JournalNumber;
                source = Source;

            }

            if (SelectedIndex >= 0 && (int)SelectedKey > 0)
            {
                ITRecordID = (int)SelectedKey;

                // The quick path accepts a selected record only if it is not cleared, falls in the
                // date range, matches the ledger filter and matches the source (case-insensitive)
                // and journal number.
                if (lookupRec.Load((int)SelectedKey) && !lookupRec.LUCleared)
                {
                    // if check out date range, return false
                    if (lookupRec.JournalDate >= StartDate.Date && lookupRec.JournalDate <= EndDate.Date)
                    {
                        //check if match ledger
                        if ((!this.SearchOneCustomer) || (this.RecordID == 0 && lookupRec.VenCusId == 0 || this.RecordID == lookupRec.VenCusId))
                        {
                            if (String.Compare(source, lookupRec.Source1, true) == 0 && journalNumber == lookupRec.JourId)
                            {
                                return true;
                            }
                        }
                    }
                }
            }


            bool searchSucceeded = true;
            int lRecID = 0;

            //if blank search criteria, return false
            if (source.Length == 0 && journalNumber == -1 && this.IsAmountBlank)
            {
                searchSucceeded = false;
            }

            if (searchSucceeded)
            {
                if (this.SearchOneCustomer)
                {
                    this.ITRecordID = lookupRec.FindReccordByCust(StartDate.Date, EndDate.Date, this.Module, this.RecordID, source,
                        journalNumber, JournalType, true, this.IsAmountBlank, this.Amount);
                    // A match that has been cleared from lookup is treated as not found.
                    searchSucceeded = !lookupRec.LUCleared && lookupRec.Id > 0;
                }
                else
                {
                    searchSucceeded = ITLookupDataService.FindITRecordByInvoice(StartDate.Date, EndDate.Date,
                                        Module, source, journalNumber, JournalType, true,
                                        IsAmountBlank, Amount, ref lRecID);
                    this.ITRecordID = lRecID;

                }
            }

            if (!searchSucceeded)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.InvTrackSeachFailed, "Alert",
                    "ALRTJESRCNUMNOTFOUND"));
            }

            return searchSucceeded;
        }

        /// <summary>
        /// Override to initializea all options.
        /// </summary>
        public override void InitializeOption()
        {
            base.InitializeOption();
            // Starts in "search all" mode. SearchOneCustomer is also set directly, because the
            // setter does not run when the ID is already -1.
            SelectedLedgerID = SEARCH_ALL_ITEM;
            this.SearchOneCustomer = false;
            this.ITRecordID = 0;
            this.ITRecord = new ITRec();
        }

        /// <summary>
        /// Called to check if there is more than one match
        /// </summary>
        /// <returns>True means has multiple match</returns>
        public override bool HasMoreThanOneMatch()
        {
            // Uses the typed source and journal number, not those of a selected grid line, unlike
            // ChecksOut.
            int numMatched = ITLookupDataService.NumOfMatchedITLookup(this.RecordID, Module,
                    StartDate.Date, EndDate.Date, Source, JournalType, true,
                    JournalNumber, IsAmountBlank, Amount, true);

            return numMatched > 1;
        }

        /// <summary>
        /// overridden to indicate the journal, can be used to lookup
        /// </summary>
        /// <returns></returns>
        public override bool IsJournalReadyToLookup()
        {
            return true;
        }

        /// <summary>
        /// Override this method to copy internal data members
        /// </summary>
        /// <param name="obj"></param>
        protected override void CopyTo(object obj)
        {
            base.CopyTo(obj);
            ITJournalLookupOption opt = (ITJournalLookupOption)obj;
            opt.m_selectLedgerID = m_selectLedgerID;
            opt.m_searchOneCustomer = m_searchOneCustomer;
            opt.m_ITRecID = m_ITRecID;
            // The record is cloned so the copied option does not share a mutable ITRec. This
            // throws if m_itRec is still null.
            opt.m_itRec = (ITRec)m_itRec.Clone();
        }

        /// <summary>
		/// This is an abstract method to create the sort type list.  It calls into the base 
		/// method and adds the per IT AR specific columns.
		/// </summary>	
		/// <returns>The new SortTypeList</returns>
        protected override SortableListItems CreateSortTypeList()
		{
			SortableListItems list = base.CreateSortTypeList();
			int index = 0;

			//int, Title, bool descending
            list.AddOneDataLine(DateTitle, index++, new CompareByDate(list.Descending));
            list.AddOneDataLine(CommentTitle, index++, new CompareByComment(list.Descending));
            list.AddOneDataLine(SourceTitle, index++, new CompareBySource(list.Descending));
            list.AddOneDataLine(TransactionNumberTitle, index++, new CompareByTransNumber(list.Descending));
            list.AddOneDataLine(AmountTitle, index, new CompareByAmount(list.Descending));
			
			return list;
		}
        /// <summary>
        /// Get the lookup dates
        /// </summary>
        /// <returns>lookup dates</returns>
        protected override BasicList<DateTime?> GetLookupDates()
        {
            var dates = new BasicList<DateTime?>();

            ReportMiscUtil.ITRptFillDateList(dates);
            return dates;
        }

        /// <summary>
        /// Gets the default For the start date.
        /// </summary>
        /// <returns>DateTime?.</returns>
        protected override DateTime? GetDefaultStartDate()
        {
            // The lookup starts at the later of the two clear dates, since entries before that may
            // be removed.
            return SimplyBaseDate.MaxOf(Company.Instance.ITLstClr, Company.Instance.LULstClr);

        }

      
		/// <summary>
        /// This is a virtual method to create the ledger list.
		/// </summary>
        protected virtual void CreateLedgerList()
		{
			m_ledgerList = CreateLedgerFactory().CreateLedgerListModel(true);
			// The "search all" item at index 0 carries ID -1, which RecordID maps to -1.
			m_ledgerList.ListCollection.Insert(0, CreateSearchAllListItem());
		}

        /// <summary>
        /// This is an abstract method to create the ledger factory.
        /// </summary>
        /// <returns>A DomainLedgerFactory.</returns>
        protected abstract DomainLedgerFactory CreateLedgerFactory();

        public abstract string DialogSourceTitle { get; }

        public abstract string ViewEntriesString { get; }

		#region private methods
        /// <summary>
		/// This supports the LoadLookupLines method by loading the data into the IT Lookup lines 
		/// that are shown in the search grid on the IT/Invoice Lookup Dlg.
		/// </summary>
		private void LoadData()
		{
            ITCntRecordList ITlist = new ITCntRecordList();
            ITlist.Load(this.RecordID,this.Module, this.StartDate.Date, this.EndDate.Date,
				this.Source, this.JournalType, true, this.JournalNumber, this.Amount, this.IsAmountBlank, true);
			
			foreach (ITCntRecord item in ITlist)
			{
                ITJournalLookupLine line = new ITJournalLookupLine();

				line.ITRecordID = item.Id;
                line.JournalNumber = item.JourId;
				line.Date = item.JournalDate;
				line.Comment = item.Name;
				line.Source = item.Source1;
				line.Amount = new Money(item.InvAmt,item.CurIdUsed);
			
				LookupLines.Add(line);
			}
		}
        /// <summary>
        /// This is a method to create the search all list item.
        /// </summary>
        /// <returns>This returns a ListItemBase with the search all/all (or All) string and
        /// id = -1</returns>
        private IListItem CreateSearchAllListItem()
        {
            return new ListItemBase(SimplyLanguage.Instance.GetString("Invtrack", SearchAllStringID), SEARCH_ALL_ITEM);			
        }

        /// <summary>
        /// Abstract method to create the search all string id.
        /// </summary>
        /// <remarks>Each journal type could have a different search all string id.
        /// This would be the string ID searchall or All</remarks>
        protected abstract string SearchAllStringID { get; }
        #endregion

		/// <summary>
		/// This is an abstract property for the journal type
		/// </summary>
        /// <remarks>
        /// This journal type value allows the lookup code to call the correct
		/// search from the IT Data access classes, which are shared by the 
		/// APAR journals and the IT journals</remarks>
		protected abstract IT_JOURTYPES JournalType { get; }
		#region properties
		/// <summary>
		/// This is a public property for the selected key.
		/// If a lookup line is selected, it returns the ITRecordID of that line,
		/// otherwise the stored ITRecordID.
		/// </summary>
        public override object SelectedKey
		{
			get
			{
				// A selected index is trusted only when lines exist. Otherwise the stored record
				// ID is used.
				if (SelectedIndex >= 0 && LookupLines.Count > 0)
				{
					return ((ITJournalLookupOption.ITJournalLookupLine)LookupLines[SelectedIndex]).ITRecordID;
				}
				else
				{
					return ITRecordID;
				}
			}
		}//end SelectedKey property
		/// <summary>
		/// This is a public property for journal date
		/// If it has been set to new line at the end, the journal number will return
		/// the ITRecord.JourDate, which is the journal date for the selected lookup
		/// line or the typed in journal number.
		/// </summary>
		public override DateTime? SelectedDate
		{
			get
			{
                if (SelectedIndex >= 0 && LookupLines.Count > 0)
				{
					return base.SelectedDate;
				}
				else
				{
					return ITRecord.JournalDate;
				}
			}
		}//end SelectedDate property
		/// <summary>
		/// This is a calculated read only property which returns the value to be used
		/// when calling the IT Do data method FindITRecordByInvoice. 
		/// </summary>
		public int RecordID
		{
			get
			{
				// Maps the ledger selection to the data-layer ID: -1 for all and 0 for -5; any
				// other ledger ID is passed through.
				if (SelectedLedgerID == SEARCH_ALL_ITEM)
				{
					return -1;
				}
				else if (SelectedLedgerID == -5)   //Cash ledger has rec_id = 0
				{
					return 0;
				}
                return SelectedLedgerID ;
			}
		}//end RecordID property
		/// <summary>
		/// The ITRec property is used to return information about the Record id if there
		/// is only one match.  It is also used to set information that needs to be persisted
		/// between searches.
		/// </summary>
		public ITRec ITRecord
		{
			get { return m_itRec; }
			set { m_itRec = value; }
		}

        public AuditStamp VCRecordAuditStamp
        {
            get { return m_vcRecordAuditStamp; }
            set { m_vcRecordAuditStamp = value; }
        }



		/// <summary>
		/// The ITRecordID is used to store the id of the ITRec.  It is used if there is 
		/// one match.
		/// </summary>
        public int ITRecordID
		{
			get 
			{ 
				return m_ITRecID;
			}
			set
			{
				m_ITRecID =  value;
			}
		}//end ITRecordID property
        /// <summary>
        /// Determines if search only one customer
        /// </summary>
		public bool SearchOneCustomer
		{
			get
			{
				return m_searchOneCustomer;
			}
			set
			{
				m_searchOneCustomer = value;
			}
		}//end SearchOneCustomer property
        /// <summary>
        /// The SelectedLedgerID is the ID of the selected ledger id from the ledger list
        /// </summary>
        public int SelectedLedgerID
        {
            get
            {
                return m_selectLedgerID;
            }
            set
            {
                if (m_selectLedgerID != value)
                {
                    // PostPropertySet runs in finally, so listeners get it even if the assignment
                    // part fails.
                    this.PrePropertySet("SelectedLedgerID", m_selectLedgerID, value);

                    try
                    {
                        m_selectLedgerID = value; // this is ledger ID

                        // Choosing any specific ledger switches to one-customer search. Choosing
                        // -1 turns it off.
                        m_searchOneCustomer = !(m_selectLedgerID == SEARCH_ALL_ITEM);
                    }
                    finally
                    {
                        this.PostPropertySet("SelectedLedgerID", value);
                    }
                }
            } 
        }
        /// <summary>
        /// the LedgerListModel contains the ledger list for the view
        /// </summary>
        public LedgerListModel LedgerListModel
        {
            get
            {
                return m_ledgerList;
            }
        }

        /// <summary>
        /// Determines if the journal is dirty.
        /// </summary>
        protected override bool IsJournalDirty
        {
            get
            {
                // Cast to APARInvoiceUtil: this throws if the lookup journal is an IT journal of
                // another type.
                return ((APARInvoiceUtil) this.LookUpJournal).APARJournal.IsDirty;
            }
        }
		#endregion
		#region private data members
        protected int SEARCH_ALL_ITEM = -1;
        private ITRec m_itRec = null;		
		private AuditStamp m_vcRecordAuditStamp = null;
        private int m_ITRecID = 0;

        private bool m_searchOneCustomer = false;
        private int m_selectLedgerID = 0;
        private LedgerListModel m_ledgerList = null;
		#endregion
        /// <summary>
        /// A JournalLookupLine for IT journal/Invoice (APAR) journals
        /// Records an extra storage for ITRecordID
        /// </summary>
        protected class ITJournalLookupLine : JournalLookupLine
        {
            #region public property
            public int ITRecordID
            {
                get { return m_ITRecID; }
                set { m_ITRecID = value; }
            }
            #endregion
            #region private field
            private int m_ITRecID;
            #endregion
        }
    }
}
