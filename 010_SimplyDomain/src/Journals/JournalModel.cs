using System;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.CurrencyUtils;
using Simply.Domain.Observers;
using Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals
{
	#region Class JournalModel
	/// <summary>
	/// Abstract base model object for journal related modules and classes.
	/// </summary>
	public abstract class JournalModel : GenericModel, IJourEditReportSource, IExchangeRateModel
	{
        #region class fields
        // private fields
        /// <summary>
        /// The label which has focus after init.
        /// </summary>
        public const short FOCUS_DATE		= 1;

        /// <summary>
        /// Indexed 0 to 5 by the Set*Backup methods: account, vendor, customer, employee,
        /// inventory, project. The flag and the manager in each slot must be set together;
        /// PrepareJournalPosting backs up only the slots whose flag is true.
        /// </summary>
        private bool[] m_backupFlags       =   new bool[6];
        /// <summary>
        /// A slot stays null until its Set*Backup method runs, so a flag must never be set true
        /// without also filling this slot.
        /// </summary>
        private ListRecMgr[] m_listRecMgrs    =   new ListRecMgr[6];


        private SimplyDate           m_date;						// The journal date
        private JourEdit             m_jourEdit;					// The journal
        /// <summary>
        /// Entries built during one posting wait here until PostJournalEntries writes them and
        /// clears the list. AddNewJournalEntry picks the list by year.
        /// </summary>
        private IBasicList   m_TYJournalEntries =   new BasicList<JournalEntryTY>();
        private IBasicList   m_LYJournalEntries =   new BasicList<JournalEntryLY>();
        private bool                m_postLastYear;
        /// <summary>
        /// This is the next free this-year entry number. PrepareJournalPosting locks it, and each
        /// new entry takes it and moves it on by one.
        /// </summary>
        private int               m_TYJournalNum;
        private int               m_LYJournalNum;
        private string              m_windowTitle;
		private short				m_yearIndex;
		private bool				m_lookupModeChanged;
		/// <summary>
		/// This is the first entry number posted by the current PostJournal call, and 0 means none.
		/// DisplayTransactionConfirmMessage reads it and then sets it back to 0.
		/// </summary>
		private int					m_beginJENum;
		/// <summary>
		/// This is the last entry number posted by the current call. When it is 0 or equal to
		/// m_beginJENum, the confirmation names a single entry.
		/// </summary>
		private int					m_endJENum;

        #endregion class fields
        #region Constructor and Destructor

        /// <summary>
        /// Subscribes to AccountLedgerObserver here. FormClosed unsubscribes, so every model that
        /// is constructed needs FormClosed to run, or the observer keeps a reference to it.
        /// </summary>
        public JournalModel()
		{
			// The journal date starts as a copy of the session date, so later edits to it do not
			// change the session date.
			m_date		= new SimplyDate(CompShared.Instance.SessionDate);
			m_jourEdit	= new JourEdit();
			
			// runtime ID searching works better with property names
			// rather than private instance names
			m_windowTitle = DefaultJournalName;
            // The same handler is removed in FormClosed. Keep the subscribe and the unsubscribe
            // paired.
            AccountLedgerObserver.Instance.LedgerMutexed += new LedgerMutexEventHanlder(AccountLedgerMutexed);
        }
        #endregion Constructor and Destructor

        #region Public properties and methods

        /// <summary>
        /// Gets a value indicating the bank book type this journal interacts with
        /// </summary>
        public abstract SIMPLY_BOOK_ID BookID
        {
            get;
        }
        /// <summary>
        /// Gets a value indicating the module this journal belongs to.
        /// </summary>
        public abstract MODULES ModuleID
        {
            get;
        }
        /// <summary>
        /// Gets a value indicating the default journal name.
        /// </summary>
        public abstract string DefaultJournalName
        {
            get;
        }
        /// <summary>
        /// Gets a value indicating the Journal tools menu name for this journal.
        /// </summary>
        public abstract string JournalToolsSubMenuString
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating the journal observer instance.
        /// </summary>
        protected abstract JournalObserver JournalObserverInstance
        {
            get;
        }


        public abstract int ReportID
        {
            get;
        }

        public abstract string ReportTitle
        {
            get;
        }

        public abstract void RebuildJournalEntry();

        protected abstract void SetListRecBackUpFlags();
        protected abstract bool IsJournalValidToPost( GridValidEventArgs e );
        protected abstract bool DoJournalPosting();
        
        /// <summary>
		/// Gets and sets an instance of <see cref="SimplyDate"/>
		/// that represents the date.
		/// </summary>
        public SimplyDate Date
		{
			get{ return m_date; }
			set
			{
			    // Setting a date equal to the current one does nothing: no property notifications
			    // are sent and AfterDateChange is not called.
			    if( !m_date.Equals( value ) )
			    {
                    PrePropertySet("Date", m_date, value);
                    try
                    {
                        // Stores a clone, so when the caller later changes its own SimplyDate the
                        // journal date does not change.
                        m_date = value.Clone() as SimplyDate;
                    
				        // date changes
				        // if date fires a change event when changed, this won't be needed
                        AfterDateChange();
                    }
                    finally
                    {
			            // This runs in finally, so PostPropertySet is sent even when
			            // AfterDateChange throws, and Pre and Post calls stay paired.
			            PostPropertySet("Date", value);
                    }
			    }
			}
		}
        /// <summary>
        /// provided for use when configuring an object from user profile.
        /// </summary>
        public SimplyDate DateOnly
        {
            set
            {
                // This sets the date without the equality check, without notifications and without
                // AfterDateChange. It is meant for restoring a profile.
                m_date = value.Clone() as SimplyDate;
            }
        }


        #region IJourEntrySource Members
        /// <summary>
		/// Gets and sets a <c>DateTime</c> 
		/// instance that represents the date of the journal.
		/// </summary>
		public DateTime? JournalDate
		{
			get
			{
				return m_date.Date;
			}
			set
			{
				// This writes straight into the current SimplyDate, with no clone and no property
				// notification, unlike the Date setter.
				m_date.Date = value;
			}
		}

        public virtual bool IsForeignEntry
        {
            get
            {
                // With the base CurrencyUsed, which always returns the home currency, this is
                // false. Derived journals that override CurrencyUsed make it true.
                return !CurrencyUsed.IsHome;
            }
        }
        #endregion IJourEditReportSource Members


        /// <summary>
        /// Gets and sets an instance of <see cref="JourEdit"/>
        /// that is the Journal Entry.
        /// </summary>
        public JourEdit JourEditRec
        {
            get{ return m_jourEdit; }
			set{ m_jourEdit = value; }
        }
        public bool LookupModeChanged
        {
            get
            {
                return m_lookupModeChanged;
            }
            set
            {
                if (m_lookupModeChanged != value)
                {
                    PrePropertySet("LookupModeChanged", LookupModeChanged, value);
                    try
                    {
                        m_lookupModeChanged = value;
                    }
                    finally
                    {
                        PostPropertySet("LookupModeChanged", value);
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets a <c>string</c> value representing the journal window title.
        /// it is set to the default journalName.
        /// </summary>
        public string JournalWindowTitle
        {
            get
            {
                return m_windowTitle;
            }
            set
            { 
                // Unlike the other setters, this sends notifications even when the value has not
                // changed.
                PrePropertySet("JournalWindowTitle", JournalWindowTitle, value);
                m_windowTitle = value; 
                PostPropertySet("JournalWindowTitle", value); 
            }
        }

        public virtual string PostStatusStringKey
        {
            get
            {
                return "STAT_JOMU_POST";
            }
        }
        #region ExchRate
        public virtual CurrencyInfo CurrencyUsed
        {
            get
            {
                // The setter below ignores any value it is given. Derived classes override this
                // property to support a foreign currency.
                return Currencies.Instance.GetHomeCurrency();
            }
            set {}
        }

        public virtual double ExchRate
        {
            // A rate of 0 means no exchange rate applies to a home-currency journal.
            get{ return 0; }
            set{}
        }
        #endregion ExchRate

        #region some journal behavior and i/o related methods
        internal virtual void SetJournalWindowTitle()
        {
        }

        #region Some methods for AEntry
        /// <summary>
        /// Gets a value indicating the text used for the menu item which has
        /// setting of entry report display in customer dialog.
        /// </summary>
        public string JournalEntryReportMenuString
        {
            get
            {
                string ret = SimplyLanguage.Instance.GetString("Menu", "JOURRPTDISPLAY");
                // The menu string holds a format placeholder that is filled with ReportTitle.
                ret = String.Format(ret, ReportTitle);
                return ret;
            }
        }
        /// <summary>
        /// Gets a culture specific string format for customizing the journal.
        /// </summary>
        public string JournalCustomizeMenuString
        {
           get
            {
                string ret = SimplyLanguage.Instance.GetString("NET_Journal", "CUSTOMIZE_JOURNAL");
                try
                {
                    // When the localized string is a bad format string, the raw string is returned
                    // instead of throwing.
                    return String.Format(ret, TerminologyBridge.Create().JournalToCustomize);
                }
                catch
                {
                    return ret;
                }
            }

        }
        /// <summary>
        /// Access to the ShowListButtons user preference
        /// </summary>
        public bool ShowListButtons
        {
            get
            {
                return UserPreference.Instance.ShwLstB;
            }
        }

        /// <summary>
        /// Gets a value indicating the term used on the Post toolbar button text.
        /// </summary>
        public virtual string PostBtnTerms
        {
            get
            {
                return TerminologyBridge.Create().JourPostBtnText;
            }
        }
        public virtual bool ShowPostBtn
        {
            get 
            {
                return true;
            }
        }
        #endregion Some methods for AEntry



        public bool PostLastYear
        {
            get{return m_postLastYear;}
            set{m_postLastYear = value;}
        }
        
        public bool OriginalLY
        {
            get{ return (this.YearIndex == 1); }
        }

        public virtual string UndoEntryMenuText
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_Menu", "MENU_EDIT_UNDOENTRY");
            }
        }


        /// <summary>
        /// Method to post all of the newly added JournalEntries.
        /// </summary>
        public void PostJournalEntries()
        {
            // Bank reconciliation history is stored before the entries are posted. If storing
            // fails, nothing is posted and both lists keep their entries.
            if (StoreBankReconHist())
            {
                // The this-year entries are posted before the last-year entries. Each call clears
                // its list afterwards.
                PostJournalEntries(m_TYJournalEntries);
                PostJournalEntries(m_LYJournalEntries);
            }
        }
        public virtual JEDispInfo CreateJourEntDispInfo()
        {
            return new JEDispInfo() {
                ActiveWindow = true,
            };
        }
        public virtual bool RefreshLists()
        {
            return AccountListRecMgr.Instance.ReloadLSTRecsForStatusChange();
        }
        public bool IsDateValidNoCheck()
        {
            return m_date.IsValidDate();
        }
        /// <summary>
        /// Gets a value indicating whether the additional info can be edited.
        /// </summary>
        public virtual bool EnableAdditionalInfoEdit()
        {
            return true;
        }

        /// <summary>
        /// Method that validates and posts the Journal entry to the General Ledger.
        /// If it posts successfully, the Journal displays a modal dialog
        /// that shows the number of the journal.
        /// </summary>
        /// <returns><b>true</b> if Journal post successfully, otherwise <b>false</b>.</returns>
        public bool PostJournal( GridValidEventArgs e )
        {
            bool ret = false;
            // Clears the confirmation range first, so a failed validation or a failed transaction
            // never shows numbers left over from an earlier post.
            m_beginJENum = m_endJENum = 0;
            if(IsJournalValidToPost(e) )
            {
                //Need xact when PostCurrentJournal
                ret = SimplySystem.Instance.TransactionManager.DoTransaction( new BoolTransactionMethod( this.PostCurrentJournal ) );
            }

            // Display a message that shows the number of Post Journal entry
            // & ask the user if they do not want to see it again
            if (ret)
            {
                DisplayTransactionConfirmMessage();
            }
            // Alerts the user chose not to see again are written back in a silent transaction.
            // This runs whether or not the post succeeded.
            if (SimplySystem.Instance.AlertInstance.NotShowCache.Count > 0)
            {
                SimplySystem.Instance.DoTransactionWithAlertSilent(new TransactionMethod(UpdateNotShowFromAlertCache));
            }
            if (ret)
            {
                // This runs only after a successful post and after the confirmation message. It
                // clears the journal's dirty state.
                AfterJournalPosting();
            }
            return ret;
        }

		/// <summary>
		/// Method to return additional info tooltip
		/// </summary>
		public string GetAdditionalInfoTip()
		{
			return new AdditionalInfoCtryDiff().ToolbarButtonTip();
		}

		public short YearIndex
		{
			get{return m_yearIndex;}
			set{m_yearIndex = value;}
		}


        /// <summary>
        /// Invoked when the Undo toolbar button will be clicked.
        /// </summary>
        public bool UndoJournal()
        {
            // When the journal has unsaved changes and the user answers No, the journal stays
            // untouched and false is returned.
            if (CannotDiscardJournal())
            {
                return false;
            }
            // Passes undo=true so that derived ResetJournalInfo overrides can tell an undo apart
            // from other resets.
            ResetJournalInfo(true);
            return true;
        }
        /// <summary>
        /// Need cleanup for the controller.
        /// </summary>
        public override void FormClosed()
        {
            base.FormClosed();
            AccountLedgerObserver.Instance.LedgerMutexed -= new LedgerMutexEventHanlder(AccountLedgerMutexed);
        }
        public override bool CannotClose()
        {
            // Closing is refused when the base refuses it, or when the user declines to throw away
            // unsaved changes.
            return base.CannotClose() || CannotDiscardJournal();
        }

        /// <summary>
        /// Get the account number used for a journal entry line, based on an account number that was entered.
        /// </summary>
        public IAcctNum JourGetAcctNumToUse(IAcctNum acctNum, int defaultDept)
        {
            return JourEdit.JourGetAcctNumToUse(acctNum, defaultDept);
        }
        public JourEntBuildCurrencyUtil CreateJourEntBuildCurrencyUtil()
        {
            // A foreign-currency journal gets the foreign builder, and a home-currency journal
            // gets the plain builder.
            if (CurrencyUsed.IsHome)
            {
                return new JourEntBuildCurrencyUtil(this);
            }
            else
            {
                return new JourEntBuildForeignUtil(this);
            }
        }

        /// <summary>
        /// Returns the next available journal number based on whether LY or TY.
        /// </summary>
        /// <param name="lastYear">A value indicating the year to test.</param>
        /// <returns>The next available journal entry number.</returns>
        public int GetNextJourEntNumber( bool lastYear )
        {
            if( lastYear )
            {
                // This is the number the next last-year entry will take. It is only meaningful
                // after PrepareJournalPosting has locked the sequence.
                return m_LYJournalNum;
            }
            else
            {
                return m_TYJournalNum;
            }
        }

        /// <summary>
        /// Returns the next available journal number based on posting year.
        /// </summary>
        /// <returns>The next available journal entry number.</returns>
        public int GetNextJourEntNumber()
        {
            return GetNextJourEntNumber( m_postLastYear );
        }

        /// <summary>
        /// Resets the Journal model to its default information.
        /// </summary>
        public virtual void ResetJournal()
        {
            m_windowTitle        = DefaultJournalName;
            m_jourEdit.Clear();
            // The Date setter runs AfterDateChange only when the date actually changes.
            Date =  new SimplyDate( CompShared.Instance.SessionDate );
            
            // JournalDate is set again and announced explicitly, so listeners refresh even when
            // the date was already the session date.
            JournalDate = CompShared.Instance.SessionDate;
            PostPropertySet( "JournalDate", JournalDate );
        }
        public virtual void ResetJournalInfo(bool undo)
        {
            ResetJournal();
        }
        public bool ReverseEntry( int jourEntID, bool useAudit, AuditStamp auditStamp, bool correctEntry )
        {
            // The company id defaults to 1.
            return ReverseEntry( jourEntID, useAudit, auditStamp, correctEntry, 1 );
        }
        /// <summary>
        /// This method is designed to fail if any locks on the entries
        /// or corresponding entries are not available.
        /// </summary>
        /// <param name="jourEntID">The unique id of the journal entry to reverse.</param>
        /// <param name="useAudit"><b>true</b> to use audit info saved with the previous entries,
        /// otherwise this method will attempt to lock the previous entries.</param>
        /// <param name="auditStamp">The audit info to use to relock the entries before reversing.</param>
        /// <param name="correctEntry"><b>true</b> to correct the entry,
        /// otherwise a totally new entry is created that reverses the totals of the entry.</param>
        /// <param name="compID">The company id of the journal entry.</param>
        /// <returns><b>true</b> if the reverse succeeded.</returns>
        public virtual bool ReverseEntry(int jourEntID, bool useAudit, AuditStamp auditStamp, bool correctEntry, int compID)
        {
            // Loads the entry from the last-year table when the journal was opened on a last-year
            // entry, and from the this-year table otherwise.
            JourEntryNonCash entry = CreateJournalEntry(jourEntID, compID);
            // With useAudit, the saved audit stamp is used to check that nobody changed the entry
            // since it was read. Otherwise a plain lock is taken. Either failure returns false
            // before anything is written.
            if( useAudit )
            {
                entry.AuditStamp = auditStamp;
                if( !entry.LockAndCheckConcurrency() )
                {
                    return false;
                }
            }
            else if( !entry.Lock() )
            {
                return false;
            }

            //mark the reserved one
            entry.Type |= JOURNALTYPES.JT_VOID;
            // The original entry is saved as void before any other step. A failure in a later step
            // returns false with this save already made; only the surrounding transaction, if
            // there is one, can undo it.
            entry.Save();

            // Reverse the entry in the BR History file
            if( !ReverseBRTransactionForAdjust( jourEntID ) )
            {
                return false;
            }
            
            JourEdit adjRec = new JourEdit();
            // The adjusting entry keeps the second comment from the journal on screen, and the
            // rate and currency from the entry being reversed.
            adjRec.Comment2 = JourEditRec.Comment2;
            adjRec.DateComment2 = JourEditRec.DateComment2;
            adjRec.ExchRate     = entry.ExchRate;
            adjRec.Currency     = entry.Currency;
            foreach( JEntAcctLine acctLine in entry.JournalAccounts )
            {
                // Adds a negated copy of the line to adjRec. The next line negates the loaded line
                // as well, so entry and adjRec end up holding the same signs.
                JEntAcctEdit jEntAcctEdit = CopyReverseJourEntryAcctLine( adjRec, acctLine );
                acctLine.ReverseAmount();

                // Reverse the project on the line, if applicable
                foreach( JEntProjLine projLine in acctLine.ProjectLines )
                {
                    // Project lines are negated the same way. A home-only line gets no foreign
                    // amount.
                    if( projLine.IsHome )
                    {
                        jEntAcctEdit.InsertJEntProjEdit( projLine.ProjectID,
                                                         projLine.HomeAmount.Amount * -1, 0, true );
                    }
                    else
                    {
                        jEntAcctEdit.InsertJEntProjEdit( projLine.ProjectID,
                                                         projLine.HomeAmount.Amount * -1,
                                                         projLine.ForeignAmount * -1, 0, true );
                    }
                    projLine.ReverseAmount();
                }
            }

            // Prepare the Journal Entry Rec

            entry.Source    = this.GetAdjustSource( entry.Source );
            // The comment uses the number of the original entry and the number the adjusting entry
            // will take.
            entry.Comment   = this.GetAdjustComment( entry.ID, correctEntry, false );
            // The adjusting flag is added on top of JT_VOID, which was set earlier.
            entry.Type |= JOURNALTYPES.JT_ADJ_JE_YES;

            // Convert the journal to an entry and post most of it to the GL.
            // Any hook points for late breaking accrual integration changes
            // should be implemented in the derived class and in alphabetical
            // order (according to the module name), so that it is easier to
            // intergrate and find integration points.

            if( ! this.ConvertJourEditToEntry( adjRec, entry.Module, entry.JourDate, entry.Type, entry.Source, entry.Comment, entry.RecId, (PMNT_CLASS)entry.PymtClass, false, OriginalLY ) )
            {
                return false;
            }
            // Posts every pending entry, including the new adjusting one, and stores its bank
            // reconciliation history first.
            PostJournalEntries();
            ReverseTaxAmount( entry );
            // Balances are updated for the year of the original entry.
            return adjRec.UpdateAccountBalance( OriginalLY, true );
        }
        /// <summary>
        /// Builds the source of an adjusting entry from the original source.
        /// </summary>
        /// <param name="orgSource">The source of the original entry.</param>
        /// <returns>The adjusting source, at most 20 characters long.</returns>
        public string GetAdjustSource( string orgSource )
        {
            string ret = SimplyLanguage.Instance.GetString( "Adjust", "ADJSTR" );
            ret += orgSource;
            // Cuts the result to 20 characters, the maximum length of the source. For example, a
            // 6-character prefix plus a 17-character source gives 23 characters, which is cut to
            // 20.
            if( ret.Length > 20 )
            {
                ret = ret.Substring( 0, 20 );
            }
            return ret;
        }
        public string GetAdjustComment( int jourNum, bool correctEntry, bool isITRec )
        {
            string ret;
            // Picks the comment by comparing the posting year with the year of the original entry:
            // moved to last year, moved to this year, or same year.
            if( this.PostLastYear && !this.OriginalLY )
            {
                ret = SimplyLanguage.Instance.GetString( "Adjust", "REVCOMMNT_CORRLY" );
            }
            else if( !this.PostLastYear && this.OriginalLY )
            {
                ret = SimplyLanguage.Instance.GetString( "Adjust", "REVCOMMNT_CORRTY" );
            }
            else
            {
                ret = SimplyLanguage.Instance.GetString( "Adjust", "REVCOMMNT" );
            }

            if( correctEntry )
            {
                // For a correction in the same year, the new number is the next free number plus
                // one, because the reversing entry takes the next free number first. When the
                // years differ, the two entries use different sequences, so the next free number
                // is used as it is.
                if( ( this.PostLastYear && this.OriginalLY ) ||
                    ( !this.PostLastYear && !this.OriginalLY ) )
                {
                    if( !isITRec )
                    {
                        ret = String.Format( ret, jourNum, this.GetNextJourEntNumber() + 1 );
                    }
                    else
                    {
                        // isITRec is the case that uses the next number with no +1 even within the
                        // same year.
                        ret = String.Format( ret, jourNum, this.GetNextJourEntNumber() );
                    }
                }
                else
                {
                    ret = String.Format( ret, jourNum, this.GetNextJourEntNumber() );
                }
            }
            else
            {
                ret = String.Format( ret, jourNum, this.GetNextJourEntNumber() );
            }
            // Cuts the comment to 75 characters, the maximum length of a comment.
            if( ret.Length > 75 )
            {
                ret = ret.Substring( 0, 75 );
            }
            return ret;
        }
        public void ReverseSalesTaxRec( int jourNum, int newJourNum )
        {
            // The base class always reports no sales tax, so this method does nothing unless a
            // derived class overrides JournalHasNoSalesTax.
            if(JournalHasNoSalesTax())
            {
                return;
            }
            TaxDetailList taxDetailList = new TaxDetailList();
            if( this.OriginalLY )
            {
                // For a last-year original, tax detail is loaded between the start of last year
                // and the start of this year. For a this-year original, it is loaded from the
                // start of the fiscal year on.
                taxDetailList.Load( new LastYearTaxDetailByIdDateFilter( jourNum,
                                              Company.Instance.FiscalStartLY,
                                              Company.Instance.FiscalStart ) );
            }
            else
            {
                taxDetailList.Load( new TaxDetailByIdDateFilter( jourNum,
                                              Company.Instance.FiscalStart ) );
            }
            if( taxDetailList.Count == 0 )
            {
                return;
            }
            foreach( TaxDetail t in taxDetailList )
            {
                // Every amount is negated, and the record is moved to the new entry number. The
                // records are then saved as new rows, and the originals are left as they were.
                t.Total      *= -1;
                t.Taxable    *= -1;
                t.Tax        *= -1;
                t.NonRef     *= -1;
                t.TotalTax   *= -1;
                t.JourId      = newJourNum;
            }
            taxDetailList.ResetAsAdded();
            taxDetailList.Save();
        }

        #endregion some journal behavior and i/o controlers
        #endregion Public properties and methods

        #region Protected properties and methods
        /// <summary>
		/// Marks the ledger as mutexed when its account is used in this journal.
		/// </summary>
		/// <param name="e">The mutex event data.</param>
		protected virtual void AccountLedgerMutexed( MutexEventArgs e )
		{
			// When an earlier handler has already claimed the ledger, it is left as it is; a true
			// flag is never cleared.
			if( e.Mutexed )
			{
				// a mutexed ledger is locked, and we are attempting to lock
				// the ledger.
				return;
			}
			AcctNum acctNum = ( AcctNum ) e.LedgerKey;
 
			// cycle through the edit objects in this journal
			// check for a match
			foreach( JEntAcctEdit acctEdit in JourEditRec.JEntAcctEdits )
			{
				// check
				// is it the same account
				if( acctEdit.AccountNum.EqualsNumAsID( acctNum ) )
				{
					// it is mutexed, set flag
					e.Mutexed = true;
					break;
				}
			}
		}

        protected virtual void AfterDateChange()
        {
        }

        /// <summary>
        /// Determines when and if the current modal Journal should be closed.
        /// </summary>
        /// <returns><b>true</b> if the current Journal may not be discarded, otherwise <b>false</b>.</returns>
        protected bool CannotDiscardJournal()
        {
            // A journal without unsaved changes can always be discarded, and the user is not
            // asked.
            return IsDirty && AlertResult.No == SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.Continue, "Journal", "UNDOJOURNAL"));
        }
        protected bool PostCurrentJournal()
        {
            // Short-circuit: DoJournalPosting runs only after the numbers have been locked and the
            // backups have been taken.
            return PrepareJournalPosting() && DoJournalPosting();
        }
        private void DisplayTransactionConfirmMessage()
        {
            // When the user has turned confirmations off, the entry range is not reset here.
            // PostJournal clears it at the start of the next post.
            if (!UserPreference2.Instance.Confirm)
            {
                return;
            }
            // Display a message that shows the number of Post Journal entry
            string baseString = TerminologyBridge.Create().SingleTransactionConfirmString;
            string numberString = "";
            // When no entry number was recorded, the message is the base confirmation text with no
            // number.
            if (m_beginJENum > 0)
            {
                // When m_endJENum is 0, or equal to the first number, a single entry was posted.
                // Otherwise the count is m_endJENum minus m_beginJENum plus 1; for example,
                // entries 41 to 43 make 3.
                if (m_endJENum == 0 || m_beginJENum == m_endJENum)
                {
                    numberString = String.Format(TerminologyBridge.Create().SingleJournalNumberString, m_beginJENum);
                }
                else
                {
                    baseString = TerminologyBridge.Create().MultipleTransactionConfirmString;
                    numberString = String.Format(TerminologyBridge.Create().MultipleJournalNumberString
                        , m_endJENum - m_beginJENum + 1, m_beginJENum, m_endJENum);
                }
                baseString += numberString;
            }
            SimplyMessage msg = new SimplyMessage(SimplyMessageId.None, baseString);
            msg.Caption = SimplyLanguage.Instance.GetString("wintitle", "TITLE_TRANSCONFIRM");
            msg.IsNotification = true;
            // & ask the user if they do not want to see it again
            if (SimplySystem.Instance.AlertInstance.StopAlertNotShow(msg))
            {
                // Update the User Preferences
                SimplySystem.Instance.DoTransactionWithAlertSilent(
                    new TransactionMethod(UserPreference2.Instance.SetNotShowTransConfirmation));

                // we want to make sure that the SN user pref value are updated right away
                SADataSync.ReloadSNUserPref(User.Instance.ID, false);
            }
            // Reset the journal Entry No of the Start and End
            m_beginJENum = 0;
            m_endJENum = 0;
        }
        #endregion Protected properties and methods

        #region Protected Members
		protected virtual bool CheckAccountForeginForUpdate()
		{
			return (this.IsForeignEntry);
		}

        /// <summary>
        /// This may run more than once, for example once for last year and once for this year, so
        /// every backup flag is cleared before the derived class sets its own.
        /// </summary>
        protected virtual bool PrepareJournalPosting()
        {
            // For modularity just in case this gets called twice,
            // once for LY and another for TY

            for( int i = 0; i < m_backupFlags.GetLength( 0 ); i++ )
            {
                m_backupFlags[i] = false;
            }

            // Shared settings are reloaded and locked before the entry number sequences are
            // locked.
            CompShared.Instance.ReloadAndLockSetting();
            m_TYJournalEntries.Clear();
            m_LYJournalEntries.Clear();
            // Both the this-year and the last-year numbers are locked, whichever year ends up
            // being posted to.
            m_TYJournalNum = new JournalEntryTY().LockNextPID();
            m_LYJournalNum = new JournalEntryLY().LockNextPID();

            // The derived class chooses which list managers to back up by calling Set*Backup
            // methods here.
            SetListRecBackUpFlags();

            // back up the list recs of every flagged rec mgr
            for( int i = 0; i < m_backupFlags.GetLength( 0 ); i++ )
            {
                if( m_backupFlags[i] )
                {
                    m_listRecMgrs[i].BackupRecs();
                }
            }

            return true;
        }

        protected virtual void AfterJournalPosting()
        {
            // sets the journal dirty flag to false
            JournalObserverInstance.OnJournalChanged(new SimplyEventArgs());
            // Warns about overdrawn accounts only after posting has finished.
            JourEditRec.AdviceOverDrawn();
        }
        #endregion Protected Members

        #region Private Members

        /// <summary>
        /// Updates the flag for going to post to lastyear.
        /// </summary>
        protected virtual bool GetDateLY()
        {
            // Can set m_postLastYear to true, through the ref argument, when the date falls in
            // last year.
            return m_date.GetDateLY( String.Empty, Company.Instance.ConversionDate,
                                          CompShared.Instance.SessionDate, Company.Instance.CDateLY,
                                          Company.Instance.FiscalEndLY, ref m_postLastYear );
        }
        protected virtual bool GetDateTY()
        {
            return m_date.GetDateTY( String.Empty, Company.Instance.ConversionDate, CompShared.Instance.SessionDate );
        }
        #region Update GL
        /// <summary>
        /// Updates the account balance.
        /// </summary>
        protected bool UpdateAccountBalance()
        {
            return JourEditRec.UpdateAccountBalance( m_postLastYear, CheckAccountForeginForUpdate() );
        }
        #region to updae GL

        /// <summary>
        /// Returns the id of the last entry written, or 0 when the list is empty. The list is
        /// always cleared afterwards.
        /// </summary>
        protected int PostJournalEntries( IBasicList journalEntries)
        {
            int postedEntryId = 0;
            foreach (JournalEntry journalEntry in journalEntries)
            {
                // journal entry always keeps itself up to date by using the 
                // SequentialTransactionID object to get an ID for any GL header rec
                // which was not already posted

                // create the new journal header
                journalEntry.CreateNewJournalEntry();

                postedEntryId = journalEntry.ID;
            }
            journalEntries.Clear();
            return postedEntryId;
        }
        /// <summary>
		/// Determines if a Journal Entry is balanced.
		/// </summary>
		/// <returns><b>true</b> if the Journal Entry is balanced, otherwise <b>false</b>.</returns>
		protected bool CheckJourEntBalance()
		{
			double debitTotal = 0;
			double creditTotal= 0;
			JourEditRec.TabSum( JourEditRec.JEntAcctEdits, ref debitTotal, ref creditTotal );
			// The totals are compared exactly, as doubles, with no tolerance.
			if( debitTotal != creditTotal )
			{
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Stop, "Alert", "ALRTENTNOBAL"));
				return false;
			}
			return true;
		}

        /// <summary>
        /// Converts a JourEdit rec into First and SecondLine rows that can be
        /// used to update the Journal Entry Account File.
        /// </summary>
        /// <param name="module">The source SimplyModule where the Journal Entry is coming from.</param>
        /// <param name="journalType">The journaltype flag of the Journal Entry (JOURNAL.Type field).</param> 
        /// <param name="source">The source of the Journal Entry (JOURNAL.Source field).</param>
        /// <param name="comment">The text of the Comment string (JourEdit.Comment field).</param>
        /// <param name="ledRecID">The id for the List Rec responsible for posting the Journal Entry (JOURNAL.RecID field).</param>
        /// <param name="pmntClass">The payment class of the Journal Entry (JOURNAL.PymtClass field).</param>
        /// <returns><b>true</b> if the operation succeeded, otherwise <b>false</b>.</returns>
        protected bool ConvertJourEditToEntry( MODULES module, JOURNALTYPES journalType, string source,
                                               string comment, int ledRecID, PMNT_CLASS pmntClass )
        {
            return ConvertJourEditToEntry( module, journalType, source, comment, ledRecID, pmntClass, false );
        }
        protected bool ConvertJourEditToEntry( MODULES module, JOURNALTYPES journalType, string source,
                                               string comment, int ledRecID, PMNT_CLASS pmntClass, bool isImportAEntry )
        {
            return ConvertJourEditToEntry( JourEditRec, module, journalType, source, comment, ledRecID, pmntClass, isImportAEntry );
        }
        public bool ConvertJourEditToEntry( JourEdit jourEdit, MODULES module, JOURNALTYPES journalType, string source,
                                               string comment, int ledRecID, PMNT_CLASS pmntClass , bool isImportAEntry)
        {
            return ConvertJourEditToEntry( jourEdit, module, JournalDate, journalType, source,
                                               comment, ledRecID, pmntClass , isImportAEntry);
        }
        internal bool ConvertJourEditToEntry( JourEdit jourEdit, MODULES module, DateTime? date, JOURNALTYPES journalType, string source,
                                               string comment, int ledRecID, PMNT_CLASS pmntClass , bool isImportAEntry)
        {
            // The date argument is ignored and JournalDate is passed instead.
            return ConvertJourEditToEntry( jourEdit, module, JournalDate, journalType, source,
                                               comment, ledRecID, pmntClass , isImportAEntry,m_postLastYear);
        }
        internal bool ConvertJourEditToEntry( JourEdit jourEdit, MODULES module, DateTime? date,
            JOURNALTYPES journalType, string source, string comment, int ledRecID,
            PMNT_CLASS pmntClass, bool isImportAEntry, bool postToLastYear )
        {
            // An unbalanced journal stops here, before any entry number is taken.
            if( !CheckJourEntBalance() )
            {
                return false;
            }
            // Posting to last year needs a valid retained earnings account that exists in the
            // data.
            if( postToLastYear )
            {
                if( !LinkedAccounts.Instance.RetainedEarning.IsValid()
                    || !new AccountDataService().IsAccountRecExists( LinkedAccounts.Instance.RetainedEarning ) )
                {
                    SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.NoAction, "Alert", "ALRTNORETEAR" ) );
                    return false;
                }
            }
            // Takes the next number for the chosen year and adds the entry to that year's pending
            // list.
            JourEntryNonCash entry = this.AddNewJournalEntry( postToLastYear );
            // the ID is initialized on creation, so store it as the starting journal number
            m_beginJENum = m_endJENum = entry.ID;

            // set the journal number, and all other fields from the current rec
            CopyOverJourEditToEntry( jourEdit, entry, module, date, journalType, source, comment, ledRecID, pmntClass );
            // flag if this entry is imported
            entry.EImport = isImportAEntry;
            // only set IsAccountantEntry flag to true if not LOG or if the
            // entry was imported.
            entry.IsAccountantEntry = AEFactoryBase.IsAccountantEdition ? true : isImportAEntry;

            #region Compshared updating
            // update the date of last transaction
            // and the date we go to post to LY
            if( SimplyBaseDate.IsGreaterThan( JournalDate, CompShared.Instance.DateLatestTrans ) )
                {
                CompShared.Instance.DateLatestTrans = JournalDate;
                }
            if(postToLastYear && SimplyBaseDate.IsGreaterThan(JournalDate,CompShared.Instance.UDateLY))
            {
                CompShared.Instance.UDateLY = JournalDate;
            }
            #endregion

            return true;
        }
        protected void CopyOverJourEditToEntry( JourEdit jourEdit, JournalEntry entry, MODULES module,
            DateTime? date, JOURNALTYPES journalType, string source, string comment, int ledRecID, PMNT_CLASS pmntClass )
        {
            entry.Comment		= comment;
            entry.JourDate		= date;
            entry.Currency      = jourEdit.Currency;
            entry.RecId			= ledRecID;
            entry.ExchRate		= jourEdit.ExchRate;
            entry.PymtClass 	= (short)pmntClass;
            entry.Module		= module;
            entry.Type			= journalType;
            entry.Source		= source;
            entry.Cmt2Date      = jourEdit.DateComment2;
            entry.Comment2      = jourEdit.Comment2;
            entry.CompId        = Sage.Simply.Domain.Entities.Company.Instance.Id;
            this.ConvertJourEditToEntryInternal( jourEdit, entry );        
        }
        protected virtual void ConvertJourEditToEntryInternal( JourEdit jourEdit, JournalEntry entry )
        {
            // subTotal adds up the percentages of the project lines that are split by percent. It
            // is cut to the home currency's decimal places after each addition.
            double subTotal = 0;

            Money homeAmountTotal = new Money( 0 );
            Money foreignAmountTotal = new Money( 0, CurrencyUsed );
            foreach (JEntAcctEdit acctLine in jourEdit.JEntAcctEdits)
            {
                // include lines with an entered description
                if (acctLine.NotEmptyAccountLine())
                {
                    JEntAcctLine jlLine = entry.AddNewAccountLine();
                    jlLine.HomeAmount = acctLine.HomeAmount;
                    jlLine.AccountNumber = acctLine.AccountNum;
                    jlLine.ForeignAmount = acctLine.ForeignAmount;
                    jlLine.Comment = acctLine.Comment;
                    jlLine.CompId = entry.CompId;

                    // prepare for project lines loop
                    subTotal = 0;
                    homeAmountTotal.SetToZero();
                    foreignAmountTotal.SetToZero();

                    foreach (JEntProjEdit projObj in acctLine.JEntProjEdits)
                    {
                        JEntProjLine jlProj = jlLine.AddNewProjectLine();
                        // A project line with an amount entered directly keeps that amount, and is
                        // not counted in the percentage totals.
                        if (projObj.HomeAmount.NotZero())
                        {
                            jlProj.HomeAmount = projObj.HomeAmount;
                            if (this.IsForeignEntry)
                            {
                                jlProj.ForeignAmount = projObj.ForeignAmount;
                            }
                            else
                            {
                                jlProj.ForeignAmount = new Money(0, this.CurrencyUsed);
                            }
                        }
                        else
                        {
                            subTotal = MiscDll.DiscardDecs(subTotal + projObj.Percent, Currencies.Instance.GetHomeCurrencyDec());
                            // When the percentages add up to exactly 100, the last line gets the
                            // remainder, so rounding cannot make the split differ from the line.
                            // For example, 100.00 split 33.33/33.33/33.34 gives 33.33, 33.33 and
                            // then 100 minus 66.66, which is 34.34.
                            if (ListUtil.IsLastRecordInCollection( acctLine.JEntProjEdits, projObj ) && subTotal == 100)
                            {
                                jlProj.HomeAmount = acctLine.HomeAmount - homeAmountTotal;
                                if (this.IsForeignEntry)
                                {
                                    jlProj.ForeignAmount = acctLine.ForeignAmount - foreignAmountTotal;
                                }
                                else
                                {
                                    jlProj.ForeignAmount = new Money(0, this.CurrencyUsed);
                                }
                            }
                            else
                            {
                                // For any other line, the amount is the percentage of the line
                                // amount, and it is added to the running totals that the remainder
                                // uses.
                                jlProj.HomeAmount = acctLine.HomeAmount * ( projObj.Percent / 100 );
                                if (this.IsForeignEntry)
                                {
                                    jlProj.ForeignAmount = acctLine.ForeignAmount * ( projObj.Percent / 100 );
                                }
                                else
                                {
                                    jlProj.ForeignAmount = new Money(0, this.CurrencyUsed);
                                }
                                homeAmountTotal += jlProj.HomeAmount;
                                foreignAmountTotal += jlProj.ForeignAmount;
                            }
                        }

                        jlProj.ProjectID = projObj.ProjectID;
                        jlProj.CompId = entry.CompId;
                    }
                }
            }
        }
        #endregion to updae GL
        #endregion Update GL
        #region ListRecMgrs
        protected void SetAccountBackup()
        {
            m_backupFlags[0]    = true;
            m_listRecMgrs[0]    = AccountListRecMgr.Instance;
        }
        protected void SetVendorBackup()
        {
            m_backupFlags[1]    = true;
            m_listRecMgrs[1]    = VendorListRecMgr.Instance;
        }
        protected void SetCustomerBackup()
        {
            m_backupFlags[2]    = true;
            m_listRecMgrs[2]    = CustomerListRecMgr.Instance;
        }

        protected void SetEmployeeBackup()
        {
            m_backupFlags[3]    = true;
            m_listRecMgrs[3]    = EmployeeListRecMgr.Instance;
        }

        protected void SetInventBackup()
        {
            m_backupFlags[4]    = true;
            m_listRecMgrs[4]    = InventListRecMgr.Instance;
        }

        protected void SetProjectBackup()
        {
            m_backupFlags[5]    = true;
            m_listRecMgrs[5]    = ProjectListRecMgr.Instance;
        }
        #endregion ListRecMgrs
        #region checking related
        protected bool CheckDatesForPosting()
        {
            // The year flag is cleared first, so a date that fails validation never leaves an
            // earlier last-year choice behind.
            m_postLastYear = false;
            bool isValid = IsValidDateForPosting();
            if( !isValid )
            {
                // On an invalid date, focus moves to the date field.
                this.FocusID = JournalModel.FOCUS_DATE;
            }
            return isValid;
        }
        protected virtual bool IsValidDateForPosting()
        {
            if( CompOther.Instance.AllowPostLY() )
            {
                return GetDateLY();
            }
            else
            {
                return GetDateTY();
            }
        }
        protected bool IsJournalDateOK( bool origLY )
        {
            DateFormat fmt = new DateFormatScreen();
            // Dates before the lock date are refused outright, and the user is not asked.
            if( CompOther.Instance.PLok &&
                CompOther.Instance.PLok_Date > JournalDate )
            {
                string message = SimplyLanguage.Instance.GetString( "Misc", "MISC_BADDATEPLOK" );
                message = String.Format( message, fmt.FormatDate( CompOther.Instance.PLok_Date ) );
                SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.NoAction, message ) );
                return false;
            }

            // check for dates far in the future
            if( CompOther.Instance.PostFuture &&
                CompOther.Instance.WarnFutureTrans &&
                m_date.IsGreaterThan(CompShared.Instance.SessionDate ) &&
                m_date.IsGreaterEqualTo(CompOther.Instance.GetLastDayInFuture()))
            {
                string message = SimplyLanguage.Instance.GetString( "Misc", "MISCINFUTURE" );
                message = String.Format( message, fmt.FormatDate( CompShared.Instance.SessionDate ),
                                         CompOther.Instance.DaysInFuture );
                if( SimplySystem.Instance.AlertInstance.AskAlert( new SimplyMessage( SimplyMessageId.Continue, message ) ) == AlertResult.No )
                {
                    return false;
                }
            }

            // AE: check if the user changed the year - when void or correct an entry
            if( (m_postLastYear && !origLY) || (!m_postLastYear && origLY != false) )
            {
                string message = SimplyLanguage.Instance.GetString( "Adjust", "ADJ_ASKCHANGEYEAR" );
                message = String.Format( message, SimplyLanguage.Instance.GetString( "Adjust", "ADJ_TERMTRANSACTION" ) );
                if( SimplySystem.Instance.AlertInstance.AskAlert( new SimplyMessage( SimplyMessageId.Continue, message ) ) == AlertResult.No )
                {
                    return false;
                }
            }
            else if( m_date.IsLesserThan(Company.Instance.FiscalStart) )
            {
                 if(SimplySystem.Instance.AlertInstance.AskAlert( new SimplyMessage( SimplyMessageId.Continue, "Misc", "MISCPRIORYEAR")) == AlertResult.No)
                 {
                     return false;
                 }
            }

            // prior month entry
            if( !m_postLastYear &&
                m_date.IsLesserThan( CompShared.Instance.SessionDate ) )
            {
                if(JournalDate.Value.Month != CompShared.Instance.SessionDate.Value.Month)
                {
                    return SimplySystem.Instance.AlertInstance.AskAlert( new SimplyMessage( SimplyMessageId.Continue, "Misc", "MISCPRIORDATE" ) ) == AlertResult.Yes;
                }
            }
            return true;
        }
        #endregion checking related
        #region Methods to support Entry Reversals - AccountingEntries eid = 13568

        /// <summary>
        /// Copies the journal entry account line reversing the amounts (<see cref="JEntAcctLine"/>)
        /// to the <see cref="JourEdit"/> rec.
        /// </summary>
        /// <param name="adjRec">A <see cref="JourEdit"/> data object.</param>
        /// <param name="acctLine">A <see cref="JEntAcctLine"/> data object.</param>
        /// <returns>A <see cref="JEntAcctEdit"/> object that represents the account which was reversed.</returns>
        protected virtual JEntAcctEdit CopyReverseJourEntryAcctLine(JourEdit adjRec, JEntAcctLine acctLine)
        {
            // A home-currency line is reversed with its home amount only. A foreign line is
            // reversed with both amounts.
            if (acctLine.IsHome)
            {
                return adjRec.UpdateJEntAcct(acctLine.AccountNumber,
                                                 acctLine.HomeAmount * -1);
            }
            else
            {
                return adjRec.UpdateJEntAcct(acctLine.AccountNumber,
                                                 acctLine.HomeAmount * -1,
                                                 acctLine.ForeignAmount * -1, false, false, true);
            }
        }

        #region Method to reverse salestax amount
        /// <summary>
        /// Reverses the tax amounts for the passed journal entry.
        /// </summary>
        /// <param name="entry">A <see cref="JourEntryNonCash"/> entry.</param>
        protected virtual void ReverseTaxAmount(JourEntryNonCash entry)
        {
        }
        protected virtual  bool JournalHasNoSalesTax()
        {
            return true;
        }
        #endregion Method to reverse salestax amount
        #endregion Methods to support Entry Reversals - AccountingEntries eid = 13568

        #region account num/department related 
        protected int JourGetDeptToUse(IAcctNum acctNum, int defaultDept)
        {
            return AcctNum.GetDepartmentID(JourEdit.JourGetAcctNumToUse(acctNum, defaultDept));
        }
        #endregion account num/department related 

        #region join rpt journal related
        protected void FillLookupInfo(JEDispInfo info, ILookUpJournal lookupJournal)
        {
            info.LookUp = lookupJournal.JournalLookupOption.IsInLookup;
            info.Adjusting = lookupJournal.JournalLookupOption.IsInAdjusting;
            info.LookupJNum = lookupJournal.JournalLookupOption.JournalNumber;
        }
        #endregion join rpt journal related

        #region mark vendor center currency used
        protected bool MarkVenCenCurrUsed(APARLedger ledger)
        {
            Currencies.Instance.MarkCurrencyUsed(ledger.Currency);
            // Only a saved, unused ledger is updated, and a clone of the unedited record is locked
            // first. If that lock fails, false is returned and the ledger is left as it is.
            if (ledger.Used == false && ledger.ID > 0 )
            {
                APARLedger tmpOriginRec = (APARLedger) ledger.Clone();	// make a copy of the unedited LRF rec
                if (!tmpOriginRec.Lock())
                    return false;
                ledger.Used = true;
                ledger.UpdateLedgerAndList(tmpOriginRec);
            }
            return true;
        }
        #endregion mark vendor center currency used

        #region Creates a new JournalEntry Instance bassed on journal year
        protected virtual JourEntryNonCash CreateJournalEntry(int jourEntID , int compID)
        {
            return this.OriginalLY ? new JournalEntryLY(jourEntID, compID) :
                new JournalEntryTY(jourEntID, compID);
        }
        #endregion Creates a new JournalEntry Instance bassed on journal year

        #region BankReconHist related
        private bool StoreBankReconHist()
        {
            AccountBRInfoList entries = new AccountBRInfoList();
            entries.LoadAll();
            foreach (AccountBRInfo acctInfo in entries)
            {
                Account gsRec = new Account();
                // Accounts whose record cannot be loaded are skipped.
                if (!gsRec.Load(acctInfo.AcctNumber))
                {
                    continue;
                }
                // Only accounts with the BRSetOStd flag set get history. Failure for any one
                // account stops the whole pass.
                if (gsRec.BRSetOStd)
                {
                    if (!PostBRHistForAccount(acctInfo.AcctNumber, m_TYJournalEntries))
                    {
                        return false;
                    }
                    if (!PostBRHistForAccount(acctInfo.AcctNumber, m_LYJournalEntries))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private bool PostBRHistForAccount(IAcctNum accountNum, IBasicList journalEntries)
        {
            foreach (JournalEntry entry in journalEntries)
            {
                //There is no need to store the bank recon history for ABR from AE3
                if (entry.Type == JOURNALTYPES.JT_ADJUST_BANK_REC && entry.Module == MODULES.GEN)
                {
                    continue;
                }
                foreach (JEntAcctLine acctLine in entry.JournalAccounts)
                {
                    if (acctLine.AccountNumber.AcctNumAsID != accountNum.AcctNumAsID)
                    {
                        continue;
                    }
                    if (!SaveBRHistEntry(accountNum, entry, acctLine))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private BRSum GetUnpostedBRSumm(IAcctNum acctNum)
        {
            BRSumList summList = new BRSumList();
            summList.Load(new UnPostedAccountRecSumFilter(acctNum.AcctNumAsID));
            // Only the first unposted summary is used. Null means there is none, or its journal
            // entries could not be fetched.
            if (summList.Count > 0)
            {
                //We just get the incomplete summary record with corresponding account number.
                if (summList[0].FetchAccountRecSumIncJE())
                {
                    return summList[0];
                }
                return null;
            }
            return null;
        }
        private BRTrans CreateBRTransRec(IAcctNum acctNum, int brSumId, JournalEntry entry, JEntAcctLine acctLine)
        {
            bool bForeign = false;
            CurrencyInfo homeCurrency = Currencies.Instance.GetHomeCurrency();

            if (entry != null && CompOther.Instance.UseMultiCurr)
            {
                if (entry.Module == MODULES.MEN)
                {
                    // For cheques, a nonzero foreign amount also marks the line as foreign. In
                    // every case the account must also be a foreign account.
                    bForeign = ((entry.Currency.ID != homeCurrency.ID) || (acctLine.ForeignAmount.Amount != 0));
                }
                else
                {
                    bForeign = (entry.Currency.ID != homeCurrency.ID);
                }
                bForeign = bForeign && AccountListRecMgr.Instance.IsForeignAccount(acctNum, ref homeCurrency);
            }
            BRTrans pBRTran = new BRTrans();
            pBRTran.BRSumId = brSumId;
            pBRTran.AcctId = acctNum.AcctNumAsID;
            pBRTran.Status = (short)SCROW_STATUS.SCSTAT_NORMAL;
            pBRTran.SessStat = (short)SCROW_STATUS.SCSTAT_NORMAL;

            // JournalEntry.ID is not ready at this stage, so we will save at return.
            if (entry != null)
            {
                pBRTran.ByModule = (short)entry.Module;
                pBRTran.Source = entry.Source;
                if (entry.Module == MODULES.MEN)
                {
                    pBRTran.AddSource = entry.Source;
                }
                pBRTran.Comment = entry.Comment;
                pBRTran.JourDate = entry.JourDate;
                pBRTran.TranType = (short)entry.Type;
                pBRTran.JourId = entry.ID;
            }
            else
            {
                // This case is only happened in coverting AlertNotShow to BRTRANS for CurrencyDifference 
                pBRTran.JourDate = CompShared.Instance.SessionDate;
            }
            // A non-null acctLine is only used when entry is also non-null, because entry is
            // dereferenced here.
            if (acctLine != null)
            {
                if (entry.Module == MODULES.MEN && acctLine.Comment.Length > 0)
                {
                    pBRTran.Comment = acctLine.Comment;
                }
                // The amount is recorded as a debit when it increases the account's balance, and
                // as a credit otherwise. It is always stored as a positive number.
                if (AccountRanges.Instance.BalanceIncrease(acctLine.AccountNumber, acctLine.HomeAmount.Amount))
                {
                    pBRTran.Dr = Math.Abs(bForeign ? acctLine.ForeignAmount.Amount : acctLine.HomeAmount.Amount);
                }
                else
                {
                    pBRTran.Cr = Math.Abs(bForeign ? acctLine.ForeignAmount.Amount : acctLine.HomeAmount.Amount);
                }
                pBRTran.ExchRate = bForeign ? entry.ExchRate : 0;
                pBRTran.AmtHome = acctLine.HomeAmount.Amount;
            }
            pBRTran.CurrncyId = homeCurrency.ID;
            return pBRTran;
        }
        private void BRRepTotsAddTrans(BRSum brSum, BRTrans brTrans, bool add)
        {
            double dr, cr;
            CurrencyInfo homeCurrency = Currencies.Instance.GetHomeCurrency();
            bool bForeign = (Company.Instance.LinkCurAcct && CompOther.Instance.UseMultiCurr && (brTrans.CurrncyId != homeCurrency.ID));
            bForeign = bForeign && AccountListRecMgr.Instance.IsForeignAccount(
                new AcctNum(brTrans.AcctId), ref homeCurrency);
            short decimalPlace = bForeign ? Currencies.Instance.GetCurrencyDec(brTrans.CurrncyId) :
                                            Currencies.Instance.GetHomeCurrencyDec();

            dr = 0; cr = 0;
            // With add set to false, the transaction's amounts are subtracted from the totals
            // instead of added.
            if (!add)
            {
                dr = -brTrans.Dr;
                cr = -brTrans.Cr;
            }
            else
            {
                dr = brTrans.Dr;
                cr = brTrans.Cr;
            }

            switch ((SCROW_STATUS)brTrans.SessStat)
            {
                case SCROW_STATUS.SCSTAT_CLEARED:
                    brSum.StaCLRDDr = MiscDll.DiscardDecs(brSum.StaCLRDDr + dr, decimalPlace);
                    brSum.StaCLRDCr = MiscDll.DiscardDecs(brSum.StaCLRDCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_DEPPND:
                    brSum.StaDERRDr = MiscDll.DiscardDecs(brSum.StaDERRDr + dr, decimalPlace);
                    brSum.StaDERRCr = MiscDll.DiscardDecs(brSum.StaDERRCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_CHKPND:
                    brSum.StaPERRDr = MiscDll.DiscardDecs(brSum.StaPERRDr + dr, decimalPlace);
                    brSum.StaPERRCr = MiscDll.DiscardDecs(brSum.StaPERRCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_NSF:
                    brSum.StaNSFDr = MiscDll.DiscardDecs(brSum.StaNSFDr + dr, decimalPlace);
                    brSum.StaNSFCr = MiscDll.DiscardDecs(brSum.StaNSFCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_STPPMT:
                    brSum.StaRVSDDr = MiscDll.DiscardDecs(brSum.StaRVSDDr + dr, decimalPlace);
                    brSum.StaRVSDCr = MiscDll.DiscardDecs(brSum.StaRVSDCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_VOID:
                    brSum.StaVOIDDr = MiscDll.DiscardDecs(brSum.StaVOIDDr + dr, decimalPlace);
                    brSum.StaVOIDCr = MiscDll.DiscardDecs(brSum.StaVOIDCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_ADJUST:
                    brSum.StaADJTDr = MiscDll.DiscardDecs(brSum.StaADJTDr + dr, decimalPlace);
                    brSum.StaADJTCr = MiscDll.DiscardDecs(brSum.StaADJTCr + cr, decimalPlace);
                    break;

                case SCROW_STATUS.SCSTAT_UNRSRVD:
                    brSum.StaURSVDr = MiscDll.DiscardDecs(brSum.StaURSVDr + dr, decimalPlace);
                    brSum.StaURSVCr = MiscDll.DiscardDecs(brSum.StaURSVCr + cr, decimalPlace);
                    break;

                default:
                    break;
            }

            // Every status except unreserved also counts towards the cleared totals.
            if ((SCROW_STATUS)brTrans.SessStat != SCROW_STATUS.SCSTAT_UNRSRVD)
            {
                brSum.TotClrDr = MiscDll.DiscardDecs(brSum.TotClrDr + dr, decimalPlace);
                brSum.TotClrCr = MiscDll.DiscardDecs(brSum.TotClrCr + cr, decimalPlace);
            }

            return;
        }

        public void BRRepTotsAddTotalOStd(BRSum brSum, BRTrans brTrans, bool add)
        {
            double dr;
            double cr;
            CurrencyInfo homeCurrency = Currencies.Instance.GetHomeCurrency();

            bool bForeign = (Company.Instance.LinkCurAcct && CompOther.Instance.UseMultiCurr && (brTrans.CurrncyId != homeCurrency.ID));
            bForeign = bForeign && AccountListRecMgr.Instance.IsForeignAccount(
                new AcctNum(brTrans.AcctId), ref homeCurrency);
            short decimalPlace = bForeign ? Currencies.Instance.GetCurrencyDec(brTrans.CurrncyId) :
                                            Currencies.Instance.GetHomeCurrencyDec();

            dr = 0; cr = 0;
            if (!add)
            {
                dr = -brTrans.Dr;
                cr = -brTrans.Cr;
            }
            else
            {
                dr = brTrans.Dr;
                cr = brTrans.Cr;
            }

            brSum.ToOStDr = MiscDll.DiscardDecs(brSum.ToOStDr + dr, decimalPlace);
            brSum.ToOStCr = MiscDll.DiscardDecs(brSum.ToOStCr + cr, decimalPlace);
            return;
        }
        private bool UpdateAccountRecSumIncJE(BRSum brSum)
        {
            BRSum brSumRec = new BRSum();
            brSumRec.ID = brSum.ID;
            brSumRec.AuditStamp = brSum.AuditStamp;
            // In shared mode the saved audit stamp must still match. The record is then locked in
            // every mode.
            if (SimplySystem.Instance.SharedMode && !brSumRec.LockAndCheckConcurrency())
            {
                return false;
            }
            if (!brSumRec.Lock())
            {
                return false;
            }
            
            brSum.Save();
            brSum.UpdateAccountRecAllJE();
            return true;
        }
        private bool SaveBRHistEntry(IAcctNum acctNum, JournalEntry entry, JEntAcctLine acctLine)
        {
            BRSum brSum = GetUnpostedBRSumm(acctNum);
            if (brSum == null)
            {
                return false;
            }
            brSum.SetParentInfo(null, string.Empty);

            BRTrans brTrans = CreateBRTransRec(acctNum, brSum.ID, entry, acctLine);
            // Statement totals include only transactions dated before the statement end date. The
            // outstanding total always includes the transaction.
            if (brTrans.JourDate < brSum.StatEndDate)
            {
                BRRepTotsAddTrans(brSum, brTrans, true);
            }
            BRRepTotsAddTotalOStd(brSum, brTrans, true);
            brTrans.Save();
            return UpdateAccountRecSumIncJE(brSum);
        }

        private bool ReverseBRTransactionForAdjust(int jourEntId)
        {
            int brTransId = BankReconDataService.GetBRTrIdByJourEntId(jourEntId, this.OriginalLY);
            if (brTransId == 0)
            {
                // When there is no bank reconciliation record for the entry, there is nothing to
                // reverse, and this counts as success.
                return true;
            }
            BRTrans brTrans = new BRTrans(brTransId);
            if (!brTrans.Lock())
            {
                return false;
            }
            brTrans.TranType = (short)(brTrans.TranType | (short)JOURNALTYPES.JT_VOID);
            brTrans.Save();
            return true;
        }
        #endregion BankReconHist related

        private JourEntryNonCash AddNewJournalEntry(bool lastYear)
        {
            JourEntryNonCash entry;
            if (lastYear)
            {
                entry = new JournalEntryLY();
                // Uses the current number and then increments it, so entries in one post get
                // numbers in order: n, n+1, and so on.
                entry.ID = m_LYJournalNum++;
                m_LYJournalEntries.Add(entry);
            }
            else
            {
                entry = new JournalEntryTY();
                entry.ID = m_TYJournalNum++;
                m_TYJournalEntries.Add(entry);
            }
            return entry;
        }

        private void UpdateNotShowFromAlertCache()
        {
            foreach (TransactionMethod method in SimplySystem.Instance.AlertInstance.NotShowCache)
            {
                method.Invoke();
            }
        }
        #endregion Private Members
    }
    #endregion Class JournalModel
}
