/*
 * Models the inventory list over the InventListRecMgr singleton. It binds InventListRec rows and
 * supplies the inventory observer, the bypass-search preference and the string IDs for its alerts.
 * It can re-sort its list in place by part code or by name. Its validation extends the base rule:
 * an internal-service record that the base rejects can still load when the filter excludes
 * internal items, the user accepts an alert and the filter accepts the record.
 */
using System;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
	public class InventListModel : LedgerListModel
	{
		private class CompareByNumber : System.Collections.IComparer
		{
			#region IComparer Members

			/// <summary>
			/// An object that is not an InventListRec sorts first; x gives -1 even when y is not a
			/// record either. Two records are ordered by PartCode's CompareTo.
			/// </summary>
			public int Compare(object x, object y)
			{
				if ( !(x is InventListRec) )
					return -1;
				if ( !(y is InventListRec) )
					return 1;

				InventListRec left = (InventListRec)x;
				InventListRec right = (InventListRec)y;
				return left.PartCode.CompareTo( right.PartCode );
			}

			#endregion
		}

		private class CompareByDescription : System.Collections.IComparer
		{
			/// <summary>
			/// Fixed at construction, so a comparer keeps one language for a whole sort.
			/// </summary>
			private bool m_useEnglish = false;

			public CompareByDescription( bool useEnglish )
			{
				this.m_useEnglish = useEnglish;
			}

			#region IComparer Members

			/// <summary>
			/// Applies the same type rule as the part-code comparer, then compares the names
			/// returned for the chosen language.
			/// </summary>
			public int Compare(object x, object y)
			{
				if ( !(x is InventListRec) )
					return -1;
				if ( !(y is InventListRec) )
					return 1;

				InventListRec left = (InventListRec)x;
				InventListRec right = (InventListRec)y;
				return left.GetNameInLanguageUsing( this.m_useEnglish ).CompareTo( right.GetNameInLanguageUsing( this.m_useEnglish ) );
			}

			#endregion
		}

		#region Constructor

		public InventListModel()
			: base( InventListRecMgr.Instance )
		{				
		}

		public InventListModel( bool includeInactive )
			: base( InventListRecMgr.Instance, includeInactive )
		{
		}

		public InventListModel( IListRecFilter filter )
			: base( InventListRecMgr.Instance, filter )
		{

		}

		#endregion

		#region Properties

		public override LedgerObserver LedgerObserver { get { return InventoryLedgerObserver.Instance; } }
		public override bool DefaultBypassSearch
		{
			get { return UserPreference.Instance.BypassSearchInventory; }
			set { UserPreference.Instance.BypassSearchInventory = value; }
		}

		public override int ModuleID{ get{ return 4; } }

		#endregion

		#region Public methods
		/// <summary>
		/// Reads UseEnglish at the time of the call, so a later language change needs another call
		/// to take effect in the list order.
		/// </summary>
		public virtual void ResortListBySortChange(bool byNumber)
		{
			if ( byNumber )
				this.ListCollection.Sort( new CompareByNumber() );
			else
				this.ListCollection.Sort( new CompareByDescription( this.UseEnglish ) );
		}


		#endregion

		/// <summary>
		/// Any record the base accepts is returned unchanged. The extra path below applies only
		/// when the base returns null and the filter is an InventListRecFilter.
		/// </summary>
		protected override ListRec MakeListRecValid( ListRec listRec )
		{
			ListRec validListRec = base.MakeListRecValid( listRec );
			if ( validListRec != null )
				return validListRec;

			InventListRecFilter filter = Filter as InventListRecFilter;
			if ( filter == null )
				return null;

			// Only records flagged InternalServ, under a filter that excludes internal items, get
			// the alert. Every other record the base rejected stays rejected.
			if ( filter.IncludeInternal == false && ((InventListRec)listRec).InternalServ ) 
			{
				// Both casts throw if the manager or the record is of another type. A true answer
				// loads the record only if IsValidListRecToFill also accepts it.
				if ( ((InventListRecMgr)this.ListRecordManager).AskIndAlertInternal( (InventListRec)listRec, new SimplyString("Alert", "ALRTNOLOADITEMINTERNAL" ) ) )
				{
   					if ( !filter.IsValidListRecToFill( listRec )  )
						return null;
					else
						return listRec;
				}
			}

			return null;
		}

		#region Protected methods

		override protected Type BindingClassType
		{
			get
			{
				return typeof( InventListRec );
			}
		}

		override protected string StringIDForSetActiveMsg()
		{
			return "ALRTNOLOADITEMINACT";
		}

		override protected string AddOnStringID
		{
			get
			{
				return "FINDCREATEINV";
			}
		}

		override protected ListRecMgr ListRecManager
		{
			get
			{
				return InventListRecMgr.Instance;
			}
		}
		#endregion Protected methods
	}
}
