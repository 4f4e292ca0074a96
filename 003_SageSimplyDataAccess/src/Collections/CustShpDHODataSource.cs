/*
 * Adapts the generic SimplyDHO data source to customer shipping records: ItemType names CustShpDHO
 * as the element type, and DLO supplies the shared CustShpDLO instance. The parameterless
 * constructor passes false for async.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class CustShpDHODataSource : SimplyDHODataSource
    {
        public CustShpDHODataSource() : this(false)
        {
        }

        public CustShpDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(CustShpDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return CustShpDLO.Instance; }
        }
    }
}
