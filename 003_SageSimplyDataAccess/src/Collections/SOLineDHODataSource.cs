/*
 * Binds the generic SimplyDHODataSource to SOLineDHO items: ItemType names the item class, and DLO
 * returns SOLineDLO.Instance for the base to work through.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class SOLineDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public SOLineDHODataSource()
            : this(false)
        {
        }

        public SOLineDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(SOLineDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return SOLineDLO.Instance; }
        }
    }
}
