using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// SQL Command Data Source class for TaxDetail.
    /// </summary>
    public class TaxDetailDHODataSource : SimplyDHODataSource
    {
        #region Constructors

        /// <summary>
        /// The parameterless form creates a synchronous data source.
        /// </summary>
        public TaxDetailDHODataSource() : this(false)
        {
        }

        public TaxDetailDHODataSource(bool async) : base(async)
        {
        }

        #endregion

        #region Implemented Methods

        /// <summary>
        /// Contains the type of the DHO we're working with in the collection
        /// </summary>
        protected override Type ItemType
        {
            // Items in this collection must be TaxDetailDHO instances.
            get { return typeof(TaxDetailDHO); }
        }

        /// <summary>
        /// This represents the DLO instance for this data source
        /// </summary>
        protected override EntityDLO DLO
        {
            // Ties this collection to the shared TaxDetailDLO instance, so all loading and saving
            // goes through that DLO.
            get { return TaxDetailDLO.Instance; }
        }

        #endregion
    }
}
