/*
 * Binds the generic SimplyDHODataSource to ProjBalanceFwdDHO items: ItemType names the item class,
 * and DLO returns ProjBalanceFwdDLO.Instance for the base to work through.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class ProjBalanceFwdDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public ProjBalanceFwdDHODataSource()
            : this(false)
        {
        }

        public ProjBalanceFwdDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(ProjBalanceFwdDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return ProjBalanceFwdDLO.Instance; }
        }
    }
}
