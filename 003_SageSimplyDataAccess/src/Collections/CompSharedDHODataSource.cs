/*
 * Binds the generic SimplyDHODataSource to CompSharedDHO items: ItemType names the item class, and
 * DLO returns CompSharedDLO.Instance for the base to work through.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class CompSharedDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public CompSharedDHODataSource()
            : this(false)
        {
        }

        public CompSharedDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(CompSharedDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return CompSharedDLO.Instance; }
        }
    }
}
