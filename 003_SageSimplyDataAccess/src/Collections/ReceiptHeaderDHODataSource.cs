/*
 * Ties the receipt header record to a data source. The base data source is given ReceiptHeaderDHO
 * as its item type and the shared ReceiptHeaderDLO instance as its data-layer object.
 */
namespace Sage.Simply.DataAccess.Collections
{
    using System;


    public class ReceiptHeaderDHODataSource : SimplyDHODataSource
    {

        #region Constructors
        /// <summary>
        /// Passes false to the async constructor, so a data source built without arguments is not
        /// asynchronous.
        /// </summary>
        public ReceiptHeaderDHODataSource()
            : this(false)
        {
        }

        public ReceiptHeaderDHODataSource(bool async)
            : base(async)
        {

        }
        #endregion

        #region Implementation of DataSourceBase
        protected override Type ItemType
        {
            get { return typeof(ReceiptHeaderDHO); }
        }
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return ReceiptHeaderDLO.Instance;
            }
        }
        #endregion
    }
}
