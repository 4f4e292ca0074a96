/*
 * Supplies a collection data source that builds PurchaseOrderDHO items through the
 * PurchaseOrderDLO singleton; the parameterless constructor uses a non-async base (false).
 */
using System;


namespace Sage.Simply.DataAccess.Collections
{
    public class PurchaseOrderDHODataSource : SimplyDHODataSource
    {
        public PurchaseOrderDHODataSource()
            : this(false)
        {
        }

        public PurchaseOrderDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(PurchaseOrderDHO); }
        }

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get { return PurchaseOrderDLO.Instance; }
        }
    }
}
