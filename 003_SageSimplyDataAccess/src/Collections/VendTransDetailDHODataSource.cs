/*
 * Binds the generic SimplyDHODataSource to VendTransDetailDHO items: ItemType names the item
 * class, and DLO returns VendTransDetailDLO.Instance for the base to work through.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class VendTransDetailDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public VendTransDetailDHODataSource()
            : this(false)
        {
        }

        public VendTransDetailDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(VendTransDetailDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return VendTransDetailDLO.Instance; }
        }
    }
}
