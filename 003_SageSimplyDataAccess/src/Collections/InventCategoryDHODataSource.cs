namespace Sage.Simply.DataAccess.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Data source for collections of InventCategoryDHO objects.
    /// </summary>
    public class InventCategoryDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Constructs an InventCategoryDHODataSource that retrieved data sync
        /// </summary>
        public InventCategoryDHODataSource() : this(false)
        { }

        /// <summary>
        /// Constructs an InventCategoryDHODataSource that retrieved data asynchronously if requested
        /// </summary>
        public InventCategoryDHODataSource(bool async) : base(async)
        { }

        /// <summary>
        /// Gets the type of DHO that is handled by this Collection.
        /// </summary>
        protected override Type ItemType
        {
            get { return typeof (InventCategoryDHO); }
        }

        /// <summary>
        /// Gets the Data Layer Object.
        /// </summary>
        protected override EntityDLO DLO
        {
            // Every data source shares the one InventCategoryDLO singleton instead of building its
            // own.
            get { return InventCategoryDLO.Instance; }
        }
    }
}
