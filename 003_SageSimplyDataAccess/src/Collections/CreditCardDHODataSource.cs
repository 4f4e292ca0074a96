/*
 * Points the shared SimplyDHODataSource machinery at credit card records by supplying the
 * CreditCardDHO item type and the CreditCardDLO instance.
 */
using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class CreditCardDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Defaults to a non-async data source by passing false to the other constructor.
        /// </summary>
        public CreditCardDHODataSource() : this(false)
        {
        } // constructor

        public CreditCardDHODataSource(bool async)
            : base(async)
        {
        } // constructor

        protected override Type ItemType
        {
            get { return typeof(CreditCardDHO); } // get
        } // prop ItemType

        protected override EntityDLO DLO
        {
            get { return CreditCardDLO.Instance; } // get
        } // prop DLO

    } // class CreditCardDHODataSource
} // namespace Sage.Simply.DataAccess.Collections
