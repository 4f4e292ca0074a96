using System;
using System.Linq;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// contains a list of ListRec objects, and provides managing operations on the list. Every actual
    /// ledger type will have a manager of its own, derived from this class. 
    /// 
    /// Common actions defined in the base class include:
    /// 
    /// get a specific ListRec
    /// get a ListRec object based on provided information
    /// operations on the data in the list, including add/remove/refresh
    /// reload all the list records in the collection
    /// undo the list records from backup, etc.
    /// 
    /// The actual manager classes need to implement virtual methods to provide ledger
    /// specific information. 
    /// 
    /// </summary>
	public abstract class ListRecMgr : ListItemCollectionBase
	{
		public static void SetLoadFromDatabaseFlag(bool value)
		{
			LoadFromDatabase = value;
		}

		/// <summary>
		/// Returns false and shows an access-denied alert when the ledger cannot be edited. The
		/// remove check below is the same but uses the remove tooltip text.
		/// </summary>
		public bool CheckCreateAccessAndWarn()
		{
			if (!CanEditLedger())
			{
				string msg = SimplyLanguage.Instance.GetString("Journal", "NOOPJOUR");
				msg = String.Format(msg, SimplyLanguage.Instance.GetString("LedgWind", "LEDGTOOLTIPCREATE"));
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AccessDeniedCantModify, msg));
				return false;
			}
			return true;
		}

		public bool CheckRemoveAccessAndWarn()
		{
			if (!CanEditLedger())
			{
				string msg = SimplyLanguage.Instance.GetString("Journal", "NOOPJOUR");
				msg = String.Format(msg, SimplyLanguage.Instance.GetString("LedgWind", "LEDGTOOLTIPREMOVE"));
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AccessDeniedCantModify, msg));
				return false;
			}
			return true;
		}

        /// <summary>
        /// This checks if the list record needs to be updated based
        /// the ledger record usually can be derived from ListRec record. 
        /// Only obsolete or derived data needs to be considered. 
        /// </summary>
		virtual public bool NeedUpdateStatus(Ledger newLed, Ledger oldLed)
		{
			// Both ledgers are turned into list records so the comparison covers only the data a
			// list record holds.
			ListRec newlistRec = CreateListRecInstance();
			newlistRec.SetFromLedgRec(newLed);

			ListRec oldlistRec = CreateListRecInstance();
			oldlistRec.SetFromLedgRec(oldLed);

			return newlistRec.NeedUpdateStatus(oldlistRec);
		}

		public bool IsIndexInRange(int index)
		{
			if (ListCollection == null)
			{
				return false;
			}

			// A null list counts as empty, so every index is out of range.
			return (index < 0 || index >= ListCollection.Count) == false;
		}

		public ListRec GetRecById(int ID)
		{
			return GetRecCopyByNdx(GetNdxById(ID));
		}

		public ListRec GetRecCopyByNdx(int index)
		{
			if (IsIndexInRange(index))
			{
				// A clone is returned, so changes to the result do not reach the stored list
				// record.
				return (ListRec)((ListRec)ListCollection[index]).Clone();
			}
			// An unknown index gives a new blank list record rather than null, so callers such as
			// GetRecNamById never have to check for null.
			return CreateListRecInstance();
		}

		public virtual int GetNdxById(int ID)
		{
			return ListLinearSearch(ID);
		}

		public int GetIdByNdx(int index)
		{
			if (IsIndexInRange(index))
			{
				return ((ListRec)(ListCollection[index])).ID;
			}

			// Zero is returned for an out-of-range index, which FindNdxById treats as the "no
			// record" ID.
			return 0;
		}

		public void SetRecById(int ID, ListRec listRec)
		{
			SetRecByNdx(GetNdxById(ID), listRec);
		}

		virtual public void SetRecByNdx(int index, ListRec listRec)
		{
			if (IsIndexInRange(index))
			{
				ListCollection[index] = listRec;
			}
		}

		public void InsertRecAtPos(ListRec listRec, int index)
		{
			// The clone is stored, so the caller's object is not shared with the list. The index
			// is not checked here.
			ListCollection.Insert(index, listRec.Clone());
		}

		public void GetNameByNdx(int index, ref string name)
		{
			name = String.Empty;
			if (IsIndexInRange(index))
			{
				name = GetRecCopyByNdx(index).Name;
			}
		}

		public string GetRecNamById(int ID)
		{
			return GetRecById(ID).Name;
		}

		public string GetRecNamByNdx(int index)
		{
			if (IsIndexInRange(index))
			{
				return GetRecCopyByNdx(index).Name;
			}
			return String.Empty;
		}

		public bool RecInActiveByNdx(int index)
		{
			return IsIndexInRange(index) && GetRecCopyByNdx(index).Inactive;
		}

        /// <summary>
        /// tries to find the record (list record and index) based on a given ID. the ListRec of the corresponding 
        /// index will be updated and returned to a ListRec object for further usage. 
        /// if the list does not have a corresponding ListRec object, index will be the index of Seek for a New record
        /// </summary>
        /// <returns>returns if the ListRec record can be found though the list</returns>
		public bool FindNdxById(int ID, ref int index)
		{
			bool returnValue = false;
			// An ID of 0 means a new record, and the index is set to the last position instead of
			// being searched for.
			if (ID != 0)
			{
				index = GetNdxById(ID);
				if (IsIndexInRange(index))
				{
					// The ID is checked again because a derived GetNdxById may return a nearby
					// index instead of an exact match.
					returnValue = GetRecCopyByNdx(index).ID == ID;
				}
			}
			else
			{
				index = Count - 1;
			}
			return returnValue;
		}

		public int AddRec(Ledger newRec)
		{
			ListRec listRec=CreateListRecInstance();
			// The insert position is worked out from the ledger before the list record is filled,
			// so the list stays in the derived class's sort order.
			int index = FindNdxForInsert(newRec);
			listRec.SetFromLedgRec(newRec);
			InsertRecAtPos(listRec, index);
			return index;
		}

		public void DeleteRecAtPos(int index)
		{
			if (IsIndexInRange(index))
			{
				ListCollection.RemoveAt(index);
			}
		}

        /// <summary>
        /// This function refreshed the ListRec based old ListRecord at a given index. 
        /// It will assume the key properties have not been changed. use UpdateRecEdit instead
        /// if key property changed.
        /// </summary>
		public void UpdateLstRec(Ledger ledgerRec, int oldNdx)
		{
			// Outside shared mode the record at oldNdx is updated in place and the index is not
			// checked. In shared mode RefreshRec also moves it when its key changed.
			if (!SimplySystem.Instance.SharedMode)
			{
				((ListRec)ListCollection[oldNdx]).SetFromLedgRec(ledgerRec);
			}
			else
			{
				int newNdx = 0;
				RefreshRec(ledgerRec, oldNdx, ref newNdx);
			}
		}

		public void UpdateRecEdit(Ledger ledgerRec, int oldIndex, int newIndex)
		{
			ListRec newListRec = GetRecCopyByNdx(oldIndex);
			newListRec.SetFromLedgRec(ledgerRec);
			
			// need to at least update the display string
			DeleteRecAtPos(oldIndex);
			InsertRecAtPos(newListRec, newIndex);
		}

        /// <summary>
        /// This function deals with key value changes.
        /// </summary>
		public bool RefreshRec(Ledger ledgerRec, int oldNdx, ref int newNdx)
		{
			bool refreshOK = true;
			int newIndex = oldNdx;
			ListRec oldListRec = (ListRec)ListCollection[oldNdx];

			// maybe a record is deleted by other users
			if (CannotRefreshRec(ledgerRec, oldListRec))
			{
				return false;
			}			
			
			bool isKeyChanged = IsKeyChanged(ledgerRec, oldListRec, ref newIndex);
			// FindNdxForInsert counts the old entry, which is removed first, so a target after it
			// moves back by one. Example: old 2, found 5, inserted at 4.
			if (isKeyChanged && newIndex > oldNdx)
				newIndex--;
			if (isKeyChanged)
			{
				UpdateRecEdit(ledgerRec, oldNdx, newIndex);
			}
			else
			{
				// Key unchanged, so the stored record is updated in place and its position stays
				// the same.
				oldListRec.SetFromLedgRec(ledgerRec);
			}

			newNdx = newIndex;
			return refreshOK;
		}

        /// <summary>
        /// Checks if the records need to be reloaded for status changes. typically, only new created records and LSTREC.DAT need
        /// to be reloaded to confirm changes of reports' availability 
        /// For embedded and reports-only scenarios, the LSTREC.DAT normally has been updated during user operations (i.e. invoices).
        /// Although it should be faster with the reload request. but the right way needs to make sure lstrec.dat always updated in those cases.
        /// 
        /// </summary>
		public bool ReloadLSTRecsForStatusChange()
		{
			// In database mode a reload happens only when a fresh ledger reports a status change.
			// Otherwise a desktop reload is tried only in shared mode.
			if (LoadFromDatabase)
			{
				if (!CreateLedgerInstance().IsStatusChanged())
				{
					return false;
				}
				ReloadRecords();
				LedgerObserver.OnLedgerReloaded(null);
			}
			else if (!SimplySystem.Instance.SharedMode || !ReloadDesktopLstRecord())
			{
				return false;
			}
			return true;
		}

		public bool AlwaysReloadLSTRecs()
		{
			if (!AlwaysReloadDesktopLstRecord())
			{
				return false;
			}
			return true;
		}

		public virtual void ReloadRecords()
		{
			// Back up original data, which should be only for timestamp
			IBasicList recordsBackup = ListCollection.Clone() as IBasicList;
			// fill in new data
			Load();
			// Most managers skip the copy-back, and only those that override CopyAfterReload use
			// it.
			if (!CopyAfterReload)
				return;
			
			// Copy back off backup to the newly read records
			int newNdx = 0;
            foreach (ListRec listRecBackup in recordsBackup)
			{
				// Records that no longer exist after the reload are skipped.
				newNdx = GetNdxById(listRecBackup.ID);
				if (IsIndexInRange(newNdx))
				{
					((ListRec)ListCollection[newNdx]).CopyFromOldListRec(listRecBackup);
				}
			}
		}

		protected static bool LoadFromDatabase
		{
			get { return m_loadFromDatabase; }
			set { m_loadFromDatabase = value; }
		}

		public void BackupRecs()
		{
			m_listRecBackup = (IBasicList)ListCollection.Clone();
		}

        /// <summary>
        /// only copy data for existing lstrec
        /// </summary>
		public void UndoRecsBackup(bool hasCommited)
		{
			// Copying element by element keeps the same list objects, and this requires the list
			// to have the same length and order as when BackupRecs ran. The backup is cleared
			// either way.
			if (!hasCommited)
			{
				// using existing list record to make sure the records are not removed or added
				for (int i = 0; i < ListCollection.Count; i++)
				{
					ListRec currentListRec = ListCollection[i] as ListRec;
					ListRec backupListRec = m_listRecBackup[i] as ListRec;
					SimplyAssert.IsTrue(currentListRec.ID == backupListRec.ID, "When backing up list records happens, " +
						"list records are not supposed to be removed or inserted.");
					currentListRec.CopyFrom(backupListRec);
				}

				ListViewLedgerObserver.OnLedgerReloaded(this);
			}
			m_listRecBackup = null;
		}

		virtual public string GetNameOfLedger(ListRec listRec)
		{
			return SimplyLanguage.Instance.GetString("Misc", GetIDForNameOfLedger(listRec));
		}

		public string GetNameOfLedger()
		{
			return GetNameOfLedger(CreateListRecInstance());
		}

		public bool AskIndAlertInActive(ListRec listRec, SimplyString message)
		{
			string strMessage = FillAskInactiveString(message.GetString(), listRec);
			
			// The question is only asked when the ledger can be edited. Otherwise the inactive
			// message is shown as an access-denied alert.
			if (!CanEditLedger())
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AccessDeniedInactive, strMessage));
				return false;
			}

			string indAlertQuestionFormat = SimplyLanguage.Instance.GetString("Alert", "ALRTINACTIVEQUESTION");
			string indAlertQuestion = String.Format(indAlertQuestionFormat, GetNameOfLedger(listRec));
			strMessage += indAlertQuestion;
			if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, strMessage)) == AlertResult.YES)
			{
				// SetLedgerActive runs inside a transaction. The cached list record changes and
				// observers are told only after it succeeds.
				bool indStatus = SimplySystem.Instance.TransactionManager.DoTransaction(SetLedgerActive, listRec);
			
				// when indAlert operation succeed, optional action after alert operation
				if (indStatus)
				{
					// The clone keeps the before-state for observers before the list record is
					// changed.
					ListRec oldListRec = (ListRec)listRec.Clone();
					listRec.Inactive = false;
					LedgerObserver.OnLedgerRecordChanged(this, oldListRec, listRec);
				}
			
				return indStatus;
			}
		
			return false;
		}

		public bool SetLedgerActive(object listRec)
		{
			ListRec listRecObj = listRec as ListRec;

			Ledger ledgerRec = CreateLedgerInstance(listRecObj.ID);
			// If the lock cannot be taken nothing is changed and the transaction reports failure.
			if (ledgerRec.Lock())
			{
				ledgerRec.Inactive = false;
				ledgerRec.Save();
				return true;
			}
			return false;
		}
        /// <summary>
        /// set inactive based on ListRec.
        /// </summary>
		public bool SetInactive(string ledgerName)
		{
			// Returns false at once in shared mode, so this only works in single-user mode.
			if (SimplySystem.Instance.SharedMode)    // only in non-shared mode
			{
				return false;
			}

			ListRec listRec = GetListRecByName(ledgerName);
			if (listRec == null)
				return false;//can not happen, but have a double care

			bool indStatus = SimplySystem.Instance.TransactionManager.DoTransaction(SetLedgerInactive, listRec);
			
			// when inactive operation succeed, optional action after alert operation
			if (indStatus)
			{
				ListRec oldListRec = (ListRec)listRec.Clone();
				listRec.Inactive = true;
				LedgerObserver.OnLedgerRecordChanged(this, oldListRec, listRec);				
			}
			
			return indStatus;
		}
		
		/// <summary>
		/// default impl, derived class should give the correct one
		/// </summary>
		virtual protected string FillAskInactiveString(string msg, ListRec listRec)
		{
			return String.Format(msg, listRec.DisplayString);
		}

		protected Ledger CreateLedgerInstance()
		{
			return CreateLedgerInstance(0);
		}

        /// <summary>
        /// Search a recored matching the given ID in the collection
        /// </summary>
		protected int ListLinearSearch(int ID)
		{
			int index = 0;
			foreach (ListRec listRec in ListCollection)
			{
				if (ID == listRec.ID)
				{
					return index;
				}
				index++;
			}

			return -1;
		}

		protected virtual bool CannotRefreshRec(Ledger ledgerRec, ListRec oldListRec)
		{
			return (ledgerRec.ID != oldListRec.ID);
		}

		protected virtual bool IsKeyChanged(Ledger ledgerRec, ListRec oldListRec, 
			ref int newIndex)
		{
			bool keyChanged = (MiscDll.CompareForSort(ledgerRec.Name, oldListRec.Name) != 0);
			
			if (keyChanged)
			{
				newIndex = FindNdxForInsert(ledgerRec);
			}

			return keyChanged;
		}

		protected virtual void Load()
		{
			// Without an open connection the list is built around a new blank list record instead
			// of being loaded.
			if (ConnectionManager.Instance.IsConnectionOpen)
			{
				IListRectList listrecList = ListRecList;
				listrecList.Load();
				ListCollection = listrecList as IBasicList;
			}
			else
			{
				ListCollection = ListUtil.CreateBasicListWithObject(CreateListRecInstance());
			}
		}

		public bool SetLedgerInactive(object listRec)
		{
			ListRec listRecObj = listRec as ListRec;

			Ledger ledgerRec = CreateLedgerInstance(listRecObj.ID);
			if (ledgerRec.Lock())
			{
				ledgerRec.Inactive = true;
				ledgerRec.Save();
				return true;
			}
			return false;
		}

		private void SimplySystem_CompanyClosed()
		{
			// The handler removes itself so the manager is purged only once for each company
			// close.
			SimplySystem.Instance.CompanyClosed -= new SimplyEventHandler(SimplySystem_CompanyClosed);
			PurgeMgrInstance();
		}

		static protected bool AskIndAlertInternal(ListRecMgr manager, ListRec listRec, SimplyString message)
		{
			// When internal-activity checking is off, every record is accepted without asking.
			if (!VersionFactoryDomainData.Instance.CheckInternalActivityItem)
			{
				return true;
			}

			string strMessage = String.Format(message.GetString(), listRec.DisplayString);
			if (!manager.CanEditLedger())
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AccessDeniedInternal, strMessage));
				return false;
			}

			string indAlertQuestionFormat = SimplyLanguage.Instance.GetString("Alert", "ALRTINTERNALQUESTION");
			string indAlertQuestion = String.Format(indAlertQuestionFormat, manager.GetNameOfLedger(listRec));
			strMessage += indAlertQuestion;
			if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, strMessage)) == AlertResult.YES)
			{
				// The ledger object is built before the transaction and passed to
				// SetLedgerInternal as its argument.
				bool indStatus = SimplySystem.Instance.TransactionManager.DoTransaction(SetLedgerInternal, manager.CreateLedgerInstance(listRec.ID));
			
				// when indAlert operation succeed, optional action after alert operation
				if (indStatus)
				{
					// The same list record is passed as old and new, so observers only get a
					// notice to redraw.
					manager.LedgerObserver.OnLedgerRecordChanged(null, listRec, listRec);
				}
			
				return indStatus;
			}
		
			return false;
		}

		static private bool SetLedgerInternal(object ledgerRec)
		{
			Ledger ledger = ledgerRec as Ledger;
			if (ledger.Lock())
			{
				// The clone is taken before the flag is cleared so UpdateLedgerAndList can compare
				// status against the old state. The ledger must implement ILedgerWithInternalFlag.
				Ledger oldRec = ledger.Clone() as Ledger;
				(ledger as ILedgerWithInternalFlag).Internal = false;
				ledger.UpdateLedgerAndList(oldRec);
				return true;
			}
			return false;
		}

        /// <summary>
        /// the default constructor. invokes load from database if load flag is true
        /// </summary>
        protected ListRecMgr()
        {
            // LoadFromDatabase is static, so SetLoadFromDatabaseFlag affects every manager created
            // after it is called.
            if (LoadFromDatabase)
            {
                Load();
            }
            else
            {
                ListCollection = ListUtil.CreateBasicListWithObject(CreateListRecInstance());
            }

            // Each manager subscribes for a company close so it can purge itself, and the handler
            // then unsubscribes.
            SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(SimplySystem_CompanyClosed);
        }

        /// <summary>
        /// used for custome field manager special repair request.
        /// </summary>
        protected  virtual bool CopyAfterReload
        {
            get { return false; }
        }

		public abstract LedgerObserver LedgerObserver { get; }
        public abstract LedgerObserver ListViewLedgerObserver { get; }

		/// <summary>
		/// creats a generic ledger Instance
		/// </summary>
		public abstract Ledger CreateLedgerInstance(int ID);
		public abstract bool CanEditLedger();

        protected abstract LedgerDataService LedgerDataServiceInstance { get; }
        protected abstract IListRectList ListRecList { get; }
		
		protected abstract ListRecMgrObserver ListRecManagerObserver { get; }
		public abstract ListRec CreateListRecInstance();
		public abstract ListRec LedgerRecordExisting(string text);
		protected abstract ListRec GetListRecByName(string ledgerName);
		protected abstract string GetIDForNameOfLedger(ListRec listRec);

		/// <summary>
		/// Returns the index where the record belongs in sort order, counted in the list as it
		/// currently stands.
		/// </summary>
		protected abstract int FindNdxForInsert(Ledger newRec);
		protected abstract void PurgeMgrInstance();
		protected abstract bool ReloadDesktopLstRecord();
		protected abstract bool AlwaysReloadDesktopLstRecord();

		static private bool m_loadFromDatabase = false;

		private IBasicList m_listRecBackup;
	}
}
