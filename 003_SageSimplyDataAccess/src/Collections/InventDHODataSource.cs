using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Provides a mechanism to filter and select DHOs when a SimplyDHOCollection is bound.
    /// </summary>
    public class InventDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InventDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="async">True if should run asynchronously.</param>
        public InventDHODataSource(bool async)
            : base(async)
        {
        }

        /// <summary>
        /// Gets the type of DHO that will be held by any SimplyDHOCollection
        /// bound to this data source.
        /// </summary>
        protected override Type ItemType
        {
            // This type must be the same DHO type that the DLO below creates, or bound collections
            // will hold items of the wrong type.
            get
            { 
                return typeof(InventDHO); 
            }
        }

        /// <summary>
        /// Gets the DLO instance for the DHO to be returned with Select()
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // The shared InventDLO instance serves every Select made through this data source.
                return InventDLO.Instance;
            }
        }
    }
}
