/*
 * Gives the SortByNameListRecMgr base its vendor-specific parts: observers, data service, record
 * list, and factories for list records and Vendor ledgers. Instance creates one shared manager on
 * first use. PurgeMgrInstance clears it, so the next Instance call builds a fresh one.
 */
namespace Sage.Simply.Domain.Entities
{
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.Simply.Common;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Custom;
	using Sage.Simply.InteropToLegacy;

	public class VendorListRecMgr : SortByNameListRecMgr
	{
		private static VendorListRecMgr m_listRecMgr;
		
		protected VendorListRecMgr()
		{
		}

		public override LedgerObserver LedgerObserver
		{
			get
			{
				return VendorLedgerObserver.Instance;
			}
		}

		public override LedgerObserver ListViewLedgerObserver
		{
			get
			{
				return VendorListGridViewObserver.Instance;
			}
		}

		/// <summary>
		/// Each read returns a new, separate VendorListRecList.
		/// </summary>
		protected override IListRectList ListRecList
		{
			get
			{
				VendorListRecList list = new VendorListRecList();
				return list;
			}
		}

		/// <summary>
		/// Each read creates a new VendorDataService rather than reusing one.
		/// </summary>
		protected override LedgerDataService LedgerDataServiceInstance
		{
			get
			{
				return (new VendorDataService());
			}
		}

		protected override ListRecMgrObserver ListRecManagerObserver
		{
			get
			{
				return VendorListRecMgrObserver.Instance;
			}
		}

		public static VendorListRecMgr Instance
		{
			get
			{
				if( m_listRecMgr == null )
				{
					m_listRecMgr = new VendorListRecMgr();
					// The instantiation notice goes to the observer only on the first creation and
					// only while LoadFromDatabase is false. Later calls return the cached manager
					// without notifying.
					if( !LoadFromDatabase )
					{
						VendorListRecMgrObserver.Instance.OnListRecMgrInstantiated();
					}
				}
				return (m_listRecMgr);
			}
		}

		public override bool CanEditLedger()
		{
			return User.Instance.CanEditVendorLedger();
		}

		public override ListRec CreateListRecInstance()
		{
			return new VendorListRec();
		}

		protected override void PurgeMgrInstance()
		{
			m_listRecMgr = null;
		}

		protected override bool ReloadDesktopLstRecord()
		{
			return SADataSync.ReloadLSTRecord( (int) eLIST_REC_TYPE.VENDOR, false );	
		}

		/// <summary>
		/// Matches ReloadDesktopLstRecord except that it passes true instead of false for the
		/// vendor record type.
		/// </summary>
		protected override bool AlwaysReloadDesktopLstRecord()
		{
			return SADataSync.ReloadLSTRecord( (int) eLIST_REC_TYPE.VENDOR, true );
		}

		/// <summary>
		/// The listRec argument is ignored, and every vendor record gets the same fixed ID.
		/// </summary>
		protected override string GetIDForNameOfLedger( ListRec listRec )
		{
			return "MISCVEND";
		}

		public override Ledger CreateLedgerInstance( int ID )
		{
			return new Vendor( ID );
		}

	}
}
