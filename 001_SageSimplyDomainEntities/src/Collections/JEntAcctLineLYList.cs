using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
#region Using Directives

using System ;
using System.Collections.Generic ;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic ;
using Sage.DALRONO.RALNONO.Framework.Common.Collections ;
using Sage.DALRONO.RALNONO.Framework.DataAccess ;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections ;
using Sage.Simply.DataAccess.Collections ;
using Sage.Simply.DataAccess ;

#endregion


namespace Sage.Simply.Domain.Entities.Collections
{
	#region JEntAcctLineLYList

    /// <summary>
    /// Represents the [JEntAcctLineLY] table packaged as a strongly typed collection of JEntAcctLineLY objects.
    /// </summary>
    [BindableEntityList(typeof(JEntAcctLineLY))]
    public class JEntAcctLineLYList : SimplyEntityList
    {
		#region Construction
        /// <summary>
        /// Create a new list
        /// </summary>
        public JEntAcctLineLYList ( )
            : base ( new EntityDHOList ( new JEntAcctLineLYDHODataSource ( ) ) )
        {
        }
        /// <summary>
        /// Create a new list with the DHOs
        /// </summary>
        public JEntAcctLineLYList ( EntityDHOList dhos )
            : base ( dhos )
        {
        }
        /// <summary>
        /// Create a new async (or not) list
        /// </summary>
        public JEntAcctLineLYList ( bool wantsPages, bool async )
            : this ( new JEntAcctLineLYDHODataSource ( async ), wantsPages )
        {
        }
        /// <summary>
        /// Create a new paged (or not) list
        /// </summary>
        public JEntAcctLineLYList ( JEntAcctLineLYDHODataSource dataSource , bool wantsPages )
            : base ( new EntityDHOList ( dataSource ), wantsPages )
        {
        }
		#endregion

        /// <summary>
        /// Method called to map the actual DHO to the wrapper DHO
        /// </summary>
        /// <param name="dho">Inner DHO object</param>
        protected override Entity TransformDHO ( EntityDHO dho )
		{
			#region JEntAcctLineLYDHO
            // The cast throws when the list is given a DHO of any other type.
            JEntAcctLineLYDHO jEntAcctLineLYDHO = ( JEntAcctLineLYDHO )dho ;
            // Each item is wrapped with this list as its parent under the property name "Data", so
            // its changes are tracked through the list.
            return new JEntAcctLineLY ( this , "Data" , jEntAcctLineLYDHO ) ;
			#endregion
        }
        /// <summary>
        /// Resolve parent joins for this collection...not exposed in public API
        /// </summary>
        protected override void ResolveMyParentRelationships( Entity parent )
        {
            #region JEntAcctLineLYDHO
            // Reaches the concrete data source through two wrapper layers; the casts throw if the
            // list was built on some other source.
            JEntAcctLineLYDHODataSource inner = ( JEntAcctLineLYDHODataSource )( ( EntityDHOList )DataSource ).DataSource ;
            // Only a JournalEntryLY parent filters the query by its ID and CompId; with any other
            // parent the filter is left as it was.
            if ( parent is JournalEntryLY )
            {
                JournalEntryLY jLY = ( JournalEntryLY )parent ;
                // Both key parts must be set together, or rows from another entry or company could
                // load under this parent.
                inner.JEntIdJournalEntryLY  = jLY.ID ;
                inner.CompIdJournalEntryLY  = jLY.CompId ;
            }
            #endregion

        }

        /// <summary>
        /// Add a JEntAcctLineLY to this collection.
        /// </summary>
        /// <param name="jEntAcctLineLY">A valid JEntAcctLineLY object</param>
        public int Add ( JEntAcctLineLY jEntAcctLineLY )
		{
            // Returns the index reported by the underlying list for the new item.
            return this.ListInterface.Add ( jEntAcctLineLY ) ;
		}

        /// <summary>
        /// Remove a JEntAcctLineLY from this collection.
        /// </summary>
        /// <param name="jEntAcctLineLY">A valid JEntAcctLineLY object</param>
        public void Remove ( JEntAcctLineLY jEntAcctLineLY )
        {
            this.ListInterface.Remove ( jEntAcctLineLY ) ;
		}

        /// <summary>
        /// Insert a JEntAcctLineLY object to this collection at at a specific index.
        /// </summary>
        /// <param name="index">A valid index into the collection.</param>
        /// <param name="jEntAcctLineLY">A valid JEntAcctLineLY object</param>
		public void Insert ( int index, JEntAcctLineLY jEntAcctLineLY )
		{
            this.ListInterface.Insert ( index, jEntAcctLineLY ) ;
		}

        /// <summary>
        /// Get the index in the collection for the specific JEntAcctLineLY
        /// </summary>
        /// <param name="jEntAcctLineLY">A valid JEntAcctLineLY object</param>
		public int IndexOf ( JEntAcctLineLY jEntAcctLineLY )
		{
			// The cast to Entity picks the base IndexOf; without it this overload would call
			// itself.
			return this.IndexOf ( ( Entity )jEntAcctLineLY ) ;
		}

        /// <summary>
        /// Determine if a selected JEntAcctLineLY is currently a member of this collection.
        /// </summary>
        /// <param name="jEntAcctLineLY">A valid JEntAcctLineLY object</param>
		public bool Contains ( JEntAcctLineLY jEntAcctLineLY )
		{
			// The cast to Entity picks the base Contains instead of calling this overload again.
			return this.Contains ( ( Entity )jEntAcctLineLY ) ;
		}

        /// <summary>
        /// Copy the contents of this collection to specific array.
        /// </summary>
        /// <param name="array">An array large enough to accept the contents</param>
        /// <param name="startIndex"></param>
        public void CopyTo ( JEntAcctLineLY[] array , int startIndex )
        {
            this.ListInterface.CopyTo ( array , startIndex ) ;
		}

        /// <summary>
        /// Get a specific entity by its Key.
        /// </summary>
        /// <param name="key">The JEntAcctLineLYDHO key.</param>
        /// <returns>An loaded JEntAcctLineLY</returns>
        public JEntAcctLineLY GetByKey(KeyInfoWrapper.JEntLYAKey key)
        {
            // The key is wrapped in KeyInfo for the keyed lookup, and the result is cast to
            // JEntAcctLineLY.
            return ( JEntAcctLineLY )this.KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.JEntLYAKey>( key )]; 
        }

        /// <summary>
        /// Indexer to retrieve a selected JEntAcctLineLY from this collection.
        /// </summary>
        /// <param name="index">A valid index into the collection</param>
        public JEntAcctLineLY this[int index]
        {
            get { return ( JEntAcctLineLY )this.ListInterface[index]; }
            // The setter accepts any JEntAcctLineLY and replaces the item in place through the
            // underlying list.
            set { this.ListInterface[index] = value; }
        }

		#region DLO
		/// <summary>
		/// DLO Property that provides the DLO for any method calls
		/// </summary>
		protected override EntityDLO DLO
		{
            get { return JEntAcctLineLYDLO.Instance ; }
		}
		#endregion
	}
	#endregion // JEntAcctLineLYList
}
