/*
 * Binds a data source for TaxCodeDetailDHO items to the shared TaxCodeDetailDLO instance, so the
 * SimplyDHODataSource base takes its item type and its data-access object from the two overrides.
 * The parameterless constructor passes false to the bool constructor.
 */
using System;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{
    public class TaxCodeDetailDHODataSource
        : SimplyDHODataSource
    {
        public TaxCodeDetailDHODataSource()
            : this(false)
        {
        }

        public TaxCodeDetailDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get
            {
                return typeof(TaxCodeDetailDHO);
            }
        }

        protected override EntityDLO DLO
        {
            get
            {
                return TaxCodeDetailDLO.Instance;
            }
        }
    }
}
