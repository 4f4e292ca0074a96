/*
 * Binds the base data source to exchange rate records by naming ExchangeRateDHO as the item type
 * and ExchangeRateDLO.Instance as the loader that reads and writes them.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Data source of exchange rate objects.
	/// </summary>
    public class ExchangeRateDHODataSource : SimplyDHODataSource
	{

        /// <summary>
        /// Defaults to passing false as the async flag to the base.
        /// </summary>
        public ExchangeRateDHODataSource()
            : this(false)
        {
        }

        public ExchangeRateDHODataSource(bool async)
            : base(async)
        {
        }

       protected override Type ItemType
		{
			get
			{
				return typeof(ExchangeRateDHO);
			}
		}

		 protected override EntityDLO DLO
         {
			get
			{
				return ExchangeRateDLO.Instance;
			}
		}
    }
}
