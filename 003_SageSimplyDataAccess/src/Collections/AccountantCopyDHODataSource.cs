namespace Sage.Simply.DataAccess.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// <b>accountant copy</b> provides a DHO based collection class.
    /// </summary>
    /// <seealso cref="DHODataSource" />
    public class AccountantCopyDHODataSource  : SimplyDHODataSource
    {
        /// <summary>
        /// Initialize the collection class.
        /// </summary>
        public AccountantCopyDHODataSource() : this( false ) {}

        /// <summary>
        /// Initialize the collection class.
        /// </summary>
        /// <param name="async">
        /// Determines whether this DataSource allows asynchronous fetching of it's items. For more information on
        /// asynchronous fetching please see <see cref="SupportsAsyncFetch"/> and <see cref="ReleaseOperation"/>
        /// </param>
        public AccountantCopyDHODataSource( bool async ) : base( async ) { }

        #region DHODataSource members
        /// <summary>
        /// Provides an abstract interface to get the derived collection's item type
        /// </summary>
        protected override Type ItemType
        {
            // The base class uses this type as the item type of the collection, so it must match
            // the DHO type that AccountantCopyDLO reads.
            get { return typeof( AccountantCopyDHO ); }
        }

        /// <summary>
        /// This class overrides DLO to return the correct <see cref="EntityDLO"/> 
        /// to interact with the database.
        /// </summary>
        protected override EntityDLO DLO
        {
            // Loads go through the shared singleton, and this is also the DLO the base passes when
            // it adds exception details on failure.
            get { return AccountantCopyDLO.Instance; }
        }
        #endregion
    }
}
