using System;

using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Fetch and save ForeignBankDHO objects.
    /// </summary>
    public class ForeignBankDHODataSource : SimplyDHODataSource
    {
        #region Constructors
        /// <summary>
        /// Create a new DHO data source for multiple ForeignBankDHO DHOs.
        /// </summary>
        public ForeignBankDHODataSource() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ForeignBankDHODataSource.
        /// </summary>
        /// <param name="async">Use asynchronous database queries.</param>
        public ForeignBankDHODataSource(bool async) : base(async)
        {
        }

        #endregion

        #region Protected properties

        /// <summary>
        /// The type for a ForeignBankDHO object.
        /// </summary>
        protected override Type ItemType => typeof(ForeignBankDHO);

        /// <summary>
        /// The DLO associated with this module.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO => ForeignBankDLO.Instance;

        #endregion
    }
}
