using System;
using System.Collections;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Adds additional functionality to the base generated class
	/// </summary>
	public class RcEntryPayLineDHODataSource : SimplyDHODataSource
	{
		// data members
		private Int32 m_rCPayIdRcEntryPay;
		/// <summary>
		/// Set only by the parent constructor or the RCPayIdRcEntryPay setter; once true, every
		/// query is restricted to that one payment.
		/// </summary>
		private bool  m_hasRcEntryPayKeyBeenSet;

		//
		// constructors
		//

		public RcEntryPayLineDHODataSource ()
			:this(false)
		{}

		public RcEntryPayLineDHODataSource (bool async)
			:base(async)
		{}

		/// <summary>
		/// Provides a parent setting constructor for the data source.
		/// </summary>
		/// <param name="parent">The parent of the type specified for the class.</param>
		public RcEntryPayLineDHODataSource (RcEntryPayDHO parent)
			:this(parent, false)
		{}

		/// <summary>
		/// Copies parent.ID at construction time, so a parent whose ID changes later is not
		/// followed; a parent ID of 0 makes IsForNewParent true.
		/// </summary>
		public RcEntryPayLineDHODataSource (RcEntryPayDHO parent, bool async)
			:this(async)
		{
			// store the parent so the children we retrieve are corresponding to
			// the required parent key
			m_rCPayIdRcEntryPay = parent.ID;
			m_hasRcEntryPayKeyBeenSet = true;
		}

		//
		// properties
		//

		protected override Type ItemType
		{
			get { return typeof(RcEntryPayLineDHO); }
		}

		/// <summary>
		/// Every data source instance shares the single RcEntryPayLineDLO.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return RcEntryPayLineDLO.Instance; }
		}

		/// <summary>
		/// Gets and sets the RCPayIdRcEntryPay.
		/// </summary>
		public System.Int32 RCPayIdRcEntryPay 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_rCPayIdRcEntryPay; }
			set 
			{
				this.m_rCPayIdRcEntryPay = value;
				this.m_hasRcEntryPayKeyBeenSet = true;
			}
		}

		public bool IsRcEntryPayParentSet
		{
			get { return m_hasRcEntryPayKeyBeenSet; }
		}

		/// <summary>
		/// A key that was set to 0 means the parent payment has not been saved yet, so there can be
		/// no stored lines to read.
		/// </summary>
		public override bool IsForNewParent
		{
			get
			{
				// if the key has been set, but is 0 then we are retrieving info
				// for a new parent
				return ( m_hasRcEntryPayKeyBeenSet && m_rCPayIdRcEntryPay==0);
			}
		}

		public override bool HasAParent
		{
			get
			{
				return m_hasRcEntryPayKeyBeenSet;					
			}
		}

		/// <summary>
		/// Appends to the where clause
		/// </summary>
		/// <param name="command">command object</param>
		/// <param name="builder">StringBuilder for the where clause</param>
		/// <param name="isFirstClause">true if where clause has no clauses</param>
		public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
		{
			// With no parent key the where clause is left untouched and lines of every payment
			// match.
			if ( m_hasRcEntryPayKeyBeenSet)
			{
				// When other clauses precede this one, the condition is wrapped in parentheses
				// after AND so it binds as a single term, e.g. "... AND ( lRCPayId = ?lRCPayId)".
				if ( ! isFirstClause)
					builder.Append(" AND (");

				builder.Append(" lRCPayId = ?lRCPayId");
				EntityDLO.AddParameter(command, false, "?lRCPayId", DbType.Int32, m_rCPayIdRcEntryPay);

				if ( ! isFirstClause)
					builder.Append(")");
			}
		} // AppendToWhereClause

		/// <summary>
		/// Does custom loading if necessary, otherwise calls base.GetAllData() to load normally.
		/// </summary>
		/// <param name="filter">Group and property to sort on.</param>
		/// <returns>IEnumerable of items.</returns>
		public override IEnumerable GetAllData (EntitySortOrder filter)
		{
			IEnumerable rt;

			// if we do not know the parent id, then return an empty collection
			if (IsForNewParent)
			{
				// An unsaved parent returns an empty list without opening the database.
				rt = new ArrayList();
				return rt;
			}

			string [] joinTables = null;
			KeyInfoBase aDHOKey  = null;

			if ( IsRcEntryPayParentSet)
			{
				joinTables = new String[1];
				joinTables[0] = "lRCPayId";

				// setup the key
				aDHOKey = new KeyInfo<Int32>(m_rCPayIdRcEntryPay);
			} // IsRcEntryPayParentSet

			// if we loaded a key, then load the children
			// custom loading
			if ( aDHOKey != null)
			{
				try
				{
					// The operation is opened here and released in the finally block, so a failing
					// load still releases it.
					Operation.Open();
					rt = RcEntryPayLineDLO.Instance.LoadChildrenOf(aDHOKey, joinTables, Operation);
				}
				finally
				{
					ReleaseOperation();
				}
			}
			else
			{
				// With no parent key the base loader runs with the caller's filter; the filter is
				// not used on the parent-key path.
				rt = (base.GetAllData (filter));
			}

			return rt;
		} // GetAllData

	} // RcEntryPayLineDHODataSource class
} // Sage.Simply.DataAccess.Collections namespace
