/*
 * Ties a data source to payment headers: it names PaymentHeaderDHO as its item type and supplies
 * the shared PaymentHeaderDLO instance as its entity access object.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System;
using Sage.Simply.DataTypes;
namespace Sage.Simply.DataAccess.Collections
{
    public class PaymentHeaderDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Defaults to a non-async data source by passing false to the other constructor.
        /// </summary>
        public PaymentHeaderDHODataSource() : this(false)
        {
        }
        public PaymentHeaderDHODataSource(bool async) : base(async)
        {
        }

        protected override Type ItemType
        {
            get
            {
                return typeof(PaymentHeaderDHO);
            }
        }

        protected override EntityDLO DLO
        {
            get
            {
                return PaymentHeaderDLO.Instance;
            }
        }
    }
}
