/*
 * Exposes customer-transaction records as a data-source collection whose items are CustTransDHO
 * and whose queries go through the shared CustTransDLO instance; the parameterless constructor
 * passes false for async.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class CustTransDHODataSource : SimplyDHODataSource
    {
        public CustTransDHODataSource() : this(false)
        {
        }

        public CustTransDHODataSource(bool async) : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(CustTransDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return CustTransDLO.Instance; }
        }
    }
}
