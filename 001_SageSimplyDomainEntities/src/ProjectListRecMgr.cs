using System;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// The Project ListRec Manager
	/// </summary>
	public class ProjectListRecMgr : SortByNameListRecMgr
	{
		/// <summary>
		/// Holds the single shared manager. PurgeMgrInstance clears it, so the next Instance call
		/// builds a fresh one.
		/// </summary>
		private static ProjectListRecMgr m_listRecMgr;

		/// <summary>
		/// Protected constructor cause of singleton
		/// </summary>
		protected ProjectListRecMgr()
		{
			//Nothing to do here
		}

		/// <summary>
		/// Property returning the ledgerobserver pointer
		/// </summary>
		public override LedgerObserver LedgerObserver
		{
			get
			{
				// Each property hands back the shared project observer, so every manager notifies
				// the same listeners.
				return ProjectLedgerObserver.Instance;
			}
		}

		/// <summary>
		/// Property returning the ledgerListviewObserver pointer
		/// </summary>
		public override LedgerObserver ListViewLedgerObserver
		{
			get
			{
				return ProjectListGridViewObserver.Instance;
			}
		}

		/// <summary>
		/// Builds a new list object on each read, so callers should not expect the same instance
		/// twice.
		/// </summary>
		protected override IListRectList ListRecList
		{
			get
			{
				return new ProjectListRecList();
			}
		}

		/// <summary>
		/// Builds a new data service on each read; no state is kept between calls.
		/// </summary>
		protected override Sage.Simply.DataAccess.Custom.LedgerDataService LedgerDataServiceInstance
		{
			get
			{
				return new ProjectDataService();
			}
		}

		protected override ListRecMgrObserver ListRecManagerObserver
		{
			get
			{
				return ProjectListRecMgrObserver.Instance;
			}
		}


		/// <summary>
		/// Singleton
		/// </summary>
		public static new ProjectListRecMgr Instance
		{
			get
			{
				// The creation check is not locked, so two threads reaching this at once could
				// each build a manager.
				if (m_listRecMgr == null)
				{
					m_listRecMgr = new ProjectListRecMgr();
					// This notification used when Simply loaded from file (not actual
					// file but legacy db access) and may be removed instead of call in ListRecList/LoadFromDB
					if (LoadFromDatabase == false)
					{
						ProjectListRecMgrObserver.Instance.OnListRecMgrInstantiated();
					}
				}
				return m_listRecMgr;
			}
		}

		///<summary>
		/// Checks if the user has access to edit this ledger
		/// Returns True if user have access
		/// </summary>
		public override bool CanEditLedger()
		{
			return User.Instance.CanEditProjectLedger();
		}

		///<summary>
		/// Returns the Component Name of this ledger as a string
		/// </summary>
		public override string GetNameOfLedger(ListRec listRec)
		{
			// The name is taken from the current language, so the text changes when the language
			// is switched.
			return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
		}

		/// <summary>
		/// Returns an empty list Rec
		/// </summary>
		public override ListRec CreateListRecInstance()
		{
			return new ProjectListRec();
		}

		/// <summary>
		/// Clears the Budget flag on every project now in the list. The change is made in memory
		/// only; nothing here saves it.
		/// </summary>
		public void ResetPrjBudge()
		{
			foreach (ProjectListRec listRec in this.ListCollection)
			{
				listRec.Budget = false;
			}
		}

		#region Utilities

        /// <summary>
        /// Pruge the Singleton of this instance
        /// to make sure the list is loaded from db next time Instance is requested.
        /// </summary>
		protected override void PurgeMgrInstance()
		{
			// After this the next Instance call builds a new manager, and the list is loaded
			// again.
			m_listRecMgr = null;
		}

		///<summary>
		/// Used before we know it's been deleted, or if never used
		///</summary>
		protected override bool ReloadDesktopLstRecord()
		{
			// Passes false: the record may still exist, so related records are not forced to
			// reload.
			return SADataSync.ReloadLSTRecord(5, false);
		}

		///<summary>
		/// Used when it was just deleted (we know there's a Parent, so don't UpDate Child)
		///</summary>
		protected override bool AlwaysReloadDesktopLstRecord()
		{
			// Passes true because the record was just deleted and its parent is known to exist.
			return SADataSync.ReloadLSTRecord(5, true);
		}

		/// <summary>
		/// Gets the name of this ledger
		/// </summary>
		protected override string GetIDForNameOfLedger(ListRec listRec)
		{
			return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
		}

		/// <summary>
		/// Make up a string for message box
		/// </summary>
		protected override string FillAskInactiveString(string msg, ListRec listRec)
		{
			// Placeholder {0} takes the record's display text and {1} takes the project ledger
			// name in the current language.
			return String.Format(msg, listRec.DisplayString, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
		}

		/// <summary>
		/// Factory method
		/// </summary>
		/// <param name="ID">ID of the Entity to instantiate</param>
		/// <returns>New Project Ledger</returns>
		public override Ledger CreateLedgerInstance(int ID)
		{
			return new Project(ID);
		}

		#endregion
	}
}
