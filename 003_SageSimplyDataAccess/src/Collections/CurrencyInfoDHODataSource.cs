/*
 * Supplies a data source whose items are CurrencyInfoDHO objects backed by the shared
 * CurrencyInfoDLO; the async flag goes unchanged to SimplyDHODataSource, and the parameterless
 * constructor passes false.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess.Collections
{
	public class CurrencyInfoDHODataSource: SimplyDHODataSource
	{
		public CurrencyInfoDHODataSource() : this(false) {}

		public CurrencyInfoDHODataSource(bool async) : base(async) {}

		protected override Type ItemType
		{
			get
			{
				return typeof(CurrencyInfoDHO);
			}
		}
		protected override EntityDLO DLO
		{
			get
			{
				return CurrencyInfoDLO.Instance;
			}
		}
	}
}
