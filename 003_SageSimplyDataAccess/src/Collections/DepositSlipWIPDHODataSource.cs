/*
 * Binds the generic SimplyDHODataSource base to deposit-slip WIP objects by supplying
 * DepositSlipWIPDHO as the item type and DepositSlipWIPDLO.Instance as the DLO.
 */
using System;
using MySql.Data.MySqlClient;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Collections
{
	public class DepositSlipWIPDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Defaults to the synchronous form by passing false into the async overload.
		/// </summary>
		public DepositSlipWIPDHODataSource()
			: this(false)
		{
		}
		public DepositSlipWIPDHODataSource(bool async)
			: base(async)
		{
		}

		protected override Type ItemType
		{
			get { return typeof(DepositSlipWIPDHO); }
		}


		protected override EntityDLO DLO
		{
			get { return DepositSlipWIPDLO.Instance; }
		}
	}
}
