using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// A specialization of <see cref="DataSource"/> that handles collections of DHOs.
    /// </summary>
    public class UserDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Constructs a new collection. The optional parameter
        /// <paramref name="async"/> determines if items are fetched
        /// asynchronously.
        /// </summary>
        public UserDHODataSource( ) : this(false) { }

        /// <summary>
        /// Constructs a new collection. The optional parameter
        /// <paramref name="async"/> determines if items are fetched
        /// asynchronously.
        /// </summary>
        /// <param name="async">if <c>true</c> fetches are asynchronous.</param>
        public UserDHODataSource( bool async ) : base( async ) { }
        /// <summary>
        /// The collection holds UserDHO items, and the DLO below must load that same type.
        /// </summary>
        protected override Type ItemType 
		{ 
			get { return typeof(UserDHO); }
		}
        protected override EntityDLO DLO
		{
			// Loading goes through the shared UserDLO singleton rather than a DLO per collection.
			get { return UserDLO.Instance; }
		}
    }
}
