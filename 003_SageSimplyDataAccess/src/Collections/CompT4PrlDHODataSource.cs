/*
 * Binds the generic SimplyDHODataSource to CompT4PrlDHO items: ItemType names the item class, and
 * DLO returns CompT4PrlDLO.Instance for the base to work through.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class CompT4PrlDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public CompT4PrlDHODataSource()
            : this(false)
        {
        }

        public CompT4PrlDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(CompT4PrlDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return CompT4PrlDLO.Instance; }
        }
    }
}
