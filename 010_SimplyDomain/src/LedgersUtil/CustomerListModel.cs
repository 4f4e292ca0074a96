/*
 * Filters and lists customer ledger records on top of the shared ledger list base.
 * CustomerRecFilter adds one rule to the base filter's checks: internal customers are excluded
 * unless the filter is told to include them. CustomerListModel ties the base list to the customer
 * record manager, ledger observer and user preferences. When the base cannot make a chosen record
 * valid, MakeListRecValid lets the user accept an internal customer that the filter excluded.
 */
using System;

namespace Simply.Domain.LedgersUtil
{
	public class CustomerRecFilter : ListRecFilter
	{
		private bool m_includeInternal;

		public CustomerRecFilter( bool includeInactive,
										bool includeInternal )
			: base( includeInactive )
		{
			this.m_includeInternal = includeInternal;
		}

		/// <summary>
		/// Determines if internal customers should be included
		/// in the account list.
		/// </summary>
		public bool IncludeInternal
		{
			get
			{
				return this.m_includeInternal;
			}
			set
			{
				this.m_includeInternal = value;
			}
		}

		/// <param name="listRec">The given list record</param>
		public override bool IsValidListRecToFill( Sage.Simply.Domain.Entities.ListRec listRec )
		{
			// Base checks run first, so a record the base rejects is never examined as a customer.
			if( !base.IsValidListRecToFill( listRec ) )
			{
				return false;
			}

			Sage.Simply.Domain.Entities.CustomerListRec custListRec
				= listRec as Sage.Simply.Domain.Entities.CustomerListRec;

			// When includeInternal is false, a record flagged IntCust is rejected. All other
			// customers pass.
			if( !this.m_includeInternal && custListRec.IntCust == true )
				return false;

			return true;
		}
	}

	public class CustomerListModel : LedgerListModel
	{
		public CustomerListModel()
			: base( Sage.Simply.Domain.Entities.CustomerListRecMgr.Instance )
		{
		}

		/// <summary>
		/// Initializes a new instance of the CustomerListModel class.
		/// </summary>
		/// <param name="includeInactive">True to include inactive ledgers in the list</param>
		public CustomerListModel( bool includeInactive )
			: base( Sage.Simply.Domain.Entities.CustomerListRecMgr.Instance, includeInactive )
		{
		}

		public CustomerListModel( IListRecFilter filter )
			: base( Sage.Simply.Domain.Entities.CustomerListRecMgr.Instance, filter )
		{
		}

		/// <summary>
		/// Initializes a new instance of the CustomerListModel class.
		/// </summary>
		/// <param name="filter">Filter used to determine what records will
		/// be selectable in this list</param>
		/// <param name="hasOneTime"> Indicates whether one time users are available</param>
		public CustomerListModel( IListRecFilter filter, bool hasOneTime )
			: base( Sage.Simply.Domain.Entities.CustomerListRecMgr.Instance, filter, hasOneTime )
		{
		}

		public override Sage.Simply.Domain.Entities.LedgerObserver LedgerObserver
		{
			get
			{
				return Sage.Simply.Domain.Entities.CustomerLedgerObserver.Instance;
			}
		}

		public override bool DefaultBypassSearch
		{
			get
			{
				// This reads and writes the shared UserPreference, so a change made here lasts
				// beyond this list.
				return Sage.Simply.Domain.Entities.UserPreference.Instance.BypassSearchCustomer;
			}
			set
			{
				Sage.Simply.Domain.Entities.UserPreference.Instance.BypassSearchCustomer = value;
			}
		}

		public override int ModuleID
		{
			get
			{
				return 2;
			}
		}

		protected override Type BindingClassType
		{
			get
			{
				return typeof( Sage.Simply.Domain.Entities.CustomerListRec );
			}
		}

		protected override string AddOnStringID
		{
			get
			{
				return "FINDCREATECEN";
			}
		}

		protected override string OneTimeRecName
		{
			get
			{
				// A throwaway CustomerListRec is created only to ask it for the one-time record
				// name.
				Sage.Simply.Domain.Entities.CustomerListRec custListRec = new Sage.Simply.Domain.Entities.CustomerListRec();
				return custListRec.GetOneTimeLedgerRecName();
			}
		}

        protected override Sage.Simply.Domain.Entities.ListRecMgr ListRecManager
		{
			get { return Sage.Simply.Domain.Entities.CustomerListRecMgr.Instance; }
		}

		protected override string StringIDForSetActiveMsg()
		{
			return "ALRTNOLOADCUSTINACT";
		}

		protected override Sage.Simply.Domain.Entities.ListRec MakeListRecValid( Sage.Simply.Domain.Entities.ListRec listRec )
		{
			Sage.Simply.Domain.Entities.ListRec aListRec;
			
			// A non-null result from the base wins. The customer rules below run only when the
			// base could not make the record valid.
			if( ( aListRec = base.MakeListRecValid( listRec ) ) != null )
			{
				return aListRec;
			}

			Sage.Simply.Domain.Entities.CustomerListRec custListRec
				= listRec as Sage.Simply.Domain.Entities.CustomerListRec;

			if( this.Filter is CustomerRecFilter )
			{
				CustomerRecFilter custListRecFilter = (CustomerRecFilter)this.Filter;
				
				// Only an internal customer excluded by a CustomerRecFilter gets a second chance.
				// The manager prompts with the internal-customer alert, and if the prompt is
				// declined the method returns null.
				if( custListRecFilter.IncludeInternal == false
					&& custListRec.IntCust == true )
				{
					Sage.Simply.Domain.Entities.CustomerListRecMgr mgr = (Sage.Simply.Domain.Entities.CustomerListRecMgr)this.ListRecordManager;
					Utility.SimplyString msg
						= new Utility.SimplyString( "Alert", "ALRTNOLOADCUSTINTERNAL" );

					if( !mgr.AskIndAlertInternal( custListRec, msg ) )
					{
						return null;
					}

					// Are we valid with this list record?
					if( !custListRecFilter.IsValidListRecToFill( listRec ) )
					{
						return null;
					}
					else
					{
						return listRec;
					}
				}
			}

			// Every other case returns null, including a filter that is not a CustomerRecFilter.
			return null;
		}
	}
}
