/*
 * Binds a data source to IncomePrlSetting records: items are created as IncomePrlSettingDHO, and
 * all database work goes through the shared IncomePrlSettingDLO instance.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Collections
{
	public class IncomePrlSettingDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Defaults to non-async mode by chaining with false.
		/// </summary>
		public IncomePrlSettingDHODataSource()
			: this(false)
		{
		}

		public IncomePrlSettingDHODataSource(bool async)
			: base(async)
		{
		}

		protected override Type ItemType
		{
			get { return typeof(IncomePrlSettingDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return IncomePrlSettingDLO.Instance; }
		}
	}
}
