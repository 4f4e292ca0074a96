using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.InteropToLegacy;

using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This is the static collection of all CustomerListRecs
	/// </summary>
	public class CustomerListRecMgr : SortByNameListRecMgr
	{
		#region Fields

		/// <summary>
		/// A lazily created singleton with no locking, so first use is assumed to be on a single
		/// thread.
		/// </summary>
		private static CustomerListRecMgr m_listRecMgr;

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Don't instantiate; There is only one.
		/// </summary>
		protected CustomerListRecMgr()
			: base()
		{
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// An Observer that watches the entity for changes
		/// </summary>
		public override LedgerObserver LedgerObserver
		{
			get
			{
				return CustomerLedgerObserver.Instance;
			}
		}

		/// <summary>
		/// An Observer that watches a listview for changes
		/// </summary>
		public override LedgerObserver ListViewLedgerObserver
		{
			get
			{
				return CustomerListGridViewObserver.Instance;
			}
		}

		/// <summary>
		/// The single instance of the customer list record manager.
		/// </summary>
		public static CustomerListRecMgr Instance
		{
			get
			{
				// PurgeMgrInstance clears this field, so the next access builds and announces a
				// new manager.
				if (m_listRecMgr == null)
				{
					m_listRecMgr = new CustomerListRecMgr();
					// The instantiation notice is only sent when the manager is not loading from
					// the database.
					if (!ListRecMgr.LoadFromDatabase)
					{
						CustomerListRecMgrObserver.Instance.OnListRecMgrInstantiated();
					}
				}
				return m_listRecMgr;
			}
		}

		#endregion // Properties

		#region Abstract Overrides


		/// <summary>
		/// This returns the custom data service for the list record type/ledger
		/// </summary>	
		protected override LedgerDataService LedgerDataServiceInstance
		{
			get
			{
				// A new service object is returned on every access; no instance is cached.
				return new CustomerDataService();
			}
		}


		/// <summary>
		/// This holds all of the List Recs of a given type.
		/// </summary>
		protected override IListRectList ListRecList
		{
			get
			{
                // A new, empty list is returned on every access.
                return new CustomerListRecList();
			}
            
        }

        /// <summary>
        /// True, IDs can change.
        /// </summary>
        protected override bool CopyAfterReload
        {
            get
            {
                return true;
            }
        }

		/// <summary>
		/// An Observer that watches the manager itself
		/// </summary>
		protected override ListRecMgrObserver ListRecManagerObserver
		{
			get
			{
				return CustomerListRecMgrObserver.Instance;
			}
		}

		public override bool CanEditLedger()
		{
			return User.Instance.CanEditCustomerLedger();
		}

		public override ListRec CreateListRecInstance()
		{
			return new CustomerListRec();
		}

		protected override void PurgeMgrInstance()
		{
			m_listRecMgr = null;
		}

		protected override bool ReloadDesktopLstRecord()
		{
			// The second argument is false here; AlwaysReloadDesktopLstRecord passes true for the
			// same record type.
			return SADataSync.ReloadLSTRecord(2, false);
		}

		protected override bool AlwaysReloadDesktopLstRecord()
		{
			return SADataSync.ReloadLSTRecord(2, true);
		}

		protected override string GetIDForNameOfLedger(ListRec listRec)
		{
			// The same ID is returned whatever listRec is passed.
			return "MISCCUST";
		}

		public override Ledger CreateLedgerInstance(int ID)
		{
			return new Customer(ID);
		}

		#endregion

		#region Methods

		public bool AskIndAlertInternal(CustomerListRec listRec, SimplyString message)
		{
			return ListRecMgr.AskIndAlertInternal(this, listRec, message);
		}

		#endregion // Methods
	}
}
