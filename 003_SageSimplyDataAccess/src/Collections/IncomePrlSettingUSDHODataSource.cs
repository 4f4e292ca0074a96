/*
 * Ties a SimplyDHODataSource to IncomePrlSettingUSDHO rows by overriding the item type and the DLO
 * singleton it works with.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.DataAccess.Collections
{
	public class IncomePrlSettingUSDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Chains to the other constructor with async set to false.
		/// </summary>
		public IncomePrlSettingUSDHODataSource() : this( false )
		{
		}

		public IncomePrlSettingUSDHODataSource(bool async) : base(async)
		{
		}

		protected override Type ItemType{
			get { return typeof(IncomePrlSettingUSDHO); }
		}

		protected override EntityDLO DLO{
			get { return IncomePrlSettingUSDLO.Instance; }
		}
	}
}
