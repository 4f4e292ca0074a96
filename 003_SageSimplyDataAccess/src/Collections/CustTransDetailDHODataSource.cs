/*
 * Binds the generic SimplyDHODataSource to CustTransDetailDHO items: ItemType names the item
 * class, and DLO returns CustTransDetailDLO.Instance for the base to work through.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class CustTransDetailDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public CustTransDetailDHODataSource()
            : this(false)
        {
        }

        public CustTransDetailDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(CustTransDetailDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return CustTransDetailDLO.Instance; }
        }
    }
}
