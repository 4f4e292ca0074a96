/*
 * Gives the SimplyDHODataSource base its item type, InvtTaxDetailDHO, and its data layer object,
 * the shared InvtTaxDetailDLO.Instance.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class InvtTaxDetailDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form passes async as false.
		/// </summary>
		public InvtTaxDetailDHODataSource() : this(false)
		{
		}

		public InvtTaxDetailDHODataSource(bool async) : base(async)
		{
		}

		protected override Type ItemType
		{
			get
			{
				return typeof(InvtTaxDetailDHO);
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return InvtTaxDetailDLO.Instance;
			}
		}
	}
}
