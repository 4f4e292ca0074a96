using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Ledgers
{
	/// <summary>
	/// Manages non-inventory related ledgers, including the ledger list,
	/// the current ledger (and its original copy), and any added, changed,
	/// or removed ledgers. Handles all database calls for adding, changing,
	/// or removing a ledger.
	/// </summary>
	public abstract class LedgerModel : GenericModel 
	{
		#region Const / Enum

		public const int     LedgerNameMaxLength = 35;
		public const short   FOCUS_NAME   = 0;
		public const int NO_INVALID_FIELD		= -1;

		// Contacts windows
		public const int NAME_INVALID_FIELD		= 0;
		public const int BDATE_INVALID_FIELD	= 1;
		public const int TAXTABLE_INVALID_FIELD	= 2;

		// Employees window
		public const int PAYPERIOD_INVALID_FIELD= 3;

		// Accounts window
		public const int ACCT_NUM_INVALID_FIELD   = 0;
		public const int ACCT_DESC_INVALID_FIELD  = 1;
		public const int ACCT_CLASS_INVALID_FIELD = 2;
		public const int ACCT_TYPE_INVALID_FIELD  = 3;
		#endregion

		#region Protected & Private Members

		// Indexes	
		private int							m_currSelRecNdx; 
		private int							m_newRecNdx;
		private ILedgerRec					m_currentLedRec;		// currently selected ledger
		private ILedgerRec					m_originalLedRec;		// saved copy of currently selected ledger
		private ILedgerRec					m_updateLedRec;			// ledger from db to use for database update
		private ILedgerRec					m_commitLedRec;			// used in case of changes on commit
		private LedgerListModel				m_ledgerListModel;		// For ledger list
		private bool						m_mutex = false;
		private bool						m_useTransaction = true;
		private int							m_invalidField = NO_INVALID_FIELD;

		#endregion
        
		#region Constructors

        /// <summary>
        /// Constructor - creates a new ledger
        /// </summary>
        public LedgerModel()
        {
            InitializeNewLedger();

			m_ledgerListModel = CreateLedgerListModel();
        }
        #endregion

		#region Public Properties

		/// <summary>
		/// True if the current ledger is mutexed
		/// </summary>
		public bool Mutex
		{
			get { return m_mutex; }
		}

		/// <summary>
		/// Whether database operations run inside a transaction
		/// </summary>
		public bool UseTransaction
		{
			get { return m_useTransaction; }
			set { m_useTransaction = value; }
		}

		/// <summary>
		/// The field that failed validation
		/// </summary>
		public int InvalidField
		{
			get { return m_invalidField; }
			set { m_invalidField = value; }
		}

		/// <summary>
		/// The ledger list model
		/// </summary>
		public LedgerListModel LedgerListModel
		{
			get { return m_ledgerListModel; }
			set { m_ledgerListModel = value; }
		}

		/// <summary>
		/// Implements GenericModel IsDirty
		/// </summary>
		/// <returns> true if any element of the Ledger record has changed </returns>
		public override bool IsDirty 
		{
			// Compares against the copy made at load, save or init time, so every path that stores
			// data must refresh OriginalLedgerRec.
			get { return !CurrentLedgerRec.Equals(OriginalLedgerRec); }   
			set { }
		}

        public Sage.Simply.Domain.Entities.Ledger Ledger
        {
            get { return (Sage.Simply.Domain.Entities.Ledger)CurrentLedgerRec; }
        }
        public abstract AdditionalInfoTitle UserDefinedFieldsTitle { get; }

        public abstract short CompanyNamesFocus { get; }

        public abstract string LedgerWindowTitle { get; }

        public LedgerUDF UserDefinedFlds
        {
            get { return CurrentLedgerRec.UserDefinedFlds; }
        }

        /// <summary>
        /// The Current Selected list index
        /// </summary>
        public int CurrRecNdx
        {
            get { return CurrSelRecNdx; }
        }
        #endregion

		#region Protected Properties

		/// <summary>
		/// The Current Selected list index
		/// </summary>
		protected int CurrSelRecNdx
        {
            get { return m_currSelRecNdx; }
            set { m_currSelRecNdx = value; }
        }
        /// <summary>
		/// The Current Selected ledger's ID
		/// </summary>
		protected int CurrSelRecID
        {
            get { return Ledger.ID; }
            set { Ledger.ID = value; }
        }
        /// <summary>
		/// The current ledger record
		/// </summary>
		protected ILedgerRec CurrentLedgerRec
        {
            get { return m_currentLedRec; }
            set { m_currentLedRec = value; }
        }
        /// <summary>
		/// The original ledger record
		/// </summary>
		protected ILedgerRec OriginalLedgerRec
        {
            get { return m_originalLedRec; }
            set { m_originalLedRec = value; }
        }
        /// <summary>
		/// The update ledger record
		/// </summary>
		protected ILedgerRec UpdateLedgerRec
        {
            get { return m_updateLedRec; }
            set { m_updateLedRec = value; }
        }
        /// <summary>
		/// The commit ledger record
		/// </summary>
		protected ILedgerRec CommitLedgerRec
        {
            get { return m_commitLedRec; }
            set { m_commitLedRec = value; }
        }
		/// <summary>
		/// Default module is 0 for non-inventory ledgers
		/// </summary>
		protected virtual int GetModule
		{
			get { return 0; }
		}
		/// <summary>
		/// Default ID is the ledger's ID
		/// </summary>
		protected virtual int IDForSADataSync
		{
			get { return this.Ledger.ID; }
		}

		#endregion

		#region Static

		/// <summary>
		/// Alerts user that a field cannot be left blank
		/// </summary>
        /// <param name="ledName"> localized name of the ledger</param>
		public static void LedgerNoEnterMessage(string ledName, string missingPart)
		{
			LedgerErrorMessage(SimplyMessageId.ALRMLEDDM, SimplyLanguage.Instance.GetString("Alert", "ALRTNOENTER"), 
				ledName, missingPart, "TITLE_REQENTRY");
		}
		/// <summary>
		/// Alerts user that the record has changed since it was loaded for editing
		/// </summary>
        /// <param name="ledName">localized name of the ledger</param>
		public static void LedgerConflictError(string ledName)
		{
			LedgerErrorMessage(SimplyMessageId.ALRMLEDDIF, SimplyLanguage.Instance.GetString("Alert", "ALRT_LED_CONFLICT"), 
				ledName, "", "TITLE_STDINFO");
		}
		/// <summary>
		/// Puts up a modal error message with part 1 and 2 filled in.
		/// </summary>
        /// <param name="messageId">the error message ID to use</param>
        /// <param name="message">the message text</param>
        /// <param name="part1">part 1 of the message to substitute for {0}</param>
        /// <param name="part2">part 2 of the message to substitute for {1}</param>
        /// <param name="titleID">ID of the message box title</param>
		public static void LedgerErrorMessage(SimplyMessageId messageId, string message, string part1, 
			string part2, string titleID)
		{
			string alertText = string.Format(message, part1, part2);

			SimplySystem.Instance.AlertInstance.StopAlert(
				new SimplyMessage(messageId, alertText, new SimplyTitleString(titleID)));
		}
		/// <summary>
		/// Puts up a modal error message with part 1 and 2 filled in.
		/// </summary>
        /// <param name="messageId">the error message ID to use</param>
        /// <param name="message">the message text</param>
        /// <param name="part1">part 1 of the message to substitute for {0}</param>
        /// <param name="part2">part 2 of the message to substitute for {1}</param>
        /// <param name="part3">part 3 of the message to substitute for {2}</param>
        /// <param name="titleID">ID of the message box title</param>
		public static void LedgerErrorMessage(SimplyMessageId messageId, string message, string part1, 
			string part2, string part3, string titleID)
		{
			string alertText = string.Format(message, part1, part2, part3);

			SimplySystem.Instance.AlertInstance.StopAlert(
				new SimplyMessage(messageId, alertText, new SimplyTitleString(titleID)));
		}
		/// <summary>
		/// Puts up a modal error message read from the resources, with parts 1 and 2 (also read
		/// from the resources) filled in, under a title read from the resources.
		/// </summary>
		public static void LedgerErrorMessage(SimplyMessageId messageId, string messageFile, string messageID,
			string part1File, string part1ID, string part2File, string part2ID, string titleFile, string titleID)
		{
			string alertText = string.Format(SimplyLanguage.Instance.GetString(messageFile, messageID),
				SimplyLanguage.Instance.GetString(part1File, part1ID), SimplyLanguage.Instance.GetString(part2File, part2ID));

			SimplySystem.Instance.AlertInstance.StopAlert(
				new SimplyMessage(messageId, alertText, new SimplyString(titleFile, titleID)));
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Refreshes the current record and all the lists after a change is made in the inventory lists
		/// </summary>
		public virtual void RefreshLists()
		{
            AccountListRecMgr.Instance.ReloadLSTRecsForStatusChange();
            ListRecMgr.ReloadLSTRecsForStatusChange();

			// A dirty record prompts the user to save; otherwise the record is reloaded to pick up
			// list changes.
			if (this.IsDirty)  // if we've got changes
			{
				this.GetNewLed();
			}
			else	
			{	
				this.LoadCurrentLedgerRec();
			}
		}

		/// <summary>
		/// Let ledger models handle setting their respective "inactive" flag
		/// </summary>
		/// <remarks> Virtual. Ledgers models that have inactive values other than 
		/// true and false should override this </remarks>
		/// <param name="inactive">new inactive flag value</param>
		/// <returns>true if operation was successful</returns>
		public virtual bool SetInactiveFlag(bool inactive)
		{
			// Shared mode blocks only making an existing active record inactive. New records and
			// reactivation are always allowed.
			if (!Ledger.IsNewRecord()) // We can omit this if new item.  If you're creating it, you can make it Inactive right off the bat
			{
				if (inactive && !Ledger.Inactive && SimplySystem.Instance.SharedMode)
				{
					// Message must be in correct language before calling AlertInstance.StopAlert()
					string alertText = SimplyLanguage.Instance.GetString("Ledger", "SHARED_NOINACTIVE");
					alertText = string.Format(alertText, GetLedgerNameString());
					SimplySystem.Instance.AlertInstance.StopAlert(
						new SimplyMessage(SimplyMessageId.SHNOINACTZ, alertText));

					return false;
				}
			}

			Ledger.Inactive = inactive;
			return true;		// successful (will never return false here)
		}

		/// <summary>
		/// Create new Ledger - checks for dirty state of current ledger and query save
		/// then sets returns a blank ledger for data entry
		/// </summary>
        /// <param name="newName">name for the new ledger</param>
		/// <returns>true if action completed successfully</returns>
		public bool CreateNewLedger(string newName)
		{
			bool retval;
			if ((retval = CreateNewLedger()))
				SetNewNameOfNewLedger(newName);

			return retval;
		}
		/// <summary>
		/// Loads the ledger currently pointed to by CurrSelRecID. 
		/// If CurrSelRecID is 0, loads the ledger pointed to by
		/// CurrSelRecNdx.
		/// </summary>
		public virtual void LoadCurrentLedgerRec()  
		{  
			// An ID of 0 means no record is chosen, so the record is taken from the list position,
			// which is clamped to 0 when it is out of range.
			if (CurrSelRecID == 0)
			{
				if (CurrSelRecNdx < 0 ||
                    CurrSelRecNdx >=
                    LedgerListModel.ListCollection.Count)
				{
					CurrSelRecNdx = 0;
				}

				// With an empty list there is nothing to load, so a blank new ledger is set up
				// instead.
				if (LedgerListModel.ListCollection.Count == 0)
				{
					this.CreateNewLedger();
					return;
				}

				CurrSelRecID =
					((ListRec)LedgerListModel.ListCollection[
					CurrSelRecNdx]).ID;
			}

			LoadLedgerRecByID(CurrSelRecID);
		}
		/// <summary>
		/// Looks up the Ledger Record by ID and updates the model
		/// </summary>
        /// <param name="id">id to lookup</param>
		/// <returns> true if ledger record found and loaded </returns>
		public virtual bool LoadLedgerRecByID(int id)
		{
			CurrSelRecID = id;
			bool good = ReadLedgerRec(CurrentLedgerRec);

			if (good)	
			{
				// make a copy for the "original" for comparison
                OriginalLedgerRec = (ILedgerRec)((ICloneable)CurrentLedgerRec).Clone();

                // Keeps the list index in step with the record, because a rename can move it to
                // another position in the sorted list.
                if (this.ListRecMgr.GetIdByNdx(this.CurrSelRecNdx) != id)
                {
                    // Occurs when Edited record was renamed to start with a small letter.
                    this.CurrSelRecNdx = this.ListRecMgr.GetNdxById(id);
                }

				// override lev mutex check for this
				m_mutex = LedgerObserver.IsLedgerMutexed(GetKeyForMutexCheck());
			}

			return good;
		}
        public void ReloadIndex(int id)
        {
            if (this.ListRecMgr.GetIdByNdx(this.CurrSelRecNdx) != id)
            {
                this.CurrSelRecNdx = this.ListRecMgr.GetNdxById(id);
            }
        }
        /// <summary>
		/// Looks up the Ledger Record by ListRecNdx and updates the model
		/// If ndx is out of range, nothing is done and false is returned
		/// </summary>
		/// <param name="ndx">index to lookup</param>
		/// <returns> true if ledger record found and loaded </returns>
		public bool LoadLedgerRecByListRecNdx(int ndx)
		{
			if (!this.ListRecMgr.IsIndexInRange(ndx))
			{
				return false;
			}

			return LoadLedgerRecByID(this.ListRecMgr.GetIdByNdx(ndx));
		}
		/// <summary>
		/// Create new Ledger - checks for dirty state of current ledger and query save
		/// then sets returns a blank ledger for data entry
		/// </summary>
		/// <returns>true if action completed successfully</returns>
		public virtual bool CreateNewLedger()  
		{
			if (!this.ListRecMgr.CheckCreateAccessAndWarn())
				return false; 

			if (GetNewLed())
			{
				InitializeNewLedger();
				return true;
			}

			return false;
		}
		/// <summary>
		/// Do the actual Save if the current ledger has changes
		/// </summary>
		/// <returns> true if action succeed </returns>
		public bool SaveCurrentLedger()
		{
			if (Ledger.IsNewRecord())
				return InsertNewLed();
			else 
				return !this.IsDirty || UpdateCurrentLed();
		}
		/// <summary>
		/// Checks for BC's and asks permission before actually removing the
		/// ledger from the db
		/// </summary>
		/// <returns> true if ledger was removed successfully </returns>
		public bool RemoveCurrentLedger()
		{
			return CanRemoveLedger() && this.RemoveLedgerNoWarn();
		}
		/// <summary>
		/// Removes the current ledger from the db and updates the list
		/// </summary>
		/// <returns> true if removal was successful </returns>		
		public virtual bool RemoveLedgerNoWarn()
		{
			bool retval = false;

			if (this.m_useTransaction)
				retval = SimplySystem.Instance.TransactionManager.DoTransaction(
					new BoolTransactionMethod(this.DoRecordRemove));
			else
			{
				retval = this.DoRecordRemove();
				// Without a transaction the list and observers are left for the caller to update.
				return retval;
			}
			
			if (retval)
			{
                // The entry is read before it is deleted so it can be passed to
                // OnLedgerRecordRemoved.
                ListRec dbListRec = (ListRec)this.ListRecMgr.ListCollection[CurrSelRecNdx];
                int removedID = Ledger.ID;
                int removedNdx = CurrSelRecNdx;

                this.ListRecMgr.DeleteRecAtPos(CurrSelRecNdx);
				// After the delete the same index points at the next record. If the list is now
				// shorter than that index, LoadCurrentLedgerRec resets it to 0, or creates a new
				// ledger when the list is empty.
				CurrSelRecID = this.ListRecMgr.GetIdByNdx(CurrSelRecNdx);
				this.LoadCurrentLedgerRec();		// Always load Ledger with highest priority as current
				
				// Uses the ID and index of the record that was deleted.
				SADataSync.RemoveLSTRecord(GetModule, removedID, removedNdx);
                this.LedgerObserver.OnLedgerRecordRemoved(this, dbListRec);
            }

			return retval;
		}

		/// <summary>
		/// Called by LedgerListWindow when someone clicks on the ledger list. We'll get the
		/// ledger at 'selected' and go to that one only if the passed ledger is different from
		/// the current ledger.
		/// </summary>
		/// <returns> bool, true if we changed the ledger, false if the changed attempt was blocked </returns>
		public virtual bool LedgerListSelectedChanged(ListRec selected)
		{
            if (selected == null)
			{
				return true;
			}
            // Selecting the record that is already current returns false and changes nothing. A
            // null selection returns true.
            if (selected.ID == CurrentLedgerRec.ID)
			{
				return false;
			}

			this.LoadLedgerRecByID(selected.ID);
			return true; 				
		}

		/// <summary>
		/// Checks for dirty ledger, asks permission to save if dirty
		/// Loads the next ledger in line.
		/// </summary>	
		/// <returns>True if succeed in moving to next ledger.
		/// False if unable to move to next ledger.</returns>
		public bool GoToNextRecord() 
		{
			// If the user cancels or the save fails, the selection does not move.
			if (!GetNewLed()) //  checks dirty and query save if dirty
				return false;

			if (!IsLastLedgerRecord())
			{
				// The index is advanced before loading. If the load fails, CurrSelRecNdx has
				// already changed.
				return LoadLedgerRecByListRecNdx(++CurrSelRecNdx);
			}

			return false;
		}
		/// <summary>
		/// Checks for dirty ledger, asks permission to save if dirty
		/// Loads the previous ledger in line.
		/// </summary>	
		/// <returns>True if succeed in moving to previous ledger.
		/// False if unable to move to previous ledger.</returns>
		public bool GoToPreviousRecord() 
		{
			if (!GetNewLed()) //  checks dirty and query save if dirty
				return false;

			if (!IsFirstLedgerRecord())
			{
				// The index is lowered before loading. If the load fails, CurrSelRecNdx has
				// already changed.
				return LoadLedgerRecByListRecNdx(--CurrSelRecNdx);
			}

			return false;
		}
		/// <summary>
		/// Checks for dirty ledger, asks permission to save if dirty.
		/// Sets the current ledger to the first one on the list.
		/// </summary>
		/// <returns>True if succeed in moving to first ledger.
        /// False if unable to move to first ledger.</returns>
		public bool GoToFirstRecord()
		{
			// Already on the first record, so this only asks about unsaved changes. It returns
			// false when nothing is dirty.
			if (IsFirstLedgerRecord())
				return IsDirty && GetNewLed(); // no change, don't bother
			else
				return LoadLedgerRecByListRecNdx(0);
		}
		/// <summary>
		/// Checks for dirty ledger, asks permission to save if dirty.
		/// Sets the current ledger to the last one on the list.
		/// </summary>
		/// <returns>True if succeed in moving to last ledger.
        /// False if unable to move to last ledger.</returns>
		public bool GoToLastRecord() 
		{
			if (IsLastLedgerRecord())
				return IsDirty && GetNewLed(); // no change, don't bother
			else
				return LoadLedgerRecByListRecNdx(this.ListRecMgr.Count - 1);
		}
		/// <summary>
		/// Do the actual Insert if the current ledger has changes.
		/// Clears the current ledger as if in create-new.
		/// </summary>
		/// <returns> true if action completed successfully </returns>
		public bool CreateAnother() 
		{
			if (InsertNewLed())
			{
				InitializeNewLedger();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Checks shared mode, access rights and business conditions, then asks
		/// the user to confirm the removal.
		/// </summary>
		/// <returns> true if the current ledger may be removed </returns>
		public bool CanRemoveLedger()
		{
			string alertText;
			// Removal is never allowed in shared mode.
			if (SimplySystem.Instance.SharedMode)
			{
				alertText = SimplyLanguage.Instance.GetString("LedgWind", "LEDGMUNOREMOVE");
				alertText = string.Format(alertText, GetLedgerNameString());
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.SHNOREMOVEZ, alertText));
				return false;
			}

			Ledger delLed = CreateLedger();
			if (!this.ListRecMgr.CheckRemoveAccessAndWarn())
				return false;

			// A fresh copy is loaded from the database, so the removal checks see stored values
			// rather than unsaved edits.
			delLed.ID = Ledger.ID;
			delLed.Load();

			if (!CanRemoveCurrentLed(delLed))
				return false;

			return ConfirmDeleteOK();
		}
		/// <summary>
		/// Runs all validity checks needed before the current ledger is saved
		/// </summary>
		/// <returns> true if the ledger can be saved </returns>
		public bool CanSaveLedger()
		{
			// The order matters. The descendant check comes first, then the name checks, and then
			// the insert or update check. The first failure stops the save.
			if (!ValidRecordToSave())
				return false;

			if (!LedgerNameIsNotNull())
				return false;

			if (LedgerNameIsDuplicate())
				return false;

			if (!LedgerPreInsertUpdateOk())
				return false;

			if (Ledger.IsNewRecord())
			{
				if (!CanInsertCurrentLed())
					return false;
			}
			else if (!CanUpdateCurrentLed())
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Inserts the current (new) ledger into the database and updates the list
		/// </summary>
		/// <returns> true if the insert was successful </returns>
		public bool InsertNewLed()
		{
			if (!this.CanSaveLedger())
				return false;

			bool retval = false;
			// -1 marks that no list row has been added yet.
			this.m_newRecNdx = -1;

			if (m_useTransaction)
				retval = SimplySystem.Instance.TransactionManager.DoTransaction(
					new BoolTransactionMethod(this.DoRecordInsert));
			else
			{
				// Without a transaction the list and observer updates below are skipped, and the
				// caller must handle them.
				retval = DoRecordInsert();
				return retval;
			}

			// On a failed transaction, a list row that DoRecordInsert already added is removed
			// again. m_newRecNdx stays -1 when nothing was added.
			if (!retval && m_newRecNdx != -1)
			{
				this.ListRecMgr.DeleteRecAtPos(m_newRecNdx);
			}

			if (retval)
			{
				// Resets the original copy so the new record is no longer dirty after it is
				// inserted.
				this.OriginalLedgerRec = (ILedgerRec)((ICloneable)this.CurrentLedgerRec).Clone();
				CurrSelRecNdx = m_newRecNdx;
				this.UIToUpdate = true;

				SADataSync.AddLSTRecord(GetModule, this.IDForSADataSync);
				this.LedgerObserver.OnLedgerRecordAdded(this,
					(ListRec)this.ListRecMgr.ListCollection[this.CurrSelRecNdx]);
			}

			return retval;
		}
		/// <summary>
		/// Asks the user, then discards the changes to the current ledger
		/// </summary>
		/// <returns> true if the changes were discarded </returns>
		public bool UndoChange()
		{
			return UndoChange(false);
		}
		/// <summary>
		/// Discards the changes to the current ledger
		/// </summary>
		/// <param name="force">true to discard without asking the user</param>
		/// <returns> true if the changes were discarded </returns>
		public bool UndoChange(bool force)
		{
			// Returns false when there is nothing to undo, so the user is not asked.
			if (!this.IsDirty)
				return false;

			if (!force && SimplySystem.Instance.AlertInstance.AskAlert(
				new SimplyMessage(SimplyMessageId.ALRTLEDWA, "Ledger", "UNDOLEDGER")) == AlertResult.ALRTNO)
			{
				return false;
			}

			// A new record is reset to blank, and an existing one is reloaded from the database.
			if (Ledger.IsNewRecord())
				InitializeNewLedger();
			else
				this.LoadCurrentLedgerRec();

			return true;
		}
		/// <summary>
		/// The model cannot close if the user wants to keep working on a dirty ledger
		/// </summary>
		public override bool CannotClose()
		{
			// The model may close only after unsaved changes are saved or discarded.
			return !GetNewLed();
		}
		#endregion

		#region Protected

		/// <summary>
		/// Returns the string for the name caption of the warning
		/// </summary>
		/// <param name="tipID">string ID of the text to use</param>
		/// <returns> string for use in warning message </returns>
		public string GetToolTipString(string tipID)
		{
			string tipFormat = SimplyLanguage.Instance.GetString("Ledger", tipID);

			return string.Format(tipFormat, GetLedgerNameString().ToLower());
		} 
        /// <summary>
        /// Get localized string for Toll Tip when Display LedgerList
        /// </summary>
        /// <returns></returns>
		public string GetToolTipForDisplyLedgerList()
		{
			string tipFormat = SimplyLanguage.Instance.GetString("Ledger", "LED_TT_REP");

			return string.Format(tipFormat, GetLedgerListReportName());
		} 
		/// <summary>
		/// Determines whether status of mutex flag for this ledger has changed
		/// Returns false if new ledger since newly created can't possibly be mutexed.
		/// </summary>
		/// <returns> true if mutex flag changed</returns>
		public bool IsMutexChanged()
		{
			if (Ledger.IsNewRecord())
				return false;

			bool oldMutex = m_mutex;
			// Refreshes the cached flag as a side effect, so a second call returns false unless
			// the status changes again.
			m_mutex = LedgerObserver.IsLedgerMutexed(GetKeyForMutexCheck());

			return (oldMutex != m_mutex);
		}

		/// <summary>
		/// Must be called after successful save, to make sure our original copy reflects the saved info.
		/// </summary>
		public void UpdateOriginalLedgerRec()
		{
            this.OriginalLedgerRec = (ILedgerRec)((ICloneable)this.CurrentLedgerRec).Clone();
		}
		#endregion

		#region virtual
		/// <summary>
		/// Default, don't allow blowout / all blanks and null.
		/// Derived classes may override this.
		/// </summary>
		/// <returns></returns>
		public virtual bool LedgerHasRequiredInfo()
		{
			if (Ledger.Name.Length <= 0 ||
				MiscDll.IsStringAllBlanks(Ledger.Name))
				return false;
			return true;
		}

		/// <summary>
		/// Do whatever is necessary when a default class changes 
		/// (such as for the linked itemclass and clientheadingprepcodes).
		/// </summary>
		/// <returns>true if completed successfully</returns>
		public virtual bool DefaultClassChanged()
		{
			return false;
		}
		#endregion

		#region Protected
				
		/// <summary>
		/// Alert to confirm delete
		/// </summary>
		/// <remarks> Virtual because some ledgers may need to present a special message, while
		/// others can use this one.</remarks>
		/// <returns>true if the user wishes to delete the ledger</returns>
		protected virtual bool ConfirmDeleteOK()
		{
			string alertText = SimplyLanguage.Instance.GetString("Ledger", "DELPAGE");
            // Doubling & keeps the name from being read as a mnemonic marker in the alert text.
            string replacePart = Ledger.Name.Replace("&", "&&");
			alertText = string.Format(alertText, GetLedgerNameString(), replacePart);

			if (SimplySystem.Instance.AlertInstance.AskAlert(
				new SimplyMessage(SimplyMessageId.ASDELLED, alertText)) == AlertResult.ALRTNO)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Get the object that will be used by the ledger object to
		/// determine if a ledger is mutexed. Default is the CurrentLedgerRec.ID.
		/// Override to use something else.
		/// </summary>
		/// <returns> object that makes sense for this ledger </returns>
		protected virtual object GetKeyForMutexCheck()
		{
			return this.CurrentLedgerRec.ID;
		}
		/// <summary>
		/// Sets the name for a newly created ledger. This is a method call to allow descendants
		/// to override.
		/// </summary>
		/// <param name="newName">name to set</param>
		protected virtual void SetNewNameOfNewLedger(string newName)
		{
			Ledger.Name = newName;
		}
        /// <summary>
        /// Get localized string of "this Ledger", according ledger type
        /// </summary>
        /// <returns></returns>
		protected abstract string GetLedgerNameString();
		/// <summary>
		/// Virtual to allow descendant classes to do more, i.e. before ledger is inserted or updated
		/// </summary>
		/// <returns> true if all conditions satisfied </returns>
		protected virtual bool LedgerPreInsertUpdateOk()
		{
			return true;
		}

        protected abstract string GetLedgerListReportName();
        #endregion

		#region Private

		/// <summary>
		/// Checks if a new ledger is dirty (asks user if they want to save the 
		/// new ledger) or if a currently selected ledger is dirty (asks user if 
		/// changes are to be saved to db).
		/// </summary>
		/// <returns>true if it's okay to leave the dirty ledger</returns>
		protected bool GetNewLed()
		{		
			if (this.IsDirty)
			{
				// For a new record, Yes inserts it, No discards it, and Cancel returns false so
				// the user keeps editing.
				if (Ledger.IsNewRecord())
				{
					AlertResult i = SimplySystem.Instance.AlertInstance.YNCAlert(new SimplyMessage(
						SimplyMessageId.ALRTLEDWA, "Ledger", "CREATELED"));

					if (AlertResult.ALRTYES == i)
						return this.InsertNewLed();

					return (i == AlertResult.ALRTNO);
				}

				// Existing records go through the save prompt, which descendants may override.
				return OkayToLeaveDirtyLedger();
			}
			return true;
		}
		/// <summary>
		/// Determines, based on user response, whether it's OK to leave a dirty ledger.
		/// </summary>
		/// <returns> true if it's OK to leave, false otherwise (i.e. user wants to keep working) </returns>
		virtual protected bool OkayToLeaveDirtyLedger()
		{
			AlertResult i = SimplySystem.Instance.AlertInstance.AskSaveAlert();

			if (AlertResult.ALRTCANCEL == i)
			{
				return false;
			}
			else if (AlertResult.ALRTYES == i)
			{
				if (!UpdateCurrentLed())  // return false if leaving loses data				
					return false;			
			}

			return true;
		}
		/// <summary>
		/// Updates an existing ledger in the database and updates the current ledger.
		/// </summary>		
		/// <returns>true if the move was successful</returns>
		protected bool UpdateCurrentLed()
		{		
			// Check for validity
			if (!this.CanSaveLedger())
				return false;

			bool retval = false;
            // Starts equal to the current index. DoRecordUpdate changes it only when the name
            // change moves the record in the sorted list.
            this.m_newRecNdx = this.CurrSelRecNdx;

            // The list entry is cloned before the update, so observers receive both the old and
            // the new entry.
            ListRec dbListRec = ((ListRec)this.ListRecMgr.ListCollection[this.CurrSelRecNdx]).Clone() as ListRec;

			if (m_useTransaction)
				retval = SimplySystem.Instance.TransactionManager.DoTransaction(
					new BoolTransactionMethod(this.DoRecordUpdate));
			else
			{
				// Without a transaction the method returns before the list, the sync data, the
				// original copy and the observers are brought up to date. The caller must do that
				// work itself.
				retval =  DoRecordUpdate();
				return retval;
			}
			
			if (retval)		// if successful
			{
				// A successful save clears the mutex flag, since the stored record now matches
				// this user's copy.
				m_mutex = false;

				// Update the SA LSTFILE4
				SADataSync.UpdateLSTRecord(GetModule, this.IDForSADataSync,
					CurrSelRecNdx, m_newRecNdx, ListRecIndexChanged()); 

				CurrSelRecNdx = m_newRecNdx;

				// The original and current records are both rebuilt from the commit copy, so
				// IsDirty reports false right after the save.
				this.OriginalLedgerRec = (ILedgerRec)((ICloneable)this.CommitLedgerRec).Clone();
				this.CurrentLedgerRec = (ILedgerRec)((ICloneable)this.OriginalLedgerRec).Clone();			

                this.LedgerObserver.OnLedgerRecordChanged(this, dbListRec,
                    (ListRec)this.ListRecMgr.ListCollection[this.CurrSelRecNdx]);

                this.UIToUpdate = true;
				this.AfterUpdated();
			}
			else if (m_newRecNdx != CurrSelRecNdx)
			{
				this.ListRecMgr.UpdateRecEdit((Ledger)this.OriginalLedgerRec,
					this.m_newRecNdx, this.CurrSelRecNdx);
			}
			else
			{
				this.ListRecMgr.UpdateLstRec((Ledger)this.OriginalLedgerRec,
					this.CurrSelRecNdx);
			}

			return retval;
		}
		/// <summary>
		/// Called at the end of UpdateCurrLed
		/// </summary>
		protected virtual void AfterUpdated()
		{
		}
		/// <summary>
		/// Reads the user-defined fields for a specified ledger.
		/// </summary>
		/// <param name="ledRec"> ledger record </param>
		/// <returns> Always true </returns>
		protected bool LoadUserDefinedFlds(ILedgerRec ledRec)
		{
			// The ledger and the user-defined fields are tightly bound together by the Ledger ID.
			ledRec.UserDefinedFlds.ID = ledRec.ID;
			ledRec.UserDefinedFlds.Load();
			return true;
		}

		/// <summary>
		/// Remove the specified record
		/// </summary>
		/// <returns> true if removed from database </returns>
		protected bool DoRecordRemove()
		{
			bool retval = true;

			// Fails by throwing, not by returning a result, so retval is still true when the
			// dependent removals run.
			Ledger.Delete();

			// BC's in here
			if (retval)// Just delete it, no warning needed because we want this to be deleted even if another user has it.
				CurrentLedgerRec.UserDefinedFlds.Delete(); 

			if (retval)// remove record dependencies
				retval = DoOtherRecordRelatedRemove();

			if (retval)
				retval = RemoveIconNdxForAllUsers();

			return retval;
		}
		/// <summary>
		/// Update the existing record in the db with existing original values
		/// </summary>
		/// <returns> true if db update is successful </returns>
		protected bool DoRecordUpdate()
		{
			bool retval = false;
			this.UpdateLedgerRec = this.CreateLedgerRec();
            // The commit copy is taken before anything is saved. On success it becomes both the
            // original and the current record.
            this.CommitLedgerRec = ((ICloneable)this.CurrentLedgerRec).Clone() as ILedgerRec;

            ((Ledger)this.UpdateLedgerRec).ID = this.OriginalLedgerRec.ID;

            // Retrieve a head-to-head copy from database for numeric comparisons:
            retval = this.ReadLedgerRec(this.UpdateLedgerRec);

			if (retval)
				retval = CheckAfterTransBegin();

			if (retval)  // We are (always) within a transaction at this point
			{
                // Lets ledgers that track sync data carry the original values into the commit copy
                // before it is merged and saved.
                if (this.CommitLedgerRec is ILedgerSync)
                {
                    (this.CommitLedgerRec as ILedgerSync).UpdateLedgerSync(this.OriginalLedgerRec);
                }

				// The commit copy, not the current record, is saved, so the current record stays
				// as the user left it if a later step fails.
				retval = MergeAndUpdateRecord((Ledger)CommitLedgerRec);
            }

			if (retval)	// Update Ledger Status with UpdateLedgerRec
			{
				((Ledger)UpdateLedgerRec).UpdateLedgerStatus((Ledger)UpdateLedgerRec);
			}

			if (retval)	
				retval = MergeAndUpdateRecord(this.CommitLedgerRec.UserDefinedFlds);
		
			if (retval)		// override to remove what's required
				retval = DoOtherRecordRelatedUpdate();

			if (retval)
			{	// Update List Control at last
				if (this.ListRecIndexChanged())
				{
					// The new slot is computed while the record still sits at CurrSelRecNdx, so a
					// position after it is one too high once the record is taken out. For example,
					// moving from index 2 to a name slot of 5 gives 4.
					this.m_newRecNdx = this.GetNewListRecIndex();

					if (this.m_newRecNdx > this.CurrSelRecNdx)
					{
						this.m_newRecNdx--;
					}

					this.ListRecMgr.UpdateRecEdit((Ledger)this.CommitLedgerRec, 
						this.CurrSelRecNdx , this.m_newRecNdx);
				}
				else
				{
					this.ListRecMgr.UpdateLstRec((Ledger)this.CommitLedgerRec, this.CurrSelRecNdx);
				}
			}

			return retval;
		}
		
		/// <summary>
		/// Save the record to the database
		/// </summary>
		/// <returns> true if successful </returns>
		protected bool DoRecordInsert()
		{
			bool retval = true;

			Ledger.Save();

			if (retval)
			{
				// The ledger and the user-defined fields are tightly bound together by the LedgerID.
				// When existing ledger is saved, the user-defined fields also need to be saved using
				// same ledgerID.  So, use this opportunity to set the user-defined fields' ID same as
				// the ledger id.
				CurrentLedgerRec.UserDefinedFlds.ID = Ledger.ID;
				CurrentLedgerRec.UserDefinedFlds.Save();
			}

			if (retval) // override to do what's needed
				retval = DoOtherRecordRelatedInsert();

			if (retval) // add record dependencies
                retval = this.AddIconNdxForAllUsers();

			if (retval)
			{
				// The list row is added last, only after every database step has succeeded, and
				// the position it returns becomes the current index.
				m_newRecNdx = this.ListRecMgr.AddRec(Ledger);
			}

			return retval;
		}

		/// <summary>
		/// Returns true if the ledger's name has been changed from the original.
		/// </summary>
		/// <returns> true if name changed. </returns>
		virtual protected bool ListRecIndexChanged()
		{
            return ((Ledger)this.OriginalLedgerRec).Name != ((Ledger)this.CurrentLedgerRec).Name;
		}

		/// <summary>
		/// Retrieves the proper list record index for the ledger
		/// </summary>
		/// <returns> integer index into ListRecMgr </returns>
		virtual protected int GetNewListRecIndex()
		{
            // FindNdxByName sets i to the slot the name would take in the sorted list. This
            // assumes the list manager is sorted by name.
            int i = 0;
            ((SortByNameListRecMgr)this.ListRecMgr).FindNdxByName(((Ledger)this.CommitLedgerRec).Name, out i);
		    
            return i;
		}         
		/// <summary>
		/// Sets up an ledger for editing.  Initializes original and current ledgers, 
		/// as well as the UI flags. This is the method to call when you need to
		/// create a new ledger
		/// </summary>
		protected virtual void InitializeNewLedger()
		{
			OriginalLedgerRec = CreateLedgerRec();
			InitializeMembersOfNewLedger();
			// The current record is cloned from the original after the type-specific setup, so a
			// new blank ledger starts out clean.
			CurrentLedgerRec = (ILedgerRec)((ICloneable)OriginalLedgerRec).Clone();
			m_mutex = false;
			SetFocusForNewLedger();
		}
		/// <summary>
		/// Override in descendents as needed, to do something after InitializeNewLedger
		/// </summary>
		protected virtual void SetFocusForNewLedger()
		{
			FocusID = FOCUS_NAME;
		}
        /// <summary>
        /// handle errors in saving a transient list - currently maps DatabaseException to the conflict error
        /// </summary>
        /// <param name="listToSave"> The list to merge and save </param>
        /// <returns> true if the save succeeded, otherwise false. A false return code
        /// indicates that a conflict was found, and the message has already been 
        /// presented to the user. </returns>
		protected virtual bool MergeAndUpdateEntityList(SimplyEntityList listToSave)
		{
			try
			{
				listToSave.Save();
				return true;
			}
			catch (DatabaseException exc)
			{
				// Only concurrency conflicts are handled here. The record is reloaded and false is
				// returned, and any other database error is rethrown.
				if (exc is ConcurrencyException)
				{
					this.ShowConflictError(true);
					this.UIToUpdate = true;
				}
				else 
				{
					throw;
				}
				return false;
			}
		}
		/// <summary>
		/// Special routine for saving one table. It conveys a DatabaseException if it
		/// can not save it (as there isn't much to do about that, or not worth the effort)
		/// </summary>
		/// <param name="toSave">The list to merge and save</param>
		/// <returns>true if the save succeeded, otherwise false. A false return code
		/// indicates that a conflict was found, and the message has already been 
		/// presented to the user.</returns>
		protected bool MergeAndUpdateRecord(SimplyEntity toSave)
		{
			try
			{
				toSave.Save(TableMergeRule.ForceMerge);
				return true;
			}
			catch (DatabaseException exc)
			{
				if (exc is ConcurrencyException)
				{
					this.ShowConflictError(true);
					this.UIToUpdate = true;
				}
				else 
				{
					throw;
				}
				return false;
			}
		}
		/// <summary>
		/// Previously inside DoRecordUpdate(), but making it virtual so different ledger types
		/// can do it differently.
		/// </summary>
		/// <returns>true if successful</returns>
		virtual protected bool CheckAfterTransBegin()
		{
			return true; //  must be common to ALL ledger types, so this version always returns true
		}
		/// <summary>
		/// Puts up a generic error message that the ledger has been
		/// created or changed between the time we started 
		/// an entry and the time we finished and tried to save it.
		/// </summary>
		/// <param name="dirty">true if the load of current checks for dirty</param>
		protected void ShowConflictError(bool dirty)
		{
			LedgerConflictError(GetLedgerNameString());
			// Reloads the record so the user sees the stored values, and the unsaved edits are
			// lost.
			if (dirty)
				this.LoadCurrentLedgerRec();
		}
		/// <summary>
		/// Add Icon Index for all users
		/// </summary>
		/// <returns>true if successful</returns>
		protected unsafe bool AddIconNdxForAllUsers()
		{
			// Icon indexes are updated through the home window only when company settings are not
			// loaded from the database.
			if (!CompanySetting.LoadFromDatabase)
				return SAHomeWindow.AddIconIndexForAllUsers((IntPtr)0, GetModule, Ledger.ID);
			else
				return true;
		}
		/// <summary>
		/// Remove Icon Index for all users
		/// </summary>
		/// <returns>true if successful</returns>
		protected unsafe bool RemoveIconNdxForAllUsers()
		{
			if (!CompanySetting.LoadFromDatabase)
				return SAHomeWindow.RemoveIconIndexForAllUsers((IntPtr) 0, GetModule, Ledger.ID);
			else
				return true;
		}
		/// <summary>
		/// Called by CanSaveLedger() after ValidRecordToSave() has returned true.
		/// Descendants override this to verify the existence of information that is absolutely needed
		/// in a ledger. The default implementation alerts the user if the name is blank. If the
		/// ledger has any more required fields, then get this virtual method and make the appropriate
		/// additional checks and alerts.
		/// </summary>
		/// <returns> true if all required fields are filled, false to leave the Save() method </returns>
		virtual protected bool LedgerNameIsNotNull()
		{
			if (Ledger.Name.Length <= 0
				|| MiscDll.IsStringAllBlanks(Ledger.Name))
			{
				LedgerNoEnterMessage(GetLedgerNameString(), 
                    SimplyLanguage.Instance.GetString("Alert", "ALRTNAME"));

                // Account ledgers report the description field (1), others report the name field
                // (0), following the field constants.
                this.InvalidField = (this is AccountLedgerModel) ? 1 : 0;
				return false;
			}
			
			return true;
		}
		/// <summary>
		/// Called by CanSaveLedger() after LedgerNameIsNotNull() has returned true.
		/// Descendants override this to verify the name uniqueness of ledgers that have
		/// name uniqueness constraints. The default implementation alerts the user if another ledger has
		/// the given name.
		/// </summary>
		/// <returns> true stop saving operations, so alert the user </returns>
		virtual protected bool LedgerNameIsDuplicate()
		{
			// The duplicate lookup runs only for new records or renamed ones, so an unchanged name
			// does not match its own row.
			if (Ledger.IsNewRecord() ||
				Ledger.Name != ((Ledger)this.OriginalLedgerRec).Name)
			{
				int id = 0;
				// The lookup ignores case, so names that differ only in case count as duplicates.
				if (this.LedgerDataService.FindNameNoCase(Ledger.Name,
					SimplyLanguage.Instance.UseEnglish(), ref id))
				{
					LedgerErrorMessage(SimplyMessageId.ALRTLEDDE,
						SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID"),
						GetLedgerNameString(),
						SimplyLanguage.Instance.GetString("Alert", "ALRTNAME"),
						"TITLE_SAMEENTRY");
                    this.InvalidField = NAME_INVALID_FIELD;
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// True if the current ledger is the first one on the list
		/// </summary>
		private bool IsFirstLedgerRecord()
		{
			return 0 == CurrSelRecNdx;
		}
		/// <summary>
		/// True if the current ledger is the last one on the list
		/// </summary>
		private bool IsLastLedgerRecord()
		{
			return this.ListRecMgr.Count - 1 == CurrSelRecNdx;
		}
		#endregion

		#region Descendant Interfaces

        /// <summary>
        /// This must be implemented.
        /// </summary>
        abstract protected Sage.Simply.Domain.Entities.ListRecMgr ListRecMgr { get; }
        abstract protected LedgerDataService LedgerDataService { get; }

        abstract protected Sage.Simply.Domain.Entities.LedgerObserver LedgerObserver { get; }
        /// <summary>
		/// Called by LoadLedgerRecByID(); these must be implemented by the descendants
		/// </summary>
		/// <param name="ledRec"> The record to read the full record into-by-ID </param>
		/// <returns> true if load success </returns>
		abstract protected bool ReadLedgerRec(ILedgerRec ledRec);
		/// <summary>
		/// Checks to see if the current ledger can be deleted.
		/// </summary>
		/// <param name="delLed"></param>
		abstract protected bool CanRemoveCurrentLed(Ledger delLed);   
		/// <summary>
		/// Enables descendant classes to do more complex validity checks on updates
		/// </summary>
		/// <returns>true if valid can-update-cur-led</returns>
		abstract protected bool CanUpdateCurrentLed();
		/// <summary>
		/// Enables descendant classes to do more complex validity checks on inserts.
		/// </summary>
		/// <returns> true if valid can-insert-cur-led </returns>
		abstract protected bool CanInsertCurrentLed();
		/// <summary>
		/// Remove associates with the ledger before deleting a ledger
		/// </summary>
		/// <returns> true if success </returns>
		abstract protected bool DoOtherRecordRelatedRemove();
		/// <summary>
		/// Updates records related to the ledger
		/// </summary>
		/// <returns> true if success </returns>
		abstract protected bool DoOtherRecordRelatedUpdate();
		/// <summary>
		/// Inserts records related to the ledger
		/// </summary>
		/// <returns> true if success </returns>	
		abstract protected bool DoOtherRecordRelatedInsert();
		/// <summary>
		/// Returns a current instance of the appropriate type of ILedgerRec
		/// </summary>
		/// <returns></returns>
		abstract protected ILedgerRec CreateLedgerRec();
		/// <summary>
		/// Returns a current instance of the appropriate type of Ledger
		/// </summary>
		/// <returns></returns>
		abstract protected Ledger CreateLedger();
		/// <summary>
		/// Returns a current instance of the appropriate type of LedgerListModel
		/// </summary>
		/// <returns></returns>
		abstract protected LedgerListModel CreateLedgerListModel();
		/// <summary>
		/// Implement this to check to see if the Ledger is valid to save to db, considering procedures in
		/// existing main windows. Must be the first validity check in CanSaveLedger().
		/// </summary>
		/// <returns> true if valid </returns>
		abstract protected bool ValidRecordToSave();
		/// <summary>
		/// Implement this to initialize ledger type-specific members for a new ledger
		/// </summary>
		abstract protected void InitializeMembersOfNewLedger();
		#endregion

		#region Inner Types

		/// <summary>
		/// Interface to represent record for each type of ledger
		/// </summary>
        protected interface ILedgerRec
		{
			int ID { get; }

			LedgerUDF UserDefinedFlds { get; }
		}
        protected interface ILedgerSync
        {
            void UpdateLedgerSync(ILedgerRec OrigLedgerRec);
        }
		#endregion
	}
}
