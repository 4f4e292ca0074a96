namespace Sage.Simply.DataAccess.Collections
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataTypes.PropertyEnums;
	using Sage.Simply.DataAccess;

	/// <summary>
	/// JEntProjLineLYDHODataSource is the <see cref="DataObject"/> source for the <see cref="JEntProjLineLYDHO"/> DHO.
	/// </summary>
	public class JEntProjLineLYDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Create a new <see cref="JEntProjLineLYDHODataSource"/>
		/// </summary>
		public JEntProjLineLYDHODataSource()
			: this( false )
		{
		}
		/// <summary>
		/// Create a new <see cref="JEntProjLineLYDHODataSource"/>
		/// </summary>
		/// <param name="async"><c>true</c> when operation should be completed asynchronously.</param>
		public JEntProjLineLYDHODataSource( bool async )
			: base( async )
		{
		}

		/// <summary>
		/// Create a new <see cref="JEntProjLineLYDHODataSource"/> for the parent data object.
		/// </summary>
		/// <param name="parent">The parent DHO.</param>
		public JEntProjLineLYDHODataSource( JEntAcctLineLYDHO parent )
			: this( parent, false )
		{
		}

		/// <summary>
		/// Create a new <see cref="JEntProjLineLYDHODataSource"/> for the parent data object.
		/// </summary>
		/// <param name="parent">The parent DHO.</param>
		/// <param name="async"><c>true</c> when operation should be completed asynchronously.</param>
		public JEntProjLineLYDHODataSource( JEntAcctLineLYDHO parent, bool async )
			: this( async )
		{
			// Copies the parent's three key parts so the collection only holds allocations of that
			// one account line. The flag turns the parent filter on.
			m_jEntIdJEntAcctLineLY = parent.JEntId;
			m_lineNumAcJEntAcctLineLY = parent.LineNum;
			m_compIdJEntAcctLineLY = parent.CompId;
			m_hasJEntAcctLineLYKeyBeenSet = true;
		}

		/// <summary>
		/// Returns the Type of the data object that this object contains.
		/// </summary>
		protected override Type ItemType
		{
			get { return typeof( JEntProjLineLYDHO ); }
		}

		/// <summary>
		/// Returns the DLO that is used to load and save BAE<see href="DHO"/>.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return JEntProjLineLYDLO.Instance; }
		}

		/// <summary>
		/// Gets or sets the JEntIdJEntAcctLineLY property.
		/// </summary>
		public int JEntIdJEntAcctLineLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_jEntIdJEntAcctLineLY; }
			set
			{
				m_jEntIdJEntAcctLineLY = value;
				// Setting any one key part turns the parent filter on. The other two parts keep
				// their current values, which are zero unless set.
				m_hasJEntAcctLineLYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Gets or sets the LineNumAcJEntAcctLineLY property.
		/// </summary>
		public short LineNumAcJEntAcctLineLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_lineNumAcJEntAcctLineLY; }
			set
			{
				m_lineNumAcJEntAcctLineLY = value;
				m_hasJEntAcctLineLYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Gets or sets the CompIdJEntAcctLineLY property.
		/// </summary>
		public int CompIdJEntAcctLineLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_compIdJEntAcctLineLY; }
			set
			{
				m_compIdJEntAcctLineLY = value;
				m_hasJEntAcctLineLYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the JEntAcctLineLY related properties have been set.
		/// </summary>
		public bool IsJEntAcctLineLYParentSet
		{
			get { return m_hasJEntAcctLineLYKeyBeenSet; }
		}

		/// <summary>
		/// Defines whether or not this DHO Data Source is associated with a new (unsaved) parent DHO. This
		/// informs this DHO Data Source whether it must return an empty collection.
		/// </summary>
		/// <value>
		/// <c>true</c> if the parent is new.
		/// </value>
		public override bool IsForNewParent
		{
			get
			{
				// A parent counts as new (unsaved) when the filter is on and any key part is still
				// zero. For example JEntId 15, LineNum 0, CompId 2 counts as new, so no query is
				// run.
				return ( m_hasJEntAcctLineLYKeyBeenSet && m_jEntIdJEntAcctLineLY == 0 ) || ( m_hasJEntAcctLineLYKeyBeenSet && m_lineNumAcJEntAcctLineLY == 0 ) || ( m_hasJEntAcctLineLYKeyBeenSet && m_compIdJEntAcctLineLY == 0 );
			}
		}

		/// <summary>
		/// Specifies whether or not this DHO Data Source has a parent or not.
		/// </summary>
		public override bool HasAParent
		{
			get
			{
				return m_hasJEntAcctLineLYKeyBeenSet || m_hasJEntAcctLineLYKeyBeenSet || m_hasJEntAcctLineLYKeyBeenSet;
			}
		}

		/// <summary>
		/// Used to append any additional parameters that are required for a <see cref="JEntProjLineLYDHO"/> object.
		/// </summary>
		/// <param name="command">The database command that we may add parameters to.</param>
		/// <param name="builder">The WHERE clause under construction.</param>
		/// <param name="isFirstClause"><c>true</c> if this additional parameter is the first one about to be added.</param>
		public override void AppendToWhereClause( IDbCommand command, StringBuilder builder, bool isFirstClause )
		{
			// With no parent key set, nothing is appended and the caller's WHERE clause stays as
			// it was.
			if ( m_hasJEntAcctLineLYKeyBeenSet )
			{
				// After earlier conditions, the three key tests are joined with AND inside
				// parentheses so they bind together as one condition.
				if ( !isFirstClause )
				{
					builder.Append( " AND (" );
				}

				// All three key columns are always added together. Each placeholder in the text
				// must match the parameter name added beside it.
				builder.Append( " lJEntId = ?lJEntId" );
				EntityDLO.AddParameter( command, false, "?lJEntId", DbType.Int32, m_jEntIdJEntAcctLineLY );
				builder.Append( " AND" );
				builder.Append( " nLineNumAc = ?nLineNumAc" );
				EntityDLO.AddParameter( command, false, "?nLineNumAc", DbType.Int16, m_lineNumAcJEntAcctLineLY );
				builder.Append( " AND" );
				builder.Append( " lCompId = ?lCompId" );
				EntityDLO.AddParameter( command, false, "?lCompId", DbType.Int32, m_compIdJEntAcctLineLY );

				if ( !isFirstClause )
				{
					builder.Append( ")" );
				}
			}
		}

		/// <summary>
		/// Return all of the <see cref="JEntProjLineLYDHO"/> with the given filtering and sorting.
		/// </summary>
		/// <param name="filter">The filter to use.</param>
		/// <returns>A <see cref="IEnumerable"/> of <see cref="JEntProjLineLYDHO"/> objects.</returns>
		public override IEnumerable GetAllData( EntitySortOrder filter )
		{
			IEnumerable result = null;

			// A new parent cannot have saved children, so an empty list is returned without
			// touching the database.
			if ( IsForNewParent )
			{
				result = new ArrayList();
			}
			else
			{
				string[] keyNames = null;
				KeyInfoBase parentKey = null;
				if ( IsJEntAcctLineLYParentSet )
				{
					// The column names follow the same order as the parts of the key built below.
					keyNames = new string[] { "lJEntId", "nLineNumAc", "lCompId" };
					parentKey = new KeyInfo<KeyInfoWrapper.JEntLYAKey>( new KeyInfoWrapper.JEntLYAKey( m_jEntIdJEntAcctLineLY, m_lineNumAcJEntAcctLineLY, m_compIdJEntAcctLineLY ) );
				}

				if ( parentKey != null )
				{
					try
					{
						// The operation is released in the finally block even when loading throws.
						Operation.Open();
						result = JEntProjLineLYDLO.Instance.LoadChildrenOf( parentKey, keyNames, Operation );
					}
					finally
					{
						ReleaseOperation();
					}
				}
				else
				{
					// With no parent key set, loading falls back to the base class, which uses the
					// filter.
					result = base.GetAllData( filter );
				}
			}

			return result;
		}

		private int m_jEntIdJEntAcctLineLY;
		private short m_lineNumAcJEntAcctLineLY;
		private int m_compIdJEntAcctLineLY;
		private bool m_hasJEntAcctLineLYKeyBeenSet;
	}
}
