using System;
using System.Collections;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess.Collections
{
	//4/21/205 Fix for issue#10864191: Extremely large no's added to MAS1000 transactions while 
	//saving a transaction with Exempt Accts
	//6/21/2005 Make use of generics less error prone
	/// <summary>
	/// This class implements a collection of <see cref="JEntAcctLineLYDHO"/>s.
	/// </summary>
	public class JEntAcctLineLYDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// A parent key can be set either by the parent constructor or by the two properties.
		/// Setting either property alone marks the key as set, and the other value stays 0.
		/// </summary>
		private int m_jEntIdJournalEntryLY ;
		private int m_compIdJournalEntryLY ;
		private bool m_hasJournalEntryLYKeyBeenSet;

		/// <summary>
		/// Constructs an empty journal entry account line data set that is not tied to any parent.
		/// </summary>
		public JEntAcctLineLYDHODataSource() 
			: this( false )
		{ }

		/// <summary>
		/// Constructs an empty journal entry data set that is not tied to any parent.
		/// </summary>
		/// <param name="async">
		/// Indicates whether the data source is going to be accessed from different threads.  As it is
		/// required to maintain its own connection to the database server, it needs to know this information
		/// at construction.  Any attempt to use it in a threaded manner, after constructing as <b>false</b>,
		/// will result in <see cref="System.ApplicationException"/>s being throw.
		/// </param>
		public JEntAcctLineLYDHODataSource( bool async )
			: base( async )
		{}

		/// <summary>
		/// Constructs a journal entry account line data set that is tied to a specific parent.
		/// </summary>
		/// <param name="parent">The parent account.</param>
		public JEntAcctLineLYDHODataSource( JournalEntryLYDHO parent ) 
			: this( parent, false )
		{ }

		/// <summary>
		/// Constructs a journal entry account line data set that is tied to a specific parent.
		/// </summary>
		/// <param name="parent">The parent account.</param>
		/// <param name="async">
		/// Indicates whether the data source is going to be accessed from different threads.  As it is
		/// required to maintain its own connection to the database server, it needs to know this information
		/// at construction.  Any attempt to use it in a threaded manner, after constructing as <b>false</b>,
		/// will result in <see cref="System.ApplicationException"/>s being throw.
		/// </param>
		public JEntAcctLineLYDHODataSource( JournalEntryLYDHO parent, bool async )
			: this( async )
		{
			// The parent is read straight away, so a null parent throws NullReferenceException
			// here.
			m_jEntIdJournalEntryLY = parent.ID;
			m_compIdJournalEntryLY = parent.CompId;
			m_hasJournalEntryLYKeyBeenSet = true;
		}//Method


		/// <summary>
		/// The type of account line object in the collection.
		/// </summary>
		protected override Type ItemType
		{
			//6/21/2005 Make use of generics less error prone
			get{ return typeof(JEntAcctLineLYDHO); }
		} // ItemType

		/// <summary>
		/// The database object that loads and saves journal entry account objects.
		/// </summary>
		protected override EntityDLO DLO
		{
			get{ return JEntAcctLineLYDLO.Instance; }
		} // DLO

		/// <summary>
		/// The JEntId of the <see cref="JournalEntryLYDHO"/> to use load journal entry account line items.
		/// </summary>
		public Int32 JEntIdJournalEntryLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_jEntIdJournalEntryLY; }
			set
			{
				m_jEntIdJournalEntryLY = value;
				m_hasJournalEntryLYKeyBeenSet = true;
			}//set
		}

		// Company Segregation
		/// <summary>
		/// The CompId of the <see cref="JournalEntryLYDHO"/> to use load journal entry account line items.
		/// </summary>
		public Int32 CompIdJournalEntryLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_compIdJournalEntryLY; }
			set
			{
				m_compIdJournalEntryLY = value;
				m_hasJournalEntryLYKeyBeenSet = true;
			}//set
		}//Method

		/// <summary>
		/// A flag indicating that the journal entry can be loaded to create a list of journal entry account
		/// line items.
		/// </summary>
		public Boolean IsJournalEntryLYParentSet
		{
			get{ return m_hasJournalEntryLYKeyBeenSet; }
		} // IsJournalEntryLYParentSet

		/// <summary>
		/// A flag indicated that the journal entry account line items are for a new journal entry record.
		/// </summary>
		/// <remarks>
		/// This flag is used by the load handlers in the list to determine that the list of account line items
		/// will be empty.  This is an optimization for a case where account lines cannot exist already, which
		/// occurs on add cases.  It also guards against the case where a DHO with ID 0 would (or should) never
		/// have any account lines.
		/// </remarks>
		public override bool IsForNewParent
		{
			get
			{
				// An ID of 0 or a company of 0 is treated as a new parent. Loading is then skipped
				// and an empty list is returned without going to the database.
				return (m_hasJournalEntryLYKeyBeenSet && m_jEntIdJournalEntryLY == 0)
					|| (m_hasJournalEntryLYKeyBeenSet && m_compIdJournalEntryLY == 0);
			}//get
		} // IsForNewParent

		/// <summary>
		/// A flag indicating a parent key has been set.
		/// </summary>
		public override Boolean HasAParent
		{
			get
			{
				// Both operands test the same flag, so this has the same value as
				// IsJournalEntryLYParentSet.
				return m_hasJournalEntryLYKeyBeenSet || m_hasJournalEntryLYKeyBeenSet;
			}
		} // HasAParent

		/// <summary>
		/// Adds the journal entry ID and company ID to the where clause, when the data source has been set for a
		/// <see cref="JournalEntryLYDHO"/>.
		/// </summary>
		/// <param name="command">The command to use for parameter management.</param>
		/// <param name="builder">The builder to add text to.</param>
		/// <param name="isFirstClause">Flags whether a preceeding AND is necessary.</param>
		public override void AppendToWhereClause( IDbCommand command, StringBuilder builder, Boolean isFirstClause )
		{
			if( m_hasJournalEntryLYKeyBeenSet )
			{
				// When this is not the first clause, the filter is wrapped as AND ( ... ) so that
				// it combines with earlier conditions without changing their grouping.
				if( !isFirstClause ) builder.Append( " AND (" );
				builder.Append( " lJEntId = ?lJEntId" );
				// The parameter names are fixed, so adding this filter twice to one command would
				// give duplicate parameter names.
				EntityDLO.AddParameter( command, false, "?lJEntId", DbType.Int32, m_jEntIdJournalEntryLY );
				builder.Append( " AND" );
				builder.Append( " lCompId = ?lCompId" );
				EntityDLO.AddParameter( command, false, "?lCompId", DbType.Int32, m_compIdJournalEntryLY );
				if( !isFirstClause ) builder.Append( ")" );
			}//if JEntId set
		}//Method

		/// <summary>
		/// Retrieves all the journal entry account line items for the guiven parent.
		/// </summary>
		/// <param name="filter">A filter to apply during retrieval. Currently unused.</param>
		/// <returns>A list of journal entry account line items.</returns>
		public override IEnumerable GetAllData( EntitySortOrder filter )
		{
			IEnumerable returnValue = null;

			// This skips the query for new parents; callers get an empty ArrayList instead of
			// null.
			if( this.IsForNewParent )
			{
				returnValue = new ArrayList();
			}
			else
			{
				string[] colNames = null;
				KeyInfoBase key = null;
				if( IsJournalEntryLYParentSet )
				{
					colNames = new string[]{ "lJEntId", "lCompId" };
					// The key and the column names must stay in the same order, because
					// LoadChildrenOf pairs them by position.
					key = new KeyInfo<JEntLYKey>( new JEntLYKey(m_jEntIdJournalEntryLY, m_compIdJournalEntryLY) );
				}

				if( key != null )
				{
					try
					{
						// The operation is always released after the load, even when the load
						// throws, so the connection is not held open.
						this.Operation.Open( );
						returnValue = JEntAcctLineLYDLO.Instance.LoadChildrenOf( key, colNames, this.Operation );
					}
					finally
					{
						ReleaseOperation();
					}
				}
				else
				{
					// Without a parent key, loading falls back to the base query, with only the
					// filter the base applies.
					returnValue = base.GetAllData( filter );
				}
			}//else not empty

			return returnValue;
		} // GetAllData(EntitySortOrder)
	}//Class
}//Namespace
