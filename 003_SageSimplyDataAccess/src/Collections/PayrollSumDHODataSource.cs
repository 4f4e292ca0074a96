/*
 * Supplies PayrollSumDHO items to the shared SimplyDHODataSource machinery, which reads the item
 * type and the PayrollSumDLO singleton through the two overrides below.
 */
using System;

using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class PayrollSumDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Defaults to synchronous loading by passing false on to the async constructor.
        /// </summary>
        public PayrollSumDHODataSource()
            : this(false)
        {
        }

        public PayrollSumDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(PayrollSumDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return PayrollSumDLO.Instance; }
        }

    }
}
