using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Manages a list of arbitrary UserPaneDHO objects making it easier to load child objects and present them in the UI.
    /// </summary>
    public class UserPaneDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Creates an instance of UserPaneDHODataSource.
        /// </summary>
        public UserPaneDHODataSource() : this(false) {}

        /// <summary>
        /// Creates an instance of UserPaneDHODataSource with a specified value for async.
        /// </summary>
        /// <param name="async">Optional bool value that allows records to be loaded on a background thread when set.</param>
        public UserPaneDHODataSource(bool async)
            : base(async) { }

        /// <summary>
        /// The item type of the result UserPaneDHO.
        /// </summary>
        protected override Type ItemType
        {
            // This type must match what UserPaneDLO.CreateDHO produces, since items are loaded
            // through that DLO.
            get { return typeof(UserPaneDHO); }
        }

        /// <summary>
        /// Returns <see cref="UserPaneDLO"/>.Instance back to the DHO data source to load from.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // Loading always goes through the shared singleton DLO, not a private copy.
                return UserPaneDLO.Instance;
            }
        }
    }
}
