namespace Sage.Simply.DataAccess.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// <b>account u d f</b> provides a DHO based collection class.
    /// </summary>
    /// <seealso cref="DHODataSource" />
    public class AccountUDFDHODataSource  : SimplyDHODataSource
    {
        /// <summary>
        /// Initialize the collection class.
        /// </summary>
        public AccountUDFDHODataSource() : this( false ) {}

        /// <summary>
        /// Initialize the collection class.
        /// </summary>
        /// <param name="async">
        /// Determines whether this DataSource allows asynchronous fetching of it's items. For more information on
        /// asynchronous fetching please see <see cref="SupportsAsyncFetch"/> and <see cref="ReleaseOperation"/>
        /// </param>
        public AccountUDFDHODataSource( bool async ) : base( async ) { }

        #region DHODataSource members
        /// <summary>
        /// Provides an abstract interface to get the derived collection's item type
        /// </summary>
        protected override Type ItemType
        {
            // This must match the DHO type that AccountUDFDLO reads; the base class uses it as the
            // item type of the collection.
            get { return typeof( AccountUDFDHO ); }
        }

        /// <summary>
        /// This class overrides DLO to return the correct <see cref="EntityDLO"/> 
        /// to interact with the database.
        /// </summary>
        protected override EntityDLO DLO
        {
            // The shared singleton is used for loads and is also the DLO attached to exception
            // details when a load fails.
            get { return AccountUDFDLO.Instance; }
        }
        #endregion
    }
}
