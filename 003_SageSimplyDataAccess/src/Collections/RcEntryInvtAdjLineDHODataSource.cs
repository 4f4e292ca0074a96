using System.Data;
using System.Text;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
    /// <see cref="SimplyDHODataSource"/> implementation for the RcEntryInvtAdjLine.
	/// </summary>
	public class RcEntryInvtAdjLineDHODataSource : SimplyDHODataSource
    {
		#region Member Variables

        /// <summary>
        /// Holds the parent's RCAdjIdRcEntryInvtAdj key.
        /// </summary>
        private int m_rCAdjIdRcEntryInvtAdj;

        /// <summary>
        /// True when a RCAdjIdRcEntryInvtAdj value has ever been set.
        /// </summary>
        private bool m_hasRcEntryInvtAdjKeyBeenSet = false; 

		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Constructor.  Constructs a new instance.
		/// </summary>
		/// <remarks>This constructor is reserved for the ObjectDataSource only.</remarks>
        public RcEntryInvtAdjLineDHODataSource( )
            : this( false )
		{
		}

		/// <summary>
		/// Constructor.  Constructs a new instance.
		/// </summary>
		/// <param name="async">Specifies if should be async.</param>
        public RcEntryInvtAdjLineDHODataSource( bool async )
            : base( async )
		{
		}

        /// <summary>
        /// Constructor.  Constructs a new instance, having it relate to the given parent.
        /// </summary>
        /// <param name="parent">The parent DHO.</param>
        public RcEntryInvtAdjLineDHODataSource( RcEntryInvtAdjDHO parent )
            : this( parent, false )
        {
        }

        /// <summary>
		/// Constructor.  Constructs a new instance, having it relate to the given parent.
        /// </summary>
        /// <param name="parent">The parent DHO.</param>
        /// <param name="async">Specifies if should be async.</param>
        public RcEntryInvtAdjLineDHODataSource( RcEntryInvtAdjDHO parent, bool async )
            : this( async )
        {
            // The key is copied once; if the parent is later saved and given a new ID, this source
            // still filters on the old value.
            m_rCAdjIdRcEntryInvtAdj = parent.ID;
            m_hasRcEntryInvtAdjKeyBeenSet = true;
        }

		#endregion // Constructors

		#region Public Properties

        /// <summary>
        /// The type of item contained in the source collection.  This is
        /// required to use the <see cref="BusinessObjectCollectionView" />.
        /// </summary>
        protected override System.Type ItemType
		{
            get { return typeof( RcEntryInvtAdjLineDHO ); }
		}

        /// <summary>
        /// Gets the Data Lookup Object used for performing CRUD. This is required unless the sub type
        /// provides its own implementation of <see cref="GetCreateOperation"/>, 
        /// <see cref="GetReadOperation"/>, <see cref="GetUpdateOperation"/> and 
        /// <see cref="GetDeleteOperation"/>.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return RcEntryInvtAdjLineDLO.Instance; }
        }

        /// <summary>
        /// Retrieves or sets the parent ID from the RcEntryInvtAdjLine object.
        /// </summary>
        public int RCAdjIdRcEntryInvtAdj
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_rCAdjIdRcEntryInvtAdj; }
            set
            {
                m_rCAdjIdRcEntryInvtAdj = value;
                m_hasRcEntryInvtAdjKeyBeenSet = true;
            }
        }

        /// <summary>
        /// Retrieves if the RcEntryInvtAdj parent has been set.
        /// </summary>
        public bool IsRcEntryInvtAdjParentSet
        {
            get { return m_hasRcEntryInvtAdjKeyBeenSet; }
        }

        /// <summary>
        /// Gets whether the current instance is based on a business object
        /// having a new parent (one that hasn't been saved).   This is
        /// important especially within a data detail page, as newly created
        /// children should not attempt to query for more specific information
        /// through the <see cref="ContextManager.CurrentManifest"/> as this parent
        /// doesn't yet exist and will cause an exception.
        /// </summary>
        public override bool IsForNewParent
        {
            get
            {
                // A parent ID of 0 means the parent is unsaved, so no rows can exist for it and
                // querying is skipped.
                return m_hasRcEntryInvtAdjKeyBeenSet &&
                    (m_rCAdjIdRcEntryInvtAdj == 0);
            }
        }

		/// <summary>
		/// Gets whether the data source is related to a parent.  This is
		/// primarily needed as a type of validation for when the data source
		/// should cache its results.
		/// </summary>
		public override bool HasAParent
		{
			get { return m_hasRcEntryInvtAdjKeyBeenSet; }
		}

		#endregion // Public Properties

		#region Methods

		/// <summary>
		/// Appends qualification to the WHERE clause based on the IN or EX filters.
		/// </summary>
		/// <param name="command">The command in which the parameters may be added.</param>
		/// <param name="builder">The string builder with the WHERE clause to modify.</param>
		/// <param name="isFirstClause">Specifies if this is the first clause appended.</param>
		public override void AppendToWhereClause( IDbCommand command, StringBuilder builder, bool isFirstClause )
		{
			if ( m_hasRcEntryInvtAdjKeyBeenSet )
			{
				// Add the parent filter
				if ( isFirstClause == false )
				{
					builder.Append( " AND (" );
				}

                builder.Append( " lRCAdjId = ?lRCAdjId" );
                // The parameter is added anew each time (not reused), so calling this twice on one
                // command adds a duplicate name.
                EntityDLO.AddParameter( command, false, "?lRCAdjId", DbType.Int32, m_rCAdjIdRcEntryInvtAdj );

				if ( isFirstClause == false )
				{
					builder.Append( ")" );
				}
			}
		}

		/// <summary>
        /// Get the entire data set for this data source.
		/// </summary>
		/// <param name="filter">The filter for the data to obtain.</param>
		/// <returns>
		/// The DHOs if found. Otherwise null.
		/// </returns>
		public override IEnumerable GetAllData( EntitySortOrder filter )
		{
			IEnumerable results = null;
			if( IsForNewParent )
			{
				// An empty list rather than null, so binding to a new parent shows no rows without
				// a database round trip.
				results = new ArrayList( );
			}
			else
			{
				string[ ] keyColumns = null;
				KeyInfoBase parentKey = null;
				if( IsRcEntryInvtAdjParentSet )
				{
					keyColumns = new string[ ]
                        { 
							"lRCAdjId"  
                        };
					parentKey = new KeyInfo<int>( m_rCAdjIdRcEntryInvtAdj );
				}
				// With no parent key set, the base class loads data using the given filter instead
				// of by parent.
				if( parentKey != null )
				{
					// The operation is released even when the load throws, so a failed read does
					// not leave it open.
					try
					{
						Operation.Open( );
						results = RcEntryInvtAdjLineDLO.Instance.LoadChildrenOf( parentKey, keyColumns, Operation );
					}
					finally
					{
						ReleaseOperation( );
					}
				}
				else
				{
					results = base.GetAllData( filter );
				}
			}
			return results;
		}

		#endregion // Methods
	}
}
