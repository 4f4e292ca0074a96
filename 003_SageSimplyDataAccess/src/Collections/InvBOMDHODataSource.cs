using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{

    /// <summary>
    /// A real data source that enumerates InvBOMDHOs from the DB.
    /// </summary>
    public class InvBOMDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Initializes a new instance of the InvBOMDHODataSource class.
        /// </summary>
        public InvBOMDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the InvBOMDHODataSource class.
        /// </summary>
        /// <param name="async">Indicates if asynchronous processing is used to populate the source.</param>
        public InvBOMDHODataSource(bool async)
            : base(async)
        {
        }

        /// <summary>
        /// Gets the type of DHO object created by this collection.
        /// </summary>
        protected override Type ItemType
        {
            // Items produced by this source are InvBOMDHO objects, read and written through the
            // InvBOMDLO singleton below.
            get { return typeof(InvBOMDHO); }
        }

        /// <summary>
        /// Gets the DLO used to access the real data source.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // Every data source shares the same singleton instance.
                return InvBOMDLO.Instance;
            }
        }
    }
}
